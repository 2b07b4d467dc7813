/*
 * Shows the login-timeout notice and sends the user back to S300 to log in again. Stored message
 * S30801 is used with any pending ErrorCode appended and cleared; without it, MakeMessage builds
 * the text and ErrorCode stays set. In DebugMode the button closes the form, and a one-shot timer
 * replaces the text after 5 seconds with a sample code.
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    /// <summary>
    /// S308 認可エラー画面（CheckVersion でのログインタイムアウト）
    /// </summary>
    public partial class S308 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S308()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");

            string msg = "";
            // Only the resource text gets the ErrorCode suffix, as in S605.
            if (appSetting._GetMessageRes.GetMessage("S30801", ref msg))
            {
                if (appSetting.ErrorCode.Length > 0)
                {
                    msg += " ( " + appSetting.ErrorCode + " )";
                    appSetting.ErrorCode = "";
                }
                textBox1.Text = msg;
            }
            else
            {
                // The built-in text ignores ErrorCode and does not clear it.
                textBox1.Text = MakeMessage("");
            }

            //TEST
            if (appSetting.DebugMode)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 組み込みメッセージ
        /// </summary>
        private string MakeMessage(string code)
        {
            // Lines are split with DefineManager.CRLF; code is appended right after "S308", so it
            // carries its own leading space and parentheses.
            return "ログインのタイムアウトが発生しました。" + DefineManager.CRLF
                   + DefineManager.CRLF
                   + "会員認証画面に戻って再度ログインを行ってください。" + DefineManager.CRLF
                   + DefineManager.CRLF
                   + "メッセージコード：S308" + code;
        }

        /// <summary>
        /// 会員認証ボタン押下時の処理
        /// </summary>
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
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
        public override int Execute()
        {
            // Execute has nothing to run here and returns 0.
            return 0;
        }

        //TEST
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // One tick is enough: the timer is disabled right after the text is set, so the text
            // changes only once.
            textBox1.Text = MakeMessage(" ( e0119104 )");
            timer1.Enabled = false;
        }
    }
}
