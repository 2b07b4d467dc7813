/*
 * Turns a reply XML document into two groups of string fields: a status block and a result block.
 * The root-level ReadXml keeps the raw markup in StrXML, then hands the Status and Result child
 * elements to the nested readers. Each reader copies the text of known child elements into its
 * properties. Every property starts as an empty string, and any element the reply lacks leaves its
 * property untouched, so callers never see null.
 */
namespace MapUpdater.dto
{
    using MapUpdater.common;
    using System.Xml;
    
    internal class CompleteNoticeRes
    {
        /// <summary>
        /// Holds the reply's status pair as raw strings; nothing here parses or checks ReturnCode
        /// or RestartTime.
        /// </summary>
        public class XStatus
        {
            public string ReturnCode
            {
                get;
                set;
            }

            public string RestartTime
            {
                get;
                set;
            }

            public XStatus()
            {
                this.ReturnCode = "";
                this.RestartTime = "";
            }

            /// <summary>
            /// Each name is looked up only among the direct children of ele, and the first matching
            /// child wins. InnerText joins all text below the element, so an empty element gives ""
            /// just like a missing one.
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("ReturnCode");
                if (xmlNode != null)
                {
                    this.ReturnCode = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("RestartTime");
                if (xmlNode != null)
                {
                    this.RestartTime = xmlNode.InnerText;
                }
            }
        }

        /// <summary>
        /// Result fields are kept as text exactly as sent, including the dates and map fields; no
        /// value is turned into a number or date here.
        /// </summary>
        public class XResult
        {
            public string NaviID
            {
                get;
                set;
            }

            public string ProductCode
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

            public string AllMap
            {
                get;
                set;
            }

            public string AllUsed
            {
                get;
                set;
            }

            public string BuyMap
            {
                get;
                set;
            }

            public string PartMap
            {
                get;
                set;
            }

            public XResult()
            {
                this.NaviID = "";
                this.ProductCode = "";
                this.MapKind = "";
                this.ExpDate = "";
                this.ExpDate2 = "";
                this.AllMap = "";
                this.AllUsed = "";
                this.BuyMap = "";
                this.PartMap = "";
            }

            /// <summary>
            /// Same lookup as XStatus.ReadXml, applied to nine element names. Each field is
            /// independent, so a reply carrying only NaviID and MapKind leaves the other seven as
            /// "".
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("NaviID");
                if (xmlNode != null)
                {
                    this.NaviID = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("ProductCode");
                if (xmlNode != null)
                {
                    this.ProductCode = xmlNode.InnerText;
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
                xmlNode = ele.SelectSingleNode("AllMap");
                if (xmlNode != null)
                {
                    this.AllMap = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("AllUsed");
                if (xmlNode != null)
                {
                    this.AllUsed = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("BuyMap");
                if (xmlNode != null)
                {
                    this.BuyMap = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("PartMap");
                if (xmlNode != null)
                {
                    this.PartMap = xmlNode.InnerText;
                }
            }
        }

        public string StrXML
        {
            get;
            set;
        }

        public XStatus Status
        {
            get;
            set;
        }

        public XResult Result
        {
            get;
            set;
        }

        /// <summary>
        /// Status and Result are created here so ReadXml can fill them in place without null
        /// checks, and so a caller reading them after a reply with no Status or Result element
        /// still gets empty strings.
        /// </summary>
        public CompleteNoticeRes()
        {
            this.StrXML = "";
            this.Status = new XStatus();
            this.Result = new XResult();
        }

        /// <summary>
        /// doc must have a root element, since DocumentElement is used without a check. Values are
        /// only overwritten, never cleared, so calling this again with a second reply keeps any
        /// field that the second reply omits.
        /// </summary>
        public void ReadXml(XmlDocument doc)
        {
            this.StrXML = doc.InnerXml;
            XmlElement documentElement = doc.DocumentElement;
            XmlNode statusNode = documentElement.SelectSingleNode("Status");
            if (statusNode != null)
            {
                this.Status.ReadXml(statusNode);
            }
            XmlNode resultNode = documentElement.SelectSingleNode("Result");
            if (resultNode != null)
            {
                this.Result.ReadXml(resultNode);
            }
        }
    }
}
