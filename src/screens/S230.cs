using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S230 : プロキシ設定の入口. 現在の設定を表示し、S231 の入力値に写す.
    public partial class S230 : FormButton1
    {
        readonly AppSetting appSetting = AppSetting.Instance;

        public S230()
        {
            InitializeComponent();
            SetTitle(false, "プロキシ設定");

            // S231 starts from the stored settings, and S232's summary text shows them here.
            appSetting.LoadProxyInfoToS231();
            textBox1.Text = "現在の設定情報は以下のとおりです。" + "\r\n" + S232.MakeProxyText();

            // In proxy mode there is no screen to go back to, so the back button exits, as in S234.
            if (appSetting.ProxyMode)
            {
                buttonMiddle1.Text = "終了";
                buttonMiddle1.Image = Properties.Resources.B021;
            }
        }

        // 「戻る」（プロキシモードは「終了」）ボタン
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                this.CloseForm();
                return;
            }

            if (appSetting.ProxyMode)
            {
                SetNextScreen("EXIT");
                return;
            }

            SetNextScreen("PREV");
        }

        // 「変更」ボタン
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                this.CloseForm();
                return;
            }

            SetNextScreen("S231");
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
