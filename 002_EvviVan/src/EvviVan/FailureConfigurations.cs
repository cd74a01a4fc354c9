/*
 * Edits one failure configuration (errorConfig) of a project in a modal dialog. On Load the
 * configuration's fields are copied into the controls, the project's folders and circuits are
 * built into a tree, and FillGrids fills two grids. The right grid shows the configuration's
 * entries (_f2c25_), each with a combo of error modes taken from kb. The left grid shows
 * components and lines of the selected folder or circuit that are not entries yet. Adding,
 * removing and choosing an error mode change errorConfig at once. The title, texts, repair mode,
 * colours and display settings are written back only in ButtonOK_Click, after the title is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    public partial class FailureConfigurations : Form
    {
        /// <summary>
        /// Indices into imageList1 in the order its keys are set: 1 folder, 2 circuit, 3 parts
        /// list, 4 locked circuit. Index 0 is the tree's default image for nodes that set none.
        /// </summary>
        private const int treeViewImageFolder2 = 1;
        private const int treeViewImageCircuit = 2;
        private const int treeViewImageComponentList = 3;
        private const int treeViewImageCircuitLocked = 4;
        /// <summary>
        /// The passed configuration object itself, not a copy: _f2c25_ and the entries' _f2c23_ are
        /// changed on it while the dialog is open.
        /// </summary>
        private GalriVia._c15a_._c15b_._c15c_ errorConfig;
        GalriVia.FTProject prj;
        GalriVia._c166_ kb;
        /// <summary>
        /// When false, AddCircuitRows leaves out objects whose designation starts with "?". Only
        /// checkBoxShowAllComponents_CheckedChanged sets it.
        /// </summary>
        bool errorConfigShowAllComponents;

        /// <summary>
        /// Titles that ButtonOK_Click refuses, compared exactly and case-sensitively. A null list
        /// turns the check off.
        /// </summary>
        List<string> existingTitles;

        /// <summary>
        /// FillTreeView sets this to null before rebuilding and selects it in the tree only when it
        /// is non-null.
        /// </summary>
        private TreeNode selectedNode;
        /// <summary>
        /// Circuit of the last selected tree node. FillGrids lists its objects only when
        /// SelectedTreeNode is null.
        /// </summary>
        public GalriVia.FTCircuit SelectedCircuit;
        /// <summary>
        /// Installed through ReplaceHelpButton. It cancels the event's default handling and opens
        /// this dialog's help page instead.
        /// </summary>
        private void OnHelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Folder whose circuits fill the left grid. Load sets it to the project root, and
        /// AfterSelect updates it.
        /// </summary>
        public GalriVia.FTTreeNode SelectedTreeNode;

        public FailureConfigurations(GalriVia._c166_ kb, GalriVia.FTProject Project, GalriVia._c15a_._c15b_._c15c_ ErrConf,
            List<string> fc_titles) 
        {
            // Must run first, because the translation and help-button calls below work on the
            // controls it creates.
            InitializeComponent();

            this.errorConfig = ErrConf;
            prj = Project;
            existingTitles = fc_titles;

            // Replaces the "~" keys in control texts. The grid column headers and combo items are
            // translated separately in the next lines.
            SharedResources.TranslateControls(this);
            SharedResources.TransProg(dataGridViewNonDefectiveParts.Columns);
            SharedResources.TransProg(dataGridViewDefectiveParts.Columns);
            SharedResources._f25b5_(comboBoxRSDefective);
            SharedResources._f25b5_(comboBoxRSUndefective);

            SharedResources.ReplaceHelpButton(this, this.buttonHelp, new CancelEventHandler(OnHelpButtonClicked));

            this.kb = kb;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            SharedResources.OpenHelp(this, "dlg-failure-configurations");
        }

        private void FailureConfigurations_Load(object sender, EventArgs e)
        {
            // Load copies every editable field of errorConfig into a control. ButtonOK_Click
            // copies them back in the same pairs.
            textBoxTitle.Text = errorConfig.Title;
            textBoxDescription.Text = errorConfig._f2c17_;
            textBoxComment.Text = errorConfig.Comment;

            checkBoxSuppressLineAnimations.Checked = errorConfig._f2c18_;

            // The three checks are exclusive, so at most one radio button is set. A RepairMode
            // other than these three leaves all three unchecked, and ButtonOK_Click then saves
            // None.
            radioButton1.Checked = errorConfig._f2c19_ == GalriVia._c15a_._c15b_._c15c_.RepairMode.None;
           radioButtonModeReplaceEntireComponent.Checked = errorConfig._f2c19_ == GalriVia._c15a_._c15b_._c15c_.RepairMode._e195_;
           radioButtonModeDetermineSpecificFailure.Checked = errorConfig._f2c19_ == GalriVia._c15a_._c15b_._c15c_.RepairMode._e196_;

            pnlStatusUndefectedComponentsPresent.color = errorConfig._f2c1b_;
            pnlStatusDefectiveComponentsPresent.color = errorConfig._f2c1a_;
            // The sign of the stored number selects the combo index: negative gives 0, positive
            // gives 1, zero gives 2. ButtonOK_Click writes -1, 5 or 0 back, so a stored 3 loads as
            // index 1 and is saved as 5.
            if (errorConfig._f2c1e_ < 0) comboBoxRSDefective.SelectedIndex = 0;
            else if (errorConfig._f2c1e_ > 0) comboBoxRSDefective.SelectedIndex = 1;
            else comboBoxRSDefective.SelectedIndex = 2;
            if (errorConfig._f2c1f_ < 0) comboBoxRSUndefective.SelectedIndex = 0;
            else if (errorConfig._f2c1f_ > 0) comboBoxRSUndefective.SelectedIndex = 1;
            else comboBoxRSUndefective.SelectedIndex = 2;

            // Starting at the root folder makes the left grid list the objects of every circuit
            // before the user selects anything.
            SelectedTreeNode = prj._f32a9_;

            // FillTreeView hides the whole form when the project yields no tree nodes.
            FillTreeView(prj);
            FillGrids();

            // Buttons start enabled only if a grid already has a selected row after filling.
            buttonAddDefective.Enabled = dataGridViewNonDefectiveParts.SelectedRows != null && dataGridViewNonDefectiveParts.SelectedRows.Count > 0;
            buttonRemoveDefective.Enabled = dataGridViewDefectiveParts.SelectedRows != null && dataGridViewDefectiveParts.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Builds tree nodes for one folder recursively: first one node per circuit, then one node
        /// per subfolder that is not flagged _f3264_. Returns null when nothing was added, so the
        /// caller makes a leaf. Example: a folder with two circuits and one subfolder whose
        /// children are all flagged gives three nodes. The two circuit nodes come first, then the
        /// subfolder as a childless leaf, since its own call returned null.
        /// </summary>
        private TreeNode[] BuildTreeNodes(FTTreeNode tree, string project_tool_tip)
        {
            // A null list counts as empty, so neither loop needs its own null check.
            int circCount = tree.Circuits == null ? 0 : tree.Circuits.Count;
            int nodeCount = tree._f3262_ == null ? 0 : tree._f3262_.Count;

            if (circCount + nodeCount > 0)
            {
                List<TreeNode> nodes = new List<TreeNode>(circCount + nodeCount);

                #region Einlesen der Schaltungsnamen

                if (circCount > 0)
                {
                    foreach (FTCircuit c in tree.Circuits)
                    {
                        TreeNode n = new TreeNode(c._f211c_);

                        // Choice of image: _f211a_ set gives the locked image. Otherwise a _f2124_
                        // of Circuit, or an image list with fewer than four images, gives the
                        // circuit image. Everything else gets the parts-list image.
                        if (c._f211a_)  /* geschützt */
                            n.ImageIndex = n.SelectedImageIndex = treeViewImageCircuitLocked;
                        else if (c._f2124_ == FTCircuit._f2123_.Circuit || imageList1.Images.Count < 4)
                            n.ImageIndex = n.SelectedImageIndex = treeViewImageCircuit;
                        else n.ImageIndex = n.SelectedImageIndex = treeViewImageComponentList;

                        // Circuit nodes show their file name as a tooltip, while folder nodes show
                        // the project file name.
                        n.ToolTipText = c.file_name;
                        // AfterSelect acts only when Tag holds a boxed long. It looks the ID up
                        // both as a circuit and as a tree node.
                        n.Tag = c.ID;
                        nodes.Add(n);
                    }
                }
                #endregion Einlesen der Schaltungsnamen
                #region Besuch der Unterknoten
                if (nodeCount > 0)
                {
                    foreach (FTTreeNode node in tree._f3262_)
                    {
                        // A flagged node is skipped together with its whole subtree.
                        if (!node._f3264_)
                        {
                            string nodename = node.text;

                            TreeNode[] cnodes = BuildTreeNodes(node, project_tool_tip);
                            TreeNode n;
                            if (cnodes != null)
                            {
                                n = new TreeNode(nodename, cnodes);
                                // Only folders with children get the folder image, and only while
                                // selected. Their normal ImageIndex stays the tree default.
                                n.SelectedImageIndex = treeViewImageFolder2;
                            }
                            else
                            {
                                n = new TreeNode(nodename);
                            }
                            n.ToolTipText = project_tool_tip;
                            n.Tag = node.ID;
                            nodes.Add(n);
                        }
                    }
                    #endregion Besuch der Unterknoten
                }
                // A folder whose subnodes were all skipped also returns null, not an empty array.
                if (nodes.Count > 0) return nodes.ToArray();
            }
            return null;
        }


        /// <summary>
        /// Rebuilds the whole tree under one root node for the project. The root shows the root
        /// folder's text, or else the file name. Example: empty text and file_name "dir/plant.prj"
        /// give "plant.prj".
        /// </summary>
        public void FillTreeView(FTProject project)
        {
            // Layout is suspended so clearing and adding nodes is laid out once at ResumeLayout.
            treeViewSchematic.SuspendLayout();
            treeViewSchematic.Nodes.Clear();
            selectedNode = null;

            TreeNode[] nodes = BuildTreeNodes(project._f32a9_, project.file_name);
            if (nodes != null)
            {

                string label = string.IsNullOrEmpty(project._f32a9_.text) ? System.IO.Path.GetFileName(project.file_name) : project._f32a9_.text;
                TreeNode pr = new TreeNode(label, nodes);
                pr.SelectedImageIndex = 1;
                pr.ToolTipText = project.file_name;
                treeViewSchematic.Nodes.Add(pr);
                // All levels are expanded so every circuit is visible without clicking.
                treeViewSchematic.Nodes[0].ExpandAll();
                if (selectedNode != null) treeViewSchematic.SelectedNode = selectedNode;
                // The dialog is shown only when the project has tree content and hidden otherwise.
                Show();
            }
            else Hide();
            treeViewSchematic.ResumeLayout();
        }


        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            FillTreeView(prj);
        }

        private void treeViewSchematic_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The project root node has no Tag, so selecting it falls to the else branch and
                // lists all circuits again.
                if (treeViewSchematic.SelectedNode.Tag != null && treeViewSchematic.SelectedNode.Tag is long)
                {
                    long id = (long)treeViewSchematic.SelectedNode.Tag;
                    // Both lookups use the same ID. FillGrids prefers SelectedTreeNode, so the
                    // single circuit is listed only when the folder lookup returns null.
                    SelectedCircuit = prj._f32c0_(id);
                    SelectedTreeNode = prj._f326d_(id);
                }
                else { SelectedCircuit = null; SelectedTreeNode = prj._f32a9_; }
            }
            catch { SelectedCircuit = null; }
            // Runs after any outcome, including the catch, which clears only SelectedCircuit and
            // keeps the previous SelectedTreeNode.
            FillGrids();
        }

        /// <summary>
        /// Rebuilds both grids from scratch. Pass one turns each entry of _f2c25_ into a right-grid
        /// row and records its object ID in error_objs. Pass two lists the objects of the selected
        /// circuits, leaving out the IDs in error_objs. An entry whose ID prj._f21f3_ cannot
        /// resolve, or whose processing throws, gets no row but stays in _f2c25_.
        /// </summary>
        private void FillGrids()
        {
            List<DataGridViewRow> dataGridViewRow = new List<DataGridViewRow>();
            Dictionary<long, bool> error_objs = new Dictionary<long, bool>();

            foreach (GalriVia._c15a_._c15b_._c15c_._c15d_ entry in errorConfig._f2c25_)
            {
                try {
                    FTCircuit circ;
                    FTObject obj = prj._f21f3_(entry.ID, out circ);
                    if (obj != null)
                    {
                        // The ID is recorded before deciding on a row. An object that is neither
                        // component nor line keeps a null designation and no description, so it
                        // gets no row on the right and is still kept off the left grid.
                        error_objs[entry.ID] = true;
                        string designation = null;
                        string description = "";
                        // errors and values are parallel arrays: errors[i] is shown in the combo,
                        // values[i] is stored in _f2c23_. The default is a single "~ErrorFree"
                        // item with value 0.
                        string[] errors = { SharedResources.TransProg("~ErrorFree") };
                        string error_desc = "";
                        int[] err_values = { 0 };
                        int[] values = err_values;

                        #region component
                        if (obj is FTComponent)
                        {
                            FTComponent c = (FTComponent)obj;
                            designation = c.designation;
                            // "?" keeps a row for unnamed objects and gives DesignationComparer a
                            // value to compare.
                            if (designation == null) designation = "?";
                            if (c.DKI != null && !string.IsNullOrEmpty(c.DKI.description))
                                description = SharedResources.TransProg(c.DKI.description, true);

                            // Current names are written back into the entry, so stored entries
                            // follow renamed objects.
                            entry.Designation = designation;
                            entry.Description = description;

                            #region benutzer-definierte _err-Parameter
                            // Only an error_mode parameter of type FTParameterInt leads to a
                            // lookup of the error modes in kb. Any other object keeps the single
                            // default mode.
                            GalriVia._c166_._c167_._c194_ par = c._f2633_._f9bb_("error_mode");
                            if (par != null && par is GalriVia._c166_._c167_.FTParameterInt)
                            {
                                GalriVia._c166_._c167_ mo = kb._f2e07_(c);
                                if (mo != null)
                                {
                                    entry._f1239_ = c._f2633_.MoName;
                                    int[] mode_values = null;
                                    string[] errors2 = null;
                                    // When GetValueRange returns false, the default arrays from
                                    // above stay in place.
                                    if (mo.GetValueRange("error_mode", ref mode_values, ref errors2))
                                    {
                                        errors = SharedResources.TransProg(errors2, true);
                                        values = mode_values;
                                        // The names are untranslated keys here, because
                                        // AppendErrorDescriptions builds its own lookup keys from
                                        // them.
                                        error_desc = AppendErrorDescriptions(error_desc, errors2);
                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion component
                        #region line
                        if (obj is GalriVia.FTLine)
                        {
                            GalriVia.FTLine line = (GalriVia.FTLine)obj;
                            designation = line.designation;
                            if (designation == null) designation = "?";
                            if (line.DKI != null && !string.IsNullOrEmpty(line.DKI.description))
                                description = SharedResources.TransProg(line.DKI.description, true);

                            entry.Designation = designation;
                            entry.Description = description;

                            #region benutzer-definierte _err-Parameter
                            GalriVia._c166_._c167_._c194_ par = line._f2633_._f9bb_("error_mode");
                            if (par != null && par is GalriVia._c166_._c167_.FTParameterInt)
                            {
                                GalriVia._c166_._c167_ mo = kb._f2e07_(line);
                                if (mo != null)
                                {
                                    entry._f1239_ = line._f2633_.MoName;
                                    int[] mode_values = null;
                                    string[] errors2 = null;
                                    if (mo.GetValueRange("error_mode", ref mode_values, ref errors2))
                                    {
                                        errors = SharedResources.TransProg(errors2, true);
                                        values = mode_values;
                                        error_desc = AppendErrorDescriptions(error_desc, errors2);
                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion line
                        if (!string.IsNullOrEmpty(designation) || !string.IsNullOrEmpty(description))
                        {
                            DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                            cell0.Value = designation;
                            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                            // circ comes from the out parameter of _f21f3_ and fills the page
                            // column.
                            cell1.Value = circ._f211e_;
                            DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                            cell2.Value = description;

                            DataGridViewComboBoxCell cell3 = new DataGridViewComboBoxCell();
                            cell3.DropDownWidth = 250;
                            cell3.Items.AddRange(errors);
                            // The cell Tag keeps the numeric values, so CellValueChanged can map
                            // the chosen item back to its number.
                            cell3.Tag = values;
                            try
                            {
                                // Selects the item whose value equals the stored _f2c23_. Example:
                                // values {0, 2, 7} and _f2c23_ 7 select item 2. With no match the
                                // cell stays empty. The catch covers values longer than the item
                                // list.
                                for (int i = 0; i < values.Length; i++)
                                {
                                    if (values[i] == entry._f2c23_)
                                    {
                                        cell3.Value = cell3.Items[i];
                                        break;
                                    }
                                }
                            }
                            catch { }

                            DataGridViewButtonCell cell4 = new DataGridViewButtonCell();
                            // "..." marks rows with copied _err parameters. CellContentClick opens
                            // the parameter dialog only for those rows.
                            if (entry._f3924_ != null && entry._f3924_.Count > 0) cell4.Value = "...";

                            DataGridViewRow row = new DataGridViewRow();
                            // Holding the entry object lets buttonRemove_Click and the cell
                            // handlers find the entry by reference.
                            row.Tag = entry;
                            // All five cells share the text of the error descriptions as their
                            // tooltip.
                            cell0.ToolTipText = cell1.ToolTipText =
                                cell2.ToolTipText = cell3.ToolTipText = cell4.ToolTipText = error_desc;
                            row.Cells.AddRange(new DataGridViewCell[] { cell0, cell1, cell2, cell3, cell4 });
                            dataGridViewRow.Add(row);
                        }
                    }
                }
                catch { }
            }
            dataGridViewDefectiveParts.Rows.Clear();
            dataGridViewDefectiveParts.Rows.AddRange(dataGridViewRow.ToArray());
            dataGridViewRow.Clear();

            // SelectedTreeNode is enumerated as a sequence of FTCircuit. If both it and
            // SelectedCircuit are null, the left grid stays empty.
            if (SelectedTreeNode != null)
            {
                foreach (FTCircuit circ in SelectedTreeNode) AddCircuitRows(dataGridViewRow, circ, error_objs);
            }
            else if (SelectedCircuit != null) AddCircuitRows(dataGridViewRow, SelectedCircuit, error_objs);

            // The left grid is sorted by designation, while the right grid keeps the order of
            // _f2c25_.
            dataGridViewRow.Sort(new DesignationComparer());
            dataGridViewNonDefectiveParts.Rows.Clear();
            dataGridViewNonDefectiveParts.Rows.AddRange(dataGridViewRow.ToArray());
        }

        /// <summary>
        /// Orders rows by the text of their first cell, using the culture-sensitive String.Compare.
        /// A null row sorts first. A row whose first cell has no value throws inside the try and
        /// counts as equal.
        /// </summary>
        public class DesignationComparer : IComparer<DataGridViewRow>
        {
            #region IComparer<DataGridViewRow>-Member

            public int Compare(DataGridViewRow a, DataGridViewRow b)
            {
                try
                {
                    if (a == b) return 0;
                    if (a == null) return -1;
                    if (b == null) return 1;
                    return String.Compare(a.Cells[0].Value.ToString(), b.Cells[0].Value.ToString());
                }
                catch { }
                return 0;
            }

            #endregion
        }

        /// <summary>
        /// Appends one "name: description" line per error name whose description key translates.
        /// The key is the name followed by "Description"; a result still containing "~" counts as
        /// untranslated and is skipped. Example: for "~Leak" it looks up "~LeakDescription". Any
        /// exception returns "" and drops the passed-in text too.
        /// </summary>
        private static string AppendErrorDescriptions(string text, string[] errorNames)
        {
            try
            {
                foreach (string s in errorNames)
                {
                    string desc = SharedResources.TransProg(s + "Description");
                    if (!desc.Contains("~")) text += SharedResources.TransProg(s) + ": " + desc + System.Environment.NewLine;
                }
                return text;
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Adds left-grid rows for one circuit. A component qualifies when it is not in error_objs,
        /// has a designation, has _f2633_, and has an int error_mode parameter. Lines reached
        /// through its connectors need only a designation and _f2633_. Both kinds obey the "?"
        /// filter. Exceptions skip one component at a time.
        /// </summary>
        private void AddCircuitRows(List<DataGridViewRow> rows, FTCircuit circ, Dictionary<long, bool> error_objs)
        {
            foreach (FTComponent comp in circ.Components)
            {
                #region Single components

                try
                {
                    if (!error_objs.ContainsKey(comp.ID) && !string.IsNullOrEmpty(comp.designation)
                        && comp._f2633_ != null)
                    {
                        GalriVia._c166_._c167_._c194_ Par = comp._f2633_._f9bb_("error_mode");
                        if (Par != null && Par is GalriVia._c166_._c167_.FTParameterInt)
                        {
                            string des = comp.designation;
                            if (des == null) des = "?";

                            // Even with the filter off, the designation must be non-empty, as
                            // checked above.
                            if (errorConfigShowAllComponents || !des.StartsWith("?"))
                            {
                                string description = comp.DKI != null ? comp.DKI.description : "";
                                if (!string.IsNullOrEmpty(des) || !string.IsNullOrEmpty(description))
                                {
                                    DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                                    cell0.Value = des;
                                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                                    cell1.Value = circ._f211e_;
                                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                                    // Component descriptions are translated here, while line
                                    // descriptions are shown untranslated.
                                    cell2.Value = SharedResources.TransProg(description, true);

                                    DataGridViewRow row = new DataGridViewRow();
                                    row.Cells.AddRange(new DataGridViewCell[] { cell0, cell1, cell2 });
                                    // The object itself is kept so buttonAdd_Click can build an
                                    // entry from it.
                                    row.Tag = comp;

                                    rows.Add(row);
                                }
                            }
                        }
                    }
                #endregion component
                #region connectors
                    // Lines are found through the connectors of each component. A line connected
                    // to several components is added only once. The shared try block
                    // means one failing component also skips its lines.
                    foreach (FTConnector con in comp)
                        if (con.line != null && !error_objs.ContainsKey(con.line.ID) &&
                            !string.IsNullOrEmpty(con.line.designation)
                            && con.line._f2633_ != null)
                        {
                            string des = con.line.designation;
                            if (des == null) des = "?";
                            if (errorConfigShowAllComponents || !des.StartsWith("?"))
                            {
                                string description = con.line.DKI != null ? con.line.DKI.description : "";
                                if (!string.IsNullOrEmpty(des) || !string.IsNullOrEmpty(description))
                                {
                                    DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                                    cell0.Value = con.line.designation;
                                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                                    cell1.Value = circ._f211e_;
                                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                                    cell2.Value = description;

                                    DataGridViewRow row = new DataGridViewRow();
                                    row.Cells.AddRange(new DataGridViewCell[] { cell0, cell1, cell2 });
                                    row.Tag = con.line;

                                    rows.Add(row);
                                    error_objs[con.line.ID] = true;
                                }
                            }
                        }
                #endregion connectors
                }
                catch { }
            }
        }

        /// <summary>
        /// Turns each selected left-grid row into a new entry with the object's designation,
        /// description and ID, plus clones of its parameters whose names contain "_err". _f2c23_
        /// keeps the default of a new entry. The entries are appended to _f2c25_, and FillGrids
        /// then shows the object on the right and drops it from the left. An exception stops the
        /// remaining rows, but entries already added stay.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewNonDefectiveParts.SelectedRows != null && dataGridViewNonDefectiveParts.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in dataGridViewNonDefectiveParts.SelectedRows)
                    {
                        GalriVia._c15a_._c15b_._c15c_._c15d_ entry = new
                            GalriVia._c15a_._c15b_._c15c_._c15d_();

                        FTObject obj = (FTObject)row.Tag;
                        if (obj is FTComponent)
                        {
                            FTComponent comp = (FTComponent)obj;

                            entry.Designation = comp.designation;
                            entry.Description = comp.DKI != null ? comp.DKI.description : "";
                            entry.ID = comp.ID;

                            #region Parameter kopieren
                            try
                            {
                                if (comp._f2633_.Parameter != null)
                                {
                                    foreach (GalriVia._c166_._c167_._c194_ par in comp._f2633_.Parameter.Values)
                                        if (par.name.Contains("_err"))
                                        {
                                            if (entry._f3924_ == null)
                                                entry._f3924_ =
                                                    new Dictionary<string, GalriVia._c166_._c167_._c194_>();
                                            // Clones are stored, so editing them in the parameter
                                            // dialog does not change the object's own parameters.
                                            // A duplicate name would make Add throw and end
                                            // copying for this object, but the entry is still
                                            // added.
                                            entry._f3924_.Add(par.name, par.Clone());
                                        }
                                }
                            }
                            catch { }
                            #endregion
                        }
                        else if (obj is FTLine)
                        {
                            FTLine line = (FTLine)obj;
                            entry.Designation = line.designation;
                            entry.Description = line.DKI != null ? line.DKI.description : "";
                            entry.ID = line.ID;

                            #region Parameter kopieren
                            try
                            {
                                if (line._f2633_.Parameter != null)
                                {
                                    foreach (GalriVia._c166_._c167_._c194_ par in line._f2633_.Parameter.Values)
                                        if (par.name.Contains("_err"))
                                        {
                                            if (entry._f3924_ == null)
                                                entry._f3924_ =
                                                    new Dictionary<string, GalriVia._c166_._c167_._c194_>();
                                            entry._f3924_.Add(par.name, par.Clone());
                                        }
                                }
                            }
                            catch { }
                            #endregion
                        }

                        errorConfig._f2c25_.Add(entry);
                    }
                }
            }
            catch { }
            FillGrids();
        }

        /// <summary>
        /// Removes the entries behind the selected right-grid rows by reference, then rebuilds. The
        /// freed objects reappear on the left if they pass AddCircuitRows' tests.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Matches are collected first, so _f2c25_ is not changed while it is being
                // enumerated.
                List<GalriVia._c15a_._c15b_._c15c_._c15d_> toRemove = new List<GalriVia._c15a_._c15b_._c15c_._c15d_>();
                foreach (DataGridViewRow row in dataGridViewDefectiveParts.SelectedRows)
                {
                    foreach (GalriVia._c15a_._c15b_._c15c_._c15d_ d1 in errorConfig._f2c25_)
                        if (row.Tag == d1) toRemove.Add(d1);
                }
                foreach (GalriVia._c15a_._c15b_._c15c_._c15d_ d in toRemove)
                    errorConfig._f2c25_.Remove(d);
            }
            catch { }
            FillGrids();
        }

        /// <summary>
        /// With a handler attached, the grid does not show its own error dialog. A combo value that
        /// is not in its item list is therefore ignored silently.
        /// </summary>
        private void dataGridViewDefectiveParts_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// ButtonOK's DialogResult is OK, so the form closes after this handler unless DialogResult
        /// is set to None. Both title checks do that to keep the dialog open. Only after both
        /// checks pass are the control values written back into errorConfig.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(textBoxTitle.Text))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    System.Windows.Forms.MessageBox.Show(
                        SharedResources.TransProg("~MessagePleaseEnterText").Replace("%TITLE%", SharedResources.TransProg("~ColumnHeaderTitle")),
                        "FluidSIM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    textBoxTitle.Focus();
                    return;
                }
                // The comparison is exact, so titles that differ only in case are accepted.
                if (existingTitles != null && existingTitles.Contains(textBoxTitle.Text))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    System.Windows.Forms.MessageBox.Show(
                        SharedResources.TransProg("~MessageTitleAlreadyExists").
                        Replace("%TEXT%", textBoxTitle.Text).
                        Replace("%TITLE%", SharedResources.TransProg("~ColumnHeaderTitle")),
                        "FluidSIM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    textBoxTitle.Focus();
                    return;
                }
                errorConfig.Title = textBoxTitle.Text;
                errorConfig._f2c17_ = textBoxDescription.Text;
                errorConfig.Comment = textBoxComment.Text;

                errorConfig._f2c18_ = checkBoxSuppressLineAnimations.Checked;

                if (radioButtonModeReplaceEntireComponent.Checked) errorConfig._f2c19_ = GalriVia._c15a_._c15b_._c15c_.RepairMode._e195_;
                else if (radioButtonModeDetermineSpecificFailure.Checked) errorConfig._f2c19_ = GalriVia._c15a_._c15b_._c15c_.RepairMode._e196_;
                else errorConfig._f2c19_ = GalriVia._c15a_._c15b_._c15c_.RepairMode.None;

                errorConfig._f2c1b_ = pnlStatusUndefectedComponentsPresent.color;
                errorConfig._f2c1a_ = pnlStatusDefectiveComponentsPresent.color;
                // Reverses the Load mapping: index 0 stores -1, index 1 stores 5, and any other
                // index stores 0.
                if (comboBoxRSDefective.SelectedIndex == 0) errorConfig._f2c1e_ = -1;
                else if (comboBoxRSDefective.SelectedIndex == 1) errorConfig._f2c1e_ = 5;
                else errorConfig._f2c1e_ = 0;
                if (comboBoxRSUndefective.SelectedIndex == 0) errorConfig._f2c1f_ = -1;
                else if (comboBoxRSUndefective.SelectedIndex == 1) errorConfig._f2c1f_ = 5;
                else errorConfig._f2c1f_ = 0;
            }
            catch { }
        }

        /// <summary>
        /// Only column 3, the error-mode combo, is handled, and the header row (-1) is ignored. The
        /// new text is searched among the cell's items, and the value at the same index in the
        /// cell's Tag array becomes _f2c23_. Example: items {Free, Leak, Blocked} with Tag {0, 2,
        /// 7} and "Leak" chosen give 2. A null Value throws and is caught.
        /// </summary>
        private void dataGridViewDefectiveParts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 3 && e.RowIndex >= 0)
                {
                    DataGridViewRow row = dataGridViewDefectiveParts.Rows[e.RowIndex];
                    GalriVia._c15a_._c15b_._c15c_._c15d_ entry = (GalriVia._c15a_._c15b_._c15c_._c15d_)row.Tag;

                    int idx = 0;
                    foreach (string s in ((DataGridViewComboBoxCell)row.Cells[e.ColumnIndex]).Items)
                    {
                        if (row.Cells[e.ColumnIndex].Value.ToString() == s)
                        {
                            entry._f2c23_ = ((int[])row.Cells[e.ColumnIndex].Tag)[idx];
                            break;
                        }
                        idx++;
                    }
                }
            }
            catch { }
        }

        private void checkBoxShowAllComponents_CheckedChanged(object sender, EventArgs e)
        {
            // Only the left grid changes, but FillGrids rebuilds both grids.
            errorConfigShowAllComponents = checkBoxShowAllComponents.Checked;
            FillGrids();
        }

        /// <summary>
        /// The designer hooks this only to the left grid's SelectionChanged, so the remove button's
        /// state is refreshed when the left selection changes.
        /// </summary>
        private void dataGridViewNonDefectiveParts_SelectionChanged(object sender, EventArgs e)
        {
            buttonAddDefective.Enabled = dataGridViewNonDefectiveParts.SelectedRows != null && dataGridViewNonDefectiveParts.SelectedRows.Count > 0;
            buttonRemoveDefective.Enabled = dataGridViewDefectiveParts.SelectedRows != null && dataGridViewDefectiveParts.SelectedRows.Count > 0;
        }

        private void dataGridViewDefectiveParts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 4 is the parameter button column. The dialog opens only for entries with
                // copied parameters, the same rows that show "...".
                if (e.ColumnIndex == 4 && e.RowIndex >= 0)
                {
                    DataGridViewRow row = dataGridViewDefectiveParts.Rows[e.RowIndex];
                    GalriVia._c15a_._c15b_._c15c_._c15d_ entry = (GalriVia._c15a_._c15b_._c15c_._c15d_)row.Tag;

                    if (entry != null && entry._f3924_ != null && entry._f3924_.Count > 0)
                    {
                        // Gets the entry itself, so any change made in the dialog lands in the
                        // configuration directly.
                        _c54_ dialog = new _c54_(kb, entry);
                        dialog.ShowDialog();
                    }
                }
            }
            catch { }
        }

        private void dataGridViewDefectiveParts_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
    }
}
