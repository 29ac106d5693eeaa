/*
 * Builds XML request strings for a remote SOAP order service, sends them through a channel from
 * ServiceFactory and maps the XML reply into a GetOrderResultInfo. The template placeholders are
 * written as {{CarryBaseInfo.*}} and {{GetOrderInfo.*}} and are handed to
 * StringFactory.GetStringFormat, once with each source object. GetOrder submits a new order. When
 * the reply is an ERR with code 8016, GetOrder falls back to SchOrder, which looks up the same
 * order number. Both methods share BaseInfo, which supplies the endpoint address and the values
 * for the Head credentials.
 */
using Dalvovia.SFService;
using System.ServiceModel;
using System.Collections.Generic;


namespace Dalvovia.SF
{
    public class SFLib
    {
        /// <summary>
        /// Set only by the constructor. It supplies OrderUri for the channel and the sender-side
        /// placeholder values in both requests.
        /// </summary>
        CarryBaseInfo BaseInfo;
        /// <summary>
        /// There is no null check here, so a null argument surfaces later as a
        /// NullReferenceException when BaseInfo.OrderUri is read.
        /// </summary>
        public SFLib(CarryBaseInfo _baseinfo)
        {
            BaseInfo = _baseinfo;
        }

        public GetOrderResultInfo GetOrder(GetOrderInfo info)
        {
            GetOrderResultInfo order = new GetOrderResultInfo();
            // A new channel is created on every call. ServiceFactory throws before anything is
            // sent if OrderUri is null or empty.
            Dalvovia.SFService.IService client = ServiceFactory.GetService<Dalvovia.SFService.IService>(BaseInfo.OrderUri);
            // The template fixes parcel_quantity, pay_method and the cargo count at 1 and the
            // currency at CNY. The recipient company and contact are both filled from
            // GetOrderInfo.Contact, and d_tel and d_mobile are both filled from Mobile. Weight is
            // used twice, once for the order total and once for the single Cargo line.
            string content = "<Request service='OrderService' lang='zh-CN'>\r\n" +
                            "                            <Head>{{CarryBaseInfo.UserId}},{{CarryBaseInfo.Sign}}</Head><Body>\r\n" +
                            "                            <Order orderid='{{GetOrderInfo.OrderNumber}}'\r\n" +
                                          "                                          express_type='{{CarryBaseInfo.Express_type}}'\r\n" +
                                          "                                          j_company='{{CarryBaseInfo.Company}}'\r\n" +
                                          "                                          j_contact='{{CarryBaseInfo.Contact}}'\r\n" +
                                          "                                          j_tel='{{CarryBaseInfo.Tel}}'\r\n" +
                                          "                                          j_mobile='{{CarryBaseInfo.Mobile}}'\r\n" +
                                          "                                          j_province='{{CarryBaseInfo.Province}}'\r\n" +
                                          "                                          j_city='{{CarryBaseInfo.City}}'\r\n" +
                                          "                                          j_county='{{CarryBaseInfo.County}}'\r\n" +
                                          "                                          j_address='{{CarryBaseInfo.Address}}'\r\n" +
                                          "                                          d_company='{{GetOrderInfo.Contact}}'\r\n" +
                                          "                                          d_contact='{{GetOrderInfo.Contact}}'\r\n" +
                                          "                                          d_tel='{{GetOrderInfo.Mobile}}'\r\n" +
                                          "                                          d_mobile='{{GetOrderInfo.Mobile}}'\r\n" +
                                          "                                          d_province='{{GetOrderInfo.Province}}'\r\n" +
                                          "                                          d_city='{{GetOrderInfo.City}}'\r\n" +
                                          "                                          d_county='{{GetOrderInfo.County}}'\r\n" +
                                          "                                          d_address='{{GetOrderInfo.Address}}'\r\n" +
                                          "                                          parcel_quantity='1'\r\n" +
                                          "                                          pay_method='1'\r\n" +
                                          "                                          custid='{{CarryBaseInfo.Kh}}'\r\n" +
                                          "                                          cargo_total_weight='{{GetOrderInfo.Weight}}'\r\n" +
                                          "                                          remark='{{GetOrderInfo.Bz}}' >\r\n" +
                                   "                                   <Cargo name='{{GetOrderInfo.GoodsName}}' count='1' unit='件' weight='{{GetOrderInfo.Weight}}' amount='{{GetOrderInfo.Amount}}' currency='CNY' source_area='中国'></Cargo>\r\n" +
                            "                            </Order>\r\n" +
                            "                            </Body>\r\n" +
                            "                            </Request>";
            // Placeholders are filled in two passes over the same string, first from BaseInfo and
            // then from info, because the template mixes fields of both objects.
            content = StringFactory.GetStringFormat(BaseInfo, content);
            content = StringFactory.GetStringFormat(info, content);
            // The call is synchronous, and any communication exception propagates to the caller
            // unchanged. The reply XML is in Body.@return, where the @ is needed because return is
            // a C# keyword.
            var Response = client.sfexpressService(new sfexpressService(new sfexpressServiceBody(content)));
            string result = Response.Body.@return;

            // Dispatches on the text of the reply's Head element. "OK" maps to Success, "ERR" maps
            // to Fail, and any other value maps to Error.
            switch (StringFactory.GetXMLPram(result, "Head", true, false))
            {
                case "OK":
                    // The origin and destination codes from the reply are passed back to the
                    // caller through AppPram. The two keys are distinct constants, so Add cannot
                    // throw on a duplicate key.
                    SortedDictionary<string, string> appPram = new SortedDictionary<string, string>();
                    appPram.Add("origincode", StringFactory.GetXMLPram(result, "origincode", false, true));
                    appPram.Add("destcode", StringFactory.GetXMLPram(result, "destcode", false, true));

                    // KDjlbh takes the reply's mailno value and Bz takes its remark value.
                    order = new GetOrderResultInfo()
                    {
                        ResultType = ResultType.Success,
                        KDjlbh = StringFactory.GetXMLPram(result, "mailno", false, true),
                        Bz = StringFactory.GetXMLPram(result, "remark", false, true),
                        AppPram = appPram,
                    };
                    break;
                case "ERR":
                    var msg = StringFactory.GetXMLPram(result, "code", false, true);
                    // For code 8016, GetOrder returns whatever SchOrder returns for the same
                    // OrderNumber instead of reporting a failure.
                    if (msg == "8016")
                        return SchOrder(info.OrderNumber);
                    // Msg joins the code and the ERROR text with a colon. For example, code "1234"
                    // with text "x" gives "1234:x".
                    order = new GetOrderResultInfo()
                    {
                        ResultType = ResultType.Fail,
                        Msg = msg + ":" + StringFactory.GetXMLPram(result, "ERROR", true, false),
                    };
                    break;
                default:
                    // Any Head value other than OK or ERR is reported as Error, not Fail, with the
                    // fixed E1004 message.
                    order = new GetOrderResultInfo()
                    {
                        ResultType = ResultType.Error,
                        Msg = ErrorMsg.E1004(),
                    };
                    break;
            }
            return order;
        }

