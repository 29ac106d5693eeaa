// Stand-in for SF's order web service; no part of the library.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Stubs
{
    /// <summary>
    /// SOAP 1.1 endpoint of the IService contract: arg0 carries the request XML, return the reply XML.
    /// </summary>
    class SfService
    {
        static readonly XNamespace Ns = "http://service.expressservice.integration.sf.com/";
        readonly StubServer server;
        readonly Dictionary<string, XElement> orders = new Dictionary<string, XElement>();

        public SfService(StubServer server)
        {
            this.server = server;
        }

        public Reply Answer(string envelope)
        {
            string arg0 = XDocument.Parse(envelope).Descendants().First(e => e.Name.LocalName == "arg0").Value;
            XElement request = XElement.Parse(arg0);
            string service = (string)request.Attribute("service");
            XElement response = new XElement("Response", new XAttribute("service", service ?? ""), Answer(service, request));
            return Reply.Soap(new XElement(Ns + "sfexpressServiceResponse", new XElement("return", response.ToString(SaveOptions.DisableFormatting))));
        }

        object[] Answer(string service, XElement request)
        {
            string[] head = ((string)request.Element("Head") ?? "").Split(',');
            if (head.Length != 2 || head[0].Trim() == "" || head[1].Trim() == "")
                return Err("4001", "Head须为clientcode,checkword");
            if (service == "OrderSearchService")
            {
                string id = Attr(request.Descendants("OrderSearch").FirstOrDefault(), "orderid");
                XElement found;
                return orders.TryGetValue(id, out found) ? Ok(found) : Err("6150", "找不到订单:" + id);
            }
            if (service != "OrderService")
                return Err("4002", "不支持的服务:" + service);

            XElement order = request.Descendants("Order").FirstOrDefault();
            string missing = new[] { "orderid", "d_contact", "d_address" }.FirstOrDefault(a => Attr(order, a) == "");
            if (missing != null)
                return Err("8001", "缺少参数:" + missing);
            if (Attr(order, "d_tel") == "" && Attr(order, "d_mobile") == "")
                return Err("8002", "d_tel和d_mobile不能同时为空");
            string orderid = Attr(order, "orderid");
            if (orders.ContainsKey(orderid))
                return Err("8016", "重复下单:" + orderid);

            string mailno = server.NewNumber(12);
            XElement answer = new XElement("OrderResponse",
                new XAttribute("orderid", orderid),
                new XAttribute("mailno", mailno),
                new XAttribute("origincode", CityCode(Attr(order, "j_city"))),
                new XAttribute("destcode", CityCode(Attr(order, "d_city"))),
                new XAttribute("remark", Attr(order, "remark")));
            orders[orderid] = answer;
            server.Issue(mailno, "SF", orderid, Attr(order, "j_contact") + " " + Attr(order, "j_address"), Attr(order, "d_contact") + " " + Attr(order, "d_address"));
            return Ok(answer);
        }

        static string Attr(XElement element, string name)
        {
            return (string)element?.Attribute(name) ?? "";
        }

        /// <summary>
        /// A three-digit code that the same city always gets.
        /// </summary>
        static string CityCode(string city)
        {
            int code = 0;
            foreach (char c in city)
                code = (code * 31 + c) % 900;
            return (code + 100).ToString();
        }

        static object[] Ok(XElement orderResponse)
        {
            return new object[] { new XElement("Head", "OK"), new XElement("Body", orderResponse) };
        }

        static object[] Err(string code, string text)
        {
            return new object[] { new XElement("Head", "ERR"), new XElement("ERROR", new XAttribute("code", code), text) };
        }
    }
}
