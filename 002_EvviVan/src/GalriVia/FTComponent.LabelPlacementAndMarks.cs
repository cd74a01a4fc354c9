/*
 * Adds model-name tests, label placement, dialog markup and mark-label extraction to FTComponent.
 * The boolean properties classify the component by prefixes or substrings of _f2633_.MoName, and
 * the mark-label methods use them to return an empty array for components of other kinds. Label
 * points are computed in one of two ways: from the component's real extent, with a loop that
 * pushes the point away from the neighbour component and attribute text objects, or from a lazily
 * loaded domain knowledge base whose answer is shifted by alignment offsets. Whenever the
 * knowledge-base path fails, it falls back to the default point centred below the component. The
 * dialog-controls builder is static and recursive: it walks groups down to parameters and filters
 * parameters by validation level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Text;
using System.Xml.Schema;
using static GalriVia.FTCircuit;

namespace GalriVia
{
    public partial class FTComponent:FTObject,IEnumerable
    {
        /// <summary>
        /// The getter returns the stored _f2a3a_. The setter stores the value first, then writes
        /// "location" into _f2633_ through _f2633_._f2a24_: 0 when the new value is null and 1
        /// otherwise. This write happens only for switch or output-Q model names.
        /// </summary>
        public FTComponent _f2a3b_
        {
            get
            {
                return _f2a3a_;
            }
            set
            {
                _f2a3a_ = value;
                // Any exception from the "location" update is swallowed, so the assignment to
                // _f2a3a_ always takes effect even if _f2633_ rejects the write.
                try
                {
                    if (_f2633_ != null && _f2633_.MoName != null)
                        if(_f2633_.MoName.Contains("Digital.Logo.Switch") || _f2633_.MoName.Contains("Digital.Logo.OutputQ"))
                            _f2633_._f2a24_("location", value == null ? 0 : 1);
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns true when the model name starts with any of the four domain prefixes and false
        /// when MoName is null. _f2633_ itself is dereferenced, so it must be non-null.
        /// </summary>
        public bool _f2a3c_
        {
            get
            {
                if(_f2633_.MoName!=null)
                    return _f2633_.MoName.StartsWith("Pneu") || _f2633_.MoName.StartsWith("Hyd") || _f2633_.MoName.StartsWith("ET") || _f2633_.MoName.StartsWith("Digital");
                return false;
            }
        }

        /// <summary>
        /// Substring test rather than prefix test, so the marker can appear anywhere in the model
        /// name.
        /// </summary>
        public bool _f2a3d_
        {
            get
            {
                if (_f2633_.MoName != null)
                    return _f2633_.MoName.Contains("FluidicMuscle");
                return false;
            }
        }

        public bool _f2a3e_
        {
            get
            {
                if (_f2633_.MoName != null)
                    return _f2633_.MoName.Contains("SemiRotaryMotor");
                return false;
            }
        }

        /// <summary>
        /// True for either of the two substring kinds above. _f29ee_ and _f29ef_ each check only
        /// one of them.
        /// </summary>
        public bool _f2a3f_
        {
            get
            {
                return _f2a3e_ || _f2a3d_;
            }
        }

        /// <summary>
        /// Prefix test covering both the configured-cylinder and the plain-cylinder model names of
        /// the pneumatic library.
        /// </summary>
        public bool _f2a40_
        {
            get
            {
                if (_f2633_.MoName != null)
                    return _f2633_.MoName.StartsWith("Pneu.Actuator.CYL_CONF") || _f2633_.MoName.StartsWith("Pneu.Actuator.Cylinder");
                return false;
            }
        }

        /// <summary>
        /// Widens _f2a40_ so that multi-position cylinders also count.
        /// </summary>
        public bool _f2a41_
        {
            get
            {
                if (_f2a40_)
                    return true;

                if (_f2633_.MoName != null)
                    return _f2633_.MoName.StartsWith("Pneu.Actuator.MultiPositionCylinder");

                return false;
            }
        }

        public bool _f2a42_
        {
            get
            {
                if (_f2633_.MoName != null)
                    return _f2633_.MoName.StartsWith("Pneu.Actuator.MultiPositionCylinder");

                return false;
            }
        }

        public bool _f2a43_
        {
            get
            {
                if (_f2633_.MoName != null)
                    return _f2633_.MoName.StartsWith("Hyd.Actuator.CYL_CONF") || _f2633_.MoName.StartsWith("Hyd.Actuator.Cylinder");
                return false;
            }
        }

        /// <summary>
        /// Hydraulic cylinders by prefix, plus two loading units matched by exact name, so suffixed
        /// variants of those names do not match.
        /// </summary>
        public bool _f2a44_
        {
            get
            {
                if (_f2a43_)
                    return true;

                if (_f2633_.MoName != null)
                    return _f2633_.MoName == "Hyd.Actuator.LoadingUnit_1" || _f2633_.MoName == "Hyd.Actuator.LoadingUnit_2";

                return false;
            }
        }

        public bool _f2a45_
        {
            get
            {
                if (_f2633_.MoName != null)
                    return _f2633_.MoName.StartsWith("Pneu.DirectionalValve");
                return false;
            }
        }

        public bool _f2a46_
        {
            get
            {
                if (_f2633_.MoName != null)
                    return _f2633_.MoName.StartsWith("Hyd.DirectionalValve");
                return false;
            }
        }

        /// <summary>
        /// _f29e7_ uses this test to decide whether to read labels from the model at all.
        /// </summary>
        public bool _f2a47_
        {
            get
            {
                if (_f2633_.MoName != null)
                    return _f2633_.MoName.StartsWith("Mech.FS3.DistanceRule");
                return false;
            }
        }

		/// <summary>
		/// Copies catalogue data from dbs into DKI attributes, each paired with its display text
		/// from SharedResources._f25b8_ in the requested language. Some attributes are written only
		/// when their source holds data; the ones from type onward are written unconditionally,
		/// even when empty. Finally, each extra name/value pair in dbs._f14cd_ becomes a component
		/// attribute.
		/// </summary>
		public void _f2665_(_c1eb_._c1f1_ dbs, string lang, bool with_price)
        {
            DKI._f1344_ = dbs._f2aab_;
            DKI.part_nr = dbs.partno;

            DKI.SetAttribute(FTConst._f2f74_, SharedResources._f25b8_(FTConst._f2f74_, lang), dbs.partno, "");

            // Written only when the list holds exactly one entry. With zero entries or several, no
            // attribute is set.
            if (dbs._fbf9_ != null && dbs._fbf9_.Count == 1)
                DKI.SetAttribute(FTConst._f2f75_, SharedResources._f25b8_(FTConst._f2f75_, lang), dbs._fbf9_[0].ToString(), "");

            if (dbs.sym != null && dbs.sym.Length > 0)
                DKI.SetAttribute(FTConst._f2f73_, SharedResources._f25b8_(FTConst._f2f73_, lang), dbs.sym, "");

            // The item count is shown only when dbs._f14c4_ is false.
            if (dbs._f14c4_ == false)
                DKI.SetAttribute("~DKIAmountOfItems", SharedResources._f25b8_("~DKIAmountOfItems", lang), dbs.count.ToString(), "");

            if (dbs._f942_ != null && dbs._f942_.Length > 0)
                DKI.SetAttribute(FTConst._f2f7e_, SharedResources._f25b8_(FTConst._f2f7e_, lang), dbs._f942_, "");

            // _c1a8_.Price receives the raw price value and the translated "on request" text,
            // which it can use in place of a number.
            if (with_price)
                DKI.SetAttribute(FTConst._f2f96_, SharedResources._f25b8_(FTConst._f2f96_, lang), _c1a8_.Price(dbs._f37fd_, SharedResources._f25b8_("~DKIOnRequest", lang)), "");

            DKI.SetAttribute(FTConst._f2f76_, SharedResources._f25b8_(FTConst._f2f76_, lang), dbs.type, "");

            DKI.SetAttribute(FTConst._f2f7a_, SharedResources._f25b8_(FTConst._f2f7a_, lang), dbs._f380b_, "");

            DKI.SetAttribute(FTConst._f2f7b_, SharedResources._f25b8_(FTConst._f2f7b_, lang), dbs._f14c9_, "");

            DKI.SetAttribute(FTConst._f2f7c_, SharedResources._f25b8_(FTConst._f2f7c_, lang), dbs._f14ca_, "");

            DKI.SetAttribute(FTConst._f2f7d_, SharedResources._f25b8_(FTConst._f2f7d_, lang), dbs._f14cc_, "");

            if (dbs._ffd6_ != null && dbs._ffd6_.Length > 0)
                DKI.SetAttribute(FTConst._f2f80_, SharedResources._f25b8_(FTConst._f2f80_, lang), dbs._ffd6_, "");

            // DKI._f1344_ was copied from dbs._f2aab_ at the top. When it is null, a fixed value
            // is written to FTConst._f2f71_ on the component itself rather than on DKI.
            if (DKI._f1344_ == null)
                SetAttribute(FTConst._f2f71_, "Zallevia", "");

            // Each entry must be an array with at least two strings: index 0 is the attribute name
            // and index 1 its value. Null or shorter entries are skipped, as are names that
            // FTConst._f2f8a_ accepts. The fourth SetAttribute argument is false only for the
            // FTConst._f2f71_ name.
            if (dbs._f14cd_ != null && dbs._f14cd_.Count > 0)
            {
                foreach (string[] s in dbs._f14cd_)
                {
                    if (s != null && s.Length > 1)
                    {
                        if (FTConst._f2f8a_(s[0]))
                            continue;

                        SetAttribute(s[0], s[1], "", s[0] != FTConst._f2f71_);
                    }
                }
            }
        }

        /// <summary>
        /// Calls _f277e_ on every graphic layer and on the text box when present, then zeroes
        /// _e13b_._f20d5_ if that object exists.
        /// </summary>
        public void _f20a1_()
        {
            foreach (ComponentGraphics._c12c_ lay in GraphProps.Layers)
                lay._f277e_();

            if (GraphProps.text_box != null)
                GraphProps.text_box._f277e_();

            if (GraphProps._e13b_ != null)
                GraphProps._e13b_._f20d5_ = 0;
        }

        /// <summary>
        /// Default label point: horizontal centre, bottom edge, 10 units below, searching downward.
        /// For an extent X=100, Y=50, W=40, H=60 the start point is (120, 120).
        /// </summary>
        public PointD _f2689_()
        {
            return this._f2689_(0.5, 1, 0, 10, 0, 1);
        }

        /// <summary>
        /// Votes on whether flagged connectors (_f2b24_ true) sit near the top or the bottom of a
        /// band. A centre Y below top+10 adds 1, a centre Y above bottom-10 subtracts 1, and
        /// anything between adds nothing. Example with top 0 and bottom 100: centres at 5, 50 and
        /// 95 give 1+0-1 = 0. Children in _f2a35_ are counted recursively against the same band.
        /// </summary>
        private int _f29df_(double top,double bottom)
        {
            int counter = 0;

            foreach(FTConnector c in this)
            {
                if(c._f2b24_)
                {
                    PointD origin = c.Center;

                    double py=origin.Y;

                    if (py < (top + 10))
                        counter++;
                    else if (py > (bottom - 10))
                        counter--;
                }
            }

            if(_f2a35_!=null)
            {
                foreach(FTComponent c in _f2a35_)
                {
                    counter += c._f29df_(top,bottom);
                }
            }
            
            return counter;

        }

        /// <summary>
        /// Measures the band on the parent's rectangle, not on this component's own rectangle. If
        /// more flagged connectors lie near the bottom than the top, the label goes above (N) so it
        /// stays clear of them; otherwise it goes to the default point below. Exceptions fall
        /// through to that default.
        /// </summary>
        public PointD _f29e1_()
        {
            try
            {

                FTComponent c_parent = _f2a52_();

                RectangleD size = c_parent.GraphProps._f2767_();


                int cr = _f29df_(size.Top, size.Bottom);

                if (cr < 0)
                    return _f2689_(_f2e12_.N);
            }
            catch
            {
            }

			return _f2689_();
        }

        /// <summary>
        /// Maps a compass position to anchor factors, offsets and search directions. For NE, the
        /// start is the right edge plus 15 at the top edge, searching right. Any position other
        /// than NW, SW, NE, SE or N falls through to the left edge at mid-height, searching left.
        /// </summary>
        public PointD _f2689_(_f2e12_ pos)
        {
            if (pos == _f2e12_.NW)
                return this._f2689_(0, 0, -15, 0, -1, 0);

            if (pos == _f2e12_.SW)
                return this._f2689_(0, 1, -15, 0, -1, 0);

            if (pos == _f2e12_.NE)
                return this._f2689_(1, 0, 15, 0, 1, 0);

            if (pos == _f2e12_.SE)
                return this._f2689_(1, 1, 15, 0, 1, 0);

            if (pos == _f2e12_.N)
                return this._f2689_(0.5, 0, 0, -10, 0, -1);
            

            return this._f2689_(0, 0.5, -15, 0, -1, 0);
        }

        /// <summary>
        /// Finds a free point for a label near this component. It starts from a fraction of the
        /// real extent plus an offset, then repeatedly tests a 100×20 label rectangle against
        /// obstacles. Every hit moves the point past that obstacle in the search direction and
        /// forces another pass. The loop stops when a pass finds no hit or the try limit runs out;
        /// in the latter case the last point is returned even if it still overlaps.
        /// </summary>
        public PointD _f2689_(double x_factor, double y_factor, double x_offset, double y_offset, int x_dir, int y_dir)
        {
            RectangleD extent = GraphProps.GetRealExtent();

            double x = extent.X + extent.Width * x_factor + x_offset;
            double y = extent.Y + extent.Height * y_factor + y_offset;

            // placed starts false so that at least one pass runs.
            bool placed = false;
            long tries = 0;

            // The post-increment lets tries take the values 0 through 100 inside the loop, so at
            // most 101 passes run.
            while (!placed && tries++ <= 100)
            {
                placed = true;

                // The rectangle's left edge is shifted so that x_factor 0 puts the label left of
                // x, 1 puts it right of x and 0.5 centres it. With x=120 and factor 0.5, the
                // rectangle spans 70 to 170.
                RectangleD label = new RectangleD(x - 100 * (1 - x_factor), y, 100, 20);

                // When searching upward, the rectangle is moved up by label.Width, which is 100.
                if (y_dir < 0)
                    label.Offset(0, -label.Width);

                if (_f2645_ != null)
                {
                    RectangleD neighbour = _f2645_.GraphProps.GetRealExtent();

                    if (neighbour.IntersectsWith(label))
                    {
                        // Example with x_dir>0: a neighbour at X=200 with W=50 and an offset of 15
                        // gives x=265, just past its right edge. With x_dir<0 the point moves to
                        // the neighbour's left edge plus the (negative) offset. A direction of 0
                        // leaves that coordinate unchanged.
                        if (x_dir > 0)
                            x = neighbour.X + neighbour.Width + x_offset;
                        else if (x_dir < 0)
                            x = neighbour.X + x_offset;

                        if (y_dir > 0)
                            y = neighbour.Y + neighbour.Height + y_offset;
                        else if (y_dir < 0)
                            y = neighbour.Y + y_offset;

                        placed = false;
                    }
                }

                // Every attribute with a graphic object counts as an obstacle. All of them are
                // checked in the same pass, so a later hit overrides the coordinates set by an
                // earlier one.
                foreach (ComponentAttribute attribute in _f2a76_)
                {
                    if (attribute._f2a30_ == null)
                        continue;

                    RectangleD attr_extent = attribute._f2a30_.GraphProps.GetRealExtent();

                    if (attr_extent.IntersectsWith(label))
                    {
                        if (x_dir > 0)
                            x = attr_extent.X + attr_extent.Width + x_offset;
                        else if (x_dir < 0)
                            x = attr_extent.X + x_offset;

                        if (y_dir > 0)
                            y = attr_extent.Y + attr_extent.Height + y_offset;
                        else if (y_dir < 0)
                            y = attr_extent.Y + y_offset;

                        placed = false;
                    }
                }
            }

            return new PointD(x, y);
        }

		/// <summary>
		/// Instance form: passes this component's _f2633_, its designation and _f266a_ as the
		/// lookup the "show" column uses.
		/// </summary>
		public string _f2680_(_c166_._c167_ model, int validation_level, bool failure_model)
        {
            return FTComponent._f2680_(model, _f2633_,designation, new GetAttributeDisplayObjectDelegate(_f266a_), validation_level, failure_model);
        }

        /// <summary>
        /// Builds the complete dialog-controls markup. Entry requires model._f2d30_ to be
        /// non-empty, even when failure_model then selects the _f2d31_ items instead. Returns null
        /// when there is nothing to show, when the body is empty, or on any exception.
        /// </summary>
        internal static string _f2680_(_c166_._c167_ model,_c132_ models, string designation, GetAttributeDisplayObjectDelegate get_display_object, int validation_level, bool failure_model)
        {
            try
            {
                if (model._f2d30_.Length > 0)
                {
                    string par_gen = _f2680_(models, designation, get_display_object, failure_model ? model._f2d31_ : model._f2d30_, validation_level, failure_model);

                    if (!string.IsNullOrEmpty(par_gen))
                    {
                        // The header element carries the translated column titles that the dialog
                        // displays above the parameter rows.
                        string header = "<header description-text=\"" + SharedResources.TransProg("~ColumnHeaderParameterDesignation") + "\" value-text=\"" + SharedResources.TransProg("~ColumnHeaderValue") + "\" " + "min-max-text=\"" + SharedResources.TransProg("~ColumnHeaderRange") + "\" unit-text=\"" + SharedResources.TransProg("~ColumnHeaderUnit") + "\" show-text=\"" + SharedResources.TransProg("~DoDisplay") + "\" var-name-text=\"" + SharedResources.TransProg("~ColumnHeaderVariable") + "\" alias-text=\"" + SharedResources.TransProg("~ColumnHeaderVariableAlias")+"\" button-text = \""+ SharedResources.TransProg("~ButtonVariable") + "\"/>" + "\n";

                        return "<dialog-controls>" + "\n" + header + par_gen + "</dialog-controls>";
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Recursive body builder. Groups become group elements that wrap the output of their own
        /// parameter lists. Parameter items are looked up in models.Parameter by their "ident"
        /// attribute, and their template attribute values are replaced with live data. Returns an
        /// empty string when DlgItems is non-null but nothing qualifies, and null when DlgItems is
        /// null or something throws.
        /// </summary>
        internal static string  _f2680_(_c132_ models, string designation, GetAttributeDisplayObjectDelegate get_display_object, _c166_._c167_._c16a_[] DlgItems, int validation_level, bool failure_model)
        {
            try
            {
                System.Text.StringBuilder str_all = new System.Text.StringBuilder();

                if (DlgItems != null)
                {
                    foreach (_c166_._c167_._c16a_ item in DlgItems)
                    {
                        // The group element is built in a separate buffer so that it can be
                        // dropped when the group has no children to show.
                        if (item is _c166_._c167_._c16c_)
                        {
                            System.Text.StringBuilder str_attribs = new System.Text.StringBuilder();

                            str_attribs.Append("<group");

                            if (item.attribs!=null)
                            {
                                str_attribs.Append(" ");

                                foreach (string attrib_name in item.attribs.Keys)
                                {
                                    // Only the description attribute is translated; the other
                                    // group attributes are copied as they stand.
                                    if(attrib_name == "description")
                                        str_attribs.Append(attrib_name + "=\"" + SharedResources.TransProg(item.attribs[attrib_name], true) + "\" ");
                                    else
                                        str_attribs.Append(attrib_name + "=\"" + item.attribs[attrib_name] + "\" ");
                                }
                            }

                            str_attribs.Append(">" + "\n");

                            string str_children = _f2680_(models, designation, get_display_object, ((_c166_._c167_._c16c_)item).parameter.ToArray(), validation_level, failure_model);

                            // A group whose parameters were all filtered out produces nothing at
                            // all, not even an empty element.
                            if (!string.IsNullOrEmpty(str_children))
                            {
                                str_attribs.Append(str_children);

                                str_attribs.Append("</group>" + "\n");

                                str_all.Append(str_attribs);
                            }
                        }

                        if (item is _c166_._c167_._c16b_)
                        {
                            _c166_._c167_._c194_ p_t = null;

                            if (models.Parameter != null && models.Parameter.ContainsKey(item.attribs["ident"]))
                                p_t = models.Parameter[item.attribs["ident"]];

                            // A parameter is shown only when its level _f8d2_ lies between 1 and
                            // validation_level inclusive. With validation_level 2, levels 1 and 2
                            // appear while 0 and 3 are left out. A parameter missing from models
                            // is also left out.
                            if (p_t != null && p_t._f8d2_ >= 1 && p_t._f8d2_ <= validation_level)
                            {
                                str_all.Append("<parameter");

                                if (item.attribs != null)
                                {
                                    str_all.Append(" ");

                                    foreach (string attrib_name in item.attribs.Keys)
                                    {
                                        string str_attrib = item.attribs[attrib_name];

                                        if (p_t != null)
                                        {
                                            // The unit-range attribute becomes the comma-joined
                                            // unit list. The flag passed to GetUnitStrings is
                                            // whether the parameter's _f4f5_ unit string is "g/s".
                                            if (attrib_name == "unit-range")
                                            {
                                                if (p_t.unit.GetUnitStrings() != null)
                                                    str_attrib = string.Join(",", p_t.unit.GetUnitStrings(p_t._f4f5_.GetUnitString() == "g/s"));
                                            }
                                            else if (attrib_name == "value" && p_t._f2d7d_ != _c166_._c167_._c194_._f2d7c_.Output)
                                            {
                                                // For _c19a_ parameters, the CheckBox layout keeps
                                                // the raw _f2def_ text. Other layouts get "1" when
                                                // that text is "true" in any letter case and "0"
                                                // otherwise, so "True" becomes "1" and "no" becomes
                                                // "0".
                                                if (p_t is _c166_._c167_._c19a_)
                                                {
                                                    if (item.attribs.ContainsKey("layout-style") && item.attribs["layout-style"] == "CheckBox")
                                                        str_attrib = p_t._f2def_();
                                                    else
                                                        str_attrib = p_t._f2def_().ToLower() == "true" ? "1" : "0";
                                                }
                                                else
                                                {
                                                    str_attrib = p_t._f2def_();
                                                }
                                            }
                                            else if (attrib_name == "unit")
                                            {
                                                if (p_t.unit.GetUnitString() != null)
                                                    str_attrib = p_t.unit.GetUnitString();
                                            }
                                            else if (attrib_name == "min-max")
                                            {
                                                // The range text, passing 3 as the formatting
                                                // argument, is used only when min is strictly below
                                                // max. Equal bounds keep the template text.
                                                if (p_t.GetMinValue(null) < p_t.GetMaxValue(null))
                                                    str_attrib = p_t.GetMinMaxString(p_t.unit.GetUnitString(), 3);
                                            }
                                            else if (attrib_name == "description")
                                            {
                                                if (p_t.display_name != null)
                                                    str_attrib = SharedResources.TransProg(p_t.display_name, true);
                                            }
                                            else if (attrib_name == "button")
                                            {
                                                // The button caption is filled in only when a
                                                // designation exists and _f2d7e_ is set. "..." is
                                                // appended to it.
                                                if (designation != null)
                                                    if (p_t._f2d7e_ != null)
                                                        str_attrib = (p_t._f2d7e_) + "...";
                                            }
                                            else if (attrib_name == "value-names")
                                            {
                                                // Value names are split on commas with empty entries
                                                // dropped, then each name is translated and the
                                                // names are rejoined. "a,,b" becomes the
                                                // translations of a and b separated by one comma.
                                                if (str_attrib != null)
                                                {
                                                    string[] names = str_attrib.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                    str_attrib = "";

                                                    foreach (string n in names)
                                                        str_attrib += SharedResources.TransProg(n, true) + ",";

                                                    str_attrib = str_attrib.TrimEnd(new char[] { ',' });
                                                }
                                            }
                                            else if (attrib_name == "show")
                                                str_attrib = get_display_object.Invoke(FTConst._f2f67_ + p_t.name) != null ? "true" : "false";
                                        }

                                        // Attribute names not handled above are written with their
                                        // template value unchanged.
                                        str_all.Append(attrib_name + "=\"" + str_attrib + "\" ");
                                    }
                                }

                                str_all.Append("/>" + "\n");
                            }
                        }
                    }

                    return str_all.ToString();
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Places a label using the domain knowledge base. It describes this component to the base
        /// (domain, size, ID, symbol name and, when con is given, its connectors) and asks for
        /// candidate positions. It picks the first candidate or the one matching con, then converts
        /// the candidate's alignment into h_align, v_align and pixel shifts from GraphProps.origin.
        /// Any exception, empty answer or NaN coordinate returns the default point below the
        /// component, with both alignments left at Center.
        /// </summary>
        public PointD _f2689_(_c166_ library,FTConnector con,out ComponentGraphics._f273a_ h_align,out ComponentGraphics._f273b_ v_align,ref double rotation, ref string text_anchor, bool consider_exceptions, double tolerance)
        {
            h_align = ComponentGraphics._f273a_.Center;
            v_align = ComponentGraphics._f273b_.Center;

            try
            {
                // The knowledge base is held in a static field. It is loaded from domain-kb.xml on
                // the first call and shared by every component afterwards.
                if (FTComponent._f29e3_ == null)
                    _f29e3_ = new FTDomainTools._c209_(SharedResources._f25a2_(Path.Combine(SharedResources._f2598_, "domain-kb.xml")));

                FTDomainTools._c209_.FTComponent c = new FTDomainTools._c209_.FTComponent();

                // The domain starts as E only when _f2a86_ exists, _f2a86_._f2a7f_ is true and its
                // designating system is Electric; otherwise it starts as P.
                c.domain = _f2a86_ != null && _f2a86_._f2a7f_ && _f2a86_.designating_system == DesignatingSystem.Electric ? FTDomainTools._c209_._f3a6a_.E : FTDomainTools._c209_._f3a6a_.P;

                // When _f2a86_._f2a7f_ is false, the model-name prefix decides the domain: ET.
                // gives E, Hyd. gives H and Pneu. gives P. Other prefixes keep the initial value.
                // Two values from the library model for this name are also passed along.
                if (_f2633_ != null && _f2633_.MoName != null && !_f2a86_._f2a7f_)
                {
                    if (_f2633_.MoName.StartsWith("ET."))
                        c.domain = FTDomainTools._c209_._f3a6a_.E;
                    else if (_f2633_.MoName.StartsWith("Hyd."))
                        c.domain = FTDomainTools._c209_._f3a6a_.H;

                    if (_f2633_.MoName.StartsWith("Pneu."))
                        c.domain = FTDomainTools._c209_._f3a6a_.P;

                    if (library != null)
                    {
                        _c166_._c167_ m = library._f2e07_(_f2633_.MoName);

                        if (m != null)
                        {
                            c._f3a6e_ = m._f2ae6_;
                            c._f3a6f_ = m._f2d20_;
                        }
                    }
                }

                c.width = GraphProps.extent.Width;
                c.height = GraphProps.extent.Height;
                c.ID = ID;
                c._f3a6d_ = DKI.sym_name;

                // Connectors are sent only when a target connector is given. Otherwise the base
                // sees the component without connectors.
                if (con != null)
                {
                    List<FTDomainTools._c209_.FTConnector> tcon = new List<FTDomainTools._c209_.FTConnector>();

                    foreach (ComponentGraphics._c12c_ l in GraphProps.Layers)
                    {
                        if (l._f2884_ != null)
                        {
                            foreach (FTConnector f in l._f2884_)
                            {
                                // Connectors whose _f2b19_ is set and reports _f2b01_ are left out
                                // of the description.
                                if (f._f2b19_ == null || !f._f2b19_._f2b01_)
                                {
                                    FTDomainTools._c209_.FTConnector m = new FTDomainTools._c209_.FTConnector();

                                    m.ID = f.ID;

                                    // Both _e1d4_ and _e1d7_ connectors map to the same domain
                                    // value _e1dc_. Any connector kind not listed here is sent as
                                    // P.
                                    if (f._f1d68_ == _c297_.Electric)
                                        m.domain = FTDomainTools._c209_._f3a6a_.E;
                                    else if (f._f1d68_ == _c297_._e1d4_)
                                        m.domain = FTDomainTools._c209_._f3a6a_._e1dc_;
                                    else if (f._f1d68_ == _c297_._e1d7_)
                                        m.domain = FTDomainTools._c209_._f3a6a_._e1dc_;
                                    else if (f._f1d68_ == _c297_.Hydraulic)
                                        m.domain = FTDomainTools._c209_._f3a6a_.H;
                                    else
                                        m.domain = FTDomainTools._c209_._f3a6a_.P;


                                    // Connector coordinates are shifted by half the component size
                                    // plus the layer reference. A connector at X=-10 on a
                                    // component 40 wide with reference_x 0 is sent with x=10.
                                    m.x = f.GraphProps._f2b0c_.X + c.width / 2 + l.reference_x;
                                    m.y = f.GraphProps._f2b0c_.Y + c.height / 2 + l.reference_y;

                                    // An explicit gate mapping on the connector wins. Otherwise,
                                    // only P and H connectors get a mapping, derived from the
                                    // upper-cased layer name; unmatched names leave MoGateMapping
                                    // unset.
                                    if (!string.IsNullOrEmpty(f._f2b21_))
                                        m.MoGateMapping = f._f2b21_;
                                    else
                                    {
                                        if (m.domain == FTDomainTools._c209_._f3a6a_.P)
                                        {
                                            if (l.name.ToUpper() == "EXTSUPL")
                                                m.MoGateMapping = "SEL";
                                            else if (l.name.ToUpper() == "EXTSUPR")
                                                m.MoGateMapping = "SER";
                                            else if (l.name.ToUpper() == "APNEUL")
                                                m.MoGateMapping = "PL";
                                            else if (l.name.ToUpper() == "APNEUR")
                                                m.MoGateMapping = "PR";
                                            else if (l.name.ToUpper() == "APNEUEML")
                                                m.MoGateMapping = "PL";
                                            else if (l.name.ToUpper() == "APNEUEMR")
                                                m.MoGateMapping = "PR";
                                        }
                                        else if (m.domain == FTDomainTools._c209_._f3a6a_.H)
                                        {
                                            if (l.name.ToUpper() == "EXTSUPL")
                                                m.MoGateMapping = "SEL";
                                            else if (l.name.ToUpper() == "EXTSUPR")
                                                m.MoGateMapping = "SER";
                                            else if (l.name.ToUpper() == "AHYDL")
                                                m.MoGateMapping = "HL";
                                            else if (l.name.ToUpper() == "AHYDR")
                                                m.MoGateMapping = "HR";
                                            else if (l.name.ToUpper() == "AHYDEML")
                                                m.MoGateMapping = "HL";
                                            else if (l.name.ToUpper() == "AHYDEMR")
                                                m.MoGateMapping = "HR";
                                        }
                                    }

                                    tcon.Add(m);
                                }
                            }
                        }
                    }

                    c.connectors = tcon.ToArray();
                }

                FTDomainTools._c209_._c20a_[] pos = _f29e3_._f3a70_(c,tolerance,consider_exceptions);

                if (pos != null && pos.Length > 0)
                {
                    FTDomainTools._c209_._c20a_ howTargetAt = pos[0];

                    // For electric components, a first candidate with positive x and alignment
                    // exactly CenterV|Left is mirrored to the right side. With width 40 and x=45,
                    // it becomes x=-5 with CenterV|Right.
                    if (c.domain == FTDomainTools._c209_._f3a6a_.E && pos[0].x > 0 && pos[0].alignment == (FTDomainTools._c209_.Alignment.CenterV | FTDomainTools._c209_.Alignment.Left))
                    {
                        pos[0].x = -pos[0].x + c.width;
                        pos[0].alignment = FTDomainTools._c209_.Alignment.CenterV | FTDomainTools._c209_.Alignment.Right;
                    }

                    // A candidate is matched to con's ID only when there are several; with a
                    // single candidate, that candidate is used.
                    if (con != null && pos.Length > 1)
                    {
                        foreach (FTDomainTools._c209_._c20a_ p in pos)
                        {
                            if (p.ID == con.ID)
                            {
                                howTargetAt = p;
                                break;
                            }
                        }
                    }

                    // Double.Equals treats NaN as equal to NaN, so this rejects any candidate with
                    // a NaN coordinate.
                    if (!howTargetAt.x.Equals(double.NaN) && !howTargetAt.y.Equals(double.NaN))
                    {
                        double new_x = GraphProps.origin.X;
                        double new_y = GraphProps.origin.Y;

                        // Left and Top alignments add no shift. Right shifts 12 left and a
                        // horizontal centre shifts 6 left; Bottom shifts 10 up and a vertical
                        // centre shifts 5 up. Example: origin (100,200) with a Right|Bottom
                        // candidate at (30,20) gives (118,210).
                        if ((howTargetAt.alignment & FTDomainTools._c209_.Alignment.Left) == FTDomainTools._c209_.Alignment.Left)
                            h_align = ComponentGraphics._f273a_.Left;
                        else if ((howTargetAt.alignment & FTDomainTools._c209_.Alignment.Right) == FTDomainTools._c209_.Alignment.Right)
                        {
                            new_x -= 12;
                            h_align = ComponentGraphics._f273a_.Right;
                        }
                        else
                        {
                            new_x -= 6;
                            h_align = ComponentGraphics._f273a_.Center;
                        }

                        if ((howTargetAt.alignment & FTDomainTools._c209_.Alignment.Top) == FTDomainTools._c209_.Alignment.Top)
                            v_align = ComponentGraphics._f273b_.Top;
                        else if ((howTargetAt.alignment & FTDomainTools._c209_.Alignment.Bottom) == FTDomainTools._c209_.Alignment.Bottom)
                        {
                            new_y -= 10;
                            v_align = ComponentGraphics._f273b_.Bottom;
                        }
                        else
                        {
                            new_y -= 5;
                            v_align = ComponentGraphics._f273b_.Center;
                        }

                        // text_anchor is overwritten only when the candidate supplies one;
                        // otherwise the caller's value stays.
                        if (!String.IsNullOrEmpty(howTargetAt._f3a6c_))
                            text_anchor = howTargetAt._f3a6c_;

                        return new PointD(new_x + howTargetAt.x, new_y + howTargetAt.y);
                    }
                }
            }
            catch
            {
            }

            return this._f2689_();
        }

        /// <summary>
        /// Depth-first search for the text-box object that serves as the target or the reference.
        /// This component matches when its text box has _f278e_ set and the first entry of _f2783_
        /// names the wanted role: "Target" or the two FTConst suffixes for the target, "Reference"
        /// for the reference. Children are searched next, in order, and the first hit wins.
        /// </summary>
        private FTComponent _f29e4_(bool get_target)
        {
            if (GraphProps.text_box!=null && GraphProps.text_box._f278e_ && (GraphProps.text_box._f2783_!=null && GraphProps.text_box._f2783_.Length>0))
            {
                if (get_target)
                {
                    if (GraphProps.text_box._f2783_[0] == "Target" || GraphProps.text_box._f2783_[0].EndsWith(FTConst._f2fa0_) || GraphProps.text_box._f2783_[0].EndsWith(FTConst._f2fa2_))
                        return this;
                }
                else
                {
                    if (GraphProps.text_box._f2783_[0] == "Reference")
                        return this;
                }
            }

            if (_f2a35_ != null && _f2a35_.Count > 0)
            {
                foreach (FTComponent c in _f2a35_)
                {
                    FTComponent c_out = c._f29e4_(get_target);

                    if (c_out != null)
                        return c_out;
                }

                // Fallback for cross-reference objects with exactly three children: index 1 is
                // taken as the reference and index 2 as the target, but only when both have text
                // boxes.
                if (is_cross_reference_object && _f2a35_.Count == 3)
                {
                    FTComponent f_reference = _f2a35_[1];
                    FTComponent f_target = _f2a35_[2];

                    if (f_reference.GraphProps.text_box != null && f_target.GraphProps.text_box != null)
                    {
                        if (get_target)
                            return f_target;
                        else
                            return f_reference;
                    }
                }
            }

            return null;
        }

        public FTComponent _f29e5_()
        {
            return _f29e4_(false);
        }

        public FTComponent _f29e6_()
        {
            return _f29e4_(true);
        }

        /// <summary>
        /// Collects mark labels for components that pass _f2a47_. It first reads label1 to label6
        /// from the model and pairs each non-empty label i with real parameters x{i}1 and x{i}2;
        /// for i=3 these are "label3", "x31" and "x32". It then adds labels stored in Slots, and
        /// returns the combined list sorted by _c131_.
        /// </summary>
        public _s26_[] _f29e7_(bool mo_units)
        {
            List<_s26_> lab_list = new List<_s26_>();

            if (!_f2a47_)
                return lab_list.ToArray();

            if (_f2633_ != null && _f2633_.MoName != null)
            {
                for (int i = 1; i <= 6; i++)
                {
                    string lab_name = "label" + i;
                    string lab_val = _f2633_._f2a22_(lab_name);

                    if (!string.IsNullOrEmpty(lab_val))
                    {
                        string par_left = "x" + i + "1";
                        string par_right = "x" + i + "2";

                        double min_val = 0;
                        double max_val = 0;
                        FTUnitLength unit = FTUnitLength.Unit_mm;

                        _c166_._c167_._c194_ par = _f2633_._f9bb_(par_left);

                        if (par!=null && par is _c166_._c167_.FTParameterReal)
                        {
                            // mo_units selects whether the left value and its unit come from
                            // _f4f5_ or from unit. The right value is converted into that same
                            // length unit, so both ends are comparable.
                            if (mo_units)
                            {
                                min_val = ((_c166_._c167_.FTParameterReal)par).GetMoUnitValue();
                                unit = FTConvert.GetFTUnitLength(par._f4f5_.GetUnitString());
                            }
                            else
                            {
                                min_val = ((_c166_._c167_.FTParameterReal)par).GetValue(par.unit.GetUnitString());
                                unit = FTConvert.GetFTUnitLength(par.unit.GetUnitString());
                            }

                            _c166_._c167_._c194_ par2 = _f2633_._f9bb_(par_right);

                            if (par2!=null && par2 is _c166_._c167_.FTParameterReal)
                            {
                                max_val = ((_c166_._c167_.FTParameterReal)par2).GetValue(FTConvert.GetUnitLengthStr(unit));

                                // Reversed bounds are swapped only when both are non-negative. 50
                                // and 20 become 20 and 50, while -5 and 20 keep their order.
                                if (min_val >= 0 && max_val >= 0 && max_val < min_val)
                                {
                                    double temp = max_val;
                                    max_val = min_val;
                                    min_val = temp;
                                }

                                _s26_ s;

                                s.number = i;
                                s.label = lab_val;
                                s.left = min_val;
                                s.right = max_val;
                                s.unit = unit;

                                lab_list.Add(s);
                            }
                        }
                    }
                }
            }

            // Slot labels use zero-based names: label{n}, pos{n}, pos_l_{n} and pos_r_{n}. A slot
            // is used only when both label and pos exist. Indices 0 to 6 are always probed, and
            // the probe continues past 6 as long as slots keep existing. A parse failure ends the
            // collection but keeps the labels already added.
            if (Slots != null)
            {
                try
                {
                    int i = 0;

                    while (true)
                    {
                        string lab_name = "label" + i;
                        string pos_l_name = "pos_l_" + i;
                        string pos_r_name = "pos_r_" + i;
                        string pos_name = "pos" + i;

                        // i is incremented before the checks, so a slot named with index 0 is
                        // stored with number 1.
                        i++;

                        if(Slots.ContainsKey(pos_name) && Slots.ContainsKey(lab_name))
                        {
                            string lab_val = Slots[lab_name];

                            if(!string.IsNullOrEmpty(lab_val))
                            {
                                double min_val = -1;
                                double max_val = -1;
                                double pos = -1;

                                // double.Parse uses the current culture, so the stored text must
                                // match its number format.
                                if (Slots.ContainsKey(pos_name))
                                    pos = double.Parse(Slots[pos_name]);

                                if (Slots.ContainsKey(pos_l_name))
                                    min_val = double.Parse(Slots[pos_l_name]);

                                if (Slots.ContainsKey(pos_r_name))
                                    max_val = double.Parse(Slots[pos_r_name]);

                                // A missing or negative bound falls back to the single position.
                                // For example, pos=12 with no pos_l gives left 12.
                                if (min_val < 0)
                                    min_val = pos;

                                if (max_val < 0)
                                    max_val = pos;

                                // When FTCompare._f2c54_ reports true for the two bounds and pos
                                // is valid, both ends collapse to pos.
                                if (FTCompare._f2c54_(min_val,max_val) && pos>=0)
                                    min_val = max_val = pos;

                                if (min_val >= 0 && max_val>=0 &&  max_val < min_val)
                                {
                                    double temp = max_val;
                                    max_val = min_val;
                                    min_val = temp;
                                }

                                // Slot labels carry no unit; the field keeps its default value.
                                _s26_ s = new _s26_();

                                s.number = i;
                                s.label = lab_val;
                                s.left = min_val;
                                s.right = max_val;

                                lab_list.Add(s);
                            }
                        }
                        else if(i > 6)
                            break;
                    }
                }
                catch
                {
                }
            }

            // The array is sorted with _c131_, so the output order comes from that comparer and
            // not from the order of collection.
            _s26_[] lab_out = new _s26_[lab_list.Count];
            lab_list.CopyTo(lab_out);
            Array.Sort(lab_out, new _c131_());

            return lab_out;
        }

        /// <summary>
        /// Counts consecutive label parameters from label1 upward and stops at the first missing
        /// one. With label1 to label4 present and label5 absent, it returns 4. It returns 0 when
        /// label1 is missing or an exception occurs.
        /// </summary>
        public int _f29ed_()
        {
            int max_cnt = 0;

            try
            {
                int i = 1;

                while (true)
                {
                    string lab_name = "label" + i;

                    if (_f2633_._f9bb_(lab_name) != null)
                        max_cnt = i;
                    else
                        break;

                    i++;
                }
            }
            catch
            {
            }

            return max_cnt;
        }

        /// <summary>
        /// Same pairing of labels with x{i}1 and x{i}2 as _f29e7_, but only for components passing
        /// _f2a3e_. Values are in _f25fc_ units converted through _f3018_ and _f3019_. The upper
        /// bound comes from _f29ed_, which is re-evaluated on every iteration, and Slots are not
        /// read.
        /// </summary>
        public _s24_[] _f29ee_(bool mo_units)
        {
            List<_s24_> lab_list = new List<_s24_>();

            if (!_f2a3e_)
                return lab_list.ToArray();

            if (_f2633_ != null)
            {
                for (int i = 1; i <= _f29ed_(); i++)
                {
                    string lab_name = "label" + i;
                    string lab_val = _f2633_._f2a22_(lab_name);

                    if (!string.IsNullOrEmpty(lab_val))
                    {
                        string par_left = "x" + i + "1";
                        string par_right = "x" + i + "2";

                        double min_val = 0;
                        double max_val = 0;
                        // Labels whose left parameter is missing or not real are skipped entirely,
                        // so this default unit appears only in added labels whose unit came from
                        // the model.
                        _f25fc_ unit = _f25fc_._ecb_;

                        _c166_._c167_._c194_ par = _f2633_._f9bb_(par_left);

                        if (par!=null && par is _c166_._c167_.FTParameterReal)
                        {
                            if (mo_units)
                            {
                                min_val = ((_c166_._c167_.FTParameterReal)par).GetMoUnitValue();
                                unit = FTConvert._f3018_(par._f4f5_.GetUnitString());
                            }
                            else
                            {
                                min_val = ((_c166_._c167_.FTParameterReal)par).GetValue(par.unit.GetUnitString());
                                unit = FTConvert._f3018_(par.unit.GetUnitString());
                            }

                            _c166_._c167_._c194_ par2 = _f2633_._f9bb_(par_right);

                            if (par2!=null && par2 is _c166_._c167_.FTParameterReal)
                            {
                                max_val = ((_c166_._c167_.FTParameterReal)par2).GetValue(FTConvert._f3019_(unit));

                                if (min_val >= 0 && max_val >= 0 && max_val < min_val)
                                {
                                    double temp = max_val;
                                    max_val = min_val;
                                    min_val = temp;
                                }

                                _s24_ s;

                                s.number = i;
                                s.label = lab_val;
                                s.left = min_val;
                                s.right = max_val;
                                s.unit = unit;

                                lab_list.Add(s);
                            }
                        }
                    }
                }

                return lab_list.ToArray();
            }

            return lab_list.ToArray();
        }

        /// <summary>
        /// Mirror of _f29ee_ for components passing _f2a3d_, using length units and the same swap
        /// rule for reversed non-negative bounds.
        /// </summary>
        public _s25_[] _f29ef_(bool mo_units)
        {
            List<_s25_> lab_list = new List<_s25_>();

            if (!_f2a3d_)
                return lab_list.ToArray();

            if (_f2633_ != null)
            {
                for (int i = 1; i <= _f29ed_(); i++)
                {
                    string lab_name = "label" + i;
                    string lab_val = _f2633_._f2a22_(lab_name);

                    if (!string.IsNullOrEmpty(lab_val))
                    {
                        string par_left = "x" + i + "1";
                        string par_right = "x" + i + "2";

                        double min_val = 0;
                        double max_val = 0;
                        FTUnitLength unit = FTUnitLength.Unit_mm;

                        _c166_._c167_._c194_ par = _f2633_._f9bb_(par_left);

                        if (par!=null && par is _c166_._c167_.FTParameterReal)
                        {
                            if (mo_units)
                            {
                                min_val = ((_c166_._c167_.FTParameterReal)par).GetMoUnitValue();
                                unit = FTConvert.GetFTUnitLength(par._f4f5_.GetUnitString());
                            }
                            else
                            {
                                min_val = ((_c166_._c167_.FTParameterReal)par).GetValue(par.unit.GetUnitString());
                                unit = FTConvert.GetFTUnitLength(par.unit.GetUnitString());
                            }

                            _c166_._c167_._c194_ par2 = _f2633_._f9bb_(par_right);

                            if (par2!=null && par2 is _c166_._c167_.FTParameterReal)
                            {
                                max_val = ((_c166_._c167_.FTParameterReal)par2).GetValue(FTConvert.GetUnitLengthStr(unit));

                                if (min_val >= 0 && max_val >= 0 && max_val < min_val)
                                {
                                    double temp = max_val;
                                    max_val = min_val;
                                    min_val = temp;
                                }

                                _s25_ s;

                                s.number = i;
                                s.label = lab_val;
                                s.left = min_val;
                                s.right = max_val;
                                s.unit = unit;

                                lab_list.Add(s);
                            }
                        }
                    }
                }

                return lab_list.ToArray();
            }

            return lab_list.ToArray();
        }

        /// <summary>
        /// Bounding box of the connector origins, with its position moved by 5 in both directions
        /// but its size left unchanged. Origins (0,0) and (20,10) give (5,5,20,10). The ±1000 start
        /// values act as sentinels: with no connectors, the result is at (1005,1005) with size
        /// -2000×-2000.
        /// </summary>
        public RectangleD _f29f0_()
        {
            double left_margin=1000;
            double up_margin=1000;
            double right_margin = -1000;
            double down_margin = -1000;

            foreach (FTConnector c in this)
            {
                if (c.Origin.X < left_margin)
                    left_margin = c.Origin.X;

                if (c.Origin.X > right_margin)
                    right_margin = c.Origin.X;

                if (c.Origin.Y < up_margin)
                    up_margin = c.Origin.Y;

                if (c.Origin.Y > down_margin)
                    down_margin = c.Origin.Y;
            }

            return new RectangleD(left_margin+5, up_margin+5, right_margin-left_margin, down_margin-up_margin);
        }
    }
}
