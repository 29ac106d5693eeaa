using Dalvovia.SF;
using Xunit;

namespace Dalvovia.Tests
{
    [Collection("stubs")]
    public class SfTests
    {
        readonly StubFixture stub;

        public SfTests(StubFixture stub)
        {
            this.stub = stub;
        }

        [Fact]
        public void OrderGivesWaybillAndSameOrderAgainGivesSameWaybill()
        {
            CarryOrder carry = new CarryOrder(stub.BaseInfo(CarryType.SF, "sf"));
            GetOrderInfo info = StubFixture.Order();
            GetOrderResultInfo first = carry.GetOrder(info);
            Assert.Equal(ResultType.Success, first.ResultType);
            // The pattern pins the number to exactly twelve digits; origincode and destcode come
            // back in the result's AppPram with three digits each.
            Assert.Matches("^[0-9]{12}$", first.KDjlbh);
            Assert.Equal("轻放", first.Bz);
            Assert.Matches("^[0-9]{3}$", first.AppPram["origincode"]);
            Assert.Matches("^[0-9]{3}$", first.AppPram["destcode"]);

            // Same CarryOrder and same info, so the same OrderNumber: the second call must succeed
            // and return the first waybill, not a new one.
            GetOrderResultInfo again = carry.GetOrder(info);
            Assert.Equal(ResultType.Success, again.ResultType);
            Assert.Equal(first.KDjlbh, again.KDjlbh);
        }

        [Fact]
        public void QuotesAndBracketsInOrderTextReachTheCarrierAsTyped()
        {
            GetOrderInfo info = StubFixture.Order();
            info.Contact = "O'Neil";
            info.Bz = "<易碎> & \"轻放\"";
            GetOrderResultInfo result = new CarryOrder(stub.BaseInfo(CarryType.SF, "sf")).GetOrder(info);
            Assert.Equal(ResultType.Success, result.ResultType);
            Assert.Equal(info.Bz, result.Bz);
            Assert.Equal("O'Neil 中关村2号", stub.Server.Waybills[result.KDjlbh].Receiver);
        }

        [Fact]
        public void OrderWithoutAddressFails()
        {
            GetOrderInfo info = StubFixture.Order();
            info.Address = null;
            GetOrderResultInfo result = new CarryOrder(stub.BaseInfo(CarryType.SF, "sf")).GetOrder(info);
            Assert.Equal(ResultType.Fail, result.ResultType);
            // A null Address gives Fail with the carrier's code 8001 and the missing field
            // d_address.
            Assert.Equal("8001:缺少参数:d_address", result.Msg);
        }

        [Fact]
        public void SearchOfUnknownOrderFails()
        {
            // SchOrder is called on SFLib directly, without CarryOrder, and only the code 6150 is
            // pinned.
            GetOrderResultInfo result = new SFLib(stub.BaseInfo(CarryType.SF, "sf")).SchOrder("no-such-order");
            Assert.Equal(ResultType.Fail, result.ResultType);
            Assert.StartsWith("6150:", result.Msg);
        }
    }
}
