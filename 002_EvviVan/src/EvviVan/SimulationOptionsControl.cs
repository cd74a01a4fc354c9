#region Using directives

using System.Windows.Forms;
using EvviVan;

#endregion

namespace EvviVan
{
	/// <summary>
	/// Options panel whose public fields are read and written by the owning dialog; this class
	/// holds no option values itself.
	/// </summary>
	public class SimulationOptionsControl : UserControl
	{
		#region public interface

		/// <summary>
		/// Write-only, so hosts cannot read back whether the reset button is visible.
		/// </summary>
		public bool ShowResetButton { set { resetButton.Visible = value; } }

		public SimulationOptionsControl()
		{
			InitializeComponent();
			// The reset button starts hidden; only a host that sets ShowResetButton to true shows
			// it.
			resetButton.Visible = false;
		}

		#endregion
	
		#region clean up resources

		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds container-owned parts, so the null
			// check is needed.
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
		/// <summary>
		/// Free text with no parsing or validation here; the prefix label "1 :" makes it read as
		/// the divisor of a 1:N ratio.
		/// </summary>
		public System.Windows.Forms.TextBox slowMotionFactorTextBox;
		public System.Windows.Forms.CheckBox syncWithRedrawCheckBox;
		/// <summary>
		/// Starts disabled inside a group box that starts hidden, so it shows only if the host
		/// turns both on.
		/// </summary>
		public System.Windows.Forms.TextBox outputIntervalTextBox;
		public System.Windows.Forms.CheckBox detectStepAutomaticallyCheckBox;
		public System.Windows.Forms.GroupBox slowMotionGroupBox;
		public System.Windows.Forms.GroupBox outputIntervalGroupBox;
		public System.Windows.Forms.Button resetButton;
	    public LineCtrls._c200_ hydraulicPressurelessColor;
	    public LineCtrls._c200_ hydraulicVaporPressureColor;
		public LineCtrls._c200_ hydraulicUnderPressureColor;
		public System.Windows.Forms.RadioButton colorByPotentialRadioButton;
		public System.Windows.Forms.RadioButton colorByCurrentRadioButton;
		public LineCtrls._c200_ pneumaticVacuumColor;
		public LineCtrls._c200_ pneumaticUnderPressureColor;
		public LineCtrls._c200_ pneumaticPressurelessColor;
		public LineCtrls._c200_ electricUnderCurrentColor;
		public LineCtrls._c200_ electricCurrentlessColor;
		public LineCtrls._c200_ digitalHiColor;
		public LineCtrls._c200_ digitalLoColor;
		public System.Windows.Forms.CheckBox idealFluidicLinesCheckBox;
		public System.Windows.Forms.Label secondsLabel;

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lineColorTabControl = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.pneumaticVacuumLabel = new System.Windows.Forms.Label();
			this.pneumaticUnderPressureLabel = new System.Windows.Forms.Label();
			this.pneumaticPressurelessLabel = new System.Windows.Forms.Label();
			this.pneumaticVacuumColor = new LineCtrls._c200_();
			this.pneumaticUnderPressureColor = new LineCtrls._c200_();
			this.pneumaticPressurelessColor = new LineCtrls._c200_();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.hydraulicVaporPressureLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.hydraulicVaporPressureColor = new LineCtrls._c200_();
			this.hydraulicUnderPressureColor = new LineCtrls._c200_();
			this.hydraulicPressurelessColor = new LineCtrls._c200_();
			this.electricTabPage = new System.Windows.Forms.TabPage();
			this.electricUnderCurrentLabel = new System.Windows.Forms.Label();
			this.electricCurrentlessLabel = new System.Windows.Forms.Label();
			this.electricUnderCurrentColor = new LineCtrls._c200_();
			this.electricCurrentlessColor = new LineCtrls._c200_();
			this.colorByPotentialRadioButton = new System.Windows.Forms.RadioButton();
			this.colorByCurrentRadioButton = new System.Windows.Forms.RadioButton();
			this.digitalTabPage = new System.Windows.Forms.TabPage();
			this.digitalHiLabel = new System.Windows.Forms.Label();
			this.digitalLoLabel = new System.Windows.Forms.Label();
			this.digitalHiColor = new LineCtrls._c200_();
			this.digitalLoColor = new LineCtrls._c200_();
			this.slowMotionGroupBox = new System.Windows.Forms.GroupBox();
			this.slowMotionFactorTextBox = new System.Windows.Forms.TextBox();
			this.slowMotionPrefixLabel = new System.Windows.Forms.Label();
			this.syncWithRedrawCheckBox = new System.Windows.Forms.CheckBox();
			this.outputIntervalGroupBox = new System.Windows.Forms.GroupBox();
			this.secondsLabel = new System.Windows.Forms.Label();
			this.outputIntervalTextBox = new System.Windows.Forms.TextBox();
			this.detectStepAutomaticallyCheckBox = new System.Windows.Forms.CheckBox();
			this.resetButton = new System.Windows.Forms.Button();
			this.idealFluidicLinesCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.lineColorTabControl.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.electricTabPage.SuspendLayout();
			this.digitalTabPage.SuspendLayout();
			this.slowMotionGroupBox.SuspendLayout();
			this.outputIntervalGroupBox.SuspendLayout();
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
			this.tabPage2.Controls.Add(this.pneumaticVacuumColor);
			this.tabPage2.Controls.Add(this.pneumaticUnderPressureColor);
			this.tabPage2.Controls.Add(this.pneumaticPressurelessColor);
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
			// pneumaticVacuumColor
			// 
			this.pneumaticVacuumColor.color = System.Drawing.Color.Black;
			this.pneumaticVacuumColor.Location = new System.Drawing.Point(223, 60);
			this.pneumaticVacuumColor.Name = "pneumaticVacuumColor";
			this.pneumaticVacuumColor.Size = new System.Drawing.Size(140, 21);
			this.pneumaticVacuumColor.TabIndex = 5;
			// 
			// pneumaticUnderPressureColor
			// 
			this.pneumaticUnderPressureColor.color = System.Drawing.Color.Black;
			this.pneumaticUnderPressureColor.Location = new System.Drawing.Point(223, 33);
			this.pneumaticUnderPressureColor.Name = "pneumaticUnderPressureColor";
			this.pneumaticUnderPressureColor.Size = new System.Drawing.Size(140, 21);
			this.pneumaticUnderPressureColor.TabIndex = 6;
			// 
			// pneumaticPressurelessColor
			// 
			this.pneumaticPressurelessColor.color = System.Drawing.Color.Black;
			this.pneumaticPressurelessColor.Location = new System.Drawing.Point(223, 6);
			this.pneumaticPressurelessColor.Name = "pneumaticPressurelessColor";
			this.pneumaticPressurelessColor.Size = new System.Drawing.Size(140, 21);
			this.pneumaticPressurelessColor.TabIndex = 7;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.hydraulicVaporPressureLabel);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.hydraulicVaporPressureColor);
			this.tabPage1.Controls.Add(this.hydraulicUnderPressureColor);
			this.tabPage1.Controls.Add(this.hydraulicPressurelessColor);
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
			// hydraulicVaporPressureColor
			// 
			this.hydraulicVaporPressureColor.color = System.Drawing.Color.Black;
			this.hydraulicVaporPressureColor.Location = new System.Drawing.Point(223, 60);
			this.hydraulicVaporPressureColor.Name = "hydraulicVaporPressureColor";
			this.hydraulicVaporPressureColor.Size = new System.Drawing.Size(140, 21);
			this.hydraulicVaporPressureColor.TabIndex = 1;
			// 
			// hydraulicUnderPressureColor
			// 
			this.hydraulicUnderPressureColor.color = System.Drawing.Color.Black;
			this.hydraulicUnderPressureColor.Location = new System.Drawing.Point(223, 33);
			this.hydraulicUnderPressureColor.Name = "hydraulicUnderPressureColor";
			this.hydraulicUnderPressureColor.Size = new System.Drawing.Size(140, 21);
			this.hydraulicUnderPressureColor.TabIndex = 1;
			// 
			// hydraulicPressurelessColor
			// 
			this.hydraulicPressurelessColor.color = System.Drawing.Color.Black;
			this.hydraulicPressurelessColor.Location = new System.Drawing.Point(223, 6);
			this.hydraulicPressurelessColor.Name = "hydraulicPressurelessColor";
			this.hydraulicPressurelessColor.Size = new System.Drawing.Size(140, 21);
			this.hydraulicPressurelessColor.TabIndex = 1;
			// 
			// electricTabPage
			// 
			this.electricTabPage.Controls.Add(this.electricUnderCurrentLabel);
			this.electricTabPage.Controls.Add(this.electricCurrentlessLabel);
			this.electricTabPage.Controls.Add(this.electricUnderCurrentColor);
			this.electricTabPage.Controls.Add(this.electricCurrentlessColor);
			this.electricTabPage.Controls.Add(this.colorByPotentialRadioButton);
			this.electricTabPage.Controls.Add(this.colorByCurrentRadioButton);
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
			// electricUnderCurrentColor
			// 
			this.electricUnderCurrentColor.color = System.Drawing.Color.Black;
			this.electricUnderCurrentColor.Location = new System.Drawing.Point(223, 33);
			this.electricUnderCurrentColor.Name = "electricUnderCurrentColor";
			this.electricUnderCurrentColor.Size = new System.Drawing.Size(140, 21);
			this.electricUnderCurrentColor.TabIndex = 14;
			// 
			// electricCurrentlessColor
			// 
			this.electricCurrentlessColor.color = System.Drawing.Color.Black;
			this.electricCurrentlessColor.Location = new System.Drawing.Point(223, 6);
			this.electricCurrentlessColor.Name = "electricCurrentlessColor";
			this.electricCurrentlessColor.Size = new System.Drawing.Size(140, 21);
			this.electricCurrentlessColor.TabIndex = 15;
			// 
			// colorByPotentialRadioButton
			// 
			this.colorByPotentialRadioButton.AutoSize = true;
			this.colorByPotentialRadioButton.Location = new System.Drawing.Point(6, 83);
			this.colorByPotentialRadioButton.Name = "colorByPotentialRadioButton";
			this.colorByPotentialRadioButton.Size = new System.Drawing.Size(227, 17);
			this.colorByPotentialRadioButton.TabIndex = 12;
			this.colorByPotentialRadioButton.TabStop = true;
			this.colorByPotentialRadioButton.Text = "~OptionElectricLineColorBasedOnPotential";
			this.colorByPotentialRadioButton.UseVisualStyleBackColor = true;
			// 
			// colorByCurrentRadioButton
			// 
			this.colorByCurrentRadioButton.AutoSize = true;
			this.colorByCurrentRadioButton.Location = new System.Drawing.Point(6, 60);
			this.colorByCurrentRadioButton.Name = "colorByCurrentRadioButton";
			this.colorByCurrentRadioButton.Size = new System.Drawing.Size(220, 17);
			this.colorByCurrentRadioButton.TabIndex = 11;
			this.colorByCurrentRadioButton.TabStop = true;
			this.colorByCurrentRadioButton.Text = "~OptionElectricLineColorBasedOnCurrent";
			this.colorByCurrentRadioButton.UseVisualStyleBackColor = true;
			// 
			// digitalTabPage
			// 
			this.digitalTabPage.Controls.Add(this.digitalHiLabel);
			this.digitalTabPage.Controls.Add(this.digitalLoLabel);
			this.digitalTabPage.Controls.Add(this.digitalHiColor);
			this.digitalTabPage.Controls.Add(this.digitalLoColor);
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
			// digitalHiColor
			// 
			this.digitalHiColor.color = System.Drawing.Color.Black;
			this.digitalHiColor.Location = new System.Drawing.Point(223, 33);
			this.digitalHiColor.Name = "digitalHiColor";
			this.digitalHiColor.Size = new System.Drawing.Size(140, 21);
			this.digitalHiColor.TabIndex = 6;
			// 
			// digitalLoColor
			// 
			this.digitalLoColor.color = System.Drawing.Color.Black;
			this.digitalLoColor.Location = new System.Drawing.Point(223, 6);
			this.digitalLoColor.Name = "digitalLoColor";
			this.digitalLoColor.Size = new System.Drawing.Size(140, 21);
			this.digitalLoColor.TabIndex = 7;
			// 
			// slowMotionGroupBox
			// 
			this.slowMotionGroupBox.Controls.Add(this.slowMotionFactorTextBox);
			this.slowMotionGroupBox.Controls.Add(this.slowMotionPrefixLabel);
			this.slowMotionGroupBox.Controls.Add(this.syncWithRedrawCheckBox);
			this.slowMotionGroupBox.Location = new System.Drawing.Point(3, 3);
			this.slowMotionGroupBox.Name = "slowMotionGroupBox";
			this.slowMotionGroupBox.Size = new System.Drawing.Size(389, 46);
			this.slowMotionGroupBox.TabIndex = 8;
			this.slowMotionGroupBox.TabStop = false;
			this.slowMotionGroupBox.Text = "~LabelSimulationSlowMotionFactor";
			// 
			// slowMotionFactorTextBox
			// 
			this.slowMotionFactorTextBox.Location = new System.Drawing.Point(30, 19);
			this.slowMotionFactorTextBox.Name = "slowMotionFactorTextBox";
			this.slowMotionFactorTextBox.Size = new System.Drawing.Size(57, 20);
			this.slowMotionFactorTextBox.TabIndex = 1;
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
			// syncWithRedrawCheckBox
			// 
			this.syncWithRedrawCheckBox.AutoSize = true;
			this.syncWithRedrawCheckBox.Location = new System.Drawing.Point(200, 18);
			this.syncWithRedrawCheckBox.Name = "syncWithRedrawCheckBox";
			this.syncWithRedrawCheckBox.Size = new System.Drawing.Size(198, 17);
			this.syncWithRedrawCheckBox.TabIndex = 8;
			this.syncWithRedrawCheckBox.Text = "~SyncSimulationWithScreenRedraw";
			this.syncWithRedrawCheckBox.UseVisualStyleBackColor = true;
			// 
			// outputIntervalGroupBox
			// 
			this.outputIntervalGroupBox.Controls.Add(this.secondsLabel);
			this.outputIntervalGroupBox.Controls.Add(this.outputIntervalTextBox);
			this.outputIntervalGroupBox.Controls.Add(this.detectStepAutomaticallyCheckBox);
			this.outputIntervalGroupBox.Location = new System.Drawing.Point(3, 243);
			this.outputIntervalGroupBox.Name = "outputIntervalGroupBox";
			this.outputIntervalGroupBox.Size = new System.Drawing.Size(389, 46);
			this.outputIntervalGroupBox.TabIndex = 7;
			this.outputIntervalGroupBox.TabStop = false;
			this.outputIntervalGroupBox.Text = "~LabelOutputIntervalResolution";
			this.outputIntervalGroupBox.Visible = false;
			// 
			// secondsLabel
			// 
			this.secondsLabel.AutoSize = true;
			this.secondsLabel.Enabled = false;
			this.secondsLabel.Location = new System.Drawing.Point(112, 22);
			this.secondsLabel.Name = "secondsLabel";
			this.secondsLabel.Size = new System.Drawing.Size(82, 13);
			this.secondsLabel.TabIndex = 1;
			this.secondsLabel.Text = "~LabelSeconds";
			// 
			// outputIntervalTextBox
			// 
			this.outputIntervalTextBox.Enabled = false;
			this.outputIntervalTextBox.Location = new System.Drawing.Point(6, 20);
			this.outputIntervalTextBox.Name = "outputIntervalTextBox";
			this.outputIntervalTextBox.Size = new System.Drawing.Size(100, 20);
			this.outputIntervalTextBox.TabIndex = 0;
			// 
			// detectStepAutomaticallyCheckBox
			// 
			this.detectStepAutomaticallyCheckBox.AutoSize = true;
			this.detectStepAutomaticallyCheckBox.Location = new System.Drawing.Point(200, 21);
			this.detectStepAutomaticallyCheckBox.Name = "detectStepAutomaticallyCheckBox";
			this.detectStepAutomaticallyCheckBox.Size = new System.Drawing.Size(197, 17);
			this.detectStepAutomaticallyCheckBox.TabIndex = 2;
			this.detectStepAutomaticallyCheckBox.Text = "~DetectSimulationStepAutomatically";
			this.detectStepAutomaticallyCheckBox.UseVisualStyleBackColor = true;
			// 
			// resetButton
			// 
			this.resetButton.Location = new System.Drawing.Point(398, 260);
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new System.Drawing.Size(96, 23);
			this.resetButton.TabIndex = 9;
			this.resetButton.Text = "~ButtonReset";
			this.resetButton.UseVisualStyleBackColor = true;
			// 
			// idealFluidicLinesCheckBox
			// 
			this.idealFluidicLinesCheckBox.AutoSize = true;
			this.idealFluidicLinesCheckBox.Location = new System.Drawing.Point(13, 220);
			this.idealFluidicLinesCheckBox.Name = "idealFluidicLinesCheckBox";
			this.idealFluidicLinesCheckBox.Size = new System.Drawing.Size(179, 17);
			this.idealFluidicLinesCheckBox.TabIndex = 10;
			this.idealFluidicLinesCheckBox.Text = "~OptionTreatFluidicLinesAsIdeal";
			this.idealFluidicLinesCheckBox.UseVisualStyleBackColor = true;
			// 
			// SimulationOptionsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.idealFluidicLinesCheckBox);
			this.Controls.Add(this.resetButton);
			this.Controls.Add(this.slowMotionGroupBox);
			this.Controls.Add(this.outputIntervalGroupBox);
			this.Controls.Add(this.groupBox1);
			this.Name = "SimulationOptionsControl";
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
			this.slowMotionGroupBox.ResumeLayout(false);
			this.slowMotionGroupBox.PerformLayout();
			this.outputIntervalGroupBox.ResumeLayout(false);
			this.outputIntervalGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
