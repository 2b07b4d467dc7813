/*
 * Builds the AuthUser request from four string properties, either as an XmlDocument or as a JSON
 * string. Each builder also stores a text copy of the request in StrXML. StrXML therefore reflects
 * whichever builder ran last, and it stays empty until one of them is called.
 */
namespace MapUpdater.dto
{
    using common;
    using System;
    using System.Text;
    using System.Xml;

    internal class AuthUserReq
    {
        public string StrXML { get; set; }    // XML文字列

        public string Version { get; set; }    //Version
        public string ClientType { get; set; }    //ClientType
        public string AuthId { get; set; }    //AuthId
        public string AuthPass { get; set; }    //AuthPass

        /// <summary>
        /// All properties start as empty strings, so none of them is null when the builders read
        /// them.
        /// </summary>
        public AuthUserReq()
        {
            StrXML = "";
            Version = "";
            ClientType = "";
            AuthId = "";
            AuthPass = "";
        }

        ///<summary>
        /// XML生成
        ///</summary>
        public XmlDocument MakeRequestXml()
        {
            // Children go under the AuthUser root in a fixed order: Version, ClientType, AuthId,
            // AuthPass.
            XmlDocument doc = new XmlDocument();

            XmlElement eleDocRoot = doc.CreateElement("AuthUser");
            doc.AppendChild(eleDocRoot);

            XmlElement ele = XmlUtil.CreateElement(doc, "Version", Version);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "ClientType", ClientType);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "AuthId", AuthId);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "AuthPass", AuthPass);
            eleDocRoot.AppendChild(ele);

            StrXML = doc.InnerXml;

            return doc;
        }

        ///<summary>
        /// JSON生成
        ///</summary>
        public string MakeRequestJson()
        {
            // For Version "2", ClientType "1", AuthId "u" and AuthPass "p", the result is
            // {"Version":2,"ClientType":1,"AuthId":"u","AuthPass":"p"}.
            StringBuilder wksb = new StringBuilder();
            wksb.Append("{");
            // Version and ClientType are written without quotes, so each must already be a JSON
            // literal such as a number. AuthId and AuthPass are quoted and escaped.
            wksb.Append("\"Version\":" + this.Version + ",");
            wksb.Append("\"ClientType\":" + this.ClientType + ",");
            wksb.Append("\"AuthId\":" + "\"" + JsonUtil.EscapeJson(this.AuthId) + "\"" + ",");
            wksb.Append("\"AuthPass\":" + "\"" + JsonUtil.EscapeJson(this.AuthPass) + "\"");
            wksb.Append("}");
            // StrXML receives an XML rendering of the JSON under an AuthUser root, while the
            // caller receives the JSON text itself.
            this.StrXML = JsonUtil.JsonToXml(wksb.ToString(), "AuthUser");
            return wksb.ToString();
        }

    }
}
