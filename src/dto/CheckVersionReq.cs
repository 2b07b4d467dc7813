/*
 * Builds the CheckVersion request from seven string properties, either as an XmlDocument or as
 * JSON converted from that XML, and sets StrXML to the XML text either way. UpdateZMapInfo sits
 * outside the request-data region but is still written as the last child.
 */
namespace MapUpdater.dto
{
    using common;
    using System;
    using System.Xml;

    internal class CheckVersionReq
    {
        public string StrXML { get; set; }    // XML文字列

        #region リクエストデータ

        public string Version { get; set; }    //Version
        public string ZMapInfoFile { get; set; }    //ZMapInfoFile
        public string ClientType { get; set; }    //ClientType
        public string DLKind { get; set; }    //DLKind
        public string SelectRight { get; set; }    //SelectRight
        public string UserToken { get; set; }    //UserToken

        #endregion

        public string UpdateZMapInfo { get; set; }    //UpdateZMapInfo


        /// <summary>
        /// Every property defaults to an empty string, so none is null when passed to
        /// XmlUtil.CreateElement.
        /// </summary>
        public CheckVersionReq()
        {
            StrXML = "";
            Version = "";
            ZMapInfoFile = "";
            ClientType = "";
            DLKind = "";
            SelectRight = "";
            UserToken = "";
            UpdateZMapInfo = "";
        }

        ///<summary>
        /// JSON生成
        ///</summary>
        public string MakeRequestJson()
        {
            XmlDocument doc = this.MakeRequestXml();
            this.StrXML = doc.InnerXml;
            // The JSON is converted from the root's inner XML, meaning the seven children without
            // the CheckVersion wrapper.
            return JsonUtil.XmlToJson(doc.DocumentElement.InnerXml);
        }

        ///<summary>
        /// XML生成
        ///</summary>
        public XmlDocument MakeRequestXml()
        {
            XmlDocument doc = new XmlDocument();

            XmlElement eleDocRoot = doc.CreateElement("CheckVersion");
            doc.AppendChild(eleDocRoot);

            // The children follow a fixed order: Version, ZMapInfoFile, ClientType, DLKind,
            // SelectRight, UserToken, UpdateZMapInfo. The JSON path follows the same order.
            XmlElement ele = XmlUtil.CreateElement(doc, "Version", Version);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "ZMapInfoFile", ZMapInfoFile);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "ClientType", ClientType);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "DLKind", DLKind);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "SelectRight", SelectRight);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "UserToken", UserToken);
            eleDocRoot.AppendChild(ele);

            ele = XmlUtil.CreateElement(doc, "UpdateZMapInfo", UpdateZMapInfo);
            eleDocRoot.AppendChild(ele);

            this.StrXML = doc.InnerXml;
            return doc;
        }
    }
}
