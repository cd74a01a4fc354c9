using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using static GalriVia._c1d4_;
using GalriVia;
using static GalriVia._c166_._c167_;

namespace EvviVan
{
  public partial class JoystickExternalPopUpDlg : System.Windows.Forms.Form
  {
    private System.Drawing.Point _location; // Locahion of the call
    private _c86_ _owner; // Owner of the dialog (paint control) 24/02/2006   
    GalriVia.FTCircuit circ; // current circuit
    private _c1da_ _recalc; // recalcul  

    private FTParameterReal _pVisible;
    private _c19a_ _pAct; // Joystick control
    private FTParameterReal _pStep;

    private int _refreshInterval = 30;

    public
      JoystickExternalPopUpDlg(string title, _c86_ parent_wnd, _c1da_ recalc,
        GalriVia.FTCircuit ref_circ, GalriVia._c166_._c167_.FTParameterReal p1_visible,
        _c19a_ p1_act, GalriVia._c166_._c167_.FTParameterReal p1_step, Point location)
    {
      InitializeComponent();
      GalriVia.SharedResources.TranslateControls(this);

      _location = location;
      _owner = parent_wnd;
      this.circ = ref_circ;
      _recalc = recalc;

      _pAct = p1_act;
      _pVisible = p1_visible;
      _pStep = p1_step;

      this.Text = title;
    }

    /// <summary>
    /// The timer is stopped before closing so no tick runs against a closing form.
    /// </summary>
    private void JoystickExternalPopUpDlg_Deactivate(object sender, System.EventArgs e)
    {
      _timerRefresh.Enabled = false;
      _owner._f10b0_ = true;
      Close();
    }

    static public NumberFormatInfo _f3a_ = new CultureInfo("en-US", false).NumberFormat;

    /// <summary>
    /// Converts a 0..100 percentage to a wheel angle; 100 * 0.0157079... = pi/2, so the full range
    /// spans a quarter turn.
    /// </summary>
    double _angleFactor = 0.015707963267948967;

    private void JoystickExternalPopUpDlg_Load(object sender, System.EventArgs e)
    {
      try
      {
        _chkHold.Checked = _pAct._f2de2_;

        _timerRefresh.Interval = _refreshInterval;
        _timerRefresh.Enabled = true;

        // Small trick to try to center the control vertically nice on the screen even if the dialog is the Primary or Secondary monitor
        if (_location.Y + this.Height + 32 < Screen.GetWorkingArea(_location).Height)
          this.Location = new Point(_location.X - this.Size.Width / 2, _location.Y + 32); // try to display the dialog under the point
        else
          this.Location = new Point(_location.X - this.Size.Width / 2, _location.Y - this.Height - 32); // Either display it up

        _spWheel.Minimum = _pStep.GetMoUnitMinValue() * _angleFactor;
        _spWheel.Maximum = _pStep.GetMoUnitMaxValue() * _angleFactor;

        _txtCurrentValue.Text = Math.Round(_pVisible.GetValue(null), 2).ToString();
        _spWheel.Value = _pVisible.GetMoUnitValue() * _angleFactor;
      }
      catch (Exception) { }
    }

    private void _validate()
    {
      try
      {
        // Only push the wheel value into the circuit while the user drags it or holds it;
        // otherwise the wheel just mirrors the simulation.
        if (_spWheel._bIsMouseDown || _chkHold.Checked) // control value changed by user ?
        {
          // Switching the control to external reports a change, so a recalculation is triggered
          // even when the step value itself is unchanged.
          bool b_change = _pAct.SetValue(true);// change this control to external (the sheet it self can change the value)
          double v = _spWheel.Value / _angleFactor; // from 0 to 100 % ...

          if (_pStep.SetValue(v, null) || b_change) // change the associated command
            _owner._f1670_(circ, null, _recalc);
        }
      }
      catch (Exception) { }
    }
    private void _spWheel_ValueChanged(object sender, System.EventArgs e)
    {
      _validate();
    }

    private void _timerRefresh_Tick(object sender, EventArgs e)
    {
      try
      {
        double value = _pVisible.GetMoUnitValue(); // 0..100
        // Keeps the wheel's previous-value marker at the simulated value on every tick, even while
        // the user drags.
        _spWheel._dOldValue = value * _angleFactor;

        double new_value = _spWheel.Value / _angleFactor;
        double real_value = _pVisible.GetMoUnitValue();

        // Without drag or hold, the wheel follows the simulation and the control is handed back to
        // the system, recalculating once if that switch changed anything.
        if (!_spWheel._bIsMouseDown && !_chkHold.Checked)
        {
          // Mouse button not pressed so we can update the GUI
          // this is the change initialized by the set wheel value program
          _spWheel.Value = _pVisible.GetMoUnitValue() * _angleFactor;
          if (_pAct.SetValue(false)) // change to 0 (the system changes the value)
            _owner._f1670_(circ, null, _recalc); // change the associated command
        }
        else // the user set the front wheel value
        {
          _validate();
        }

        // While holding, text the user is typing is not overwritten until two seconds pass after
        // the last keystroke.
        if (!_chkHold.Checked || !_txtCurrentValue.Focused ||
          (DateTime.Now.Subtract(_lastEdit).TotalSeconds > 2))
          _txtCurrentValue.Text = Math.Round(_pVisible.GetMoUnitValue(), 2).ToString();
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Typing is only allowed while the value is held.
    /// </summary>
    private void _chkHold_CheckedChanged(object sender, EventArgs e)
    {
      _txtCurrentValue.ReadOnly = !_chkHold.Checked;
    }

    private DateTime _lastEdit = DateTime.Now;
    private void _txtCurrentValue_TextChanged(object sender, EventArgs e)
    {
      // the user enter the value
      try
      {
        if (_chkHold.Checked)
        {
          _lastEdit = DateTime.Now;
          double d;
          // A trailing separator such as "12." is skipped so a half-typed number does not move the
          // wheel; comma and dot are both accepted as decimal separators.
          if ((_txtCurrentValue.Focused) && (
            (_txtCurrentValue.Text.Replace(",", ".")).EndsWith(".") == false) &&
            (double.TryParse(_txtCurrentValue.Text.Replace(",", "."),
            NumberStyles.Float, _f3a_, out d)))
          {
            // Clamp to the wheel range converted back to percent, e.g. a range of 0..100 keeps 150
            // at 100.
            if (d < _spWheel.Minimum / _angleFactor) d = _spWheel.Minimum / _angleFactor;
            if (d > _spWheel.Maximum / _angleFactor) d = _spWheel.Maximum / _angleFactor;
            _spWheel.Value = d * _angleFactor;
          }
        }
      }
      catch (Exception) { }
    }
  }
}
