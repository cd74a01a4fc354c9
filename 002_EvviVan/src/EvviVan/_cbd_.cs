using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Numbering of the project's circuits (Toolbar, _f149b_): prefix, postfix (NextNumber), the
    /// first number (Schl_Gr1), the digits (Absch_Nr) and whether pages of one parent count on
    /// (No9Count).
    /// </summary>
    public class _cbd_ : Form
    {
        /// <summary>
        /// Set only by OK; after Cancel they keep their defaults (null, 0, false), not the values
        /// passed in.
        /// </summary>
        public string Prefix;
        public string NextNumber;
        public int Schl_Gr1;
        public int Absch_Nr;
        public bool No9Count;
        private TextBox textBoxPrefix = new TextBox();
        private TextBox textBoxPostfix = new TextBox();
        private NumericUpDown numericUpDownStart = new NumericUpDown();
        private NumericUpDown numericUpDownDigits = new NumericUpDown();
        private CheckBox checkBoxSameParent = new CheckBox();

        public _cbd_(string prefix, string postfix, int start_number, int digits, bool same_parent)
        {
            Text = SharedResources.TransProg("~MenuItemNumberCircuits");
            textBoxPrefix.Text = prefix;
            textBoxPostfix.Text = postfix;
            // Minimum stays 0, so the cast to int on OK cannot overflow.
            numericUpDownStart.Maximum = int.MaxValue;
            // NumericUpDown throws on a Value outside its range, hence the clamps: start -5 shows
            // 0, digits 12 shows 9 and -1 shows 0.
            numericUpDownStart.Value = Math.Max(0, start_number);
            numericUpDownDigits.Maximum = 9;
            numericUpDownDigits.Value = Math.Min(9, Math.Max(0, digits));
            checkBoxSameParent.Checked = same_parent;
            checkBoxSameParent.Text = SharedResources.TransProg("~LabelSameParent");
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            // Listed bottom-up: docked controls are laid out from last added to first, so
            // textBoxPrefix ends up at the top and the check box lowest.
            foreach (Control c in new Control[] { checkBoxSameParent, numericUpDownDigits, numericUpDownStart, textBoxPostfix, textBoxPrefix })
            {
                c.Dock = DockStyle.Top;
                Controls.Add(c);
            }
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
            Prefix = textBoxPrefix.Text;
            NextNumber = textBoxPostfix.Text;
            Schl_Gr1 = (int)numericUpDownStart.Value;
            Absch_Nr = (int)numericUpDownDigits.Value;
            No9Count = checkBoxSameParent.Checked;
        }
    }
}
