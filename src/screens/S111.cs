/*
 * Downloads the installer named in the stored application-check response into the app data
 * directory, checks its size and MD5, and on success launches it and moves to the exit screen.
 * Execute reads the URL, size and hash, wires two completion handlers and starts the asynchronous
 * download. The HTTP client's completion handler checks the file, sets isDone and isError, and
 * then raises the private DownloadFileCompleted event. That event's handler picks the next screen
 * from the two flags. If an exception is thrown before the download starts, the form goes to the
 * exception's screen or to S112.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.define;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    public class S111 : FormButton1
    {
    private readonly AppSetting appSetting = AppSetting.Instance;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S111()
    {
    InitializeComponent();
    // Presses and moves on the guidance panel are forwarded to the form's own handlers, both
    // through the control's events and through the panel's setter methods, so the form reacts as
    // if the input landed on it.
    panelGuru1.MouseDown += delegate(object sender, MouseEventArgs e)
    {
    OnMouseDown(e);
    };
    panelGuru1.MouseMove += delegate(object sender, MouseEventArgs e)
    {
    OnMouseMove(e);
    };
    panelGuru1.SetEventHandlerMouseDown(delegate(object sender, MouseEventArgs e)
    {
    OnMouseDown(e);
    });
    panelGuru1.SetEventHandlerMouseMove(delegate(object sender, MouseEventArgs e)
    {
    OnMouseMove(e);
    });

    SetTitle(false, "アプリのダウンロード");
    textBox1.Text = "" +
    "最新の地図更新アプリをダウンロードしています。" + DefineManager.CRLF +
    DefineManager.CRLF +
    "ダウンロードが完了すると" +
    "インストールを行います。"; //message

    panelGuru1.SetInfomation("" +
    "ダウンロードは中止できません。" + DefineManager.CRLF +
    "しばらくお待ちください。"); //infomation

    // The designer sets the interval to 5000 ms, and the tick handler acts only in debug mode.
    timer1.Enabled = true;
    }

    /// <summary>
    /// タイマー1tick
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Timer1_Tick(object sender, EventArgs e)
    {
    // The timer fires once: it disables itself on the first tick, so in debug mode the form closes
    // about five seconds after it opens.
    timer1.Enabled = false;
    if(appSetting.DebugMode == true){
    //*debug
    CloseForm();
    }
    }

    /// <summary>
    /// 起動時の処理
    /// </summary>
    /// <returns></returns>
    public override int Execute()
    {
        try
        {
            string url = appSetting._CheckApplicationRes.Result.URL;
            // The exception carries S106, and the first catch below turns it into the next screen.
            if (url == null)
                throw new MapUpdaterException(Screens.S106);

            UriBuilder _ub = new UriBuilder(url);
            // The saved file takes the last path segment of the URL, so a URL ending in
            // "/setup.exe" is saved as AppDataDirectory\setup.exe.
            string _fileName = System.IO.Path.GetFileName(url);
            AppSetting.Instance.Installer = _fileName;
            string filePath = Path.Combine(AppSetting.Instance.AppDataDirectory, _fileName);
            OutputFile = filePath;

            // If parsing fails (null, non-numeric or overflowing text), FileSize stays 0. The
            // later length check then fails for any non-empty file.
            FileSize = 0;
            try
            {
                FileSize = long.Parse(appSetting._CheckApplicationRes.Result.FileSize);
            }
            catch (Exception) { }

            MD5 = appSetting._CheckApplicationRes.Result.MD5;

            httpClientEx = new HttpClientEx();
            // The internal event must have its subscriber before the download starts, because the
            // client's completion handler raises it unconditionally.
            DownloadFileCompleted += new EventHandler(this.OnDownloadFileCompleted);
            httpClientEx.DownloadFileCompleted += new EventHandler(this.S111_DownloadFileCompleted);
            // This call returns before the transfer finishes, and the result arrives only through
            // S111_DownloadFileCompleted.
            httpClientEx.DownloadFileAsync(_ub.Uri, OutputFile, FileSize);
        }
        catch (MapUpdaterException _mue)
        {
            SetNextScreen(_mue.ScreenName); //次画面の指定
            timer1.Enabled = false;
        }
        catch (Exception)
        {
            SetNextScreen(Screens.S112); //次画面の指定。ダウンロードに失敗しました
            timer1.Enabled = false;
        }

        // The return value is always 0. Outcomes are reported only through SetNextScreen.
        return 0;
    }

    /// <summary>
    /// ダウンロードFile診断終了
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OnDownloadFileCompleted(object sender, EventArgs e)
    {
    // isDone is still false only when the completion handler threw before reaching a final state,
    // for example on a failed cast or file open.
    if (isDone == false)
    {
    SetNextScreen(Screens.S112); //次画面の指定。ダウンロードに失敗しました
    timer1.Enabled = false;
    }
    else //終了
    {
    if (isError == true)
    {
    SetNextScreen(Screens.S112); //次画面の指定。ダウンロードに失敗しました
    timer1.Enabled = false;
    }
    else
    {
    SetNextScreen(Screens.EXIT); //次画面の指定
    timer1.Enabled = false;
    //ダウンロードしたプログラムのインストールを行います。
    System.Diagnostics.Process.Start(OutputFile);

    }
    }
    }

    /// <summary>
    /// ダウンロード終了イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void S111_DownloadFileCompleted(object sender, EventArgs e)
    {
    FileStream fs = null;
    MD5CryptoServiceProvider md5 = null;
    try
    {
    // If e is not an HttpClientEventArgs, the cast throws and the catch marks an error while
    // isDone stays false.
    if (((HttpClientEventArgs)e).Cancelled == true)
    {
    isDone = true;
    isError = true;
    }
    else if (((HttpClientEventArgs)e).Error != null)
    {
    isDone = true;
    isError = true;
    }
    else
    {
    FileInfo fileInfo = new FileInfo(OutputFile);

    fs = new FileStream(
    OutputFile, FileMode.Open,
    FileAccess.Read, FileShare.Read);


    md5 = new MD5CryptoServiceProvider();
    // The digest becomes uppercase hex without dashes, so the bytes 0A 1B give "0A1B".
    string hash = BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", String.Empty);

    if (FileSize != fs.Length)
    isError = true;
    // The comparison ignores case, so a lowercase expected hash such as "0a1b" still matches
    // "0A1B".
    if(String.Compare(MD5, hash, true) != 0)
    isError = true;

    // isDone is set even when a check failed, so the outcome is read from isError.
    isDone = true;
    }
    }
    catch (Exception){ isError = true; }
    finally
    {
    if (md5 != null)
    {
    md5.Clear();
    md5 = null;
    }
    if (fs != null)
    {
    fs.Close();
    fs = null;
    }
    // Raising the event in finally makes OnDownloadFileCompleted run on every path, including the
    // exception path.
    DownloadFileCompleted(this, EventArgs.Empty);
    }
    }


    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Coded by Designer
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    this.components = new System.ComponentModel.Container();
    this.textBox1 = new System.Windows.Forms.TextBox();
    this.panelGuru1 = new MapUpdater.parts.PanelGuru();
    this.timer1 = new System.Windows.Forms.Timer(this.components);
    this.SuspendLayout();
    // 
    // textBox1
    // 
    this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
    this.textBox1.Location = new System.Drawing.Point(20, 128);
    this.textBox1.Margin =      new Padding(0);
    this.textBox1.Multiline = true;
    this.textBox1.Name = "textBox1";
    this.textBox1.ReadOnly = true;
    this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    this.textBox1.Size = new System.Drawing.Size(705, 265);
    this.textBox1.TabIndex = 3;
    this.textBox1.TabStop = false;
    // 
    // panelGuru1
    // 
    this.panelGuru1.BackColor = System.Drawing.Color.Transparent;
    this.panelGuru1.BackgroundImage = global::MapUpdater.Properties.Resources.B014;
    this.panelGuru1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    this.panelGuru1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
    this.panelGuru1.Location = new System.Drawing.Point(35, 405);
    this.panelGuru1.Margin =      new Padding(0);
    this.panelGuru1.Name = "panelGuru1";
    this.panelGuru1.Size = new System.Drawing.Size(675, 94);
    this.panelGuru1.TabIndex = 4;
    this.panelGuru1.TabStop = false;
    // 
    // timer1
    // 
    this.timer1.Interval = 5000;
    this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
    // 
    // S111
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
    this.ClientSize = new System.Drawing.Size(745, 605);
    this.Controls.Add(this.textBox1);
    this.Controls.Add(this.panelGuru1);
    this.Name = "S111";
    this.Text = "S111";
    this.Controls.SetChildIndex(this.panelGuru1, 0);
    this.Controls.SetChildIndex(this.textBox1, 0);
    this.ResumeLayout(false);
    this.PerformLayout();

    }
    #endregion
    #region Fileld
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TextBox textBox1;
    private PanelGuru panelGuru1;
    private HttpClientEx httpClientEx;
    #endregion

    //*自分で追加したもの
    private bool isDone = false; //終了
    /// <summary>
    /// Both flags start false and are never reset, so each S111 instance handles one download.
    /// </summary>
    private bool isError = false; //失敗

    private event EventHandler DownloadFileCompleted;

    /// <summary>
    /// These fields come from Execute and are read again after the download completes.
    /// </summary>
    private string OutputFile = null;
    private long FileSize = 0;
    private string MD5 = null;
    private Timer timer1;
    }
}
