/*
 * Builds a GetURL request from Version, ClientType, SignUpType and ZMapInfoFile. MakeRequestXml
 * writes all four fields as elements. MakeRequestJson instead writes the JSON text by hand and
 * derives StrXML from that JSON. The two methods therefore take separate paths, and the JSON
 * leaves out ZMapInfoFile in one case.
 */
namespace MapUpdater.dto
{
    using MapUpdater.common;
    using System;
    using System.Text;
    using System.Xml;
    
    internal class GetURLReq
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

        public string SignUpType
        {
            get;
            set;
        }

        public string ZMapInfoFile
        {
            get;
            set;
        }

        public GetURLReq()
        {
            this.StrXML = "";
            this.Version = "";
            this.ClientType = "";
            this.SignUpType = "";
            this.ZMapInfoFile = "";
        }

        public XmlDocument MakeRequestXml()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement element = xmlDocument.CreateElement("GetURL");
            xmlDocument.AppendChild(element);
            XmlElement newChild = XmlUtil.CreateElement(xmlDocument, "Version", this.Version);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "ClientType", this.ClientType);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "SignUpType", this.SignUpType);
            element.AppendChild(newChild);
            newChild = XmlUtil.CreateElement(xmlDocument, "ZMapInfoFile", this.ZMapInfoFile);
            element.AppendChild(newChild);
            this.StrXML = xmlDocument.InnerXml;
            return xmlDocument;
        }

        /// <summary>
        /// When SignUpType is exactly "0", ZMapInfoFile is omitted; any other value, including "",
        /// adds it. With Version 2, ClientType 1, SignUpType 1 and ZMapInfoFile a.dat, the result
        /// is {"Version":2,"ClientType":1,"SignUpType":1,"ZMapInfoFile":"a.dat"}. Only ZMapInfoFile
        /// is put in quotes; the other values go in as bare tokens.
        /// </summary>
        public string MakeRequestJson()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{");
            stringBuilder.Append("\"Version\":" + this.Version + ",");
            stringBuilder.Append("\"ClientType\":" + this.ClientType + ",");
            if (this.SignUpType == "0")
            {
                stringBuilder.Append("\"SignUpType\":" + this.SignUpType);
            }
            else
            {
                stringBuilder.Append("\"SignUpType\":" + this.SignUpType + ",");
                stringBuilder.Append("\"ZMapInfoFile\":\"" + this.ZMapInfoFile + "\"");
            }
            stringBuilder.Append("}");
            // StrXML is whatever JsonUtil.JsonToXml returns for this JSON under the name GetURL,
            // so it follows the JSON, not MakeRequestXml.
            this.StrXML = JsonUtil.JsonToXml(stringBuilder.ToString(), "GetURL");
            return stringBuilder.ToString();
        }
    }
}
