using System;

namespace MapUpdater
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button S100Btn;
		private System.Windows.Forms.Button S101Btn;
		private System.Windows.Forms.Button S102Btn;
		private System.Windows.Forms.Button S103Btn;
		private System.Windows.Forms.Button S104Btn;
		private System.Windows.Forms.Button S105Btn;
		private System.Windows.Forms.Button S106Btn;
		private System.Windows.Forms.Button S110Btn;
		private System.Windows.Forms.Button S111Btn;
		private System.Windows.Forms.Button S112Btn;
		private System.Windows.Forms.Button S200Btn;
		private System.Windows.Forms.Button S201Btn;
		private System.Windows.Forms.Button S202Btn;
		private System.Windows.Forms.Button S203Btn;
		private System.Windows.Forms.Button S204Btn;
		private System.Windows.Forms.Button S205Btn;
		private System.Windows.Forms.Button S206Btn;
		private System.Windows.Forms.Button S210Btn;
		private System.Windows.Forms.Button S220Btn;
		private System.Windows.Forms.Button S230Btn;
		private System.Windows.Forms.Button S231Btn;
		private System.Windows.Forms.Button S232Btn;
		private System.Windows.Forms.Button S233Btn;
		private System.Windows.Forms.Button S234Btn;
		private System.Windows.Forms.Button S300Btn;
		private System.Windows.Forms.Button S301Btn;
		private System.Windows.Forms.Button S302Btn;
		private System.Windows.Forms.Button S303Btn;
		private System.Windows.Forms.Button S304Btn;
		private System.Windows.Forms.Button S305Btn;
		private System.Windows.Forms.Button S306Btn;
		private System.Windows.Forms.Button S307Btn;
		private System.Windows.Forms.Button S308Btn;
		private System.Windows.Forms.Button S310Btn;
		private System.Windows.Forms.Button S320Btn;
		private System.Windows.Forms.Button S400Btn;
		private System.Windows.Forms.Button S401Btn;
		private System.Windows.Forms.Button S402Btn;
		private System.Windows.Forms.Button S410Btn;
		private System.Windows.Forms.Button S420Btn;
		private System.Windows.Forms.Button S430Btn;
		private System.Windows.Forms.Button S500Btn;
		private System.Windows.Forms.Button S501Btn;
		private System.Windows.Forms.Button S502Btn;
		private System.Windows.Forms.Button S503Btn;
		private System.Windows.Forms.Button S504Btn;
		private System.Windows.Forms.Button S505Btn;
		private System.Windows.Forms.Button S600Btn;
		private System.Windows.Forms.Button S601Btn;
		private System.Windows.Forms.Button S602Btn;
		private System.Windows.Forms.Button S603Btn;
		private System.Windows.Forms.Button S604Btn;
		private System.Windows.Forms.Button S605Btn;
		private System.Windows.Forms.Button S606Btn;
		private System.Windows.Forms.Button S607Btn;
		private System.Windows.Forms.Button EXITBtn;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			this.S100Btn = new System.Windows.Forms.Button();
			this.S101Btn = new System.Windows.Forms.Button();
			this.S102Btn = new System.Windows.Forms.Button();
			this.S103Btn = new System.Windows.Forms.Button();
			this.S104Btn = new System.Windows.Forms.Button();
			this.S105Btn = new System.Windows.Forms.Button();
			this.S106Btn = new System.Windows.Forms.Button();
			this.S110Btn = new System.Windows.Forms.Button();
			this.S111Btn = new System.Windows.Forms.Button();
			this.S112Btn = new System.Windows.Forms.Button();
			this.S200Btn = new System.Windows.Forms.Button();
			this.S201Btn = new System.Windows.Forms.Button();
			this.S202Btn = new System.Windows.Forms.Button();
			this.S203Btn = new System.Windows.Forms.Button();
			this.S204Btn = new System.Windows.Forms.Button();
			this.S205Btn = new System.Windows.Forms.Button();
			this.S206Btn = new System.Windows.Forms.Button();
			this.S210Btn = new System.Windows.Forms.Button();
			this.S220Btn = new System.Windows.Forms.Button();
			this.S230Btn = new System.Windows.Forms.Button();
			this.S231Btn = new System.Windows.Forms.Button();
			this.S232Btn = new System.Windows.Forms.Button();
			this.S233Btn = new System.Windows.Forms.Button();
			this.S234Btn = new System.Windows.Forms.Button();
			this.S300Btn = new System.Windows.Forms.Button();
			this.S301Btn = new System.Windows.Forms.Button();
			this.S302Btn = new System.Windows.Forms.Button();
			this.S303Btn = new System.Windows.Forms.Button();
			this.S304Btn = new System.Windows.Forms.Button();
			this.S305Btn = new System.Windows.Forms.Button();
			this.S306Btn = new System.Windows.Forms.Button();
			this.S307Btn = new System.Windows.Forms.Button();
			this.S308Btn = new System.Windows.Forms.Button();
			this.S310Btn = new System.Windows.Forms.Button();
			this.S320Btn = new System.Windows.Forms.Button();
			this.S400Btn = new System.Windows.Forms.Button();
			this.S401Btn = new System.Windows.Forms.Button();
			this.S402Btn = new System.Windows.Forms.Button();
			this.S410Btn = new System.Windows.Forms.Button();
			this.S420Btn = new System.Windows.Forms.Button();
			this.S430Btn = new System.Windows.Forms.Button();
			this.S500Btn = new System.Windows.Forms.Button();
			this.S501Btn = new System.Windows.Forms.Button();
			this.S502Btn = new System.Windows.Forms.Button();
			this.S503Btn = new System.Windows.Forms.Button();
			this.S504Btn = new System.Windows.Forms.Button();
			this.S505Btn = new System.Windows.Forms.Button();
			this.S600Btn = new System.Windows.Forms.Button();
			this.S601Btn = new System.Windows.Forms.Button();
			this.S602Btn = new System.Windows.Forms.Button();
			this.S603Btn = new System.Windows.Forms.Button();
			this.S604Btn = new System.Windows.Forms.Button();
			this.S605Btn = new System.Windows.Forms.Button();
			this.S606Btn = new System.Windows.Forms.Button();
			this.S607Btn = new System.Windows.Forms.Button();
			this.EXITBtn = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// S100Btn
			// 
			this.S100Btn.Location = new System.Drawing.Point(16, 16);
			this.S100Btn.Name = "S100Btn";
			this.S100Btn.Size = new System.Drawing.Size(108, 40);
			this.S100Btn.TabIndex = 0;
			this.S100Btn.Text = "S100";
			this.S100Btn.UseVisualStyleBackColor = true;
			this.S100Btn.Click += new System.EventHandler(this.S100Btn_Click);
			// 
			// S101Btn
			// 
			this.S101Btn.Location = new System.Drawing.Point(16, 64);
			this.S101Btn.Name = "S101Btn";
			this.S101Btn.Size = new System.Drawing.Size(108, 40);
			this.S101Btn.TabIndex = 1;
			this.S101Btn.Text = "S101";
			this.S101Btn.UseVisualStyleBackColor = true;
			this.S101Btn.Click += new System.EventHandler(this.S101Btn_Click);
			// 
			// S102Btn
			// 
			this.S102Btn.Location = new System.Drawing.Point(16, 112);
			this.S102Btn.Name = "S102Btn";
			this.S102Btn.Size = new System.Drawing.Size(108, 40);
			this.S102Btn.TabIndex = 2;
			this.S102Btn.Text = "S102";
			this.S102Btn.UseVisualStyleBackColor = true;
			this.S102Btn.Click += new System.EventHandler(this.S102Btn_Click);
			// 
			// S103Btn
			// 
			this.S103Btn.Location = new System.Drawing.Point(16, 160);
			this.S103Btn.Name = "S103Btn";
			this.S103Btn.Size = new System.Drawing.Size(108, 40);
			this.S103Btn.TabIndex = 3;
			this.S103Btn.Text = "S103";
			this.S103Btn.UseVisualStyleBackColor = true;
			this.S103Btn.Click += new System.EventHandler(this.S103Btn_Click);
			// 
			// S104Btn
			// 
			this.S104Btn.Location = new System.Drawing.Point(16, 208);
			this.S104Btn.Name = "S104Btn";
			this.S104Btn.Size = new System.Drawing.Size(108, 40);
			this.S104Btn.TabIndex = 4;
			this.S104Btn.Text = "S104";
			this.S104Btn.UseVisualStyleBackColor = true;
			this.S104Btn.Click += new System.EventHandler(this.S104Btn_Click);
			// 
			// S105Btn
			// 
			this.S105Btn.Location = new System.Drawing.Point(16, 256);
			this.S105Btn.Name = "S105Btn";
			this.S105Btn.Size = new System.Drawing.Size(108, 40);
			this.S105Btn.TabIndex = 5;
			this.S105Btn.Text = "S105";
			this.S105Btn.UseVisualStyleBackColor = true;
			this.S105Btn.Click += new System.EventHandler(this.S105Btn_Click);
			// 
			// S106Btn
			// 
			this.S106Btn.Location = new System.Drawing.Point(16, 304);
			this.S106Btn.Name = "S106Btn";
			this.S106Btn.Size = new System.Drawing.Size(108, 40);
			this.S106Btn.TabIndex = 6;
			this.S106Btn.Text = "S106";
			this.S106Btn.UseVisualStyleBackColor = true;
			this.S106Btn.Click += new System.EventHandler(this.S106Btn_Click);
			// 
			// S110Btn
			// 
			this.S110Btn.Location = new System.Drawing.Point(16, 352);
			this.S110Btn.Name = "S110Btn";
			this.S110Btn.Size = new System.Drawing.Size(108, 40);
			this.S110Btn.TabIndex = 7;
			this.S110Btn.Text = "S110";
			this.S110Btn.UseVisualStyleBackColor = true;
			this.S110Btn.Click += new System.EventHandler(this.S110Btn_Click);
			// 
			// S111Btn
			// 
			this.S111Btn.Location = new System.Drawing.Point(16, 400);
			this.S111Btn.Name = "S111Btn";
			this.S111Btn.Size = new System.Drawing.Size(108, 40);
			this.S111Btn.TabIndex = 8;
			this.S111Btn.Text = "S111";
			this.S111Btn.UseVisualStyleBackColor = true;
			this.S111Btn.Click += new System.EventHandler(this.S111Btn_Click);
			// 
			// S112Btn
			// 
			this.S112Btn.Location = new System.Drawing.Point(16, 448);
			this.S112Btn.Name = "S112Btn";
			this.S112Btn.Size = new System.Drawing.Size(108, 40);
			this.S112Btn.TabIndex = 9;
			this.S112Btn.Text = "S112";
			this.S112Btn.UseVisualStyleBackColor = true;
			this.S112Btn.Click += new System.EventHandler(this.S112Btn_Click);
			// 
			// S200Btn
			// 
			this.S200Btn.Location = new System.Drawing.Point(136, 16);
			this.S200Btn.Name = "S200Btn";
			this.S200Btn.Size = new System.Drawing.Size(108, 40);
			this.S200Btn.TabIndex = 10;
			this.S200Btn.Text = "S200";
			this.S200Btn.UseVisualStyleBackColor = true;
			this.S200Btn.Click += new System.EventHandler(this.S200Btn_Click);
			// 
			// S201Btn
			// 
			this.S201Btn.Location = new System.Drawing.Point(136, 64);
			this.S201Btn.Name = "S201Btn";
			this.S201Btn.Size = new System.Drawing.Size(108, 40);
			this.S201Btn.TabIndex = 11;
			this.S201Btn.Text = "S201";
			this.S201Btn.UseVisualStyleBackColor = true;
			this.S201Btn.Click += new System.EventHandler(this.S201Btn_Click);
			// 
			// S202Btn
			// 
			this.S202Btn.Location = new System.Drawing.Point(136, 112);
			this.S202Btn.Name = "S202Btn";
			this.S202Btn.Size = new System.Drawing.Size(108, 40);
			this.S202Btn.TabIndex = 12;
			this.S202Btn.Text = "S202";
			this.S202Btn.UseVisualStyleBackColor = true;
			this.S202Btn.Click += new System.EventHandler(this.S202Btn_Click);
			// 
			// S203Btn
			// 
			this.S203Btn.Location = new System.Drawing.Point(136, 160);
			this.S203Btn.Name = "S203Btn";
			this.S203Btn.Size = new System.Drawing.Size(108, 40);
			this.S203Btn.TabIndex = 13;
			this.S203Btn.Text = "S203";
			this.S203Btn.UseVisualStyleBackColor = true;
			this.S203Btn.Click += new System.EventHandler(this.S203Btn_Click);
			// 
			// S204Btn
			// 
			this.S204Btn.Location = new System.Drawing.Point(136, 208);
			this.S204Btn.Name = "S204Btn";
			this.S204Btn.Size = new System.Drawing.Size(108, 40);
			this.S204Btn.TabIndex = 14;
			this.S204Btn.Text = "S204";
			this.S204Btn.UseVisualStyleBackColor = true;
			this.S204Btn.Click += new System.EventHandler(this.S204Btn_Click);
			// 
			// S205Btn
			// 
			this.S205Btn.Location = new System.Drawing.Point(136, 256);
			this.S205Btn.Name = "S205Btn";
			this.S205Btn.Size = new System.Drawing.Size(108, 40);
			this.S205Btn.TabIndex = 15;
			this.S205Btn.Text = "S205";
			this.S205Btn.UseVisualStyleBackColor = true;
			this.S205Btn.Click += new System.EventHandler(this.S205Btn_Click);
			// 
			// S206Btn
			// 
			this.S206Btn.Location = new System.Drawing.Point(136, 304);
			this.S206Btn.Name = "S206Btn";
			this.S206Btn.Size = new System.Drawing.Size(108, 40);
			this.S206Btn.TabIndex = 16;
			this.S206Btn.Text = "S206";
			this.S206Btn.UseVisualStyleBackColor = true;
			this.S206Btn.Click += new System.EventHandler(this.S206Btn_Click);
			// 
			// S210Btn
			// 
			this.S210Btn.Location = new System.Drawing.Point(136, 352);
			this.S210Btn.Name = "S210Btn";
			this.S210Btn.Size = new System.Drawing.Size(108, 40);
			this.S210Btn.TabIndex = 17;
			this.S210Btn.Text = "S210";
			this.S210Btn.UseVisualStyleBackColor = true;
			this.S210Btn.Click += new System.EventHandler(this.S210Btn_Click);
			// 
			// S220Btn
			// 
			this.S220Btn.Location = new System.Drawing.Point(136, 400);
			this.S220Btn.Name = "S220Btn";
			this.S220Btn.Size = new System.Drawing.Size(108, 40);
			this.S220Btn.TabIndex = 18;
			this.S220Btn.Text = "S220";
			this.S220Btn.UseVisualStyleBackColor = true;
			this.S220Btn.Click += new System.EventHandler(this.S220Btn_Click);
			// 
			// S230Btn
			// 
			this.S230Btn.Location = new System.Drawing.Point(136, 448);
			this.S230Btn.Name = "S230Btn";
			this.S230Btn.Size = new System.Drawing.Size(108, 40);
			this.S230Btn.TabIndex = 19;
			this.S230Btn.Text = "S230";
			this.S230Btn.UseVisualStyleBackColor = true;
			this.S230Btn.Click += new System.EventHandler(this.S230Btn_Click);
			// 
			// S231Btn
			// 
			this.S231Btn.Location = new System.Drawing.Point(256, 16);
			this.S231Btn.Name = "S231Btn";
			this.S231Btn.Size = new System.Drawing.Size(108, 40);
			this.S231Btn.TabIndex = 20;
			this.S231Btn.Text = "S231";
			this.S231Btn.UseVisualStyleBackColor = true;
			this.S231Btn.Click += new System.EventHandler(this.S231Btn_Click);
			// 
			// S232Btn
			// 
			this.S232Btn.Location = new System.Drawing.Point(256, 64);
			this.S232Btn.Name = "S232Btn";
			this.S232Btn.Size = new System.Drawing.Size(108, 40);
			this.S232Btn.TabIndex = 21;
			this.S232Btn.Text = "S232";
			this.S232Btn.UseVisualStyleBackColor = true;
			this.S232Btn.Click += new System.EventHandler(this.S232Btn_Click);
			// 
			// S233Btn
			// 
			this.S233Btn.Location = new System.Drawing.Point(256, 112);
			this.S233Btn.Name = "S233Btn";
			this.S233Btn.Size = new System.Drawing.Size(108, 40);
			this.S233Btn.TabIndex = 22;
			this.S233Btn.Text = "S233";
			this.S233Btn.UseVisualStyleBackColor = true;
			this.S233Btn.Click += new System.EventHandler(this.S233Btn_Click);
			// 
			// S234Btn
			// 
			this.S234Btn.Location = new System.Drawing.Point(256, 160);
			this.S234Btn.Name = "S234Btn";
			this.S234Btn.Size = new System.Drawing.Size(108, 40);
			this.S234Btn.TabIndex = 23;
			this.S234Btn.Text = "S234";
			this.S234Btn.UseVisualStyleBackColor = true;
			this.S234Btn.Click += new System.EventHandler(this.S234Btn_Click);
			// 
			// S300Btn
			// 
			this.S300Btn.Location = new System.Drawing.Point(256, 208);
			this.S300Btn.Name = "S300Btn";
			this.S300Btn.Size = new System.Drawing.Size(108, 40);
			this.S300Btn.TabIndex = 24;
			this.S300Btn.Text = "S300";
			this.S300Btn.UseVisualStyleBackColor = true;
			this.S300Btn.Click += new System.EventHandler(this.S300Btn_Click);
			// 
			// S301Btn
			// 
			this.S301Btn.Location = new System.Drawing.Point(256, 256);
			this.S301Btn.Name = "S301Btn";
			this.S301Btn.Size = new System.Drawing.Size(108, 40);
			this.S301Btn.TabIndex = 25;
			this.S301Btn.Text = "S301";
			this.S301Btn.UseVisualStyleBackColor = true;
			this.S301Btn.Click += new System.EventHandler(this.S301Btn_Click);
			// 
			// S302Btn
			// 
			this.S302Btn.Location = new System.Drawing.Point(256, 304);
			this.S302Btn.Name = "S302Btn";
			this.S302Btn.Size = new System.Drawing.Size(108, 40);
			this.S302Btn.TabIndex = 26;
			this.S302Btn.Text = "S302";
			this.S302Btn.UseVisualStyleBackColor = true;
			this.S302Btn.Click += new System.EventHandler(this.S302Btn_Click);
			// 
			// S303Btn
			// 
			this.S303Btn.Location = new System.Drawing.Point(256, 352);
			this.S303Btn.Name = "S303Btn";
			this.S303Btn.Size = new System.Drawing.Size(108, 40);
			this.S303Btn.TabIndex = 27;
			this.S303Btn.Text = "S303";
			this.S303Btn.UseVisualStyleBackColor = true;
			this.S303Btn.Click += new System.EventHandler(this.S303Btn_Click);
			// 
			// S304Btn
			// 
			this.S304Btn.Location = new System.Drawing.Point(256, 400);
			this.S304Btn.Name = "S304Btn";
			this.S304Btn.Size = new System.Drawing.Size(108, 40);
			this.S304Btn.TabIndex = 28;
			this.S304Btn.Text = "S304";
			this.S304Btn.UseVisualStyleBackColor = true;
			this.S304Btn.Click += new System.EventHandler(this.S304Btn_Click);
			// 
			// S305Btn
			// 
			this.S305Btn.Location = new System.Drawing.Point(256, 448);
			this.S305Btn.Name = "S305Btn";
			this.S305Btn.Size = new System.Drawing.Size(108, 40);
			this.S305Btn.TabIndex = 29;
			this.S305Btn.Text = "S305";
			this.S305Btn.UseVisualStyleBackColor = true;
			this.S305Btn.Click += new System.EventHandler(this.S305Btn_Click);
			// 
			// S306Btn
			// 
			this.S306Btn.Location = new System.Drawing.Point(376, 16);
			this.S306Btn.Name = "S306Btn";
			this.S306Btn.Size = new System.Drawing.Size(108, 40);
			this.S306Btn.TabIndex = 50;
			this.S306Btn.Text = "S306";
			this.S306Btn.UseVisualStyleBackColor = true;
			this.S306Btn.Click += new System.EventHandler(this.S306Btn_Click);
			// 
			// S307Btn
			// 
			this.S307Btn.Location = new System.Drawing.Point(376, 64);
			this.S307Btn.Name = "S307Btn";
			this.S307Btn.Size = new System.Drawing.Size(108, 40);
			this.S307Btn.TabIndex = 51;
			this.S307Btn.Text = "S307";
			this.S307Btn.UseVisualStyleBackColor = true;
			this.S307Btn.Click += new System.EventHandler(this.S307Btn_Click);
			// 
			// S308Btn
			// 
			this.S308Btn.Location = new System.Drawing.Point(376, 112);
			this.S308Btn.Name = "S308Btn";
			this.S308Btn.Size = new System.Drawing.Size(108, 40);
			this.S308Btn.TabIndex = 52;
			this.S308Btn.Text = "S308";
			this.S308Btn.UseVisualStyleBackColor = true;
			this.S308Btn.Click += new System.EventHandler(this.S308Btn_Click);
			// 
			// S310Btn
			// 
			this.S310Btn.Location = new System.Drawing.Point(376, 160);
			this.S310Btn.Name = "S310Btn";
			this.S310Btn.Size = new System.Drawing.Size(108, 40);
			this.S310Btn.TabIndex = 30;
			this.S310Btn.Text = "S310";
			this.S310Btn.UseVisualStyleBackColor = true;
			this.S310Btn.Click += new System.EventHandler(this.S310Btn_Click);
			// 
			// S320Btn
			// 
			this.S320Btn.Location = new System.Drawing.Point(376, 208);
			this.S320Btn.Name = "S320Btn";
			this.S320Btn.Size = new System.Drawing.Size(108, 40);
			this.S320Btn.TabIndex = 31;
			this.S320Btn.Text = "S320";
			this.S320Btn.UseVisualStyleBackColor = true;
			this.S320Btn.Click += new System.EventHandler(this.S320Btn_Click);
			// 
			// S400Btn
			// 
			this.S400Btn.Location = new System.Drawing.Point(376, 256);
			this.S400Btn.Name = "S400Btn";
			this.S400Btn.Size = new System.Drawing.Size(108, 40);
			this.S400Btn.TabIndex = 32;
			this.S400Btn.Text = "S400";
			this.S400Btn.UseVisualStyleBackColor = true;
			this.S400Btn.Click += new System.EventHandler(this.S400Btn_Click);
			// 
			// S401Btn
			// 
			this.S401Btn.Location = new System.Drawing.Point(376, 304);
			this.S401Btn.Name = "S401Btn";
			this.S401Btn.Size = new System.Drawing.Size(108, 40);
			this.S401Btn.TabIndex = 33;
			this.S401Btn.Text = "S401";
			this.S401Btn.UseVisualStyleBackColor = true;
			this.S401Btn.Click += new System.EventHandler(this.S401Btn_Click);
			// 
			// S402Btn
			// 
			this.S402Btn.Location = new System.Drawing.Point(376, 352);
			this.S402Btn.Name = "S402Btn";
			this.S402Btn.Size = new System.Drawing.Size(108, 40);
			this.S402Btn.TabIndex = 34;
			this.S402Btn.Text = "S402";
			this.S402Btn.UseVisualStyleBackColor = true;
			this.S402Btn.Click += new System.EventHandler(this.S402Btn_Click);
			// 
			// S410Btn
			// 
			this.S410Btn.Location = new System.Drawing.Point(376, 400);
			this.S410Btn.Name = "S410Btn";
			this.S410Btn.Size = new System.Drawing.Size(108, 40);
			this.S410Btn.TabIndex = 35;
			this.S410Btn.Text = "S410";
			this.S410Btn.UseVisualStyleBackColor = true;
			this.S410Btn.Click += new System.EventHandler(this.S410Btn_Click);
			// 
			// S420Btn
			// 
			this.S420Btn.Location = new System.Drawing.Point(376, 448);
			this.S420Btn.Name = "S420Btn";
			this.S420Btn.Size = new System.Drawing.Size(108, 40);
			this.S420Btn.TabIndex = 36;
			this.S420Btn.Text = "S420";
			this.S420Btn.UseVisualStyleBackColor = true;
			this.S420Btn.Click += new System.EventHandler(this.S420Btn_Click);
			// 
			// S430Btn
			// 
			this.S430Btn.Location = new System.Drawing.Point(496, 16);
			this.S430Btn.Name = "S430Btn";
			this.S430Btn.Size = new System.Drawing.Size(108, 40);
			this.S430Btn.TabIndex = 37;
			this.S430Btn.Text = "S430";
			this.S430Btn.UseVisualStyleBackColor = true;
			this.S430Btn.Click += new System.EventHandler(this.S430Btn_Click);
			// 
			// S500Btn
			// 
			this.S500Btn.Location = new System.Drawing.Point(496, 64);
			this.S500Btn.Name = "S500Btn";
			this.S500Btn.Size = new System.Drawing.Size(108, 40);
			this.S500Btn.TabIndex = 38;
			this.S500Btn.Text = "S500";
			this.S500Btn.UseVisualStyleBackColor = true;
			this.S500Btn.Click += new System.EventHandler(this.S500Btn_Click);
			// 
			// S501Btn
			// 
			this.S501Btn.Location = new System.Drawing.Point(496, 112);
			this.S501Btn.Name = "S501Btn";
			this.S501Btn.Size = new System.Drawing.Size(108, 40);
			this.S501Btn.TabIndex = 39;
			this.S501Btn.Text = "S501";
			this.S501Btn.UseVisualStyleBackColor = true;
			this.S501Btn.Click += new System.EventHandler(this.S501Btn_Click);
			// 
			// S502Btn
			// 
			this.S502Btn.Location = new System.Drawing.Point(496, 160);
			this.S502Btn.Name = "S502Btn";
			this.S502Btn.Size = new System.Drawing.Size(108, 40);
			this.S502Btn.TabIndex = 40;
			this.S502Btn.Text = "S502";
			this.S502Btn.UseVisualStyleBackColor = true;
			this.S502Btn.Click += new System.EventHandler(this.S502Btn_Click);
			// 
			// S503Btn
			// 
			this.S503Btn.Location = new System.Drawing.Point(496, 208);
			this.S503Btn.Name = "S503Btn";
			this.S503Btn.Size = new System.Drawing.Size(108, 40);
			this.S503Btn.TabIndex = 41;
			this.S503Btn.Text = "S503";
			this.S503Btn.UseVisualStyleBackColor = true;
			this.S503Btn.Click += new System.EventHandler(this.S503Btn_Click);
			// 
			// S504Btn
			// 
			this.S504Btn.Location = new System.Drawing.Point(496, 256);
			this.S504Btn.Name = "S504Btn";
			this.S504Btn.Size = new System.Drawing.Size(108, 40);
			this.S504Btn.TabIndex = 42;
			this.S504Btn.Text = "S504";
			this.S504Btn.UseVisualStyleBackColor = true;
			this.S504Btn.Click += new System.EventHandler(this.S504Btn_Click);
			// 
			// S505Btn
			// 
			this.S505Btn.Location = new System.Drawing.Point(496, 304);
			this.S505Btn.Name = "S505Btn";
			this.S505Btn.Size = new System.Drawing.Size(108, 40);
			this.S505Btn.TabIndex = 43;
			this.S505Btn.Text = "S505";
			this.S505Btn.UseVisualStyleBackColor = true;
			this.S505Btn.Click += new System.EventHandler(this.S505Btn_Click);
			// 
			// S600Btn
			// 
			this.S600Btn.Location = new System.Drawing.Point(496, 352);
			this.S600Btn.Name = "S600Btn";
			this.S600Btn.Size = new System.Drawing.Size(108, 40);
			this.S600Btn.TabIndex = 44;
			this.S600Btn.Text = "S600";
			this.S600Btn.UseVisualStyleBackColor = true;
			this.S600Btn.Click += new System.EventHandler(this.S600Btn_Click);
			// 
			// S601Btn
			// 
			this.S601Btn.Location = new System.Drawing.Point(496, 400);
			this.S601Btn.Name = "S601Btn";
			this.S601Btn.Size = new System.Drawing.Size(108, 40);
			this.S601Btn.TabIndex = 45;
			this.S601Btn.Text = "S601";
			this.S601Btn.UseVisualStyleBackColor = true;
			this.S601Btn.Click += new System.EventHandler(this.S601Btn_Click);
			// 
			// S602Btn
			// 
			this.S602Btn.Location = new System.Drawing.Point(496, 448);
			this.S602Btn.Name = "S602Btn";
			this.S602Btn.Size = new System.Drawing.Size(108, 40);
			this.S602Btn.TabIndex = 46;
			this.S602Btn.Text = "S602";
			this.S602Btn.UseVisualStyleBackColor = true;
			this.S602Btn.Click += new System.EventHandler(this.S602Btn_Click);
			// 
			// S603Btn
			// 
			this.S603Btn.Location = new System.Drawing.Point(616, 16);
			this.S603Btn.Name = "S603Btn";
			this.S603Btn.Size = new System.Drawing.Size(108, 40);
			this.S603Btn.TabIndex = 47;
			this.S603Btn.Text = "S603";
			this.S603Btn.UseVisualStyleBackColor = true;
			this.S603Btn.Click += new System.EventHandler(this.S603Btn_Click);
			// 
			// S604Btn
			// 
			this.S604Btn.Location = new System.Drawing.Point(616, 64);
			this.S604Btn.Name = "S604Btn";
			this.S604Btn.Size = new System.Drawing.Size(108, 40);
			this.S604Btn.TabIndex = 48;
			this.S604Btn.Text = "S604";
			this.S604Btn.UseVisualStyleBackColor = true;
			this.S604Btn.Click += new System.EventHandler(this.S604Btn_Click);
			// 
			// S605Btn
			// 
			this.S605Btn.Location = new System.Drawing.Point(616, 112);
			this.S605Btn.Name = "S605Btn";
			this.S605Btn.Size = new System.Drawing.Size(108, 40);
			this.S605Btn.TabIndex = 53;
			this.S605Btn.Text = "S605";
			this.S605Btn.UseVisualStyleBackColor = true;
			this.S605Btn.Click += new System.EventHandler(this.S605Btn_Click);
			// 
			// S606Btn
			// 
			this.S606Btn.Location = new System.Drawing.Point(616, 160);
			this.S606Btn.Name = "S606Btn";
			this.S606Btn.Size = new System.Drawing.Size(108, 40);
			this.S606Btn.TabIndex = 54;
			this.S606Btn.Text = "S606";
			this.S606Btn.UseVisualStyleBackColor = true;
			this.S606Btn.Click += new System.EventHandler(this.S606Btn_Click);
			// 
			// S607Btn
			// 
			this.S607Btn.Location = new System.Drawing.Point(616, 208);
			this.S607Btn.Name = "S607Btn";
			this.S607Btn.Size = new System.Drawing.Size(108, 40);
			this.S607Btn.TabIndex = 55;
			this.S607Btn.Text = "S607";
			this.S607Btn.UseVisualStyleBackColor = true;
			this.S607Btn.Click += new System.EventHandler(this.S607Btn_Click);
			// 
			// EXITBtn
			// 
			this.EXITBtn.Location = new System.Drawing.Point(616, 496);
			this.EXITBtn.Name = "EXITBtn";
			this.EXITBtn.Size = new System.Drawing.Size(108, 40);
			this.EXITBtn.TabIndex = 49;
			this.EXITBtn.Text = "終了";
			this.EXITBtn.UseVisualStyleBackColor = true;
			this.EXITBtn.Click += new System.EventHandler(this.EXITBtn_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 250;
			this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(738, 549);
			this.Controls.Add(this.EXITBtn);
			this.Controls.Add(this.S607Btn);
			this.Controls.Add(this.S606Btn);
			this.Controls.Add(this.S605Btn);
			this.Controls.Add(this.S604Btn);
			this.Controls.Add(this.S603Btn);
			this.Controls.Add(this.S602Btn);
			this.Controls.Add(this.S601Btn);
			this.Controls.Add(this.S600Btn);
			this.Controls.Add(this.S505Btn);
			this.Controls.Add(this.S504Btn);
			this.Controls.Add(this.S503Btn);
			this.Controls.Add(this.S502Btn);
			this.Controls.Add(this.S501Btn);
			this.Controls.Add(this.S500Btn);
			this.Controls.Add(this.S430Btn);
			this.Controls.Add(this.S420Btn);
			this.Controls.Add(this.S410Btn);
			this.Controls.Add(this.S402Btn);
			this.Controls.Add(this.S401Btn);
			this.Controls.Add(this.S400Btn);
			this.Controls.Add(this.S320Btn);
			this.Controls.Add(this.S310Btn);
			this.Controls.Add(this.S308Btn);
			this.Controls.Add(this.S307Btn);
			this.Controls.Add(this.S306Btn);
			this.Controls.Add(this.S305Btn);
			this.Controls.Add(this.S304Btn);
			this.Controls.Add(this.S303Btn);
			this.Controls.Add(this.S302Btn);
			this.Controls.Add(this.S301Btn);
			this.Controls.Add(this.S300Btn);
			this.Controls.Add(this.S234Btn);
			this.Controls.Add(this.S233Btn);
			this.Controls.Add(this.S232Btn);
			this.Controls.Add(this.S231Btn);
			this.Controls.Add(this.S230Btn);
			this.Controls.Add(this.S220Btn);
			this.Controls.Add(this.S210Btn);
			this.Controls.Add(this.S206Btn);
			this.Controls.Add(this.S205Btn);
			this.Controls.Add(this.S204Btn);
			this.Controls.Add(this.S203Btn);
			this.Controls.Add(this.S202Btn);
			this.Controls.Add(this.S201Btn);
			this.Controls.Add(this.S200Btn);
			this.Controls.Add(this.S112Btn);
			this.Controls.Add(this.S111Btn);
			this.Controls.Add(this.S110Btn);
			this.Controls.Add(this.S106Btn);
			this.Controls.Add(this.S105Btn);
			this.Controls.Add(this.S104Btn);
			this.Controls.Add(this.S103Btn);
			this.Controls.Add(this.S102Btn);
			this.Controls.Add(this.S101Btn);
			this.Controls.Add(this.S100Btn);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MainForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
