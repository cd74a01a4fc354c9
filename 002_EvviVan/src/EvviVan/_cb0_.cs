/*
 * Shows every open project as a tab of a tool window. Each tab holds a ProjectTreeView in its Tag,
 * and the root node's Tag is the FTProject. Every project, folder and circuit accessor reads
 * through CurrentTreeView, so it always refers to the selected tab. Right-clicking or selecting a
 * node picks one of three context menus by the node's Tag, and each menu item forwards its action
 * to the owning _c86_ held in _sim. Dragging moves circuits and folders between tree nodes or adds
 * dropped files. OpenProject either docks the window into one of _sim's panels or shows it
 * floating, and a user close is cancelled so the window stays alive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {

	#region Project window
	public class _cb0_ : System.Windows.Forms.Form {
		#region Fields
		/// <summary>
		/// Owner passed to the constructor. Every menu action goes through it, and tab changes
		/// write the selected project into its _f10c0_.
		/// </summary>
		private _c86_ _sim;
		/// <summary>
		/// Node that was selected when a drag entered the tree, which ItemDrag has just set to the
		/// dragged node. DragOver moves the selection onto drop targets and falls back to this node
		/// elsewhere, and DragDrop reads the dragged circuit or folder from it.
		/// </summary>
		private System.Windows.Forms.TreeNode oldNode;

		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.ContextMenuStrip cmsForm;
		private System.Windows.Forms.ToolStripMenuItem removeFileToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmsFolder;
		private System.Windows.Forms.ToolStripMenuItem renameFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeAllWindowsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewFolder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem folderPopUpPropertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
		/// <summary>
		/// Tree node icons, indexes 0 to 7 as keyed in InitializeComponent. At high DPI,
		/// OpenProject replaces this field with a list of scaled copies.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;

		private System.Windows.Forms.ToolStripMenuItem removeFolderToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip cmsObjectsToBePlaced;
		private System.Windows.Forms.ToolStripMenuItem _openPartLibMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem MenuItemAddActiveWindowToProject;
		private System.Windows.Forms.ToolStripMenuItem MenuItemRemoveActiveWindowFromProject;
		private System.Windows.Forms.ToolStripMenuItem addFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newProjectCircuitFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem existingProjectFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem duplicateFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator _alwaysOnTopMenuSep;
		private System.Windows.Forms.ToolStripMenuItem _alwaysOnTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator _alwaysOnTopFolderSep;
		private System.Windows.Forms.ToolStripMenuItem _alwaysOnTopFolderMenuItem;
		private System.Windows.Forms.ToolStripSeparator _alwaysOnTopPartsSep;
		private System.Windows.Forms.ToolStripMenuItem _alwaysOnTopPartsMenuItem;
		/// <summary>
		/// Owner-drawn tabs with a close button, one page per open project. Page icons come from
		/// imageList2.
		/// </summary>
		private TabControlEx tabControl1;
		private System.Windows.Forms.ContextMenuStrip _contextMenuStripTabs;
		private System.Windows.Forms.ToolStripMenuItem _tabContextCloseTabs;
		private System.Windows.Forms.ToolStripMenuItem _tabContextProjProps;
		private System.Windows.Forms.ToolStripMenuItem copyToProjectToolStripMenuItem;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ToolStripMenuItem _renumberMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _renumberFolderMenuItem;

		/// <summary>
		/// Returns the tree stored in the selected page's Tag, or null when no page is selected or
		/// the Tag is missing; a failed cast is also swallowed into null. Handlers below
		/// dereference it inside try blocks, so with no tab open they silently do nothing.
		/// </summary>
		private ProjectTreeView CurrentTreeView {
			get {
				try {
					if(this.tabControl1.SelectedTab!=null && this.tabControl1.SelectedTab.Tag!=null) return (ProjectTreeView)this.tabControl1.SelectedTab.Tag; 
				} catch { }
				return null;
			}
		}

		#endregion




		public _cb0_(_c86_ _sim) {
			this.InitializeComponent();
			SharedResources.TranslateControls(this);
			this._sim = _sim;
			// At more than 5% scaling the tab strip height grows to scale*22 when smaller; at
			// scale 1.5 a height of 22 is below 33, so it becomes 22*1.5 = 33, while the width
			// stays as it was.
			if(SharedResources.dpi_scale>1.05) {
				if(this.tabControl1.ItemSize.Height<(SharedResources.dpi_scale*22)) this.tabControl1.ItemSize=new _s19_(this.tabControl1.ItemSize.Width, this.tabControl1.ItemSize.Height*SharedResources.dpi_scale).ToInt();
			}
		}

		#region Public properties and methods



		/// <summary>
		/// Getter returns the root node's FTProject of the selected tab, or null. The setter only
		/// selects the tab whose root holds that same project instance, and does nothing for null
		/// or a project that is not open.
		/// </summary>
		public FTProject _f1883_ {
			get { 
				ProjectTreeView tv=this.CurrentTreeView;
				if(tv!=null && tv.Nodes!=null && tv.Nodes.Count>0 && tv.Nodes[0].Tag is FTProject) return (FTProject)tv.Nodes[0].Tag;
				return null;
			} 
			set {
				TabPage tp=FindTabPageForProject(value);
				if(tp!=null) tabControl1.SelectedTab=tp;
			}
		}

		/// <summary>
		/// These three accessors go straight to CurrentTreeView, so with no selected tab they throw
		/// NullReferenceException; every caller here sits in a try block.
		/// </summary>
		public FTTreeNode _f1884_ => CurrentTreeView.ActiveFolder;

		public FTCircuit _f1885_ {
			get => CurrentTreeView.ActiveCircuit;
			set => CurrentTreeView.SetActiveCircuit(value);
		}

		public long _f1886_ {
			get => CurrentTreeView.ActiveComponent;
			set => CurrentTreeView.SetActiveComponent(value);
		}

		/// <summary>
		/// Selects the root node of the given project's tree and returns what SelectNode returns.
		/// It returns false when the project has no tab, when the tree does not have exactly one
		/// root node, or when anything throws.
		/// </summary>
		public bool _f1887_(FTProject prj) {
			try {
				TabPage tp=this.FindTabPageForProject(prj);
				if(tp!=null && tp.Tag!=null && tp.Tag is ProjectTreeView) {
					ProjectTreeView tv=(ProjectTreeView)tp.Tag;
					if(tv!=null && tv.Nodes!=null && tv.Nodes.Count==1) {
						  TreeNode tn=tv.Nodes[0];
						  return tv.SelectNode(tn);
					}
				}
			} catch { }
			  return false;
		}

		/// <summary>
		/// Matches by reference: a page qualifies only when its tree's first root Tag is this very
		/// FTProject object. Returns null for a null project or when nothing matches.
		/// </summary>
		private TabPage FindTabPageForProject(FTProject prj) {
			try {
				if(prj==null) return null;
				foreach(TabPage tp in this.tabControl1.TabPages) {
					if(tp.Tag is ProjectTreeView) {
						ProjectTreeView tv=(ProjectTreeView)tp.Tag;
						if(tv.Nodes!=null && tv.Nodes.Count>0 && tv.Nodes[0].Tag is FTProject && tv.Nodes[0].Tag==(object)prj) return tp;
					}
				}
			} catch { }
			return null;
		}

		/// <summary>
		/// Scans every circuit's state. A circuit in state _e57_ sets 1 and no later circuit can
		/// lower it, because 0 is only taken while img is still below 0. For states None, other,
		/// _e57_ the value goes -1, 0, 1. ImageIndex is written only when it changes, to avoid
		/// needless repaints.
		/// </summary>
		public void _f1889_(FTProject project) {
			try {
				TabPage tp=FindTabPageForProject(project);
				if(tp!=null) {
					int img=-1;
					// Tab icons come from imageList2: 1 when a page is paused, 0 when one runs, and
					// -1 (no icon) when all pages are stopped.
					foreach(FTCircuit c in project._f32be_()) if(c._f203a_==FTCircuit._f2039_._e57_) img=1; else if(c._f203a_!=FTCircuit._f2039_.None && img<0) img=0;
					if(img!=tp.ImageIndex) tp.ImageIndex=img;
				}
			} catch { }
		}

		/// <summary>
		/// Opens or creates the project's tab, then tells _sim which project is now selected; a
		/// newly created tab is already selected when OpenProject returns.
		/// </summary>
		public void _f188b_(FTProject project) {
			this.OpenProject(project,true);
			this._sim._f10c0_=this._f1883_;
		}

		/// <summary>
		/// Refreshes a project that already has a tab; unlike _f188b_ it never creates one, so an
		/// unopened project is ignored.
		/// </summary>
		public void _f13ec_(FTProject project) {
			this.OpenProject(project,false);
		}

		/// <summary>
		/// Requires the project and its root folder _f32a9_; otherwise it returns at once. With
		/// add_new false and no existing tab it also returns without doing anything. All exceptions
		/// are swallowed.
		/// </summary>
		private void OpenProject(FTProject project, bool add_new) {
			if(project==null || project._f32a9_==null) return;
			try {
				TabPage tabpage=FindTabPageForProject(project);
				TabPage newTabPage=null;
				ProjectTreeView tv=null;
				if(tabpage==null) {
					if(!add_new) return;
					newTabPage=new TabPage();
					tv=new ProjectTreeView();
					newTabPage.Tag=tv;
					tv.AllowDrop=true;
					tv.Dock=DockStyle.Fill;
					tv.HideSelection=false;
					tv.Location=new System.Drawing.Point(3, 3);
					tv.ShowNodeToolTips=true;
					tv.Size=new System.Drawing.Size(278, 234);
					tv.TabIndex=0;
					tv.ItemDrag+=new ItemDragEventHandler(this.ProjectTreeView_ItemDrag);
					tv.AfterSelect+=new TreeViewEventHandler(this.ProjectTreeView_AfterSelect);
					tv.NodeMouseDoubleClick+=new TreeNodeMouseClickEventHandler(this.ProjectTreeView_NodeMouseDoubleClick);
					tv.DragDrop+=new DragEventHandler(tv_DragDrop);
					tv.DragEnter+=new DragEventHandler(tv_DragEnter);
					tv.DragOver+=new DragEventHandler(tv_DragOver);
					tv.MouseClick+=new MouseEventHandler(this.ProjectTreeView_MouseClick);
					newTabPage.Controls.Add(tv); 
					tabpage=newTabPage;
					// Above 100% scaling each new tree gets a larger row height, the menu font,
					// and icons resized to 16*scale pixels, for example 20 pixels at scale 1.25.
					if(SharedResources.dpi_scale>1.0) {
						tv.ItemHeight=(int)(tv.ItemHeight*SharedResources.dpi_scale);
						tv.Font=(Font)this._sim.menuStrip1.Font.Clone();
						ImageList imgl=new ImageList();
						int img_size=(int)(16.0*SharedResources.dpi_scale);
						foreach(Bitmap b in imageList1.Images) {
							Bitmap img=new Bitmap(b,img_size,img_size);
							imgl.Images.Add(img);
						}
						imgl.ImageSize=new Size(img_size,img_size);
						this.imageList1=imgl;
					}
					tv.SetImageList(this.imageList1);
				} else tv=(ProjectTreeView)tabpage.Tag;
				// After the tree loads the project, the tab text becomes the root node's text and
				// its tooltip the project's file name. The window is then placed: into panel
				// _f7f1_ when flag _f117f_ is set, into _f172e_ when _f1180_ is set, or else
				// floating at the saved location and size from _f11e2_. The float branch is
				// skipped when the window is already topmost at exactly those bounds.
				if(tv.OpenProject(project)) {
					// success
					if(tv.Nodes!=null && tv.Nodes.Count>0) {
						this.tabControl1.UpdateTab(tabpage, tv.Nodes[0].Text,true);
						tabpage.ToolTipText=project.file_name;
					}
					if(this._sim._f11e2_._f117f_) {
						if(!this._sim.ProjectFilesTab1.Visible) this._sim.DockDiagram(this, this._sim._f7f1_);
					} else if(this._sim._f11e2_._f1180_) {
						if(!this._sim.ProjectFilesTab2.Visible) this._sim.DockDiagram(this, this._sim._f172e_);
					} else {
						//show float
						if(!this.TopMost || (!Location.Equals(this._sim._f11e2_._f1181_) || !Size.Equals(this._sim._f11e2_._f1182_))) {
							this.FormBorderStyle=FormBorderStyle.SizableToolWindow;
							_c86_.SetWindowOwner(this);
							this.Show();
							this.Location=GalriVia._c1ab_._f30d5_(this._sim._f11e2_._f1181_);
							this.Size=this._sim._f11e2_._f1182_;
						}
					}
				} else {
					// unsuccessful
					if(this.Parent is Panel) {
						Panel p=(Panel)this.Parent;
						this._sim._f1350_(this, this.Parent as Panel);
						this._sim.ReceiveFocus();
						if(p==this._sim._f7f1_) this._sim._f11e2_._f117f_=true;
						if(p==this._sim._f172e_) this._sim._f11e2_._f1180_=true;
					} else this.Hide();
				}
				// The new page is added and selected only after placement, so the
				// FindTabPageForProject call above could not yet see it. Selecting it raises
				// SelectedIndexChanged, which publishes the project to _sim.
				if(newTabPage!=null) {
					tabControl1.TabPages.Add(newTabPage);
					tabControl1.SelectedTab=newTabPage;
				}
			} catch { }
		}

		/// <summary>
		/// Removes the project's page; a project without a tab is ignored.
		/// </summary>
		public void _f1421_(FTProject project) {
			TabPage tabpage=this.FindTabPageForProject(project);
			if(tabpage!=null) this.tabControl1.TabPages.Remove(tabpage);
		}

		/// <summary>
		/// Double-clicking a circuit opens it at the active component. Double-clicking the
		/// objects-to-be-placed folder looks up its library project through _f806_._f72d_ and, if
		/// none is found, calls _f71c_ with this project's file name, as openPartLibMenuItem_Click
		/// also does.
		/// </summary>
		private void ProjectTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
			try {
				FTCircuit c=this._f1885_;
				if(c!=null) this._sim._f13d2_(c, this._f1886_, true); else {
					FTTreeNode node=this._f1884_;
					if(node!=null && node.text==FTConst._ObjectsToBePlaced) {
						FTProject p=this._sim._f806_._f72d_(node);
						if(p==null) {
							string file_name=((FTProject)((ProjectTreeView)this.tabControl1.SelectedTab.Tag).Nodes[0].Tag).file_name;
							p=this._sim._f806_._f71c_(node, file_name, true);
						}
					}
				}
			} catch {
			}
		}

		/// <summary>
		/// Closing by the user is cancelled and focus goes to _sim, so the window and its tabs
		/// survive. Other close reasons, such as application shutdown, are allowed to proceed.
		/// </summary>
		private void ProjectForm_FormClosing(object sender, FormClosingEventArgs e) {
			if(e.CloseReason==CloseReason.UserClosing) {
				e.Cancel=true;
				this._sim.ReceiveFocus();
				return;
			}
		}
		#endregion

		/// <summary>
		/// Selects the node under the pointer first, so a right-click acts on that node; with no
		/// node there, the current selection is kept. The menu is then chosen by Tag: a circuit or
		/// a long gets cmsForm, the objects-to-be-placed folder gets cmsObjectsToBePlaced, and
		/// anything else gets cmsFolder.
		/// </summary>
		private void ProjectTreeView_MouseClick(object sender, MouseEventArgs e) {
			try {
				TreeNode node=this.CurrentTreeView.GetNodeAt(e.Location);
				if(node!=null) this.CurrentTreeView.SelectedNode=node; else node=this.CurrentTreeView.SelectedNode;
				if(node!=null && node.Tag!=null && node.Tag is FTCircuit) this.CurrentTreeView.ContextMenuStrip=cmsForm; else if(node!=null && node.Tag!=null && node.Tag is long) this.CurrentTreeView.ContextMenuStrip=cmsForm; else if(node!=null && node.Tag!=null && node.Tag is FTTreeNode && ((FTTreeNode) node.Tag).text==FTConst._ObjectsToBePlaced) this.CurrentTreeView.ContextMenuStrip=this.cmsObjectsToBePlaced; else this.CurrentTreeView.ContextMenuStrip=cmsFolder;
			} catch { this.CurrentTreeView.ContextMenuStrip=null; }
		}

		private void OpenToolStripMenuItem_Click(object sender, System.EventArgs e) {
			try {
				FTCircuit f=this._f1885_;
				if(f!=null) this._sim._f13d2_(f, this._f1886_, true);
			} catch { }
		}

		private void CloseAllWindowsToolStripMenuItem_Click(object sender, System.EventArgs e) {
			try {
				FTCircuit f=this._f1885_;
				if(f!=null) this._sim._f13d0_(f.file_name);
			} catch { }
		}

		private void ExistingProjectFilesToolStripMenuItem_Click(object sender, System.EventArgs e) {
			try {
				FTTreeNode node=this.CurrentTreeView.ActiveFolder;
				if(node!=null) this._sim._f13f1_(this._f1883_, node);
			} catch { }
		}

		private void NewFolderToolStripMenuItem_Click(object sender, System.EventArgs e) {
			try {
				FTTreeNode node=this.CurrentTreeView.ActiveFolder;
				if(node!=null) this._sim._f142a_(this._f1883_, node);
			} catch { }
		}

		/// <summary>
		/// Needs both the active folder and the root's FTProject, because _f1432_ takes the project
		/// explicitly.
		/// </summary>
		private void RemoveFolderToolStripMenuItem_Click(object sender, System.EventArgs e) {
			try {
				FTTreeNode node=this.CurrentTreeView.ActiveFolder;
				if(node!=null) {
					ProjectTreeView tv=this.CurrentTreeView;
					if(tv!=null && tv.Nodes!=null && tv.Nodes.Count>0 && tv.Nodes[0].Tag is FTProject) this._sim._f1432_((FTProject)tv.Nodes[0].Tag, node);
				}
			} catch { }
		}

		/// <summary>
		/// The always-on-top item and its separator are shown only while the form is floating
		/// (Parent null), and the check mark then mirrors TopMost. When docked inside a panel both
		/// are hidden.
		/// </summary>
		private void RemoveFolderHelper(ToolStripMenuItem item, ToolStripSeparator sep) {
			if(this.Parent==null) {
				item.Visible=true;
				sep.Visible=true;
				item.Checked=this.TopMost;
				return;
			}
			item.Visible=false;
			sep.Visible=false;
		}

		/// <summary>
		/// Runs on every opening and retranslates the items. It reveals the folder items that
		/// InitializeComponent hides. Remove folder is enabled only for a folder with a Parent, so
		/// the root folder cannot be removed.
		/// </summary>
		private void cmsFolder_Opening(object sender, CancelEventArgs e) {
			try {
				SharedResources.TranslateControls(this.cmsFolder.Items);
				this.RemoveFolderHelper(this._alwaysOnTopFolderMenuItem,this._alwaysOnTopFolderSep);
				this.toolStripMenuItemNewFolder.Enabled=this.toolStripMenuItemNewFolder.Visible=true;
				this.toolStripSeparator5.Enabled=this.toolStripSeparator5.Visible=true;
				this.removeFolderToolStripMenuItem.Visible=true;
				FTTreeNode node=this.CurrentTreeView.ActiveFolder;
				if(node!=null && node.Parent!=null) this.removeFolderToolStripMenuItem.Enabled=true; else this.removeFolderToolStripMenuItem.Enabled=false;
				if(node!=null) {
					FTCircuit first=null;
					// Takes the first circuit and stops, which only tests whether the folder
					// enumerates any circuit at all; renumbering needs at least one.
					foreach(FTCircuit fc in node) {first=fc; break;}
					this._renumberFolderMenuItem.Enabled=first!=null;
				}
				// Add and remove active window toggle on whether the circuit of _sim's active
				// window is in the project (_f20b8_ on the root folder). Both are disabled when
				// there is no active window circuit or the tree does not have exactly one root.
				if(this._sim._f1202_!=null && this._sim._f1202_.Circuit!=null && this.CurrentTreeView.Nodes!=null && this.CurrentTreeView.Nodes.Count==1) {
					TreeNode tn=this.CurrentTreeView.Nodes[0];
					if(tn!=null && tn.Tag!=null && tn.Tag is FTProject) {
						FTProject p=(FTProject)tn.Tag;
						bool inproject=p._f32a9_._f20b8_(this._sim._f1202_.Circuit);
						this.MenuItemAddActiveWindowToProject.Enabled=!inproject;
						this.MenuItemRemoveActiveWindowFromProject.Enabled=inproject;
					} else this.MenuItemAddActiveWindowToProject.Enabled=this.MenuItemRemoveActiveWindowFromProject.Enabled=false;
				} else this.MenuItemAddActiveWindowToProject.Enabled=this.MenuItemRemoveActiveWindowFromProject.Enabled=false;
			} catch { }
		}

		/// <summary>
		/// An empty file name is replaced with "noname.circ" on the circuit object itself before
		/// removal, because _f13f5_ identifies the file by name.
		/// </summary>
		private void RemoveFileToolStripMenuItem_Click(object sender, System.EventArgs e) {
			try {
				FTCircuit f=this._f1885_;
				if(f!=null) {
					if(String.IsNullOrEmpty(f.file_name)) f.file_name="noname.circ";
					this._sim._f13f5_(this._f1883_,f.file_name);
				}
			} catch {}
		}

		private void NewProjectCircuitFileToolStripMenuItem_Click(object sender, System.EventArgs e) {
			this._sim._f1440_(sender, e);
		}

		private void NewProjectPartsListFileToolStripMenuItem_Click(object sender, System.EventArgs e) {
			this._sim._f1441_(sender, e);
		}

		private void FolderPropertiesToolStripMenuItem_Click(object sender, System.EventArgs e) {
			try {
				FTTreeNode node=this.CurrentTreeView.ActiveFolder;
				if(node!=null) this._sim._f1433_(this._f1883_,node);
			} catch { }
		}

		private void PropertiesToolStripMenuItem_Click(object sender, System.EventArgs e) {
			try {
				FTCircuit f=this._f1885_;
				if(f!=null) this._sim.OpenCircuitProps(f, _cdf_._f82d_._e75_);
			} catch { }
		}

		/// <summary>
		/// Selecting the dragged node first makes ActiveCircuit and ActiveFolder describe it. A
		/// circuit or folder is dragged with Move; anything else starts a drag of the tree itself
		/// with effect None.
		/// </summary>
		private void ProjectTreeView_ItemDrag(object sender, ItemDragEventArgs e) {
			try {
				TreeNode node=(TreeNode)e.Item;
				if(node!=null) this.CurrentTreeView.SelectedNode=node;
				if(this.CurrentTreeView.ActiveCircuit!=null) this.CurrentTreeView.DoDragDrop(this.CurrentTreeView.ActiveCircuit, DragDropEffects.Move);
				else if(this.CurrentTreeView.ActiveFolder!=null) this.CurrentTreeView.DoDragDrop(this.CurrentTreeView.ActiveFolder, DragDropEffects.Move);
				else this.CurrentTreeView.DoDragDrop(this.CurrentTreeView, DragDropEffects.None);
			} catch {}
		}

		/// <summary>
		/// Captures the selection that ItemDrag set before DragOver starts moving it onto targets.
		/// </summary>
		private void tv_DragEnter(object sender, DragEventArgs e) {
			this.oldNode=this.CurrentTreeView.SelectedNode;
			SetDragEffect(e);
		}

		/// <summary>
		/// Picks the effect from the data kind alone: Move for a circuit or folder, Copy for a file
		/// list from outside, None otherwise.
		/// </summary>
		private static void SetDragEffect(DragEventArgs e) {
			try {
				if(e.Data.GetDataPresent(typeof(FTCircuit))) e.Effect=DragDropEffects.Move;
				else if(e.Data.GetDataPresent(typeof(FTTreeNode))) e.Effect=DragDropEffects.Move;
				else if(e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect=DragDropEffects.Copy;
				else e.Effect=DragDropEffects.None;
			} catch { e.Effect=DragDropEffects.None; }
		}

		/// <summary>
		/// Highlights the node under the pointer only when it is a folder or the project root and
		/// the data is a circuit, folder or file list; over anything else the original selection
		/// comes back.
		/// </summary>
		private void tv_DragOver(object sender, DragEventArgs e) {
			try {
				Point p=this.CurrentTreeView.PointToClient(new Point(e.X, e.Y));
				TreeNode n=this.CurrentTreeView.GetNodeAt(p);
				if((e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(FTCircuit)) || e.Data.GetDataPresent(typeof(FTTreeNode)))
					&& n!=null && (n.Tag is FTTreeNode || n.Tag is FTProject)) {
						this.CurrentTreeView.SelectedNode=n;
						if(n.Tag is FTTreeNode && ((FTTreeNode)n.Tag).text==FTConst._ObjectsToBePlaced) e.Effect=DragDropEffects.None;
						if(n.Tag is FTTreeNode && this.CurrentTreeView.ActiveFolder!=null && this.CurrentTreeView.ActiveFolder._f329b_((FTTreeNode)n.Tag, true)) e.Effect=DragDropEffects.None;
					} else this.CurrentTreeView.SelectedNode=this.oldNode;
			} catch {}
			SetDragEffect(e);
		}

		/// <summary>
		/// Drop handling has three cases: moving a circuit, moving a folder, or adding files. A
		/// drop over a circuit node targets that circuit's parent folder. The project node targets
		/// its root folder _f32a9_. The objects-to-be-placed folder is never a target.
		/// </summary>
		private void tv_DragDrop(object sender, DragEventArgs e) {
			try {
				Point p=this.CurrentTreeView.PointToClient(new Point(e.X, e.Y));
				TreeNode nn=this.CurrentTreeView.GetNodeAt(p);
				if(e.Data.GetDataPresent(typeof(FTCircuit))) {
					// circuit into folder
					FTTreeNode n=null;
					FTCircuit cc=null;
					if(nn!=null) {
						if(nn.Tag is FTCircuit) {
							cc=(FTCircuit)nn.Tag;
							nn=nn.Parent;
						}
						if(nn.Tag is FTProject) n=((FTProject)nn.Tag)._f32a9_;
						else if(nn.Tag is FTTreeNode) n=(FTTreeNode)nn.Tag;
					}
					if(n!=null && n.text!=FTConst._ObjectsToBePlaced) {
						TreeNode oldNode=this.oldNode;
						if(oldNode!=null && oldNode.Tag is FTCircuit) {
							FTCircuit oldc=(FTCircuit)oldNode.Tag;
							if(oldc!=null) {
								// When dropped onto another circuit, the moved circuit is inserted
								// at that circuit's position; if the target is the third circuit,
								// index is 2. Dropping onto a folder or onto itself passes -1.
								int index=cc!=null && oldc!=cc ? n.Circuits.IndexOf(cc) : -1;
								this._sim._f13ef_(oldc,n,index);
							}
						}
					}
				}
		
				else if(e.Data.GetDataPresent(typeof(FTTreeNode))) {
					// folder into folder
					FTTreeNode tn=null;
					if(nn!=null) {
						// A folder dropped on a circuit goes into that circuit's parent folder.
						// The move also needs the root's project, which _f13f0_ takes along with
						// the folder (from oldNode) and the target.
						if(nn.Tag is FTCircuit) nn=nn.Parent;
						if(nn.Tag is FTProject) tn=((FTProject)nn.Tag)._f32a9_;
						else if(nn.Tag is FTTreeNode) tn=(FTTreeNode)nn.Tag;
					}
					if(tn!=null && tn.text!=FTConst._ObjectsToBePlaced) {
						TreeNode oldNode=this.oldNode;
						if(oldNode!=null && oldNode.Tag is FTTreeNode) {
							FTTreeNode n=(FTTreeNode)oldNode.Tag;
							if(n!=null) { 
								ProjectTreeView tv=this.CurrentTreeView;
								if(tv!=null && tv.Nodes!=null && tv.Nodes.Count>0 && tv.Nodes[0].Tag is FTProject) this._sim._f13f0_((FTProject)tv.Nodes[0].Tag,n,tn);
							}
						}
					}
				}
		
				else if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
					FTTreeNode n=null;
					FTCircuit cc=null;
					// With no node under the pointer, files go to the root node, so a drop on
					// empty space still adds them to the project's root folder.
					if(nn==null && this.CurrentTreeView.Nodes!=null && this.CurrentTreeView.Nodes.Count>0) nn=this.CurrentTreeView.Nodes[0];
					if(nn!=null) {
						if(nn.Tag is FTCircuit) {
							cc=(FTCircuit)nn.Tag;
							nn=nn.Parent;
						}
						if(nn.Tag is FTProject) n=((FTProject)nn.Tag)._f32a9_;
						else if(nn.Tag is FTTreeNode) n=(FTTreeNode)nn.Tag;
					}
					if(n!=null && n.text!=FTConst._ObjectsToBePlaced) {
						string[] files=(string[])e.Data.GetData(DataFormats.FileDrop);
						// Dropping onto a circuit passes that circuit's position so the files are
						// inserted there; -1 means no position.
						int index=cc==null ? -1 : n.Circuits.IndexOf(cc);
						this._sim._f13ee_(files, this._f1883_, n, index);
						// add circuit from cds file
						try {
							FTProject ap=this._f1883_;
							var cd_replacements=new Dictionary<FTCircuit, FTTreeNode>();
							var cd_replacements2=new Dictionary<FTCircuit, FTTreeNode>();
							var tbnames=new Dictionary<string, bool>();
							foreach(FTCircuit c in n) {
								FTCircuit okF=c;
								// The && binds tighter than ||, so this matches a circuit with
								// null Components, or one with an empty Components list whose file
								// is a .txt file. Such a circuit is paired with a project circuit
								// of the same short name with extension "circ", for example a.txt
								// with a.circ.
								if(c.Components==null || c.Components.Count < 1 && Path.GetExtension(c.file_name).ToLower()==".txt") if(ap!=null) {
									FTCircuit okFF=ap._f32a9_.GetCircuitByShortFilename(Path.ChangeExtension(Path.GetFileName(c.file_name),"circ"));
									if(okFF!=null) {
										FTTreeNode root=ap._f32a9_._f18f9_(c);
										if(root!=null) {
											// Copies the matching .circ circuit into the same
											// project and places the copy beside the .txt file's
											// directory. Both dictionaries remember the folder, so
											// the folder changes happen only after the loop over n
											// ends.
											FTCircuit circ=this._sim._f1635_(okFF, ap, ap);
											circ.file_name=Path.Combine(Path.GetDirectoryName(c.file_name), Path.GetFileName(okFF.file_name));
											cd_replacements.Add(c, root);
											cd_replacements2.Add(circ, root);
											okF=circ;
										}
									}
								}
								// Gives file names in this folder a case-insensitive unique name:
								// a second x.circ becomes x_1.circ and a third x_2.circ. The
								// counter starts at 1, and the new name is written back into
								// file_name.
								if(SharedResources._f2517_(SharedResources._f2511_.DebugMenu)) { // test name!
									string nn_=Path.GetFileName(okF.file_name);
									int ni=1;
									while(tbnames.ContainsKey(nn_.ToLower())) nn_=Path.GetFileNameWithoutExtension(okF.file_name)+"_"+(ni++).ToString()+Path.GetExtension(okF.file_name);
									tbnames.Add(nn_.ToLower(),true);
									okF.file_name=Path.Combine(Path.GetDirectoryName(okF.file_name),nn_);
								}
							}
							// Applies _f329e_ for each entry found and _f32a2_ for each copy on
							// the folder recorded for it. The existing tab is then refreshed
							// through _f13ec_, which never creates a new tab.
							if(cd_replacements.Count>0 || cd_replacements2.Count>0) {
								foreach(FTCircuit f in cd_replacements.Keys) cd_replacements[f]._f329e_(f);
								foreach(FTCircuit f in cd_replacements2.Keys) cd_replacements2[f]._f32a2_(f);
								this._f13ec_(ap);
							}
						} catch { }
					}
				}

			} catch {
				// Only an exception in the outer block clears the remembered drag node.
				this.oldNode=null;
			}
		}

		private void RenameFileToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				FTCircuit f=this._f1885_;
				if(f!=null) this._sim._f1499_(f,null);
			} catch {}
		}

		/// <summary>
		/// Resizing is done, so _sim snaps the floating window; docked frameless layouts are
		/// ignored.
		/// </summary>
		private void ProjectForm_ResizeEnd(object sender, EventArgs e) {
			if(this.DockedWithoutFrame) return;
			this._sim.SnapWindow(this);
		}

		// Docked under Mono the window has no frame (DockDiagram), so the user cannot move or size
		// it; Mono still raises ResizeBegin/ResizeEnd on it when it lays the panel out, with a
		// width X never gave it, which must not undock it nor become the panel's width.
		private bool DockedWithoutFrame { get { return this.Parent is Panel && this.FormBorderStyle==FormBorderStyle.None; } }

		/// <summary>
		/// Repaints at once instead of waiting for the next paint cycle, so the tree and tabs keep
		/// up during live resizing.
		/// </summary>
		private void ProjectForm_Resize(object sender, EventArgs e) {
			this.Invalidate();
			this.Update();
		}

		/// <summary>
		/// A user resize releases docking so the form can take the size the user drags to.
		/// </summary>
		private void ProjectForm_ResizeBegin(object sender, EventArgs e) {
			if(this.DockedWithoutFrame) return;
			this.Dock=DockStyle.None;
		}

		/// <summary>
		/// The target project comes from the submenu item's Tag, which cmsForm_Opening fills in.
		/// The active circuit is copied from this project into the target and named by
		/// _f13a7_(target). The copy is then shown in _sim's active window. Only when _f13f2_ adds
		/// it to the target's root folder does this window switch to the target's tab, select the
		/// copy and open its properties.
		/// </summary>
		private void CopyFileToProject_Click(object sender, EventArgs e) {
			if(sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is FTProject) {
				FTProject target=(FTProject)((ToolStripMenuItem)sender).Tag;
				if(this._f1883_!=null && this._f1885_!=null) {
					FTCircuit copy=this._sim._f1635_(this._f1885_, this._f1883_, target);
					if(copy!=null) {
						FTTreeNode folder=target._f32a9_;
						copy.file_name=this._sim._f13a7_(target).file_name;
						_c17_ w=this._sim._f1202_;
						if(w!=null) {
							w._f288_=copy;
							w.InvalidateAllViews(true);
						}
						if(this._sim._f13f2_(copy, -1L, target, folder)) {
							this._f1883_=target;
							this._f1885_=copy;
							this._sim.OpenCircuitProps(copy, _cdf_._f82d_._e75_);
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the copy-to-project submenu on each opening. Click handlers of the old items
		/// are detached before Clear so the discarded items hold no reference to this form. Each
		/// other open project, compared by reference, gets one item named by its root folder text,
		/// or by its file name without extension when that text is empty. With three projects open
		/// there are two items; with one, the submenu is disabled.
		/// </summary>
		private void cmsForm_Opening(object sender, CancelEventArgs e) {
			SharedResources.TranslateControls(this.cmsForm.Items);
			this.RemoveFolderHelper(this._alwaysOnTopMenuItem,this._alwaysOnTopMenuSep);
			try {
				foreach(ToolStripMenuItem i in this.copyToProjectToolStripMenuItem.DropDownItems) i.Click-=new EventHandler(this.CopyFileToProject_Click);
			} catch { }
			this.copyToProjectToolStripMenuItem.DropDownItems.Clear();
			try {
				if(this._sim.Projects.Count>1) {
					foreach(FTProject p in this._sim.Projects) if(!ReferenceEquals(p, this._f1883_)) {
						ToolStripMenuItem i=new ToolStripMenuItem();
						i.Text=(p._f32a9_==null || String.IsNullOrEmpty(p._f32a9_.text)) ? Path.GetFileNameWithoutExtension(p.file_name) : p._f32a9_.text;
						i.Tag=p;
						i.Click+=new EventHandler(this.CopyFileToProject_Click);
						this.copyToProjectToolStripMenuItem.DropDownItems.Add(i);
					}
					this.copyToProjectToolStripMenuItem.Enabled=true;
				} else this.copyToProjectToolStripMenuItem.Enabled=false;
			} catch { }
		}

		/// <summary>
		/// Repeats the menu choice of ProjectTreeView_MouseClick for selections made by keyboard or
		/// in code.
		/// </summary>
		private void ProjectTreeView_AfterSelect(object sender, TreeViewEventArgs e) {
			try {
				if(this.CurrentTreeView!=null) {
					TreeNode node=e.Node;
					if(node!=null && node.Tag!=null && node.Tag is FTCircuit) this.CurrentTreeView.ContextMenuStrip=cmsForm; else if(node!=null && node.Tag!=null && node.Tag is long) this.CurrentTreeView.ContextMenuStrip=cmsForm; else if(node!=null && node.Tag!=null && node.Tag is FTTreeNode && ((FTTreeNode) node.Tag).text==FTConst._ObjectsToBePlaced) this.CurrentTreeView.ContextMenuStrip=this.cmsObjectsToBePlaced; else this.CurrentTreeView.ContextMenuStrip=cmsFolder;
				}
			} catch { this.CurrentTreeView.ContextMenuStrip=null; }
		}

		private void cmsObjectsToBePlaced_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			SharedResources.TranslateControls(cmsObjectsToBePlaced.Items);
			this.RemoveFolderHelper(this._alwaysOnTopPartsMenuItem,this._alwaysOnTopPartsSep);
		}

		/// <summary>
		/// Unlike the double-click path, this reads the file name from _f1883_ directly.
		/// </summary>
		private void openPartLibMenuItem_Click(object sender, EventArgs e) {
			try {
				FTTreeNode node=this._f1884_;
				if(node!=null && node.text==FTConst._ObjectsToBePlaced) {
					FTProject p=this._sim._f806_._f72d_(node);
					if(p==null) p=this._sim._f806_._f71c_(node, this._f1883_.file_name, true);
				}
			} catch { }
		}
		
		private void AddActiveWindowToProject_Click(object sender, EventArgs e) {
			try {
				FTTreeNode node=this.CurrentTreeView.ActiveFolder;
				if(node!=null) this._sim._f13f3_(this._f1883_,node);
			} catch { }
		}

		private void RemoveActiveWindowFromProject_Click(object sender, EventArgs e) {
			this._sim._f13f8_();
		}

		/// <summary>
		/// Duplicates only a circuit that the project's root folder reports as its own, and only
		/// when the tree has a single root. The copy goes into the same folder as the original, is
		/// named by _f13a7_, is shown in the active window, and opens its properties once _f13f2_
		/// adds it.
		/// </summary>
		private void DuplicateFileToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				FTCircuit f=this._f1885_;
				if(f!=null) {
					TreeNode tn=this.CurrentTreeView.Nodes[0];
					FTProject prj=(FTProject)tn.Tag;
					if(prj!=null && prj._f32a9_!=null && prj._f32a9_._f20b8_(f)) {
						FTCircuit copy=this._sim._f1635_(f, prj, prj);
						if(copy!=null && this.CurrentTreeView.Nodes!=null && this.CurrentTreeView.Nodes.Count==1) {
							FTTreeNode folder=prj._f32a9_._f18f9_(f);
							copy.file_name=this._sim._f13a7_(prj).file_name;
							_c17_ w=this._sim._f1202_;
							if(w!=null) {
								w._f288_=copy;
								w.InvalidateAllViews(true);
								// A copy whose _f2124_ is _ea6_ additionally has _f31d_ called on
								// the window with _e36_ and false.
								if(copy._f2124_==FTCircuit._f2123_._ea6_) w._f31d_(_c17_._f29f_._e36_, false);
							}
							if(this._sim._f13f2_(copy, -1L, this._f1883_, folder)) this._sim.OpenCircuitProps(copy, _cdf_._f82d_._e75_);
						}
					}
				}
			} catch { }
		}

		/// <summary>
		/// Shared by the three always-on-top items. The clicked item's check flips and becomes
		/// TopMost; the other two pick up the new state the next time their menu opens, through
		/// RemoveFolderHelper.
		/// </summary>
		private void AlwaysOnTopMenuItem_Click(object sender, EventArgs e) {
			try {
				if(sender is ToolStripMenuItem) {
					ToolStripMenuItem i=(ToolStripMenuItem)sender;
					i.Checked=!i.Checked;
					this.TopMost=i.Checked;
				}
			} catch { }
		}

		/// <summary>
		/// Publishes the newly selected tab's project to _sim, or null when the last tab is gone.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
			this._sim._f10c0_=this._f1883_; 
		}

		private void contextMenuStripTabs_Opening(object sender, CancelEventArgs e) {
			SharedResources.TranslateControls(this._contextMenuStripTabs.Items);
		}

		private void TabContextCloseTabs_Click(object sender, EventArgs e) {
			this._sim._f1421_(this._f1883_);
		}

		private void TabContextProjProps_Click(object sender, EventArgs e) {
			try {
				if(this._f1883_!=null) this._sim._f1433_(this._f1883_, this._f1883_._f32a9_);
			} catch { }
		}

		/// <summary>
		/// Acts only when the close button of the selected tab is clicked, since _f1883_ is always
		/// the selected tab's project; close clicks on other tabs are ignored.
		/// </summary>
		private void tabControl1_TabCloseClicked(object sender, TabControlEx.TabCloseClickedEventArgs e) {
			if(e.Index==this.tabControl1.SelectedIndex) this._sim._f1421_(this._f1883_);
		}

		/// <summary>
		/// Proceeds only when _sim._f13e7_ accepts the project. The starting circuit is the active
		/// one, or the first circuit of the active folder. When _f2046_ cannot read numbering from
		/// it, the dialog starts at number 1 with empty texts. The last dialog flag is false only
		/// when the circuit sits directly in the root folder's Circuits. On OK, all dialog values
		/// go to _f149b_.
		/// </summary>
		private void RenumberMenuItem_Click(object sender, EventArgs e) {
			try {
				FTProject prj=this._f1883_;
				if(!this._sim._f13e7_(prj,null)) return;
				FTCircuit f=this._f1885_;
				if(f==null) {
					FTTreeNode f2=this._f1884_;
					if(f2!=null) foreach(FTCircuit fc in f2) {f=fc; break;}
				}
				
				if(f!=null && prj!=null) {
					int dpos=0; string dpre=""; string dpos2=""; int npos=0;
					bool ndone=true;
					if(!f._f2046_(prj,out dpos, out dpre, out dpos2, out npos)) {
						dpos=1; dpre=""; dpos2=""; npos=0;
					}
					if(prj._f32a9_!=null && prj._f32a9_.Circuits.Contains(f)) ndone=false;
					_cbd_ dlg=new _cbd_(dpre,dpos2,dpos,npos,ndone);
					if(dlg.ShowDialog()==DialogResult.OK) this._sim._f149b_(prj, f, dlg.Prefix, dlg.NextNumber, dlg.Schl_Gr1, dlg.Absch_Nr, dlg.No9Count);
				}
			} catch {}
		}

		/// <summary>
		/// Disposes the designer-created container, which owns the context menus and both image
		/// lists.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components!=null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Both folder items and the separator before the renumber item start
		/// hidden until cmsFolder_Opening shows them. The copy-to-project item has no handler of
		/// its own, because its sub-items are built at opening. imageList2 supplies tab icons 0 and
		/// 1 for _f1889_.
		/// </summary>
		private void InitializeComponent() {
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(_cb0_));
			this.cmsForm=new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.closeAllWindowsToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1=new System.Windows.Forms.ToolStripSeparator();
			this.removeFileToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.renameFileToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.duplicateFileToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.copyToProjectToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2=new System.Windows.Forms.ToolStripSeparator();
			this._renumberMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.propertiesToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this._alwaysOnTopMenuSep=new System.Windows.Forms.ToolStripSeparator();
			this._alwaysOnTopMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.cmsFolder=new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addFileToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.newProjectCircuitFileToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2=new System.Windows.Forms.ToolStripMenuItem();
			this.existingProjectFilesToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4=new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemAddActiveWindowToProject=new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemRemoveActiveWindowFromProject=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3=new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemNewFolder=new System.Windows.Forms.ToolStripMenuItem();
			this.removeFolderToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5=new System.Windows.Forms.ToolStripSeparator();
			this._renumberFolderMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.folderPopUpPropertiesToolStripMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this._alwaysOnTopFolderSep=new System.Windows.Forms.ToolStripSeparator();
			this._alwaysOnTopFolderMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1=new System.Windows.Forms.ImageList(this.components);
			this.cmsObjectsToBePlaced=new System.Windows.Forms.ContextMenuStrip(this.components);
			this._openPartLibMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this._alwaysOnTopPartsSep=new System.Windows.Forms.ToolStripSeparator();
			this._alwaysOnTopPartsMenuItem=new System.Windows.Forms.ToolStripMenuItem();
			this._contextMenuStripTabs=new System.Windows.Forms.ContextMenuStrip(this.components);
			this._tabContextCloseTabs=new System.Windows.Forms.ToolStripMenuItem();
			this._tabContextProjProps=new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl1=new TabControlEx();
			this.imageList2=new System.Windows.Forms.ImageList(this.components);
			this.cmsForm.SuspendLayout();
			this.cmsFolder.SuspendLayout();
			this.cmsObjectsToBePlaced.SuspendLayout();
			this._contextMenuStripTabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmsForm
			// 
			this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.openToolStripMenuItem,
				this.closeAllWindowsToolStripMenuItem,
				this.toolStripSeparator1,
				this.removeFileToolStripMenuItem,
				this.renameFileToolStripMenuItem,
				this.duplicateFileToolStripMenuItem,
				this.copyToProjectToolStripMenuItem,
				this.toolStripSeparator2,
				this._renumberMenuItem,
				this.propertiesToolStripMenuItem,
				this._alwaysOnTopMenuSep,
				this._alwaysOnTopMenuItem});
			this.cmsForm.Name="cmsForm";
			this.cmsForm.RenderMode=System.Windows.Forms.ToolStripRenderMode.System;
			this.cmsForm.Size=new System.Drawing.Size(265, 242);
			this.cmsForm.Opening+=new System.ComponentModel.CancelEventHandler(this.cmsForm_Opening);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name="openToolStripMenuItem";
			this.openToolStripMenuItem.Size=new System.Drawing.Size(264, 22);
			this.openToolStripMenuItem.Text="~MenuItemOpenProjectFile";
			this.openToolStripMenuItem.Click+=new System.EventHandler(this.OpenToolStripMenuItem_Click);
			// 
			// closeAllWindowsToolStripMenuItem
			// 
			this.closeAllWindowsToolStripMenuItem.Name="closeAllWindowsToolStripMenuItem";
			this.closeAllWindowsToolStripMenuItem.Size=new System.Drawing.Size(264, 22);
			this.closeAllWindowsToolStripMenuItem.Text="~MenuItemCloseProjectWindows";
			this.closeAllWindowsToolStripMenuItem.Click+=new System.EventHandler(this.CloseAllWindowsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name="toolStripSeparator1";
			this.toolStripSeparator1.Size=new System.Drawing.Size(261, 6);
			// 
			// removeFileToolStripMenuItem
			// 
			this.removeFileToolStripMenuItem.Name="removeFileToolStripMenuItem";
			this.removeFileToolStripMenuItem.Size=new System.Drawing.Size(264, 22);
			this.removeFileToolStripMenuItem.Text="~MenuItemRemoveFileFromProject";
			this.removeFileToolStripMenuItem.Click+=new System.EventHandler(this.RemoveFileToolStripMenuItem_Click);
			// 
			// renameFileToolStripMenuItem
			// 
			this.renameFileToolStripMenuItem.Name="renameFileToolStripMenuItem";
			this.renameFileToolStripMenuItem.Size=new System.Drawing.Size(264, 22);
			this.renameFileToolStripMenuItem.Text="~MenuItemRenameFile";
			this.renameFileToolStripMenuItem.Click+=new System.EventHandler(this.RenameFileToolStripMenuItem_Click);
			// 
			// duplicateFileToolStripMenuItem
			// 
			this.duplicateFileToolStripMenuItem.Name="duplicateFileToolStripMenuItem";
			this.duplicateFileToolStripMenuItem.Size=new System.Drawing.Size(264, 22);
			this.duplicateFileToolStripMenuItem.Text="~MenuItemDuplicateFile";
			this.duplicateFileToolStripMenuItem.Click+=new System.EventHandler(this.DuplicateFileToolStripMenuItem_Click);
			// 
			// copyToProjectToolStripMenuItem
			// 
			this.copyToProjectToolStripMenuItem.Name="copyToProjectToolStripMenuItem";
			this.copyToProjectToolStripMenuItem.Size=new System.Drawing.Size(264, 22);
			this.copyToProjectToolStripMenuItem.Text="~MenuItemCopyFileToOtherProject";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name="toolStripSeparator2";
			this.toolStripSeparator2.Size=new System.Drawing.Size(261, 6);
			// 
			// _renumberMenuItem
			// 
			this._renumberMenuItem.Name="_renumberMenuItem";
			this._renumberMenuItem.Size=new System.Drawing.Size(264, 22);
			this._renumberMenuItem.Text="~MenuItemRenumberProjectPages";
			this._renumberMenuItem.Click+=new System.EventHandler(this.RenumberMenuItem_Click);
			// 
			// propertiesToolStripMenuItem
			// 
			this.propertiesToolStripMenuItem.Name="propertiesToolStripMenuItem";
			this.propertiesToolStripMenuItem.Size=new System.Drawing.Size(264, 22);
			this.propertiesToolStripMenuItem.Text="~MenuItemCircuitProps";
			this.propertiesToolStripMenuItem.Click+=new System.EventHandler(this.PropertiesToolStripMenuItem_Click);
			// 
			// _alwaysOnTopMenuSep
			// 
			this._alwaysOnTopMenuSep.Name="_alwaysOnTopMenuSep";
			this._alwaysOnTopMenuSep.Size=new System.Drawing.Size(261, 6);
			// 
			// _alwaysOnTopMenuItem
			// 
			this._alwaysOnTopMenuItem.Name="_alwaysOnTopMenuItem";
			this._alwaysOnTopMenuItem.Size=new System.Drawing.Size(264, 22);
			this._alwaysOnTopMenuItem.Text="~OptionWindowAlwaysOnTop";
			this._alwaysOnTopMenuItem.Click+=new System.EventHandler(this.AlwaysOnTopMenuItem_Click);
			// 
			// cmsFolder
			// 
			this.cmsFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addFileToolStripMenuItem,
				this.toolStripSeparator4,
				this.MenuItemAddActiveWindowToProject,
				this.MenuItemRemoveActiveWindowFromProject,
				this.toolStripSeparator3,
				this.toolStripMenuItemNewFolder,
				this.removeFolderToolStripMenuItem,
				this.toolStripSeparator5,
				this._renumberFolderMenuItem,
				this.folderPopUpPropertiesToolStripMenuItem,
				this._alwaysOnTopFolderSep,
				this._alwaysOnTopFolderMenuItem});
			this.cmsFolder.Name="cmsForm";
			this.cmsFolder.RenderMode=System.Windows.Forms.ToolStripRenderMode.System;
			this.cmsFolder.Size=new System.Drawing.Size(323, 204);
			this.cmsFolder.Opening+=new System.ComponentModel.CancelEventHandler(this.cmsFolder_Opening);
			// 
			// addFileToolStripMenuItem
			// 
			this.addFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newProjectCircuitFileToolStripMenuItem,
				this.toolStripMenuItem2,
				this.existingProjectFilesToolStripMenuItem});
			this.addFileToolStripMenuItem.Name="addFileToolStripMenuItem";
			this.addFileToolStripMenuItem.Size=new System.Drawing.Size(322, 22);
			this.addFileToolStripMenuItem.Text="~MenuItemAddFile";
			// 
			// newProjectCircuitFileToolStripMenuItem
			// 
			this.newProjectCircuitFileToolStripMenuItem.Image=EvviVan.Properties.Resources.TreeViewCircuit1;
			this.newProjectCircuitFileToolStripMenuItem.ImageTransparentColor=System.Drawing.Color.Fuchsia;
			this.newProjectCircuitFileToolStripMenuItem.Name="newProjectCircuitFileToolStripMenuItem";
			this.newProjectCircuitFileToolStripMenuItem.Size=new System.Drawing.Size(260, 22);
			this.newProjectCircuitFileToolStripMenuItem.Text="~MenuItemNewProjectCircuitFile";
			this.newProjectCircuitFileToolStripMenuItem.Click+=new System.EventHandler(this.NewProjectCircuitFileToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
			this.toolStripMenuItem2.ImageTransparentColor=System.Drawing.Color.Fuchsia;
			this.toolStripMenuItem2.Name="toolStripMenuItem2";
			this.toolStripMenuItem2.Size=new System.Drawing.Size(260, 22);
			this.toolStripMenuItem2.Text="~MenuItemNewProjectPartsListFile";
			this.toolStripMenuItem2.Click+=new System.EventHandler(this.NewProjectPartsListFileToolStripMenuItem_Click);
			// 
			// existingProjectFilesToolStripMenuItem
			// 
			this.existingProjectFilesToolStripMenuItem.Name="existingProjectFilesToolStripMenuItem";
			this.existingProjectFilesToolStripMenuItem.Size=new System.Drawing.Size(260, 22);
			this.existingProjectFilesToolStripMenuItem.Text="~MenuItemExistingProjectFiles";
			this.existingProjectFilesToolStripMenuItem.Click+=new System.EventHandler(this.ExistingProjectFilesToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name="toolStripSeparator4";
			this.toolStripSeparator4.Size=new System.Drawing.Size(319, 6);
			// 
			// MenuItemAddActiveWindowToProject
			// 
			this.MenuItemAddActiveWindowToProject.Name="MenuItemAddActiveWindowToProject";
			this.MenuItemAddActiveWindowToProject.Size=new System.Drawing.Size(322, 22);
			this.MenuItemAddActiveWindowToProject.Text="~MenuItemAddActiveWindowToProject";
			this.MenuItemAddActiveWindowToProject.Click+=new System.EventHandler(this.AddActiveWindowToProject_Click);
			// 
			// MenuItemRemoveActiveWindowFromProject
			// 
			this.MenuItemRemoveActiveWindowFromProject.Name="MenuItemRemoveActiveWindowFromProject";
			this.MenuItemRemoveActiveWindowFromProject.Size=new System.Drawing.Size(322, 22);
			this.MenuItemRemoveActiveWindowFromProject.Text="~MenuItemRemoveActiveWindowFromProject";
			this.MenuItemRemoveActiveWindowFromProject.Click+=new System.EventHandler(this.RemoveActiveWindowFromProject_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name="toolStripSeparator3";
			this.toolStripSeparator3.Size=new System.Drawing.Size(319, 6);
			// 
			// toolStripMenuItemNewFolder
			// 
			this.toolStripMenuItemNewFolder.Image=((System.Drawing.Image)(resources.GetObject("toolStripMenuItemNewFolder.Image")));
			this.toolStripMenuItemNewFolder.ImageTransparentColor=System.Drawing.Color.Fuchsia;
			this.toolStripMenuItemNewFolder.Name="toolStripMenuItemNewFolder";
			this.toolStripMenuItemNewFolder.Size=new System.Drawing.Size(322, 22);
			this.toolStripMenuItemNewFolder.Text="~MenuItemNewProjectFolder";
			this.toolStripMenuItemNewFolder.Visible=false;
			this.toolStripMenuItemNewFolder.Click+=new System.EventHandler(this.NewFolderToolStripMenuItem_Click);
			// 
			// removeFolderToolStripMenuItem
			// 
			this.removeFolderToolStripMenuItem.Name="removeFolderToolStripMenuItem";
			this.removeFolderToolStripMenuItem.Size=new System.Drawing.Size(322, 22);
			this.removeFolderToolStripMenuItem.Text="~MenuItemRemoveFolderFromProject";
			this.removeFolderToolStripMenuItem.Visible=false;
			this.removeFolderToolStripMenuItem.Click+=new System.EventHandler(this.RemoveFolderToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name="toolStripSeparator5";
			this.toolStripSeparator5.Size=new System.Drawing.Size(319, 6);
			this.toolStripSeparator5.Visible=false;
			// 
			// _renumberFolderMenuItem
			// 
			this._renumberFolderMenuItem.Name="_renumberFolderMenuItem";
			this._renumberFolderMenuItem.Size=new System.Drawing.Size(322, 22);
			this._renumberFolderMenuItem.Text="~MenuItemRenumberProjectPages";
			this._renumberFolderMenuItem.Click+=new System.EventHandler(this.RenumberMenuItem_Click);
			// 
			// folderPopUpPropertiesToolStripMenuItem
			// 
			this.folderPopUpPropertiesToolStripMenuItem.Name="folderPopUpPropertiesToolStripMenuItem";
			this.folderPopUpPropertiesToolStripMenuItem.Size=new System.Drawing.Size(322, 22);
			this.folderPopUpPropertiesToolStripMenuItem.Text="~MenuItemFolderProps";
			this.folderPopUpPropertiesToolStripMenuItem.Click+=new System.EventHandler(this.FolderPropertiesToolStripMenuItem_Click);
			// 
			// _alwaysOnTopFolderSep
			// 
			this._alwaysOnTopFolderSep.Name="_alwaysOnTopFolderSep";
			this._alwaysOnTopFolderSep.Size=new System.Drawing.Size(319, 6);
			// 
			// _alwaysOnTopFolderMenuItem
			// 
			this._alwaysOnTopFolderMenuItem.Name="_alwaysOnTopFolderMenuItem";
			this._alwaysOnTopFolderMenuItem.Size=new System.Drawing.Size(322, 22);
			this._alwaysOnTopFolderMenuItem.Text="~OptionWindowAlwaysOnTop";
			this._alwaysOnTopFolderMenuItem.Click+=new System.EventHandler(this.AlwaysOnTopMenuItem_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream=((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor=System.Drawing.Color.Transparent;
			// the image stream is missing from the resources: blank placeholders
			for(int i=this.imageList1.Images.Count; i<8; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.Images.SetKeyName(0, "TreeViewFolder1.bmp");
			this.imageList1.Images.SetKeyName(1, "TreeViewFolder2.bmp");
			this.imageList1.Images.SetKeyName(2, "TreeViewCircuit1.bmp");
			this.imageList1.Images.SetKeyName(3, "TreeViewPartsList3.bmp");
			this.imageList1.Images.SetKeyName(4, "lock.gif");
			this.imageList1.Images.SetKeyName(5, "warn.gif");
			this.imageList1.Images.SetKeyName(6, "TreeViewBox.bmp");
			this.imageList1.Images.SetKeyName(7, "flash.gif");
			// 
			// cmsObjectsToBePlaced
			// 
			this.cmsObjectsToBePlaced.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._openPartLibMenuItem,
				this._alwaysOnTopPartsSep,
				this._alwaysOnTopPartsMenuItem});
			this.cmsObjectsToBePlaced.Name="cmsObjectsToBePlaced";
			this.cmsObjectsToBePlaced.RenderMode=System.Windows.Forms.ToolStripRenderMode.System;
			this.cmsObjectsToBePlaced.Size=new System.Drawing.Size(286, 54);
			this.cmsObjectsToBePlaced.Opening+=new System.ComponentModel.CancelEventHandler(this.cmsObjectsToBePlaced_Opening);
			// 
			// _openPartLibMenuItem
			// 
			this._openPartLibMenuItem.Name="_openPartLibMenuItem";
			this._openPartLibMenuItem.Size=new System.Drawing.Size(285, 22);
			this._openPartLibMenuItem.Text="~MenuItemOpenFolderInSymbolLibrary";
			this._openPartLibMenuItem.Click+=new System.EventHandler(this.openPartLibMenuItem_Click);
			// 
			// _alwaysOnTopPartsSep
			// 
			this._alwaysOnTopPartsSep.Name="_alwaysOnTopPartsSep";
			this._alwaysOnTopPartsSep.Size=new System.Drawing.Size(282, 6);
			// 
			// _alwaysOnTopPartsMenuItem
			// 
			this._alwaysOnTopPartsMenuItem.Name="_alwaysOnTopPartsMenuItem";
			this._alwaysOnTopPartsMenuItem.Size=new System.Drawing.Size(285, 22);
			this._alwaysOnTopPartsMenuItem.Text="~OptionWindowAlwaysOnTop";
			this._alwaysOnTopPartsMenuItem.Click+=new System.EventHandler(this.AlwaysOnTopMenuItem_Click);
			// 
			// _contextMenuStripTabs
			// 
			this._contextMenuStripTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._tabContextCloseTabs,
				this._tabContextProjProps});
			this._contextMenuStripTabs.Name="_contextMenuStripTabs";
			this._contextMenuStripTabs.RenderMode=System.Windows.Forms.ToolStripRenderMode.System;
			this._contextMenuStripTabs.Size=new System.Drawing.Size(191, 48);
			this._contextMenuStripTabs.Opening+=new System.ComponentModel.CancelEventHandler(this.contextMenuStripTabs_Opening);
			// 
			// _tabContextCloseTabs
			// 
			this._tabContextCloseTabs.Image=EvviVan.Properties.Resources.close;
			this._tabContextCloseTabs.Name="_tabContextCloseTabs";
			this._tabContextCloseTabs.Size=new System.Drawing.Size(190, 22);
			this._tabContextCloseTabs.Text="~MenuItemClose";
			this._tabContextCloseTabs.Click+=new System.EventHandler(this.TabContextCloseTabs_Click);
			// 
			// _tabContextProjProps
			// 
			this._tabContextProjProps.Name="_tabContextProjProps";
			this._tabContextProjProps.Size=new System.Drawing.Size(190, 22);
			this._tabContextProjProps.Text="~MenuItemProperties";
			this._tabContextProjProps.Click+=new System.EventHandler(this.TabContextProjProps_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.CloseImage=EvviVan.Properties.Resources.close;
			this.tabControl1.ContextMenuStrip=this._contextMenuStripTabs;
			this.tabControl1.Dock=System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.DrawMode=System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tabControl1.ImageList=this.imageList2;
			this.tabControl1.ItemSize=new System.Drawing.Size(10, 22);
			this.tabControl1.Location=new System.Drawing.Point(0, 0);
			this.tabControl1.Name="tabControl1";
			this.tabControl1.SelectedIndex=0;
			this.tabControl1.ShowToolTips=true;
			this.tabControl1.Size=new System.Drawing.Size(292, 266);
			this.tabControl1.TabIndex=3;
			this.tabControl1.TabStop=false;
			this.tabControl1.TabCloseClicked+=new TabControlEx.TabCloseClickedEventHandler(this.tabControl1_TabCloseClicked);
			this.tabControl1.SelectedIndexChanged+=new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream=((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor=System.Drawing.Color.Transparent;
			// the image stream is missing from the resources: blank placeholders
			for(int i=this.imageList2.Images.Count; i<2; i++) this.imageList2.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList2.Images.SetKeyName(0, "play.gif");
			this.imageList2.Images.SetKeyName(1, "pause.gif");
			// 
			// _cb0_
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(292, 266);
			this.Controls.Add(this.tabControl1);
			this.DoubleBuffered=true;
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="_cb0_";
			this.ShowIcon=false;
			this.ShowInTaskbar=false;
			this.Text="~TitleProject";
			this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.ProjectForm_FormClosing);
			this.ResizeBegin+=new System.EventHandler(this.ProjectForm_ResizeBegin);
			this.ResizeEnd+=new System.EventHandler(this.ProjectForm_ResizeEnd);
			this.Resize+=new System.EventHandler(this.ProjectForm_Resize);
			this.cmsForm.ResumeLayout(false);
			this.cmsFolder.ResumeLayout(false);
			this.cmsObjectsToBePlaced.ResumeLayout(false);
			this._contextMenuStripTabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
	}
	#endregion
	
	
}
