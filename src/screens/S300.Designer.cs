namespace MapUpdater.screens
{
    partial class S300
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.buttonLong1 = new MapUpdater.parts.ButtonLong();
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
            this.textBox1.Size = new System.Drawing.Size(705, 190);
            this.textBox1.TabIndex = 20;
            this.textBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(20, 344);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 30);
            this.label1.TabIndex = 21;
            this.label1.Text = "登録メールアドレス";
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox2.Location = new System.Drawing.Point(270, 340);
            this.textBox2.Margin = new System.Windows.Forms.Padding(0);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(455, 30);
            this.textBox2.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(20, 394);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 30);
            this.label2.TabIndex = 22;
            this.label2.Text = "パスワード";
            // 
            // textBox3
            // 
            this.textBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox3.Location = new System.Drawing.Point(270, 390);
            this.textBox3.Margin = new System.Windows.Forms.Padding(0);
            this.textBox3.Name = "textBox3";
            this.textBox3.PasswordChar = '*';
            this.textBox3.Size = new System.Drawing.Size(455, 30);
            this.textBox3.TabIndex = 2;
            // 
            // buttonLong1
            // 
            this.buttonLong1.BackColor = System.Drawing.Color.Transparent;
            this.buttonLong1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonLong1.FlatAppearance.BorderSize = 0;
            this.buttonLong1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLong1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonLong1.ForeColor = System.Drawing.Color.White;
            this.buttonLong1.Image = global::MapUpdater.Properties.Resources.B023;
            this.buttonLong1.Location = new System.Drawing.Point(15, 465);
            this.buttonLong1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonLong1.Name = "buttonLong1";
            this.buttonLong1.Size = new System.Drawing.Size(715, 54);
            this.buttonLong1.TabIndex = 5;
            this.buttonLong1.Text = "新規ナビ追加登録";
            this.buttonLong1.UseVisualStyleBackColor = false;
            this.buttonLong1.Click += new System.EventHandler(this.ButtonLong1_Click);
            // 
            // buttonMiddle1
            // 
            this.buttonMiddle1.BackColor = System.Drawing.Color.Transparent;
            this.buttonMiddle1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMiddle1.FlatAppearance.BorderSize = 0;
            this.buttonMiddle1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMiddle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMiddle1.ForeColor = System.Drawing.Color.White;
            this.buttonMiddle1.Image = global::MapUpdater.Properties.Resources.B022;
            this.buttonMiddle1.Location = new System.Drawing.Point(15, 535);
            this.buttonMiddle1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMiddle1.Name = "buttonMiddle1";
            this.buttonMiddle1.Size = new System.Drawing.Size(352, 54);
            this.buttonMiddle1.TabIndex = 4;
            this.buttonMiddle1.Text = "ホームに戻る";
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
            this.buttonMiddle2.TabIndex = 3;
            this.buttonMiddle2.Text = "ログイン";
            this.buttonMiddle2.UseVisualStyleBackColor = false;
            this.buttonMiddle2.Click += new System.EventHandler(this.ButtonMiddle2_Click);
            // 
            // S300
            // 
            this.AcceptButton = this.buttonMiddle2;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.buttonLong1);
            this.Controls.Add(this.buttonMiddle1);
            this.Controls.Add(this.buttonMiddle2);
            this.Name = "S300";
            this.Text = "S300";
            this.Controls.SetChildIndex(this.buttonMiddle2, 0);
            this.Controls.SetChildIndex(this.buttonMiddle1, 0);
            this.Controls.SetChildIndex(this.buttonLong1, 0);
            this.Controls.SetChildIndex(this.textBox3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.textBox2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox3;
        private parts.ButtonLong buttonLong1;
        private parts.ButtonMiddle buttonMiddle1;
        private parts.ButtonMiddle buttonMiddle2;
    }
}
