using System;
using System.Collections.Generic;
using Dalvovia.EMSService;
using System.Xml.Serialization;
using System.Xml;

namespace Dalvovia.EMS
{
    public class EmsApi
    {
        /// <summary>
        /// 获取运单号
        /// </summary>
        /// <param name="url"></param>
        /// <param name="input"></param>
        /// <param name="rMSg"></param>
        /// <returns></returns>
        public GetEMSOrderOutput GetEMSOrder(string url,GetEMSOrderInput input, ref string rMSg)
        {
            try
            {
                getPrintDatas getPrintDatas = new getPrintDatas();
                getPrintDatas.Url = url;
                String xmlInfo = Base64.EncodeBase64(XMLHelper.Serialize(input));
                String output = getPrintDatas.getBillNoBySys(xmlInfo);
                String xml = Base64.DecodeBase64(output);
                GetEMSOrderOutput reply = XMLHelper.Deserialize(xml, typeof(GetEMSOrderOutput)) as GetEMSOrderOutput;
                // A reply whose result is not 0 carries no bill numbers, so it is a failure too.
                return reply.result == "0" ? reply : null;
            }
            catch (Exception ex)
            {
                rMSg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 发送下单
        /// </summary>
        /// <param name="url"></param>
        /// <param name="info"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public SendOrderInputOutput SendOrder(string url,SendOrderInput info, ref string msg)
        {
            try
            {
                getPrintDatas getPrintDatas = new getPrintDatas();
                getPrintDatas.Url = url;
                String xmlInfo = Base64.EncodeBase64(XMLHelper.Serialize(info));
                //获取返回值
                String output = getPrintDatas.updatePrintEMSDatas(xmlInfo);
                String xml = Base64.DecodeBase64(output);
              return  XMLHelper.Deserialize(xml, typeof(SendOrderInputOutput)) as SendOrderInputOutput;
               
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
    }

    /// <summary>
    /// 发送单的返回值
    /// </summary>
    [XmlRoot(ElementName = "response")]
    public class SendOrderInputOutput
    {
        /// <summary>
        /// 网络连接状态。0：连接成功；1：连接超时；2：连接异常；3：运单数超出范围；4：请求接入编码或授权码为空或无效；5：系统内部异常；6：其他异常。
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// 异常描述 
        /// </summary>
        public string errorDesc { get; set; }
        /// <summary>
        /// 异常码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 模板数据信息
        /// </summary>
        public List<errorDetail> assignIds { get; set; }

        
    }

    public class errorDetail
    {
        /// <summary>
        /// 该条业务数据的唯一标识 
        /// </summary>
        public string dataID { get; set; }

        /// <summary>
        /// 业务数据的结果描述
        /// </summary>
        public string dataError { get; set; }

        /// <summary>
        /// 业务数据执行异常编码
        /// </summary>
        public string dErrorCode { get; set; }
    }

    /// <summary>
    /// 获取运单号的返回值
    /// </summary>
    [XmlRoot(ElementName = "response")]
   public  class GetEMSOrderOutput
    {

        /// <summary>
        /// 网络连接状态。0：连接成功；1：连接超时；2：连接异常；3：运单数超出范围；4：请求接入编码或授权码为空或无效；5：系统内部异常；6：其他异常。
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// 异常描述 
        /// </summary>
        public string errorDesc { get; set; }
        /// <summary>
        /// 异常码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 模板数据信息
        /// </summary>
        public List<assignId> assignIds { get; set; }
    }
    public class assignId
    {
        /// <summary>
        /// 电子运单号
        /// </summary>
        public string billno { get; set; }
    }
    #region 入参格式 XML

    /// <summary>
    /// 发送邮政订单的入参
    /// </summary>
    [XmlRoot(ElementName = "XMLInfo")]
    public class SendOrderInput
    {
        /// <summary>
        /// 打印类型
        /// </summary>
        public string printKind { get; set; }
        /// <summary>
        /// 顾客系统账号 
        /// </summary>
        [XmlElement]
        public string sysAccount { get; set; }

        /// <summary>
        /// 端配密码 开发人员密码 此处为Md5加密 小写
        /// </summary>
        [XmlElement]
        public string  passWord { get; set; }

        /// <summary>
        /// 接入编码 开发人员密钥 此处为Md5加密小写
        /// </summary>
        [XmlElement]
        public string appKey { get; set; }
        /// <summary>
        /// 模板数据信息
        /// </summary>
        public printData[] printDatas { get; set; }

    }

    public class printData
    {
        /// <summary>
        /// 订单号，可以填入和电商系统中唯一对应的单号 
        /// </summary>
        [XmlElement]
        public string bigAccountDataId { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        [XmlElement]
        public string businessType { get; set; }
        /// <summary>
        /// 电子运单 
        /// </summary>
        [XmlElement]
        public string billno { get; set; }
        /// <summary>
        /// 寄件人
        /// </summary>
        [XmlElement]
        public string scontactor { get; set; }

        /// <summary>
        /// 寄件人手机
        /// </summary>
        [XmlElement]
        public string scustMobile { get; set; }

        /// <summary>
        /// 寄件人地址
        /// </summary>
        [XmlElement]
        public string scustAddr { get; set; }

        /// <summary>
        /// 收件人
        /// </summary>
         [XmlElement]
        public string tcontactor { get; set; }

        /// <summary>
        /// 收件人手机
        /// </summary>
         [XmlElement]
        public string tcustMobile { get; set; }
        /// <summary>
        /// 收件人地址
        /// </summary>
        [XmlElement]
        public string tcustAddr { get; set; }
    }


    /// <summary>
    /// 获取运单入参
    /// </summary>
    [XmlRoot(ElementName = "XMLInfo")]
    public class GetEMSOrderInput
    {
        /// <summary>
        /// 顾客系统账号 
        /// </summary>
         [XmlElement]
        public string sysAccount { get; set; }

        /// <summary>
        /// 端配密码 开发人员密码 此处为Md5加密 小写
        /// </summary>
         [XmlElement]
        public string passWord { get; set; }

        /// <summary>
        /// 接入编码 开发人员密钥 此处为Md5加密小写
        /// </summary>
         [XmlElement]
        public string appKey { get; set; }

        /// <summary>
        /// 业务类型。 
        /// 1、逐单打印
        /// 2、集中打印
        /// </summary>
         [XmlElement]
        public string businessType { get; set; }

        /// <summary>
        /// BillNoAmount(单号请求数 1 至 500) 
        /// </summary>
         [XmlElement]
        public string billNoAmount { get; set; }
    }
    #endregion
}
