/*
 * Helpers for building, reading and pretty-printing XML with System.Xml. CreateElement and
 * GetTagValueSingle are thin wrappers over XmlDocument. FormatXml parses a string and hands the
 * document to FormatXmlDocument, which indents it and then puts an opening tag and a directly
 * following closing tag on one line.
 */
namespace MapUpdater.common
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;

    internal class XmlUtil
    {
        /// <summary> 
        /// 创建一个新的元素节点 
        /// </summary> 
        public static XmlElement CreateElement(XmlDocument doc, string tagName, string tagValue)
        {
            // The element is created by the document but not attached to it, so the caller must
            // append it where it belongs.
            XmlElement element = doc.CreateElement(tagName);
            // InnerText stores the value as text, so markup characters in it are escaped rather
            // than parsed.
            element.InnerText = tagValue;
            return element;
        }

        /// <summary>
        /// 根据XmlDocument实例获取指定元素的值
        /// </summary>
        /// <param name="doc">The doc.</param>
        /// <param name="tagPath">区分大小写</param>
        public static string GetTagValueSingle(XmlDocument doc, string tagPath)
        {
            // tagPath is an XPath expression, and only the first matching node is used.
            XmlNode node = doc.SelectSingleNode(tagPath);
            if (node != null)
            {
                // InnerText joins the text of all descendants, so a node with children yields
                // their combined text.
                return node.InnerText;
            }

            return null;
        }

        /// <summary> 
        /// 格式化XML 
        /// </summary> 
        /// <param name="strXml">需要格式化的XML</param> 
        /// <returns>已格式化的XML</returns> 
        public static string FormatXml(string strXml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strXml);
                return FormatXmlDocument(doc);
            }
            catch (Exception)
            {
                // Input that does not parse as XML is returned unchanged instead of raising an
                // exception.
                return strXml;
            }
        }

        /// <summary> 
        /// 格式化XmlDocument，每个element单独一行 
        /// </summary> 
        /// <param name="xmlDocument">需要格式化的XmlDocument</param> 
        /// <returns>格式化后的XML</returns> 
        public static string FormatXmlDocument(XmlDocument xmlDocument)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.UTF8)
                    {
                        Formatting = Formatting.Indented,
                        Indentation = 2,
                        IndentChar = ' '
                    })
                    {
                        xmlDocument.WriteContentTo(xmlWriter);
                        xmlWriter.Flush();
                        stream.Flush();
                        stream.Position = 0;

                        // The written output is read back and cut at Environment.NewLine so that
                        // each line can be inspected.
                        string[] lines = new StreamReader(stream).ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                        StringBuilder xmlBuilder = new StringBuilder();
                        // Both tag patterns need leading whitespace and a bare name with no
                        // attributes, so the unindented root and tags carrying attributes are
                        // never joined.
                        Regex startElementTagRegex = new Regex(@"\s+<[0-9a-zA-Z]+>$");
                        Regex endElementTagRegex = new Regex(@"\s+</[0-9a-zA-Z]+>$");
                        Regex whitespaceRegex = new Regex(@"\s+");
                        bool nextEndElementTag = false;
                        for (int i = 0; i < lines.Length; i++)
                        {
                            string line = lines[i];

                            Match startElementMatch = startElementTagRegex.Match(line);
                            Match endElementMatch = endElementTagRegex.Match(line);

                            // When an opening tag line is directly followed by a closing tag line,
                            // the newline already appended is removed and the closing line's
                            // whitespace is stripped, so '  <a>' then '  </a>' gives '  <a></a>'.
                            if (nextEndElementTag && endElementMatch.Success)
                            {
                                xmlBuilder.Length -= Environment.NewLine.Length;
                                line = whitespaceRegex.Replace(line, "");
                            }

                            xmlBuilder.Append(line + Environment.NewLine);

                            if (startElementMatch.Success)
                            {
                                nextEndElementTag = true;
                            }
                            else
                            {
                                nextEndElementTag = false;
                            }
                        }

                        // Drops the newline appended after the last line.
                        xmlBuilder.Length -= Environment.NewLine.Length;

                        return xmlBuilder.ToString();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
