using System;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Save dialog of a circuit (_f13b8_): its file name and description. With file_name null the
    /// name is left to the project and only the description is asked for.
    /// </summary>
    public class _cb9_ : Form
    {
        /// <summary>
        /// The caller sets these between construction and ShowDialog; Dialog_Load, not the
        /// constructor, copies them into the boxes.
        /// </summary>
        public string file_name, description;
        private TextBox textBoxFile = new TextBox(), textBoxDescription = new TextBox();
        private GalriVia._c166_ kb;

        public _cb9_(GalriVia._c166_ knowledge_base)
        {
            kb = knowledge_base;
            Text = GalriVia.SharedResources.TransProg("~MenuItemSaveFileAs");
            textBoxFile.Dock = textBoxDescription.Dock = DockStyle.Top;
            Button browse = new Button { Text = "...", Dock = DockStyle.Top };
            browse.Click += new EventHandler(ButtonBrowse_Click);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = GalriVia.SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(textBoxDescription);
            Controls.Add(browse);
            Controls.Add(textBoxFile);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            Load += new EventHandler(Dialog_Load);
        }

        private void Dialog_Load(object sender, EventArgs e)
        {
            textBoxFile.Text = file_name ?? "";
            // A null file_name locks the file box, and OK keeps it null.
            textBoxFile.Enabled = file_name != null;
            textBoxDescription.Text = description ?? "";
        }

        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // Circuit files (*.ct) come first, so they are the preselected filter.
                dlg.Filter = GalriVia.SharedResources.TransProg("~FileTypeCircuitFiles") + " (*.ct)|*.ct|" + GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
                dlg.FileName = textBoxFile.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK) textBoxFile.Text = dlg.FileName;
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Only a non-null name is replaced, so null stays null for the caller. The description
            // is always taken on OK, empty if the box is empty.
            if (file_name != null) file_name = textBoxFile.Text;
            description = textBoxDescription.Text;
        }
    }
}
