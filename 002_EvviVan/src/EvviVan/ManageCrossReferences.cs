using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Cross references of a project (_f1613_): lists the circuits with their components that
    /// carry a designation. _f5d_ is the project's ID; the window registers in the main window's
    /// list of pop-ups while open.
    /// </summary>
    public class ManageCrossReferences : Form
    {
        private _c86_ mainWindow;
        private long id;
        private TreeView treeViewReferences = new TreeView();

        public long _f5d_
        {
            get { return id; }
        }

        public ManageCrossReferences(FTProject prj, _c86_ main_wnd)
        {
            mainWindow = main_wnd;
            id = prj._f32a9_.ID;
            Text = SharedResources.TransProg("~MenuItemManageCrossReferences");
            treeViewReferences.Dock = DockStyle.Fill;
            foreach (FTCircuit c in prj._f32a9_)
            {
                TreeNode node = treeViewReferences.Nodes.Add(c.description);
                foreach (FTComponent comp in c.Components)
                    if (!string.IsNullOrEmpty(comp.designation))
                        node.Nodes.Add(comp.designation).Tag = new object[] { c, comp };
            }
            // a double-click edits the referenced object in its properties dialog
            treeViewReferences.NodeMouseDoubleClick += (s, e) => { if (e.Node.Tag is object[] r) mainWindow._f4ed_((FTCircuit)r[0], (FTComponent)r[1]); };
            Button close = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            close.Click += new EventHandler(ButtonClose_Click);
            Controls.Add(treeViewReferences);
            Controls.Add(close);
            AcceptButton = close;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            mainWindow._f10f1_.Add(this);
            FormClosed += new FormClosedEventHandler(Dialog_FormClosed);
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainWindow._f10f1_.Remove(this);
        }
    }
}
