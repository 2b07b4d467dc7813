/*
 * Asks whether to use the full-update right. The constructor loads message S41001, or built-in
 * text, into the text box. Both buttons close the form, and the choice is recorded only in the
 * public nextScreen field.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    public partial class S410 : FormButton1
    {
        /// <summary>
        /// Stays "INIT" unless the back button is pressed outside debug mode, which sets it to
        /// "EXIT". The proceed button never changes it.
        /// </summary>
        public string nextScreen = "INIT";
        
        readonly AppSetting appSetting = AppSetting.Instance;

        public S410()
        {
            InitializeComponent();

            {
                SetTitle(false, "全更新権利行使");

                string _msg = "";
                if (appSetting._GetMessageRes.GetMessage("S41001", ref _msg) == false)
                {
                    _msg =
                    "全更新権利を行使して更新ファイルをダウンロードできます。\r\n" +
                    "\r\n" +
                    "全更新権利は有効期限内にご利用可能です。権利を行使する\r\n" +
                    "ボタンでダウンロードを始めます。\r\n" +
                    "\r\n" +
                    "権利を行使しない場合は戻るボタンを押下してください。";
                }

                textBox1.Text = _msg;
            }

        }

        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // In debug mode the back button leaves nextScreen as "INIT", so its result matches the
            // proceed button's.
            if (appSetting.DebugMode == false)
            {
                nextScreen = "EXIT";
            }
            CloseForm();
        }

        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
