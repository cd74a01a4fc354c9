/*
 * Measures bounding extents of circuit components, places drawing-frame components on layer 0, and
 * builds a page-division ruler component from frame borders found in the drawing. The static
 * GetRealExtent with an explicit list, layer and options does the measuring; the other overloads
 * only pick the list, the layer value and an all-true option set. SetDrawingFrameComponents copies
 * frame components onto layer 0, shifting them to the origin when needed, and may then call
 * _f2187_ to derive sizes from the layer-0 extent. ApplyDrawingFrameRuler finds outer and inner
 * frame borders from saved ruler attributes, tagged title components or long straight lines. It
 * then drops small items lying in the margin band and fills a "$DIV_RULER_COMP" component either
 * by rebuilding the frame XML or through AddRowDivisions and AddColumnDivisions. The snap helpers
 * measure offsets in units of 1/10000 and keep the smallest offset across calls through their ref
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace GalriVia
{
    using ExtentOptions = FTComponent.ComponentGraphics._c12c_._c12f_;
    using DrawPrimitive = FTComponent.ComponentGraphics._c12c_._s23_;
    using FTComponentList = FTCircuit._cee_<FTComponent>;

    public partial class FTCircuit
    {
      /// <summary>
      /// Folds every qualifying component's extent and its connector line segments into one min/max
      /// box and returns it as (min X, min Y, width, height). When nothing qualifies, the box comes
      /// back as all zeros.
      /// </summary>
      public static RectangleD GetRealExtent(        // RectangleD on minimum dimension extent
          FTComponentList	                comps, 
          long                              layer, 
          FTComponent.ComponentGraphics._c12c_._c12f_   options)
      {
          // Sentinels: the minimums start at 1e12 and the maximums at -1e12, so the first
          // contributing coordinate replaces both.
          double ex_min_x = 1e12, ex_min_y = ex_min_x;
          double ex_max_x = -ex_min_x, ex_max_y = -ex_min_x;
          // With an empty list the sentinels stay in place and the check after the loop turns them
          // into a zero rectangle.
          if (comps.Count > 0) {
              foreach (FTComponent comp in comps) {
                  // A component counts only if _f367_ accepts it for this layer, it is visible,
                  // and its _f2747_ flags do not contain NoScroll. The "all" overloads pass -1 as
                  // the layer.
                  if (_f367_(comp, layer)
                      && comp.GraphProps.visible && (comp.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.NoScroll) == 0) {
                      // The options object decides which parts of the component's graphics make up
                      // its extent.
                      RectangleD rect = comp.GraphProps.GetRealExtent(options);
                      // When _e13c_ is set, only the horizontal span is replaced: the extent width
                      // is centred on center.X. For example, center.X 100 and width 40 give Left
                      // 80 and Width 40, while Y and Height keep the value from the options-based
                      // extent.
                      if (comp._e13c_ != null) {
                          double ext_width = comp.GraphProps.extent.Width;
                          rect.Left = comp.GraphProps.center.X - ext_width / 2;
                          rect.Width = ext_width;
                      }
                      // The box grows monotonically: the minimums take the rectangle's left and
                      // top edges, the maximums take its right and bottom edges.
                      ex_min_x = Math.Min(ex_min_x, rect.X);
                      ex_min_y = Math.Min(ex_min_y, rect.Y);
                      ex_max_x = Math.Max(ex_max_x, rect.X + rect.Width);
                      ex_max_y = Math.Max(ex_max_y, rect.Y + rect.Height);
                      // Each connector's line segments are moved into drawing coordinates by the
                      // connector origin, and then by a further 5 on both axes, before both
                      // endpoints are folded into the box.
                      foreach (FTConnector c in comp) {
                          if (c.line != null) {
                              foreach (_s17_ seg in c.line) {
                                  _s17_ p = seg;
                                  p.Offset(c.Origin);
                                  p.Offset(  5,
                                      5    );
                                  ex_min_x = Math.Min(ex_min_x, Math.Min(p.p1.X, p.p2.X));
                                  ex_min_y = Math.Min(ex_min_y, Math.Min(p.p1.Y, p.p2.Y));
                                  ex_max_x = Math.Max(ex_max_x, Math.Max(p.p1.X, p.p2.X));
                                  ex_max_y = Math.Max(ex_max_y, Math.Max(p.p1.Y, p.p2.Y));
                              }
                          }
                      }
                  }
              }
          }
          // A minimum X still at or above just under 1e12 means nothing contributed. Without this
          // reset the result would be a huge negative size, for example a width of -1e12 - 1e12 =
          // -2e12.
          if (ex_min_x >= 9.99999999999E+11)
              ex_min_x = ex_min_y = ex_max_x = ex_max_y = 0.0;
          // Width and height are spans. For example, min X 10 and max X 110 give X 10 and width
          // 100.
          double eminx = ex_min_x, eminy = ex_min_y, emaxx = ex_max_x - ex_min_x, emaxy = ex_max_y - ex_min_y;
            return new RectangleD(eminx, eminy, emaxx, emaxy);
      }
        /// <summary>
        /// Measures the whole Components list with layer -1 and the caller's options.
        /// </summary>
        public RectangleD GetRealExtent(        // all
            ExtentOptions  options)
        {
            return GetRealExtent(Components, -1, options);
        }
        /// <summary>
        /// The options flag _f28a3_ selects the list to measure: the full Components list, or the
        /// list returned by _f24c8_(). Either list is then filtered by the given layer.
        /// </summary>
        public RectangleD GetRealExtent(        // at layer
            long    layer,
            ExtentOptions  options)
        {
            if (options._f28a3_)
                return GetRealExtent(Components, layer, options);
            else
            return GetRealExtent(_f24c8_(), layer, options);
        }
        /// <summary>
        /// Measures every component with an options object whose seven constructor flags are all
        /// true.
        /// </summary>
        public RectangleD GetRealExtent()       // all with all options
        {
            FTComponent.ComponentGraphics._c12c_._c12f_ options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
            return GetRealExtent(Components, -1, options);
        }
        public RectangleD GetRealExtent(long layer) // at layer with all options
        {
            FTComponent.ComponentGraphics._c12c_._c12f_ options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
            return GetRealExtent(Components, layer, options);
        }
        /// <summary>
        /// Same as the parameterless overload, but for a caller-supplied list.
        /// </summary>
        public static RectangleD GetRealExtent(FTComponentList comps)       // all  with all options
        {
            FTComponent.ComponentGraphics._c12c_._c12f_ options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
            return GetRealExtent(comps, -1, options);
        }
        /// <summary>
        /// Same as the layer overload with all options, but for a caller-supplied list.
        /// </summary>
        public static RectangleD GetRealExtent(long layer,FTComponentList comps)       // at layer with all options
        {
            FTComponent.ComponentGraphics._c12c_._c12f_ options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
            return GetRealExtent(comps, layer, options);
        }
        // for old ones list without connectors
        public RectangleD _f2184_()                // by selecting layer != 0
        {
            // Only components on a layer above 0 are measured, so layer-0 frame components placed
            // by SetDrawingFrameComponents are left out of this extent.
            FTComponentList sel_comps = new FTComponentList();
            foreach (FTComponent c in Components)
                if (c.GraphProps.layer > 0)
                    sel_comps.Add(c);
            FTComponent.ComponentGraphics._c12c_._c12f_ options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
            return GetRealExtent(sel_comps, -1, options);
        }

        /// <summary>
        /// Returns a new list, possibly empty, holding the components whose layer equals the
        /// argument exactly. It is created with Components' count as capacity and
        /// Components._f1ddc_.
        /// </summary>
        public FTComponentList GetComponentsAtLayer(int layer)  // by selecting layers = this layer
        {
            FTComponentList list = new FTComponentList(Components.Count, Components._f1ddc_);
            foreach (FTComponent c in Components)
            {
                if (c.GraphProps.layer == layer)
                    list.Add(c);
            }
            return list;
        }
        /// <summary>
        /// Moves every layer-0 component to layer 1 and returns whether any was moved. _f2174_ and
        /// the changed flag are set only when something moved.
        /// </summary>
        public bool _f2186_()
        {
            // If an exception stops the loop part-way, upd still reports the moves already made,
            // and the catch hides the error.
            bool upd = false;
            try
            {
                foreach (FTComponent c in Components)   // move base layer components to layer 1
                    if (c.GraphProps.layer == 0)
                    {
                        c.GraphProps.layer = 1;
                        upd = true;
                    }
                if (upd)
                {
                    _f2174_ = true;
                    SetChangedFlag();
                }
            }
            catch { }
            return upd;
        }
        /// <summary>
        /// Derives two size values from the extent of the layer-0 components, then orders a pair of
        /// _f1ba5_ fields. It does nothing when layer 0 is empty.
        /// </summary>
        public void _f2187_()
        {
            try
            {
                FTComponentList list = GetComponentsAtLayer(0);
                if (list != null && list.Count > 0)
                {
                    FTComponent.ComponentGraphics._c12c_._c12f_ options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
                    // _f2891_ is switched on in addition to the seven all-true flags for this
                    // measurement only.
                    options._f2891_ = true;
                    RectangleD rect = GetRealExtent(list, -1, options);
                    // The right and bottom edges are scaled by 2.5/10. For example, Left 10 and
                    // Width 390 give (10 + 390) * 0.25 = 100, and the same rule applies to Top
                    // plus Height.
                    _f1ba5_._f261c_ = (rect.Left + rect.Width) * 2.5 / 10;	// in cm
                    _f1ba5_._f261e_ = (rect.Top + rect.Height) * 2.5 / 10;	// in cm
                    // _f2619_ records whether _f140f_ exceeded _f2618_. If so, the two values are
                    // swapped, so afterwards _f140f_ is never the larger one.
                    _f1ba5_._f2619_ = (_f1ba5_._f140f_ > _f1ba5_._f2618_);
                    if (_f1ba5_._f2619_)
                    {
                        double t = _f1ba5_._f140f_;
                        _f1ba5_._f140f_ = _f1ba5_._f2618_;
                        _f1ba5_._f2618_ = t;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Copies a set of frame components onto layer 0 of this circuit and returns the extent
        /// they had before any shift. An empty rectangle is returned if an exception occurs first.
        /// </summary>
        public RectangleD SetDrawingFrameComponents(FTComponentList frame_comps, string frameDescription)
        {
            RectangleD rect_sh;
            rect_sh = new RectangleD();

            // When _f2178_(0) is false, the division type _f25e4_ is reset to _ea9_ before the
            // components are copied.
            bool noPageDiv = (_f2178_(0) == false);
            // The description is stored before the try block, so it stays set even if copying
            // fails later.
            _f2125_._f25f2_ = frameDescription;
            try
            {
                if (noPageDiv)
                    _f2126_._f25e4_ = PageDivisionData._f25e3_._ea9_;

                // building the list without ruler components
                FTComponentList rf_comps = new FTComponentList(frame_comps.Count, _f1ddc_);
                // A single component carrying the "$DRAWINGFRAME_BORDER" attribute is enough to
                // force the shift to the origin further down.
                bool compsWithoutTitleBlock = false;
                foreach (FTComponent comp in frame_comps)
                {
                    if (comp.GetAttributeValue("$DRAWINGFRAME_BORDER") != null)
                        compsWithoutTitleBlock = true;
                    // Ruler components are excluded from the measured extent, so the shift depends
                    // only on the frame's own geometry. They are still copied below, because the
                    // clone is made from frame_comps.
                    if (comp.designation != "$DIV_RULER_COMP")
                        rf_comps.Add(comp);
                }

                if (frame_comps != null)
                {
                    // The extent uses the all-true options and layer -1.
                    rect_sh = GetRealExtent(rf_comps);

                    // Wraps the frame list in a temporary circuit so that Clone can copy it. Only
                    // the copies are added here, never the caller's instances.
                    FTCircuit circ = new FTCircuit(_f809_, frame_comps);
                    foreach (FTComponent comp in circ.Clone(true, true, true))          // copy components
                    {
                        comp.GraphProps.state = FTComponent.ComponentGraphics.State.Normal;
                        // The copies are shifted so the extent's top-left lands at (0,0) when a
                        // border attribute was seen, or when the frame already sits near the
                        // origin relative to its size. For example, Left 10 with Width 400 gives
                        // 10 < 100, which qualifies if Top passes the same test.
                        if (compsWithoutTitleBlock || (rect_sh.Left < rect_sh.Width / 4 && rect_sh.Top < rect_sh.Height / 4))
                        {
                            comp.GraphProps.origin.X -= rect_sh.Left;
                            comp.GraphProps.origin.Y -= rect_sh.Top;
                        }
                        // Components and their connector lines go to layer 0 in Normal state.
                        // Layer 0 is what GetComponentsAtLayer(0), _f2184_ and
                        // ApplyDrawingFrameRuler treat as the frame layer.
                        comp.GraphProps.layer = 0;
                        foreach (FTConnector p in comp)
                            if (p.line != null)
                            {
                                p.line.GraphProps.layer = 0;
                                p.line.GraphProps.state = FTLine._c124_.State.Normal;
                            }

                        // Copies are appended without checking for duplicates, so calling this
                        // twice adds the frame twice. _f215f_ is then run over the full Components
                        // list.
                        Components.Add(comp);   // add new component
                    }

                    // update component list
                    _f215f_(Components);
                }

                // The size values are recomputed from the new layer-0 contents only when
                // _f1ba5_._f261a_ is set.
                if (_f1ba5_._f261a_)
                    _f2187_();
            }
            catch { }
            return rect_sh;
        }

        // for creating unlisted attributes from text box attribute names
        // (names starting with % are skipped)
        public void _f218a_(FTComponentList frame_comps)
        {
            // Adds an empty attribute entry to _f2ae9_ for each text-box attribute name used by
            // the frame that is not yet listed. The dictionary is seeded with the existing names
            // so no name is added twice.
            try
            {
                Dictionary<string, bool> attr_names_dict = new Dictionary<string, bool>();
                if (_f2ae9_ != null)
                {
                    foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
                        if (!attr_names_dict.ContainsKey(attr.name))
                            attr_names_dict.Add(attr.name, true);
                }

                // Only components that have a text box, whose text-box flag _f278e_ is true, and
                // whose _f2a75_ is null contribute names.
                foreach (FTComponent comp in frame_comps)
                    if (
                        (comp.GraphProps.text_box != null)
                        && (comp.GraphProps.text_box._f278e_)
                        && (comp._f2a75_ == null))
                {
                    // A name is added only once across all components, because it goes into the
                    // dictionary as soon as it is appended. Names beginning with "%" are never
                    // added.
                    foreach (string attr_name in comp.GraphProps.text_box._f2783_)
                        if (!attr_names_dict.ContainsKey(attr_name) && !attr_name.StartsWith("%"))
                        {
                            // The list is created lazily, so it stays null when there is nothing
                            // to add.
                            if (_f2ae9_ == null)
                                _f2ae9_ = new List<FTComponent.ComponentAttribute>();
                            // New entries carry the name and two empty strings.
                            _f2ae9_.Add(new FTComponent.ComponentAttribute(attr_name, "", ""));
                            attr_names_dict.Add(attr_name, true);
                        }
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces the page division with a copy of pd shifted by the given offsets. The current
        /// division type _f25e4_ is kept. A null pd leaves everything unchanged.
        /// </summary>
        public void _f218b_(PageDivisionData pd, double offsetX, double offsetY)
        {
            if (pd != null)
            {
                PageDivisionData._f25e3_ div_type = _f2126_._f25e4_;
                // Cloning keeps the caller's pd unaffected by the offset loops below.
                _f2126_ = pd.Clone();
                _f2126_._f25e4_ = div_type;
                // _f25e1_ holds the column positions (AddColumnDivisions uses them on X) and is
                // shifted by offsetX. _f25df_ holds the row positions and is shifted by offsetY.
                for (int i = 0; i < _f2126_._f25e1_.Length; i++)
                    _f2126_._f25e1_[i] += offsetX;
                for (int i = 0; i < _f2126_._f25df_.Length; i++)
                    _f2126_._f25df_[i] += offsetY;
            }
        }
        //
        public static string EncodeUnicode(string text)
        {
            // Passes the text through SharedResources._f12af_; ApplyDrawingFrameRuler applies it
            // to the frame XML before UTF-8 encoding.
            return SharedResources._f12af_(text);
        }
        /// <summary>
        /// Builds one "rows" or "columns" element describing a division. Any exception is
        /// swallowed, so a partly filled element can be returned, for example when descriptions is
        /// empty and indexing fails.
        /// </summary>
        private static XmlElement CreateDivisionElement(XmlDocument xml, string elem_name, string height, 
            string[] descriptions, bool IsDescendingOrder, double[] positions)
        {
            // The en-US number format keeps "." as the decimal separator in tab-stops whatever the
            // current culture is.
            NumberFormatInfo provider = new CultureInfo("en-US", false).NumberFormat;
            XmlElement elem = xml.CreateElement(elem_name);
            try
            {
                // The count is the number of intervals. Positions [0, 100, 200] give fixed-number
                // 2 and tab-stops "0 100 200".
                elem.SetAttribute("fixed-number", (positions.Length - 1).ToString());
                elem.SetAttribute("numbering-scheme", PageDivisionData._f25e5_(descriptions));
                // In descending order the first item is the last description; otherwise it is the
                // first.
                elem.SetAttribute("first-item", IsDescendingOrder ? descriptions[descriptions.Length - 1] : descriptions[0]);
                elem.SetAttribute("descending-order", IsDescendingOrder ? "true" : "false");
                StringBuilder divs = new StringBuilder();
                foreach (double d in positions)
                {
                    {
                        // "G" gives the shortest round-trip form, for example 12.5 becomes "12.5".
                        string s = String.Format(provider, "{0:G}", d);
                        divs.Append(s + " ");
                    }
                }
                // Trim removes the trailing space left after the last position.
                elem.SetAttribute("tab-stops", divs.ToString().Trim());
                elem.SetAttribute("font", "Arial");
                elem.SetAttribute("height", height);
            }
            catch { }
            return elem;
        }
        /// <summary>
        /// Copies the raw UTF-16 code units, two bytes per character, so "AB" gives 4 bytes. A null
        /// string ends in the catch and yields an empty array.
        /// </summary>
        private static byte[] GetBytes(string str)
        {
            try
            {
                byte[] bytes = new byte[str.Length * sizeof(char)];
                System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
                return bytes;
            }
            catch { }
            return new byte[0];
        }
        /// <summary>
        /// Detects the frame's outer and inner borders and removes small items in the margin band
        /// between them. It then creates or refreshes a "$DIV_RULER_COMP" ruler on layer 0. The
        /// same list instance is changed in place and returned on every path.
        /// </summary>
        public static FTComponentList ApplyDrawingFrameRuler(
            FTComponentList comps,  // drawing outline and other components
            FTCircuit ref_circ)     // correspondence drawing frame
        {
            // 1. Searching for outlines
            // 2. Locating all the objects out of these outlines
            // - 2.5. Removing conflicted components
            // 3. Creating ruler pd component
            if ((!SharedResources._f2517_(SharedResources._f2511_.AutoDrawingFrameBorders)) && (ref_circ == null || String.IsNullOrEmpty(ref_circ._f2125_._f25f2_)))
                return comps;
            // Nothing is done without a reference circuit whose _f212c_ flag is set. The check
            // above also exits when the shared AutoDrawingFrameBorders option is off and there is
            // no frame description.
            if (ref_circ == null || !ref_circ._f212c_)
                return comps;
            try
            {
                // The division is cloned so the reference circuit's data is never altered here.
                PageDivisionData pd = ref_circ._f2126_.Clone();

                // The starting values bound the search. Top and left minimums start at 500 and
                // bottom and right maximums start at 0, so only borders on the near side of these
                // values can be found.
                double outer_top = 500, inner_top = 500;
                double outer_left = 500, inner_left = 500;
                double outer_bottom = 0, inner_bottom = 0;
                double outer_right = 0, inner_right = 0;
                bool b_top = false, b_left = false, b_bottom = false, b_right = false;
                // The division's string form serves as a marker. A ruler whose description already
                // equals it is up to date, and the method returns at once.
                string layer_ruler_name = pd.ToString();
                FTComponent ruler_comp = null;
                foreach (FTComponent comp in comps)
                    if (
                        comp.GraphProps.layer == 0
                        && comp.designation == "$DIV_RULER_COMP")
                    {
                        if (comp.DKI.description == layer_ruler_name)
                            return comps;
                        ruler_comp = comp;
                        // A stored ruler supplies "outer:inner" pairs per side. A side is enabled
                        // only when both numbers in its pair parse.
                        b_top = ReadRulerBorders(comp, "pd-top", ref outer_top, ref inner_top);
                        b_left = ReadRulerBorders(comp, "pd-left", ref outer_left, ref inner_left);
                        b_bottom = ReadRulerBorders(comp, "pd-bottom", ref outer_bottom, ref inner_bottom);
                        b_right = ReadRulerBorders(comp, "pd-right", ref outer_right, ref inner_right);
                        // Only the first layer-0 ruler is used, and it disables the line-based
                        // search below.
                        break;
                    }
                // $DRAWINGFRAME_BORDER = OUTER|INNER
                bool titleOuterFound = false, titleInnerFound = false;
                // Components of type _e135_ tagged "OUTER" or "INNER", in any letter case, supply
                // exact border rectangles that overwrite the ruler values. Once both are found,
                // all four sides are enabled and the scan stops.
                foreach (FTComponent title in comps)
                    if (
                        title.GraphProps.layer == 0
                        && title._f26c6_ == FTObject.ObjectType._e135_)
                    {
                        string align = title.GetAttributeValue("$DRAWINGFRAME_BORDER");
                        if (!String.IsNullOrEmpty(align))
                        {
                            RectangleD r = title.GraphProps.GetRealExtent();
                            if (align.ToUpper() == "OUTER")
                            {
                                outer_top = r.Top;
                                outer_left = r.Left;
                                outer_bottom = r.Bottom;
                                outer_right = r.Right;
                                titleOuterFound = true;
                            }
                            else if (align.ToUpper() == "INNER")
                            {
                                inner_top = r.Top;
                                inner_left = r.Left;
                                inner_bottom = r.Bottom;
                                inner_right = r.Right;
                                titleInnerFound = true;
                            }
                            if (titleOuterFound && titleInnerFound)
                            {
                                b_top = b_left = b_bottom = b_right = true;
                                break;
                            }
                        }
                    }
                List<FTComponent> comps4delete = new List<FTComponent>();
                // Border detection and margin clean-up run only when no ruler exists yet. With an
                // existing ruler, comps4delete stays empty.
                if (ruler_comp == null)
                {
                    bool b_SEtext = false;
                    // The line-based search runs unless both tagged rectangles were found. A
                    // single tagged rectangle only seeds the values that the search then refines.
                    if (!titleOuterFound || !titleInnerFound)
                    {
                        List<FTComponent> xAxisList = new List<FTComponent>();
                        List<FTComponent> yAxisList = new List<FTComponent>();
                        // Candidates are layer-0 components without _f2a4c_ that have graphic
                        // layers. Those wider than 500 widen outer_top and outer_bottom; those
                        // taller than 500 widen outer_left and outer_right.
                        foreach (FTComponent comp in comps)
                            if (
                                comp.GraphProps.layer == 0
                                && !comp._f2a4c_
                                && comp.GraphProps.Layers != null && comp.GraphProps.Layers.Length > 0)
                            {
                                RectangleD er = comp.GraphProps._f276a_();
                                if (er.Width > 500)
                                {
                                    if (er.Top < outer_top)
                                        outer_top = er.Top;
                                    if (er.Bottom > outer_bottom)
                                        outer_bottom = er.Bottom;
                                    xAxisList.Add(comp);
                                }
                                if (er.Height > 500)
                                {
                                    if (er.Left < outer_left)
                                        outer_left = er.Left;
                                    if (er.Right > outer_right)
                                        outer_right = er.Right;
                                    yAxisList.Add(comp);
                                }
                            }
                        // The inner top is the smallest edge or horizontal line lying more than 5
                        // below outer_top, and the inner bottom is the largest lying more than 5
                        // above outer_bottom. For example, with outer_top 0 and long items at tops
                        // 0 and 10, inner_top becomes 10.
                        foreach (FTComponent comp in xAxisList)
                        {
                            RectangleD er = comp.GraphProps._f276a_();
                            if (er.Top > outer_top + 5 && er.Top < inner_top)
                                inner_top = er.Top;
                            if (er.Bottom < outer_bottom - 5 && er.Bottom > inner_bottom)
                                inner_bottom = er.Bottom;
                            // Primitive lines are read only when _f2fe1_ accepts the rotation and
                            // both _f0_ and _f1_ pass _f2c54_ against 1.0. Only Line primitives
                            // whose y1 and y2 pass _f2c54_ are read.
                            if (FTCompare._f2fe1_(comp.GraphProps.rotation)
                                && FTCompare._f2c54_(comp.GraphProps._f0_, 1.0f)
                                && FTCompare._f2c54_(comp.GraphProps._f1_, 1.0f))
                            {
                                foreach (FTComponent.ComponentGraphics._c12c_ gr in comp.GraphProps.Layers)
                                {
                                    foreach (FTComponent.ComponentGraphics._c12c_._s23_ gp in gr._f28a7_)
                                        if (gp._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line
                                            && FTCompare._f2c54_(gp.y1, gp.y2))
                                        {
                                            // A primitive's Y is converted to drawing coordinates
                                            // as origin.Y + half the extent height + reference_y +
                                            // y1. For example, origin 0, height 600 and y1 -290
                                            // give Y 10.
                                            double Y = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height / 2 + gr.reference_y + gp.y1;
                                            if (Y > outer_top + 5 && Y < inner_top)
                                                inner_top = Y;
                                            if (Y < outer_bottom - 5 && Y > inner_bottom)
                                                inner_bottom = Y;
                                        }
                                }
                            }
                        }
                        // Mirrors the horizontal pass for the left and right borders, using
                        // vertical Line primitives whose x1 and x2 pass _f2c54_.
                        foreach (FTComponent comp in yAxisList)
                        {
                            RectangleD er = comp.GraphProps._f276a_();
                            if (er.Left > outer_left + 5 && er.Left < inner_left)
                                inner_left = er.Left;
                            if (er.Right < outer_right - 5 && er.Right > inner_right)
                                inner_right = er.Right;
                            if (FTCompare._f2fe1_(comp.GraphProps.rotation)
                                 && FTCompare._f2c54_(comp.GraphProps._f0_, 1.0f)
                                 && FTCompare._f2c54_(comp.GraphProps._f1_, 1.0f))
                            {
                                foreach (FTComponent.ComponentGraphics._c12c_ gr in comp.GraphProps.Layers)
                                {
                                    foreach (FTComponent.ComponentGraphics._c12c_._s23_ gp in gr._f28a7_)
                                        if (gp._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line
                                            && FTCompare._f2c54_(gp.x1, gp.x2))
                                        {
                                            // X is converted in the same way as Y above, using the
                                            // origin, half the width and reference_x.
                                            double X = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2 + gr.reference_x + gp.x1;
                                            if (X > outer_left + 5 && X < inner_left)
                                                inner_left = X;
                                            if (X < outer_right - 5 && X > inner_right)
                                                inner_right = X;
                                        }
                                }
                            }
                        }
                        // Any Text component with the text-box flag whose extent bottom exceeds
                        // inner_bottom by more than 20 sets b_SEtext, which blocks the bottom
                        // border. For example, with inner_bottom 580, a bottom of 605 gives 585 >
                        // 580.
                        try
                        {
                            //search for S/E text labels
                            foreach (FTComponent text in comps)
                                if ((text.GraphProps._f276a_().Bottom - 20) > inner_bottom
                                    && text._f26c6_ == FTObject.ObjectType.Text
                                    && text.GraphProps.text_box != null
                                    && text.GraphProps.text_box._f278e_)
                                {
                                    b_SEtext = true;
                                    break;
                                }
                        }
                        catch { }
                        // checking for empty drawing frame outline, 50 mm
                        b_top = (outer_top < inner_top) && (inner_top < 50);
                        // A side is accepted when inner lies strictly inside outer and the band is
                        // narrow. Top and left need an inner value below 50; bottom and right need
                        // an inner value above 500 and a gap below 50. For example, outer_bottom
                        // 600 and inner_bottom 580 accept the bottom unless S/E text was found.
                        b_left = (outer_left < inner_left) && (inner_left < 50);
                        b_bottom = !b_SEtext && (outer_bottom > inner_bottom) && (inner_bottom > 500) && (outer_bottom - inner_bottom < 50);
                        b_right = (outer_right > inner_right) && (inner_right > 500) && (outer_right - inner_right < 50);

                        if (b_top || b_left || b_bottom || b_right)
                        {
                            // specifying drawing frame and cutting
                            foreach (FTComponent comp in comps)
                                if (comp.GraphProps.layer == 0 && !comp._f2a4c_)
                                {
                                    // Components smaller than 50 in both directions are queued for
                                    // removal when their centre lies in an accepted band. For
                                    // example, with inner_left 20, Left 5 and Width 10 give centre
                                    // 10 ≤ 20, so the component is queued.
                                    RectangleD er = comp.GraphProps._f276a_();
                                    if (er.Width < 50 && er.Height < 50) // small components
                                    {
                                        if (b_left && (er.Left + er.Width / 2) <= inner_left)
                                            comps4delete.Add(comp);
                                        else if (b_top && (er.Top + er.Height / 2) <= inner_top)
                                            comps4delete.Add(comp);
                                        else if (b_right && (er.Left + er.Width / 2) >= inner_right)
                                            comps4delete.Add(comp);
                                        else if (b_bottom && (er.Top + er.Height / 2) >= inner_bottom)
                                            comps4delete.Add(comp);
                                    }
                                    else if (FTCompare._f2fe1_(comp.GraphProps.rotation)
                                         && FTCompare._f2c54_(comp.GraphProps._f0_, 1.0f)
                                         && FTCompare._f2c54_(comp.GraphProps._f1_, 1.0f))   // big vertical/horizontal lines
                                    {   // more complex work with scene_graphs
                                        // Larger components that pass the rotation test keep their
                                        // own place, but their short Line and Text primitives
                                        // inside an accepted band are removed from each graphic
                                        // layer.
                                        foreach (FTComponent.ComponentGraphics._c12c_ gr in comp.GraphProps.Layers)
                                            if (gr.get_prim_count > 0)
                                            {
                                                List<FTComponent.ComponentGraphics._c12c_._s23_> lines_4_del = new List<FTComponent.ComponentGraphics._c12c_._s23_>();
                                                foreach (FTComponent.ComponentGraphics._c12c_._s23_ gp in gr._f28a7_)
                                                    if (gp._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line
                                                        || gp._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text)
                                                    {
                                                        // Both endpoints are converted with the same origin,
                                                        // half-extent and reference offsets used during
                                                        // detection.
                                                        double y1 = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height / 2 + gr.reference_y + gp.y1;
                                                        double y2 = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height / 2 + gr.reference_y + gp.y2;
                                                        double x1 = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2 + gr.reference_x + gp.x1;
                                                        double x2 = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2 + gr.reference_x + gp.x2;
                                                        double xdist = Math.Abs(x2 - x1);
                                                        double ydist = Math.Abs(y2 - y1);
                                                        // Only primitives spanning less than 50 on both axes
                                                        // are candidates; the midpoint of their endpoints
                                                        // decides the band, checking left, top, right and
                                                        // bottom in that order.
                                                        if (xdist < 50 && ydist < 50)
                                                            if (b_left && (x1 + x2) / 2 <= inner_left)
                                                                lines_4_del.Add(gp);
                                                            else if (b_top && (y1 + y2) / 2 <= inner_top)
                                                                lines_4_del.Add(gp);
                                                            else if (b_right && (x1 + x2) / 2 >= inner_right)
                                                                lines_4_del.Add(gp);
                                                            else if (b_bottom && (y1 + y2) / 2 >= inner_bottom)
                                                                lines_4_del.Add(gp);
                                                    }
                                                // _f28d6_ removes the collected primitives and
                                                // _f277e_ follows, only for layers that actually
                                                // lost something.
                                                if (lines_4_del.Count > 0)
                                                {
                                                    gr._f28d6_(lines_4_del);
                                                    gr._f277e_();
                                                }
                                            }
                                    }
                                }
                        }
                    }
                }

                // Deletions and ruler creation happen only when at least one side was accepted.
                // Otherwise the list is returned unchanged.
                if (b_top || b_left || b_bottom || b_right)
                {
                    // removing old dirty components
                    foreach (FTComponent comp in comps4delete)
                        comps.Remove(comp);

                    // creating ruler pd component
                    if (ruler_comp == null)
                    {
                        // The new ruler uses the designation that SetDrawingFrameComponents leaves
                        // out of extents and that this method looks up on later calls.
                        ruler_comp = new FTComponent(FTObject.ObjectType.Component);
                        ruler_comp.designation = "$DIV_RULER_COMP";
                        comps.Add(ruler_comp);
                    }
                }
                // Creating Graph (vertical and horizontal divisions) representation
                if (b_top || b_left || b_bottom || b_right)
                {
                    // The "$DIV_RULER" graphic layer is reused when _f2763_ finds it; otherwise
                    // _f275e_ creates it.
                    FTComponent.ComponentGraphics._c12c_ ruler_graph = ruler_comp.GraphProps._f2763_("$DIV_RULER");
                    if (ruler_graph == null)
                        ruler_graph = ruler_comp.GraphProps._f275e_("$DIV_RULER");
                    ruler_comp.GraphProps.origin = new PointD(0.0, 0.0);
                    // The ruler's origin is at 0 and its extent covers the larger of the last
                    // division position and the outer border. For example, a last row at 410 and
                    // outer_bottom 420 give height 420.
                    double ext_height = Math.Max(pd._f25df_[pd._f25df_.Length - 1], outer_bottom);
                    double ext_width = Math.Max(pd._f25e1_[pd._f25e1_.Length - 1], outer_right);
                    ruler_comp.GraphProps.extent = new _s19_(ext_width, ext_height);
                    ruler_comp.GraphProps.layer = 0;
                    // choosing placement type
                    string frame_xml = ref_circ._f2125_._f25f2_;
                    // With a frame XML description, the division is rewritten into that XML and
                    // drawn by parsing it. Without one, the primitives are built directly.
                    if (!String.IsNullOrEmpty(frame_xml))
                    {
                        try
                        {
                            // The stored fragment is wrapped in a single root element so LoadXml
                            // accepts it. Setting XmlResolver to null stops external resources
                            // from being resolved while parsing.
                            string str_xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<evvivan2>\n" + frame_xml + "</evvivan2>";
                            XmlDocument xml = new XmlDocument();
                            xml.XmlResolver = null;
                            xml.LoadXml(str_xml);
                            // correcting division-specification tags
                            XmlNodeList rows_list = xml.GetElementsByTagName("page-division");
                            string rows_height = null;
                            try
                            {
                                // A missing rows or columns element or height attribute falls back
                                // to "55%".
                                rows_height = rows_list[0].SelectSingleNode("rows").Attributes["height"].Value;
                            }
                            catch
                            {
                                rows_height = "55%";
                            }
                            string cols_height = null;
                            try
                            {
                                cols_height = rows_list[0].SelectSingleNode("columns").Attributes["height"].Value;
                            }
                            catch
                            {
                                cols_height = "55%";
                            }
                            // removing old children
                            rows_list[0].RemoveAll();
                            // rows
                            rows_list[0].AppendChild(CreateDivisionElement(xml, "rows", rows_height, pd._f25e0_, pd._f25ea_, pd._f25df_));
                            // columns
                            rows_list[0].AppendChild(CreateDivisionElement(xml, "columns", cols_height, pd._f25e2_, pd._f25e9_, pd._f25e1_));
                            // size correction
                            XmlNodeList list = xml.GetElementsByTagName("drawing-size");
                            // The drawing-size values are parsed with the _f3a_ format and
                            // converted from their stated unit by FTConvert._f3000_.
                            string size_width = list[0].Attributes["width"].Value;
                            string size_height = list[0].Attributes["height"].Value;
                            string unit = list[0].Attributes["unit"].Value;
                            string landscape_s = list[0].Attributes["landscape"].Value;
                            double dSize_width = FTConvert._f3000_(double.Parse(size_width, SharedResources._f3a_), FTConvert.GetFTUnitLength(unit));
                            double dSize_height = FTConvert._f3000_(double.Parse(size_height, SharedResources._f3a_), FTConvert.GetFTUnitLength(unit));
                            // landscape - is it portrait?
                            if (landscape_s.ToUpper() == "TRUE")
                            {
                                // A "TRUE" landscape value, in any letter case, swaps width and
                                // height.
                                double dd = dSize_width;
                                dSize_width = dSize_height;
                                dSize_height = dd;
                            }
                            // correcting I-O coordinates
                            XmlNodeList margins_list = xml.GetElementsByTagName("outer-margin");
                            // The outer margins are rewritten in millimetres with left and top at
                            // 0. Right is the drawing width minus a quarter of the outer span; for
                            // example, width 420 and outer span 1600 give 20. Bottom is computed
                            // the same way from the height.
                            margins_list[0].Attributes["unit"].Value = FTConvert.GetUnitLengthStr(FTUnitLength.Unit_mm);
                            margins_list[0].Attributes["left"].Value = String.Format(SharedResources._f3a_, "{0:G}", 0);
                            margins_list[0].Attributes["top"].Value = String.Format(SharedResources._f3a_, "{0:G}", 0);
                            margins_list[0].Attributes["right"].Value = String.Format(SharedResources._f3a_, "{0:G}",
                                dSize_width - (outer_right - outer_left) / 4);
                            margins_list[0].Attributes["bottom"].Value = String.Format(SharedResources._f3a_, "{0:G}",
                                dSize_height - (outer_bottom - outer_top) / 4);
                            // skip input-output updating
                            if (pd._f1ec3_)
                            {
                                // The attribute value is "True", the default text of
                                // Boolean.ToString.
                                XmlAttribute attr = xml.CreateAttribute("skip-i-o");
                                attr.Value = true.ToString();
                                rows_list[0].Attributes.Append(attr);
                            }

                            // The edited XML goes through EncodeUnicode and UTF-8 into _c1eb_, and
                            // _f384a_ turns it into a circuit.
                            string s = xml.OuterXml;
                            _c1eb_ lbrs = new _c1eb_(ref_circ._f809_);
                            string unicoded_string = EncodeUnicode(s);
                            lbrs._f3740_(Encoding.UTF8.GetBytes(unicoded_string));
                            FTCircuit fc = lbrs._f384a_(null, null);
                            if (
                                fc != null 
                                && fc.Components != null 
                                && fc.Components.Count == 1)
                            {
                                // Only a result with exactly one component is used. Its first
                                // graphic layer's primitives go through _f28aa_ on the ruler's
                                // Layers[0], and the ruler takes its extent.
                                FTComponent fcomp = fc.Components[0];
                                ruler_comp.GraphProps.Layers[0]._f28aa_(fcomp.GraphProps.Layers[0]._f28a7_);
                                ruler_comp.GraphProps.extent = fcomp.GraphProps.extent;
                            }
                        }
                        catch { }
                    }// no division description
                    else
                    {
                        // The label size is two thirds of the top band's height when the top is
                        // accepted, otherwise of the bottom band's. For example, outer_top 0 and
                        // inner_top 15 give 10.
                        List<FTComponent.ComponentGraphics._c12c_._s23_> work_prims = new List<FTComponent.ComponentGraphics._c12c_._s23_>();
                        double ruler_div_label_width = b_top
                            ? (inner_top - outer_top) * 2.0 / 3.0
                            : (outer_bottom - inner_bottom) * 2.0 / 3.0;
                        // Positions are local to the ruler's centre, so an absolute Y becomes Y
                        // minus half the extent height. Column strips sit in the top and bottom
                        // bands, row strips in the left and right bands.
                        if (b_top)
                            AddColumnDivisions(outer_top, inner_top, ruler_div_label_width, outer_top - ruler_comp.GraphProps.extent.Height / 2, pd, ruler_comp, work_prims);
                        if (b_bottom)
                            AddColumnDivisions(inner_bottom, outer_bottom, ruler_div_label_width, inner_bottom - ruler_comp.GraphProps.extent.Height / 2, pd, ruler_comp, work_prims);
                        if (b_left)
                            AddRowDivisions(outer_left, inner_left, ruler_div_label_width, outer_left - ruler_comp.GraphProps.extent.Width / 2, pd, ruler_comp, work_prims);
                        if (b_right)
                            AddRowDivisions(inner_right, outer_right, ruler_div_label_width, inner_right - ruler_comp.GraphProps.extent.Width / 2, pd, ruler_comp, work_prims);
                        ruler_graph._f28aa_(work_prims);
                    }
                    // After _f20a1_ runs, the description is set to the division marker so an
                    // identical later call returns early. Each side's "outer:inner" pair, for
                    // example "0:15", is saved for ReadRulerBorders; sides that are not accepted
                    // lose the attribute through _f2666_.
                    ruler_comp._f20a1_();
                    // ruler description
                    ruler_comp.DKI.description = layer_ruler_name;
                    // Correct component attributes (outer/inner borders)
                    if (b_top)
                        ruler_comp.SetAttribute("pd-top", String.Format(SharedResources._f3a_, "{0}:{1}", outer_top, inner_top), null);
                    else
                        ruler_comp._f2666_("pd-top");
                    if (b_left)
                        ruler_comp.SetAttribute("pd-left", String.Format(SharedResources._f3a_, "{0}:{1}", outer_left, inner_left), null);
                    else
                        ruler_comp._f2666_("pd-left");
                    if (b_bottom)
                        ruler_comp.SetAttribute("pd-bottom", String.Format(SharedResources._f3a_, "{0}:{1}", outer_bottom, inner_bottom), null);
                    else
                        ruler_comp._f2666_("pd-bottom");
                    if (b_right)
                        ruler_comp.SetAttribute("pd-right", String.Format(SharedResources._f3a_, "{0}:{1}", outer_right, inner_right), null);
                    else
                        ruler_comp._f2666_("pd-right");
                }
            }
            catch { }
            // The result is the caller's list, with removed items gone and any new ruler appended.
            return comps;
        }
        /// <summary>
        /// Parses an "outer:inner" attribute value that must have exactly two parts. TryParse
        /// assigns its out argument even when parsing fails, so a malformed second part can leave
        /// ext2 at 0 while the method returns false.
        /// </summary>
        private static bool ReadRulerBorders(FTComponent comp, string attr_name, ref double ext1, ref double ext2)
        {
            try
            {
                string ext_string = comp.GetAttributeValue(attr_name);
                if (!String.IsNullOrEmpty(ext_string))
                {
                    string[] pd_array = ext_string.Split(new char[] { ':' });
                    if (pd_array != null && pd_array.Length == 2
                        && double.TryParse(pd_array[0], NumberStyles.Float, SharedResources._f3a_, out ext1)
                        && double.TryParse(pd_array[1], NumberStyles.Float, SharedResources._f3a_, out ext2))
                        return true;
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Adds one label per row interval, plus a horizontal separator line at the start of every
        /// interval except the first. Each line runs from x across the band's width ext2 - ext1.
        /// </summary>
        private static void AddRowDivisions(double ext1, double ext2, double fontSize, double x,
                        PageDivisionData pd, FTComponent new_comp, List<FTComponent.ComponentGraphics._c12c_._s23_> prims)
        {
            try
            {
                for (int i = 0; i < pd._f25df_.Length - 1; i++)
                {
                    // Row positions are shifted by half the ruler height into centre-based
                    // coordinates. For example, positions [0, 100, 200] with height 200 give
                    // starts -100 and 0, centres -50 and 50, and one line at 0.
                    double start = -new_comp.GraphProps.extent.Height / 2 + pd._f25df_[i];
                    double center = -new_comp.GraphProps.extent.Height / 2 + (pd._f25df_[i] + pd._f25df_[i + 1]) / 2;
                    if (i > 0)
                    {
                        DrawPrimitive work_prim = new DrawPrimitive();
                        work_prim.AddLine(
                            x,
                            start,
                            x + (ext2 - ext1),
                            start,
                            SharedResources._f2545_,
                            Color.Black,
                            LineStyle.STY_STDLINE,
                            _f2e9c_.CAP_NONE,
                            _f2e9c_.CAP_NONE);
                        prims.Add(work_prim);
                    }
                    DrawPrimitive tk_prim = new DrawPrimitive();
                    // Each label is centred in the band and in its interval, using the matching
                    // _f25e0_ description and the given font size.
                    tk_prim.AddText(
                        new PointD(x + (ext2 - ext1) / 2, center),
                        "Arial",
                        FontStyle.Regular,
                        fontSize,
                        ADJUSTMENTTYPE.ADJ_CENTER,
                        ADJUSTMENTTYPE.ADJ_CENTER,
                        0.0,
                        Color.Black,
                        Color.Transparent,
                        new string[] { pd._f25e0_[i] });
                    prims.Add(tk_prim);
                }
            }
            catch { }
        }
        /// <summary>
        /// Works like AddRowDivisions, but uses column positions _f25e1_ and labels _f25e2_, and
        /// draws vertical separators from y down by the band's height.
        /// </summary>
        private static void AddColumnDivisions(double ext1, double ext2, double fontSize, double y,
                        PageDivisionData pd, FTComponent new_comp, List<FTComponent.ComponentGraphics._c12c_._s23_> prims)
        {
            try
            {
                for (int i = 0; i < pd._f25e1_.Length - 1; i++)
                {
                    double start = -new_comp.GraphProps.extent.Width / 2 + pd._f25e1_[i];
                    double center = -new_comp.GraphProps.extent.Width / 2 + (pd._f25e1_[i] + pd._f25e1_[i + 1]) / 2;
                    if (i > 0)
                    {
                        DrawPrimitive work_prim = new DrawPrimitive();
                        work_prim.AddLine(
                            start,
                            y,
                            start,
                            y + (ext2 - ext1),
                            SharedResources._f2545_,
                            Color.Black,
                            LineStyle.STY_STDLINE,
                            _f2e9c_.CAP_NONE,
                            _f2e9c_.CAP_NONE);
                        prims.Add(work_prim);
                    }
                    DrawPrimitive tk_prim = new DrawPrimitive();
                    tk_prim.AddText(
                        new PointD(center, y + (ext2 - ext1) / 2),
                        "Arial",
                        FontStyle.Regular,
                        fontSize,
                        ADJUSTMENTTYPE.ADJ_CENTER,
                        ADJUSTMENTTYPE.ADJ_CENTER,
                        0.0,
                        Color.Black,
                        Color.Transparent,
                        new string[] { pd._f25e2_[i] });
                    prims.Add(tk_prim);
                }
            }
            catch { }
        }
        /// <summary>
        /// Measures how far a point lies from the nearest grid multiple on each axis, in units of
        /// 1/10000, and keeps an axis offset only when it beats the running minimum. snapped is set
        /// only when both axes improved in this call; a grid size of 0 or less changes nothing.
        /// </summary>
        private void SnapToGrid(PointD new_c, double gridSize, ref double ix, ref double iy,
            ref double minDx, ref double minDy, ref bool snapped)
        {
            int flags = 0;
            if (gridSize > 0)
            {
                int x = (int)(new_c.X * 10000);
                // The nearest multiple comes from Math.Round, which rounds halves to even. For
                // example, X 13 with grid 5 gives 130000 - 150000 = -20000.
                int znam_x = (int)(Math.Round(new_c.X / gridSize) * gridSize * 10000);
                double x1 = x - znam_x;
                if (Math.Abs(x1) < minDx)
                {
                    ix = x1;
                    minDx = Math.Abs(ix);
                    flags++;
                }

                int y = (int)(new_c.Y * 10000);
                int znam_y = (int)(Math.Round(new_c.Y / gridSize) * gridSize * 10000);
                double y1 = y - znam_y;
                if (Math.Abs(y1) < minDy)
                {
                    iy = y1;
                    minDy = Math.Abs(iy);
                    flags++;
                }
            }
            if (flags > 1)
                snapped = true;
        }
        /// <summary>
        /// Measures the per-axis offset from cur_c to new_c in units of 1/10000, truncating each
        /// coordinate separately. For example, X 1.25 against 1.2 gives 12500 - 12000 = 500. The
        /// update and snapped rules are the same as in SnapToGrid.
        /// </summary>
        private void SnapToPoint(PointD new_c, PointD cur_c, ref double ix, ref double iy,
            ref double minDx, ref double minDy, ref bool snapped)
        {
            int flags = 0;
            int x1 = (int)(new_c.X * 10000);
            int x2 = (int)(cur_c.X * 10000);
            double x = x1 - x2;
            if (Math.Abs(x) < minDx)
            {
                ix = x;
                minDx = Math.Abs(ix);
                flags++;
            }

            int y1 = (int)(new_c.Y * 10000);
            int y2 = (int)(cur_c.Y * 10000);
            double y = y1 - y2;
            if (Math.Abs(y) < minDy)
            {
                iy = y;
                minDy = Math.Abs(iy);
                flags++;
            }
            if (flags > 1)
                snapped = true;
        }
    }
}
