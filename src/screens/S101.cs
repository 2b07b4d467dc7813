/*
 * Shows an already-running notice with a single exit button. The help button stays only when both
 * HelpURL1 and HelpURL2 are non-null and non-empty. The button leads to "EXIT", except in debug
 * mode, where it only closes the form, and a debug timer also hides help after 5000 ms. Execute
 * does nothing and returns 0.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;

namespace MapUpdater.screens
{
    public partial class S101 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S101()
        {
            InitializeComponent();

            SetTitle(true, "ご確認ください");
            this.textBox1.Text = "地図更新アプリは既に起動しています。" +
                                "\r\n\r\n終了ボタンを押してください。" +
                                "\r\n\r\nメッセージコード：S101";

            // ヘルプボタンが押せるかどうか
            bool pHelpEnabled = true;

            // The null test comes first, so the Length checks never see null.
            if (appSetting.HelpURL1 == null || appSetting.HelpURL2 == null)
            {
                pHelpEnabled = false;
            }
            else if(appSetting.HelpURL1.Length == 0 || appSetting.HelpURL2.Length == 0)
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
