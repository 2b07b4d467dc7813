/*
 * Parses a GetMessage reply into a status block and a list of numbered messages, then lets callers
 * fetch message text by code. ReadXml stores the raw markup and fills Status and Result. XResult
 * reads a Count and then looks for the elements Message1 up to Message followed by that count.
 * GetMessage searches the list only when the status return code equals one fixed value, and
 * CheckMessage calls it for a long list of codes to confirm they all arrived. The code constants
 * name these codes as strings, but CheckMessage uses the literals directly.
 */
namespace MapUpdater.dto
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    
    internal class GetMessageRes
    {
        /// <summary>
        /// One message entry: its code and its text, both kept as sent.
        /// </summary>
        public class XMessage
        {
            public string MessageNo
            {
                get;
                set;
            }

            public string Message
            {
                get;
                set;
            }

            public XMessage()
            {
                this.MessageNo = "";
                this.Message = "";
            }

            /// <summary>
            /// Reads MessageNo and Message from the direct children of one numbered Message
            /// element; a missing child leaves "".
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("MessageNo");
                if (xmlNode != null)
                {
                    this.MessageNo = xmlNode.InnerText;
                }
                xmlNode = ele.SelectSingleNode("Message");
                if (xmlNode != null)
                {
                    this.Message = xmlNode.InnerText;
                }
            }
        }

        /// <summary>
        /// Message codes, matched against XMessage.MessageNo by exact, case-sensitive comparison.
        /// </summary>
        public const string MESSAGENO000001 = "000001";

        public const string MESSAGENO000002 = "000002";

        public const string MESSAGENOS20001 = "S20001";

        public const string MESSAGENOS20002 = "S20002";

        public const string MESSAGENOS20003 = "S20003";

        public const string MESSAGENOS20101 = "S20101";

        public const string MESSAGENOS20201 = "S20201";

        public const string MESSAGENOS20301 = "S20301";

        public const string MESSAGENOS20401 = "S20401";

        public const string MESSAGENOS20501 = "S20501";

        public const string MESSAGENOS20502 = "S20502";

        public const string MESSAGENOS20601 = "S20601";

        public const string MESSAGENOS21001 = "S21001";

        public const string MESSAGENOS30001 = "S30001";

        public const string MESSAGENOS30101 = "S30101";

        public const string MESSAGENOS30201 = "S30201";

        public const string MESSAGENOS30301 = "S30301";

        public const string MESSAGENOS30401 = "S30401";

        public const string MESSAGENOS30501 = "S30501";

        public const string MESSAGENOS30601 = "S30601";

        public const string MESSAGENOS30701 = "S30701";

        public const string MESSAGENOS30801 = "S30801";

        public const string MESSAGENOS40001 = "S40001";

        public const string MESSAGENOS40002 = "S40002";

        public const string MESSAGENOS40003 = "S40003";

        public const string MESSAGENOS40004 = "S40004";

        public const string MESSAGENOS40011 = "S40011";

        public const string MESSAGENOS40012 = "S40012";

        public const string MESSAGENOS40013 = "S40013";

        public const string MESSAGENOS40014 = "S40014";

        public const string MESSAGENOS40015 = "S40015";

        public const string MESSAGENOS40016 = "S40016";

        public const string MESSAGENOS40017 = "S40017";

        public const string MESSAGENOS40018 = "S40018";

        public const string MESSAGENON00001 = "N00001";

        public const string MESSAGENOS40101 = "S40101";

        public const string MESSAGENOS40201 = "S40201";

        public const string MESSAGENOS41001 = "S41001";

        public const string MESSAGENOS42001 = "S42001";

        public const string MESSAGENOS50001 = "S50001";

        public const string MESSAGENOS50101 = "S50101";

        public const string MESSAGENOS50201 = "S50201";

        public const string MESSAGENOS50301 = "S50301";

        public const string MESSAGENOS50401 = "S50401";

        public const string MESSAGENOS50501 = "S50501";

        public const string MESSAGENOS60001 = "S60001";

        public const string MESSAGENOS60002 = "S60002";

        public const string MESSAGENOS60101 = "S60101";

        public const string MESSAGENOS60201 = "S60201";

        public const string MESSAGENOS60202 = "S60202";

        public const string MESSAGENOS60301 = "S60301";

        public const string MESSAGENOS60401 = "S60401";

        public const string MESSAGENOS60501 = "S60501";

        public const string MESSAGENOS60601 = "S60601";

        public const string MESSAGENOS60701 = "S60701";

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
        /// Status and Result exist from the start, so GetMessage can run before ReadXml and simply
        /// finds no match.
        /// </summary>
        public GetMessageRes()
        {
            this.StrXML = "";
            this.Status = new XStatus();
            this.Result = new XResult();
        }

        /// <summary>
        /// doc needs a root element, since DocumentElement is used without a check. Repeated calls
        /// on the same instance add to the existing message list instead of replacing it, because
        /// XResult.ReadXml appends to the list it already holds.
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

        /// <summary>
        /// Returns true only if every listed code is found. The &amp;&amp; chain stops at the first
        /// missing code, so later codes are not searched. Each found text is written to message and
        /// then dropped. S20001, S20002, S20003, N00001 and S50001 are defined above but are not in
        /// this chain, so their absence does not make the result false.
        /// </summary>
        public bool CheckMessage()
        {
            bool result = false;
            string message = "";
            if (this.GetMessage("000001", ref message) && this.GetMessage("000002", ref message) && this.GetMessage("S20101", ref message) && this.GetMessage("S20201", ref message) && this.GetMessage("S20301", ref message) && this.GetMessage("S20401", ref message) && this.GetMessage("S20501", ref message) && this.GetMessage("S20502", ref message) && this.GetMessage("S20601", ref message) && this.GetMessage("S21001", ref message) && this.GetMessage("S30001", ref message) && this.GetMessage("S30101", ref message) && this.GetMessage("S30201", ref message) && this.GetMessage("S30301", ref message) && this.GetMessage("S30401", ref message) && this.GetMessage("S30501", ref message) && this.GetMessage("S30601", ref message) && this.GetMessage("S30701", ref message) && this.GetMessage("S30801", ref message) && this.GetMessage("S40001", ref message) && this.GetMessage("S40002", ref message) && this.GetMessage("S40003", ref message) && this.GetMessage("S40004", ref message) && this.GetMessage("S40011", ref message) && this.GetMessage("S40012", ref message) && this.GetMessage("S40013", ref message) && this.GetMessage("S40014", ref message) && this.GetMessage("S40015", ref message) && this.GetMessage("S40016", ref message) && this.GetMessage("S40017", ref message) && this.GetMessage("S40018", ref message) && this.GetMessage("S40101", ref message) && this.GetMessage("S40201", ref message) && this.GetMessage("S41001", ref message) && this.GetMessage("S42001", ref message) && this.GetMessage("S50101", ref message) && this.GetMessage("S50201", ref message) && this.GetMessage("S50301", ref message) && this.GetMessage("S50401", ref message) && this.GetMessage("S50501", ref message) && this.GetMessage("S60001", ref message) && this.GetMessage("S60002", ref message) && this.GetMessage("S60101", ref message) && this.GetMessage("S60201", ref message) && this.GetMessage("S60202", ref message) && this.GetMessage("S60301", ref message) && this.GetMessage("S60401", ref message) && this.GetMessage("S60501", ref message) && this.GetMessage("S60601", ref message) && this.GetMessage("S60701", ref message))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns false and leaves sMessage unchanged unless ReturnCode is exactly "e0100000" and
        /// some entry has a MessageNo equal to sMsgNo. The first matching entry wins, so a
        /// duplicate code later in the list is never returned.
        /// </summary>
        public bool GetMessage(string sMsgNo, ref string sMessage)
        {
            bool result = false;
            if (this.Status.ReturnCode == "e0100000")
            {
                for (int i = 0; i < this.Result.XMessage.Count; i++)
                {
                    if (this.Result.XMessage[i].MessageNo == sMsgNo)
                    {
                        result = true;
                        // Turns each two-character sequence of backslash and n into a Windows line
                        // break, so a message sent as First\nSecond comes back as First, CR LF,
                        // Second.
                        sMessage = this.Result.XMessage[i].Message.Replace("\\n", "\r\n");
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Separate from the XStatus types of the other reply classes, though it has the same two
        /// fields.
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
        /// Count is the number the reply states; XMessage holds the entries actually found, which
        /// can be fewer.
        /// </summary>
        public class XResult
        {
            public int Count
            {
                get;
                set;
            }

            public List<GetMessageRes.XMessage> XMessage
            {
                get;
                set;
            }

            public XResult()
            {
                this.Count = 0;
                this.XMessage = new List<GetMessageRes.XMessage>();
            }

            /// <summary>
            /// Count must parse as an int for any message to be read. Element names are numbered
            /// from 1, not 0: with Count 3 the loop looks for Message1, Message2 and Message3.
            /// </summary>
            public void ReadXml(XmlNode ele)
            {
                XmlNode xmlNode = ele.SelectSingleNode("Count");
                if (xmlNode != null)
                {
                    // A non-numeric or out-of-range Count is swallowed, and Count keeps its
                    // earlier value (0 on a fresh object), so no messages are read.
                    try
                    {
                        this.Count = int.Parse(xmlNode.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }
                // A Count of zero or below skips the loop. A missing numbered element is skipped
                // with no placeholder: with Count 3 and only Message1 and Message3 present, the
                // list holds two entries, and a list index no longer matches the element number.
                for (int i = 0; i < this.Count; i++)
                {
                    xmlNode = ele.SelectSingleNode("Message" + (i + 1).ToString());
                    if (xmlNode != null)
                    {
                        GetMessageRes.XMessage xMessage = new GetMessageRes.XMessage();
                        xMessage.ReadXml(xmlNode);
                        this.XMessage.Add(xMessage);
                    }
                }
            }
        }
    }
}
