/*
 * Shows the notice that the SD card was removed or replaced, using the S50101 message or a
 * built-in text, and its single button returns to S200.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.forms;
/// SDカード取外し
namespace MapUpdater.screens
{
    public class S501 : FormButton1
	{
		private readonly AppSetting appSetting = AppSetting.Instance;

		private IContainer components;

		private TextBox textBox1;

		private parts.ButtonLong buttonLong1;
		public S501()
		{
			InitializeComponent();
			SetTitle(true, "ご確認ください");
			string messageText = "";
			if (!this.appSetting._GetMessageRes.GetMessage("S50101", ref messageText))
			{
				messageText = "SD カードが取り外されたか交換されました。\r\n\r\nホーム画面からやり直してください。\r\n\r\nメッセージコード：S501";
			}
			this.textBox1.Text = messageText;
		}
		/// <summary>
		/// ZMapInfoRead is cleared in AppSetting before S200 is set as the next screen; in debug
		/// mode the form only closes.
		/// </summary>
		private void ButtonLong1_Click(object sender, EventArgs e)
		{
			if (this.appSetting.DebugMode)
			{
				CloseForm();
				return;
			}
			this.appSetting.ZMapInfoRead = null;
			SetNextScreen("S200");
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
			this.buttonLong1 = new parts.ButtonLong();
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
			this.buttonLong1.BackColor = System.Drawing.Color.Transparent;
			this.buttonLong1.BackgroundImageLayout = ImageLayout.None;
			this.buttonLong1.FlatAppearance.BorderSize = 0;
			this.buttonLong1.FlatStyle = FlatStyle.Flat;
			this.buttonLong1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.buttonLong1.ForeColor = System.Drawing.Color.White;
			this.buttonLong1.Image = Properties.Resources.B022;
			this.buttonLong1.Location = new System.Drawing.Point(15, 535);
			this.buttonLong1.Margin = new Padding(0);
			this.buttonLong1.Name = "buttonLong1";
			this.buttonLong1.Size = new System.Drawing.Size(715, 54);
			this.buttonLong1.TabIndex = 4;
			this.buttonLong1.Text = "ホームに戻る";
			this.buttonLong1.UseVisualStyleBackColor = false;
			this.buttonLong1.Click += new EventHandler(this.ButtonLong1_Click);
			base.AcceptButton = this.buttonLong1;
			base.AutoScaleMode = AutoScaleMode.None;
			base.BackgroundImage = Properties.Resources.B001;
			base.ClientSize = new System.Drawing.Size(745, 605);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.buttonLong1);
			base.Name = "S501";
			this.Text = "S501";
			base.Controls.SetChildIndex(this.buttonLong1, 0);
			base.Controls.SetChildIndex(this.textBox1, 0);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
