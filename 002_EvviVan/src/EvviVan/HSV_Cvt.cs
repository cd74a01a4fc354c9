using System.Drawing;

namespace EvviVan
{
    /// <summary>
    /// Colour conversions for drawn images: the tab control's hover image of its close box is the
    /// inverted close box.
    /// </summary>
    public static class HSV_Cvt
    {
        /// <summary>A copy of the bitmap with every colour inverted; the alpha stays as it is.</summary>
        public static Bitmap Invert_Bitmap(Bitmap source)
        {
            Bitmap result = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < source.Height; y++)
                for (int x = 0; x < source.Width; x++)
                {
                    Color c = source.GetPixel(x, y);
                    result.SetPixel(x, y, Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B));
                }
            return result;
        }
    }
}
