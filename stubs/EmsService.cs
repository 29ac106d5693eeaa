// Stand-in for EMS's getPrintDatas web service; no part of the library.
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Stubs
{
    /// <summary>
    /// SOAP 1.1 document/literal endpoint: getBillNoBySys and updatePrintEMSDatas, each taking and
    /// answering Base64 of UTF-8 XML.
    /// </summary>
    class EmsService
    {
        readonly StubServer server;

        public EmsService(StubServer server)
        {
            this.server = server;
        }

        public Reply Answer(string envelope)
        {
            XElement call = XDocument.Parse(envelope).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            string operation = call.Name.LocalName;
            XElement input = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(call.Elements().First().Value)));
            XElement response;
            if (Value(input, "sysAccount") == "" || Value(input, "passWord") == "" || Value(input, "appKey") == "")
                response = Response("4", "请求接入编码或授权码为空或无效");
            else if (operation == "getBillNoBySys")
                response = BillNos(input);
            else if (operation == "updatePrintEMSDatas")
                response = PrintDatas(input);
            else
                throw new InvalidOperationException("unknown operation " + operation);
            string encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(response.ToString(SaveOptions.DisableFormatting)));
            XNamespace ns = call.Name.Namespace;
            return Reply.Soap(new XElement(ns + (operation + "Response"), new XElement(ns + (operation + "Result"), encoded)));
        }

        XElement BillNos(XElement input)
        {
            int amount;
            if (!int.TryParse(Value(input, "billNoAmount"), out amount) || amount < 1 || amount > 500)
                return Response("3", "运单数超出范围");
            XElement assignIds = new XElement("assignIds");
            for (int i = 0; i < amount; i++)
            {
                string billno = server.NewNumber(13);
                server.Issue(billno, "EMS", null, null, null);
                assignIds.Add(new XElement("assignId", new XElement("billno", billno)));
            }
            XElement response = Response("0", "");
            response.Add(assignIds);
            return response;
        }

        XElement PrintDatas(XElement input)
        {
            XElement errors = new XElement("assignIds");
            foreach (XElement data in input.Descendants("printData"))
            {
                Waybill waybill;
                if (server.Waybills.TryGetValue(Value(data, "billno"), out waybill) && waybill.Carrier == "EMS")
                {
                    waybill.OrderNumber = Value(data, "bigAccountDataId");
                    waybill.Sender = Value(data, "scontactor") + " " + Value(data, "scustAddr");
                    waybill.Receiver = Value(data, "tcontactor") + " " + Value(data, "tcustAddr");
                    waybill.Events.Add(new WaybillEvent() { Time = DateTime.Now, Text = "EMS 已打印面单" });
                }
                else
                {
                    errors.Add(new XElement("errorDetail",
                        new XElement("dataID", Value(data, "bigAccountDataId")),
                        new XElement("dataError", "运单号不存在:" + Value(data, "billno")),
                        new XElement("dErrorCode", "B001")));
                }
            }
            XElement response = Response("0", "");
            response.Add(errors);
            return response;
        }

        static XElement Response(string result, string errorDesc)
        {
            return new XElement("response", new XElement("result", result), new XElement("errorDesc", errorDesc), new XElement("errorCode", result == "0" ? "" : "E" + result));
        }

        static string Value(XElement element, string name)
        {
            return (string)element.Element(name) ?? "";
        }
    }
}
