/*
 * Checks CarryOrder's argument handling without reaching any server. An unset CarryType and a
 * missing OrderUri come back as Error results with messages, while a null CarryBaseInfo throws.
 */
using System;
using Xunit;

namespace Dalvovia.Tests
{
    public class CarryOrderTests
    {
        [Fact]
        public void UnsetCarryTypeGivesError()
        {
            GetOrderResultInfo result = new CarryOrder(new CarryBaseInfo()).GetOrder(new GetOrderInfo());
            Assert.Equal(ResultType.Error, result.ResultType);
            Assert.Equal("参数缺失:CarryType", result.Msg);
        }

        [Fact]
        public void NullBaseInfoThrows()
        {
            // The constructor throws, so no GetOrder call is made; Assert.Throws<Exception>
            // accepts only that exact type, not a subclass.
            Exception ex = Assert.Throws<Exception>(() => new CarryOrder(null));
            Assert.Equal("参数缺失:CarryBaseInfo", ex.Message);
        }

        [Fact]
        public void MissingOrderUriGivesError()
        {
            GetOrderResultInfo result = new CarryOrder(new CarryBaseInfo() { CarryType = CarryType.SF }).GetOrder(new GetOrderInfo());
            Assert.Equal(ResultType.Error, result.ResultType);
            // Only this phrase of the message is pinned, so the rest of the wording may change.
            Assert.Contains("目标服务路径", result.Msg);
        }
    }
}
