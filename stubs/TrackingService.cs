// Stand-in for the tracking services: Aliyun's express API, kuaidi100, aikuaidi and the SF
// tracking page; no part of the library. Each answers from the stand-in's waybill store.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    class TrackingService
    {
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        readonly StubServer server;

        public TrackingService(StubServer server)
        {
            this.server = server;
        }

        Waybill Find(string number)
        {
            Waybill waybill;
            server.Waybills.TryGetValue(number ?? "", out waybill);
            return waybill;
        }

        static JArray Events(IEnumerable<WaybillEvent> events, string timeKey, string textKey)
        {
            return new JArray(events.Select(e => new JObject() { [timeKey] = e.Time.ToString(TimeFormat), [textKey] = e.Text }));
        }

        /// <summary>
        /// Aliyun market express query: GET /express/query?number=&amp;type=, header Authorization "APPCODE code".
        /// </summary>
        public Reply Aliyun(string authorization, NameValueCollection query)
        {
            string appCode = authorization != null && authorization.StartsWith("APPCODE") ? authorization.Substring(7).Trim() : "";
            if (appCode == "")
                return new Reply() { Status = 401, ContentType = "text/plain", Body = new byte[0] };
            string number = query["number"] ?? "";
            Waybill waybill = Find(number);
            if (number == "")
                return Reply.Json(new JObject() { ["status"] = "201", ["msg"] = "快递单号为空" });
            if (waybill == null)
                return Reply.Json(new JObject() { ["status"] = "205", ["msg"] = "没有信息" });
            JObject result = new JObject()
            {
                ["number"] = number,
                ["type"] = query["type"],
                ["list"] = Events(Enumerable.Reverse(waybill.Events), "time", "status"),
                ["deliverystatus"] = "1"
            };
            return Reply.Json(new JObject() { ["status"] = "0", ["msg"] = "ok", ["result"] = result });
        }

        /// <summary>
        /// kuaidi100: GET /query?type=&amp;postid=; the data list is followed straight by "state".
        /// </summary>
        public Reply Kuaidi100(NameValueCollection query)
        {
            Waybill waybill = Find(query["postid"]);
            return Reply.Json(new JObject()
            {
                ["message"] = waybill == null ? "快递单号不存在" : "ok",
                ["nu"] = query["postid"],
                ["com"] = query["type"],
                ["status"] = waybill == null ? "201" : "200",
                ["data"] = Events(waybill == null ? new WaybillEvent[0] : Enumerable.Reverse(waybill.Events), "time", "context"),
                ["state"] = "0"
            });
        }

        /// <summary>
        /// aikuaidi: GET /rest/?key=&amp;order=&amp;id=&amp;ord=&amp;show=; numbers unquoted, data in time
        /// order, newest first when ord is "desc".
        /// </summary>
        public Reply Aikuaidi(NameValueCollection query)
        {
            Waybill waybill = Find(query["order"]);
            IEnumerable<WaybillEvent> events = waybill == null ? new WaybillEvent[0] : waybill.Events.OrderBy(e => e.Time);
            if (query["ord"] == "desc")
                events = events.Reverse();
            return Reply.Json(new JObject()
            {
                ["id"] = query["id"],
                ["name"] = waybill == null ? "" : waybill.Carrier,
                ["order"] = query["order"],
                ["num"] = events.Count(),
                ["updateTime"] = waybill == null ? "" : waybill.Events.Max(e => e.Time).ToString(TimeFormat),
                ["message"] = waybill == null ? "单号不存在" : "",
                ["errCode"] = waybill == null ? 1 : 0,
                ["status"] = waybill == null ? 0 : 1,
                ["data"] = Events(events, "time", "content")
            });
        }

        /// <summary>
        /// SF tracking page: GET /sf.php?wen=NUMBER, HTML in gb2312 whose element id="channel" holds
        /// the events as its first child node.
        /// </summary>
        public Reply Page(NameValueCollection query)
        {
            string number = query["wen"];
            Waybill waybill = Find(number);
            string text = waybill == null
                ? "没有查到单号" + number + "的物流记录"
                : string.Join("；", waybill.Events.Select(e => e.Time.ToString(TimeFormat) + " " + e.Text));
            string html = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\"><title>顺丰快递查询</title></head>"
                + "<body><div id=\"channel\">" + System.Security.SecurityElement.Escape(text) + "</div></body></html>";
            return Reply.Text("text/html; charset=gb2312", html, Encoding.GetEncoding("gb2312"));
        }
    }
}
