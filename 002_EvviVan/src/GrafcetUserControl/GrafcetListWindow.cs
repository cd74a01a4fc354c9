/*
 * Modal picker that shows a naturally sorted list of strings and lets the user select several of
 * them. The constructor fills the list box, then records every control whose caption starts with
 * "~" so Translate can later replace those captions. The Format handler shows translated item
 * text. The buttons and a double-click on an item only set DialogResult, and the caller then reads
 * SelectedItems, which holds the raw, untranslated strings.
 */
using GalriVia;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GrafcetUserControl
{
	public class GrafcetListWindow : Form
	{
		/// <summary>
		/// Copies the current selection, in list order, into a new list, so later changes to the
		/// list box do not alter the returned value.
		/// </summary>
		public List<string> SelectedItems {
			get {
				List<string> selItems = new List<string>();
				foreach (string item in this.itemListBox.SelectedItems) selItems.Add(item);
				return selItems;
			}
		}
		public string WindowTitle { get { return this.Text; } set { this.Text = value; } }
		
		public GrafcetListWindow(List<string> items, string windowTitle) : this(items) { this.WindowTitle = windowTitle; }
		
		private Dictionary<Control, string> dicControls = new Dictionary<Control, string>();
		private Dictionary<string, string> dicTranslations = new Dictionary<string, string>();
		
		public GrafcetListWindow(List<string> items) : base()
		{
			this.InitializeComponent();
			// A null list leaves the box empty and also skips the caption scan below, so Translate
			// then has no recorded captions to change.
			if (items == null) return;
			using (NaturalComparer nc = new NaturalComparer()) {
				items.Sort(nc);
			}
			foreach (string item in items) this.itemListBox.Items.Add(item);
			dicControls = TranslationHelper.getControlDictionary(this);
		}

		public void Translate(Dictionary<string, string> dicT) {
			this.dicTranslations = dicT;
			TranslationHelper.Translate(dicControls, dicTranslations);
		}

		private void applyButton_Click(object sender, System.EventArgs e) { this.DialogResult = DialogResult.OK; }

		private void cancelButton_Click(object sender, System.EventArgs e) { this.DialogResult = DialogResult.Cancel; }

		private void itemListBox_Format(object sender, ListControlConvertEventArgs e)
		{
			string translation;
			if (this.dicTranslations != null && this.dicTranslations.TryGetValue(e.Value.ToString(), out translation))
				e.Value = translation;
		}

		private void itemListBox_MouseDoubleClick(object sender, MouseEventArgs e) {
			int itemAtPoint = this.itemListBox.IndexFromPoint(e.Location);
			if (itemAtPoint != ListBox.NoMatches)
				this.DialogResult = DialogResult.OK;
		}

		private void itemListBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.applyButton.Enabled = true;
		}

		#region UserForm methods

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.itemListBox = new ListBox();
			this.cancelButton = new Button();
			this.applyButton = new Button();
			this.SuspendLayout();
			//
			// itemListBox
			//
			this.itemListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.itemListBox.FormattingEnabled = true;
			this.itemListBox.Location = new System.Drawing.Point(12, 12);
			this.itemListBox.Name = "itemListBox";
			this.itemListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.itemListBox.Size = new System.Drawing.Size(335, 225);
			this.itemListBox.TabIndex = 0;
			this.itemListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.itemListBox_MouseDoubleClick);
			this.itemListBox.SelectedIndexChanged += new System.EventHandler(this.itemListBox_SelectedIndexChanged);
			this.itemListBox.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.itemListBox_Format);
			//
			// cancelButton
			//
			this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(272, 246);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "~ButtonCancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			//
			// applyButton
			//
			this.applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.applyButton.Enabled = false;
			this.applyButton.Location = new System.Drawing.Point(176, 246);
			this.applyButton.Name = "applyButton";
			this.applyButton.Size = new System.Drawing.Size(90, 23);
			this.applyButton.TabIndex = 2;
			this.applyButton.Text = "~ButtonApply";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			//
			// GrafcetListWindow
			//
			this.AcceptButton = this.applyButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(359, 278);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.itemListBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(150, 150);
			this.Name = "GrafcetListWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "~GrafcetListWindow";
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private ListBox itemListBox;
		private Button cancelButton;
		private Button applyButton;

		#endregion
	}
}
