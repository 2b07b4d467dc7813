/*
 * Builds an outgoing request as XML and, through MakeRequestJson, as JSON. The outer class writes
 * its scalar strings under an UpdateZMapInfo root, then asks XNewMap and XNewFile for their
 * subtrees. XNewMap asks three XMapInfo objects, each of which emits one numbered element per
 * XGroupN, while XNewFile emits one numbered element per XFileN. Every part writes into the single
 * XmlDocument passed down, since nodes must be created by the document they are appended to.
 * Callers fill the properties and lists first, then build; StrXML reflects the last build.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MapUpdater.common;

namespace MapUpdater.dto {
    class UpdateZMapInfoReq {
        // XMLリクエスト文字列
        public String StrXML { get; set; }
        public String Version { get; set; }
        public String ZMapInfoFile { get; set; }
        public String ClientType { get; set; }
        public String NaviID { get; set; }
        public String DLKind { get; set; }
        public String SelectRight { get; set; }
        public XNewMap NewMap { get; set; }
        public XNewFile NewFile { get; set; }

        public UpdateZMapInfoReq() { 
            StrXML = "";
            Version = "";
            ZMapInfoFile = "";
            ClientType = "";
            NaviID = "";
            DLKind = "";
            SelectRight = "";
            NewMap = new XNewMap();
            NewFile = new XNewFile();
        }

        /// <summary>
        /// Goes through MakeRequestXml, so the XML and JSON come from the same tree. Only the
        /// root's InnerXml is converted, so the UpdateZMapInfo wrapper is left out and
        /// JsonUtil.XmlToJson receives just its child elements.
        /// </summary>
        public String MakeRequestJson() {
            XmlDocument doc = MakeRequestXml();
            // StrXML keeps the full document with its root element, while the JSON below is built
            // without that root.
            StrXML = doc.InnerXml;
            String json = JsonUtil.XmlToJson(doc.DocumentElement.InnerXml);
            return json;
        }
        /// <summary>
        /// A fresh document is made on each call, so building twice gives two independent trees.
        /// The order of the appends here is the order the elements appear in the output.
        /// </summary>
        public XmlDocument MakeRequestXml() {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("UpdateZMapInfo");
            doc.AppendChild(root);
            XmlElement ele = XmlUtil.CreateElement(doc, "Version", Version);
            root.AppendChild(ele);
            ele = XmlUtil.CreateElement(doc, "ZMapInfoFile", ZMapInfoFile);
            root.AppendChild(ele);
            ele = XmlUtil.CreateElement(doc, "ClientType", ClientType);
            root.AppendChild(ele);
            ele = XmlUtil.CreateElement(doc, "NaviID", NaviID);
            root.AppendChild(ele);
            ele = XmlUtil.CreateElement(doc, "DLKind", DLKind);
            root.AppendChild(ele);
            ele = XmlUtil.CreateElement(doc, "SelectRight", SelectRight);
            root.AppendChild(ele);
            // The nested builders return detached elements created from doc. They only become part
            // of the tree through these AppendChild calls.
            ele = NewMap.MakeRequestXml(doc);
            root.AppendChild(ele);
            ele = NewFile.MakeRequestXml(doc);
            root.AppendChild(ele);
            StrXML = doc.InnerXml;
            return doc;
        }

        /// <summary>
        /// Groups three map-info blocks under NewMap in the fixed order NotRight, UseRight,
        /// NotGR003. Each block is named by the string passed to XMapInfo.MakeRequestXml.
        /// </summary>
        public class XNewMap {
            public XMapInfo NotRight { get; set; }
            public XMapInfo UseRight { get; set; }
            public XMapInfo NotGR003 { get; set; }

            public XNewMap(){ 
                NotRight = new XMapInfo();
                UseRight = new XMapInfo();
                NotGR003 = new XMapInfo();
            }
            public XmlElement MakeRequestXml(XmlDocument doc) {
                XmlElement root = doc.CreateElement("NewMap");
                XmlElement ele = NotRight.MakeRequestXml(doc, "NotRight");
                root.AppendChild(ele);
                ele = UseRight.MakeRequestXml(doc, "UseRight");
                root.AppendChild(ele);
                ele = NotGR003.MakeRequestXml(doc, "NotGR003");
                root.AppendChild(ele);
                return root;
            }
        }

        /// <summary>
        /// One map-info block whose element name is chosen by the caller, so the same shape serves
        /// all three XNewMap slots.
        /// </summary>
        public class XMapInfo {
            public String MapState { get; set; }
            public String Download { get; set; }
            public int Count { get; set; }
            public List<XGroupN> GroupN { get; set; }

            public XMapInfo() {
                MapState = "";
                Download = "";
                Count = 0;
                GroupN = new List<XGroupN>();
            }

            /// <summary>
            /// Count is written from the property, not from GroupN.Count, so the caller has to keep
            /// the two in step. An empty GroupN yields only the three scalar elements.
            /// </summary>
            public XmlElement MakeRequestXml(XmlDocument doc, String pelename) {
                XmlElement root = doc.CreateElement(pelename);
                XmlElement ele = XmlUtil.CreateElement(doc, "MapState", MapState);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "Download", Download);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "Count", Count.ToString());
                root.AppendChild(ele);
                // The loop index decides each group's element name: with two entries the output
                // holds Group1 then Group2, in list order.
                for (int i = 0; i < GroupN.Count; i++) {
                    ele = GroupN[i].MakeRequestXml(doc, i);
                    root.AppendChild(ele);
                }
                return root;
            }
        }

        /// <summary>
        /// One entry of GroupN. It does not know its own position, so the caller supplies the index
        /// used for the element name.
        /// </summary>
        public class XGroupN {
            public String Name { get; set; }
            public String MapStateDetail { get; set; }
            public String MapName { get; set; }
            public String Tsuban { get; set; }
            public String DBVersion { get; set; }
            public String RecoveryFlag { get; set; }
            public String URL { get; set; }
            public String FileName { get; set; }
            public String FileSize { get; set; }
            public String MD5 { get; set; }

            public XGroupN() {
                Name = "";
                MapStateDetail = "";
                MapName = "";
                Tsuban = "";
                DBVersion = "";
                RecoveryFlag = "";
                URL = "";
                FileName = "";
                FileSize = "";
                MD5 = "";
            }

            public XmlElement MakeRequestXml(XmlDocument doc, int index) {
                // Numbering is one-based: index 0 becomes Group1 and index 4 becomes Group5.
                XmlElement root = doc.CreateElement("Group" + (index + 1));
                // Unset fields keep their empty-string defaults and are still passed on. All ten
                // CreateElement results are appended, in this fixed order.
                XmlElement ele = XmlUtil.CreateElement(doc, "Name", Name);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "MapStateDetail", MapStateDetail);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "MapName", MapName);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "Tsuban", Tsuban);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "DBVersion", DBVersion);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "RecoveryFlag", RecoveryFlag);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "URL", URL);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "FileName", FileName);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "FileSize", FileSize);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "MD5", MD5);
                root.AppendChild(ele);
                return root;
            }
        }

        /// <summary>
        /// Holds the file list sent under NewFile. As in XMapInfo, its Count is a separate property
        /// written as-is next to the list entries.
        /// </summary>
        public class XNewFile {
            public String FileState { get; set; }
            public int Count { get; set; }
            public List<XFileN> FileN { get; set; }

            public XNewFile(){
                FileState = "";
                Count = 0;
                FileN = new List<XFileN>();
            }
            public XmlElement MakeRequestXml(XmlDocument doc) {
                XmlElement root = doc.CreateElement("NewFile");
                XmlElement ele = XmlUtil.CreateElement(doc, "FileState", FileState);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "Count", Count.ToString());
                root.AppendChild(ele);
                // Each XFileN is written as File1, File2 and so on, numbered from its list
                // position plus one.
                for (int i = 0; i < FileN.Count; i++) {
                    ele = FileN[i].MakeRequestXml(doc, i);
                    root.AppendChild(ele);
                }
                return root;
            }
        }

        /// <summary>
        /// One entry of FileN, written as eight child elements in fixed order under a numbered File
        /// element.
        /// </summary>
        public class XFileN {
            public String FileKind { get; set; }
            public String FileStateDetail { get; set; }
            public String Download { get; set; }
            public String Version { get; set; }
            public String URL { get; set; }
            public String FileName { get; set; }
            public String FileSize { get; set; }
            public String MD5 { get; set; }

            public XFileN() {
                FileKind = "";
                FileStateDetail = "";
                Download = "";
                Version = "";
                URL = "";
                FileName = "";
                FileSize = "";
                MD5 = "";
            }

            public XmlElement MakeRequestXml(XmlDocument doc, int index) {
                // Index 0 gives File1. The index is the only thing tying the element name to the
                // list order.
                XmlElement root = doc.CreateElement("File" + (index + 1));
                XmlElement ele = XmlUtil.CreateElement(doc, "FileKind", FileKind);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "FileStateDetail", FileStateDetail);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "Download", Download);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "Version", Version);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "URL", URL);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "FileName", FileName);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "FileSize", FileSize);
                root.AppendChild(ele);
                ele = XmlUtil.CreateElement(doc, "MD5", MD5);
                root.AppendChild(ele);
                return root;
            }
        }
    }
}
