/*
 * Parses an XML response into nested string holders. UpdateZMapInfoRes.ReadXml stores the raw
 * markup and passes the root's Status and Result children down. XResult copies nine scalar
 * children and hands its ZMapInfo child to XZMapInfo. Each reader only assigns a property when its
 * element is found, so absent elements leave the constructor's empty strings and a fresh XZMapInfo
 * in place. The document must have a root element, because the root is used without a check.
 */
using System;
using System.Xml;

namespace MapUpdater.dto {
    class UpdateZMapInfoRes {
        public String StrXML { get; set; }
        public XStatus Status { get; set; }
        public XResult Result { get; set; }

        public UpdateZMapInfoRes() {
            StrXML = "";
            Status = new XStatus();
            Result = new XResult();
        }

        /// <summary>
        /// Lookups are by direct child name. If a name repeats, SelectSingleNode returns the first
        /// and any later copies are ignored.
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

        /// <summary>
        /// Same shape as the status block read by GetAddInfoRes, but it is a separate nested type,
        /// so changes to one do not carry over to the other.
        /// </summary>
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

        /// <summary>
        /// All values stay as raw text; nothing here converts or validates them.
        /// </summary>
        public class XResult {
            public String NaviID { get; set; }
            public String ProductCode { get; set; }
            public String MapKind { get; set; }
            public String ExpDate { get; set; }
            public String ExpDate2 { get; set; }
            public String AllMap { get; set; }
            public String AllUsed { get; set; }
            public String BuyMap { get; set; }
            public String PartMap { get; set; }
            public XZMapInfo ZMapInfo { get; set; }

            public XResult() {
                NaviID = "";
                ProductCode = "";
                MapKind = "";
                ExpDate = "";
                ExpDate2 = "";
                AllMap = "";
                AllUsed = "";
                BuyMap = "";
                PartMap = "";
                ZMapInfo = new XZMapInfo();
            }

            /// <summary>
            /// A reused instance keeps values from an earlier read for any element the new document
            /// lacks, because fields are only assigned on a hit.
            /// </summary>
            public void ReadXml(XmlNode ele) {
                XmlNode tmp = ele.SelectSingleNode("NaviID");
                if (tmp != null) {
                    NaviID = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("ProductCode");
                if (tmp != null) {
                    ProductCode = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("MapKind");
                if (tmp != null) {
                    MapKind = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("ExpDate");
                if (tmp != null) {
                    ExpDate = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("ExpDate2");
                if (tmp != null) {
                    ExpDate2 = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("AllMap");
                if (tmp != null) {
                    AllMap = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("AllUsed");
                if (tmp != null) {
                    AllUsed = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("BuyMap");
                if (tmp != null) {
                    BuyMap = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("PartMap");
                if (tmp != null) {
                    PartMap = tmp.InnerText;
                }
                // ZMapInfo is filled in place rather than replaced, so the object created in the
                // constructor stays non-null even when the element is missing.
                tmp = ele.SelectSingleNode("ZMapInfo");
                if (tmp != null) {
                    ZMapInfo.ReadXml(tmp);
                }
            }
        }

        public class XZMapInfo {
            public String ZMapInfoFile { get; set; }
            public String MD5 { get; set; }

            public XZMapInfo() {
                ZMapInfoFile = "";
                MD5 = "";
            }

            /// <summary>
            /// Reads only ZMapInfoFile and MD5; any other children of ZMapInfo are ignored.
            /// </summary>
            public void ReadXml(XmlNode ele) {
                XmlNode tmp = ele.SelectSingleNode("ZMapInfoFile");
                if (tmp != null) {
                    ZMapInfoFile = tmp.InnerText;
                }
                tmp = ele.SelectSingleNode("MD5");
                if (tmp != null) {
                    MD5 = tmp.InnerText;
                }
            }
        }
    }
}
