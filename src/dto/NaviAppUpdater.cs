/*
 * Reads a Version and a Message from the root of an XML document, keeping the raw markup in
 * StrXML.
 */
using System;
using System.Xml;

namespace MapUpdater.dto {
    class NaviAppUpdater {
        public String StrXML { get; set; }
        public String Version { get; set; }
        public String Message { get; set; }

        public NaviAppUpdater() {
            StrXML = "";
            Version = "";
            Message = "";
        }

        public void ReadXml(XmlDocument doc) {
            StrXML = doc.InnerXml;
            XmlElement root = doc.DocumentElement;
            // Unlike the other readers there is no null check: both children must be present, or
            // the InnerText access throws.
            XmlNode ele = root.SelectSingleNode("Version");
            Version = ele.InnerText;
            ele = root.SelectSingleNode("Message");
            Message = ele.InnerText;
        }
    }
}
