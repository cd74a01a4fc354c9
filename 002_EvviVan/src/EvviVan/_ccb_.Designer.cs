namespace EvviVan
{
    partial class _ccb_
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
            this.gridLimits = new System.Windows.Forms.DataGridView();
            this.columnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUnit = new GalriVia._c154_._c155_();
            this.columnExport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimits)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLimits
            // 
            this.gridLimits.AllowUserToAddRows = false;
            this.gridLimits.AllowUserToDeleteRows = false;
            this.gridLimits.AllowUserToOrderColumns = true;
            this.gridLimits.AllowUserToResizeRows = false;
            this.gridLimits.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridLimits.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridLimits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridLimits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLimits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnLabel,
            this.columnStart,
            this.columnEnd,
            this.columnRange,
            this.columnUnit,
            this.columnExport});
            this.gridLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLimits.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridLimits.Location = new System.Drawing.Point(0, 0);
            this.gridLimits.MultiSelect = false;
            this.gridLimits.Name = "gridLimits";
            this.gridLimits.RowHeadersVisible = false;
            this.gridLimits.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridLimits.ShowCellToolTips = false;
            this.gridLimits.ShowEditingIcon = false;
            this.gridLimits.Size = new System.Drawing.Size(482, 282);
            this.gridLimits.TabIndex = 2;
            this.gridLimits.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLimits_CellEndEdit);
            this.gridLimits.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLimits_CellEnter);
            this.gridLimits.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLimits_CellValueChanged);
            this.gridLimits.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridLimits_EditingControlShowing);
            // 
            // columnLabel
            // 
            this.columnLabel.HeaderText = "~LabelReferenceLabel";
            this.columnLabel.Name = "columnLabel";
            // 
            // columnStart
            // 
            this.columnStart.HeaderText = "~LabelIntervalStart";
            this.columnStart.Name = "columnStart";
            // 
            // columnEnd
            // 
            this.columnEnd.HeaderText = "~LabelIntervalEnd";
            this.columnEnd.Name = "columnEnd";
            // 
            // columnRange
            // 
            this.columnRange.HeaderText = "~ColumnHeaderRange";
            this.columnRange.Name = "columnRange";
            this.columnRange.ReadOnly = true;
            // 
            // columnUnit
            // 
            this.columnUnit.HeaderText = "~LabelUnit";
            this.columnUnit.Name = "columnUnit";
            // 
            // columnExport
            // 
            this.columnExport.HeaderText = "~DoDisplay";
            this.columnExport.Name = "columnExport";
            this.columnExport.Visible = false;
            // 
            // _ccb_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridLimits);
            this.Name = "_ccb_";
            this.Size = new System.Drawing.Size(482, 282);
            ((System.ComponentModel.ISupportInitialize)(this.gridLimits)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridLimits;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRange;
        private GalriVia._c154_._c155_ columnUnit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnExport;
    }
}
