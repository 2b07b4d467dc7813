/*
 * Base form for every screen: it holds the name of the next screen as a one-shot value, closes
 * itself, and lets the user drag the borderless window with the left mouse button. SetNextScreen
 * stores a name, and GetNextScreen hands it back once before resetting it to "INIT", so a caller
 * that polls sees each request only one time. OnMouseDown records the press point, and OnMouseMove
 * shifts Location by the distance moved since that press.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MapUpdater.forms
{
    /// <summary>
    /// 全画面の基底フォーム. 次画面の受け渡し、画面のクローズ、マウスドラッグでの画面移動を行う.
    /// </summary>
    public class FormBase : Form
    {
        // 次画面名. "INIT" は遷移なし. Execute のプールスレッドと UI のタイマーの両方から触るので
        // Interlocked で読み書きする.
        private string nextScreenName = "INIT";

        // ドラッグ開始時のマウス位置（イベント元コントロールの座標）
        private Point dragStart;

        public FormBase() : base()
        {
            // 枠なしの画面. 最小化とタイトルは各画面のボタンとパネルが受け持つ.
            FormBorderStyle = FormBorderStyle.None;
            // Manual makes the form open at its Location value instead of at a position Windows
            // picks.
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// 次画面を指定します. 後からの指定が前の指定を上書きします.
        /// </summary>
        public void SetNextScreen(string sNextScreen)
        {
            Interlocked.Exchange(ref nextScreenName, sNextScreen);
        }

        /// <summary>
        /// 指定された次画面を一度だけ返し、"INIT" に戻します. 未指定なら "INIT".
        /// </summary>
        public string GetNextScreen()
        {
            // Reading and resetting happen in one atomic step, so a name set between a read and a
            // reset cannot be lost.
            return Interlocked.Exchange(ref nextScreenName, "INIT");
        }

        /// <summary>
        /// 画面を閉じます. ShowDialog で表示した画面はこれでモーダルループを抜けます.
        /// </summary>
        public void CloseForm()
        {
            Close();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // 子コントロールから渡された座標でも、押した位置との差だけ移動すれば同じ動きになる.
            if (e.Button == MouseButtons.Left)
            {
                // Example: pressed at (10,10) and now at (15,12), so the form moves by (5,2).
                // dragStart is not updated, because the form moves with the cursor and keeps the
                // press point under it.
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
            }
        }
    }
}
