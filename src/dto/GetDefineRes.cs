/*
 * Parses a GetDefine reply into a status block and a result block, which itself holds three groups
 * of numbered URL strings. The root ReadXml stores the raw markup, then passes the Status and
 * Result elements down. XResult reads DLKind and ShowSecond directly and hands the NaviCafe,
 * Server and Help elements to their own readers. Every reader copies the InnerText of named direct
 * children, and a missing element leaves whatever the property already held. These nested types
 * are separate from the same-named types in the other reply classes, so a GetDefineRes.XStatus
 * cannot be passed where a CompleteNoticeRes.XStatus is expected.
 */
namespace MapUpdater.dto
{
    using MapUpdater.common;
    using System.Xml;
    
    internal class GetDefineRes
    {
        /// <summary>
        /// Raw return code and restart time strings; this class never parses or compares either
        /// one.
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

            /// <summary>
            /// Both strings start empty, so a reply without a Status element leaves them as ""
            /// rather than null.
            /// </summary>
            public XStatus()
            {
                this.ReturnCode = "";
                this.RestartTime = "";
            }

            /// <summary>
            /// Each name is matched only against direct children of ele. The first match is used,
            /// and an empty element gives "" just like an absent one.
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
        /// Top-level result of the reply: two plain text fields plus the three URL groups, all kept
        /// as strings.
        /// </summary>
        public class XResult
        {
            public string DLKind
            {
                get;
                set;
            }

            public string ShowSecond
            {
                get;
                set;
            }

            public URLNaviCafe NaviCafe
            {
                get;
                set;
            }

            public URLServer Server
            {
                get;
                set;
            }

            public URLHelp Help
            {
                get;
                set;
            }

            /// <summary>
            /// The three URL groups are created up front so ReadXml can fill them in place, and
            /// callers can read Help.URL1 and the like even when the reply has no Help element.
            /// </summary>
            public XResult()
            {
                this.DLKind = "";
                this.NaviCafe = new URLNaviCafe();
                this.Server = new URLServer();
                this.Help = new URLHelp();
            }

            /// <summary>
            /// DLKind and ShowSecond are taken as text; ShowSecond is not turned into a number.
            /// Each group element is handed whole to its reader, so URL names are looked up under
            /// NaviCafe, Server or Help, never directly under Result.
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("DLKind");
                if (xmlNode != null)
                {
                    this.DLKind = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("ShowSecond");
                if (xmlNode != null)
                {
                    this.ShowSecond = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("NaviCafe");
                if (xmlNode != null)
                {
                    this.NaviCafe.ReadXml(xmlNode);
                }
                xmlNode = ele.SelectSingleNode("Server");
                if (xmlNode != null)
                {
                    this.Server.ReadXml(xmlNode);
                }
                xmlNode = ele.SelectSingleNode("Help");
                if (xmlNode != null)
                {
                    this.Help.ReadXml(xmlNode);
                }
            }
        }

        /// <summary>
        /// Eight numbered URL slots read from the NaviCafe element, each kept as sent.
        /// </summary>
        public class URLNaviCafe
        {
            public string URL1
            {
                get;
                set;
            }

            public string URL2
            {
                get;
                set;
            }

            public string URL3
            {
                get;
                set;
            }

            public string URL4
            {
                get;
                set;
            }

            public string URL5
            {
                get;
                set;
            }

            public string URL6
            {
                get;
                set;
            }

            public string URL7
            {
                get;
                set;
            }

            public string URL8
            {
                get;
                set;
            }

            /// <summary>
            /// All eight start empty, so unread slots compare equal to "" rather than being null.
            /// </summary>
            public URLNaviCafe()
            {
                this.URL1 = "";
                this.URL2 = "";
                this.URL3 = "";
                this.URL4 = "";
                this.URL5 = "";
                this.URL6 = "";
                this.URL7 = "";
                this.URL8 = "";
            }

