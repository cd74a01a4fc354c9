using System;
using System.Text;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Export options of a list (parts list, terminal strip): header line (_f11b5_), quoted
    /// fields (_f11b6_) and field separator (_f11b7_) are written to the options on OK, the chosen
    /// text encoding is in encoding.
    /// </summary>
    public class _ca7_ : Form
    {
        /// <summary>
        /// Stays Encoding.Default unless OK is pressed.
        /// </summary>
        public Encoding encoding = Encoding.Default;
        private ComboBox comboBoxEncoding = new ComboBox();
        private CheckBox checkBoxHeader = new CheckBox(), checkBoxQuotes = new CheckBox();
        private TextBox textBoxSeparator = new TextBox();
        private _c86_._c88_ options;
        /// <summary>
        /// The order must match the combo box items, since SelectedIndex is used as an index into
        /// this array.
        /// </summary>
        private static readonly Encoding[] encodings = { Encoding.Default, Encoding.UTF8, Encoding.Unicode, Encoding.ASCII };

        public _ca7_(_c86_._c88_ opts)
        {
            options = opts;
            Text = GalriVia.SharedResources.TransProg("~TitleExport");
            checkBoxHeader.Text = GalriVia.SharedResources.TransProg("~OptionExportHeader");
            checkBoxQuotes.Text = GalriVia.SharedResources.TransProg("~OptionExportQuotes");
            checkBoxHeader.Checked = opts._f11b5_;
            checkBoxQuotes.Checked = opts._f11b6_;
            // MaxLength 1 below keeps the separator to one character, matching the char in
            // _f11b7_.
            textBoxSeparator.Text = opts._f11b7_.ToString();
            textBoxSeparator.MaxLength = 1;
            checkBoxHeader.Dock = checkBoxQuotes.Dock = textBoxSeparator.Dock = DockStyle.Top;
            comboBoxEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (Encoding enc in encodings) comboBoxEncoding.Items.Add(enc.EncodingName);
            // Always starts at Encoding.Default; an earlier choice is not remembered here.
            comboBoxEncoding.SelectedIndex = 0;
            comboBoxEncoding.Dock = DockStyle.Top;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = GalriVia.SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // Runs on OK before ShowDialog returns; Cancel leaves the options untouched.
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(comboBoxEncoding);
            Controls.Add(textBoxSeparator);
            Controls.Add(checkBoxQuotes);
            Controls.Add(checkBoxHeader);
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
            // A DropDownList with index 0 preset cannot be cleared by the user, so SelectedIndex
            // is never -1 here.
            encoding = encodings[comboBoxEncoding.SelectedIndex];
            options._f11b5_ = checkBoxHeader.Checked;
            options._f11b6_ = checkBoxQuotes.Checked;
            // An empty separator field means a tab.
            options._f11b7_ = textBoxSeparator.Text.Length > 0 ? textBoxSeparator.Text[0] : '\t';
        }
    }
}
