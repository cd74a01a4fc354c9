using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Asks for a password (failure configurations, _f16ec_; protected files, Form1); the caller
    /// compares password. The file or circuit it is asked for and its description, when given, are
    /// shown above the entry.
    /// </summary>
    public class EnterPasswordDlg : Form
    {
        /// <summary>
        /// Filled only by the OK click handler. It stays null when the dialog is cancelled or
        /// closed another way.
        /// </summary>
        public string password;
        private TextBox textBoxPassword = new TextBox();

        public EnterPasswordDlg(string title)
            : this(title, null, null)
        {
        }

        public EnterPasswordDlg(string title, string file_name, string description)
        {
            Text = SharedResources.TransProg(title);
            textBoxPassword.UseSystemPasswordChar = true;
            textBoxPassword.Dock = DockStyle.Top;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            // The order of these Add calls decides how the Top- and Bottom-docked controls stack.
            // Changing it moves the labels relative to the entry.
            Controls.Add(textBoxPassword);
            if (!string.IsNullOrEmpty(file_name))
                Controls.Add(new Label { Text = file_name, Dock = DockStyle.Top, AutoSize = true });
            if (!string.IsNullOrEmpty(description))
                Controls.Add(new Label { Text = description, Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(cancel);
            Controls.Add(ok);
            // Enter clicks OK, which also runs ButtonOK_Click. Escape cancels without touching
            // password.
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            password = textBoxPassword.Text;
        }
    }
}
