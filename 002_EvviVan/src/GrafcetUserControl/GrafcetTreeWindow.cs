/*
 * Modal picker that shows tab-separated keys as a tree and returns the value stored for the chosen
 * leaf. The constructor sorts the keys naturally and mirrors them into a hidden list box. It
 * builds the nodes through the path dictionary, so keys that share a prefix share one branch. The
 * Apply button is enabled only while a leaf is selected, and a double-click on a leaf with a
 * string tag closes the dialog with OK. After it closes, the caller reads SelectedItems, which
 * holds the tag of the selected node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace GrafcetUserControl
{
	public class GrafcetTreeWindow : Form
	{
		/* FIELDS */
		private Dictionary<Control, string> dicControls = new Dictionary<Control, string>();
		private Dictionary<string, string> dicTranslations = new Dictionary<string, string>();
		private Dictionary<string, string> item_dic;
		/// <summary>
		/// Maps each joined prefix path, for example "A\tB", to the node already created for it, so
		/// later keys reuse existing branches instead of adding duplicates.
		/// </summary>
		private Dictionary<string, TreeNode> tree = new Dictionary<string, TreeNode>();

		#region public methods
		
		/// <summary>
		/// Holds at most one entry: the Tag of the selected node, or nothing when no node is
		/// selected or its Tag is not a string.
		/// </summary>
		public List<string> SelectedItems {
			get {
				List<string> selItems = new List<string>();
				try{
					if (this.itemTreeView.SelectedNode != null && this.itemTreeView.SelectedNode.Tag is string) selItems.Add((string)this.itemTreeView.SelectedNode.Tag);
				} catch {
				}
				return selItems;
			}
		}
		public string WindowTitle { get { return this.Text; } set { this.Text = value; } }
		
		public GrafcetTreeWindow(Dictionary<string, string> items, string windowTitle) : this(items) { this.WindowTitle = windowTitle; }
		
		public GrafcetTreeWindow(Dictionary<string, string> items) : base()
		{
			this.InitializeComponent();
			if (items == null) return;
			item_dic = items;
			List<string> sortedItems = new List<string>(items.Keys);
			using (NaturalComparer nc = new NaturalComparer()) {
				sortedItems.Sort(nc);
			}
			foreach (string item in sortedItems) this.itemListBox.Items.Add(item);
			TreeNode root = new TreeNode();
			foreach (string item in sortedItems) {
				TreeNode treeNode_current = root;
				string path = "";
				string[] trunk = item.Split(new char[] { '\t' });
				foreach (string stem in trunk) {
					if (!string.IsNullOrEmpty(path)) path += "\t";
					path += stem;
					if (tree.ContainsKey(path)) treeNode_current = tree[path];
					else {
						TreeNode newNode = new TreeNode();
						newNode.Text = stem;
						// A new node takes the value of the key that first reaches it. With keys
						// "A\tB"->"x" and "A\tC"->"y", nodes A and B get "x" and C gets "y".
						newNode.Tag = item_dic[item];
						treeNode_current.Nodes.Add(newNode);
						tree.Add(path, newNode);
						treeNode_current = newNode;
					}
				}
			}
			// The temporary root only collects the top-level nodes; they are copied out so the
			// tree view shows them without an extra unnamed root.
			TreeNode[] arrTreeNode = new TreeNode[root.Nodes.Count];
			root.Nodes.CopyTo(arrTreeNode, 0);
			this.itemTreeView.Nodes.AddRange(arrTreeNode);
			dicControls = TranslationHelper.getControlDictionary(this);
		}
		
		#endregion
		
		#region private methods
		
		public void Translate(Dictionary<string, string> dicT) {
			this.dicTranslations = dicT;
			TranslationHelper.Translate(dicControls, dicTranslations);
		}
		
		#endregion
		
		#region private events

		private void applyButton_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.OK; }

		private void cancelButton_Click(object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; }

		private void itemListBox_Format(object sender, ListControlConvertEventArgs e)
		{
			string translation;
			if (this.dicTranslations != null && this.dicTranslations.TryGetValue(e.Value.ToString(), out translation))
				e.Value = translation;
		}

		private void itemListBox_MouseDoubleClick(object sender, MouseEventArgs e) {
			object itemAtPoint = this.itemListBox.IndexFromPoint(e.Location);
			if (itemAtPoint != null)
				this.DialogResult = DialogResult.OK;
		}
		
		private void itemTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
			if (e.Node != null && e.Node.Tag is string)
				if (e.Node.Nodes == null || e.Node.Nodes.Count < 1)
					this.DialogResult = DialogResult.OK;
		}
		
		private void itemTreeView_AfterSelect(object sender, TreeViewEventArgs e) {
			try {
				// A leaf enables Apply; a branch node, or no node, falls through to disable it.
				if (e.Node != null) if (e.Node.Nodes == null || e.Node.Nodes.Count < 1) {
					this.applyButton.Enabled = true;
					return;
				}
				this.applyButton.Enabled = false;
			} catch {
			}
		}

		#endregion
		
		#region UserForm methods
		
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.applyButton = new Button();
			this.cancelButton = new Button();
			this.itemListBox = new ListBox();
			this.itemTreeView = new TreeView();
			this.SuspendLayout();
			//
			// applyButton
			//
			this.applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.applyButton.Enabled = false;
			this.applyButton.Location = new Point(174, 241);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new Size(90, 23);
			this.applyButton.TabIndex = 4;
			this.applyButton.Text = "~ButtonApply";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new EventHandler(this.applyButton_Click);
			//
			// cancelButton
			//
			this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(270, 241);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "~ButtonCancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			//
			// itemListBox
			//
			this.itemListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.itemListBox.FormattingEnabled = true;
			this.itemListBox.Location = new Point(12, 234);
			this.itemListBox.Name = "itemListBox";
			this.itemListBox.SelectionMode = SelectionMode.MultiExtended;
			this.itemListBox.Size = new Size(121, 30);
			this.itemListBox.TabIndex = 5;
			this.itemListBox.Visible = false;
			this.itemListBox.MouseDoubleClick += new MouseEventHandler(this.itemListBox_MouseDoubleClick);
			this.itemListBox.Format += new ListControlConvertEventHandler(this.itemListBox_Format);
			//
			// itemTreeView
			//
			this.itemTreeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.itemTreeView.Location = new Point(12, 12);
			this.itemTreeView.Name = "itemTreeView";
			this.itemTreeView.Size = new Size(333, 212);
			this.itemTreeView.TabIndex = 6;
			this.itemTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.itemTreeView_NodeMouseDoubleClick);
			this.itemTreeView.AfterSelect += new TreeViewEventHandler(this.itemTreeView_AfterSelect);
			//
			// GrafcetTreeWindow
			//
			this.AcceptButton = this.applyButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(357, 276);
			this.Controls.Add(this.itemTreeView);
			this.Controls.Add(this.itemListBox);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(250, 150);
			this.Name = "GrafcetTreeWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "~GrafcetListWindow";
			this.ResumeLayout(false);
		}
		
		private IContainer components;
		private Button applyButton;
		private Button cancelButton;
		private ListBox itemListBox;
		private TreeView itemTreeView;
		
		#endregion
	}
}
