/*
 * Shows the login-failure notice. The text is stored message S30101 with any pending ErrorCode
 * appended and then cleared, or MakeMessage's built-in text when none is stored. 戻る returns to
 * S300. In DebugMode it closes the form instead, and a 5-second timer swaps in two sample messages
 * with codes, so the code suffix can be seen without a server.
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S301 : ログイン失敗（メールアドレス・パスワード誤り）
    public partial class S301 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;

        // デバッグ用タイマーの回数
        private int count = 0;

        // コンストラクタ
        public S301()
        {
            InitializeComponent();

            // 画面タイトル
            SetTitle(true, "ご確認ください");

            // メッセージ編集
            string message = "";
            // The built-in text is used only when no message is stored under "S30101".
            if (!appSetting._GetMessageRes.GetMessage("S30101", ref message))
            {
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
                // The timer starts only in DebugMode, so in normal use the message never changes
                // after the constructor.
                timer1.Enabled = true;
            }
        }

        // 組み込みメッセージ
        private string MakeMessage(string code)
        {
            // code is appended directly after "S301", so callers pass their own spacing and
            // parentheses, e.g. " ( N9201 )" gives "メッセージコード：S301 ( N9201 )"; an empty code leaves
            // just "S301".
            return "ログインできませんでした。" + "\r\n" +
                   "" + "\r\n" +
                   "登録メールアドレスまたはパスワードが正しくありません。" + "\r\n" +
                   "会員認証画面に戻って、入力内容を確認してください。" + "\r\n" +
                   "" + "\r\n" +
                   "メッセージコード：S301" + code;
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
            // count rises once per tick, every 5 seconds.
            count++;

            // The first tick (5 s) shows one sample code.
            if (count == 1)
            {
                textBox1.Text = MakeMessage(" ( N9201 )");
            }

            if (count == 2)
            {
                // The second tick (10 s) shows the other sample code and disables the timer, so no
                // third tick occurs.
                textBox1.Text = MakeMessage(" ( N9209 )");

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
