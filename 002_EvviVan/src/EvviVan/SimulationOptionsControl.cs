/*
 * Builds a Windows Forms panel of simulation settings. It holds a slow-motion factor box with a
 * sync check box, four tabs of colour pickers for pneumatic, hydraulic, electric and digital
 * lines, a fluidic-lines check box, an output-interval group and a reset button. The child
 * controls are public fields, so the host reads and writes their values directly. The only
 * behaviour here is hiding or showing the reset button.
 */
#region Using directives

using System.Windows.Forms;
using EvviVan;

#endregion

namespace EvviVan
{
	public class _cd0_ : UserControl
	{
		#region public interface

		/// <summary>
		/// Write-only, so a host cannot read the button's visibility back through this property.
		/// </summary>
		public bool _fcf2_ { set { _f1db4_.Visible = value; } }

		public _cd0_()
		{
			// Must run first, because _f1db4_ is null until InitializeComponent creates it.
			InitializeComponent();
			// The reset button starts hidden; only a host that sets _fcf2_ to true shows
			// it.
			_f1db4_.Visible = false;
		}

		#endregion
	
		#region clean up resources

		/// <summary>
		/// Disposes the designer container only on an explicit dispose; the base call runs in both
		/// cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Forms Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label slowMotionPrefixLabel;
		private System.Windows.Forms.TabControl lineColorTabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage electricTabPage;
		private System.Windows.Forms.TabPage digitalTabPage;
		private System.Windows.Forms.Label hydraulicVaporPressureLabel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label pneumaticVacuumLabel;
		private System.Windows.Forms.Label pneumaticUnderPressureLabel;
		private System.Windows.Forms.Label pneumaticPressurelessLabel;
		private System.Windows.Forms.Label electricUnderCurrentLabel;
		private System.Windows.Forms.Label electricCurrentlessLabel;
		private System.Windows.Forms.Label digitalHiLabel;
		private System.Windows.Forms.Label digitalLoLabel;
		public System.Windows.Forms.TextBox _f1dae_;
		public System.Windows.Forms.CheckBox _f1daf_;
		public System.Windows.Forms.TextBox _f1db0_;
		public System.Windows.Forms.CheckBox _f1db1_;
		public System.Windows.Forms.GroupBox _f1db2_;
		public System.Windows.Forms.GroupBox _f1db3_;
		public System.Windows.Forms.Button _f1db4_;
	    public LineCtrls._c200_ _f1db5_;
	    public LineCtrls._c200_ _f1db6_;
		public LineCtrls._c200_ _f1db7_;
		public System.Windows.Forms.RadioButton _f1db8_;
		public System.Windows.Forms.RadioButton _f1db9_;
		public LineCtrls._c200_ _f1dba_;
		public LineCtrls._c200_ _f1dbb_;
		public LineCtrls._c200_ _f1dbc_;
		public LineCtrls._c200_ _f1dbd_;
		public LineCtrls._c200_ _f1dbe_;
		public LineCtrls._c200_ _f1dbf_;
		public LineCtrls._c200_ _f1dc0_;
		public System.Windows.Forms.CheckBox _f1dc1_;
		public System.Windows.Forms.Label _f1dc2_;

