/*
 * Shows a fixed notice that the update file did not download properly, with a home button and a
 * retry button. The constructor fills the text box from the message resource under key S50301, or
 * from built-in text when that lookup fails. In debug mode either button only closes the form;
 * otherwise home asks for screen S200 and retry for S500.
 */
using MapUpdater.common;
using MapUpdater.dto;
using MapUpdater.forms;
using MapUpdater.parts;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapUpdater.screens
{
	public class S503 : FormButton1
	{
		private IContainer components = null;
		private TextBox textBox1;
		private ButtonMiddle buttonMiddle1;
		private ButtonMiddle buttonMiddle2;

		private readonly AppSetting appSetting = AppSetting.Instance;

        #region ユーザー定義関数
        #endregion

        #region コンストラクタ/デストラクタ

        public S503()
		{
			InitializeComponent();

			// 初期表示
			SetTitle( true, "ご確認ください" );

            // 画面内容設定
            string message = "";
            // GetMessage reports through its return value whether it filled message; on false the
            // built-in text below is shown instead.
            if ( !appSetting._GetMessageRes.GetMessage( "S50301", ref message ) )
            {
                message = "更新ファイルが正常にダウンロードされませんでした。\r\n\r\n"
                        + "インターネット接続を確認してから、もう一度ダウンロード\r\n"
                        + "してください。\r\n\r\n"
                        + "メッセージコード：S503";
            }
            textBox1.Text = message;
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
		private void ButtonMiddle1_Click( object sender, EventArgs e )
		{
            // In debug mode the form is closed rather than handing a screen name to SetNextScreen.
            if ( appSetting.DebugMode )
            {
                CloseForm();
                return;
            }
			SetNextScreen( "S200" );
		}

		// 再試行ボタン押下
		private void ButtonMiddle2_Click( object sender, EventArgs e )
		{
            if ( appSetting.DebugMode )
            {
                CloseForm();
                return;
            }
			SetNextScreen( "S500" );
		}

		#endregion

		#region メソッド

		#region virtual メソッドオーバーライド

		/// <summary>
		/// Nothing runs here beyond the constructor, so the result is always 0.
		/// </summary>
		public override int Execute()
		{
			return 0;
		}

		#endregion

		#endregion

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.textBox1 = new TextBox();
			this.buttonMiddle1 = new ButtonMiddle();
			this.buttonMiddle2 = new ButtonMiddle();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.BackColor = Color.FromArgb( 228, 228, 228 );
			this.textBox1.Location = new Point( 20, 128 );
			this.textBox1.Margin = new Padding( 0 );
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = ScrollBars.Vertical;
			this.textBox1.Size = new Size( 705, 370 );
			this.textBox1.TabIndex = 3;
			this.textBox1.TabStop = false;
			// 
			// buttonMiddle1
			// 
			this.buttonMiddle1.BackColor = Color.Transparent;
			this.buttonMiddle1.BackgroundImageLayout = ImageLayout.None;
			this.buttonMiddle1.FlatAppearance.BorderSize = 0;
			this.buttonMiddle1.FlatStyle = FlatStyle.Flat;
			this.buttonMiddle1.Font = new Font( "ＭＳ ゴシック", 18F, FontStyle.Regular, GraphicsUnit.Point, 128 );
			this.buttonMiddle1.ForeColor = Color.White;
			this.buttonMiddle1.Image = Properties.Resources.B022;
			this.buttonMiddle1.Location = new Point( 15, 535 );
			this.buttonMiddle1.Margin = new Padding( 0 );
			this.buttonMiddle1.Name = "buttonMiddle1";
			this.buttonMiddle1.Size = new Size( 352, 54 );
			this.buttonMiddle1.TabIndex = 4;
			this.buttonMiddle1.Text = "ホームに戻る";
			this.buttonMiddle1.UseVisualStyleBackColor = false;
			this.buttonMiddle1.Click += new EventHandler( this.ButtonMiddle1_Click );
			// 
			// buttonMiddle2
			// 
			this.buttonMiddle2.BackColor = Color.Transparent;
			this.buttonMiddle2.BackgroundImageLayout = ImageLayout.None;
			this.buttonMiddle2.FlatAppearance.BorderSize = 0;
			this.buttonMiddle2.FlatStyle = FlatStyle.Flat;
			this.buttonMiddle2.Font = new Font( "ＭＳ ゴシック", 18F, FontStyle.Regular, GraphicsUnit.Point, 128 );
			this.buttonMiddle2.ForeColor = Color.White;
			this.buttonMiddle2.Image = Properties.Resources.B023;
			this.buttonMiddle2.Location = new Point( 377, 535 );
			this.buttonMiddle2.Margin = new Padding( 0 );
			this.buttonMiddle2.Name = "buttonMiddle2";
			this.buttonMiddle2.Size = new Size( 352, 54 );
			this.buttonMiddle2.TabIndex = 5;
			this.buttonMiddle2.Text = "再試行";
			this.buttonMiddle2.UseVisualStyleBackColor = false;
			this.buttonMiddle2.Click += new EventHandler( this.ButtonMiddle2_Click );
			// 
			// S503
			// 
			this.AcceptButton = this.buttonMiddle2;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackgroundImage = Properties.Resources.B001;
			this.ClientSize = new Size( 745, 605 );
			this.Controls.Add( this.textBox1 );
			this.Controls.Add( this.buttonMiddle1 );
			this.Controls.Add( this.buttonMiddle2 );
			this.Name = "S503";
			this.Text = "S503";
			this.Controls.SetChildIndex( this.buttonMiddle2, 0 );
			this.Controls.SetChildIndex( this.buttonMiddle1, 0 );
			this.Controls.SetChildIndex( this.textBox1, 0 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

    }
}
