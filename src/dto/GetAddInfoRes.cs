/*
 * Parses an XML response document into plain strings. GetAddInfoRes.ReadXml keeps the raw markup,
 * then hands the root's Status and Result children to the nested XStatus and XResult readers. Each
 * reader copies the text of its own named children into string properties. Every property starts
 * as an empty string or a fresh nested object, so a missing element leaves that default in place
 * rather than null. The document needs a root element, because the root is used without a check.
 */
using System;
using System.Xml;

namespace MapUpdater.dto {
    class GetAddInfoRes {
        public String StrXML { get; set; }
        public XStatus Status { get; set; }
        public XResult Result { get; set; }

        public GetAddInfoRes() {
            StrXML = "";
            Status = new XStatus();
            Result = new XResult();
        }

        /// <summary>
        /// The name lookups are XPath child steps, so only direct children of the root count, and
        /// with duplicates the first one wins. Fields are only overwritten when their element
        /// exists, so calling ReadXml twice on one instance keeps earlier values for any element
        /// the second document lacks.
        /// </summary>
        public void ReadXml(XmlDocument doc) {
            StrXML = doc.InnerXml;
            XmlElement root = doc.DocumentElement;
            XmlNode ele = root.SelectSingleNode("Status");
            if (ele != null) {
                Status.ReadXml(ele);
            }
            ele = root.SelectSingleNode("Result");
            if (ele != null) {
                Result.ReadXml(ele);
            }
        }

        public class XStatus {
            public String ReturnCode { get; set; }
            public String RestartTime { get; set; }

            public XStatus() {
                ReturnCode = "";
                RestartTime = "";
            }

            public void ReadXml(XmlNode ele) {
                XmlNode tmp = ele.SelectSingleNode("ReturnCode");
                if (tmp != null) {
                    ReturnCode = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("RestartTime");
                if (tmp != null) {
                    RestartTime = tmp.InnerText;
                }
            }
        }

        public class XResult {
            public String StartDate { get; set; }
            public String URL1 { get; set; }
            public String URL2 { get; set; }
            public String URL3 { get; set; }
            public String URL4 { get; set; }

            public XResult() {
                StartDate = "";
                URL1 = "";
                URL2 = "";
                URL3 = "";
                URL4 = "";
            }

            /// <summary>
            /// InnerText joins the text of any nested markup, so a URL element with child elements
            /// yields their combined text.
            /// </summary>
            public void ReadXml(XmlNode ele) {
                XmlNode tmp = ele.SelectSingleNode("StartDate");
                if (tmp != null) {
                    StartDate = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("URL1");
                if (tmp != null) {
                    URL1 = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("URL2");
                if (tmp != null) {
                    URL2 = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("URL3");
                if (tmp != null) {
                    URL3 = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("URL4");
                if (tmp != null) {
                    URL4 = tmp.InnerText;
                }
            }
        }
    }
}
