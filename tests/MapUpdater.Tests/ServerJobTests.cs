using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
        private readonly string startDirectory = Environment.CurrentDirectory;

        public ServerJobTests()
        {
            Assert.Equal("S200", StartScreen.Value);
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startDirectory;
            Directory.Delete(dir, true);
        }

        // Base64 of a card image ZMapInfo3.dat with the stand-in's unit id at bytes 16..31.
        internal static string Card(int version, string unitId)
        {
            byte[] image = new byte[3072];
            BitConverter.GetBytes(version).CopyTo(image, 0);
            Encoding.ASCII.GetBytes(unitId).CopyTo(image, 16);
            return Convert.ToBase64String(image);
        }

        // Member login on the login screen S300, with the card image S200 leaves in ZMapInfoRead:
        // AuthUser to NaviCafe URL1, then CheckVersion and GetAddInfo with the token it gives.
        internal static string Login(string password, string card)
        {
            AppSetting.Instance.ZMapInfoRead = card;
            using (S300 s300 = new S300())
            {
                s300.Show();
                s300.Controls.Find("textBox2", true)[0].Text = "user@example.com";
                s300.Controls.Find("textBox3", true)[0].Text = password;
                Click(s300, "buttonMiddle2");
                return s300.GetNextScreen();
            }
        }

        // Clicks one of a shown screen's buttons, as the user does.
        internal static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        // As MainForm runs a screen: shown on the UI thread, Execute on a pool thread, then the
        // next screen polled.
        internal static string RunScreen(FormBase screen, Func<int> execute)
        {
            screen.Show();
            Task.Run(execute);
            return WaitFor(screen.GetNextScreen, "INIT");
        }

        // Polls while the UI thread pumps its messages (Execute reports through Invoke).
        internal static T WaitFor<T>(Func<T> poll, T pending)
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

        // A card as Home (S200) finds it: the image and the run's SDMedia.xml beside it. The card's
        // drive (the first three characters of the path, which S500 puts before each file) is the
        // folder ab here.
        private byte[] PutCard()
        {
            Environment.CurrentDirectory = dir;
            Directory.CreateDirectory("ab");
            setting.ZMapInfoPath = "ab/ZMapInfo3.dat";
            setting.SDMediaPath = Path.Combine(dir, "SDMedia.xml");
            byte[] image = Convert.FromBase64String(Card(0x03000000, "MU-TEST-0001"));
            File.WriteAllBytes(setting.ZMapInfoPath, image);
            Assert.True(new CheckSD().CreateXml(setting.SDMediaPath, setting.GUID, setting.ZMapInfoPath));
            return image;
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

        [Fact]
        public void CheckVersionWithoutLoginAsksForIt()
        {
            // Home (S200) calls CheckVersion directly once a login of this run has succeeded; a
            // token the server does not know is refused as a login time-out.
            setting._AuthUserRes = new AuthUserRes();
            setting.ZMapInfoRead = Card(0x03000000, "MU-TEST-0001");

            Assert.Equal("S308", new RequestAPI().CheckVersionGetAddInfo());
            Assert.Equal("e0119104", setting.ErrorCode);
        }

        [Theory]
        [InlineData("password", 0x03000000, "S400", "")]
        [InlineData("wrong", 0x03000000, "S301", "N9201")]      // login refused
        [InlineData("password", 0x02000000, "S305", "e0119001")] // not a card image of this kind
        public void LoginChecksTheMemberThenTheCard(string password, int version, string screen, string code)
        {
            Assert.Equal(screen, Login(password, Card(version, "MU-TEST-0001")));
            Assert.Equal(code, setting.ErrorCode);
            Assert.Equal(screen != "S301", setting._AuthUserRes.Results.UserToken.Length > 0);
            if (screen == "S400")
            {
                Assert.Equal("ABC0001123456", setting._CheckVersionRes.Result.NaviID);
                Assert.Equal(6, setting._CheckVersionRes.GetDisplayPattern());
                Assert.EndsWith("/Navinavi_Updater.xml", setting._GetAddInfoRes.Result.URL1);
                Assert.Equal("user@example.com", setting.NavicafeUser);
            }
        }

        [Fact]
        public void NewNaviRegistrationNeedsTheCardImage()
        {
            // 新規ナビ追加登録 on S300 sends GetURL with the card image; without one it is refused.
            setting.ZMapInfoRead = null;
            using (S300 s300 = new S300())
            {
                s300.Show();
                Click(s300, "buttonLong1");
                Assert.Equal("S305", s300.GetNextScreen());
            }
            Assert.Equal("Z9001", setting.ErrorCode);
        }

        [Theory]
        [InlineData(true, DownloadFile.STATE_DONE)]
        [InlineData(false, DownloadFile.STATE_ERROR)]   // MD5 mismatch: error, file removed
        public void DownloadsTheMapFileToTheCard(bool rightMd5, int state)
        {
            Assert.Equal("S400", Login("password", Card(0x03000000, "MU-TEST-0001")));
            CheckVersionRes.XGroupN group = setting._CheckVersionRes.Result.NewMap.NotRight.GroupN[0];
            string md5 = rightMd5 ? group.MD5 : new string('0', 32);
            string file = Path.Combine(dir, group.FileName);

            // As S500: one DownloadFile per group, old files removed, Start on Execute's pool thread.
            DownloadFile download = new DownloadFile(new UriBuilder(group.URL).Uri, file, long.Parse(group.FileSize), md5);
            DownloadController controller = new DownloadController(new List<DownloadFile> { download });
            controller.RemoveDownloadFiles();
            Task.Run(() => controller.Start());
            string failure = "";
            Assert.Equal(state, WaitFor(() => controller.IsDone(ref failure), 4));
            Assert.Equal(state, controller.State);

            Assert.Equal(rightMd5, File.Exists(file));
            Assert.Equal(rightMd5 ? long.Parse(group.FileSize) : 0, download.Downloaded);
            if (rightMd5)
            {
                Assert.Equal(group.MD5, Md5(file), true);
            }
        }

        [Fact]
        public void EmptyFileAlreadyThereIsDoneAtOnce()
        {
            // Nothing is left to fetch, so the download finishes inside Download itself.
            string file = Path.Combine(dir, "EMPTY.DAT");
            File.WriteAllBytes(file, new byte[0]);
            DownloadFile download = new DownloadFile(new Uri("http://127.0.0.1:8780/files/EMPTY.DAT"), file, 0, "D41D8CD98F00B204E9800998ECF8427E");
            download.Download();
            Assert.Equal(DownloadFile.STATE_DONE, download.isState);
        }

        [Fact]
        public void SelectionThenCompletionNoticeRewritesTheCard()
        {
            byte[] old = PutCard();
            setting._CompleteNoticeRes = new CompleteNoticeRes();
            Assert.Equal("S400", Login("password", Convert.ToBase64String(old)));

            // Update selection: the partial update tab, then 更新ファイルダウンロード (UpdateZMapInfo).
            using (S400 s400 = new S400())
            {
                s400.Show();
                ((TabControl)s400.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
                Click(s400, "buttonMiddle2");
                Assert.Equal("S500", s400.GetNextScreen());
            }

            // Download to the card, with one group more declared than the reply holds.
            UpdateZMapInfoReq.XGroupN group = setting._UpdateZMapInfoReq.NewMap.NotRight.GroupN[0];
            setting._UpdateZMapInfoReq.NewMap.NotRight.Count++;
            setting.downloadController = null;
            using (S500 s500 = new S500())
            {
                Assert.Equal("S600", RunScreen(s500, s500.Execute));
            }
            Assert.Equal(group.MD5, Md5("ab/" + group.FileName), true);

            // Completion: CompleteNotice, then the server's image on the card.
            using (S600 s600 = new S600())
            {
                s600.Show();
                Task.Run(s600.Execute);
                // The timer removes SDMedia.xml once the notice succeeded and the card was written.
                Assert.False(WaitFor(() => File.Exists(setting.SDMediaPath), true));
                Assert.Equal("INIT", s600.GetNextScreen());
            }
            byte[] card = File.ReadAllBytes(setting.ZMapInfoPath);
            Assert.Equal(3072, card.Length);
            Assert.Equal(0xCCCC, BitConverter.ToUInt16(card, 6));
        }

        [Theory]
        [InlineData(1048577, "INIT")]   // an image over 1 MiB is written whole
        [InlineData(-1, "S604")]        // one that cannot be decoded leaves the old image there
        public void CompletionReplacesTheCardImageOrKeepsTheOldOne(int length, string screen)
        {
            byte[] old = PutCard();
            // The notice has already succeeded, so S600 only replaces the image.
            setting._CompleteNoticeRes = new CompleteNoticeRes();
            setting._CompleteNoticeRes.Status.ReturnCode = "e0100000";
            byte[] image = Enumerable.Repeat((byte)1, Math.Max(length, 0)).ToArray();
            setting._UpdateZMapInfoRes = new UpdateZMapInfoRes();
            setting._UpdateZMapInfoRes.Result.ZMapInfo.ZMapInfoFile = length < 0 ? "%" : Convert.ToBase64String(image);

            using (S600 s600 = new S600())
            {
                s600.Execute();
                Assert.Equal(screen, s600.GetNextScreen());
            }
            Assert.Equal(length < 0 ? old : image, File.ReadAllBytes(setting.ZMapInfoPath));
        }
    }
}
