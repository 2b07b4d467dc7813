/*
 * Checks JsonUtil.JsonToXml, whose XML, rooted at the given name, the reply DTOs read through
 * ReadXml, and the request DTOs' MakeRequestJson, which writes flat JSON of string values and, for
 * a login, also fills StrXML.
 */
using System.Xml;
using MapUpdater.common;
using MapUpdater.dto;
using Xunit;

namespace MapUpdater.Tests
{
    // The hand-written JSON conversion that every server call goes through.
    public class JsonUtilTests
    {
        [Fact]
        public void ReplyBecomesTheDtoFields()
        {
            // Whitespace and a line break between members are accepted, and the & in URL1 must
            // come back intact through the XML.
            string json = "{\"Status\":{\"ReturnCode\":\"e0100000\",\"RestartTime\":\"\"},\r\n" +
                          " \"Result\":{\"DLKind\":\"1\",\"Server\":{\"URL1\":\"http://h/api/CheckApplication?a=1&b=2\",\"URL5\":\"http://h/api/GetMessage\"}}}";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(JsonUtil.JsonToXml(json, "GetDefine"));
            GetDefineRes res = new GetDefineRes();
            res.ReadXml(doc);

            Assert.Equal("e0100000", res.Status.ReturnCode);
            Assert.Equal("1", res.Result.DLKind);
            Assert.Equal("http://h/api/CheckApplication?a=1&b=2", res.Result.Server.URL1);
            Assert.Equal("http://h/api/GetMessage", res.Result.Server.URL5);
        }

        [Fact]
        public void ReplyThatIsNotJsonIsReturnedUnchanged()
        {
            // A key containing a space makes JsonToXml hand its input back unchanged instead of
            // XML.
            Assert.Equal("{\"a b\":\"1\"}", JsonUtil.JsonToXml("{\"a b\":\"1\"}", "GetDefine"));
        }

        [Fact]
        public void ReplyValuesKeepTheirFormAndPlace()
        {
            // Mixes an array of objects, a number, a boolean, null and an escaped quote and
            // backslash, to see each kept as text in its place.
            string json = "{\"A\":[{\"n\":\"1\",\"o\":{\"b\":\"2\"}},{\"n\":\"3\"}],\"N\":-1.5,\"T\":true,\"Z\":null,\"S\":\"a\\\"b\\\\\",\"E\":\"e\"}";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(JsonUtil.JsonToXml(json, "R"));

            // Array items become repeated elements named after their key, counted from 1 in XPath,
            // and null becomes an empty element.
            Assert.Equal("2", doc.SelectSingleNode("R/A[1]/o/b").InnerText);
            Assert.Equal("3", doc.SelectSingleNode("R/A[2]/n").InnerText);
            Assert.Equal("-1.5", doc.SelectSingleNode("R/N").InnerText);
            Assert.Equal("true", doc.SelectSingleNode("R/T").InnerText);
            Assert.Equal("", doc.SelectSingleNode("R/Z").InnerText);
            Assert.Equal("a\"b\\", doc.SelectSingleNode("R/S").InnerText);
            Assert.Equal("e", doc.SelectSingleNode("R/E").InnerText);
        }

        [Fact]
        public void RequestIsFlatJsonOfStrings()
        {
            GetMessageReq req = new GetMessageReq { Version = "1", ClientType = "4", MessageNo = "*" };
            // Properties come out in the order Version, ClientType, NaviID, MessageNo, with the
            // unset NaviID written as an empty string.
            Assert.Equal("{\"Version\":\"1\",\"ClientType\":\"4\",\"NaviID\":\"\",\"MessageNo\":\"*\"}", req.MakeRequestJson());

            // A quote, backslash, CR and LF are each written as their JSON escape.
            req.NaviID = "a\"b\\c\r\n";
            Assert.Contains("\"NaviID\":\"a\\\"b\\\\c\\r\\n\"", req.MakeRequestJson());
        }

        [Fact]
        public void LoginRequestKeepsQuotesAndBackslashes()
        {
            AuthUserReq req = new AuthUserReq { Version = "1", ClientType = "4", AuthId = "u\"1", AuthPass = "p\\w" };
            // The call's XML form in StrXML, rooted at AuthUser, must give back the raw values.
            req.MakeRequestJson();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(req.StrXML);
            Assert.Equal("u\"1", doc.SelectSingleNode("AuthUser/AuthId").InnerText);
            Assert.Equal("p\\w", doc.SelectSingleNode("AuthUser/AuthPass").InnerText);
        }

        [Fact]
        public void ListsShorterThanTheirCountAreSearchedToTheirEnd()
        {
            // Count declares two entries, but only the first is in the reply.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(JsonUtil.JsonToXml("{\"Status\":{\"ReturnCode\":\"e0100000\"},\"Result\":{\"Count\":\"2\",\"Message1\":{\"MessageNo\":\"S30001\",\"Message\":\"m\"}}}", "GetMessage"));
            GetMessageRes messages = new GetMessageRes();
            messages.ReadXml(doc);
            string text = "";
            Assert.False(messages.GetMessage("S30101", ref text));

            // The same group, 2097152 bytes (2 × 1048576) under GR002, fills all three sections,
            // each again declaring two entries with only Group1 present.
            string group = "\"MapState\":\"11\",\"Count\":\"2\",\"Group1\":{\"Name\":\"GR002\",\"MapStateDetail\":\"02\",\"Tsuban\":\"0000001\",\"FileSize\":\"2097152\"}";
            doc.LoadXml(JsonUtil.JsonToXml("{\"Status\":{\"ReturnCode\":\"e0100000\"},\"Result\":{\"NewMap\":{\"NotRight\":{" + group + "},\"UseRight\":{" + group + "},\"NotGR003\":{" + group + "}}}}", "CheckVersion"));
            CheckVersionRes version = new CheckVersionRes();
            version.ReadXml(doc);
            string tsuban = "", repair = "", inc103 = "";
            // GR101 is in no section, so each search returns false while Group2 is absent.
            Assert.False(version.SearchMapNotRight("GR101", ref tsuban, ref repair, ref inc103));
            Assert.False(version.SearchMapUseRight("GR101", ref tsuban, ref repair, ref inc103));
            Assert.False(version.SearchMapNotGR003("GR101", ref tsuban, ref repair, ref inc103));
            // The one 2097152-byte group gives the six-character, right-aligned "     2" for each
            // section.
            Assert.Equal("     2", version.GetSizeNotRight());
            Assert.Equal("     2", version.GetSizeUseRight());
            Assert.Equal("     2", version.GetSizeNotGR003());
            // That group also does not count as a large file in any section.
            Assert.False(version.GetLargeFileNotRight() || version.GetLargeFileUseRight() || version.GetLargeFileNotGR003());
        }
    }
}
