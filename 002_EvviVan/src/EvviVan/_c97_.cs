/*
 * Lists the titles of a project's failure configurations and opens the FailureConfigurations
 * editor for the chosen one. The list rows are filled in the same order as cfg._f2c27_, so a row
 * index names the configuration at that index. A double-click or the edit button starts editing.
 * After the editor closes, that row's title is read again. The single OK button closes the dialog
 * for both Enter and Esc.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Failure configurations of a project (_f16ec_): lists them and opens the editor
    /// (FailureConfigurations) for the chosen one.
    /// </summary>
    public class _c97_ : Form
    {
        private _c166_ knowledgeBase;
        private FTProject project;
        private _c15a_._c15b_ config;
        private ListBox listBoxConfigurations = new ListBox();

        public _c97_(_c166_ kb, FTProject prj, _c15a_._c15b_ cfg)
        {
            knowledgeBase = kb;
            project = prj;
            config = cfg;
            Text = SharedResources.TransProg("~MenuItemFailureConfigurations");
            listBoxConfigurations.Dock = DockStyle.Fill;
            foreach (_c15a_._c15b_._c15c_ fc in cfg._f2c27_)
                listBoxConfigurations.Items.Add(fc.Title);
            listBoxConfigurations.DoubleClick += new EventHandler(ButtonEdit_Click);
            Button edit = new Button { Text = SharedResources.TransProg("~ButtonEdit"), Dock = DockStyle.Bottom };
            edit.Click += new EventHandler(ButtonEdit_Click);
            Button close = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(listBoxConfigurations);
            Controls.Add(close);
            Controls.Add(edit);
            AcceptButton = close;
            CancelButton = close;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            int index = listBoxConfigurations.SelectedIndex;
            // With no row selected, the index is -1 and nothing happens.
            if (index < 0) return;
            _c15a_._c15b_._c15c_ fc = config._f2c27_[index];
            List<string> titles = new List<string>();
            // The other configurations' titles, compared by reference: with A, B and C, editing B
            // passes [A, C].
            foreach (_c15a_._c15b_._c15c_ other in config._f2c27_)
                if (other != fc) titles.Add(other.Title);
            FailureConfigurations dlg = new FailureConfigurations(knowledgeBase, project, fc, titles);
            dlg.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dlg.Dispose();
            // This runs however the editor was closed, so a title changed there shows in the list.
            listBoxConfigurations.Items[index] = fc.Title;
        }
    }
}
