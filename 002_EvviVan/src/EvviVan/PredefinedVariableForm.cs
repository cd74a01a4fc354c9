/*
 * Lists the predefined variables from SharedResources._f25cb_, each shown as its translated
 * description followed by the variable in angle brackets. Choosing one pulls the bracketed
 * variable back out into str and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
	public class PredefinedVariableForm : Form
	{
		public string str;
		private IContainer components;
		private ListBox listBoxVariables;
		public Button buttonHelp;
		private Button buttonCancel;
		private Button buttonSelect;

		public PredefinedVariableForm()
		{
			InitializeComponent();
			SharedResources.TranslateControls(this);
			SharedResources.ReplaceHelpButton(this, buttonHelp, Form_HelpButtonClicked);
			// Strips leading and trailing dots from the translated title.
			Text = Text.Trim(".".ToCharArray());
		}

		void PredefinedVariableForm_Load(object sender, EventArgs e)
		{
			foreach (SharedResources._s1a_ variable in SharedResources._f25cb_)
			{
				listBoxVariables.Items.Add(SharedResources.TransProg(variable.descr) + "  <" + variable.@var + ">");
			}
			buttonSelect.Enabled = false;
		}

		void buttonSelect_Click(object sender, EventArgs e)
		{
			try
			{
				if (listBoxVariables.SelectedItem != null && listBoxVariables.SelectedItem is string)
				{
					// Captures the text between < and > that starts with %, stopping at the first
					// >. Example: the item "Date  <%D%>" gives str = "%D%". If the bracketed text
					// does not start with %, nothing matches and str is left unchanged.
					System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match((string)listBoxVariables.SelectedItem, "\\<(?<str>\\%.*?)\\>");
					if (match.Success)
					{
						str = match.Groups["str"].ToString();
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			}
			catch
			{
				// On any exception str is reset to null.
				str = null;
			}
		}

		/// <summary>
		/// Select is enabled only while a string item is selected.
		/// </summary>
		void listBoxVariables_SelectedIndexChanged(object sender, EventArgs e) => buttonSelect.Enabled = listBoxVariables.SelectedItem != null && listBoxVariables.SelectedItem is string;

		void buttonHelp_Click(object sender, EventArgs e) => SharedResources.OpenHelp(this, "dialog-comp-props-tab-text");

		void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			buttonHelp_Click(sender, new EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.listBoxVariables = new ListBox();
			this.buttonHelp = new Button();
			this.buttonCancel = new Button();
			this.buttonSelect = new Button();
			this.SuspendLayout();
			// 
			// listBoxVariables
			// 
			this.listBoxVariables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listBoxVariables.FormattingEnabled = true;
			this.listBoxVariables.Location = new Point(0, 0);
			this.listBoxVariables.Margin = new Padding(0);
			this.listBoxVariables.Name = "listBoxVariables";
			this.listBoxVariables.Size = new Size(292, 212);
			this.listBoxVariables.TabIndex = 0;
			this.listBoxVariables.SelectedIndexChanged += new EventHandler(this.listBoxVariables_SelectedIndexChanged);
			this.listBoxVariables.DoubleClick += new EventHandler(this.buttonSelect_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonHelp.Location = new Point(205, 231);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new Size(75, 23);
			this.buttonHelp.TabIndex = 32;
			this.buttonHelp.Text = "~ButtonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(124, 231);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 31;
			this.buttonCancel.Text = "~ButtonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonSelect
			// 
			this.buttonSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonSelect.DialogResult = DialogResult.OK;
			this.buttonSelect.Location = new Point(33, 231);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new Size(85, 23);
			this.buttonSelect.TabIndex = 30;
			this.buttonSelect.Text = "~ButtonSelect";
			this.buttonSelect.UseVisualStyleBackColor = true;
			this.buttonSelect.Click += new EventHandler(this.buttonSelect_Click);
			// 
			// PredefinedVariableForm
			// 
			this.AcceptButton = this.buttonSelect;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(292, 266);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSelect);
			this.Controls.Add(this.listBoxVariables);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(300, 300);
			this.Name = "PredefinedVariableForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "~ButtonPredefinedVariable";
			this.Load += new EventHandler(this.PredefinedVariableForm_Load);
			this.ResumeLayout(false);
		}
	}
}
