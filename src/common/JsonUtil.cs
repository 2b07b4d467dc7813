/*
 * Converts between JSON and XML with hand-written character scanners rather than a parser, and
 * reindents JSON for display. FormatJson flattens the text into one line and breaks it again at
 * brackets and at commas that come before a key. JsonToXml walks the characters once, keeping
 * flags for being inside a string or a bare literal, the last key, and a stack of array names. It
 * turns keys into elements and array items into repeated elements named after the array's key.
 * XmlToJson and its recursive helper group same-named child elements into arrays and strip
 * trailing commas at the end. FormatJson and JsonToXml return their input unchanged on any
 * exception, while XmlToJson lets exceptions reach the caller.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;

namespace MapUpdater.common
{
    /// <summary>
    /// JsonとXmlを変換するユーティリティークラスである
    /// 注意：Jsonをフォーマット、Jsonをxmlに変換する際には、
    /// Jsonはきれいに書いていない（整形していない）場合は、
    /// エラーが起こる場合がある
    /// </summary>
    class JsonUtil
    {
        /// <summary>
        /// Jsonの整形
        /// </summary>
        /// <param name="source">整形前のJson文字列</param>
        /// <returns>整形後のJson文字列</returns>
        public static string FormatJson(string source)
        {
            try
            {
                string j = source;
                if (string.IsNullOrWhiteSpace(j)) return j;
                int strposi = 0;
                int tab = 0;
                int check = 0;
                int length = -1;
                StringBuilder sb = new StringBuilder();
                int previous = 0;
                StringBuilder buf = new StringBuilder();

                // Each line is trimmed and blank lines are dropped, so the old indentation and
                // line breaks vanish while spaces inside a line stay. A lone CR is not a separator
                // and remains in the text.
                string[] sArray = Lines(j);
                for (int i = 0; i < sArray.Length; i++)
                {
                    if (!string.IsNullOrWhiteSpace(sArray[i]))
                    {
                        buf.Append(sArray[i].Trim());
                    }
                }
                j = buf.ToString();

                do
                {
                    // Counts double quotes not escaped by an odd run of backslashes; while the
                    // count is odd the scan is inside a string, and brackets and commas there do
                    // not break lines. The test starts at index 1, so a quote at index 0 is never
                    // counted.
                    int backslashes = 0;
                    while (strposi > backslashes && j[strposi - 1 - backslashes] == '\\') backslashes++;
                    if (strposi > 0 && j[strposi] == '"' && backslashes % 2 == 0)
                    {
                        check++;
                    }

                    if (check % 2 == 0)
                    {
                        // Outside strings, an opening bracket raises the indent and breaks after
                        // itself (length 1), and a closing bracket lowers the indent and breaks
                        // before itself (length 0). A comma directly followed by a quote breaks
                        // after the comma. A comma before a number, as in [1,2], causes no break.
                        if (j[strposi] == '{' || j[strposi] == '[')
                        {
                            ++tab;
                            length = 1;
                        }
                        else if (j[strposi] == '}' || j[strposi] == ']')
                        {
                            --tab;
                            length = 0;
                        }
                        else if (j.Length > strposi && j[strposi] == ',' && j[strposi + 1] == '\"')
                        {                            
                            length = 1;
                        }

                        // Each break emits the text from previous up to the break point, then
                        // indents the next line by tab times four spaces. For example,
                        // {"a":1,"b":[2]} becomes the lines {, then "a":1, and "b":[ indented four
                        // spaces, 2 indented eight, ] indented four, and finally }.
                        if (length >= 0)
                        {
                            sb.AppendLine(j.Substring(previous, strposi + length - previous));
                            // More closing than opening brackets makes tab negative, so new string
                            // throws and the catch returns the input unchanged. The same happens
                            // when a comma is the last character, since j[strposi + 1] is then out
                            // of range.
                            sb.Append(new string(' ', tab * 4));
                            previous = strposi + length;
                            length = -1;
                        }
                    }

                    strposi++;

                } while (j.Length > strposi);

                // Appends whatever follows the last break, normally the final closing bracket at
                // indent zero.
                sb.Append(j.Substring(previous));

                return sb.ToString();
            }
            catch (Exception)
            {
                return source;
            }
            
        }

        /// <summary>
        /// Split by lines
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string[] Lines(string source)
        {
            return source.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
        }
        /// <summary>
        /// Jsonをxmlに変換する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string JsonToXml(string source, string rootname = "Root")
        {
            try
            {
                if (string.IsNullOrWhiteSpace(source)) return source;

                XmlDocument xdoc = new XmlDocument();
                // The root element stands for the outermost JSON object. The first { finds no
                // child to descend into and stays on the root, and the final } climbs to the
                // XmlDocument. The returned InnerXml therefore includes the root element itself.
                XmlElement rootElement = xdoc.CreateElement(rootname);
                xdoc.AppendChild(rootElement);
                XmlNode xnode = (XmlNode)rootElement;

                //用于存储当前的value值
                StringBuilder valueBuf = new StringBuilder();
                //用于存储当前的KEY
                List<string> formerName = new List<string>();
                //用于存储当前标签名
                string nodeName = "";
                //标记状态   "
                bool zhuangtai = false;
                //标记状态  :
                bool zhuangtai2 = false;

                // True while an unquoted number or true/false is being read. It works together
                // with zhuangtai, so a bare literal collects into valueBuf just as a quoted string
                // does.
                bool valueZhuangtai = false;

                //标记status是否可以去除
                //if(status)则不去除，如果不是二重括弧，则需要去除 [ ] 
                bool deleteFlag = true;
                



                // Whitespace and the letters of null outside strings reach the switch and match no
                // case, so indentation does not matter here. Key text waits in valueBuf until ':'
                // turns it into an element. Value text waits until ',', '}' or ']' writes it into
                // the last child.
                for (int i = 0; i < source.Length; i++)
                {
                    // Inside a string an escaped double quote or backslash is kept as that
                    // character; other escapes such as \n are kept as written.
                    if (zhuangtai && !valueZhuangtai && source[i] == '\\' && i + 1 < source.Length && (source[i + 1] == '"' || source[i + 1] == '\\'))
                    {
                        valueBuf.Append(source[++i]);
                    }
                    else if (source[i] == '"')
                    {
                        // A quote only toggles the string state; the quote itself is never stored.
                        if (!zhuangtai)
                        {

                            zhuangtai = true;
                        }

                        else
                        {
                            zhuangtai = false;
                        }
                    }

                    else
                    {
                        // A digit or minus sign outside a string starts an unquoted number, and t
                        // or f starts true or false. The run takes letters, digits, '.', '+' and
                        // '-'; the first other character ends it and is then handled as a
                        // delimiter, so "n":-1.5, stores -1.5 in the n element. null stays an
                        // empty element.
                        if (!zhuangtai && (Char.IsNumber(source[i]) || source[i] == '-' || source[i] == 't' || source[i] == 'f'))
                        {
                            valueZhuangtai = true;
                            zhuangtai = true;
                        }

                        if (zhuangtai)
                        {
                            if (valueZhuangtai && !(Char.IsLetterOrDigit(source[i]) || source[i] == '.' || source[i] == '+' || source[i] == '-'))
                            {
                                valueZhuangtai = false;
                                zhuangtai = false;
                            }
                        }

                        if (zhuangtai)
                        {
                            valueBuf.Append(source[i]);
                        }

                        else
                        {
                            switch (source[i])
                            {

                                //json的key开始
                                case '{':
                                    zhuangtai2 = false;
                                    // An object that is a key's value (nodeName set by ':') is
                                    // not an array item and goes into the key's own element.
                                    if (formerName.Count > 0 && string.IsNullOrEmpty(nodeName))
                                    {
                                        //if(status)则不去除，如果不是二重括弧，则需要去除 [ ] 
                                        if (deleteFlag)
                                        {
                                            // The element that ':' made for the array's key is
                                            // removed once, at the first item. It is replaced by
                                            // one element per item named after the key, so
                                            // ["a","b"] under key L yields two L elements.
                                            // deleteFlag keeps later items from removing a
                                            // sibling.
                                            xnode.RemoveChild(xnode.LastChild);
                                            deleteFlag = false;
                                        }
                                        //if(status) 防止这样的Status":{"returnCode":"0"}变成 "Status"[:"returnCode":"0"] 而Status的KEY被去除的问题
                                        XmlElement xelem1 = xdoc.CreateElement(formerName[formerName.Count - 1]);
                                        xnode.AppendChild(xelem1);
                                    }
                                    
                                    // When no child exists, as for the outermost {, xnode stays
                                    // where it is.
                                    if (xnode.LastChild != null)
                                    {
                                        xnode = xnode.LastChild;
                                    }
                                    

                                    break;

                                //json的key结束
                                case '}':
                                    if (!string.IsNullOrEmpty(valueBuf.ToString()))
                                    {
                                        // Stores the last value of an object, which has no
                                        // trailing comma.
                                        xnode.LastChild.InnerText = valueBuf.ToString();
                                        valueBuf = new StringBuilder();
                                    }
                                    

                                    // Climbs back out of the object. For an object inside an
                                    // array, this returns to the element that holds the array
                                    // items.
                                    xnode = xnode.ParentNode;
                                    zhuangtai2 = false;
                                    // The next '{' after a closed object is an array item again.
                                    nodeName = "";

                                    break;

                                //如果是数组
                                case '[':

                                    // A new array arms deleteFlag and pushes the current key.
                                    // nodeName is cleared so that the first { or , inside the
                                    // array is treated as an item.
                                    deleteFlag = true;

                                    formerName.Add(nodeName);
                                    nodeName = "";

                                    break;


                                //json的数组结束
                                case ']':
                                    // zhuangtai2 is true here after a scalar item or directly
                                    // after key: [. It is false after an object item, because }
                                    // resets it. In the true case, the last item, or an empty
                                    // value for [], becomes one more element named after the array
                                    // key.
                                    if (zhuangtai2)
                                    {
                                        //if(status)则不去除，如果不是二重括弧，则需要去除 [ ] 
                                        if (deleteFlag)
                                        {
                                            xnode.RemoveChild(xnode.LastChild);
                                            deleteFlag = false;
                                        }
                                        //if(status) 防止这样的Status":{"returnCode":"0"}变成 "Status"[:"returnCode":"0"] 而Status的KEY被去除的问题
                                        XmlElement xelem1 = xdoc.CreateElement(formerName[formerName.Count - 1]);
                                        xnode.AppendChild(xelem1);
                                        xnode.LastChild.InnerText = valueBuf.ToString();
                                        valueBuf = new StringBuilder();
                                    }

                                    // A ] without a matching [ finds the stack empty and throws;
                                    // the catch then returns the source unchanged.
                                    formerName.RemoveAt(formerName.Count - 1);

                                    zhuangtai2 = false;

                                    break;

                                //json的key和value的分割符号
                                case ':':

                                    zhuangtai2 = true;
                                    // The collected key becomes the element name. A key that is
                                    // not a valid XML name, such as one starting with a digit,
                                    // makes CreateElement throw, and the whole conversion then
                                    // returns the source JSON.
                                    nodeName = valueBuf.ToString();

                                    XmlElement xelem2 = xdoc.CreateElement(valueBuf.ToString());
                                    xnode.AppendChild(xelem2);

                                    valueBuf = new StringBuilder();

                                    break;

                                case ','://json结束					
                                    if (zhuangtai2)
                                    {
                                        if (string.IsNullOrEmpty(nodeName))
                                        {
                                            if (deleteFlag)
                                            {
                                                xnode.RemoveChild(xnode.LastChild);
                                                deleteFlag = false;
                                            }
                                            //if(status) 防止这样的Status":{"returnCode":"0"}变成 "Status"[:"returnCode":"0"] 而Status的KEY被去除的问题
                                            XmlElement xelem1 = xdoc.CreateElement(formerName[formerName.Count - 1]);
                                            xnode.AppendChild(xelem1);
                                        }
                                        // After a scalar value, the last child is either the
                                        // element that ':' made for its key or the new array item
                                        // element. When the value was an object, } has already
                                        // reset zhuangtai2 and nothing is written.
                                        xnode.LastChild.InnerText = valueBuf.ToString();
                                        valueBuf = new StringBuilder();

                                    }

                                    break;

                            }
                        }
                    }
                }

                // Example: {"Status":{"returnCode":"0"}} with rootname CheckVersion returns
                // <CheckVersion><Status><returnCode>0</returnCode></Status></CheckVersion>.
                return xnode.InnerXml;
            }
            catch (Exception)
            {
                return source;
            }

            
        }

        /// <summary>
        /// Xmlをjsonに変換する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string XmlToJson(string source)
        {
            try
            {
                bool illegal = false;
                XmlDocument xdoc = new XmlDocument();
                try
                {
                    // Text that is not one well-formed document, such as two sibling elements, is
                    // retried inside a Root wrapper. If that also fails, the exception reaches the
                    // caller.
                    xdoc.LoadXml(source);
                }
                catch (Exception)
                {
                    string newXml = "<Root>" + source + "</Root>";
                    xdoc.LoadXml(newXml);
                    illegal = true;
                }

                StringBuilder sbJson = new StringBuilder();
                sbJson.Append("{");
                XmlElement root = xdoc.DocumentElement;
                // Output always starts as {"name":{ for the document element. The helper leaves a
                // comma after every member, and the Replace calls below remove the commas that
                // come before } and ].
                sbJson.Append("\"" + root.Name + "\":{");
                string strJson = XmlNodeListToJson(root.ChildNodes);
                sbJson.Append(strJson);
                sbJson.Append("}}");
                sbJson.Replace(",}", "}");
                sbJson.Replace(",]", "]");

                if (illegal)
                {
                    // The wrapper key is dropped again: the removed length equals that of
                    // {"Root":, and the last } is cut. For example, <a>1</a><b>2</b> yields
                    // {"a":"1","b":"2"}.
                    sbJson.Remove(0, "{'Root':".Length);
                    sbJson.Length--;
                }

                return sbJson.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        /// <summary>
        /// Builds the members of one JSON object from a node list. Children are grouped by Name
        /// first, so same-named siblings become one array even when they are not adjacent. Each
        /// member is followed by a comma. Attributes are not part of ChildNodes and are never
        /// written.
        /// </summary>
        private static string XmlNodeListToJson(XmlNodeList xnl)
        {
            StringBuilder sbJson = new StringBuilder();

            Dictionary<string, List<XmlNode>> dic = new Dictionary<string, List<XmlNode>>();
            for (int i = 0; i < xnl.Count; i++)
            {
                if (dic.ContainsKey(xnl[i].Name))
                {
                    List<XmlNode> childNodes = dic[xnl[i].Name];
                    childNodes.Add(xnl[i]);
                    dic[xnl[i].Name] = childNodes;
                }
                else
                {
                    List<XmlNode> childNodes = new List<XmlNode>();
                    childNodes.Add(xnl[i]);
                    dic.Add(xnl[i].Name, childNodes);
                }
            }
            foreach (KeyValuePair<string, List<XmlNode>> kv in dic)
            {
                // Example: two x children holding 1 and 2 produce "x":["1","2",],, and XmlToJson
                // later removes the trailing commas.
                if (kv.Value.Count > 1)
                    sbJson.Append("\"" + kv.Key + "\":[");
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    XmlNode xn = kv.Value[i];
                    XmlNodeList childNodes = xn.ChildNodes;
                    // An element with exactly one text child becomes a string. An empty element
                    // has no children and a null Value, so it becomes an empty string. Anything
                    // else, including a CDATA child or mixed content, recurses into an object.
                    if (childNodes.Count == 1 && childNodes[0].NodeType == XmlNodeType.Text)
                    {
                        if (kv.Value.Count > 1)
                        {
                            sbJson.Append("\"" + EscapeJson(xn.InnerText) + "\"");
                        }
                        else
                        {
                            sbJson.Append("\"" + xn.Name + "\":");
                            sbJson.Append("\"" + EscapeJson(xn.InnerText) + "\"");
                        }
                    }
                    else if (childNodes.Count == 0)
                    {
                        if (kv.Value.Count > 1)
                        {
                            sbJson.Append("\"" + xn.Value + "\"");
                        }
                        else
                        {
                            sbJson.Append("\"" + xn.Name + "\":");
                            sbJson.Append("\"" + xn.Value + "\"");
                        }

                    }
                    else
                    {
                        if (kv.Value.Count > 1)
                        {
                            sbJson.Append("{");
                            sbJson.Append(XmlNodeListToJson(childNodes));
                            sbJson.Append("}");
                        }
                        else
                        {
                            sbJson.Append("\"" + xn.Name + "\":");
                            sbJson.Append("{");
                            sbJson.Append(XmlNodeListToJson(childNodes));
                            sbJson.Append("}");
                        }

                    }

                    sbJson.Append(",");
                }
                if (kv.Value.Count > 1)
                {
                    sbJson.Append("]");
                    sbJson.Append(",");
                }
            }

            return sbJson.ToString();
        }

        /// <summary>
        /// Escapes a text value for a JSON string: backslash, double quote, CR, LF and tab.
        /// </summary>
        public static string EscapeJson(string text)
        {
            // Backslash is replaced first; replacing it later would double the backslashes just
            // added for quotes and control characters. Other control characters are left as they
            // are.
            return text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
        }
    }
}
