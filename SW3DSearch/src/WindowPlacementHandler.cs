using System.Drawing;
using System.Windows.Forms;

namespace SW3DSearch
{
    /// <summary>
    /// Keeps a dialog's position, size and maximized state between sessions, in the registry under
    /// "User Interface\Window Placement\&lt;form name&gt;". A placement is restored only while it
    /// is still on a screen.
    /// </summary>
    internal static class WindowPlacementHandler
    {
        private static TbReg GetReg(Form form)
        {
            return new TbReg("User Interface\\Window Placement\\" + form.Name);
        }

        public static void ReadNSetWindowPlacement(Form form)
        {
            if (form == null)
                return;

            TbReg reg = GetReg(form);
            int left = 0, top = 0, width = 0, height = 0;
            bool maximized = false;
            if (!reg.GetIntValue("Left", ref left) || !reg.GetIntValue("Top", ref top) ||
                !reg.GetIntValue("Width", ref width) || !reg.GetIntValue("Height", ref height) ||
                width <= 0 || height <= 0)
                return;
            reg.GetBoolValue("Maximized", ref maximized);

            Rectangle bounds = new Rectangle(left, top, width, height);
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(bounds))
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Bounds = bounds;
                    if (maximized)
                        form.WindowState = FormWindowState.Maximized;
                    return;
                }
            }
        }

        public static void WriteWindowPlacement(Form form)
        {
            if (form == null)
                return;

            // A maximized or minimized form keeps the size it had before.
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            TbReg reg = GetReg(form);
            reg.SetValue("Left", bounds.Left);
            reg.SetValue("Top", bounds.Top);
            reg.SetValue("Width", bounds.Width);
            reg.SetValue("Height", bounds.Height);
            reg.SetValue("Maximized", form.WindowState == FormWindowState.Maximized);
        }
    }
}
