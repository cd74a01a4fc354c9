using System;
using System.Drawing;

namespace GalriVia
{
    public partial class FTObject
    {
        /// <summary>
        /// Scale factor of rotation and scale values: a value times this, truncated, is compared
        /// (a scale of 1 gives 100, a rotation under 0.01 degrees gives 0).
        /// </summary>
        public const double _f271d_ = 100.0;

        public static double RotateCoordinate(int which, double angle, double x, double y)
        {
            return _f26ca_(which, angle, x, y);
        }

        /// <summary>
        /// Rotates p by angle degrees about center.
        /// </summary>
        public static PointD _f26cc_(double angle, PointD p, PointD center)
        {
            double dx = p.X - center.X;
            double dy = p.Y - center.Y;
            return new PointD(_f26ca_(1, angle, dx, dy) + center.X, _f26ca_(0, angle, dx, dy) + center.Y);
        }

        public static PointD rotatePoint(double angle, PointD p)
        {
            return _f26cc_(angle, p);
        }

        /// <summary>
        /// Rotates every point by angle degrees about center.
        /// </summary>
        public static PointD[] _f26cd_(PointD[] points, PointD center, double angle)
        {
            PointD[] result = new PointD[points.Length];
            for (int i = 0; i < points.Length; i++)
                result[i] = _f26cc_(angle, points[i], center);
            return result;
        }

        /// <summary>
        /// Rotates the two ends of a line by angle degrees about center.
        /// </summary>
        public static PointD[] _f26cf_(PointD start, PointD end, PointD center, double angle)
        {
            return _f26cd_(new PointD[] { start, end }, center, angle);
        }

        public static PointD[] RotateRectangle(RectangleD rect, double angle)
        {
            return _f26ce_(rect, angle);
        }

        /// <summary>
        /// As _f26ce_, rotated about the centre of around.
        /// </summary>
        public static Point[] _f26ce_(Rectangle rect, Rectangle around, double angle)
        {
            return _f26ce_(rect, new Point(around.X + around.Width / 2, around.Y + around.Height / 2), angle);
        }

        /// <summary>
        /// The four corners of rect rotated by angle degrees about p, in the order top-left,
        /// bottom-left, bottom-right, top-right.
        /// </summary>
        public static Point[] _f26ce_(Rectangle rect, Point p, double angle)
        {
            PointD center = new PointD(p.X, p.Y);
            PointD[] corners = _f26cd_(new PointD[]
            {
                new PointD(rect.Left, rect.Top),
                new PointD(rect.Left, rect.Bottom),
                new PointD(rect.Right, rect.Bottom),
                new PointD(rect.Right, rect.Top)
            }, center, angle);
            Point[] result = new Point[corners.Length];
            for (int i = 0; i < corners.Length; i++)
                result[i] = new Point((int)corners[i].X, (int)corners[i].Y);
            return result;
        }

        /// <summary>
        /// As _f26ce_, with the angle in radians.
        /// </summary>
        public static Point[] PointRotate(Rectangle rect, Point center, double rad)
        {
            return _f26ce_(rect, center, rad * 180.0 / Math.PI);
        }
    }
}
