using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Force profile of a cylinder stroke (extension or retraction) on the cylinder load panel:
    /// a chart area of force over position, with an optional grid.
    /// </summary>
    public class UserControlExtractionProfile : UserControl
    {
        public uint GridLinesX { get; set; }
        public uint GridLinesY { get; set; }
        public bool ShowGrid { get; set; }
        public int PositionDecimals { get; set; }
        public double MinPosition { get; set; }
        public double MaxPosition { get; set; }
        public bool IsRetraction { get; set; }
        public int ForceDecimals { get; set; }
        public double MinForce { get; set; }
        public double MaxForce { get; set; }
        public bool ReadOnlyProfile { get; set; }

        public UserControlExtractionProfile()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>Draws GridLinesX by GridLinesY grid cells when ShowGrid is set.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowGrid) return;
            Rectangle r = ClientRectangle;
            for (uint i = 0; i <= GridLinesX && GridLinesX > 0; i++)
            {
                int x = r.Left + (int)((r.Width - 1) * i / GridLinesX);
                e.Graphics.DrawLine(SystemPens.ControlDark, x, r.Top, x, r.Bottom - 1);
            }
            for (uint i = 0; i <= GridLinesY && GridLinesY > 0; i++)
            {
                int y = r.Top + (int)((r.Height - 1) * i / GridLinesY);
                e.Graphics.DrawLine(SystemPens.ControlDark, r.Left, y, r.Right - 1, y);
            }
        }
    }
}
