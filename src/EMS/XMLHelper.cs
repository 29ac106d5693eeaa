/*
 * Turns objects into XML text and back with XmlSerializer; EmsApi uses it to build request XML and
 * read replies around Base64 encoding. Both Serialize overloads write into a memory stream, rewind
 * it and read it back as UTF-8 text.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Dalvovia.EMS
{
    public class XMLHelper
    {
        #region XmlSerializeHelper

        /// <summary> 
        /// 序列化 
        /// </summary> 
        /// <param name="type">类型</param> 
        /// <param name="obj">对象</param> 
        /// <returns></returns> 
        public static string Serialize(Type type, object obj)
        {
            MemoryStream Stream = new MemoryStream();
            XmlSerializer xml = new XmlSerializer(type);
            try
            {
                //序列化对象 
                xml.Serialize(Stream, obj);
            }
            catch (InvalidOperationException)
            {
                throw;
            }
            // Serialization leaves the position at the end; without rewinding, ReadToEnd would
            // return an empty string.
            Stream.Position = 0;
            StreamReader sr = new StreamReader(Stream, Encoding.UTF8);
            string str = sr.ReadToEnd();

            sr.Dispose();
            Stream.Dispose();
            return str;
        }

        /// <summary> 
        /// 序列化
        /// </summary> 
        public static string Serialize<T>(T t)
        {
            MemoryStream Stream = new MemoryStream();
            // The serializer is built from T, the compile-time type, whereas the other overload
            // takes its type from the caller.
            XmlSerializer xml = new XmlSerializer(typeof(T));
            try
            {
                //序列化对象 
                xml.Serialize(Stream, t);
            }
            catch (InvalidOperationException)
            {
                throw;
            }

            Stream.Position = 0;
            StreamReader sr = new StreamReader(Stream, Encoding.UTF8);
            string str = sr.ReadToEnd();

            sr.Dispose();
            Stream.Dispose();
            return str;
        }
        /// <summary> 
        /// 反序列化 
        /// </summary> 
        /// <param name="Xml"></param> 
        /// <param name="type"></param> 
        /// <returns></returns> 
        public static object Deserialize(string Xml, Type type)
        {
            XmlSerializer mySerializer = new XmlSerializer(type);
            StringReader sr = new StringReader(Xml);
            // Throws InvalidOperationException when the XML does not match the type's root element
            // or structure; callers cast the returned object with as.
            return mySerializer.Deserialize(sr);
        }
      
        #endregion
    }
}
