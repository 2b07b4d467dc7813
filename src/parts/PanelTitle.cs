/*
 * Control that draws a stored title left-aligned and vertically centered, in gold when the flag is
 * set and in white otherwise.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MapUpdater.parts
{
    /// <summary>
    /// 画面タイトル. 確認画面（bFlag=true）と通常画面で表示を変える.
    /// </summary>
    public class PanelTitle : UserControl
    {
        private bool titleFlag;
        private string titleString = "";

        public void SetTitleString(bool bFlag, string sTitle)
        {
            titleFlag = bFlag;
            titleString = sTitle;
            // Both values are read only in OnPaint, so this repaint is what makes a new title or
            // color appear.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // 確認画面のタイトルは注意を引く色で描く
            Color color = titleFlag ? Color.Gold : Color.White;
            TextRenderer.DrawText(e.Graphics, titleString, Font, ClientRectangle, color,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
