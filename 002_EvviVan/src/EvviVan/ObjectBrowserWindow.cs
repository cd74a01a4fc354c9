/*
 * Shows each open project as a tab holding a ClassTreeViewEx, where the root node's Tag is the
 * FTProject, and treats the project of the selected tab as the current one. The search panel edits
 * the shared object_types flag mask, the search text and the match options, and each change
 * rebuilds the current tab through PopulateTreeView. Context menus are switched on node selection
 * or click, depending on the node's Tag type, and their actions resolve the object's circuit and
 * pass it to evviVanForm. An owner-drawn tooltip shows a bitmap preview of the hovered or selected
 * node. _ignore_events keeps programmatic checkbox and text changes from triggering rebuilds.
 */
using GalriVia;
using EvviVan.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan {  
  public class ObjectBrowserWindow : Form {
    /// <summary>
    /// Flag values are powers of two so they combine with |; for example, MatchCase plus RegEx
    /// gives 5.
    /// </summary>
    public enum SearchOptions {
      None = 0,
      MatchCase = 1,
      WholeWord = 2,
      RegEx = 4
    }

    /// <summary>
    /// Mask applied at start and restored by Reset; it matches the four checkboxes the designer
    /// checks (main, sub and secondary components, terminal strips).
    /// </summary>
    private const GalriVia.ObjectTypes default_object_types = GalriVia.ObjectTypes.MainComponents
                                                         | GalriVia.ObjectTypes.SubComponents
                                                         | GalriVia.ObjectTypes.TerminalStrips
                                                         | GalriVia.ObjectTypes.SecondarySymbols;

    /// <summary>
    /// Owning main form; it receives the current project and performs every menu action.
    /// </summary>
    private _c86_ evviVanForm;
    
    private TreeNode  drag_node = null;   
    /// <summary>
    /// True while code sets the checkboxes or the search text itself, so their handlers skip the
    /// rebuild; the object-type handlers still update object_types before checking it.
    /// </summary>
    private bool _ignore_events = false;

    /// <summary>
    /// Container for the context menus and image lists created in InitializeComponent; Dispose
    /// releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Holds one page per project; each page's Tag is that page's ClassTreeViewEx.
    /// </summary>
    private TabControlEx tabControl1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripProjectNode;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemProperties;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem menuItemToggleWindowAlwaysOnTop;
    /// <summary>
    /// Tree node images; PopulateTreeView replaces this field with a scaled copy when the dpi scale
    /// is above 1.
    /// </summary>
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripTab;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    private System.Windows.Forms.ImageList imageList2;
    private System.Windows.Forms.TextBox textBoxSearch;
    private System.Windows.Forms.Panel panelSearch;
    private System.Windows.Forms.Button buttonReset;
    private System.Windows.Forms.CheckBox cSearchOptionIsConnectors;
    private System.Windows.Forms.CheckBox cSearchOptionIsCrossReferences;
    private System.Windows.Forms.CheckBox cSearchOptionIsInterruptions;
    private System.Windows.Forms.CheckBox cSearchOptionIsTerminals;
    private System.Windows.Forms.CheckBox cSearchOptionIsTerminalStrips;
    private System.Windows.Forms.CheckBox cSearchOptionIsSubComponents;
    private System.Windows.Forms.CheckBox cSearchOptionIsMainComponents;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox cSearchOptionIsLines;
    private System.Windows.Forms.CheckBox cSearchMatchCase;
    private System.Windows.Forms.CheckBox cSearchIsMatchWholeWord;
    private System.Windows.Forms.CheckBox cSearchIsRegularExpression;
    private System.Windows.Forms.ToolStripMenuItem menuItemOpenProjectFile;
    private System.Windows.Forms.ToolStripMenuItem MenuItemCircuitProps;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem menuItemToggleWindowAlwaysOnTop2;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripProperties;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem menuItemCloseProjectWindows;
    private System.Windows.Forms.CheckBox cSearchOptionIsCables;
    private System.Windows.Forms.CheckBox cSearchIsDisabledButController;
    private System.Windows.Forms.CheckBox cSearchOptionIsTubes;
    private System.Windows.Forms.CheckBox cSearchOptionIsWires;

    /// <summary>
    /// Reads the tree view from the selected page's Tag. Returns null when no tab is selected or
    /// the Tag is missing, and a failed cast is caught and also gives null. Properties such as
    /// _f1884_ dereference the result directly, so they need a selected tab.
    /// </summary>
    private ClassTreeViewEx CurrentTreeView {
      get {
        try {
          if ((tabControl1.SelectedTab != null) && (tabControl1.SelectedTab.Tag != null)) return (ClassTreeViewEx)tabControl1.SelectedTab.Tag;
        }
        catch {
        }
        return null;
      }
    }

    /// <summary>
    /// One tooltip shared by all tabs; its Tag holds the NodeType of the previewed node, and
    /// Tooltip_Draw reads it.
    /// </summary>
    private ToolTip tooltip = new ToolTip();

    /// <summary>
    /// Filter mask passed to ClassTreeViewEx.PopulateTreeView; it is shared by all tabs.
    /// </summary>
    private GalriVia.ObjectTypes object_types = default_object_types;

    /// <summary>
    /// The field initializer has already set tt_image_size to 128 before this body runs. At a dpi
    /// scale of 1.5, a tab height of 22 is below 33, so it becomes 33 while the width is kept, and
    /// the tooltip grows to 192 pixels.
    /// </summary>
    public ObjectBrowserWindow(_c86_ evvivan_form) {
      InitializeComponent();
      SharedResources.TranslateControls(this);
      evviVanForm = evvivan_form;

			if (SharedResources.dpi_scale > 1.05)
				if (this.tabControl1.ItemSize.Height < SharedResources.dpi_scale * 22)
					this.tabControl1.ItemSize = new GalriVia._s19_(this.tabControl1.ItemSize.Width, this.tabControl1.ItemSize.Height * SharedResources.dpi_scale).ToInt();

			if (SharedResources.dpi_scale > 1.05)
				tt_image_size = (int)(tt_image_size * SharedResources.dpi_scale);

			// OwnerDraw routes painting to Tooltip_Draw, and the zero delays make the tooltip
			// appear and move without waiting.
			tooltip.OwnerDraw = true;
			tooltip.AutoPopDelay = 0;
			tooltip.AutomaticDelay = 0;
			tooltip.ReshowDelay = 0;
			tooltip.Draw += Tooltip_Draw;
			tooltip.Popup += Tooltip_Popup;
		}

		// Draw tooltip
		private void Tooltip_Draw(object sender, DrawToolTipEventArgs e) {
			// Looks up the node ID as an object together with the circuit that holds it, and draws
			// a component at the bounds minus 3 so it fits inside the 1-pixel offset and the
			// border. If no object-and-circuit pair is found, the ID is tried as a circuit. When
			// no bitmap results, for example for a non-component object, or when anything throws,
			// the area is cleared to the Control colour. White is made transparent, and the bitmap
			// is disposed once drawn.
			e.DrawBackground();
			Graphics g = e.Graphics;
			try {
				new GalriVia.FTDebug(null);
				if ((tooltip.Tag != null) && (tooltip.Tag is ClassTreeViewEx.NodeType)) {
					// Draw tooltip image!
					Bitmap bmp = null;
					ClassTreeViewEx.NodeType nodebase = (ClassTreeViewEx.NodeType)tooltip.Tag;
					GalriVia.FTProject project = _f1883_;
					if (project != null) {
						double angle = -1;
						GalriVia.FTObject obj = project._f21f3_(nodebase.ID, out GalriVia.FTCircuit cir);
						if (obj != null && cir != null) {
							if (obj is GalriVia.FTComponent) bmp = ((GalriVia.FTComponent)obj).GetBitmap(g, e.Bounds.Size.Width - 3, e.Bounds.Size.Height - 3, angle);
						} else {
							GalriVia.FTCircuit ch_cir = project._f32c0_(nodebase.ID);
							if (ch_cir != null) bmp = ch_cir.GetBitmap(g, e.Bounds.Size.Width - 3, e.Bounds.Size.Height - 3, angle);
						}
					}

					if (bmp == null) {
						g.Clear(Color.FromKnownColor(KnownColor.Control));
					} else {
						bmp.MakeTransparent(Color.White);
						g.DrawImage(bmp, 1, 1);
						bmp.Dispose();
					}
				}
			} catch (Exception) {
				g.Clear(Color.FromKnownColor(KnownColor.Control));
			}
			e.DrawBorder();
		}

		// Resize tooltip
		private void Tooltip_Popup(object sender, PopupEventArgs e) {
			// Forces a square of tt_image_size; the text given to Show is never painted, because
			// Tooltip_Draw draws only the image and the border.
			try {
				e.ToolTipSize = new Size(tt_image_size, tt_image_size);
			}
			catch { }
		}

		/// <summary>
		/// Side of the square tooltip in pixels; the constructor scales it, and ShowNodeTooltip
		/// uses it to place the tooltip above the node.
		/// </summary>
		int tt_image_size = 128;

		// Mouse is hovering over a node
		private void TreeView_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e) {
			// Hover works on whichever tree raised the event, so every tab's tree uses this one
			// handler.
			try {
				TreeView treeView = (TreeView)sender;
				ShowNodeTooltip(e.Node, treeView);
			}
			catch { 
			
			}
		}

		// We should show tooltip for the given node
		private void ShowNodeTooltip(TreeNode node, TreeView treeView) {
			// Previews only nodes tagged with a NodeType that has a positive ID and is not a
			// connector, line, terminal strip or terminal group; any other node clears the Tag and
			// hides the tooltip. Position relative to the tree: x = left + min(32, width) + 8, y =
			// bottom − 16 − size. At scale 1, a node at X=20, Y=100, W=80, H=16 gives x = 60 and y
			// = −28, which puts the tooltip above the row. The Tag is set before the final Show so
			// Draw can find the node.
			try {
				if ((treeView != null) && (node != null)) {
					if (node.Tag is ClassTreeViewEx.NodeType) {
						ClassTreeViewEx.NodeType nodebase = (ClassTreeViewEx.NodeType)node.Tag;
						if ((nodebase.ID > 0) && (nodebase.obj_type != GalriVia.FTObject.ObjectType.Connector) && (nodebase.obj_type != GalriVia.FTObject.ObjectType.Line)
						  && (nodebase.obj_type != GalriVia.FTObject.ObjectType.TerminalStrip) && (nodebase.obj_type != GalriVia.FTObject.ObjectType.TerminalGroup)) {
							int tt_x = 32; // size of image before the node text
							if (SharedResources.dpi_scale > 1.05)
								tt_x = (int)(tt_x * SharedResources.dpi_scale);
							int tt_y_delta = 8;
							if (SharedResources.dpi_scale > 1.05)
								tt_y_delta = (int)(tt_y_delta * SharedResources.dpi_scale);
							int tt_y_shift = 16;
							if (SharedResources.dpi_scale > 1.05)
								tt_y_shift = (int)(tt_y_shift * SharedResources.dpi_scale);
							Point loc = new Point(node.Bounds.X + Math.Min(tt_x, node.Bounds.Width) + tt_y_delta, node.Bounds.Y + node.Bounds.Height - tt_y_shift - tt_image_size);
							treeView.PointToScreen(loc);
							if (tooltip.Tag == null) tooltip.Show(Application.ExecutablePath, treeView, loc);
							tooltip.Tag = node.Tag;
							tooltip.Show(Application.ExecutablePath, treeView, loc);
							return;
						}
					}
				}
				tooltip.Tag = null;
				tooltip.Hide(treeView);
			}
			catch { }
		}

		// Mouse left the treeView
		private void TreeView_MouseLeave(object sender, EventArgs e) {
			// Clearing the Tag as well makes a later redraw paint nothing stale.
			try {
				TreeView treeView = (TreeView)sender;
				tooltip.Tag = null;
				tooltip.Hide(treeView);
			}
			catch { }
		}

	
	/// <summary>
	/// The getter returns the FTProject in the root node Tag of the current tab's tree, or null.
	/// The setter selects the tab whose root holds the given project; null or an unknown project
	/// leaves the selection alone. Selecting a tab fires SelectedIndexChanged, which passes the
	/// project to evviVanForm.
	/// </summary>
	public FTProject _f1883_ {
			get {
				TreeView tv = this.CurrentTreeView;
				if ((tv != null) && (tv.Nodes != null) && (tv.Nodes.Count > 0) && (tv.Nodes[0].Tag is FTProject))
					return (FTProject)tv.Nodes[0].Tag;
				return null;
			}
			set {
				System.Windows.Forms.TabPage tp = TabPageFromProject(value);
				if (tp != null) tabControl1.SelectedTab = tp;
			}
		}

		/// <summary>
		/// Forwards to the current tree view; this needs a selected tab with a tree, otherwise it
		/// throws.
		/// </summary>
		public GalriVia.FTTreeNode _f1884_ { 
			get { 
				return CurrentTreeView.CurrentFTTreeNode; 
			} 
		}

		public FTCircuit _f1885_ { 
			get { 
				return CurrentTreeView.CurrentCircuit; 
			} 
			// Lets the current tree rebuild its position from the given circuit.
			set {
				CurrentTreeView.UpdateFromCircuit(value);
			}
		}

		public long _f1886_ { 
			get { 
				return CurrentTreeView.CurrentCircuitTreeID; 
			} 
			// Same as the circuit setter, but locates the circuit by its tree ID.
			set { 
				CurrentTreeView.UpdateFromCircuitID(value); 
			} 
		}

		/// <summary>
		/// Acts only when the project's tree has exactly one root node, and returns
		/// UpdateFromProjectRoot's result; it returns false when there is no tab or when anything
		/// throws.
		/// </summary>
		public bool _f1887_(FTProject prj) {
			try {
				TabPage tp = TabPageFromProject(prj);
				if ((tp != null) && (tp.Tag != null) && (tp.Tag is ClassTreeViewEx)) {
					ClassTreeViewEx tv = (ClassTreeViewEx)tp.Tag;
					if ((tv != null) && (tv.Nodes != null) && (tv.Nodes.Count == 1)) {
						TreeNode tnn = tv.Nodes[0];
						return tv.UpdateFromProjectRoot(tnn);
					}
				}
			}
			catch {
			}
			return false;
		}

    /// <summary>
    /// Linear scan over the tabs; the Tag comparison is by reference, because both sides are typed
    /// object. Returns null for a null project, for no match, or on an exception.
    /// </summary>
    private TabPage TabPageFromProject(FTProject prj) {
			try {
				if (prj == null) return null;
				foreach (TabPage p in this.tabControl1.TabPages) {
					if (p.Tag is ClassTreeViewEx) {
						ClassTreeViewEx tv = (ClassTreeViewEx)p.Tag;
						if ((tv.Nodes != null) && (tv.Nodes.Count > 0) && (tv.Nodes[0].Tag is FTProject) && (tv.Nodes[0].Tag==prj)) return p;
					}
				}
			}
			catch {
			}
			return null;
    }

    /// <summary>
    /// The later state wins only through the paused rule: pages with states None, running, paused,
    /// running give −1, 0, 1, 1. Running never overrides 1, because it is applied only while icon
    /// is still −1.
    /// </summary>
    public void _f1889_(FTProject project)
    {
      try
      {
        TabPage tp =
          this.TabPageFromProject(project);
        if ((tp != null)) {
          int icon = -1;
          // A paused page of the project gives image 1, a running one image 0, and a project
          // whose pages are all stopped no icon (-1). The index is set only when it changes, which
          // avoids needless tab repaints.
          foreach (FTCircuit c in project._f32be_())
            if (c._f203a_ == FTCircuit._f2039_._e57_) icon = 1; else if (c._f203a_ != FTCircuit._f2039_.None && icon < 0) icon = 0;
          if (icon != tp.ImageIndex) tp.ImageIndex = icon;
        }
      }
      catch {
      }
    }

    /// <summary>
    /// Built fresh from the three checkboxes at each rebuild, not stored; Match case plus Whole
    /// word gives 3.
    /// </summary>
    private SearchOptions CurrentSearchOptions {
      get {
				SearchOptions so = ObjectBrowserWindow.SearchOptions.None;
				if (cSearchMatchCase.Checked) so |= ObjectBrowserWindow.SearchOptions.MatchCase;
				if (cSearchIsMatchWholeWord.Checked) so |= ObjectBrowserWindow.SearchOptions.WholeWord;
				if (cSearchIsRegularExpression.Checked) so |= ObjectBrowserWindow.SearchOptions.RegEx;
        return so;
      }
    }

    /// <summary>
    /// After the tab is created or refreshed, the selected tab is this project's, since a newly
    /// created page gets selected, so the main form receives it as current.
    /// </summary>
    public void _f188b_(FTProject project) { 
      PopulateTreeView(project, textBoxSearch.Text, CurrentSearchOptions, true);
      evviVanForm._f10c0_ = _f1883_;
    }
    /// <summary>
    /// Refreshes only; add_new false returns before any page is created for an unknown project.
    /// </summary>
    public void _f13ec_(FTProject project) { PopulateTreeView(project, textBoxSearch.Text, CurrentSearchOptions,false);  }
    
		public void PopulateTreeView(FTProject project, bool add_new) { PopulateTreeView(project, textBoxSearch.Text, CurrentSearchOptions, add_new); }

    /// <summary>
    /// Finds or builds the project's page, fills its tree, then decides how the window is shown. A
    /// new page has its tree stored in Tag and its events wired, but it is added to the tab control
    /// only after filling, so it appears already populated. Project and _f32a9_ must be non-null.
    /// Exceptions are swallowed, and the tabs are left as they were at the point of failure.
    /// </summary>
    private void PopulateTreeView(FTProject project, string filter, SearchOptions search_options, bool add_new)
    {
      if ((project == null) || (project._f32a9_ == null)) return;

      try {
        TabPage tp = this.TabPageFromProject(project);
        TabPage tp_new_created = null;
        ClassTreeViewEx tree_view;  
        if(tp== null)
        {
          if (!add_new) return; // Should not add pages...
          // Create new page
          tp_new_created = new TabPage();
          tree_view = new ClassTreeViewEx();
          tp_new_created.Tag = tree_view;
          tree_view.AllowDrop = false;
          tree_view.Dock = DockStyle.Fill;
          tree_view.HideSelection = false;
          tree_view.Location = new Point(3, 3);
          tree_view.ShowNodeToolTips = true;
          tree_view.Size = new Size(278, 234);
          tree_view.TabIndex = 0;
          tree_view.AfterSelect += this.treeViewObjects_AfterSelect;
          tree_view.NodeMouseDoubleClick += this.treeView1_NodeMouseDoubleClick;
          tree_view.MouseClick += this.treeView1_MouseClick;

					tree_view.NodeMouseHover += TreeView_NodeMouseHover;
					tree_view.MouseLeave += TreeView_MouseLeave;

          tp_new_created.Controls.Add(tree_view);

          tp = tp_new_created;

          // The threshold here is 1, not 1.05 as elsewhere. At scale 1.5, images become 24 pixels.
          // Because the size comes from 16 and not from the current list, later tabs resample the
          // already scaled images to the same 24 pixels, so they do not grow.
          if (SharedResources.dpi_scale > 1) {
            tree_view.ItemHeight = (int)(tree_view.ItemHeight * SharedResources.dpi_scale);
            // Update font of treeview
            tree_view.Font = (Font)(this.evviVanForm.menuStrip1.Font.Clone());
            ImageList il = new ImageList();
            // Scale the images to the dpi factor
            int new_image_size = (int)(16 * SharedResources.dpi_scale);
            foreach (Bitmap bm in imageList1.Images) {
              Bitmap new_img = new Bitmap(bm, new_image_size, new_image_size);
              il.Images.Add(new_img);
            }
            il.ImageSize = new Size(new_image_size,new_image_size);
            this.imageList1 = il;
          }
          // Each new tree receives whatever imageList1 currently holds, scaled or original.
          tree_view.SetImageList(this.imageList1);
         
        }
        else
        {
          tree_view = (ClassTreeViewEx)tp.Tag;  // Previously created
        }

        // True means the tree has a usable project root; false leads to the empty-root branch
        // below.
        if (tree_view.PopulateTreeView(project, object_types, filter, search_options))
        {
          // Root Project is OK
          if ((tree_view.Nodes != null) && (tree_view.Nodes.Count > 0))
          {
            // The tab title comes from the root node's text, and the tooltip shows the project's
            // file name.
            this.tabControl1.UpdateTab(tp,tree_view.Nodes[0].Text, true);
            tp.ToolTipText = project.file_name;
          }
          // Shows the window in the place recorded in _f11e2_: docked into _f7f1_ or _f172e_ when
          // that tab is not visible, otherwise floating.
          if (evviVanForm._f11e2_._f1183_) {
            if (!evviVanForm.ObjectBrowserTab1.Visible) {
              evviVanForm.DockDiagram(this, evviVanForm._f7f1_);
            }
          }
          else if (evviVanForm._f11e2_._f1184_) {
            if (!evviVanForm.ObjectBrowserTab2.Visible) {
              evviVanForm.DockDiagram(this, evviVanForm._f172e_);
            }
          }
          else {
            // The floating window is re-shown and placed only when it is not TopMost or its
            // position or size differs from the saved ones; the saved location passes through
            // _f30d5_ before being applied.
            if ((!this.TopMost)||((!this.Location.Equals(evviVanForm._f11e2_._f1185_))||(!this.Size.Equals(evviVanForm._f11e2_._f1186_)))) {
              this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
              _c86_.SetWindowOwner(this);
              this.Show();
              this.Location = GalriVia._c1ab_._f30d5_(evviVanForm._f11e2_._f1185_);
              this.Size = evviVanForm._f11e2_._f1186_;
            }
          }
        }
        else
        {
          // Empty root page
          if (this.Parent is Panel)
          {
            // Undocks from the parent panel and sets the flag for that panel, so the next
            // successful fill docks the window back into the same panel; a floating window is just
            // hidden.
            Panel p = (Panel)this.Parent;
            evviVanForm._f1350_(this, (Panel)this.Parent);
            evviVanForm.RecalculateDockLayout();
            if (p == evviVanForm._f7f1_) evviVanForm._f11e2_._f1183_ = true;
            if (p == evviVanForm._f172e_) evviVanForm._f11e2_._f1184_ = true;
          }
          else this.Hide();
        }


        // The new page is added and selected even when the tree came back empty; selecting it
        // fires SelectedIndexChanged.
        if (tp_new_created != null)
        {
          this.tabControl1.TabPages.Add(tp_new_created);
          this.tabControl1.SelectedTab = tp_new_created;
        }

      }
      catch { }
    }
  
  
    /// <summary>
    /// No effect when the project has no tab.
    /// </summary>
    public void _f1421_(FTProject project)
    {
      TabPage tp = TabPageFromProject(project);
      if (tp != null) this.tabControl1.TabPages.Remove(tp);
    }

    /// <summary>
    /// For the node whose text equals FTConst._ObjectsToBePlaced, asks _f806_ for a project and, if
    /// none is returned, creates one from the current tab's file name. Otherwise a selected circuit
    /// is opened, and any other node opens the property dialog of its object.
    /// </summary>
    private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      try
      {
        GalriVia.FTTreeNode ftnode = this._f1884_;
        if ((ftnode != null) && (ftnode.text == FTConst._ObjectsToBePlaced))
        {
          GalriVia.FTProject prj = this.evviVanForm._f806_._f72d_(ftnode);
          if (prj == null)
          {
            // Create a new project based on the current filename
            string filename = ((FTProject)((ClassTreeViewEx)tabControl1.SelectedTab.Tag).Nodes[0].Tag).file_name;
            prj = evviVanForm._f806_._f71c_(ftnode, filename, true);
          }
        }
        else if (this._f1885_ != null)
        {
          this.menuItemOpenProjectFile_Click(sender, e);
        }
        else
        {
          this.UpdateProps(sender, e);
        }
      }
      catch { }
    }

    /// <summary>
    /// A user close is cancelled and turned into ToggleObjectBrowser, so the form instance
    /// survives; other close reasons go ahead.
    /// </summary>
    private void ObjectBrowserWindow_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.UserClosing)
      {
        e.Cancel = true;
        evviVanForm.ToggleObjectBrowser();
      }
    }

    /// <summary>
    /// Selects the node under the cursor first, so the menu and the current object refer to the
    /// clicked node, falling back to the existing selection. An FTCircuit tag or a current circuit
    /// gets the properties menu, a NodeType gets the project node menu, and anything else gets the
    /// properties menu. AfterSelect uses the same mapping, so keep the two in step.
    /// </summary>
    private void treeView1_MouseClick(object sender, MouseEventArgs e)
    {
			try {
				ClassTreeViewEx tree_view = CurrentTreeView;
				// First Select node based on the current location
				TreeNode tnn = tree_view.GetNodeAt(e.Location);
				if (tnn != null) tree_view.SelectedNode = tnn;
				else tnn = tree_view.SelectedNode;
				if (((tnn != null) && (tnn.Tag != null) && (tnn.Tag is FTCircuit)) || (this._f1885_ != null)) tree_view.ContextMenuStrip = contextMenuStripProperties;
				else if ((tnn != null) && (tnn.Tag != null) && (tnn.Tag is ClassTreeViewEx.NodeType)) tree_view.ContextMenuStrip = contextMenuStripProjectNode;
				else tree_view.ContextMenuStrip = contextMenuStripProperties;
			}
			catch {
				// Should not happen... - but remove the context menu anyway...
				CurrentTreeView.ContextMenuStrip = null; 
			}
    }

    /// <summary>
    /// Resolves the circuit that holds the object from its ID and opens the dialog that matches its
    /// type: component, connector or line. Other types do nothing.
    /// </summary>
    private void UpdateProps(object sender, EventArgs e)
    {
      try
      {
        FTObject O = this.CurrentTreeView.CurrentFTObject;
        if (O != null)
        {
          // the property dialogs open on the object in the page that holds it
          FTCircuit circ;
          this._f1883_._f21f3_(O.ID, out circ);
          if (O is FTComponent) this.evviVanForm._f4ed_(circ, (FTComponent)O);
          if (O is FTConnector) this.evviVanForm._f4ee_(circ, (FTConnector)O);
          if (O is FTLine) this.evviVanForm._f552_(circ, (FTLine)O);
        }
      }
      catch { }
    }
    
    /// <summary>
    /// Acts only when the object's circuit is found, and selects the object in that circuit's
    /// window.
    /// </summary>
    private void MenuItemOpenTargetPage_Click(object sender, EventArgs e)
    {
      try
      {
        FTObject O = this.CurrentTreeView.CurrentFTObject;
        FTProject prj = this._f1883_;
        if ((O != null)&&(prj!=null))
        {
          FTCircuit ch_cir;
          prj._f21f3_(O.ID, out ch_cir);
          if (ch_cir != null)
          {
            // Target object is now in ch_cir
            if (O is FTComponent) this.evviVanForm.TargetCircuitWindowSelectComponent(ch_cir, (FTComponent)O);
            if (O is FTConnector) this.evviVanForm.TargetCircuitWindowSelectConnector(ch_cir, (FTConnector)O);
            if (O is FTLine) this.evviVanForm.TargetCircuitWindowSelectLine(ch_cir, (FTLine)O);
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// The always-on-top item and its separator are shown only while the window floats (no Parent),
    /// and the checkmark mirrors TopMost.
    /// </summary>
    private void UpdateContextMenuStripObjectTree(ToolStripMenuItem alwaystop, ToolStripSeparator sep) {
      if (this.Parent == null) {
        alwaystop.Visible=true;
        sep.Visible = true;
        alwaystop.Checked = this.TopMost;
      }
      else {
        alwaystop.Visible=false;
        sep.Visible = false;
      }
    }

    private void treeViewObjects_DragEnter(object sender, System.EventArgs e) {
    
    }
    
    private void treeViewObjects_DragDrop(object sender, System.EventArgs e) {
    
    }

    /// <summary>
    /// Open-target is disabled for terminal strips or when the circuit's _f2020_ is set, and Cut
    /// and Copy are enabled only for components. With no current object or project, the items keep
    /// their previous states.
    /// </summary>
    private void contextMenuStripObjects_Opening(object sender, CancelEventArgs e) {
      SharedResources.TranslateControls(this.contextMenuStripProjectNode.Items);
      UpdateContextMenuStripObjectTree(menuItemToggleWindowAlwaysOnTop, toolStripSeparator2);
      try {
        FTObject O = this.CurrentTreeView.CurrentFTObject;
        FTProject prj = this._f1883_;
        if ((O != null) && (prj != null)) {
          FTCircuit ch_cir;
          prj._f21f3_(O.ID, out ch_cir);
          if ((O._f26c6_ == FTObject.ObjectType.TerminalStrip)||(ch_cir._f2020_))
            openToolStripMenuItem.Enabled = false;
          else openToolStripMenuItem.Enabled = true;
          if (O is FTComponent) {
            toolStripMenuItemCut.Enabled = true;
            toolStripMenuItemCopy.Enabled = true;
          } else {
            toolStripMenuItemCut.Enabled = false;
            toolStripMenuItemCopy.Enabled = false;
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Also previews the newly selected node, so selecting by keyboard shows the tooltip too.
    /// </summary>
    private void treeViewObjects_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {

      try {
				ClassTreeViewEx currTreeVew = CurrentTreeView;
				if (currTreeVew != null) {
					TreeNode tnn = e.Node;
					if (((tnn != null) && (tnn.Tag != null) && (tnn.Tag is FTCircuit)) || (this._f1885_ != null)) currTreeVew.ContextMenuStrip = contextMenuStripProperties;
					else if ((tnn != null) && (tnn.Tag != null) && (tnn.Tag is ClassTreeViewEx.NodeType)) currTreeVew.ContextMenuStrip = contextMenuStripProjectNode;
					else currTreeVew.ContextMenuStrip = contextMenuStripProperties;

					ShowNodeTooltip(e.Node, (TreeView)sender);
				}
      } catch {
				CurrentTreeView.ContextMenuStrip = null; // Should not happen... - but remove the context menu anyway...
			}
    }

    /// <summary>
    /// Shared by both always-on-top items; it flips the clicked item, and the other item's check is
    /// synced when its menu opens.
    /// </summary>
    private void menuItemToggleWindowAlwaysOnTop_Click(object sender, EventArgs e) {
      try {
        if (sender is ToolStripMenuItem) {
          ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
          tsmi.Checked = !tsmi.Checked;
          this.TopMost = tsmi.Checked;
        }

      } catch { }
    }

    /// <summary>
    /// Passes null when no tab is left.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
      evviVanForm._f10c0_ = this._f1883_;
    }

    private void contextMenuStripTab_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
      SharedResources.TranslateControls(this.contextMenuStripTab.Items);
    }

    /// <summary>
    /// Closing goes through the main form, which receives the current project.
    /// </summary>
    private void toolStripMenuItem2_Click(object sender, System.EventArgs e) {
      evviVanForm._f1421_(this._f1883_);
    }

    /// <summary>
    /// Opens the properties for the current project together with its _f32a9_.
    /// </summary>
    private void toolStripMenuItem1_Click(object sender, System.EventArgs e) {
      try {
        if (this._f1883_ != null) evviVanForm._f1433_(this._f1883_, this._f1883_._f32a9_);
      } catch (Exception) {

      }
    }

    private void tabControl1_TabCloseClicked(object sender, TabControlEx.TabCloseClickedEventArgs e) {
      // _f1421_ uses _f1883_, so only the close button of the selected tab acts. Clicks
      // on other tabs are ignored.
      if (e.Index == tabControl1.SelectedIndex) evviVanForm._f1421_(this._f1883_);
    }

    /// <summary>
    /// Every object-type handler works the same way: it writes its bit first, even while
    /// _ignore_events is set, so programmatic changes keep object_types in step, and then it
    /// rebuilds the current tab. With no tab, _f1883_ is null and PopulateTreeView returns at once.
    /// </summary>
    private void cSearchOptionIsMainComponents_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsMainComponents.Checked) object_types |= GalriVia.ObjectTypes.MainComponents; else object_types &= ~GalriVia.ObjectTypes.MainComponents;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchOptionIsSubComponents_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsSubComponents.Checked) object_types |= GalriVia.ObjectTypes.SubComponents; else object_types &= ~GalriVia.ObjectTypes.SubComponents;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchOptionIsTerminalStrips_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsTerminalStrips.Checked) object_types |= GalriVia.ObjectTypes.TerminalStrips; else object_types &= ~GalriVia.ObjectTypes.TerminalStrips;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchOptionIsTerminals_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsTerminals.Checked) object_types |= GalriVia.ObjectTypes.Terminals; else object_types &= ~GalriVia.ObjectTypes.Terminals;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchOptionIsCables_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsCables.Checked) object_types |= GalriVia.ObjectTypes.Cables; else object_types &= ~GalriVia.ObjectTypes.Cables;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchOptionIsInterruptions_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsInterruptions.Checked) object_types |= GalriVia.ObjectTypes.Interruptions; else object_types &= ~GalriVia.ObjectTypes.Interruptions;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchOptionIsCrossReferences_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsCrossReferences.Checked) object_types |= GalriVia.ObjectTypes.CrossReferences; else object_types &= ~GalriVia.ObjectTypes.CrossReferences;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchOptionIsConnectors_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsConnectors.Checked) object_types |= GalriVia.ObjectTypes.Connectors; else object_types &= ~GalriVia.ObjectTypes.Connectors;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    /// <summary>
    /// UpdateSearchOptionsFromObjectTypes sets and clears _ignore_events itself, so the flag is set
    /// again around clearing the options and the text. Without it, the text change and each
    /// checkbox change would each rebuild the tree; instead there is exactly one rebuild at the
    /// end.
    /// </summary>
    private void buttonReset_Click(object sender, System.EventArgs e)
    {
      object_types = default_object_types;
      UpdateSearchOptionsFromObjectTypes();
      _ignore_events = true;
      cSearchMatchCase.Checked = cSearchIsMatchWholeWord.Checked = cSearchIsRegularExpression.Checked = false;
      textBoxSearch.Text = "";
      _ignore_events = false;
      this.PopulateTreeView(this._f1883_, true);
    }

    /// <summary>
    /// Sets all twelve object-type checkboxes from the mask; cSearchIsDisabledButController stands
    /// for SecondarySymbols. Each handler still runs and writes back the bit it was set from, so
    /// the mask is unchanged.
    /// </summary>
    private void UpdateSearchOptionsFromObjectTypes()
    {
      _ignore_events = true;
      cSearchOptionIsMainComponents.Checked = (object_types & GalriVia.ObjectTypes.MainComponents) == GalriVia.ObjectTypes.MainComponents;
      cSearchOptionIsSubComponents.Checked = (object_types & GalriVia.ObjectTypes.SubComponents) == GalriVia.ObjectTypes.SubComponents;
      cSearchIsDisabledButController.Checked = (object_types & GalriVia.ObjectTypes.SecondarySymbols) == GalriVia.ObjectTypes.SecondarySymbols;
      cSearchOptionIsTerminalStrips.Checked = (object_types & GalriVia.ObjectTypes.TerminalStrips) == GalriVia.ObjectTypes.TerminalStrips;
      cSearchOptionIsTerminals.Checked = (object_types & GalriVia.ObjectTypes.Terminals) == GalriVia.ObjectTypes.Terminals;
      cSearchOptionIsCables.Checked = (object_types & GalriVia.ObjectTypes.Cables) == GalriVia.ObjectTypes.Cables;
      cSearchOptionIsInterruptions.Checked = (object_types & GalriVia.ObjectTypes.Interruptions) == GalriVia.ObjectTypes.Interruptions;
      cSearchOptionIsCrossReferences.Checked = (object_types & GalriVia.ObjectTypes.CrossReferences) == GalriVia.ObjectTypes.CrossReferences;
      cSearchOptionIsConnectors.Checked = (object_types & GalriVia.ObjectTypes.Connectors) == GalriVia.ObjectTypes.Connectors;
      cSearchOptionIsLines.Checked = (object_types & GalriVia.ObjectTypes.Lines) == GalriVia.ObjectTypes.Lines;
      cSearchOptionIsTubes.Checked = (object_types & GalriVia.ObjectTypes.Tubes) == GalriVia.ObjectTypes.Tubes;
      cSearchOptionIsWires.Checked = (object_types & GalriVia.ObjectTypes.Wires) == GalriVia.ObjectTypes.Wires;
      _ignore_events = false;
    }

    private void cSearchOptionIsLines_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsLines.Checked) object_types |= GalriVia.ObjectTypes.Lines; else object_types &= ~GalriVia.ObjectTypes.Lines;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    /// <summary>
    /// Rebuilds on every keystroke; the overload reads the text from textBoxSearch.
    /// </summary>
    private void textBoxSearch_TextChanged(object sender, System.EventArgs e)
    {
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    /// <summary>
    /// Match options are not stored; a rebuild reads them through CurrentSearchOptions.
    /// </summary>
    private void cSearchMatchCase_CheckedChanged(object sender, System.EventArgs e)
    {
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchIsMatchWholeWord_CheckedChanged(object sender, System.EventArgs e)
    {
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    private void cSearchIsRegularExpression_CheckedChanged(object sender, System.EventArgs e)
    {
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    /// <summary>
    /// Syncs the checkboxes with object_types on first display, with events suppressed inside.
    /// </summary>
    private void ObjectBrowserWindow_Load(object sender, System.EventArgs e)
    {
      UpdateSearchOptionsFromObjectTypes();
    }

    // Select the current object in its circuit and return that circuit
    private FTCircuit SelectCurrentObjectInCircuit()
    {
      // Calls _f3fb_ on the circuit before selecting. A component is replaced by its _f2a53_
      // result and is selected and passed to _f2688_ only when visible; a connector is selected
      // only when visible; a line is always selected. The circuit is returned even when nothing
      // was selected. Null means there is no object, project or circuit, or that something threw.
      try
      {
        FTObject O = this.CurrentTreeView.CurrentFTObject;
        FTProject prj = this._f1883_;
        if ((O != null) && (prj != null))
        {
          FTCircuit ch_cir;
          prj._f21f3_(O.ID, out ch_cir);
          if (ch_cir != null)
          {
            ch_cir._f3fb_();
            if (O is FTComponent)
            {
              FTComponent comp = (FTComponent)O;
              comp = comp._f2a53_();
              if (comp.GraphProps.visible)
              {
                comp.SelectObject();
                comp._f2688_(comp.GraphProps.state, FTCircuit._f2038_.All, false, 0);
              }
            }
            if (O is FTConnector)
            {
              FTConnector con = (FTConnector)O;
              if (con.GraphProps.visible) con.SelectObject();
            }
            if (O is FTLine)
            {
              FTLine line = (FTLine)O;
              line.SelectObject();
            }
            return ch_cir;
          }
        }
      }
      catch { }
      return null;
    }

    /// <summary>
    /// Cut, Copy and Delete each select the object first, so the main form's _f13b0_, _f13b6_ and
    /// _f13b1_ act on that circuit's selection.
    /// </summary>
    private void toolStripMenuItemCut_Click(object sender, System.EventArgs e)
    {
      try
      {
        FTCircuit cir = SelectCurrentObjectInCircuit();
        if (cir != null) evviVanForm._f13b0_(cir);
      }
      catch { }
    }

    private void toolStripMenuItemCopy_Click(object sender, System.EventArgs e)
    {
      try
      {
        FTCircuit cir = SelectCurrentObjectInCircuit();
        if (cir != null) evviVanForm._f13b6_(cir);
      }
      catch { }
    }

    private void toolStripMenuItemDelete_Click(object sender, System.EventArgs e)
    {
      try
      {
        FTCircuit cir = SelectCurrentObjectInCircuit();
        if (cir != null) evviVanForm._f13b1_(cir);
      }
      catch { }
    }

    /// <summary>
    /// Opens the circuit properties with _cdf_._f82d_._e75_ for the current circuit, if there is
    /// one.
    /// </summary>
    private void MenuItemCircuitProps_Click(object sender, System.EventArgs e)
    {
      try
      {
        FTCircuit cir = this._f1885_;
        if (cir != null) evviVanForm.OpenCircuitProps(cir, _cdf_._f82d_._e75_);
      }
      catch { }
    }

    /// <summary>
    /// Also used by double-click on a circuit node; it passes the circuit's tree ID from _f1886_.
    /// </summary>
    private void menuItemOpenProjectFile_Click(object sender, System.EventArgs e)
    {
      try
      {
        FTCircuit cir = this._f1885_;
        if (cir != null) evviVanForm._f13d2_(cir, this._f1886_, true);
      }
      catch { }
    }

    /// <summary>
    /// Syncs the second always-on-top item, which belongs to this menu.
    /// </summary>
    private void contextMenuStripProperties_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      SharedResources.TranslateControls(this.contextMenuStripProperties.Items);
      UpdateContextMenuStripObjectTree(menuItemToggleWindowAlwaysOnTop2, toolStripSeparator5);
    }

    /// <summary>
    /// Closes by the circuit's file name, not by the circuit object.
    /// </summary>
    private void menuItemCloseProjectWindows_Click(object sender, System.EventArgs e)
    {
      try
      {
        FTCircuit cir = this._f1885_;
        if (cir != null) evviVanForm._f13d0_(cir.file_name);
      }
      catch { }
    }

    /// <summary>
    /// Invalidate plus Update repaints at once during resizing.
    /// </summary>
    private void tabControl1_Resize(object sender, System.EventArgs e)
    {
      this.Invalidate();
      this.Update();
    }

    /// <summary>
    /// The window is undocked while resizing, and ResizeEnd lets the main form snap it.
    /// </summary>
    private void ObjectBrowserWindow_ResizeBegin(object sender, System.EventArgs e)
    {
      this.Dock = DockStyle.None;
    }

    private void ObjectBrowserWindow_ResizeEnd(object sender, System.EventArgs e)
    {
      evviVanForm.SnapWindow(this);
    }

    private void cSearchIsDisabledButController_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchIsDisabledButController.Checked) object_types |= GalriVia.ObjectTypes.SecondarySymbols; else object_types &= ~GalriVia.ObjectTypes.SecondarySymbols;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    /// <summary>
    /// Wired to cSearchOptionIsTubes in InitializeComponent and toggles the Tubes bit.
    /// </summary>
    private void cSearchIsDisabledButTubes_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cSearchOptionIsTubes.Checked) object_types |= GalriVia.ObjectTypes.Tubes; else object_types &= ~GalriVia.ObjectTypes.Tubes;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    /// <summary>
    /// Wired to cSearchOptionIsWires and toggles the Wires bit.
    /// </summary>
    private void cSearchIsDisabledButTubes_CheckedChanged_1(object sender, EventArgs e)
    {
      if (cSearchOptionIsWires.Checked) object_types |= GalriVia.ObjectTypes.Wires; else object_types &= ~GalriVia.ObjectTypes.Wires;
      if (_ignore_events) return;
      this.PopulateTreeView(this._f1883_, true);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the three context menus, the search panel and the tab control, and wires every
    /// handler used above. The image lists are padded with blank 16×16 bitmaps to 11 and 2 entries,
    /// so each SetKeyName index exists. The tab context menu is attached to the tab control, and
    /// its close image raises TabCloseClicked.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectBrowserWindow));
      this.contextMenuStripProjectNode = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.menuItemToggleWindowAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.contextMenuStripTab = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.imageList2 = new System.Windows.Forms.ImageList(this.components);
      this.textBoxSearch = new System.Windows.Forms.TextBox();
      this.panelSearch = new System.Windows.Forms.Panel();
      this.cSearchOptionIsWires = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsTubes = new System.Windows.Forms.CheckBox();
      this.cSearchIsDisabledButController = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsCables = new System.Windows.Forms.CheckBox();
      this.cSearchIsRegularExpression = new System.Windows.Forms.CheckBox();
      this.cSearchIsMatchWholeWord = new System.Windows.Forms.CheckBox();
      this.cSearchMatchCase = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsLines = new System.Windows.Forms.CheckBox();
      this.buttonReset = new System.Windows.Forms.Button();
      this.cSearchOptionIsConnectors = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsCrossReferences = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsInterruptions = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsTerminals = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsTerminalStrips = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsSubComponents = new System.Windows.Forms.CheckBox();
      this.cSearchOptionIsMainComponents = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.menuItemOpenProjectFile = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuItemCircuitProps = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.menuItemToggleWindowAlwaysOnTop2 = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStripProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.menuItemCloseProjectWindows = new System.Windows.Forms.ToolStripMenuItem();
      this.tabControl1 = new TabControlEx();
      this.contextMenuStripProjectNode.SuspendLayout();
      this.contextMenuStripTab.SuspendLayout();
      this.panelSearch.SuspendLayout();
      this.contextMenuStripProperties.SuspendLayout();
      this.SuspendLayout();
      // 
      // contextMenuStripProjectNode
      // 
      this.contextMenuStripProjectNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator3,
            this.toolStripMenuItemProperties,
            this.toolStripSeparator2,
            this.menuItemToggleWindowAlwaysOnTop});
      this.contextMenuStripProjectNode.Name = "contextMenuStripProjectNode";
      this.contextMenuStripProjectNode.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.contextMenuStripProjectNode.Size = new System.Drawing.Size(238, 154);
      this.contextMenuStripProjectNode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripObjects_Opening);
      // 
      // openToolStripMenuItem
      // 
      this.openToolStripMenuItem.Name = "openToolStripMenuItem";
      this.openToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
      this.openToolStripMenuItem.Text = "~ButtonOpenTargetPage";
      this.openToolStripMenuItem.Click += new System.EventHandler(this.MenuItemOpenTargetPage_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(234, 6);
      // 
      // toolStripMenuItemCut
      // 
      this.toolStripMenuItemCut.Image = EvviVan.Properties.Resources.MenuItemCut_Image;
      this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
      this.toolStripMenuItemCut.Size = new System.Drawing.Size(237, 22);
      this.toolStripMenuItemCut.Text = "~MenuItemCut";
      this.toolStripMenuItemCut.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
      // 
      // toolStripMenuItemCopy
      // 
      this.toolStripMenuItemCopy.Image = EvviVan.Properties.Resources.MenuItemCopy_Image;
      this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
      this.toolStripMenuItemCopy.Size = new System.Drawing.Size(237, 22);
      this.toolStripMenuItemCopy.Text = "~MenuItemCopy";
      this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
      // 
      // toolStripMenuItemDelete
      // 
      this.toolStripMenuItemDelete.Image = EvviVan.Properties.Resources.delete;
      this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
      this.toolStripMenuItemDelete.Size = new System.Drawing.Size(237, 22);
      this.toolStripMenuItemDelete.Text = "~MenuItemDelete";
      this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(234, 6);
      // 
      // toolStripMenuItemProperties
      // 
      this.toolStripMenuItemProperties.Name = "toolStripMenuItemProperties";
      this.toolStripMenuItemProperties.Size = new System.Drawing.Size(237, 22);
      this.toolStripMenuItemProperties.Text = "~MenuItemProperties";
      this.toolStripMenuItemProperties.Click += new System.EventHandler(this.UpdateProps);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(234, 6);
      // 
      // menuItemToggleWindowAlwaysOnTop
      // 
      this.menuItemToggleWindowAlwaysOnTop.Name = "menuItemToggleWindowAlwaysOnTop";
      this.menuItemToggleWindowAlwaysOnTop.Size = new System.Drawing.Size(237, 22);
      this.menuItemToggleWindowAlwaysOnTop.Text = "~OptionWindowAlwaysOnTop";
      this.menuItemToggleWindowAlwaysOnTop.Click += new System.EventHandler(this.menuItemToggleWindowAlwaysOnTop_Click);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // the image stream is missing from the resources: blank placeholders
      for (int i = this.imageList1.Images.Count; i < 11; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
      this.imageList1.Images.SetKeyName(0, "TreeViewFolder1.bmp");
      this.imageList1.Images.SetKeyName(1, "TreeViewFolder2.bmp");
      this.imageList1.Images.SetKeyName(2, "TreeViewCircuit1.bmp");
      this.imageList1.Images.SetKeyName(3, "TreeViewPartsList3.bmp");
      this.imageList1.Images.SetKeyName(4, "lock.gif");
      this.imageList1.Images.SetKeyName(5, "warn.gif");
      this.imageList1.Images.SetKeyName(6, "TreeViewBox.bmp");
      this.imageList1.Images.SetKeyName(7, "flash.gif");
      this.imageList1.Images.SetKeyName(8, "TreeViewConnector.gif");
      this.imageList1.Images.SetKeyName(9, "TreeViewLine.gif");
      this.imageList1.Images.SetKeyName(10, "TreeViewTerminal.gif");
      // 
      // contextMenuStripTab
      // 
      this.contextMenuStripTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem1});
      this.contextMenuStripTab.Name = "contextMenuStripTab";
      this.contextMenuStripTab.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.contextMenuStripTab.Size = new System.Drawing.Size(191, 48);
      this.contextMenuStripTab.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTab_Opening);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Image = EvviVan.Properties.Resources.close;
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(190, 22);
      this.toolStripMenuItem2.Text = "~MenuItemClose";
      this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
      this.toolStripMenuItem1.Text = "~MenuItemProperties";
      this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
      // 
      // imageList2
      // 
      this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
      this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
      // the image stream is missing from the resources: blank placeholders
      for (int i = this.imageList2.Images.Count; i < 2; i++) this.imageList2.Images.Add(new System.Drawing.Bitmap(16, 16));
      this.imageList2.Images.SetKeyName(0, "play.gif");
      this.imageList2.Images.SetKeyName(1, "pause.gif");
      // 
      // textBoxSearch
      // 
      this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxSearch.Location = new System.Drawing.Point(63, 3);
      this.textBoxSearch.Name = "textBoxSearch";
      this.textBoxSearch.Size = new System.Drawing.Size(209, 20);
      this.textBoxSearch.TabIndex = 1;
      this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
      // 
      // panelSearch
      // 
      this.panelSearch.Controls.Add(this.cSearchOptionIsWires);
      this.panelSearch.Controls.Add(this.cSearchOptionIsTubes);
      this.panelSearch.Controls.Add(this.cSearchIsDisabledButController);
      this.panelSearch.Controls.Add(this.cSearchOptionIsCables);
      this.panelSearch.Controls.Add(this.cSearchIsRegularExpression);
      this.panelSearch.Controls.Add(this.cSearchIsMatchWholeWord);
      this.panelSearch.Controls.Add(this.cSearchMatchCase);
      this.panelSearch.Controls.Add(this.cSearchOptionIsLines);
      this.panelSearch.Controls.Add(this.buttonReset);
      this.panelSearch.Controls.Add(this.cSearchOptionIsConnectors);
      this.panelSearch.Controls.Add(this.cSearchOptionIsCrossReferences);
      this.panelSearch.Controls.Add(this.cSearchOptionIsInterruptions);
      this.panelSearch.Controls.Add(this.cSearchOptionIsTerminals);
      this.panelSearch.Controls.Add(this.cSearchOptionIsTerminalStrips);
      this.panelSearch.Controls.Add(this.cSearchOptionIsSubComponents);
      this.panelSearch.Controls.Add(this.cSearchOptionIsMainComponents);
      this.panelSearch.Controls.Add(this.label1);
      this.panelSearch.Controls.Add(this.textBoxSearch);
      this.panelSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelSearch.Location = new System.Drawing.Point(0, 205);
      this.panelSearch.Name = "panelSearch";
      this.panelSearch.Size = new System.Drawing.Size(284, 410);
      this.panelSearch.TabIndex = 1;
      // 
      // cSearchOptionIsWires
      // 
      this.cSearchOptionIsWires.AutoSize = true;
      this.cSearchOptionIsWires.Location = new System.Drawing.Point(12, 358);
      this.cSearchOptionIsWires.Name = "cSearchOptionIsWires";
      this.cSearchOptionIsWires.Size = new System.Drawing.Size(53, 17);
      this.cSearchOptionIsWires.TabIndex = 17;
      this.cSearchOptionIsWires.Text = "Wires";
      this.cSearchOptionIsWires.UseVisualStyleBackColor = true;
      this.cSearchOptionIsWires.CheckedChanged += new System.EventHandler(this.cSearchIsDisabledButTubes_CheckedChanged_1);
      // 
      // cSearchOptionIsTubes
      // 
      this.cSearchOptionIsTubes.AutoSize = true;
      this.cSearchOptionIsTubes.Location = new System.Drawing.Point(12, 335);
      this.cSearchOptionIsTubes.Name = "cSearchOptionIsTubes";
      this.cSearchOptionIsTubes.Size = new System.Drawing.Size(56, 17);
      this.cSearchOptionIsTubes.TabIndex = 16;
      this.cSearchOptionIsTubes.Text = "Tubes";
      this.cSearchOptionIsTubes.UseVisualStyleBackColor = true;
      this.cSearchOptionIsTubes.CheckedChanged += new System.EventHandler(this.cSearchIsDisabledButTubes_CheckedChanged);
      // 
      // cSearchIsDisabledButController
      // 
      this.cSearchIsDisabledButController.AutoSize = true;
      this.cSearchIsDisabledButController.Checked = true;
      this.cSearchIsDisabledButController.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cSearchIsDisabledButController.Location = new System.Drawing.Point(12, 126);
      this.cSearchIsDisabledButController.Name = "cSearchIsDisabledButController";
      this.cSearchIsDisabledButController.Size = new System.Drawing.Size(138, 17);
      this.cSearchIsDisabledButController.TabIndex = 15;
      this.cSearchIsDisabledButController.Text = "Secondary components";
      this.cSearchIsDisabledButController.UseVisualStyleBackColor = true;
      this.cSearchIsDisabledButController.CheckedChanged += new System.EventHandler(this.cSearchIsDisabledButController_CheckedChanged);
      // 
      // cSearchOptionIsCables
      // 
      this.cSearchOptionIsCables.AutoSize = true;
      this.cSearchOptionIsCables.Location = new System.Drawing.Point(12, 218);
      this.cSearchOptionIsCables.Name = "cSearchOptionIsCables";
      this.cSearchOptionIsCables.Size = new System.Drawing.Size(58, 17);
      this.cSearchOptionIsCables.TabIndex = 9;
      this.cSearchOptionIsCables.Text = "Cables";
      this.cSearchOptionIsCables.UseVisualStyleBackColor = true;
      this.cSearchOptionIsCables.CheckedChanged += new System.EventHandler(this.cSearchOptionIsCables_CheckedChanged);
      // 
      // cSearchIsRegularExpression
      // 
      this.cSearchIsRegularExpression.AutoSize = true;
      this.cSearchIsRegularExpression.Location = new System.Drawing.Point(63, 75);
      this.cSearchIsRegularExpression.Name = "cSearchIsRegularExpression";
      this.cSearchIsRegularExpression.Size = new System.Drawing.Size(182, 17);
      this.cSearchIsRegularExpression.TabIndex = 4;
      this.cSearchIsRegularExpression.Text = "~OptionMatchRegularExpression";
      this.cSearchIsRegularExpression.UseVisualStyleBackColor = true;
      this.cSearchIsRegularExpression.CheckedChanged += new System.EventHandler(this.cSearchIsRegularExpression_CheckedChanged);
      // 
      // cSearchIsMatchWholeWord
      // 
      this.cSearchIsMatchWholeWord.AutoSize = true;
      this.cSearchIsMatchWholeWord.Location = new System.Drawing.Point(63, 52);
      this.cSearchIsMatchWholeWord.Name = "cSearchIsMatchWholeWord";
      this.cSearchIsMatchWholeWord.Size = new System.Drawing.Size(151, 17);
      this.cSearchIsMatchWholeWord.TabIndex = 3;
      this.cSearchIsMatchWholeWord.Text = "~OptionMatchWholeWord";
      this.cSearchIsMatchWholeWord.UseVisualStyleBackColor = true;
      this.cSearchIsMatchWholeWord.CheckedChanged += new System.EventHandler(this.cSearchIsMatchWholeWord_CheckedChanged);
      // 
      // cSearchMatchCase
      // 
      this.cSearchMatchCase.AutoSize = true;
      this.cSearchMatchCase.Location = new System.Drawing.Point(63, 29);
      this.cSearchMatchCase.Name = "cSearchMatchCase";
      this.cSearchMatchCase.Size = new System.Drawing.Size(118, 17);
      this.cSearchMatchCase.TabIndex = 2;
      this.cSearchMatchCase.Text = "~OptionMatchCase";
      this.cSearchMatchCase.UseVisualStyleBackColor = true;
      this.cSearchMatchCase.CheckedChanged += new System.EventHandler(this.cSearchMatchCase_CheckedChanged);
      // 
      // cSearchOptionIsLines
      // 
      this.cSearchOptionIsLines.AutoSize = true;
      this.cSearchOptionIsLines.Location = new System.Drawing.Point(12, 310);
      this.cSearchOptionIsLines.Name = "cSearchOptionIsLines";
      this.cSearchOptionIsLines.Size = new System.Drawing.Size(104, 17);
      this.cSearchOptionIsLines.TabIndex = 13;
      this.cSearchOptionIsLines.Text = "Connection lines";
      this.cSearchOptionIsLines.UseVisualStyleBackColor = true;
      this.cSearchOptionIsLines.CheckedChanged += new System.EventHandler(this.cSearchOptionIsLines_CheckedChanged);
      // 
      // buttonReset
      // 
      this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonReset.Location = new System.Drawing.Point(165, 378);
      this.buttonReset.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(107, 23);
      this.buttonReset.TabIndex = 14;
      this.buttonReset.Text = "~ButtonReset";
      this.buttonReset.UseVisualStyleBackColor = true;
      this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
      // 
      // cSearchOptionIsConnectors
      // 
      this.cSearchOptionIsConnectors.AutoSize = true;
      this.cSearchOptionIsConnectors.Location = new System.Drawing.Point(12, 287);
      this.cSearchOptionIsConnectors.Name = "cSearchOptionIsConnectors";
      this.cSearchOptionIsConnectors.Size = new System.Drawing.Size(80, 17);
      this.cSearchOptionIsConnectors.TabIndex = 12;
      this.cSearchOptionIsConnectors.Text = "Connectors";
      this.cSearchOptionIsConnectors.UseVisualStyleBackColor = true;
      this.cSearchOptionIsConnectors.CheckedChanged += new System.EventHandler(this.cSearchOptionIsConnectors_CheckedChanged);
      // 
      // cSearchOptionIsCrossReferences
      // 
      this.cSearchOptionIsCrossReferences.AutoSize = true;
      this.cSearchOptionIsCrossReferences.Location = new System.Drawing.Point(12, 264);
      this.cSearchOptionIsCrossReferences.Name = "cSearchOptionIsCrossReferences";
      this.cSearchOptionIsCrossReferences.Size = new System.Drawing.Size(105, 17);
      this.cSearchOptionIsCrossReferences.TabIndex = 11;
      this.cSearchOptionIsCrossReferences.Text = "Cross references";
      this.cSearchOptionIsCrossReferences.UseVisualStyleBackColor = true;
      this.cSearchOptionIsCrossReferences.CheckedChanged += new System.EventHandler(this.cSearchOptionIsCrossReferences_CheckedChanged);
      // 
      // cSearchOptionIsInterruptions
      // 
      this.cSearchOptionIsInterruptions.AutoSize = true;
      this.cSearchOptionIsInterruptions.Location = new System.Drawing.Point(12, 241);
      this.cSearchOptionIsInterruptions.Name = "cSearchOptionIsInterruptions";
      this.cSearchOptionIsInterruptions.Size = new System.Drawing.Size(84, 17);
      this.cSearchOptionIsInterruptions.TabIndex = 10;
      this.cSearchOptionIsInterruptions.Text = "Interruptions";
      this.cSearchOptionIsInterruptions.UseVisualStyleBackColor = true;
      this.cSearchOptionIsInterruptions.CheckedChanged += new System.EventHandler(this.cSearchOptionIsInterruptions_CheckedChanged);
      // 
      // cSearchOptionIsTerminals
      // 
      this.cSearchOptionIsTerminals.AutoSize = true;
      this.cSearchOptionIsTerminals.Location = new System.Drawing.Point(12, 195);
      this.cSearchOptionIsTerminals.Name = "cSearchOptionIsTerminals";
      this.cSearchOptionIsTerminals.Size = new System.Drawing.Size(71, 17);
      this.cSearchOptionIsTerminals.TabIndex = 8;
      this.cSearchOptionIsTerminals.Text = "Terminals";
      this.cSearchOptionIsTerminals.UseVisualStyleBackColor = true;
      this.cSearchOptionIsTerminals.CheckedChanged += new System.EventHandler(this.cSearchOptionIsTerminals_CheckedChanged);
      // 
      // cSearchOptionIsTerminalStrips
      // 
      this.cSearchOptionIsTerminalStrips.AutoSize = true;
      this.cSearchOptionIsTerminalStrips.Checked = true;
      this.cSearchOptionIsTerminalStrips.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cSearchOptionIsTerminalStrips.Location = new System.Drawing.Point(12, 172);
      this.cSearchOptionIsTerminalStrips.Name = "cSearchOptionIsTerminalStrips";
      this.cSearchOptionIsTerminalStrips.Size = new System.Drawing.Size(93, 17);
      this.cSearchOptionIsTerminalStrips.TabIndex = 7;
      this.cSearchOptionIsTerminalStrips.Text = "Terminal strips";
      this.cSearchOptionIsTerminalStrips.UseVisualStyleBackColor = true;
      this.cSearchOptionIsTerminalStrips.CheckedChanged += new System.EventHandler(this.cSearchOptionIsTerminalStrips_CheckedChanged);
      // 
      // cSearchOptionIsSubComponents
      // 
      this.cSearchOptionIsSubComponents.AutoSize = true;
      this.cSearchOptionIsSubComponents.Checked = true;
      this.cSearchOptionIsSubComponents.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cSearchOptionIsSubComponents.Location = new System.Drawing.Point(12, 149);
      this.cSearchOptionIsSubComponents.Name = "cSearchOptionIsSubComponents";
      this.cSearchOptionIsSubComponents.Size = new System.Drawing.Size(106, 17);
      this.cSearchOptionIsSubComponents.TabIndex = 6;
      this.cSearchOptionIsSubComponents.Text = "Sub components";
      this.cSearchOptionIsSubComponents.UseVisualStyleBackColor = true;
      this.cSearchOptionIsSubComponents.CheckedChanged += new System.EventHandler(this.cSearchOptionIsSubComponents_CheckedChanged);
      // 
      // cSearchOptionIsMainComponents
      // 
      this.cSearchOptionIsMainComponents.AutoSize = true;
      this.cSearchOptionIsMainComponents.Checked = true;
      this.cSearchOptionIsMainComponents.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cSearchOptionIsMainComponents.Location = new System.Drawing.Point(12, 103);
      this.cSearchOptionIsMainComponents.Name = "cSearchOptionIsMainComponents";
      this.cSearchOptionIsMainComponents.Size = new System.Drawing.Size(110, 17);
      this.cSearchOptionIsMainComponents.TabIndex = 5;
      this.cSearchOptionIsMainComponents.Text = "Main components";
      this.cSearchOptionIsMainComponents.UseVisualStyleBackColor = true;
      this.cSearchOptionIsMainComponents.CheckedChanged += new System.EventHandler(this.cSearchOptionIsMainComponents_CheckedChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 6);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(29, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Filter";
      // 
      // menuItemOpenProjectFile
      // 
      this.menuItemOpenProjectFile.Name = "menuItemOpenProjectFile";
      this.menuItemOpenProjectFile.Size = new System.Drawing.Size(252, 22);
      this.menuItemOpenProjectFile.Text = "~MenuItemOpenProjectFile";
      this.menuItemOpenProjectFile.Click += new System.EventHandler(this.menuItemOpenProjectFile_Click);
      // 
      // MenuItemCircuitProps
      // 
      this.MenuItemCircuitProps.Name = "MenuItemCircuitProps";
      this.MenuItemCircuitProps.Size = new System.Drawing.Size(252, 22);
      this.MenuItemCircuitProps.Text = "~MenuItemCircuitProps";
      this.MenuItemCircuitProps.Click += new System.EventHandler(this.MenuItemCircuitProps_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(249, 6);
      // 
      // menuItemToggleWindowAlwaysOnTop2
      // 
      this.menuItemToggleWindowAlwaysOnTop2.Name = "menuItemToggleWindowAlwaysOnTop2";
      this.menuItemToggleWindowAlwaysOnTop2.Size = new System.Drawing.Size(252, 22);
      this.menuItemToggleWindowAlwaysOnTop2.Text = "~OptionWindowAlwaysOnTop";
      this.menuItemToggleWindowAlwaysOnTop2.Click += new System.EventHandler(this.menuItemToggleWindowAlwaysOnTop_Click);
      // 
      // contextMenuStripProperties
      // 
      this.contextMenuStripProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemOpenProjectFile,
            this.toolStripSeparator4,
            this.menuItemCloseProjectWindows,
            this.MenuItemCircuitProps,
            this.toolStripSeparator5,
            this.menuItemToggleWindowAlwaysOnTop2});
      this.contextMenuStripProperties.Name = "contextMenuStripProjectNode";
      this.contextMenuStripProperties.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.contextMenuStripProperties.Size = new System.Drawing.Size(253, 104);
      this.contextMenuStripProperties.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripProperties_Opening);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(249, 6);
      // 
      // menuItemCloseProjectWindows
      // 
      this.menuItemCloseProjectWindows.Name = "menuItemCloseProjectWindows";
      this.menuItemCloseProjectWindows.Size = new System.Drawing.Size(252, 22);
      this.menuItemCloseProjectWindows.Text = "~MenuItemCloseProjectWindows";
      this.menuItemCloseProjectWindows.Click += new System.EventHandler(this.menuItemCloseProjectWindows_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl1.CloseImage = EvviVan.Properties.Resources.close;
      this.tabControl1.ContextMenuStrip = this.contextMenuStripTab;
      this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
      this.tabControl1.ItemSize = new System.Drawing.Size(10, 22);
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.ShowToolTips = true;
      this.tabControl1.Size = new System.Drawing.Size(284, 199);
      this.tabControl1.TabIndex = 0;
      this.tabControl1.TabStop = false;
      this.tabControl1.TabCloseClicked += new TabControlEx.TabCloseClickedEventHandler(this.tabControl1_TabCloseClicked);
      this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
      // 
      // ObjectBrowserWindow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 615);
      this.Controls.Add(this.panelSearch);
      this.Controls.Add(this.tabControl1);
      this.Name = "ObjectBrowserWindow";
      this.Text = "ObjectBrowserWindow";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObjectBrowserWindow_FormClosing);
      this.Load += new System.EventHandler(this.ObjectBrowserWindow_Load);
      this.ResizeBegin += new System.EventHandler(this.ObjectBrowserWindow_ResizeBegin);
      this.ResizeEnd += new System.EventHandler(this.ObjectBrowserWindow_ResizeEnd);
      this.Resize += new System.EventHandler(this.tabControl1_Resize);
      this.contextMenuStripProjectNode.ResumeLayout(false);
      this.contextMenuStripTab.ResumeLayout(false);
      this.panelSearch.ResumeLayout(false);
      this.panelSearch.PerformLayout();
      this.contextMenuStripProperties.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
