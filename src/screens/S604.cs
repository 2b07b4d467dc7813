/*
 * Shows the SD card write error screen, with text from message resource "S60401" or built-in
 * fallback text when that lookup fails. Unlike the neighbouring error screens, it neither reads
 * nor clears the shared ErrorCode, and it has no debug timer. The left button moves to "S200" and
 * the right one, which is the AcceptButton, to "S600". DebugMode makes both buttons close the form
 * instead.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.Properties;
using System;

namespace MapUpdater.screens
{
    /// <summary>
    /// S604 書き込みエラー画面
    /// </summary>
    public partial class S604 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S604()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");

            string msg = "";
            // When GetMessage returns true its text is shown unchanged, with no error code
            // appended.
            if (appSetting._GetMessageRes.GetMessage("S60401", ref msg))
            {
                textBox1.Text = msg;
            }
            else
            {
                textBox1.Text = "SD カードへの書き込みが失敗しました。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "再試行ボタンを押してもう一度書き込みを行ってください。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "書き込みを行わずに地図更新アプリを終了した場合、ダウン" + DefineManager.CRLF
                                + "ロード済みの更新ファイルは再ダウンロードする必要があり" + DefineManager.CRLF
                                + "ます。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "メッセージコード：S604";
            }
        }

        /// <summary>
        /// 左ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // In DebugMode the handler closes the form and returns before SetNextScreen is
            // reached.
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
            // Same DebugMode shortcut as the left button; otherwise the retry target is "S600".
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

    }
}
