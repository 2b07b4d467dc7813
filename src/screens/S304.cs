/*
 * Shows a notice whose text comes from the message resource under key S30401, or from built-in
 * text when the lookup fails. Its one button moves to screen S300 or, in debug mode, closes the
 * form. In debug mode a timer fires once, 5 seconds in, swapping in one fixed message code and
 * then disabling itself.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S304 : 登録メールアドレス変更
    public partial class S304 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;

        // コンストラクタ
        public S304()
        {
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集
            string message = "";
            // On a false return the fallback text is used and no error code is appended.
            if (!appSetting._GetMessageRes.GetMessage("S30401", ref message))
            {
                message = "お客様のナビゲーションは無償地図更新サービスの権利" + "\r\n" +
                          "を別の登録メールアドレスに登録変更済みです。" + "\r\n" +
                          "" + "\r\n" +
                          "会員認証画面に戻って、別の登録メールアドレス・パス" + "\r\n" +
                          "ワードを入力してください。" + "\r\n" +
                          "" + "\r\n" +
                          "メッセージコード：S304";
            }
            else
            {
                // A pending code is appended as " ( code )" and then cleared, so it is shown once.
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
                // With the designer's 5000 ms interval, the single tick comes about 5 s after
                // construction.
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
                // Returning keeps debug mode from calling SetNextScreen.
                return;
            }

            //「新規ナビ追加登録 : 会員認証」へ遷移
            SetNextScreen("S300");
        }

        // タイマー処理
        private void Timer1_Tick(object sender, EventArgs e)
        {
                // メッセージ編集
                textBox1.Text = "お客様のナビゲーションは無償地図更新サービスの権利" + "\r\n" +
                                "を別の登録メールアドレスに登録変更済みです。" + "\r\n" +
                                "" + "\r\n" +
                                "会員認証画面に戻って、別の登録メールアドレス・パス" + "\r\n" +
                                "ワードを入力してください。" + "\r\n" +
                                "" + "\r\n" +
                                "メッセージコード：S304 ( e0119103 )";

                // タイマー停止
                timer1.Enabled = false;
            }

        // フォームが表示される直前
        public override int Execute()
        {
            // Always returns 0; nothing is prepared before display.
            return 0;
        }
    }
}
