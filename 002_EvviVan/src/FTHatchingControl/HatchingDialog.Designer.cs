namespace FTHatchingControl
{
    partial class HatchingDialog
    {
        #region Windows Form Designer generated code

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

        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblStyle = new System.Windows.Forms.Label();
            this.lblThickness = new System.Windows.Forms.Label();
            this.lblAngle = new System.Windows.Forms.Label();
            this.lblSpacing = new System.Windows.Forms.Label();
            this.textAngle = new System.Windows.Forms.TextBox();
            this.textSpacing = new System.Windows.Forms.TextBox();
            this.comboUnit = new System.Windows.Forms.ComboBox();
            this.colorEditor1 = new LineCtrls._c200_();
            this.lineStytleControl = new LineCtrls.LineStyleControl();
            this.thicknessEditor1 = new LineCtrls._c203_();
            this.pictPreview = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(123, 236);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "~ButtonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(202, 236);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "~ButtonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(18, 17);
            this.lblColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(84, 13);
            this.lblColor.TabIndex = 3;
            this.lblColor.Text = "~LabelLineColor";
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSize = true;
            this.lblStyle.Location = new System.Drawing.Point(18, 48);
            this.lblStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(83, 13);
            this.lblStyle.TabIndex = 4;
            this.lblStyle.Text = "~LabelLineStyle";
            // 
            // lblThickness
            // 
            this.lblThickness.AutoSize = true;
            this.lblThickness.Location = new System.Drawing.Point(18, 77);
            this.lblThickness.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(88, 13);
            this.lblThickness.TabIndex = 5;
            this.lblThickness.Text = "~LabelLineWidth";
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(18, 106);
            this.lblAngle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(110, 13);
            this.lblAngle.TabIndex = 6;
            this.lblAngle.Text = "~LabelHatchingAngle";
            // 
            // lblSpacing
            // 
            this.lblSpacing.AutoSize = true;
            this.lblSpacing.Location = new System.Drawing.Point(18, 137);
            this.lblSpacing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSpacing.Name = "lblSpacing";
            this.lblSpacing.Size = new System.Drawing.Size(122, 13);
            this.lblSpacing.TabIndex = 7;
            this.lblSpacing.Text = "~LabelHatchingSpacing";
            // 
            // textAngle
            // 
            this.textAngle.Location = new System.Drawing.Point(145, 104);
            this.textAngle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textAngle.Name = "textAngle";
            this.textAngle.Size = new System.Drawing.Size(52, 20);
            this.textAngle.TabIndex = 10;
            this.textAngle.TextChanged += new System.EventHandler(this.textAngle_TextChanged);
            // 
            // textSpacing
            // 
            this.textSpacing.Location = new System.Drawing.Point(145, 135);
            this.textSpacing.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textSpacing.Name = "textSpacing";
            this.textSpacing.Size = new System.Drawing.Size(76, 20);
            this.textSpacing.TabIndex = 11;
            this.textSpacing.TextChanged += new System.EventHandler(this.textSpacing_TextChanged);
            // 
            // comboUnit
            // 
            this.comboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnit.FormattingEnabled = true;
            this.comboUnit.Location = new System.Drawing.Point(225, 135);
            this.comboUnit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboUnit.Name = "comboUnit";
            this.comboUnit.Size = new System.Drawing.Size(51, 21);
            this.comboUnit.TabIndex = 12;
            this.comboUnit.SelectedIndexChanged += new System.EventHandler(this.comboUnit_SelectedIndexChanged);
            // 
            // colorEditor1
            // 
            this.colorEditor1.color = System.Drawing.Color.Black;
            this.colorEditor1.Location = new System.Drawing.Point(145, 13);
            this.colorEditor1.Name = "colorEditor1";
            this.colorEditor1.Size = new System.Drawing.Size(128, 21);
            this.colorEditor1.TabIndex = 15;
            this.colorEditor1.ValueChanged += new System.EventHandler(this.colorEditor1_ValueChanged);
            // 
            // lineStytleControl
            // 
            this.lineStytleControl.Location = new System.Drawing.Point(145, 44);
            this.lineStytleControl.Name = "lineStytleControl";
            this.lineStytleControl.Size = new System.Drawing.Size(128, 21);
            this.lineStytleControl.style = GalriVia.LineStyle.STY_STDLINE;
            this.lineStytleControl.TabIndex = 16;
            this.lineStytleControl.ValueChanged += new System.EventHandler(this.LineStyleControl_ValueChanged);
            // 
            // thicknessEditor1
            // 
            this.thicknessEditor1.Location = new System.Drawing.Point(145, 73);
            this.thicknessEditor1.Name = "thicknessEditor1";
            this.thicknessEditor1.Size = new System.Drawing.Size(128, 21);
            this.thicknessEditor1.TabIndex = 17;
            this.thicknessEditor1.thickness = 0D;
            this.thicknessEditor1.ValueChanged += new System.EventHandler(this.thicknessEditor1_ValueChanged);
            // 
            // pictPreview
            // 
            this.pictPreview.BackColor = System.Drawing.SystemColors.Window;
            this.pictPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictPreview.Location = new System.Drawing.Point(12, 165);
            this.pictPreview.Name = "pictPreview";
            this.pictPreview.Size = new System.Drawing.Size(264, 62);
            this.pictPreview.TabIndex = 18;
            this.pictPreview.TabStop = false;
            // 
            // HatchingDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(288, 270);
            this.Controls.Add(this.pictPreview);
            this.Controls.Add(this.thicknessEditor1);
            this.Controls.Add(this.lineStytleControl);
            this.Controls.Add(this.colorEditor1);
            this.Controls.Add(this.comboUnit);
            this.Controls.Add(this.textSpacing);
            this.Controls.Add(this.textAngle);
            this.Controls.Add(this.lblSpacing);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.lblThickness);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HatchingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "~TitleHatching";
            ((System.ComponentModel.ISupportInitialize)(this.pictPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.Label lblThickness;
        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.Label lblSpacing;
        private System.Windows.Forms.TextBox textAngle;
        private System.Windows.Forms.TextBox textSpacing;
        private System.Windows.Forms.ComboBox comboUnit;
        private LineCtrls._c200_ colorEditor1;
        private LineCtrls.LineStyleControl lineStytleControl;
        private LineCtrls._c203_ thicknessEditor1;
        private System.Windows.Forms.PictureBox pictPreview;
    }
}
