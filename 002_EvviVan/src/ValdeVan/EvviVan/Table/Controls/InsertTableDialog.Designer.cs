namespace ValdeVan.EvviVan.Table.Controls
{
    partial class InsertTableDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxTableProperties = new System.Windows.Forms.GroupBox();
            this._buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelRows = new System.Windows.Forms.Label();
            this.labelColumns = new System.Windows.Forms.Label();
            this.numberOfRows = new System.Windows.Forms.NumericUpDown();
            this.numberOfColumns = new System.Windows.Forms.NumericUpDown();
            this.groupBoxTableProperties.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxTableProperties
            // 
            this.groupBoxTableProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxTableProperties.Controls.Add(this.panelMain);
            this.groupBoxTableProperties.Location = new System.Drawing.Point(12, 12);
            this.groupBoxTableProperties.Name = "groupBoxTableProperties";
            this.groupBoxTableProperties.Size = new System.Drawing.Size(240, 82);
            this.groupBoxTableProperties.TabIndex = 0;
            this.groupBoxTableProperties.TabStop = false;
            this.groupBoxTableProperties.Text = "~LabelTableProperties";
            // 
            // _buttonHelp
            // 
            this._buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonHelp.Location = new System.Drawing.Point(177, 100);
            this._buttonHelp.Name = "_buttonHelp";
            this._buttonHelp.Size = new System.Drawing.Size(75, 23);
            this._buttonHelp.TabIndex = 17;
            this._buttonHelp.Text = "~ButtonHelp";
            this._buttonHelp.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(15, 100);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "~ButtonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(96, 100);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "~ButtonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.numberOfColumns);
            this.panelMain.Controls.Add(this.numberOfRows);
            this.panelMain.Controls.Add(this.labelColumns);
            this.panelMain.Controls.Add(this.labelRows);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(3, 16);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(234, 63);
            this.panelMain.TabIndex = 0;
            // 
            // labelRows
            // 
            this.labelRows.AutoSize = true;
            this.labelRows.Location = new System.Drawing.Point(8, 8);
            this.labelRows.Name = "labelRows";
            this.labelRows.Size = new System.Drawing.Size(67, 13);
            this.labelRows.TabIndex = 0;
            this.labelRows.Text = "~LabelRows";
            // 
            // labelColumns
            // 
            this.labelColumns.AutoSize = true;
            this.labelColumns.Location = new System.Drawing.Point(8, 34);
            this.labelColumns.Name = "labelColumns";
            this.labelColumns.Size = new System.Drawing.Size(80, 13);
            this.labelColumns.TabIndex = 1;
            this.labelColumns.Text = "~LabelColumns";
            // 
            // numberOfRows
            // 
            this.numberOfRows.Location = new System.Drawing.Point(164, 6);
            this.numberOfRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfRows.Name = "numberOfRows";
            this.numberOfRows.Size = new System.Drawing.Size(55, 20);
            this.numberOfRows.TabIndex = 2;
            this.numberOfRows.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numberOfColumns
            // 
            this.numberOfColumns.Location = new System.Drawing.Point(164, 32);
            this.numberOfColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numberOfColumns.Name = "numberOfColumns";
            this.numberOfColumns.Size = new System.Drawing.Size(55, 20);
            this.numberOfColumns.TabIndex = 3;
            this.numberOfColumns.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // InsertTableDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(266, 135);
            this.Controls.Add(this._buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxTableProperties);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(282, 173);
            this.Name = "InsertTableDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "~TitleInsertTable";
            this.groupBoxTableProperties.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfColumns)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTableProperties;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button _buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown numberOfColumns;
        private System.Windows.Forms.NumericUpDown numberOfRows;
        private System.Windows.Forms.Label labelColumns;
        private System.Windows.Forms.Label labelRows;
    }
}
