/*
 * Carries the two values of an order search, the source order number and a status code, both
 * stored as strings with no validation.
 */
namespace Dalvovia.JDDJ
{
    public class SearchOrderParamInfo
    {
        private string _srcOrderNo;
        /// <summary>
        /// 来源系统订单号(创建订单时,如果订单已存在需要返回成功，请商家注意)
        /// </summary>
        public string srcOrderNo
        {
            get { return _srcOrderNo; }
            set { _srcOrderNo = value; }
        }

        /// <summary>
        /// Status is a string here, while the create and update requests keep orderStatus as an
        /// int.
        /// </summary>
        private string _status;
        /// <summary>
        /// 订单状态, 2-等待配送、3-配送中、5-已完成
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
