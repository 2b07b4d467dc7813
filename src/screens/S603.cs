/*
 * Shows a server query error screen. Its text comes from message resource "S60301", with any
 * pending ErrorCode appended in parentheses and then cleared. When that lookup fails, built-in
 * fallback text is used instead. In DebugMode a timer with a 5000 ms interval is enabled; its
 * handler overwrites the text once with a fixed sample and stops itself. The left button moves to
 * "S200" and the right one, also the AcceptButton, to "S600"; both simply close the form when
 * DebugMode is set.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.Properties;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    /// <summary>
    /// S603 API通信エラー画面
    /// </summary>
    public partial class S603 : FormButton1
    {
        /// <summary>
        /// Shared settings; ErrorCode is consumed here and DebugMode switches on the test
        /// behaviour.
        /// </summary>
        private readonly AppSetting appSetting = AppSetting.Instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S603()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");

            string msg = "";
            if (appSetting._GetMessageRes.GetMessage("S60301", ref msg))
            {
                if (appSetting.ErrorCode.Length > 0)
                {
                    msg += " ( " + appSetting.ErrorCode + " )";
                    // Clearing it means the code is shown on this screen only; a later reader gets
                    // an empty string.
                    appSetting.ErrorCode = "";
                }
                textBox1.Text = msg;
            }
            else
            {
                textBox1.Text = "サーバへの問い合わせでエラーが発生しました。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "時間をあけてからもう一度お試しください。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "通信を行わずに地図更新アプリを終了した場合、ダウン" + DefineManager.CRLF
                                + "ロード済みの更新ファイルは再ダウンロードする必要が" + DefineManager.CRLF
                                + "あります。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "メッセージコード：S603";
            }

            //TEST
            if (appSetting.DebugMode)
            {
                // The designer leaves the timer disabled, so Timer1_Tick runs only when this line
                // enables it.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 左ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            // S200へ遷移
            SetNextScreen("S200");
        }

        /// <summary>
        /// 右ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            // S600へ遷移
            SetNextScreen("S600");
        }

        /// <summary>
        /// バッチ実行ロジック
        /// </summary>
        /// <returns></returns>
        public override int Execute()
        {
            // Returns 0 without doing any work.
            return 0;
        }

        //TEST
        private void Timer1_Tick(object sender, EventArgs e)
        {
            textBox1.Text = "サーバへの問い合わせでエラーが発生しました。" + DefineManager.CRLF
                            + DefineManager.CRLF
                            + "時間をあけてからもう一度お試しください。" + DefineManager.CRLF
                            + DefineManager.CRLF
                            + "通信を行わずに地図更新アプリを終了した場合、ダウン" + DefineManager.CRLF
                            + "ロード済みの更新ファイルは再ダウンロードする必要が" + DefineManager.CRLF
                            + "あります。" + DefineManager.CRLF
                            + DefineManager.CRLF
                            + "メッセージコード：S603 ( e0118009 )";
            // Stopping the timer from its own tick limits the sample text to a single replacement.
            timer1.Enabled = false;
        }
    }
}
