namespace MapUpdater.forms
{
    partial class FormButton2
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormButton2));
            this.panelTitle1 = new MapUpdater.parts.PanelTitle();
            this.buttonHelp1 = new MapUpdater.parts.ButtonHelp();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonMin1 = new MapUpdater.parts.ButtonMin();
            this.toolTipLarge1 = new MapUpdater.parts.ToolTipLarge();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle1
            // 
            this.panelTitle1.BackColor = System.Drawing.Color.Transparent;
            this.panelTitle1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTitle1.BackgroundImage")));
            this.panelTitle1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelTitle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelTitle1.Location = new System.Drawing.Point(170, 65);
            this.panelTitle1.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle1.Name = "panelTitle1";
            this.panelTitle1.Size = new System.Drawing.Size(402, 47);
            this.panelTitle1.TabIndex = 0;
            this.panelTitle1.TabStop = false;
            // 
            // buttonHelp1
            // 
            this.buttonHelp1.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonHelp1.FlatAppearance.BorderSize = 0;
            this.buttonHelp1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonHelp1.ForeColor = System.Drawing.Color.White;
            this.buttonHelp1.Location = new System.Drawing.Point(674, 10);
            this.buttonHelp1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonHelp1.Name = "buttonHelp1";
            this.buttonHelp1.Size = new System.Drawing.Size(28, 28);
            this.buttonHelp1.TabIndex = 1;
            this.buttonHelp1.TabStop = false;
            this.toolTipLarge1.SetToolTip(this.buttonHelp1, "ご利用規約\r\n\u3000ご利用規約をご確認いただけます。\r\n\r\nWeb ヘルプ\r\n\u3000以下の情報をご確認いただけます。\r\n\u3000・現在配信中のデータ\u3000\u3000・次回配信予定日\r\n\u3000・よくあるご質問\u3000\u3000\u3000\u3000・メッセージコード一覧\r\n\u3000・主な新規開通道路一覧");
            this.buttonHelp1.UseVisualStyleBackColor = false;
            this.buttonHelp1.Click += new System.EventHandler(this.ButtonHelp1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.contextMenuStrip1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem1,
            this.ToolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(201, 64);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(200, 30);
            this.ToolStripMenuItem1.Text = "ご利用規約";
            this.ToolStripMenuItem1.Click += new System.EventHandler(this.ToolStripMenuItem1_Click);
            // 
            // ToolStripMenuItem2
            // 
            this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            this.ToolStripMenuItem2.Size = new System.Drawing.Size(200, 30);
            this.ToolStripMenuItem2.Text = "Webヘルプ";
            this.ToolStripMenuItem2.Click += new System.EventHandler(this.ToolStripMenuItem2_Click);
            // 
            // buttonMin1
            // 
            this.buttonMin1.BackColor = System.Drawing.Color.Transparent;
            this.buttonMin1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMin1.FlatAppearance.BorderSize = 0;
            this.buttonMin1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMin1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonMin1.ForeColor = System.Drawing.Color.White;
            this.buttonMin1.Location = new System.Drawing.Point(708, 10);
            this.buttonMin1.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMin1.Name = "buttonMin1";
            this.buttonMin1.Size = new System.Drawing.Size(28, 28);
            this.buttonMin1.TabIndex = 2;
            this.buttonMin1.TabStop = false;
            this.buttonMin1.UseVisualStyleBackColor = false;
            this.buttonMin1.Click += new System.EventHandler(this.ButtonMin1_Click);
            // 
            // toolTipLarge1
            // 
            this.toolTipLarge1.AutoPopDelay = 32000;
            this.toolTipLarge1.InitialDelay = 256;
            this.toolTipLarge1.OwnerDraw = true;
            this.toolTipLarge1.ReshowDelay = 100;
            // 
            // FormButton2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B002;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.buttonMin1);
            this.Controls.Add(this.buttonHelp1);
            this.Controls.Add(this.panelTitle1);
            this.Name = "FormButton2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MapUpdater.parts.PanelTitle panelTitle1;
        private MapUpdater.parts.ButtonHelp buttonHelp1;
        private MapUpdater.parts.ButtonMin buttonMin1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem2;
        private MapUpdater.parts.ToolTipLarge toolTipLarge1;
    }
}
