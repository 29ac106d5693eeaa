/*
 * Names an order to cancel by pairing its source order number with the store ID; both are plain
 * strings stored as given, and null means the value was never set.
 */
namespace Dalvovia.JDDJ
{
    public class cancelOrderParamInfo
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

        private string _sourceSysId;
        /// <summary>
        /// 门店ID  加盟商门店ID
        /// </summary>
        public string sourceSysId
        {
            get { return _sourceSysId; }
            set { _sourceSysId = value; }
        }
    }
}
