/*
 * Modal dialog that sets the connection type and, when drawing lines, also the line count, spacing
 * with its unit, and the look of the start and end points. The constructor stores the caller's
 * values in public fields and adjusts captions and visibility for line, potential or connector
 * mode. The Load handler copies those fields into the controls, and the OK click copies the
 * controls back into the same fields, which then hold the result. The help button is routed
 * through SharedResources to a topic chosen by the mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GalriVia;
using static GalriVia.FTComponent;

namespace EvviVan
{
	public class FluidPropertyDlg : System.Windows.Forms.Form
	{
		#region Deklarationen
		/// <summary>
		/// Fixed en-US number format, so the distance always parses with '.' as the decimal
		/// separator whatever the user's culture.
		/// </summary>
		public static NumberFormatInfo enUSFormat = new CultureInfo("en-US", false).NumberFormat;
		
		public bool setMulti;
		public FTUnitLength unit;
		public double distance;
		public bool startShowId;
		public bool startCrossReference;
		public bool endShowId;
		public bool endCrossReference;
		/// <summary>
		/// Mode flags set once in the constructor; they decide the captions, the visible options,
		/// which values OK reads back and the help topic.
		/// </summary>
		private bool isLine;
		private bool isPotential;
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button ButtonHelp;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.RadioButton radioButtonPneumatic;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonElectric;
		private System.Windows.Forms.CheckBox checkBoxMultiple;
		private System.Windows.Forms.RadioButton radioButtonElectricLabel;
		private System.Windows.Forms.Label labelDistance;
		private System.Windows.Forms.ComboBox comboBoxUnit;
		private System.Windows.Forms.TextBox textBoxDistance;
		private System.Windows.Forms.Label labelNumberOfLines;
		private System.Windows.Forms.NumericUpDown numericUpDownLines;
		private System.Windows.Forms.GroupBox groupBoxLines;
		private System.Windows.Forms.Label labelFinishWithEsc;
		private _ce1_ startPointStyle;
		private System.Windows.Forms.GroupBox groupBoxStartPoint;
		private _ce1_ endPointStyle;
		private System.Windows.Forms.CheckBox checkBoxEndCrossReference;
		private System.Windows.Forms.CheckBox checkBoxEndShowId;
		private System.Windows.Forms.CheckBox checkBoxStartCrossReference;
		private System.Windows.Forms.CheckBox checkBoxStartShowId;
		private System.Windows.Forms.GroupBox groupBoxEndPoint;
		private System.Windows.Forms.RadioButton radioButtonHydraulic;
		private System.Windows.Forms.RadioButton radioButtonGrafcet;
		private System.Windows.Forms.RadioButton radioButtonDigital;
		
		
		/// <summary>
		/// Starts as Pneumatic; if no radio button is checked on OK, the value passed to the
		/// constructor is kept.
		/// </summary>
		public FTObject._c297_ connectionType = FTObject._c297_.Pneumatic;
		public int lineCount = 1;
		public ComponentGraphics._f2749_ startStyle = ComponentGraphics._f2749_.Undefined;
		public ComponentGraphics._f2749_ endStyle = ComponentGraphics._f2749_.Undefined;
		#endregion
		
		/// <summary>
		/// InitializeComponent must run first because the mode branches below change controls it
		/// creates.
		/// </summary>
		public FluidPropertyDlg(FTObject._c297_ type, bool set_multi, bool line, bool potential, int count, FTUnitLength u, double dist, ComponentGraphics._f2749_ start, ComponentGraphics._f2749_ end, bool showStartId, bool showEndId, bool startXref, bool endXref)
		{
			InitializeComponent();
			isLine = line;
			isPotential = potential;
			if (isLine) {
				this.Text = "~MenuItemDrawConductionLine";
				groupBox1.Text = "~LabelConnectionLineType";
				radioButtonElectric.Text = "~OptionElectricLine";
				radioButtonPneumatic.Text = "~OptionPneumaticLine";
				radioButtonHydraulic.Text = "~OptionHydraulicLine";
				radioButtonDigital.Text = "~OptionDigitalLine";
				radioButtonGrafcet.Text = "~OptionGRAFCETLine";
				radioButtonHydraulic.Visible = true;
				radioButtonDigital.Visible = true;
				radioButtonGrafcet.Visible = true;
				radioButtonElectricLabel.Visible = false;
				checkBoxMultiple.Text = "~OptionDefineMultipleLines";
			} else {
				// Connector and potential modes hide the line-count and spacing group; Load also
				// shrinks the form and hides both point groups.
				groupBoxLines.Visible = false;
				radioButtonHydraulic.Visible = true;
				radioButtonDigital.Visible = true;
				radioButtonGrafcet.Visible = true;
				if (potential) {
					this.Text = "~MenuItemDefineElectricalPotential";
					radioButtonElectricLabel.Visible = false;
				}
			}
			// Captions are set to their '~' keys before the form is passed to TranslateControls.
			GalriVia.SharedResources.TranslateControls(this);
			GalriVia.SharedResources.ReplaceHelpButton(this, ButtonHelp, new System.ComponentModel.CancelEventHandler(ButtonHelp_Clicking));
			// Strips trailing dots from the title, e.g. "Define..." becomes "Define".
			this.Text = this.Text.TrimEnd(".".ToCharArray());
			
			connectionType = type;
			setMulti = set_multi;
			lineCount = count;
			unit = u;
			distance = dist;
			startStyle = start;
			endStyle = end;
			startShowId = showStartId;
			startCrossReference = startXref;
			endShowId = showEndId;
			endCrossReference = endXref;
		}

		private void FluidPropertyDlg_Load(object sender, System.EventArgs e)
		{
			// The option for _e1d4_ is only selected outside line and potential modes, where its
			// radio button is visible; in those modes a _e1d4_ type falls through to Pneumatic.
			if (connectionType == FTObject._c297_.Electric) radioButtonElectric.Checked = true;
			else if (!isLine && !isPotential && connectionType == FTObject._c297_._e1d4_) radioButtonElectricLabel.Checked = true;
			else if (connectionType == FTObject._c297_.Hydraulic) radioButtonHydraulic.Checked = true;
			else if (connectionType == FTObject._c297_.Digital) radioButtonDigital.Checked = true;
			else if (connectionType == FTObject._c297_.Grafcet) radioButtonGrafcet.Checked = true;
			else radioButtonPneumatic.Checked = true;
			checkBoxMultiple.Checked = setMulti;
			// Set directly because CheckedChanged does not fire when setMulti is false and the box
			// stays unchanged.
			labelFinishWithEsc.Visible = checkBoxMultiple.Checked;
			if (isLine) {
				// A lineCount outside the control's 1–500 range throws here, and the catch leaves
				// the remaining controls at their designer values.
				try {
					numericUpDownLines.Value = lineCount;
					// Rounds to two decimals before display, e.g. 7.126 shows as 7.13, formatted
					// with the current culture.
					textBoxDistance.Text = string.Format("{0:G}", Math.Round(distance, 2));
					// Indexes follow the Items order mm, cm, in, M; any other unit leaves the
					// combo box unselected.
					if (unit == FTUnitLength.Unit_mm) comboBoxUnit.SelectedIndex = 0;
					else if (unit == FTUnitLength.Unit_cm) comboBoxUnit.SelectedIndex = 1;
					else if (unit == FTUnitLength.Unit_in) comboBoxUnit.SelectedIndex = 2;
					else if (unit == FTUnitLength.Unit_Modul) comboBoxUnit.SelectedIndex = 3;
					startPointStyle.style = startStyle;
					endPointStyle.style = endStyle;
					checkBoxStartShowId.Checked = startShowId;
					checkBoxStartCrossReference.Checked = startCrossReference;
					checkBoxEndShowId.Checked = endShowId;
					checkBoxEndCrossReference.Checked = endCrossReference;
				} catch {}
			} else {
				// Fits the width to groupBox1 with equal side margins plus the window frame: with
				// Left 12 and Width 453 the client area is 477. The height drops by the lines
				// group (74) and the start-point group (112).
				this.Width = groupBox1.Width + 2 * groupBox1.Left + this.Width - this.ClientRectangle.Width;
				this.Height -= groupBoxLines.Height;
				this.Height -= groupBoxStartPoint.Height;
				groupBoxStartPoint.Visible = false;
				groupBoxEndPoint.Visible = false;
			}
		}

		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			if (radioButtonPneumatic.Checked) connectionType = FTObject._c297_.Pneumatic;
			else if (radioButtonHydraulic.Checked) connectionType = FTObject._c297_.Hydraulic;
			else if (radioButtonElectric.Checked) connectionType = FTObject._c297_.Electric;
			else if (radioButtonElectricLabel.Checked) connectionType = FTObject._c297_._e1d4_;
			else if (radioButtonDigital.Checked) connectionType = FTObject._c297_.Digital;
			else if (radioButtonGrafcet.Checked) connectionType = FTObject._c297_.Grafcet;
			
			setMulti = checkBoxMultiple.Checked;
			if (isLine) {
				// The control's 1–500 range with no decimals keeps this cast exact.
				lineCount = (int) numericUpDownLines.Value;
				try {
					// Commas become dots so "2,5" parses as 2.5; on a parse error distance keeps
					// its previous value.
					distance = double.Parse(textBoxDistance.Text.Replace(',', '.'), enUSFormat);
				} catch {}
				// If no unit is selected (index -1), unit keeps its previous value.
				if (comboBoxUnit.SelectedIndex == 0) unit = FTUnitLength.Unit_mm;
				else if (comboBoxUnit.SelectedIndex == 1) unit = FTUnitLength.Unit_cm;
				else if (comboBoxUnit.SelectedIndex == 2) unit = FTUnitLength.Unit_in;
				else if (comboBoxUnit.SelectedIndex == 3) unit = FTUnitLength.Unit_Modul;
				startStyle = startPointStyle.style;
				endStyle = endPointStyle.style;
				startShowId = checkBoxStartShowId.Checked;
				startCrossReference = checkBoxStartCrossReference.Checked;
				endShowId = checkBoxEndShowId.Checked;
				endCrossReference = checkBoxEndCrossReference.Checked;
			}
		}

		private void checkBoxMultiple_CheckedChanged(object sender, System.EventArgs e)
		{
			labelFinishWithEsc.Visible = checkBoxMultiple.Checked;
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// The help topic follows the mode: line drawing, potential or plain connector.
			if (isLine) SharedResources.OpenHelp(this, "dlg-draw-conduction-line");
			else {
				if (isPotential) SharedResources.OpenHelp(this, "dlg-define-potential");
				else SharedResources.OpenHelp(this, "dlg-define-connector");
			}
		}

		/// <summary>
		/// Handler passed to ReplaceHelpButton: it sets Cancel, then opens help through
		/// buttonHelp_Click so both paths share the topic choice.
		/// </summary>
		private void ButtonHelp_Clicking(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			buttonHelp_Click(sender, new EventArgs());
		}

		private void radioButtonElectric_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are only released on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.ButtonHelp = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.radioButtonPneumatic = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonHydraulic = new System.Windows.Forms.RadioButton();
			this.radioButtonElectricLabel = new System.Windows.Forms.RadioButton();
			this.radioButtonElectric = new System.Windows.Forms.RadioButton();
			this.checkBoxMultiple = new System.Windows.Forms.CheckBox();
			this.labelDistance = new System.Windows.Forms.Label();
			this.comboBoxUnit = new System.Windows.Forms.ComboBox();
			this.textBoxDistance = new System.Windows.Forms.TextBox();
			this.labelNumberOfLines = new System.Windows.Forms.Label();
			this.numericUpDownLines = new System.Windows.Forms.NumericUpDown();
			this.groupBoxLines = new System.Windows.Forms.GroupBox();
			this.labelFinishWithEsc = new System.Windows.Forms.Label();
			this.groupBoxStartPoint = new System.Windows.Forms.GroupBox();
			this.checkBoxStartShowId = new System.Windows.Forms.CheckBox();
			this.startPointStyle = new _ce1_();
			this.checkBoxStartCrossReference = new System.Windows.Forms.CheckBox();
			this.checkBoxEndCrossReference = new System.Windows.Forms.CheckBox();
			this.checkBoxEndShowId = new System.Windows.Forms.CheckBox();
			this.groupBoxEndPoint = new System.Windows.Forms.GroupBox();
			this.endPointStyle = new _ce1_();
			this.radioButtonDigital = new System.Windows.Forms.RadioButton();
			this.radioButtonGrafcet = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLines)).BeginInit();
			this.groupBoxLines.SuspendLayout();
			this.groupBoxStartPoint.SuspendLayout();
			this.groupBoxEndPoint.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonHelp
			// 
			this.ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			
			this.ButtonHelp.Location = new System.Drawing.Point(390, 427);
			this.ButtonHelp.Name = "ButtonHelp";
			this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
			this.ButtonHelp.TabIndex = 4;
			this.ButtonHelp.Text = "~ButtonHelp";
			this.ButtonHelp.UseVisualStyleBackColor = true;
			this.ButtonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(309, 427);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 3;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(228, 427);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 2;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// radioButtonPneumatic
			// 
			
			this.radioButtonPneumatic.AutoSize = true;
			this.radioButtonPneumatic.Location = new System.Drawing.Point(6, 19);
			this.radioButtonPneumatic.Name = "radioButtonPneumatic";
			this.radioButtonPneumatic.Size = new System.Drawing.Size(162, 17);
			this.radioButtonPneumatic.TabIndex = 0;
			this.radioButtonPneumatic.TabStop = true;
			this.radioButtonPneumatic.Text = "~OptionPneumaticConnector";
			this.radioButtonPneumatic.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonGrafcet);
			this.groupBox1.Controls.Add(this.radioButtonDigital);
			this.groupBox1.Controls.Add(this.radioButtonHydraulic);
			this.groupBox1.Controls.Add(this.radioButtonElectricLabel);
			this.groupBox1.Controls.Add(this.radioButtonElectric);
			this.groupBox1.Controls.Add(this.radioButtonPneumatic);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(453, 113);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "~LabelConnectorType";
			// 
			// radioButtonHydraulic
			// 
			
			this.radioButtonHydraulic.AutoSize = true;
			this.radioButtonHydraulic.Location = new System.Drawing.Point(6, 42);
			this.radioButtonHydraulic.Name = "radioButtonHydraulic";
			this.radioButtonHydraulic.Size = new System.Drawing.Size(156, 17);
			this.radioButtonHydraulic.TabIndex = 1;
			this.radioButtonHydraulic.TabStop = true;
			this.radioButtonHydraulic.Text = "~OptionHydraulicConnector";
			this.radioButtonHydraulic.UseVisualStyleBackColor = true;
			// 
			// radioButtonElectricLabel
			// 
			
			this.radioButtonElectricLabel.AutoSize = true;
			this.radioButtonElectricLabel.Location = new System.Drawing.Point(6, 88);
			this.radioButtonElectricLabel.Name = "radioButtonElectricLabel";
			this.radioButtonElectricLabel.Size = new System.Drawing.Size(124, 17);
			this.radioButtonElectricLabel.TabIndex = 3;
			this.radioButtonElectricLabel.TabStop = true;
			this.radioButtonElectricLabel.Text = "~OptionElectricLabel";
			this.radioButtonElectricLabel.UseVisualStyleBackColor = true;
			// 
			// radioButtonElectric
			// 
			
			this.radioButtonElectric.AutoSize = true;
			this.radioButtonElectric.Location = new System.Drawing.Point(6, 65);
			this.radioButtonElectric.Name = "radioButtonElectric";
			this.radioButtonElectric.Size = new System.Drawing.Size(147, 17);
			this.radioButtonElectric.TabIndex = 2;
			this.radioButtonElectric.TabStop = true;
			this.radioButtonElectric.Text = "~OptionElectricConnector";
			this.radioButtonElectric.UseVisualStyleBackColor = true;
			this.radioButtonElectric.CheckedChanged += new System.EventHandler(this.radioButtonElectric_CheckedChanged);
			// 
			// checkBoxMultiple
			// 
			
			this.checkBoxMultiple.AutoSize = true;
			this.checkBoxMultiple.Location = new System.Drawing.Point(18, 131);
			this.checkBoxMultiple.Name = "checkBoxMultiple";
			this.checkBoxMultiple.Size = new System.Drawing.Size(185, 17);
			this.checkBoxMultiple.TabIndex = 0;
			this.checkBoxMultiple.Text = "~OptionDefineMultipleConnectors";
			this.checkBoxMultiple.UseVisualStyleBackColor = true;
			this.checkBoxMultiple.CheckedChanged += new System.EventHandler(this.checkBoxMultiple_CheckedChanged);
			// 
			// labelDistance
			// 
			 
			this.labelDistance.AutoSize = true;
			this.labelDistance.Location = new System.Drawing.Point(6, 47);
			this.labelDistance.Name = "labelDistance";
			this.labelDistance.Size = new System.Drawing.Size(102, 13);
			this.labelDistance.TabIndex = 3;
			this.labelDistance.Text = "~LabelLineDistance";
			// 
			// comboBoxUnit
			// 
			this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnit.FormattingEnabled = true;
			this.comboBoxUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "in",
            "M"});
			this.comboBoxUnit.Location = new System.Drawing.Point(183, 44);
			this.comboBoxUnit.Name = "comboBoxUnit";
			this.comboBoxUnit.Size = new System.Drawing.Size(108, 21);
			this.comboBoxUnit.TabIndex = 5;
			// 
			// textBoxDistance
			// 
			this.textBoxDistance.Location = new System.Drawing.Point(119, 44);
			this.textBoxDistance.Name = "textBoxDistance";
			this.textBoxDistance.Size = new System.Drawing.Size(58, 20);
			this.textBoxDistance.TabIndex = 4;
			// 
			// labelNumberOfLines
			// 
			 
			this.labelNumberOfLines.AutoSize = true;
			this.labelNumberOfLines.Location = new System.Drawing.Point(6, 20);
			this.labelNumberOfLines.Name = "labelNumberOfLines";
			this.labelNumberOfLines.Size = new System.Drawing.Size(113, 13);
			this.labelNumberOfLines.TabIndex = 1;
			this.labelNumberOfLines.Text = "~LabelNumberOfLines";
			// 
			// numericUpDownLines
			// 
			this.numericUpDownLines.Location = new System.Drawing.Point(183, 18);
			this.numericUpDownLines.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.numericUpDownLines.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownLines.Name = "numericUpDownLines";
			this.numericUpDownLines.Size = new System.Drawing.Size(51, 20);
			this.numericUpDownLines.TabIndex = 2;
			this.numericUpDownLines.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// groupBoxLines
			// 
			this.groupBoxLines.Controls.Add(this.numericUpDownLines);
			this.groupBoxLines.Controls.Add(this.labelNumberOfLines);
			this.groupBoxLines.Controls.Add(this.comboBoxUnit);
			this.groupBoxLines.Controls.Add(this.textBoxDistance);
			this.groupBoxLines.Controls.Add(this.labelDistance);
			this.groupBoxLines.Location = new System.Drawing.Point(12, 179);
			this.groupBoxLines.Name = "groupBoxLines";
			this.groupBoxLines.Size = new System.Drawing.Size(297, 74);
			this.groupBoxLines.TabIndex = 1;
			this.groupBoxLines.TabStop = false;
			// 
			// labelFinishWithEsc
			// 
			this.labelFinishWithEsc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFinishWithEsc.Location = new System.Drawing.Point(15, 151);
			this.labelFinishWithEsc.Name = "labelFinishWithEsc";
			this.labelFinishWithEsc.Size = new System.Drawing.Size(450, 25);
			this.labelFinishWithEsc.TabIndex = 5;
			this.labelFinishWithEsc.Text = "~FinishOperationWithESCKey";
			this.labelFinishWithEsc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxStartPoint
			// 
			this.groupBoxStartPoint.Controls.Add(this.checkBoxStartShowId);
			this.groupBoxStartPoint.Controls.Add(this.startPointStyle);
			this.groupBoxStartPoint.Location = new System.Drawing.Point(12, 259);
			this.groupBoxStartPoint.Name = "groupBoxStartPoint";
			this.groupBoxStartPoint.Size = new System.Drawing.Size(224, 112);
			this.groupBoxStartPoint.TabIndex = 7;
			this.groupBoxStartPoint.TabStop = false;
			this.groupBoxStartPoint.Text = "~StartPointAppearance";
			// 
			// checkBoxStartShowId
			// 
			
			this.checkBoxStartShowId.AutoSize = true;
			this.checkBoxStartShowId.Location = new System.Drawing.Point(6, 84);
			this.checkBoxStartShowId.Name = "checkBoxStartShowId";
			this.checkBoxStartShowId.Size = new System.Drawing.Size(140, 17);
			this.checkBoxStartShowId.TabIndex = 1;
			this.checkBoxStartShowId.Text = "~OptionDisplayObjectID";
			this.checkBoxStartShowId.UseVisualStyleBackColor = true;
			// 
			// startPointStyle
			// 
			this.startPointStyle.Location = new System.Drawing.Point(6, 23);
			this.startPointStyle.Name = "startPointStyle";
			this.startPointStyle.Size = new System.Drawing.Size(72, 55);
			this.startPointStyle.style = ComponentGraphics._f2749_.None;
			this.startPointStyle.TabIndex = 0;
			this.startPointStyle._f1f59_ = false;	
			// 
			// checkBoxStartCrossReference
			// 
			
			this.checkBoxStartCrossReference.AutoSize = true;
			this.checkBoxStartCrossReference.Location = new System.Drawing.Point(18, 377);
			this.checkBoxStartCrossReference.Name = "checkBoxStartCrossReference";
			this.checkBoxStartCrossReference.Size = new System.Drawing.Size(171, 17);
			this.checkBoxStartCrossReference.TabIndex = 2;
			this.checkBoxStartCrossReference.Text = "~OptionCreateCrossReference";
			this.checkBoxStartCrossReference.UseVisualStyleBackColor = true;
			this.checkBoxStartCrossReference.Visible = false;
			// 
			// checkBoxEndCrossReference
			// 
			
			this.checkBoxEndCrossReference.AutoSize = true;
			this.checkBoxEndCrossReference.Location = new System.Drawing.Point(259, 377);
			this.checkBoxEndCrossReference.Name = "checkBoxEndCrossReference";
			this.checkBoxEndCrossReference.Size = new System.Drawing.Size(171, 17);
			this.checkBoxEndCrossReference.TabIndex = 5;
			this.checkBoxEndCrossReference.Text = "~OptionCreateCrossReference";
			this.checkBoxEndCrossReference.UseVisualStyleBackColor = true;
			this.checkBoxEndCrossReference.Visible = false;
			// 
			// checkBoxEndShowId
			// 
			
			this.checkBoxEndShowId.AutoSize = true;
			this.checkBoxEndShowId.Location = new System.Drawing.Point(17, 84);
			this.checkBoxEndShowId.Name = "checkBoxEndShowId";
			this.checkBoxEndShowId.Size = new System.Drawing.Size(140, 17);
			this.checkBoxEndShowId.TabIndex = 4;
			this.checkBoxEndShowId.Text = "~OptionDisplayObjectID";
			this.checkBoxEndShowId.UseVisualStyleBackColor = true;
			// 
			// groupBoxEndPoint
			// 
			this.groupBoxEndPoint.Controls.Add(this.endPointStyle);
			this.groupBoxEndPoint.Controls.Add(this.checkBoxEndShowId);
			this.groupBoxEndPoint.Location = new System.Drawing.Point(242, 259);
			this.groupBoxEndPoint.Name = "groupBoxEndPoint";
			this.groupBoxEndPoint.Size = new System.Drawing.Size(224, 112);
			this.groupBoxEndPoint.TabIndex = 8;
			this.groupBoxEndPoint.TabStop = false;
			this.groupBoxEndPoint.Text = "~EndPointAppearance";
			// 
			// endPointStyle
			// 
			this.endPointStyle.Location = new System.Drawing.Point(17, 23);
			this.endPointStyle.Name = "endPointStyle";
			this.endPointStyle.Size = new System.Drawing.Size(72, 55);
			this.endPointStyle.style = ComponentGraphics._f2749_.None;
			this.endPointStyle.TabIndex = 3;
			this.endPointStyle._f1f59_ = false;
			// 
			// radioButtonDigital
			// 
			
			this.radioButtonDigital.AutoSize = true;
			this.radioButtonDigital.Location = new System.Drawing.Point(247, 19);
			this.radioButtonDigital.Name = "radioButtonDigital";
			this.radioButtonDigital.Size = new System.Drawing.Size(141, 17);
			this.radioButtonDigital.TabIndex = 4;
			this.radioButtonDigital.TabStop = true;
			this.radioButtonDigital.Text = "~OptionDigitalConnector";
			this.radioButtonDigital.UseVisualStyleBackColor = true;
			// 
			// radioButtonGrafcet
			// 
			 
			this.radioButtonGrafcet.AutoSize = true;
			this.radioButtonGrafcet.Location = new System.Drawing.Point(247, 42);
			this.radioButtonGrafcet.Name = "radioButtonGRAFCET";
			this.radioButtonGrafcet.Size = new System.Drawing.Size(162, 17);
			this.radioButtonGrafcet.TabIndex = 5;
			this.radioButtonGrafcet.TabStop = true;
			this.radioButtonGrafcet.Text = "~OptionGrafcetConnector";
			this.radioButtonGrafcet.UseVisualStyleBackColor = true;
			// 
			// FluidPropertyDlg
			// 
			this.AcceptButton = this.ButtonOK;
			 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(477, 462);
			this.Controls.Add(this.checkBoxStartCrossReference);
			this.Controls.Add(this.checkBoxEndCrossReference);
			this.Controls.Add(this.groupBoxEndPoint);
			this.Controls.Add(this.groupBoxStartPoint);
			this.Controls.Add(this.labelFinishWithEsc);
			this.Controls.Add(this.checkBoxMultiple);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ButtonHelp);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.groupBoxLines);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FluidPropertyDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~MenuItemDrawDefineConnector";
			this.Load += new System.EventHandler(this.FluidPropertyDlg_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLines)).EndInit();
			this.groupBoxLines.ResumeLayout(false);
			this.groupBoxLines.PerformLayout();
			this.groupBoxStartPoint.ResumeLayout(false);
			this.groupBoxStartPoint.PerformLayout();
			this.groupBoxEndPoint.ResumeLayout(false);
			this.groupBoxEndPoint.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
