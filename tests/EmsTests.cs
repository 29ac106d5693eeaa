using System.Collections.Generic;
using Xunit;

namespace Dalvovia.Tests
{
    [Collection("stubs")]
    public class EmsTests
    {
        readonly StubFixture stub;

        public EmsTests(StubFixture stub)
        {
            this.stub = stub;
        }

        /// <summary>
        /// A new dictionary on each call, so a test that removes or changes a key leaves the other
        /// tests untouched.
        /// </summary>
        static SortedDictionary<string, string> AppPram()
        {
            return new SortedDictionary<string, string>()
            {
                { "sysAccount", "ems01" }, { "passWord", "pw" }, { "billNoAmount", "1" }, { "businessType", "1" },
                { "appKey", "key01" }, { "scontactor", "张三" }, { "scustAddr", "科技园1号" }, { "scustMobile", "13800000000" }
            };
        }

        [Fact]
        public void OrderGivesBillNumberThatHoldsTheReceiver()
        {
            GetOrderInfo info = StubFixture.Order();
            GetOrderResultInfo result = new CarryOrder(stub.BaseInfo(CarryType.EMS, "ems", AppPram())).GetOrder(info);
            Assert.Equal(ResultType.Success, result.ResultType);
            // The stored receiver is the contact and the address joined by a space: Order() gives
            // 李四 and 中关村2号.
            Assert.Equal("李四 中关村2号", stub.Server.Waybills[result.KDjlbh].Receiver);
            Assert.Equal(info.OrderNumber, stub.Server.Waybills[result.KDjlbh].OrderNumber);
        }

        [Fact]
        public void MissingAppKeyOrNoBillNumbersGivesError()
        {
            SortedDictionary<string, string> noKey = AppPram();
            noKey.Remove("appKey");
            // With appKey removed the result is Error, the same kind the argument tests get, not
            // Fail.
            Assert.Equal(ResultType.Error, new CarryOrder(stub.BaseInfo(CarryType.EMS, "ems", noKey)).GetOrder(StubFixture.Order()).ResultType);

            SortedDictionary<string, string> none = AppPram();
            none["billNoAmount"] = "0";
            // A billNoAmount of 0 also gives Error.
            Assert.Equal(ResultType.Error, new CarryOrder(stub.BaseInfo(CarryType.EMS, "ems", none)).GetOrder(StubFixture.Order()).ResultType);
        }

        [Fact]
        public void PrintDataTheCarrierRejectsGivesFail()
        {
            SortedDictionary<string, string> two = AppPram();
            // With billNoAmount at 2 the expected outcome is Fail, with a Msg that begins with the
            // code B001 and the carrier's message, joined by colons.
            two["billNoAmount"] = "2";
            GetOrderResultInfo result = new CarryOrder(stub.BaseInfo(CarryType.EMS, "ems", two)).GetOrder(StubFixture.Order());
            Assert.Equal(ResultType.Fail, result.ResultType);
            Assert.StartsWith("B001:运单号不存在:", result.Msg);
        }
    }
}
