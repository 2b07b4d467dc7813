/*
 * Shows an SD card format notice. The constructor puts message S40201, or built-in text when the
 * lookup fails, into the read-only text box. The one button closes the form in debug mode and
 * otherwise moves to screen S200.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    public partial class S402 : FormButton1
    {
        readonly AppSetting appSetting = AppSetting.Instance;

        public S402()
        {
            InitializeComponent();

            {
                SetTitle(true, "ご確認ください");

                string _msg = "";
                // No placeholders are replaced here, so a found message is shown exactly as the
                // resource returns it.
                if (appSetting._GetMessageRes.GetMessage("S40201", ref _msg) == false)
                {
                    _msg =
                    "SD カードのフォーマットエラーです。\r\n" +
                    "\r\n" +
                    "更新ファイルにはサイズの大きなファイルが含まれるため\r\n" +
                    "exFAT フォーマットが必要です。\r\n" +
                    "\r\n" +
                    "メッセージコード：S402";
                }

                textBox1.Text = _msg;
            }

        }

        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
            }
            else
            {
                SetNextScreen("S200");
            }
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
