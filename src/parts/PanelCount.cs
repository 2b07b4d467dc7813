/*
 * Label that shows progress as a percentage plus an estimated time left, computed from the bytes
 * received and the seconds elapsed.
 */
using System;
using System.Windows.Forms;

namespace MapUpdater.parts
{
    /// <summary>
    /// 進捗（％）と残り時間の表示
    /// </summary>
    public class PanelCount : Label
    {
        /// <summary>
        /// total バイト中 now バイトを sec 秒で受信した時点の表示にします.
        /// showSecond が true なら残り時間を秒まで出します.
        /// </summary>
        public void Start(bool showSecond, long total, double now, double sec)
        {
            // The value is capped at 100 and is 0 when total is 0 or less, so the division never
            // uses a zero total; e.g. 250 of 1000 gives 25.
            int percent = total > 0 ? (int)Math.Min(100, now * 100 / total) : 0;
            // 受信が無いうちは速度が測れない
            if (now <= 0 || sec <= 0)
            {
                Text = percent + " ％完了（回線速度計測中）";
                return;
            }
            // Remaining bytes are divided by the average rate now/sec; e.g. total 1000 and now 250
            // after 5 s give 50 B/s and 15 s left. The result is clamped at 0 when now exceeds
            // total.
            long remain = (long)Math.Max(0, (total - now) / (now / sec));
            string time = (remain / 60) + "分";
            if (showSecond)
            {
                // Example: with 125 s left, the text is 2分5秒; without showSecond it is 2分.
                time += (remain % 60) + "秒";
            }
            Text = percent + " ％完了（残り約" + time + "）";
        }
    }
}
