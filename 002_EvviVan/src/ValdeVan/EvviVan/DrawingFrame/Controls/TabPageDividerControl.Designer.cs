namespace ValdeVan.EvviVan.DrawingFrame.Controls
{
    partial class TabPageDividerControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBoxColumns;
        private System.Windows.Forms.ComboBox comboBoxUnitColumnsWidth;
        private System.Windows.Forms.TextBox textBoxColumnFirstItem;
        private System.Windows.Forms.TextBox textBoxColumnWidth;
        private System.Windows.Forms.ComboBox comboBoxColumnNumbering;
        private System.Windows.Forms.RadioButton radioButtonFixedNumberOfColumns;
        private System.Windows.Forms.NumericUpDown numericUpDownColumns;
        private System.Windows.Forms.RadioButton radioButtonColumnWidth;
        private System.Windows.Forms.CheckBox checkBoxColumnDescending;
        private System.Windows.Forms.Label labelColumnFirstItem;
        private System.Windows.Forms.Label labelColumnNumbering;
        private System.Windows.Forms.GroupBox groupBoxRows;
        private System.Windows.Forms.ComboBox comboBoxUnitRowHeight;
        private System.Windows.Forms.TextBox textBoxRowHeight;
        private System.Windows.Forms.RadioButton radioButtonFixedNumberOfRows;
        private System.Windows.Forms.RadioButton radioButtonRowHeight;
        private System.Windows.Forms.TextBox textBoxRowFirstItem;
        private System.Windows.Forms.ComboBox comboBoxRowNumbering;
        private System.Windows.Forms.NumericUpDown numericUpDownRows;
        private System.Windows.Forms.CheckBox checkBoxRowDescending;
        private System.Windows.Forms.Label labelRowFirstItem;
        private System.Windows.Forms.Label labelRowNumbering;
        private System.Windows.Forms.CheckBox checkBoxShowPageDivision;
        private System.Windows.Forms.CheckBox checkBoxSkipLettersIandO;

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
            this.groupBoxColumns = new System.Windows.Forms.GroupBox();
            this.comboBoxUnitColumnsWidth = new System.Windows.Forms.ComboBox();
            this.textBoxColumnFirstItem = new System.Windows.Forms.TextBox();
            this.textBoxColumnWidth = new System.Windows.Forms.TextBox();
            this.comboBoxColumnNumbering = new System.Windows.Forms.ComboBox();
            this.radioButtonFixedNumberOfColumns = new System.Windows.Forms.RadioButton();
            this.numericUpDownColumns = new System.Windows.Forms.NumericUpDown();
            this.radioButtonColumnWidth = new System.Windows.Forms.RadioButton();
            this.checkBoxColumnDescending = new System.Windows.Forms.CheckBox();
            this.labelColumnFirstItem = new System.Windows.Forms.Label();
            this.labelColumnNumbering = new System.Windows.Forms.Label();
            this.groupBoxRows = new System.Windows.Forms.GroupBox();
            this.comboBoxUnitRowHeight = new System.Windows.Forms.ComboBox();
            this.textBoxRowHeight = new System.Windows.Forms.TextBox();
            this.radioButtonFixedNumberOfRows = new System.Windows.Forms.RadioButton();
            this.radioButtonRowHeight = new System.Windows.Forms.RadioButton();
            this.textBoxRowFirstItem = new System.Windows.Forms.TextBox();
            this.comboBoxRowNumbering = new System.Windows.Forms.ComboBox();
            this.numericUpDownRows = new System.Windows.Forms.NumericUpDown();
            this.checkBoxRowDescending = new System.Windows.Forms.CheckBox();
            this.labelRowFirstItem = new System.Windows.Forms.Label();
            this.labelRowNumbering = new System.Windows.Forms.Label();
            this.checkBoxShowPageDivision = new System.Windows.Forms.CheckBox();
            this.checkBoxSkipLettersIandO = new System.Windows.Forms.CheckBox();
            this.groupBoxColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).BeginInit();
            this.groupBoxRows.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxColumns
            // 
            this.groupBoxColumns.AutoSize = true;
            this.groupBoxColumns.Controls.Add(this.comboBoxUnitColumnsWidth);
            this.groupBoxColumns.Controls.Add(this.textBoxColumnFirstItem);
            this.groupBoxColumns.Controls.Add(this.textBoxColumnWidth);
            this.groupBoxColumns.Controls.Add(this.comboBoxColumnNumbering);
            this.groupBoxColumns.Controls.Add(this.radioButtonFixedNumberOfColumns);
            this.groupBoxColumns.Controls.Add(this.numericUpDownColumns);
            this.groupBoxColumns.Controls.Add(this.radioButtonColumnWidth);
            this.groupBoxColumns.Controls.Add(this.checkBoxColumnDescending);
            this.groupBoxColumns.Controls.Add(this.labelColumnFirstItem);
            this.groupBoxColumns.Controls.Add(this.labelColumnNumbering);
            this.groupBoxColumns.Location = new System.Drawing.Point(3, 211);
            this.groupBoxColumns.Name = "groupBoxColumns";
            this.groupBoxColumns.Size = new System.Drawing.Size(400, 170);
            this.groupBoxColumns.TabIndex = 10;
            this.groupBoxColumns.TabStop = false;
            this.groupBoxColumns.Text = "~LabelPageDividerColumns";
            // 
            // comboBoxUnitColumnsWidth
            // 
            this.comboBoxUnitColumnsWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitColumnsWidth.FormattingEnabled = true;
            this.comboBoxUnitColumnsWidth.Location = new System.Drawing.Point(284, 23);
            this.comboBoxUnitColumnsWidth.Name = "comboBoxUnitColumnsWidth";
            this.comboBoxUnitColumnsWidth.Size = new System.Drawing.Size(61, 21);
            this.comboBoxUnitColumnsWidth.TabIndex = 15;
            // 
            // textBoxColumnFirstItem
            // 
            this.textBoxColumnFirstItem.Location = new System.Drawing.Point(205, 104);
            this.textBoxColumnFirstItem.Name = "textBoxColumnFirstItem";
            this.textBoxColumnFirstItem.Size = new System.Drawing.Size(73, 20);
            this.textBoxColumnFirstItem.TabIndex = 7;
            this.textBoxColumnFirstItem.Text = "A";
            // 
            // textBoxColumnWidth
            // 
            this.textBoxColumnWidth.Location = new System.Drawing.Point(205, 24);
            this.textBoxColumnWidth.Name = "textBoxColumnWidth";
            this.textBoxColumnWidth.Size = new System.Drawing.Size(73, 20);
            this.textBoxColumnWidth.TabIndex = 14;
            this.textBoxColumnWidth.Text = "50";
            // 
            // comboBoxColumnNumbering
            // 
            this.comboBoxColumnNumbering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColumnNumbering.FormattingEnabled = true;
            this.comboBoxColumnNumbering.Location = new System.Drawing.Point(205, 77);
            this.comboBoxColumnNumbering.Name = "comboBoxColumnNumbering";
            this.comboBoxColumnNumbering.Size = new System.Drawing.Size(73, 21);
            this.comboBoxColumnNumbering.TabIndex = 6;
            // 
            // radioButtonFixedNumberOfColumns
            // 
            this.radioButtonFixedNumberOfColumns.AutoSize = true;
            this.radioButtonFixedNumberOfColumns.Location = new System.Drawing.Point(19, 50);
            this.radioButtonFixedNumberOfColumns.Name = "radioButtonFixedNumberOfColumns";
            this.radioButtonFixedNumberOfColumns.Size = new System.Drawing.Size(176, 17);
            this.radioButtonFixedNumberOfColumns.TabIndex = 13;
            this.radioButtonFixedNumberOfColumns.Text = "~OptionFixedNumberOfColumns";
            this.radioButtonFixedNumberOfColumns.UseVisualStyleBackColor = true;
            // 
            // numericUpDownColumns
            // 
            this.numericUpDownColumns.Location = new System.Drawing.Point(205, 50);
            this.numericUpDownColumns.Name = "numericUpDownColumns";
            this.numericUpDownColumns.Size = new System.Drawing.Size(73, 20);
            this.numericUpDownColumns.TabIndex = 5;
            // 
            // radioButtonColumnWidth
            // 
            this.radioButtonColumnWidth.AutoSize = true;
            this.radioButtonColumnWidth.Checked = true;
            this.radioButtonColumnWidth.Location = new System.Drawing.Point(19, 25);
            this.radioButtonColumnWidth.Name = "radioButtonColumnWidth";
            this.radioButtonColumnWidth.Size = new System.Drawing.Size(126, 17);
            this.radioButtonColumnWidth.TabIndex = 12;
            this.radioButtonColumnWidth.TabStop = true;
            this.radioButtonColumnWidth.Text = "~OptionColumnWidth";
            this.radioButtonColumnWidth.UseVisualStyleBackColor = true;
            // 
            // checkBoxColumnDescending
            // 
            this.checkBoxColumnDescending.AutoSize = true;
            this.checkBoxColumnDescending.Location = new System.Drawing.Point(19, 134);
            this.checkBoxColumnDescending.Name = "checkBoxColumnDescending";
            this.checkBoxColumnDescending.Size = new System.Drawing.Size(147, 17);
            this.checkBoxColumnDescending.TabIndex = 3;
            this.checkBoxColumnDescending.Text = "~OptionDescendingOrder";
            this.checkBoxColumnDescending.UseVisualStyleBackColor = true;
            // 
            // labelColumnFirstItem
            // 
            this.labelColumnFirstItem.AutoSize = true;
            this.labelColumnFirstItem.Location = new System.Drawing.Point(16, 108);
            this.labelColumnFirstItem.Name = "labelColumnFirstItem";
            this.labelColumnFirstItem.Size = new System.Drawing.Size(79, 13);
            this.labelColumnFirstItem.TabIndex = 2;
            this.labelColumnFirstItem.Text = "~LabelFirstItem";
            // 
            // labelColumnNumbering
            // 
            this.labelColumnNumbering.AutoSize = true;
            this.labelColumnNumbering.Location = new System.Drawing.Point(16, 80);
            this.labelColumnNumbering.Name = "labelColumnNumbering";
            this.labelColumnNumbering.Size = new System.Drawing.Size(91, 13);
            this.labelColumnNumbering.TabIndex = 1;
            this.labelColumnNumbering.Text = "~LabelNumbering";
            // 
            // groupBoxRows
            // 
            this.groupBoxRows.AutoSize = true;
            this.groupBoxRows.Controls.Add(this.comboBoxUnitRowHeight);
            this.groupBoxRows.Controls.Add(this.textBoxRowHeight);
            this.groupBoxRows.Controls.Add(this.radioButtonFixedNumberOfRows);
            this.groupBoxRows.Controls.Add(this.radioButtonRowHeight);
            this.groupBoxRows.Controls.Add(this.textBoxRowFirstItem);
            this.groupBoxRows.Controls.Add(this.comboBoxRowNumbering);
            this.groupBoxRows.Controls.Add(this.numericUpDownRows);
            this.groupBoxRows.Controls.Add(this.checkBoxRowDescending);
            this.groupBoxRows.Controls.Add(this.labelRowFirstItem);
            this.groupBoxRows.Controls.Add(this.labelRowNumbering);
            this.groupBoxRows.Location = new System.Drawing.Point(3, 33);
            this.groupBoxRows.Name = "groupBoxRows";
            this.groupBoxRows.Size = new System.Drawing.Size(400, 171);
            this.groupBoxRows.TabIndex = 9;
            this.groupBoxRows.TabStop = false;
            this.groupBoxRows.Text = "~LabelPageDividerRows";
            // 
            // comboBoxUnitRowHeight
            // 
            this.comboBoxUnitRowHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitRowHeight.FormattingEnabled = true;
            this.comboBoxUnitRowHeight.Location = new System.Drawing.Point(284, 23);
            this.comboBoxUnitRowHeight.Name = "comboBoxUnitRowHeight";
            this.comboBoxUnitRowHeight.Size = new System.Drawing.Size(61, 21);
            this.comboBoxUnitRowHeight.TabIndex = 11;
            // 
            // textBoxRowHeight
            // 
            this.textBoxRowHeight.Location = new System.Drawing.Point(205, 24);
            this.textBoxRowHeight.Name = "textBoxRowHeight";
            this.textBoxRowHeight.Size = new System.Drawing.Size(73, 20);
            this.textBoxRowHeight.TabIndex = 10;
            this.textBoxRowHeight.Text = "50";
            // 
            // radioButtonFixedNumberOfRows
            // 
            this.radioButtonFixedNumberOfRows.AutoSize = true;
            this.radioButtonFixedNumberOfRows.Location = new System.Drawing.Point(19, 50);
            this.radioButtonFixedNumberOfRows.Name = "radioButtonFixedNumberOfRows";
            this.radioButtonFixedNumberOfRows.Size = new System.Drawing.Size(163, 17);
            this.radioButtonFixedNumberOfRows.TabIndex = 9;
            this.radioButtonFixedNumberOfRows.Text = "~OptionFixedNumberOfRows";
            this.radioButtonFixedNumberOfRows.UseVisualStyleBackColor = true;
            // 
            // radioButtonRowHeight
            // 
            this.radioButtonRowHeight.AutoSize = true;
            this.radioButtonRowHeight.Checked = true;
            this.radioButtonRowHeight.Location = new System.Drawing.Point(19, 25);
            this.radioButtonRowHeight.Name = "radioButtonRowHeight";
            this.radioButtonRowHeight.Size = new System.Drawing.Size(116, 17);
            this.radioButtonRowHeight.TabIndex = 8;
            this.radioButtonRowHeight.TabStop = true;
            this.radioButtonRowHeight.Text = "~OptionRowHeight";
            this.radioButtonRowHeight.UseVisualStyleBackColor = true;
            // 
            // textBoxRowFirstItem
            // 
            this.textBoxRowFirstItem.Location = new System.Drawing.Point(205, 104);
            this.textBoxRowFirstItem.Name = "textBoxRowFirstItem";
            this.textBoxRowFirstItem.Size = new System.Drawing.Size(73, 20);
            this.textBoxRowFirstItem.TabIndex = 7;
            this.textBoxRowFirstItem.Text = "A";
            // 
            // comboBoxRowNumbering
            // 
            this.comboBoxRowNumbering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRowNumbering.FormattingEnabled = true;
            this.comboBoxRowNumbering.Location = new System.Drawing.Point(205, 77);
            this.comboBoxRowNumbering.Name = "comboBoxRowNumbering";
            this.comboBoxRowNumbering.Size = new System.Drawing.Size(73, 21);
            this.comboBoxRowNumbering.TabIndex = 6;
            // 
            // numericUpDownRows
            // 
            this.numericUpDownRows.Location = new System.Drawing.Point(205, 50);
            this.numericUpDownRows.Name = "numericUpDownRows";
            this.numericUpDownRows.Size = new System.Drawing.Size(73, 20);
            this.numericUpDownRows.TabIndex = 5;
            // 
            // checkBoxRowDescending
            // 
            this.checkBoxRowDescending.AutoSize = true;
            this.checkBoxRowDescending.Location = new System.Drawing.Point(19, 135);
            this.checkBoxRowDescending.Name = "checkBoxRowDescending";
            this.checkBoxRowDescending.Size = new System.Drawing.Size(147, 17);
            this.checkBoxRowDescending.TabIndex = 3;
            this.checkBoxRowDescending.Text = "~OptionDescendingOrder";
            this.checkBoxRowDescending.UseVisualStyleBackColor = true;
            // 
            // labelRowFirstItem
            // 
            this.labelRowFirstItem.AutoSize = true;
            this.labelRowFirstItem.Location = new System.Drawing.Point(16, 108);
            this.labelRowFirstItem.Name = "labelRowFirstItem";
            this.labelRowFirstItem.Size = new System.Drawing.Size(79, 13);
            this.labelRowFirstItem.TabIndex = 2;
            this.labelRowFirstItem.Text = "~LabelFirstItem";
            // 
            // labelRowNumbering
            // 
            this.labelRowNumbering.AutoSize = true;
            this.labelRowNumbering.Location = new System.Drawing.Point(16, 80);
            this.labelRowNumbering.Name = "labelRowNumbering";
            this.labelRowNumbering.Size = new System.Drawing.Size(91, 13);
            this.labelRowNumbering.TabIndex = 1;
            this.labelRowNumbering.Text = "~LabelNumbering";
            // 
            // checkBoxShowPageDivision
            // 
            this.checkBoxShowPageDivision.AutoSize = true;
            this.checkBoxShowPageDivision.Checked = true;
            this.checkBoxShowPageDivision.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowPageDivision.Location = new System.Drawing.Point(4, 6);
            this.checkBoxShowPageDivision.Name = "checkBoxShowPageDivision";
            this.checkBoxShowPageDivision.Size = new System.Drawing.Size(153, 17);
            this.checkBoxShowPageDivision.TabIndex = 11;
            this.checkBoxShowPageDivision.Text = "~OptionShowPageDivision";
            this.checkBoxShowPageDivision.UseVisualStyleBackColor = true;
            // 
            // checkBoxSkipLettersIandO
            // 
            this.checkBoxSkipLettersIandO.AutoSize = true;
            this.checkBoxSkipLettersIandO.Location = new System.Drawing.Point(22, 387);
            this.checkBoxSkipLettersIandO.Name = "checkBoxSkipLettersIandO";
            this.checkBoxSkipLettersIandO.Size = new System.Drawing.Size(146, 17);
            this.checkBoxSkipLettersIandO.TabIndex = 12;
            this.checkBoxSkipLettersIandO.Text = "~OptionSkipLettersIandO";
            this.checkBoxSkipLettersIandO.UseVisualStyleBackColor = true;
            // 
            // TabPageDividerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxSkipLettersIandO);
            this.Controls.Add(this.checkBoxShowPageDivision);
            this.Controls.Add(this.groupBoxColumns);
            this.Controls.Add(this.groupBoxRows);
            this.Name = "TabPageDividerControl";
            this.Size = new System.Drawing.Size(406, 407);
            this.Load += new System.EventHandler(this.TabPageDividerControl_Load);
            this.groupBoxColumns.ResumeLayout(false);
            this.groupBoxColumns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).EndInit();
            this.groupBoxRows.ResumeLayout(false);
            this.groupBoxRows.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
