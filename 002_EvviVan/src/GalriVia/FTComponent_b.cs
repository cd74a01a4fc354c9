/*
 * Adds a shorter Draw overload to the nested _s23_ struct that delegates to its longer Draw
 * overload with fixed extra arguments.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Policy;
using System.Windows.Forms;

namespace GalriVia
{
    public partial class FTComponent : FTObject, IEnumerable
    {
        public partial class ComponentGraphics
        {
            public partial class _c12c_
            {
                public partial struct _s23_
                {
                    public bool Draw(Graphics g, PointD ori_point, PointD ref_point, double sizeX, double sizeY, double rotation, double zoom, PointF offset, _c12f_ options)
                    {
                        // Passes a zero PointD after ref_point, 1.0 before sizeX and before sizeY,
                        // and 0.0 before rotation, and returns the longer overload's bool
                        // unchanged.
                        return Draw(g, ori_point, ref_point, new PointD(0.0, 0.0), 1.0, sizeX, 1.0, sizeY, 0.0, rotation, zoom, offset, options);
                    }
                }
            }
        }
    }
}
