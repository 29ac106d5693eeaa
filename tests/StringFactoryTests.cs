/*
 * Checks StringFactory's template filling and its XML lookup on fixed input, without the server.
 */
using Xunit;

namespace Dalvovia.Tests
{
    public class StringFactoryTests
    {
        [Fact]
        public void FillsPlaceholdersWithTwoDecimalFloats()
        {
            GetOrderInfo info = new GetOrderInfo() { OrderNumber = "A1", Weight = 3.14159f };
            string s = StringFactory.GetStringFormat(info, "{{GetOrderInfo.OrderNumber}}/{{GetOrderInfo.Weight}}/{{GetOrderInfo.Bz}}");
            // A Weight of 3.14159 is written as 3.14, and the unset Bz as an empty string.
            Assert.Equal("A1/3.14/", s);
        }

        [Fact]
        public void FindsElementTextAndAttributeValue()
        {
            string xml = "<Response><Head>OK</Head><Body><OrderResponse mailno='123' /></Body></Response>";
            Assert.Equal("OK", StringFactory.GetXMLPram(xml, "Head", true, false));
            // The two flags choose what is read: true,false gives the text of the Head element,
            // and false,true gives the value of the mailno attribute.
            Assert.Equal("123", StringFactory.GetXMLPram(xml, "mailno", false, true));
        }
    }
}
