/*
 * Gives a wide bottom-row ButtonCore a fixed size of 715×54 in its constructor.
 */
using System.Drawing;

namespace MapUpdater.parts
{
    /// <summary>
    /// 画面下部の 715×54 ボタン
    /// </summary>
    public class ButtonLong : ButtonCore
    {
        public ButtonLong() : base()
        {
            Size = new Size(715, 54);
        }
    }
}
