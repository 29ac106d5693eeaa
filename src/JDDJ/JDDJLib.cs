/*
 * Places a delivery order through a JSON HTTP API in one synchronous round trip. GetJDDJOrderNo
 * maps a GetOrderInfo plus the stored CarryBaseInfo into a createOrderParamInfo and POSTs it as
 * UTF-8 JSON to OrderUri, with UserId and Sign in the query string. It then turns the
 * jsonResponeInfo reply into a GetOrderResultInfo. The constructor only stores the base info that
 * every call reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;

namespace Dalvovia.JDDJ
{
    /// <summary>
    /// 京东到家配送下单
    /// </summary>
    public class JDDJLib
    {
        CarryBaseInfo BaseInfo;
        public JDDJLib(CarryBaseInfo _baseinfo)
        {
            BaseInfo = _baseinfo;
        }

        /// <summary>
        /// 获取京东到家配送单号
        /// </summary>
        /// <param name="info">下单信息</param>
        /// <returns></returns>
        public GetOrderResultInfo GetJDDJOrderNo(GetOrderInfo info)
        {
            // Needs AppPram keys sourceSysId and deliveryStoreNo.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // One local timestamp serves as both start time and request time. The whole order goes
            // as a single goods line with count "1" priced at Amount, and Amount also fills both
            // money totals.
            createOrderParamInfo param = new createOrderParamInfo()
            {
                srcOrderNo = info.OrderNumber,
                sourceSysId = BaseInfo.AppPram["sourceSysId"],
                deliveryStoreNo = BaseInfo.AppPram["deliveryStoreNo"],
                orderStatus = 2,//商家确认收单
                orderPayType = 3,//在线支付
                orderStartTime = now,
                requestTimestamp = now,
                buyerName = info.Contact,
                buyerAddress = info.Address,
                buyerMobile = info.Mobile,
                orderBuyerRemark = info.Bz,
                shipperName = BaseInfo.Contact,
                shipperAddress = BaseInfo.Address,
                shipperTelephone = BaseInfo.Tel,
                shipperMobile = BaseInfo.Mobile,
                deliveryStoreName = BaseInfo.Company,
                merchantId = BaseInfo.Kh,
                orderGoodsList = new List<OrderGoodsBeanInfo>()
                {
                    new OrderGoodsBeanInfo() { goodsName = info.GoodsName, goodsCount = "1", goodsPrice = info.Amount.ToString() }
                },
                deliveryOrderExtendBean = new deliveryOrderExtendBeanInfo()
                {
                    orderTotalMoney = (decimal)info.Amount,
                    orderBuyerPayment = (decimal)info.Amount,
                    weight = (decimal)info.Weight,
                    buyerProvinceName = info.Province,
                    buyerCityName = info.City,
                    buyerCountryName = info.County
                }
            };

            // OrderUri must not already hold a query, since '?' is appended. URL-encoding keeps a
            // Sign such as 'a+b' intact as 'a%2bb'.
            string uri = BaseInfo.OrderUri + "?app_key=" + HttpUtility.UrlEncode(BaseInfo.UserId) + "&sign=" + HttpUtility.UrlEncode(BaseInfo.Sign);
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(param));
            WebRequest request = WebRequest.Create(uri);
            request.Method = "POST";
            request.ContentType = "application/json;charset=utf-8";
            using (Stream reqStream = request.GetRequestStream())
            {
                reqStream.Write(bytes, 0, bytes.Length);
            }
            string json;
            // A non-success HTTP status makes GetResponse throw WebException, so only 2xx replies
            // reach the code check below.
            using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8))
            {
                json = reader.ReadToEnd();
            }
            jsonResponeInfo respone = JsonConvert.DeserializeObject<jsonResponeInfo>(json);
            // Success is the string code "0" alone. Any other code, including a missing one,
            // becomes Fail with Msg built as code, colon, msg; for example, code 1 with msg X
            // gives '1:X'.
            if (respone.code == "0")
            {
                return new GetOrderResultInfo()
                {
                    ResultType = ResultType.Success,
                    KDjlbh = respone.result.deliveryOrderNo,
                };
            }
            // This method never returns ResultType.Error. Transport and JSON failures propagate as
            // exceptions instead.
            return new GetOrderResultInfo()
            {
                ResultType = ResultType.Fail,
                Msg = respone.code + ":" + respone.msg,
            };
        }
    }
}
