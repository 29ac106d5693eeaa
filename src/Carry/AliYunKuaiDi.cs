/*
 * Queries a parcel's tracking record over HTTP GET, sending the app code as an Authorization
 * header, and flattens the JSON reply into a four-slot string array. QueryKauiDiWuliu builds the
 * URL from AliYunKuaiDiParamInfo, reads the body and pulls fields with ConvertToJObject and
 * GetJObjectValue; nested objects come back as JSON text and are parsed again. For https URLs it
 * first installs CheckValidationResult as the process-wide certificate callback.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace Dalvovia.Carry
{
    public class AliYunKuaiDi
    {
        /// <summary>
        /// Returns four slots: [0] status, [1] tracking list JSON, [2] msg, [3] deliverystatus.
        /// When the body is empty or no reply came, only [2] is set.
        /// </summary>
        public string[] QueryKauiDiWuliu(AliYunKuaiDiParamInfo paraminfo)
        {
           
            string responseJson = string.Empty;
            string content = string.Empty;
            // With OrderNumber 123 and no type set, the query ends in ?number=123&type=AUTO,
            // because KuaiDiType falls back when empty.
            string queryString = string.Format(paraminfo.RequestUrl + "?number={0}&type={1}",
                                paraminfo.OrderNumber,
                                paraminfo.KuaiDiType);
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            string[] resultinfo = new string[4];

            if (paraminfo.RequestUrl.Contains("https://"))
            {
                // ServicePointManager's callback is static, so this setting stays in force for
                // every later request in the process, not only this one.
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                httpWebRequest = (HttpWebRequest)WebRequest.CreateDefault(new Uri(queryString));
            }
            else
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(queryString);
            }
            httpWebRequest.Method = "GET";
            httpWebRequest.Headers.Add("Authorization", "APPCODE " + paraminfo.AppCode);
            if (0 < content.Length)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(content);
                using (System.IO.Stream reqStream = httpWebRequest.GetRequestStream())
                {
                    reqStream.Write(bytes, 0, bytes.Length);
                }
            }
            try
            {
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch (WebException ex)
            {
                // Reading ex.Response lets an HTTP error reply still be parsed for its status and
                // msg. A failure with no response gives its message in [2].
                httpWebResponse = (HttpWebResponse)ex.Response;
                if (httpWebResponse == null)
                {
                    resultinfo[2] = ex.Message;
                    return resultinfo;
                }
            }
            using (System.IO.Stream responseStream = httpWebResponse.GetResponseStream())
            {
                // The reply is decoded as UTF-8 whatever charset the response declares.
                System.IO.StreamReader reader = new System.IO.StreamReader(responseStream, System.Text.Encoding.GetEncoding("utf-8"));
                responseJson = reader.ReadToEnd();
                if (responseStream != null) responseStream.Close();
            }
            if (string.IsNullOrEmpty(responseJson))
            {
                resultinfo[2] = "没有信息";
                return resultinfo;
            }
            // A body that is not JSON makes DeserializeObject throw, and the exception leaves this
            // method, because only GetResponse sits inside the try.
            Newtonsoft.Json.Linq.JObject myJObject = ConvertToJObject(responseJson);
            string status = GetJObjectValue(myJObject, "status");
            string deliverystatus = string.Empty; 
            string msg = GetJObjectValue(myJObject, "msg");
            string express = string.Empty;
            // Only status 0 causes the result object to be read; any other status leaves [1] and
            // [3] empty but still returns status and msg.
            if (status == "0")
            {
                // GetJObjectValue gives the result object back as JSON text, so it is parsed again
                // to reach list and deliverystatus; a missing result yields an empty string, which
                // ConvertToJObject turns into null and GetJObjectValue then into empty strings.
                string JObjresult = GetJObjectValue(myJObject, "result");
                Newtonsoft.Json.Linq.JObject ResultJObject = ConvertToJObject(JObjresult);
                // The list comes back as raw JSON array text, and that text is what lands in slot
                // [1].
                express = GetJObjectValue(ResultJObject, "list");
                deliverystatus = GetJObjectValue(ResultJObject, "deliverystatus");
            }
            resultinfo[0] = status;
            resultinfo[1] = express;
            resultinfo[2] = msg;
            resultinfo[3] = deliverystatus;
            return resultinfo;
        }
        /// <summary>
        ///  验证证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Returning true only when SslPolicyErrors is None keeps the platform's normal
            // rejection of certificates that fail validation.
            return errors == SslPolicyErrors.None; //只接受验证通过的证书
        }



        /// <summary>
        /// 转为jObject
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static Newtonsoft.Json.Linq.JObject ConvertToJObject(string jsonString)
        {
            Newtonsoft.Json.Linq.JObject jObject = null;
            // Null or empty input returns null without parsing, which GetJObjectValue treats as an
            // object with no values.
            if (!string.IsNullOrEmpty(jsonString))
            {
                jObject = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(jsonString);
            }
            return jObject;
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="jObject"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetJObjectValue(Newtonsoft.Json.Linq.JObject jObject, string name)
        {
            if (jObject == null)
            {
                return string.Empty;
            }
            Newtonsoft.Json.Linq.JToken jToken = null;
            // Matching ignores case under the current culture, so Status and status both match; a
            // missing key leaves jToken null and gives an empty string.
            jObject.TryGetValue(name, StringComparison.CurrentCultureIgnoreCase, out jToken);
            return jToken == null ? string.Empty : jToken.ToString();
        }
    }
}
