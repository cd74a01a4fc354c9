/*
 * A reusable row control that binds a text box to one real parameter. Assigning Parameter shows
 * its value and unit and may raise UnitChanged. Typing a parseable number writes it straight into
 * the parameter and raises ValueChanged, while SetParameterValue does the same from code and
 * refreshes the text. The showing flag keeps these two directions from feeding into each other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// One input row for a real parameter: caption, text box and unit. The options and property
    /// panels (ambient conditions, fluid, friction, cylinder) place it and read back Parameter.
    /// </summary>
    public class _ce4_ : UserControl
    {
        private Label caption = new Label();
        private TextBox textBox = new TextBox();
        private Label unitLabel = new Label();
        private _c166_._c167_.FTParameterReal parameter;
        /// <summary>
        /// True only while ShowValue writes the text box, so the TextChanged event this causes is
        /// ignored and nothing is written back.
        /// </summary>
        private bool showing;

        public event EventHandler ValueChanged;
        /// <summary>Raised when a newly set parameter comes in another unit than the one shown.</summary>
        public event EventHandler UnitChanged;

        public bool _f1f68_;   // calculation allowed
        public bool _f1f69_;   // calculation override allowed
        public bool ShowRange;

        public _ce4_()
        {
            caption.AutoSize = false;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.SetBounds(0, 2, 250, 20);
            textBox.SetBounds(250, 0, 150, 20);
            // Because it is anchored on both sides, the text box widens with the row while the
            // unit label stays at the right edge.
            textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            unitLabel.SetBounds(405, 2, 80, 20);
            unitLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            textBox.TextChanged += TextBox_TextChanged;
            Controls.Add(caption);
            Controls.Add(textBox);
            Controls.Add(unitLabel);
            Size = new Size(490, 24);
        }

        public string Label { get { return caption.Text; } set { caption.Text = value; } }

        public bool ShowUnit { get { return unitLabel.Visible; } set { unitLabel.Visible = value; } }

        /// <summary>
        /// Left edge of the text box in the parent's coordinates.
        /// </summary>
        public int TextBoxLeft { get { return Left + textBox.Left; } }

        public _c166_._c167_.FTParameterReal Parameter
        {
            get { return parameter; }
            set
            {
                string old_unit = unitLabel.Text;
                parameter = value;
                ShowValue();
                // An empty old unit means nothing was shown before, so the first assignment never
                // raises UnitChanged.
                if (parameter != null && old_unit != "" && old_unit != unitLabel.Text)
                    UnitChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SetParameterValue(double value)
        {
            if (parameter == null) return;
            parameter.SetValue(value, null);
            ShowValue();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowValue()
        {
            showing = true;
            // G7 keeps at most seven significant digits; for example, 1.23456789 shows as
            // 1.234568.
            textBox.Text = parameter == null ? "" : parameter.GetValue(null).ToString("G7", _c166_._c167_.FTParameterReal.NumberFormat);
            unitLabel.Text = parameter == null || parameter.unit == null ? "" : parameter.unit.GetUnitString();
            showing = false;
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (showing || parameter == null) return;
            double value;
            // Commas are turned into dots before parsing with NumberFormat.
            bool ok = double.TryParse(textBox.Text.Replace(',', '.'), System.Globalization.NumberStyles.Float, _c166_._c167_.FTParameterReal.NumberFormat, out value);
            textBox.ForeColor = ok ? SystemColors.WindowText : Color.Red;
            // Unparseable text is only marked red, and the parameter keeps its last value.
            if (!ok) return;
            parameter.SetValue(value, null);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
