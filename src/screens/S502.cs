/*
 * Confirmation dialog that S500 shows modally when the user stops a download; nextScreen carries
 * the user's choice back to S500.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;
/// ダウンロード中止
namespace MapUpdater.screens
{
    public class S502 : FormButton1
	{
		private readonly AppSetting appSetting = AppSetting.Instance;

		private IContainer components;

		private TextBox textBox1;

		private parts.ButtonMiddle buttonMiddle1;

		private parts.ButtonMiddle buttonMiddle2;

		/// <summary>
		/// S500 reads this after ShowDialog. INIT, which the continue button leaves as is, makes
		/// S500 resume the download; S200 makes S500 cancel it and navigate there.
		/// </summary>
		public string nextScreen = "INIT";
		public S502()
		{
			InitializeComponent();
			SetTitle(true, "ご確認ください");
			string messageText = "";
			if (!this.appSetting._GetMessageRes.GetMessage("S50201", ref messageText))
			{
				messageText = "ダウンロードの中止が選択されました。\r\n\r\n中止するとナビゲーションへファイルの更新が行えません。\r\n\r\nダウンロードを中止したまま地図更新アプリを終了すると、\r\nダウンロードした更新ファイルはすべて再ダウンロードが\r\n必要になります。\r\n\r\nメッセージコード：S502";
			}
			this.textBox1.Text = messageText;
		}

		/// <summary>
		/// Outside debug mode this sets S200 as the result; in debug mode nextScreen stays INIT
		/// whichever button is pressed.
		/// </summary>
		private void ButtonMiddle1_Click(object sender, EventArgs e)
		{
			if (!this.appSetting.DebugMode)
			{
				this.nextScreen = "S200";
			}
			CloseForm();
		}

		private void ButtonMiddle2_Click(object sender, EventArgs e)
		{
			CloseForm();
		}
		public override int Execute()
		{
			return 0;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.textBox1 = new TextBox();
			this.buttonMiddle1 = new parts.ButtonMiddle();
			this.buttonMiddle2 = new parts.ButtonMiddle();
			base.SuspendLayout();
			this.textBox1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
			this.textBox1.Location = new System.Drawing.Point(20, 128);
			this.textBox1.Margin = new Padding(0);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(705, 370);
			this.textBox1.TabIndex = 3;
			this.textBox1.TabStop = false;
			this.buttonMiddle1.BackColor = System.Drawing.Color.Transparent;
			this.buttonMiddle1.BackgroundImageLayout = ImageLayout.None;
			this.buttonMiddle1.FlatAppearance.BorderSize = 0;
			this.buttonMiddle1.FlatStyle = FlatStyle.Flat;
			this.buttonMiddle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.buttonMiddle1.ForeColor = System.Drawing.Color.White;
			this.buttonMiddle1.Image = Properties.Resources.B022;
			this.buttonMiddle1.Location = new System.Drawing.Point(15, 535);
			this.buttonMiddle1.Margin = new Padding(0);
			this.buttonMiddle1.Name = "buttonMiddle1";
			this.buttonMiddle1.Size = new System.Drawing.Size(352, 54);
			this.buttonMiddle1.TabIndex = 4;
			this.buttonMiddle1.Text = "ホームに戻る";
			this.buttonMiddle1.UseVisualStyleBackColor = false;
			this.buttonMiddle1.Click += new EventHandler(this.ButtonMiddle1_Click);
			this.buttonMiddle2.BackColor = System.Drawing.Color.Transparent;
			this.buttonMiddle2.BackgroundImageLayout = ImageLayout.None;
			this.buttonMiddle2.FlatAppearance.BorderSize = 0;
			this.buttonMiddle2.FlatStyle = FlatStyle.Flat;
			this.buttonMiddle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.buttonMiddle2.ForeColor = System.Drawing.Color.White;
			this.buttonMiddle2.Image = Properties.Resources.B023;
			this.buttonMiddle2.Location = new System.Drawing.Point(377, 535);
			this.buttonMiddle2.Margin = new Padding(0);
			this.buttonMiddle2.Name = "buttonMiddle2";
			this.buttonMiddle2.Size = new System.Drawing.Size(352, 54);
			this.buttonMiddle2.TabIndex = 5;
			this.buttonMiddle2.Text = "ダウンロードを続ける";
			this.buttonMiddle2.UseVisualStyleBackColor = false;
			this.buttonMiddle2.Click += new EventHandler(this.ButtonMiddle2_Click);
			base.AcceptButton = this.buttonMiddle2;
			base.AutoScaleMode = AutoScaleMode.None;
			base.BackgroundImage = Properties.Resources.B001;
			base.ClientSize = new System.Drawing.Size(745, 605);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.buttonMiddle1);
			base.Controls.Add(this.buttonMiddle2);
			base.Name = "S502";
			this.Text = "S502";
			base.Controls.SetChildIndex(this.buttonMiddle2, 0);
			base.Controls.SetChildIndex(this.buttonMiddle1, 0);
			base.Controls.SetChildIndex(this.textBox1, 0);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
