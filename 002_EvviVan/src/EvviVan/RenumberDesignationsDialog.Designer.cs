namespace EvviVan {
    partial class _cbc_ {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.ButtonPrevious = new System.Windows.Forms.Button();
            this.groupObjectTypes = new System.Windows.Forms.GroupBox();
            this.checkUserDefined = new System.Windows.Forms.CheckBox();
            this.checkElectric = new System.Windows.Forms.CheckBox();
            this.checkFluidics = new System.Windows.Forms.CheckBox();
            this.checkFree = new System.Windows.Forms.CheckBox();
            this.groupSortDirection = new System.Windows.Forms.GroupBox();
            this.radioBTRL = new System.Windows.Forms.RadioButton();
            this.radioTBRL = new System.Windows.Forms.RadioButton();
            this.radioRLBT = new System.Windows.Forms.RadioButton();
            this.radioLRBT = new System.Windows.Forms.RadioButton();
            this.radioRLTB = new System.Windows.Forms.RadioButton();
            this.radioBTLR = new System.Windows.Forms.RadioButton();
            this.radioTBLR = new System.Windows.Forms.RadioButton();
            this.radioLRTB = new System.Windows.Forms.RadioButton();
            this.ButtonFinish = new System.Windows.Forms.Button();
            this.checkOnlyUndesignated = new System.Windows.Forms.CheckBox();
            this.checkFirstPrimary = new System.Windows.Forms.CheckBox();
            this.groupObjectTypes.SuspendLayout();
            this.groupSortDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(467, 443);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 9;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(386, 443);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonNext
            // 
            this.ButtonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonNext.Location = new System.Drawing.Point(103, 443);
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Size = new System.Drawing.Size(85, 23);
            this.ButtonNext.TabIndex = 6;
            this.ButtonNext.Text = "~ButtonNext";
            this.ButtonNext.UseVisualStyleBackColor = true;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // ButtonPrevious
            // 
            this.ButtonPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonPrevious.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonPrevious.Enabled = false;
            this.ButtonPrevious.Location = new System.Drawing.Point(12, 443);
            this.ButtonPrevious.Name = "ButtonPrevious";
            this.ButtonPrevious.Size = new System.Drawing.Size(85, 23);
            this.ButtonPrevious.TabIndex = 5;
            this.ButtonPrevious.Text = "~ButtonPrevious";
            this.ButtonPrevious.UseVisualStyleBackColor = true;
            // 
            // groupObjectTypes
            // 
            this.groupObjectTypes.Controls.Add(this.checkUserDefined);
            this.groupObjectTypes.Controls.Add(this.checkElectric);
            this.groupObjectTypes.Controls.Add(this.checkFluidics);
            this.groupObjectTypes.Controls.Add(this.checkFree);
            this.groupObjectTypes.Location = new System.Drawing.Point(32, 12);
            this.groupObjectTypes.Name = "groupObjectTypes";
            this.groupObjectTypes.Size = new System.Drawing.Size(288, 113);
            this.groupObjectTypes.TabIndex = 0;
            this.groupObjectTypes.TabStop = false;
            this.groupObjectTypes.Text = "~LabelObjectTypes";
            // 
            // checkUserDefined
            // 
            this.checkUserDefined.AutoSize = true;
            this.checkUserDefined.Location = new System.Drawing.Point(6, 88);
            this.checkUserDefined.Name = "checkUserDefined";
            this.checkUserDefined.Size = new System.Drawing.Size(123, 17);
            this.checkUserDefined.TabIndex = 3;
            this.checkUserDefined.Text = "~OptionUserDefined";
            this.checkUserDefined.UseVisualStyleBackColor = true;
            // 
            // checkElectric
            // 
            this.checkElectric.AutoSize = true;
            this.checkElectric.Location = new System.Drawing.Point(6, 65);
            this.checkElectric.Name = "checkElectric";
            this.checkElectric.Size = new System.Drawing.Size(99, 17);
            this.checkElectric.TabIndex = 2;
            this.checkElectric.Text = "~OptionElectric";
            this.checkElectric.UseVisualStyleBackColor = true;
            // 
            // checkFluidics
            // 
            this.checkFluidics.AutoSize = true;
            this.checkFluidics.Location = new System.Drawing.Point(6, 42);
            this.checkFluidics.Name = "checkFluidics";
            this.checkFluidics.Size = new System.Drawing.Size(99, 17);
            this.checkFluidics.TabIndex = 1;
            this.checkFluidics.Text = "~OptionFluidics";
            this.checkFluidics.UseVisualStyleBackColor = true;
            // 
            // checkFree
            // 
            this.checkFree.AutoSize = true;
            this.checkFree.Location = new System.Drawing.Point(6, 19);
            this.checkFree.Name = "checkFree";
            this.checkFree.Size = new System.Drawing.Size(85, 17);
            this.checkFree.TabIndex = 0;
            this.checkFree.Text = "~OptionFree";
            this.checkFree.UseVisualStyleBackColor = true;
            // 
            // groupSortDirection
            // 
            this.groupSortDirection.Controls.Add(this.radioBTRL);
            this.groupSortDirection.Controls.Add(this.radioTBRL);
            this.groupSortDirection.Controls.Add(this.radioRLBT);
            this.groupSortDirection.Controls.Add(this.radioLRBT);
            this.groupSortDirection.Controls.Add(this.radioRLTB);
            this.groupSortDirection.Controls.Add(this.radioBTLR);
            this.groupSortDirection.Controls.Add(this.radioTBLR);
            this.groupSortDirection.Controls.Add(this.radioLRTB);
            this.groupSortDirection.Location = new System.Drawing.Point(32, 177);
            this.groupSortDirection.Name = "groupSortDirection";
            this.groupSortDirection.Size = new System.Drawing.Size(288, 165);
            this.groupSortDirection.TabIndex = 4;
            this.groupSortDirection.TabStop = false;
            this.groupSortDirection.Text = "~LabelSortDirection";
            // 
            // radioBTRL
            // 
            this.radioBTRL.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioBTRL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioBTRL.Image = global::EvviVan.Properties.Resources.sort_order_btrl;
            this.radioBTRL.Location = new System.Drawing.Point(206, 87);
            this.radioBTRL.Name = "radioBTRL";
            this.radioBTRL.Size = new System.Drawing.Size(54, 54);
            this.radioBTRL.TabIndex = 7;
            this.radioBTRL.TabStop = true;
            this.radioBTRL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioBTRL.UseVisualStyleBackColor = true;
            // 
            // radioTBRL
            // 
            this.radioTBRL.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioTBRL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioTBRL.Image = global::EvviVan.Properties.Resources.sort_order_tbrl;
            this.radioTBRL.Location = new System.Drawing.Point(87, 87);
            this.radioTBRL.Name = "radioTBRL";
            this.radioTBRL.Size = new System.Drawing.Size(54, 54);
            this.radioTBRL.TabIndex = 5;
            this.radioTBRL.TabStop = true;
            this.radioTBRL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioTBRL.UseVisualStyleBackColor = true;
            // 
            // radioRLBT
            // 
            this.radioRLBT.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioRLBT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioRLBT.Image = global::EvviVan.Properties.Resources.sort_order_rlbt;
            this.radioRLBT.Location = new System.Drawing.Point(146, 87);
            this.radioRLBT.Name = "radioRLBT";
            this.radioRLBT.Size = new System.Drawing.Size(54, 54);
            this.radioRLBT.TabIndex = 6;
            this.radioRLBT.TabStop = true;
            this.radioRLBT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioRLBT.UseVisualStyleBackColor = true;
            // 
            // radioLRBT
            // 
            this.radioLRBT.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioLRBT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioLRBT.Image = global::EvviVan.Properties.Resources.sort_order_lrbt;
            this.radioLRBT.Location = new System.Drawing.Point(147, 27);
            this.radioLRBT.Name = "radioLRBT";
            this.radioLRBT.Size = new System.Drawing.Size(54, 54);
            this.radioLRBT.TabIndex = 2;
            this.radioLRBT.TabStop = true;
            this.radioLRBT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioLRBT.UseVisualStyleBackColor = true;
            // 
            // radioRLTB
            // 
            this.radioRLTB.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioRLTB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioRLTB.Image = global::EvviVan.Properties.Resources.sort_order_rltb;
            this.radioRLTB.Location = new System.Drawing.Point(27, 87);
            this.radioRLTB.Name = "radioRLTB";
            this.radioRLTB.Size = new System.Drawing.Size(54, 54);
            this.radioRLTB.TabIndex = 4;
            this.radioRLTB.TabStop = true;
            this.radioRLTB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioRLTB.UseVisualStyleBackColor = true;
            // 
            // radioBTLR
            // 
            this.radioBTLR.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioBTLR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioBTLR.Image = global::EvviVan.Properties.Resources.sort_order_btlr;
            this.radioBTLR.Location = new System.Drawing.Point(207, 27);
            this.radioBTLR.Name = "radioBTLR";
            this.radioBTLR.Size = new System.Drawing.Size(54, 54);
            this.radioBTLR.TabIndex = 3;
            this.radioBTLR.TabStop = true;
            this.radioBTLR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioBTLR.UseVisualStyleBackColor = true;
            // 
            // radioTBLR
            // 
            this.radioTBLR.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioTBLR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioTBLR.Image = global::EvviVan.Properties.Resources.sort_order_tblr;
            this.radioTBLR.Location = new System.Drawing.Point(87, 27);
            this.radioTBLR.Name = "radioTBLR";
            this.radioTBLR.Size = new System.Drawing.Size(54, 54);
            this.radioTBLR.TabIndex = 1;
            this.radioTBLR.TabStop = true;
            this.radioTBLR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioTBLR.UseVisualStyleBackColor = true;
            // 
            // radioLRTB
            // 
            this.radioLRTB.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioLRTB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radioLRTB.Image = global::EvviVan.Properties.Resources.sort_order_lrtb;
            this.radioLRTB.Location = new System.Drawing.Point(27, 27);
            this.radioLRTB.Name = "radioLRTB";
            this.radioLRTB.Size = new System.Drawing.Size(54, 54);
            this.radioLRTB.TabIndex = 0;
            this.radioLRTB.TabStop = true;
            this.radioLRTB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioLRTB.UseVisualStyleBackColor = true;
            // 
            // ButtonFinish
            // 
            this.ButtonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonFinish.Enabled = false;
            this.ButtonFinish.Location = new System.Drawing.Point(249, 443);
            this.ButtonFinish.Name = "ButtonFinish";
            this.ButtonFinish.Size = new System.Drawing.Size(131, 23);
            this.ButtonFinish.TabIndex = 7;
            this.ButtonFinish.Text = "~ButtonFinish";
            this.ButtonFinish.UseVisualStyleBackColor = true;
            this.ButtonFinish.Click += new System.EventHandler(this.ButtonFinish_Click);
            // 
            // checkOnlyUndesignated
            // 
            this.checkOnlyUndesignated.AutoSize = true;
            this.checkOnlyUndesignated.Location = new System.Drawing.Point(38, 131);
            this.checkOnlyUndesignated.Name = "checkOnlyUndesignated";
            this.checkOnlyUndesignated.Size = new System.Drawing.Size(200, 17);
            this.checkOnlyUndesignated.TabIndex = 2;
            this.checkOnlyUndesignated.Text = "~OptionRenumberOnlyUndesignated";
            this.checkOnlyUndesignated.UseVisualStyleBackColor = true;
            // 
            // checkFirstPrimary
            // 
            this.checkFirstPrimary.AutoSize = true;
            this.checkFirstPrimary.Location = new System.Drawing.Point(38, 154);
            this.checkFirstPrimary.Name = "checkFirstPrimary";
            this.checkFirstPrimary.Size = new System.Drawing.Size(242, 17);
            this.checkFirstPrimary.TabIndex = 3;
            this.checkFirstPrimary.Text = "~OptionRenumberFirstPrimaryThenSecondary";
            this.checkFirstPrimary.UseVisualStyleBackColor = true;
            // 
            // _cbc_
            // 
            this.AcceptButton = this.ButtonNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(554, 478);
            this.Controls.Add(this.checkFirstPrimary);
            this.Controls.Add(this.checkOnlyUndesignated);
            this.Controls.Add(this.ButtonFinish);
            this.Controls.Add(this.groupSortDirection);
            this.Controls.Add(this.groupObjectTypes);
            this.Controls.Add(this.ButtonPrevious);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_cbc_";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleRenumberDesignations";
            this.Load += new System.EventHandler(this.RenumberDesignationsDialog_Load);
            this.groupObjectTypes.ResumeLayout(false);
            this.groupObjectTypes.PerformLayout();
            this.groupSortDirection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        public System.Windows.Forms.Button buttonHelp;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonNext;
        public System.Windows.Forms.Button ButtonPrevious;
        private System.Windows.Forms.GroupBox groupObjectTypes;
        private System.Windows.Forms.GroupBox groupSortDirection;
        private System.Windows.Forms.RadioButton radioTBLR;
        private System.Windows.Forms.RadioButton radioLRTB;
        private System.Windows.Forms.RadioButton radioRLTB;
        private System.Windows.Forms.RadioButton radioBTLR;
        private System.Windows.Forms.RadioButton radioLRBT;
        private System.Windows.Forms.RadioButton radioRLBT;
        private System.Windows.Forms.RadioButton radioBTRL;
        private System.Windows.Forms.RadioButton radioTBRL;
        public System.Windows.Forms.Button ButtonFinish;
        private System.Windows.Forms.CheckBox checkFree;
        private System.Windows.Forms.CheckBox checkUserDefined;
        private System.Windows.Forms.CheckBox checkElectric;
        private System.Windows.Forms.CheckBox checkFluidics;
        private System.Windows.Forms.CheckBox checkOnlyUndesignated;
        private System.Windows.Forms.CheckBox checkFirstPrimary;
    }
}
