/*
 * Carries the inputs for AliYunKuaiDi.QueryKauiDiWuliu; the URL and type getters substitute
 * built-in defaults when unset, while AppCode and OrderNumber are returned exactly as stored.
 */
namespace Dalvovia.Carry
{
    public class AliYunKuaiDiParamInfo
    {
        private string _requesturl;
        /// <summary>
        /// 物流URL
        /// </summary>
        public string RequestUrl
        {
            get
            {
                // A null or empty value, including one assigned explicitly, yields the built-in
                // query endpoint.
                return string.IsNullOrEmpty(_requesturl) ? "http://jisukdcx.market.alicloudapi.com/express/query" : _requesturl;
            }
            set { _requesturl = value; }
        }

        private string _appcode;
        /// <summary>
        /// 授权Code
        /// </summary>
        public string AppCode
        {
            get { return _appcode; }
            set { _appcode = value; }
        }

        private string _ordernumber;
        /// <summary>
        /// 物流编码
        /// </summary>
        public string OrderNumber
        {
            get { return _ordernumber; }
            set { _ordernumber = value; }
        }

        private string _kuaiditype;
        /// <summary>
        /// 物流类型
        /// </summary>
        public string KuaiDiType
        {
            // Empty or unset gives AUTO, so the query always sends some type value.
            get { return string.IsNullOrEmpty(_kuaiditype) ? "AUTO" : _kuaiditype; }
            set { _kuaiditype = value; }
        }
    }
}
