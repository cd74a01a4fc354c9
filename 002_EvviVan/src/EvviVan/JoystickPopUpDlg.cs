/*
 * A pop-up form lets the user set a real-valued position parameter by typing a number or by
 * turning a wheel control whose value is the parameter value times _angleFactor. Wheel turns made
 * while the wheel has focus are written back as text, so _txtCurrentValue_TextChanged is the one
 * place that writes the parameter, sets the actuator to 1 and asks the owner to recalculate the
 * circuit. On Load the form is placed 32 pixels below or above the given point, and it closes once
 * it loses activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using static GalriVia._c1d4_;
using GalriVia;
using static GalriVia._c166_._c167_;

namespace EvviVan
{
  public partial class JoystickPopUpDlg : System.Windows.Forms.Form
  {
    static public NumberFormatInfo _f3a_ = new CultureInfo("en-US", false).NumberFormat;

    private System.Drawing.Point _location; // Locahion of the call
    private _c86_ _owner; // Owner of the dialog (paint control) 24/02/2006  

    GalriVia.FTCircuit circ; // current circuit
    private _c1da_ _recalc; // recalcul  

    private FTParameterReal _pPos; // Control: the value
    private FTParameterInt _pAct; // Actuator it self

    /// <summary>
    /// Converts parameter units to wheel units and back, e.g. a value of 100 becomes a wheel value
    /// of about 1.5708.
    /// </summary>
    double _angleFactor = 0.015707963267948967;
    /// <summary>
    /// These defaults are replaced in the constructor by the parameter's own min and max.
    /// </summary>
    double _minValue = -100.0, _maxValue = 100.0;

    public
      JoystickPopUpDlg(string title, _c86_ parent_wnd, _c1da_ recalc,
        GalriVia.FTCircuit ref_circ, FTParameterReal p_pos,
        FTParameterInt p_act, Point location )
    {
      InitializeComponent();
      GalriVia.SharedResources.TranslateControls(this);

      _location = location;
      _owner = parent_wnd;
      this.circ = ref_circ;
      _recalc = recalc;

      _minValue = p_pos.GetMoUnitMinValue();
      _maxValue = p_pos.GetMoUnitMaxValue();

      _pPos = p_pos;
      _pAct = p_act;
    
      this.Text = title;
    }

    private void JoystickPopUpDlg_Deactivate(object sender, System.EventArgs e)
    {
      // The flag on the owner is set before closing.
      _owner._f10b0_ = true;
      Close();
    }

    private void JoystickPopUpDlg_Load(object sender, System.EventArgs e)
    {
      try
      {
        // Small trick to try to center the control vertically nice on the screen even if the dialog is the Primary or Secondary monitor
        if (_location.Y + this.Height +32< Screen.GetWorkingArea(_location).Height )
          this.Location = new Point(_location.X - this.Size.Width / 2, _location.Y + 32); // try to display the dialog under the point
        else
          this.Location = new Point(_location.X - this.Size.Width / 2, _location.Y - this.Height - 32); // Either display it up

        // Wheel limits are the parameter limits scaled by _angleFactor, so the wheel can't leave
        // the parameter's range.
        _spWheel.Minimum = _minValue * _angleFactor;
        _spWheel.Maximum = _maxValue * _angleFactor;
        _txtCurrentValue.Text = Math.Round(_pPos.GetValue(null), 2).ToString();
      }
      catch (Exception) { }
      // Outside the try, so the wheel becomes editable even if loading failed.
      _spWheel._spb_IsEditable = true;
    }

    private void _txtCurrentValue_TextChanged(object sender, System.EventArgs e)
    {
      bool error = false;
      TextBox tb = (TextBox)sender;
      try
      {
        double d;
        // locale modification
        if ((double.TryParse(_txtCurrentValue.Text.Replace(",", "."),
          NumberStyles.Float, _f3a_, out d) == false) ||
          ((d < _minValue) || (d > _maxValue)))
          error = true;
      }
      catch (Exception)
      {
        error = true;
      }

      if (error)
        tb.ForeColor = Color.Red;
      else tb.ForeColor = Color.FromKnownColor(KnownColor.WindowText);

      if (error) return;

      try
      {
        double d;
        if (double.TryParse(_txtCurrentValue.Text.Replace(",", "."), 
          NumberStyles.Float, _f3a_, out d))
        {
          // With the wheel focused the text came from the wheel, so the wheel is not set again
          // from its own rounded value.
          if (!_spWheel.Focused)
            _spWheel.Value = d * _angleFactor;
          _pAct.SetValue(1, null);
          // The owner recalculates only when SetValue reports a change.
          if (_pPos.SetValue(d, null))
            _owner._f1670_(circ, null, _recalc);
        }
      }
      catch (Exception) { }
    }

    private void _spWheel_ValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        // read the value and display it
        if( _spWheel.Focused )
        {
          // Wheel 0.7854 divided by 0.0157 gives 50, rounded to two decimals and clamped to the
          // parameter range.
          double v = Math.Round(_spWheel.Value / _angleFactor, 2); // from 0 to 100 % ...
          if (v < _minValue) v = _minValue;
          if (v > _maxValue) v = _maxValue;
          _txtCurrentValue.Text = v.ToString();
        }
      }
      catch (Exception) { }
    }
  }
}
