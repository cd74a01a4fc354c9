// The drawing-frame description as a circuit file stores it (the frame element of the file, read
// by GalriVia into _c122_._f25f2_), and the page division drawn from it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using GalriVia;

namespace ValdeVan.EvviVan.DrawingFrame.Base
{
    using DrawPrimitive = FTComponent.ComponentGraphics._c12c_._s23_;

    public partial class FTDrawingFrame
    {
        /// <summary>
        /// Every number is written and parsed with the invariant culture, so "12.5" round-trips
        /// even where the current culture uses a decimal comma.
        /// </summary>
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        /// <summary>The frame description element; ToXml writes into it, so parts it does not know stay.</summary>
        XmlDocument xml;

        /// <summary>Reads a frame description (one element, as _c122_._f25f2_ holds it).</summary>
        public static FTDrawingFrame FromXml(string frame_xml)
        {
            // An element missing from the description leaves that part at its constructor default,
            // and the loaded document stays in xml for ToXml to update later.
            FTDrawingFrame frame = new FTDrawingFrame();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // text.
            frame.xml = new XmlDocument { XmlResolver = null };
            frame.xml.LoadXml(frame_xml);
            XmlElement e;
            if ((e = frame.Find("drawing-size")) != null) ReadSize(e, frame.Drawing);
            if ((e = frame.Find("model-size")) != null) ReadSize(e, frame.Model);
            if ((e = frame.Find("page-division")) != null)
            {
                // A page-division element without skip-i-o gives false, while a description with
                // no page-division element keeps the field default of true.
                frame.ShowPageDivision = Bool(e, "visible", true);
                frame.SkipIOinPageDivision = Bool(e, "skip-i-o", false);
            }
            // Find searches the whole document, so rows and columns are found wherever they sit,
            // including under page-division, where ToXml creates them.
            if ((e = frame.Find("rows")) != null) ReadDivider(e, frame.PageDividerRowData);
            if ((e = frame.Find("columns")) != null) ReadDivider(e, frame.PageDividerColumnData);
            if ((e = frame.Find("outer-margin")) != null) ReadMargins(e, frame._f48fb_);
            if ((e = frame.Find("inner-margin")) != null) ReadMargins(e, frame._f48fc_);
            if ((e = frame.Find("outer-border")) != null) ReadBorder(e, frame._f48f9_);
            if ((e = frame.Find("inner-border")) != null) ReadBorder(e, frame._f48fa_);
            if ((e = frame.Find("marks")) != null)
            {
                frame.ShowEdgeMarks = Bool(e, "edge", false);
                frame.ShowCenteringMarks = Bool(e, "centering", false);
                frame.ShowFoldingMarks = Bool(e, "folding", false);
            }
            if ((e = frame.Find("title-block")) != null)
            {
                // Enum.TryParse assigns the enum's zero value when parsing fails, so a missing or
                // unknown attribute gives left and top, not the FTTitleBlockLocation defaults; the
                // names ToXml writes parse back exactly.
                Enum.TryParse(e.GetAttribute("horizontal"), out frame.TitleBlock.HAlign);
                Enum.TryParse(e.GetAttribute("vertical"), out frame.TitleBlock.VAlign);
                frame.TitleBlockTemplateFile = e.GetAttribute("template");
            }
            // GetAttribute returns an empty string for a missing attribute, so Name is never null
            // after reading.
            frame.Name = frame.xml.DocumentElement.GetAttribute("description");
            return frame;
        }

