/*
 * A half-width 352×54 ButtonCore; S220 places two of them at x 15 and 377.
 */
using System.Drawing;

namespace MapUpdater.parts
{
    /// <summary>
    /// 画面下部の 352×54 ボタン
    /// </summary>
    public class ButtonMiddle : ButtonCore
    {
        public ButtonMiddle() : base()
        {
            Size = new Size(352, 54);
        }
    }
}
