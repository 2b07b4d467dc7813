/*
 * Builds a GetMessage request from Version, ClientType, NaviID and MessageNo, as an XmlDocument or
 * as JSON converted from that document's children. Both paths record the full XML text, root
 * included, in StrXML.
 */
namespace MapUpdater.dto
{
    using MapUpdater.common;
    using System;
    using System.Xml;
    
    internal class GetMessageReq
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

        public string MessageNo
        {
            get;
            set;
        }

        public GetMessageReq()
        {
            this.StrXML = "";
            this.Version = "";
            this.ClientType = "";
            this.NaviID = "";
            this.MessageNo = "";
        }

        /// <summary>
        /// The JSON comes from DocumentElement.InnerXml, the four child elements without the
        /// GetMessage wrapper, so the root name is not part of what JsonUtil.XmlToJson receives.
        /// </summary>
        public string MakeRequestJson()
        {
            XmlDocument xmlDocument = this.MakeRequestXml();
            this.StrXML = xmlDocument.InnerXml;
            return JsonUtil.XmlToJson(xmlDocument.DocumentElement.InnerXml);
        }

        /// <summary>
        /// Children follow a fixed order (Version, ClientType, NaviID, MessageNo), each built by
        /// XmlUtil.CreateElement from the property's value at call time.
        /// </summary>
        public XmlDocument MakeRequestXml()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement element = xmlDocument.CreateElement("GetMessage");
            xmlDocument.AppendChild(element);
            XmlElement newChild = XmlUtil.CreateElement(xmlDocument, "Version", this.Version);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "ClientType", this.ClientType);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "NaviID", this.NaviID);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "MessageNo", this.MessageNo);
            element.AppendChild(newChild);
            this.StrXML = xmlDocument.InnerXml;
            return xmlDocument;
        }
    }
}
