/*
 * Fills placeholders in a text template with values read by reflection from an object's public
 * instance properties, and finds the first value for a key in an XML string. GetStringFormat
 * builds one placeholder per property from a format pattern and replaces every occurrence of it.
 * GetXMLPram parses the XML and hands the root element to the recursive FindValueByNode, which
 * writes its answer into a shared ref string that starts out empty.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Dalvovia
{
    /// <summary>
    /// Fills "{{Type.Prop}}"-style placeholders in an XML template from an object's public instance
    /// properties, and finds a key's first value in XML.
    /// </summary>
    public class StringFactory
    {

        /// <summary>
        /// 带有特殊分割的字符串解析（无法解析数组，与List<>类型，详情参见类,解析类型支持顺序string float DateTime）
        /// </summary>
                public static string GetStringFormat(Object info, string str)
        {
            // The default pattern turns a property Id on type Order into the placeholder
            // {{Order.Id}}.
            return GetStringFormat(info, str, "{{?}}");
        }

        /// <summary>
        /// 带有特殊分割的字符串解析（无法解析数组，与List<>类型，详情参见类,解析类型支持顺序string float DateTime）
        /// </summary>
        public static string GetStringFormat(Object info, string str, string format)
        {
            // The "?" marks where the type and property name go, so a pattern without it could
            // never match any placeholder.
            if (format.IndexOf("?") < 0)
            {
                throw new Exception(ErrorMsg.E1003("format", "必须包含?"));
            }

            String runstr = str;
            // Only the runtime type's short name is used, without its namespace, so templates must
            // use the class name alone.
            var t = info.GetType();
            PropertyInfo[] iPropertys = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var i in iPropertys)
            {
                string v = "";
                // The branch is chosen by the CLR type name, such as String, Single, Double or
                // DateTime, lowercased. Any other type falls to the default branch.
                switch (i.PropertyType.Name.ToLower())
                {
                    case "string":
                        Object s1 = i.GetValue(info, null);
                        // The templates are XML requests, so text is escaped to stay inside its attribute or element.
                        v = s1 == null ? "" : System.Security.SecurityElement.Escape(s1.ToString());

                        break;

                    case "single":
                        Object f1 = i.GetValue(info, null);
                        string f2 = f1 == null ? "0" : f1.ToString();
                        float tfloat;
                        // The value is turned into text and parsed back before formatting. For
                        // example, 3.14159f becomes "3.14" under Format_Float. If the text does
                        // not parse, the fallback is "0.0".
                        if (float.TryParse(f2, out tfloat))
                        {
                            v = tfloat.ToString(Format_Float);
                        }
                        else
                        {
                            v = "0.0";
                        }


                        break;

                    case "double":
                        Object d1 = i.GetValue(info, null);
                        string d2 = d1 == null ? "0" : d1.ToString();
                        double tdouble;
                        if (double.TryParse(d2, out tdouble))
                        {
                            v = tdouble.ToString(Format_Double);
                        }
                        else
                        {
                            v = "0.0";
                        }


                        break;

                    case "datetime":
                        Object dt1 = i.GetValue(info, null);
                        // A null value becomes this text, which does not parse as a date, so the
                        // placeholder gets "0.0".
                        string dt2 = dt1 == null ? "0000-00-00 00:00:00" : dt1.ToString();
                        DateTime tdatetime;
                        if (DateTime.TryParse(dt2, out tdatetime))
                        {
                            v = tdatetime.ToString(Format_DateTime);
                        }
                        else
                        {
                            v = "0.0";
                        }


                        break;

                    // Nothing is assigned here, so this placeholder is replaced with an empty
                    // string.
                    case "sorteddictionary`2":

                        break;


                    default:

                        v = i.GetValue(info, null).ToString();

                        break;
                }

                string k = format.Replace("?", t.Name + "." + i.Name);
                // Replace changes every copy of the placeholder in the template. Placeholders that
                // match no property stay as they are.
                runstr = runstr.Replace(k, v);

            }

            return runstr;
        }

        /// <summary>
        /// These patterns are used by ToString with the current culture, so the decimal separator
        /// can change with the machine's settings.
        /// </summary>
        private static readonly string Format_Float = "0.00";
        private static readonly string Format_Double = "0.00";
        private static readonly string Format_DateTime = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 获取XML字符的关键字的值 支持标签，标签超级参数
        /// </summary>
        public static string GetXMLPram(string XML, string Key)
        {
            // Searches element names and attributes together, and returns "" when nothing is
            // found.
            return GetXMLPram(XML, Key, true, true);
        }

        /// <summary>
        /// 获取XML字符的关键字的值
        /// </summary>
        /// <param name="Key">键值</param>
        /// <param name="FindBQ">查找标签</param>
        /// <param name="FindSX">查找超级参数</param>
        public static string GetXMLPram(string XML, string Key, bool FindBQ, bool FindSX)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources named in the XML are not fetched. LoadXml
            // throws on malformed input.
            doc.XmlResolver = null;
            doc.LoadXml(XML);
            XmlNode root = doc.DocumentElement;  //获得根节点。

            // An empty string stands for "not found", so a match whose value is empty cannot be
            // told apart from a miss.
            string resultstr = "";
            FindValueByNode(root, Key, FindBQ, FindSX, ref resultstr);
            return resultstr;
        }


        //FindValueByNode这个函数是递归查找函数。
        //它应该检索节点及相关子节点，得到目标键值后直接跳出返回得到的键值值。
        private static void FindValueByNode(XmlNode node, string Key, bool FindBQ, bool FindSX, ref string resultstr)
        {
            // The search is depth-first. At each node, its name is checked, then its children, and
            // only then its own attributes. For example, with <a k="1"><k>2</k></a> and the key
            // "k", the result is "2".
            if (FindBQ)
            {
                if (node.Name == Key)
                {
                    resultstr = node.InnerText;
                    return;
                }
                else
                {
                    if (node.HasChildNodes)       // 判断是否有子节点。如果存在，则进入递归查询。
                    {
                        foreach (XmlNode node_child in node.ChildNodes)
                        {
                            FindValueByNode(node_child, Key, FindBQ, FindSX, ref resultstr);
                            // Stops at the first non-empty result. Without this check, later
                            // siblings could overwrite the value that was found.
                            if (!string.IsNullOrEmpty(resultstr)) return;
                        }
                    }
                }
            }
            if (FindSX)
            {
                //如果查询超级参数，这里先检测有没有属性集合（Attributes）元素。
                if (node.Attributes != null)
                {
                    XmlAttribute attr = node.Attributes[Key];   // 检测有没有符合检索节点名称（Key）的属性。
                    // Attributes exist only on element nodes, so text and other nodes end the
                    // search on this path.
                    if (attr != null)             // 如果存在，即修改节点键值值为属性Value值。
                    {
                        resultstr = attr.Value;
                    }
                    else
                    {
                        // When name search is also on, this runs only after the name pass has
                        // already searched these children and found nothing.
                        if (node.HasChildNodes)       // 如果不存在，判断是否有子节点。如果存在，则进入递归查询。
                        {
                            foreach (XmlNode node_child in node.ChildNodes)
                            {
                                FindValueByNode(node_child, Key, FindBQ, FindSX, ref resultstr);
                                if (!string.IsNullOrEmpty(resultstr)) return;
                            }
                        }
                    }
                }
            }
        }

    }
}
