/*
 * Confirms the SD card write, sends the completion notice to the server, and then replaces the
 * local ZMapInfo file with the one from the update response. Execute checks the card and calls
 * RequestCompleteNotice. It then moves the current file to a .bak path, writes the decoded new
 * file unbuffered and trims it, and routes any failure to an error screen. A timer started in the
 * constructor polls shared AppSetting state. Once the notice code is e0100000 and no backup is
 * pending, it clears the stored API results and shows the completion message with the home button.
 */
using MapUpdater.common;
using MapUpdater.dto;
using MapUpdater.forms;
using MapUpdater.parts;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MapUpdater.screens
{
    public class S600 : FormButton1
    {
        // FILE_FLAG_NO_BUFFERING
        private const FileOptions FileFlagNoBuffering = (FileOptions)0x20000000;

        /// <summary>
        /// Path of the moved-aside ZMapInfo file while a replacement is in progress. It is null
        /// before Execute sets it and again after the new file is written, and Timer1_Tick waits
        /// for null before finishing.
        /// </summary>
        string Backup = null;
        private IContainer components = null;
        private PictureBox pictureBox1;
        private TextBox textBox1;
        private ButtonLong buttonLong1;
        /// <summary>
        /// Ticks every 1000 ms as set in InitializeComponent, or every 5000 ms in debug mode; it
        /// belongs to components, so Dispose releases it.
        /// </summary>
        private Timer timer1;

        private readonly AppSetting appSetting = AppSetting.Instance;

        #region ユーザー定義関数

        #endregion

        #region コンストラクタ/デストラクタ

        public S600()
        {
            InitializeComponent();

            // マウスドラッグで画面移動を有効にする
            pictureBox1.MouseDown += (sender, e) => { OnMouseDown( e ); };
            // The picture box would otherwise receive these mouse events itself, so they are
            // passed on to the form's handlers.
            pictureBox1.MouseMove += (sender, e) => { OnMouseMove( e ); };

            // 初期表示
            SetTitle( false, "完了" );

            // 画面内容設定
            string message = "";
            if ( !appSetting._GetMessageRes.GetMessage( "S60001", ref message ) )
            {
                message = "最終確認を行っています。\r\n"
                        + "\r\n" + "通信が終了するまで、しばらくお待ちください。";
            }
            textBox1.Text = message;

            if ( appSetting.DebugMode )
            {
                // Debug mode lengthens the wait to five seconds; there Timer1_Tick shows a fixed
                // result on its first tick without checking the server status.
                timer1.Interval = 5000;
            }
            timer1.Enabled = true;
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region イベント

        // ホームボタン押下
        private void ButtonLong1_Click( object sender, EventArgs e )
        {
            if ( appSetting.DebugMode )
            {
                CloseForm();
                return;
            }
            SetNextScreen( "S200" );
        }

        // タイマー発火
        private void Timer1_Tick( object sender, EventArgs e )
        {
            if ( appSetting.DebugMode )
            {
                timer1.Enabled = false;
                buttonLong1.Visible = true;
                textBox1.Text = "SD カードに更新ファイルを書き込みました。\r\n\r\n"
                              + "ナビゲーションをアップデートしてください。";
                return;
            }

            // Both conditions are needed: the server must have accepted the notice, and Execute
            // must have finished the file swap, which resets Backup to null. Until then each tick
            // does nothing.
            if ( appSetting._CompleteNoticeRes.Status.ReturnCode == "e0100000" && Backup == null)
            {
                timer1.Enabled = false;
                buttonLong1.Visible = true;
                // 完了通知のステータスが e0100000 ならダウンロード完了
                CheckSD act = new CheckSD();
                String message = "";

                // 最終チェックのためにファイルを1回削除する
                act.DeleteXml( appSetting.SDMediaPath );
                
                // API結果を初期化
                appSetting._AuthUserReq = new AuthUserReq();
                // Together with the line above, these replace every stored request and response
                // with new objects, so the results of this run, including the accepted completion
                // notice, are not reused by a later update.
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

                // 完了メッセージを表示する
                if ( !appSetting._GetMessageRes.GetMessage( "S60002", ref message ) )
                {
                    message = "SD カードに更新ファイルを書き込みました。\r\n\r\n"
                        + "ナビゲーションをアップデートしてください。";
                }

                textBox1.Text = message;
            }
        }

        #endregion

        #region メソッド

        #region virtual メソッドオーバーライド

        public override int Execute()
        {
            try
            {
                //SD書き込みを確認する
                CheckSD act = new CheckSD();
                // A failed check of the card contents sends the user to S501 and skips both the
                // notice and the file swap.
                if ( !act.CheckXml( 
                        appSetting.SDMediaPath, appSetting.GUID, appSetting.ZMapInfoPath ) )
                {
                    SetNextScreen( "S501" );
                }
                else
                {
                    // ZmapInfo.xmlの退避名
                    Backup = appSetting.ZMapInfoPath + ".bak";

                    // 完了通知API送信
                    string nextScreen = RequestCompleteNotice();
                    // Any screen name other than INIT is thrown so the outer MapUpdaterException
                    // handler routes to it; Backup then keeps its .bak path, since the swap below
                    // never ran.
                    if ( nextScreen != "INIT" )
                    {
                        // 失敗
                        throw new MapUpdaterException( nextScreen );
                    }

                    // 正常終了後、旧ファイルを削除し、新ファイルを作成する
                    try
                    {
                        // ZmapInfo.xmlを退避する
                        File.Move(appSetting.ZMapInfoPath, Backup);

                        // 更新されたZMapInfo.xmlのファイルを復元する
                        byte[] convertZipFile = Convert.FromBase64String( appSetting._UpdateZMapInfoRes.Result.ZMapInfo.ZMapInfoFile );
                        // The decoded size is kept so that the zero padding added below can be cut
                        // off again after the write.
                        var convertOriginationalLength = convertZipFile.Length;
                        // Pads with zeros to a multiple of 1,048,576 bytes so the unbuffered write
                        // has a sector-aligned length. For example, 300,000 decoded bytes are
                        // written as 1,048,576.
                        Array.Resize( ref convertZipFile, ( convertOriginationalLength + 1024 * 1024 - 1 ) / ( 1024 * 1024 ) * ( 1024 * 1024 ) );//1MB = 1024 * 1024
                        // These options make writes bypass the system cache and go through to the
                        // device, which is why the array was padded and the buffer is also 1 MB.
                        var options = FileOptions.WriteThrough | FileFlagNoBuffering;
                        using ( var stream = new FileStream( appSetting.ZMapInfoPath, FileMode.Create, FileAccess.Write, FileShare.None, 1024 * 1024, options ) )
                        {
                            stream.Write( convertZipFile, 0, convertZipFile.Length );
                        }
                        using ( var stream = new FileStream( appSetting.ZMapInfoPath, FileMode.Open ) )
                        {
                            // Reopening with normal options and setting the length restores the
                            // exact decoded size, dropping the padded tail.
                            stream.SetLength( convertOriginationalLength );
                        }
                        // 古いファイルを削除する
                        File.Delete( Backup );
                        Backup = null;
                    }
                    catch ( Exception )
                    {
                        // 退避したファイルを元に戻す
                        if ( File.Exists( Backup ) )
                        {
                            // The partly written new file is removed before the original is moved
                            // back, because File.Move does not overwrite an existing target.
                            File.Delete( appSetting.ZMapInfoPath );
                            File.Move( Backup, appSetting.ZMapInfoPath );
                        }
                        // Any failure in the swap, whether or not the original was restored, shows
                        // screen S604.
                        throw new MapUpdaterException( "S604" );
                    }
                }
            }
            catch ( MapUpdaterException mex )
            {
                // 完了通知が失敗する
                SetNextScreen( mex.ScreenName );
            }
            catch ( Exception )
            {
                // 想定外のエラー
                SetNextScreen( "S601" );
            }
            // Every path ends here, including errors, since screen changes are requested through
            // SetNextScreen rather than through the return value.
            return 0;
        }

        /// <summary>
        /// Sends the completion notice and returns the next screen name, with INIT meaning success.
        /// The call is skipped and INIT returned when the stored response already has e0100000, so
        /// an accepted notice is not sent twice. ErrorCode and RestartTime are cleared first so
        /// earlier values do not linger.
        /// </summary>
        private string RequestCompleteNotice()
        {
            string nextScreen = "INIT";
            appSetting.ErrorCode = "";
            appSetting.RestartTime = "";
            if ( appSetting._CompleteNoticeRes.Status.ReturnCode != "e0100000" )
            {
                try
                {
                    appSetting._CompleteNoticeReq = new CompleteNoticeReq();
                    appSetting._CompleteNoticeRes = new CompleteNoticeRes();

                    // The request is built from results of earlier API calls held in AppSetting,
                    // so those must already be filled.
                    string url = appSetting._GetDefineRes.Result.Server.URL4;

                    // リクエストのJSONを作成
                    appSetting._CompleteNoticeReq.Version = "1";
                    appSetting._CompleteNoticeReq.ZMapInfoFile = appSetting._UpdateZMapInfoRes.Result.ZMapInfo.ZMapInfoFile;
                    appSetting._CompleteNoticeReq.ClientType = appSetting.ClientType;
                    appSetting._CompleteNoticeReq.NaviID = appSetting._CheckVersionRes.Result.NaviID;
                    appSetting._CompleteNoticeReq.Notice = "1";
                    appSetting._CompleteNoticeReq.UserToken = appSetting._AuthUserRes.Results.UserToken;
                    string json = appSetting._CompleteNoticeReq.MakeRequestJson();

                    // json送信
                    string reSJson = HttpUtil.DoRequest( url, json,
                        "application/json; Charset=UTF-8", "POST" );

                    // The JSON reply is converted to XML under a CompleteNotice root and read into
                    // the fresh response object.
                    var reSXml = JsonUtil.JsonToXml( reSJson, "CompleteNotice" );
                    XmlDocument document = new XmlDocument();
                    document.LoadXml( reSXml );
                    appSetting._CompleteNoticeRes.ReadXml( document );

                    // 完了通知の結果から次画面を取得する
                    nextScreen = TransitionScreen.GetNextScreen7(
                        appSetting._CompleteNoticeRes.Status.ReturnCode );
                    // A non-INIT screen records the return code as ErrorCode, and for e0118001
                    // also the server's RestartTime. It then passes through the catch below to
                    // become the result.
                    if ( nextScreen != "INIT" )
                    {
                        appSetting.ErrorCode = appSetting._CompleteNoticeRes.Status.ReturnCode;
                        if(appSetting._CompleteNoticeRes.Status.ReturnCode == "e0118001")
                        {
                            appSetting.RestartTime = appSetting._CompleteNoticeRes.Status.RestartTime;
                        }
                        throw new MapUpdaterException( nextScreen );
                    }
                }
                catch ( MapUpdaterException mex )
                {
                    nextScreen = mex.ScreenName;
                }
                catch ( Exception )
                {
                    // Marking the response with e0120000 keeps it from matching e0100000, so
                    // Timer1_Tick will not finish and a later call sends the notice again.
                    appSetting._CompleteNoticeRes.Status.ReturnCode = "e0120000";
                    // 想定外のエラー
                    nextScreen = "S601";
                }
            }
            return nextScreen;
        }

        #endregion

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pictureBox1 = new PictureBox();
            this.textBox1 = new TextBox();
            this.buttonLong1 = new ButtonLong();
            this.timer1 = new Timer( this.components );
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Properties.Resources.B035;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.Location = new Point( 15, 125 );
            this.pictureBox1.Margin = new Padding( 0 );
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size( 714, 77 );
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.FromArgb( 228, 228, 228 );
            this.textBox1.Location = new Point( 20, 220 );
            this.textBox1.Margin = new Padding( 0 );
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size( 705, 270 );
            this.textBox1.TabIndex = 3;
            this.textBox1.TabStop = false;
            // 
            // buttonLong1
            // 
            this.buttonLong1.BackColor = Color.Transparent;
            this.buttonLong1.BackgroundImageLayout = ImageLayout.None;
            this.buttonLong1.FlatAppearance.BorderSize = 0;
            this.buttonLong1.FlatStyle = FlatStyle.Flat;
            this.buttonLong1.Font = new Font( "ＭＳ ゴシック", 18F, FontStyle.Regular, GraphicsUnit.Point, 128 );
            this.buttonLong1.ForeColor = Color.White;
            this.buttonLong1.Image = Properties.Resources.B022;
            this.buttonLong1.Location = new Point( 15, 535 );
            this.buttonLong1.Margin = new Padding( 0 );
            this.buttonLong1.Name = "buttonLong1";
            this.buttonLong1.Size = new Size( 715, 54 );
            this.buttonLong1.TabIndex = 4;
            this.buttonLong1.Text = "ホームに戻る";
            this.buttonLong1.UseVisualStyleBackColor = false;
            this.buttonLong1.Visible = false;
            this.buttonLong1.Click += new EventHandler( this.ButtonLong1_Click );
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler( this.Timer1_Tick );
            // 
            // S600
            // 
            this.AcceptButton = this.buttonLong1;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.B001;
            this.ClientSize = new Size( 745, 605 );
            this.Controls.Add( this.pictureBox1 );
            this.Controls.Add( this.textBox1 );
            this.Controls.Add( this.buttonLong1 );
            this.Name = "S600";
            this.Text = "S600";
            this.Controls.SetChildIndex( this.buttonLong1, 0 );
            this.Controls.SetChildIndex( this.textBox1, 0 );
            this.Controls.SetChildIndex( this.pictureBox1, 0 );
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

    }
}
