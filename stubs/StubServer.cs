// Stand-in for the carriers' servers (SF, EMS, JD Daojia and the tracking services); no part of the library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    /// <summary>
    /// 运单，保存在内存中
    /// </summary>
    public class Waybill
    {
        public string Number { get; set; }
        public string Carrier { get; set; }
        public string OrderNumber { get; set; }
        public string Sender { get; set; }
        public string Receiver { get; set; }
        public List<WaybillEvent> Events { get; } = new List<WaybillEvent>();
    }

    /// <summary>
    /// 物流事件
    /// </summary>
    public class WaybillEvent
    {
        public DateTime Time { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// 应答
    /// </summary>
    public class Reply
    {
        public int Status { get; set; } = 200;
        public string ContentType { get; set; }
        public byte[] Body { get; set; }

        public static Reply Text(string contentType, string text, Encoding encoding = null)
        {
            return new Reply() { ContentType = contentType, Body = (encoding ?? Encoding.UTF8).GetBytes(text) };
        }

        public static Reply Json(JObject answer)
        {
            return Text("application/json; charset=utf-8", answer.ToString(Formatting.None));
        }

        public static Reply Soap(XElement body)
        {
            XNamespace s = "http://schemas.xmlsoap.org/soap/envelope/";
            XElement envelope = new XElement(s + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", s), new XElement(s + "Body", body));
            return Text("text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }
    }

    /// <summary>
    /// HttpListener on http://*:PORT/, answering each carrier's path, and the hosts fixed in the
    /// library's code by their Host header.
    /// </summary>
    public class StubServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Random random = new Random();
        readonly SfService sf;
        readonly EmsService ems;
        readonly JddjService jddj;
        readonly TrackingService tracking;

        /// <summary>
        /// 已签发的运单，按单号
        /// </summary>
        public Dictionary<string, Waybill> Waybills { get; } = new Dictionary<string, Waybill>();

        public StubServer(int port)
        {
            listener.Prefixes.Add("http://*:" + port + "/");
            sf = new SfService(this);
            ems = new EmsService(this);
            jddj = new JddjService(this);
            tracking = new TrackingService(this);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>
        /// A new number of the given count of digits that no waybill holds yet.
        /// </summary>
        public string NewNumber(int digits)
        {
            string number;
            do
            {
                StringBuilder sb = new StringBuilder(random.Next(1, 10).ToString());
                while (sb.Length < digits) sb.Append(random.Next(10));
                number = sb.ToString();
            } while (Waybills.ContainsKey(number));
            return number;
        }

        /// <summary>
        /// Keeps a waybill, with its first event: the order taken.
        /// </summary>
        public Waybill Issue(string number, string carrier, string orderNumber, string sender, string receiver)
        {
            Waybill waybill = new Waybill() { Number = number, Carrier = carrier, OrderNumber = orderNumber, Sender = sender, Receiver = receiver };
            waybill.Events.Add(new WaybillEvent() { Time = DateTime.Now, Text = carrier + " 已接单" });
            Waybills[number] = waybill;
            return waybill;
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Reply reply;
                try
                {
                    reply = Answer(context.Request);
                }
                catch (Exception ex)
                {
                    reply = Reply.Text("text/plain; charset=utf-8", ex.Message);
                    reply.Status = 500;
                }
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = reply.Body.Length;
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                context.Response.Close();
            }
        }

        Reply Answer(HttpListenerRequest request)
        {
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            switch (request.Url.Host)
            {
                case "www.kuaidi100.com":
                    return tracking.Kuaidi100(request.QueryString);
                case "www.aikuaidi.cn":
                    return tracking.Aikuaidi(request.QueryString);
                case "my.kiees.cn":
                    return tracking.Page(request.QueryString);
            }
            switch (request.Url.AbsolutePath)
            {
                case "/sf":
                    return sf.Answer(body);
                case "/ems":
                    return ems.Answer(body);
                case "/jddj":
                    return jddj.Answer(request.QueryString, body);
                case "/express/query":
                    return tracking.Aliyun(request.Headers["Authorization"], request.QueryString);
                default:
                    Reply notFound = Reply.Text("text/plain; charset=utf-8", "not found: " + request.Url);
                    notFound.Status = 404;
                    return notFound;
            }
        }
    }
}
