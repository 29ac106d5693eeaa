using System.Collections.Generic;
using Xunit;

namespace Dalvovia.Tests
{
    [Collection("stubs")]
    public class JddjTests
    {
        readonly StubFixture stub;

        public JddjTests(StubFixture stub)
        {
            this.stub = stub;
        }

        CarryOrder Carry()
        {
            return new CarryOrder(stub.BaseInfo(CarryType.JDDJ, "jddj", new SortedDictionary<string, string>() { { "sourceSysId", "store01" }, { "deliveryStoreNo", "s001" } }));
        }

        [Fact]
        public void OrderGivesDeliveryNumberAndSameOrderAgainGivesSameNumber()
        {
            GetOrderInfo info = StubFixture.Order();
            GetOrderResultInfo first = Carry().GetOrder(info);
            Assert.Equal(ResultType.Success, first.ResultType);
            Assert.Equal(info.OrderNumber, stub.Server.Waybills[first.KDjlbh].OrderNumber);
            // The second CarryOrder gets the same info, and so the same OrderNumber. It must give
            // the same number, so that number follows the order and not the CarryOrder object.
            Assert.Equal(first.KDjlbh, Carry().GetOrder(info).KDjlbh);
        }

        [Fact]
        public void OrderWithoutReceiverPhoneFails()
        {
            GetOrderInfo info = StubFixture.Order();
            // Only Mobile is cleared, and Order() sets no Tel, so the receiver has no phone at
            // all; the expected message names both fields.
            info.Mobile = null;
            GetOrderResultInfo result = Carry().GetOrder(info);
            Assert.Equal(ResultType.Fail, result.ResultType);
            Assert.Equal("1:buyerTelephone和buyerMobile必选其一", result.Msg);
        }
    }
}
