/*
 * Declares a WCF contract with one operation whose request and reply are unwrapped message
 * contracts. Each holds one body part with a single string: arg0 going out and return coming back.
 * A caller wraps the request text in sfexpressServiceBody, then in sfexpressService, and reads
 * Body.@return from the reply. Action is empty, and ReplyAction '*' accepts any reply action.
 */
namespace Dalvovia.SFService
{
    /// <summary>
    /// 顺丰下单服务契约
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://service.expressservice.integration.sf.com/", ConfigurationName = "SFService.IService")]
    public interface IService
    {
        /// <summary>
        /// 提交请求报文，返回响应报文
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "", ReplyAction = "*")]
        sfexpressServiceResponse sfexpressService(sfexpressService request);
    }

    /// <summary>
    /// 请求消息
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class sfexpressService
    {
        /// <summary>
        /// With IsWrapped false, this part's element, named and namespaced as given, sits directly
        /// under the SOAP Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "sfexpressService", Namespace = "http://service.expressservice.integration.sf.com/", Order = 0)]
        public sfexpressServiceBody Body;

        public sfexpressService()
        {
        }

        public sfexpressService(sfexpressServiceBody Body)
        {
            this.Body = Body;
        }
    }

    /// <summary>
    /// 请求消息体
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public partial class sfexpressServiceBody
    {
        /// <summary>
        /// 请求报文XML
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string arg0;

        public sfexpressServiceBody()
        {
        }

        /// <summary>
        /// The data contract's empty namespace makes arg0 an unqualified element. EmitDefaultValue
        /// false drops arg0 entirely when it is null, instead of sending an empty element.
        /// </summary>
        public sfexpressServiceBody(string arg0)
        {
            this.arg0 = arg0;
        }
    }

    /// <summary>
    /// 响应消息
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class sfexpressServiceResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "sfexpressServiceResponse", Namespace = "http://service.expressservice.integration.sf.com/", Order = 0)]
        public sfexpressServiceResponseBody Body;
    }

    /// <summary>
    /// 响应消息体
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public partial class sfexpressServiceResponseBody
    {
        /// <summary>
        /// 响应报文XML
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
        public string @return;
    }
}
