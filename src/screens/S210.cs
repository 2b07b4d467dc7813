/*
 * Final screen before exit. Outside debug mode, its button checks the SD card's map info, may
 * remove downloaded files, deletes the XML on the SD media path if it exists, and then passes
 * "EXIT" to SetNextScreen. Download files are removed only when GetZMapInfo returns a non-empty
 * result with notVer and srvVer both false and a downloadController exists, and not when the
 * download reached STATE_DONE with ReturnCode "e0100000". The text comes from resource key
 * "S21001" or a built-in fallback.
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
    /// 終了
    /// </summary>
    public class S210 : FormButton1
    {
        #region setting
        private readonly AppSetting appSetting = AppSetting.Instance;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S210()
        {
            InitializeComponent();
            SetTitle(false, "アプリの終了");
            string msg = "";
            if (!appSetting._GetMessageRes.GetMessage("S21001", ref msg))
            {
                msg = "地図更新アプリを終了します。\r\n\r\nご利用ありがとうございました。";
            }

            textBox1.Text = msg;
        }
        #endregion

        #region screen events
        /// <summary>
        /// 終了 ボタン クリック
        /// </summary>
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            // Debug mode skips all SD cleanup and the "EXIT" transition.
            if(appSetting.DebugMode)
            {
                CloseForm();
                return;
            }

            CheckSD check = new CheckSD();
            if (check.ExistZMap(appSetting.ZMapInfoPath))
            {
                bool notVer = false;
                bool srvVer = false;
                string zMapMD5 = "";

                string result = check.GetZMapInfo(appSetting.ZMapInfoPath, ref notVer, ref srvVer, ref zMapMD5);
                // Removal is considered only when GetZMapInfo returns a non-empty result and both
                // notVer and srvVer are false.
                if(result.Length > 0 && notVer == false && srvVer == false)
                {
                    if (appSetting.downloadController != null)
                    {
                        // Reduces to this: the files are kept only when State is STATE_DONE and
                        // ReturnCode equals "e0100000"; any other state, or an empty or different
                        // code, removes them. Because || short-circuits, _CompleteNoticeRes is
                        // read only once State is STATE_DONE.
                        if (appSetting.downloadController.State != DownloadFile.STATE_DONE ||
                          (appSetting.downloadController.State == DownloadFile.STATE_DONE &&
                            (appSetting._CompleteNoticeRes.Status.ReturnCode.Length == 0 ||
                              (appSetting._CompleteNoticeRes.Status.ReturnCode.Length > 0 && appSetting._CompleteNoticeRes.Status.ReturnCode != "e0100000"))))
                        {
                            appSetting.downloadController.RemoveDownloadFiles();
                        }
                    }
                }
            }
            // Runs whatever the map-info outcome, so the XML is deleted whenever ExistXml finds
            // it.
            if (check.ExistXml(appSetting.SDMediaPath))
            {
                check.DeleteXml(appSetting.SDMediaPath);
            }

            // This is reached only after both cleanup steps, so leaving the app always follows
            // them outside debug mode.
            SetNextScreen("EXIT");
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
            // S210
            // 
            this.AcceptButton = this.buttonLong1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonLong1);
            this.Name = "S210";
            this.Text = "S210";
            this.Controls.SetChildIndex(this.buttonLong1, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
