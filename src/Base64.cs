/*
 * Converts text to and from Base64 by pairing a text encoding (UTF-8 in the one-argument
 * overloads) with System.Convert; the EMS calls wrap their request XML in it and unwrap replies
 * with it.
 */
using System;
using System.Text;

namespace Dalvovia
{
    public class Base64
    {
        public static string EncodeBase64(Encoding encode, string source)
        {
            string result = string.Empty;
            // GetBytes runs outside the try, so a null source throws here instead of falling back;
            // with UTF-8, the text AB becomes QUI=.
            byte[] bytes = encode.GetBytes(source);
            try
            {
                result = Convert.ToBase64String(bytes);
            }
            catch
            {
                result = source; 
            }
            return result;
        }

        /// <summary>
        /// UTF8 字符串进行base64编码
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string EncodeBase64(string source)
        { 
            return EncodeBase64(Encoding.UTF8, source);
        }
        public static string DecodeBase64(Encoding encode, string result)
        {
            string decode = "";
            // Invalid Base64 throws a FormatException out to the caller here; only a failure while
            // turning the bytes into text returns the input unchanged.
            byte[] bytes = Convert.FromBase64String(result);
            try
            {
                decode = encode.GetString(bytes);
            }
            catch
            {
                decode = result   ;
            }
            return decode;
        }
        
        /// <summary>
        /// UTF8 字符串base64解码
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static string DecodeBase64(string result)
        {
            return DecodeBase64(Encoding.UTF8, result);
        }
    }
    
}
