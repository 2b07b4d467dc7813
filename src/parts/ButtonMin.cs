/*
 * Minimize button for the borderless title area, a 28×28 ButtonCore labelled with an underscore.
 */
using System.Drawing;

namespace MapUpdater.parts
{
    /// <summary>
    /// タイトル右上の最小化ボタン（28×28）
    /// </summary>
    public class ButtonMin : ButtonCore
    {
        public ButtonMin() : base()
        {
            Size = new Size(28, 28);
            // 専用の画像が無いので記号で表示する
            Text = "_";
        }
    }
}
