namespace MapUpdater.screens
{
    partial class S100
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S100));
            this.panelTitle1 = new MapUpdater.parts.PanelTitle();
            this.panelGuru1 = new MapUpdater.parts.PanelGuru();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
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
            // panelGuru1
            // 
            this.panelGuru1.BackColor = System.Drawing.Color.Transparent;
            this.panelGuru1.BackgroundImage = global::MapUpdater.Properties.Resources.B014;
            this.panelGuru1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelGuru1.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelGuru1.Location = new System.Drawing.Point(35, 270);
            this.panelGuru1.Margin = new System.Windows.Forms.Padding(0);
            this.panelGuru1.Name = "panelGuru1";
            this.panelGuru1.Size = new System.Drawing.Size(675, 94);
            this.panelGuru1.TabIndex = 1;
            this.panelGuru1.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(480, 540);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 48);
            this.label1.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // S100
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelGuru1);
            this.Controls.Add(this.panelTitle1);
            this.Name = "S100";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "S100";
            this.ResumeLayout(false);

        }

        private MapUpdater.parts.PanelTitle panelTitle1;
        private MapUpdater.parts.PanelGuru panelGuru1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
    }
}
