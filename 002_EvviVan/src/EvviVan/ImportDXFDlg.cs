using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// DXF import settings (opening a .dxf file): the scale and the three reader switches that
    /// the DXF reader (_c15f_._f2cbb_) takes. The defaults (scale 1, on, on, off) are those of a
    /// plain import, for which the caller keeps the first reading.
    /// </summary>
    public class ImportDXFDlg : Form
    {
        public double scale = 1;
        public bool _ff63_ = true;
        public bool _ff64_ = true;
        public bool _ff65_;
        private NumericUpDown numericUpDownScale = new NumericUpDown();
        private CheckBox checkBox1 = new CheckBox();
        private CheckBox checkBox2 = new CheckBox();
        private CheckBox checkBox3 = new CheckBox();

        public ImportDXFDlg(FTCircuit circuit, _c15f_ parameters, _c166_ kb, int base_scale)
        {
            Text = SharedResources.TransProg("~MenuItemImportDXF");
            numericUpDownScale.DecimalPlaces = 2;
            numericUpDownScale.Minimum = 0.01m;
            numericUpDownScale.Maximum = 1000;
            numericUpDownScale.Value = (decimal)scale;
            checkBox1.Checked = _ff63_;
            checkBox2.Checked = _ff64_;
            checkBox3.Checked = _ff65_;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            foreach (Control c in new Control[] { checkBox3, checkBox2, checkBox1, numericUpDownScale })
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
            scale = (double)numericUpDownScale.Value;
            _ff63_ = checkBox1.Checked;
            _ff64_ = checkBox2.Checked;
            _ff65_ = checkBox3.Checked;
        }
    }
}
