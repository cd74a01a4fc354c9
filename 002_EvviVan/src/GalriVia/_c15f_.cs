/*
 * Turns a DXF text file into a circuit with one component. The file is split into pairs of group
 * code and value, then the ENTITIES section is read one entity at a time. Each entity's
 * coordinates are gathered into point lists, scaled to millimetres with y negated. The bounding
 * box of all points sets the component's origin and extent. Every segment and text becomes a
 * graphics primitive placed relative to the box centre.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace GalriVia
{
    /// <summary>
    /// DXF import: the LINE, LWPOLYLINE, CIRCLE and TEXT entities of a drawing become the graphics
    /// of one component of a new circuit, in millimetres with the y axis turned downwards.
    /// </summary>
    public class _c15f_
    {
        public class _c160_
        {
            /// <summary>
            /// Millimetres per drawing unit for a $INSUNITS code: 0 none, 1 inch, 2 foot, 3 mile,
            /// 4 mm, 5 cm; other codes count as millimetres.
            /// </summary>
            public static double _f2c78_(int units)
            {
                // Code 4 and any unknown code fall to the default of 1; 12.5 drawing units with
                // code 1 become 317.5 mm.
                switch (units)
                {
                    case 1: return 25.4;
                    case 2: return 304.8;
                    case 3: return 1609344.0;
                    case 5: return 10.0;
                    default: return 1.0;
                }
            }
        }

        public _c15f_(System.Windows.Forms.IWin32Window owner, string reg_key)
        {
        }

        /// <summary>
        /// Reads file_name; units is the $INSUNITS code used when the file has none. Returns null
        /// when the file cannot be read or holds none of these entities.
        /// </summary>
        public FTCircuit _f2cbb_(string file_name, _c166_ kb, double units, bool b1, bool b2, bool b3)
        {
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            try
            {
                string[] lines = File.ReadAllLines(file_name);
                // Each pair takes two lines, the code and then its value; a last line without a
                // partner is ignored.
                for (int i = 0; i + 1 < lines.Length; i += 2)
                {
                    int code;
                    // A single code line that is not an integer makes the whole import return
                    // null.
                    if (!int.TryParse(lines[i].Trim(), out code)) return null;
                    pairs.Add(new KeyValuePair<int, string>(code, lines[i + 1].Trim()));
                }
            }
            catch { return null; }

            // The caller's unit code holds until a $INSUNITS header entry is met, which replaces
            // it for all later coordinates.
            double scale = _c160_._f2c78_((int)units);
            List<PointD[]> shapes = new List<PointD[]>();   // open polylines
            List<KeyValuePair<PointD[], string>> texts = new List<KeyValuePair<PointD[], string>>();   // anchor and height, text
            bool entities = false;
            for (int i = 0; i < pairs.Count; i++)
            {
                // The unit code is the value of the pair right after the variable name, whatever
                // that pair's own code is.
                if (pairs[i].Key == 9 && pairs[i].Value == "$INSUNITS" && i + 1 < pairs.Count)
                    scale = _c160_._f2c78_((int)Num(pairs[i + 1].Value));
                if (pairs[i].Key == 2 && pairs[i].Value == "ENTITIES") entities = true;
                // Before the ENTITIES section only header variables are looked at. Inside it, only
                // code 0 pairs start an entity; the entity's other pairs pass through here and are
                // skipped.
                if (!entities || pairs[i].Key != 0) continue;
                if (pairs[i].Value == "ENDSEC") break;
                // the group codes of this entity, up to the next code 0
                string type = pairs[i].Value;
                List<double> xs = new List<double>(), ys = new List<double>();
                double r = 0; int flags = 0; string text = null;
                for (int j = i + 1; j < pairs.Count && pairs[j].Key != 0; j++)
                {
                    int c = pairs[j].Key;
                    // Codes 10/20 repeat once per LWPOLYLINE vertex, and 11/21 give a LINE's end
                    // point; negating y turns the drawing's upward axis downward.
                    if (c == 10 || c == 11) xs.Add(Num(pairs[j].Value) * scale);
                    else if (c == 20 || c == 21) ys.Add(-Num(pairs[j].Value) * scale);
                    else if (c == 40) r = Num(pairs[j].Value) * scale;
                    else if (c == 70) flags = (int)Num(pairs[j].Value);
                    else if (c == 1) text = pairs[j].Value;
                }
                // An x without a matching y is dropped, so xs and ys line up index by index up to
                // n.
                int n = Math.Min(xs.Count, ys.Count);
                if (type == "CIRCLE" && n >= 1 && r > 0)
                {
                    // A circle becomes 37 points at 10 degree steps, the last equal to the first;
                    // with centre (0,0) and r 5, k 9 gives about (0, 5).
                    PointD[] pts = new PointD[37];
                    for (int k = 0; k <= 36; k++)
                        pts[k] = new PointD(xs[0] + r * Math.Cos(k * Math.PI / 18), ys[0] + r * Math.Sin(k * Math.PI / 18));
                    shapes.Add(pts);
                }
                else if (type == "TEXT" && n >= 1 && text != null)
                {
                    // Here r holds the text height, stored in a second point so that the anchor
                    // and the height travel together.
                    texts.Add(new KeyValuePair<PointD[], string>(new[] { new PointD(xs[0], ys[0]), new PointD(r, r) }, text));
                    // The one-point shape puts the anchor in the bounding box but yields no
                    // segment, since a segment needs two points.
                    shapes.Add(new[] { new PointD(xs[0], ys[0]) });
                }
                else if ((type == "LINE" && n == 2) || (type == "LWPOLYLINE" && n >= 2))
                {
                    // Bit 1 of code 70 marks a closed LWPOLYLINE; the extra point wraps to the
                    // first through k % n, so n 3 gives indices 0, 1, 2, 0.
                    bool closed = type == "LWPOLYLINE" && (flags & 1) != 0;
                    PointD[] pts = new PointD[closed ? n + 1 : n];
                    for (int k = 0; k < pts.Length; k++) pts[k] = new PointD(xs[k % n], ys[k % n]);
                    shapes.Add(pts);
                }
            }
            // Null when no entity gave usable points, for example when there is no ENTITIES
            // section.
            if (shapes.Count == 0) return null;

            double x0 = double.MaxValue, y0 = double.MaxValue, x1 = double.MinValue, y1 = double.MinValue;
            foreach (PointD[] pts in shapes)
                foreach (PointD p in pts)
                {
                    x0 = Math.Min(x0, p.X); y0 = Math.Min(y0, p.Y); x1 = Math.Max(x1, p.X); y1 = Math.Max(y1, p.Y);
                }
            // The origin is the box's top-left corner in the downward y system; the extent is its
            // width and height.
            FTComponent comp = new FTComponent(FTObject.ObjectType.Component);
            comp.GraphProps.origin = new PointD(x0, y0);
            comp.GraphProps.extent = new _s19_(x1 - x0, y1 - y0);
            // primitives are placed relative to the component centre
            double cx = (x0 + x1) / 2, cy = (y0 + y1) / 2;
            List<FTComponent.ComponentGraphics._c12c_._s23_> prims = new List<FTComponent.ComponentGraphics._c12c_._s23_>();
            foreach (PointD[] pts in shapes)
                for (int k = 0; k + 1 < pts.Length; k++)
                {
                    FTComponent.ComponentGraphics._c12c_._s23_ prim = new FTComponent.ComponentGraphics._c12c_._s23_();
                    prim.AddLine(new PointD(pts[k].X - cx, pts[k].Y - cy), new PointD(pts[k + 1].X - cx, pts[k + 1].Y - cy),
                        SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    prims.Add(prim);
                }
            foreach (KeyValuePair<PointD[], string> t in texts)
            {
                FTComponent.ComponentGraphics._c12c_._s23_ prim = new FTComponent.ComponentGraphics._c12c_._s23_();
                // A text without a positive height gets 3.5 mm.
                prim.AddText(new PointD(t.Key[0].X - cx, t.Key[0].Y - cy), "Arial", FontStyle.Regular, t.Key[1].X > 0 ? t.Key[1].X : 3.5,
                    ADJUSTMENTTYPE.ADJ_LEFT, ADJUSTMENTTYPE.ADJ_BASELINE, 0, Color.Black, Color.Transparent, new[] { t.Value });
                prims.Add(prim);
            }
            // All primitives are handed to the component's graphics in one call, under the name
            // "DXF".
            comp.GraphProps._f275e_("DXF")._f28aa_(prims);

            FTCircuit circ = new FTCircuit(kb);
            circ.Components.Add(comp);
            return circ;
        }

        private static double Num(string s)
        {
            // A value that cannot be parsed reads as 0, since TryParse sets its output to 0 on
            // failure; the invariant culture keeps '.' as the decimal separator.
            double d;
            double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            return d;
        }
    }
}
