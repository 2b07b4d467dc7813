/*
 * Shows a notice that the app is not installed correctly, with one exit button, and is the screen
 * S100 falls back to on unexpected failures. Help stays visible only when both help URLs are
 * non-null and non-empty. In debug mode the button just closes the form, and a 5000 ms timer hides
 * help once. Execute returns 0 without doing anything.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;

namespace MapUpdater.screens
{
    public partial class S102 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S102()
        {
            InitializeComponent();

            SetTitle(true, "ご確認ください");
            this.textBox1.Text = "地図更新アプリが正しくインストールされていません。" 
                + "\r\n\r\nもう一度インストールしてください。" 
                + "\r\n\r\nメッセージコード：S102";

            // ヘルプボタンが押せるかどうか
            bool pHelpEnabled = true;
            // Checking null before Length keeps the second test from throwing.
            if (appSetting.HelpURL1 == null || appSetting.HelpURL2 == null)
            {
                pHelpEnabled = false;
            }
            else if (appSetting.HelpURL1.Length == 0 || appSetting.HelpURL2.Length == 0)
            {
                pHelpEnabled = false;
            }
            if (pHelpEnabled == false)
            {
                HideHelpButton();
            }

            if (appSetting.DebugMode)
            {
                timer1.Enabled = true;
            }
        }

        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }

            // 終了
            SetNextScreen("EXIT");
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            HideHelpButton();

            timer1.Enabled = false;
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
