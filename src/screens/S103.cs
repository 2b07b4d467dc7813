/*
 * Shows a disk-space error with the free and required sizes in megabytes, and ends the program
 * from its single button. The message is built once in the constructor from the shared AppSetting
 * instance. In debug mode fixed sample figures replace the measured value, and the button only
 * closes the form instead of requesting the exit screen.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;

namespace MapUpdater.screens
{
    // S103.ハードディスクエラー
    public partial class S103 : FormButton1
    {
        /// <summary>アプリケーション設定</summary>
        private readonly AppSetting appSetting = AppSetting.Instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>Constructor</remarks>
        public S103()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");

            String msg = "";
            // Debug mode uses a fixed text and never reads HDAvailable.
            if (appSetting.DebugMode)
            {
                msg =
                    "パソコンのハードディスク容量が不足しています。" + Environment.NewLine +
                    "　【ハードディスクの空き容量：     85 Ｍバイト】" + Environment.NewLine +
                    "　【ハードディスクの必要量　：    100 Ｍバイト】" + Environment.NewLine + Environment.NewLine +
                    "不要なファイルを削除して空き容量を確保してください。" + Environment.NewLine + Environment.NewLine +
                    "メッセージコード：S103";
            }
            else
            {
                // HDAvailable is divided by 1024 twice and formatted with group separators after
                // six leading spaces, e.g. 89,128,960 becomes "      85".
                var wsdState = $"      {appSetting.HDAvailable / 1024 / 1024:#,0}";
                // Keeping the last six characters right-aligns the number in a six-wide field ("
                // 85"); a wider value such as "1,234,567" loses its leading characters and shows
                // as "34,567".
                var wsdStateVSize = wsdState.Substring(wsdState.Length - 6, 6);
                // The required size of 100 goes through the same padding and cut, giving "   100".
                var wsdState2 = $"      {100:#,0}";
                var wsdStateVSize2 = wsdState2.Substring(wsdState2.Length - 6, 6);
                msg =
                    "パソコンのハードディスク容量が不足しています。" + Environment.NewLine +
                    "　【ハードディスクの空き容量： " + wsdStateVSize + " Ｍバイト】" + Environment.NewLine +
                    "　【ハードディスクの必要量　： " + wsdStateVSize2 + " Ｍバイト】" + Environment.NewLine + Environment.NewLine +
                    "不要なファイルを削除して空き容量を確保してください。" + Environment.NewLine + Environment.NewLine +
                    "メッセージコード：S103";
            }
            textBox1.Text = msg;
        }

        private void ButtonLong1_Click(object sender, System.EventArgs e)
        {
            // In debug mode the button only closes this form; otherwise the screen flow moves to
            // "EXIT".
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }
            SetNextScreen("EXIT");
        }

        /// <summary>
        /// 画面に表示が成功
        /// </summary>
        /// <returns>-1 : 設定出来ない</returns>
        /// <returns>0  : 始める</returns>
        public override int Execute()
        {
            // Always reports success, since all content is already set in the constructor.
            return 0;
        }
    }
}
