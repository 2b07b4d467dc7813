using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using MapUpdater.common;
using MapUpdater.dto;
using MapUpdater.forms;
using MapUpdater.screens;
using Xunit;

namespace MapUpdater.Tests
{
    // One test per job of the map-update server, each run through the program's own code the way
    // the program joins the server. Needs the stand-in stubs/MapServer on 127.0.0.1:8780
    // (ServerURL in src/MapUpdater.xml); .ci/test starts it.
    public class ServerJobTests : IDisposable
    {
        // S100's start-up (GetDefine, CheckApplication, GetMessage), run once per test run; the
        // other jobs use the URLs and replies it leaves in AppSetting, as the program does.
        private static readonly Lazy<string> StartScreen = new Lazy<string>(() =>
        {
            using (S100 s100 = new S100())
            {
                return RunScreen(s100, s100.Execute);
            }
        });

        private readonly AppSetting setting = TestSettings.EnsureInitialized();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "serverjob-" + Guid.NewGuid().ToString("N"));

        public ServerJobTests()
        {
            Assert.Equal("S200", StartScreen.Value);
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // Base64 of a card image ZMapInfo3.dat with the stand-in's unit id at bytes 16..31.
        private static string Card(int version, string unitId)
        {
            byte[] image = new byte[3072];
            BitConverter.GetBytes(version).CopyTo(image, 0);
            Encoding.ASCII.GetBytes(unitId).CopyTo(image, 16);
            return Convert.ToBase64String(image);
        }

        // Member login as the login screen S300 does it: AuthUser to NaviCafe URL1, reply kept in
        // _AuthUserRes, whose token CheckVersion then sends.
        private void Login()
        {
            AuthUserReq req = new AuthUserReq { Version = "1", ClientType = setting.ClientType, AuthId = "user@example.com", AuthPass = "password" };
            string reply = HttpUtil.DoRequest(setting._GetDefineRes.Result.NaviCafe.URL1, req.MakeRequestJson(), "application/json; Charset=UTF-8", "POST");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(JsonUtil.JsonToXml(reply, "AuthUser"));
            setting._AuthUserRes = new AuthUserRes();
            setting._AuthUserRes.ReadXml(doc);
            Assert.Equal("INIT", TransitionScreen.GetNextScreenNC2(setting._AuthUserRes.Status, setting._AuthUserRes.Results.ReturnCode));
        }

        // As MainForm runs a screen: shown on the UI thread, Execute on a pool thread, then the
        // next screen polled.
        private static string RunScreen(FormBase screen, Func<int> execute)
        {
            screen.Show();
            Task.Run(execute);
            return WaitFor(screen.GetNextScreen, "INIT");
        }

        // Polls while the UI thread pumps its messages (Execute reports through Invoke).
        private static T WaitFor<T>(Func<T> poll, T pending)
        {
            Stopwatch watch = Stopwatch.StartNew();
            T value;
            while (Equals(value = poll(), pending) && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return value;
        }

        private static string Md5(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "");
            }
        }

        [Fact]
        public void StartUpGetsDefinitionsVersionAndMessagesThenGoesHome()
        {
            // The constructor checked that S100 went home (S200); its messages are kept for later.
            string text = "";
            Assert.True(setting._GetMessageRes.GetMessage("S30001", ref text));
            Assert.NotEqual("", text);
        }

        [Fact]
        public void SelfUpdateDownloadsTheInstaller()
        {
            using (S111 s111 = new S111())
            {
                Assert.Equal("EXIT", RunScreen(s111, s111.Execute));
            }
            CheckApplicationRes.XResult app = setting._CheckApplicationRes.Result;
            string installer = Path.Combine(setting.AppDataDirectory, Path.GetFileName(app.URL));
            Assert.Equal(long.Parse(app.FileSize), new FileInfo(installer).Length);
            Assert.Equal(app.MD5, Md5(installer), true);
        }

        [Theory]
        [InlineData(false, 0x03000000, "S308", "e0119104")]   // no member login: no token
        [InlineData(true, 0x02000000, "S305", "e0119001")]    // not a card image of this kind
        public void CheckVersionRefusesTheCard(bool login, int version, string screen, string code)
        {
            setting._AuthUserRes = new AuthUserRes();
            if (login)
            {
                Login();
            }
            setting.ZMapInfoRead = Card(version, "MU-TEST-0001");

            Assert.Equal(screen, new RequestAPI().CheckVersionGetAddInfo());
            Assert.Equal(code, setting.ErrorCode);
        }

        [Fact]
        public void CheckVersionAndGetAddInfoGiveTheUnitsUpdate()
        {
            Login();
            setting.ZMapInfoRead = Card(0x03000000, "MU-TEST-0001");

            Assert.Equal("INIT", new RequestAPI().CheckVersionGetAddInfo());
            Assert.Equal("ABC0001123456", setting._CheckVersionRes.Result.NaviID);
            Assert.Equal(6, setting._CheckVersionRes.GetDisplayPattern());
            Assert.EndsWith("/Navinavi_Updater.xml", setting._GetAddInfoRes.Result.URL1);
        }

        [Theory]
        [InlineData(true, DownloadFile.STATE_DONE)]
        [InlineData(false, DownloadFile.STATE_ERROR)]   // MD5 mismatch: error, file removed
        public void DownloadsTheMapFileToTheCard(bool rightMd5, int state)
        {
            Login();
            setting.ZMapInfoRead = Card(0x03000000, "MU-TEST-0001");
            Assert.Equal("INIT", new RequestAPI().CheckVersionGetAddInfo());
            CheckVersionRes.XGroupN group = setting._CheckVersionRes.Result.NewMap.NotRight.GroupN[0];
            string md5 = rightMd5 ? group.MD5 : new string('0', 32);
            string file = Path.Combine(dir, group.FileName);

            // As S500: one DownloadFile per group, old files removed, Start on Execute's pool thread.
            DownloadController controller = new DownloadController(new List<DownloadFile>
            {
                new DownloadFile(new UriBuilder(group.URL).Uri, file, long.Parse(group.FileSize), md5)
            });
            controller.RemoveDownloadFiles();
            Task.Run(() => controller.Start());
            string failure = "";
            Assert.Equal(state, WaitFor(() => controller.IsDone(ref failure), 4));
            Assert.Equal(state, controller.State);

            Assert.Equal(rightMd5, File.Exists(file));
            if (rightMd5)
            {
                Assert.Equal(group.MD5, Md5(file), true);
            }
        }
    }
}
