/*
 * Holds one shipment request: the caller's order number, the receiver's name and phone, an address
 * split into province, city, county and street, plus goods name, note, weight and amount. Each
 * property is a plain get/set over a private field with no validation, so strings default to null
 * and the two floats to 0. JDDJLib.GetJDDJOrderNo reads all eleven of them.
 */
namespace Dalvovia
{
    /// <summary>
    /// 下单信息
    /// </summary>
    public class GetOrderInfo
    {
        /// <summary>
        /// JDDJLib sends this as srcOrderNo. It is the caller's own reference, not the carrier's
        /// waybill number.
        /// </summary>
        private string _OrderNumber;
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }

        private string _contact;
        /// <summary>
        /// 收件人
        /// </summary>
        public string Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }

        private string _mobile;
        /// <summary>
        /// 收件人手机
        /// </summary>
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        private string _province;
        /// <summary>
        /// 省
        /// </summary>
        public string Province
        {
            get { return _province; }
            set { _province = value; }
        }

        private string _city;
        /// <summary>
        /// 市
        /// </summary>
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        private string _county;
        /// <summary>
        /// 县/区
        /// </summary>
        public string County
        {
            get { return _county; }
            set { _county = value; }
        }

        private string _address;
        /// <summary>
        /// 收件地址
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private string _GoodsName;
        /// <summary>
        /// 货物名称
        /// </summary>
        public string GoodsName
        {
            get { return _GoodsName; }
            set { _GoodsName = value; }
        }

        private string _bz;
        /// <summary>
        /// 备注
        /// </summary>
        public string Bz
        {
            get { return _bz; }
            set { _bz = value; }
        }

        /// <summary>
        /// JDDJLib casts this float to decimal, a conversion that keeps at most seven significant
        /// digits.
        /// </summary>
        private float _weight;
        /// <summary>
        /// 重量
        /// </summary>
        public float Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// JDDJLib sends Amount as both order totals and, through float.ToString, as the goods
        /// price. That text follows the current culture, so 12.5 prints as '12,5' under a
        /// comma-decimal culture.
        /// </summary>
        private float _amount;
        /// <summary>
        /// 金额
        /// </summary>
        public float Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
    }
}
