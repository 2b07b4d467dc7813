/*
 * Shows a read-only message with a back button. The constructor reads the text from the shared
 * message resource under key S60701, and uses the built-in text with no code appended when that
 * lookup fails. In debug mode a timer also starts, and its one tick swaps in the built-in text
 * with a fixed code and then stops itself. The back button closes the form in debug mode and
 * otherwise requests screen S300.
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S607 : ナビ未登録画面（完了通知で契約期間が終了している）
    public partial class S607 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;

        // コンストラクタ
        public S607()
        {
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集（S303 と同じ文面）
            string message = "";
            if (!appSetting._GetMessageRes.GetMessage("S60701", ref message))
            {
                // A failed lookup leaves any pending ErrorCode in place, since only the other
                // branch clears it.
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
                // With the designer's 5000 ms interval, the text set above is replaced about five
                // seconds after construction.
                timer1.Enabled = true;
            }
        }

        // 組み込みメッセージ
        private string MakeMessage(string code)
        {
            return "お客様のナビゲーションが登録されていません。" + "\r\n" +
                   "" + "\r\n" +
                   "ナビゲーション登録がお済みでないお客様は、「新規ナビ" + "\r\n" +
                   "追加登録」ボタンを押してナビゲーションを追加登録して" + "\r\n" +
                   "ください（登録画面を表示します）。" + "\r\n" +
                   "" + "\r\n" +
                   "メッセージコード：S607" + code;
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
            textBox1.Text = MakeMessage(" ( e0119108 )");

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
