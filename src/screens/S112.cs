/*
 * Shows the download-failure message, including this screen's own code. The retry button goes back
 * to the download screen S111, and the end button goes to EXIT. In debug mode both buttons only
 * close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.define;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    public class S112 : FormButton1
    {
    private readonly AppSetting appSetting = AppSetting.Instance;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S112()
    {
    InitializeComponent();

    // The message ends with the code of Screens.S112, so the user sees which screen reported the
    // failure.
    SetTitle(true, "ご確認ください");

    textBox1.Text = "" +
    "ダウンロードに失敗しました。" + DefineManager.CRLF +
    DefineManager.CRLF +
    "インターネットに接続しているか確認してください。" + DefineManager.CRLF +
    DefineManager.CRLF +
    "確認後、もう一度ダウンロードしてください。" + DefineManager.CRLF +
    DefineManager.CRLF +
    "メッセージコード：" + Screens.S112;
    }

    /// <summary>
    /// 終了ボタンのクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ButtonMiddle1_Click(object sender, EventArgs e)
    {
    // In debug mode the form just closes and no next screen is set.
    if (appSetting.DebugMode == true)
    {//*debug
    CloseForm();
    }
    else
    SetNextScreen(Screens.EXIT); //次画面の指定
    }

    /// <summary>
    /// 再試行ボタンのクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ButtonMiddle2_Click(object sender, EventArgs e)
    {
    // S111 runs its Execute again, so retrying starts a fresh download with a new form instance
    // and new flags.
    if (appSetting.DebugMode == true)
    {//*debug
    CloseForm();
    }
    else
    SetNextScreen(Screens.S111); //次画面の指定
    }

    /// <summary>
    /// 起動時の処理
    /// </summary>
    /// <returns></returns>
    public override int Execute()
    {
        // This screen has no startup work and only waits for a button press.
        return 0;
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
    this.textBox1 = new System.Windows.Forms.TextBox();
    this.buttonMiddle2 = new MapUpdater.parts.ButtonMiddle();
    this.buttonMiddle1 = new MapUpdater.parts.ButtonMiddle();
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
    this.textBox1.Size = new System.Drawing.Size(705, 370);
    this.textBox1.TabIndex = 3;
    this.textBox1.TabStop = false;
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
    this.buttonMiddle2.Text = "再試行";
    this.buttonMiddle2.UseVisualStyleBackColor = false;
    this.buttonMiddle2.Click += new System.EventHandler(this.ButtonMiddle2_Click);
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
    // S112
    // 
    this.AcceptButton = this.buttonMiddle2;
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
    this.ClientSize = new System.Drawing.Size(745, 605);
    this.Controls.Add(this.textBox1);
    this.Controls.Add(this.buttonMiddle1);
    this.Controls.Add(this.buttonMiddle2);
    this.Name = "S112";
    this.Text = "S112";
    this.Controls.SetChildIndex(this.buttonMiddle2, 0);
    this.Controls.SetChildIndex(this.buttonMiddle1, 0);
    this.Controls.SetChildIndex(this.textBox1, 0);
    this.ResumeLayout(false);
    this.PerformLayout();

    }
    #endregion
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TextBox textBox1;
    private ButtonMiddle buttonMiddle1;
    private ButtonMiddle buttonMiddle2;
    }
}
