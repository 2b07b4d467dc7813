/*
 * Shows a notice whose text comes from the message resource under key S30501, or from built-in
 * text when that lookup fails. Its one button moves to screen S200 or, in debug mode, closes the
 * form. A pending error code from the shared AppSetting is appended to looked-up text and then
 * cleared. In debug mode a timer shows two fixed message codes in turn, 5 seconds apart, then
 * stops.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S305 : ナビ登録情報異常
    public partial class S305 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;
        /// <summary>
        /// Ticks seen so far; Timer1_Tick compares this with 1 and 2.
        /// </summary>
        int count = 0;

        // コンストラクタ
        public S305()
        {
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集
            string message = "";
            // GetMessage writes through ref and returns false for a missing key, which selects the
            // fallback text.
            if (!appSetting._GetMessageRes.GetMessage("S30501", ref message))
            {
                message = "SD カードのナビゲーション情報に誤りがあります。" + "\r\n" +
                          "" + "\r\n" +
                          "ナビゲーションで更新用 SD を再作成し、もう一度お試し" + "\r\n" +
                          "ください。" + "\r\n" +
                          "" + "\r\n" +
                          "メッセージコード：S305";
            }
            else
            {
                if (appSetting.ErrorCode.Length > 0)
                {
                    message += " ( " + appSetting.ErrorCode + " )";
                    // Cleared after use so the same code is not appended again.
                    appSetting.ErrorCode = "";
                }
            }
            textBox1.Text = message;


            // デバッグモード時（インターネット接続無しの時）
            if (appSetting.DebugMode == true)
            {
                // Starts the 5000 ms timer set up in the designer.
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
                return;
            }

            //「地図更新 : ナビゲーション製品製造番号入力」へ遷移
            SetNextScreen("S200");
        }

        // タイマー処理
        private void Timer1_Tick(object sender, EventArgs e)
        {
            count++;

            // This is the first tick, about 5 s in; the timer keeps running for one more tick.
            if (count == 1)
            {
                // メッセージ編集
                textBox1.Text = "SD カードのナビゲーション情報に誤りがあります。" + "\r\n" +
                    "" + "\r\n" +
                    "ナビゲーションで更新用 SD を再作成し、もう一度お試し" + "\r\n" +
                    "ください。" + "\r\n" +
                    "" + "\r\n" +
                    "メッセージコード：S305 ( e0119001 )";

            }

            if (count == 2)
            {
                // メッセージ編集
                textBox1.Text = "SD カードのナビゲーション情報に誤りがあります。" + "\r\n" +
                    "" + "\r\n" +
                    "ナビゲーションで更新用 SD を再作成し、もう一度お試し" + "\r\n" +
                    "ください。" + "\r\n" +
                    "" + "\r\n" +
                    "メッセージコード：S305 ( Z9001 )";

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
