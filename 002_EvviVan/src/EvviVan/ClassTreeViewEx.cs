using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// The object tree of one project tab in the object browser (ObjectBrowserWindow). The root
    /// node's Tag is the FTProject, folder nodes hold their FTTreeNode, page nodes their FTCircuit,
    /// and object nodes a NodeType with the object's ID and type.
    /// </summary>
    public class ClassTreeViewEx : TreeView
    {
        /// <summary>An object of a page: its ID and object type.</summary>
        public class NodeType
        {
            public long ID;
            public FTObject.ObjectType obj_type;

            public NodeType(long id, FTObject.ObjectType type)
            {
                ID = id;
                obj_type = type;
            }
        }

        private ObjectTypes object_types;
        private string filter;
        private ObjectBrowserWindow.SearchOptions search_options;

        public void SetImageList(ImageList image_list) { ImageList = image_list; }

        private FTProject Project => Nodes.Count > 0 ? Nodes[0].Tag as FTProject : null;

        public FTTreeNode CurrentFTTreeNode => SelectedNode?.Tag as FTTreeNode;

        public FTCircuit CurrentCircuit => SelectedNode?.Tag as FTCircuit;

        /// <summary>ID of the selected page, 0 when no page is selected.</summary>
        public long CurrentCircuitTreeID => CurrentCircuit != null ? CurrentCircuit.ID : 0;

        /// <summary>The selected object, looked up in the project by its ID.</summary>
        public FTObject CurrentFTObject
        {
            get
            {
                NodeType node = SelectedNode?.Tag as NodeType;
                if (node == null || Project == null) return null;
                return Project._f21f3_(node.ID, out FTCircuit owner);
            }
        }

        /// <summary>Selects the node of the given page.</summary>
        public void UpdateFromCircuit(FTCircuit circ)
        {
            TreeNode node = Find(Nodes, n => n.Tag == circ);
            if (node != null) SelectedNode = node;
        }

        /// <summary>Selects the node of the page with the given ID.</summary>
        public void UpdateFromCircuitID(long id)
        {
            TreeNode node = Find(Nodes, n => n.Tag is FTCircuit && ((FTCircuit)n.Tag).ID == id);
            if (node != null) SelectedNode = node;
        }

        /// <summary>Rebuilds the tree of the root's project with the last filter.</summary>
        public bool UpdateFromProjectRoot(TreeNode root)
        {
            return PopulateTreeView(root.Tag as FTProject, object_types, filter, search_options);
        }

        /// <summary>
        /// Fills the tree with the project's folders and pages and, under each page, the objects
        /// of the given types whose designation matches the filter (empty: all). False when the
        /// project has no root.
        /// </summary>
        public bool PopulateTreeView(FTProject project, ObjectTypes types, string filter, ObjectBrowserWindow.SearchOptions options)
        {
            if (project == null || project._f32a9_ == null) return false;
            object_types = types;
            this.filter = filter;
            search_options = options;
            BeginUpdate();
            Nodes.Clear();
            TreeNode root = new TreeNode(project._f32a9_.description) { Tag = project };
            AddFolder(root, project._f32a9_);
            Nodes.Add(root);
            root.Expand();
            EndUpdate();
            return true;
        }

        private void AddFolder(TreeNode parent, FTTreeNode folder)
        {
            if (folder._f3262_ != null)
                foreach (FTTreeNode child in folder._f3262_)
                {
                    TreeNode node = new TreeNode(child.description) { Tag = child };
                    AddFolder(node, child);
                    parent.Nodes.Add(node);
                }
            if (folder.Circuits != null)
                foreach (FTCircuit circ in folder.Circuits)
                {
                    TreeNode node = new TreeNode(System.IO.Path.GetFileNameWithoutExtension(circ.file_name ?? circ.ToString())) { Tag = circ };
                    AddObjects(node, circ);
                    parent.Nodes.Add(node);
                }
        }

        private void AddObjects(TreeNode parent, FTCircuit circ)
        {
            if (circ.Components == null) return;
            foreach (FTComponent comp in circ.Components)
            {
                if (Shows(comp) && Matches(comp.designation))
                    parent.Nodes.Add(new TreeNode(comp.designation) { Tag = new NodeType(comp.ID, comp._f26c6_) });
                foreach (FTConnector con in comp)
                {
                    if ((object_types & ObjectTypes.Connectors) != 0 && Matches(con.designation))
                        parent.Nodes.Add(new TreeNode(comp.designation + ":" + con.designation) { Tag = new NodeType(con.ID, FTObject.ObjectType.Connector) });
                    if ((object_types & ObjectTypes.Lines) != 0 && con.line != null && con.line.connector == con && Matches(con.line.designation))
                        parent.Nodes.Add(new TreeNode(con.line.designation) { Tag = new NodeType(con.line.ID, FTObject.ObjectType.Line) });
                }
            }
        }

        /// <summary>Whether a component's kind is among the chosen object types.</summary>
        private bool Shows(FTComponent comp)
        {
            switch (comp._f26c6_)
            {
                case FTObject.ObjectType.TerminalStrip: return (object_types & ObjectTypes.TerminalStrips) != 0;
                case FTObject.ObjectType.Terminal: return (object_types & ObjectTypes.Terminals) != 0;
                case FTObject.ObjectType.Cable: return (object_types & ObjectTypes.Cables) != 0;
            }
            if (comp.is_cross_reference_object) return (object_types & ObjectTypes.CrossReferences) != 0;
            return (object_types & (comp.GroupParent == null ? ObjectTypes.MainComponents : ObjectTypes.SubComponents)) != 0;
        }

        private bool Matches(string text)
        {
            if (string.IsNullOrEmpty(filter)) return true;
            if (text == null) return false;
            bool match_case = (search_options & ObjectBrowserWindow.SearchOptions.MatchCase) != 0;
            string pattern = (search_options & ObjectBrowserWindow.SearchOptions.RegEx) != 0 ? filter : Regex.Escape(filter);
            if ((search_options & ObjectBrowserWindow.SearchOptions.WholeWord) != 0) pattern = @"\b" + pattern + @"\b";
            try
            {
                return Regex.IsMatch(text, pattern, match_case ? RegexOptions.None : RegexOptions.IgnoreCase);
            }
            catch (System.ArgumentException)
            {
                return false;
            }
        }

        private static TreeNode Find(TreeNodeCollection nodes, System.Predicate<TreeNode> test)
        {
            foreach (TreeNode node in nodes)
            {
                if (test(node)) return node;
                TreeNode found = Find(node.Nodes, test);
                if (found != null) return found;
            }
            return null;
        }
    }
}
