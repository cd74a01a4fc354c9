using System.Drawing;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Pictures of the connection types for the line-type drop-down (InitConnectionTypesDropDown).
    /// The art is not in the tree: each type gets a blank placeholder.
    /// </summary>
    public class _ce0_
    {
        public Bitmap GetBitmap(FTComponent.ComponentGraphics._f2749_ style)
        {
            return new Bitmap(16, 16);
        }
    }
}
