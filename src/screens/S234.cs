/*
 * Reports that the proxy change is done, with one button whose label, image and target depend on
 * ProxyMode.
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    public partial class S234 : FormButton1
    {
        readonly AppSetting appSetting = AppSetting.Instance;

        public S234()
        {
            InitializeComponent();
            SetTitle(false, "プロキシ設定");

            textBox1.Text = "変更が完了しました。";

            // In proxy mode the button is relabelled 終了 with image B021, matching its click going
            // to EXIT instead of PREV.
            if (appSetting.ProxyMode)
            {
                buttonLong1.Text = "終了";
                buttonLong1.Image = Properties.Resources.B021;
            }
        }

        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                this.CloseForm();
                return;
            }

            // Debug mode is checked first, so it closes the form even when ProxyMode is set.
            if (appSetting.ProxyMode)
            {
                SetNextScreen("EXIT");
                return;
            }

            SetNextScreen("PREV");
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
