using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValdeVan.EvviVan.DrawingFrame.Base;
#pragma warning disable 1591

namespace ValdeVan.EvviVan.DrawingFrame.Controls
{
	public class TabTemplateControl : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// The DrawingFrame object.
		/// </summary>
		public FTDrawingFrame DrawingFrame { get; set; }

		#region Data

		/// <summary>
		/// Indicates whether the view is currently being updated.
		/// </summary>
		private bool m_updatingView;

		/// <summary>
		/// Last folder used to browse for an existing drawing frame.
		/// </summary>
		private string m_lastDrawingFramePath;

		/// <summary>
		/// Indicates whether creation of new drawing shall be performed at OK button pressed.
		/// </summary>
		public bool CreateNewDrawingFrame { get; set; }

		/// <summary>
		/// Indicates whether user wants to start with a built-in template.
		/// </summary>
		public bool UseBuiltInTemplate { get; set; }

		/// <summary>
		/// Path of the drawing frame to start with.
		/// </summary>
		public string DrawingFramePath { get; set; }

		#endregion

		#region Construction

		public TabTemplateControl()
		{
			InitializeComponent();
			GalriVia.SharedResources.TranslateControls(this);
			this.InitializeControls();
		}

		private void InitializeControls()
		{
			try
			{
				// Init dialog controls
				String[] formats = GalriVia.FTConvert.GetUnitLengthList();
				this.comboBoxUnit.Items.AddRange(formats);
				this.comboBoxUnit.SelectedIndex = 0;
			}
			catch (Exception) { }
		}

		private void HookupEventHandlers()
		{
			// Add event handler
			this.radioButtonCreateNew.CheckedChanged += new System.EventHandler(this.OnOptionChanged);
			this.radioButtonBuiltIn.CheckedChanged += new System.EventHandler(this.OnOptionChanged);
			this.comboBoxBuiltInTemplates.SelectedIndexChanged += new System.EventHandler(this.OnOptionChanged);
			this.buttonBrowseForExistingFrame.Click += new System.EventHandler(this.buttonBrowseForExistingFrame_Click);
			this.textBoxExistingDrawingFrame.TextChanged += new System.EventHandler(this.textBoxExistingDrawingFrame_TextChanged);
			this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
		}

		/// <summary>
		/// Raised each time the edit mode has changed
		/// </summary>
		public event EventHandler EditModeChanged;

