/*
 * Gathers what a delivery order is created from: order identity and status, timing, receiver and
 * shipper contacts and coordinates, payment, merchant and station data, and the request timestamp.
 * It also holds one deliveryOrderExtendBeanInfo with money and parcel details and a list of
 * OrderGoodsBeanInfo lines. Every property is a plain get/set over a private field, with no
 * validation and no link between fields, so the rules in the field comments are left to whoever
 * fills the object. Value-type fields start at 0 and reference fields at null until assigned.
 */
using System.Collections.Generic;

namespace Dalvovia.JDDJ
{
    public class createOrderParamInfo
    {
        /// <summary>
        /// Together with sourceSysId this number names the order; cancelOrderParamInfo and
        /// updateOrderParamInfo carry the same pair of properties.
        /// </summary>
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

        /// <summary>
        /// An int that starts at 0, which is not one of the listed status codes, so a caller that
        /// never sets it leaves 0 in place.
        /// </summary>
        private int _orderStatus;
        /// <summary>
        /// 订单状态, 1-消费者下单、2-商家确认收单、4-商品打包完成、8-骑手取货完成、9-订单完成、22-配送中、100-订单取消
        /// </summary>
        public int orderStatus
        {
            get { return _orderStatus; }
            set { _orderStatus = value; }
        }

        /// <summary>
        /// Times are kept as strings, not DateTime, so the yyyy-MM-dd HH:mm:ss text is produced by
        /// the caller, for example DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").
        /// </summary>
        private string _orderStartTime;
        /// <summary>
        /// 订单开始时间，格式 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string orderStartTime
        {
            get { return _orderStartTime; }
            set { _orderStartTime = value; }
        }

        /// <summary>
        /// Left unset it stays 0, the listed immediate-delivery value, so a new object is never
        /// marked as a scheduled delivery by default.
        /// </summary>
        private int _orderAgingType;
        /// <summary>
        /// 订单时效类型，值为：0：立即送达，1：明日达，2：预约送达
        /// </summary>
        public int orderAgingType
        {
            get { return _orderAgingType; }
            set { _orderAgingType = value; }
        }

        /// <summary>
        /// Nothing in this class checks that this is filled when orderAgingType is 2; null is
        /// accepted for every aging type.
        /// </summary>
        private string _orderPreDeliveryTime;
        /// <summary>
        /// 预约送达时间（表示为预约送达，必须有值），格式 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string orderPreDeliveryTime
        {
            get { return _orderPreDeliveryTime; }
            set { _orderPreDeliveryTime = value; }
        }

        private string _orgCode;
        /// <summary>
        /// 区域编码，商品最先发往的大区，运单跑到自己对应的大区，可通过接口获取大区编号
        /// </summary>
        public string orgCode
        {
            get { return _orgCode; }
            set { _orgCode = value; }
        }

        private string _buyerPin;
        /// <summary>
        /// 用户账号
        /// </summary>
        public string buyerPin
        {
            get { return _buyerPin; }
            set { _buyerPin = value; }
        }

        private string _buyerName;
        /// <summary>
        /// 收货人姓名
        /// </summary>
        public string buyerName
        {
            get { return _buyerName; }
            set { _buyerName = value; }
        }

        private string _buyerAddress;
        /// <summary>
        /// 收货人地址
        /// </summary>
        public string buyerAddress
        {
            get { return _buyerAddress; }
            set { _buyerAddress = value; }
        }

        /// <summary>
        /// Both phone numbers are separate optional strings; the one-of-two rule in the comment is
        /// not enforced here, so both may be null at once.
        /// </summary>
        private string _buyerTelephone;
        /// <summary>
        /// 收货人座机电话，手机和固话必选其中之一
        /// </summary>
        public string buyerTelephone
        {
            get { return _buyerTelephone; }
            set { _buyerTelephone = value; }
        }

        private string _buyerMobile;
        /// <summary>
        /// 收货人手机,手机和固话必选其中之一
        /// </summary>
        public string buyerMobile
        {
            get { return _buyerMobile; }
            set { _buyerMobile = value; }
        }

        /// <summary>
        /// The code only labels which system buyerLongitude and buyerLatitude are in; the
        /// coordinates are stored as given and never converted between systems.
        /// </summary>
        private int _buyerCoordType;
        /// <summary>
        /// 收货点经纬度坐标类型, 1-百度经纬度、2-高德经纬度、3-GPS经纬度
        /// </summary>
        public int buyerCoordType
        {
            get { return _buyerCoordType; }
            set { _buyerCoordType = value; }
        }

        /// <summary>
        /// Both buyer coordinates default to 0.0 when unset, which is a real point on the globe, so
        /// an unset location cannot be told apart from one set to 0, 0.
        /// </summary>
        private double _buyerLongitude;
        /// <summary>
        /// 收货人经度
        /// </summary>
        public double buyerLongitude
        {
            get { return _buyerLongitude; }
            set { _buyerLongitude = value; }
        }

        private double _buyerLatitude;
        /// <summary>
        /// 收货人纬度
        /// </summary>
        public double buyerLatitude
        {
            get { return _buyerLatitude; }
            set { _buyerLatitude = value; }
        }

