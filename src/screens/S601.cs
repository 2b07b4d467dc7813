/*
 * Shows the API communication error screen. The constructor fills a read-only text box from the
 * message resource keyed "S60101", or from built-in fallback text when that lookup does not
 * succeed. Any pending ErrorCode on the shared settings is appended in parentheses and then reset
 * to empty. The left button navigates to "S200". The right button navigates to "S600" and is also
 * the form's AcceptButton, so Enter triggers it. In DebugMode both buttons just close the form
 * instead.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.Properties;
using System;

namespace MapUpdater.screens
{
    /// <summary>
    /// S601 API通信エラー画面
    /// </summary>
    public partial class S601 : FormButton1
    {
        /// <summary>
        /// The shared settings object; this screen reads its ErrorCode and DebugMode and clears
        /// ErrorCode.
        /// </summary>
        private readonly AppSetting appSetting = AppSetting.Instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S601()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");

            string msg = "";
            // msg holds usable text only when GetMessage returns true; otherwise the else branch
            // supplies the whole message.
            if(appSetting._GetMessageRes.GetMessage("S60101", ref msg))
            {
                if (appSetting.ErrorCode.Length > 0)
                {
                    msg += " ( " + appSetting.ErrorCode + " )";
                    // Reset after use, so a later reader of ErrorCode gets an empty string; with a
                    // code of "X1" the text ends in " ( X1 )".
                    appSetting.ErrorCode = "";
                }
                textBox1.Text = msg;
            }
            else
            {
                textBox1.Text = "通信に失敗しました。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "パソコンがインターネットに接続しているかを確認して" + DefineManager.CRLF
                                + "ください。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "通信を行わずに地図更新アプリを終了した場合、ダウン" + DefineManager.CRLF
                                + "ロード済みの更新ファイルは再ダウンロードする必要が" + DefineManager.CRLF
                                + "あります。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "メッセージコード：S601";
            }
        }

        /// <summary>
        /// 左ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // In DebugMode the form closes and returns before SetNextScreen, so no next screen is
            // chosen.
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
            return 0;
        }

    }
}
