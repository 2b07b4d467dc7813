/*
 * Help button for the title area, a 28×28 ButtonCore labelled with a question mark.
 */
using System.Drawing;

namespace MapUpdater.parts
{
    /// <summary>
    /// タイトル右上のヘルプボタン（28×28、ヘルプメニューを開く）
    /// </summary>
    public class ButtonHelp : ButtonCore
    {
        public ButtonHelp() : base()
        {
            Size = new Size(28, 28);
            // 専用の画像が無いので記号で表示する
            Text = "?";
        }
    }
}