        private string _deliveryStoreNo;
        /// <summary>
        /// 发货仓/门店编码
        /// </summary>
        public string deliveryStoreNo
        {
            get { return _deliveryStoreNo; }
            set { _deliveryStoreNo = value; }
        }

        private string _deliveryStoreName;
        /// <summary>
        /// 发货仓名称/门店名称
        /// </summary>
        public string deliveryStoreName
        {
            get { return _deliveryStoreName; }
            set { _deliveryStoreName = value; }
        }

        private string _shipperName;
        /// <summary>
        /// 发货人姓名
        /// </summary>
        public string shipperName
        {
            get { return _shipperName; }
            set { _shipperName = value; }
        }

        private string _shipperAddress;
        /// <summary>
        /// 发货人地址
        /// </summary>
        public string shipperAddress
        {
            get { return _shipperAddress; }
            set { _shipperAddress = value; }
        }

        /// <summary>
        /// Holds only the district plus street part, kept separately from the full shipperAddress.
        /// </summary>
        private string _shipperSimpleAddress;
        /// <summary>
        /// 发货点简易地址规则：区县级+街道
        /// </summary>
        public string shipperSimpleAddress
        {
            get { return _shipperSimpleAddress; }
            set { _shipperSimpleAddress = value; }
        }

        private string _shipperTelephone;
        /// <summary>
        /// 发货人座机电话，手机和固话必选其中之一
        /// </summary>
        public string shipperTelephone
        {
            get { return _shipperTelephone; }
            set { _shipperTelephone = value; }
        }

        private string _shipperMobile;
        /// <summary>
        /// 发货人手机,手机和固话必选其中之一
        /// </summary>
        public string shipperMobile
        {
            get { return _shipperMobile; }
            set { _shipperMobile = value; }
        }

        /// <summary>
        /// The shipper point has no coordinate-type property of its own, unlike the buyer point
        /// with buyerCoordType.
        /// </summary>
        private double _shipperLongitude;
        /// <summary>
        /// 发货点经度
        /// </summary>
        public double shipperLongitude
        {
            get { return _shipperLongitude; }
            set { _shipperLongitude = value; }
        }

        private double _shipperLatitude;
        /// <summary>
        /// 发货点纬度
        /// </summary>
        public double shipperLatitude
        {
            get { return _shipperLatitude; }
            set { _shipperLatitude = value; }
        }

        /// <summary>
        /// Defaults to 0 if unset, which falls outside the listed values 1 to 4.
        /// </summary>
        private int _orderPayType;
        /// <summary>
        /// 支付方式，1：货到付款（现金）、2：货到付款（刷卡）、3：在线支付 4：外部"货到付款（现金）"
        /// </summary>
        public int orderPayType
        {
            get { return _orderPayType; }
            set { _orderPayType = value; }
        }

        private string _orderBuyerRemark;
        /// <summary>
        /// 订单备注
        /// </summary>
        public string orderBuyerRemark
        {
            get { return _orderBuyerRemark; }
            set { _orderBuyerRemark = value; }
        }

        private string _merchantId;
        /// <summary>
        /// 商家ID  由京东物流提供商家ID，分配给合作商家。
        /// </summary>
        public string merchantId
        {
            get { return _merchantId; }
            set { _merchantId = value; }
        }

        private string _cityId;
        /// <summary>
        /// 城市编码
        /// </summary>
        public string cityId
        {
            get { return _cityId; }
            set { _cityId = value; }
        }

        private string _stationName;
        /// <summary>
        /// 站点名称
        /// </summary>
        public string stationName
        {
            get { return _stationName; }
            set { _stationName = value; }
        }

        private string _stationMobile;
        /// <summary>
        /// 站点联系电话
        /// </summary>
        public string stationMobile
        {
            get { return _stationMobile; }
            set { _stationMobile = value; }
        }
        
        /// <summary>
        /// Separate from orderStartTime; both are free strings, so nothing here checks that one is
        /// later than the other.
        /// </summary>
        private string _requestTimestamp;
        /// <summary>
        /// 工单创建时间，提供给运力使用，开始计算时效和调度的重要时间点，请务必准确。格式 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string requestTimestamp
        {
            get { return _requestTimestamp; }
            set { _requestTimestamp = value; }
        }

        /// <summary>
        /// A single nested object that starts null; until it is assigned, the money, region,
        /// invoice and parcel details it holds are absent from the request.
        /// </summary>
        private deliveryOrderExtendBeanInfo _deliveryOrderExtendBean;
        /// <summary>
        /// 送货单扩展对象
        /// </summary>
        public deliveryOrderExtendBeanInfo deliveryOrderExtendBean
        {
            get { return _deliveryOrderExtendBean; }
            set { _deliveryOrderExtendBean = value; }
        }


        /// <summary>
        /// Goods lines of the order, one OrderGoodsBeanInfo each; the list starts null rather than
        /// empty, so a list must be assigned before items are added.
        /// </summary>
        private List<OrderGoodsBeanInfo> _orderGoodsList;

        public List<OrderGoodsBeanInfo> orderGoodsList
        {
            get { return _orderGoodsList; }
            set { _orderGoodsList = value; }
        }
    }
}
