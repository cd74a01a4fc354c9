// The program's own tool-strip library (DpiAwareToolStrip): the tool strip the object-properties
// dialog _c22_ places above its attribute grids. Its callers use only what ToolStrip has.
using System.Windows.Forms;

namespace DpiAwareToolStrip
{
    public class _c5f_ : ToolStrip
    {
    }
}
