/*
 * Shows a fixed notice screen for resource key "S20301", with a built-in Japanese text if the
 * lookup fails. The button either closes the form in debug mode or hands "S200" to SetNextScreen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MapUpdater.common;
using MapUpdater.dto;
using MapUpdater.forms;
using MapUpdater.parts;

namespace MapUpdater.screens
{
    /// <summary>
    /// 途中終了のDL済みあり
    /// </summary>
    public class S203 : FormButton1
    {
        #region setting
        private readonly AppSetting appSetting = AppSetting.Instance;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S203()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");
            string msg = "";
            // Unlike the error screens, no AppSetting.ErrorCode is appended here, so any pending
            // code stays set for a later screen.
            if (!appSetting._GetMessageRes.GetMessage("S20301", ref msg))
            {
                msg = "すでに地図またはソフトウェアをダウンロード済みです。\r\n\r\n地図更新アプリを終了してナビゲーションをアップデート\r\nしてください。\r\n\r\nメッセージコード：S203";
            }

            textBox1.Text = msg;
        }
        #endregion

        #region screen events
        /// <summary>
        /// ホームに戻る ボタン クリック
        /// </summary>
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            // Debug mode ends the screen with CloseForm instead of the normal transition.
            if(appSetting.DebugMode)
            {
                CloseForm();
                return;
            }

            SetNextScreen("S200");
        }

        /// <summary>
        /// 処理処理
        /// </summary>
        /// <returns>結果</returns>
        public override int Execute()
        {
            return 0;
        }
        #endregion

        #region designer
        private IContainer components;
        private TextBox textBox1;
        private ButtonLong buttonLong1;

        protected override void Dispose(bool disposing)
        {
            // components is never created in this file, so only base.Dispose releases resources
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonLong1 = new MapUpdater.parts.ButtonLong();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox1.Location = new System.Drawing.Point(20, 128);
            this.textBox1.Margin = new System.Windows.Forms.Padding(0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(705, 370);
            this.textBox1.TabIndex = 3;
            this.textBox1.TabStop = false;
            // 
            // buttonLong1
            // 
            this.buttonLong1.BackColor = System.Drawing.Color.Transparent;
            this.buttonLong1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonLong1.FlatAppearance.BorderSize = 0;
            this.buttonLong1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLong1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonLong1.ForeColor = System.Drawing.Color.White;
            this.buttonLong1.Image = global::MapUpdater.Properties.Resources.B022;
            this.buttonLong1.Location = new System.Drawing.Point(15, 535);
            this.buttonLong1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonLong1.Name = "buttonLong1";
            this.buttonLong1.Size = new System.Drawing.Size(715, 54);
            this.buttonLong1.TabIndex = 4;
            this.buttonLong1.Text = "ホームに戻る";
            this.buttonLong1.UseVisualStyleBackColor = false;
            this.buttonLong1.Click += new System.EventHandler(this.ButtonLong1_Click);
            // 
            // S203
            // 
            this.AcceptButton = this.buttonLong1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonLong1);
            this.Name = "S203";
            this.Text = "S203";
            this.Controls.SetChildIndex(this.buttonLong1, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
