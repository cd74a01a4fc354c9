using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// The component library window (the main window's _f806_). Only its nested drawing panel
    /// stands here; the window's own members belong to the main window's work.
    /// </summary>
    public partial class _c20_ : Form
    {
        /// <summary>
        /// A panel that paints without flicker: the circuit window's state and didactic panels
        /// and the oscilloscope screens draw into it from their Paint handlers.
        /// </summary>
        public class _c15_ : Panel
        {
            public _c15_()
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }
        }
    }
}
