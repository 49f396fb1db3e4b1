/*
 * Paints a radio button as an image followed by its text, with no standard round glyph: OnPaint
 * clears to BackColor, draws Image at the left inside a one-pixel inset box, then draws the text
 * to its right.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SW3DSearch {
    class imageRadioButton : RadioButton {

        private System.ComponentModel.IContainer components = null;

        public imageRadioButton() {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs pe) {
            Graphics g = pe.Graphics;
            g.Clear(this.BackColor);
            int border = 1;
            Rectangle rBorder = new Rectangle(ClientRectangle.X + border, ClientRectangle.Y + border, ClientRectangle.Width - 2, ClientRectangle.Height - 2);

            // Image must be set; its offset on both axes is the vertical centering margin, e.g. a
            // 24-pixel-high control gives a 22-pixel box, so a 16-pixel image sits at (3, 3).
            int imgY = Image.Height;
            g.DrawImage(Image, (rBorder.Height - imgY) / 2, (rBorder.Height - imgY) / 2);

            int imgPadding = 4;
            Rectangle rText = new Rectangle();

            // Text starts four pixels past the image and is drawn as one vertically centered line.
            rText.X = rBorder.X + Image.Width + imgPadding;
            rText.Y = rBorder.Y;
            rText.Width = rBorder.Width - (rBorder.X + Image.Width + imgPadding);
            rText.Height = rBorder.Height;

            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            if (AutoEllipsis)
                flags |= TextFormatFlags.EndEllipsis;

            TextRenderer.DrawText(g, Text, Font, rText, ForeColor, flags);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code
    }
}
