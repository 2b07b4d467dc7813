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
            Assert.Equal("{\"a b\":\"1\"}", JsonUtil.JsonToXml("{\"a b\":\"1\"}", "GetDefine"));
        }

        [Fact]
        public void RequestIsFlatJsonOfStrings()
        {
            GetMessageReq req = new GetMessageReq { Version = "1", ClientType = "4", MessageNo = "*" };
            Assert.Equal("{\"Version\":\"1\",\"ClientType\":\"4\",\"NaviID\":\"\",\"MessageNo\":\"*\"}", req.MakeRequestJson());
        }
    }
}
