/*
 * Shows a communication-failure notice from resource key "S20401". When that lookup succeeds, it
 * appends the shared AppSetting.ErrorCode and then clears it. The button uses the same debug-close
 * or "S200" path as the other notice screens. In debug mode a 5000 ms timer fires once and
 * overwrites the text with a fixed sample message that carries an error code.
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
    /// 通信エラー：ネットワーク到達不可
    /// </summary>
    public class S204 : FormButton1
    {
        #region setting
        private readonly AppSetting appSetting = AppSetting.Instance;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S204()
        {
            InitializeComponent();
            // The timer is switched off right after it is created, so only the debug branch below
            // can start it.
            timer1.Enabled = false;
            SetTitle(true, "ご確認ください");
            string msg = "";
            if (!appSetting._GetMessageRes.GetMessage("S20401", ref msg))
            {
                msg = "通信に失敗しました。\r\n\r\nパソコンがインターネットに接続しているかを確認して\r\nください。\r\n\r\nメッセージコード：S204";
            }
            else
            {
                // ErrorCode is consumed only on the resource path: it is shown once and reset to
                // "", so a later screen won't repeat it. If the lookup fails, the fallback text is
                // shown and ErrorCode is left as it is.
                if (appSetting.ErrorCode.Length > 0)
                {
                    msg = msg + " ( " + appSetting.ErrorCode + " )";
                    appSetting.ErrorCode = "";
                }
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
            textBox1.Text = "通信に失敗しました。\r\n\r\nパソコンがインターネットに接続しているかを確認して\r\nください。\r\n\r\nメッセージコード：S204 ( e0119101 )";

            // Disabling the timer here makes this tick run once, about 5 seconds after the form is
            // built.
            timer1.Enabled = false;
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
                // components holds timer1, because the timer was constructed with this container,
                // so disposing it also releases the timer.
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
            // S204
            // 
            this.AcceptButton = this.buttonLong1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MapUpdater.Properties.Resources.B001;
            this.ClientSize = new System.Drawing.Size(745, 605);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonLong1);
            this.Name = "S204";
            this.Text = "S204";
            this.Controls.SetChildIndex(this.buttonLong1, 0);
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