        /// <summary>The frame description with the values of this frame (the element it was read from, or a new one).</summary>
        public string ToXml()
        {
            // Only a frame that was not read with FromXml, or had no document yet, reaches this
            // branch.
            if (xml == null)
            {
                // a new frame: the frame section of a circuit file, the element its reader keeps in _f25f2_
                xml = new XmlDocument();
                xml.AppendChild(xml.CreateElement(_c1eb_._f359b_)).Attributes.Append(xml.CreateAttribute(_c1eb_._f3577_)).Value = _c1eb_._f36ed_;
            }
            xml.DocumentElement.SetAttribute("description", Name ?? "");
            WriteSize(Get("drawing-size"), Drawing);
            WriteSize(Get("model-size"), Model);
            XmlElement pd = Get("page-division");
            pd.SetAttribute("visible", ShowPageDivision ? "true" : "false");
            pd.SetAttribute("skip-i-o", SkipIOinPageDivision ? "true" : "false");
            // the division runs along the outer border: rows down its height, columns across its width
            double left = MM(_f48fb_.Left, _f48fb_.Unit), top = MM(_f48fb_.Top, _f48fb_.Unit);
            double width = Drawing._fWidthMM - left - MM(_f48fb_.Right, _f48fb_.Unit);
            double height = Drawing._fHeightMM - top - MM(_f48fb_.Bottom, _f48fb_.Unit);
            // Passing pd only matters when the element is missing; an existing rows or columns
            // element is reused wherever Find meets it.
            WriteDivider(Get("rows", pd), PageDividerRowData, top, height);
            WriteDivider(Get("columns", pd), PageDividerColumnData, left, width);
            WriteMargins(Get("outer-margin"), _f48fb_);
            WriteMargins(Get("inner-margin"), _f48fc_);
            WriteBorder(Get("outer-border"), _f48f9_);
            WriteBorder(Get("inner-border"), _f48fa_);
            XmlElement marks = Get("marks");
            marks.SetAttribute("edge", ShowEdgeMarks ? "true" : "false");
            marks.SetAttribute("centering", ShowCenteringMarks ? "true" : "false");
            marks.SetAttribute("folding", ShowFoldingMarks ? "true" : "false");
            XmlElement tb = Get("title-block");
            tb.SetAttribute("horizontal", TitleBlock.HAlign.ToString());
            tb.SetAttribute("vertical", TitleBlock.VAlign.ToString());
            tb.SetAttribute("template", TitleBlockTemplateFile ?? "");
            // Only the frame element is returned, with no XML declaration, which is the form
            // FromXml loads.
            return xml.DocumentElement.OuterXml;
        }

        /// <summary>
        /// The page division of a frame description (GalriVia wraps it in a root element) drawn
        /// as a circuit of one component: a separator line between neighbouring fields and the
        /// label in each field, in the strips between the outer and inner border.
        /// </summary>
        public string RenderPageDivision(string frame_xml)
        {
            // Find searches descendants, so the wrapping root element around the frame element
            // does not get in the way.
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(frame_xml);
            // From here on Find and Get work on this document, and a later ToXml on this frame
            // would write into it.
            xml = doc;
            XmlElement e;
            if ((e = Find("drawing-size")) != null) ReadSize(e, Drawing);
            if ((e = Find("outer-margin")) != null) ReadMargins(e, _f48fb_);
            if ((e = Find("inner-margin")) != null) ReadMargins(e, _f48fc_);
            e = Find("page-division");
            // Without a page-division element, labels are made without skipping.
            bool skip_i_o = e != null && Bool(e, "skip-i-o", false);
            double[] rows = TabStops(Find("rows")), cols = TabStops(Find("columns"));
            string[] row_labels = Labels(Find("rows"), rows.Length - 1, skip_i_o);
            string[] col_labels = Labels(Find("columns"), cols.Length - 1, skip_i_o);
            // in drawing units (4 to the mm), as the tab stops come; the sheet turned as the page
            // division's caller turns a landscape sheet, whose margins it gives from that size
            const double u = 4;
            // Defaults traced: IsLandscape with 297 x 210 gives sheet_w 210 and sheet_h 297, so
            // left = 80, top = 40, right = 4 * 200 = 800, bottom = 4 * 287 = 1148, and both strips
            // are 20 units.
            double sheet_w = Drawing.IsLandscape ? Drawing._fHeightMM : Drawing._fWidthMM, sheet_h = Drawing.IsLandscape ? Drawing._fWidthMM : Drawing._fHeightMM;
            double left = u * MM(_f48fb_.Left, _f48fb_.Unit), top = u * MM(_f48fb_.Top, _f48fb_.Unit);
            double right = u * (sheet_w - MM(_f48fb_.Right, _f48fb_.Unit)), bottom = u * (sheet_h - MM(_f48fb_.Bottom, _f48fb_.Unit));
            double strip_x = u * MM(_f48fc_.Left, _f48fc_.Unit), strip_y = u * MM(_f48fc_.Top, _f48fc_.Unit);
            // With the numbers above cx is -400, so the left strip starting at 80 lands at -320
            // relative to the centre.
            double width = right, height = bottom;

            FTComponent comp = new FTComponent(FTObject.ObjectType.Text);
            comp.GraphProps.origin = new PointD(0.0, 0.0);
            comp.GraphProps.extent = new _s19_(width, height);
            List<DrawPrimitive> prims = new List<DrawPrimitive>();
            // primitives lie around the component's centre
            double cx = -width / 2, cy = -height / 2;
            // Each pair of neighbouring row stops gives two fields, one in the left strip and one
            // in the right strip, with the label font two thirds of the strip (13.33 for 20
            // units); fewer than two stops draw nothing.
            for (int i = 0; i + 1 < rows.Length; i++)
                foreach (double x in new double[] { left, right - strip_x })
                    AddField(prims, cx + x, cy + rows[i], cx + x + strip_x, cy + rows[i + 1], false, i > 0, row_labels[i], strip_x * 2 / 3);
            // Columns mirror the rows, with one field in the top strip and one in the bottom strip
            // for each pair of stops.
            for (int i = 0; i + 1 < cols.Length; i++)
                foreach (double y in new double[] { top, bottom - strip_y })
                    AddField(prims, cx + cols[i], cy + y, cx + cols[i + 1], cy + y + strip_y, true, i > 0, col_labels[i], strip_y * 2 / 3);
            comp.GraphProps._f275e_("$DIV_RULER")._f28aa_(prims);

            FTCircuit circ = new FTCircuit(null);
            circ.Components.Add(comp);
            // GetTempFileName creates an empty file; the finally deletes it whether the write
            // fails, the read succeeds or an exception escapes.
            string file = Path.GetTempFileName();
            try
            {
                // A failed write gives null instead of circuit text.
                if (!new _c1eb_(null)._f389a_(file, circ, null, false, false, false, null)) return null;
                return File.ReadAllText(file);
            }
            finally { File.Delete(file); }
        }

