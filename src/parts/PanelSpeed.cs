using System.Drawing;
using System.Windows.Forms;

namespace MapUpdater.parts
{
    /// <summary>
    /// 回線速度の表示. 受信バイト数と経過秒数から求める.
    /// </summary>
    public class PanelSpeed : UserControl
    {
        private readonly Label label1 = new Label();

        public PanelSpeed() : base()
        {
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.White;
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleRight;
            Controls.Add(label1);
        }

        public void SetSpeed(double size, double sec)
        {
            // 経過 0 秒はまだ測れない
            if (sec <= 0)
            {
                return;
            }
            // 512000 バイトを 10 秒なら 51200 B/s = 0.41 Mbps
            double mbps = size * 8 / sec / 1000000;
            label1.Text = "回線速度：" + mbps.ToString("0.00") + " Mbps";
        }

        // 内側のラベルが受けたマウスイベントを画面へ渡す
        public void SetEventHandlerMouseDown(MouseEventHandler handler)
        {
            label1.MouseDown += handler;
        }

        public void SetEventHandlerMouseMove(MouseEventHandler handler)
        {
            label1.MouseMove += handler;
        }
    }
}
