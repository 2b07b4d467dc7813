/*
 * User control that hosts one docked, centered white label and routes the label's text and mouse
 * events through methods. This lets screens set the message and still drag the form over the
 * label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MapUpdater.parts
{
    /// <summary>
    /// 処理中の誘導表示. 文字は内側のラベルに出す（回線速度の PanelSpeed も同じ作り）.
    /// </summary>
    public class PanelGuru : UserControl
    {
        /// <summary>
        /// Protected so that PanelSpeed can change its alignment. Because it fills the control, the
        /// label rather than the panel receives the mouse input.
        /// </summary>
        protected readonly Label label1 = new Label();

        public PanelGuru() : base()
        {
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.White;
            label1.Dock = DockStyle.Fill;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label1);
        }

        public void SetInfomation(string sInfomation)
        {
            label1.Text = sInfomation;
        }

        // 内側のラベルが受けたマウスイベントを画面へ渡す
        public void SetEventHandlerMouseDown(MouseEventHandler handler)
        {
            // Each call adds another handler, so calling it twice runs the handler twice.
            label1.MouseDown += handler;
        }

        public void SetEventHandlerMouseMove(MouseEventHandler handler)
        {
            label1.MouseMove += handler;
        }
    }
}
