/*
 * Shows the license-terms prompt for an application update. The constructor loads message S42001,
 * or the built-in agreement text, into the text box. Outside debug mode the back button moves to
 * S430 and the agree button to S500. In debug mode both buttons only close the form.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    public partial class S420 : FormButton1
    {
        readonly AppSetting appSetting = AppSetting.Instance;

        public S420() 
        {
            InitializeComponent();

            {
                SetTitle(false, "アプリケーション更新版");

                string _msg = "";
                // On a false return the built-in text replaces whatever _msg holds.
                if (appSetting._GetMessageRes.GetMessage("S42001", ref _msg) == false) { 
                    _msg = 
                    "カーナビのアプリケーション更新版が見つかりました。\r\n" +
                    "このソフトウェアは、使用許諾条件の条項が適用されます。\r\n" +
                    "（使用許諾契約は「戻る」ボタンで確認できます）。\r\n" +
                    "\r\n" +
                    "このソフトウェアは、Lorvolin製カーナビ製品の所有者に\r\n" +
                    "対し、そのカーナビ製品の使用のためにのみ、提供されます。\r\n" +
                    "本ソフトウェアの他への使用は厳しく禁止されており、違反\r\n" +
                    "した場合は法的措置が執られることがあります。\r\n" +
                    "\r\n" +
                    "使用許諾条件に同意しますか？";
                }

                textBox1.Text = _msg;
            }

        }

        /// <summary>
        /// Back leads to S430, which fits the built-in text's note that the license terms can be
        /// read through the back button.
        /// </summary>
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
            }
            else
            {
                SetNextScreen("S430");
            }
        }

        /// <summary>
        /// Agreeing moves on to S500.
        /// </summary>
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                CloseForm();
            }
            else
            {
                SetNextScreen("S500");
            }
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
