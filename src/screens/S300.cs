/*
 * Handles member login and new-navi registration. The constructor shows the instructions and
 * prefills the last saved email. ログイン posts an AuthUser request to URL1 from the GetDefine result
 * and converts the JSON reply to XML. It reads that into _AuthUserRes and maps Status and
 * ReturnCode to a next screen; on success it saves the email and runs CheckVersionGetAddInfo
 * before S400. 新規ナビ追加登録 posts GetURL to URL2 and opens the returned URL, or moves to an error
 * screen. AppSetting.ErrorCode carries a failing return code to the next screen's message.
 */
using MapUpdater.common;
using MapUpdater.dto;
using MapUpdater.forms;
using System;
using System.Windows.Forms;
using System.Xml;

namespace MapUpdater.screens
{
    // S300 : 会員認証（ログイン、新規ナビ追加登録）
    public partial class S300 : FormButton1
    {
        // アプリケーション情報
        private readonly AppSetting appSetting = AppSetting.Instance;

        // コンストラクタ
        public S300()
        {
            InitializeComponent();

            // 画面タイトル
            SetTitle(false, "会員認証");

            // メッセージ編集
            string message = "";
            // When no text is stored for S30001, the built-in text below is shown, and a pending
            // ErrorCode is not cleared in this branch.
            if (!appSetting._GetMessageRes.GetMessage("S30001", ref message))
            {
                message = "登録メールアドレスとパスワードを入力して、ログイン" + "\r\n" +
                          "ボタンを押してください。" + "\r\n" +
                          "" + "\r\n" +
                          "ナビゲーションを登録していない場合は、「新規ナビ追加" + "\r\n" +
                          "登録」ボタンを押してください（登録画面を表示します）。" + "\r\n" +
                          "" + "\r\n" +
                          "メッセージコード：S300";
            }
            else
            {
                // The pending code is shown only with stored text, then emptied.
                if (appSetting.ErrorCode.Length > 0)
                {
                    message += " ( " + appSetting.ErrorCode + " )";
                    appSetting.ErrorCode = "";
                }
            }
            textBox1.Text = message;

            // 前回ログインしたメールアドレス
            textBox2.Text = appSetting.NavicafeUser;
        }

        // 「ホームに戻る」ボタン
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode == true)
            {
                CloseForm();
                return;
            }

            SetNextScreen("S200");
        }

        // 「ログイン」ボタン
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode == true)
            {
                CloseForm();
                return;
            }

            // The wait cursor covers the blocking request; the default cursor is restored after
            // the try on both success and failure, before navigating.
            this.Cursor = Cursors.WaitCursor;
            string nextScreenName;
            // ErrorCode is cleared first so that only a code from this attempt reaches the next
            // screen.
            appSetting.ErrorCode = "";

            try
            {
                // AuthUser: the reply is kept in _AuthUserRes, whose UserToken CheckVersion and
                // CompleteNotice send, and whose ReturnCode S200 checks.
                appSetting._AuthUserReq = new AuthUserReq();
                appSetting._AuthUserRes = new AuthUserRes();
                appSetting._AuthUserReq.Version = "1";
                appSetting._AuthUserReq.ClientType = appSetting.ClientType;
                appSetting._AuthUserReq.AuthId = textBox2.Text;
                // The typed email and password are sent as entered; nothing here checks for empty
                // fields, so an empty value still goes to the server.
                appSetting._AuthUserReq.AuthPass = textBox3.Text;

                // The reply is turned into XML under the name AuthUser for ReadXml; any network,
                // conversion or XML error throws into the catch and leads to S204.
                string response = JsonUtil.JsonToXml(
                        HttpUtil.DoRequest(appSetting._GetDefineRes.Result.NaviCafe.URL1,
                        appSetting._AuthUserReq.MakeRequestJson(),
                        "application/json; Charset=UTF-8", "POST"), "AuthUser");
                XmlDocument document = new XmlDocument();
                document.LoadXml(response);
                appSetting._AuthUserRes.ReadXml(document);

                // GetNextScreenNC2 maps Status and ReturnCode to a screen name. "INIT" lets the
                // login go on; any other name is the screen to show, and the ReturnCode is stored
                // in ErrorCode for that screen's message.
                nextScreenName = TransitionScreen.GetNextScreenNC2(
                        appSetting._AuthUserRes.Status, appSetting._AuthUserRes.Results.ReturnCode);

                if (nextScreenName == "INIT")
                {
                    // ログインしたメールアドレスを次回のために保存する
                    appSetting.NavicafeUser = textBox2.Text;

                    // CheckVersion & GetAddInfo
                    nextScreenName = new RequestAPI().CheckVersionGetAddInfo();
                    // Only when the follow-up calls also return "INIT" does login reach S400; any
                    // other name they return is shown instead, though the email has already been
                    // saved.
                    if (nextScreenName == "INIT")
                    {
                        nextScreenName = "S400";
                    }
                }
                else
                {
                    appSetting.ErrorCode = appSetting._AuthUserRes.Results.ReturnCode;
                }
            }
            catch (Exception)
            {
                //ネットワーク通信する際にエラーが発生しました。
                nextScreenName = "S204";
            }

            this.Cursor = Cursors.Default;
            SetNextScreen(nextScreenName);
        }

        // 「新規ナビ追加登録」ボタン
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            if (appSetting.DebugMode == true)
            {
                CloseForm();
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            string nextScreenName;
            // ErrorCode is cleared so a code left from an earlier attempt is not shown after this
            // one.
            appSetting.ErrorCode = "";

            try
            {
                // GetURL（SignUpType 1：SD カードのナビ情報から userToken を新規発行）
                appSetting._GetURLReq1 = new GetURLReq();
                appSetting._GetURLRes1 = new GetURLRes();
                appSetting._GetURLReq1.Version = "1";
                appSetting._GetURLReq1.ClientType = appSetting.ClientType;
                appSetting._GetURLReq1.SignUpType = "1";
                appSetting._GetURLReq1.ZMapInfoFile = appSetting.ZMapInfoRead;

                string response = JsonUtil.JsonToXml(
                        HttpUtil.DoRequest(appSetting._GetDefineRes.Result.NaviCafe.URL2,
                        appSetting._GetURLReq1.MakeRequestJson(),
                        "application/json; Charset=UTF-8", "POST"), "GetURL");
                XmlDocument document = new XmlDocument();
                document.LoadXml(response);
                appSetting._GetURLRes1.ReadXml(document);

                // This path maps with GetNextScreenNC1 rather than NC2; "INIT" means the URL in
                // _GetURLRes1 is used below.
                nextScreenName = TransitionScreen.GetNextScreenNC1(
                        appSetting._GetURLRes1.Status, appSetting._GetURLRes1.Results.ReturnCode);
                if (nextScreenName != "INIT")
                {
                    appSetting.ErrorCode = appSetting._GetURLRes1.Results.ReturnCode;
                }
            }
            catch (Exception)
            {
                nextScreenName = "S204";
            }

            this.Cursor = Cursors.Default;
            // On success SetNextScreen is not called, so the form stays on this screen and only
            // the returned URL is opened.
            if (nextScreenName != "INIT")
            {
                SetNextScreen(nextScreenName);
                return;
            }

            // 登録画面を開く（ヘルプメニューと同じく既定のブラウザで）
            System.Diagnostics.Process.Start(appSetting._GetURLRes1.Results.Url);
        }

        /// <summary>
        /// Execute has nothing to run here and returns 0.
        /// </summary>
        public override int Execute()
        {
            return 0;
        }
    }
}
