/*
 * Offers a choice between System and Professional tool strip rendering, preselecting the current
 * option value. The choice is written back into the shared options object only when OK is clicked;
 * Cancel leaves it untouched.
 */
using System;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Toolbar look dialog opened from the speed/appearance command (_f14bd_): picks the render
    /// mode the main window applies to its menu and tool strips (_c88_._f1117_) after OK.
    /// </summary>
    public class _c2b_ : Form
    {
        private _c86_._c88_ options;
        private ComboBox comboBoxRenderMode = new ComboBox();

        public _c2b_(_c86_._c88_ opts)
        {
            options = opts;
            Text = GalriVia.SharedResources.TransProg("~TitleOptions");
            comboBoxRenderMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxRenderMode.Items.Add(ToolStripRenderMode.System);
            comboBoxRenderMode.Items.Add(ToolStripRenderMode.Professional);
            // Any stored mode other than Professional, such as ManagerRenderMode, is shown as
            // System, so confirming the dialog replaces it with System.
            comboBoxRenderMode.SelectedItem = opts._f1117_ == ToolStripRenderMode.Professional ? ToolStripRenderMode.Professional : ToolStripRenderMode.System;
            comboBoxRenderMode.Dock = DockStyle.Top;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = GalriVia.SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(comboBoxRenderMode);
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
            // The list holds boxed enum values and gets a selection in the constructor that the
            // drop-down-list style cannot clear, so the cast does not see null.
            options._f1117_ = (ToolStripRenderMode)comboBoxRenderMode.SelectedItem;
        }
    }
}
