using System;

namespace GalriVia
{
    /// <summary>
    /// The geometry helpers of 003's clsMath (same class) that its callers also use: angles
    /// under a non-uniform scale, angular spans and line-ellipse crossings. Written from the
    /// calls in ComponentGraphics, FTComponent and FTCircuit.
    /// </summary>
    public partial class _c1b1_
    {
        /// <summary>
        /// The angle, in degrees 0..360, that a direction at angle degrees takes when x is scaled
        /// by sx and y by sy. Equal scales keep it; 45 with sx 2 and sy 1 gives about 26.57.
        /// </summary>
        public static double _f310c_(double angle, double sx, double sy)
        {
            double a = angle * Math.PI / 180.0;
            double r = Math.Atan2(Math.Sin(a) * sy, Math.Cos(a) * sx) * 180.0 / Math.PI;
            while (r < 0) r += 360;
            while (r >= 360) r -= 360;
            return r;
        }

        /// <summary>
        /// The sweep from start to end in degrees, 0..360: 300 to 30 gives 90.
        /// </summary>
        public static double _f310b_(double start, double end)
        {
            double span = end - start;
            while (span < 0) span += 360;
            while (span > 360) span -= 360;
            return span;
        }

        /// <summary>
        /// Crossings of the line through l with the axis-aligned ellipse at center with radii rx
        /// and ry. Returns how many there are (0, 1 or 2); only that many points are set.
        /// </summary>
        public static int _f30fa_(_s17_ l, PointD center, double rx, double ry, out PointD p1, out PointD p2)
        {
            p1 = new PointD();
            p2 = new PointD();
            if (FTCompare._f2c54_(rx, 0) || FTCompare._f2c54_(ry, 0))
                return 0;
            // x = x0 + t dx, y = y0 + t dy in ellipse units, solved for (x/rx)^2 + (y/ry)^2 = 1
            double x0 = (l.p1.X - center.X) / rx, y0 = (l.p1.Y - center.Y) / ry;
            double dx = (l.p2.X - l.p1.X) / rx, dy = (l.p2.Y - l.p1.Y) / ry;
            double a = dx * dx + dy * dy, b = 2 * (x0 * dx + y0 * dy), c = x0 * x0 + y0 * y0 - 1;
            if (FTCompare._f2c54_(a, 0))
                return 0;
            double d = b * b - 4 * a * c;
            if (d < 0)
                return 0;
            double t1 = (-b - Math.Sqrt(d)) / (2 * a), t2 = (-b + Math.Sqrt(d)) / (2 * a);
            p1 = new PointD(l.p1.X + t1 * (l.p2.X - l.p1.X), l.p1.Y + t1 * (l.p2.Y - l.p1.Y));
            if (FTCompare._f2c54_(d, 0))
                return 1;
            p2 = new PointD(l.p1.X + t2 * (l.p2.X - l.p1.X), l.p1.Y + t2 * (l.p2.Y - l.p1.Y));
            return 2;
        }
    }
}
