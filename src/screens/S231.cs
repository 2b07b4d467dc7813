/*
 * Lets the user edit proxy settings. The constructor fills the two check boxes and four text boxes
 * from the S231* fields of the shared AppSetting instance, and 次へ writes all six values back
 * before moving to S232, which reads what was typed here. 戻る moves to S230 without saving, so
 * edits made on this visit are dropped. In DebugMode both buttons only close the form.
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S231 : プロキシ設定の入力. 入力値は S231* に置き、S232 が確認・接続テスト・登録を行う.
    public partial class S231 : FormButton1
    {
        readonly AppSetting appSetting = AppSetting.Instance;

        public S231()
        {
            InitializeComponent();
            SetTitle(false, "プロキシ設定");

            // After S233 the rejected values are still in S231*, so they can be corrected here.
            checkBox1.Checked = appSetting.S231ProxyExistence;
            textBox1.Text = appSetting.S231ProxyURL;
            textBox2.Text = appSetting.S231ProxyPort;
            checkBox2.Checked = appSetting.S231UserExistence;
            textBox3.Text = appSetting.S231UserId;
            textBox4.Text = appSetting.S231UserPass;
        }

        // 「戻る」ボタン
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // In DebugMode the form closes before any screen is chosen.
            if (appSetting.DebugMode)
            {
                this.CloseForm();
                return;
            }

            SetNextScreen("S230");
        }

        // 「次へ」ボタン
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            // In DebugMode the form closes before anything is saved, so the S231* fields keep
            // their old values.
            if (appSetting.DebugMode)
            {
                this.CloseForm();
                return;
            }

            // All six values are stored even when a check box is cleared, so a URL or user typed
            // with the box off is still shown on the next visit.
            appSetting.S231ProxyExistence = checkBox1.Checked;
            appSetting.S231ProxyURL = textBox1.Text;
            appSetting.S231ProxyPort = textBox2.Text;
            appSetting.S231UserExistence = checkBox2.Checked;
            appSetting.S231UserId = textBox3.Text;
            appSetting.S231UserPass = textBox4.Text;

            SetNextScreen("S232");
        }

        /// <summary>
        /// Execute has nothing to run here and returns 0.
        /// </summary>
        public override int Execute()
        {
            return 0;
        }
    }
}
