/*
 * Shows a fixed notice that the SD card write failed and the card may be damaged, with a single
 * home button and no retry. The constructor loads the text from the message resource under key
 * S50501, or uses built-in text when the lookup fails. The button closes the form in debug mode
 * and otherwise asks for screen S200.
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
    public class S505 : FormButton1
    {
        private IContainer components = null;
        private TextBox textBox1;
        /// <summary>
        /// Only one wide button is laid out, so unlike S503 and S504 this screen offers no path to
        /// S500.
        /// </summary>
        private ButtonLong buttonLong1;

        private readonly AppSetting appSetting = AppSetting.Instance;

        #region ユーザー定義関数

        #endregion

        #region コンストラクタ/デストラクタ

        public S505()
        {
            InitializeComponent();

            // 初期表示
            SetTitle( true, "ご確認ください" );

            // 画面内容設定
            string message = "";
            // On a false return the message stays unfilled, so the built-in text ending in code
            // S505 is used.
            if ( !appSetting._GetMessageRes.GetMessage( "S50501", ref message ) )
            {
                message = "SD カードへの書き込みが失敗しました。\r\n\r\n"
                        + "この SD カードは破損している可能性があります。\r\n\r\n"
                        + "SD カードがパソコンで認識されているか確認して"
                        + "ください。\r\n\r\n"
                        + "メッセージコード：S505";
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
        private void ButtonLong1_Click( object sender, EventArgs e )
        {
            if ( appSetting.DebugMode )
            {
                CloseForm();
                return;
            }
            SetNextScreen( "S200" );
        }

        #endregion

        #region メソッド

        #region virtual メソッドオーバーライド

        /// <summary>
        /// No work runs here; the result is always 0.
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
            this.buttonLong1 = new ButtonLong();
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
            this.buttonLong1.Click += new EventHandler( this.ButtonLong1_Click );
            // 
            // S505
            // 
            this.AcceptButton = this.buttonLong1;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.B001;
            this.ClientSize = new Size( 745, 605 );
            this.Controls.Add( this.textBox1 );
            this.Controls.Add( this.buttonLong1 );
            this.Name = "S505";
            this.Text = "S505";
            this.Controls.SetChildIndex( this.buttonLong1, 0 );
            this.Controls.SetChildIndex( this.textBox1, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

    }
}
