/*
 * Shows a notice whose text comes from the message resource under key S30701, falling back to
 * built-in text when that lookup fails. Its one button moves to screen S300 or, in debug mode,
 * closes the form. A pending error code in the shared AppSetting is appended to looked-up text and
 * then cleared. In debug mode a single timer tick, 5 seconds in, swaps in a fixed message code.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S307 : アカウントロック
    public partial class S307 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;

        // コンストラクタ
        public S307()
        {
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集
            string message = "";
            // On a false return the fallback text is used as is.
            if (!appSetting._GetMessageRes.GetMessage("S30701", ref message))
            {
                message = "複数回ログインができなかったため、アカウントがロック" + "\r\n" +
                          "状態になっています。" + "\r\n" +
                          "" + "\r\n" +
                          "しばらくしてからログインしてください。" + "\r\n" +
                          "" + "\r\n" +
                          "メッセージコード：S307";
            }
            else
            {
                // Length 0 means there is no pending code, so the message is left unchanged.
                if (appSetting.ErrorCode.Length > 0)
                {
                    message += " ( " + appSetting.ErrorCode + " )";
                    appSetting.ErrorCode = "";
                }
            }
            textBox1.Text = message;


            // デバッグモード時（インターネット接続無しの時）
            if (appSetting.DebugMode == true)
            {
                // The single tick disables the timer, so the handler runs only once.
                timer1.Enabled = true;
            }
        }

        // 「戻る」ボタン
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            // デバッグモード時（インターネット接続無しの時）
            if (appSetting.DebugMode == true)
            {
                // 処理を終わる 
                CloseForm();
                // Stops here so debug mode does not call SetNextScreen.
                return;
            }

            //「新規ナビ追加登録 : 会員認証」へ遷移
            SetNextScreen("S300");
        }

        // タイマー処理
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // メッセージ編集
            textBox1.Text = "複数回ログインができなかったため、アカウントがロック" + "\r\n" +
                            "状態になっています。" + "\r\n" +
                            "" + "\r\n" +
                            "しばらくしてからログインしてください。" + "\r\n" +
                            "" + "\r\n" +
                            "メッセージコード：S307 ( N9206 )"; 

            // タイマー停止
            timer1.Enabled = false;
        }

        // フォームが表示される直前
        public override int Execute()
        {
            return 0;
        }
    }
}
