using System;

using System.Runtime.InteropServices;

namespace GalriVia
    {
    /// <summary>
    /// structure for double precision lines
    /// </summary>
    public struct _s17_
        {
        private PointD start;
        private PointD end;

        /// <summary>
        /// flines structure for double precision lines
        /// </summary>
        /// <param name="a">start point</param>
        /// <param name="b">end point</param>
        public _s17_(PointD a, PointD b)
            {
            start = a;
            end = b;
            }

        /// <summary>
        /// lines structure for double precision lines
        /// </summary>
        /// <param name="x1">x value of point 1</param>
        /// <param name="y1">y value of point 1</param>
        /// <param name="x2">x value of point 2</param>
        /// <param name="y2">y value of point 2</param>
        public _s17_(double x1, double y1, double x2, double y2)
            {
            start = new PointD(x1, y1);
            end = new PointD(x2, y2);
            }

        /// <summary>
        /// Get or set p1 of the line
        /// </summary>
        public PointD p1
            {
            get { return start; }
            set { start = value; }
            }

        /// <summary>
        /// Get or set p2 of the line
        /// </summary>
        public PointD p2
            {
            get { return end; }
            set { end = value; }
            }

        /// <summary>
        /// Offset p1 and p2
        /// </summary>
        public void Offset(PointD p)
            {
            start.Offset(p);
            end.Offset(p);
            }

        /// <summary>
        /// Offset p1 and p2
        /// </summary>
        public void Offset(double ox, double oy)
            {
            start.Offset(ox, oy);
            end.Offset(ox, oy);
            }

        /// <summary>
        /// Is the line horizontal
        /// </summary>
        public bool IsHorizontal
            {
            get
                {
                // Under one unit of height difference counts as horizontal, unless IsVertical also
                // holds.
                if(Math.Abs(p1.Y - p2.Y) < 1.0)
                    return !IsVertical;
                return false;
                }
            }

        /// <summary>
        /// Is the line vertical
        /// </summary>
        public bool IsVertical
            {
            get
                {
                // A short line that is nearly vertical and nearly horizontal is only vertical when
                // its height exceeds its width, so the two properties are never both true.
                if(Math.Abs(p1.X - p2.X) < 1.0)
                    return Math.Abs(p1.X - p2.X) <
                        Math.Abs(p1.Y - p2.Y);
                return false;
                }
            }

        /// <summary>
        /// Get the length of the line
        /// </summary>
        public double Length => FTCompare._f2fec_(p1, p2);

        /// <summary>
        /// checks if line intersects with rectangle
        /// For 4 instances it is sufficient to have to points inside the range
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public bool IntersectsWith(RectangleD r)
            {
            // Each rectangle edge is tested separately; any exception is swallowed and yields
            // false.
            try
                {
                if(r.Contains(p1) || r.Contains(p2))
                    return true;
                if(
                    FTCompare._f2fef_(p1, p2, new PointD(r.Left, r.Top),
                        new PointD(r.Right, r.Top))
                        )
                    return true;
                if(
                    FTCompare._f2fef_(p1, p2, new PointD(r.Right, r.Top),
                        new PointD(r.Right, r.Bottom))
                        )
                    return true;
                if(
                    FTCompare._f2fef_(p1, p2, new PointD(r.Right, r.Bottom),
                        new PointD(r.Left, r.Bottom))
                        )
                    return true;
                if(
                    FTCompare._f2fef_(p1, p2, new PointD(r.Left, r.Bottom),
                        new PointD(r.Left, r.Top))
                        )
                    return true;
                }
            catch
                {
                }
            return false;
            }

        public bool IntersectsWith(PointD[] poly)
            {
            try
                {
                // Tests consecutive segments only; the closing segment from the last point to the
                // first is not tested.
                if(poly != null && poly.Length > 1)
                    {
                    for(int i = 0; i < poly.Length - 1; i++)
                        {
                        if(FTCompare._f2fef_(p1, p2, poly[i], poly[i + 1]))
                            return true;
                        }
                    }
                }
            catch
                {
                }
            return false;
            }

        /// <summary>
        /// checks if line intersects with line l
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        public bool IntersectsWith(_s17_ l)
            {
            return
                   FTCompare._f2fef_(p1, p2, l.p1, l.p2);
            }

        /// <summary>
        /// Test if point is on the line. The line is widened by offset to test
        /// for points that are not exactly on the line.
        /// </summary>
        /// <param name="p">Point</param>
        /// <param name="offset">Offset</param>
        public bool Contains(PointD p, double offset)
            {
            RectangleD r = new RectangleD(start, end);
            // Inflates by half the offset on each side, giving a band of offset around the end
            // points.
            r.Inflate(offset / 2, offset / 2);
            if(r.Contains(p))
                {
                // For a vertical line the slope would divide by zero, so only the X distance is
                // tested.
                if(FTCompare._f2c54_(end.X, start.X))
                    return Math.Abs(end.X - p.X) < offset;
                double m = (end.Y - start.Y) / (end.X - start.X);
                double b = start.Y - m * start.X;
                // Perpendicular distance from the line y = m·x + b, so steep lines test the same
                // band as flat ones.
                return Math.Abs(m * p.X + b - p.Y) / Math.Sqrt(1 + m * m) < offset;
                }
            return false;
            }

        /// <summary>
        /// Test if point is on the line. The line is widened by offset to test
        /// for points that are not exactly on the line.
        /// </summary>
        /// <param name="x">x value of point</param>
        /// <param name="y">y value of point</param>
        /// <param name="offset">Offset</param>
        public bool Contains(double x, double y, double offset)
            {
            return Contains(new PointD(x, y), offset);
            }

        /// <summary>
        /// calculate closest point to line out of an pointarray
        /// for debugging etc
        /// </summary>
        /// <param name="points">array of PointD</param>
        /// <param name="real_distance">PointD distance or line distance</param>
        /// <returns></returns>
        public PointD _f24e0_(PointD[] points, bool real_distance)
            {
            try
                {
                double minDist = double.MaxValue;
                PointD minPoint = new PointD();
                foreach(PointD p in points)
                    {
                    double d = real_distance ?
                        FTCompare._f2fee_(p, this) :
                        FTCompare._f2fec_(p, this);
                    // A distance below 1e-12 counts as on the line and returns immediately.
                    if(d < 0.000000000001)
                        return p;
                    if(d < minDist)
                        {
                        minDist = d;
                        minPoint = p;
                        }
                    }
                // An empty array returns the default PointD; an exception returns p1.
                return minPoint;
                }
            catch
                {
                }
            return p1;
            }
        }

    // PNEUMATICS structure for int precision lines
    [StructLayout(LayoutKind.Sequential)]
    public partial struct Line
        {
        private System.Drawing.Point start, end;

        /// <summary>
        /// lines structure for int precision lines
        /// </summary>
        /// <param name="a">start point</param>
        /// <param name="b">end point</param>
        public Line(System.Drawing.Point a, System.Drawing.Point b)
            {
            start = a;
            end = b;
            }

        /// <summary>
        /// Get or set p1 of the line
        /// </summary>
        public System.Drawing.Point p1
            {
            get { return start; }
            set { start = value; }
            }

        /// <summary>
        /// Get or set p2 of the line
        /// </summary>
        public System.Drawing.Point p2
            {
            get { return end; }
            set { end = value; }
            }
        }
    }
