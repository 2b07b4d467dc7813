/*
 * PanelGuru subclass that turns a byte count and elapsed seconds into a megabits-per-second
 * reading in the inner label.
 */
using System.Drawing;

namespace MapUpdater.parts
{
    /// <summary>
    /// 回線速度の表示. 受信バイト数と経過秒数から求める.
    /// </summary>
    public class PanelSpeed : PanelGuru
    {
        public PanelSpeed() : base()
        {
            // Right-aligned, unlike the centered label of the base class.
            label1.TextAlign = ContentAlignment.MiddleRight;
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
            // Two decimals, so rates below 0.005 Mbps show as 0.00.
            SetInfomation("回線速度：" + mbps.ToString("0.00") + " Mbps");
        }
    }
}
