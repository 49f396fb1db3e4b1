/*
 * Paints a check box as a square image button whose fill and border show its state. Checked gets a
 * blue fill with a dark blue border, a hovered unchecked button gets a lighter blue, and otherwise
 * it uses the parent's background with a grey border. The image is centered, and greyed out when
 * the control is disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SW3DSearch {

	class imageToggleButton : CheckBox {

        private System.ComponentModel.IContainer components = null;

        public imageToggleButton() {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs pe) {
            Graphics g = pe.Graphics;
            Rectangle r = ClientRectangle;
            Color bgColor = Parent.BackColor;
            Color borderColor = Color.FromArgb(255, 147, 147, 147);

            if (Checked) {
                bgColor = Color.FromArgb(255, 204, 229, 248);
                borderColor = Color.FromArgb(255, 43, 113, 173);
            } else if (ClientRectangle.Contains(PointToClient(Control.MousePosition))) {
                bgColor = Color.FromArgb(255, 229, 241, 251);
                borderColor = Color.FromArgb(255, 50, 143, 226);
            }

            SolidBrush bgBrush = new SolidBrush(bgColor);
            g.FillRectangle(bgBrush, ClientRectangle);

            int left = (r.Width - Image.Width) / 2;
            int top = (r.Height - Image.Height) / 2;

            if (Enabled)
                g.DrawImage(Image, left, top);
            else
                ControlPaint.DrawImageDisabled(g, Image, left, top, Parent.BackColor);

            // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the right
            // and bottom border lines inside the control.
            r.Width -= 1;
            r.Height -= 1;

            Pen borderPen = new Pen(borderColor);
            g.DrawRectangle(borderPen, r);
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
