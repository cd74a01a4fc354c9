/*
 * Provides double-precision point, size and line value types that convert to the integer and float
 * System.Drawing types by rounding or casting. The transform methods compute each new coordinate
 * through FTObject._f26ca_, and the line tests delegate to FTCompare. Offset, RotateAt and the
 * scaled transforms change the struct in place, so they take effect only on a variable or field,
 * not on a copy returned by a property.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalriVia.OS;

namespace GalriVia
{
    #region high precision geometry objects
    public struct PointD
    {
        double x;
        double y;
        public override string ToString()
        {
            // Formats with the current culture and a semicolon separator, for example "(1.5;2)".
            return string.Format("({0};{1})", x, y);
        }
        public double X
        {
            get { return x; }
            set { x = value; }
        }
        public double Y
        {
            get { return y; }
            set { y = value; }
        }
        public float FloatX
        {
            get { return (float)x; }
        }
        public float FloatY
        {
            get { return (float)y; }
        }
        public PointF _f24e2_()
        {
            return new PointF((float)x, (float)y);
        }
        public Point ToInt()
        {
            // Math.Round with no mode rounds halves to even: 2.5 gives 2, 3.5 gives 4.
            return new Point((int)Math.Round(x, 0), (int)Math.Round(y, 0));
        }
        public PointF ToFloat()
        {
            return _f24e2_();
        }
        public PointD(PointF p)
        {
            x = p.X;
            y = p.Y;
        }
        public PointD(PointD p)
        {
            // Assigning this copies the whole struct, so the new point is independent of p.
            this = p;
        }
        public PointD(double px, double py)
        {
            x = px;
            y = py;
        }
        public static PointD operator +(PointD pt, _s19_ sz)
        {
            // Moves the point by a size: (1;2) plus size (3;4) gives (4;6).
            return new PointD(pt.X + sz.Width, pt.Y + sz.Height);
        }
        public static PointD operator -(PointD pt, _s19_ sz)
        {
            return new PointD(pt.X - sz.Width, pt.Y - sz.Height);
        }
        public static PointD operator +(PointD a, PointD b)
        {
            return new PointD(a.X + b.X, a.Y + b.Y);
        }
        public static PointD operator -(PointD a, PointD b)
        {
            return new PointD(a.X - b.X, a.Y - b.Y);
        }
        public void Offset(PointD p)
        {
            x += p.X;
            y += p.Y;
        }
        public void Offset(double dx, double dy)
        {
            x += dx;
            y += dy;
        }
        public void RotateAt(PointD c, double angle)
        {
            // The offset from c is transformed, then c is added back, so c itself stays in place.
            double dx = x - c.X;
            double dy = y - c.Y;
            this.x = FTObject._f26ca_(1, angle, dx, dy) + c.X;
            this.y = FTObject._f26ca_(0, angle, dx, dy) + c.Y;
        }
        public void _f24e3_(PointD c, double angle, double scaleX, double scaleY)
        {
            // Scaling is applied to the offset before _f26ca_, so the scale works along the
            // unrotated axes.
            double dx = (x - c.X) * scaleX;
            double dy = (y - c.Y) * scaleY;
            this.x = FTObject._f26ca_(1, angle, dx, dy) + c.X;
            this.y = FTObject._f26ca_(0, angle, dx, dy) + c.Y;
        }

        /// <summary>
        /// The inverse of _f24e3_: moves the point into the frame of c, rotated by angle and
        /// scaled by scaleX and scaleY.
        /// </summary>
        public void _f24e4_(PointD c, double angle, double scaleX, double scaleY)
        {
            double dx = x - c.X;
            double dy = y - c.Y;
            // The steps run in reverse order of _f24e3_: _f26ca_ with the negated angle first,
            // then division by the scale. A scale of 0 yields infinity or NaN.
            this.x = FTObject._f26ca_(1, -angle, dx, dy) / scaleX + c.X;
            this.y = FTObject._f26ca_(0, -angle, dx, dy) / scaleY + c.Y;
        }

        public PointD Round(int digits)
        {
            PointD result;
            result = new PointD();
            // Adding ±0.5 before the int cast, which truncates toward zero, rounds halves away
            // from zero. For x=-1.2346, -1234.6-0.5=-1235.1 truncates to -1235, giving -1.235.
            double halfX = x >= 0 ? 0.5 : -0.5;
            int roundedX = (int)(x * 1000 + halfX);
            // Uses the thousandth only when it lies within 0.0005 of x, as computed in float. For
            // x=2.3456 the value 2346 gives 2.346, off by 0.0004, so it is taken; otherwise x is
            // kept unchanged.
            if (Math.Abs(x - roundedX / 1000.0f) < 0.0005)
                result.x = roundedX / 1000.0f;
            else
                result.x = x;
            double halfY = y >= 0 ? 0.5 : -0.5;
            int roundedY = (int)(y * 1000 + halfY);
            if (Math.Abs(y - roundedY / 1000.0f) < 0.0005)
                result.y = roundedY / 1000.0f;
            else
                result.y = y;
            return result;
        }
    }
    /// <summary>
    /// Holds a double-precision width and height, with the same float and rounded-integer
    /// conversions as PointD.
    /// </summary>
    public struct _s19_
    {
        double w;
        double h;
        public override string ToString()
        {
            return string.Format("({0};{1})", w, h);
        }
        public double Width
        {
            get { return w; }
            set { w = value; }
        }
        public double Height
        {
            get { return h; }
            set { h = value; }
        }
        public float FloatWidth
        {
            get { return (float)w; }
        }
        public float FloatHeight
        {
            get { return (float)h; }
        }
        public SizeF ToSizeF()
        {
            return new SizeF((float)w, (float)h);
        }
        public Size ToInt()
        {
            // Uses the same halves-to-even rounding as PointD.ToInt.
            return new Size((int)Math.Round(w, 0), (int)Math.Round(h, 0));
        }
        public _s19_(SizeF p)
        {
            w = p.Width;
            h = p.Height;
        }
        /// <summary>
        /// Reads the point's X and Y as width and height, so a difference of two points becomes a
        /// size.
        /// </summary>
        public _s19_(PointD p)
        {
            w = p.X;
            h = p.Y;
        }
        public _s19_(double width, double height)
        {
            w = width;
            h = height;
        }
        public static _s19_ operator +(_s19_ pt, _s19_ sz)
        {
            return new _s19_(pt.Width + sz.Width, pt.Height + sz.Height);
        }
        public static _s19_ operator -(_s19_ pt, _s19_ sz)
        {
            return new _s19_(pt.Width - sz.Width, pt.Height - sz.Height);
        }
    }
    public partial struct Line
    {
        public Point Start
        {
            get { return start; }
            set { start = value; }
        }
        public Point End
        {
            get { return end; }
            set { end = value; }
        }
    }
    public struct LineD
    {
        PointD start;
        PointD end;
        public LineD(PointD a, PointD b)
        {
            this.start = a;
            this.end = b;
        }
        public LineD(double ax, double ay, double bx, double by)
        {
            start = new PointD(ax, ay);
            this.end = new PointD(bx, by);
        }
        public PointD Start
        {
            get { return start; }
            set { start = value; }
        }
        public PointD End
        {
            get { return end; }
            set { end = value; }
        }
        public void Offset(PointD p)
        {
            // The fields are offset directly because the Start and End properties return copies,
            // and Offset on a copy would change nothing.
            start.Offset(p);
            end.Offset(p);
        }
        public void Offset(double dx, double dy)
        {
            start.Offset(dx, dy);
            end.Offset(dx, dy);
        }
        public bool IsHorizontal
        {
            // The test is whatever FTCompare._f2c54_ decides for the two Y values; IsVertical does
            // the same for X.
            get { PointD p = Start; return FTCompare._f2c54_(p.Y, End.Y); }
        }
        public bool IsVertical
        {
            get { PointD p = Start; return FTCompare._f2c54_(p.X, End.X); }
        }
        public double Length
        {
            get { return FTCompare._f2fec_(Start, End); }
        }
        public bool IntersectsWith(LineD l)
        {
            // Both endpoints of each line go to FTCompare._f2fef_, which produces the result.
            return FTCompare._f2fef_(Start, End, l.Start, l.End);
        }
    }
    #endregion
}
