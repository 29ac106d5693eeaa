using Dalvovia.Carry;
using Xunit;

namespace Dalvovia.Tests
{
    [Collection("stubs")]
    public class TrackingTests
    {
        readonly StubFixture stub;

        public TrackingTests(StubFixture stub)
        {
            this.stub = stub;
        }

        string IssueWaybill()
        {
            return new CarryOrder(stub.BaseInfo(CarryType.SF, "sf")).GetOrder(StubFixture.Order()).KDjlbh;
        }

        [Fact]
        public void AliyunQueryListsTheWaybillsEventAndRefusesAnEmptyAppCode()
        {
            AliYunKuaiDiParamInfo param = new AliYunKuaiDiParamInfo() { RequestUrl = stub.BaseUrl + "express/query", AppCode = "code01", OrderNumber = IssueWaybill() };
            string[] found = new AliYunKuaiDi().QueryKauiDiWuliu(param);
            // Index 0 holds the status, index 1 the event text and index 3 the delivery status.
            Assert.Equal("0", found[0]);
            Assert.Contains("SF 已接单", found[1]);
            Assert.Equal("1", found[3]);

            param.AppCode = "";
            // An empty AppCode gives 没有信息 at index 2, not an exception.
            Assert.Equal("没有信息", new AliYunKuaiDi().QueryKauiDiWuliu(param)[2]);

            // Nothing is expected to listen on port 1, so index 0 stays null and index 2 carries
            // some error text.
            param.RequestUrl = "http://127.0.0.1:1/express/query";
            string[] refused = new AliYunKuaiDi().QueryKauiDiWuliu(param);
            Assert.Null(refused[0]);
            Assert.NotEmpty(refused[2]);
        }

        [Fact]
        public void Kuaidi100ListsTheWaybillsEvents()
        {
            string[] found = new KUAIDI100API().getorder(new KuaidiInfo() { KuaidiType = "shunfeng", KuaidiID = IssueWaybill() });
            Assert.Equal("0", found[0]);
            Assert.StartsWith("[{", found[1]);
            Assert.Contains("SF 已接单", found[1]);
        }

        [Fact]
        public void AikuaidiReadsTheWaybillRawAndTyped()
        {
            aikdiInfo kd = new aikdiInfo() { Id = "shunfeng", Order = IssueWaybill(), Ord = "desc" };
            string[] raw = new aikdiAPI().getorder(kd);
            Assert.Equal("1", raw[0]);
            Assert.Equal("0", raw[2]);
            Assert.Contains("SF 已接单", raw[1]);

            string msg;
            Result typed = new aikdiAPI().GetOrderInfo(kd, out msg);
            // The typed call maps the raw status to Status.Collected, and Data[0].Content holds
            // the event text.
            Assert.Equal(Status.Collected, typed.Status);
            Assert.Equal("SF 已接单", typed.Data[0].Content);

            // A number for which the store holds no waybill maps to ErrorCode.NotFound.
            kd.Order = "000000000000";
            Assert.Equal(ErrorCode.NotFound, new aikdiAPI().GetOrderInfo(kd, out msg).ErrorCode);
        }

        [Fact]
        public void TrackingPageTextComesThroughInChinese()
        {
            // Both clients must give the same decoded Chinese text from the page.
            Assert.Equal("没有查到单号028511226184的物流记录", new KUAIDI100API().GetContent());
            Assert.Equal("没有查到单号028511226184的物流记录", new aikdiAPI().GetContent());
        }
    }
}
