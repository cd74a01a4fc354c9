namespace GrafcetUserControl
{
    partial class GrafcetTimeDependentConditionWindow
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
            this.checkBox_restrain = new System.Windows.Forms.CheckBox();
            this.textbox_start = new System.Windows.Forms.TextBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.textbox_end = new System.Windows.Forms.TextBox();
            this.combox_variable = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_start = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_variable = new System.Windows.Forms.Label();
            this.lbl_end = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_restrain
            // 
            this.checkBox_restrain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_restrain.AutoSize = true;
            this.checkBox_restrain.Location = new System.Drawing.Point(3, 61);
            this.checkBox_restrain.Name = "checkBox_restrain";
            this.checkBox_restrain.Size = new System.Drawing.Size(106, 17);
            this.checkBox_restrain.TabIndex = 0;
            this.checkBox_restrain.Text = "~TimeRestriction";
            this.checkBox_restrain.UseVisualStyleBackColor = true;
            this.checkBox_restrain.CheckedChanged += new System.EventHandler(this.checkBox_restrain_CheckedChanged);
            // 
            // textbox_start
            // 
            this.textbox_start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textbox_start.Location = new System.Drawing.Point(3, 26);
            this.textbox_start.Name = "textbox_start";
            this.textbox_start.Size = new System.Drawing.Size(106, 20);
            this.textbox_start.TabIndex = 1;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(385, 110);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "~ButtonCancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.Location = new System.Drawing.Point(304, 110);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 3;
            this.button_ok.Text = "~ButtonOK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // textbox_end
            // 
            this.textbox_end.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textbox_end.Location = new System.Drawing.Point(319, 26);
            this.textbox_end.Name = "textbox_end";
            this.textbox_end.Size = new System.Drawing.Size(106, 20);
            this.textbox_end.TabIndex = 4;
            // 
            // combox_variable
            // 
            this.combox_variable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.combox_variable.FormattingEnabled = true;
            this.combox_variable.Location = new System.Drawing.Point(141, 26);
            this.combox_variable.Name = "combox_variable";
            this.combox_variable.Size = new System.Drawing.Size(154, 21);
            this.combox_variable.TabIndex = 5;
            this.combox_variable.DropDown += new System.EventHandler(this.combox_variable_DropDown);
            this.combox_variable.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.combox_variable_Format);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(115, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "s /";
            // 
            // lbl_start
            // 
            this.lbl_start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_start.AutoSize = true;
            this.lbl_start.Location = new System.Drawing.Point(24, 5);
            this.lbl_start.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lbl_start.Name = "lbl_start";
            this.lbl_start.Size = new System.Drawing.Size(63, 13);
            this.lbl_start.TabIndex = 7;
            this.lbl_start.Text = "~StartDelay";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(301, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "/";
            // 
            // lbl_variable
            // 
            this.lbl_variable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_variable.AutoSize = true;
            this.lbl_variable.Location = new System.Drawing.Point(192, 5);
            this.lbl_variable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lbl_variable.Name = "lbl_variable";
            this.lbl_variable.Size = new System.Drawing.Size(52, 13);
            this.lbl_variable.TabIndex = 9;
            this.lbl_variable.Text = "~Variable";
            // 
            // lbl_end
            // 
            this.lbl_end.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_end.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.lbl_end, 2);
            this.lbl_end.Location = new System.Drawing.Point(352, 5);
            this.lbl_end.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lbl_end.Name = "lbl_end";
            this.lbl_end.Size = new System.Drawing.Size(60, 13);
            this.lbl_end.TabIndex = 10;
            this.lbl_end.Text = "~EndDelay";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(431, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "s";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.lbl_variable, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.lbl_end, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.checkBox_restrain, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.lbl_start, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.label3, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.combox_variable, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox_end, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.label2, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox_start, 0, 1);
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(448, 90);
            this.tableLayoutPanel.TabIndex = 12;
            // 
            // GrafcetTimeDependentConditionWindow
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(468, 145);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GrafcetTimeDependentConditionWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "~GrafcetTimeDependentConditionWindow";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBox_restrain;
        private System.Windows.Forms.TextBox textbox_start;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.TextBox textbox_end;
        private System.Windows.Forms.ComboBox combox_variable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_start;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_variable;
        private System.Windows.Forms.Label lbl_end;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
