/*
 * User control for editing a transition: its name, condition formula, linked label, description
 * and whether that description is shown, plus a picture box the host draws a preview into. Each
 * edit in the name, label or description box, the check box or the formula control raises
 * PreviewUpdateRequired, so the host can redraw PreviewBox. The linked-label list is fetched from
 * a callback each time the drop-down opens. The variables-tree and dialog-lock callbacks are
 * handed straight to the embedded formula control. Captions start as "~" keys and are replaced
 * when Translate is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace GrafcetUserControl
{
	public class TransitionUserControl : UserControl
	{
		/* FIELDS */
		private GetStringListDelegate connectionMarkingCallback;
		private Dictionary<Control, string> dicControls = new Dictionary<Control, string>();
		private Dictionary<string, string> dicTranslations = new Dictionary<string, string>();
		/// <summary>
		/// Mirrors the visibility of previewGroupBox and is changed through ShowPreview.
		/// </summary>
		private bool showPreview = true;
		/* EVENTS */
		public event EventHandler PreviewUpdateRequired;

		#region public methods
		
		public TransitionUserControl() {
			this.InitializeComponent();
			dicControls = TranslationHelper.getControlDictionary(this);
		}
		
		/// <summary>
		/// Passes null instead of EventArgs.Empty, so handlers must not read the event argument.
		/// </summary>
		protected virtual void OnPreviewUpdateRequired() {
			if (PreviewUpdateRequired != null)
				PreviewUpdateRequired(this, null);
		}
		
		public void SetCallbacks(GetStringListDelegate connectionMarkingCallback, GetStringTreeDelegate variablesCallback) {
			StepListDescription = connectionMarkingCallback;
			TreeDescription = variablesCallback;
		}

		/// <summary>
		/// Each assignment may fire its own TextChanged or CheckedChanged, so one call can raise
		/// PreviewUpdateRequired several times.
		/// </summary>
		public void SetValues(string transitionNameText, string connectionMarkingText, string formulaText, string descriptionText, bool showDescription) {
			Transitionname = transitionNameText;
			TargetInfo = connectionMarkingText;
			Condition = formulaText;
			Description = descriptionText;
			ShowDescription = showDescription;
		}
		
		#endregion

		#region properties
		
		public GetStringListDelegate StepListDescription { set { this.connectionMarkingCallback = value; } }
		/// <summary>
		/// The variables callback is stored in the formula control, not in this class.
		/// </summary>
		public GetStringTreeDelegate TreeDescription { set { this.formulaControl._f43f5_ = value; } }
		public LockDialogDelegate LockDialogCallback { set { this.formulaControl._f43f8_ = value; } }
		public string Transitionname { get { return this.nameTextBox.Text; } set { this.nameTextBox.Text = value; } }
		public string TargetInfo { get { return this.connectionMarkingComboBox.Text; } set { this.connectionMarkingComboBox.Text = value; } }
		public string Condition { get { return this.formulaControl._e7e_; } set { this.formulaControl._e7e_ = value; } }
		public string Description { get { return this.descriptionTextBox.Text; } set { this.descriptionTextBox.Text = value; } }
		public bool ShowDescription { get { return this.showDescriptionCheckBox.Checked; } set { this.showDescriptionCheckBox.Checked = value; } }
		public PictureBox PreviewBox { get { return this.previewPictureBox; } }
		public bool ShowTargetInfo { get { return this.connectionMarkingGroupBox.Visible; } set { this.connectionMarkingGroupBox.Visible = value; } }

		public bool ShowPreview {
			get { return this.showPreview; }
			set {
				this.showPreview = value;
				if (this.showPreview) this.previewGroupBox.Visible = true;
				else this.previewGroupBox.Visible = false;
			}
		}
		
		#endregion
		
		#region private methods
		
		/// <summary>
		/// The formula control is translated with the same dictionary before this control's own "~"
		/// captions.
		/// </summary>
		public void Translate(Dictionary<string, string> dicT) {
			this.dicTranslations = dicT;
			this.formulaControl._f4411_(dicT);
			TranslationHelper.Translate(dicControls, dicTranslations);
		}
		
		#endregion
		
		#region private events

		/// <summary>
		/// Items are rebuilt on every drop-down so the list shows the callback's current answer;
		/// with no callback or a null result the list stays empty.
		/// </summary>
		private void connectionMarkingComboBox_DropDown(object sender, EventArgs e) {
			this.connectionMarkingComboBox.Items.Clear();
			if (this.connectionMarkingCallback != null)
			{
				List<string> strItems = this.connectionMarkingCallback(); ;
				if (strItems == null) return;
				using (NaturalComparer nc = new NaturalComparer()) {
					if (nc != null) strItems.Sort(nc);
				}
				this.connectionMarkingComboBox.Items.AddRange(strItems.ToArray());
			}
		}

		private void control_TextChanged(object sender, EventArgs e)
		{
			this.OnPreviewUpdateRequired();
		}

		private void showDescriptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.OnPreviewUpdateRequired();
		}
		
		private void formulaControl_PreviewUpdateRequired(object sender, EventArgs e)
		{
			this.OnPreviewUpdateRequired();
		}

		/// <summary>
		/// Only the shown text is translated; the items themselves stay the callback's strings.
		/// </summary>
		private void connectionMarkingComboBox_Format(object sender, ListControlConvertEventArgs e)
		{
			string translation;
			if (this.dicTranslations != null && this.dicTranslations.TryGetValue(e.Value.ToString(), out translation))
				e.Value = translation;
		}
		
		#endregion

		#region UserForms methods

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// formulaControl._e7e_ is set to an empty string before PreviewUpdateRequired is hooked
		/// up, so that assignment reaches no handler of this control.
		/// </summary>
		private void InitializeComponent() {
			this.nameGroupBox = new GroupBox();
			this.nameTextBox = new TextBox();
			this.connectionMarkingGroupBox = new GroupBox();
			this.connectionMarkingComboBox = new ComboBox();
			this.previewGroupBox = new GroupBox();
			this.previewPictureBox = new PictureBox();
			this.descriptionGroupBox = new GroupBox();
			this.showDescriptionCheckBox = new CheckBox();
			this.descriptionTextBox = new TextBox();
			this.conditionGroupBox = new GroupBox();
			this.formulaControl = new _c27c_();
			this.nameGroupBox.SuspendLayout();
			this.connectionMarkingGroupBox.SuspendLayout();
			this.previewGroupBox.SuspendLayout();
			((ISupportInitialize)(this.previewPictureBox)).BeginInit();
			this.descriptionGroupBox.SuspendLayout();
			this.conditionGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// nameGroupBox
			//
			this.nameGroupBox.Controls.Add(this.nameTextBox);
			this.nameGroupBox.Location = new Point(3, 3);
			this.nameGroupBox.Margin = new Padding(3, 3, 6, 3);
			this.nameGroupBox.Name = "nameGroupBox";
			this.nameGroupBox.Size = new Size(345, 47);
			this.nameGroupBox.TabIndex = 0;
			this.nameGroupBox.TabStop = false;
			this.nameGroupBox.Text = "~Name";
			//
			// nameTextBox
			//
			this.nameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			this.nameTextBox.Location = new Point(13, 19);
			this.nameTextBox.Margin = new Padding(10, 3, 10, 3);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new Size(319, 20);
			this.nameTextBox.TabIndex = 0;
			this.nameTextBox.TextChanged += new System.EventHandler(this.control_TextChanged);
			//
			// connectionMarkingGroupBox
			//
			this.connectionMarkingGroupBox.Controls.Add(this.connectionMarkingComboBox);
			this.connectionMarkingGroupBox.Location = new Point(3, 244);
			this.connectionMarkingGroupBox.Margin = new Padding(3, 3, 6, 3);
			this.connectionMarkingGroupBox.Name = "connectionMarkingGroupBox";
			this.connectionMarkingGroupBox.Size = new Size(345, 47);
			this.connectionMarkingGroupBox.TabIndex = 2;
			this.connectionMarkingGroupBox.TabStop = false;
			this.connectionMarkingGroupBox.Text = "~LinkedLabel";
			//
			// connectionMarkingComboBox
			//
			this.connectionMarkingComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			this.connectionMarkingComboBox.FormattingEnabled = true;
			this.connectionMarkingComboBox.Location = new Point(13, 19);
			this.connectionMarkingComboBox.Margin = new Padding(10, 3, 10, 3);
			this.connectionMarkingComboBox.Name = "connectionMarkingComboBox";
			this.connectionMarkingComboBox.Size = new Size(319, 21);
			this.connectionMarkingComboBox.TabIndex = 0;
			this.connectionMarkingComboBox.DropDown += new System.EventHandler(this.connectionMarkingComboBox_DropDown);
			this.connectionMarkingComboBox.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.connectionMarkingComboBox_Format);
			this.connectionMarkingComboBox.TextChanged += new System.EventHandler(this.control_TextChanged);
			//
			// previewGroupBox
			//
			this.previewGroupBox.Controls.Add(this.previewPictureBox);
			this.previewGroupBox.Location = new Point(357, 3);
			this.previewGroupBox.Name = "previewGroupBox";
			this.previewGroupBox.Size = new Size(316, 288);
			this.previewGroupBox.TabIndex = 3;
			this.previewGroupBox.TabStop = false;
			this.previewGroupBox.Text = "~Preview";
			//
			// previewPictureBox
			//
			this.previewPictureBox.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
			this.previewPictureBox.BackColor = Color.White;
			this.previewPictureBox.BorderStyle = BorderStyle.Fixed3D;
			this.previewPictureBox.Location = new Point(9, 28);
			this.previewPictureBox.Margin = new Padding(6, 3, 6, 3);
			this.previewPictureBox.Name = "previewPictureBox";
			this.previewPictureBox.Size = new Size(298, 231);
			this.previewPictureBox.TabIndex = 0;
			this.previewPictureBox.TabStop = false;
			//
			// descriptionGroupBox
			//
			this.descriptionGroupBox.Controls.Add(this.showDescriptionCheckBox);
			this.descriptionGroupBox.Controls.Add(this.descriptionTextBox);
			this.descriptionGroupBox.Location = new Point(6, 97);
			this.descriptionGroupBox.Name = "descriptionGroupBox";
			this.descriptionGroupBox.Size = new Size(333, 76);
			this.descriptionGroupBox.TabIndex = 9;
			this.descriptionGroupBox.TabStop = false;
			this.descriptionGroupBox.Text = "~Description";
			//
			// showDescriptionCheckBox
			//
			this.showDescriptionCheckBox.AutoSize = true;
			this.showDescriptionCheckBox.Location = new Point(13, 52);
			this.showDescriptionCheckBox.Name = "showDescriptionCheckBox";
			this.showDescriptionCheckBox.Size = new Size(113, 17);
			this.showDescriptionCheckBox.TabIndex = 1;
			this.showDescriptionCheckBox.Text = "~ShowDescription";
			this.showDescriptionCheckBox.UseVisualStyleBackColor = true;
			this.showDescriptionCheckBox.CheckedChanged += new System.EventHandler(this.showDescriptionCheckBox_CheckedChanged);
			//
			// descriptionTextBox
			//
			this.descriptionTextBox.Location = new Point(13, 19);
			this.descriptionTextBox.Margin = new Padding(10, 3, 10, 10);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.Size = new Size(307, 20);
			this.descriptionTextBox.TabIndex = 0;
			this.descriptionTextBox.TextChanged += new System.EventHandler(this.control_TextChanged);
			//
			// conditionGroupBox
			//
			this.conditionGroupBox.Controls.Add(this.formulaControl);
			this.conditionGroupBox.Controls.Add(this.descriptionGroupBox);
			this.conditionGroupBox.Location = new Point(3, 56);
			this.conditionGroupBox.Name = "conditionGroupBox";
			this.conditionGroupBox.Size = new Size(345, 182);
			this.conditionGroupBox.TabIndex = 1;
			this.conditionGroupBox.TabStop = false;
			this.conditionGroupBox.Text = "~Condition";
			this.formulaControl._e7e_ = "";
			//
			// formulaControl
			//
			this.formulaControl.Location = new Point(6, 18);
			this.formulaControl.Margin = new System.Windows.Forms.Padding(2);
			this.formulaControl.Name = "formulaControl";
			this.formulaControl._f4436_ = true;
			this.formulaControl.Size = new Size(333, 72);
			this.formulaControl.TabIndex = 0;
			this.formulaControl.PreviewUpdateRequired += new System.EventHandler(this.formulaControl_PreviewUpdateRequired);

			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.conditionGroupBox);
			this.Controls.Add(this.previewGroupBox);
			this.Controls.Add(this.connectionMarkingGroupBox);
			this.Controls.Add(this.nameGroupBox);
			this.Name = "TransitionUserControl";
			this.Size = new Size(676, 294);
			this.nameGroupBox.ResumeLayout(false);
			this.nameGroupBox.PerformLayout();
			this.connectionMarkingGroupBox.ResumeLayout(false);
			this.previewGroupBox.ResumeLayout(false);
			((ISupportInitialize)(this.previewPictureBox)).EndInit();
			this.descriptionGroupBox.ResumeLayout(false);
			this.descriptionGroupBox.PerformLayout();
			this.conditionGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private IContainer components;
		private GroupBox nameGroupBox;
		private TextBox nameTextBox;
		private GroupBox connectionMarkingGroupBox;
		private ComboBox connectionMarkingComboBox;
		private GroupBox previewGroupBox;
		private PictureBox previewPictureBox;
		private GroupBox descriptionGroupBox;
		private CheckBox showDescriptionCheckBox;
		private TextBox descriptionTextBox;
		private GroupBox conditionGroupBox;
		private _c27c_ formulaControl;

		#endregion
	}
}
