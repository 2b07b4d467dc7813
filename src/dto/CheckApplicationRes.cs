/*
 * Parses a CheckApplication response into a Status part (ReturnCode, RestartTime) and a Result
 * part (VersionMajor, VersionMinor, URL, FileSize, MD5). ReadXml stores the raw document text and
 * finds each part among the root's direct children. It passes each part to that part's ReadXml,
 * which copies the text of each child it finds. Every value stays a string, FileSize and MD5
 * included, and any missing element keeps its empty default.
 */
namespace MapUpdater.dto
{
    using System.Xml;

    internal class CheckApplicationRes
    {
        public string StrXML { get; set; }    // XML文字列

        #region レスポンスデータ

        public XStatus Status { get; set; }    //Status
        public XResult Result { get; set; }    //Result

        #endregion

        public CheckApplicationRes()
        {
            StrXML = "";
            // Both parts exist from construction, so callers can read Result.URL and the like
            // without null checks even when the response omits a section.
            Status = new XStatus();
            Result = new XResult();
        }

        ///<summary>
        /// ReadXml
        ///</summary>
        ///<param name="doc">XmlDocumentデータ</param>
        public void ReadXml(XmlDocument doc)
        {
            this.StrXML = doc.InnerXml;
            // Requires a loaded document with a root element, because DocumentElement is
            // dereferenced directly.
            XmlElement docRoot = doc.DocumentElement;

            //Status
            XmlNode ele = docRoot.SelectSingleNode("Status");
            if (ele != null)
            {
                this.Status.ReadXml(ele);
            }

            XmlNode rslt = docRoot.SelectSingleNode("Result");
            if (rslt != null)
            {
                this.Result.ReadXml(rslt);
            }
        }

        // ================================================================================
        /// <summary>
        /// Status情報クラス
        /// </summary>
        public class XStatus
        {
            public string ReturnCode { get; set; }
            public string RestartTime { get; set; }

            public XStatus()
            {
                ReturnCode = "";
                RestartTime = "";
            }

            /// <summary>
            /// Reads only direct children of the Status node, and RestartTime is copied as text
            /// with no parsing of its format.
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode node;

                node = ele.SelectSingleNode("ReturnCode");
                if (node != null)
                {
                    this.ReturnCode = node.InnerText;
                }

                node = ele.SelectSingleNode("RestartTime");
                if (node != null)
                {
                    this.RestartTime = node.InnerText;
                }
            }
        }

        // ================================================================================
        /// <summary>
        /// Result情報クラス
        /// </summary>
        public class XResult
        {
            public string VersionMajor { get; set; }
            public string VersionMinor { get; set; }
            public string URL { get; set; }
            public string FileSize { get; set; }
            public string MD5 { get; set; }

            public XResult()
            {
                VersionMajor = "";
                VersionMinor = "";
                URL = "";
                FileSize = "";
                MD5 = "";
            }
            /// <summary>
            /// Each of the five fields is looked up on its own, so a partial Result fills only what
            /// is present; for example, a Result holding only URL leaves the versions, FileSize and
            /// MD5 as "".
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode node;

                node = ele.SelectSingleNode("VersionMajor");
                if (node != null)
                {
                    this.VersionMajor = node.InnerText;
                }

                node = ele.SelectSingleNode("VersionMinor");
                if (node != null)
                {
                    this.VersionMinor = node.InnerText;
                }

                node = ele.SelectSingleNode("URL");
                if (node != null)
                {
                    this.URL = node.InnerText;
                }

                node = ele.SelectSingleNode("FileSize");
                if (node != null)
                {
                    this.FileSize = node.InnerText;
                }

                node = ele.SelectSingleNode("MD5");
                if (node != null)
                {
                    this.MD5 = node.InnerText;
                }
            }
        }
    }
}
