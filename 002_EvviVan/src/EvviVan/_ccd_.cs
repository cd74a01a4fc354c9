/*
 * A modal dialog that gathers the settings for drawing terminals. The constructor builds stacked
 * controls seeded from the public fields' initial values, and the OK handler copies the controls
 * back into those fields. The caller reads the fields once ShowDialog returns OK; after Cancel
 * they keep the values they had.
 */
using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Draw-terminals dialog (DrawTerms_Click): the terminal strip (_f67c_), the next terminal
    /// designation (_f1d8a_), whether designation and label show, the layer and the numbering,
    /// handed on to the circuit window's terminal mode.
    /// </summary>
    public class _ccd_ : Form
    {
        /// <summary>
        /// Null until OK is pressed; after that it holds the strip text with leading and trailing
        /// blanks removed.
        /// </summary>
        public string _f67c_;
        public string _f1d8a_ = "1";
        public bool _f1d86_ = true;
        public bool _f1d87_;
        public bool _f1d88_;
        public int _f1d8b_ = 1;
        public bool _f1d89_ = true;
        public bool _f658_ = true;
        private TextBox textBoxStrip = new TextBox();
        private TextBox textBoxNext = new TextBox();
        private CheckBox checkBoxShowDesignation = new CheckBox();
        private CheckBox checkBoxShowLabel = new CheckBox();
        private CheckBox checkBoxAutoNumber = new CheckBox();
        private NumericUpDown numericUpDownLayer = new NumericUpDown();

        public _ccd_(FTCircuit circ, _c86_ main_wnd)
        {
            Text = SharedResources.TransProg("~MenuItemDrawTerms");
            textBoxNext.Text = _f1d8a_;
            checkBoxShowDesignation.Text = SharedResources.TransProg("~LabelShowDesignation");
            checkBoxShowDesignation.Checked = _f1d86_;
            checkBoxShowLabel.Text = SharedResources.TransProg("~LabelShowLabel");
            checkBoxAutoNumber.Text = SharedResources.TransProg("~LabelAutoNumber");
            checkBoxAutoNumber.Checked = _f1d89_;
            numericUpDownLayer.Minimum = 1;
            numericUpDownLayer.Maximum = 255;
            // Minimum and Maximum are set first because Value must lie within them; the default of
            // 1 fits the range 1 to 255.
            numericUpDownLayer.Value = _f1d8b_;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            // Top-docked controls that are added later take the outer edge, so this reversed list
            // puts textBoxStrip at the top and the layer box at the bottom.
            foreach (Control c in new Control[] { numericUpDownLayer, checkBoxAutoNumber, checkBoxShowLabel, checkBoxShowDesignation, textBoxNext, textBoxStrip })
            {
                c.Dock = DockStyle.Top;
                Controls.Add(c);
            }
            // The same rule holds at the bottom edge: ok is added last, so it sits below cancel.
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        /// <summary>
        /// This handler runs before ShowDialog returns, because the button's DialogResult closes
        /// the form only after the click is handled, so the caller sees the copied values.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Only the strip is trimmed; the next designation is taken exactly as typed.
            _f67c_ = textBoxStrip.Text.Trim();
            _f1d8a_ = textBoxNext.Text;
            _f1d86_ = checkBoxShowDesignation.Checked;
            _f1d87_ = checkBoxShowLabel.Checked;
            _f1d89_ = checkBoxAutoNumber.Checked;
            // The decimal converts to an int without loss because the box allows only whole values
            // from 1 to 255.
            _f1d8b_ = (int)numericUpDownLayer.Value;
        }
    }
}
