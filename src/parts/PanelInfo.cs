/*
 * Panel that keeps one string and draws it itself, centered and white, on each paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MapUpdater.parts
{
    /// <summary>
    /// 1～2 行のお知らせ表示. 文字は自身で描くので、マウスイベントはパネル自身に届く.
    /// </summary>
    public class PanelInfo : UserControl
    {
        private string infomation = "";

        public void SetInfomation(string sInfomation)
        {
            infomation = sInfomation;
            // Invalidate queues a repaint; without it, the new text would appear only when
            // something else forces a redraw.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, infomation, Font, ClientRectangle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
