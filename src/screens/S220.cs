/*
 * Settings menu screen: it shows a fixed explanation and two buttons that request the next screen
 * by name, "S200" or "S230", through SetNextScreen. In debug mode each button closes the form
 * instead. Execute does no work and returns 0.
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S220 : 設定メニュー（ホームの「設定」、ホーム表示後の PREV の戻り先）
    public partial class S220 : FormButton1
    {
        /// <summary>
        /// Shared settings instance; this screen reads only DebugMode from it.
        /// </summary>
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S220()
        {
            InitializeComponent();
            SetTitle(false, "設定");

            // The empty piece between two CRLFs leaves a blank line between the prompt and the
            // item description.
            textBox1.Text = "変更する設定を選んでください。" + "\r\n" +
                            "" + "\r\n" +
                            "プロキシ設定：" + "\r\n" +
                            "　インターネットへの接続にプロキシサーバーを使う場合の" + "\r\n" +
                            "　設定を行います。";
        }

        // 「ホームに戻る」ボタン
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // In debug mode the button closes the form instead of requesting a screen.
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }

            // This only stores the name; nothing here closes the form.
            SetNextScreen("S200");
        }

        // 「プロキシ設定」ボタン
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }

            SetNextScreen("S230");
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
