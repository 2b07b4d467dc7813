/*
 * Shows a server query error with an optional error code from AppSetting, and ends the program
 * from its single button. Debug mode closes the form instead and starts a five-second timer that
 * replaces the text with a fixed sample including an error code.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;

namespace MapUpdater.screens
{
    // S106.サーバー問い合わせエラー
    public partial class S106 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S106()
        {
            InitializeComponent();
            // The timer starts off; only the debug branch below turns it on.
            timer1.Enabled = false;
            SetTitle(true, "ご確認ください");
            string msg = @"サーバへの問い合わせでエラーが発生しました。

時間をあけてからもう一度お試しください。

メッセージコード：S106";
            // A non-empty ErrorCode is appended in parentheses, then cleared so it is shown only
            // once.
            if (appSetting.ErrorCode.Length > 0)
            {
                msg += " ( " + appSetting.ErrorCode + " )";
                appSetting.ErrorCode = "";
            }
            textBox1.Text = msg;
            if (appSetting.DebugMode)
            {
                timer1.Enabled = true;
            }
        }

        private void ButtonLong1_Click(object sender, System.EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            // Outside debug mode the flow goes to "EXIT".
            SetNextScreen("EXIT");
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            textBox1.Text = @"サーバへの問い合わせでエラーが発生しました。

時間をあけてからもう一度お試しください。

メッセージコード：S106 ( e0117001 )";
            // Stopping here makes the timer fire only once.
            timer1.Enabled = false;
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
