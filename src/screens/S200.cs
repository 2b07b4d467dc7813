/*
 * Home screen that looks for a removable, ready drive holding ZMapInfo3.dat, reads that file,
 * reconciles SDMedia.xml beside it, and chooses the next screen. The constructor clears the card
 * state in the shared AppSetting and loads three panel messages. The timer then polls the drives
 * about once a second until a card is found, and it updates the info panel as it goes. The Next
 * button repeats the detection and routes to S203, S201 or S202 depending on the card, or else to
 * S600, S500, S400, S300 or a RequestAPI result, based on the stored server responses. The
 * Settings button goes to S220 and the End button goes to S210.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.define;
using MapUpdater.dto;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    /// <summary>
    /// アプリケーション初期化画面クラス
    /// </summary>
    /// <example>
    ///  地図更新アプリの初期化画面で、SD カードの確認を行った後、
    ///  画面遷移を行います。
    /// </example>
    public class S200: FormButton2   
    {
      private readonly AppSetting appSetting = AppSetting.Instance;

                /// <summary>
                /// These three texts are the panel messages for "no card found", "card info read"
                /// and "server-version card", and they are chosen by Timer1_Tick.
                /// </summary>
                private string mesS20001;
                private string mesS20002;
                private string mesS20003;

        /// <summary>
        /// 画面初期化コンストラクタ
        /// </summary>
        public S200():base()
        {
            //*デザイナ生成
            InitializeComponent();
            pictureBox1.MouseDown += delegate(object sender, MouseEventArgs e)
            {
            OnMouseDown(e);
            };
            pictureBox1.MouseMove += delegate(object sender, MouseEventArgs e)
            {
            OnMouseMove(e);
            };
            panelInfo1.MouseDown += delegate(object sender, MouseEventArgs e)
            {
            OnMouseDown(e);
            };
            panelInfo1.MouseMove += delegate(object sender, MouseEventArgs e)
            {
            OnMouseMove(e);
            };

            SetTitle(false, "ホーム");

            mesS20001 = "";
            mesS20002 = "";
            mesS20003 = "";
            // Clearing these values means a stale card from an earlier visit cannot be reused. The
            // Next button scans only after the timer has stored a new ZMapInfoPath.
            appSetting.ZMapInfoPath = null;
            appSetting.ZMapInfoRead = null;
            appSetting.ZMapInfoServer = false;
            appSetting.SDFormat = null;

                // The lookups short-circuit, so once one key is missing the later ones are
                // skipped. The else branch then replaces all three texts, including any that did
                // load.
                if (AppSetting.Instance._GetMessageRes.GetMessage("S20001", ref mesS20001)
                    && AppSetting.Instance._GetMessageRes.GetMessage("S20002", ref mesS20002)
                    && AppSetting.Instance._GetMessageRes.GetMessage("S20003", ref mesS20003))
                {
                    ;//ok 既に定義されているので何もしない
                }
                else
                {
                    mesS20001 = "SD カードが見つかりません。" ;
                    mesS20002 = "SD カードからナビゲーション情報を読み込みました。" + DefineManager.CRLF +
                                "SD カードは絶対に取り出さないでください。";
                    mesS20003 = "地図更新アプリを終了し、SD カードを取り出して" + DefineManager.CRLF +
                                "ナビゲーションをアップデートしてください。";
                }
            panelInfo1.SetInfomation(mesS20001);
            // The designer interval is 5000 ms. Outside debug mode it drops to 100 ms so the first
            // drive scan happens almost at once, and Timer1_Tick then raises it to 1000 ms.
            timer1.Enabled = true;
            if(appSetting.DebugMode == false)
                timer1.Interval = 100; //*通常は0.1秒位
        }

        /// <summary>
        /// 設定ボタンのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            // Polling stops first, so a tick cannot update the panel or shared state after leaving
            // this screen.
            timer1.Enabled = false;
            if(appSetting.DebugMode == true){//*debug
                CloseForm();
            }
            else
                SetNextScreen(Screens.S220); //次画面の指定
        }

        /// <summary>
        /// 終了ボタンのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMiddle1_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if(appSetting.DebugMode == true){//*debug
                CloseForm();
            }
            else
                SetNextScreen(Screens.S210); //次画面の指定
        }

        /// <summary>
        /// 次へボタンのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMiddle2_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if(appSetting.DebugMode == true){//*debug
                CloseForm();
                return;
            }

            //*各フラグの初期化
            this.Cursor = Cursors.WaitCursor;
            // _bCheckSD becomes true only when the card info is valid and SDMedia.xml exists or
            // was created with the matching key.
            bool _bCheckSD = false;
            bool _bNotVer = false;
            bool _bSrvVer = false;
            string _readZMap = "";
            DriveInfo _driveInfo = null;
            CheckSD cs = new CheckSD();

            //*①SD接続チェック
            if (appSetting.ZMapInfoPath != null) {
                    // The first removable ready drive with the file wins, and it can differ from
                    // the drive the timer found.
                    foreach (DriveInfo _d in DriveInfo.GetDrives()) {
                        if (_d.DriveType == DriveType.Removable && _d.IsReady == true) {
                            string _zmp = _d.Name + @"ZMapInfo3.dat";
                            if (cs.ExistZMap(_zmp)) {
                                appSetting.ZMapInfoPath = _zmp;
                                appSetting.SDMediaPath = _d.Name + @"SDMedia.xml";

                                //*処理継続のための変数格納
                                _driveInfo = _d;

                                break;
                            }
                        }
                    }

                //*②ZMapInfo情報取得及び整合性チェック
                if (_driveInfo != null) {
                    if (cs.ExistZMap(appSetting.ZMapInfoPath)) {
                        // GetZMapInfo sets the server and not-version flags, and the server flag
                        // is checked first. Only when both are false is the returned buffer stored
                        // as ZMapInfoRead.
                        string _checkBuff = cs.GetZMapInfo(appSetting.ZMapInfoPath, ref _bNotVer, ref _bSrvVer, ref _readZMap);
                        if(_bSrvVer){
                            appSetting.ZMapInfoServer = true;
                        }else if(_bNotVer){
                            appSetting.ZMapInfoRead = null;
                        }else{
                            _bCheckSD = true;
                            appSetting.ZMapInfoRead = _checkBuff;
                            appSetting.SDFormat = _driveInfo.DriveFormat;
                        }

                        // A missing SDMedia.xml is created, and a key mismatch (GUID and ZMapInfo
                        // path) causes it to be deleted and recreated. Either way, every stored
                        // request and response is replaced and the download controller is dropped.
                        // A failed create clears _bCheckSD, which leads to S202.
                        if (_bCheckSD) {
                            //SDMediaをチェックして整合しない場合は状態初期化
                            if (!cs.ExistXml(appSetting.SDMediaPath)) {
                                if(cs.CreateXml(appSetting.SDMediaPath,
                                appSetting.GUID, appSetting.ZMapInfoPath)) {
                                    //*Request/Response初期化
                                    appSetting._AuthUserReq = new AuthUserReq();
                                    appSetting._AuthUserRes = new AuthUserRes();
                                    appSetting._CheckVersionReq = new CheckVersionReq();
                                    appSetting._CheckVersionRes = new CheckVersionRes();
                                    appSetting._GetAddInfoReq = new GetAddInfoReq();
                                    appSetting._GetAddInfoRes = new GetAddInfoRes();
                                    appSetting._UpdateZMapInfoReq = new UpdateZMapInfoReq();
                                    appSetting._UpdateZMapInfoRes = new UpdateZMapInfoRes();
                                    appSetting._CompleteNoticeReq = new CompleteNoticeReq();
                                    appSetting._CompleteNoticeRes = new CompleteNoticeRes();
                                    appSetting.downloadController = null;
                                } else {
                                    _bCheckSD = false;
                                }
                            } else if(!cs.CheckXml(appSetting.SDMediaPath, appSetting.GUID, appSetting.ZMapInfoPath)) {
                                //*検索したKEYが一致しない場合はRequest/Response初期化
                                appSetting._AuthUserReq = new AuthUserReq();
                                appSetting._AuthUserRes = new AuthUserRes();
                                appSetting._CheckVersionReq = new CheckVersionReq();
                                appSetting._CheckVersionRes = new CheckVersionRes();
                                appSetting._GetAddInfoReq = new GetAddInfoReq();
                                appSetting._GetAddInfoRes = new GetAddInfoRes();
                                appSetting._UpdateZMapInfoReq = new UpdateZMapInfoReq();
                                appSetting._UpdateZMapInfoRes = new UpdateZMapInfoRes();
                                appSetting._CompleteNoticeReq = new CompleteNoticeReq();
                                appSetting._CompleteNoticeRes = new CompleteNoticeRes();
                                //*古いものがあると悪いので削除する
                                if(appSetting.downloadController != null) {
                                    // Files from an earlier card's download are removed before the
                                    // controller is dropped.
                                    appSetting.downloadController.RemoveDownloadFiles();
                                    appSetting.downloadController = null;
                                }
                                cs.DeleteXml(appSetting.SDMediaPath);
                                if(!cs.CreateXml(appSetting.SDMediaPath,
                                appSetting.GUID, appSetting.ZMapInfoPath)) {
                                    _bCheckSD = false;
                                }
                            }
                        }
                    } else {
                       //*当該ドライブに対象となるファイルの不存在を検知、再検索を行う
                        timer1.Enabled = true;
                        timer1.Interval = 1000;
                    }
                } else {
                    timer1.Enabled = true;
                    timer1.Interval = 1000;
                }
            } else {
                timer1.Enabled = true;
                timer1.Interval = 1000;
            }

            // Routing order is fixed: server-version card first, then an unread card, then the
            // result of the SDMedia check.
            if (appSetting.ZMapInfoServer == true) {
                SetNextScreen(Screens.S203); //次画面の指定
                return;
            }
            if (appSetting.ZMapInfoRead == null) {
                SetNextScreen(Screens.S201); //次画面の指定
                return;
            }

            if (_bCheckSD == true){
                string resultText = "INIT";
                // A non-empty completion return code other than "e0100000" sends the user to S600
                // before any download or auth state is looked at.
                if (appSetting._CompleteNoticeRes.Status.ReturnCode.Length > 0 && appSetting._CompleteNoticeRes.Status.ReturnCode != "e0100000") {
                    resultText = Screens.S600;
                } else if (appSetting.downloadController != null && appSetting.downloadController.State != DownloadFile.STATE_DONE) {
                    //ダウンロードが完了していない場合はS500のダウンロード状態へ移る
                    resultText = Screens.S500;
                } else {
                    // With a successful authentication result stored, the version and add-info
                    // requests decide the screen, and "INIT" falls through to S400. Otherwise the
                    // user goes to S300.
                    if (appSetting._AuthUserRes.Results.ReturnCode == Define.NC_RTN_SUCCESS) {
                        RequestAPI ap = new RequestAPI();
                        resultText = ap.CheckVersionGetAddInfo();
                        if (resultText == "INIT")
                            resultText = Screens.S400;
                    } else {
                        resultText = Screens.S300;
                    }
                }
                SetNextScreen(resultText); //次画面の指定
            } else {
                SetNextScreen(Screens.S202); //次画面の指定
            }
            // The wait cursor is reset here only after the final routing branch.
            this.Cursor = Cursors.Default;
        }

    /// <summary>
    /// S200.Timerイベントの処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Timer1_Tick(object sender, EventArgs e)
    {
        if (appSetting.DebugMode == true)
        {
            // In debug mode the first tick shows the second message and the next tick shows the
            // third and stops. count is never reset, so a re-enabled timer goes straight to the
            // third message.
            if (++count == 1)
                    panelInfo1.SetInfomation(mesS20002);
            else {
                    panelInfo1.SetInfomation(mesS20003);
                timer1.Enabled = false;
            }
        }
        else
        {
                // Each normal tick sets a one-second interval and scans the drives. The timer
                // stays enabled until a card with non-empty info is found.
                timer1.Interval = 1000;
                
                //check sd
            try {
                foreach(DriveInfo d in DriveInfo.GetDrives())
            {
                    if (d.DriveType == DriveType.Removable && d.IsReady == true) {
                    string path = d.Name+ @"ZMapInfo3.dat";
                        CheckSD cs = new CheckSD();
                        if (cs.ExistZMap(path)){
                        bool notVer = false;
                        bool srvVer = false;
                        string zMapMD5 = "";
                        // An empty info buffer counts as no usable card, and scanning continues
                        // with the next drive or tick.
                        if (cs.GetZMapInfo(path, ref notVer, ref srvVer, ref zMapMD5).Length > 0) {
                            // A not-version card stops polling without storing its path, so a
                            // later Next press routes to S201.
                            if (notVer) {
                                timer1.Enabled = false;
                                break;
                            } else if (srvVer) {
                                appSetting.ZMapInfoPath = path;
                                appSetting.SDMediaPath = d.Name + @"SDMedia.xml";
                                panelInfo1.SetInfomation(mesS20003);
                                timer1.Enabled = false;
                                break;
                            } else {
                            //*正常なデータが確認できた
                            appSetting.ZMapInfoPath = path;
                            appSetting.SDMediaPath = d.Name + @"SDMedia.xml";
                            panelInfo1.SetInfomation(mesS20002);
                            timer1.Enabled = false;
                            break;
                            }
                        }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
    }
        #region Coded by Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S200));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelInfo1 = new MapUpdater.parts.PanelInfo();
            this.buttonLong1 = new MapUpdater.parts.ButtonLong();
            this.buttonMiddle1 = new MapUpdater.parts.ButtonMiddle();
            this.buttonMiddle2 = new MapUpdater.parts.ButtonMiddle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::MapUpdater.Properties.Resources.B031;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(15, 125);
            this.pictureBox1.Margin =      new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(714, 77);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // panelInfo1
            // 
            this.panelInfo1.BackColor = System.Drawing.Color.Transparent;
            this.panelInfo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelInfo1.BackgroundImage")));
            this.panelInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelInfo1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelInfo1.Location = new System.Drawing.Point(35, 250);
            this.panelInfo1.Margin =      new Padding(0);
            this.panelInfo1.Name = "panelInfo1";
            this.panelInfo1.Size = new System.Drawing.Size(675, 144);
            this.panelInfo1.TabIndex = 3;
            // 
            // buttonLong1
            // 
            this.buttonLong1.BackColor = System.Drawing.Color.Transparent;
            this.buttonLong1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonLong1.FlatAppearance.BorderSize = 0;
            this.buttonLong1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLong1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonLong1.ForeColor = System.Drawing.Color.White;
            this.buttonLong1.Location = new System.Drawing.Point(15, 470);
            this.buttonLong1.Margin =      new Padding(0);
            this.buttonLong1.Name = "buttonLong1";
            this.buttonLong1.Size = new System.Drawing.Size(715, 54);
            this.buttonLong1.TabIndex = 6;
            this.buttonLong1.Text = "設定";
            this.buttonLong1.UseVisualStyleBackColor = false;
            this.buttonLong1.Click += new System.EventHandler(this.ButtonLong1_Click);
            // 
            // buttonMiddle1
            // 
            this.buttonMiddle1.BackColor = System.Drawing.Color.Transparent;
            this.buttonMiddle1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMiddle1.FlatAppearance.BorderSize = 0;
            this.buttonMiddle1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMiddle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMiddle1.ForeColor = System.Drawing.Color.White;
            this.buttonMiddle1.Image = global::MapUpdater.Properties.Resources.B021;
            this.buttonMiddle1.Location = new System.Drawing.Point(15, 535);
            this.buttonMiddle1.Margin =      new Padding(0);
            this.buttonMiddle1.Name = "buttonMiddle1";
            this.buttonMiddle1.Size = new System.Drawing.Size(352, 54);
            this.buttonMiddle1.TabIndex = 4;
            this.buttonMiddle1.Text = "終了";
            this.buttonMiddle1.UseVisualStyleBackColor = false;
            this.buttonMiddle1.Click += new System.EventHandler(this.ButtonMiddle1_Click);
            // 
            // buttonMiddle2
            // 
            this.buttonMiddle2.BackColor = System.Drawing.Color.Transparent;
            this.buttonMiddle2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMiddle2.FlatAppearance.BorderSize = 0;
            this.buttonMiddle2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMiddle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMiddle2.ForeColor = System.Drawing.Color.White;
            this.buttonMiddle2.Image = global::MapUpdater.Properties.Resources.B023;
            this.buttonMiddle2.Location = new System.Drawing.Point(377, 535);
            this.buttonMiddle2.Margin =      new Padding(0);
            this.buttonMiddle2.Name = "buttonMiddle2";
            this.buttonMiddle2.Size = new System.Drawing.Size(352, 54);
            this.buttonMiddle2.TabIndex = 5;
            this.buttonMiddle2.Text = "次へ";
            this.buttonMiddle2.UseVisualStyleBackColor = false;
            this.buttonMiddle2.Click += new System.EventHandler(this.ButtonMiddle2_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // S200
            // 
            this.AcceptButton = this.buttonMiddle2;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B002;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelInfo1);
            this.Controls.Add(this.buttonMiddle1);
            this.Controls.Add(this.buttonMiddle2);
            this.Controls.Add(this.buttonLong1);
            this.Name = "S200";
            this.Text = "S200";
            this.Controls.SetChildIndex(this.buttonLong1, 0);
            this.Controls.SetChildIndex(this.buttonMiddle2, 0);
            this.Controls.SetChildIndex(this.buttonMiddle1, 0);
            this.Controls.SetChildIndex(this.panelInfo1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 画面表示インスタンスの終了メソッド
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        public override int Execute()
        {
            // This screen has no startup work; all actions come from the timer and the buttons.
            return 0;
        }

        #region Fields
        /// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components;

		private PanelInfo panelInfo1;
		private ButtonLong buttonLong1;
		private ButtonMiddle buttonMiddle1;
        private ButtonMiddle buttonMiddle2;
        private PictureBox pictureBox1;
        private Timer timer1;
        //*Timer連続表示中の内容カウンタ
        private int count = 0;
        #endregion

    }
}
