using MapUpdater.forms;

namespace MapUpdater.screens
{
    // S104.問い合わせ時エラー
    public partial class S104 : FormButton1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonMiddle1 = new MapUpdater.parts.ButtonMiddle();
            this.buttonMiddle2 = new MapUpdater.parts.ButtonMiddle();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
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
            this.buttonMiddle1.Margin = new System.Windows.Forms.Padding(0);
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
            this.buttonMiddle2.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMiddle2.Name = "buttonMiddle2";
            this.buttonMiddle2.Size = new System.Drawing.Size(352, 54);
            this.buttonMiddle2.TabIndex = 5;
            this.buttonMiddle2.Text = "プロキシ設定";
            this.buttonMiddle2.UseVisualStyleBackColor = false;
            this.buttonMiddle2.Click += new System.EventHandler(this.ButtonMiddle2_Click);
            // 
            // S104
            // 
            this.AcceptButton = this.buttonMiddle2;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.buttonMiddle2);
            this.Controls.Add(this.buttonMiddle1);
            this.Controls.Add(this.textBox1);
            this.Name = "S104";
            this.Text = "S104";
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.buttonMiddle1, 0);
            this.Controls.SetChildIndex(this.buttonMiddle2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox textBox1;
        private parts.ButtonMiddle buttonMiddle1;
        private parts.ButtonMiddle buttonMiddle2;
    }
}