		/// <summary>
		/// The output-interval group starts hidden, and its text box and label start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lineColorTabControl = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.pneumaticVacuumLabel = new System.Windows.Forms.Label();
			this.pneumaticUnderPressureLabel = new System.Windows.Forms.Label();
			this.pneumaticPressurelessLabel = new System.Windows.Forms.Label();
			this._f1dba_ = new LineCtrls._c200_();
			this._f1dbb_ = new LineCtrls._c200_();
			this._f1dbc_ = new LineCtrls._c200_();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.hydraulicVaporPressureLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._f1db6_ = new LineCtrls._c200_();
			this._f1db7_ = new LineCtrls._c200_();
			this._f1db5_ = new LineCtrls._c200_();
			this.electricTabPage = new System.Windows.Forms.TabPage();
			this.electricUnderCurrentLabel = new System.Windows.Forms.Label();
			this.electricCurrentlessLabel = new System.Windows.Forms.Label();
			this._f1dbd_ = new LineCtrls._c200_();
			this._f1dbe_ = new LineCtrls._c200_();
			this._f1db8_ = new System.Windows.Forms.RadioButton();
			this._f1db9_ = new System.Windows.Forms.RadioButton();
			this.digitalTabPage = new System.Windows.Forms.TabPage();
			this.digitalHiLabel = new System.Windows.Forms.Label();
			this.digitalLoLabel = new System.Windows.Forms.Label();
			this._f1dbf_ = new LineCtrls._c200_();
			this._f1dc0_ = new LineCtrls._c200_();
			this._f1db2_ = new System.Windows.Forms.GroupBox();
			this._f1dae_ = new System.Windows.Forms.TextBox();
			this.slowMotionPrefixLabel = new System.Windows.Forms.Label();
			this._f1daf_ = new System.Windows.Forms.CheckBox();
			this._f1db3_ = new System.Windows.Forms.GroupBox();
			this._f1dc2_ = new System.Windows.Forms.Label();
			this._f1db0_ = new System.Windows.Forms.TextBox();
			this._f1db1_ = new System.Windows.Forms.CheckBox();
			this._f1db4_ = new System.Windows.Forms.Button();
			this._f1dc1_ = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.lineColorTabControl.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.electricTabPage.SuspendLayout();
			this.digitalTabPage.SuspendLayout();
			this._f1db2_.SuspendLayout();
			this._f1db3_.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lineColorTabControl);
			this.groupBox1.Location = new System.Drawing.Point(3, 55);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(389, 159);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "~LabelSimulationLineColors";
			// 
			// lineColorTabControl
			// 
			this.lineColorTabControl.Controls.Add(this.tabPage2);
			this.lineColorTabControl.Controls.Add(this.tabPage1);
			this.lineColorTabControl.Controls.Add(this.electricTabPage);
			this.lineColorTabControl.Controls.Add(this.digitalTabPage);
			this.lineColorTabControl.Location = new System.Drawing.Point(6, 19);
			this.lineColorTabControl.Name = "lineColorTabControl";
			this.lineColorTabControl.SelectedIndex = 0;
			this.lineColorTabControl.Size = new System.Drawing.Size(377, 135);
			this.lineColorTabControl.TabIndex = 9;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.pneumaticVacuumLabel);
			this.tabPage2.Controls.Add(this.pneumaticUnderPressureLabel);
			this.tabPage2.Controls.Add(this.pneumaticPressurelessLabel);
			this.tabPage2.Controls.Add(this._f1dba_);
			this.tabPage2.Controls.Add(this._f1dbb_);
			this.tabPage2.Controls.Add(this._f1dbc_);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(369, 109);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "~OptionPneumaticLine";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// pneumaticVacuumLabel
			// 
			this.pneumaticVacuumLabel.AutoSize = true;
			this.pneumaticVacuumLabel.Location = new System.Drawing.Point(3, 68);
			this.pneumaticVacuumLabel.Name = "pneumaticVacuumLabel";
			this.pneumaticVacuumLabel.Size = new System.Drawing.Size(155, 13);
			this.pneumaticVacuumLabel.TabIndex = 10;
			this.pneumaticVacuumLabel.Text = "~ColorPneumaticLineIsVacuum";
			// 
			// pneumaticUnderPressureLabel
			// 
			this.pneumaticUnderPressureLabel.AutoSize = true;
			this.pneumaticUnderPressureLabel.Location = new System.Drawing.Point(3, 41);
			this.pneumaticUnderPressureLabel.Name = "pneumaticUnderPressureLabel";
			this.pneumaticUnderPressureLabel.Size = new System.Drawing.Size(186, 13);
			this.pneumaticUnderPressureLabel.TabIndex = 9;
			this.pneumaticUnderPressureLabel.Text = "~ColorPneumaticLineIsUnderPressure";
			// 
			// pneumaticPressurelessLabel
			// 
			this.pneumaticPressurelessLabel.AutoSize = true;
			this.pneumaticPressurelessLabel.Location = new System.Drawing.Point(3, 14);
			this.pneumaticPressurelessLabel.Name = "pneumaticPressurelessLabel";
			this.pneumaticPressurelessLabel.Size = new System.Drawing.Size(175, 13);
			this.pneumaticPressurelessLabel.TabIndex = 8;
			this.pneumaticPressurelessLabel.Text = "~ColorPneumaticLineIsPressureless";
			// 
			// _f1dba_
			// 
			this._f1dba_.color = System.Drawing.Color.Black;
			this._f1dba_.Location = new System.Drawing.Point(223, 60);
			this._f1dba_.Name = "_f1dba_";
			this._f1dba_.Size = new System.Drawing.Size(140, 21);
			this._f1dba_.TabIndex = 5;
			// 
			// _f1dbb_
			// 
			this._f1dbb_.color = System.Drawing.Color.Black;
			this._f1dbb_.Location = new System.Drawing.Point(223, 33);
			this._f1dbb_.Name = "_f1dbb_";
			this._f1dbb_.Size = new System.Drawing.Size(140, 21);
			this._f1dbb_.TabIndex = 6;
			// 
			// _f1dbc_
			// 
			this._f1dbc_.color = System.Drawing.Color.Black;
			this._f1dbc_.Location = new System.Drawing.Point(223, 6);
			this._f1dbc_.Name = "_f1dbc_";
			this._f1dbc_.Size = new System.Drawing.Size(140, 21);
			this._f1dbc_.TabIndex = 7;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.hydraulicVaporPressureLabel);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this._f1db6_);
			this.tabPage1.Controls.Add(this._f1db7_);
			this.tabPage1.Controls.Add(this._f1db5_);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(369, 109);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "~OptionHydraulicLine";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// hydraulicVaporPressureLabel
			// 
			this.hydraulicVaporPressureLabel.AutoSize = true;
			this.hydraulicVaporPressureLabel.Location = new System.Drawing.Point(3, 68);
			this.hydraulicVaporPressureLabel.Name = "hydraulicVaporPressureLabel";
			this.hydraulicVaporPressureLabel.Size = new System.Drawing.Size(179, 13);
			this.hydraulicVaporPressureLabel.TabIndex = 4;
			this.hydraulicVaporPressureLabel.Text = "~ColorHydraulicLineIsVaporPressure";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(180, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "~ColorHydraulicLineIsUnderPressure";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(169, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "~ColorHydraulicLineIsPressureless";
			// 
			// _f1db6_
			// 
			this._f1db6_.color = System.Drawing.Color.Black;
			this._f1db6_.Location = new System.Drawing.Point(223, 60);
			this._f1db6_.Name = "_f1db6_";
			this._f1db6_.Size = new System.Drawing.Size(140, 21);
			this._f1db6_.TabIndex = 1;
			// 
			// _f1db7_
			// 
			this._f1db7_.color = System.Drawing.Color.Black;
			this._f1db7_.Location = new System.Drawing.Point(223, 33);
			this._f1db7_.Name = "_f1db7_";
			this._f1db7_.Size = new System.Drawing.Size(140, 21);
			this._f1db7_.TabIndex = 1;
			// 
			// _f1db5_
			// 
			this._f1db5_.color = System.Drawing.Color.Black;
			this._f1db5_.Location = new System.Drawing.Point(223, 6);
			this._f1db5_.Name = "_f1db5_";
			this._f1db5_.Size = new System.Drawing.Size(140, 21);
			this._f1db5_.TabIndex = 1;
			// 
			// electricTabPage
			// 
			this.electricTabPage.Controls.Add(this.electricUnderCurrentLabel);
			this.electricTabPage.Controls.Add(this.electricCurrentlessLabel);
			this.electricTabPage.Controls.Add(this._f1dbd_);
			this.electricTabPage.Controls.Add(this._f1dbe_);
			this.electricTabPage.Controls.Add(this._f1db8_);
			this.electricTabPage.Controls.Add(this._f1db9_);
			this.electricTabPage.Location = new System.Drawing.Point(4, 22);
			this.electricTabPage.Name = "electricTabPage";
			this.electricTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.electricTabPage.Size = new System.Drawing.Size(369, 109);
			this.electricTabPage.TabIndex = 2;
			this.electricTabPage.Text = "~OptionElectricLine";
			this.electricTabPage.UseVisualStyleBackColor = true;
			// 
			// electricUnderCurrentLabel
			// 
			this.electricUnderCurrentLabel.AutoSize = true;
			this.electricUnderCurrentLabel.Location = new System.Drawing.Point(3, 41);
			this.electricUnderCurrentLabel.Name = "electricUnderCurrentLabel";
			this.electricUnderCurrentLabel.Size = new System.Drawing.Size(156, 13);
			this.electricUnderCurrentLabel.TabIndex = 17;
			this.electricUnderCurrentLabel.Text = "~ColorElectricLineUnderCurrent";
			// 
			// electricCurrentlessLabel
			// 
			this.electricCurrentlessLabel.AutoSize = true;
			this.electricCurrentlessLabel.Location = new System.Drawing.Point(3, 14);
			this.electricCurrentlessLabel.Name = "electricCurrentlessLabel";
			this.electricCurrentlessLabel.Size = new System.Drawing.Size(153, 13);
			this.electricCurrentlessLabel.TabIndex = 16;
			this.electricCurrentlessLabel.Text = "~ColorElectricLineIsCurrentless";
			// 
			// _f1dbd_
			// 
			this._f1dbd_.color = System.Drawing.Color.Black;
			this._f1dbd_.Location = new System.Drawing.Point(223, 33);
			this._f1dbd_.Name = "_f1dbd_";
			this._f1dbd_.Size = new System.Drawing.Size(140, 21);
			this._f1dbd_.TabIndex = 14;
			// 
			// _f1dbe_
			// 
			this._f1dbe_.color = System.Drawing.Color.Black;
			this._f1dbe_.Location = new System.Drawing.Point(223, 6);
			this._f1dbe_.Name = "_f1dbe_";
			this._f1dbe_.Size = new System.Drawing.Size(140, 21);
			this._f1dbe_.TabIndex = 15;
			// 
			// _f1db8_
			// 
			this._f1db8_.AutoSize = true;
			this._f1db8_.Location = new System.Drawing.Point(6, 83);
			this._f1db8_.Name = "_f1db8_";
			this._f1db8_.Size = new System.Drawing.Size(227, 17);
			this._f1db8_.TabIndex = 12;
			this._f1db8_.TabStop = true;
			this._f1db8_.Text = "~OptionElectricLineColorBasedOnPotential";
			this._f1db8_.UseVisualStyleBackColor = true;
			// 
			// _f1db9_
			// 
			this._f1db9_.AutoSize = true;
			this._f1db9_.Location = new System.Drawing.Point(6, 60);
			this._f1db9_.Name = "_f1db9_";
			this._f1db9_.Size = new System.Drawing.Size(220, 17);
			this._f1db9_.TabIndex = 11;
			this._f1db9_.TabStop = true;
			this._f1db9_.Text = "~OptionElectricLineColorBasedOnCurrent";
			this._f1db9_.UseVisualStyleBackColor = true;
			// 
			// digitalTabPage
			// 
			this.digitalTabPage.Controls.Add(this.digitalHiLabel);
			this.digitalTabPage.Controls.Add(this.digitalLoLabel);
			this.digitalTabPage.Controls.Add(this._f1dbf_);
			this.digitalTabPage.Controls.Add(this._f1dc0_);
			this.digitalTabPage.Location = new System.Drawing.Point(4, 22);
			this.digitalTabPage.Name = "digitalTabPage";
			this.digitalTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.digitalTabPage.Size = new System.Drawing.Size(369, 109);
			this.digitalTabPage.TabIndex = 3;
			this.digitalTabPage.Text = "~OptionDigitalLine";
			this.digitalTabPage.UseVisualStyleBackColor = true;
			// 
			// digitalHiLabel
			// 
			this.digitalHiLabel.AutoSize = true;
			this.digitalHiLabel.Location = new System.Drawing.Point(3, 41);
			this.digitalHiLabel.Name = "digitalHiLabel";
			this.digitalHiLabel.Size = new System.Drawing.Size(97, 13);
			this.digitalHiLabel.TabIndex = 9;
			this.digitalHiLabel.Text = "~ColorDigitalLineHi";
			// 
			// digitalLoLabel
			// 
			this.digitalLoLabel.AutoSize = true;
			this.digitalLoLabel.Location = new System.Drawing.Point(3, 14);
			this.digitalLoLabel.Name = "digitalLoLabel";
			this.digitalLoLabel.Size = new System.Drawing.Size(99, 13);
			this.digitalLoLabel.TabIndex = 8;
			this.digitalLoLabel.Text = "~ColorDigitalLineLo";
			// 
			// _f1dbf_
			// 
			this._f1dbf_.color = System.Drawing.Color.Black;
			this._f1dbf_.Location = new System.Drawing.Point(223, 33);
			this._f1dbf_.Name = "_f1dbf_";
			this._f1dbf_.Size = new System.Drawing.Size(140, 21);
			this._f1dbf_.TabIndex = 6;
			// 
			// _f1dc0_
			// 
			this._f1dc0_.color = System.Drawing.Color.Black;
			this._f1dc0_.Location = new System.Drawing.Point(223, 6);
			this._f1dc0_.Name = "_f1dc0_";
			this._f1dc0_.Size = new System.Drawing.Size(140, 21);
			this._f1dc0_.TabIndex = 7;
			// 
			// _f1db2_
			// 
			this._f1db2_.Controls.Add(this._f1dae_);
			this._f1db2_.Controls.Add(this.slowMotionPrefixLabel);
			this._f1db2_.Controls.Add(this._f1daf_);
			this._f1db2_.Location = new System.Drawing.Point(3, 3);
			this._f1db2_.Name = "_f1db2_";
			this._f1db2_.Size = new System.Drawing.Size(389, 46);
			this._f1db2_.TabIndex = 8;
			this._f1db2_.TabStop = false;
			this._f1db2_.Text = "~LabelSimulationSlowMotionFactor";
			// 
			// _f1dae_
			// 
			this._f1dae_.Location = new System.Drawing.Point(30, 19);
			this._f1dae_.Name = "_f1dae_";
			this._f1dae_.Size = new System.Drawing.Size(57, 20);
			this._f1dae_.TabIndex = 1;
			// 
			// slowMotionPrefixLabel
			// 
			this.slowMotionPrefixLabel.AutoSize = true;
			this.slowMotionPrefixLabel.Location = new System.Drawing.Point(5, 22);
			this.slowMotionPrefixLabel.Name = "slowMotionPrefixLabel";
			this.slowMotionPrefixLabel.Size = new System.Drawing.Size(19, 13);
			this.slowMotionPrefixLabel.TabIndex = 0;
			this.slowMotionPrefixLabel.Text = "1 :";
			// 
			// _f1daf_
			// 
			this._f1daf_.AutoSize = true;
			this._f1daf_.Location = new System.Drawing.Point(200, 18);
			this._f1daf_.Name = "_f1daf_";
			this._f1daf_.Size = new System.Drawing.Size(198, 17);
			this._f1daf_.TabIndex = 8;
			this._f1daf_.Text = "~SyncSimulationWithScreenRedraw";
			this._f1daf_.UseVisualStyleBackColor = true;
			// 
			// _f1db3_
			// 
			this._f1db3_.Controls.Add(this._f1dc2_);
			this._f1db3_.Controls.Add(this._f1db0_);
			this._f1db3_.Controls.Add(this._f1db1_);
			this._f1db3_.Location = new System.Drawing.Point(3, 243);
			this._f1db3_.Name = "_f1db3_";
			this._f1db3_.Size = new System.Drawing.Size(389, 46);
			this._f1db3_.TabIndex = 7;
			this._f1db3_.TabStop = false;
			this._f1db3_.Text = "~LabelOutputIntervalResolution";
			this._f1db3_.Visible = false;
			// 
			// _f1dc2_
			// 
			this._f1dc2_.AutoSize = true;
			this._f1dc2_.Enabled = false;
			this._f1dc2_.Location = new System.Drawing.Point(112, 22);
			this._f1dc2_.Name = "_f1dc2_";
			this._f1dc2_.Size = new System.Drawing.Size(82, 13);
			this._f1dc2_.TabIndex = 1;
			this._f1dc2_.Text = "~LabelSeconds";
			// 
			// _f1db0_
			// 
			this._f1db0_.Enabled = false;
			this._f1db0_.Location = new System.Drawing.Point(6, 20);
			this._f1db0_.Name = "_f1db0_";
			this._f1db0_.Size = new System.Drawing.Size(100, 20);
			this._f1db0_.TabIndex = 0;
			// 
			// _f1db1_
			// 
			this._f1db1_.AutoSize = true;
			this._f1db1_.Location = new System.Drawing.Point(200, 21);
			this._f1db1_.Name = "_f1db1_";
			this._f1db1_.Size = new System.Drawing.Size(197, 17);
			this._f1db1_.TabIndex = 2;
			this._f1db1_.Text = "~DetectSimulationStepAutomatically";
			this._f1db1_.UseVisualStyleBackColor = true;
			// 
			// _f1db4_
			// 
			this._f1db4_.Location = new System.Drawing.Point(398, 260);
			this._f1db4_.Name = "_f1db4_";
			this._f1db4_.Size = new System.Drawing.Size(96, 23);
			this._f1db4_.TabIndex = 9;
			this._f1db4_.Text = "~ButtonReset";
			this._f1db4_.UseVisualStyleBackColor = true;
			// 
			// _f1dc1_
			// 
			this._f1dc1_.AutoSize = true;
			this._f1dc1_.Location = new System.Drawing.Point(13, 220);
			this._f1dc1_.Name = "_f1dc1_";
			this._f1dc1_.Size = new System.Drawing.Size(179, 17);
			this._f1dc1_.TabIndex = 10;
			this._f1dc1_.Text = "~OptionTreatFluidicLinesAsIdeal";
			this._f1dc1_.UseVisualStyleBackColor = true;
			// 
			// _cd0_
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._f1dc1_);
			this.Controls.Add(this._f1db4_);
			this.Controls.Add(this._f1db2_);
			this.Controls.Add(this._f1db3_);
			this.Controls.Add(this.groupBox1);
			this.Name = "_cd0_";
			this.Size = new System.Drawing.Size(497, 296);
			this.groupBox1.ResumeLayout(false);
			this.lineColorTabControl.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.electricTabPage.ResumeLayout(false);
			this.electricTabPage.PerformLayout();
			this.digitalTabPage.ResumeLayout(false);
			this.digitalTabPage.PerformLayout();
			this._f1db2_.ResumeLayout(false);
			this._f1db2_.PerformLayout();
			this._f1db3_.ResumeLayout(false);
			this._f1db3_.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
