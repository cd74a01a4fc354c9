// FTIOBase: the program's drawing-geometry types of the hatching (the library is not in the tree;
// written from what FTHatchingControl uses).
namespace FTIOBase
{
    public struct FTPointD
    {
        public double X;
        public double Y;
        public FTPointD(double x, double y) { X = x; Y = y; }
    }

    /// <summary>Bounds of a hatched area.</summary>
    public struct FTRectD
    {
        public double X1, Y1, X2, Y2;
    }

    /// <summary>One piece of a hatching.</summary>
    public abstract class FTHatchingShape
    {
    }

    /// <summary>A hatching line from A to B (Y upwards).</summary>
    public class FTHatchingLineSegment : FTHatchingShape
    {
        public FTPointD A;
        public FTPointD B;
        public FTHatchingLineSegment(FTPointD a, FTPointD b) { A = a; B = b; }
    }
}
