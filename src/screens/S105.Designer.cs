using MapUpdater.forms;

namespace MapUpdater.screens
{
    // S105.サービス停止
    public partial class S105 : FormButton1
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
            this.components = new System.ComponentModel.Container();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonLong1 = new MapUpdater.parts.ButtonLong();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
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
            // buttonLong1
            // 
            this.buttonLong1.BackColor = System.Drawing.Color.Transparent;
            this.buttonLong1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonLong1.FlatAppearance.BorderSize = 0;
            this.buttonLong1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLong1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonLong1.ForeColor = System.Drawing.Color.White;
            this.buttonLong1.Image = global::MapUpdater.Properties.Resources.B021;
            this.buttonLong1.Location = new System.Drawing.Point(15, 535);
            this.buttonLong1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonLong1.Name = "buttonLong1";
            this.buttonLong1.Size = new System.Drawing.Size(715, 54);
            this.buttonLong1.TabIndex = 4;
            this.buttonLong1.Text = "終了";
            this.buttonLong1.UseVisualStyleBackColor = false;
            this.buttonLong1.Click += new System.EventHandler(this.ButtonLong1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // S105
            // 
            this.AcceptButton = this.buttonLong1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.buttonLong1);
            this.Controls.Add(this.textBox1);
            this.Name = "S105";
            this.Text = "S105";
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.buttonLong1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox textBox1;
        private parts.ButtonLong buttonLong1;
        private System.Windows.Forms.Timer timer1;
    }
}
