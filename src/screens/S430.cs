/*
 * Shows text that must be scrolled to its end before the user can go on. The constructor puts
 * appUpdater's Message, or an error line when it is empty, into the text box and starts a 500 ms
 * timer. Each tick checks whether the vertical scroll bar has reached its end. Once it has, the
 * tick enables the Next button and stops the timer. Back goes to S400 and Next to S420, and in
 * debug mode both buttons close the form.
 */
using System;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    public partial class S430 : FormButton1
    {

        readonly AppSetting appSetting = AppSetting.Instance;

        public S430()
        {
            InitializeComponent();

            {
                SetTitle(false, "必ずお読みください");

                string _msg = "";
                if (appSetting.appUpdater.Message.Length > 0)
                {
                    _msg = appSetting.appUpdater.Message;
                }
                else
                {
                    _msg = "XML ファイルが読み込めませんでした。";
                }
                textBox1.Text = _msg;

                // Next starts disabled in the designer, and only this timer's tick enables it.
                timer1.Enabled = true;
            }

        }

        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // The timer is stopped before leaving so it no longer polls the text box.
            timer1.Enabled = false;
            if (appSetting.DebugMode)
            {
                CloseForm();
            }
            else
            {
                SetNextScreen("S400");
            }
        }

        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (appSetting.DebugMode)
            {
                CloseForm();
            }
            else
            {
                SetNextScreen("S420");
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            if(WinAPI.IsScrollBarEnd(textBox1.Handle, WinAPI.ScrollBarKind.Vertical))
            {
                buttonMiddle2.Enabled = true;
                timer1.Enabled = false;
            }
        }

        public override int Execute()
        {
            return 0;
        }
    }
}
