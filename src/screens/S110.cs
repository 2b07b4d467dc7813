/*
 * Announces a newer version of the application and lets the user either end the program or go on
 * to screen "S111" through the download button, which is also the accept button. In debug mode
 * both buttons only close the form.
 */
using System;
using System.Windows.Forms;
using MapUpdater.forms;
using MapUpdater.common;

namespace MapUpdater.screens
{
    // S110.アプリのダウンロード
    public partial class S110 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S110()
        {
            InitializeComponent();
            // Unlike the error screens, which pass true, this title call passes false.
            SetTitle(false, "アプリのダウンロード");
            textBox1.Text = "新しいバージョンの地図更新アプリが見つかりました。" + Environment.NewLine + Environment.NewLine +  "地図更新アプリをダウンロードしてください。";
        }

        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            // Outside debug mode the end button moves the flow to "EXIT".
            SetNextScreen("EXIT");
        }

        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            // Outside debug mode the download button moves to "S111".
            SetNextScreen("S111");
        }

        /// <summary>
        /// 画面に表示が成功
        /// </summary>
        /// <returns>-1 : 設定出来ない</returns>
        /// <returns>0  : 始める</returns>
        public override int Execute()
        {
            // Returns 0, the success value listed above.
            return 0;
        }
    }
}
