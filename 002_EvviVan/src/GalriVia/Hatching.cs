using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace GalriVia
{
    /// <summary>
    /// Hatches the closed shapes of a drawing given as file text (the elements _c1eb_ writes for
    /// a layer's primitives): parallel lines at an angle and a spacing, clipped to the inside of
    /// the shapes by the even-odd rule. Written from its caller (ComponentGraphics._c12c_._f288e_).
    /// </summary>
    public class Hatching
    {
        // Segments that approximate a full circle or ellipse.
        private const int CurveSteps = 72;

        /// <summary>
        /// The hatch lines of every rectangle, polygon, circle, ellipse and arc in text; angle in
        /// degrees, spacing in drawing units (none when it is not positive). An arc is closed
        /// through its centre when fill_pie is set and along its chord otherwise.
        /// </summary>
        public _s17_[] CreateHatching(string text, double angle, double spacing, bool fill_pie)
        {
            List<_s17_> result = new List<_s17_>();
            if (string.IsNullOrEmpty(text) || !(spacing > 0)) return result.ToArray();

            List<PointD[]> outlines = new List<PointD[]>();
            using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(text)))
                while (reader.Read())
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        PointD[] outline = Outline(reader, fill_pie);
                        if (outline != null && outline.Length > 2) outlines.Add(outline);
                    }

            // Turned by -angle, the hatch lines are horizontal: y = k * spacing.
            double rad = angle * Math.PI / 180.0;
            double cos = Math.Cos(rad), sin = Math.Sin(rad);
            List<PointD[]> turned = new List<PointD[]>();
            double min_y = double.MaxValue, max_y = double.MinValue;
            foreach (PointD[] outline in outlines)
            {
                PointD[] t = new PointD[outline.Length];
                for (int i = 0; i < outline.Length; i++)
                {
                    t[i] = new PointD(outline[i].X * cos + outline[i].Y * sin, -outline[i].X * sin + outline[i].Y * cos);
                    min_y = Math.Min(min_y, t[i].Y);
                    max_y = Math.Max(max_y, t[i].Y);
                }
                turned.Add(t);
            }
            if (turned.Count == 0) return result.ToArray();

            for (double y = Math.Ceiling(min_y / spacing) * spacing; y <= max_y; y += spacing)
            {
                List<double> xs = new List<double>();
                foreach (PointD[] t in turned)
                    for (int i = 0; i < t.Length; i++)
                    {
                        PointD a = t[i], b = t[(i + 1) % t.Length];
                        // Half-open in y, so a vertex on the line counts once.
                        if ((a.Y <= y) != (b.Y <= y))
                            xs.Add(a.X + (y - a.Y) * (b.X - a.X) / (b.Y - a.Y));
                    }
                xs.Sort();
                for (int i = 0; i + 1 < xs.Count; i += 2)
                    if (xs[i + 1] > xs[i])
                        result.Add(new _s17_(xs[i] * cos - y * sin, xs[i] * sin + y * cos,
                                             xs[i + 1] * cos - y * sin, xs[i + 1] * sin + y * cos));
            }
            return result.ToArray();
        }

        /// <summary>
        /// As above, added to shapes as FTIOBase line segments with Y upwards; bounds is widened
        /// to take them in.
        /// </summary>
        public void CreateHatching(string text, double angle, double spacing, bool fill_pie,
            ref FTIOBase.FTRectD bounds, ref List<FTIOBase.FTHatchingShape> shapes)
        {
            foreach (_s17_ line in CreateHatching(text, angle, spacing, fill_pie))
            {
                FTIOBase.FTPointD a = new FTIOBase.FTPointD(line.p1.X, -line.p1.Y), b = new FTIOBase.FTPointD(line.p2.X, -line.p2.Y);
                if (shapes.Count == 0) { bounds.X1 = bounds.X2 = a.X; bounds.Y1 = bounds.Y2 = a.Y; }
                bounds.X1 = Math.Min(bounds.X1, Math.Min(a.X, b.X)); bounds.X2 = Math.Max(bounds.X2, Math.Max(a.X, b.X));
                bounds.Y1 = Math.Min(bounds.Y1, Math.Min(a.Y, b.Y)); bounds.Y2 = Math.Max(bounds.Y2, Math.Max(a.Y, b.Y));
                shapes.Add(new FTIOBase.FTHatchingLineSegment(a, b));
            }
        }

        // The closed outline of the primitive element at the reader, or null for other elements.
        private static PointD[] Outline(XmlReader r, bool fill_pie)
        {
            string name = r.LocalName;
            if (name == _c1eb_._f3554_)
            {
                double x = Num(r, _c1eb_._f3544_), y = Num(r, _c1eb_._f3545_);
                double w = Num(r, _c1eb_._f3555_), h = Num(r, _c1eb_._f3556_);
                return new PointD[] { new PointD(x, y), new PointD(x + w, y), new PointD(x + w, y + h), new PointD(x, y + h) };
            }
            if (name == _c1eb_._f3567_)
            {
                List<PointD> pts = new List<PointD>();
                string list = r.GetAttribute(_c1eb_._f3568_);
                if (list != null)
                    foreach (string pair in list.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] xy = pair.Split(',');
                        if (xy.Length == 2)
                            pts.Add(new PointD(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture)));
                    }
                return pts.ToArray();
            }
            bool circle = name == _c1eb_._f355a_ || name == _c1eb_._f355f_;
            bool ellipse = name == _c1eb_._f3562_ || name == _c1eb_._f3566_;
            if (!circle && !ellipse) return null;

            double cx = Num(r, _c1eb_._f355c_), cy = Num(r, _c1eb_._f355d_);
            double rx = Num(r, circle ? _c1eb_._f355e_ : _c1eb_._f3563_);
            double ry = circle ? rx : Num(r, _c1eb_._f3564_);
            double turn = Num(r, _c1eb_._f3565_) * Math.PI / 180.0;
            bool arc = name == _c1eb_._f355f_ || name == _c1eb_._f3566_;
            double start = arc ? Num(r, _c1eb_._f3560_) : 0, end = arc ? Num(r, _c1eb_._f3561_) : 360;
            while (end <= start) end += 360;

            List<PointD> outline = new List<PointD>();
            if (arc && fill_pie) outline.Add(new PointD(cx, cy));
            int steps = Math.Max(2, (int)Math.Ceiling(CurveSteps * (end - start) / 360.0));
            for (int i = 0; i <= steps; i++)
            {
                double a = (start + (end - start) * i / steps) * Math.PI / 180.0;
                double ex = rx * Math.Cos(a), ey = ry * Math.Sin(a);
                outline.Add(new PointD(cx + ex * Math.Cos(turn) - ey * Math.Sin(turn), cy + ex * Math.Sin(turn) + ey * Math.Cos(turn)));
            }
            return outline.ToArray();
        }

        private static double Num(XmlReader r, string attribute)
        {
            string s = r.GetAttribute(attribute);
            return s == null ? 0 : double.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
