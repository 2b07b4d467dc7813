/*
 * Runs the startup checks behind the launch screen and picks the next screen. The constructor
 * shows the title, guidance text and a version label, or routes straight to S102 when AppSetting
 * is not initialized. Execute then checks the GUID, the client type, a leftover installer file and
 * free disk space. It then issues three POST requests in a fixed order: GetDefine,
 * CheckApplication, GetMessage. The later requests take their URLs from the GetDefine response,
 * and all request and response objects live on the shared AppSetting singleton. Each request
 * helper returns "INIT" on success or a screen name, and Execute turns failures into a
 * MapUpdaterException whose screen name its catch passes to SetNextScreen.
 */
using MapUpdater.common;
using MapUpdater.define;
using MapUpdater.dto;
using MapUpdater.forms;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace MapUpdater.screens
{
    public partial class S100 : FormBase
    {
        /// <summary>
        /// Shared singleton that carries the request and response objects, ErrorCode and
        /// RestartTime between the methods of this form.
        /// </summary>
        private readonly AppSetting appSetting = AppSetting.Instance;
        /// <summary>
        /// Debug-mode tick counter: ticks at 0 and 1 advance the guidance text, and any later tick
        /// closes the form.
        /// </summary>
        private int count = 0;

        public S100()
        {
            InitializeComponent();

            this.panelTitle1.SetTitleString(false, "アプリ起動中");
            this.panelGuru1.SetInfomation("アプリ定義情報の取得中");
            
            if (appSetting.InitializeState)
            {
                string pMajor = Properties.Resources.VersionMajor;

                string pMinor = appSetting.MinorVersion;

                // MinorVersion must have at least eight characters or Substring throws in the
                // constructor; for example "12345678" shows as "1234/56/78版" on a second line,
                // indented with full-width spaces under the major version.
                this.label1.Text = "バージョン：" + pMajor + "\r\n　　　　　　" + pMinor.Substring(0, 4) + "/" + pMinor.Substring(4, 2) + "/" + pMinor.Substring(6, 2) + "版";

                if (appSetting.DebugMode)
                {
                    // In debug mode the 5000 ms timer steps the guidance text on its own and
                    // closes the form on the third tick, about 15 seconds in.
                    this.timer1.Enabled = true;
                }
            }
            else
            {
                SetNextScreen("S102");
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (appSetting.DebugMode)
            {
                if (count == 0)
                {
                    count++;
                    this.panelGuru1.SetInfomation("アプリバージョンの確認中");
                }
                else if (count == 1)
                {
                    count++;
                    this.panelGuru1.SetInfomation("メッセージ情報の取得中");
                }
                else
                {
                    // Stopping the timer before closing keeps a further tick from reaching
                    // CloseForm again.
                    this.timer1.Enabled = false;
                    CloseForm();
                }
            }
        }

        /// <summary>
        /// Always returns 0; the chosen screen is reported only through SetNextScreen, either on
        /// the success paths or in the catch blocks.
        /// </summary>
        public int Execute()
        {
            try
            {
                // AutoModeなどのファイルがコピーされるので、ここでスリープさせる
                Thread.Sleep(1000);

                // GUIDを取得する
                appSetting.GetGUID();
                // A missing GUID is handled like a broken installation and routed to S102.
                if (appSetting.GUID == null)
                {
                    throw new MapUpdaterException("S102");
                }

                // 標準：0，地上波：1，BS：2
                // ここではアップデートのみを扱う．recoverで4,recoverOnlyで5
                if (appSetting.ClientType != "4" && appSetting.ClientType != "5")
                {
                    // Any other value, including null, ends the check with S102.
                    throw new MapUpdaterException("S102");
                }

                // 変数初期化
                appSetting._GetDefineReq = new GetDefineReq();
                appSetting._GetDefineRes = new GetDefineRes();

                // インストールファイルがあれば削除する
                string pInstallerFile = appSetting.Installer;

                // A delete that fails, for example on a locked file, throws and is mapped to S102
                // by the general catch.
                string pInstallerPath = Path.Combine(appSetting.AppDataDirectory, pInstallerFile);
                if (File.Exists(pInstallerPath))
                {
                    File.Delete(pInstallerPath);
                }

                // Idle処理に時間がかかる場合があるので、メインスレッドが戻ってからチェックする
                var startupDrive = new DriveInfo(Application.StartupPath.Substring(0, 1));

                // The drive is the first character of StartupPath; a path that does not start with
                // a drive letter makes the DriveInfo constructor throw, and both that and a drive
                // that is not ready end in S102.
                if (startupDrive.IsReady == true)
                {
                    // 104,857,600 bytes.
                    long pMinimumFreeSpace = Define.DEFINE_FREESPACE;     // 100MB

                    // Both free-space figures must exceed the threshold, and the test is <=, so
                    // exactly 104,857,600 bytes still fails; AvailableFreeSpace honors per-user
                    // quotas and can be lower than TotalFreeSpace.
                    if (startupDrive.TotalFreeSpace <= pMinimumFreeSpace || startupDrive.AvailableFreeSpace <= pMinimumFreeSpace)
                    {
                        appSetting.HDAvailable = startupDrive.AvailableFreeSpace;

                        throw new MapUpdaterException("S103");
                    }
                }
                else
                {
                    throw new MapUpdaterException("S102");
                }

                // アプリ定義情報の取得
                Thread.Sleep(1000);

                // Anything other than "INIT" is a screen name; the server's return code is copied
                // to ErrorCode here because RequestGetDefine clears it when it starts.
                string pNextScreen = RequestGetDefine();

                if (pNextScreen != "INIT")
                {
                    appSetting.ErrorCode = appSetting._GetDefineRes.Status.ReturnCode;

                    throw new MapUpdaterException(pNextScreen);
                }

                // Control.Invoke runs ChangeMessage on the thread that owns the form and waits for
                // it, so Execute can be called from another thread.
                this.Invoke(new Action<int>(ChangeMessage), 0);

                // アプリバージョンの確認
                Thread.Sleep(1000);

                // Must follow RequestGetDefine, since it posts to Server.URL1 taken from that
                // response.
                pNextScreen = RequestCheckApplication();

                if (pNextScreen != "INIT")
                {
                    appSetting.ErrorCode = appSetting._CheckApplicationRes.Status.ReturnCode;

                    throw new MapUpdaterException(pNextScreen);
                }

                //アプリバージョンによって処理を変える
                string pMinVersion = Properties.Resources.VersionMajor + " " + appSetting.MinorVersion;
                // Compares "major minor" strings with culture-sensitive String.CompareTo, not
                // numerically; for example a server "3 00000002" against a local "3 00000001" is
                // greater and leads to S110, while an equal or lower string continues to the
                // message request.
                if ((appSetting._CheckApplicationRes.Result.VersionMajor + " " + appSetting._CheckApplicationRes.Result.VersionMinor).CompareTo(pMinVersion) > 0)
                {
                    //アプリケーションダウンロード
                    SetNextScreen("S110");   // 不正エラー(修復)画面
                }
                else
                {
                    this.Invoke(new Action<int>(ChangeMessage), 1);

                    // メッセージ情報の取得
                    Thread.Sleep(1000);

                    pNextScreen = RequestGetMessage();

                    if (pNextScreen != "INIT")
                    {
                        // When the message check fails, this is the e0119203 code written by
                        // RequestGetMessage, not the server's own code.
                        appSetting.ErrorCode = appSetting._GetMessageRes.Status.ReturnCode;

                        throw new MapUpdaterException(pNextScreen);
                    }

                    SetNextScreen("S200");   // 地図更新確認画面
                }

            }
            catch (MapUpdaterException e)
            {
                // Every check above throws with its target screen, and this is where those names
                // reach SetNextScreen.
                SetNextScreen(e.ScreenName);
            }
            catch (Exception)
            {
                // Unexpected errors, such as a null response member or a file or drive failure,
                // fall back to S102.
                SetNextScreen("S102");   // 未インストール画面
            }

            return 0;
        }

        /***********************************/
        /* アプリ定義情報の取得            */
        /***********************************/
        private string RequestGetDefine()
        {
            // "INIT" means continue; clearing ErrorCode and RestartTime first keeps values from an
            // earlier call from surviving a successful one.
            string pNextScreen = "INIT";
            appSetting.ErrorCode = "";
            appSetting.RestartTime = "";

            try
            {
                // リクエスト文字列作成
                appSetting._GetDefineReq.Version = "1";
                appSetting._GetDefineReq.ClientType = appSetting.ClientType;
                string pRequest = appSetting._GetDefineReq.MakeRequestJson();

                // 接続先URLにreplaceURLが設定されていたら、そのURLを使用する。
                string pUrl = appSetting.ReplaceURL;
                // An empty ReplaceURL falls back to ServerURL; a null ReplaceURL throws here, and
                // the catch reports S104.
                if (pUrl.Length == 0)
                {
                    pUrl = appSetting.ServerURL;
                }

                // リクエスト発行
                string pResponse = HttpUtil.DoRequest(pUrl, pRequest, "application/json; Charset=UTF-8", "POST");

                // レスポンス成形
                pResponse = JsonUtil.JsonToXml(pResponse, "GetDefine");

                // 成形したレスポンスを変換
                XmlDocument pResXml = new XmlDocument();
                // The JSON reply is first converted to XML under the name "GetDefine", so that
                // ReadXml can fill the response object from an XmlDocument.
                pResXml.LoadXml(pResponse);
                appSetting._GetDefineRes.ReadXml(pResXml);

                // 遷移先画面の決定
                pNextScreen = TransitionScreen.GetNextScreen1(appSetting._GetDefineRes.Status.ReturnCode);

                // システムメンテナンスの場合は、MaintenanceEndTimeのみを抽出する
                if (appSetting._GetDefineRes.Status.ReturnCode == "e0118001")
                {
                    // RestartTime stays empty for every other return code.
                    appSetting.RestartTime = appSetting._GetDefineRes.Status.RestartTime;
                }

            }
            catch (Exception)
            {
                // Any failure from the HTTP call, the JSON conversion or XML parsing becomes S104.
                pNextScreen = "S104";    // 通信エラー画面
            }

            return pNextScreen;
        }

        /***********************************/
        /* アプリバージョンの確認          */
        /***********************************/
        private string RequestCheckApplication()
        {
            // Same pattern as RequestGetDefine, but it posts to Server.URL1 from the GetDefine
            // response and maps the return code with GetNextScreen2.
            string pNextScreen = "INIT";
            appSetting.ErrorCode = "";
            appSetting.RestartTime = "";

            try
            {
                // リクエスト文字列作成
                appSetting._CheckApplicationReq.Version = "1";
                appSetting._CheckApplicationReq.ClientType = appSetting.ClientType;
                string pRequest = appSetting._CheckApplicationReq.MakeRequestJson();

                // リクエスト発行
                string pResponse = HttpUtil.DoRequest(appSetting._GetDefineRes.Result.Server.URL1, pRequest, "application/json; Charset=UTF-8", "POST");

                // レスポンス成形
                pResponse = JsonUtil.JsonToXml(pResponse, "CheckApplication");

                // 成形したレスポンスを変換
                XmlDocument pResXml = new XmlDocument();
                pResXml.LoadXml(pResponse);
                appSetting._CheckApplicationRes.ReadXml(pResXml);

                // 遷移先画面の決定
                pNextScreen = TransitionScreen.GetNextScreen2(appSetting._CheckApplicationRes.Status.ReturnCode);

                // システムメンテナンスの場合は、MaintenanceEndTimeのみを抽出する
                if (appSetting._CheckApplicationRes.Status.ReturnCode == "e0118001")
                {
                    appSetting.RestartTime = appSetting._CheckApplicationRes.Status.RestartTime;
                }

            }
            catch (Exception)
            {
                // A missing Result or Server in the GetDefine response also throws and ends here.
                pNextScreen = "S104";    // 通信エラー画面
            }

            return pNextScreen;
        }

        /***********************************/
        /* メッセージ取得                  */
        /***********************************/
        private string RequestGetMessage()
        {
            string pNextScreen = "INIT";
            appSetting.ErrorCode = "";
            appSetting.RestartTime = "";

            try
            {
                // Server.URL5 is read inside the try, so a missing Result or Server in the
                // GetDefine response ends in S104.
                string pUrl = appSetting._GetDefineRes.Result.Server.URL5;

                // リクエスト文字列作成
                appSetting._GetMessageReq.Version = "1";
                appSetting._GetMessageReq.ClientType = appSetting.ClientType;
                appSetting._GetMessageReq.MessageNo = "*";
                string pRequest = appSetting._GetMessageReq.MakeRequestJson();

                // リクエスト発行
                string pResponse = HttpUtil.DoRequest(pUrl, pRequest, "application/json; Charset=UTF-8", "POST");

                // レスポンス成形
                pResponse = JsonUtil.JsonToXml(pResponse, "GetMessage");

                // 成形したレスポンスを変換
                XmlDocument pResXml = new XmlDocument();
                pResXml.LoadXml(pResponse);
                appSetting._GetMessageRes.ReadXml(pResXml);

                // 遷移先画面の取得
                pNextScreen = TransitionScreen.GetNextScreen3(appSetting._GetMessageRes.Status.ReturnCode);

                // 戻り値が既定値以外ならエラー
                if (pNextScreen != "INIT")
                {
                    // システムメンテナンスの場合は、MaintenanceEndTimeのみを抽出する
                    if (appSetting._GetMessageRes.Status.ReturnCode == "e0118001")
                    {
                        appSetting.RestartTime = appSetting._GetMessageRes.Status.RestartTime;
                    }

                    // Throwing into this method's own catch skips the message check below and
                    // returns the screen name, with RestartTime already set.
                    throw new MapUpdaterException(pNextScreen);
                }

                // メッセージ文字列チェック
                if (appSetting._GetMessageRes.CheckMessage() == false)
                {
                    // A failed message check overwrites the server's return code, so Execute
                    // records e0119203 as the error code and goes to S106.
                    appSetting._GetMessageRes.Status.ReturnCode = "e0119203";
                    pNextScreen = "S106";
                }

            }
            catch (MapUpdaterException e)
            {
                // Returns the screen name from the throw above unchanged.
                pNextScreen = e.ScreenName;
            }
            catch (Exception)
            {
                pNextScreen = "S104";    // 通信エラー画面
            }

            return pNextScreen;
        }

        /***********************************/
        /* 誘導情報                        */
        /***********************************/
        private void ChangeMessage(int iType)
        {
            // A value of 0, or any value other than 1, shows the version-check text; 1 shows the
            // message-fetch text.
            string pMessage = "アプリバージョンの確認中";

            if (iType == 1)
            {
                pMessage = "メッセージ情報の取得中";
            }

            this.panelGuru1.SetInfomation(pMessage);
        }
    }
}
