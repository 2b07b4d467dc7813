/*
 * Shows a fixed network-failure message with code S233, reached when the proxy check fails, and
 * its only button leads back to S231.
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    public partial class S233 : FormButton1
    {
        readonly AppSetting appSetting = AppSetting.Instance;

        public S233()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");

            textBox1.Text = "ネットワーク接続に失敗しました。" + "\r\n" + "\r\n" + "設定を確認してください。" + "\r\n" + "\r\n" + "メッセージコード：S233";
        }

        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            // Debug mode closes the form instead of returning to S231.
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
