/*
 * Runs one order-then-track pass against a single base address. It builds the sender in a
 * CarryBaseInfo and the receiver in a GetOrderInfo, then places the order through CarryOrder and
 * prints the result. It then passes the returned KDjlbh to AliYunKuaiDi.QueryKauiDiWuliu and
 * prints each returned line with its index.
 */
using System;
using Dalvovia;
using Dalvovia.Carry;

namespace Example
{
    /// <summary>
    /// Places one SF order and looks its waybill up. Argument: the stand-in's base address, e.g.
    /// http://127.0.0.1:8090/
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Paths are appended straight onto this value, so it must end with '/'. Without the
            // slash, the port and 'sf' run together.
            string server = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/";
            CarryBaseInfo baseInfo = new CarryBaseInfo()
            {
                CarryType = CarryType.SF,
                OrderUri = server + "sf",
                UserId = "client01",
                Sign = "check01",
                Contact = "张三",
                Mobile = "13800000000",
                City = "深圳市",
                Address = "科技园1号"
            };
            // The number is 'EX' plus the local time to the second, so two runs within the same
            // second send the same OrderNumber.
            GetOrderInfo info = new GetOrderInfo()
            {
                OrderNumber = "EX" + DateTime.Now.ToString("yyyyMMddHHmmss"),
                Contact = "李四",
                Mobile = "13900000000",
                City = "北京市",
                Address = "中关村2号",
                GoodsName = "书籍",
                Weight = 1.5f
            };
            GetOrderResultInfo result = new CarryOrder(baseInfo).GetOrder(info);
            Console.WriteLine("ResultType: " + result.ResultType);
            Console.WriteLine("KDjlbh: " + result.KDjlbh);
            Console.WriteLine("Msg: " + result.Msg);

            string[] tracking = new AliYunKuaiDi().QueryKauiDiWuliu(new AliYunKuaiDiParamInfo()
            {
                RequestUrl = server + "express/query",
                AppCode = "demo",
                OrderNumber = result.KDjlbh,
                KuaiDiType = "SFEXPRESS"
            });
            for (int i = 0; i < tracking.Length; i++)
            {
                Console.WriteLine("[" + i + "] " + tracking[i]);
            }
        }
    }
}
