using System.Drawing;

namespace ClientTool.Properties
{
    /// <summary>
    /// The art of the project is not in the tree: blank icons stand in for it.
    /// </summary>
    internal static class Resources
    {
        internal static Icon TrayIconActive { get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); } }

        internal static Icon TrayIconInactive { get { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); } }
    }
}
