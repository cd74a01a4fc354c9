using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// The component library window (the main window's _f806_). Only its nested drawing panel
    /// stands here; the window's own members belong to the main window's work.
    /// </summary>
    public partial class _c20_ : Form
    {
        // A drag of components handed over from another view (as in _cd5_): the components and
        // the offset of the grip point, scaled by their basic unit.
        private GalriVia.FTCircuit._cee_<GalriVia.FTComponent> dragComponents;
        private System.Drawing.Point dragOffset;

        public bool _f305_()
        {
            return Capture;
        }
        public void SetCapture(bool capture)
        {
            Capture = capture;
        }

        public void _f306_(GalriVia.FTCircuit._cee_<GalriVia.FTComponent> list, System.Drawing.Point offset, double old_basic_unit)
        {
            dragOffset = new System.Drawing.Point((int)(offset.X * list._f1ddc_), (int)(offset.Y * list._f1ddc_));
            dragComponents = list;
        }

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
