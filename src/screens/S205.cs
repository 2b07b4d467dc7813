/*
 * Shows the service-stopped notice, choosing between two resource texts. "S20501" is used, with
 * the restart time filled in, when AppSetting.RestartTime has exactly 12 characters; otherwise
 * "S20502" is used. Both lookups must succeed, or a built-in text is shown and RestartTime and
 * ErrorCode are left untouched. When a resource text is used, any ErrorCode is appended in
 * parentheses and then cleared. In debug mode a 5000 ms timer steps the text through four fixed
 * samples, tracked by count.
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
    /// 定期メンテナンス
    /// </summary>
    public class S205 : FormButton1
    {
        #region field
        /// <summary>
        /// Number of timer ticks so far; it starts at 0 and decides which sample Timer1_Tick shows.
        /// </summary>
        private int count;
        #endregion

        #region setting
        private readonly AppSetting appSetting = AppSetting.Instance;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S205()
        {
            InitializeComponent();
            SetTitle(true, "ご確認ください");
            string msg = "";
            string msg1 = "";
            string msg2 = "";
            string datetime = "";
            // && short-circuits, so "S20502" is looked up only if "S20501" succeeded; a failure of
            // either drops to the else branch.
            if (appSetting._GetMessageRes.GetMessage("S20501", ref msg1) &&
               appSetting._GetMessageRes.GetMessage("S20502", ref msg2))
            {
                if (appSetting.RestartTime.Length == 12)
                {
                    // Slices the 12 characters by fixed positions, 4+2+2+2+2, so "YYYYMMDDhhmm"
                    // becomes "YYYY年MM月DD日 hh:mm". The characters are not checked to be digits.
                    datetime = appSetting.RestartTime.Substring(0, 4) + "年" + appSetting.RestartTime.Substring(4, 2) + "月" + appSetting.RestartTime.Substring(6, 2) + "日 " + appSetting.RestartTime.Substring(8, 2) + ":" + appSetting.RestartTime.Substring(10, 2);
                    msg = msg1.Replace("__RESTARTTIME__", datetime);
                    // RestartTime is cleared only after it has been used, so a value of any other
                    // length survives this screen.
                    appSetting.RestartTime = "";
                }
                else
                {
                    msg = msg2;
                }

                // The code is appended to whichever resource text was chosen, so it shows with or
                // without a restart time.
                if (appSetting.ErrorCode.Length > 0)
                {
                    msg = msg + " ( " + appSetting.ErrorCode + " )";
                    appSetting.ErrorCode = "";
                }
            }
            else
            {
                msg = "現在、サービスを停止しております。\r\n\r\n再開日時は 2021年06月30日 12:30 を予定しております。\r\n\r\nご迷惑をおかけしますが再開後にご利用ください。\r\n\r\nメッセージコード：S205";
            }
            textBox1.Text = msg;

            // 処理のテスト（タイマーが終了したら実行）
            if (appSetting.DebugMode)
            {
                timer1.Enabled = true;
            }
        }
        #endregion

        #region screen events
        /// <summary>
        /// ホームに戻る ボタン クリック
        /// </summary>
        private void ButtonLong1_Click(object sender, EventArgs e)
        {
            if(appSetting.DebugMode)
            {
                CloseForm();
                return;
            }

            SetNextScreen("S200");
        }

        /// <summary>
        /// タイマー
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Pre-increment means the first tick sees 1. Ticks at about 5, 10, 15 and 20 seconds
            // show samples 1 to 4, and the fourth disables the timer, so count never passes 4.
            if (++count == 1)
            {
                textBox1.Text = "現在、サービスを停止しております。\r\n\r\n再開日時は 2021年06月30日 12:30 を予定しております。\r\n\r\nご迷惑をおかけしますが再開後にご利用ください。\r\n\r\nメッセージコード：S205 ( e0118001 )";
            }
            else if (count == 2)
            {
                textBox1.Text = "現在、サービスを停止しております。\r\n\r\nご迷惑をおかけしますが再開後にご利用ください。\r\n\r\nメッセージコード：S205";
            }
            else if (count == 3)
            {
                textBox1.Text = "現在、サービスを停止しております。\r\n\r\nご迷惑をおかけしますが再開後にご利用ください。\r\n\r\nメッセージコード：S205 ( N8001 )";
            }
            else if (count == 4)
            {
                textBox1.Text = "現在、サービスを停止しております。\r\n\r\n再開日時は 2021年06月30日 12:30 を予定しております。\r\n\r\nご迷惑をおかけしますが再開後にご利用ください。\r\n\r\nメッセージコード：S205 ( Z8001 )";
                timer1.Enabled = false;
            }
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
        private Timer timer1;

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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonLong1 = new MapUpdater.parts.ButtonLong();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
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
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // S205
            // 
            this.AcceptButton = this.buttonLong1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonLong1);
            this.Name = "S205";
            this.Text = "S205";
            this.Controls.SetChildIndex(this.buttonLong1, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
