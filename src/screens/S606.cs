/*
 * Shows a read-only message with a back button. The constructor takes the text from the shared
 * message resource under key S60601, and falls back to the built-in text without a code when that
 * lookup fails. In debug mode it also starts a timer whose one tick replaces that text with the
 * built-in text plus a fixed code. The back button closes the form in debug mode and otherwise
 * requests screen S300.
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S606 : 認証エラー画面（完了通知で権利が別の登録メールアドレスに移っている）
    public partial class S606 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;

        // コンストラクタ
        public S606()
        {
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集（S304 と同じ文面）
            string message = "";
            if (!appSetting._GetMessageRes.GetMessage("S60601", ref message))
            {
                // A failed lookup leaves any pending ErrorCode set, because only the other branch
                // clears it.
                message = MakeMessage("");
            }
            else
            {
                // The pending code is shown only with stored text, then emptied.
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
                // The designer sets a 5000 ms interval, so about five seconds after construction
                // the tick overwrites the text set above.
                timer1.Enabled = true;
            }
        }

        // 組み込みメッセージ
        private string MakeMessage(string code)
        {
            return "お客様のナビゲーションは無償地図更新サービスの権利" + "\r\n" +
                   "を別の登録メールアドレスに登録変更済みです。" + "\r\n" +
                   "" + "\r\n" +
                   "会員認証画面に戻って、別の登録メールアドレス・パス" + "\r\n" +
                   "ワードを入力してください。" + "\r\n" +
                   "" + "\r\n" +
                   "メッセージコード：S606" + code;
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

            //「会員認証」へ遷移
            SetNextScreen("S300");
        }

        // タイマー処理
        private void Timer1_Tick(object sender, EventArgs e)
        {
            textBox1.Text = MakeMessage(" ( e0119103 )");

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
