using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Settings of one circuit (_f1442_): its description, which the caller then marks as changed
    /// after OK. The projects list names the projects open in the main window.
    /// </summary>
    public class _c79_ : Form
    {
        private FTCircuit circuit;
        private TextBox textBoxDescription = new TextBox();

        public _c79_(FTCircuit circ, List<FTProject> projects)
        {
            circuit = circ;
            Text = SharedResources.TransProg("~MenuItemCircuitProperties");
            textBoxDescription.Text = circ.description;
            textBoxDescription.Dock = DockStyle.Top;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(textBoxDescription);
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
            circuit.description = textBoxDescription.Text;
        }
    }
}
