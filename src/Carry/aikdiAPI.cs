/*
 * Queries a tracking service over HTTP GET in two ways: getorder cuts the JSON reply apart with
 * string searches into a three-slot array, while GetOrderInfo deserializes it into Result. Both
 * build the same URL from aikdiInfo and add ord and show only when set. GetContent separately
 * loads a fixed page as gb2312 HTML with HtmlAgilityPack.
 */
using System;
using System.Text;
using HtmlAgilityPack;

namespace Dalvovia.Carry
{
    public class aikdiAPI
    {
        public string[] getorder(aikdiInfo kd)
        {
            string id = kd.Id;  //快递公司代码
            string order = kd.Order;            //快递订单号

            string ord = kd.Ord;                      //是否排序
            string show = kd.Show;   
            // Slots are [0] status character, [1] list JSON text and [2] error code character;
            // when no list is found they stay 0, empty and empty.
            string[] resinfo = new string[3];                  //返回格式
            string uri = "http://www.aikuaidi.cn/rest/?key=YOUR_AIKUAIDI_KEY&order=" + order + "&id=" + id;
            // Null or empty ord and show are left out of the URL altogether rather than sent
            // blank.
            if (!string.IsNullOrEmpty(ord) )
            {
                uri = uri + "&ord=" + ord;
            }
            if (!string.IsNullOrEmpty(show))
            {
                uri = uri + "&show=" + show;
            }
           
            System.Net.WebRequest wRequest = System.Net.WebRequest.Create(uri);
            System.Net.WebResponse wResponse = wRequest.GetResponse();
            System.IO.Stream stream = wResponse.GetResponseStream();
            System.IO.StreamReader sr = new System.IO.StreamReader(stream);

            string express = "";
            string Status = "0";
            string Errcode = "";
            string content = sr.ReadToEnd();
            // Closing the response frees its connection; left open, a third call to the same host times out.
            wResponse.Close();
            int listStart = content.IndexOf("[{");
            int listEnd = content.IndexOf("}]");
            int statusStart = content.IndexOf("status");
            int errCodeStart = content.IndexOf("errCode");
            // Both list markers must be present before the status and errCode slices are taken,
            // and each search uses the first occurrence of its marker.
            if (listStart >= 0 && listEnd >= 0)
            {
                express = content.Substring(listStart, listEnd - listStart + 2);
                // The offsets skip the key plus a closing quote and colon: with "status":1 and
                // statusStart=20, index 28 holds the 1; errCode is one letter longer, hence 9.
                Status = content.Substring(statusStart+8, 1);
                Errcode = content.Substring(errCodeStart+9, 1);
            }
            resinfo[0] = Status;
            resinfo[1] = express;
            resinfo[2] = Errcode;
            return resinfo;
        }
        public string GetContent()
        {
            System.Net.WebRequest request = System.Net.WebRequest.Create("http://my.kiees.cn/sf.php?wen=028511226184");
            request.Headers.Set("pragma", "no-cache");
            System.Net.WebResponse response = request.GetResponse();
            System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream(),
                                                                            System.Text.Encoding.GetEncoding("gb2312"));
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.Load(reader);
            response.Close();


            // Returns only the text of the first child node of the element with id channel, so any
            // later children are dropped.
            string content = doc.GetElementbyId("channel").ChildNodes[0].InnerText;
            return content;
        }


        /// <summary>
        /// 查询订单号
        /// </summary>
        /// <param name="kd">查询参数</param>
        /// <param name="rMsg">返回信息</param>
        /// <returns></returns>
        public   Result GetOrderInfo( aikdiInfo kd, out string rMsg)
        {
            try
            {
                string id = kd.Id;  //快递公司代码
                string order = kd.Order;            //快递订单号

                string ord = kd.Ord;                      //是否排序
                string show = kd.Show;
                string uri = "http://www.aikuaidi.cn/rest/?key=YOUR_AIKUAIDI_KEY&order=" + order + "&id=" + id;
                if (!string.IsNullOrEmpty(ord))
                {
                    uri = uri + "&ord=" + ord;
                }
                if (!string.IsNullOrEmpty(show))
                {
                    uri = uri + "&show=" + show;
                }
                // Unlike getorder, this path sets GET explicitly and forces UTF-8 decoding before
                // deserializing the whole body.
                System.Net.HttpWebRequest httpWReq = System.Net.WebRequest.Create(uri) as System.Net.HttpWebRequest;
                
                httpWReq.Method = "GET";

                System.Net.WebResponse wResponse = httpWReq.GetResponse();
                System.IO.Stream stream = wResponse.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8"));

                string content = sr.ReadToEnd();
                wResponse.Close();

                // Keys missing from the JSON leave the matching Result properties at their
                // defaults; malformed JSON throws and is caught below.
                Result result = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(content);  //返回的对象

                rMsg = "";
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, whether in the request, the read or the parse, gives a null Result
                // with the exception message in rMsg; success sets rMsg to empty.
                rMsg = ex.Message;
                return null;
            }
        }


    }
}
