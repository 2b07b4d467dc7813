/*
 * Builds the download-completion notice: the six string properties are written in a fixed order as
 * child elements of a CompleteNotice root, and MakeRequestJson passes those children's XML to
 * JsonUtil.XmlToJson. Set the properties before calling either Make method.
 */
using MapUpdater.common;
using System;
using System.Xml;

namespace MapUpdater.dto
{
    /// <summary>
    /// ダウンロード完了通知 リクエストXML要素クラス
    /// </summary>
    class CompleteNoticeReq
    {
        /// <summary>
        /// 作成したリクエストXML
        /// </summary>
        public string StrXML { get; set; }

        /// <summary>
        /// アプリバージョン
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// ZMapInfoファイルの有無「1：あり」「0：なし」
        /// </summary>
        public string ZMapInfoFile { get; set; }

        /// <summary>
        /// クライアント
        /// </summary>
        public string ClientType { get; set; }

        /// <summary>
        /// ナビID（ダウンロードした地図に対応するナビIDを指定）
        /// </summary>
        public string NaviID { get; set; }

        /// <summary>
        /// ナビの通知
        /// </summary>
        public string Notice { get; set; }

        /// <summary>
        /// アクセストークン
        /// </summary>
        public string UserToken { get; set; }

        /// <summary>
        /// Every property starts empty, and an element is created for each one whether or not it
        /// was set.
        /// </summary>
        public CompleteNoticeReq()
        {
            StrXML = "";
            Version = "";
            ZMapInfoFile = "";
            ClientType = "";
            NaviID = "";
            Notice = "";
            UserToken = "";
        }

        /// <summary>
        /// XML作成してJSON文字列を返す
        /// </summary>
        /// <returns>リクエストJSON文字列</returns>
        public string MakeRequestJson()
        {
            //XML文字列作成
            XmlDocument doc = MakeRequestXml();

            //XMLをJSONに変換
            StrXML = doc.InnerXml;
            // Only the root's InnerXml, meaning the child elements without the CompleteNotice
            // wrapper, is passed to JsonUtil.XmlToJson.
            string json = JsonUtil.XmlToJson(doc.DocumentElement.InnerXml);

            return json;
        }

        /// <summary>
        /// リクエストXMLを作成して返す
        /// </summary>
        /// <returns>リクエストXML</returns>
        public XmlDocument MakeRequestXml()
        {
            //XML文字列作成
            XmlDocument doc = new XmlDocument();

            //ルートの作成
            XmlElement elements = doc.CreateElement("CompleteNotice");
            // The document has a single root, and all request fields hang directly beneath it.
            doc.AppendChild(elements);

            //Versionの作成
            XmlElement element = XmlUtil.CreateElement(doc, "Version", Version);
            // Elements are appended in a fixed order: Version, ZMapInfoFile, ClientType, NaviID,
            // Notice, UserToken. Each value is whatever the property holds at call time.
            elements.AppendChild(element);

            //ZMapInfoFileの作成
            element = XmlUtil.CreateElement(doc, "ZMapInfoFile", ZMapInfoFile);
            elements.AppendChild(element);

            //ClientTypeの作成
            element = XmlUtil.CreateElement(doc, "ClientType", ClientType);
            elements.AppendChild(element);

            //NaviIDの作成
            element = XmlUtil.CreateElement(doc, "NaviID", NaviID);
            elements.AppendChild(element);

            //Noticeの作成
            element = XmlUtil.CreateElement(doc, "Notice", Notice);
            elements.AppendChild(element);

            //UserTokenの作成
            element = XmlUtil.CreateElement(doc, "UserToken", UserToken);
            elements.AppendChild(element);

            //XML文字列を保持
            StrXML = doc.InnerXml;

            // StrXML now holds the same XML as the returned document, so it can be read after
            // either Make method.
            return doc;
        }
    }
}
