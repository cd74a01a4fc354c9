/*
 * Drives a properties dialog form: it sets or clears the _f1c8d_ flag and Enabled state on
 * property controls according to parameter values, object type, the auto-friction and auto-mass
 * switches and the component's kind, and rewrites parameter XML to match. Controls are always
 * found by key through _f9bb_, which can also hand back the configurator that owns the control so
 * it can be refreshed. Separately, it fills the standard and custom attribute grids, resizes the
 * form and the XML view, and handles the dialog's buttons. Most methods swallow every exception,
 * so a failed lookup silently ends the rest of that method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;
using FTParameterConfigurator = GalriVia._c166_._c167_;

namespace EvviVan {
  public partial class _c22_ : Form {
    /// <summary>
    /// Feeds every parameter's current value to _f8ef_, so value-dependent flags are set even when
    /// nothing changed. Int parameters pass _f2de3_ directly, and bool parameters pass _f2de2_ as 1
    /// or 0. Parameters of any other type are skipped. Because update_control is false, only the
    /// flags change and no configurator redraws a control.
    /// </summary>
    private void _f8ee_(FTComponent c) {
      try {
        if (c._f2633_.Parameter != null) {
          foreach (FTParameterConfigurator._c194_ param in c._f2633_.Parameter.Values) {
            // Check whether there are triggering events for this parameter // do always (not only if value changed)
            if (param is FTParameterConfigurator.FTParameterInt) {
              FTParameterConfigurator.FTParameterInt ip = (FTParameterConfigurator.FTParameterInt)param;
              _f8ef_(c, ip.name, ip._f2de3_, false);
            }
            if (param is FTParameterConfigurator._c19a_) {
              FTParameterConfigurator._c19a_ bp = (FTParameterConfigurator._c19a_)param;
              _f8ef_(c, bp.name, bp._f2de2_ ? 1 : 0, false);
            }
          }
        }
      } catch { }
    }

    /// <summary>
    /// Searches the entries of _f76f_._f2d30_ until GetValueRange accepts p_name; whether or not
    /// that entry has events or tags, the loop ends after it. The events strings are parsed into a
    /// map from value to keys, and the keys listed for the current value get _f1c8d_ false. The tag
    /// strings are handled the same way, except their keys get _f1c8d_ true. A key listed in both
    /// maps for the same value therefore ends up true, because clearing runs first.
    /// </summary>
    private void _f8ef_(FTComponent c, string p_name, int value, bool update_control) {
      try {
        foreach (FTParameterConfigurator._c16a_ entry in _f76f_._f2d30_) {
          int[] el_index = null;
          string[] el_type = null;
          string[] el_tag = null;
          string[] el_events = null;
          if (_f76f_.GetValueRange(entry, p_name, ref el_index, ref el_type, ref el_tag, ref el_events)) {
            if (el_events != null) {
              Dictionary<int, List<string>> disable_map = FTParameterConfigurator._c198_.ParseValueEvents(el_events);
              if (disable_map.ContainsKey(value)) {
                foreach (string k in disable_map[value]) {
                  // A key with no matching control returns null and is skipped. Otherwise the
                  // configurator from the same lookup redraws the control, but only when
                  // update_control is set.
                  FS5PropertyControlManual._c3e_ pc = _f9bb_(k, out FS5PropertyControlManual._c99_ PropertyConfigurator);
                  if (pc != null) {
                    pc._f1c8d_ = false;
                    if (update_control) PropertyConfigurator._fc69_(pc);
                  }
                }
              }
            }
            // Every break here ends the search over all entries, not just this entry, because the
            // first entry matching p_name is the only one used.
            if (el_tag == null) break;
            Dictionary<int, List<string>> enable_map = FTParameterConfigurator._c198_.ParseValueEvents(el_tag);
            if (!enable_map.ContainsKey(value)) break;
            foreach (string k in enable_map[value]) {
              FS5PropertyControlManual._c3e_ pc = _f9bb_(k, out FS5PropertyControlManual._c99_ PropertyConfigurator);
              if (pc != null) {
                pc._f1c8d_ = true;
                if (update_control) PropertyConfigurator._fc69_(pc);
              }
            }
            break;
          }
        }
      } catch { }
    }

    /// <summary>
    /// Relabels the position and size fields for two object types; labels for any other type are
    /// left as they are. The first type gets centre and radius captions; the second renames the two
    /// group boxes and uses plain coordinate captions.
    /// </summary>
    private void _f8f2_(FTComponent c) {
      if (c._f26c6_ == FTObject.ObjectType._e137_) {
        labelLeft.Text = SharedResources.TransProg("~LabelCircleCenter") + " cx";
        labelTop.Text = SharedResources.TransProg("~LabelCircleCenter") + " cy";
        labelWidth.Text = SharedResources.TransProg("~LabelRadius") + " rx";
        labelHeight.Text = SharedResources.TransProg("~LabelRadius") + " ry";
      } else {
        if (c._f26c6_ == FTObject.ObjectType._e138_) {
          groupBoxObjectPosition.Text = SharedResources.TransProg("~LineStartPoint");
          groupBoxSize.Text = SharedResources.TransProg("~LineEndPoint");
          labelLeft.Text = SharedResources.TransProg("                    x");
          labelTop.Text = SharedResources.TransProg("                    y");
          labelWidth.Text = SharedResources.TransProg("                    x");
          labelHeight.Text = SharedResources.TransProg("                    y");
        }
      }
    }
    /// <summary>
    /// Runs _f9c9_ with argument 1 on two off-parameter/control pairs. Only the configurator
    /// returned by the first lookup is updated, and only once, after both calls.
    /// </summary>
    private void _f8f3_(bool update_control) {
      try {
        FS5PropertyControlManual._c3e_ control = _f9bb_("switchingFunction_4", out FS5PropertyControlManual._c99_ configurator);
        _f9c9_(control, "vOff_4", 1, update_control);
        _f9c9_(_f9bb_("switchingFunction_2"), "vOff_2", 1, update_control);
        if (update_control) configurator.Update();
      } catch { }
    }

    /// <summary>
    /// Same as _f8f3_ for a single control and off-parameter pair.
    /// </summary>
    private void _f8f4_(bool update_control) {
      try {
        FS5PropertyControlManual._c3e_ control = _f9bb_("switchingFunction", out FS5PropertyControlManual._c99_ configurator);
        _f9c9_(control, "pOff", 1, update_control);
        if (update_control) configurator.Update();
      } catch { }
    }

    /// <summary>
    /// Same pattern for two control pairs; only the first pair's configurator is refreshed.
    /// </summary>
    private void _f8f5_(bool update_control) {
      try {
        FS5PropertyControlManual._c3e_ control = _f9bb_("switchingFunction1", out FS5PropertyControlManual._c99_ configurator);
        _f9c9_(control, "pOff1", 1, update_control);
        _f9c9_(_f9bb_("switchingFunction2"), "pOff2", 1, update_control);
        if (update_control) configurator.Update();
      } catch { }
    }

    /// <summary>
    /// For side A and then side B, the cumulative control's text, compared case-insensitively with
    /// "true", picks which group is active. When true, the V_ group is flagged on and the q group
    /// off; otherwise the reverse. The Off entry of the active group goes through _f9c9_ instead of
    /// a direct flag assignment. A missing key makes the dereference throw, and the catch then
    /// skips every later step, including the final Update.
    /// </summary>
    private void _f8f6_(bool update_control) {
      try {
        FS5PropertyControlManual._c99_ configurator;
        FS5PropertyControlManual._c3e_ cumulativeA = _f9bb_("cumulativeValueA", out configurator);
        if (cumulativeA.Value.ToLower() == "true") {
          _f9bb_("qOnA")._f1c8d_ = false;
          _f9bb_("qOffA")._f1c8d_ = false;
          _f9bb_("qHystA")._f1c8d_ = false;
          _f9bb_("V_OnA")._f1c8d_ = true;
          _f9c9_(_f9bb_("switchingFunctionA"), "V_OffA", 1, update_control);
          _f9bb_("V_HystA")._f1c8d_ = true;
        } else {
          _f9bb_("V_OnA")._f1c8d_ = false;
          _f9bb_("V_OffA")._f1c8d_ = false;
          _f9bb_("V_HystA")._f1c8d_ = false;
          _f9bb_("qOnA")._f1c8d_ = true;
          _f9c9_(_f9bb_("switchingFunctionA"), "qOffA", 1, update_control);
          _f9bb_("qHystA")._f1c8d_ = true;
        }
        // This lookup does not return a configurator, so only the one obtained for side A is
        // updated at the end.
        FS5PropertyControlManual._c3e_ cumulativeB = _f9bb_("cumulativeValueB");
        if (cumulativeB.Value.ToLower() == "true") {
          _f9bb_("qOnB")._f1c8d_ = false;
          _f9bb_("qOffB")._f1c8d_ = false;
          _f9bb_("qHystB")._f1c8d_ = false;
          _f9bb_("V_OnB")._f1c8d_ = true;
          _f9c9_(_f9bb_("switchingFunctionB"), "V_OffB", 1, update_control);
          _f9bb_("V_HystB")._f1c8d_ = true;
        } else {
          _f9bb_("V_OnB")._f1c8d_ = false;
          _f9bb_("V_OffB")._f1c8d_ = false;
          _f9bb_("V_HystB")._f1c8d_ = false;
          _f9bb_("qOnB")._f1c8d_ = true;
          _f9c9_(_f9bb_("switchingFunctionB"), "qOffB", 1, update_control);
          _f9bb_("qHystB")._f1c8d_ = true;
        }
        if (update_control) configurator.Update();
      } catch { }
    }

    /// <summary>
    /// Hides a tab page and remembers it in _f5f_ for later restoring. A page that is not currently
    /// shown is ignored, and a page is never listed twice.
    /// </summary>
    private void _f60_(TabPage page) {
      if (tabControlProperties.TabPages.Contains(page)) {
        tabControlProperties.TabPages.Remove(page);
        if (!_f5f_.Contains(page)) _f5f_.Add(page); // add page at the end (so they will be restored in the right order even for show/hide/show/hide/etc.)
      }
    }

    /// <summary>
    /// Grows the form and the tab control by the same amount when the selected page is shorter than
    /// _f825_, then pins the button row _f826_ pixels above the new client bottom. For example,
    /// with _f825_ = 400 and a page 350 high, both grow by 50. The form never shrinks here. The
    /// global dialog handle is refreshed only when a resize happens.
    /// </summary>
    private void _f8f7_() {
      try {
        if (tabControlProperties.SelectedTab != null) {
          int delta = _f825_ - tabControlProperties.SelectedTab.Height;
          if (delta > 0) {
            Height += delta;
            tabControlProperties.Height += delta;
            Rectangle client_rect = ClientRectangle;
            int new_bottom_y = client_rect.Height - _f826_;
            ButtonApply.Top = new_bottom_y;
            ButtonOK.Top = new_bottom_y;
            ButtonCancel.Top = new_bottom_y;
            buttonHelp.Top = new_bottom_y;
            // checkBoxShowAllProperties is centred on the button row. For example, a button height of 23 and a
            // control height of 13 add an offset of 5.
            checkBoxShowAllProperties.Top = new_bottom_y + (ButtonApply.Height - checkBoxShowAllProperties.Height) / 2;
            SharedResources.global_dlg_handle = Handle;
          }
        }
      } catch { }
    }

    /// <summary>
    /// Enables the friction inputs only when auto_friction is off. The _f2a44_ kind uses three
    /// controls, and only otherwise is the _f2a40_ kind checked, which uses four. A component of
    /// neither kind is untouched. Missing controls are skipped.
    /// </summary>
    private void _f8fa_(FTComponent c, bool auto_friction) {
      try {
        if (c._f2a44_) {
          FS5PropertyControlManual._c3e_ f_b = _f9bb_("F_B");
          FS5PropertyControlManual._c3e_ f_m = _f9bb_("F_M");
          FS5PropertyControlManual._c3e_ f_v = _f9bb_("F_V");
          if (f_b != null) f_b.Enabled = !auto_friction;
          if (f_m != null) f_m.Enabled = !auto_friction;
          if (f_v != null) f_v.Enabled = !auto_friction;
        } else {
          if (c._f2a40_) {
            FS5PropertyControlManual._c3e_ dp_ref = _f9bb_("dp_ref");
            FS5PropertyControlManual._c3e_ v_ref = _f9bb_("v_ref");
            FS5PropertyControlManual._c3e_ f_ref = _f9bb_("F_ref");
            FS5PropertyControlManual._c3e_ f_stat = _f9bb_("F_stat");
            if (dp_ref != null) dp_ref.Enabled = !auto_friction;
            if (v_ref != null) v_ref.Enabled = !auto_friction;
            if (f_ref != null) f_ref.Enabled = !auto_friction;
            if (f_stat != null) f_stat.Enabled = !auto_friction;
          }
        }
      } catch { }
    }

    private string _f8fa_(string xml, bool auto_friction) {
      if (auto_friction) {
        string ident = "F_B";
        xml = System.Text.RegularExpressions.Regex.Replace(
                            xml, // input string
                            "(?<pre><parameter ident=\"" + ident + "\".*?)/>", // pattern
                            "${pre} enabled=\"false\"/>"); // substitition pattern
        ident = "F_M";
        xml = System.Text.RegularExpressions.Regex.Replace(
                            xml, // input string
                            "(?<pre><parameter ident=\"" + ident + "\".*?)/>", // pattern
                            "${pre} enabled=\"false\"/>"); // substitition pattern
        ident = "F_V";
        xml = System.Text.RegularExpressions.Regex.Replace(
                            xml, // input string
                            "(?<pre><parameter ident=\"" + ident + "\".*?)/>", // pattern
                            "${pre} enabled=\"false\"/>"); // substitition pattern
        ident = "dp_ref";
        xml = System.Text.RegularExpressions.Regex.Replace(
                            xml, // input string
                            "(?<pre><parameter ident=\"" + ident + "\".*?)/>", // pattern
                            "${pre} enabled=\"false\"/>"); // substitition pattern
        ident = "v_ref";
        xml = System.Text.RegularExpressions.Regex.Replace(
                            xml, // input string
                            "(?<pre><parameter ident=\"" + ident + "\".*?)/>", // pattern
                            "${pre} enabled=\"false\"/>"); // substitition pattern
        ident = "F_ref";
        xml = System.Text.RegularExpressions.Regex.Replace(
                            xml, // input string
                            "(?<pre><parameter ident=\"" + ident + "\".*?)/>", // pattern
                            "${pre} enabled=\"false\"/>"); // substitition pattern
        ident = "F_stat";
        xml = System.Text.RegularExpressions.Regex.Replace(
                            xml, // input string
                            "(?<pre><parameter ident=\"" + ident + "\".*?)/>", // pattern
                            "${pre} enabled=\"false\"/>"); // substitition pattern
      }
      return xml;
    }

    /// <summary>
    /// Enables the cylinder mass control only when auto_mass is off; a missing control is skipped.
    /// </summary>
    private void _f8fb_(FTComponent c, bool auto_mass) {
      try {
        FS5PropertyControlManual._c3e_ m_cyl = _f9bb_("m_cyl");
        if (m_cyl != null) m_cyl.Enabled = !auto_mass;
      } catch { }
    }

    /// <summary>
    /// Applies the same regex rewrite as the friction overload, but only to the mass parameter. If
    /// the rewrite throws, the caught exception leaves the input text unchanged.
    /// </summary>
    private string _f8fb_(string xml, bool auto_mass) {
      try {
        if (auto_mass) {
          string ident = "m_cyl";
          xml = System.Text.RegularExpressions.Regex.Replace(
                              xml, // input string
                              "(?<pre><parameter ident=\"" + ident + "\".*?)/>", // pattern
                              "${pre} enabled=\"false\"/>"); // substitition pattern
        }
      } catch { }
      return xml;
    }

    /// <summary>
    /// Fills every empty value-range attribute with a comma-joined list. The list starts with an
    /// empty entry, followed by the CH2 to CH4 values and then the designations of sibling
    /// components, excluding this component's own designation. Values containing a comma are left
    /// out, and duplicates are kept once. For example, CH2 "A", CH3 "A", empty CH4 and siblings "B"
    /// and "C" give value-range=",A,B,C". The method only runs for components with _f26e8_ set.
    /// </summary>
    private string _f8fc_(string xml, FTComponent c) {
      try {
        if (c != null && c._f26e8_) {
          List<string> items = new List<string>();
          items.Add("");
          for (int ch = 2; ch <= 4; ++ch) {
            string channel = c._f2633_._f2a22_("CH" + ch.ToString()); // "2", "3", and "4" suffix for the channel string "2,3,4"
            if (!string.IsNullOrEmpty(channel) && !channel.Contains(",")) { // tmp patch 4794-0: only single designations!
              if (!items.Contains(channel)) items.Add(channel);
            }
          }
          // Siblings come from the project when prj is set, otherwise from the circuit.
          GalriVia.FTComponent[] siblings = null;
          if (prj != null)
            siblings = prj._f32a9_._f229c_();
          else
            siblings = circ._f229c_();
          if (siblings != null) {
            foreach (GalriVia.FTComponent sib in siblings) {
              string designation = sib.designation;
              if (!string.IsNullOrEmpty(designation) &&
                  !designation.Contains(",")            // patch 4794-0: only single designations!
                  && (designation != c.designation) && (designation != null)) { // do not include the element itself (which is contained also in search)
                if (!items.Contains(designation)) items.Add(designation);
              }
            }
          }
          string range = string.Join(",", items.ToArray());
          xml = xml.Replace("value-range=\"\"", "value-range=\"" + range + "\"");
        }
      } catch { }
      return xml;
    }

    /// <summary>
    /// Looks up the component _f5a_ in the circuit. If it is gone, the dialog just closes.
    /// Otherwise _f90_ runs first, as on OK, and only then is the component passed to _f3c_._f1546_
    /// before closing.
    /// </summary>
    private void _f8ff_(object sender, EventArgs e) {
      FTComponent copy_of_circ = circ._f3e2_(_f5a_);
      if (copy_of_circ == null) {
        Close();
        return;
      }
      _f90_(sender, e);
      _f3c_._f1546_(copy_of_circ);
      Close();
    }
    private void _f900_() { // Toggle visibility of XML view; called if "XML" button has been clicked
      try {
        // The old top is captured before moving the box so the height correction below can use it.
        int offset = richTextBox1.Top;
        if (checkBox5.Checked) {
          buttonFindTarget.Visible = true;
          buttonPredefinedVariable.Visible = true;
          // With the XML view shown, richTextBox1 moves below buttonFindTarget, keeping the same gap that buttonFindTarget
          // has below buttonBrowse.
          richTextBox1.Top = buttonFindTarget.Bottom + buttonFindTarget.Top - buttonBrowse.Bottom;
        } else {
          buttonFindTarget.Visible = false;
          buttonPredefinedVariable.Visible = false;
          // With the extra buttons hidden, the box moves up into the space that buttonFindTarget
          // occupied.
          richTextBox1.Top = buttonFindTarget.Top;
        }
        // The height changes by the opposite amount, so the bottom edge of richTextBox1 stays where it
        // was.
        richTextBox1.Height += offset - richTextBox1.Top;
      } catch { }
    }
    /// <summary>
    /// Builds attribute rows. Attributes with _f2a31_ set go to DatagridViewKatalog without a
    /// comment cell; others go to DatagridViewUserdefined with one. Attributes with _f2a32_ set are
    /// always skipped. When setup_custom_db_attribs_only is set, only _f2a31_ attributes are
    /// processed and no grid is cleared. DatagridViewKatalog is never cleared here. The checkbox
    /// cell is omitted when _f80b_ is set.
    /// </summary>
    private void _f70_(List<FTComponent.ComponentAttribute> attribs, bool setup_custom_db_attribs_only) {
      // With _f80b_, the column at index 2 is removed so the grid's columns match rows that lack
      // the checkbox cell.
      if ((_f80b_) && (DatagridViewUserdefined.ColumnCount > 3)) DatagridViewUserdefined.Columns.RemoveAt(2);
      DataGridViewCellStyle style_ro = new DataGridViewCellStyle();
      style_ro.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
      string domain = circ._f2141_(prj);
      SharedResources._c11f_ G2AFileOrExternTranslation_PropertyDef = null;
      G2AFileOrExternTranslation_PropertyDef = SharedResources._f25ae_(circ, prj);


      // The translation table is kept on the grid's Tag so a later change handler can reach it.
      DatagridViewUserdefined.Tag = G2AFileOrExternTranslation_PropertyDef; // we need this in change event

      int c = (attribs != null) ? attribs.Count : 0;
      if (!setup_custom_db_attribs_only) DatagridViewUserdefined.Rows.Clear();
      // Each row has its own try, so one failing attribute does not stop the remaining rows from
      // being added.
      for (int i = 0; i < c; i++) {
        try {
          bool readonly_cell = false;
          int row_height_multiplier = 1;
          FTComponent.ComponentAttribute attr = attribs[i];
          if (setup_custom_db_attribs_only) { // Patch 2166
            if (!attr._f2a31_) {
              continue;
            }
          }
          if (attr._f2a32_) { // attrib is invisible, hence no custom DB attrib
            continue;
          }
          DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
          string translated_value = attr.name;
          SharedResources._f25c8_(translated_value);
          // Names beginning with "~" are translated for the domain, shaded with ControlLight and
          // marked read-only. The read-only mark takes effect only for custom rows, after the row
          // has been added.
          if (translated_value.StartsWith("~")) {
            translated_value = SharedResources._f25b8_(translated_value, domain);
            cell.Style = style_ro; // indicate not modifiable
            readonly_cell = true;
          }
          // Tags keep the raw name and value, while the displayed text may be replaced below from
          // the external translation table. Replaced cells get the Info back colour.
          cell.Tag = attr.name;
          if ((G2AFileOrExternTranslation_PropertyDef != null) && G2AFileOrExternTranslation_PropertyDef._f1917_.ContainsKey(translated_value)) {
            translated_value = G2AFileOrExternTranslation_PropertyDef._f1917_[translated_value];
            cell.Style.BackColor = Color.FromKnownColor(KnownColor.Info); // indicate external lib modification
          }
          cell.Value = translated_value;

          DataGridViewTextBoxCell cellv = new DataGridViewTextBoxCell();
          string translated_value2 = attr.value.ToString();
          SharedResources._f25c9_(translated_value2);
          cellv.Tag = translated_value2;
          if ((G2AFileOrExternTranslation_PropertyDef != null) && G2AFileOrExternTranslation_PropertyDef._f1917_.ContainsKey(translated_value2)) {
            translated_value2 = G2AFileOrExternTranslation_PropertyDef._f1917_[translated_value2];
            cellv.Style.BackColor = Color.FromKnownColor(KnownColor.Info); // indicate external lib modification
          }
          cellv.Value = translated_value2;
          if (translated_value2 != null) {
            // Row height scales with text length: a 200-character value gives 200/80+1 = 3 rows,
            // and a 120-character comment gives 120/50+1 = 3. The larger multiplier of the two
            // wins.
            if (translated_value2.Length > 80) row_height_multiplier = Math.Max(row_height_multiplier, translated_value2.Length / 80 + 1);
          }
          DataGridViewCheckBoxCell cellx = new DataGridViewCheckBoxCell();
          // The checkbox is ticked only when the attribute references an object that is visible
          // and still found in the circuit.
          cellx.Value = ((attr._f2a30_ != null) && attr._f2a30_.GraphProps.visible && (circ._f3e2_(attr._f2a30_.ID) != null));
          DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
          cell2.Value = attr.comment;
          SharedResources._f25ca_(attr.comment);
          if (attr.comment != null) {
            if (attr.comment.Length > 50) row_height_multiplier = Math.Max(row_height_multiplier, attr.comment.Length / 50 + 1);
          }
          DataGridViewRow dr = new DataGridViewRow();
          dr.Tag = attr;
          dr.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
          if (row_height_multiplier > 1) dr.Height *= row_height_multiplier;
          dr.Cells.Add(cell);
          dr.Cells.Add(cellv);
          if (!_f80b_) dr.Cells.Add(cellx);
          if (attr._f2a31_) { // standard attribute? add to standard attribute/value grid view
            DatagridViewKatalog.Rows.Add(dr);
          } else { // otherwise (custom attrib), add to custom attribute/value grid; and add comment cell before adding it to that grid (only for custom attribs)
            dr.Cells.Add(cell2);
            DatagridViewUserdefined.Rows.Add(dr);
            if (readonly_cell) cell.ReadOnly = true;
          }
        } catch { }
      }
    }
    /// <summary>
    /// Calls _f811_._fd41_ when _f811_ is set, returns focus to _f3c_ and closes the dialog.
    /// </summary>
    private void _f52_(object sender, EventArgs e) {
      if (_f811_ != null) _f811_._fd41_();
      _f3c_.Activate();
      Close();
    }

    /// <summary>
    /// Applies the changes through _f90_. In _f4d_ mode the dialog closes directly. Otherwise
    /// DialogResult is set to OK, but only if the OK button does not already carry one; setting it
    /// closes a modally shown form.
    /// </summary>
    private void _f27_(object sender, EventArgs e) {
      _f90_(sender, e);
      if (_f4d_) { // circuit props mode?
        _f3c_.Activate();
        Close();
      }
      else if (ButtonOK.DialogResult == DialogResult.None) DialogResult = DialogResult.OK;
    }
    /// <summary>
    /// Holds _f59_ true for the whole call. A circuit that does not inherit opens its own
    /// properties. An inherited one opens through its tree node, or through _f14ba_ when no node is
    /// found.
    /// </summary>
    public void _f905_(Form ParentDlg) {
      _f59_ = true;
      if (!circ._f203c_.inherit) _f3c_.OpenCircuitProps(circ, _cdf_._f82d_._e7a_, null, ParentDlg);
      else {
        FTTreeNode t = circ._f213c_(prj);
        if (t != null) _f3c_._f1433_(_f3c_._f7d6_(circ), t, null, _cdf_._f82d_._e7a_, ParentDlg);
        else _f3c_._f14ba_(ParentDlg, _ca1_._f190e_._e71_);
      }
      _f59_ = false;
    }

    /// <summary>
    /// For ISO1219_Old, the third symbol-type entry is dropped. The selection moves to index 0
    /// first when that entry is selected, so it never points at a removed item. For other systems,
    /// the entry is appended again when fewer than three items exist.
    /// </summary>
    public void _f906_(FTComponent.DesignatingSystem _f8d_) {
      if (_f8d_ == FTComponent.DesignatingSystem.ISO1219_Old) {
        if (comboBoxParentSymbolType.SelectedIndex == 2) comboBoxParentSymbolType.SelectedIndex = 0;
        if (comboBoxParentSymbolType.Items.Count > 2) comboBoxParentSymbolType.Items.RemoveAt(2);
      } else {
        if (comboBoxParentSymbolType.Items.Count < 3) comboBoxParentSymbolType.Items.Add(SharedResources.TransProg("~SubSymbol"));
      }
    }
    /// <summary>
    /// For a terminal circuit other than circ, marks it changed once, guarded by changed_circuits.
    /// When undo_str is given, the circuit is also registered for undo once, and the first message
    /// stored for it is kept.
    /// </summary>
    private void _f88_(List<FTCircuit> changed_circuits, List<FTCircuit> undo_circuits, System.Collections.Hashtable undo_messages, FTCircuit term_circ, string undo_str) {
      if (term_circ != circ) { // required to set changed flags of a terminal within a block diagram superordinate to an edited OP branch circuit
        if (!changed_circuits.Contains(term_circ)) {
          term_circ._f216f_();
          term_circ.SetChangedFlag();
          changed_circuits.Add(term_circ);
        }
        if ((undo_str != null) && (!undo_circuits.Contains(term_circ))) { // record undo message and add to circuits effected for proper undo
          undo_circuits.Add(term_circ);
          if (!undo_messages.ContainsKey(term_circ)) undo_messages[term_circ] = undo_str;
          term_circ._f21d5_();
        }
      }
    }

    /// <summary>
    /// Evaluates a boolean expression in DataColumn expression syntax. For example, "1 &lt; 2 AND 3
    /// = 3" yields true. A single row is added so the computed column has a value to read. An
    /// invalid or non-boolean expression throws, because this method has no catch.
    /// </summary>
    private static bool Evaluate(string expression) {
      DataTable loDataTable = new System.Data.DataTable();
      DataColumn loDataColumn = new DataColumn("Eval", typeof(bool), expression);
      loDataTable.Columns.Add(loDataColumn);
      loDataTable.Rows.Add(0);
      return (bool)(loDataTable.Rows[0]["Eval"]);
    }
  }
}
