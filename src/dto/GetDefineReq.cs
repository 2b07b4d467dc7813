/*
 * Builds a GetDefine request carrying Version and ClientType. MakeRequestXml builds the document
 * and records its text in StrXML. MakeRequestJson passes the children of the root to
 * JsonUtil.XmlToJson.
 */
namespace MapUpdater.dto
{
    using MapUpdater.common;
    using System;
    using System.Xml;
    
    internal class GetDefineReq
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

        public GetDefineReq()
        {
            this.StrXML = "";
            this.Version = "";
            this.ClientType = "";
        }

        /// <summary>
        /// Only the inner markup of the GetDefine root is converted, so the JSON side never sees
        /// the root name.
        /// </summary>
        public string MakeRequestJson()
        {
            XmlDocument xmlDocument = this.MakeRequestXml();
            this.StrXML = xmlDocument.InnerXml;
            return JsonUtil.XmlToJson(xmlDocument.DocumentElement.InnerXml);
        }

        /// <summary>
        /// Properties are read when this runs, so set them before calling either method.
        /// </summary>
        public XmlDocument MakeRequestXml()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement element = xmlDocument.CreateElement("GetDefine");
            xmlDocument.AppendChild(element);
            XmlElement newChild = XmlUtil.CreateElement(xmlDocument, "Version", this.Version);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "ClientType", this.ClientType);
            element.AppendChild(newChild);
            this.StrXML = xmlDocument.InnerXml;
            return xmlDocument;
        }
    }
}
