/*
 * Parses a GetURL reply into a status string and three optional blocks. ReadXml saves the raw
 * markup in StrXML and copies the Status element's inner markup. It then hands Results,
 * TalrazoResults and ErrList to their own readers, each of which copies the InnerText of known
 * direct children. An element the reply lacks leaves its fields at their current values.
 */
namespace MapUpdater.dto
{
    using System.Xml;
    
    /// <summary>
    /// Reply to GetURL, laid out unlike the other replies. Status is plain text, the return code
    /// sits inside Results, and two more blocks, TalrazoResults and ErrList, may follow. All parts
    /// start empty, never null.
    /// </summary>
    internal class GetURLRes
    {
        /// <summary>
        /// Result block that carries the return code; every value, the deadline included, stays as
        /// text with no parsing.
        /// </summary>
        public class XResults
        {
            public string ReturnCode
            {
                get;
                set;
            }

            public string Url
            {
                get;
                set;
            }

            public string ChkCd
            {
                get;
                set;
            }

            public string ProductCode
            {
                get;
                set;
            }

            public string ManufactureNum
            {
                get;
                set;
            }

            public string MediaDeadline
            {
                get;
                set;
            }

            public XResults()
            {
                this.ReturnCode = "";
                this.Url = "";
                this.ChkCd = "";
                this.ProductCode = "";
                this.ManufactureNum = "";
                this.MediaDeadline = "";
            }

            /// <summary>
            /// Each name is matched only among the direct children of ele, the first match wins,
            /// and an empty element reads as "" just like a missing one.
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("ReturnCode");
                if (xmlNode != null)
                {
                    this.ReturnCode = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("Url");
                if (xmlNode != null)
                {
                    this.Url = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("ChkCd");
                if (xmlNode != null)
                {
                    this.ChkCd = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("ProductCode");
                if (xmlNode != null)
                {
                    this.ProductCode = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("ManufactureNum");
                if (xmlNode != null)
                {
                    this.ManufactureNum = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("MediaDeadline");
                if (xmlNode != null)
                {
                    this.MediaDeadline = xmlNode.InnerText;
                }
            }
        }

        /// <summary>
        /// Second result block; its dates are kept as strings exactly as sent, with no format
        /// check.
        /// </summary>
        public class XTalrazoResults
        {
            public string RestartTime
            {
                get;
                set;
            }

            public string NaviId
            {
                get;
                set;
            }

            public string MapKind
            {
                get;
                set;
            }

            public string ExpDate
            {
                get;
                set;
            }

            public string ExpDate2
            {
                get;
                set;
            }

            public string SupDate
            {
                get;
                set;
            }

            public string StartDate
            {
                get;
                set;
            }

            public XTalrazoResults()
            {
                this.RestartTime = "";
                this.NaviId = "";
                this.MapKind = "";
                this.ExpDate = "";
                this.ExpDate2 = "";
                this.SupDate = "";
                this.StartDate = "";
            }

            /// <summary>
            /// Seven fields are read independently, so a block with only RestartTime leaves the
            /// other six as "".
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("RestartTime");
                if (xmlNode != null)
                {
                    this.RestartTime = xmlNode.InnerText;
                }
                // Matches NaviId with this exact casing; a child spelled NaviID, as in the
                // CompleteNotice reply, is not read.
                xmlNode = ele.SelectSingleNode("NaviId");
                if (xmlNode != null)
                {
                    this.NaviId = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("MapKind");
                if (xmlNode != null)
                {
                    this.MapKind = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("ExpDate");
                if (xmlNode != null)
                {
                    this.ExpDate = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("ExpDate2");
                if (xmlNode != null)
                {
                    this.ExpDate2 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("SupDate");
                if (xmlNode != null)
                {
                    this.SupDate = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("StartDate");
                if (xmlNode != null)
                {
                    this.StartDate = xmlNode.InnerText;
                }
            }
        }

        /// <summary>
        /// Two error strings, ErrMsg and SystemErrMsg, kept as sent.
        /// </summary>
        public class XErrList
        {
            public string ErrMsg
            {
                get;
                set;
            }

            public string SystemErrMsg
            {
                get;
                set;
            }

            public XErrList()
            {
                this.ErrMsg = "";
                this.SystemErrMsg = "";
            }

            /// <summary>
            /// Reads the two error strings from direct children; if ErrList is present but empty,
            /// both stay "".
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("ErrMsg");
                if (xmlNode != null)
                {
                    this.ErrMsg = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("SystemErrMsg");
                if (xmlNode != null)
                {
                    this.SystemErrMsg = xmlNode.InnerText;
                }
            }
        }

        /// <summary>
        /// Whole reply text, root included, once ReadXml has run; "" before that.
        /// </summary>
        public string StrXML
        {
            get;
            set;
        }

        /// <summary>
        /// A single string rather than a nested object, holding the Status element's inner markup.
        /// </summary>
        public string Status
        {
            get;
            set;
        }

        public XResults Results
        {
            get;
            set;
        }

        public XTalrazoResults TalrazoResults
        {
            get;
            set;
        }

        public XErrList ErrList
        {
            get;
            set;
        }

        public GetURLRes()
        {
            this.StrXML = "";
            this.Status = "";
            this.Results = new XResults();
            this.TalrazoResults = new XTalrazoResults();
            this.ErrList = new XErrList();
        }

        /// <summary>
        /// doc needs a root element, since DocumentElement is used without a check. Fields are
        /// overwritten only when their element is found, so reusing an instance for a second reply
        /// can leave values from the first in blocks the second omits.
        /// </summary>
        public void ReadXml(XmlDocument doc)
        {
            this.StrXML = doc.InnerXml;
            XmlElement documentElement = doc.DocumentElement;
            XmlNode xmlNode = documentElement.SelectSingleNode("Status");
            if (xmlNode != null)
            {
                // InnerXml, not InnerText, so markup inside Status is kept and entities stay
                // escaped. A Status holding a&amp;b is stored as "a&amp;b", not "a&b".
                this.Status = xmlNode.InnerXml;
            }
            // The three blocks are looked up independently. A reply carrying only ErrList leaves
            // Results.ReturnCode as "", so code that checks the return code sees an empty string.
            xmlNode = documentElement.SelectSingleNode("Results");
            if (xmlNode != null)
            {
                this.Results.ReadXml(xmlNode);
            }
            xmlNode = documentElement.SelectSingleNode("TalrazoResults");
            if (xmlNode != null)
            {
                this.TalrazoResults.ReadXml(xmlNode);
            }
            xmlNode = documentElement.SelectSingleNode("ErrList");
            if (xmlNode != null)
            {
                this.ErrList.ReadXml(xmlNode);
            }
        }
    }
}
