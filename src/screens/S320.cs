/*
 * A screen with one back button and no work in Execute, which returns 0; the button closes the
 * form while the shared settings report debug mode, and otherwise requests the screen named
 * "PREV".
 */
using MapUpdater.common;
using MapUpdater.forms;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    // S320 : 戻り値判定（画面遷移からは使われず、デバッグ起動からのみ開く）
    public partial class S320 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        public S320()
        {
            InitializeComponent();
            SetTitle(false, "戻り値判定");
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
