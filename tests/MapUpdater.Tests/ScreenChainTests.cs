using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MapUpdater.common;
using Xunit;

namespace MapUpdater.Tests
{
    // The screen chain as Program.Main runs it: MainForm's timer shows each screen and polls it for
    // the next, while the test works the screens' controls. Needs the stand-in server (.ci/test).
    public class ScreenChainTests
    {
        private readonly AppSetting setting = TestSettings.EnsureInitialized();

        // Waits until the named screen is the only one shown: MainForm closes the screen it
        // replaces one tick after the new one appears.
        private static Form Screen(string name)
        {
            Form form = ServerJobTests.WaitFor(() =>
            {
                Form[] shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is MainForm)).ToArray();
                return shown.Length == 1 && shown[0].Name == name ? shown[0] : null;
            }, null);
            Assert.True(form != null, name + " not shown; open: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.Name + ":" + f.Visible)));
            return form;
        }

        private static void RunUntilExit(MainForm main)
        {
            Assert.True(ServerJobTests.WaitFor(() => main.IsDisposed, false));
        }

        [Fact]
        public void SettingsMenuFromHomeAndBackThenExit()
        {
            MainForm main = new MainForm();
            main.Show();
            ServerJobTests.Click(Screen("S200"), "buttonLong1");     // 設定
            ServerJobTests.Click(Screen("S220"), "buttonMiddle2");   // プロキシ設定
            ServerJobTests.Click(Screen("S230"), "buttonMiddle1");   // 戻る: PREV, which after Home is S220
            ServerJobTests.Click(Screen("S220"), "buttonMiddle1");   // ホームに戻る
            ServerJobTests.Click(Screen("S200"), "buttonMiddle1");   // 終了
            ServerJobTests.Click(Screen("S210"), "buttonLong1");     // 終了: EXIT
            RunUntilExit(main);
        }

        [Fact]
        public void ShowProxyStoresTheTestedProxyInTheUsersSettings()
        {
            setting.ProxyMode = true;                  // what the /ShowProxy switch sets
            try
            {
                MainForm main = new MainForm();
                main.Show();
                ServerJobTests.Click(Screen("S230"), "buttonMiddle2");   // 変更
                Form input = Screen("S231");
                ((CheckBox)input.Controls.Find("checkBox1", true)[0]).Checked = true;
                input.Controls.Find("textBox1", true)[0].Text = "127.0.0.1";
                input.Controls.Find("textBox2", true)[0].Text = "8780";   // the stand-in answers as a proxy too
                ServerJobTests.Click(input, "buttonMiddle2");            // 次へ
                ServerJobTests.Click(Screen("S232"), "buttonMiddle2");   // 次へ: GetDefine through the proxy
                ServerJobTests.Click(Screen("S234"), "buttonLong1");     // 終了: EXIT writes the settings
                RunUntilExit(main);

                XmlDocument saved = new XmlDocument();
                saved.Load(Path.Combine(setting.AppDataDirectory, "MapUpdater.xml"));
                Assert.Equal("True", saved.SelectSingleNode("MapUpdater/Proxy/XProxyExistence").InnerText);
                Assert.Equal("127.0.0.1", saved.SelectSingleNode("MapUpdater/Proxy/XProxyURL").InnerText);
                Assert.Equal("8780", saved.SelectSingleNode("MapUpdater/Proxy/XProxyPort").InnerText);
            }
            finally
            {
                setting.ProxyMode = false;
                setting.ProxyExistence = false;
            }
        }

        [Fact]
        public void WithoutTheServerStartUpOffersTheProxySettings()
        {
            setting.ReplaceURL = "http://127.0.0.1:1/api/GetDefine";   // nothing answers there
            try
            {
                MainForm main = new MainForm();
                main.Show();
                ServerJobTests.Click(Screen("S104"), "buttonMiddle2");   // プロキシ設定
                ServerJobTests.Click(Screen("S230"), "buttonMiddle1");   // 戻る: PREV, which before Home is S100
                ServerJobTests.Click(Screen("S104"), "buttonMiddle1");   // 終了: EXIT
                RunUntilExit(main);
            }
            finally
            {
                setting.ReplaceURL = "";
            }
        }
    }
}
