/*
 * Lets the user pick files from a folder tree built over one or more root paths, while the
 * fileView control lists and selects the files themselves. Each tree node's Tag holds either one
 * folder path or, on the root, the whole array of roots. Selecting a node re-runs fileView.Setup
 * with that path set and the sub-folder flag. Selection changes in fileView drive the OK button
 * and count label. OK copies fileView._fe23_ into Files and raises LoadFiles, and closing calls
 * fileView._fe28_ before raising DlgClosing. The size, position and splitter width passed to the
 * constructor are applied only when Load runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
    public class SelectFileDialog : Form
    {
        string[] paths;
        public String[] Files;
        private GalriVia._c166_ library;
        private Rectangle savedBounds;
        /// <summary>
        /// Stored by the constructor and applied in Load; a value of 10 or less makes Load use the
        /// widest tree node width instead.
        /// </summary>
        private int savedSplitterDistance;

        private System.ComponentModel.IContainer components = null;
        private _c58_ fileView;
        public Button ButtonOK;
        private TrackBar trackBarTileSize;
        private Label labelCount;
        private TreeView treeViewFolders;
        private ImageList imageList1;
        private SplitContainer splitContainer;
        private CheckBox checkBoxSubFolders;
        private CheckBox checkBoxNewDesignationStandard;

        /// <summary>
        /// Reads and writes fileView directly, so after the user moves the track bar this property
        /// returns the size last chosen.
        /// </summary>
        public int TileSize
        {
            get
            {
                return fileView.TileSize;
            }
            set
            {
                fileView.TileSize = value;
            }
        }

        public bool ShowSubFolderFiles
        {
            get
            {
                return checkBoxSubFolders.Checked;
            }
            set
            {
                checkBoxSubFolders.Checked = value;
            }
        }

        public bool NewDesignationStandard
        {
            get
            {
                return checkBoxNewDesignationStandard.Checked;
            }
            set
            {
                checkBoxNewDesignationStandard.Checked = value;   
            }
        }

        /// <summary>
        /// Read-only; gives the caller the current width, which can be passed back as spl_dist next
        /// time.
        /// </summary>
        public int SplitterDistance
        {
            get
            {
                return splitContainer.SplitterDistance;
            }
        }

        EventHandler<EventArgs> loadFilesHandler;
        EventHandler<EventArgs> dlgClosingHandler;
        public event EventHandler<EventArgs> LoadFiles
        {
            add
            {
                EventHandler<EventArgs> handler2;
                EventHandler<EventArgs> loadFiles = loadFilesHandler;
                // Lock-free add: Delegate.Combine builds a new delegate, and CompareExchange
                // stores it only if the field still holds the value read. If another thread
                // changed the field meanwhile, the loop retries with the newer value.
                do
                {
                    handler2 = loadFiles;
                    EventHandler<EventArgs> handler3 = (EventHandler<EventArgs>)Delegate.Combine(handler2, value);
                    loadFiles = System.Threading.Interlocked.CompareExchange(ref loadFilesHandler, handler3, handler2);
                }
                while ((object)loadFiles != handler2);
            }
            remove
            {
                EventHandler<EventArgs> handler2;
                EventHandler<EventArgs> loadFiles = loadFilesHandler;
                // Same retry loop as add, using Delegate.Remove; removing a handler that was never
                // added leaves the list as it was.
                do
                {
                    handler2 = loadFiles;
                    EventHandler<EventArgs> handler3 = (EventHandler<EventArgs>)Delegate.Remove(handler2, value);
                    loadFiles = System.Threading.Interlocked.CompareExchange(ref loadFilesHandler, handler3, handler2);
                }
                while ((object)loadFiles != handler2);
            }
        }

        public event EventHandler<EventArgs> DlgClosing
        {
            add
            {
                EventHandler<EventArgs> handler2;
                EventHandler<EventArgs> dlgClosing = dlgClosingHandler;
                do
                {
                    handler2 = dlgClosing;
                    EventHandler<EventArgs> handler3 = (EventHandler<EventArgs>)Delegate.Combine(handler2, value);
                    dlgClosing = System.Threading.Interlocked.CompareExchange(ref dlgClosingHandler, handler3, handler2);
                }
                while ((object)dlgClosing != handler2);
            }
            remove
            {
                EventHandler<EventArgs> handler2;
                EventHandler<EventArgs> dlgClosing = dlgClosingHandler;
                do
                {
                    handler2 = dlgClosing;
                    EventHandler<EventArgs> handler3 = (EventHandler<EventArgs>)Delegate.Remove(handler2, value);
                    dlgClosing = System.Threading.Interlocked.CompareExchange(ref dlgClosingHandler, handler3, handler2);
                }
                while ((object)dlgClosing != handler2);
            }
        }

        /// <summary>
        /// Builds one node per sub-folder of path, recursing to full depth so the tree is complete
        /// before it is shown. A missing folder yields an empty array. Any exception is swallowed
        /// and yields only the nodes made so far.
        /// </summary>
        TreeNode[] CreateFolderNodes(string path, TreeNode root)
        {
            List<TreeNode> list = new List<TreeNode>();
            try
            {
                if (System.IO.Directory.Exists(path))
                {
                    string[] paths = System.IO.Directory.GetDirectories(path);
                    if (paths != null && paths.Length > 0)
                    {
                        foreach (string folder in paths)
                        {
                            TreeNode node = new TreeNode();
                            list.Add(node);
                            string text = System.IO.Path.GetFileName(folder);
                            // Looks up a translated label keyed on the upper-cased folder name. A
                            // result still starting with "~" is treated as untranslated, and the
                            // plain folder name is kept.
                            string s2 = GalriVia.SharedResources.TransProg("~Folder" + text.ToUpper());
                            if (!s2.StartsWith("~")) text = s2;
                            node.Text = text;
                            node.ToolTipText = folder;
                            // This full path is what TreeViewFolders_AfterSelect passes to
                            // fileView.Setup.
                            node.Tag = folder;
                            node.Nodes.AddRange(CreateFolderNodes(folder, node));
                        }
                    }
                }
            }
            catch { }
            return list.ToArray();
        }

        public SelectFileDialog(GalriVia._c166_ kb, string[] p, int tileSize, bool recursive,bool new_dsg_standard, Rectangle pos, int spl_dist)
        {
            InitializeComponent();
            GalriVia.SharedResources.TranslateControls(this);
            library = kb;
            paths = p;
            TileSize = tileSize;
            ShowSubFolderFiles = recursive;
            NewDesignationStandard = new_dsg_standard;
            savedBounds = pos;
            savedSplitterDistance = spl_dist;
        }

        private void SelectDlg_Load(object sender, EventArgs e)
        {
            // OK stays disabled until fileView reports a selection through
            // SelectDlg_ItemSelectionChanged.
            ButtonOK.Enabled = false;
            try
            {
                fileView.Setup(library, paths, ShowSubFolderFiles);
                // TileSize must lie within the track bar's 48 to 256 range. Outside it, setting
                // Value throws and the catch skips the rest of Load, including building the tree.
                trackBarTileSize.Value = TileSize;
                TreeNode root = new TreeNode();
                root.Text = System.IO.Path.GetFileName(GalriVia.SharedResources
                    .TransProg("~MenuItemSampleCircuits").Trim('.'));
                root.ToolTipText = string.Join("; ", paths);
                // Tagging the root with the whole array lets selecting it show files from every
                // root path at once.
                root.Tag = paths;
                foreach(string folder in paths)
                    root.Nodes.AddRange(CreateFolderNodes(folder, root));
                treeViewFolders.Nodes.Add(root);
                treeViewFolders.ExpandAll();
                int maxw = Didactic.FindMaxVisibleNodeWidth(treeViewFolders.Nodes);
                // Saved bounds are used only if they are at least the 400 by 200 minimum.
                // Otherwise the width is the widest node plus 600 scaled by dpi, e.g. 180 + 600 ×
                // 1.5 = 1080.
                if(savedBounds.Width >= MinimumSize.Width && savedBounds.Height >= MinimumSize.Height)
                {
                    Location = savedBounds.Location;
                    Size = savedBounds.Size;
                }
                else
                {
                    Width = maxw + (int)Math.Round(600d * GalriVia.SharedResources.dpi_scale);
                }
                if (savedSplitterDistance > 10) splitContainer.SplitterDistance = savedSplitterDistance;
                else splitContainer.SplitterDistance = maxw;
            }
            catch { }
        }
        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Assigned before LoadFiles fires, so handlers can read Files.
                Files = fileView._fe23_;
                if (loadFilesHandler != null) loadFilesHandler(this, new EventArgs());
            }
            catch { }
        }

        private void SelectDlg_ItemDoubleClick(object sender, EventArgs e)
        {
            // Reuses the OK path so a double-click loads the item, then closes the dialog
            // explicitly.
            ButtonOpen_Click(ButtonOK, e);
            this.Close();
        }

        private void SelectDlg_ItemSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                var ar = fileView._fe23_;
                // The label shows the _fe23_ length over the _fe24_ length, e.g. 3 and 20 give "3
                // / 20". When the first is zero, only "20" is shown.
                ButtonOK.Enabled = ar.Length > 0;
                if (ar.Length > 0)
                    labelCount.Text = ar.Length.ToString() + " / " + fileView._fe24_.Length.ToString();
                else labelCount.Text = fileView._fe24_.Length.ToString();
            }
            catch
            {
                // On any failure the dialog falls back to a state where nothing can be opened.
                ButtonOK.Enabled = false;
                labelCount.Text = "";
            }
        }

        private void SelectDlg_Activated(object sender, EventArgs e)
        {

        }

        private void SelectDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs before the DlgClosing handlers; if it throws, the catch skips raising them.
                fileView._fe28_();
                if (dlgClosingHandler != null) dlgClosingHandler(this, new EventArgs());
            }
            catch { }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TrackBarTileSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Also fires when Load sets Value, pushing the same size to fileView.
                int d = trackBarTileSize.Value;
                fileView.TileSize = d;
            }
            catch { }
        }

        private void TreeViewFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if(e.Node != null)
                {
                    if(e.Node.Tag != null)
                    {
                        // A string Tag is a single folder, wrapped in a one-element array; a
                        // string[] Tag is the root's full path list. Nodes with any other Tag are
                        // ignored.
                        if (e.Node.Tag is string)
                            fileView.Setup(library, new string[] { (string)e.Node.Tag }, ShowSubFolderFiles);
                        if (e.Node.Tag is string[])
                            fileView.Setup(library, (string[])e.Node.Tag, ShowSubFolderFiles);
                    }
                }
            }
            catch { }
        }

        private void CheckBoxSubFolders_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-running the node selection reloads fileView with the new sub-folder setting.
                // When the constructor sets the box before the tree has nodes, both lookups give
                // null and nothing happens.
                TreeNode n = treeViewFolders.SelectedNode;
                if (n == null) n = treeViewFolders.TopNode;
                if (n != null) TreeViewFolders_AfterSelect(treeViewFolders, new TreeViewEventArgs(n));
            }
            catch { }
        }

        private void SplitContainer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // double click => open the panel with standard width
            int maxw = Didactic.FindMaxVisibleNodeWidth(treeViewFolders.Nodes);
            var r = splitContainer.Panel1.ClientRectangle;
            // Adds whatever width Panel1 keeps beyond the tree, so the tree itself ends up as wide
            // as its widest visible node.
            int dif = r.Width - treeViewFolders.Width;
            splitContainer.SplitterDistance = maxw + dif;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFileDialog));
            this.ButtonOK = new Button();
            this.trackBarTileSize = new TrackBar();
            this.labelCount = new Label();
            this.treeViewFolders = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.splitContainer = new SplitContainer();
            this.checkBoxSubFolders = new CheckBox();
            this.fileView = new _c58_();
            this.checkBoxNewDesignationStandard = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTileSize)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ButtonOK.DialogResult = DialogResult.OK;
            this.ButtonOK.Location = new Point(501, 627);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(85, 23);
            this.ButtonOK.TabIndex = 11;
            this.ButtonOK.Text = "~MenuItemOpen";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new EventHandler(this.ButtonOpen_Click);
            // 
            // trackBarTileSize
            // 
            this.trackBarTileSize.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.trackBarTileSize.AutoSize = false;
            this.trackBarTileSize.LargeChange = 32;
            this.trackBarTileSize.Location = new Point(12, 627);
            this.trackBarTileSize.Maximum = 256;
            this.trackBarTileSize.Minimum = 48;
            this.trackBarTileSize.Name = "trackBarTileSize";
            this.trackBarTileSize.Size = new Size(191, 23);
            this.trackBarTileSize.SmallChange = 16;
            this.trackBarTileSize.TabIndex = 13;
            this.trackBarTileSize.TickFrequency = 10;
            this.trackBarTileSize.TickStyle = TickStyle.None;
            this.trackBarTileSize.Value = 48;
            this.trackBarTileSize.ValueChanged += new EventHandler(this.TrackBarTileSize_ValueChanged);
            // 
            // labelCount
            // 
            this.labelCount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new Point(411, 632);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new Size(13, 13);
            this.labelCount.TabIndex = 16;
            this.labelCount.Text = "0";
            // 
            // treeViewFolders
            // 
            this.treeViewFolders.Dock = DockStyle.Fill;
            this.treeViewFolders.HideSelection = false;
            this.treeViewFolders.ImageIndex = 0;
            this.treeViewFolders.ImageList = this.imageList1;
            this.treeViewFolders.Location = new Point(0, 0);
            this.treeViewFolders.Name = "treeViewFolders";
            this.treeViewFolders.SelectedImageIndex = 1;
            this.treeViewFolders.ShowNodeToolTips = true;
            this.treeViewFolders.Size = new Size(191, 609);
            this.treeViewFolders.TabIndex = 17;
            this.treeViewFolders.AfterSelect += new TreeViewEventHandler(this.TreeViewFolders_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            // the image stream is missing from the resources: blank placeholders
            for (int i = this.imageList1.Images.Count; i < 3; i++) this.imageList1.Images.Add(new Bitmap(16, 16));
            this.imageList1.Images.SetKeyName(0, "TreeViewFolder1.bmp");
            this.imageList1.Images.SetKeyName(1, "TreeViewFolder2.bmp");
            this.imageList1.Images.SetKeyName(2, "TreeViewFrame.bmp");
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.splitContainer.Location = new Point(12, 12);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.treeViewFolders);
            this.splitContainer.Panel2.Controls.Add(this.checkBoxNewDesignationStandard);
            this.splitContainer.Panel2.Controls.Add(this.checkBoxSubFolders);
            this.splitContainer.Panel2.Controls.Add(this.fileView);
            this.splitContainer.Panel2MinSize = 50;
            this.splitContainer.Size = new Size(574, 609);
            this.splitContainer.SplitterDistance = 191;
            this.splitContainer.TabIndex = 18;
            this.splitContainer.MouseDoubleClick += new MouseEventHandler(this.SplitContainer_MouseDoubleClick);
            // 
            // checkBoxSubFolders
            // 
            this.checkBoxSubFolders.AutoSize = true;
            this.checkBoxSubFolders.Location = new Point(3, 3);
            this.checkBoxSubFolders.Name = "checkBoxSubFolders";
            this.checkBoxSubFolders.Size = new Size(160, 17);
            this.checkBoxSubFolders.TabIndex = 1;
            this.checkBoxSubFolders.Text = "~OptionShowSubFolderFiles";
            this.checkBoxSubFolders.UseVisualStyleBackColor = true;
            this.checkBoxSubFolders.CheckedChanged += new EventHandler(this.CheckBoxSubFolders_CheckedChanged);
            // 
            // fileView
            // 
            this.fileView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.fileView.Location = new Point(0, 49);
            this.fileView.Name = "fileView";
            this.fileView.Size = new Size(379, 560);
            this.fileView.TabIndex = 0;
            this.fileView.TileSize = 128;
            this.fileView.ItemDoubleClick += new EventHandler<EventArgs>(this.SelectDlg_ItemDoubleClick);
            this.fileView.ItemSelectionChanged += new EventHandler<EventArgs>(this.SelectDlg_ItemSelectionChanged);
            // 
            // checkBoxNewDesignationStandard
            // 
            this.checkBoxNewDesignationStandard.AutoSize = true;
            this.checkBoxNewDesignationStandard.Location = new Point(3, 26);
            this.checkBoxNewDesignationStandard.Name = "checkBoxNewDesignationStandard";
            this.checkBoxNewDesignationStandard.Size = new Size(185, 17);
            this.checkBoxNewDesignationStandard.TabIndex = 2;
            this.checkBoxNewDesignationStandard.Text = "~OptionNewDesignationStandard";
            this.checkBoxNewDesignationStandard.UseVisualStyleBackColor = true;
            // 
            // SelectFileDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(598, 662);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.trackBarTileSize);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 200);
            this.Name = "SelectFileDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "~TitleSelectFile";
            this.Activated += new EventHandler(this.SelectDlg_Activated);
            this.FormClosing += new FormClosingEventHandler(this.SelectDlg_FormClosing);
            this.Load += new EventHandler(this.SelectDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTileSize)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
