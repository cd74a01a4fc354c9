using System;
using System.Collections;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// New terminal strip or cable (_c86__Handlers): its designation and its number of terminals
    /// or wires (_f65f_, 1 to the given maximum). A designation another component of the circuit
    /// already has is refused.
    /// </summary>
    public class _c9d_ : Form
    {
        public string designation;
        public int _f65f_;
        private Hashtable used;
        private TextBox textBoxDesignation = new TextBox();
        private NumericUpDown numericCount = new NumericUpDown();

        public _c9d_(string default_designation, Hashtable all_components, int count, string circuit_name, int max_count, bool is_cable)
        {
            used = all_components;
            // Preset so a cancelled dialog leaves the default designation; _f65f_ then stays 0.
            designation = default_designation;
            Text = GalriVia.SharedResources.TransProg(is_cable ? "~MenuItemDrawCable" : "~MenuItemDrawTerms") + " - " + circuit_name;
            textBoxDesignation.Text = default_designation;
            numericCount.Minimum = 1;
            // A max_count below 1 still allows 1. Value is clamped into range because
            // NumericUpDown throws on an out-of-range Value: count 7 with max_count 4 shows 4,
            // count 0 shows 1.
            numericCount.Maximum = Math.Max(1, max_count);
            numericCount.Value = Math.Min(Math.Max(1, count), numericCount.Maximum);
            textBoxDesignation.Dock = numericCount.Dock = DockStyle.Top;
            // No DialogResult here, so a refused designation keeps the form open; ButtonOK_Click
            // closes it by setting DialogResult.
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = GalriVia.SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(numericCount);
            Controls.Add(textBoxDesignation);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            string text = textBoxDesignation.Text.Trim();
            // An empty name gets the same message as a taken one. A null used skips the duplicate
            // check. The key looked up is the trimmed text.
            if (text.Length == 0 || (used != null && used.ContainsKey(text)))
            {
                MessageBox.Show(this, GalriVia.SharedResources.TransProg("~MessageDesignationAlreadyUsed"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            designation = text;
            _f65f_ = (int)numericCount.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
