/*
 * Backs the component property dialog: it copies catalog property values into a component's
 * parameters, applies chosen symbol variants to the component's graphic layers, serializes canvas
 * curves into brace-delimited parameter strings, and reacts to control and dialog events. Most
 * handlers first re-fetch the edited component with circ._f3e2_(_f5a_), close the form if it is
 * gone, and then call _f83d_(c) to push the dialog state onto it. _f59_ is raised while the font
 * and attribute-browse modal dialogs are open, and can also be set from outside through _f953_;
 * while it is set, the one-time setup in _f87_ skips _f72_. _f804_ makes that one-time setup run
 * only once, and _f62_ undoes event hooks and disposes detached pages when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using GalriVia;
using static GalriVia._c166_._c167_;
using Canvas;

namespace EvviVan
{
    public partial class _c22_ : Form
    {

        /// <summary>
        /// For each property in dyn_prop_tab, finds the component parameter with the same Ident and
        /// skips the property if there is none. It writes a value in the way that fits the
        /// parameter's runtime type, and then adds a row to the user-defined grid only when the
        /// property is marked Show and its prefixed key is not yet in shownKeys. When a value is
        /// out of range or cannot be parsed, the parameter keeps its old value, but the unit is
        /// still taken from the property.
        /// </summary>
        private void _f92b_(FTComponent c, FS5PropertyControlManual._c99_ dyn_prop_tab, List<string> shownKeys, bool firstFlag, bool secondFlag, bool thirdFlag)
        {
            foreach (FS5PropertyControlManual._c3e_ prop in dyn_prop_tab)
            {
                _c194_ ctrl_param = c._f2633_._f9bb_(prop.Ident);
                if (ctrl_param != null)
                {
                    // An entry in controller_props overrides _f2d88_ by parameter name; without
                    // one, _f2d88_ is left as it was.
                    if (controller_props.ContainsKey(ctrl_param.name))
                        ctrl_param._f2d88_ = controller_props[ctrl_param.name];

                    double w_mm;
                    if (ctrl_param is FTParameterReal)
                    {
                        // A non-negative _f80f_ takes precedence over the catalog text for x or
                        // xStart on components with any of these three flags. Only the unit comes
                        // from the property.
                        if (_f80f_ >= 0 && ctrl_param is FTParameterReal && (ctrl_param.name == "x" || ctrl_param.name == "xStart")
                            && (c._f2a41_ || c._f2a44_ || c._f2a3d_))
                        {
                            ((FTParameterReal)ctrl_param).SetValue(_f80f_);
                            ctrl_param.unit.SetUnit(prop.Unit);
                        }
                        else if (_f810_ >= 0 && ctrl_param is FTParameterReal && (ctrl_param.name == "x1" || ctrl_param.name == "xStart1")
                         && c._f2a42_)
                        {
                            // The field _f810_ itself is clamped, so later reads see the clamped
                            // value: it may not exceed _f80f_ or half of _f80e_. Example:
                            // _f80f_=30, _f80e_=50, _f810_=40 gives 30 after the first check and
                            // 25 after the second, and xMax2 is set to 25.
                            if (_f810_ > _f80f_) _f810_ = _f80f_;
                            if (_f810_ > _f80e_ / 2) _f810_ = _f80e_ / 2;
                            ((FTParameterReal)ctrl_param).SetValue(_f810_);
                            ctrl_param.unit.SetUnit(prop.Unit);
                            c._f2633_._f2a24_("xMax2", _f80e_ / 2);
                        }
                        else if (double.TryParse(prop.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out w_mm))
                        {
                            // Bounds are checked in the property's own unit. The global
                            // IgnoreValueRange switch skips the check, and that switch applies
                            // only to real parameters, not to the integer branch below.
                            if (SharedResources.IgnoreValueRange || (w_mm >= ctrl_param.GetMinValue(prop.Unit) && w_mm <= ctrl_param.GetMaxValue(prop.Unit)))
                                ctrl_param.SetValue(w_mm, prop.Unit);
                            else // could not set value, only set unit
                                ctrl_param.unit.SetUnit(prop.Unit);
                        }
                        else // could not retrieve value as double from text, set unit only
                        {
                            ctrl_param.unit.SetUnit(prop.Unit);
                        }
                    }
                    else if (ctrl_param is FTParameterInt)
                    {
                        int i;
                        // Integers are parsed with int.TryParse and the current culture. Combo-box
                        // layouts bypass the min/max check, so any parsed index is accepted for
                        // them.
                        if (int.TryParse(prop.Value, out i))
                            if ((i >= ctrl_param.GetMinValue(prop.Unit) && i <= ctrl_param.GetMaxValue(prop.Unit))
                                || prop.LayoutStyle == FS5PropertyControlManual.LayoutStyle.ComboBox || prop.LayoutStyle == FS5PropertyControlManual.LayoutStyle.ComboBoxSorted)
                                ctrl_param.SetValue(i, prop.Unit);
                            else // could not set value, only set unit
                                ctrl_param.unit.SetUnit(prop.Unit);
                        else // could not retrieve value as int from text, set unit only
                            ctrl_param.unit.SetUnit(prop.Unit);
                    }
                    else if (ctrl_param is _c19a_)
                    {
                        // Accepts either an integer, where only 1 means true and any other integer
                        // means false, or "true"/"false" text. If neither parses, nothing is
                        // changed, not even the unit.
                        int i;
                        bool b;
                        if (int.TryParse(prop.Value, out i))
                            ctrl_param.SetValue(i == 1);
                        else if (bool.TryParse(prop.Value, out b))
                            ctrl_param.SetValue(b);
                    }
                    else if (ctrl_param is _c199_)
                    {
                        // GrafcetPLC laufziffern special
                        if (c._f2633_.MoName.StartsWith("ET.PLC.GrafcetPLC") && ctrl_param.name.StartsWith("Label"))
                        {
                            // A parameter named "LabelStep1" maps to the parameter "step1". When
                            // that parameter exists, its _f9d4_ receives this label text.
                            string n = ctrl_param.name.Substring("Label".Length).ToLower();
                            _c194_ para1 = c._f2633_._f9bb_(n);
                            if (para1 != null)
                                para1._f9d4_ = prop.Value;
                        }
                        // Text parameters take the property value unconditionally, with no range
                        // or parse step.
                        ctrl_param.SetValue(prop.Value);
                    }

                    // Grid keys are the parameter name behind the FTConst._f2f67_ prefix;
                    // shownKeys is checked with the same prefixed form.
                    string prop_key = FTConst._f2f67_ + ctrl_param.name;
                    if (!shownKeys.Contains(prop_key) && prop.Show)
                        _f931_(firstFlag, secondFlag, thirdFlag, ctrl_param, prop_key);
                }
            }
        }

        /// <summary>
        /// Applies the variant choices held by _f81e_ to the component's layers and to the
        /// connectors on those layers. Any exception, such as an option index outside the options
        /// array, silently ends the whole update and leaves the layers as far as it got.
        /// </summary>
        private void _f92e_(FTComponent c)
        {
            try
            {
                // Runs only when the symbol-variants tab exists and _f81e_ is set; otherwise layer
                // visibility is not touched.
                if (TabPageSymbolVariants != null && _f81e_ != null)
                {
                    if (c.GraphProps._f2727_ != null && c.GraphProps._f2727_.Length > 0)
                    {
                        // Each variant group i has its chosen option index given by
                        // _f81e_._f1e39_(i), and that option's id is recorded in _f2726_.
                        for (int i = 0; i < c.GraphProps._f2727_.Length; i++)
                        {
                            int new_option = _f81e_._f1e39_(i);
                            c.GraphProps._f2727_[i]._f2726_ = c.GraphProps._f2727_[i].options[new_option].id;
                            if (c.GraphProps._f2727_[i].options[new_option]._f2723_ != null)
                            {
                                // _f2723_ is a list of layer names to show, separated by commas or
                                // semicolons.
                                string[] sl = c.GraphProps._f2727_[i].options[new_option]._f2723_.Split(",;".ToCharArray());

                                // With _f2725_ set, every layer is hidden first, and its
                                // connectors get _f2b41_ and are hidden too, so only the listed
                                // layers end up visible.
                                if (c.GraphProps._f2727_[i].options[new_option]._f2725_)
                                    foreach (FTComponent.ComponentGraphics._c12c_ l in c.GraphProps.Layers)
                                    {
                                        l.visible = false;
                                        if (l._f2884_ != null)
                                            foreach (FTConnector conn in l._f2884_)
                                            {
                                                conn._f2b41_();
                                                conn.GraphProps.visible = l.visible;
                                            }
                                    }

                                // A layer becomes visible if its name is in the list. The break
                                // stops the name scan after the first match, and connectors on
                                // shown layers are made visible without a _f2b41_ call.
                                foreach (FTComponent.ComponentGraphics._c12c_ l in c.GraphProps.Layers)
                                    foreach (string sn in sl)
                                        if (l.name == sn)
                                        {
                                            l.visible = true;
                                            if (l._f2884_ == null)
                                                break;
                                            foreach (FTConnector conn in l._f2884_)
                                                conn.GraphProps.visible = l.visible;
                                            break;
                                        }
                            }

                            if (c.GraphProps._f2727_[i].options[new_option]._f2724_ != null)
                            {
                                // _f2724_ lists layers to hide. It is processed after the show
                                // list, so a name that appears in both lists ends up hidden.
                                string[] sl = c.GraphProps._f2727_[i].options[new_option]._f2724_.Split(",;".ToCharArray());

                                foreach (FTComponent.ComponentGraphics._c12c_ l in c.GraphProps.Layers)
                                    foreach (string sn in sl)
                                        if (l.name == sn)
                                        {
                                            l.visible = false;
                                            if (l._f2884_ == null)
                                                break;
                                            foreach (FTConnector conn in l._f2884_)
                                            {
                                                conn._f2b41_();
                                                conn.GraphProps.visible = l.visible;
                                            }
                                            break;
                                        }
                            }
                        }
                    }
                    else
                    {
                        // With no variant groups defined, layers whose names start with
                        // "VARIANT0_" are numbered in Layers order, and only the one whose number
                        // equals option 0's choice stays visible. Example: three such layers and a
                        // choice of 1 leave only the second one shown.
                        int this_option = _f81e_._f1e39_(0);
                        int i = 0;

                        foreach (FTComponent.ComponentGraphics._c12c_ l in c.GraphProps.Layers)
                            if (l.name.StartsWith("VARIANT0_"))
                            {
                                l.visible = i == this_option;
                                i++;
                            }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds one row for the user-defined grid holding the key, the parameter's current
        /// display value from _f2def_, a hidden flag that starts checked, and a type string.
        /// </summary>
        private void _f931_(bool firstFlag, bool secondFlag, bool thirdFlag, _c194_ param, string key)
        {
            DataGridViewTextBoxCell par_cell = new DataGridViewTextBoxCell();
            par_cell.Value = key;
            DataGridViewTextBoxCell value_cell = new DataGridViewTextBoxCell();
            value_cell.Value = param._f2def_();
            DataGridViewCheckBoxCell hid_cell = new DataGridViewCheckBoxCell();
            hid_cell.Value = true;
            DataGridViewTextBoxCell type_cell = new DataGridViewTextBoxCell();
            // The type string is the base constant followed by the selected suffixes, always in
            // the order first, second, third.
            string tp = FTConst._f2f68_;
            if (firstFlag) tp += FTConst._f2f6a_;
            if (secondFlag) tp += FTConst._f2f6b_;
            if (thirdFlag) tp += FTConst._f2f69_;
            type_cell.Value = tp;

            DataGridViewRow r = new DataGridViewRow();
            r.Cells.Add(par_cell);
            r.Cells.Add(value_cell);
            // At this point the row holds two cells. The hidden and type cells are added only when
            // DatagridviewDKIBehaviour has more than two columns, which is a different grid from
            // the one the row is added to.
            if (DatagridviewDKIBehaviour.ColumnCount > r.Cells.Count)
            {
                r.Cells.Add(hid_cell);
                r.Cells.Add(type_cell);
            }

            DatagridViewUserdefined.Rows.Add(r);
        }

        /// <summary>
        /// Copies ctrl_param's value, expressed in its own unit, into the component parameter named
        /// paramName. If that parameter is missing or the unit conversion throws, the exception is
        /// swallowed and the component is left unchanged.
        /// </summary>
        private static void _f932_(FTComponent c, string paramName, FTParameterReal ctrl_param)
        {
            try
            {
                string unit = ctrl_param.unit.GetUnitString();
                double val = ctrl_param.GetValue(unit);
                c._f2633_._f9bb_(paramName).SetValue(val, unit);
            }
            catch { }
        }

        /// <summary>
        /// Serializes the canvas points into "{x1,y1,x2,y2,...}", converting X to the unit of
        /// _f818_._fe4a_ and Y to the unit of _f818_._fbae_, and stores the result in paramName.
        /// The curve is extended so it spans from 0 to the canvas's _f12f_. Example: points
        /// (2,5),(8,3) with _f12f_=10 become (0,5),(2,5),(8,3),(10,3) before conversion. With no
        /// points the result is "{0, 0}".
        /// </summary>
        private void _f934_(FTComponent c, string paramName, Canvas.Canvas canvasProvider)
        {
            string value = "{";

            try
            {
                _c14_[] points = canvasProvider.GetBearPoints();
                if (points != null && points.Length > 0)
                {
                    List<_c14_> result = new List<_c14_>(points);

                    var punit = _f818_._fe4a_.Parameter.unit.GetUnitString();
                    var vunit = _f818_._fbae_.Parameter.unit.GetUnitString();

                    // A negative first X is clamped to 0, and then the next check is false. A
                    // positive first X gets an extra point at X=0 with the same Y.
                    if (result[0].X < 0) result[0].X = 0;
                    if (result[0].X > 0) result.Insert(0, new _c14_(0, result[0].Y));
                    int last = result.Count - 1;
                    // If the curve ends before the canvas's _f12f_, it is held flat to the right
                    // edge by adding a point with the last Y.
                    if (result[last].X < canvasProvider._f12f_) result.Add(new _c14_(canvasProvider._f12f_, result[last].Y));


                    // Starting at -1000 keeps the first point from being skipped. After that, a
                    // point whose converted X lies within 1e-5 of the previous kept X is dropped,
                    // so duplicate X values keep only their first Y.
                    double lastX = -1000.0;
                    foreach (_c14_ point in result)
                    {
                        var px = FTConvert._f3000_(point.X, FTConvert.GetFTUnitLength(punit));
                        if (Math.Abs(lastX - px) < 0.00001)
                            continue;
                        lastX = px;
                        var vy = FTConvert._f302d_(point.Y, FTConvert._f302a_(vunit));
                        value += px.ToString(_f3a_) + "," + vy.ToString(_f3a_) + ",";
                    }
                }
                else
                    value += "0, 0";
            }
            catch { }

            // The trailing comma is trimmed here rather than in the loop. If an exception cut the
            // loop short, the partial list gathered so far is still closed with a brace and
            // stored.
            value = value.TrimEnd(",".ToCharArray()) + "}";

            c._f2633_._f2a24_(paramName, value);
        }

        /// <summary>
        /// Works like _f934_, but writes X and Y into two separate brace lists using the units of
        /// _f81a_ and other conversion helpers. It does not extend the curve to the canvas's right
        /// edge. With no points, both parameters become "{0}".
        /// </summary>
        private void _f937_(FTComponent c, string param_name_x, string param_name_y, Canvas.Canvas canvasProvider)
        {
            string value_x = "{";
            string value_y = "{";

            try
            {
                _c14_[] points = canvasProvider.GetBearPoints();
                if (points != null && points.Length > 0)
                {
                    List<_c14_> result = new List<_c14_>(points);

                    var punit = _f81a_._f1fba_.Parameter.unit.GetUnitString();
                    var vunit = _f81a_._f1fb9_.Parameter.unit.GetUnitString();

                    if (result[0].X < 0) result[0].X = 0;
                    if (result[0].X > 0) result.Insert(0, new _c14_(0, result[0].Y));

                    double lastX = -1000.0;
                    foreach (_c14_ point in result)
                    {
                        var px = FTConvert._f3009_(point.X, FTConvert._f3006_(punit));
                        if (Math.Abs(lastX - px) < 0.00001)
                            continue;
                        lastX = px;
                        var vy = FTConvert._f3051_(point.Y, FTConvert._f304e_(vunit));
                        value_x += px.ToString(_f3a_) + ",";
                        value_y += vy.ToString(_f3a_) + ",";
                    }
                }
                else
                {
                    value_x += "0";
                    value_y += "0";
                }
            }
            catch { }

            value_x = value_x.TrimEnd(",".ToCharArray()) + "}";
            c._f2633_._f2a24_(param_name_x, value_x);

            value_y = value_y.TrimEnd(",".ToCharArray()) + "}";
            c._f2633_._f2a24_(param_name_y, value_y);
        }

        /// <summary>
        /// Enables Apply and OK only while circ exists and its _f203a_ is None, and then re-runs
        /// validation through _f684_, which can disable the buttons again on a bad input. The block
        /// guarded by _f804_ does the one-time setup: translating the UI, loading the component
        /// through _f8f2_, selecting it and redrawing every view.
        /// </summary>
        private void _f87_(object sender, EventArgs e)
        {
            if (circ != null && circ._f203a_ == FTCircuit._f2039_.None)
            {
                ButtonApply.Enabled = ButtonOK.Enabled = true;
                _f684_(textBoxRotationDegree, new EventArgs());
                if (_f804_)
                {
                    _f804_ = false;
                    this.SuspendLayout();
                    try
                    {
                        lock (this)
                        {
                            FTComponent c = circ._f3e2_(_f5a_);
                            if (c == null)
                            {
                                this.Close();
                                return;
                            }
                            // The rich text content is saved before the controls are translated
                            // and put back afterwards, so translating the form does not replace
                            // the user's text.
                            string fs = richTextBox1.Text;
                            SharedResources.TranslateControls(this);
                            SharedResources.TranslateControls(contextMenuTextBox.Items);
                            SharedResources.TransProg(DatagridViewKatalog.Columns);
                            SharedResources.TransProg(DatagridViewUserdefined.Columns);
                            SharedResources.TransProg(dgridTerminals.Columns);
                            SharedResources.TransProg(dgridCableData.Columns);
                            SharedResources.TranslateControls(toolStripDatagridviewKatalog.Items);
                            SharedResources.TranslateControls(toolStripDatagridviewUserdefined.Items);
                            SharedResources.TranslateControls(toolStrip3.Items);
                            SharedResources.TransProg(DatagridviewDKIBehaviour.Columns);
                            SharedResources.TransProg(dataGridViewErrorModel.Columns);
                            if (comboBoxParentSymbolType.Items.Count > 0) comboBoxParentSymbolType.Items[0] = SharedResources.TransProg("~PrimarySymbol");
                            if (comboBoxParentSymbolType.Items.Count > 1) comboBoxParentSymbolType.Items[1] = SharedResources.TransProg("~SecondarySymbol");
                            // Items 0 to 2 are relabelled only if they exist, which keeps shorter
                            // lists from throwing.
                            if (comboBoxParentSymbolType.Items.Count > 2) comboBoxParentSymbolType.Items[2] = SharedResources.TransProg("~SubSymbol");
                            richTextBox1.Text = fs;

                            if (!_f59_) _f72_();
                            _f8f2_(c);
                            circ._f3fb_();

                            if (c.GraphProps.visible) c.SelectObject();
                            _f982_();
                            _f3c_.InvalidateAllViews(circ, true);
                        }
                    }
                    catch { }

                    // Any exception in the setup is swallowed, so layout resumes even after a
                    // failure in the try block.
                    this.ResumeLayout();
                }
            }
            else
                ButtonApply.Enabled = ButtonOK.Enabled = false;
        }

        /// <summary>
        /// Tears the dialog down on close. It unregisters the form from _f3c_._f10f1_, calls
        /// circ._f2160_, unhooks the handlers attached to the variant picker controls and disposes
        /// their images, disposes pages in _f5f_ that are no longer on the tab control, and unhooks
        /// the _f55_ tick handler.
        /// </summary>
        private void _f62_(object sender, FormClosedEventArgs e)
        {
            _f3c_._f10f1_.Remove(this);
            circ._f2160_();

            try
            {
                // Removing with a new delegate works because delegates compare equal when target
                // and method match.
                if (_f820_ != null)
                    _f820_._f106b_.Click -= new EventHandler(_f8ff_);
                if (_f82c_ != null)
                    _f82c_.Click -= new EventHandler(_f9e6_);
                if (_f82b_ != null)
                {
                    _f82b_.MouseClick -= new MouseEventHandler(_f9e5_);
                    // Only panels that are direct children of _f82b_, and picture boxes directly
                    // inside those panels, are unhooked; deeper controls are not visited.
                    IEnumerator enr = _f82b_.Controls.GetEnumerator();
                    while (enr.MoveNext())
                    {
                        Control ct = (Control)enr.Current;
                        if (ct is Panel)
                        {
                            ct.MouseClick -= new MouseEventHandler(_f9e5_);
                            foreach (Control child_ct in ct.Controls)
                            {
                                if (child_ct is PictureBox)
                                {
                                    PictureBox pb = (PictureBox)child_ct;
                                    pb.MouseDoubleClick -= new MouseEventHandler(_f9e4_);
                                    pb.MouseClick -= new MouseEventHandler(_f9e5_);
                                    if (pb.Image != null)
                                    {
                                        // The image is disposed and then cleared, so the picture
                                        // box is not left holding a disposed image.
                                        pb.Image.Dispose();
                                        pb.Image = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // Pages still on tabControlProperties are dropped from _f5f_ first, so the loop below
            // disposes only the pages that were taken off the control.
            foreach (TabPage tp in tabControlProperties.TabPages)
                if (_f5f_.Contains(tp))
                    _f5f_.Remove(tp);
            foreach (TabPage page in _f5f_)
                page.Dispose();

            _f55_.Tick -= new EventHandler(_f7a_);
        }

        private void _f93e_(object sender, EventArgs e)
        {
        }

        #region dialog events

        /// <summary>
        /// Opens the font dialog with _f59_ raised. On OK it applies the chosen font name and style
        /// at a fixed size of 12, ignoring the size picked in the dialog, and re-applies the
        /// component; _f59_ is cleared again even if an exception occurs.
        /// </summary>
        private void _f685_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            _f59_ = true;
            try
            {
                DialogResult res = fontDialog1.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    richTextBox1.Font = SharedResources._f25d3_(null, fontDialog1.Font.Name, 12.0, fontDialog1.Font.Style);
                    _f83d_(c);
                }
            }
            catch { }
            _f59_ = false;
        }

        /// <summary>
        /// Nothing is read back from the color dialog here; on OK the component is only re-applied
        /// through _f83d_(c).
        /// </summary>
        private void _f944_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            _f59_ = true;
            try
            {
                DialogResult res = colorDialog.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    _f83d_(c);
                }
            }
            catch { }
            _f59_ = false;
        }

        /// <summary>
        /// Opens the attribute browser for the current project, or for a new empty-named project
        /// when prj is null. The link id is taken from AttribLinkIDs using the current text as the
        /// key, or -1 if there is no entry.
        /// </summary>
        private void _f945_(object sender, EventArgs e)
        {
            _f59_ = true;
            FTProject prj_to_use = null;
            if (prj != null)
                prj_to_use = prj;
            else
                prj_to_use = new FTProject("");
            long link_id = -1;
            if (AttribLinkIDs.ContainsKey(richTextBox1.Text)) link_id = AttribLinkIDs[richTextBox1.Text];
            BrowseObjectsCtrl.BrowseAttribs fixed_str = new BrowseObjectsCtrl.BrowseAttribs(
                    prj_to_use, circ, _f3c_._f11e2_._f1112_,
                    true, true, true, true, false, richTextBox1.Text, link_id, null, null);

            if (fixed_str.ShowDialog(this) == DialogResult.OK)
            {
                if (fixed_str._f6d_ != null)
                {
                    // make relative path
                    int index_of_dot = fixed_str._f6d_.IndexOf('.');
                    // Drops everything up to and including the first dot, but only when that dot
                    // is not the first character; a leading dot is then removed. Examples:
                    // "K1.Type" and ".Type" both become "Type", and "A..B" becomes "B".
                    if (index_of_dot > 0) fixed_str._f6d_ = fixed_str._f6d_.Remove(0, index_of_dot + 1);
                    if (fixed_str._f6d_.StartsWith(".")) fixed_str._f6d_ = fixed_str._f6d_.Substring(1);
                    AppendLine(fixed_str._f6d_, fixed_str._f91d_);
                }
            }
            _f59_ = false;
        }

        /// <summary>
        /// Generic change handler: re-fetches the component, closes the form if it is gone, and
        /// re-applies the dialog state. The next two handlers do exactly the same.
        /// </summary>
        private void _f947_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            _f83d_(c);
        }

        private void _f948_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            _f83d_(c);
        }

        private void _f949_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            _f83d_(c);
        }

        private void _f94a_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            // Both target buttons follow checkBox5. _f900_ runs before the component is
            // re-applied.
            buttonBrowse.Enabled = checkBox5.Checked;
            buttonFindTarget.Enabled = checkBox5.Checked;
            _f900_();
            _f83d_(c);
        }


        /// <summary>
        /// Validates one geometry text box, but only while the drawing-properties tab is present.
        /// Empty text counts as 0. A value out of range or unparsable turns the box red and sets
        /// error. A valid value restores the default color but never clears error; _f684_ resets it
        /// before a validation pass.
        /// </summary>
        private void _f683_(object sender, bool isRect)
        {
            if (tabControlProperties.TabPages.Contains(tabPageDrawingProperties))
            {
                TextBox box = (TextBox)sender;
                try
                {
                    double w = box.Text.Length < 1 ? 0 : double.Parse(box.Text.Replace(',', '.'), _f3a_);
                    if (box == textBoxScaleX || box == textBoxScaleY)
                    {
                        // Scale must lie between 0.01 and 100 in magnitude, so an empty scale box,
                        // read as 0, is an error. Example: "0,005" is parsed as 0.005 and
                        // rejected.
                        if (Math.Abs(w) < 0.01 || Math.Abs(w) > 100.0)
                        {
                            box.ForeColor = Color.Red;
                            error = true;
                            return;
                        }
                    }
                    else if (box == textBoxLeftPosition || box == textBoxTopPosition)
                    {
                        if (Math.Abs(w) > 100000.0)
                        {
                            box.ForeColor = Color.Red;
                            error = true;
                            return;
                        }
                    }
                    else if (box == textBoxWidth || box == textBoxHeight)
                    {
                        // For rect-type objects these boxes hold a second coordinate and may be
                        // negative. For other objects they are sizes and must be between 0.01 and
                        // 100000.
                        if (isRect)
                        {
                            if (Math.Abs(w) > 100000.0)
                            {
                                box.ForeColor = Color.Red;
                                error = true;
                                return;
                            }
                        }
                        else
                        {
                            if (w < 0.01 || w > 100000.0)
                            {
                                box.ForeColor = Color.Red;
                                error = true;
                                return;
                            }
                        }
                    }
                    else if (box == textBoxRotationDegree || box == textBoxStartAngle || box == textBoxEndAngle)
                    {
                        // Angles are accepted from -360 to 360 inclusive.
                        if (Math.Abs(w) > 360)
                        {
                            box.ForeColor = Color.Red;
                            error = true;
                            return;
                        }
                    }
                    box.ForeColor = Control.DefaultForeColor;
                }
                catch
                {
                    box.ForeColor = Color.Red;
                    error = true;
                }
            }
        }

        /// <summary>
        /// Validates all nine geometry boxes, keeps rect-type line geometry and rotation
        /// consistent, and enables Apply/OK only when every box passed; the component is re-applied
        /// only in that case.
        /// </summary>
        private void _f684_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            error = false;
            bool rect = c._f26c6_ == FTObject.ObjectType._e138_;
            _f683_(textBoxScaleX, rect);
            _f683_(textBoxScaleY, rect);
            _f683_(textBoxRotationDegree, rect);
            _f683_(textBoxStartAngle, rect);
            _f683_(textBoxEndAngle, rect);
            _f683_(textBoxLeftPosition, rect);
            _f683_(textBoxTopPosition, rect);
            _f683_(textBoxWidth, rect);
            _f683_(textBoxHeight, rect);

            if (rect)
            {
                // make rotation work in mixed layouts
                try
                {
                    // For rect-type objects the left/top boxes hold the first endpoint and the
                    // width/height boxes hold the second, since the center is taken as their
                    // midpoint.
                    double x0 = _f872_(textBoxLeftPosition.Text, comboBoxLeftUnit);
                    double y0 = _f872_(textBoxTopPosition.Text, comboBoxTopUnit);
                    double x1 = _f872_(textBoxWidth.Text, comboBoxWidth);
                    double y1 = _f872_(textBoxHeight.Text, comboBoxHeight);

                    double cx = (x0 + x1) / 2;
                    double cy = (y0 + y1) / 2;
                    double dx = x1 - x0;
                    double dy = y1 - y0;
                    double d = Math.Sqrt(dx * dx + dy * dy);
                    // When the user is typing a rotation, a segment of the current length d is
                    // rotated about the center by that angle, and both endpoints are rewritten in
                    // their boxes' units.
                    if (sender == textBoxRotationDegree && textBoxRotationDegree.Focused)
                    {
                        double a = double.Parse(textBoxRotationDegree.Text.Replace(',', '.'), _f3a_);
                        double nx0 = cx + FTObject._f26ca_(1, a, -d / 2, 0);
                        double ny0 = cy + FTObject._f26ca_(0, a, -d / 2, 0);
                        double nx1 = cx + FTObject._f26ca_(1, a, d / 2, 0);
                        double ny1 = cy + FTObject._f26ca_(0, a, d / 2, 0);
                        textBoxLeftPosition.Text = _f872_(nx0, comboBoxLeftUnit);
                        textBoxTopPosition.Text = _f872_(ny0, comboBoxTopUnit);
                        textBoxWidth.Text = _f872_(nx1, comboBoxWidth);
                        textBoxHeight.Text = _f872_(ny1, comboBoxHeight);
                    }
                    else if (!textBoxRotationDegree.Focused)
                    {
                        double a = Math.Atan2(-dy, dx) / Math.PI * 180;
                        if (a < 0) a += 360;
                        textBoxRotationDegree.Text = string.Format(_f3a_, "{0:G29}", a);
                    }
                }
                catch { }
            }
            ButtonApply.Enabled = ButtonOK.Enabled = !error;
            if (!error)
                _f83d_(c);
        }

        #endregion

        #region other events

        private void _f94c_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            _f83d_(c);
        }

        /// <summary>
        /// Tab-change handler: each special tab refreshes its own controls, and _f982_ runs after
        /// every tab change.
        /// </summary>
        private void _f94d_(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            if (((TabControl)sender).SelectedTab == tabPageConfigureValve)
            {
                _f86f_();
            }
            else if (((TabControl)sender).SelectedTab == tabPageConfigureCylinder)
            {
                try
                {
                    // The track bar is placed at _f80f_ as a fraction of _f80e_, clamped to
                    // between 0 and 1. Example: _f80f_=25, _f80e_=100 and Maximum=1000 give 250.
                    // The cylinder branch calls _f975_ and does not call _f83d_.
                    if (_f80e_ > 0)
                    {
                        double f = _f80f_ / _f80e_;
                        if (f < 0) f = 0;
                        if (f > 1) f = 1;
                        trackBarNullAxle.Value = (int)(trackBarNullAxle.Maximum * f);
                    }
                }
                catch { }
                _f975_();
            }
            else if (((TabControl)sender).SelectedTab == tabPageComponentParameters)
            {
                try
                {
                    if (_f822_ != null)
                    { // moving cylinder

                        if (c._f2a41_ || c._f2a44_ || c._f2a3d_)        // needed for EVD short or extra short stroke
                        {
                            FS5PropertyControlManual._c99_ plist;
                            FS5PropertyControlManual._c3e_ prop = _f9bb_("xStart", out plist);
                            if (prop != null)
                            {
                                _c194_ par = c._f2633_._f9bb_("xStart");
                                // _f80f_ is converted from the unit of the component's xStart
                                // parameter into the property's unit, rounded to 4 decimals and
                                // written with 5 significant digits. Example: 123.4567 becomes
                                // "123.46". _fc69_ then refreshes that property in the list.
                                double val = FTConvert.Value2Value(_f80f_, FTConvert.GetFTUnitLength(par._f4f5_.GetUnitString()), FTConvert.GetFTUnitLength(prop.Unit));
                                prop.Value = string.Format(_f3a_, "{0:G5}", Math.Round(val, 4));
                                plist._fc69_(prop);
                            }
                        }
                    }
                    else
                    { // not moving cylinder
                        // Without _f822_, the value goes straight into the text cell of the first
                        // DKI row tagged with the xStart real parameter.
                        if (DatagridviewDKIBehaviour.RowCount > 0)
                            foreach (DataGridViewRow row in DatagridviewDKIBehaviour.Rows)
                            {
                                if (row.Tag is FTParameterReal)
                                {
                                    FTParameterReal param = (FTParameterReal)row.Tag;
                                    if (param.name == "xStart")
                                    {
                                        row.Cells[1].Value = string.Format(_f3a_, "{0:G5}", Math.Round(_f80f_, 4));
                                        break;
                                    }
                                }
                            }
                    }
                }
                catch { }
                _f83d_(c);

            }
            else
                _f83d_(c);
            _f982_();
        }

        #endregion

        private void _f94e_(object sender, EventArgs e)
        {
            _f94f_();
        }
        /// <summary>
        /// Switches the single-line frame text between the parent-only form and the full form. It
        /// acts only when the component has no _f2a75_ and its text box is flagged and holds
        /// exactly one entry; in any other case it returns without re-applying the component.
        /// </summary>
        private void _f94f_()
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }
            if (c._f2a75_ == null && c.GraphProps.text_box != null && c.GraphProps.text_box._f278e_
                && c.GraphProps.text_box._f2783_ != null && c.GraphProps.text_box._f2783_.Length == 1)
            {
                if (modifyParentOnly.Checked)
                {
                    bool result = false;
                    // The result from _f29db_ comes either from the circuit's designation format
                    // or from two global settings, depending on the SharedResources._f2517_ check.
                    // It later decides whether the frame checkbox is ticked.
                    if (SharedResources._f2517_(SharedResources._f2511_._c137_))
                    {
                        DesignationFormat format = circ._f213d_(prj);
                        result = c._f29db_(format);
                    }
                    else
                        result = c._f29db_(_f3c_._f11e2_._f11b1_, _f3c_._f11e2_._f11b2_);

                    // Only text that is exactly the designation followed by the suffix is
                    // rewritten. After the first replacement the text no longer matches the second
                    // check, so at most one suffix is swapped.
                    if (richTextBox1.Text.Equals(c.designation + ".~DKIType"))
                    {
                        richTextBox1.Text = richTextBox1.Text.Replace(".~DKIType", FTConst._f2f9d_);
                        checkBoxFrameText.Checked = result;
                    }
                    if (richTextBox1.Text.Equals(c.designation + ".~DKIPartNumber"))
                    {
                        richTextBox1.Text = richTextBox1.Text.Replace(".~DKIPartNumber", FTConst._f2f9d_);
                        checkBoxFrameText.Checked = result;
                    }
                }
                else
                {
                    // Unchecking reverses the swap to the ~DKIType form and always clears the
                    // frame checkbox.
                    if (richTextBox1.Text.Equals(c.designation + FTConst._f2f9d_))
                    {
                        richTextBox1.Text = richTextBox1.Text.Replace(FTConst._f2f9d_, ".~DKIType");
                        checkBoxFrameText.Checked = false;
                    }
                }
            }
            else
            {
                return;
            }

            _f83d_(c);
        }


        /// <summary>
        /// DKI contexts
        /// </summary>
        private void _f951_(object sender, DataGridViewCellEventArgs e)
        {
            // anti-hack
            int mdun = 1752;
            // The cell index used below is not a constant. It is computed from the string returned
            // by GalriVia._c1e6_.GetWibuInfo, and if that call throws, mdun keeps its initial
            // value.
            string code = string.Format("{0}-{1}-{2}", mdun, 2 ^ mdun, 156 ^ GalriVia._c1e6_._f34d8_);
            try
            {
                string info = GalriVia._c1e6_.GetWibuInfo(code, 3);
                mdun = 69 - info.Substring(1).ToCharArray()[0];
            }
            catch { }
            // Acts only on clicks in column 2 of a data row. Header clicks have a negative row
            // index and are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == 2) // hidden column
            {
                DataGridViewCell hidden_cell = ((DataGridView)sender).Rows[e.RowIndex].Cells[mdun];
                FTComponent.ComponentAttribute ca = (FTComponent.ComponentAttribute)((DataGridView)sender).Rows[e.RowIndex].Tag;
                try
                {
                    // A null or unchecked hidden cell counts as not hidden, which ticks the linked
                    // checkbox, so each checkbox shows the inverse of the cell's value. Cast
                    // errors are swallowed.
                    if (ca != null && ca.id == FTConst._f2f9c_)
                        modifyParentOnly.Checked = hidden_cell.Value == null || !(bool)hidden_cell.Value;
                    if (ca != null && ca.name == FTConst._f2f79_)
                        checkBoxDoDisplayDKI.Checked = hidden_cell.Value == null || !(bool)hidden_cell.Value;
                }
                catch { }
            }
        }

        /// <summary>
        /// Both color controls follow the overwrite checkbox. The current line color is then passed
        /// on so the component is re-applied.
        /// </summary>
        private void _f680_(object sender, EventArgs e)
        {
            comboBoxLineColor.Enabled = checkBoxOverwriteColor.Checked;
            checkBoxFillWithColor.Enabled = checkBoxOverwriteColor.Checked;
            _f954_(comboBoxLineColor.color);
        }

        private void _f682_(object sender, EventArgs e)
        {
            // The hatching control follows its checkbox, and its current settings are passed on so
            // the component is re-applied.
            hatchingControl.Enabled = checkBoxHatching.Checked;
            _f956_(hatchingControl._f448a_);
        }

        #region graphics change external call

        public void _f953_(bool do_lock)
        {
            // Lets callers set or clear _f59_ from outside, for example around their own modal
            // work.
            _f59_ = do_lock;
        }

        /// <summary>
        /// Like the other external calls in this region, re-fetches the component, closes the
        /// dialog if it is gone, and otherwise re-applies the dialog state through _f83d_(c).
        /// </summary>
        public void _f954_(Color col)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }

            _f83d_(c);
        }

        public void _f955_(GalriVia._f2e9c_ cap)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }

            _f83d_(c);
        }


        public void _f956_(GalriVia._c1a3_ hatchingSettings)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }

            _f83d_(c);
        }

        public void _f957_(double lineWidth)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }

            _f83d_(c);
        }

        public void _f958_(LineStyle style)
        {
            FTComponent c = circ._f3e2_(_f5a_);
            if (c == null)
            {
                this.Close();
                return;
            }

            _f83d_(c);
        }

        /// <summary>
        /// Fills an event-handler combo with a fixed list of six entries, all of the None kind with
        /// no target, one per action value starting with None, and selects the first entry. It does
        /// nothing while the event-handlers tab is absent.
        /// </summary>
        private void _f959_(ComboBox list)
        {
            if (!tabControlProperties.TabPages.Contains(tabPageEventHandlers))
                return;
            list.Items.Clear();
            list.Items.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_.None, null, FTComponent._c135_._f2a2a_.None));
            list.Items.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_.None, null, FTComponent._c135_._f2a2a_._e166_));
            list.Items.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_.None, null, FTComponent._c135_._f2a2a_._e167_));
            list.Items.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_.None, null, FTComponent._c135_._f2a2a_._e168_));
            list.Items.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_.None, null, FTComponent._c135_._f2a2a_._e169_));
            list.Items.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_.None, null, FTComponent._c135_._f2a2a_._e16a_));
            list.SelectedIndex = 0;
        }

        #endregion

    }
}
