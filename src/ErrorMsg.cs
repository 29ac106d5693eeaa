/*
 * Static helpers that return the fixed Chinese error texts used as result messages and exception
 * text, filling their arguments into the message templates with string.Format.
 */
namespace Dalvovia
{
    class ErrorMsg
    {
        public static string E1000()
        {
            return "操作没有实现";
        }
        public static string E1001(string pram)
        {
            return string.Format("参数缺失:{0}", pram);
        }
        /// <summary>
        /// ex must be non-null, because only ex.Message is read and it goes into the third
        /// placeholder.
        /// </summary>
        public static string E1002(string str, string data, System.Exception ex)
        {
            return string.Format("{0}操作出现程序错误,数据:{1},异常：{2}", str, data, ex.Message);
        }
        public static string E1003(string pram, string msg)
        {
            return string.Format("参数:{0}非法:{1}", pram, msg);
        }
        public static string E1004()
        {
            return "没有报文或报文非法";
        }
    }
}
