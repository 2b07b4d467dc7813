/*
 * Shows a notice whose text comes from the message resource under key S30201, or from built-in
 * text if that lookup fails, plus one button that moves to screen S200 or, in debug mode, closes
 * the form. In debug mode a 5-second timer swaps in two fixed message codes, one per tick, then
 * stops.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S302 : 登録情報なし
    public partial class S302 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;
        /// <summary>
        /// Counts timer ticks; only the values 1 and 2 change the text.
        /// </summary>
        int count = 0;

        // コンストラクタ
        public S302()
        {
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集
            string message = "";
            // GetMessage returns false when it has no text for the key, leaving the fallback below
            // in use.
            if (!appSetting._GetMessageRes.GetMessage("S30201", ref message))
            {
                message = "お客様のナビゲーションが登録されていません。" + "\r\n" +
                          "" + "\r\n" +
                          "お買い上げの販売店又はエグザンプル株式会社　お客様" + "\r\n" +
                          "ご相談センターにお問い合わせください。" + "\r\n" +
                          "" + "\r\n" +
                          "メッセージコード：S302";
            }
            else
            {
                // Only looked-up text gets the code: ErrorCode "X1" turns "text" into "text ( X1
                // )". The code is then emptied so it is shown once.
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

        // 「ホームに戻る」ボタン
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            // デバッグモード時（インターネット接続無しの時）
            if (appSetting.DebugMode == true)
            {
                // 処理を終わる 
                CloseForm();
                // Returning skips SetNextScreen, so in debug mode the button only closes the form.
                return;
            }

            //「地図更新 : ナビゲーション製品製造番号入力」へ遷移
            SetNextScreen("S200");
        }

        // タイマー処理
        private void Timer1_Tick(object sender, EventArgs e)
        {
            count++;

            if (count == 1)
            {
                // メッセージ編集
                textBox1.Text = "お客様のナビゲーションが登録されていません。" + "\r\n" +
                    "" + "\r\n" +
                    "お買い上げの販売店又はエグザンプル株式会社　お客様" + "\r\n" +
                    "ご相談センターにお問い合わせください。" + "\r\n" +
                    "" + "\r\n" +
                    "メッセージコード：S302 ( e0119020 )";

            }

            // This is the second tick, about 10 s in. Disabling the timer here keeps count from
            // passing 2.
            if (count == 2)
            {
                // メッセージ編集
                textBox1.Text = "お客様のナビゲーションが登録されていません。" + "\r\n" +
                    "" + "\r\n" +
                    "お買い上げの販売店又はエグザンプル株式会社　お客様" + "\r\n" +
                    "ご相談センターにお問い合わせください。" + "\r\n" +
                    "" + "\r\n" +
                    "メッセージコード：S302 ( N9101 )";

                // タイマー停止
                timer1.Enabled = false;
            }
        }

        // フォームが表示される直前
        public override int Execute()
        {
            return 0;
        }
    }
}
