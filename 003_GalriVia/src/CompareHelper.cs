/*
 * Collects static comparison helpers for dotted version strings, zero-padded labels, string and
 * byte arrays, file timestamps and contents, and floating values, points and sizes within fixed or
 * given tolerances. It also holds distance and line-segment intersection helpers for geometry.
 * File-content checks compare sizes before reading whole files, then hand the bytes to _f2fd9_.
 * The two quadrilateral tests turn each edge into a slope and intercept with LineCoefficients and
 * run a _f2fef_ segment test on every pair of edges. If nothing crosses, they fall back to a
 * point-inside check built from the same segment test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

using GalriVia;

namespace GalriVia
{
    public static partial class FTCompare
    {
        /// <summary>
        /// Compares dotted numeric strings part by part; the first part whose text differs decides,
        /// as the difference of its integer values, so "1.2.10" against "1.2.9" gives 10 - 9 = 1. A
        /// differing part that is not an integer makes int.Parse throw.
        /// </summary>
        public static int _f2fc9_(string v1, string v2)
        {
            string[] ss1 = v1.Split('.');
            string[] ss2 = v2.Split('.');
            int i = 0;
            for (i = 0; i < Math.Min(ss1.Length, ss2.Length); i++)
            {
                if (ss1[i] != ss2[i])
                    return int.Parse(ss1[i]) - int.Parse(ss2[i]);
            }
            // All shared parts equal: the longer list wins, so "1.2" against "1.2.0" gives 2 - 3 =
            // -1.
            return ss1.Length - ss2.Length;
        }

        /// <summary>
        /// normalize a label
        /// 
        /// extract the number and characters
        /// 
        /// create a new normalized label as PREFIX[8 digits]SUFFIX
        /// </summary>
        public static string NormalizeLabel(string label)
        {
            // Null or empty input yields an empty string, not null.
            if (string.IsNullOrEmpty(label))
                return string.Empty;
            try
            {
                // Captures the text before the first run of digits, that run, and everything after
                // it. A label with no digit does not match and is returned as given, without
                // upper-casing. Example: "ab12c" becomes "AB00000012C".
                Match m = Regex.Match(label, @"^([^0-9]*)([0-9]+)(.*)$");
                if (m.Success && m.Groups.Count > 3)
                {
                    string st = m.Groups[1].ToString();
                    string sn = m.Groups[2].ToString();
                    string se = m.Groups[3].ToString();

                    // Padding only widens, so a number of nine or more digits keeps its full
                    // width. Leading zeros are dropped and re-padded, so "A012" and "A12"
                    // normalize alike. A digit run too large for int makes int.Parse throw, and
                    // the empty catch returns the label unchanged.
                    label = st.ToUpper() + string.Format("{0:00000000}", int.Parse(sn)) + se.ToUpper();
                }
            }
            catch
            {
            }
            return label;
        }

        /// <summary>
        /// Element-wise equality of two string arrays using ordinal string ==. The same reference,
        /// including two nulls, counts as equal; one null does not, and arrays of different length
        /// are unequal.
        /// </summary>
        public static bool _f2fd8_(string[] a, string[] b)
        {
            if (a == b)
                return true;
            if (a == null || b == null)
                return false;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike _f2fd8_, two nulls are not equal here.
        /// </summary>
        public static bool _f2fd9_(byte[] first, byte[] second)
        {
            // Both arrays must be non-null and of equal length before the shared-reference
            // shortcut is tried and each byte compared; two empty arrays are equal.
            if (first != null && second != null && first.Length == second.Length)
            {
                if (first == second)
                    return true;
                for (int i = 0; i < first.Length; i++)
                {
                    if (first[i] != second[i])
                        return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns DateTime.CompareTo on the last write times: negative when f1 was written
        /// earlier, positive when later. A null or missing path, or the same path string for both,
        /// yields 0, so 0 alone does not prove the times match.
        /// </summary>
        public static int FileDate(string f1, string f2)
        {
            if (f1 != null && f2 != null && File.Exists(f1) && File.Exists(f2))
            {
                if (f1 == f2)
                    return 0;

                FileInfo fi1 = new FileInfo(f1);
                FileInfo fi2 = new FileInfo(f2);
                return fi1.LastWriteTime.CompareTo(fi2.LastWriteTime);
            }
            return 0;
        }
        /// <summary>
        /// Byte-for-byte comparison of two files. A differing length settles the answer without
        /// reading; otherwise both files are read whole into memory and compared by _f2fd9_.
        /// Identical path strings give true at once, and a null or missing file gives false.
        /// </summary>
        public static bool _f2fda_(string f1, string f2)
        {
            if (f1 != null && f2 != null && File.Exists(f1) && File.Exists(f2))
            {
                if (f1 == f2)
                    return true;

                FileInfo fi1 = new FileInfo(f1);
                FileInfo fi2 = new FileInfo(f2);

                if (fi1.Length != fi2.Length)
                    return false;

                byte[] b1 = File.ReadAllBytes(f1);
                byte[] b2 = File.ReadAllBytes(f2);
                return _f2fd9_(b1, b2);
            }
            return false;
        }
        /// <summary>
        /// Checks whether a byte array matches a file's content, with the same length-first
        /// shortcut as the file-to-file comparison; a null argument or missing file gives false.
        /// </summary>
        public static bool _f2fdd_(byte[] b, string f)
        {
            if (b != null && f != null && File.Exists(f))
            {
                FileInfo fi = new FileInfo(f);

                if (b.Length != fi.Length)
                    return false;

                byte[] b2 = File.ReadAllBytes(f);
                return _f2fd9_(b, b2);
            }
            return false;
        }

        /// <summary>
        /// Equality within an absolute tolerance of 0.0001, with a strict bound: 1.0 and 1.00005
        /// match, 1.0 and 1.0002 do not. The scalar overloads below share this rule.
        /// </summary>
        public static bool _f2c54_(float x, float y)
        {
            return Math.Abs(x - y) < 0.0001;
        }
        public static bool _f2c54_(double x, double y)
        {
            return Math.Abs(x - y) < 0.0001;
        }
        /// <summary>
        /// The float operand is widened to double, so 0.1f carries its binary rounding error of
        /// about 1.5e-9 into the difference, still far inside the tolerance.
        /// </summary>
        public static bool _f2c54_(float x, double y)
        {
            return Math.Abs(x - y) < 0.0001;
        }
        public static bool _f2c54_(double x, float y)
        {
            return Math.Abs(x - y) < 0.0001;
        }
        /// <summary>
        /// Points match when each coordinate separately is within 0.0001, a square test rather than
        /// a distance test; the point overload of _f2fe2_ uses Euclidean distance instead.
        /// </summary>
        public static bool _f2c54_(PointD a, PointD b)
        {
            return Math.Abs(a.X - b.X) < 0.0001 && Math.Abs(a.Y - b.Y) < 0.0001;
        }
        /// <summary>
        /// Same per-component rule applied to Width and Height.
        /// </summary>
        public static bool _f2c54_(_s19_ a, _s19_ b)
        {
            return Math.Abs(a.Width - b.Width) < 0.0001 && Math.Abs(a.Height - b.Height) < 0.0001;
        }

        /// <summary>
        /// _f2fe1_ uses a tighter tolerance of 0.000001 than _f2c54_'s 0.0001.
        /// </summary>
        public static bool _f2fe1_(double x)
        {
            return Math.Abs(x) < 0.000001;
        }
        public static bool _f2fe1_(float x)
        {
            return Math.Abs(x) < 0.000001;
        }
        /// <summary>
        /// Both dimensions must be near zero; a size with only one zero dimension is not treated as
        /// zero.
        /// </summary>
        public static bool _f2fe1_(_s19_ s)
        {
            return Math.Abs(s.Width) < 0.000001 && Math.Abs(s.Height) < 0.000001;
        }
        /// <summary>
        /// Zero test on each coordinate separately, with a strict bound.
        /// </summary>
        public static bool _f2fe1_(PointD p)
        {
            return Math.Abs(p.X) < 0.000001 && Math.Abs(p.Y) < 0.000001;
        }
        /// <summary>
        /// Unlike _f2c54_, the bound here is inclusive.
        /// </summary>
        public static bool _f2fe2_(double x, double y, double tolerance)
        {
            return Math.Abs(x - y) <= tolerance;
        }

        public static bool _f2fe2_(PointD a, PointD b, double tolerance)
        {
            // For points the tolerance is a radius measured by _f2fec_, so (0,0) and (3,4) match
            // at tolerance 5 but not at 4.9.
            return _f2fec_(a, b) <= tolerance;
        }

        public static bool _f2fe2_(_s19_ a, _s19_ b, double tolerance)
        {
            // Sizes use the scalar test on each dimension separately, not a combined distance.
            return _f2fe2_(a.Width, b.Width, tolerance) && _f2fe2_(a.Height, b.Height, tolerance);
        }

        /// <summary>
        /// System.Drawing Color equality also compares how the color was made, such as whether it
        /// is named. The second test compares the packed ARGB value alone, so Color.Red and
        /// Color.FromArgb(255, 255, 0, 0) are equal here.
        /// </summary>
        public static bool _f2fe3_(Color col1, Color col2)
        {
            if (col1 == col2)
                return true;
            return col1.ToArgb() == col2.ToArgb();
        }

        /// <summary>
        /// Compares two angles in degrees after folding each into the range 0 to 360 by steps of
        /// 360: 370 becomes 10 and -10 becomes 350, so 370 and 10 match within 0.0001. Each loop
        /// runs once per full turn, so very large magnitudes take proportionally many steps.
        /// </summary>
        public static bool _f2fe0_(double x, double y)
        {
            for (; x < 0; x += 360)
                ;
            for (; x > 360; x -= 360)
                ;
            for (; y < 0; y += 360)
                ;
            for (; y > 360; y -= 360)
                ;
            return Math.Abs(x - y) < 0.0001;
        }
        /// <summary>
        /// Euclidean distance between two points.
        /// </summary>
        public static double _f2fec_(PointD first, PointD second)
        {
            return Math.Sqrt((first.X - second.X) * (first.X - second.X) + (first.Y - second.Y) * (first.Y - second.Y));
        }
        public static double _f2fec_(Point first, Point second)
        {
            return Math.Sqrt((first.X - second.X) * (first.X - second.X) + (first.Y - second.Y) * (first.Y - second.Y));
        }
        public static double _f2fec_(PointF first, PointF second)
        {
            return Math.Sqrt((first.X - second.X) * (first.X - second.X) + (first.Y - second.Y) * (first.Y - second.Y));
        }

        /// <summary>
        /// Perpendicular distance from p to the infinite line through l.p1 and l.p2: the cross
        /// product of the line direction with the point offset, divided by the line length.
        /// Example: line (0,0)-(10,0) and point (5,3) give px = 10, py = 0, so |-30| / 10 = 3. The
        /// distance is measured beyond the segment's ends too, and l.p1 and l.p2 must differ or the
        /// divisor is zero.
        /// </summary>
        public static double _f2fec_(PointD p, _s17_ l)
        {
            double x1 = l.p1.X, y1 = l.p1.Y;
            double x2 = l.p2.X, y2 = l.p2.Y;
            double x3 = p.X, y3 = p.Y;
            double px = x2 - x1, py = y2 - y1;
            return Math.Abs(py * x3 - px * y3 - x1 * py + y1 * px) / Math.Sqrt(py * py + px * px);
        }
        /// <summary>
        /// Distance from p to the segment between l.p1 and l.p2; after the swap, d1 is the farther
        /// endpoint distance and d2 the nearer.
        /// </summary>
        public static double _f2fee_(PointD p, _s17_ l)
        {
            double d1 = _f2fec_(p, l.p1);
            double d2 = _f2fec_(p, l.p2);
            if (d1 < d2)
            {
                double t = d1;
                d1 = d2;
                d2 = t;
            }

            double d3 = _f2fec_(l.p1, l.p2);
            // By the law of cosines, d1² > d2² + d3² means the angle at the nearer endpoint is
            // obtuse. The perpendicular then falls outside the segment, and that endpoint is the
            // closest point. Example: segment (0,0)-(10,0) and point (13,4) give d1² = 185, d2² =
            // 25, d3² = 100; since 185 > 125, the result is 5. For (5,3) the test fails, and the
            // perpendicular distance 3 is returned.
            if (d1 * d1 > d3 * d3 + d2 * d2)
                return Math.Min(d1, d2);

            double x1 = l.p1.X, y1 = l.p1.Y;
            double x2 = l.p2.X, y2 = l.p2.Y;
            double x3 = p.X, y3 = p.Y;
            double px = x2 - x1, py = y2 - y1;
            return Math.Abs(py * x3 - px * y3 - x1 * py + y1 * px) / Math.Sqrt(py * py + px * px);
        }
        /// <summary>
        /// Tests whether segment p1a-p1b meets segment p2a-p2b by writing each as y = kx + b. All
        /// range checks are inclusive, so touching at an endpoint counts.
        /// </summary>
        public static bool _f2fef_(PointD p1a, PointD p1b, PointD p2a, PointD p2b)
        {
            double k1 = (p1a.Y - p1b.Y) / (p1a.X - p1b.X);
            double b1 = p1a.Y - k1 * p1a.X;
            // Second segment vertical: the first line is evaluated at that x. The x must lie
            // within the first segment's span and the y within the second's.
            if (_f2c54_(p2a.X, p2b.X))
            {
                double yy = p2a.X * k1 + b1;
                return Math.Min(p1a.X, p1b.X) <= p2a.X
                    && Math.Max(p1a.X, p1b.X) >= p2a.X
                    && yy >= Math.Min(p2a.Y, p2b.Y)
                    && yy <= Math.Max(p2a.Y, p2b.Y);
            }

            double k2 = (p2a.Y - p2b.Y) / (p2a.X - p2b.X);
            double b2 = p2a.Y - k2 * p2a.X;

            if (_f2c54_(p1a.X, p1b.X))
            {
                double yy = p1a.X * k2 + b2;
                return Math.Min(p2a.X, p2b.X) <= p1a.X
                    && Math.Max(p2a.X, p2b.X) >= p1a.X
                    && yy >= Math.Min(p1a.Y, p1b.Y)
                    && yy <= Math.Max(p1a.Y, p1b.Y);
            }
            // Parallel within tolerance: distinct intercepts mean separate lines. On the same
            // line, the segments meet when an endpoint of the first falls within the second's x
            // span.
            if (_f2c54_(k1, k2))
            {
                if (!_f2c54_(b1, b2))
                    return false;
                return (p1a.X >= Math.Min(p2a.X, p2b.X) && p1a.X <= Math.Max(p2a.X, p2b.X) ||
                    p1b.X >= Math.Min(p2a.X, p2b.X) && p1b.X <= Math.Max(p2a.X, p2b.X));
            }
            // Otherwise the lines cross at x = (b2 - b1) / (k1 - k2), and the segments meet if
            // that x lies in both x spans. Example: (0,0)-(2,2) and (0,2)-(2,0) give k1 = 1, b1 =
            // 0, k2 = -1, b2 = 2, so x = 1, inside both.
            double xx = (b2 - b1) / (k1 - k2);
            return !(xx < Math.Min(p1a.X, p1b.X) || xx > Math.Max(p1a.X, p1b.X) || xx < Math.Min(p2a.X, p2b.X) || xx > Math.Max(p2a.X, p2b.X));
        }
        /// <summary>
        /// Same test with slopes and intercepts supplied by the caller, as LineCoefficients
        /// produces them, so the quadrilateral checks compute each edge once. Verticality is
        /// decided from the x values before any slope is used, so the 0 that LineCoefficients
        /// stores for a vertical edge is never read as a real slope.
        /// </summary>
        public static bool _f2fef_(PointD p1a, PointD p1b, double slope1, double intercept1, PointD p2a, PointD p2b, double slope2, double intercept2)
        {
            if (_f2c54_(p2a.X, p2b.X))
            {
                // Both vertical: they meet only on the same x with overlapping y ranges.
                if (_f2c54_(p1a.X, p1b.X))
                    return _f2c54_(p1a.X, p2a.X)
                        && Math.Min(p1a.Y, p1b.Y) <= Math.Max(p2a.Y, p2b.Y)
                        && Math.Max(p1a.Y, p1b.Y) >= Math.Min(p2a.Y, p2b.Y);
                double yy = p2a.X * slope1 + intercept1;
                return Math.Min(p1a.X, p1b.X) <= p2a.X
                    && Math.Max(p1a.X, p1b.X) >= p2a.X
                    && yy >= Math.Min(p2a.Y, p2b.Y)
                    && yy <= Math.Max(p2a.Y, p2b.Y);
            }
            if (_f2c54_(p1a.X, p1b.X))
            {
                double yy = p1a.X * slope2 + intercept2;
                return Math.Min(p2a.X, p2b.X) <= p1a.X
                    && Math.Max(p2a.X, p2b.X) >= p1a.X
                    && yy >= Math.Min(p1a.Y, p1b.Y)
                    && yy <= Math.Max(p1a.Y, p1b.Y);
            }

            if (_f2c54_(slope1, slope2))
            {
                if (!_f2c54_(intercept1, intercept2))
                    return false;
                return (p1a.X >= Math.Min(p2a.X, p2b.X) && p1a.X <= Math.Max(p2a.X, p2b.X) ||
                    p1b.X >= Math.Min(p2a.X, p2b.X) && p1b.X <= Math.Max(p2a.X, p2b.X));
            }
            double xx = (intercept2 - intercept1) / (slope1 - slope2);
            return !(xx < Math.Min(p1a.X, p1b.X)
                || xx > Math.Max(p1a.X, p1b.X)
                || xx < Math.Min(p2a.X, p2b.X)
                || xx > Math.Max(p2a.X, p2b.X));
        }
        /// <summary>
        /// Variant for an axis-aligned second segment whose slope is not passed. It is vertical
        /// when its x values match and is otherwise taken as horizontal at height p2a.Y, which fits
        /// the rectangle edges passed by PolygonIntersects.
        /// </summary>
        public static bool _f2fef_(PointD p1a, PointD p1b, double slope1, double intercept1, PointD p2a, PointD p2b)
        {
            if (_f2c54_(p2a.X, p2b.X))
            {
                if (_f2c54_(p1a.X, p1b.X))
                    return _f2c54_(p1a.X, p2a.X)
                        && Math.Min(p1a.Y, p1b.Y) <= Math.Max(p2a.Y, p2b.Y)
                        && Math.Max(p1a.Y, p1b.Y) >= Math.Min(p2a.Y, p2b.Y);
                double yy = p2a.X * slope1 + intercept1;
                return Math.Min(p1a.X, p1b.X) <= p2a.X
                    && Math.Max(p1a.X, p1b.X) >= p2a.X
                    && yy >= Math.Min(p2a.Y, p2b.Y)
                    && yy <= Math.Max(p2a.Y, p2b.Y);
            }
            if (_f2c54_(p1a.X, p1b.X))
            {
                // A vertical first segment meets the horizontal one at (p1a.X, p2a.Y), so no slope
                // is needed.
                return Math.Min(p2a.X, p2b.X) <= p1a.X
                    && Math.Max(p2a.X, p2b.X) >= p1a.X
                    && p2a.Y >= Math.Min(p1a.Y, p1b.Y)
                    && p2a.Y <= Math.Max(p1a.Y, p1b.Y);
            }

            // A horizontal first segment is parallel to the second. They meet only at the same
            // height, with an endpoint of the first inside the second's x span.
            if (_f2c54_(slope1, 0f))
            {
                if (!_f2c54_(intercept1, p2a.Y))
                    return false;
                return (p1a.X >= Math.Min(p2a.X, p2b.X) && p1a.X <= Math.Max(p2a.X, p2b.X) ||
                    p1b.X >= Math.Min(p2a.X, p2b.X) && p1b.X <= Math.Max(p2a.X, p2b.X));
            }
            // Solves slope1 * x + intercept1 = p2a.Y for the x where the first line reaches the
            // second's height.
            double xx = (p2a.Y - intercept1) / slope1;
            return !(xx < Math.Min(p1a.X, p1b.X) || xx > Math.Max(p1a.X, p1b.X)
                || xx < Math.Min(p2a.X, p2b.X) || xx > Math.Max(p2a.X, p2b.X));
        }
        /// <summary>
        /// Slope and intercept of the line through two points. A pair whose x values are within
        /// 0.0001 gets 0 for both, so callers must test verticality themselves before trusting
        /// these values.
        /// </summary>
        private static void LineCoefficients(PointD start, PointD end, out double m, out double b)
        {
            if (_f2c54_(start.X, end.X))
            {
                m = b = 0;
                return;
            }
            m = (start.Y - end.Y) / (start.X - end.X);
            b = start.Y - m * start.X;
        }
        /// <summary>
        /// Tests whether two quadrilaterals overlap, each given by at least four points in order
        /// with edges 0-1, 1-2, 2-3 and 3-0. Any crossing between an edge of one and an edge of the
        /// other returns true at once; containment is tested only after that.
        /// </summary>
        public static bool PolygonsIntersect(PointD[] first, PointD[] second)
        {
            double k1, k2, k3, k4, k5, k6, k7, k8;
            double b1, b2, b3, b4, b5, b6, b7, b8;
            LineCoefficients(first[0], first[1], out k1, out b1);
            LineCoefficients(first[1], first[2], out k2, out b2);
            LineCoefficients(first[2], first[3], out k3, out b3);
            LineCoefficients(first[3], first[0], out k4, out b4);

            LineCoefficients(second[0], second[1], out k5, out b5);
            LineCoefficients(second[1], second[2], out k6, out b6);
            LineCoefficients(second[2], second[3], out k7, out b7);
            LineCoefficients(second[3], second[0], out k8, out b8);

            if (_f2fef_(first[0], first[1], k1, b1, second[0], second[1], k5, b5) ||
                _f2fef_(first[0], first[1], k1, b1, second[1], second[2], k6, b6) ||
                _f2fef_(first[0], first[1], k1, b1, second[2], second[3], k7, b7) ||
                _f2fef_(first[0], first[1], k1, b1, second[3], second[0], k8, b8) ||

                _f2fef_(first[1], first[2], k2, b2, second[0], second[1], k5, b5) ||
                _f2fef_(first[1], first[2], k2, b2, second[1], second[2], k6, b6) ||
                _f2fef_(first[1], first[2], k2, b2, second[2], second[3], k7, b7) ||
                _f2fef_(first[1], first[2], k2, b2, second[3], second[0], k8, b8) ||

                _f2fef_(first[2], first[3], k3, b3, second[0], second[1], k5, b5) ||
                _f2fef_(first[2], first[3], k3, b3, second[1], second[2], k6, b6) ||
                _f2fef_(first[2], first[3], k3, b3, second[2], second[3], k7, b7) ||
                _f2fef_(first[2], first[3], k3, b3, second[3], second[0], k8, b8) ||

                _f2fef_(first[3], first[0], k4, b4, second[0], second[1], k5, b5) ||
                _f2fef_(first[3], first[0], k4, b4, second[1], second[2], k6, b6) ||
                _f2fef_(first[3], first[0], k4, b4, second[2], second[3], k7, b7) ||
                _f2fef_(first[3], first[0], k4, b4, second[3], second[0], k8, b8)
                )
                return true;


            // good1 becomes true when some segment from second[0] to a vertex of first crosses one
            // of first's two edges that do not touch that vertex. That crossing means second[0] is
            // outside first. If none of the four segments crosses, second[0] is taken to lie
            // inside first; checking stops at the first crossing.
            bool good1 = false;
            bool good2 = false;

            double k, b;

            LineCoefficients(second[0], first[0], out k, out b);
            if (_f2fef_(second[0], first[0], k, b, first[1], first[2], k2, b2) ||
                _f2fef_(second[0], first[0], k, b, first[2], first[3], k3, b3)
                )
                good1 = true;
            if (!good1)
            {
                LineCoefficients(second[0], first[1], out k, out b);
                if (_f2fef_(second[0], first[1], k, b, first[2], first[3], k3, b3) ||
                    _f2fef_(second[0], first[1], k, b, first[3], first[0], k4, b4)
                    )
                    good1 = true;
            }
            if (!good1)
            {
                LineCoefficients(second[0], first[2], out k, out b);
                if (_f2fef_(second[0], first[2], k, b, first[0], first[1], k1, b1) ||
                    _f2fef_(second[0], first[2], k, b, first[3], first[0], k4, b4)
                    )
                    good1 = true;
            }
            if (!good1)
            {
                LineCoefficients(second[0], first[3], out k, out b);
                if (_f2fef_(second[0], first[3], k, b, first[0], first[1], k1, b1) ||
                    _f2fef_(second[0], first[3], k, b, first[1], first[2], k2, b2)
                    )
                    good1 = true;
            }

            // Same test with roles swapped: good2 records whether first[0] is outside second.
            LineCoefficients(first[0], second[0], out k, out b);
            if (_f2fef_(first[0], second[0], k, b, second[1], second[2], k6, b6) ||
                _f2fef_(first[0], second[0], k, b, second[2], second[3], k7, b7)
                )
                good2 = true;
            if (!good2)
            {
                LineCoefficients(first[0], second[1], out k, out b);
                if (_f2fef_(first[0], second[1], k, b, second[2], second[3], k7, b7) ||
                    _f2fef_(first[0], second[1], k, b, second[3], second[0], k8, b8)
                    )
                    good2 = true;
            }
            if (!good2)
            {
                LineCoefficients(first[0], second[2], out k, out b);
                if (_f2fef_(first[0], second[2], k, b, second[0], second[1], k5, b5) ||
                    _f2fef_(first[0], second[2], k, b, second[3], second[0], k8, b8)
                    )
                    good2 = true;
            }
            if (!good2)
            {
                LineCoefficients(first[0], second[3], out k, out b);
                if (_f2fef_(first[0], second[3], k, b, second[0], second[1], k5, b5) ||
                    _f2fef_(first[0], second[3], k, b, second[1], second[2], k6, b6)
                    )
                    good2 = true;
            }
            // With no edge crossings, the shapes overlap only when one lies inside the other, so
            // one inside point is enough.
            return !good1 || !good2;
        }
        /// <summary>
        /// Tests whether quadrilateral p, at least four points in order, overlaps rectangle r. p1
        /// to p4 are the rectangle's corners in order from (Left, Top), and the bounds checks
        /// assume non-negative Width and Height.
        /// </summary>
        public static bool PolygonIntersects(PointD[] p, RectangleD r)
        {
            PointD p1 = new PointD(r.Left, r.Top);
            PointD p2 = new PointD(r.Left + r.Width, r.Top);
            PointD p3 = new PointD(r.Left + r.Width, r.Top + r.Height);
            PointD p4 = new PointD(r.Left, r.Top + r.Height);
            // All four points inside or on the rectangle means p is contained, so no edge test is
            // needed.
            if (
                p[0].X >= p1.X && p[1].X >= p1.X && p[2].X >= p1.X && p[3].X >= p1.X &&
                p[0].X <= p2.X && p[1].X <= p2.X && p[2].X <= p2.X && p[3].X <= p2.X &&
                p[0].Y >= p1.Y && p[1].Y >= p1.Y && p[2].Y >= p1.Y && p[3].Y >= p1.Y &&
                p[0].Y <= p3.Y && p[1].Y <= p3.Y && p[2].Y <= p3.Y && p[3].Y <= p3.Y
                )
                return true;

            double k1, k2, k3, k4;
            double b1, b2, b3, b4;
            LineCoefficients(p[0], p[1], out k1, out b1);
            LineCoefficients(p[1], p[2], out k2, out b2);
            LineCoefficients(p[2], p[3], out k3, out b3);
            LineCoefficients(p[3], p[0], out k4, out b4);
            // Edges are checked with the axis-aligned overload, since rectangle edges have no
            // slope to pass.
            if (_f2fef_(p[0], p[1], k1, b1, p1, p2) ||
                _f2fef_(p[0], p[1], k1, b1, p2, p3) ||
                _f2fef_(p[0], p[1], k1, b1, p3, p4) ||
                _f2fef_(p[0], p[1], k1, b1, p4, p1) ||
                _f2fef_(p[1], p[2], k2, b2, p1, p2) ||
                _f2fef_(p[1], p[2], k2, b2, p2, p3) ||
                _f2fef_(p[1], p[2], k2, b2, p3, p4) ||
                _f2fef_(p[1], p[2], k2, b2, p4, p1) ||
                _f2fef_(p[2], p[3], k3, b3, p1, p2) ||
                _f2fef_(p[2], p[3], k3, b3, p2, p3) ||
                _f2fef_(p[2], p[3], k3, b3, p3, p4) ||
                _f2fef_(p[2], p[3], k3, b3, p4, p1) ||
                _f2fef_(p[3], p[0], k4, b4, p1, p2) ||
                _f2fef_(p[3], p[0], k4, b4, p2, p3) ||
                _f2fef_(p[3], p[0], k4, b4, p3, p4) ||
                _f2fef_(p[3], p[0], k4, b4, p4, p1)
                )
                return true;

            // Two opposite edges of zero length mean p has collapsed to a segment, which cannot
            // contain a corner. With no crossing found above, it does not overlap.
            if (_f2c54_(p[0], p[1]) && _f2c54_(p[2], p[3]))
                return false;
            if (_f2c54_(p[0], p[3]) && _f2c54_(p[1], p[2]))
                return false;

            // With no crossing and p not inside r, overlap remains only if p contains the whole
            // rectangle. Testing one corner, (Left, Top), with the same segment-crossing rule as
            // PolygonsIntersect settles it; good becomes true when that corner is found outside.
            bool good = false;

            double k, b;
            LineCoefficients(p1, p[0], out k, out b);
            if (_f2fef_(p1, p[0], k, b, p[1], p[2], k2, b2) ||
                _f2fef_(p1, p[0], k, b, p[2], p[3], k3, b3)
                )
                good = true;
            if (!good)
            {
                LineCoefficients(p1, p[1], out k, out b);
                if (_f2fef_(p1, p[1], k, b, p[2], p[3], k3, b3) ||
                    _f2fef_(p1, p[1], k, b, p[3], p[0], k4, b4)
                    )
                    good = true;
            }
            if (!good)
            {
                LineCoefficients(p1, p[2], out k, out b);
                if (_f2fef_(p1, p[2], k, b, p[0], p[1], k1, b1) ||
                    _f2fef_(p1, p[2], k, b, p[3], p[0], k4, b4)
                    )
                    good = true;
            }
            if (!good)
            {
                LineCoefficients(p1, p[3], out k, out b);
                if (_f2fef_(p1, p[3], k, b, p[0], p[1], k1, b1) ||
                    _f2fef_(p1, p[3], k, b, p[1], p[2], k2, b2)
                    )
                    good = true;
            }
            return !good;
        }
    }
}
