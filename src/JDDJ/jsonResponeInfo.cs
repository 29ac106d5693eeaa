/*
 * Describes a response as objects. jsonResponeInfo holds the top-level code and message, a result
 * block, strings for page, header and data, and foot, a second responeResultInfo.
 * responeResultInfo holds per-order details such as waybill number, status, courier name and
 * phone, and a list of responeOpFlowInfo records. Codes and statuses are strings, so they are
 * compared as text.
 */
using System.Collections.Generic;

namespace Dalvovia.JDDJ
{
    /// <summary>
    /// JSON响应数据结构
    /// </summary>
    public class jsonResponeInfo
    {
        /// <summary>
        /// Success is the string "0"; a null code does not equal "0", so an unset code never reads
        /// as success.
        /// </summary>
        private string _code;
        /// <summary>
        /// 响应code 0代表成功
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _msg;
        /// <summary>
        /// 响应描述
        /// </summary>
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        /// <summary>
        /// Starts null, so code reading result.deliveryOrderNo or result.status needs a null check
        /// on result first.
        /// </summary>
        private responeResultInfo _result;
        /// <summary>
        /// 响应结果块
        /// </summary>
        public responeResultInfo result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _page;
        public string page
        {
            get { return _page; }
            set { _page = value; }
        }

        private string _header;
        public string header
        {
            get { return _header; }
            set { _header = value; }
        }

        /// <summary>
        /// Same type as result, so the same fields apply to it.
        /// </summary>
        private responeResultInfo _foot;
        public responeResultInfo foot
        {
            get { return _foot; }
            set { _foot = value; }
        }

        private string _data;
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }
    }

    /// <summary>
    /// JSON响应数据结构-结果块
    /// </summary>
    public class responeResultInfo
    {
        private string _deliveryOrderNo;
        /// <summary>
        /// 运单号
        /// </summary>
        public string deliveryOrderNo
        {
            get { return _deliveryOrderNo; }
            set { _deliveryOrderNo = value; }
        }

        /// <summary>
        /// This inner code and msg are separate from the outer code and msg of jsonResponeInfo; one
        /// response can set both pairs.
        /// </summary>
        private string _code;
        /// <summary>
        /// 结果code
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _msg;
        /// <summary>
        /// 结果描述
        /// </summary>
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        private string _data;
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// Status codes are kept as strings, so a completed order reads "5", not the int 5.
        /// </summary>
        private string _status;
        /// <summary>
        /// 订单状态,1-消费者发表订单、2-等待配送、3-配送中、5-已完成、21-配送异常、100-已取消
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _name;
        /// <summary>
        /// 配送人员名字
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _srcOrderNo;
        /// <summary>
        /// 商家订单号
        /// </summary>
        public string srcOrderNo
        {
            get { return _srcOrderNo; }
            set { _srcOrderNo = value; }
        }

        private string _mobile;
        /// <summary>
        /// 骑手电话
        /// </summary>
        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        /// <summary>
        /// Starts null rather than empty, so code looping over the records needs a null check
        /// first.
        /// </summary>
        private List<responeOpFlowInfo> _opFlow;
        /// <summary>
        /// 配送记录
        /// </summary>
        public List<responeOpFlowInfo> opFlow
        {
            get { return _opFlow; }
            set { _opFlow = value; }
        }
    }
}
