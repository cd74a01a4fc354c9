namespace ValdeVan.EvviVan.Table.Controls
{
    partial class GeometricPropertiesControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxAnchorPosition = new System.Windows.Forms.GroupBox();
            this.panelAnchorPosition = new System.Windows.Forms.Panel();
            this.groupBoxVerticalAlignment = new System.Windows.Forms.GroupBox();
            this.panelVerticalAlignment = new System.Windows.Forms.Panel();
            this.radioButtonBottomVerticalAlignment = new System.Windows.Forms.RadioButton();
            this.radioButtonTopVerticalAlignment = new System.Windows.Forms.RadioButton();
            this.groupBoxHorizontalAlignment = new System.Windows.Forms.GroupBox();
            this.panelHorizontalAlignment = new System.Windows.Forms.Panel();
            this.radioButtonRightHorizontalAlignment = new System.Windows.Forms.RadioButton();
            this.radioButtonLeftHorizontalAlignment = new System.Windows.Forms.RadioButton();
            this.groupBoxScale = new System.Windows.Forms.GroupBox();
            this.panelScale = new System.Windows.Forms.Panel();
            this.textBoxScaleY = new System.Windows.Forms.TextBox();
            this.textBoxScaleX = new System.Windows.Forms.TextBox();
            this.labelScaleY = new System.Windows.Forms.Label();
            this.labelScaleX = new System.Windows.Forms.Label();
            this.groupBoxRotation = new System.Windows.Forms.GroupBox();
            this.panelRotation = new System.Windows.Forms.Panel();
            this.textBoxRotationAngle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.groupBoxAnchorPosition.SuspendLayout();
            this.panelAnchorPosition.SuspendLayout();
            this.groupBoxVerticalAlignment.SuspendLayout();
            this.panelVerticalAlignment.SuspendLayout();
            this.groupBoxHorizontalAlignment.SuspendLayout();
            this.panelHorizontalAlignment.SuspendLayout();
            this.groupBoxScale.SuspendLayout();
            this.panelScale.SuspendLayout();
            this.groupBoxRotation.SuspendLayout();
            this.panelRotation.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAnchorPosition
            // 
            this.groupBoxAnchorPosition.Controls.Add(this.panelAnchorPosition);
            this.groupBoxAnchorPosition.Location = new System.Drawing.Point(3, 3);
            this.groupBoxAnchorPosition.Name = "groupBoxAnchorPosition";
            this.groupBoxAnchorPosition.Size = new System.Drawing.Size(380, 104);
            this.groupBoxAnchorPosition.TabIndex = 0;
            this.groupBoxAnchorPosition.TabStop = false;
            this.groupBoxAnchorPosition.Text = "~LabelAnchorPosition";
            // 
            // panelAnchorPosition
            // 
            this.panelAnchorPosition.Controls.Add(this.groupBoxVerticalAlignment);
            this.panelAnchorPosition.Controls.Add(this.groupBoxHorizontalAlignment);
            this.panelAnchorPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAnchorPosition.Location = new System.Drawing.Point(3, 16);
            this.panelAnchorPosition.Name = "panelAnchorPosition";
            this.panelAnchorPosition.Size = new System.Drawing.Size(374, 85);
            this.panelAnchorPosition.TabIndex = 0;
            // 
            // groupBoxVerticalAlignment
            // 
            this.groupBoxVerticalAlignment.Controls.Add(this.panelVerticalAlignment);
            this.groupBoxVerticalAlignment.Location = new System.Drawing.Point(187, 3);
            this.groupBoxVerticalAlignment.Name = "groupBoxVerticalAlignment";
            this.groupBoxVerticalAlignment.Size = new System.Drawing.Size(178, 79);
            this.groupBoxVerticalAlignment.TabIndex = 1;
            this.groupBoxVerticalAlignment.TabStop = false;
            this.groupBoxVerticalAlignment.Text = "~VerticalAlignment";
            // 
            // panelVerticalAlignment
            // 
            this.panelVerticalAlignment.Controls.Add(this.radioButtonBottomVerticalAlignment);
            this.panelVerticalAlignment.Controls.Add(this.radioButtonTopVerticalAlignment);
            this.panelVerticalAlignment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVerticalAlignment.Location = new System.Drawing.Point(3, 16);
            this.panelVerticalAlignment.Name = "panelVerticalAlignment";
            this.panelVerticalAlignment.Size = new System.Drawing.Size(172, 60);
            this.panelVerticalAlignment.TabIndex = 0;
            // 
            // radioButtonBottomVerticalAlignment
            // 
            this.radioButtonBottomVerticalAlignment.AutoSize = true;
            this.radioButtonBottomVerticalAlignment.Location = new System.Drawing.Point(8, 31);
            this.radioButtonBottomVerticalAlignment.Name = "radioButtonBottomVerticalAlignment";
            this.radioButtonBottomVerticalAlignment.Size = new System.Drawing.Size(111, 17);
            this.radioButtonBottomVerticalAlignment.TabIndex = 1;
            this.radioButtonBottomVerticalAlignment.TabStop = true;
            this.radioButtonBottomVerticalAlignment.Text = "~BottomAlignment";
            this.radioButtonBottomVerticalAlignment.UseVisualStyleBackColor = true;
            // 
            // radioButtonTopVerticalAlignment
            // 
            this.radioButtonTopVerticalAlignment.AutoSize = true;
            this.radioButtonTopVerticalAlignment.Checked = true;
            this.radioButtonTopVerticalAlignment.Location = new System.Drawing.Point(8, 8);
            this.radioButtonTopVerticalAlignment.Name = "radioButtonTopVerticalAlignment";
            this.radioButtonTopVerticalAlignment.Size = new System.Drawing.Size(97, 17);
            this.radioButtonTopVerticalAlignment.TabIndex = 0;
            this.radioButtonTopVerticalAlignment.TabStop = true;
            this.radioButtonTopVerticalAlignment.Text = "~TopAlignment";
            this.radioButtonTopVerticalAlignment.UseVisualStyleBackColor = true;
            // 
            // groupBoxHorizontalAlignment
            // 
            this.groupBoxHorizontalAlignment.Controls.Add(this.panelHorizontalAlignment);
            this.groupBoxHorizontalAlignment.Location = new System.Drawing.Point(3, 3);
            this.groupBoxHorizontalAlignment.Name = "groupBoxHorizontalAlignment";
            this.groupBoxHorizontalAlignment.Size = new System.Drawing.Size(178, 79);
            this.groupBoxHorizontalAlignment.TabIndex = 0;
            this.groupBoxHorizontalAlignment.TabStop = false;
            this.groupBoxHorizontalAlignment.Text = "~HorizontalAlignment";
            // 
            // panelHorizontalAlignment
            // 
            this.panelHorizontalAlignment.Controls.Add(this.radioButtonRightHorizontalAlignment);
            this.panelHorizontalAlignment.Controls.Add(this.radioButtonLeftHorizontalAlignment);
            this.panelHorizontalAlignment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHorizontalAlignment.Location = new System.Drawing.Point(3, 16);
            this.panelHorizontalAlignment.Name = "panelHorizontalAlignment";
            this.panelHorizontalAlignment.Size = new System.Drawing.Size(172, 60);
            this.panelHorizontalAlignment.TabIndex = 0;
            // 
            // radioButtonRightHorizontalAlignment
            // 
            this.radioButtonRightHorizontalAlignment.AutoSize = true;
            this.radioButtonRightHorizontalAlignment.Location = new System.Drawing.Point(8, 31);
            this.radioButtonRightHorizontalAlignment.Name = "radioButtonRightHorizontalAlignment";
            this.radioButtonRightHorizontalAlignment.Size = new System.Drawing.Size(103, 17);
            this.radioButtonRightHorizontalAlignment.TabIndex = 1;
            this.radioButtonRightHorizontalAlignment.TabStop = true;
            this.radioButtonRightHorizontalAlignment.Text = "~RightAlignment";
            this.radioButtonRightHorizontalAlignment.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeftHorizontalAlignment
            // 
            this.radioButtonLeftHorizontalAlignment.AutoSize = true;
            this.radioButtonLeftHorizontalAlignment.Checked = true;
            this.radioButtonLeftHorizontalAlignment.Location = new System.Drawing.Point(8, 8);
            this.radioButtonLeftHorizontalAlignment.Name = "radioButtonLeftHorizontalAlignment";
            this.radioButtonLeftHorizontalAlignment.Size = new System.Drawing.Size(96, 17);
            this.radioButtonLeftHorizontalAlignment.TabIndex = 0;
            this.radioButtonLeftHorizontalAlignment.TabStop = true;
            this.radioButtonLeftHorizontalAlignment.Text = "~LeftAlignment";
            this.radioButtonLeftHorizontalAlignment.UseVisualStyleBackColor = true;
            // 
            // groupBoxScale
            // 
            this.groupBoxScale.Controls.Add(this.panelScale);
            this.groupBoxScale.Location = new System.Drawing.Point(3, 113);
            this.groupBoxScale.Name = "groupBoxScale";
            this.groupBoxScale.Size = new System.Drawing.Size(380, 55);
            this.groupBoxScale.TabIndex = 1;
            this.groupBoxScale.TabStop = false;
            this.groupBoxScale.Text = "~LabelScale";
            // 
            // panelScale
            // 
            this.panelScale.Controls.Add(this.textBoxScaleY);
            this.panelScale.Controls.Add(this.textBoxScaleX);
            this.panelScale.Controls.Add(this.labelScaleY);
            this.panelScale.Controls.Add(this.labelScaleX);
            this.panelScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScale.Location = new System.Drawing.Point(3, 16);
            this.panelScale.Name = "panelScale";
            this.panelScale.Size = new System.Drawing.Size(374, 36);
            this.panelScale.TabIndex = 0;
            // 
            // textBoxScaleY
            // 
            this.textBoxScaleY.Location = new System.Drawing.Point(202, 8);
            this.textBoxScaleY.Name = "textBoxScaleY";
            this.textBoxScaleY.Size = new System.Drawing.Size(100, 20);
            this.textBoxScaleY.TabIndex = 3;
            this.textBoxScaleY.Text = "1";
            // 
            // textBoxScaleX
            // 
            this.textBoxScaleX.Location = new System.Drawing.Point(29, 8);
            this.textBoxScaleX.Name = "textBoxScaleX";
            this.textBoxScaleX.Size = new System.Drawing.Size(100, 20);
            this.textBoxScaleX.TabIndex = 2;
            this.textBoxScaleX.Text = "1";
            // 
            // labelScaleY
            // 
            this.labelScaleY.AutoSize = true;
            this.labelScaleY.Location = new System.Drawing.Point(184, 11);
            this.labelScaleY.Name = "labelScaleY";
            this.labelScaleY.Size = new System.Drawing.Size(12, 13);
            this.labelScaleY.TabIndex = 1;
            this.labelScaleY.Text = "y";
            // 
            // labelScaleX
            // 
            this.labelScaleX.AutoSize = true;
            this.labelScaleX.Location = new System.Drawing.Point(11, 11);
            this.labelScaleX.Name = "labelScaleX";
            this.labelScaleX.Size = new System.Drawing.Size(12, 13);
            this.labelScaleX.TabIndex = 0;
            this.labelScaleX.Text = "x";
            // 
            // groupBoxRotation
            // 
            this.groupBoxRotation.Controls.Add(this.panelRotation);
            this.groupBoxRotation.Location = new System.Drawing.Point(3, 174);
            this.groupBoxRotation.Name = "groupBoxRotation";
            this.groupBoxRotation.Size = new System.Drawing.Size(380, 55);
            this.groupBoxRotation.TabIndex = 2;
            this.groupBoxRotation.TabStop = false;
            this.groupBoxRotation.Text = "~LabelRotation";
            // 
            // panelRotation
            // 
            this.panelRotation.Controls.Add(this.textBoxRotationAngle);
            this.panelRotation.Controls.Add(this.label1);
            this.panelRotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRotation.Location = new System.Drawing.Point(3, 16);
            this.panelRotation.Name = "panelRotation";
            this.panelRotation.Size = new System.Drawing.Size(374, 36);
            this.panelRotation.TabIndex = 0;
            // 
            // textBoxRotationAngle
            // 
            this.textBoxRotationAngle.Location = new System.Drawing.Point(202, 9);
            this.textBoxRotationAngle.Name = "textBoxRotationAngle";
            this.textBoxRotationAngle.Size = new System.Drawing.Size(67, 20);
            this.textBoxRotationAngle.TabIndex = 1;
            this.textBoxRotationAngle.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(275, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "~AngularDegrees";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(9, 246);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(116, 23);
            this.buttonReset.TabIndex = 3;
            this.buttonReset.Text = "~ButtonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBoxAnchorPosition);
            this.panelMain.Controls.Add(this.buttonReset);
            this.panelMain.Controls.Add(this.groupBoxScale);
            this.panelMain.Controls.Add(this.groupBoxRotation);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(550, 300);
            this.panelMain.TabIndex = 4;
            // 
            // GeometricPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "GeometricPropertiesControl";
            this.Size = new System.Drawing.Size(550, 300);
            this.groupBoxAnchorPosition.ResumeLayout(false);
            this.panelAnchorPosition.ResumeLayout(false);
            this.groupBoxVerticalAlignment.ResumeLayout(false);
            this.panelVerticalAlignment.ResumeLayout(false);
            this.panelVerticalAlignment.PerformLayout();
            this.groupBoxHorizontalAlignment.ResumeLayout(false);
            this.panelHorizontalAlignment.ResumeLayout(false);
            this.panelHorizontalAlignment.PerformLayout();
            this.groupBoxScale.ResumeLayout(false);
            this.panelScale.ResumeLayout(false);
            this.panelScale.PerformLayout();
            this.groupBoxRotation.ResumeLayout(false);
            this.panelRotation.ResumeLayout(false);
            this.panelRotation.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAnchorPosition;
        private System.Windows.Forms.Panel panelAnchorPosition;
        private System.Windows.Forms.GroupBox groupBoxVerticalAlignment;
        private System.Windows.Forms.Panel panelVerticalAlignment;
        private System.Windows.Forms.RadioButton radioButtonBottomVerticalAlignment;
        private System.Windows.Forms.RadioButton radioButtonTopVerticalAlignment;
        private System.Windows.Forms.GroupBox groupBoxHorizontalAlignment;
        private System.Windows.Forms.Panel panelHorizontalAlignment;
        private System.Windows.Forms.RadioButton radioButtonRightHorizontalAlignment;
        private System.Windows.Forms.RadioButton radioButtonLeftHorizontalAlignment;
        private System.Windows.Forms.GroupBox groupBoxScale;
        private System.Windows.Forms.Panel panelScale;
        private System.Windows.Forms.TextBox textBoxScaleY;
        private System.Windows.Forms.TextBox textBoxScaleX;
        private System.Windows.Forms.Label labelScaleY;
        private System.Windows.Forms.Label labelScaleX;
        private System.Windows.Forms.GroupBox groupBoxRotation;
        private System.Windows.Forms.Panel panelRotation;
        private System.Windows.Forms.TextBox textBoxRotationAngle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Panel panelMain;
    }
}
