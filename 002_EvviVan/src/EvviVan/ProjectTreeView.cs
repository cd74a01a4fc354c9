/*
 * Shows a project as a tree whose nodes carry their data in Tag: the root holds the FTProject,
 * folder nodes hold FTTreeNode objects, circuit nodes hold FTCircuit objects, and logo box nodes
 * under a circuit hold a component ID. OpenProject builds a new node set through the recursive
 * BuildSubTree and swaps it in only when FTCompare.ProjectTreeEqual reports a difference. It then
 * restores the selection, the top node and the collapsed state from Tag values it captured
 * beforehand. The Active* properties and the Set*, Find and Select methods read or move the
 * selection by checking those Tags. Enumerating the control yields every node depth-first, and
 * OpenProject uses this to record and reapply expansion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace EvviVan
{
    /// <summary> An extension to the Tree View that shows a project with its circuits and logo boxes
    /// and ignores horizontal mouse wheel messages
    /// </summary>
    public class ProjectTreeView : TreeView, IEnumerable
    {
        /// <summary>
        /// Images are given to the control only when OpenProject runs, so SetImageList must come
        /// before it; while this is null, no node gets an image index.
        /// </summary>
        private ImageList nodeImages;

        //Ignore horizontal mouse wheel events even if shift key not pressed
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, and the result is overwritten afterwards, so the
            // message still gets its default handling.
            base.WndProc(ref m);
            if (m.Msg == 0x20E)             //WM_MOUSEHWHEEL = 0x020E
                m.Result = (IntPtr)1;       //Returning 1 would stop the message processing, like ignoring it
        }

        /// <summary> Set image list </summary>
        public void SetImageList(System.Windows.Forms.ImageList imgage_list) { nodeImages = imgage_list; }

        /// <summary>
        /// Adds the node before its children, so the list is in pre-order: a parent always comes
        /// before everything below it.
        /// </summary>
        private void AddNodeRecursive(TreeNode tree, List<TreeNode> list)
        {
            list.Add(tree);
            if (tree.Nodes != null)
                foreach (TreeNode node in tree.Nodes) AddNodeRecursive(node, list);
        }

        /// <summary>
        /// Fills the whole list before yielding the first node, so expanding or collapsing nodes
        /// while looping over it does not change which nodes are visited. An empty tree yields
        /// nothing.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            if (Nodes == null) yield break;
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode i in Nodes) AddNodeRecursive(i, list);
            foreach (TreeNode i in list) yield return i;
        }

        /// <summary> Get the ProjectNode currently selected TreeNode belongs to. Or null.
        /// </summary>
        public GalriVia.FTTreeNode ActiveFolder {
            get {
                TreeNode tree = SelectedNode;
                // The check uses the exact type, so a subclass of FTProject or FTTreeNode does not
                // match. Selecting the root returns the project's _f32a9_, a folder node returns
                // itself, and circuit or component nodes give null.
                if ((tree != null) && (tree.Tag != null) && (tree.Tag.GetType() == typeof(GalriVia.FTProject)))
                    return ((GalriVia.FTProject)tree.Tag)._f32a9_;
                if ((tree != null) && (tree.Tag != null) && (tree.Tag.GetType() == typeof(GalriVia.FTTreeNode)))
                    return (GalriVia.FTTreeNode)tree.Tag;
                return null;
            } //End get
        } //End property

        /// <summary> Get the Circuit belonging to the currently selected TreeNode or null if not selected.
        /// </summary>
        public GalriVia.FTCircuit ActiveCircuit {
            get {
                TreeNode tree = SelectedNode;
                // A component node, which has a long Tag, is moved up to its parent circuit, so
                // selecting a logo box still reports the circuit that owns it.
                if ((tree != null) && (tree.Tag is long) && (tree.Parent != null))
                    tree = tree.Parent;
                if ((tree != null) && (tree.Tag != null) && (tree.Tag.GetType() == typeof(GalriVia.FTCircuit)))
                    return (GalriVia.FTCircuit)tree.Tag;
                return null;
            } //End get
        } //End property

        /// <summary> Get the component ID currently selected TreeNode belongs to. Or -1.
        /// </summary>
        public long ActiveComponent {
            get {
                TreeNode tree = SelectedNode;
                // A long-tagged node counts only if it has a parent, so a top-level node with a
                // long Tag still gives -1.
                if ((tree != null) && (tree.Tag is long) && (tree.Parent != null))
                    return (long)tree.Tag;
                return -1;
            } //End get
        } //End property

        /// <summary> Select a Circuit node </summary>
        public void SetActiveCircuit(GalriVia.FTCircuit circ)
        {
            try
            {
                // An empty tree makes Nodes[0] throw, and the catch turns that into a silent
                // no-op, leaving the selection unchanged.
                TreeNode node = FindNodeTag(Nodes[0], circ);
                if (node != null) SelectedNode = node;
            }
            catch { }
        } //End SetActiveCircuit()

        /// <summary> Select a Component node </summary>
        public void SetActiveComponent(long componentId)
        {
            try
            {
                // The ID is boxed when passed as an object, so the match in FindNodeTag comes from
                // Equals and not from reference equality. For example, a node tagged 17 matches a
                // componentId of 17.
                TreeNode node = FindNodeTag(Nodes[0], componentId);
                if (node != null) SelectedNode = node;
            }
            catch { }
        } //End SetActiveComponent()

        /// <summary>
        /// Searches depth-first and returns the first node whose Tag matches. A node whose Tag is
        /// null throws inside the try, so that node and its children are skipped, and the caller
        /// carries on with the next sibling.
        /// </summary>
        private TreeNode FindNodeTag(TreeNode tree, Object tag)
        {
            try
            {
                if ((tree.Tag == tag) || tree.Tag.Equals(tag))
                    return tree;
                foreach (TreeNode node in tree.Nodes)
                {
                    TreeNode tmp = FindNodeTag(node, tag);
                    if (tmp != null) return tmp;
                }
            }
            catch { }
            return null;
        } //End FindNodeTag()

        /// <summary>
        /// Matches only circuit nodes, comparing file_name as a string. This lets a circuit be
        /// found again after a rebuild even when its Tag object no longer matches.
        /// </summary>
        private TreeNode FindNodeFileName(TreeNode tree, string file_name)
        {
            try
            {
                if ((tree.Tag != null) && (tree.Tag is GalriVia.FTCircuit) && (((GalriVia.FTCircuit)tree.Tag).file_name == file_name))
                    return tree;
                foreach (TreeNode node in tree.Nodes)
                {
                    TreeNode tmp = FindNodeFileName(node, file_name);
                    if (tmp != null) return tmp;
                }
            }
            catch { }
            return null;
        } //End FindNodeFileName()

        /// <summary> Return true if tree contains a logo box reference </summary>
        public bool ContainsLogoBoxRef(TreeNode tree)
        {
            try
            {
                // Each long-tagged child of a circuit node is passed to that circuit's _f3e2_. The
                // method returns true at the first ID for which _f3e2_ gives null. Any exception
                // ends the search with false.
                foreach (TreeNode node in tree.Nodes)
                {
                    if ((node.Tag != null) && (node.Tag is long) && (node.Parent != null) && (node.Parent.Tag != null) && (node.Parent.Tag is GalriVia.FTCircuit))
                    {
                        GalriVia.FTCircuit circuit = (GalriVia.FTCircuit)node.Parent.Tag;
                        long id = (long)node.Tag;
                        if (circuit._f3e2_(id) != null)
                            continue;
                        return true;
                    }
                    // Non-matching nodes, including circuit nodes themselves, are searched
                    // recursively, so references at any depth are found.
                    if (ContainsLogoBoxRef(node)) return true;
                }
            }
            catch { }
            return false;
        } //End ContainsLogoBoxRef()

        /// <summary>
        /// Returns null for a null tree, for the node whose text equals _ObjectsToBePlaced, for a
        /// node with no circuits and no children, and on any exception. Otherwise it returns
        /// circuit nodes first, then child folder nodes, in source order.
        /// </summary>
        private TreeNode[] BuildSubTree(GalriVia.FTTreeNode Tree, string projectFileName)
        {
            if (Tree == null) return null;
            if (Tree.text == GalriVia.FTConst._ObjectsToBePlaced) return null; //Don't show it
            try
            {
                int circuitCount = (Tree.Circuits == null) ? 0 : Tree.Circuits.Count;
                int childCount = (Tree._f3262_ == null) ? 0 : Tree._f3262_.Count;
                // The list capacity is circuitCount + childCount. This is an upper bound, because
                // template circuits and null children are left out.
                if (circuitCount + childCount > 0)
                {
                    List<TreeNode> list = new List<TreeNode>(circuitCount + childCount);
                    if (circuitCount > 0)
                    {
                        foreach (GalriVia.FTCircuit circuit in Tree.Circuits)
                        {
                            string text = circuit._f211c_;
                            // Only descriptions starting with "~" are special: the one equal to
                            // FTConst._f2f9e_ hides the circuit, and any other makes the _f211c_
                            // text go through TransProg.
                            if ((circuit.description != null) && circuit.description.StartsWith("~"))
                            {
                                if (circuit.description == GalriVia.FTConst._f2f9e_)
                                {
                                    continue; //Don't show templates
                                }
                                else
                                    text = GalriVia.SharedResources.TransProg(text);
                            }
                            TreeNode newNode = new TreeNode(text);
                            // The image is chosen by the first test that holds, in this order:
                            // _f211a_, which picks between two indexes by whether the file exists
                            // on disk, then _f211b_, then the circuit kind or a small ImageList.
                            if (nodeImages != null)
                                if (circuit._f211a_)
                                    if (System.IO.File.Exists(circuit.file_name))
                                        newNode.ImageIndex = newNode.SelectedImageIndex = 4;
                                    else
                                        newNode.ImageIndex = newNode.SelectedImageIndex = 5;
                                else if (circuit._f211b_) newNode.ImageIndex = newNode.SelectedImageIndex = 7;
                                else if (circuit._f2124_ == GalriVia.FTCircuit._f2123_.Circuit || ImageList.Images.Count < 4)
                                    newNode.ImageIndex = newNode.SelectedImageIndex = 2;
                                else
                                    newNode.ImageIndex = newNode.SelectedImageIndex = 3;
                            newNode.ToolTipText = circuit.file_name;
                            newNode.Tag = circuit;
                            list.Add(newNode);
                            //see if we have logo boxes
                            Dictionary<long, GalriVia.FTComponent> logobox_dict = GalriVia.FTCircuit.GetLogoBoxComponents(circuit.Components);
                            // Each logo box component becomes a child of the circuit node. These
                            // children have no children of their own.
                            if (logobox_dict.Count > 0)
                            {
                                TreeNode[] sub_list = new TreeNode[logobox_dict.Count];
                                int n = 0;
                                foreach (GalriVia.FTComponent component in logobox_dict.Values)
                                {
                                    TreeNode subnode = new TreeNode(component.designation);
                                    // ActiveComponent and ContainsLogoBoxRef read this Tag back
                                    // when it is a long.
                                    subnode.Tag = component.ID;
                                    if (nodeImages != null) subnode.ImageIndex = subnode.SelectedImageIndex = 6;
                                    sub_list[n++] = subnode;
                                }
                                newNode.Nodes.AddRange(sub_list);
                            }
                        } //End foreach
                    } //End if circuitCount > 0
                    // Each child folder is built recursively first, so the folder knows whether it
                    // has children before its node is created.
                    if (childCount > 0)
                    {
                        foreach (GalriVia.FTTreeNode node in Tree._f3262_)
                            if (node != null)
                            {
                                TreeNode[] sub_list = BuildSubTree(node, projectFileName);
                                string name;
                                TreeNode subnode;
                                try
                                {
                                    name = node.description;
                                    // The name is cut to its last path segment unless an invalid
                                    // character appears after the first position. For example, a
                                    // description of C:\work\proj gives "proj". A null description
                                    // throws, and the catch builds the node from description as it
                                    // is.
                                    if ((name.IndexOfAny(System.IO.Path.GetInvalidPathChars()) < 1) &&
                                        (name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 1))
                                        name = System.IO.Path.GetFileName(name);
                                    // Only folders without children get their name translated
                                    // through TransProg. Folders with children keep the raw name.
                                    if (sub_list != null) subnode = new TreeNode(name, sub_list);
                                    else subnode = new TreeNode(GalriVia.SharedResources.TransProg(name));
                                }
                                catch { subnode = new TreeNode(node.description, sub_list); }
                                // SelectedImageIndex is set only for folders with children. A leaf
                                // folder keeps the control's default selected image.
                                if (nodeImages != null)
                                { subnode.ImageIndex = 0; if (sub_list != null) subnode.SelectedImageIndex = 1; }

                                // Folders without their own file_name show the project file path
                                // as their tooltip.
                                subnode.ToolTipText = (node.file_name != null) ? node.file_name : projectFileName; //try to show project file name instead or in lieu of directory name
                                subnode.Tag = node;
                                list.Add(subnode);
                            } //End foreach
                    } //End if
                    return list.ToArray();
                } //End if
            }
            catch { }
            return null;
        } //End BuildSubTree()

        /// <summary> Initialize and update Tree based on project opened
        /// </summary>
        /// <param name="project">FT_Project to initialize Tree for</param>
        /// <returns>true if sucessfull</returns>
        public bool OpenProject(GalriVia.FTProject project)
        {
            try
            {
                // Without a file name or a _f32a9_ root, nothing is built and the method returns
                // false.
                if ((project.file_name != null) && (project._f32a9_ != null))
                {
                    // The Tags are captured before the nodes are replaced, because they are the
                    // only link between the old nodes and the new ones.
                    Object selectedNodeTag = (SelectedNode == null) ? null : SelectedNode.Tag;
                    Object topNodeTag = (TopNode == null) ? null : TopNode.Tag;
                    // Only collapsed nodes are stored, keyed by their Tag. Collapsed nodes sharing
                    // an equal Tag are stored once under that key.
                    Hashtable ExpandTab = new Hashtable();
                    //Remember all explicitly collapsed nodes in ExpandTab
                    foreach (TreeNode node in this)
                        if ((node.Tag != null) && (!node.IsExpanded))
                            ExpandTab[node.Tag] = true;
                    if (nodeImages != null) ImageList = nodeImages;
                    // A null result means the project has nothing to show, and the root is then
                    // created without children.
                    TreeNode[] sub_list = BuildSubTree(project._f32a9_, project.file_name);
                    string project_name = ((project._f32a9_.description != null) && (project._f32a9_.description.Length > 0)) ? project._f32a9_.description : Path.GetFileName(project.file_name);
                    TreeNode top;
                    if (sub_list != null) top = new TreeNode(project_name, sub_list);
                    else top = new TreeNode(project_name);
                    if (nodeImages != null)
                    { top.ImageIndex = 0; if (sub_list != null) top.SelectedImageIndex = 1; }

                    top.ToolTipText = project.file_name;
                    top.Tag = project;
                    // When the rebuilt tree equals the current one, the displayed nodes, their
                    // selection and expansion are left as they are, and the changed flag is not
                    // cleared.
                    if ((Nodes == null) || (Nodes.Count < 1) ||
                        (!GalriVia.FTCompare.ProjectTreeEqual(Nodes[0], top)) //Store a new Tree only if different from the actual
                       )
                    {
                        SuspendLayout();
                        Nodes.Clear();
                        Nodes.Add(top);
                        // The selection is restored in this order: the node with a matching Tag,
                        // then a circuit with the same file_name, then the root.
                        TreeNode found_node = FindNodeTag(Nodes[0], selectedNodeTag);
                        if (found_node != null)
                            SelectedNode = found_node;
                        else
                        {
                            if (selectedNodeTag is GalriVia.FTCircuit)
                                found_node = FindNodeFileName(Nodes[0], ((GalriVia.FTCircuit)selectedNodeTag).file_name);
                            if (found_node != null)
                                SelectedNode = found_node;
                            else
                                SelectedNode = Nodes[0];
                        }
                        // An empty ExpandTab, as on the first load, expands everything. Otherwise
                        // a node is expanded unless its Tag was stored as collapsed, and the
                        // selected node is always expanded. For example, with folder A collapsed
                        // before a reload, A stays collapsed and a newly added folder B opens
                        // expanded.
                        if (ExpandTab.Count < 1) ExpandAll();
                        else
                            foreach (TreeNode node in this)
                                if ((node == SelectedNode) || ((node.Tag != null) && (!ExpandTab.ContainsKey(node.Tag))))
                                    node.Expand();
                                else
                                    node.Collapse();
                        // The scroll position is restored through TopNode, using the same fallback
                        // order as the selection.
                        found_node = FindNodeTag(Nodes[0], topNodeTag);
                        if (found_node != null)
                            TopNode = found_node;
                        else
                        {
                            if (topNodeTag is GalriVia.FTCircuit)
                                found_node = FindNodeFileName(Nodes[0], ((GalriVia.FTCircuit)topNodeTag).file_name);
                            if (found_node != null)
                                TopNode = found_node;
                            else
                                TopNode = Nodes[0];
                        }
                        ResumeLayout();
                        // The changed flag is cleared only after the view has really been rebuilt.
                        project.SetChangedFlag(null); //Clear changed flag
                    }
                    // Also returns true when the tree was unchanged and nothing was replaced.
                    return true;
                } //End if
                return false;
            }
            catch
            { }
            return false;
        } //End OpenProject()

        /// <summary> Selects the circuit node identified by its file name
        /// <param name="text">The file name of the circuit</param>
        /// <returns>true if text was valid, otherwise false</returns>
        /// </summary>
        public bool Find(string text)
        {
            // An empty tree returns false before Nodes[0] is accessed.
            if (Nodes.Count < 1) return false;
            TreeNode node = FindNodeFileName(Nodes[0], text);
            if (node != null)
            {
                SelectedNode = node;
                return true;
            }
            return false;
        } //End Find()

        /// <summary>Selects the node; true when it is then the selected one.</summary>
        public bool SelectNode(TreeNode node)
        {
            SelectedNode = node;
            // The control may not accept the new selection, and in that case the old node stays
            // selected and the result is false.
            return SelectedNode == node;
        }

        /// <summary> Class constructor
        /// </summary>
        public ProjectTreeView() { }
    } //End class ProjectTreeView
} //End namespace EvviVan
