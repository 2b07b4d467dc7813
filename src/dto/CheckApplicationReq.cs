/*
 * Builds the CheckApplication request from Version and ClientType, either as XML or as JSON
 * derived from that XML. Both paths set StrXML to the XML text.
 */
namespace MapUpdater.dto
{
    using common;
    using System;
    using System.Xml;

    internal class CheckApplicationReq
    {
        public string StrXML { get; set; }    // XML文字列

        #region リクエストデータ

        public string Version { get; set; }    //Version
        public string ClientType { get; set; }    //ClientType

        #endregion

        public CheckApplicationReq()
        {
            StrXML = "";
            Version = "";
            ClientType = "";
        }

        ///<summary>
        /// JSON生成
        ///</summary>
        public string MakeRequestJson()
        {
            XmlDocument doc = this.MakeRequestXml();
            this.StrXML = doc.InnerXml;
            // Only the root's inner XML is converted, so the JSON input is the two child elements
            // without the CheckApplication wrapper.
            return JsonUtil.XmlToJson(doc.DocumentElement.InnerXml);
        }

        ///<summary>
        /// XML生成
        ///</summary>
        public XmlDocument MakeRequestXml()
        {
            XmlDocument doc = new XmlDocument();

            XmlElement eleDocRoot = doc.CreateElement("CheckApplication");
            doc.AppendChild(eleDocRoot);

            // Version comes before ClientType, and the JSON path inherits this order.
            XmlElement ele = XmlUtil.CreateElement(doc, "Version", Version);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "ClientType", ClientType);
            eleDocRoot.AppendChild(ele);

            this.StrXML = doc.InnerXml;
            return doc;
        }
    }
}
