/*
 * Shows the service-stop screen. The constructor needs both message resources "S60201" and
 * "S60202" to load. It uses the first, with its __RESTARTTIME__ placeholder filled from the shared
 * RestartTime, when that value is exactly 12 characters, and the second otherwise. A pending
 * ErrorCode is appended and cleared as on the other error screens, and a failed lookup falls back
 * to built-in text. In DebugMode a 5000 ms timer starts, and its single tick swaps in a fixed
 * sample text. The left button goes to "S200" and the right one (the AcceptButton) to "S600"; in
 * DebugMode both close the form.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.Properties;
using System;
using System.Windows.Forms;

namespace MapUpdater.screens
{
    /// <summary>
    /// S602 通信量制限画面
    /// </summary>
    public partial class S602 : FormButton1
    {
        private readonly AppSetting appSetting = AppSetting.Instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S602()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");

            string msg = "";
            string msg01 = "";
            string msg02 = "";
            string str = "";

            // && short-circuits, so "S60202" is not looked up when "S60201" fails, and either
            // failure leads to the fallback text.
            if (appSetting._GetMessageRes.GetMessage("S60201", ref msg01) 
                && appSetting._GetMessageRes.GetMessage("S60202", ref msg02))
            {
                if(appSetting.RestartTime.Length == 12)
                {
                    // Splits the 12 characters as 4-2-2-2-2; for example "123456789012" becomes
                    // "1234年56月78日 90:12".
                    str = appSetting.RestartTime.Substring(0, 4) + "年"
                                + appSetting.RestartTime.Substring(4, 2) + "月"
                                + appSetting.RestartTime.Substring(6, 2) + "日 "
                                + appSetting.RestartTime.Substring(8, 2) + ":"
                                + appSetting.RestartTime.Substring(10, 2);

                    msg = msg01.Replace("__RESTARTTIME__", str);
                    // Cleared only on this branch; a RestartTime of any other length, including
                    // empty, is left unchanged.
                    appSetting.RestartTime = "";
                }
                else
                {
                    msg = msg02;
                }
                if (appSetting.ErrorCode.Length > 0)
                {
                    msg += " ( " + appSetting.ErrorCode + " )";
                    appSetting.ErrorCode = "";
                }
                textBox1.Text = msg;
            }
            else
            {
                textBox1.Text = "現在、サービスを停止しております。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "再開日時は 2021年06月30日 12:30 を予定しております。" + DefineManager.CRLF                                
                                + DefineManager.CRLF
                                + "ご迷惑をおかけしますが再開後にご利用ください。" + DefineManager.CRLF
                                + DefineManager.CRLF
                                + "メッセージコード：S602 ( e0118001 )";
            }

            //TEST
            if (appSetting.DebugMode)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 左ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // DebugMode closes the form instead of navigating.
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
            return 0;
        }

        //TEST
        private void Timer1_Tick(object sender, EventArgs e)
        {
            textBox1.Text = "現在、サービスを停止しております。" + DefineManager.CRLF
                            + DefineManager.CRLF
                            + "ご迷惑をおかけしますが再開後にご利用ください。" + DefineManager.CRLF
                            + DefineManager.CRLF
                            + "メッセージコード：S602 ( N8001 )";
            // Disabling the timer inside its own handler makes it fire only once.
            timer1.Enabled = false;
        }

    }
}
