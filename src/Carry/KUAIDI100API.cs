using System;
using System.Text;
using HtmlAgilityPack;

namespace Dalvovia.Carry
{
    public class KUAIDI100API
    {
        /// <summary>
        /// Returns [0] status and [1] the "[{...}]" tracking list. Without both brackets, the
        /// result is "0" and an empty list.
        /// </summary>
        public string[] getorder(KuaidiInfo kd)
        {
            string kdcomid = kd.KuaidiType;  //快递公司代码
            string nu =kd.KuaidiID;            //快递订单号
            string[] resinfo = new string[2];
            string uri = "http://www.kuaidi100.com/query?type=" + kdcomid + "&postid=" + nu;
            System.Net.WebRequest wRequest = System.Net.WebRequest.Create(uri);
            System.Net.WebResponse wResponse = wRequest.GetResponse();
            System.IO.Stream stream = wResponse.GetResponseStream();
            System.Text.Encoding code = System.Text.Encoding.UTF8;
            System.IO.StreamReader sr = new System.IO.StreamReader(stream, code);

            string express = "";
            string Status = "0";
           
            string content = sr.ReadToEnd();
            // Closing the response frees its connection; left open, a third call to the same host times out.
            wResponse.Close();
            int listStart = content.IndexOf("[{");
            int listEnd = content.IndexOf("}]");
            if (listStart >= 0 && listEnd >= 0)
            {
                // The length adds 2 so the closing "}]" is included: listStart=10 and listEnd=50 take 42
                // characters.
                express = content.Substring(listStart, listEnd - listStart + 2);
                // Reads one character at a fixed offset after the list, e.g. index 62 when listEnd=50.
                // Only "3" maps to "1"; everything else maps to "0".
                Status = content.Substring(listEnd + 12, 1);
                if (Status == "3")
                    Status = "1";
                else
                    Status = "0";
            }
            resinfo[0] = Status;
            resinfo[1] = express;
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


            string content = doc.GetElementbyId("channel").ChildNodes[0].InnerText;
            return content;
        }  


    }
}
