/*
 * Parses an AuthUser response document into Status, a Results part holding ReturnCode and
 * UserToken, and an ErrList part holding ErrMsg and SystemErrMsg. ReadXml keeps the raw text in
 * StrXML, looks up each section among the root's direct children and hands it to that section's
 * own ReadXml. An absent element leaves its property at the empty-string default from the
 * constructors, so callers cannot tell a missing element from an empty one.
 */
namespace MapUpdater.dto
{
    using System.Xml;
    using MapUpdater.common;

    internal class AuthUserRes
    {
        public string StrXML { get; set; }    //XML文字列

        /////以下、Responseデータ////

        public string Status { get; set; }     //Status

        public XResults Results { get; set; }    //Results

        public XErrList ErrList { get; set; }    //ErrList

        public AuthUserRes()
        {
            StrXML = "";
            Status = "";
            // The nested objects are created here so ReadXml can fill them in place, and they stay
            // non-null even when their elements are missing.
            Results = new XResults();
            ErrList = new XErrList();
        }

        ///<summary>
        /// ReadXml
        ///</summary>
        ///<param name="doc">XmlDocumentデータ</param>
        public void ReadXml(XmlDocument doc)
        {
            // The document must already have a root element, because DocumentElement is used
            // without a check.
            this.StrXML = doc.InnerXml;
            XmlElement ele = doc.DocumentElement;

            //Status
            XmlNode node;
            node = ele.SelectSingleNode("Status");
            if (node != null)
            {
                // Status is read with InnerXml while every other field uses InnerText, so escaped
                // content is kept as is: a&amp;b stays "a&amp;b" here but would read "a&b" through
                // InnerText.
                this.Status = node.InnerXml;
            }

            //Results
            node = ele.SelectSingleNode("Results");
            if (node != null)
            {
                this.Results.ReadXml(node);
            }

            //ErrList
            node = ele.SelectSingleNode("ErrList");
            if (node != null)
            {
                this.ErrList.ReadXml(node);
            }
        }

        // ================================================================================
        /// <summary>
        /// Results結果情報クラス
        /// </summary>
        public class XResults
        {
            public string ReturnCode { get; set; }
            public string UserToken { get; set; }

            public XResults()
            {
                ReturnCode = "";
                UserToken = "";
            }
            public void ReadXml(XmlNode ele)
            {
                XmlNode node;

                // The paths are relative to the Results node passed in, so only its direct
                // ReturnCode and UserToken children are read.
                node = ele.SelectSingleNode("ReturnCode");
                if (node != null)
                {
                    this.ReturnCode = node.InnerText;
                }

                node = ele.SelectSingleNode("UserToken");
                if (node != null)
                {
                    this.UserToken = node.InnerText;
                }
            }
        }

        // ================================================================================
        /// <summary>
        /// エラーリスト情報クラス
        /// </summary>
        public class XErrList
        {
            public string ErrMsg { get; set; }
            public string SystemErrMsg { get; set; }

            public XErrList()
            {
                ErrMsg = "";
                SystemErrMsg = "";
            }
            public void ReadXml(XmlNode ele)
            {
                XmlNode node;

                // Only direct children of the ErrList node are read, and any that are absent keep
                // "".
                node = ele.SelectSingleNode("ErrMsg");
                if (node != null)
                {
                    this.ErrMsg = node.InnerText;
                }

                node = ele.SelectSingleNode("SystemErrMsg");
                if (node != null)
                {
                    this.SystemErrMsg = node.InnerText;
                }
            }
        }
    }
}
