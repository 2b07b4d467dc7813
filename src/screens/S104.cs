/*
 * Reports a failed connection and offers two ways on: ending the program, or going to the proxy
 * settings screen "S230". The proxy button is the accept button, so Enter picks it. The message is
 * fixed text set in the constructor, and in debug mode either button only closes the form.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;

namespace MapUpdater.screens
{
    // S104.問い合わせ時エラー
    public partial class S104 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S104()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");
            textBox1.Text = 
                "通信に失敗しました。" + Environment.NewLine + Environment.NewLine + 
                "パソコンがインターネットに接続しているかを確認して" + Environment.NewLine + 
                "ください。" + Environment.NewLine + Environment.NewLine +
                "メッセージコード：S104";
        }

        /// <summary>
        /// Outside debug mode this ends the flow with "EXIT".
        /// </summary>
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            SetNextScreen("EXIT");
        }

        /// <summary>
        /// Outside debug mode this moves to "S230", the screen behind the proxy settings button.
        /// </summary>
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            SetNextScreen("S230");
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
