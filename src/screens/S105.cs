/*
 * Tells the user the service is stopped, optionally with a planned restart time and an error code
 * taken from AppSetting. Both values are cleared once read, so they appear on only this showing of
 * the screen. In debug mode a sample restart line is used, and a five-second timer later swaps in
 * a fixed sample text that carries an error code.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;

namespace MapUpdater.screens
{
    // S105.サービス停止
    public partial class S105 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S105()
        {
            InitializeComponent();

            SetTitle(true, "ご確認ください");
            string msg = "";
            if (appSetting.DebugMode)
            {
                msg = "再開日時は 2021年06月30日 12:30 を予定しております。" + Environment.NewLine + Environment.NewLine;
            }
            else if (appSetting.RestartTime.Length == 12)
            {
                // RestartTime is read as twelve digits in year, month, day, hour, minute order and
                // split at offsets 0, 4, 6, 8 and 10; any other length leaves the restart line
                // out.
                msg = "再開日時は " + appSetting.RestartTime.Substring(0, 4) + "年" +
                    appSetting.RestartTime.Substring(4, 2) + "月" +
                    appSetting.RestartTime.Substring(6, 2) + "日 " +
                    appSetting.RestartTime.Substring(8, 2) + ":" +
                    appSetting.RestartTime.Substring(10, 2) + " を予定しております。" + Environment.NewLine + Environment.NewLine;
                // Cleared after use so a later showing of this screen does not repeat the time.
                appSetting.RestartTime = "";
            }
            // The restart line, or an empty string, is inserted at {0} before the apology
            // sentence.
            string msg2 = System.String.Format("現在、サービスを停止しております。" + Environment.NewLine + Environment.NewLine +
                "{0}ご迷惑をおかけしますが再開後にご利用ください。" + Environment.NewLine + Environment.NewLine + "メッセージコード：S105", msg);
            // A non-empty ErrorCode is appended in parentheses after the message code, then
            // cleared.
            if (appSetting.ErrorCode.Length > 0)
            {
                msg2 += " ( " + appSetting.ErrorCode + " )";
                appSetting.ErrorCode = "";
            }
            textBox1.Text = msg2;
            if (appSetting.DebugMode)
            {
                // The designer sets a 5000 ms interval, so in debug mode the text is replaced five
                // seconds after construction.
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
            SetNextScreen("EXIT");
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            textBox1.Text = @"現在、サービスを停止しております。

再開日時は 2021年06月30日 12:30 を予定しております。

ご迷惑をおかけしますが再開後にご利用ください。

メッセージコード：S105 ( e0118001 )";

            // Disabling on the first tick makes the replacement happen only once.
            timer1.Enabled = false;
        }

        /// <summary>
        /// 画面に表示が成功
        /// </summary>
        /// <returns>-1 : 設定出来ない</returns>
        /// <returns>0  : 始める</returns>
        public override int Execute()
        {
            return 0;
        }

    }
}
