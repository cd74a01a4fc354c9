using System;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Question asked when a new page format no longer fits the page division of a circuit
    /// (_f1445_): _f35_ is set when the user lets the division follow the new format.
    /// </summary>
    public class _c3_ : Form
    {
        public bool _f35_;
        private CheckBox checkBoxAdapt = new CheckBox();

        public _c3_(string title)
        {
            Text = title;
            checkBoxAdapt.Text = GalriVia.SharedResources.TransProg("~QuestionAdaptPageDivision");
            checkBoxAdapt.Checked = true;
            checkBoxAdapt.Dock = DockStyle.Top;
            checkBoxAdapt.AutoSize = true;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = GalriVia.SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(checkBoxAdapt);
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
            _f35_ = checkBoxAdapt.Checked;
        }
    }
}