        /// <summary>
        /// Queries an existing order by id over the same endpoint and with the same credentials as
        /// GetOrder. The request body contains only CarryBaseInfo placeholders, so one formatting
        /// pass is enough.
        /// </summary>
        public GetOrderResultInfo SchOrder(string OrderId)
        {
            GetOrderResultInfo order = new GetOrderResultInfo();
            Dalvovia.SFService.IService client = ServiceFactory.GetService<IService>(BaseInfo.OrderUri);
            // OrderId is escaped with SecurityElement.Escape before it goes into the orderid
            // attribute, so characters such as ' and & become entities; for example, "A&B" is sent
            // as "A&amp;B".
            string content = "<Request service='OrderSearchService' lang='zh-CN'>\r\n" +
                            "                            <Head>{{CarryBaseInfo.UserId}},{{CarryBaseInfo.Sign}}</Head><Body>\r\n" +
                            "                            <OrderSearch orderid='" + System.Security.SecurityElement.Escape(OrderId) + "' />\r\n" +
                            "                            </Body>\r\n" +
                            "                            </Request>";
            content = StringFactory.GetStringFormat(BaseInfo, content);
            var Response = client.sfexpressService(new sfexpressService(new sfexpressServiceBody(content)));
            string result = Response.Body.@return;

            // The reply is mapped the same way as in GetOrder. The ERR branch has no code 8016
            // fallback, so the two methods cannot call each other in a loop.
            switch (StringFactory.GetXMLPram(result, "Head", true, false))
            {
                case "OK":
                    SortedDictionary<string, string> appPram = new SortedDictionary<string, string>();
                    appPram.Add("origincode", StringFactory.GetXMLPram(result, "origincode", false, true));
                    appPram.Add("destcode", StringFactory.GetXMLPram(result, "destcode", false, true));

                    order = new GetOrderResultInfo()
                    {
                        ResultType = ResultType.Success,
                        KDjlbh = StringFactory.GetXMLPram(result, "mailno", false, true),
                        Bz = StringFactory.GetXMLPram(result, "remark", false, true),
                        AppPram = appPram,
                    };
                    break;
                case "ERR":
                    order = new GetOrderResultInfo()
                    {
                        ResultType = ResultType.Fail,
                        Msg = StringFactory.GetXMLPram(result, "code", false, true) + ":" + StringFactory.GetXMLPram(result, "ERROR", true, false),
                    };
                    break;
                default:
                    order = new GetOrderResultInfo()
                    {
                        ResultType = ResultType.Error,
                        Msg = ErrorMsg.E1004(),
                    };
                    break;
            }
            return order;
        }
    }
}
