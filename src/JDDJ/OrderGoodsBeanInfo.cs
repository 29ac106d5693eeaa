/*
 * Holds one goods line of an order as four plain string properties. Each is a get/set over a
 * private field with no checks, so counts and prices pass through in whatever text form the caller
 * sets.
 */
namespace Dalvovia.JDDJ
{
    public class OrderGoodsBeanInfo
    {
        /// <summary>
        /// Kept as a string, so a value like "2" or "2.0" is stored unchanged and never parsed as a
        /// number.
        /// </summary>
        private string _goodsCount;
        /// <summary>
        /// 单品数量
        /// </summary>
        public string goodsCount
        {
            get { return _goodsCount; }
            set { _goodsCount = value; }
        }

        private string _goodsId;
        /// <summary>
        /// 单品编码
        /// </summary>
        public string goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        private string _goodsName;
        /// <summary>
        /// 单品名称
        /// </summary>
        public string goodsName
        {
            get { return _goodsName; }
            set { _goodsName = value; }
        }

        private string _goodsPrice;
        /// <summary>
        /// 单品价格
        /// </summary>
        public string goodsPrice
        {
            get { return _goodsPrice; }
            set { _goodsPrice = value; }
        }

    }
}
