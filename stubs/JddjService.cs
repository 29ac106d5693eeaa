// Stand-in for JD Daojia's delivery open API; no part of the library.
using System.Collections.Generic;
using System.Collections.Specialized;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    /// <summary>
    /// Takes a POSTed createOrderParamInfo as JSON, with app_key and sign in the query, and
    /// answers as jsonResponeInfo reads it.
    /// </summary>
    class JddjService
    {
        readonly StubServer server;
        readonly Dictionary<string, string> orders = new Dictionary<string, string>();

        public JddjService(StubServer server)
        {
            this.server = server;
        }

        public Reply Answer(NameValueCollection query, string body)
        {
            JObject order = JObject.Parse(body);
            string broken = Check(query, order);
            JObject answer;
            if (broken != null)
            {
                answer = new JObject() { ["code"] = "1", ["msg"] = broken };
            }
            else
            {
                string srcOrderNo = Value(order, "srcOrderNo");
                string key = srcOrderNo + "\n" + Value(order, "sourceSysId");
                string number;
                if (!orders.TryGetValue(key, out number))
                {
                    number = server.NewNumber(15);
                    orders[key] = number;
                    server.Issue(number, "JDDJ", srcOrderNo, Value(order, "shipperName") + " " + Value(order, "shipperAddress"), Value(order, "buyerName") + " " + Value(order, "buyerAddress"));
                }
                answer = new JObject()
                {
                    ["code"] = "0",
                    ["msg"] = "成功",
                    ["result"] = new JObject() { ["deliveryOrderNo"] = number, ["srcOrderNo"] = srcOrderNo, ["status"] = "2" }
                };
            }
            return Reply.Json(answer);
        }

        /// <summary>
        /// The rule that the order breaks, or null.
        /// </summary>
        static string Check(NameValueCollection query, JObject order)
        {
            if (string.IsNullOrEmpty(query["sign"]))
                return "缺少sign";
            foreach (string name in new[] { "srcOrderNo", "sourceSysId" })
                if (Value(order, name) == "")
                    return "缺少" + name;
            if (Value(order, "buyerTelephone") == "" && Value(order, "buyerMobile") == "")
                return "buyerTelephone和buyerMobile必选其一";
            if (Value(order, "shipperTelephone") == "" && Value(order, "shipperMobile") == "")
                return "shipperTelephone和shipperMobile必选其一";
            if (Value(order, "orderAgingType") == "2" && Value(order, "orderPreDeliveryTime") == "")
                return "预约送达须填orderPreDeliveryTime";
            JArray goods = order["orderGoodsList"] as JArray;
            if (goods == null || goods.Count == 0)
                return "orderGoodsList不能为空";
            return null;
        }

        static string Value(JObject order, string name)
        {
            return (string)order[name] ?? "";
        }
    }
}
