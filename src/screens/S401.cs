/*
 * Shows an SD card free-space notice and returns to S200. The constructor fills the read-only text
 * box with message S40101 from the shared settings' message resource, putting the card's available
 * and required sizes, in MiB, into that text. The single button closes the form in debug mode and
 * otherwise moves to screen S200.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    public partial class S401 : FormButton1
    {
        readonly AppSetting appSetting = AppSetting.Instance;

        public S401()
        {
            InitializeComponent();

            {
                SetTitle(true, "ご確認ください");

                string _msg = "";
                // When the lookup fails, the built-in text is shown unchanged. Only a message that
                // is found has its __AVAILABLE__ and __NECESSARY__ placeholders replaced.
                if (appSetting._GetMessageRes.GetMessage("S40101", ref _msg) == false)
                {
                    _msg =
                    "SD カードの空き容量が不足しています。\r\n" +
                    "　【 SD カード空き容量：  8,901 Ｍバイト】\r\n" +
                    "　【 SD カード必要量　： 12,345 Ｍバイト】\r\n" +
                    "\r\n" +
                    "不要なファイルを削除してください。\r\n" +
                    "\r\n" +
                    "メッセージコード：S401";
                }
                else
                {
                    string _padded = "      " + string.Format("{0:#,0}", (appSetting.SDAvailable / 1024 / 1024));
                    // Right-aligns the size in six characters. For example, 8,901 MiB formats as
                    // "8,901", is padded to "      8,901" and cut to " 8,901". A formatted value
                    // longer than six characters keeps only its last six.
                    string _sizeText = _padded.Substring(_padded.Length - 6, 6);
                    _msg = _msg.Replace("__AVAILABLE__", _sizeText);

                    _padded = "      " + string.Format("{0:#,0}", (appSetting.SDNecessary / 1024 / 1024));
                    _sizeText = _padded.Substring(_padded.Length - 6, 6);
                    _msg = _msg.Replace("__NECESSARY__", _sizeText);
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
