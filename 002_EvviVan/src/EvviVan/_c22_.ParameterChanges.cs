/*
 * Handles edits in a component's parameter dialog, which has a grid whose unit combo boxes rescale
 * the shown value and a property control whose value and unit changes are checked and then carried
 * into dependent parameters. Value edits go through _f9c7_: it checks constraint expressions, then
 * type and range, then recomputes derived values through _f9ca_, _f9cc_ and _f9cf_, which write
 * results back through _c99_ setters. The handlers share form fields: combo holds the grid's
 * active editor, _f59_ guards a cell rewrite, and _f80f_, _f810_ and _f80e_ hold the last xStart,
 * xStart1 and stroke length. _f9c1_, _f9c7_ and _f9d1_ first look up the component by _f5a_ and
 * close the form if it is gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Management;
using System.Globalization;

using GalriVia;
using static GalriVia._c166_;
using static GalriVia._c166_._c167_;
using FS5PropertyControlManual;
using FTParameter = GalriVia._c166_._c167_._c194_;

namespace EvviVan
{
  public partial class _c22_ : Form
  {
    /// <summary>
    /// Runs when the unit chosen in a grid combo box changes. Column 2 is refilled with the
    /// parameter's min/max for the new unit, and for real parameters the value in column 1 is
    /// converted into that unit. It returns at once while _f59_ is set, so the write-back below
    /// cannot run this handler again. Rows whose column 1 is read-only are left alone, and any
    /// exception is ignored.
    /// </summary>
    private void _f9bd_(object sender, System.EventArgs e)
    {
      if (_f59_)
        return;
      try
      {
        ComboBox cb = (ComboBox)sender;
        // The cell was put in the combo's Tag by _f9bf_ when the editor was shown.
        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)cb.Tag;
        if (!DatagridviewDKIBehaviour.Rows[cell.RowIndex].Cells[1].ReadOnly)
        {
          // Each row's Tag carries its parameter, which supplies the min/max text for the new
          // unit.
          FTParameter param = (FTParameter)DatagridviewDKIBehaviour.Rows[cell.RowIndex].Tag;
          string new_unit = (string)((ComboBox)sender).SelectedItem;
          DatagridviewDKIBehaviour.Rows[cell.RowIndex].Cells[2].Value
            = param.GetMinMaxString (new_unit);
          if (param is FTParameterReal)
          {
            // Commas become dots before parsing with _f3a_, so values typed with either decimal
            // separator are read the same way.
            double org = double.Parse
              (DatagridviewDKIBehaviour.Rows[cell.RowIndex].Cells[1].Value.ToString().Replace(',', '.'), _f3a_);
            // The conversion only happens when the cell's own Tag holds an FTParameterReal. p0 is
            // then set to the converted value in the new unit.
            if (cell.Tag != null && cell.Tag is FTParameterReal)
            {
              FTParameterReal p0 = (FTParameterReal)cell.Tag;
              org = p0.unit.GetUnitValue (org, new_unit);
              p0.SetValue(org, new_unit);
              // _f59_ is raised only for the write into column 1, so this handler ignores events
              // fired by that write. It is lowered again right after.
              _f59_ = true;
              DatagridviewDKIBehaviour.Rows[cell.RowIndex].Cells[1].Value
                = string.Format (_f3a_, "{0:G}", org);
              _f59_ = false;
            }
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Hooks _f9bd_ to the combo box the grid shows as its editor. The handler is first detached
    /// from the previous combo, because the grid can hand out the same editing control again and a
    /// second subscription would run the conversion twice per change. The current cell goes into
    /// the combo's Tag for _f9bd_ to read.
    /// </summary>
    private void _f9bf_(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      try
      {
        if (combo != null)
          combo.SelectedIndexChanged -=   _f9bd_;
        if ((e.Control) is ComboBox)
        {
          combo = (e.Control) as ComboBox;
          if (combo != null)
          {
            combo.SelectedIndexChanged += _f9bd_;
            combo.Tag = ((DataGridView)sender).CurrentCell;
          }
        }
      }
      catch
      { }
    }

    /// <summary>
    /// Number format shared with the rest of the program. Every parse and format in this file uses
    /// it after replacing commas with dots.
    /// </summary>
    public static NumberFormatInfo _f3a_ = SharedResources._f3a_;
    
    /// <summary>
    /// Once a cell edit ends, detaches _f9bd_ and forgets the combo, so later selection changes in
    /// that control no longer rewrite the grid.
    /// </summary>
    private void _f9c0_(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        if (combo != null)
          combo.SelectedIndexChanged -= _f9bd_;
      }
      catch
      { }
      combo = null;
    }
    
    /// <summary>
    /// Before a cell edit starts, closes the form if its component can no longer be found by _f5a_.
    /// The edit itself is not cancelled.
    /// </summary>
    private void _f9c1_(object sender, DataGridViewCellCancelEventArgs e)
    {
      try
      {
        FTComponent c = circ._f3e2_(_f5a_);
        if (c == null)
        {
          Close();
          return;
        }
      }
      catch { }
    }
    
    /// <summary>
    /// Thin wrappers over FTConvert. Their callers pass diameters already converted to cm. The two
    /// mass helpers also take the cylinder count, both rod flags and the length _f80e_.
    /// </summary>
    private static double F_B_heur(double d_piston) { return FTConvert._fb94_ (d_piston); }
    private static double F_M_heur(double d_piston) { return FTConvert._fb95_ (d_piston); }
    private static double F_V_heur(double d_piston) { return FTConvert._fb96_(d_piston); }
    private static double _f9c2_ (double d_piston) { return FTConvert._fb99_ (d_piston); }
    private static double _f9c3_ (double d_piston) { return FTConvert._fb9a_ (d_piston); }
    private static double _f9c4_ (double d_piston) { return FTConvert._fb9b_ (d_piston); }
    private static double _f9c5_ (double d_piston) { return FTConvert._fb9c_ (d_piston); }
    private static double mass_cyl_hyd (double d_piston, double d_rod, int cylNumber, bool pl, bool pr, double len)
    {
      return FTConvert._fb97_(d_piston, d_rod, cylNumber, pl, pr, len);
    }
    private static double mass_cyl_pneu(double d_piston, double d_rod, int cylNumber, bool pl, bool pr, double len)
    {
      return FTConvert._fb9d_(d_piston, d_rod, cylNumber, pl, pr, len);
    }

    
    /// <summary>
    /// Does nothing, so events routed here have no effect.
    /// </summary>
    private void _f9c6_(object sender, _c46_ e)
    {
    }
        
    /// <summary>
    /// Handles a new value for one property, in a fixed order. First, the constraints of all
    /// parameters are checked, and a failed constraint on the edited parameter stops processing.
    /// Then the value is checked by type and range. If it passes, dependent values are recomputed
    /// and the property is pushed back through its setter. Paths that do not return end at the
    /// invalid mark at the bottom. _f83d_ runs at the end of most paths, but not after the _c199_
    /// branch or the auto_friction and auto_mass returns.
    /// </summary>
    private void _f9c7_(object sender, _c43_ e)
    {
      try
      {
        FTComponent c = circ._f3e2_(_f5a_);
        if (c == null)
        {
          Close();
          return;
        }
        
        _c99_ setter;
        // pp is the property shown in the control, with its setter. param is the component's model
        // parameter of the same name.
        _c3e_ pp = _f9bb_ (e.Ident, out setter);
        FTParameter param = c._f2633_._f9bb_ (e.Ident);

        if (param != null)
        {
          try
          {
            bool bGoodValue = true;
            // constraints
            List<string> parameter_list = new List<string>();
            // Names are sorted longest first so that a name contained in a longer one does not
            // replace part of it. In "xStart1 LE xMax", replacing xStart first would leave
            // "<value>1".
            foreach (string pname in c._f2633_.Parameter.Keys)
              parameter_list.Add (pname);
            parameter_list.Sort (delegate(string x, string y) { return y.Length - x.Length; }); // von lang zu kurz sortieren
            // Every parameter with constraints is rechecked, not only the edited one, since one
            // edit can make another parameter's constraint pass or fail. Constraints are separated
            // by ';'.
            foreach (FTParameter param2 in c._f2633_.Parameter.Values)
              if (!string.IsNullOrEmpty (param2.constraints))
              {
                _c99_ setter2;
                _c3e_ pp2 = _f9bb_ (param2.name, out setter2);
                foreach (string constr in param2.constraints.Split (";".ToCharArray()))
                {
                  // Vergleiche umsetzen
                  string ex = constr.Replace("LE", "<=");
                  foreach (string name in parameter_list)
                  {
                    // For each name found in the expression, the control's current value and unit
                    // are set on param4, a Clone of the parameter. Its model-unit string from
                    // GetMoUnitValueString(8), with commas as dots, then replaces the name so
                    // Evaluate gets plain numbers.
                    FTParameter param3 = c._f2633_.Parameter[name];
                    if (ex.Contains (param3.name))
                    {
                      // Parameter kann auf der constraint Seite stehen
                      FTParameter param4 = param3.Clone();
                      param4.SetValue (_f9bb_ (param3.name).Value, _f9bb_ (param3.name).Unit);
                      string glob_value = param4.GetMoUnitValueString (8);
                      ex = ex.Replace (param3.name, glob_value.Replace (",", "."));
                    }
                  }
                  // constraint muss true sein
                  if (!Evaluate(ex))
                  {
                    // Parameter anzeigen als rot
                    pp2._fc74_ = false;
                    // Pushing pp2 through its setter updates that parameter's display right away,
                    // even when it is not the one being edited.
                    setter2._fc69_ (pp2);
                    // Abbruch
                    if (param == param2)
                      bGoodValue = false; // else bleibt richtig, wenn nur andere Parameter fehlschlagen
                  }
                  else
                  {
                    // Parameter anzeigen als grün
                    if (param2 is FTParameterReal)
                    {
                      // A passing constraint does not by itself mark the parameter valid. It is
                      // marked valid only if its shown value also lies within min and max for its
                      // shown unit; otherwise its mark stays as it was.
                      double unit_val;
                      if (double.TryParse
                        (pp2.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out unit_val))
                      {
                        FTParameterReal pr = (FTParameterReal)param2;
                        if (unit_val >= pr.GetMinValue (pp2.Unit)
                          && unit_val <= pr.GetMaxValue (pp2.Unit))
                          pp2._fc74_ = true;
                      }
                    } else if (param2 is FTParameterInt && pp2.LayoutStyle != LayoutStyle.ComboBox
                      && pp2.LayoutStyle != LayoutStyle.CheckBox)
                    {
                      // Integers shown as a combo box or check box are not range-checked here and
                      // keep their previous mark.
                      int int_val;
                      if (int.TryParse(pp2.Value, out int_val)
                        && int_val >= ((FTParameterInt)param2).min
                        && int_val <= ((FTParameterInt)param2).max)
                        pp2._fc74_ = true;
                    }
                  }
                }
              }
            // The edited value broke one of its own constraints. It was already marked invalid
            // through pp2, and nothing is recomputed.
            if (!bGoodValue)
            {
              _f83d_(c);
              return;
            }
          }
          catch
          { }
          
          
          // Real values must parse and lie within the parameter's min and max for the unit shown
          // in pp. Otherwise control falls through to the invalid mark at the end.
          if (param is FTParameterReal)
          {
            double unit_val;
            FTParameterReal pr = (FTParameterReal)param;
            if (double.TryParse
              (e.NewValue.Replace(",", "."), NumberStyles.Float, _f3a_, out unit_val)
              && unit_val >= pr.GetMinValue(pp.Unit)
              && unit_val <= pr.GetMaxValue(pp.Unit))
            {
              pp._fc74_ = true;
              
              // A new piston diameter changes the auto_friction values (only while that shows
              // "1"), the cylinder mass and both areas. A new rod diameter changes only mass and
              // areas.
              if (param.name == "d_piston")
              {
                _c3e_ auto_friction = _f9bb_("auto_friction");
                if (auto_friction != null && auto_friction.Value == "1")
                  _f9ca_ (c, unit_val, pp);
                _f9cc_ (c);
                _f9cf_ (c);
              }
              else if (param.name == "d_rod")
              {
                _f9cc_ (c);
                _f9cf_ (c);
              }
              else if (param.name == "F_extern_const" && _f818_ != null)
              {
                _f818_._fe47_.Checked = false;
              }
              else if (param.name == "xStart")
                _f80f_ = FTConvert.Value2Value (unit_val,
                              FTConvert.GetFTUnitLength (pp.Unit),
                              FTConvert.GetFTUnitLength (pr._f4f5_.GetUnitString()));
              else if (param.name == "xStart1")
                _f810_ = FTConvert.Value2Value (unit_val,
                              FTConvert.GetFTUnitLength (pp.Unit),
                              FTConvert.GetFTUnitLength (pr._f4f5_.GetUnitString()));
              else if (param.name == "xMax")
                _f80e_ = FTConvert.Value2Value (unit_val,
                              FTConvert.GetFTUnitLength (pp.Unit),
                              FTConvert.GetFTUnitLength (pr._f4f5_.GetUnitString()));
              else if (param.name == "len")
                _f80e_ = FTConvert.Value2Value (unit_val,
                              FTConvert.GetFTUnitLength (pp.Unit),
                              FTConvert.GetFTUnitLength (pr._f4f5_.GetUnitString())) * 1.05;
              
              // The branches above store _f80f_, _f810_ and _f80e_ in the parameter's own unit
              // (_f4f5_), not the shown one. Both xMax and len set _f80e_; len adds 5%, so 100
              // gives 105. These fields change only when their own parameter is edited. For
              // components flagged _f2a41_, _f2a44_ or _f2a3d_, xStart is marked valid only within
              // 0.._f80e_.
              if (c._f2a41_ || c._f2a44_ || c._f2a3d_)
              {
                _c3e_ xStart_pp = _f9bb_ ("xStart");
                _c3e_ xMax_pp = _f9bb_ ("xMax");
                if (xStart_pp != null && xMax_pp != null)
                  xStart_pp._fc74_ = _f80f_ >= 0 && _f80f_ <= _f80e_;
                
                // When _f2a42_ is set, xStart1 must also not exceed xStart or half of _f80e_. With
                // _f80e_ 200 and xStart 120, an xStart1 of 110 fails because 110 > 100.
                if (c._f2a42_)
                {
                  _c3e_ xStart1_pp = _f9bb_ ("xStart1");
                  if (xStart1_pp != null && xMax_pp != null)
                    xStart1_pp._fc74_ = _f810_ >= 0 && _f810_ <= _f80f_ && _f810_ <= _f80e_ / 2;
                }
              }
              
              // For _f2a3f_ components the two shown texts are compared as typed, in whatever
              // units they show. Both are marked invalid if either does not parse.
              if (c._f2a3f_)
              {
                _c3e_ xStart_pp = _f9bb_ ("xStart");
                _c3e_ xMax_pp = _f9bb_ ("xMax");
                if (xStart_pp != null && xMax_pp != null)
                {
                  double d1;
                  double d2;
                  if (double.TryParse (xStart_pp.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out d1)
                    && double.TryParse (xMax_pp.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out d2))
                    xStart_pp._fc74_ = xMax_pp._fc74_ = d1 <= d2;
                  else
                    xStart_pp._fc74_ = xMax_pp._fc74_ = false;
                }
              }
              
              try
              {
                // With a positive stroke and _f879_ present, _f88b_ gets the stroke, and the
                // trackbar is set to xStart/stroke clamped to 0..1. For example, xStart 50 and
                // stroke 200 on a trackbar with maximum 100 give 25. Mass and areas are recomputed
                // because the mass uses _f80e_.
                if (_f80e_ > 0 && _f879_ != null)
                {
                  _f88b_ (_f80e_, pp.Unit);
                  double procValue = (_f80f_ / _f80e_);
                  if (procValue < 0) procValue = 0;
                  if (procValue > 1) procValue = 1;
                  trackBarNullAxle.Value = (int)(trackBarNullAxle.Maximum * procValue);
                  _f9cc_ (c);
                  _f9cf_ (c);
                }
              }
              catch { }
              
              // Clears _f2d84_ on the model parameter and _f1c8f_ on the property before the
              // update is pushed and _f83d_ runs.
              param._f2d84_ = false;
              pp._f1c8f_ = false;
              setter._fc69_ (pp);
              _f83d_ (c);
              return;
            }
          }
          else if (param is _c19a_)
          {
            // The new auto_friction state goes to _f8fa_ as a bool. Switching it on recomputes the
            // values at once from the shown piston diameter. Values other than "1" and "0" fall
            // through to the general handling below.
            if (param.name == "auto_friction")
            {
              _f8fa_ (c, e.NewValue == "1");
              if (e.NewValue == "1")
              {
                _c3e_ d_piston_pp = _f9bb_ ("d_piston");
                double d1;
                // If the shown diameter does not parse, nothing is recomputed, but the switch
                // still counts as valid.
                if (double.TryParse (d_piston_pp.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out d1))
                  _f9ca_ (c, d1, d_piston_pp); // pp braucht hier keinen setter
                pp._fc74_ = true;
                setter._fc69_ (pp);
                return;
              }
              else if (e.NewValue == "0")
              {
                pp._fc74_ = true;
                setter._fc69_ (pp);
                return;
              }
            }
            else if (param.name == "auto_mass")
            {
              // auto_mass follows the same pattern. Switching it on runs _f9cc_, which reads the
              // shown auto_mass value itself before acting.
              _f8fb_ (c, e.NewValue == "1");
              if (e.NewValue == "1")
              {
                _f9cc_ (c);
                pp._fc74_ = true;
                setter._fc69_ (pp);
                return;
              }
              else if (e.NewValue == "0")
              {
                pp._fc74_ = true;
                setter._fc69_ (pp);
                return;
              }
            }
            // Any other value of this type is accepted as shown. "1"/"0", or text that
            // bool.TryParse accepts, is passed to _f8ef_ as 1 or 0. Anything else is not
            // forwarded.
            pp._fc74_ = true;
            setter._fc69_ (pp);
            if (c._f2633_.MoName == "Pneu.Sensor.FlowSensor1A2D")
              _f8f6_ (true);
            try
            {
              bool vv;
              if (pp.Value == "1" || pp.Value == "0")
                _f8ef_ (c, param.name, pp.Value == "1" ? 1 : 0, true);
              else if (bool.TryParse (pp.Value, out vv))
                _f8ef_ (c, param.name, vv ? 1 : 0, true);
            }
            catch
            { }
            _f83d_ (c);
            return;
          }
          else if (param is _c199_)
          {
              // _c199_ values are accepted without a check and skip _f83d_.
              pp._fc74_ = true;
              setter._fc69_ (pp);
              return;
          }
          else if (param is FTParameterInt)
          {
            // Integers picked from a combo box or check box are accepted without a range check.
            // Typed ones must parse and lie within min..max, or the invalid mark at the end
            // applies.
            bool int_ok = false;
            if (pp.LayoutStyle == LayoutStyle.ComboBox || pp.LayoutStyle == LayoutStyle.CheckBox)
              int_ok = true;
            else
            {
              int int_val;
              if (int.TryParse(e.NewValue, out int_val)
                && int_val >= ((FTParameterInt)param).min
                && int_val <= ((FTParameterInt)param).max)
                int_ok = true;
            }
            if (int_ok)
            {
              pp._fc74_ = true;
              setter._fc69_ (pp);

              try
              {
                int val;
                // If pp.Value does not parse, val is 0. Nothing then goes to _f8ef_, and the fuse
                // mapping below finds no time.
                if (int.TryParse (pp.Value, out val))
                  _f8ef_ (c, param.name, val, true);
              
                // For a fuse, trip characteristic codes 2 to 6 set t1 to 0.005, 0.02, 0.07, 0.2 or
                // 1.0 s, converted into t1's unit and rounded to 5 decimals. Code 4 with t1 shown
                // in ms gives 70. Other codes leave t1 unchanged.
                if (param.name == "tripChar" && c._f2633_.MoName == "ET.Protection.Fuse")
                {
                  double tt = -1.0;
                  if (val == 2)
                    tt = 0.005;
                  if (val == 3)
                    tt = 0.02;
                  if (val == 4)
                    tt = 0.07;
                  if (val == 5)
                    tt = 0.2;
                  if (val == 6)
                    tt = 1.0;
                  if (tt > 0)
                  {
                    _c99_ t1_setter;
                    _c3e_ t1 = _f9bb_("t1", out t1_setter);
                    if (t1 != null)
                    {
                      t1.Value = string.Format(_f3a_, "{0:G5}",
                         Math.Round (FTConvert.Value2Value (tt,
                                FTConvert._f3006_ ("s"),
                                FTConvert._f3006_ (t1.Unit)), 5));
                      t1_setter._fc69_(t1);
                    }
                  }
                }
              }
              catch
              { }
              
              try
              {
                // Sensor and signal converter components get their matching refresh call after
                // every accepted integer edit.
                if (c._f2633_ != null && !string.IsNullOrEmpty (c._f2633_.MoName))
                {
                  if (c._f2633_.MoName == "Pneu.Sensor.FlowSensor1A2D")
                    _f8f6_(true);

                  if (c._f2633_.MoName == "Pneu.Sensor.PressureSensor2D")
                  {
                    _f8f5_ (true);
                  }
                  if (c._f2633_.MoName == "Pneu.Sensor.PressureSensor1A1D")
                  {
                    _f8f4_ (true);
                  }
                  if (c._f2633_.MoName.StartsWith ("ET.Switch.SignalConverter"))
                  {
                    _f8f3_ (true);
                  }
                  // Changing voltageType rescales the shown U_ref by UAC_UDC, or by its inverse
                  // when the new value is 2. UAC_UDC 2 and U_ref 10 give 20 for any other value
                  // and 5 for 2. A zero UAC_UDC is skipped, so the inverse never divides by zero.
                  // The scaling starts from the U_ref currently shown.
                  if (c._f2633_._f29ff_ && param.name == "voltageType")
                  {
                    _c3e_ uac_udc = _f9bb_("UAC_UDC");
                    _c99_ u_ref_setter;
                    _c3e_ u_ref = _f9bb_("U_ref", out u_ref_setter);
                    double base_v;
                    double ref_v;
                    if (uac_udc != null && u_ref != null
                      && double.TryParse (uac_udc.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out base_v) && base_v != 0
                      && double.TryParse (u_ref.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out ref_v))
                    {
                      int new_style = 1;
                      if (int.TryParse (pp.Value, out new_style))
                      {
                        if (new_style == 2)
                          base_v = 1 / base_v;
                        u_ref.Value = string.Format (_f3a_, "{0:G5}", Math.Round (ref_v * base_v, 4));
                        u_ref_setter._fc69_ (u_ref);
                      }
                    }
                  }
                  // Changing connectionType multiplies U_ref and divides i_ref by √3, or the
                  // reverse when the new value is 2. U_ref 230 and i_ref 10 become 398.37 and
                  // 5.7735 for any other value. Both must parse or neither changes.
                  if (c._f2633_._f2a13_ && param.name == "connectionType")
                  {
                    _c99_ u_ref_setter;
                    _c3e_ u_ref = _f9bb_ ("U_ref", out u_ref_setter);
                    _c99_ i_ref_setter;
                    _c3e_ i_ref = _f9bb_ ("i_ref", out i_ref_setter);
                    double ref_U;
                    double ref_i;
                    if (u_ref != null && i_ref != null
                      && double.TryParse (u_ref.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out ref_U)
                      && double.TryParse (i_ref.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out ref_i))
                    {
                      int new_style = 1;
                      if (int.TryParse (pp.Value, out new_style))
                      {
                        double fac = Math.Sqrt(3.0);
                        if (new_style == 2)
                          fac = 1 / fac;
                        u_ref.Value = string.Format (_f3a_, "{0:G5}", Math.Round (ref_U * fac, 4));
                        i_ref.Value = string.Format (_f3a_, "{0:G5}", Math.Round (ref_i / fac, 4));
                        u_ref_setter._fc69_ (u_ref);
                        i_ref_setter._fc69_ (i_ref);
                      }
                    }
                  }
                }
              }
              catch
              { }
              _f83d_ (c);
              return;
            }
          }
        }
        // Reached when the model has no such parameter or the value failed its type or range
        // check. The property is marked invalid and pushed.
        pp._fc74_ = false;
        setter._fc69_ (pp);
        _f83d_ (c);
      }
      catch { }
    }
        
    /// <summary>
    /// Sets _f1c8d_ on the property named param from another property's value. "true"/"false" in
    /// any case count as 1/0, and _f1c8d_ is false exactly when the value equals disable_val;
    /// disable_val 0 and a source of "False" give false. Non-integer values and a missing target
    /// change nothing. The setter is called only when update is set.
    /// </summary>
    private void _f9c9_(_c3e_ source,
                      string param, int disable_val,
                      bool update)
    {
      try
      {
        string s = source.Value;
        if (s.ToLower() == "true")
          s = "1";
        if (s.ToLower() == "false")
          s = "0";
        int vv;
        if (int.TryParse (s, out vv))
        {
          _c99_ setter;
          _c3e_ t = _f9bb_(param, out setter);
          if (t != null)
          {
            t._f1c8d_ = !(vv == disable_val);
            if (update)
              setter._fc69_(t);
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Writes the values that auto_friction derives from the piston diameter, first converted from
    /// pp_d_piston's unit to cm. _f2a44_ components get F_B, F_M and F_V (rounded to 6 decimals);
    /// otherwise _f2a40_ components get dp_ref, F_stat, v_ref and F_ref (rounded to 4). Each value
    /// is computed in a fixed base unit, converted into the property's shown unit, formatted with
    /// G5 and pushed. Missing properties are skipped.
    /// </summary>
    private void _f9ca_(FTComponent c, 
                        double d_piston_value,
                        _c3e_ pp_d_piston)
    {
      try
      {
        double d = FTConvert.Value2Value(d_piston_value,
          FTConvert.GetFTUnitLength(pp_d_piston.Unit), FTConvert.GetFTUnitLength("cm"));
        if (c._f2a44_) // Anpress
        {
          _c99_ F_B_setter;
          _c3e_ F_B = _f9bb_ ("F_B", out F_B_setter);
          _c99_ F_M_setter;
          _c3e_ F_M = _f9bb_ ("F_M", out F_M_setter);
          _c99_ F_V_setter;
          _c3e_ F_V = _f9bb_ ("F_V", out F_V_setter);
          if (F_B != null)
          {
            F_B.Value = string.Format (_f3a_, "{0:G5}",
              Math.Round (FTConvert.Value2Value (F_B_heur(d), 
                FTConvert._f302a_ ("N"), FTConvert._f302a_ (F_B.Unit)), 6));
            F_B_setter._fc69_ (F_B);
          }
          if (F_M != null)
          {
            F_M.Value = string.Format (_f3a_, "{0:G5}",
              Math.Round (FTConvert.Value2Value (F_M_heur(d), 
                FTConvert._f302a_ ("N"), FTConvert._f302a_ (F_M.Unit)), 6));
            F_M_setter._fc69_ (F_M);
          }
          if (F_V != null)
          {
            F_V.Value = string.Format (_f3a_, "{0:G5}",
              Math.Round (FTConvert.Value2Value (F_V_heur(d), 
                FTConvert._f30a8_ ("N.s/m"), FTConvert._f30a8_ (F_V.Unit)), 6));
            F_V_setter._fc69_ (F_V);
          }
        }
        else if (c._f2a40_) // Hubzylinder
        {
          _c99_ dp_ref_setter;
          _c3e_ dp_ref = _f9bb_ ("dp_ref", out dp_ref_setter);
          _c99_ F_stat_setter;
          _c3e_ F_stat = _f9bb_ ("F_stat", out F_stat_setter);
          _c99_ v_ref_setter;
          _c3e_ v_ref = _f9bb_ ("v_ref", out v_ref_setter);
          _c99_ F_ref_setter;
          _c3e_ F_ref = _f9bb_ ("F_ref", out F_ref_setter);
          
          if (dp_ref != null)
          {
            dp_ref.Value = string.Format (_f3a_, "{0:G5}",
              Math.Round (FTConvert.Value2Value (_f9c2_(d), 
                FTConvert._f3036_ ("bar"), FTConvert._f3036_ (dp_ref.Unit)), 4));
            dp_ref_setter._fc69_ (dp_ref);
          }
          if (F_stat != null)
          {
            F_stat.Value = string.Format (_f3a_, "{0:G5}",
              Math.Round (FTConvert.Value2Value (_f9c3_(d), 
                FTConvert._f302a_ ("N"), FTConvert._f302a_ (F_stat.Unit)), 4));
            F_stat_setter._fc69_ (F_stat);
          }
          if (v_ref != null)
          {
            v_ref.Value = string.Format (_f3a_, "{0:G5}",
              Math.Round (FTConvert.Value2Value (_f9c4_(d), 
                FTConvert._f301e_ ("m/s"), FTConvert._f301e_ (v_ref.Unit)), 4));
            v_ref_setter._fc69_ (v_ref);
          }
          if (F_ref != null)
          {
            F_ref.Value = string.Format (_f3a_, "{0:G5}",
              Math.Round (FTConvert.Value2Value (_f9c5_(d), 
                FTConvert._f302a_ ("N"), FTConvert._f302a_ (F_ref.Unit)), 4));
            F_ref_setter._fc69_ (F_ref);
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Recomputes the cylinder mass m_cyl, only when _f822_ is set and auto_mass shows "1". Both
    /// diameters are parsed from their shown text and converted to cm. If either fails, or m_cyl is
    /// missing, nothing changes.
    /// </summary>
    private void _f9cc_(FTComponent c)
    {
      try
      {
        if (_f822_ != null)
        {
          _c3e_ auto_mass_pp = _f9bb_("auto_mass");
          if (auto_mass_pp != null
            && auto_mass_pp.Value == "1")
          {
            _c3e_ d_piston_pp = _f9bb_("d_piston");
            _c3e_ d_rod_pp = _f9bb_("d_rod");
            double val1;
            double val2;
            if (d_piston_pp != null && d_rod_pp != null
              && double.TryParse(d_piston_pp.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out val1)
              && double.TryParse(d_rod_pp.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out val2))
            {
              double d1_si = FTConvert.Value2Value(val1,
                FTConvert.GetFTUnitLength(d_piston_pp.Unit), FTConvert.GetFTUnitLength("cm"));
              double d2_si = FTConvert.Value2Value(val2,
                FTConvert.GetFTUnitLength(d_rod_pp.Unit), FTConvert.GetFTUnitLength("cm"));
              _c99_ m_cyl_setter;
              _c3e_ m_cyl_pp = _f9bb_("m_cyl", out m_cyl_setter);
              if (m_cyl_pp != null)
              {
                // A clone of the component, detached from its group with rotation 0 and _f0_ and
                // _f1_ set to 1, goes through _f854_. Only then are rod_left, rod_right and
                // cylNumber read from the clone rather than from the original.
                FTComponent clone = c.Clone (true, true, true);
                clone.GroupParent = null;
                clone.GraphProps.rotation = 0;
                clone.GraphProps._f0_ = clone.GraphProps._f1_ = 1;
                _f854_ (clone, false);
                // hier wird neu berechnet, so dass in der GUI
                // abgespeicherte Parameter nicht mehr gelten
                bool pl = clone._f2633_._f2a1f_ ("rod_left");
                bool pr = clone._f2633_._f2a1f_ ("rod_right");
                int cylNumber = 1;
                clone._f2633_._f2a21_ ("cylNumber", out cylNumber);
                
                double m;
                // _f2a43_ chooses the hydraulic helper, otherwise the pneumatic one. Both take
                // _f80e_ as length, so the mass follows the last edited xMax or len. The result in
                // Kg is converted into m_cyl's unit and rounded to 4 decimals.
                if (c._f2a43_) // Hyd
                  m = mass_cyl_hyd (d1_si, d2_si, cylNumber, pl, pr, _f80e_);
                else
                  m = mass_cyl_pneu (d1_si, d2_si, cylNumber, pl, pr, _f80e_);
                m_cyl_pp.Value = string.Format(_f3a_, "{0:G5}",
                   Math.Round (FTConvert.Value2Value (m,
                          FTConvert._f3030_ ("Kg"),
                          FTConvert._f3030_ (m_cyl_pp.Unit)), 4));
                m_cyl_setter._fc69_(m_cyl_pp);
              }
            }
          }
        }
      }
      catch { }
    }
    
    /// <summary>
    /// Recomputes A_piston and A_ring from the shown diameters when _f822_ is set, whatever
    /// auto_mass shows. The piston area is π·d²/4 and the ring area is that minus the rod area,
    /// both in cm² before conversion; 5 cm and 2 cm give 19.635 and 16.493. Both area properties
    /// must exist, or nothing is written.
    /// </summary>
    private void _f9cf_(FTComponent c)
    {
      try
      {
        if (_f822_ != null)
        {
          _c3e_ d_piston_pp = _f9bb_ ("d_piston");
          _c3e_ d_rod_pp = _f9bb_ ("d_rod");
          double val1;
          double val2;
          if (d_piston_pp != null && d_rod_pp != null
            && double.TryParse (d_piston_pp.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out val1)
            && double.TryParse (d_rod_pp.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out val2))
          {
            double d1_si = FTConvert.Value2Value(val1,
              FTConvert.GetFTUnitLength(d_piston_pp.Unit), FTConvert.GetFTUnitLength("cm"));
            double d2_si = FTConvert.Value2Value(val2,
              FTConvert.GetFTUnitLength(d_rod_pp.Unit), FTConvert.GetFTUnitLength("cm"));
            _c99_ A_piston_setter;
            _c3e_ A_piston_pp = _f9bb_ ("A_piston", out A_piston_setter);
            _c99_ A_ring_setter;
            _c3e_ A_ring_pp = _f9bb_ ("A_ring", out A_ring_setter);
            if (A_piston_pp != null && A_ring_pp != null)
            {
              double p = d1_si * d1_si / 4.0 * Math.PI;
              double r = d2_si * d2_si / 4.0 * Math.PI;
              A_piston_pp.Value = string.Format(_f3a_, "{0:G5}",
                Math.Round (FTConvert.Value2Value (p,
                      FTConvert._f300c_ ("cm2"),
                      FTConvert._f300c_ (A_piston_pp.Unit)), 4));
              A_piston_setter._fc69_(A_piston_pp);
              A_ring_pp.Value = string.Format(_f3a_, "{0:G5}",
                Math.Round (FTConvert.Value2Value (p - r,
                      FTConvert._f300c_ ("cm2"),
                      FTConvert._f300c_ (A_ring_pp.Unit)), 4));
              A_ring_setter._fc69_(A_ring_pp);
            }
          }
        }
      }
      catch { }
    }
        
    /// <summary>
    /// Overload for callers that look up a property without pushing it back through a setter.
    /// </summary>
    private _c3e_ _f9bb_(string param)
    {
      _c99_ setter;
      return _f9bb_(param, out setter);
    }
        
    /// <summary>
    /// Handles a unit change for a real property. The min/max text is rebuilt for unit _fc8c_
    /// (argument 3). The value _fc8e_, read as being in unit _fc8d_, is set on a clone and read
    /// back in _fc8c_, so 12 in mm would show as 1.2 in cm. The component lookup sits outside the
    /// try, so its exceptions are not caught here. Non-real parameters and unparsable values are
    /// ignored.
    /// </summary>
    private void _f9d1_(object sender, _c44_ e)
    {
      FTComponent c = circ._f3e2_(_f5a_);
      if (c == null)
      {
        Close();
        return;
      }
      try
      {
        _c99_ setter;
        _c3e_ param = _f9bb_(e.Ident, out setter);
        if (param != null)
        {
          FTParameter ftParam = c._f2633_._f9bb_(e.Ident);
          if (ftParam != null
            && ftParam is FTParameterReal)
          {
            double val;
            if (double.TryParse
              (e._fc8e_.Replace(",", "."), NumberStyles.Float, _f3a_, out val))
            {
              param.MinMax = ftParam.GetMinMaxString(e._fc8c_, 3);
              FTParameterReal pr = (FTParameterReal)ftParam;
              FTParameterReal pr2 = (FTParameterReal)pr.Clone();
              pr2.SetValue (val, e._fc8d_);
              param.Value = string.Format (_f3a_, "{0:G}", pr2.GetValue (e._fc8c_));
              setter._fc69_ (param);
            }
          }
        }
      }
      catch { }
    }
  }
}
