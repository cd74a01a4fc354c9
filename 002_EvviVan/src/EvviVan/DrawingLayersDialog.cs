/*
 * Lets the user choose which drawing layers are active, working directly on the caller's array of
 * Layer values. The constructor fills the checked list in array order, so list index i always maps
 * to layers[i]. OK copies each check state back into that same array, while Cancel leaves it
 * untouched. A separate check box, preset from shared state, locks the list and reports its choice
 * through ApplyPageSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
    public class DrawingLayersDialog : Form
    {
        public bool ApplyPageSettings;
        public struct Layer
        {
            public string name;
            public bool active;
        }

        /// <summary>
        /// Holds the caller's array itself, not a copy, so writing layers[i].active in place
        /// changes the entries the caller sees after the dialog closes.
        /// </summary>
        DrawingLayersDialog.Layer[] layers;

        private System.ComponentModel.IContainer components = null;
        private CheckedListBox checkedListLayers;
        public Button ButtonHelp;
        public Button ButtonCancel;
        public Button ButtonOK;
        private Button ButtonInvertSelection;
        private Button ButtonSelectAll;
        private CheckBox checkBoxApplyPageSettings;

        public DrawingLayersDialog(DrawingLayersDialog.Layer[] layerList)
        {
            InitializeComponent();
            GalriVia.SharedResources.TranslateControls(this);
            GalriVia.SharedResources.ReplaceHelpButton(this, ButtonHelp, DrawingLayersDialog_HelpButtonClicked);
            this.layers = layerList;
            foreach (var p in layers) checkedListLayers.Items.Add(p.name, p.active);
            // Starting at true raises CheckedChanged, which disables the list and sets
            // ApplyPageSettings. Starting at false raises nothing and the field keeps its default
            // false, so the two stay in step.
            checkBoxApplyPageSettings.Checked = (GalriVia.SharedResources._f2539_) == null;
        }

        // ButtonOK

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The loop relies on the list holding exactly one item per layer, in the original
            // order.
            for (int i = 0; i < layers.Length; i++)
                layers[i].active = checkedListLayers.GetItemChecked(i);
        }

        // ButtonHelp

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            GalriVia.SharedResources.OpenHelp(this, "dialog-print");
        }

        private void DrawingLayersDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the form's built-in context-help mode, so the title-bar help button
            // opens the help page the same way as the Help button.
            e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
        }

        // ButtonSelectAll

        private void ButtonSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListLayers.Items.Count; i++)
                checkedListLayers.SetItemChecked(i, true);
        }

        // ButtonInvertSelection

        private void ButtonInvertSelection_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListLayers.Items.Count; i++)
                checkedListLayers.SetItemChecked(i, !checkedListLayers.GetItemChecked(i));
        }

        private void CheckBoxApplyPageSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxApplyPageSettings.Checked)
            {
                checkedListLayers.Enabled = false;
                ButtonInvertSelection.Enabled = false;
                ButtonSelectAll.Enabled = false;
            }
            else
            {
                checkedListLayers.Enabled = true;
                ButtonInvertSelection.Enabled = true;
                ButtonSelectAll.Enabled = true;
            }
            // Mirrors the box so callers can read the choice after the dialog closes.
            ApplyPageSettings = checkBoxApplyPageSettings.Checked;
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
            this.checkedListLayers = new CheckedListBox();
            this.ButtonHelp = new Button();
            this.ButtonCancel = new Button();
            this.ButtonOK = new Button();
            this.ButtonInvertSelection = new Button();
            this.ButtonSelectAll = new Button();
            this.checkBoxApplyPageSettings = new CheckBox();
            this.SuspendLayout();
            // 
            // checkedListLayers
            // 
            this.checkedListLayers.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.checkedListLayers.CheckOnClick = true;
            this.checkedListLayers.FormattingEnabled = true;
            this.checkedListLayers.HorizontalScrollbar = true;
            this.checkedListLayers.Location = new Point(12, 42);
            this.checkedListLayers.Name = "checkedListLayers";
            this.checkedListLayers.Size = new Size(410, 274);
            this.checkedListLayers.TabIndex = 0;
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ButtonHelp.Location = new Point(347, 377);
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Size = new Size(75, 23);
            this.ButtonHelp.TabIndex = 3;
            this.ButtonHelp.Text = "~ButtonHelp";
            this.ButtonHelp.UseVisualStyleBackColor = true;
            this.ButtonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Location = new Point(266, 377);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(75, 23);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ButtonOK.DialogResult = DialogResult.OK;
            this.ButtonOK.Location = new Point(185, 377);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(75, 23);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // ButtonInvertSelection
            // 
            this.ButtonInvertSelection.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ButtonInvertSelection.Location = new Point(278, 335);
            this.ButtonInvertSelection.Name = "ButtonInvertSelection";
            this.ButtonInvertSelection.Size = new Size(144, 23);
            this.ButtonInvertSelection.TabIndex = 5;
            this.ButtonInvertSelection.Text = "~ButtonInvertSelection";
            this.ButtonInvertSelection.UseVisualStyleBackColor = true;
            this.ButtonInvertSelection.Click += new EventHandler(this.ButtonInvertSelection_Click);
            // 
            // ButtonSelectAll
            // 
            this.ButtonSelectAll.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ButtonSelectAll.Location = new Point(128, 335);
            this.ButtonSelectAll.Name = "ButtonSelectAll";
            this.ButtonSelectAll.Size = new Size(144, 23);
            this.ButtonSelectAll.TabIndex = 4;
            this.ButtonSelectAll.Text = "~ButtonSelectAll";
            this.ButtonSelectAll.UseVisualStyleBackColor = true;
            this.ButtonSelectAll.Click += new EventHandler(this.ButtonSelectAll_Click);
            // 
            // checkBoxApplyPageSettings
            // 
            this.checkBoxApplyPageSettings.AutoSize = true;
            this.checkBoxApplyPageSettings.Location = new Point(12, 12);
            this.checkBoxApplyPageSettings.Name = "checkBoxApplyPageSettings";
            this.checkBoxApplyPageSettings.Size = new Size(153, 17);
            this.checkBoxApplyPageSettings.TabIndex = 6;
            this.checkBoxApplyPageSettings.Text = "~OptionApplyPageSettings";
            this.checkBoxApplyPageSettings.UseVisualStyleBackColor = true;
            this.checkBoxApplyPageSettings.CheckedChanged += new EventHandler(this.CheckBoxApplyPageSettings_CheckedChanged);
            // 
            // DrawingLayersDialog
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new Size(434, 412);
            this.Controls.Add(this.checkBoxApplyPageSettings);
            this.Controls.Add(this.ButtonInvertSelection);
            this.Controls.Add(this.ButtonSelectAll);
            this.Controls.Add(this.ButtonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.checkedListLayers);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 300);
            this.Name = "DrawingLayersDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "~TitleDrawingLayers";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
