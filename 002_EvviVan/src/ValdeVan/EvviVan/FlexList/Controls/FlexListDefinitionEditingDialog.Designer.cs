namespace ValdeVan.EvviVan.FlexList.Controls
{
    partial class FlexListDefinitionEditingDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this._tabControl = new System.Windows.Forms.TabControl();
            this.tabPageName = new System.Windows.Forms.TabPage();
            this._nameAndCategoryControl = new NameAndCategoryControl();
            this.tabPageObjectSelection = new System.Windows.Forms.TabPage();
            this._objectSelectionControl = new ObjectSelectionControl();
            this.tabPageColumnSelection = new System.Windows.Forms.TabPage();
            this._columnSelectionControl = new ColumnSelectionControl();
            this.tabPagePartsListAppearance = new System.Windows.Forms.TabPage();
            this._detailedViewCustomizingControl = new DetailedViewCustomizingControl();
            this._tabControl.SuspendLayout();
            this.tabPageName.SuspendLayout();
            this.tabPageObjectSelection.SuspendLayout();
            this.tabPageColumnSelection.SuspendLayout();
            this.tabPagePartsListAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(897, 377);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 11;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(735, 377);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "~ButtonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(816, 377);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "~ButtonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControl.Controls.Add(this.tabPageName);
            this._tabControl.Controls.Add(this.tabPageObjectSelection);
            this._tabControl.Controls.Add(this.tabPageColumnSelection);
            this._tabControl.Controls.Add(this.tabPagePartsListAppearance);
            this._tabControl.Location = new System.Drawing.Point(12, 12);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(960, 352);
            this._tabControl.TabIndex = 12;
            // 
            // tabPageName
            // 
            this.tabPageName.Controls.Add(this._nameAndCategoryControl);
            this.tabPageName.Location = new System.Drawing.Point(4, 22);
            this.tabPageName.Name = "tabPageName";
            this.tabPageName.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageName.Size = new System.Drawing.Size(952, 326);
            this.tabPageName.TabIndex = 0;
            this.tabPageName.Text = "~TabName";
            this.tabPageName.UseVisualStyleBackColor = true;
            // 
            // _nameAndCategoryControl
            // 
            this._nameAndCategoryControl._f4c82_ = null;
            this._nameAndCategoryControl.Location = new System.Drawing.Point(6, 6);
            this._nameAndCategoryControl.MinimumSize = new System.Drawing.Size(400, 66);
            this._nameAndCategoryControl.Name = "_nameAndCategoryControl";
            this._nameAndCategoryControl.Size = new System.Drawing.Size(490, 66);
            this._nameAndCategoryControl.TabIndex = 0;
            // 
            // tabPageObjectSelection
            // 
            this.tabPageObjectSelection.Controls.Add(this._objectSelectionControl);
            this.tabPageObjectSelection.Location = new System.Drawing.Point(4, 22);
            this.tabPageObjectSelection.Name = "tabPageObjectSelection";
            this.tabPageObjectSelection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageObjectSelection.Size = new System.Drawing.Size(952, 326);
            this.tabPageObjectSelection.TabIndex = 1;
            this.tabPageObjectSelection.Text = "~TabObjectSelection";
            this.tabPageObjectSelection.UseVisualStyleBackColor = true;
            // 
            // _objectSelectionControl
            // 
            this._objectSelectionControl.AutoSize = true;
            this._objectSelectionControl._f4d0a_ = null;
            this._objectSelectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._objectSelectionControl._f4c82_ = null;
            this._objectSelectionControl.Location = new System.Drawing.Point(3, 3);
            this._objectSelectionControl.MinimumSize = new System.Drawing.Size(550, 300);
            this._objectSelectionControl.Name = "_objectSelectionControl";
            this._objectSelectionControl.Size = new System.Drawing.Size(946, 320);
            this._objectSelectionControl.TabIndex = 0;
            // 
            // tabPageColumnSelection
            // 
            this.tabPageColumnSelection.Controls.Add(this._columnSelectionControl);
            this.tabPageColumnSelection.Location = new System.Drawing.Point(4, 22);
            this.tabPageColumnSelection.Name = "tabPageColumnSelection";
            this.tabPageColumnSelection.Size = new System.Drawing.Size(952, 326);
            this.tabPageColumnSelection.TabIndex = 2;
            this.tabPageColumnSelection.Text = "~TabColumnSelection";
            this.tabPageColumnSelection.UseVisualStyleBackColor = true;
            // 
            // _columnSelectionControl
            // 
            this._columnSelectionControl._f4d0a_ = null;
            this._columnSelectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._columnSelectionControl._f4c82_ = null;
            this._columnSelectionControl.Location = new System.Drawing.Point(0, 0);
            this._columnSelectionControl.Name = "_columnSelectionControl";
            this._columnSelectionControl.Size = new System.Drawing.Size(952, 326);
            this._columnSelectionControl.TabIndex = 0;
            // 
            // tabPagePartsListAppearance
            // 
            this.tabPagePartsListAppearance.Controls.Add(this._detailedViewCustomizingControl);
            this.tabPagePartsListAppearance.Location = new System.Drawing.Point(4, 22);
            this.tabPagePartsListAppearance.Name = "tabPagePartsListAppearance";
            this.tabPagePartsListAppearance.Size = new System.Drawing.Size(952, 326);
            this.tabPagePartsListAppearance.TabIndex = 3;
            this.tabPagePartsListAppearance.Text = "~TabPartsListAppearance";
            this.tabPagePartsListAppearance.UseVisualStyleBackColor = true;
            // 
            // _detailedViewCustomizingControl
            // 
            this._detailedViewCustomizingControl._f4d0a_ = null;
            this._detailedViewCustomizingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._detailedViewCustomizingControl._f4c82_ = null;
            this._detailedViewCustomizingControl.Location = new System.Drawing.Point(0, 0);
            this._detailedViewCustomizingControl.Name = "_detailedViewCustomizingControl";
            this._detailedViewCustomizingControl.Size = new System.Drawing.Size(952, 326);
            this._detailedViewCustomizingControl.TabIndex = 0;
            this._detailedViewCustomizingControl.ZoomKey = System.Windows.Forms.Keys.Control;
            // 
            // FlexListDefinitionEditingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(984, 412);
            this.Controls.Add(this._tabControl);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(800, 450);
            this.Name = "FlexListDefinitionEditingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~ListTemplate";
            this.Load += new System.EventHandler(this.FlexListDefinitionEditingDialog_Load);
            this._tabControl.ResumeLayout(false);
            this.tabPageName.ResumeLayout(false);
            this.tabPageObjectSelection.ResumeLayout(false);
            this.tabPageObjectSelection.PerformLayout();
            this.tabPageColumnSelection.ResumeLayout(false);
            this.tabPagePartsListAppearance.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage tabPageName;
        private System.Windows.Forms.TabPage tabPageObjectSelection;
        private System.Windows.Forms.TabPage tabPageColumnSelection;
        private System.Windows.Forms.TabPage tabPagePartsListAppearance;
        private NameAndCategoryControl _nameAndCategoryControl;
        private ObjectSelectionControl _objectSelectionControl;
        private ColumnSelectionControl _columnSelectionControl;
        private DetailedViewCustomizingControl _detailedViewCustomizingControl;
    }
}
