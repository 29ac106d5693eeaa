/*
 * Holds the extra detail of a delivery order that createOrderParamInfo nests under
 * deliveryOrderExtendBean. This covers money amounts, the buyer's province, city and district
 * names, invoice data, product and business type codes, weight, volume, distance, fee and a stock
 * time. Amounts and measures are decimal, codes and names are strings, and each property is a
 * plain get/set with no checks.
 */
namespace Dalvovia.JDDJ
{
    public class deliveryOrderExtendBeanInfo
    {
        /// <summary>
        /// Money fields are decimal and default to 0; none is computed from the others here, so
        /// total, discount, freight, seller amount and buyer payment are each kept exactly as the
        /// caller set them.
        /// </summary>
        private decimal _orderTotalMoney;
        /// <summary>
        /// 订单总金额
        /// </summary>
        public decimal orderTotalMoney
        {
            get { return _orderTotalMoney; }
            set { _orderTotalMoney = value; }
        }

        private decimal _orderDiscountMoney;
        /// <summary>
        /// 订单优惠金额
        /// </summary>
        public decimal orderDiscountMoney
        {
            get { return _orderDiscountMoney; }
            set { _orderDiscountMoney = value; }
        }

        private decimal _orderFreightMoney;
        /// <summary>
        /// 订单运费
        /// </summary>
        public decimal orderFreightMoney
        {
            get { return _orderFreightMoney; }
            set { _orderFreightMoney = value; }
        }

        private decimal _orderSellerPrice;
        /// <summary>
        /// 订单商家让利价格
        /// </summary>
        public decimal orderSellerPrice
        {
            get { return _orderSellerPrice; }
            set { _orderSellerPrice = value; }
        }

        private decimal _orderBuyerPayment;
        /// <summary>
        /// 订单用户实付款
        /// </summary>
        public decimal orderBuyerPayment
        {
            get { return _orderBuyerPayment; }
            set { _orderBuyerPayment = value; }
        }

        private string _buyerProvinceName;
        /// <summary>
        /// 用户省份
        /// </summary>
        public string buyerProvinceName
        {
            get { return _buyerProvinceName; }
            set { _buyerProvinceName = value; }
        }

        private string _buyerCityName;
        /// <summary>
        /// 用户城市
        /// </summary>
        public string buyerCityName
        {
            get { return _buyerCityName; }
            set { _buyerCityName = value; }
        }

        private string _buyerCountryName;
        /// <summary>
        /// 用户区县
        /// </summary>
        public string buyerCountryName
        {
            get { return _buyerCountryName; }
            set { _buyerCountryName = value; }
        }

        /// <summary>
        /// Invoice type is a string even though its codes are digits, so it compares equal to "1",
        /// not to the int 1.
        /// </summary>
        private string _orderInvoiceType;
        /// <summary>
        /// 发票类型,1 普通发票；2 增值税发票；3 文书
        /// </summary>
        public string orderInvoiceType
        {
            get { return _orderInvoiceType; }
            set { _orderInvoiceType = value; }
        }

        private string _orderInvoiceTitle;
        /// <summary>
        /// 发票抬头
        /// </summary>
        public string orderInvoiceTitle
        {
            get { return _orderInvoiceTitle; }
            set { _orderInvoiceTitle = value; }
        }

        private string _productTimeliness;
        /// <summary>
        /// p9产品类型, eg: as1-特惠全城送，as2-众包个性送，as3-专人直送，as4-半日达，as5-当日一小时达，as6-快享元气送，as7-当日三小时达，as8-特惠闪速送
        /// </summary>
        public string productTimeliness
        {
            get { return _productTimeliness; }
            set { _productTimeliness = value; }
        }

        /// <summary>
        /// Codes such as p3100 stay strings and are matched exactly as written, letter case
        /// included.
        /// </summary>
        private string _bizType;
        /// <summary>
        /// 业务类型, p3100-自营配送订单，p92000-众包配送订单
        /// </summary>
        public string bizType
        {
            get { return _bizType; }
            set { _bizType = value; }
        }

        /// <summary>
        /// Weight is in grams and volume in liters, both decimal; a 1.5 kg parcel is stored here as
        /// 1500.
        /// </summary>
        private decimal _weight;
        /// <summary>
        /// 重量克
        /// </summary>
        public decimal weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        private decimal _volume;
        /// <summary>
        /// 体积升
        /// </summary>
        public decimal volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        /// <summary>
        /// Backing field of stockTime, whose property is declared after storeFreight; it starts
        /// null and no format is stated for it in this class.
        /// </summary>
        private string _stockTime;
        /// <summary>
        /// Distance in km as a decimal, so 2.35 km is stored exactly; it is 0 when unset.
        /// </summary>
        private decimal _distance;
        /// <summary>
        /// 测算距离,单位km
        /// </summary>
        public decimal distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        /// <summary>
        /// The freight-plus-service-fee sum in the comment is not calculated here; the caller
        /// supplies the final figure.
        /// </summary>
        private decimal _storeFreight;
        /// <summary>
        /// 配送费，帖膜升级服务 配送费=运费+服务费
        /// </summary>
        public decimal storeFreight
        {
            get { return _storeFreight; }
            set { _storeFreight = value; }
        }
        public string stockTime
        {
            get { return _stockTime; }
            set { _stockTime = value; }
        }

       
    }
}
