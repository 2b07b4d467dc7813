/*
 * Draws a button from caller-supplied images in place of the standard look: one image for the
 * disabled state, one while the mouse is held down and one otherwise, each drawn unscaled at the
 * top-left corner. The mouse down and up handlers flip a pressed flag and ask for a repaint.
 * OnPaint then paints the background, the image for the current state and the text, centred alone
 * or together with the Image icon.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapUpdater.parts
{
    public class ButtonCore : Button
    {
        private Image normalImage;

        private Image pressedImage;

        private Image disabledImage;

        /// <summary>
        /// Set on mouse down and cleared on mouse up; while the control is enabled it chooses
        /// between the pressed and normal images.
        /// </summary>
        private bool pressedFlag;

        private IContainer components;

        [Browsable(true)]
        [Description("通常時イメージ")]
        [Category("拡張コントロール")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Image NormalImage
        {
            get { return normalImage; }
            // The cast accepts a Bitmap or null; any other Image type throws here, and the same
            // holds for the other two image setters.
            set { normalImage = (Bitmap)value; }
        }

        [Browsable(true)]
        [Description("押下時イメージ")]
        [Category("拡張コントロール")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Image PressedImage
        {
            get { return pressedImage; }
            set { pressedImage = (Bitmap)value; }
        }

        [Browsable(true)]
        [Description("押下時イメージ")]
        [Category("拡張コントロール")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Image DisabledImage
        {
            get { return disabledImage; }
            set { disabledImage = (Bitmap)value; }
        }

        public ButtonCore() : base()
        {
            // Sets up the flat, borderless styling and wires the mouse handlers; without this call
            // the pressed image would never be shown.
            InitializeComponent();
        }

        private void ButtonCore_MouseDown(object sender, MouseEventArgs e)
        {
            pressedFlag = true;
            // Invalidate queues a repaint so OnPaint redraws with the image for the new state.
            this.Invalidate();
        }

        private void ButtonCore_MouseUp(object sender, MouseEventArgs e)
        {
            pressedFlag = false;
            this.Invalidate();
        }

        private void ButtonCore_Paint(object sender, PaintEventArgs e)
        {
            // A disabled button shows only the disabled image, or no image if that is null; it
            // does not fall back to the normal image.
            if(this.Enabled == false)
            {
                if (disabledImage != null)
                {
                    e.Graphics.DrawImage(disabledImage,0,0);
                }
            }
            else if (pressedFlag && pressedImage != null)
            {
                e.Graphics.DrawImage(pressedImage, 0, 0);
            }
            else if (pressedFlag == false && normalImage != null)
            {
                e.Graphics.DrawImage(normalImage, 0, 0);
            }

            if (this.Text.Length > 0)
            {
                SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);

                if (this.Image == null)
                {
                    // For example, a 96x54 client area and 40x20 text put the text at (28, 17).
                    float textPosX = (this.ClientSize.Width - textSize.Width) / 2;
                    float textPosY = (this.ClientSize.Height - textSize.Height) / 2;
                    using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    {
                        e.Graphics.DrawString(this.Text, this.Font, brush, textPosX, textPosY);
                    }
                }
                else
                {
                    // The icon and the text are centred as one block with a 4-pixel gap between
                    // them; for example, a width of 96, a 16-pixel icon and 40-pixel text give
                    // imagePosX (96-60)/2 = 18 and textPosX 18+16+4 = 38.
                    float imagePosX = (this.ClientSize.Width - (textSize.Width + this.Image.Size.Width + 4)) / 2;
                    float imagePosY = (this.ClientSize.Height - this.Image.Size.Height) / 2;
                    float textPosX = imagePosX + this.Image.Size.Width + 4;
                    float textPosY = (this.ClientSize.Height - textSize.Height) / 2;
                    e.Graphics.DrawImage(this.Image, new PointF(imagePosX, imagePosY));
                    using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    {
                        e.Graphics.DrawString(this.Text, this.Font, brush, textPosX, textPosY);
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // ButtonCore_Paint draws the state image, the icon and the text itself. The button's
            // own drawing would add the icon and the text a second time, centred on each other,
            // so only the background is painted before it.
            InvokePaintBackground(this, pevent);
            ButtonCore_Paint(this, pevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.None;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.Font = new Font("ＭＳ ゴシック", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = Color.White;
            this.Margin = new Padding(0);
            this.Size = new Size(96, 54);
            this.UseVisualStyleBackColor = false;
            this.MouseDown += new MouseEventHandler(this.ButtonCore_MouseDown);
            this.MouseUp += new MouseEventHandler(this.ButtonCore_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
