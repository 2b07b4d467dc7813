/*
 * Shows only a back button and prepares nothing, since Execute returns 0; a click closes the form
 * when the shared settings are in debug mode and otherwise asks for the screen named "PREV".
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S310 : プロキシ取得（画面遷移からは使われず、デバッグ起動からのみ開く）
    public partial class S310 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S310()
        {
            InitializeComponent();
            SetTitle(false, "プロキシ取得");
        }

        // 「戻る」ボタン
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
                return;
            }

            SetNextScreen("PREV");
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
