using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Stubs;
using Xunit;

namespace Dalvovia.Tests
{
    /// <summary>
    /// Starts the carriers' stand-in in-process on a free port, and points the web proxy at it for
    /// the addresses fixed in the library's code.
    /// </summary>
    public class StubFixture : IDisposable
    {
        public StubServer Server { get; }
        public string BaseUrl { get; }

        public StubFixture()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new StubServer(port);
            Server.Start();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            WebRequest.DefaultWebProxy = new WebProxy(BaseUrl);
        }

        /// <summary>
        /// A sender as a caller fills it, for the given carrier and its path on the stand-in.
        /// </summary>
        public CarryBaseInfo BaseInfo(CarryType type, string path, SortedDictionary<string, string> appPram = null)
        {
            return new CarryBaseInfo()
            {
                CarryType = type,
                OrderUri = BaseUrl + path,
                UserId = "client01",
                Sign = "check01",
                Kh = "7550000000",
                Company = "示例商贸",
                Contact = "张三",
                Tel = "0755-12345678",
                Mobile = "13800000000",
                Province = "广东省",
                City = "深圳市",
                County = "南山区",
                Address = "科技园1号",
                AppPram = appPram
            };
        }

        /// <summary>
        /// A receiver and parcel as a caller fills them.
        /// </summary>
        public static GetOrderInfo Order()
        {
            return new GetOrderInfo()
            {
                OrderNumber = Guid.NewGuid().ToString("N"),
                Contact = "李四",
                Mobile = "13900000000",
                Province = "北京市",
                City = "北京市",
                County = "海淀区",
                Address = "中关村2号",
                GoodsName = "书籍",
                Bz = "轻放",
                Weight = 1.5f,
                Amount = 20f
            };
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = null;
            Server.Dispose();
        }
    }

    [CollectionDefinition("stubs")]
    public class StubCollection : ICollectionFixture<StubFixture>
    {
    }
}