        // one field of the division: a separator on its first edge (not for the first field) and its label
        static void AddField(List<DrawPrimitive> prims, double x1, double y1, double x2, double y2, bool column, bool separator, string label, double font)
        {
            // A row field gets a horizontal line along its top edge (y1, from x1 to x2), a column
            // field a vertical line along its left edge (x1, from y1 to y2): the edge it shares
            // with the field before it.
            if (separator)
            {
                DrawPrimitive line = new DrawPrimitive();
                line.AddLine(x1, y1, column ? x1 : x2, column ? y2 : y1, SharedResources._f2545_, Color.Black,
                    LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                prims.Add(line);
            }
            DrawPrimitive text = new DrawPrimitive();
            // The label is centred both ways on the field's middle point, with the font size in
            // drawing units and a transparent background.
            text.AddText(new PointD((x1 + x2) / 2, (y1 + y2) / 2), "Arial", FontStyle.Regular, font,
                ADJUSTMENTTYPE.ADJ_CENTER, ADJUSTMENTTYPE.ADJ_CENTER, 0.0, Color.Black, Color.Transparent, new string[] { label });
            prims.Add(text);
        }

        static double[] TabStops(XmlElement e)
        {
            // "10 57.5 105" gives three stops and so two fields; a null element or empty attribute
            // gives none, and a non-number makes double.Parse throw FormatException.
            List<double> stops = new List<double>();
            if (e != null)
                foreach (string s in e.GetAttribute("tab-stops").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    stops.Add(double.Parse(s, inv));
            return stops.ToArray();
        }

        static string[] Labels(XmlElement e, int count, bool skip_i_o)
        {
            // The empty array only meets an empty stop list, so the drawing loops never index into
            // it.
            if (e == null) return new string[0];
            bool descending = Bool(e, "descending-order", false);
            return PageDivisionData.MakeEnumStrings(count, e.GetAttribute("first-item"),
                SchemeMode(e.GetAttribute("numbering-scheme")), descending, skip_i_o);
        }

        static PageDivisionData.DividerCountMode SchemeMode(string scheme)
        {
            // Matching is exact and case-sensitive; any other text, a missing attribute included,
            // gives _ea6_, which SchemeText writes as "1..99", so all three schemes round-trip.
            if (scheme == "a..z") return PageDivisionData.DividerCountMode._ea8_;
            if (scheme == "A..Z") return PageDivisionData.DividerCountMode._ea7_;
            return PageDivisionData.DividerCountMode._ea6_;
        }

        static string SchemeText(PageDivisionData.DividerCountMode mode)
        {
            return mode == PageDivisionData.DividerCountMode._ea8_ ? "a..z" : mode == PageDivisionData.DividerCountMode._ea7_ ? "A..Z" : "1..99";
        }

        static void ReadDivider(XmlElement e, FTPageDividerData d)
        {
            // TryParse leaves 0 for a missing or invalid value, which makes Count fall back to the
            // field size.
            int.TryParse(e.GetAttribute("fixed-number"), out d.FixedNumber);
            // Without these attributes, Dimension and Unit keep their current values.
            if (e.HasAttribute("dimension")) d.Dimension = Num(e, "dimension");
            if (e.HasAttribute("unit")) d.Unit = FTConvert.GetFTUnitLength(e.GetAttribute("unit"));
            d.FirstItem = e.GetAttribute("first-item");
            d.NumberingScheme = SchemeMode(e.GetAttribute("numbering-scheme"));
            d.IsDescendingOrder = Bool(e, "descending-order", false);
        }

        /// <summary>
        /// This frame's rows and columns as a page division over the outer border, in drawing units (4 to
        /// the mm), as the frame circuit carries it: a page takes its division from there (FTCircuit._f218b_).
        /// </summary>
        public void WritePageDivision(PageDivisionData pd)
        {
            // With the defaults traced in ToXml, w is 267 and h is 190 mm.
            double w = Drawing._fWidthMM - MM(_f48fb_.Left, _f48fb_.Unit) - MM(_f48fb_.Right, _f48fb_.Unit), h = Drawing._fHeightMM - MM(_f48fb_.Top, _f48fb_.Unit) - MM(_f48fb_.Bottom, _f48fb_.Unit);
            FTPageDividerData r = PageDividerRowData, c = PageDividerColumnData;
            // Ranges are in drawing units (4 per mm), with one more entry than fields: the default
            // 4 rows give 5 positions over 760 units and the 8 columns 9 positions over 1068.
            pd._f25df_ = PageDivisionData.MakeNumberRange(Count(r, h) + 1, 4 * h);
            pd._f25e1_ = PageDivisionData.MakeNumberRange(Count(c, w) + 1, 4 * w);
            pd._f25e0_ = PageDivisionData.MakeEnumStrings(Count(r, h), r.FirstItem, r.NumberingScheme, r.IsDescendingOrder, SkipIOinPageDivision);
            pd._f25e2_ = PageDivisionData.MakeEnumStrings(Count(c, w), c.FirstItem, c.NumberingScheme, c.IsDescendingOrder, SkipIOinPageDivision);
            pd._f25ea_ = r.IsDescendingOrder; pd._f25e9_ = c.IsDescendingOrder; pd._f1ec3_ = SkipIOinPageDivision;
        }

        // a fixed number of fields, or as many of the given size as fit (at least one) over length
        static int Count(FTPageDividerData d, double length)
        {
            // Size mode rounds to even at the midpoint: 267 / 50 = 5.34 gives 5, 125 / 50 = 2.5
            // gives 2, and 4 / 50 rounds to 0 and is raised to 1; the 1e-6 floor keeps a zero
            // dimension from dividing by zero.
            return d.FixedNumber > 0 ? d.FixedNumber : Math.Max(1, (int)Math.Round(length / Math.Max(1e-6, MM(d.Dimension, d.Unit))));
        }

        // the fields over length from start
        static void WriteDivider(XmlElement e, FTPageDividerData d, double start, double length)
        {
            // count + 1 stops bound count fields; adding start measures them from the sheet edge,
            // so the default 4 rows start at 10 and run across 190 mm.
            int count = Count(d, length);
            List<string> stops = new List<string>();
            foreach (double p in PageDivisionData.MakeNumberRange(count + 1, length))
                stops.Add((start + p).ToString(inv));
            // Both FixedNumber and Dimension are written, so the value of whichever mode is not in
            // use survives a round-trip.
            e.SetAttribute("fixed-number", d.FixedNumber.ToString(inv));
            e.SetAttribute("dimension", d.Dimension.ToString(inv));
            e.SetAttribute("unit", FTConvert.GetUnitLengthStr(d.Unit));
            e.SetAttribute("numbering-scheme", SchemeText(d.NumberingScheme));
            e.SetAttribute("first-item", d.FirstItem ?? "");
            e.SetAttribute("descending-order", d.IsDescendingOrder ? "true" : "false");
            e.SetAttribute("tab-stops", string.Join(" ", stops));
        }

        static void ReadSize(XmlElement e, FTDrawingSize s)
        {
            s.Width = Num(e, "width");
            s.Height = Num(e, "height");
            s.Unit = FTConvert.GetFTUnitLength(e.GetAttribute("unit"));
            // A missing landscape attribute reads as false, unlike the true of a new
            // FTDrawingSize.
            s.IsLandscape = Bool(e, "landscape", false);
        }

        static void WriteSize(XmlElement e, FTDrawingSize s)
        {
            e.SetAttribute("width", s.Width.ToString(inv));
            e.SetAttribute("height", s.Height.ToString(inv));
            e.SetAttribute("unit", FTConvert.GetUnitLengthStr(s.Unit));
            e.SetAttribute("landscape", s.IsLandscape ? "true" : "false");
        }

        static void ReadMargins(XmlElement e, FTMargins m)
        {
            m.Unit = FTConvert.GetFTUnitLength(e.GetAttribute("unit"));
            m.Left = Num(e, "left");
            m.Top = Num(e, "top");
            m.Right = Num(e, "right");
            m.Bottom = Num(e, "bottom");
        }

        static void WriteMargins(XmlElement e, FTMargins m)
        {
            e.SetAttribute("unit", FTConvert.GetUnitLengthStr(m.Unit));
            e.SetAttribute("left", m.Left.ToString(inv));
            e.SetAttribute("top", m.Top.ToString(inv));
            e.SetAttribute("right", m.Right.ToString(inv));
            e.SetAttribute("bottom", m.Bottom.ToString(inv));
        }

        static void ReadBorder(XmlElement e, FTBorderLine b)
        {
            b.IsVisible = Bool(e, "visible", true);
            b.Thickness = Num(e, "thickness");
            // The colour is stored as a signed ARGB integer: Color.Black is written as -16777216
            // and read back as opaque black; a missing attribute makes int.Parse throw.
            b.Color = Color.FromArgb(int.Parse(e.GetAttribute("color"), inv));
            // An unknown or missing style leaves the enum's zero value.
            Enum.TryParse(e.GetAttribute("style"), out b.Style);
        }

        static void WriteBorder(XmlElement e, FTBorderLine b)
        {
            e.SetAttribute("visible", b.IsVisible ? "true" : "false");
            e.SetAttribute("thickness", b.Thickness.ToString(inv));
            e.SetAttribute("color", b.Color.ToArgb().ToString(inv));
            e.SetAttribute("style", b.Style.ToString());
        }

        /// <summary>
        /// Converts a value given in unit to millimetres.
        /// </summary>
        static double MM(double value, FTUnitLength unit) { return FTConvert.Value2Value(value, unit, FTUnitLength.Unit_mm); }

        /// <summary>
        /// A missing attribute yields "", which double.Parse rejects with FormatException, so the
        /// read methods need every numeric attribute present.
        /// </summary>
        static double Num(XmlElement e, string name) { return double.Parse(e.GetAttribute(name), inv); }

        static bool Bool(XmlElement e, string name, bool def)
        {
            // "True" and "TRUE" give true and anything else present, such as "yes", gives false; a
            // null element or missing attribute gives def.
            return e != null && e.HasAttribute(name) ? string.Equals(e.GetAttribute(name), "true", StringComparison.OrdinalIgnoreCase) : def;
        }

        XmlElement Find(string name)
        {
            // Descendants are searched in document order and only the first match counts, so a
            // second element with the same name is ignored.
            XmlNodeList list = xml.GetElementsByTagName(name);
            return list.Count > 0 ? (XmlElement)list[0] : null;
        }

        // the element, made under parent (or the frame element) when missing
        XmlElement Get(string name, XmlElement parent = null)
        {
            XmlElement e = Find(name);
            if (e == null)
                e = (XmlElement)(parent ?? xml.DocumentElement).AppendChild(xml.CreateElement(name));
            return e;
        }
    }
}
