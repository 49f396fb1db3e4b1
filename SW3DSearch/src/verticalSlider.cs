using System;
using System.Drawing;
using System.Windows.Forms;

namespace SW3DSearch {

    /// <summary>
    /// The slider beside the open-mode radio buttons: its track runs along the modes and its thumb
    /// stands at the row of the chosen mode (ActiveRowRect, in the slider's own coordinates). The
    /// dialog handles clicks and moves ActiveRowRect; the slider only paints, and shows nothing
    /// while there are no modes.
    /// </summary>
    class verticalSlider : Control {

        private bool m_hover = false;
        private bool m_pressed = false;

        public Rectangle ActiveRowRect { get; set; }

        public int NumBerOfModes { get; set; }

        public verticalSlider() {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs pe) {
            base.OnPaint(pe);
            if (NumBerOfModes <= 0)
                return;

            // Same DPI sets as the other bitmaps: 200% above 192 DPI, 150% from 144 DPI.
            int dpi = Utils.getDPI();
            string scale = dpi > 192 ? "_200" : (dpi >= 144 ? "_150" : "_100");
            string thumbName = m_pressed ? "i_verticalsliderthumbpress" : (m_hover ? "i_verticalsliderthumbhover" : "i_verticalsliderthumb");
            Image track = (Image)Properties.Resources.ResourceManager.GetObject("i_verticalslidertrack3" + scale, Properties.Resources.Culture);
            Image thumb = (Image)Properties.Resources.ResourceManager.GetObject(thumbName + scale, Properties.Resources.Culture);

            Graphics g = pe.Graphics;
            if (track != null)
                g.DrawImage(track, (Width - track.Width) / 2, 0, track.Width, Height);
            if (thumb != null) {
                int centreY = ActiveRowRect.Top + ActiveRowRect.Height / 2;
                g.DrawImage(thumb, (Width - thumb.Width) / 2, centreY - thumb.Height / 2, thumb.Width, thumb.Height);
            }
        }

        protected override void OnMouseEnter(EventArgs e) {
            m_hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e) {
            m_hover = false;
            m_pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            m_pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            m_pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }
    }
}