		/// <summary>
		/// Raises the EditModeChanged event
		/// </summary>
		protected virtual void OnEditModeChanged()
		{
			EventHandler handler = this.EditModeChanged;
   
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		#endregion


		#region Event Management

		/// <summary>
		/// Raised when the form is completly loaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TabTemplateControl_Load(object sender, EventArgs e)
		{
			this.HookupEventHandlers();
		}

		/// <summary>
		/// Raised when the user want to browse for an existing drawing frame
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonBrowseForExistingFrame_Click(object sender, EventArgs e)
		{
			try
			{
				// Create and configure the file selector
				OpenFileDialog openFileDial = new OpenFileDialog()
				{
					CheckFileExists = true,
					CheckPathExists = true,
					Filter = GalriVia.SharedResources.TransProg("~FileTypeDrawingFrames") + " (*.frm)|*.frm|" + GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + " (*.*)|*.*",
					Multiselect = false,
					InitialDirectory = this.m_lastDrawingFramePath ?? "",
					RestoreDirectory = true
				};

				if (openFileDial.ShowDialog(this) == DialogResult.OK)
				{
					// Store the drawing frame
					this.DrawingFramePath = openFileDial.FileName;
     
					// Edit the existing drawing frame
					this.CreateNewDrawingFrame = false;

					// Remember last frame path
					this.m_lastDrawingFramePath = Path.GetDirectoryName(openFileDial.FileName);

					// Update view
					this.OnEditModeChanged();
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Raised each time the user change the path to an existing drawing frame
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxExistingDrawingFrame_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.CheckExistingDrawingFrame() &&
					!this.DrawingFramePath.Equals(this.textBoxExistingDrawingFrame.Text, StringComparison.OrdinalIgnoreCase))
				{
					// Store the drawing frame
					this.DrawingFramePath = this.textBoxExistingDrawingFrame.Text;

					// Edit the existing drawing frame
					this.CreateNewDrawingFrame = false;

					// Update view
					this.OnEditModeChanged();
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Raised when the current unit measure is changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Update View
			this.UpdateView();
		}

		/// <summary>
		/// Raised when the user click one of the options
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOptionChanged(object sender, EventArgs e)
		{
			if (!this.m_updatingView)
			{
				this.UpdateData();
				this.UpdateView();
			}
		}
		#endregion

		#region Operations

		/// <summary>
		/// Update the view
		/// </summary>
		public void UpdateView()
		{
			try
			{
				if (this.DrawingFrame == null) return;

				this.m_updatingView = true;

				// Update panel dimension
				this.textBoxPaperWidth.Text = GalriVia.FTConvert.Value2Value(
					this.DrawingFrame.Model.Width,
					this.DrawingFrame.Model.Unit,
					this.comboBoxUnit.Text).ToString("0.00");
				this.textBoxPaperHeight.Text = GalriVia.FTConvert.Value2Value(
					this.DrawingFrame.Model.Height,
					this.DrawingFrame.Model.Unit,
					this.comboBoxUnit.Text).ToString("0.00");

				if (!this.CreateNewDrawingFrame && !this.UseBuiltInTemplate)
					this.textBoxExistingDrawingFrame.Text = this.DrawingFramePath;

				// Update mode
				this.radioButtonCreateNew.Checked = this.CreateNewDrawingFrame;
				this.radioButtonBuiltIn.Checked = this.UseBuiltInTemplate;
				this.radioButtonEditExisting.Checked = !this.CreateNewDrawingFrame && !this.UseBuiltInTemplate;

				// Update fields access
				this.comboBoxBuiltInTemplates.Enabled = this.UseBuiltInTemplate;
				this.textBoxExistingDrawingFrame.Enabled = !this.CreateNewDrawingFrame && !this.UseBuiltInTemplate;
				this.buttonBrowseForExistingFrame.Enabled = !this.CreateNewDrawingFrame && !this.UseBuiltInTemplate;
			}
			catch (Exception) { }

			this.m_updatingView = false;
		}

		/// <summary>
		/// Update the data
		/// </summary>
		public void UpdateData()
		{
			try
			{
				this.CreateNewDrawingFrame = this.radioButtonCreateNew.Checked;
				this.UseBuiltInTemplate = this.radioButtonBuiltIn.Checked;

				if (this.UseBuiltInTemplate && this.comboBoxBuiltInTemplates.SelectedItem != null)
					this.DrawingFramePath = ((TemplateOption)this.comboBoxBuiltInTemplates.SelectedItem).FilePath;

				if (!this.CreateNewDrawingFrame && !this.UseBuiltInTemplate)
					this.DrawingFramePath = this.textBoxExistingDrawingFrame.Text;

				// Notify new frame or existing frame path
				if (this.CreateNewDrawingFrame || this.UseBuiltInTemplate || (!this.CreateNewDrawingFrame && !this.UseBuiltInTemplate && this.CheckExistingDrawingFrame()))
					this.OnEditModeChanged();
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Define the list of builts-in templates
		/// </summary>
		/// <param name="templates"></param>
		/// <param name="selectedItem"></param>
		public void DefineBuiltInTemplates(
			List<TemplateOption> templates,
			int selectedItem)
		{
			// Updating
			this.m_updatingView = true;

			try
			{
				// Clear
				this.comboBoxBuiltInTemplates.Items.Clear();

				// Define options
				if (templates != null)
				{
					foreach (TemplateOption option in templates)
						this.comboBoxBuiltInTemplates.Items.Add(option);
				}

				// Select option
				if (selectedItem >= 0 && selectedItem < this.comboBoxBuiltInTemplates.Items.Count)
					this.comboBoxBuiltInTemplates.SelectedIndex = selectedItem;
			}
			catch (Exception)
			{
			}

			this.m_updatingView = false;
		}

		/// <summary>
		/// Verify that existing drawing frame is present. The textbox color tells whether the existing
		/// drawing frame was found or not.
		/// </summary>
		/// <returns></returns>
		bool CheckExistingDrawingFrame()
		{
			this.textBoxExistingDrawingFrame.ForeColor = DefaultForeColor;

			try
			{
				// Existing drawing frame is OK ?
				if (!String.IsNullOrEmpty(this.textBoxExistingDrawingFrame.Text) && File.Exists(this.textBoxExistingDrawingFrame.Text))
					return true;

				// Not OK
				this.textBoxExistingDrawingFrame.ForeColor = System.Drawing.Color.Red;
				return false;
			}
			catch (Exception)
			{
				this.textBoxExistingDrawingFrame.ForeColor = System.Drawing.Color.Red;
			}

			return false;
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxPaperDimensions = new System.Windows.Forms.GroupBox();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.labelPaperHeight = new System.Windows.Forms.Label();
            this.labelPaperWidth = new System.Windows.Forms.Label();
            this.textBoxPaperHeight = new System.Windows.Forms.TextBox();
            this.textBoxPaperWidth = new System.Windows.Forms.TextBox();
            this.groupBoxDrawingFrame = new System.Windows.Forms.GroupBox();
            this.buttonBrowseForExistingFrame = new System.Windows.Forms.Button();
            this.textBoxExistingDrawingFrame = new System.Windows.Forms.TextBox();
            this.radioButtonEditExisting = new System.Windows.Forms.RadioButton();
            this.radioButtonCreateNew = new System.Windows.Forms.RadioButton();
            this.radioButtonBuiltIn = new System.Windows.Forms.RadioButton();
            this.comboBoxBuiltInTemplates = new System.Windows.Forms.ComboBox();
            this.groupBoxPaperDimensions.SuspendLayout();
            this.groupBoxDrawingFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPaperDimensions
            // 
            this.groupBoxPaperDimensions.AutoSize = true;
            this.groupBoxPaperDimensions.Controls.Add(this.comboBoxUnit);
            this.groupBoxPaperDimensions.Controls.Add(this.labelPaperHeight);
            this.groupBoxPaperDimensions.Controls.Add(this.labelPaperWidth);
            this.groupBoxPaperDimensions.Controls.Add(this.textBoxPaperHeight);
            this.groupBoxPaperDimensions.Controls.Add(this.textBoxPaperWidth);
            this.groupBoxPaperDimensions.Location = new System.Drawing.Point(3, 219);
            this.groupBoxPaperDimensions.Name = "groupBoxPaperDimensions";
            this.groupBoxPaperDimensions.Size = new System.Drawing.Size(400, 81);
            this.groupBoxPaperDimensions.TabIndex = 30;
            this.groupBoxPaperDimensions.TabStop = false;
            this.groupBoxPaperDimensions.Text = "~LabelPaperDimensions";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Location = new System.Drawing.Point(315, 27);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(58, 21);
            this.comboBoxUnit.TabIndex = 8;
            // 
            // labelPaperHeight
            // 
            this.labelPaperHeight.AutoSize = true;
            this.labelPaperHeight.Location = new System.Drawing.Point(154, 45);
            this.labelPaperHeight.Name = "labelPaperHeight";
            this.labelPaperHeight.Size = new System.Drawing.Size(99, 13);
            this.labelPaperHeight.TabIndex = 3;
            this.labelPaperHeight.Text = "~LabelPaperHeight";
            // 
            // labelPaperWidth
            // 
            this.labelPaperWidth.AutoSize = true;
            this.labelPaperWidth.Location = new System.Drawing.Point(154, 19);
            this.labelPaperWidth.Name = "labelPaperWidth";
            this.labelPaperWidth.Size = new System.Drawing.Size(96, 13);
            this.labelPaperWidth.TabIndex = 2;
            this.labelPaperWidth.Text = "~LabelPaperWidth";
            // 
            // textBoxPaperHeight
            // 
            this.textBoxPaperHeight.Location = new System.Drawing.Point(255, 42);
            this.textBoxPaperHeight.Name = "textBoxPaperHeight";
            this.textBoxPaperHeight.ReadOnly = true;
            this.textBoxPaperHeight.Size = new System.Drawing.Size(50, 20);
            this.textBoxPaperHeight.TabIndex = 1;
            this.textBoxPaperHeight.Text = "297";
            // 
            // textBoxPaperWidth
            // 
            this.textBoxPaperWidth.Location = new System.Drawing.Point(255, 16);
            this.textBoxPaperWidth.Name = "textBoxPaperWidth";
            this.textBoxPaperWidth.ReadOnly = true;
            this.textBoxPaperWidth.Size = new System.Drawing.Size(50, 20);
            this.textBoxPaperWidth.TabIndex = 0;
            this.textBoxPaperWidth.Text = "420";
            // 
            // groupBoxDrawingFrame
            // 
            this.groupBoxDrawingFrame.AutoSize = true;
            this.groupBoxDrawingFrame.Controls.Add(this.buttonBrowseForExistingFrame);
            this.groupBoxDrawingFrame.Controls.Add(this.textBoxExistingDrawingFrame);
            this.groupBoxDrawingFrame.Controls.Add(this.radioButtonEditExisting);
            this.groupBoxDrawingFrame.Controls.Add(this.radioButtonCreateNew);
            this.groupBoxDrawingFrame.Controls.Add(this.radioButtonBuiltIn);
            this.groupBoxDrawingFrame.Controls.Add(this.comboBoxBuiltInTemplates);
            this.groupBoxDrawingFrame.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDrawingFrame.Name = "groupBoxDrawingFrame";
            this.groupBoxDrawingFrame.Size = new System.Drawing.Size(400, 205);
            this.groupBoxDrawingFrame.TabIndex = 28;
            this.groupBoxDrawingFrame.TabStop = false;
            this.groupBoxDrawingFrame.Text = "~LabelDrawingFrame";
            // 
            // buttonBrowseForExistingFrame
            // 
            this.buttonBrowseForExistingFrame.AutoSize = true;
            this.buttonBrowseForExistingFrame.Enabled = false;
            this.buttonBrowseForExistingFrame.Location = new System.Drawing.Point(283, 163);
            this.buttonBrowseForExistingFrame.Name = "buttonBrowseForExistingFrame";
            this.buttonBrowseForExistingFrame.Size = new System.Drawing.Size(93, 23);
            this.buttonBrowseForExistingFrame.TabIndex = 34;
            this.buttonBrowseForExistingFrame.Text = "~ButtonBrowse";
            this.buttonBrowseForExistingFrame.UseVisualStyleBackColor = true;
            // 
            // textBoxExistingDrawingFrame
            // 
            this.textBoxExistingDrawingFrame.Enabled = false;
            this.textBoxExistingDrawingFrame.Location = new System.Drawing.Point(35, 139);
            this.textBoxExistingDrawingFrame.Name = "textBoxExistingDrawingFrame";
            this.textBoxExistingDrawingFrame.Size = new System.Drawing.Size(341, 20);
            this.textBoxExistingDrawingFrame.TabIndex = 33;
            // 
            // radioButtonEditExisting
            // 
            this.radioButtonEditExisting.AutoSize = true;
            this.radioButtonEditExisting.Location = new System.Drawing.Point(19, 116);
            this.radioButtonEditExisting.Name = "radioButtonEditExisting";
            this.radioButtonEditExisting.Size = new System.Drawing.Size(185, 17);
            this.radioButtonEditExisting.TabIndex = 32;
            this.radioButtonEditExisting.Text = "~OptionEditExistingDrawingFrame";
            this.radioButtonEditExisting.UseVisualStyleBackColor = true;
            // 
            // radioButtonCreateNew
            // 
            this.radioButtonCreateNew.AutoSize = true;
            this.radioButtonCreateNew.Checked = true;
            this.radioButtonCreateNew.Location = new System.Drawing.Point(19, 24);
            this.radioButtonCreateNew.Name = "radioButtonCreateNew";
            this.radioButtonCreateNew.Size = new System.Drawing.Size(184, 17);
            this.radioButtonCreateNew.TabIndex = 29;
            this.radioButtonCreateNew.TabStop = true;
            this.radioButtonCreateNew.Text = "~OptionCreateNewDrawingFrame";
            this.radioButtonCreateNew.UseVisualStyleBackColor = true;
            // 
            // radioButtonBuiltIn
            // 
            this.radioButtonBuiltIn.AutoSize = true;
            this.radioButtonBuiltIn.Checked = true;
            this.radioButtonBuiltIn.Location = new System.Drawing.Point(19, 57);
            this.radioButtonBuiltIn.Name = "radioButtonBuiltIn";
            this.radioButtonBuiltIn.Size = new System.Drawing.Size(205, 17);
            this.radioButtonBuiltIn.TabIndex = 30;
            this.radioButtonBuiltIn.TabStop = true;
            this.radioButtonBuiltIn.Text = "~OptionNewFromBuiltInDrawingFrame";
            this.radioButtonBuiltIn.UseVisualStyleBackColor = true;
            // 
            // comboBoxBuiltInTemplates
            // 
            this.comboBoxBuiltInTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBuiltInTemplates.FormattingEnabled = true;
            this.comboBoxBuiltInTemplates.Location = new System.Drawing.Point(35, 80);
            this.comboBoxBuiltInTemplates.Name = "comboBoxBuiltInTemplates";
            this.comboBoxBuiltInTemplates.Size = new System.Drawing.Size(341, 21);
            this.comboBoxBuiltInTemplates.TabIndex = 31;
            // 
            // TabTemplateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPaperDimensions);
            this.Controls.Add(this.groupBoxDrawingFrame);
            this.Name = "TabTemplateControl";
            this.Size = new System.Drawing.Size(407, 306);
            this.Load += new System.EventHandler(this.TabTemplateControl_Load);
            this.groupBoxPaperDimensions.ResumeLayout(false);
            this.groupBoxPaperDimensions.PerformLayout();
            this.groupBoxDrawingFrame.ResumeLayout(false);
            this.groupBoxDrawingFrame.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPaperDimensions;
        private System.Windows.Forms.ComboBox comboBoxUnit;
        private System.Windows.Forms.Label labelPaperHeight;
        private System.Windows.Forms.Label labelPaperWidth;
        private System.Windows.Forms.TextBox textBoxPaperHeight;
        private System.Windows.Forms.TextBox textBoxPaperWidth;
        private System.Windows.Forms.GroupBox groupBoxDrawingFrame;
        private System.Windows.Forms.Button buttonBrowseForExistingFrame;
        private System.Windows.Forms.TextBox textBoxExistingDrawingFrame;
        private System.Windows.Forms.RadioButton radioButtonEditExisting;
        private System.Windows.Forms.RadioButton radioButtonCreateNew;
        private System.Windows.Forms.RadioButton radioButtonBuiltIn;
        private System.Windows.Forms.ComboBox comboBoxBuiltInTemplates;
    }
}
