/*
 * Lets the user pick a drawing frame's title block template and previews the chosen table. The
 * template is either a built-in entry from a drop-down or a custom table file that is typed in or
 * browsed for. The choice is kept in UseBuiltInTitleBlockTemplate, BuiltInTitleBlockFilename and
 * CustomTitleBlockFilename. UpdateData reads these from the controls and loads the matching file
 * through LoadTableFromControl and LoadTitleBlock, which then calls UpdateView to refresh the
 * preview and the enabled inputs. The caller fills the drop-down with
 * DefineBuiltInTitleBlockTemplates, and handlers are attached only when the control loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValdeVan.EvviVan.Table.Base;
using ValdeVan.EvviVan.DrawingFrame.Base;
using System.Drawing;

namespace ValdeVan.EvviVan.DrawingFrame.Controls
{
	/// <summary>
	/// Implements a user control on the drawing frame properties to set the title block template
	/// inside a DrawingFrame.
	/// </summary>
	public class TabTitleBlockTemplateControl : UserControl
	{
		#region Member variables
		/// <summary>
		/// Set while UpdateView or DefineBuiltInTitleBlockTemplates change controls, so the radio
		/// and drop-down events that follow do not re-enter UpdateData.
		/// </summary>
		private bool _updating = false;
		/// <summary>
		/// Folder of the last file picked in the browse dialog. It is null until then, so the first
		/// dialog opens with an empty InitialDirectory.
		/// </summary>
		private string _lastFolder;
		#endregion

		#region Properties
		public Table2D Table
		{
			get { return tableView.Table; }
			set { this.tableView.InitializeTable(value, true); }
		}

		public Keys ZoomKey
		{
			get { return tableView.ZoomKey; }
			set { tableView.ZoomKey = value; }
		}

		/// <summary>
		/// Assigned to the previewed table on each UpdateView. That also runs after every
		/// successful LoadTitleBlock, so a newly loaded table receives it too.
		/// </summary>
		public DrawingFrameAttributeCollection PropertyCollection { get; set; }
		public bool UseBuiltInTitleBlockTemplate { get; set; }
		public string BuiltInTitleBlockFilename { get; set; }
		public string CustomTitleBlockFilename { get; set; }
		#endregion

		#region Constructors, initialization and cleanup
		public TabTitleBlockTemplateControl()
		{
			InitializeComponent();
			GalriVia.SharedResources.TranslateControls(this);
			InitializeControls();
		}

		private void InitializeControls()
		{

		}

		/// <summary>
		/// The custom radio button gets no handler of its own. Both radio buttons share a group
		/// box, so choosing either one changes the built-in button's Checked and raises its
		/// CheckedChanged.
		/// </summary>
		private void HookUpEvents()
		{
			this.radioButtonUseBuiltInTemplate.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
			this.comboBoxBuiltInTemplate.SelectedIndexChanged += new System.EventHandler(this.OnControlValueChanged);
			this.buttonBrowseForTitleBlockTemplate.Click += new System.EventHandler(this.buttonBrowseForTitleBlockTemplate_Click);
			this.textBoxCustomTitleBlockTemplate.TextChanged += new System.EventHandler(this.textBoxCustomTitleBlockTemplate_TextChanged);
		}

		private void TabTitleBlockTemplateControl_Load(object sender, EventArgs e)
		{
			HookUpEvents();
		}
		#endregion

		#region Event handlers
		private void buttonBrowseForTitleBlockTemplate_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog fileDialog = new OpenFileDialog
				{
					CheckFileExists = true,
					CheckPathExists = true,
					Filter = GalriVia.SharedResources.TransProg("~LabelListsAndTables") + " (*.tbl)|*.tbl" + "|" +
					GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + " (*.*)|*.*",
					Multiselect = false,
					InitialDirectory = _lastFolder ?? "",
					RestoreDirectory = true
				};

				if (fileDialog.ShowDialog(this) == DialogResult.OK)
				{
					this.CustomTitleBlockFilename = fileDialog.FileName;
					this.UseBuiltInTitleBlockTemplate = false;

					this._lastFolder = Path.GetDirectoryName(fileDialog.FileName);

					LoadTableFromControl();
				}
			}
			catch (Exception)
			{ }
		}

		private void textBoxCustomTitleBlockTemplate_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Loads only an existing file whose path differs, ignoring case, from the stored
				// one. UpdateView writes CustomTitleBlockFilename back into this text box, which
				// raises TextChanged again; the comparison turns that echo into a no-op instead of
				// a second load.
				if (CheckCustomTitleBlockTemplate() && !CustomTitleBlockFilename.Equals(textBoxCustomTitleBlockTemplate.Text, StringComparison.OrdinalIgnoreCase))
				{
					this.CustomTitleBlockFilename = textBoxCustomTitleBlockTemplate.Text;
					this.UseBuiltInTitleBlockTemplate = false;
					LoadTableFromControl();
				}
			}
			catch (Exception)
			{ }
		}

		private void LoadTableFromControl()
		{
			// In built-in mode with no file chosen yet, the preview is left as it is. The custom
			// filename is passed on unchecked, and LoadTitleBlock returns false if it cannot be
			// loaded.
			if (this.UseBuiltInTitleBlockTemplate)
			{
				string filename = this.BuiltInTitleBlockFilename;
				if (string.IsNullOrEmpty(filename))
				{
					return;
				}
				LoadTitleBlock(filename, false);
			}
			else
			{
				LoadTitleBlock(this.CustomTitleBlockFilename, true);
			}
		}

		/// <summary>
		/// Raised by the built-in radio button and by the drop-down. It reads every input, loads
		/// the chosen template and refreshes the view.
		/// </summary>
		private void OnControlValueChanged(object sender, EventArgs e)
		{
			if (!_updating)
			{
				UpdateData();
				UpdateView();
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Leaves the radio buttons and the drop-down selection untouched. It pushes
		/// PropertyCollection into the preview, repaints it and shows CustomTitleBlockFilename in
		/// the text box.
		/// </summary>
		public void UpdateView()
		{
			try
			{
				_updating = true;

				tableView.Table.PropertyCollection = this.PropertyCollection;
				tableView.Invalidate();

				// Should the elements of "choose a built-in title block template" be enabled?
				comboBoxBuiltInTemplate.Enabled = UseBuiltInTitleBlockTemplate;

				// Should the elements of "choose a custom title block template" be enabled?
				textBoxCustomTitleBlockTemplate.Enabled = !UseBuiltInTitleBlockTemplate;
				buttonBrowseForTitleBlockTemplate.Enabled = !UseBuiltInTitleBlockTemplate;

				textBoxCustomTitleBlockTemplate.Text = this.CustomTitleBlockFilename;
			}
			catch (Exception)
			{ }

			_updating = false;
		}

		public void UpdateData()
		{
			try
			{
				this.UseBuiltInTitleBlockTemplate = radioButtonUseBuiltInTemplate.Checked;
				// Without a selection, the previous BuiltInTitleBlockFilename is kept.
				if (comboBoxBuiltInTemplate.SelectedItem != null)
					this.BuiltInTitleBlockFilename = ((TitleBlockTemplate)comboBoxBuiltInTemplate.SelectedItem).TemplateFilename;
				this.CustomTitleBlockFilename = textBoxCustomTitleBlockTemplate.Text;
				LoadTableFromControl();
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Replaces the drop-down items with templates; passing null leaves the list empty. When
		/// defaultSelection is given, it is selected and its file is loaded into the preview as a
		/// built-in template.
		/// </summary>
		public void DefineBuiltInTitleBlockTemplates(List<TitleBlockTemplate> templates, TitleBlockTemplate defaultSelection)
		{
			try
			{
				_updating = true;

				comboBoxBuiltInTemplate.Items.Clear();

				if (templates != null)
				{
					foreach (TitleBlockTemplate template in templates)
					{
						comboBoxBuiltInTemplate.Items.Add(template);
					}
				}

				if (defaultSelection != null)
				{
					comboBoxBuiltInTemplate.SelectedItem = defaultSelection;
					LoadTitleBlock(defaultSelection.TemplateFilename, false);
				}
			}
			catch (Exception)
			{ }
			_updating = false;
		}

		/// <summary>
		/// Returns a new list, so changing it does not change the drop-down; the list is empty if
		/// the items cannot be read.
		/// </summary>
		public List<TitleBlockTemplate> GetBuiltInTitleBlockTemplates()
		{
			List<TitleBlockTemplate> templates = new List<TitleBlockTemplate>();
			try
			{
				foreach (TitleBlockTemplate item in comboBoxBuiltInTemplate.Items)
				{
					templates.Add(item);
				}
			}
			catch (Exception)
			{ }

			return templates;
		}

		/// <summary>
		/// Returns true only when the text is non-empty and names an existing file. The colour is
		/// reset first, so the text is red only while the path fails and returns to normal once it
		/// is valid.
		/// </summary>
		private bool CheckCustomTitleBlockTemplate()
		{
			textBoxCustomTitleBlockTemplate.ForeColor = Control.DefaultForeColor;
			try
			{
				if (!String.IsNullOrEmpty(textBoxCustomTitleBlockTemplate.Text) &&
					File.Exists(textBoxCustomTitleBlockTemplate.Text))
				{
					return true;
				}

				textBoxCustomTitleBlockTemplate.ForeColor = System.Drawing.Color.Red;
			}
			catch (Exception)
			{
				textBoxCustomTitleBlockTemplate.ForeColor = System.Drawing.Color.Red;
				return false;
			}

			return false;
		}

		/// <summary>
		/// On success, shows the table in the preview and records the filename and mode; for
		/// example, (path, true) sets CustomTitleBlockFilename to path and clears
		/// UseBuiltInTitleBlockTemplate. A null table shows a warning and returns false, while an
		/// exception returns false with no message.
		/// </summary>
		private bool LoadTitleBlock(string filename, bool isCustomTitleBlock)
		{
			try
			{
				Table2D table = Table2D.CreateFromXmlFile(filename);
				if (table == null)
				{
					MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageTitleBlockNotCompatible"),
						GalriVia.SharedResources.TransProg("~DrawingFrameWindowTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				tableView.InitializeTable(table, true);

				if (isCustomTitleBlock)
				{
					this.CustomTitleBlockFilename = filename;
					this.UseBuiltInTitleBlockTemplate = false;
				}
				else
				{
					this.BuiltInTitleBlockFilename = filename;
					this.UseBuiltInTitleBlockTemplate = true;
				}

				UpdateView();

				return true;
			}
			catch (Exception)
			{ }

			return false;
		}
		#endregion

		#region Cleanup
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Here components holds the Container that InitializeComponent creates, so it is
			// disposed before the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxTitleBlockTemplateTabTable = new System.Windows.Forms.GroupBox();
            this.buttonBrowseForTitleBlockTemplate = new System.Windows.Forms.Button();
            this.textBoxCustomTitleBlockTemplate = new System.Windows.Forms.TextBox();
            this.radioButtonUseCustomTemplate = new System.Windows.Forms.RadioButton();
            this.radioButtonUseBuiltInTemplate = new System.Windows.Forms.RadioButton();
            this.comboBoxBuiltInTemplate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableView = new ValdeVan.EvviVan.Table.Controls.TableView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxTitleBlockTemplateTabTable.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTitleBlockTemplateTabTable
            // 
            this.groupBoxTitleBlockTemplateTabTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTitleBlockTemplateTabTable.AutoSize = true;
            this.groupBoxTitleBlockTemplateTabTable.Controls.Add(this.buttonBrowseForTitleBlockTemplate);
            this.groupBoxTitleBlockTemplateTabTable.Controls.Add(this.textBoxCustomTitleBlockTemplate);
            this.groupBoxTitleBlockTemplateTabTable.Controls.Add(this.radioButtonUseCustomTemplate);
            this.groupBoxTitleBlockTemplateTabTable.Controls.Add(this.radioButtonUseBuiltInTemplate);
            this.groupBoxTitleBlockTemplateTabTable.Controls.Add(this.comboBoxBuiltInTemplate);
            this.groupBoxTitleBlockTemplateTabTable.Location = new System.Drawing.Point(3, 16);
            this.groupBoxTitleBlockTemplateTabTable.MaximumSize = new System.Drawing.Size(400, 158);
            this.groupBoxTitleBlockTemplateTabTable.MinimumSize = new System.Drawing.Size(350, 158);
            this.groupBoxTitleBlockTemplateTabTable.Name = "groupBoxTitleBlockTemplateTabTable";
            this.groupBoxTitleBlockTemplateTabTable.Size = new System.Drawing.Size(400, 158);
            this.groupBoxTitleBlockTemplateTabTable.TabIndex = 29;
            this.groupBoxTitleBlockTemplateTabTable.TabStop = false;
            this.groupBoxTitleBlockTemplateTabTable.Text = "~LabelTitleBlockTemplate";
            // 
            // buttonBrowseForTitleBlockTemplate
            // 
            this.buttonBrowseForTitleBlockTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowseForTitleBlockTemplate.Location = new System.Drawing.Point(261, 126);
            this.buttonBrowseForTitleBlockTemplate.Name = "buttonBrowseForTitleBlockTemplate";
            this.buttonBrowseForTitleBlockTemplate.Size = new System.Drawing.Size(115, 23);
            this.buttonBrowseForTitleBlockTemplate.TabIndex = 31;
            this.buttonBrowseForTitleBlockTemplate.Text = "~ButtonBrowse";
            this.buttonBrowseForTitleBlockTemplate.UseVisualStyleBackColor = true;
            // 
            // textBoxCustomTitleBlockTemplate
            // 
            this.textBoxCustomTitleBlockTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCustomTitleBlockTemplate.Location = new System.Drawing.Point(35, 102);
            this.textBoxCustomTitleBlockTemplate.Name = "textBoxCustomTitleBlockTemplate";
            this.textBoxCustomTitleBlockTemplate.Size = new System.Drawing.Size(341, 20);
            this.textBoxCustomTitleBlockTemplate.TabIndex = 30;
            // 
            // radioButtonUseCustomTemplate
            // 
            this.radioButtonUseCustomTemplate.AutoSize = true;
            this.radioButtonUseCustomTemplate.Location = new System.Drawing.Point(19, 79);
            this.radioButtonUseCustomTemplate.Name = "radioButtonUseCustomTemplate";
            this.radioButtonUseCustomTemplate.Size = new System.Drawing.Size(142, 17);
            this.radioButtonUseCustomTemplate.TabIndex = 29;
            this.radioButtonUseCustomTemplate.Text = "~OptionCustomTemplate";
            this.radioButtonUseCustomTemplate.UseVisualStyleBackColor = true;
            // 
            // radioButtonUseBuiltInTemplate
            // 
            this.radioButtonUseBuiltInTemplate.AutoSize = true;
            this.radioButtonUseBuiltInTemplate.Checked = true;
            this.radioButtonUseBuiltInTemplate.Location = new System.Drawing.Point(19, 24);
            this.radioButtonUseBuiltInTemplate.Name = "radioButtonUseBuiltInTemplate";
            this.radioButtonUseBuiltInTemplate.Size = new System.Drawing.Size(136, 17);
            this.radioButtonUseBuiltInTemplate.TabIndex = 28;
            this.radioButtonUseBuiltInTemplate.TabStop = true;
            this.radioButtonUseBuiltInTemplate.Text = "~OptionBuiltInTemplate";
            this.radioButtonUseBuiltInTemplate.UseVisualStyleBackColor = true;
            // 
            // comboBoxBuiltInTemplate
            // 
            this.comboBoxBuiltInTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxBuiltInTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBuiltInTemplate.FormattingEnabled = true;
            this.comboBoxBuiltInTemplate.Location = new System.Drawing.Point(35, 47);
            this.comboBoxBuiltInTemplate.Name = "comboBoxBuiltInTemplate";
            this.comboBoxBuiltInTemplate.Size = new System.Drawing.Size(341, 21);
            this.comboBoxBuiltInTemplate.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(409, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "~LabelPreview";
            // 
            // tableView
            // 
            this.tableView.AllowDrop = true;
            this.tableView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableView.AutoScroll = true;
            this.tableView.AutoScrollMinSize = new System.Drawing.Size(1000, 1000);
            this.tableView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableView.Editable = false;
            this.tableView.Location = new System.Drawing.Point(409, 22);
            this.tableView.MinimumSize = new System.Drawing.Size(100, 100);
            this.tableView.Name = "tableView";
            this.tableView.Size = new System.Drawing.Size(180, 152);
            this.tableView.TabIndex = 30;
            this.tableView.OffsetY = 20;
            this.tableView.OffsetX = 20;
            this.tableView.ZoomFactor = 1D;
            this.tableView.ZoomKey = System.Windows.Forms.Keys.Control;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBoxTitleBlockTemplateTabTable);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tableView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 184);
            this.panel1.TabIndex = 32;
            // 
            // TabTitleBlockTemplateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(600, 180);
            this.Name = "TabTitleBlockTemplateControl";
            this.Size = new System.Drawing.Size(600, 184);
            this.Load += new System.EventHandler(this.TabTitleBlockTemplateControl_Load);
            this.groupBoxTitleBlockTemplateTabTable.ResumeLayout(false);
            this.groupBoxTitleBlockTemplateTabTable.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxTitleBlockTemplateTabTable;
        private System.Windows.Forms.Button buttonBrowseForTitleBlockTemplate;
        private System.Windows.Forms.TextBox textBoxCustomTitleBlockTemplate;
        private System.Windows.Forms.RadioButton radioButtonUseCustomTemplate;
        private System.Windows.Forms.RadioButton radioButtonUseBuiltInTemplate;
        private System.Windows.Forms.ComboBox comboBoxBuiltInTemplate;
        private ValdeVan.EvviVan.Table.Controls.TableView tableView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
    }

	/// <summary>
	/// One entry in the built-in drop-down. ToString returns the translated Name, which the
	/// ComboBox shows as the item's text.
	/// </summary>
	public class TitleBlockTemplate
	{
		public string TemplateFilename { get; private set; }
		public string Name { get; private set; }

		public TitleBlockTemplate(string filename, string name)
		{
			this.TemplateFilename = filename;
			this.Name = name;
		}

		public override string ToString()
		{
			return GalriVia.SharedResources.TransProg(this.Name);
		}
	}
}
