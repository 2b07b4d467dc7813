/*
 * Shows a notice whose text comes from the message resource under key S30301, falling back to
 * built-in text when the lookup fails. Its one button moves to screen S300 or, in debug mode, just
 * closes the form. Any pending error code in the shared AppSetting is appended to looked-up text
 * and then cleared. In debug mode a timer swaps in two fixed message codes, one every 5 seconds,
 * and then stops.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S303 : ナビ情報なし
    public partial class S303 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;
        /// <summary>
        /// Timer tick count; it stays at 2 once the timer is stopped.
        /// </summary>
        int count = 0;

        // コンストラクタ
        public S303()
        {
            // Creates textBox1 and timer1, so it must come before the code that sets them.
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集
            string message = "";
            // A false return means there is no text for the key, so the fallback below is used and
            // no error code is added.
            if (!appSetting._GetMessageRes.GetMessage("S30301", ref message))
            {
                message = "お客様のナビゲーションが登録されていません。" + "\r\n" +
                          "" + "\r\n" +
                          "ナビゲーション登録がお済みでないお客様は、「新規ナビ" + "\r\n" +
                          "追加登録」ボタンを押してナビゲーションを追加登録して" + "\r\n" +
                          "ください（登録画面を表示します）。" + "\r\n" +
                          "" + "\r\n" +
                          "メッセージコード：S303";
            }
            else
            {
                // ErrorCode "X1" turns "text" into "text ( X1 )". Emptying it afterwards keeps the
                // code from showing twice.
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
                return;
            }

            //「新規ナビ追加登録 : 会員認証」へ遷移
            SetNextScreen("S300");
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
                                "ナビゲーション登録がお済みでないお客様は、「新規ナビ" + "\r\n" +
                                "追加登録」ボタンを押してナビゲーションを追加登録して" + "\r\n" +
                                "ください（登録画面を表示します）。" + "\r\n" +
                                "" + "\r\n" +
                                "メッセージコード：S303 ( e0119108 )";

            }

            // This is the second tick, about 10 s after construction, and the last one, since the
            // timer is disabled here.
            if (count == 2)
            {
                // メッセージ編集
                textBox1.Text = "お客様のナビゲーションが登録されていません。" + "\r\n" +
                                "" + "\r\n" +
                                "ナビゲーション登録がお済みでないお客様は、「新規ナビ" + "\r\n" +
                                "追加登録」ボタンを押してナビゲーションを追加登録して" + "\r\n" +
                                "ください（登録画面を表示します）。" + "\r\n" +
                                "" + "\r\n" +
                                "メッセージコード：S303 ( N9102 )";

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
