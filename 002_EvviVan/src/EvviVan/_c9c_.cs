using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Asks for the name of a new project folder (_c86_.12); the name is in _f1870_.
    /// </summary>
    public class _c9c_ : Form
    {
        /// <summary>
        /// Public so the caller reads the entered name from its Text after ShowDialog returns OK;
        /// nothing here trims or checks it.
        /// </summary>
        public TextBox _f1870_ = new TextBox();

        public _c9c_()
        {
            Text = GalriVia.SharedResources.TransProg("~MenuItemNewFolder");
            _f1870_.Dock = DockStyle.Top;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = GalriVia.SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(_f1870_);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }
    }
}
