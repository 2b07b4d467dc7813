/*
 * Builds a GetAddInfo request from Version, ClientType and NaviID, either as an XmlDocument or as
 * JSON made from that document; either path leaves the full XML text, root included, in StrXML.
 */
namespace MapUpdater.dto
{
    using MapUpdater.common;
    using System;
    using System.Xml;
    
    internal class GetAddInfoReq
    {
        public string StrXML
        {
            get;
            set;
        }

        public string Version
        {
            get;
            set;
        }

        public string ClientType
        {
            get;
            set;
        }

        public string NaviID
        {
            get;
            set;
        }

        public GetAddInfoReq()
        {
            this.StrXML = "";
            this.Version = "";
            this.ClientType = "";
            this.NaviID = "";
        }

        /// <summary>
        /// Converts DocumentElement.InnerXml, which is only the three child elements without the
        /// GetAddInfo wrapper, so the root name never reaches JsonUtil.XmlToJson.
        /// </summary>
        public string MakeRequestJson()
        {
            XmlDocument xmlDocument = this.MakeRequestXml();
            this.StrXML = xmlDocument.InnerXml;
            return JsonUtil.XmlToJson(xmlDocument.DocumentElement.InnerXml);
        }

        /// <summary>
        /// Children are appended in a fixed order (Version, ClientType, NaviID), each built by
        /// XmlUtil.CreateElement from the property's value at call time.
        /// </summary>
        public XmlDocument MakeRequestXml()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement element = xmlDocument.CreateElement("GetAddInfo");
            xmlDocument.AppendChild(element);
            XmlElement newChild = XmlUtil.CreateElement(xmlDocument, "Version", this.Version);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "ClientType", this.ClientType);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "NaviID", this.NaviID);
            element.AppendChild(newChild);
            this.StrXML = xmlDocument.InnerXml;
            return xmlDocument;
        }
    }
}
