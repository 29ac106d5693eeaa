/*
 * A SOAP client proxy for two operations of one print service. Each method passes its single
 * string argument to SoapHttpClientProtocol.Invoke under the operation's name and returns the
 * first result cast to string. No Url is set in this class, so it comes from the caller.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Dalvovia.EMSService
{
    /// <summary>
    /// 邮政面单打印服务
    /// </summary>
    [WebServiceBinding(Name = "getPrintDatasSoapBinding", Namespace = "http://tempuri.org/")]
    public class getPrintDatas : SoapHttpClientProtocol
    {
        /// <summary>
        /// 获取电子运单号，入参与返回值均为Base64编码的XML
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string getBillNoBySys(string xmlInfo)
        {
            // Element 0 of Invoke's result array is the operation's return value. A SOAP fault
            // arrives as an exception from Invoke, not as a null.
            return (string)Invoke("getBillNoBySys", new object[] { xmlInfo })[0];
        }

        /// <summary>
        /// 上传面单打印数据，入参与返回值均为Base64编码的XML
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string updatePrintEMSDatas(string xmlInfo)
        {
            return (string)Invoke("updatePrintEMSDatas", new object[] { xmlInfo })[0];
        }
    }
}
