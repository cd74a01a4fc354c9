/*
 * Opens specialised editing dialogs for component parameters from a property form, keeps the
 * parameter panel in step with the component, and routes help, thumbnail and circuit-link clicks.
 * Most handlers first resolve the component with circ._f3e2_(_f5a_) and close the form when it is
 * gone. Dialogs are seeded with clones of the component's parameters, and values typed into the
 * panel _f822_ override those clones. On OK the results go back into panel entries, and in some
 * branches into the component. While a modal dialog is open the handlers set _f59_ to true, then
 * clear it after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Diagnostics;

using System.Drawing;
using System.Windows.Forms;

using EvviVan;
using GalriVia;
using static GalriVia._c166_._c167_;
using FS5PropertyControlManual;

namespace EvviVan {
    public partial class _c22_ : Form {

      /// <summary>
      /// Handles a parameter action raised by the panel. When e._f184d_ is set, it tries three
      /// special dialogs in order: the tipping-curve dialog, the F_V/F_M/F_B force dialog, then the
      /// reference-value dialog. Each of these returns once it has run, whether the user confirmed
      /// or cancelled. Otherwise control falls through to the controller-properties dialog for real
      /// or int parameters. The whole body sits in a try with an empty catch, so any exception ends
      /// the handler without a message.
      /// </summary>
      void _f9d3_(System.Object sender, _c41_ e) {

        // The component can vanish while the form is open; the form then closes instead of editing
        // a stale object.
        FTComponent component = circ._f3e2_(_f5a_);
        if (component == null) { this.Close(); return; }

        try {
          if (e._f184d_) {
            // The parameter is looked up by the event's Ident; a null result skips all three
            // special branches.
            _c194_ param = component._f2633_._f9bb_(e.Ident);
            // if it is a tipping curve, activate action to display it.
            if (param != null) {
              // The parameter's unit type alone selects the curve dialog, whatever the parameter
              // is named.
              if (param.unit is GalriVia._c166_._c167_._c171_._c18c_) {
                _c72_ curveDialog = new _c72_();
                // Marks that a modal dialog is active; it is cleared again after the dialog
                // returns, on both OK and Cancel.
                _f59_ = true;

                // tq and tp are cloned, so the dialog edits copies and the component changes only
                // when the user confirms.
                curveDialog._ff60_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)(component._f2633_._f9bb_("tq").Clone());
                curveDialog._ff5f_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)(component._f2633_._f9bb_("tp").Clone());
                // The edited parameter is cloned by name, so a cancelled dialog leaves the
                // component untouched.
                GalriVia._c166_._c167_.FTParameterReal curveParam = (GalriVia._c166_._c167_.FTParameterReal)(component._f2633_._f9bb_(param.name).Clone());
                // auf Wunsch in ft-Datei muss das Fenster-Wert Vorrang haben!
                if (_f822_ != null) {
                  // The value shown in the panel wins over the stored one. The entry is looked up
                  // in the main panel first.
                  _c3e_ entry = _f9bb_(param.name);
                  // When the main panel has no such entry and the sender is a control held by
                  // _f823_, the entry is taken from _f823_ instead.
                  if ((entry == null && sender is System.Windows.Forms.Control)) {
                    if (_f823_.Contains((System.Windows.Forms.Control)sender)) {
                      entry = _f823_._fc65_(param.name);
                    }
                  }
                  if (entry != null) {
                    // The range check runs on the component's parameter, not on the panel text,
                    // before the panel value and unit are copied into the clone.
                    if (param.IsValueInRange(1e-10)) {
                      curveParam.SetValue(entry.Value, entry.Unit);
                    }
                  }
                }
                // The dialog's edited curve parameter gets the possibly panel-overridden clone.
                curveDialog._ff61_.Parameter = curveParam;
                // Axis ranges run from 0 to the maximum of tq (x) and of tp (y), each read in that
                // parameter's own unit string.
                curveDialog._fbb1_._f250_._f12e_ = (0);
                curveDialog._fbb1_._f250_._f12f_ = (component._f2633_._f9bb_("tq").GetMaxValue((component._f2633_._f9bb_("tq").unit.GetUnitString())));
                curveDialog._fbb1_._f250_._f130_ = (0);
                curveDialog._fbb1_._f250_._f131_ = (component._f2633_._f9bb_("tp").GetMaxValue((component._f2633_._f9bb_("tp").unit.GetUnitString())));
                curveDialog._fbb1_._f21a_ = 20;
                // Passes x from 0 to a tenth of the tq maximum and y from 0 to the full tp
                // maximum. For example, a tq maximum of 100 gives an x span of 0 to 10.
                curveDialog._fbb1_._f233_(0, (curveDialog._fbb1_._f250_._f12f_ / 10), 0, curveDialog._fbb1_._f250_._f131_);

                GetHydResistancePointProfile(component);
                // The dialog is modal and owned by this form; nothing is written back unless it
                // returns OK.
                if (curveDialog.ShowDialog((System.Windows.Forms.IWin32Window)this) == System.Windows.Forms.DialogResult.OK) {
                  if (_f822_ != null) {
                    _c99_ panel;
                    // The entry is looked up again together with the panel that holds it, so the
                    // refresh goes to that panel.
                    _c3e_ entry = _f9bb_(param.name, out panel);
                    if ((entry != null)) {
                      GalriVia._c166_._c167_.FTParameterReal result = curveDialog._ff61_.Parameter;
                      // An out-of-range result is dropped entirely, including the tq/tp
                      // write-back.
                      if (result.IsValueInRange(1e-10)) {
                        // The entry takes the result's unit, and the value is converted into that
                        // unit. It is rounded to 8 decimals, then formatted as G5 with the culture
                        // _f3a_. For example, 0.123456789 becomes 0.12345679, then "0.12346".
                        entry.Unit = (result.unit.GetUnitString());
                        double value = result.GetValue(entry.Unit);
                        entry.Value = (String.Format(_f3a_, "{0:G5}", Math.Round(value, 8)));
                        // Redraws the changed entry in its panel.
                        panel._fc69_(entry);
                        // für den Aufruf SolveCircuit
                        component._f2633_._f9bb_("tq").SetValue(curveDialog._ff60_.Parameter);
                        component._f2633_._f9bb_("tp").SetValue(curveDialog._ff5f_.Parameter);
                      }
                    }
                  }
                }
                // Cleared after OK or Cancel; the return keeps the controller dialog from opening
                // for the same click.
                _f59_ = false;
                return;
              }
            }
            if (param != null) { 
              // v_M (Umschaltpunkt bei dem Datenblatt-Pfeil auf der x-Achse "Volumenstrom" im v/F-Diagramm) so einstellen, daß es angezeigt wird.
              if ((component._f2a44_ == true) && (param.name == "F_V" || param.name == "F_M" || param.name == "F_B")) {
                _c2d_ forceDialog = new _c2d_();
                // v_M is read from the component's parameter set through an out argument and
                // handed to the dialog.
                component._f2633_._f2a20_("v_M", out double switchSpeed);
                forceDialog.v_M = switchSpeed;
                _f59_ = true;
                // All three forces are cloned, so the dialog works on copies.
                GalriVia._c166_._c167_.FTParameterReal forceB = (GalriVia._c166_._c167_.FTParameterReal)component._f2633_._f9bb_("F_B").Clone();
                GalriVia._c166_._c167_.FTParameterReal forceM = (GalriVia._c166_._c167_.FTParameterReal)component._f2633_._f9bb_("F_M").Clone();
                GalriVia._c166_._c167_.FTParameterReal forceV = (GalriVia._c166_._c167_.FTParameterReal)component._f2633_._f9bb_("F_V").Clone();
                // F_M's upper limit is set to F_B's value as stored in the component, read before
                // any panel override is applied below.
                double maxForce = forceB.GetMoUnitValue();
                forceM.SetMaxValue(maxForce);
                // tv and tf are cloned as well; they are written back to the component on OK.
                forceDialog._fbad_.Parameter = (FTParameterReal) (component._f2633_._f9bb_("tv").Clone());
                forceDialog._fbae_.Parameter = (FTParameterReal)(component._f2633_._f9bb_("tf").Clone());
                forceDialog._fba3_();
                // Without a panel the dialog is never shown, yet the handler still returns and
                // skips the controller dialog.
                if (_f822_ != null) {
                  _c3e_ entryB;
                  entryB = _f9bb_("F_B");
                  // Each force takes the panel's value and unit when the panel has an entry for
                  // it; otherwise the component value stays.
                  if ((entryB != null)) forceB.SetValue(entryB.Value, entryB.Unit);
                  _c3e_ entryM;
                  entryM = _f9bb_("F_M");
                  if ((entryM != null)) forceM.SetValue(entryM.Value, entryM.Unit);
                  _c3e_ entryV;
                  entryV = _f9bb_("F_V");
                  if ((entryV != null)) forceV.SetValue(entryV.Value, entryV.Unit);
                  // Plot ranges run from 0 to the maxima of tv (x) and tf (y), each in its own
                  // unit.
                  forceDialog._fbb1_._f12e_ = (0);
                  forceDialog._fbb1_._f12f_ = (component._f2633_._f9bb_("tv").GetMaxValue((component._f2633_._f9bb_("tv").unit.GetUnitString())));
                  forceDialog._fbb1_._f130_ = (0);
                  forceDialog._fbb1_._f131_ = (component._f2633_._f9bb_("tf").GetMaxValue((component._f2633_._f9bb_("tf").unit.GetUnitString())));
                  forceDialog._fbb1_._f219_ = false;
                  forceDialog._fbb1_._f21b_ = 5;
                  forceDialog._fbb0_.Parameter = (forceB);
                  forceDialog._fbaf_.Parameter = (forceM);
                  forceDialog._fbaa_.Parameter = (forceV);
                  // On OK, each force goes back only into a panel entry that exists. The same
                  // round-and-format rule as the curve dialog applies.
                  if (forceDialog.ShowDialog((System.Windows.Forms.IWin32Window)this) == System.Windows.Forms.DialogResult.OK) {
                    if (entryB != null) {
                      forceB = forceDialog._fbb0_.Parameter;
                      entryB.Unit = (forceB.unit.GetUnitString());
                      double valueB = forceB.GetValue(entryB.Unit);
                      entryB.Value = (String.Format(_f3a_, "{0:G5}", Math.Round(valueB, 8)));
                      // Darstellungswert ändern
                      _f822_._fc69_(entryB);
                    }
                    if (entryM != null) {
                      forceM = forceDialog._fbaf_.Parameter;
                      entryM.Unit = (forceM.unit.GetUnitString());
                      double valueM = forceM.GetValue(entryM.Unit);
                      entryM.Value = (String.Format(_f3a_, "{0:G5}", Math.Round(valueM, 8)));
                      _f822_._fc69_(entryM);
                    }
                    if (entryV != null) {
                      forceV = forceDialog._fbaa_.Parameter;
                      entryV.Unit = (forceV.unit.GetUnitString());
                      double valueV = forceV.GetValue(entryV.Unit);
                      entryV.Value = (String.Format(_f3a_, "{0:G5}", Math.Round(valueV, 8)));
                      _f822_._fc69_(entryV);
                    }
                    
                    // für den Aufruf SolveCircuit
                    component._f2633_._f9bb_("tv").SetValue(forceDialog._fbad_.Parameter);
                    component._f2633_._f9bb_("tf").SetValue(forceDialog._fbae_.Parameter);
                  }
                }
                // Reset and return end the handler whether or not the user confirmed.
                _f59_ = false;
                return;
              }
              // The condition excludes _f2a44_, so this branch and the force branch never both
              // apply to one component.
              if ((component._f2a40_ == true) && !component._f2a44_) {
                // dp_ref/F_stat/v_ref/F_ref (Datenblatt-Pfeil auf der y-Achse "Gegenkraft" im F/v-Diagramm) ändern, so daß es angezeigt wird.
                if (param.name == "dp_ref" || param.name == "F_stat" || param.name == "v_ref" || param.name == "F_ref") {
                  _c2d_ refDialog = new _c2d_();
                  // The dialog's v_M property receives v_crit here, not v_M.
                  component._f2633_._f2a20_("v_crit", out double critSpeed);
                  refDialog.v_M = critSpeed;
                  _f59_ = true;
                  // All four reference values are cloned, so a cancelled dialog changes nothing.
                  GalriVia._c166_._c167_.FTParameterReal pressureRef = (GalriVia._c166_._c167_.FTParameterReal)component._f2633_._f9bb_("dp_ref").Clone();
                  GalriVia._c166_._c167_.FTParameterReal forceStat = (GalriVia._c166_._c167_.FTParameterReal)component._f2633_._f9bb_("F_stat").Clone();
                  GalriVia._c166_._c167_.FTParameterReal speedRef = (GalriVia._c166_._c167_.FTParameterReal)component._f2633_._f9bb_("v_ref").Clone();
                  GalriVia._c166_._c167_.FTParameterReal forceRef = (GalriVia._c166_._c167_.FTParameterReal)component._f2633_._f9bb_("F_ref").Clone();
                  refDialog._fba3_();
                  if (_f822_ != null) {
                    _c3e_ entryPressureRef;
                    entryPressureRef = _f9bb_("dp_ref");
                    // Panel values and units override the clones wherever the panel has a matching
                    // entry.
                    if ((entryPressureRef != null)) pressureRef.SetValue(entryPressureRef.Value, entryPressureRef.Unit);
                    _c3e_ entryForceStat;
                    entryForceStat = _f9bb_("F_stat");
                    if ((entryForceStat != null)) forceStat.SetValue(entryForceStat.Value, entryForceStat.Unit);
                    _c3e_ entrySpeedRef;
                    entrySpeedRef = _f9bb_("v_ref");
                    if ((entrySpeedRef != null)) speedRef.SetValue(entrySpeedRef.Value, entrySpeedRef.Unit);
                    _c3e_ entryForceRef;
                    entryForceRef = _f9bb_("F_ref");
                    if ((entryForceRef != null)) forceRef.SetValue(entryForceRef.Value, entryForceRef.Unit);
                    refDialog._fbb1_._f12e_ = (0);
                    // The axis maxima come from the panel-overridden speed and force clones, not
                    // from the component.
                    refDialog._fbb1_._f12f_ = (speedRef.GetMaxValue((speedRef.unit.GetUnitString())));
                    refDialog._fbb1_._f130_ = (0);
                    refDialog._fbb1_._f131_ = (forceRef.GetMaxValue((forceRef.unit.GetUnitString())));
                    refDialog._fbb1_._f219_ = false;
                    refDialog._fbb1_._f21b_ = 5;
                    // Passes x from 0 to half the speed maximum and y from 0 to a twentieth of the
                    // force maximum. For example, 2 and 1000 give 0 to 1 and 0 to 50.
                    refDialog._fbb1_._f233_(0, (refDialog._fbb1_._f12f_ / 2), 0, (refDialog._fbb1_._f131_ / 20));
                    // The slots _fbad_/_fbae_ carry speed and force here, while the force dialog
                    // uses them for tv and tf.
                    refDialog._fbb0_.Parameter = pressureRef;
                    refDialog._fbaf_.Parameter = forceStat;
                    refDialog._fbad_.Parameter = speedRef;
                    refDialog._fbae_.Parameter = forceRef;
                    // On OK only panel entries are updated; unlike the other two branches, nothing
                    // is written into the component.
                    if (refDialog.ShowDialog((System.Windows.Forms.IWin32Window)this) == System.Windows.Forms.DialogResult.OK) {
                      if (entryPressureRef != null) {
                        pressureRef = refDialog._fbb0_.Parameter;
                        entryPressureRef.Unit = (pressureRef.unit.GetUnitString());
                        double valuePressureRef = pressureRef.GetValue(entryPressureRef.Unit);
                        entryPressureRef.Value = (String.Format(_f3a_, "{0:G5}", Math.Round(valuePressureRef, 8)));
                        // Darstellungswert ändern
                        _f822_._fc69_(entryPressureRef);
                      }
                      if (entryForceStat != null) {
                        forceStat = refDialog._fbaf_.Parameter;
                        entryForceStat.Unit = (forceStat.unit.GetUnitString());
                        double valueForceStat = forceStat.GetValue(entryForceStat.Unit);
                        entryForceStat.Value = (String.Format(_f3a_, "{0:G5}", Math.Round(valueForceStat, 8)));
                        _f822_._fc69_(entryForceStat);
                      }
                      if (entrySpeedRef != null) {
                        speedRef = refDialog._fbad_.Parameter;
                        entrySpeedRef.Unit = (speedRef.unit.GetUnitString());
                        double valueSpeedRef = speedRef.GetValue(entrySpeedRef.Unit);
                        entrySpeedRef.Value = (String.Format(_f3a_, "{0:G5}", Math.Round(valueSpeedRef, 8)));
                        _f822_._fc69_(entrySpeedRef);
                      }
                      if (entryForceRef != null) {
                        forceRef = refDialog._fbae_.Parameter;
                        entryForceRef.Unit = (forceRef.unit.GetUnitString());
                        double valueForceRef = forceRef.GetValue(entryForceRef.Unit);
                        entryForceRef.Value = (String.Format(_f3a_, "{0:G5}", Math.Round(valueForceRef, 8)));
                        _f822_._fc69_(entryForceRef);
                      }
                    }
                  }
                  // Returning here keeps the controller dialog from also opening for a reference
                  // parameter.
                  _f59_ = false;
                  return;
                }
              }
            }
          }

          // Reached when e._f184d_ is false, when the parameter is unknown, or when no special
          // branch matched. Only real and int parameters lead to a dialog.
          _c194_ ctrlParam = component._f2633_._f9bb_(e.Ident);
          if (ctrlParam != null) { 
            if (ctrlParam is FTParameterReal || ctrlParam is FTParameterInt) {
              // Continues only when _f809_._f2e07_ returns a non-null result for the component.
              _c166_._c167_ model = _f809_._f2e07_(component);
              if (model != null) {
                // Without a panel entry for the Ident, no dialog opens.
                _c3e_ entry = _f9bb_(e.Ident);
                if (entry != null) {
                  string description = "";
                  // Default dead zone of 5 when the stored properties give none in range.
                  int deadZone = 5;
                  if (ctrlParam is FTParameterInt) {
                    string secondaryKey = "";
                    string primaryKey = "";
                    // A dialog opens only when controller_props holds an entry for the parameter;
                    // otherwise the click does nothing.
                    if (controller_props.ContainsKey(ctrlParam.name)) {
                      GalriVia._c166_._c167_._c194_._c195_ props = controller_props[ctrlParam.name];
                      if (!String.IsNullOrEmpty(props._f2d8f_)) {
                        // The stored key text is split on '|'. For example, "A|B" gives primary
                        // "A" and secondary "B", while "A" leaves the secondary empty.
                        string[] keys = props._f2d8f_.Split('|');
                        if (keys.Length > 0) primaryKey = keys[0];
                        if (keys.Length > 1) secondaryKey = keys[1];
                      }
                      if (!String.IsNullOrEmpty(props._f2d93_)) description = props._f2d93_;
                      // Only 0 to 99 is taken from the stored value; for example, -1 or 100 leaves
                      // the default of 5.
                      if (props.ControllerDeadZone >= 0 && props.ControllerDeadZone < 100) deadZone = props.ControllerDeadZone;
                      // FT.Special.ControllerInt
                      _c28_ intDialog = new _c28_(ctrlParam);
                      // The dialog caption is the object ID text, a dot, and the parameter's
                      // _f2d7e_.
                      intDialog._fb25_.Text = textBoxUserEditTextObjectID.Text + "." + ctrlParam._f2d7e_;
                      intDialog._fb3c_.Text = secondaryKey;
                      intDialog._fb43_.Text = primaryKey;
                      intDialog._fb26_.Text = description;
                      intDialog._fb2b_.Value = (decimal)deadZone;
                      _f59_ = true;
                      // On OK the description is saved in every case. Keys and dead zone are saved
                      // only when the parameter's _f2d7d_ is not Output.
                      if (intDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                        props._f2d93_ = intDialog._fb26_.Text;
                        if (ctrlParam._f2d7d_ != GalriVia._c166_._c167_._c194_._f2d7c_.Output) {
                          // Both keys are stored joined by '|', even when the secondary key is
                          // empty, e.g. "A|".
                          props._f2d8f_ = intDialog._fb43_.Text + "|" + intDialog._fb3c_.Text;
                          props.ControllerDeadZone = (int)intDialog._fb2b_.Value;
                        }
                      }
                      _f59_ = false;
                    }
                  }
                  else if (ctrlParam is FTParameterReal) {
                    // The panel entry's unit drives everything: the minimum and maximum are
                    // converted into it, and they are also the default limits.
                    string unit = entry.Unit;
                    double minValue = ctrlParam.GetMinValue(unit);
                    double maxValue = ctrlParam.GetMaxValue(unit);
                    double lowerLimit = minValue;
                    double upperLimit = maxValue;
                    string secondaryKey = "";
                    string primaryKey = "";
                    if (controller_props.ContainsKey(ctrlParam.name)) {
                      GalriVia._c166_._c167_._c194_._c195_ props = controller_props[ctrlParam.name];
                      if (!String.IsNullOrEmpty(props._f2d8f_)) {
                        string keyText = props._f2d8f_;
                        string[] keys = keyText.Split('|');
                        if (keys.Length > 0) primaryKey = keys[0];
                        if (keys.Length > 1) secondaryKey = keys[1];
                      }
                      if (!String.IsNullOrEmpty(props._f2d93_)) description = props._f2d93_;
                      double lower;
                      // NaN means no stored limit. Otherwise the stored limit is converted into
                      // the panel unit through _f4f5_.GetUnitValue.
                      if (!Double.IsNaN(props._f2d91_)) {
                        lower = ctrlParam._f4f5_.GetUnitValue(props._f2d91_, unit);
                        lowerLimit = lower;
                      }
                      double upper;
                      if (!Double.IsNaN(props._f2d92_)) {
                        upper = ctrlParam._f4f5_.GetUnitValue(props._f2d92_, unit);
                        upperLimit = upper;
                      }
                      if (props.ControllerDeadZone >= 0 && props.ControllerDeadZone < 100) deadZone = props.ControllerDeadZone;
                      // FT.Special.ControllerReal
                      _c27_ realDialog = new _c27_(ctrlParam);
                      realDialog._fb25_.Text = textBoxUserEditTextObjectID.Text + "." + ctrlParam._f2d7e_;
                      realDialog._fb2a_.Text = primaryKey;
                      realDialog._fb3c_.Text = secondaryKey;
                      realDialog._fb26_.Text = description;
                      // Minimum, maximum and limits are shown with the "{0:G}" format and the
                      // culture SharedResources._f3a_.
                      realDialog._fb32_.Text = String.Format(GalriVia.SharedResources._f3a_, "{0:G}", (minValue));
                      realDialog._fb33_.Text = String.Format(GalriVia.SharedResources._f3a_, "{0:G}", (maxValue));
                      // The two check boxes are set as opposites, driven by whether _f2d90_ is
                      // positive.
                      realDialog._fb3f_.Checked = props._f2d90_ > 0;
                      realDialog._fb3e_.Checked = !realDialog._fb3f_.Checked;
                      realDialog._fb29_.Text = String.Format(GalriVia.SharedResources._f3a_, "{0:G}", (lowerLimit));
                      realDialog._fb28_.Text = String.Format(GalriVia.SharedResources._f3a_, "{0:G}", (upperLimit));
                      // The unit list is filled only when the unit offers strings; the current
                      // panel unit is then selected.
                      if (ctrlParam.unit.GetUnitStrings() != null) realDialog._fb27_.Items.AddRange(ctrlParam.unit.GetUnitStrings());
                      realDialog._fb27_.Text = unit;
                      realDialog._fb2b_.Value = (decimal)deadZone;
                      _f59_ = true;
                      if (realDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                        props._f2d93_ = realDialog._fb26_.Text;
                        // Output parameters keep their keys, dead zone, limits and mode; only the
                        // description changes for them.
                        if (ctrlParam._f2d7d_ != GalriVia._c166_._c167_._c194_._f2d7c_.Output) {
                          props._f2d8f_ = realDialog._fb2a_.Text;
                          // The secondary key is appended only when _fb3f_ is checked. For
                          // example, primary "A" and secondary "B" give "A|B" when checked and "A"
                          // when not.
                          if (realDialog._fb3f_.Checked) props._f2d8f_ += "|" + realDialog._fb3c_.Text;
                          props.ControllerDeadZone = (int)realDialog._fb2b_.Value;
                          // Limits come from the dialog's _fafa_/_fafb_, and _f2d90_ records the
                          // checkbox as 1 or 0.
                          props._f2d91_ = realDialog._fafa_;
                          props._f2d92_ = realDialog._fafb_;
                          props._f2d90_ = realDialog._fb3f_.Checked ? 1 : 0;
                        }
                      }
                      _f59_ = false;
                    }
                  }
                }
              }
            }
          }
        }
        catch {
        }

      }

      /// <summary>
      /// Opens the real-controller dialog for the parameter and properties passed in the event, and
      /// uses it only to edit the description. On OK the text is stored as typed, even if empty,
      /// and the other dialog fields are ignored.
      /// </summary>
      void _f9df_(System.Object sender, _cdd_._cde_ e) {
        FTComponent component = circ._f3e2_(_f5a_);
        if (component == null) { this.Close(); return; }

        GalriVia._c166_._c167_.FTParameterReal param = e.param;
        GalriVia._c166_._c167_._c194_._c195_ props = e._f35b_;
        _c27_ dialog = new _c27_(param);
        dialog._fb25_.Text = textBoxUserEditTextObjectID.Text + "." + param._f2d7e_;
        // The stored description is put into the dialog only when one exists, so the dialog's own
        // default text stays otherwise.
        if (!String.IsNullOrEmpty(props._f2d93_)) dialog._fb26_.Text = props._f2d93_;
        _f59_ = true;
        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
          props._f2d93_ = dialog._fb26_.Text;
        }
        _f59_ = false;
      }

      /// <summary>
      /// Adds or removes the tab pages in _f828_ to match the "show all properties" check box.
      /// Adding skips pages already present; removing goes through _f60_ for each page that is
      /// present.
      /// </summary>
      void _f9e0_() {

        if (checkBoxShowAllProperties.Checked) {
          foreach (System.Windows.Forms.TabPage tp in _f828_) {
            if (!tabControlProperties.TabPages.Contains(tp)) tabControlProperties.TabPages.Add(tp);
          }
          //translate all, so the english strings are displayed (and not the ones in the control resource files)
          string t = richTextBox1.Text;
          // Translating every control would also overwrite richTextBox1, so its text is saved
          // before and restored after.
          SharedResources.TranslateControls(this);
          richTextBox1.Text = t;
          // _f8f7_ runs after the translation, only when the extra pages are shown.
          _f8f7_();
        }
        else {
          foreach (System.Windows.Forms.TabPage tp in _f828_) {
            if (tabControlProperties.TabPages.Contains(tp)) this._f60_(tp);
          }
        }

      }

      /// <summary>
      /// 
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void _f9e1_(System.Object sender, System.EventArgs e) {
        // Reacts to the "show all properties" toggle. It updates the tab pages, then rebuilds the
        // parameter panel from the component's XML for the new mode. Values the user has already
        // typed carry over into the rebuilt panel. Errors are swallowed at two levels.
        FTComponent component = circ._f3e2_(_f5a_);
        if (component == null) { this.Close(); return; }

        try {

          // Tab pages are switched first, so they follow the check box even when the panel rebuild
          // below is skipped or fails.
          _f9e0_();

          // Get XML-Data from PropertyControl
          if (_f822_ != null && component._f2633_ != null && component._f2633_.MoName != null && _f76f_ != null && _f76f_._f2d30_.Length > 0) {
            try {
              // Snapshots every panel entry by Ident. The dictionaries are overwritten key by key
              // and not cleared here, so keys from earlier snapshots stay in them.
              foreach (_c3e_ entry in _f822_) {
                cur_values[entry.Ident] = entry.Value;
                cur_units[entry.Ident] = entry.Unit;
                cur_range[entry.Ident] = entry.MinMax;
                cur_show[entry.Ident] = entry.Show;
              }
              // Mode 2 is "all properties" and mode 1 is the reduced set. The XML is regenerated
              // only when the mode differs from the last one built, stored in _f824_.
              int mode = checkBoxShowAllProperties.Checked ? 2 : 1;
              if (mode != _f824_) {
                string xml = component._f2680_(_f76f_, mode, false);
                if (xml != null) {
                  foreach (string ident in cur_values.Keys) {
                    xml = Regex.Replace(xml, "(?<pre><parameter ident=\"" + ident + "\".*?)value=\"(.*?)\"(?<post>.*?/>)", "${pre}value=\"" + cur_values[ident] + "\"${post}");
                    xml = Regex.Replace(xml, "(?<pre><parameter ident=\"" + ident + "\".*?)unit=\"(.*?)\"(?<post>.*?/>)", "${pre}unit=\"" + cur_units[ident] + "\"${post}");
                    xml = Regex.Replace(xml, "(?<pre><parameter ident=\"" + ident + "\".*?)min-max=\"(.*?)\"(?<post>.*?/>)", "${pre}min-max=\"" + cur_range[ident] + "\"${post}");
                    // show is written as lowercase "true" or "false", from the boolean's ToString.
                    xml = Regex.Replace(xml, "(?<pre><parameter ident=\"" + ident + "\".*?)show=\"(.*?)\"(?<post>.*?/>)", "${pre}show=\"" + cur_show[ident].ToString().ToLower() + "\"${post}");
                  }

                  bool autoFriction = false;
                  // auto_friction counts as on only when its value is exactly "1"; with no match
                  // the group is empty, so the flag stays false.
                  System.Text.RegularExpressions.Match frictionMatch = Regex.Match(xml, "<parameter ident=\"auto_friction\"(.*?)value=\"(?<v>.*?)\"");
                  if (frictionMatch.Groups["v"] != null && frictionMatch.Groups["v"].ToString() == "1") autoFriction = true;
                  // The XML passes through _f8fa_ with the friction flag before the panel is
                  // filled; the same follows for auto_mass with _f8fb_.
                  xml = _f8fa_(xml, autoFriction);

                  bool autoMass = false;
                  System.Text.RegularExpressions.Match massMatch = Regex.Match(xml, "<parameter ident=\"auto_mass\"(.*?)value=\"(?<v>.*?)\"");
                  if (massMatch.Groups["v"] != null && massMatch.Groups["v"].ToString() == "1") autoMass = true;
                  xml = _f8fb_(xml, autoMass);

                  // Set to Panel
                  _f822_._fc51_(xml, new Size(tabPageComponentParameters.ClientRectangle.Size.Width - _f822_.Margin.Left - _f822_.Margin.Right, tabPageComponentParameters.ClientRectangle.Size.Height - _f822_.Top - _f822_.Margin.Bottom));

                  // Read back from Panel
                  foreach (_c3e_ item in _f822_) {
                    // After the panel is reloaded from the XML, sized to the tab page's client
                    // area less the margins, its _fc98_ and ComboBox items are read back. Each one
                    // whose value parses as an integer is applied to the component through _f8ef_.
                    // A per-item try lets one failing item leave the others processed.
                    try {
                      if (item.LayoutStyle == FS5PropertyControlManual.LayoutStyle._fc98_ || item.LayoutStyle == FS5PropertyControlManual.LayoutStyle.ComboBox) {
                        int intValue;
                        if (Int32.TryParse(item.Value, out intValue)) _f8ef_(component, item.Ident, intValue, true);
                      }
                    }
                    catch { }
                  }
                }

                // 9.2.2016 (HMT-169) sowohl FT.Hydraulics.Cylinder.CylDouble als auch ET.Electromechanics.Cylinder.Cyl1A1B1S können je einen Prallanschlag haben
                if (component._f2a43_ || component._f2a40_) {
                  // This block runs whenever the mode changed, even if no XML came back. With auto
                  // friction on, a piston diameter that parses is passed to _f9ca_. Commas in the
                  // diameter text are turned into dots before it is parsed with _f3a_.
                  _c3e_ frictionEntry = _f9bb_("auto_friction");
                  if (frictionEntry != null && frictionEntry.Value == "1") {
                    _c3e_ pistonEntry = _f9bb_("d_piston");
                    double pistonDiameter;
                    if (pistonEntry != null && Double.TryParse(pistonEntry.Value.Replace(",", "."), System.Globalization.NumberStyles.Float, _f3a_, out pistonDiameter)) _f9ca_(component, pistonDiameter, pistonEntry);
                  }
                  // _f9cc_ runs for these components whether or not auto friction is on.
                  _f9cc_(component);
                }
                // Specific sensor and signal-converter models get their own panel update after the
                // rebuild, chosen by exact MoName, or by prefix for the converter.
                if (component._f2633_.MoName == "Pneu.Sensor.FlowSensor1A2D") _f8f6_(true);
                if (component._f2633_.MoName == "Pneu.Sensor.PressureSensor2D") _f8f5_(true);
                if (component._f2633_.MoName == "Pneu.Sensor.PressureSensor1A1D") _f8f4_(true);
                if (component._f2633_.MoName.StartsWith("ET.Switch.SignalConverter")) _f8f3_(true);
              }

              // The mode is recorded only when nothing above threw, so after a failure the next
              // toggle tries the rebuild again.
              _f824_ = mode;
            } catch { }
          }
        }
        catch { }

      }

      /// <summary>
      /// Show Help with F1
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void _f9e2_(object sender, System.ComponentModel.CancelEventArgs e) {
        // Cancelling the default help request stops the standard help handling, and F1 goes
        // through the help button's tab-specific lookup instead.
        e.Cancel = true;
        this.buttonHelp_Click(sender, new System.EventArgs());
      }

      /// <summary>
      /// Show help for the selected tab page
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void buttonHelp_Click(object sender, EventArgs e) {
        // Picks the help key from the selected tab. On the drawing tab the key depends on the
        // object type, and on the parameters tab it depends on the component model.
        FTComponent component = circ._f3e2_(_f5a_);
        if (component == null) { this.Close(); return; }

        // Tabs are compared by reference; a selected tab matching none of them opens no help.
        if (tabControlProperties.SelectedTab == tabPageEditText) {
          // tabPageText
          SharedResources.OpenHelp(this, "dialog-comp-props-tab-text");
        }
        else if (tabControlProperties.SelectedTab == tabPageCatalogueProperties) {
          // tabPageCatalogueProperties
          SharedResources.OpenHelp(this, "dialog-comp-props-tab-dki-attribs");
        }
        else if (tabControlProperties.SelectedTab == tabPageUserDefinedProperties) {
          // tabPageAttributes
          SharedResources.OpenHelp(this, "dialog-comp-props-tab-user-attribs");
        }
        else if (tabControlProperties.SelectedTab == tabPageDrawingProperties) {
          // tabPageGraphicProperties
          if (component._f26c6_ == FTObject.ObjectType._e138_) {
            // Line, rectangle, ellipse, bitmap and polyline objects each have their own help key;
            // any other type falls back to the generic drawing-properties key.
            SharedResources.OpenHelp(this, "dlg-line");
          }
          else if (component._f26c6_ == FTObject.ObjectType._e135_) {
            SharedResources.OpenHelp(this, "dlg-rect");
          }
          else if (component._f26c6_ == FTObject.ObjectType._e137_) {
            SharedResources.OpenHelp(this, "dlg-ellipse");
          }
          else if (component._f26c6_ == FTObject.ObjectType.Bitmap) {
            SharedResources.OpenHelp(this, "dlg-img");
          }
          else if (component._f26c6_ == FTObject.ObjectType._e136_) {
            SharedResources.OpenHelp(this, "dlg-polyline");
          }
          else SharedResources.OpenHelp(this, "dialog-comp-props-tab-drawing-props");
        }
        else if (tabControlProperties.SelectedTab == tabPageEventHandlers) {
          // tabPageActions
          SharedResources.OpenHelp(this, "dialog-comp-props-tab-events");
        }
        else if (tabControlProperties.SelectedTab == tabPageConfigureValve) {
          // tabPageConfiguration
          SharedResources.OpenHelp(this, "dialog-comp-props-tab-conf-valve");
        }
        else if (tabControlProperties.SelectedTab == tabPageConfigureCylinder) {
          // tabPageCylinderConf
          SharedResources.OpenHelp(this, "dialog-comp-props-tab-conf-cylinder");
        }
        else if (tabControlProperties.SelectedTab == tabPageTerminals) {
          // terminaltabpage
          SharedResources.OpenHelp(this, "dialog-terminal-strip-props");
        }
        else if (tabControlProperties.SelectedTab == tabPageElectricCable) {
          // cabletabpage
          SharedResources.OpenHelp(this, "dialog-cable-props");
        }
        else if (tabControlProperties.SelectedTab == tabPageIdentification) {
          // tabPageDescription
          SharedResources.OpenHelp(this, "dialog-comp-props-tab-identification-details");
        }
        else if (tabControlProperties.SelectedTab == tabPageRepresentation) {
          // tabPageFlag
          SharedResources.OpenHelp(this, "dlg-tab-label-representation");
        }
        else if (tabControlProperties.SelectedTab == _f821_) {
          // tabPageSwitchConfigurable
          SharedResources.OpenHelp(this, "Automotive.Switch.SwitchConfigurable");
        }
        else if (tabControlProperties.SelectedTab == TabPageDistanceRule) {
          // TabPageDistanceRule
          SharedResources.OpenHelp(this, "dlg-tab-cylinder-labels");
        }
        else if (tabControlProperties.SelectedTab == TabPageForceProfile) {
          // TabPageForceProfile
          SharedResources.OpenHelp(this, "dlg-tab-cylinder-force-profile");
        }
        else if (tabControlProperties.SelectedTab == TabPageExternalLoad) {
          // TabPageExternalLoad
          SharedResources.OpenHelp(this, "dlg-tab-cylinder-ext-load");
        }
        else if (tabControlProperties.SelectedTab == tabPageComponentParameters) {
          // tabPageComponentParameter
          if (component._f2633_ != null && !String.IsNullOrEmpty(component._f2633_.MoName)) {
            // Tries the most specific key first: MoName plus "_" plus the variant, then MoName
            // alone, then the generic parameters key. OpenHelp with false returns whether it found
            // the key. For example, model "X" with variant "v2" tries "X_v2", then "X".
            string helpkey = component._f26f4_(); // component variant
            if (!String.IsNullOrEmpty(helpkey) && SharedResources.OpenHelp(this, component._f2633_.MoName + "_" + helpkey, false)) {
              return;
            }
            else if (SharedResources.OpenHelp(this, component._f2633_.MoName, false)) {
              return;
            }
          }
          // Also reached when the component has no parameter set or no MoName.
          SharedResources.OpenHelp(this, "dlg-tab-comp-params");
        }

      }

      /// <summary>
      /// Resolves the component, closing the form if it is gone, and hands it to _f83d_.
      /// </summary>
      void _f9e3_(System.Object sender, System.EventArgs e) {
        FTComponent component = circ._f3e2_(_f5a_);
        if (component == null) { this.Close(); return; }

        _f83d_(component);
      }

      /// <summary>
      /// Opens the circuit referenced by the picture box
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void _f9e4_(object sender, MouseEventArgs e) {
        // The picture box's string Tag holds a circuit reference. Projects from
        // _f3c_._f806_._f71a_() are searched in order, and the first circuit found is opened
        // through _f3c_._f13ad_ with its components, layers and _f1ddc_. Senders without a string
        // Tag do nothing, and exceptions are swallowed.
        try {
          if (sender != null) {
            if (sender is PictureBox && ((PictureBox)sender).Tag is string) {
              string refid = (string)((PictureBox)sender).Tag;
              foreach (FTProject project in _f3c_._f806_._f71a_()) {
                FTCircuit circuit = project._f32a9_._f3299_(refid);
                if (circuit != null) {
                  FTCircuit._cee_<FTComponent> components = new FTCircuit._cee_<FTComponent>();
                  components = circuit.Components;
                  this._f3c_._f13ad_(components, circuit.Layers, circuit._f1ddc_, false, 0L);
                  break;
                }
              }
            }
          }
        }
        catch { }
      }

      /// <summary>
      /// Click on a thumbnail picturebox
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void _f9e5_(object sender, MouseEventArgs e) {
        // Selects one thumbnail. Every other picture box in the panels of _f82b_ is reset to the
        // window colour, and the sender gets the highlight colour. Which box is selected lives
        // only in its BackColor, which _f9e6_ reads back. _f82c_ is enabled only when a picture
        // box with a string Tag was clicked.
        try {
          if (_f82b_ != null) {
            foreach (Control container in _f82b_.Controls) {
              if (container is Panel) {
                foreach (Control child in container.Controls) {
                  if ((child is PictureBox) && child != sender) {
                    child.BackColor = Color.FromKnownColor(KnownColor.Window);
                  }
                }
              }
            }

            if (sender != null && sender is PictureBox && ((PictureBox)sender).Tag is string) {
              ((PictureBox)sender).BackColor = SharedResources._f378_.Color;
              _f82c_.Enabled = true;
            }
            else _f82c_.Enabled = false;
          }
        }
        catch { }
      }

      /// <summary>
      /// Opens every thumbnail whose BackColor differs from the window colour, i.e. the one
      /// highlighted by the selection handler. A dummy MouseEventArgs lets the click handler be
      /// reused.
      /// </summary>
      void _f9e6_(object sender, System.EventArgs e) {
        try {
          if (_f82b_ != null) {
            foreach (Control container in _f82b_.Controls) {
              if (container is Panel) {
                foreach (Control child in container.Controls) {
                  if ((child is PictureBox) && !(FTCompare._f2fe3_(child.BackColor, Color.FromKnownColor(KnownColor.Window)))) {
                    this._f9e4_(child, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                  }
                }
              }
            }
          }
        }
        catch { }
      }

      #region Detected dispose ok
      /// <summary>
      /// Disposes the designer component container, when there is one, only on an explicit dispose,
      /// then lets the base form release its own resources.
      /// </summary>
      protected override void Dispose(bool disposing) {
        if (disposing) {
          if (this.components != null) components.Dispose();
        }
        base.Dispose(disposing);
      }
      #endregion
    }

}
