/*
 * Holds one shipper's account settings and sender details for CarryOrder: CarryType picks which
 * carrier path runs, OrderUri is the service address and AppPram carries carrier-specific settings
 * by key. Every property is a plain get/set pair with no checks.
 */
using System.Collections.Generic;

namespace Dalvovia
{
    /// <summary>
    /// 基类信息
    /// </summary>
    public class CarryBaseInfo
    {
      
        /// <summary>
        /// A new instance reports 3 here until the caller assigns another value.
        /// </summary>
        private string _Express_type = "3";

        /// <summary>
        /// 物流类型
        /// </summary>
        public string  Express_type
        {
            get { return _Express_type; }
            set { _Express_type = value; }
        }


        private string _kh;
        /// <summary>
        /// 寄件人客户号
        /// </summary>
        public string Kh
        {
            get { return _kh; }
            set { _kh = value; }
        } 
        /// <summary>
        /// County through Contact describe a sender, but the EMS path in CarryOrder takes its
        /// sender data from AppPram instead of these.
        /// </summary>
        private string _county;

        /// <summary>
        /// 县/区
        /// </summary>
        public string County
        {
            get { return _county; }
            set { _county = value; }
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

        private string _province;

        /// <summary>
        /// 省
        /// </summary>
        public string Province
        {
            get { return _province; }
            set { _province = value; }
        }

        private string _address;

        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private string _mobile;

        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        private string _tel;

        /// <summary>
        /// 电话
        /// </summary>
        public string Tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        private string _company;

        /// <summary>
        /// 公司
        /// </summary>
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        private string _contact;

        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }

        /// <summary>
        /// Starts null; the EMS path reads sysAccount, passWord, billNoAmount, businessType,
        /// appKey, scontactor, scustAddr and scustMobile through the indexer, which throws
        /// KeyNotFoundException for an absent key, so all must be filled for that carrier. Keys
        /// enumerate in the default string comparer's order.
        /// </summary>
        private SortedDictionary<string, string> _appPram;

        /// <summary>
        /// 不同物流公司下单参数字段及说明
        /// </summary>
        public SortedDictionary<string, string> AppPram
        {
            get { return _appPram; }
            set { _appPram = value; }
        }

        /// <summary>
        /// BaseEncoder密钥
        /// </summary>
        private string _BaseEncoder;

        public string BaseEncoder
        {
            get { return _BaseEncoder; }
            set { _BaseEncoder = value; }
        }

        /// <summary>
        /// 加密签名
        /// </summary>
        private string _sign;

        public string Sign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        /// <summary>
        /// 用户帐号信息  可以不填
        /// </summary>
        private string _UserId;

        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// 下单URL
        /// </summary>
        private string _OrderUri;

        /// <summary>
        /// For EMS this is the web service address passed to both the bill-number request and the
        /// label send.
        /// </summary>
        public string OrderUri
        {
            get { return _OrderUri; }
            set { _OrderUri = value; }
        }

        /// <summary>
        /// 下单程序类型
        /// </summary>
        private CarryType _CarryType;

        /// <summary>
        /// CarryOrder.GetOrder switches on this; any value other than SF, EMS or JDDJ yields an
        /// Error result instead of an order.
        /// </summary>
        public CarryType CarryType
        {
            get { return _CarryType; }
            set { _CarryType = value; }
        }

    }
   
}
