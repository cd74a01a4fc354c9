using System.Drawing;
using System.Windows.Forms;

namespace GalriVia
{
    /// <summary>
    /// Screen placement of windows restored from saved settings.
    /// </summary>
    public static class _c1ab_
    {
        /// <summary>
        /// A saved window position, kept when it lies on one of the screens; otherwise (a screen
        /// was removed or its layout changed) the top left corner of the primary screen's
        /// working area.
        /// </summary>
        public static Point _f30d5_(Point position)
        {
            foreach (Screen screen in Screen.AllScreens)
                if (screen.WorkingArea.Contains(position))
                    return position;
            return Screen.PrimaryScreen.WorkingArea.Location;
        }
    }
}
