/*
 * Shows a notice whose text comes from the message resource under key S30601, or from built-in
 * text when the lookup fails. Its one button moves to screen S300 or, in debug mode, closes the
 * form. In debug mode the timer fires once after 5 seconds, swapping in a fixed message code and
 * stopping.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S306 : マイパスワード更新・要求
    public partial class S306 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;

        // コンストラクタ
        public S306()
        {
            // Must come before the writes to textBox1 and timer1 below.
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集
            string message = "";
            // A false return keeps the fallback text and skips the error-code suffix.
            if (!appSetting._GetMessageRes.GetMessage("S30601", ref message))
            {
                message = "一時パスワードが設定されています。" + "\r\n" +
                          "" + "\r\n" +
                          "パスワードの設定を行ってからログインしてください。" + "\r\n" +
                          "" + "\r\n" +
                          "メッセージコード：S306";
            }
            else
            {
                // ErrorCode "X1" yields "text ( X1 )". Clearing it stops the code from carrying
                // over.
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
                // Returning means debug mode never reaches SetNextScreen.
                return;
            }

            //「新規ナビ追加登録 : 会員認証」へ遷移
            SetNextScreen("S300");
        }

        // タイマー処理
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // メッセージ編集
            textBox1.Text = "一時パスワードが設定されています。" + "\r\n" +
                            "" + "\r\n" +
                            "パスワードの設定を行ってからログインしてください。" + "\r\n" +
                            "" + "\r\n" +
                            "メッセージコード：S306 ( N9202 )";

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
