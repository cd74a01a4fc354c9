/*
 * Edits one real-valued parameter through a text box, a trackbar and a unit selector, keeping them
 * in step with the bound FTParameterReal. Load fills the caption, units, value and slider range
 * from param. Typed values are validated and mapped onto the trackbar's 0..Maximum steps with
 * getScale, and user slider moves are mapped back into the text, whose handler then writes param.
 * Changing the unit re-expresses the value and range, and the range boxes narrow the slider span
 * within the parameter's absolute limits.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using GalriVia;
using FTParameterReal = GalriVia._c166_._c167_.FTParameterReal;

namespace ParamSliderCtrl
{
    public partial class ParamSliderCtrl : UserControl
    {
        /// <summary>
        /// Parsing uses this en-US format, and callers first turn ',' into '.', so input reads the
        /// same under any machine culture.
        /// </summary>
        public static NumberFormatInfo nr = new CultureInfo("en-US", false).NumberFormat;
        public delegate void ParamChangedCallbackDelegate(FTParameterReal param);
        public ParamChangedCallbackDelegate paramChangedCallback = null;
        /// <summary>
        /// Every handler except Load dereferences this without a check, so it must be set before
        /// the control takes input.
        /// </summary>
        public FTParameterReal param = null;

        public ParamSliderCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Trackbar steps per unit over the slider range, taken in param's current unit: a Maximum
        /// of 1000 over a range of 0 to 50 gives 20.
        /// </summary>
        private double getScale()
        {
            string unit_str = param.unit.GetUnitString();
            return param_value_slider.Maximum / (param.GetSliderMaxValue(unit_str) - param.GetSliderMinValue(unit_str));
        }

        private void param_value_textBox_TextChanged(object sender, EventArgs e)
        {
            string unit_str = combo_unit.Text;
            double value;
            // A true result means bad input: the box is already red, and the slider and param stay
            // untouched.
            if (assignInputDouble(sender, out value, unit_str, param.GetSliderMinValue(unit_str), param.GetSliderMaxValue(unit_str)))
                return;
            try
            {
                // With scale 20 and slider minimum 0, 12.5 becomes position 250; exceptions, such
                // as a position outside the trackbar range, are dropped.
                param_value_slider.Value = (int)Math.Round((value - param.GetSliderMinValue(unit_str)) * getScale());
                if (param.SetValue(value, unit_str))
                {
                    if (paramChangedCallback != null) this.paramChangedCallback(param);
                }
            }
            catch { }
        }

        private bool assignInputDouble(object sender, out double val, string unit_str, double min, double max)
        {
            bool tooltip = false;
            val = 0.0;

            TextBox text_box = (TextBox)sender;
            try
            {
                // A value within 1e-8 of a bound still counts as in range, for example
                // -0.000000001 against a minimum of 0.
                if (!double.TryParse(text_box.Text.Replace(",", "."), NumberStyles.Float, nr, out val)

                    || val < min - 0.00000001 || val > max + 0.00000001)
                    tooltip = true;
            }
            catch
            {
                tooltip = true;
            }
            if (tooltip)
                text_box.ForeColor = Color.Red;
            else
                text_box.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            return tooltip;
        }

        private void param_value_slider_scroll(object sender, EventArgs e)
        {
            try
            {
                // Only user moves are mapped back; the Value set by the text box handler does not
                // rewrite the text.
                if (param_value_slider.Focused)
                {
                    string unit_string = combo_unit.Text;
                    double min = param.GetSliderMinValue(unit_string);
                    double max = param.GetSliderMaxValue(unit_string);
                    // Position 250 at scale 20 and minimum 0 gives 12.5. The result is clamped to
                    // the slider range, and at the maximum it is formatted so it cannot exceed it.
                    double d = param_value_slider.Value / getScale() + min;
                    bool reachedMax = false;
                    if (d >= max)
                    {
                        d = max; reachedMax = true;
                    }
                    if (d <= min) d = min;
                    param_value_textBox.Text = value2ScaledString(d, 5, reachedMax);
                }
            }
            catch { }
        }

        string value2ScaledString(double val, int decimals, bool roundup)
        {
            double val_test = val;
            if (Math.Abs(val) > Math.Pow(10, -decimals))
                val = Math.Round(val, decimals);
            val = Math.Round(val, Math.Max(14, decimals + 1));


            // With roundup true, a result above the input is pulled below it: 1.234567 at 5
            // decimals rounds to 1.23457, then becomes 1.234565. With roundup false, a result
            // below the input is pushed above it: 1.234561 rounds to 1.23456, then becomes
            // 1.234566.
            if (roundup && val > val_test)
            {
                val = Math.Round(val - 5.0 * Math.Pow(10, -(decimals + 1)), Math.Max(14, decimals + 1));
            }
            if (!roundup && val < val_test)
            {
                val = Math.Round(val + 6.0 * Math.Pow(10, -(decimals + 1)), Math.Max(14, decimals + 1));
            }
            // ToString follows the current culture, so a decimal comma is turned into the dot the
            // parsing code expects.
            return val.ToString().Replace(",", ".");
        }

        private void combo_unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string prevUnit = param.unit.GetUnitString();
                string newUnit = combo_unit.Text;

                double value = 0;
                bool assigned = false;
                // If the text does not parse, param, the label and the boxes stay in the old unit.
                // Otherwise the typed value is stored in that old unit before being read back in
                // newUnit.
                if (double.TryParse(param_value_textBox.Text.Replace(',', '.'), NumberStyles.Float, nr, out value))
                {
                    assigned = true;

                    param.SetValue(value, prevUnit);

                    value = param.GetValue(newUnit);
                    label_max_min.Text = "(" + param.GetMinMaxString(newUnit, 6) + ")";
                    // This must precede the text updates below, because their TextChanged handlers
                    // scale through param.unit.
                    param.unit.SetUnit(newUnit);
                    param_value_textBox.Text = value2ScaledString(value, 5, false);
                    param_sliderMin_text_box.Text = value2ScaledString(param.GetSliderMinValue(newUnit), 6, false);
                    param_sliderMax_text_box.Text = value2ScaledString(param.GetSliderMaxValue(newUnit), 6, true);
                }

                if (assigned)
                    param_value_textBox.Text = value2ScaledString(value, 5, false);
            }
            catch { }
        }

        private void ParamSliderCtrl_Load(object sender, EventArgs e)
        {
            try
            {
                if (param != null)
                {
                    string unit_string = param.unit.GetUnitString();
                    label_max_min.Text = "(" + param.GetMinMaxString(unit_string, 6) + ")";
                    if (!String.IsNullOrEmpty(param.display_name)) this.param_groupBox.Text = SharedResources.TransProg(param.display_name, true);
                    if (!String.IsNullOrEmpty(param.unit_name)) this.param_groupBox.Text += " (" + SharedResources.TransProg(param.unit_name, true) + ")";
                    string[] strings = param.unit.GetUnitStrings();
                    if (strings != null)
                    {
                        this.combo_unit.Items.AddRange(strings);
                        this.combo_unit.Text = unit_string;
                    }
                    this.combo_unit.Visible = this.combo_unit.Items.Count > 1;

                    param_value_textBox.Text = value2ScaledString(param.GetValue(unit_string), 5, false);
                    double min_val = param.GetSliderMinValue(unit_string);
                    double max_val = param.GetSliderMaxValue(unit_string);
                    // An empty or inverted slider range would give getScale a zero or negative
                    // span, so it falls back to the absolute limits.
                    if (min_val >= max_val)
                    {
                        param.SetSliderMinValue(min_val = param.GetMinValue(unit_string), unit_string);
                        param.SetSliderMaxValue(max_val = param.GetMaxValue(unit_string), unit_string);
                    }
                    // Min is formatted with roundup false and max with true, so the shown bounds
                    // do not fall outside the stored ones.
                    param_sliderMin_text_box.Text = value2ScaledString(min_val, 6, false);
                    param_sliderMax_text_box.Text = value2ScaledString(max_val, 6, true);
                }
            }
            catch
            {
            }
        }

        private void param_sliderMin_text_box_TextChanged(object sender, EventArgs e)
        {
            string unit_string = combo_unit.Text;
            double value;
            // Bounds are checked against the absolute limits, not the slider range. An accepted
            // bound is stored, and the value handler re-runs to move the slider and recheck the
            // value against the new range.
            if (assignInputDouble(sender, out value, unit_string, param.GetMinValue(unit_string), param.GetMaxValue(unit_string)))
                return;
            try
            {
                param.SetSliderMinValue(value, unit_string);
                param_value_textBox_TextChanged(param_value_textBox, e);
            }
            catch
            {
            }
        }

        private void param_sliderMax_text_box_TextChanged(object sender, EventArgs e)
        {
            string unit_string = combo_unit.Text;
            double value;
            if (assignInputDouble(sender, out value, unit_string, param.GetMinValue(unit_string), param.GetMaxValue(unit_string)))
                return;
            try
            {
                param.SetSliderMaxValue(value, unit_string);
                param_value_textBox_TextChanged(param_value_textBox, e);
            }
            catch
            {
            }
        }

        private void label_max_min_DoubleClick(object sender, EventArgs e)
        {
            // Resets the slider range to the full parameter range; the range boxes' TextChanged
            // handlers then store it.
            string unit_string = param.unit.GetUnitString();
            double min = param.GetMinValue(unit_string);
            double max = param.GetMaxValue(unit_string);
            param_sliderMin_text_box.Text = value2ScaledString(min, 6, false);
            param_sliderMax_text_box.Text = value2ScaledString(max, 6, true);
        }
    }
}
