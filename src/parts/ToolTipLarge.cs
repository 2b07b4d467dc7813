/*
 * Tooltip that draws its text in its own 12-point font. Popup sizes the window from the measured
 * text, and Draw paints the background, the border and the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MapUpdater.parts
{
    /// <summary>
    /// 大きな文字で複数行を出すツールチップ（OwnerDraw で自前描画）
    /// </summary>
    public class ToolTipLarge : ToolTip
    {
        private readonly Font largeFont = new Font("ＭＳ ゴシック", 12F, FontStyle.Regular, GraphicsUnit.Point, 128);

        public ToolTipLarge() : base()
        {
            Popup += ToolTipLarge_Popup;
            Draw += ToolTipLarge_Draw;
        }

        private void ToolTipLarge_Popup(object sender, PopupEventArgs e)
        {
            // Measures with largeFont rather than the tooltip's font, so the window fits the text
            // that Draw paints.
            Size size = TextRenderer.MeasureText(GetToolTip(e.AssociatedControl), largeFont);
            // Adds 8 pixels each way, leaving 4 on each side to match the +4 drawing offset; e.g.
            // text measuring 100×20 gives a 108×28 tip.
            e.ToolTipSize = new Size(size.Width + 8, size.Height + 8);
        }

        private void ToolTipLarge_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            // The text starts 4 pixels in from the top-left corner of the bounds, inside the
            // border.
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, largeFont, new Point(e.Bounds.X + 4, e.Bounds.Y + 4), SystemColors.InfoText);
        }
    }
}
