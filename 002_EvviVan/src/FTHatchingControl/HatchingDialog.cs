/*
 * Edits a hatching settings object through a dialog of colour, line style, thickness, angle and
 * spacing-with-unit controls. Assigning settings fills the controls; each control's change event
 * writes its value back into the same object and redraws the preview, so the object is shared and
 * edited in place. Angle and spacing changes also re-validate both text boxes, painting bad input
 * red and disabling OK. Clicking OK copies every control into the settings once more before the
 * dialog closes with DialogResult.OK.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GalriVia;
using FTIOBase;

#endregion

namespace FTHatchingControl
{
    public partial class HatchingDialog : Form
    {
        /// <summary>
        /// Last preview hatching computed for pictPreview's size; null means nothing is drawn.
        /// </summary>
        private List<FTHatchingShape> m_Hatching;

        private _c1a3_ _settings;

        public _c1a3_ settings
        {
            get => _settings;
            // Filling the controls fires their change handlers, which write back into this same
            // object; the final preview call still redraws when no control value actually changed.
            set
            {
                _settings = value;
                UpdateControlContents();
                UpdateHatchingPreview();
            }
        }

        public HatchingDialog()
        {
            InitializeComponent();
            // Any failure while translating or filling the lists is swallowed, so the dialog still
            // opens, possibly with empty lists.
            try
            {
                SharedResources.TranslateControls(this);
                thicknessEditor1._f3a06_ = SharedResources.thickness_list();
                var list = FTConvert.GetUnitLengthList();
                foreach (var entry in list) comboUnit.Items.Add(entry);
            }
            catch (Exception)
            {
            }
        }

        private void UpdateControlContents()
        {
            try
            {
                // Without settings the controls keep their designer defaults.
                if (_settings != null)
                {
                    colorEditor1.color = _settings._f2e7c_;
                    lineStytleControl.style = _settings.LineStyle;
                    thicknessEditor1.thickness = _settings._f2e7f_;
                    textAngle.Text = _settings.Angle.ToString();
                    textSpacing.Text = _settings._f2e82_.ToString();
                    comboUnit.Text = _settings._f2e84_;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false and paints the box red when its text does not parse, when the angle lies
        /// outside -3600..3600, or when the settings' SpacingInMM is below 4. Example: "12,5"
        /// becomes "12.5" and parses as 12.5 in the invariant culture. Any exception, such as null
        /// settings, also counts as invalid.
        /// </summary>
        private bool CheckInput(object sender)
        {
            var tbTextbox = (TextBox) sender;
            try
            {
                // Despite its name, true here marks the input as rejected.
                var inputRight = false;
                double textDouble;
                var testNumber = double.TryParse(tbTextbox.Text.Replace(",", "."), NumberStyles.Any,
                    CultureInfo.InvariantCulture, out textDouble);
                if (testNumber == false)
                    inputRight = true;
                else
                {
                    // Tests the stored SpacingInMM, not the parsed text.
                    if ((sender == textSpacing) && (_settings.SpacingInMM < 4))
                        inputRight = true;
                    if (sender == textAngle)
                        if ((textDouble > 3600) || (textDouble < -3600))
                            inputRight = true;
                }

                if (inputRight)
                {
                    tbTextbox.ForeColor = Color.Red;
                    return false;
                }

                tbTextbox.ForeColor = DefaultForeColor;
                return true;
            }
            catch
            {
                tbTextbox.ForeColor = Color.Red;
                return false;
            }
        }

        private void EnableOK()
        {
            // Both boxes are checked before deciding, so each gets its colour updated even when
            // the other already fails.
            var anglestatus = CheckInput(textAngle);
            var spacingstatus = CheckInput(textSpacing);

            if (anglestatus)
                if (spacingstatus)
                {
                    buttonOK.Enabled = true;
                    return;
                }

            buttonOK.Enabled = false;
        }

        private void colorEditor1_ValueChanged(object sender, EventArgs e)
        {
            UpdateLineColor();
            UpdateHatchingPreview();
        }

        private void LineStyleControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateLineStyle();
            UpdateHatchingPreview();
        }

        private void thicknessEditor1_ValueChanged(object sender, EventArgs e)
        {
            UpdateThickness();
            UpdateHatchingPreview();
        }

        private void textAngle_TextChanged(object sender, EventArgs e)
        {
            UpdateHatchingAngle();
            UpdateHatchingPreview();
        }

        private void textSpacing_TextChanged(object sender, EventArgs e)
        {
            UpdateHatchingSpacingNumber();
            UpdateHatchingPreview();
        }

        private void comboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateHatchingSpacingUnit();
            UpdateHatchingPreview();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Reapplies every control so the settings match the dialog even if an earlier change
            // event was missed or failed.
            try
            {
                UpdateLineColor();
                UpdateLineStyle();
                UpdateThickness();
                UpdateHatchingAngle();
                UpdateHatchingSpacingNumber();
                UpdateHatchingSpacingUnit();
            }
            catch (Exception)
            {
            }
        }

        private void UpdateLineColor()
        {
            try
            {
                _settings._f2e7c_ = colorEditor1.color;
            }
            catch (Exception)
            {
            }
        }

        private void UpdateLineStyle()
        {
            try
            {
                _settings.LineStyle = lineStytleControl.style;
            }
            catch (Exception)
            {
            }
        }

        private void UpdateThickness()
        {
            try
            {
                _settings._f2e7f_ = thicknessEditor1.thickness;
            }
            catch (Exception)
            {
            }
        }

        private void UpdateHatchingAngle()
        {
            try
            {
                // Commas are turned into dots so "30,5" and "30.5" both parse.
                var sInputText = textAngle.Text;
                sInputText = sInputText.Replace(',', '.');
                double dblAngle;
                var isNum = double.TryParse(sInputText, NumberStyles.Any, CultureInfo.InvariantCulture, out dblAngle);
                // Unparseable text stores 45 while the box itself stays red through EnableOK.
                if (isNum)
                    _settings.Angle = dblAngle;
                else
                    _settings.Angle = 45;
            }
            catch (Exception)
            {
            }

            // Runs outside the try, so OK is re-evaluated even when writing the setting threw.
            EnableOK();
        }

        private void UpdateHatchingSpacingNumber()
        {
            try
            {
                var sInputText = textSpacing.Text;
                sInputText = sInputText.Replace(',', '.');
                double dblSpacing;
                var isNum = double.TryParse(sInputText, NumberStyles.Any, CultureInfo.InvariantCulture, out dblSpacing);
                // Unparseable text falls back to a spacing of 5.
                if (isNum)
                    _settings._f2e82_ = dblSpacing;
                else
                    _settings._f2e82_ = 5;
            }
            catch (Exception)
            {
            }

            EnableOK();
        }

        private void UpdateHatchingSpacingUnit()
        {
            try
            {
                _settings._f2e84_ = comboUnit.Text;
            }
            catch (Exception)
            {
            }

            EnableOK();
        }

        private void UpdateHatchingPreview()
        {
            // Not guarded by a try, unlike the update methods, so a failure here propagates to the
            // event that triggered it.
            m_Hatching = HatchingControl.CalculatePreviewHatching(_settings, pictPreview.Size);
            if (m_Hatching != null)
                HatchingControl.DrawHatching(pictPreview, _settings, m_Hatching);
        }
    }
}
