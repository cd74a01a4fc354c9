/*
 * Builds a modal picker that mirrors a hierarchy of project nodes as a tree. Each node's circuits
 * become leaves tagged with their circuit object, and OK hands the selected leaf back through
 * result. The constructor fills the tree recursively, preselects the circuit whose file name
 * matches the active one, and restores a saved window position when asked to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Object browser for inserting (_f14af_): shows the circuits of the given project nodes;
    /// OK returns the chosen circuit in result. Position, size and maximized state come from the
    /// options (_c88_._f1175_/_f1176_/_f1177_).
    /// </summary>
    public class _c287_ : Form
    {
        public FTCircuit result;
        private TreeView treeViewObjects = new TreeView();

        public _c287_(List<FTTreeNode> nodes, bool fuzzy_search, bool keep_position, bool maximized, Point location, Size size,
            object filter, object columns, string act_fname, SharedResources._c11f_ reference, bool chosen)
        {
            Text = SharedResources.TransProg("~TitleObjectBrowser");
            treeViewObjects.Dock = DockStyle.Fill;
            foreach (FTTreeNode node in nodes)
                treeViewObjects.Nodes.Add(NodeOf(node, act_fname));
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            // The fill-docked tree is added before the bottom-docked buttons so that the buttons
            // claim their strips first and the tree takes what is left.
            Controls.Add(treeViewObjects);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            // Position and size are restored only when both dimensions are positive; a size of
            // 0×300, for instance, falls back to centring on the parent.
            if (keep_position && size.Width > 0 && size.Height > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = location;
                Size = size;
            }
            else StartPosition = FormStartPosition.CenterParent;
            if (maximized) WindowState = FormWindowState.Maximized;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Recurses depth first, so when several circuits share act_fname the last one visited
        /// stays selected.
        /// </summary>
        private TreeNode NodeOf(FTTreeNode node, string act_fname)
        {
            TreeNode tn = new TreeNode(node.text);
            if (node.Circuits != null)
                foreach (FTCircuit c in node.Circuits)
                {
                    TreeNode cn = tn.Nodes.Add(c.description);
                    cn.Tag = c;
                    if (act_fname != null && c.file_name == act_fname) treeViewObjects.SelectedNode = cn;
                }
            if (node._f3262_ != null)
                foreach (FTTreeNode child in node._f3262_)
                    tn.Nodes.Add(NodeOf(child, act_fname));
            return tn;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Group nodes carry no tag, so choosing one yields null, just as having no selection
            // does.
            result = treeViewObjects.SelectedNode != null ? treeViewObjects.SelectedNode.Tag as FTCircuit : null;
        }
    }
}
