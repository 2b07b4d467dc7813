/*
 * Confirms the proxy values entered on S231 and tests them. The constructor lists them using
 * MakeProxyText. The next button applies them through UpdateProxyInfo, and CheckProxy then sends
 * up to three GetDefine requests; the result picks S234 after ClearProxyInfo, or S233 after
 * RestoreProxyInfo. The back button returns to S231, and in debug mode both buttons only close the
 * form.
 */
using MapUpdater.common;
using MapUpdater.forms;
using MapUpdater.dto;
using System;
using System.Windows.Forms;
using System.Xml;

namespace MapUpdater.screens
{
    public partial class S232 : FormButton1
    {
        readonly AppSetting appSetting = AppSetting.Instance;

        public S232()
        {
            InitializeComponent();
            SetTitle(false, "プロキシ設定");

            // In debug mode LoadProxyInfoToS231 runs first, since the text built on the next step
            // reads only the S231* values.
            if (appSetting.DebugMode)
            {
                appSetting.LoadProxyInfoToS231();
            }

            textBox1.Text = "以下の設定情報をシステムに登録します。" + "\r\n" + MakeProxyText();
        }

        /// <summary>
        /// S231 の入力内容（S231*）を一覧にした文字列. 現在の設定を表示する S230 も使う.
        /// </summary>
        internal static string MakeProxyText()
        {
            AppSetting appSetting = AppSetting.Instance;
            string strText = "";
            strText += "\r\n" + "プロキシ設定：";
            if (appSetting.S231ProxyExistence)
            {
                strText += "有り";
            }
            else
            {
                strText += "無し";
            }
            // The address and port labels are always written, but their values only when a proxy
            // is set, so with no proxy these lines end at the colon.
            strText += "\r\n" + "　　　　アドレス　　：";
            if (appSetting.S231ProxyExistence)
            {
                strText += appSetting.S231ProxyURL;
            }
            strText += "\r\n" + "　　　　ポート番号　：";
            if (appSetting.S231ProxyExistence)
            {
                strText += appSetting.S231ProxyPort;
            }
            strText += "\r\n" + "\r\n" + "ユーザー認証：";
            // User authentication counts only when a proxy is set as well: proxy off with user on
            // still prints 無し and leaves the ID and password lines blank.
            if (appSetting.S231ProxyExistence && appSetting.S231UserExistence)
            {
                strText += "有り";
            }
            else
            {
                strText += "無し";
            }
            strText += "\r\n" + "　　　　ユーザーＩＤ：";
            if (appSetting.S231ProxyExistence && appSetting.S231UserExistence)
            {
                strText += appSetting.S231UserId;
            }
            strText += "\r\n" + "　　　　パスワード　：";
            if (appSetting.S231ProxyExistence && appSetting.S231UserExistence)
            {
                // The password itself never enters the text; only a fixed placeholder shows that
                // one is set.
                strText += "（非表示とします）";
            }

            return strText;
        }

        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            // Debug mode closes the form without moving to another screen.
            if (appSetting.DebugMode)
            {
                this.CloseForm();
                return;
            }

            SetNextScreen("S231");
        }

        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                this.CloseForm();
                return;
            }

            // The entered values are applied before CheckProxy, so the test request is made after
            // the update; the check's outcome then decides which cleanup call runs.
            appSetting.UpdateProxyInfo(appSetting.S231ProxyExistence, appSetting.S231ProxyURL, appSetting.S231ProxyPort, appSetting.S231UserExistence, appSetting.S231UserId, appSetting.S231UserPass);

            if (CheckProxy())
            {
                // On success ClearProxyInfo runs and S234 follows; on failure RestoreProxyInfo
                // runs before S233, the failure screen.
                appSetting.ClearProxyInfo();
                SetNextScreen("S234");
            }
            else
            {
                appSetting.RestoreProxyInfo();
                SetNextScreen("S233");
            }
        }

        private bool CheckProxy()
        {
            bool retVal = false;

            // Up to three attempts; the first whose reply code starts with e01 and is longer than
            // three characters (e01xx passes, e01 alone does not) ends the check. Other replies and
            // any exception just move on to the next attempt.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    GetDefineReq dtGetDefineReq = new GetDefineReq();
                    GetDefineRes dtGetDefineRes = new GetDefineRes();

                    dtGetDefineReq.Version = "1";
                    dtGetDefineReq.ClientType = appSetting.ClientType;

                    String body = dtGetDefineReq.MakeRequestJson();
                    // Each attempt POSTs the request JSON to ServerURL with 2000 as the last
                    // argument of DoRequest, and the reply is turned into XML under the name
                    // GetDefine for ReadXml.
                    String result = JsonUtil.JsonToXml(HttpUtil.DoRequest(appSetting.ServerURL, body, "application/json; Charset=UTF-8", "POST", 2000), "GetDefine");

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(result);
                    dtGetDefineRes.ReadXml(doc);

                    // A null Status or ReturnCode throws here and, like a failed request, uses up
                    // one attempt.
                    if (dtGetDefineRes.Status.ReturnCode.Length > 3 && dtGetDefineRes.Status.ReturnCode.Substring(0, 3) == "e01")
                    {
                        retVal = true;
                        break;
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }

            return retVal;
        }

        public override int Execute()
        {
            // No work happens here; the screen acts only through its button handlers.
            return 0;
        }
    }
}