            /// <summary>
            /// Slots are read one by one and independently: a NaviCafe element holding URL1 and
            /// URL3 leaves URL2 and URL4 to URL8 as "". Names past URL8, such as URL9, are not
            /// read.
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("URL1");
                if (xmlNode != null)
                {
                    this.URL1 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL2");
                if (xmlNode != null)
                {
                    this.URL2 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL3");
                if (xmlNode != null)
                {
                    this.URL3 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL4");
                if (xmlNode != null)
                {
                    this.URL4 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL5");
                if (xmlNode != null)
                {
                    this.URL5 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL6");
                if (xmlNode != null)
                {
                    this.URL6 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL7");
                if (xmlNode != null)
                {
                    this.URL7 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL8");
                if (xmlNode != null)
                {
                    this.URL8 = xmlNode.InnerText;
                }
            }
        }

        /// <summary>
        /// Same eight-slot layout as URLNaviCafe but read from the Server element; the two are
        /// distinct types with no shared code.
        /// </summary>
        public class URLServer
        {
            public string URL1
            {
                get;
                set;
            }

            public string URL2
            {
                get;
                set;
            }

            public string URL3
            {
                get;
                set;
            }

            public string URL4
            {
                get;
                set;
            }

            public string URL5
            {
                get;
                set;
            }

            public string URL6
            {
                get;
                set;
            }

            public string URL7
            {
                get;
                set;
            }

            public string URL8
            {
                get;
                set;
            }

            public URLServer()
            {
                this.URL1 = "";
                this.URL2 = "";
                this.URL3 = "";
                this.URL4 = "";
                this.URL5 = "";
                this.URL6 = "";
                this.URL7 = "";
                this.URL8 = "";
            }

            /// <summary>
            /// Same lookup as URLNaviCafe.ReadXml; a change to one reader is not picked up by the
            /// other.
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("URL1");
                if (xmlNode != null)
                {
                    this.URL1 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL2");
                if (xmlNode != null)
                {
                    this.URL2 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL3");
                if (xmlNode != null)
                {
                    this.URL3 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL4");
                if (xmlNode != null)
                {
                    this.URL4 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL5");
                if (xmlNode != null)
                {
                    this.URL5 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL6");
                if (xmlNode != null)
                {
                    this.URL6 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL7");
                if (xmlNode != null)
                {
                    this.URL7 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL8");
                if (xmlNode != null)
                {
                    this.URL8 = xmlNode.InnerText;
                }
            }
        }

        /// <summary>
        /// Only four slots, URL1 to URL4, read from the Help element.
        /// </summary>
        public class URLHelp
        {
            public string URL1
            {
                get;
                set;
            }

            public string URL2
            {
                get;
                set;
            }

            public string URL3
            {
                get;
                set;
            }

            public string URL4
            {
                get;
                set;
            }

            public URLHelp()
            {
                this.URL1 = "";
                this.URL2 = "";
                this.URL3 = "";
                this.URL4 = "";
            }

            /// <summary>
            /// Same lookup as the other URL readers but stops at URL4, so any URL5 or later under
            /// Help is not read.
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("URL1");
                if (xmlNode != null)
                {
                    this.URL1 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL2");
                if (xmlNode != null)
                {
                    this.URL2 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL3");
                if (xmlNode != null)
                {
                    this.URL3 = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("URL4");
                if (xmlNode != null)
                {
                    this.URL4 = xmlNode.InnerText;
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
        /// Status and Result are built here so the readers never meet a null group, and an unread
        /// reply still has Status, Result and the URL groups in place.
        /// </summary>
        public GetDefineRes()
        {
            this.StrXML = "";
            this.Status = new XStatus();
            this.Result = new XResult();
        }

        /// <summary>
        /// doc needs a root element, as DocumentElement is used without a check. Fields are
        /// overwritten only when their element is present, so reusing one instance for a second
        /// reply can mix values from both.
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
