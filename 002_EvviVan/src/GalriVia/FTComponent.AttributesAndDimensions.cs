/*
 * Reads, formats and bakes dimension values, and manages a component's attributes, slots,
 * dependent components and connectors. A dimension value comes either from the "~DimensionValue"
 * attribute or from layer 0's primitives and the scale fields _f0_/_f1_.
 * UpdateDimensionValueString turns that value into the "~DimensionValueString" attribute and can
 * push it into the text component linked to that attribute. ApplyDimensionScale moves the scale
 * into the primitives, resets _f0_/_f1_ and moves the linked text along. Attribute lookups scan
 * the _f2ae9_ list by name and take the first match, while ID lookups and state propagation walk
 * _f2a76_. Connector helpers all work by enumerating the component itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalriVia
{
    public partial class FTComponent : FTObject, System.Collections.IEnumerable
    {
        /// <summary>get the dimension value of a linear dimension component in the given unit</summary>
        /// <param name="real_extent">ignore a user defined dimension value</param>
        /// <param name="unit">length unit</param>
        public double GetDimensionValue(bool real_extent, FTUnitLength unit)
        {
            // Any exception in the lookup, the geometry or the parsing leaves this at 0, so the
            // method never throws and also returns 0 for an empty attribute value.
            double value = 0;
            try
            {
                // With real_extent set, the user value is skipped and the value is always measured
                // from the geometry.
                string value_str = real_extent ? null : GetAttributeValue("~DimensionValue");
                if (value_str == null)
                {
                    // Default length is the extent width times the absolute x scale, e.g. width
                    // 100 with _f0_ = -2 gives 200.
                    double length = GraphProps.extent.Width * Math.Abs(GraphProps._f0_);
                    // Only when layer 0 has at least three primitives and the third is a rectangle
                    // is the length taken from primitive 0 instead of the extent.
                    if (GraphProps.Layers != null && GraphProps.Layers.Length > 0 && GraphProps.Layers[0].get_prim_count > 2)
                    {
                        ComponentGraphics._c12c_._s23_ prim = GraphProps.Layers[0]._f28a7_[2];
                        if (prim._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Rectangle)
                        {
                            double sx = Math.Abs(GraphProps._f0_);
                            double sy = Math.Abs(GraphProps._f1_);
                            ComponentGraphics._c12c_._s23_ line = GraphProps.Layers[0]._f28a7_[0];
                            // The value FTCompare._f2fec_ returns for the two end points of
                            // primitive 0, each scaled by the absolute x and y scales, replaces
                            // the width-based length.
                            length = FTCompare._f2fec_(new PointD(line.x1 * sx, line.y1 * sy), new PointD(line.x2 * sx, line.y2 * sy));
                        }
                    }

                    // Trace for a length of 400: Unit_mm gives 100, Unit_cm gives 10 and Unit_in
                    // about 3.94; any other unit keeps the raw length.
                    if (unit == FTUnitLength.Unit_in) length /= 101.6;
                    else if (unit == FTUnitLength.Unit_cm) length *= 0.025;
                    else if (unit == FTUnitLength.Unit_mm) length *= 0.25;
                    // ToString uses the current culture and may write a comma, which the Replace
                    // below turns back into a point before parsing.
                    value_str = length.ToString();
                }

                try
                {
                    // An empty user value is not parsed and gives 0; a string that fails to parse
                    // is swallowed here and also gives 0.
                    if (value_str.Length > 0) value = double.Parse(value_str.Replace(',', '.'), SharedResources._f3a_);
                }
                catch
                {
                }
            }
            catch
            {
            }

            return value;
        }

        /// <summary>get the dimension value of an angular dimension component in the given unit</summary>
        /// <param name="real_extent">ignore a user defined dimension value</param>
        /// <param name="unit">angle unit</param>
        public double GetDimensionValue(bool real_extent, _f25fc_ unit)
        {
            // Returns 0 when there is no user value and the last primitive of layer 0 is not an
            // arc, and on any exception.
            double value = 0;
            try
            {
                string value_str = real_extent ? null : GetAttributeValue("~DimensionValue");
                if (value_str == null && GraphProps.Layers != null && GraphProps.Layers.Length > 0 && GraphProps.Layers[0].get_prim_count > 0)
                {
                    // The arc is expected as the last primitive of layer 0.
                    ComponentGraphics._c12c_._s23_ arc = GraphProps.Layers[0]._f28a7_[GraphProps.Layers[0].get_prim_count - 1];
                    if (arc._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Arc)
                    {
                        double sx = Math.Abs(GraphProps._f0_);
                        double sy = Math.Abs(GraphProps._f1_);
                        // Both arc angles go through _c1b1_._f310c_ with the absolute scales
                        // before they are subtracted.
                        double start = _c1b1_._f310c_(arc._f21bf_, sx, sy);
                        double end = _c1b1_._f310c_(arc.end, sx, sy);
                        double angle = end - start;
                        // A negative sweep wraps into 0..360: start 300 and end 30 give -270, then
                        // 90.
                        if (angle < 0) angle = 360 + angle;
                        // For the unit _f25fc_._ecc_ the degrees are multiplied by π/180, so 90
                        // becomes about 1.5708; every other unit keeps degrees.
                        if (unit == _f25fc_._ecc_) angle *= Math.PI / 180;
                        value_str = angle.ToString();
                    }
                }

                try
                {
                    // Unlike the linear overload, a null value_str is checked here, because it
                    // stays null when no arc is found.
                    if (!string.IsNullOrEmpty(value_str)) value = double.Parse(value_str.Replace(',', '.'), SharedResources._f3a_);
                }
                catch
                {
                }
            }
            catch
            {
            }

            return value;
        }

        /// <summary>get the dimension value in the unit given by its name</summary>
        /// <param name="real_extent">ignore a user defined dimension value</param>
        /// <param name="unit_str">unit name</param>
        public double GetDimensionValue(bool real_extent, string unit_str)
        {
            // Dispatches on the unit name: a name FTConvert._f2fff_ accepts goes to the length
            // overload, one FTConvert._f3017_ accepts goes to the angle overload.
            try
            {
                if (FTConvert._f2fff_(unit_str)) return GetDimensionValue(real_extent, FTConvert.GetFTUnitLength(unit_str));
                if (FTConvert._f3017_(unit_str)) return GetDimensionValue(real_extent, FTConvert._f3018_(unit_str));
            }
            catch
            {
            }

            // Unknown unit names and exceptions give 0.
            return 0;
        }

        /// <summary>recalculate the ~DimensionValueString attribute</summary>
        /// <param name="update_dim_text">also update the linked dimension text</param>
        public void UpdateDimensionValueString(bool update_dim_text)
        {
            // "?" is the fallback text shown when the value cannot be computed or the unit is
            // neither a length nor an angle unit.
            string text = "?";
            try
            {
                // Without a "~DimensionScale" attribute, nothing is written to
                // "~DimensionValueString", though the linked text is still set to "?" when
                // update_dim_text is true.
                string scale_str = GetAttributeValue("~DimensionScale");
                if (scale_str != null)
                {
                    // A scale that fails to parse jumps to the catch block and stores "?".
                    double scale = double.Parse(scale_str.Replace(',', '.'), SharedResources._f3a_);
                    string decimals = GetAttributeValue("~DimensionDecimals");
                    string unit = GetAttributeValue("~DimensionUnit");
                    // The decimals attribute goes straight into the format string, e.g. "2" makes
                    // "{0:F2}" and a value 12.345 with scale 1 becomes 12.35 (with the culture's
                    // separator); a missing attribute yields "{0:F}" with the culture's default
                    // digits.
                    if (FTConvert._f2fff_(unit)) text = string.Format("{0:F" + decimals + "}", GetDimensionValue(false, FTConvert.GetFTUnitLength(unit)) * scale);
                    else if (FTConvert._f3017_(unit)) text = string.Format("{0:F" + decimals + "}", GetDimensionValue(false, FTConvert._f3018_(unit)) * scale);
                    // The presence of "~ShowUnit", not its value, decides whether the unit name is
                    // appended, e.g. "12.35 mm".
                    if (GetAttributeValue("~ShowUnit") != null) text = text + " " + unit;
                    SetAttribute("~DimensionValueString", text, "");
                }
            }
            catch
            {
                // The assignment also sets text to "?", so the linked text below shows the same
                // fallback.
                SetAttribute("~DimensionValueString", text = "?", "");
            }

            if (update_dim_text)
            {
                FTComponent dim_text = GetAttributeTextComponent("~DimensionValueString");
                // Only the first line of the linked text box is replaced; a missing link or text
                // box is skipped.
                if (dim_text != null && dim_text.GraphProps.text_box != null) dim_text.GraphProps.text_box._f2230_ = new string[] { text };
            }
        }

        /// <summary>transfer the scaling of a dimension component into its primitives and reposition the dimension text</summary>
        public void ApplyDimensionScale()
        {
            try
            {
                if (GraphProps.Layers != null && GraphProps.Layers.Length > 0)
                {
                    // fx and fy are the ratio of the current scales _f0_/_f1_ to _f272e_/_f272f_;
                    // e.g. _f0_ = 2 with _f272e_ = 1 gives fx = 2, which is baked into the
                    // coordinates before _f0_ is reset to 1 below.
                    double fx = GraphProps._f0_ / GraphProps._f272e_;
                    double fy = GraphProps._f1_ / GraphProps._f272f_;
                    double abs_fx = Math.Abs(fx);
                    double abs_fy = Math.Abs(fy);
                    // Layer 0 is replaced by its clone, and the array p below is read from that
                    // clone, so the scaling edits the clone's primitives.
                    GraphProps.Layers[0] = GraphProps.Layers[0].Clone(true, false);
                    ComponentGraphics._c12c_._s23_[] p = GraphProps.Layers[0]._f28a7_;
                    if (p.Length > 0)
                    {
                        int last = p.Length - 1;

                        // arced dimension
                        if (p[last]._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Arc)
                        {
                            // The sign of fy decides whether the arc is mirrored after scaling.
                            double sign = Math.Sign(fy);
                            if (p.Length > 1 && p[0]._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Line)
                            {
                                // The first two line primitives keep their signed factors, so a
                                // negative scale mirrors them along with the arc.
                                p[0].x1 = p[0].x1 * fx;
                                p[0].y1 = p[0].y1 * fy;
                                p[0].x2 = p[0].x2 * fx;
                                p[0].y2 = p[0].y2 * fy;
                            }
                            if (p.Length > 2 && p[1]._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Line)
                            {
                                p[1].x1 = p[1].x1 * fx;
                                p[1].y1 = p[1].y1 * fy;
                                p[1].x2 = p[1].x2 * fx;
                                p[1].y2 = p[1].y2 * fy;
                            }

                            // Arc angles are recomputed with the absolute factors; mirroring is
                            // handled separately below.
                            p[last]._f21bf_ = _c1b1_._f310c_(p[last]._f21bf_, abs_fx, abs_fy);
                            p[last].end = _c1b1_._f310c_(p[last].end, abs_fx, abs_fy);
                            // For a negative y scale the angles are mirrored and swapped to keep
                            // the start before the end, e.g. 30..60 becomes 300..330.
                            if (sign < 0)
                            {
                                double start = p[last]._f21bf_;
                                p[last]._f21bf_ = 360 - p[last].end;
                                p[last].end = 360 - start;
                            }

                            if (p.Length > 2)
                            {
                                PointD center;
                                // If both lines are horizontal and at the same height, the centre
                                // is the midpoint of their second end points; otherwise it is what
                                // _c1b1_._f30fa_ returns for the two line segments.
                                if (Math.Abs(p[0].y1 - p[1].y1) < 1e-08 && Math.Abs(p[0].y2 - p[0].y1) < 1e-08 && Math.Abs(p[1].y2 - p[1].y1) < 1e-08)
                                    center = new PointD((p[0].x2 + p[1].x2) / 2, p[0].y2);
                                else
                                    center = _c1b1_._f30fa_(new _s17_(p[0].x1, p[0].y1, p[0].x2, p[0].y2), new _s17_(p[1].x1, p[1].y1, p[1].x2, p[1].y2));

                                p[last].r1 = p[last]._f27b0_ = FTCompare._f2fec_(center, new PointD(p[0].x2, p[0].y2));
                                p[last].x1 = center.X;
                                p[last].y1 = center.Y;
                            }
                            else
                            {
                                // With fewer than three primitives there are no lines to derive a
                                // centre from, so the radii are scaled directly.
                                p[last].r1 = p[last].r1 * abs_fx;
                                p[last]._f27b0_ = p[last]._f27b0_ * abs_fy;
                            }
                        }
                        else if (p[2]._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Line) // linear dimension
                        {
                            // The primitive type of p[2] is read before this length check, so this
                            // branch needs at least three primitives.
                            if (p.Length > 2)
                            {
                                p[0].x1 *= fx;
                                p[0].x2 *= fx;
                                p[0].y1 *= fy;
                                p[0].y2 *= fy;
                                p[1].x1 *= fx;
                                p[1].x2 *= fx;
                                p[1].y1 *= fy;
                                p[1].y2 *= fy;
                                p[2].x1 *= fx;
                                p[2].x2 *= fx;
                                p[2].y1 *= fy;
                                p[2].y2 *= fy;
                            }
                        }
                        else if (p.Length > 2)
                        {
                            // Here p[2] is not a line, so its position is scaled through x1/y1 and
                            // its size through w/h instead of a second point.
                            p[0].x1 *= fx;
                            p[0].x2 *= fx;
                            p[0].y1 *= fy;
                            p[0].y2 *= fy;
                            p[1].x1 *= fx;
                            p[1].x2 *= fx;
                            p[1].y1 *= fy;
                            p[1].y2 *= fy;
                            p[2].x1 *= fx;
                            p[2].w *= fx;
                            p[2].y1 *= fy;
                            p[2].h *= fy;
                        }

                        // Once the factors live in the coordinates, the scales return to
                        // _f272e_/_f272f_ so they are not applied twice.
                        GraphProps._f0_ = GraphProps._f272e_;
                        GraphProps._f1_ = GraphProps._f272f_;
                        GraphProps.Layers[0]._f277e_();

                        PointD old_origin = GraphProps.origin;
                        _s19_ old_extent = GraphProps.extent;
                        // The origin moves so the centre stays fixed while the extent grows:
                        // origin.X 0, width 100 and abs_fx 2 give origin.X -50 and width 200,
                        // keeping the centre at 50.
                        GraphProps.origin.X = GraphProps.origin.X + GraphProps.extent.Width / 2 - GraphProps.extent.Width / 2 * abs_fx;
                        GraphProps.origin.Y = GraphProps.origin.Y + GraphProps.extent.Height / 2 - GraphProps.extent.Height / 2 * abs_fy;
                        GraphProps.extent.Width *= abs_fx;
                        GraphProps.extent.Height *= abs_fy;

                        // real extent without rotation and scaling
                        double rotation = GraphProps.rotation;
                        // Rotation and scales are set to neutral only for the GetRealExtent call
                        // and restored straight after it.
                        double sx = GraphProps._f0_;
                        double sy = GraphProps._f1_;
                        GraphProps.rotation = 0;
                        GraphProps._f0_ = 1;
                        GraphProps._f1_ = 1;
                        RectangleD real_extent = GraphProps.GetRealExtent();
                        GraphProps._f0_ = sx;
                        GraphProps._f1_ = sy;
                        GraphProps.rotation = rotation;

                        double dw = GraphProps.extent.Width - real_extent.Width;
                        double dh = GraphProps.extent.Height - real_extent.Height;
                        // Unless FTCompare._f2fe1_ accepts both differences, the primitives are
                        // shifted with _f2766_ and the extent is replaced by the measured one.
                        if (!FTCompare._f2fe1_(dw) || !FTCompare._f2fe1_(dh))
                        {
                            double ox = GraphProps.origin.X - real_extent.X;
                            double oy = GraphProps.origin.Y - real_extent.Y;
                            GraphProps._f2766_(dw / 2 + ox, dh / 2 + oy, false);
                            GraphProps.origin.X += dw / 2;
                            GraphProps.origin.Y += dh / 2;
                            GraphProps.extent = real_extent.Extent;
                        }

                        // move the dimension text along with the dimension line
                        FTComponent text = GetAttributeTextComponent("~DimensionValueString");
                        if (text != null && GraphProps.Layers != null && GraphProps.Layers.Length > 0)
                        {
                            // The old centre is needed because the text still sits where the
                            // unscaled dimension placed it.
                            double old_cx = old_origin.X + old_extent.Width / 2;
                            double old_cy = old_origin.Y + old_extent.Height / 2;
                            // The text is passed to _f29de_ with the negated rotation about the
                            // old centre, so the top/bottom test below is made on unrotated
                            // coordinates.
                            text._f29de_(-GraphProps.rotation, old_cx, old_cy, true);
                            // The text stays on the side (upper or lower edge of the old extent)
                            // it was nearer to, and keeps its distance to that edge after scaling.
                            if (Math.Abs(old_origin.Y - text.GraphProps.origin.Y + text.GraphProps.extent.Height / 2) < Math.Abs(old_origin.Y + old_extent.Height - text.GraphProps.origin.Y + text.GraphProps.extent.Height / 2))
                            {
                                double top = old_origin.Y + old_extent.Height / 2 - old_extent.Height / 2 * abs_fy;
                                // _f29de_ calls come in pairs with opposite rotation: back about
                                // the old centre, then out about the new centre, before the Y
                                // shift.
                                text._f29de_(GraphProps.rotation, old_cx, old_cy, true);
                                text._f29de_(-GraphProps.rotation, GraphProps.origin.X + GraphProps.extent.Width / 2, GraphProps.origin.Y + GraphProps.extent.Height / 2, true);
                                text.GraphProps.origin.Y -= top - GraphProps.origin.Y;
                            }
                            else
                            {
                                double bottom = old_origin.Y + old_extent.Height / 2 + old_extent.Height / 2 * abs_fy;
                                text._f29de_(GraphProps.rotation, old_cx, old_cy, true);
                                text._f29de_(-GraphProps.rotation, GraphProps.origin.X + GraphProps.extent.Width / 2, GraphProps.origin.Y + GraphProps.extent.Height / 2, true);
                                text.GraphProps.origin.Y -= bottom - GraphProps.origin.Y - GraphProps.extent.Height;
                            }
                            // A final call with the positive rotation about the new centre matches
                            // the negated call made before the shift.
                            text._f29de_(GraphProps.rotation, GraphProps.origin.X + GraphProps.extent.Width / 2, GraphProps.origin.Y + GraphProps.extent.Height / 2, true);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>Refresh sig_att-attributes to reflect latest MO-call</summary>
        public bool RefreshSigAttributes()
        {
            // True when any attribute text or any connector line changed, so callers can tell
            // whether to redraw.
            bool ret = false;
            try
            {
                if (_f2633_ != null && _f2ae9_ != null)
                {
                    foreach (ComponentAttribute attribute in _f2ae9_)
                    {
                        // Only attributes whose _f2a32_ flag is set are refreshed; their names
                        // carry the FTConst._f2f67_ prefix, which is cut off to find the
                        // parameter.
                        if (!attribute._f2a32_) continue;
                        _c166_._c167_._c194_ parm = _f2633_._f9bb_(attribute.name.Substring(FTConst._f2f67_.Length));
                        if (parm != null)
                        {
                            string text = "";
                            // Flags in the attribute comment choose the parts: FTConst._f2f6a_
                            // adds the translated display name, FTConst._f2f6b_ adds parm._f2d80_,
                            // and FTConst._f2f69_ appends the unit.
                            if (!string.IsNullOrEmpty(parm.display_name) && attribute.comment.Contains(FTConst._f2f6a_)) text = SharedResources.TransProg(parm.display_name, true);
                            if (attribute.comment.Contains(FTConst._f2f6b_)) text = text + (text.Length > 0 ? " " : "") + parm._f2d80_;
                            string value = parm.GetQVValueString(SharedResources._f2571_);
                            // " = " separates a label from a plain value, e.g. "R = 10"; a value
                            // containing '<' or '>' gets a single space, and so does an empty
                            // label, which leaves a leading space.
                            if (text.Length > 0 && !value.Contains("<") && !value.Contains(">")) text += " = ";
                            else text += " ";
                            text += value;
                            if (attribute.comment.Contains(FTConst._f2f69_)) text = text + " " + parm.unit.GetUnitString();
                            // The value is written only when it differs, so ret marks real
                            // changes.
                            if (attribute.value != text)
                            {
                                attribute.value = text;
                                ret = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Outside the try, so an exception from a connector line is not swallowed here.
            foreach (FTConnector con in this)
                if (con.line != null && con.line._f2646_()) ret = true;

            return ret;
        }

        /// <summary>
        /// Returns "horizontal\tvertical" labels of the page grid cell holding the component; a
        /// part that cannot be found is empty, and a null page_division gives just "\t".
        /// </summary>
        public static string GetPageDivisionPath(FTComponent comp, PageDivisionData page_division)
        {
            string horizontal_page_number = "";
            string vertical_page_number = "";
            if (page_division != null)
            {
                try
                {
                    // The reference x is the horizontal centre, except that a text with left or
                    // right alignment uses its left or right edge.
                    double x = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2;
                    if (comp._f26c6_ == ObjectType.Text && comp.GraphProps.text_box != null)
                        if (comp.GraphProps.text_box._f278c_ == ComponentGraphics._f273a_.Left) x = comp.GraphProps.origin.X;
                        else if (comp.GraphProps.text_box._f278c_ == ComponentGraphics._f273a_.Right) x = comp.GraphProps.origin.X + comp.GraphProps.extent.Width;

                    // Boundaries are walked in pairs and the first interval that holds x wins;
                    // with boundaries {0,100,200} and labels {"1","2"}, x = 150 gives "2" and x =
                    // 100 gives "1".
                    for (int i = 1; i < page_division._f25e1_.Length; i++)
                        if (x >= page_division._f25e1_[i - 1] && x <= page_division._f25e1_[i])
                        {
                            horizontal_page_number = page_division._f25e2_[i - 1];
                            break;
                        }
                }
                catch
                {
                }
                try
                {
                    // The vertical reference follows the same rule: centre, or top or bottom edge
                    // for a text aligned that way.
                    double y = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height / 2;
                    if (comp._f26c6_ == ObjectType.Text && comp.GraphProps.text_box != null)
                        if (comp.GraphProps.text_box._f278d_ == ComponentGraphics._f273b_.Top) y = comp.GraphProps.origin.Y;
                        else if (comp.GraphProps.text_box._f278d_ == ComponentGraphics._f273b_.Bottom) y = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height;
                    for (int i = 1; i < page_division._f25df_.Length; i++)
                        if (y >= page_division._f25df_[i - 1] && y <= page_division._f25df_[i])
                        {
                            vertical_page_number = page_division._f25e0_[i - 1];
                            break;
                        }
                }
                catch
                {
                }
            }
            return horizontal_page_number + "\t" + vertical_page_number;
        }

        /// <summary>
        /// Caches the page division path in _f56b_ and reports true on the first call and whenever
        /// the path changes.
        /// </summary>
        public bool _f2aca_(PageDivisionData page_division, string description)
        {
            string str = GetPageDivisionPath(this, page_division);
            if (_f56b_ == null || _f56b_ != str)
            {
                _f56b_ = str;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when there is no slot dictionary, the key is absent, or the lookup throws.
        /// </summary>
        public string _f2adf_(string slot)
        {
            try
            {
                if (Slots != null && Slots.ContainsKey(slot)) return Slots[slot];
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Creates the slot dictionary on first use and overwrites an existing key instead of
        /// adding a duplicate.
        /// </summary>
        public void SetSlot(string slot, string str)
        {
            try
            {
                if (Slots == null) Slots = new Dictionary<string, string>();
                if (Slots.ContainsKey(slot))
                    Slots[slot] = str;
                else
                    Slots.Add(slot, str);
            }
            catch
            {
            }
        }

        ///<summary>Does this component have logic?</summary>
        public bool _f2a26_
        {
            // Reads false while _f2ade_ has not been created.
            get { return (_f2ade_ != null && _f2ade_._f2a26_); }
            set
            {
                // Setting the flag creates _f2ade_ on demand, even when false is assigned.
                if (_f2ade_ == null) _f2ade_ = new _c134_();
                _f2ade_._f2a26_ = value;
            }
        }

        /// <summary>
        /// Returns primitive names only for components whose DKI.sym_name is "CONFDV", otherwise an
        /// empty array.
        /// </summary>
        public string[] SimulationDebugPrimitives()
        {
            List<string> strings = new List<string>();
            try
            {
                if (DKI.sym_name == "CONFDV")
                {
                    foreach (var primitive in GraphProps.Layers)
                    {
                        // Layers whose names start with "B" are collected.
                        if (primitive.name.StartsWith("B")) strings.Add(primitive.name);
                    }
                }
            }
            catch
            {
                // An exception clears what was collected, so a partial list is never returned.
                strings.Clear();
            }
            return strings.ToArray();
        }

        /// <summary>Can this component be switched manually by a mouse click at the given position?</summary>
        public bool IsManuallySwitchable(_c166_ handler, PointD position)
        {
            try
            {
                // The evaluator is looked up through _f26c5_ first and, only if that yields none,
                // through the MoName of _f2633_.
                _c166_._c167_ evaluator = null;
                if (_f26c5_ != null) evaluator = handler._f2e0c_(_f26c5_);
                if (evaluator == null && _f2633_.MoName != null) evaluator = handler._f2e07_(_f2633_.MoName);
                if (evaluator != null)
                {
                    // The "no_manual_switch" flag overrides any mouse handler.
                    if (_f2633_._f2a1f_("no_manual_switch")) return false;

                    double x = position.X;
                    double y = position.Y;
                    // The click position is passed through FTConvert._f3f1_ with the component's
                    // rotation and centre before the handlers test it.
                    FTConvert._f3f1_(x, y, GraphProps.rotation, GraphProps.center, out x, out y);
                    position = new PointD(x, y);

                    foreach (_c166_._c167_.FTEventHandler event_handler in evaluator._f2d38_)
                    {
                        // Only MouseDown and MouseUp handlers count.
                        if (event_handler.type != _c166_._c167_.FTEventHandler.Type.MouseDown && event_handler.type != _c166_._c167_.FTEventHandler.Type.MouseUp) continue;
                        // A handler makes the component switchable when there are no parameters,
                        // when Eval accepts the position, or when the first entry of its _f2d42_
                        // has a non-null _f2d41_.
                        if (_f2633_.Parameter == null
                            || event_handler.Eval(false, event_handler._f2d42_, _f2633_.Parameter, GraphProps.center, GraphProps, GraphProps._f0_, GraphProps._f1_, position, 0, null, null, null)
                            || (event_handler._f2d42_ != null && event_handler._f2d42_.Count > 0 && event_handler._f2d42_[0]._f2d41_ != null))
                            return true;
                    }
                }
            }
            catch
            {
            }

            // Returned when no evaluator is found, no handler qualifies, or an exception occurs.
            return false;
        }

        /// <summary>Does this component have a real parameter adjustable by slider, wheel or scope?</summary>
        public bool HasAdjustableParameter()
        {
            try
            {
                if (_f2633_ != null && _f2633_.Parameter != null)
                {
                    foreach (_c166_._c167_._c194_ parm in _f2633_.Parameter.Values)
                    {
                        // A parameter counts only with a "slider", "wheel" or "scope" popup and
                        // only if it is an FTParameterReal.
                        if (parm.popup == null) continue;
                        if (parm.popup != "slider" && parm.popup != "wheel" && parm.popup != "scope") continue;
                        if (!(parm is _c166_._c167_.FTParameterReal)) continue;
                        // The first qualifying parameter decides: true when there is no
                        // "use_F_const" key or _f2a1f_ reports it set.
                        if (!_f2633_.Parameter.ContainsKey("use_F_const") || _f2633_._f2a1f_("use_F_const")) return true;
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Returns the LinkChanged and ConnectionChanged handlers of the component's evaluator,
        /// found the same way as in IsManuallySwitchable; null means no evaluator, an empty array
        /// means no such handlers.
        /// </summary>
        public _c166_._c167_.FTEventHandler[] _f2ae5_(_c166_ handler)
        {
            _c166_._c167_ evaluator = null;
            if (_f26c5_ != null) evaluator = handler._f2e0c_(_f26c5_);
            if (evaluator == null && _f2633_.MoName != null) evaluator = handler._f2e07_(_f2633_.MoName);
            if (evaluator != null)
            {
                // check for linkchanged and connectionchanged functions
                List<_c166_._c167_.FTEventHandler> ret = new List<_c166_._c167_.FTEventHandler>();
                foreach (_c166_._c167_.FTEventHandler event_handler in evaluator._f2d38_)
                {
                    if (event_handler.type == _c166_._c167_.FTEventHandler.Type.LinkChanged) ret.Add(event_handler);
                    if (event_handler.type == _c166_._c167_.FTEventHandler.Type.ConnectionChanged) ret.Add(event_handler);
                }
                return ret.ToArray();
            }

            return null;
        }
        ///<summary>Number of user text attributes</summary>
        public int _f2aea_
        {
            get
            {
                // Counts the _f2ae9_ list, giving 0 when it has not been created.
                if (_f2ae9_ != null) return _f2ae9_.Count;
                return 0;
            }
        }

        /// <summary>set user text attribute</summary>
        /// <param name="name_str">Attribute name</param>
        /// <param name="value">Attribute value</param>
        /// <param name="comment">Attribute comment</param>		
        public ComponentAttribute SetAttribute(string name_str, string value, string comment)
        {
            // The list is created with room for one entry on the first attribute.
            if (_f2ae9_ == null)
                _f2ae9_ = new List<ComponentAttribute>(1);
            else
            {
                foreach (ComponentAttribute attribute in _f2ae9_)
                    if (attribute.name == name_str)
                    {
                        // An existing attribute is updated in place, so fields these overloads do
                        // not touch, such as the calculated flag or translation, keep their old
                        // values.
                        attribute.value = value;
                        attribute.comment = comment;
                        return attribute;
                    }
            }

            // New names are appended, so list order is insertion order.
            ComponentAttribute new_attribute = new ComponentAttribute(name_str, value, comment);
            _f2ae9_.Add(new_attribute);
            return new_attribute;
        }
        ///<summary>set user text attribute</summary>
        ///<param name="name_str">Attribute name</param>
        ///<param name="value">Attribute value</param>
        ///<param name="comment">Attribute comment</param>		
        ///<param name="calculated">Attribute is a calculated sig_att attribute</param>
        public ComponentAttribute SetAttribute(string name_str, string value, string comment, bool calculated)
        {
            ComponentAttribute attribute = SetAttribute(name_str, value, comment);
            // The calculated flag is what RemoveCalculatedAttributes looks for later.
            if (attribute != null) attribute._f2a31_ = calculated;
            return attribute;
        }

        /// <summary>set user text attribute</summary>
        /// <param name="name_str">Attribute name</param>
        /// <param name="value">Attribute value</param>
        /// <param name="comment">Attribute comment</param>		
        /// <param name="translation">Attribute translation</param>
        public ComponentAttribute SetAttribute(string name_str, string value, string comment, string translation)
        {
            ComponentAttribute attribute = SetAttribute(name_str, value, comment);
            if (attribute != null) attribute._f2a2d_ = translation;
            return attribute;
        }
        /// <summary>get user text attribute value</summary>
        /// <param name="name_str">Attribute name</param>
        public string _f2aec_(string name_str)
        {
            // Looks up the component's own attribute first and falls back to the DKI attribute
            // when that is null or empty.
            try
            {
                string ret = GetAttributeValue(name_str);
                if (string.IsNullOrEmpty(ret)) ret = DKI.GetAttributeValue(name_str);
                return ret;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>get user text attribute value</summary>
        /// <param name="name_str">Attribute name</param>
        public string GetAttributeValue(string name_str)
        {
            // Returns the first match; null means no attribute of that name, which callers such as
            // UpdateDimensionValueString rely on.
            if (_f2ae9_ != null)
            {
                foreach (ComponentAttribute attribute in _f2ae9_)
                    if (attribute.name == name_str) return attribute.value;
            }

            return null;
        }

        /// <summary>get user text attribute comment</summary>
        /// <param name="name_str">Attribute name</param>
        public string GetAttributeComment(string name_str)
        {
            if (_f2ae9_ != null)
            {
                foreach (ComponentAttribute attribute in _f2ae9_)
                    if (attribute.name == name_str) return attribute.comment;
            }

            return null;
        }

        /// <summary>get text component linked to this attribute</summary>
        /// <param name="name_str">Attribute name</param>
        public FTComponent GetAttributeTextComponent(string name_str)
        {
            if (_f2ae9_ != null)
            {
                foreach (ComponentAttribute attribute in _f2ae9_)
                    if (attribute.name == name_str) return attribute._f2a30_;
            }

            return null;
        }
        /// <summary>get attribute id</summary>
        /// <param name="name_str">Attribute name</param>
        public long GetAttributeId(string name_str)
        {
            // Walks _f2a76_ rather than _f2ae9_ and matches either the name or the id string; -1
            // means no match.
            foreach (ComponentAttribute attribute in _f2a76_)
            {
                if (attribute.name == name_str || (attribute.id != null && attribute.id == name_str)) return attribute.ID;
            }

            return -1;
        }
        /// <summary>set attribute text component</summary>
        /// <param name="name_str">Attribute name</param>
        /// <param name="text_comp">Text component for link</param>
        public bool _f2644_(string name_str, FTComponent text_comp)
        {
            // Links both ways: the attribute points to the text component and the text's _f2a75_
            // points back to this component.
            if (_f2ae9_ != null)
            {
                foreach (ComponentAttribute attribute in _f2ae9_)
                    if (attribute.name == name_str)
                    {
                        attribute._f2a30_ = text_comp;
                        text_comp._f2a75_ = this;
                        return true;
                    }
            }

            // With no attribute of that name nothing is linked, not even the text's back
            // reference.
            return false;
        }
        ///<summary>create a dimension text to this component. this function is for dimensioning relevant components(lineal,round,segment).</summary>
        public FTComponent CreateDimensionText(double font_size)
        {
            // An existing linked text is returned unchanged, so repeated calls create at most one
            // text per linked attribute.
            FTComponent parent = this;
            FTComponent text = parent.GetAttributeTextComponent("~DimensionValueString");
            if (text != null) return text;

            double ox = parent.GraphProps.origin.X + parent.GraphProps.extent.Width / 2;
            double oy = parent.GraphProps.origin.Y + parent.GraphProps.extent.Height / 2;
            // The y scale sign decides on which side of the dimension line the text goes.
            double sign = System.Math.Sign(parent.GraphProps._f1_);
            
            double xoff = 0;
            double yoff = 0;
            
            if (parent.GraphProps.Layers != null && parent.GraphProps.Layers.Length > 0)
            {
                ComponentGraphics._c12c_._s23_[] p = parent.GraphProps.Layers[0]._f28a7_;

                // linear dimension
                if (p[2]._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Line)
                {
                    // For a linear dimension the offset is the y of the third primitive, and a
                    // negative y flips the side so the text stays outside the arrow.
                    yoff = p[2].y1 * sign;
                    if (p.Length > 2 && p[2].y1 < 0) sign *= -1; // if the arrow is upside down
                }
                else // arced dimension
                {
                    // The text sits at the arc's mid-angle; 30..90 gives 60, and a wrapped arc
                    // 300..30 gives (330 + 360) / 2 = 345.
                    double angle = (p[2]._f21bf_ < p[2].end ? p[2]._f21bf_ + p[2].end : p[2]._f21bf_ + p[2].end + 360) / 2;
                    PointD pos = p[2]._f2830_(angle, 1, 1);
                    yoff = (pos.Y + p[2].y1) * sign;
                    // The side follows the sign of the arc midpoint's offset.
                    sign *= System.Math.Sign(yoff * sign);
                    xoff = pos.X + p[2].x1;
                }
            }

            text = new FTComponent(ObjectType.Text, _f2a3a_);
            ComponentGraphics._f273a_ align_x = ComponentGraphics._f273a_.Center;
            ComponentGraphics._f273b_ align_y = ComponentGraphics._f273b_.Center;
            // The text is shifted by two-thirds of the font size toward the chosen side minus
            // font_size / 2.6; for size 10 and sign 1 that is about +2.82.
            text.GraphProps.origin = new PointD(ox + xoff, oy + yoff + font_size * 2 / 3 * sign - font_size / 2.6);
            text.GraphProps.extent.Width = 10;
            text.GraphProps.extent.Height = 10;
            text.GraphProps.layer = parent.GraphProps.layer;
            // The text box holds a reference string built from the designation and
            // ".~DimensionValueString", not the formatted number itself.
            text.GraphProps.text_box = new ComponentGraphics.FTTextBox(new string[] { parent.designation + ".~DimensionValueString" }, "Arial", font_size, FontStyle.Regular, 0, Color.Black, align_x, align_y, ComponentGraphics.FTTextBox.TextType._e15a_);
            // Linking needs a "~DimensionValueString" attribute to exist already; without it the
            // text is still returned but not linked.
            parent._f2644_("~DimensionValueString", text);
            // The text is passed to _f29de_ with the parent's rotation about the parent's centre,
            // so it follows a rotated dimension.
            text._f29de_(parent.GraphProps.rotation, ox, oy, false);

            return text;
        }
        /// <summary>remove user text attribute by name</summary>
        /// <param name="name_str">Attribute name</param>
        public bool _f2666_(string name_str)
        {
            if (_f2ae9_ != null)
            {
                foreach (ComponentAttribute attribute in _f2ae9_)
                    if (attribute.name == name_str)
                    {
                        // Returning right after Remove stops the enumeration, which would
                        // otherwise fail on the modified list; only the first match is removed.
                        _f2ae9_.Remove(attribute);
                        return true;
                    }
            }

            return false;
        }
        /// <summary>remove all calculated sig_att attributes</summary>
        public bool RemoveCalculatedAttributes()
        {
            bool removed = false;
            if (_f2ae9_ != null)
            {
                bool res = false;
                // Removing inside foreach invalidates the enumerator, so each removal breaks out
                // and the scan restarts until a pass finds no calculated attribute.
                do
                {
                    res = false;
                    foreach (ComponentAttribute attribute in _f2ae9_)
                        if (attribute._f2a31_)
                        {
                            _f2ae9_.Remove(attribute);
                            removed = res = true;
                            break;
                        }
                }
                while (res);
            }

            return removed;
        }

        /// <summary>set the graphical state of this component and all dependent objects</summary>
        public void _f2688_(ComponentGraphics.State new_state, FTCircuit._f2038_ sel_types, bool selection_active_layer_only, int level)
        {
            // The own state is always set first, even for texts that stop right after.
            GraphProps.state = new_state;
            // A text with _f2a38_ above zero stops here and does not pass the state on.
            if (_f26c6_ == ObjectType.Text && _f2a38_ > 0) return;
            // The state then goes to _f2645_, the _f2aeb_ items, linked attribute texts and
            // connector _f2b1b_ components; some get it through _f2a63_ with the selection
            // arguments, others by assignment.
            if (_f2645_ != null) _f2645_._f2a63_(new_state, sel_types, selection_active_layer_only, level);
            if (_f2aeb_ != null)
            {
                foreach (FTComponent item in _f2aeb_) item.GraphProps.state = new_state;
            }
            foreach (ComponentAttribute attribute in _f2a76_)
                if (attribute._f2a30_ != null) attribute._f2a30_.GraphProps.state = new_state;
            foreach (FTConnector con in this)
                if (con._f2b1b_ != null) con._f2b1b_._f2a63_(new_state, sel_types, selection_active_layer_only, level);
            // Rulers are updated only when _f2a43_ or _f2a41_ is set, and only those whose
            // _f26fb_._f26f9_ equals this ID.
            if (_f26fb_ != null && _f26fb_.rulers != null && _f26fb_.rulers.Length > 0 && (_f2a43_ || _f2a41_))
            {
                foreach (FTComponent ruler in _f26fb_.rulers)
                    if (ruler._f26fb_._f26f9_ == ID) ruler.GraphProps.state = new_state;
            }
        }

        /// <summary>get the directly dependent components (texts, sub-components, connector lines)</summary>
        public FTCircuit._cee_<FTComponent> _f2aee_()
        {
            // An exception while collecting returns whatever was gathered up to that point.
            FTCircuit._cee_<FTComponent> ret = new FTCircuit._cee_<FTComponent>();
            try
            {
                if (_f2645_ != null) ret.Add(_f2645_);
                if (_f2aeb_ != null)
                {
                    foreach (FTComponent item in _f2aeb_) ret.Add(item);
                }
                foreach (ComponentAttribute attribute in _f2a76_)
                    if (attribute._f2a30_ != null) ret.Add(attribute._f2a30_);
                foreach (FTConnector con in this)
                    if (con._f2b1b_ != null) ret.Add(con._f2b1b_);
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>get all dependent components including those of the linked components</summary>
        public FTCircuit._cee_<FTComponent> _f2aef_()
        {
            // Same collection as _f2aee_, plus a recursive call on every component in _f2a35_.
            FTCircuit._cee_<FTComponent> ret = new FTCircuit._cee_<FTComponent>();
            try
            {
                if (_f2645_ != null) ret.Add(_f2645_);
                if (_f2aeb_ != null)
                {
                    foreach (FTComponent item in _f2aeb_) ret.Add(item);
                }
                foreach (ComponentAttribute attribute in _f2a76_)
                    if (attribute._f2a30_ != null) ret.Add(attribute._f2a30_);
                foreach (FTConnector con in this)
                    if (con._f2b1b_ != null) ret.Add(con._f2b1b_);
                if (_f2a35_ != null)
                {
                    foreach (FTComponent linked in _f2a35_) ret.AddRange(linked._f2aef_());
                }
            }
            catch
            {
            }
            return ret;
        }

        public FTComponent Clone(bool copy_primitives, bool new_id, bool deep_copy)
        {
            // MemberwiseClone makes a shallow copy; fields that must not be shared are replaced
            // below.
            var clone = (FTComponent)MemberwiseClone();
            if (new_id)
            {
                // A new ID comes from SharedResources._f25c1_, and a fresh _c128_ replaces _f26fb_
                // when one exists.
                clone.ID = SharedResources._f25c1_; // components copied from others get new ids
                if (_f26fb_ != null) clone._f26fb_ = new _c128_();
            }

            // _f2a86_ and the graphics are cloned in every case; deep_copy adds DKI, _f2633_,
            // terminals, cable, attributes and _f2ade_.
            clone._f2a86_ = _f2a86_.Clone();
            clone.GraphProps = GraphProps.Clone(copy_primitives, new_id);
            if (deep_copy)
            {
                clone.DKI = DKI.Clone(new_id);
                clone._f2633_ = _f2633_.Clone();
                if (Terminal != null) clone.Terminal = Terminal.Clone();
                if (TerminalStrip != null) clone.TerminalStrip = TerminalStrip.Clone();
                if (_e139_ != null) clone._e139_ = _e139_.Clone();
                if (Cable != null) clone.Cable = Cable.Clone();
                if (_f2ae9_ != null)
                {
                    clone._f2ae9_ = new List<ComponentAttribute>(_f2ae9_.Count);
                    foreach (ComponentAttribute attr in _f2ae9_)
                        clone._f2ae9_.Add(attr.Clone(new_id));
                }

                if (_f2ade_ != null) clone._f2ade_ = _f2ade_.Clone();
            }
            // _e13c_ is cloned whether or not deep_copy is set.
            if (_e13c_ != null) clone._e13c_ = _e13c_.Clone();

            // The original and the clone are set to point at each other through _f26c4_.
            _f26c4_ = clone;
            clone._f26c4_ = this;

            // references to this component have to be updated to reference the new component
            foreach (FTConnector con in clone)
                con.component = clone;

            // Connectors reached by enumerating the clone get the clone as their component, and
            // the clone starts unchanged.
            clone.changed = false;
            return clone;
        }

        public int _f2af0_
        {
            get
            {
                // Counts by enumerating the component, since the connectors live on its layers.
                int connect_count = 0;
                foreach (FTConnector con in this)
                {
                    connect_count++;
                }
                return connect_count;
            }
        }

        public int _f2af1_(FTObject._c297_ target)
        {
            int connect_count = 0;
            // Counts only connectors whose _f1d68_ equals the given target.
            foreach (FTConnector con in this)
                if (con._f1d68_ == target) connect_count++;

            return connect_count;
        }

        // add a connector at the end of the layer's connector list
        public bool AddConnector(ComponentGraphics._c12c_ layer, FTConnector con)
        {
            // Attaches only if the layer is one of this component's layers and the layer accepts
            // the connector; false otherwise or on an exception.
            try
            {
                foreach (ComponentGraphics._c12c_ child in GraphProps.Layers)
                    if (child == layer)
                        if (layer.AddConnector(con))
                        {
                            // The back reference is set only after the layer has accepted the
                            // connector.
                            con.component = this;
                            return true;
                        }
            }
            catch
            {
            }

            return false;
        }

        // remove a connector from a component
        public bool _f2af2_(FTConnector con)
        {
            try
            {
                // The connector's partner link is cleared first so the partner no longer points
                // back.
                ComponentGraphics._c12c_ layer = con.layer;
                if (con.connection != null)
                    con.connection.connection = null; // remove this link from other connectors

                if (layer._f2884_ != null)
                {
                    // The layer array is rebuilt without the connector, and an empty result
                    // becomes null.
                    List<FTConnector> connector_list = new List<FTConnector>(layer._f2884_.Length);
                    connector_list.AddRange(layer._f2884_);
                    connector_list.Remove(con);

                    if (connector_list.Count == 0) layer._f2884_ = null;
                    else
                    {
                        layer._f2884_ = new FTConnector[connector_list.Count];
                        connector_list.CopyTo(layer._f2884_);
                    }

                    connector_list = null;
                }

                // Both links on the removed connector are cleared; any exception returns false.
                con.connection = null;
                con.component = null;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first connector with _f2b24_ set, or null.
        /// </summary>
        public FTConnector _f2af3_()
        {
            foreach (FTConnector con in this)
            {
                if (con._f2b24_)
                    return con;
            }
            return null;
        }

        /// <summary>
        /// Copies every connector into a new list, so callers can change the list without touching
        /// the layers.
        /// </summary>
        public List<FTConnector> _f2af4_()
        {
            List<FTConnector> ret = new List<FTConnector>();
            foreach (FTConnector con in this)
            {
                ret.Add(con);
            }
            return ret;
        }

        /// <summary>
        /// Keeps only connectors with _f2b24_ set, in enumeration order.
        /// </summary>
        public List<FTConnector> _f2af5_()
        {
            List<FTConnector> ret = new List<FTConnector>();
            foreach (FTConnector con in this)
            {
                if (con._f2b24_)
                    ret.Add(con);
            }
            return ret;
        }

        /// <summary>
        /// Keeps only connectors that have a connection.
        /// </summary>
        public List<FTConnector> _f2af6_()
        {
            List<FTConnector> ret = new List<FTConnector>();
            foreach (FTConnector con in this)
            {
                if (con.connection != null)
                    ret.Add(con);
            }
            return ret;
        }
    }
}
