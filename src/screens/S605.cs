/*
 * Shows the login timeout screen, which has a single long button. Its text comes from message
 * resource "S60501", with any pending ErrorCode appended in parentheses and then cleared. When the
 * lookup fails, built-in fallback text is used instead. The button is also the AcceptButton and
 * navigates to "S300". In DebugMode it closes the form instead, and a 5000 ms timer replaces the
 * text once with a fixed sample.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.Properties;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    /// <summary>
    /// S605 API通信エラー画面
    /// </summary>
    public partial class S605 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S605()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");

            string msg = "";
            if (appSetting._GetMessageRes.GetMessage("S60501", ref msg))
            {
                if (appSetting.ErrorCode.Length > 0)
                {
                    msg += " ( " + appSetting.ErrorCode + " )";
                    // Cleared after appending, so the code appears only here and a later reader of
                    // ErrorCode sees an empty string.
                    appSetting.ErrorCode = "";
                }
                textBox1.Text = msg;
            }
            else
            {
                textBox1.Text = "ログインのタイムアウトが発生しました。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "会員認証画面に戻って再度ログインを行ってください。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "メッセージコード：S605";
            }

            //TEST
            if (appSetting.DebugMode)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 左ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            // DebugMode closes the form and skips the navigation below.
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            // S300へ遷移
            SetNextScreen("S300");
        }

        /// <summary>
        /// バッチ実行ロジック
        /// </summary>
        /// <returns></returns>
        public override int Execute()
        {
            return 0;
        }

        //TEST
        private void Timer1_Tick(object sender, EventArgs e)
        {
            textBox1.Text = "ログインのタイムアウトが発生しました。" + DefineManager.CRLF
                            + DefineManager.CRLF
                            + "会員認証画面に戻って再度ログインを行ってください。" + DefineManager.CRLF
                            + DefineManager.CRLF
                            + "メッセージコード：S605 ( e0119104 )";
            // Disabling the timer in its own handler means the tick runs only once.
            timer1.Enabled = false;
        }

    }
}
