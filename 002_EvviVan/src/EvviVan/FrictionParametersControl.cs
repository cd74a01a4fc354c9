/*
 * Edits two friction coefficients held as FTParameterReal objects: static (mu_B_ext) and sliding
 * (mu_M_ext). The user either types them or picks one of six material presets from a combo box.
 * Each property setter stores its parameter and shows the value in the matching text box. On Load
 * the control looks for a preset equal to both values and, if one matches, switches to preset
 * mode. Every text change re-validates both boxes: a parsed, in-range value is written back into
 * its parameter, and anything else turns the box red. If either parameter is unset at Load, the
 * comparison throws, the exception is swallowed, and the control stays in manual mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;
using FTParameterReal = GalriVia._c166_._c167_.FTParameterReal;

namespace EvviVan
{
	public class FrictionParametersControl : UserControl
	{
		/// <summary>
		/// Static friction parameter. It is assigned only through mu_B_ext, and ValidateParameter
		/// writes accepted values into it through SetValue.
		/// </summary>
		FTParameterReal muBExt;
		FTParameterReal muMExt;
		/// <summary>
		/// While true, OnSelectMaterialCheckedChanged returns at once, so the radio switch made
		/// during Load neither changes which inputs are enabled nor refills the text boxes.
		/// </summary>
		bool loading;
		IContainer components;
		GroupBox groupBox1;
		Label label3;
		TextBox slidingFrictionTextBox;
		TextBox staticFrictionTextBox;
		Label slidingFrictionLabel;
		Label staticFrictionLabel;
		ComboBox materialComboBox;
		RadioButton enterManuallyRadioButton;
		RadioButton selectMaterialRadioButton;
		GroupBox noteGroupBox;
		Label slidingRangeLabel;
		Label noteLabel;
		/// <summary>
		/// Laid out above the friction group box; InitializeComponent leaves its Parameter null and
		/// nothing in this class assigns it.
		/// </summary>
		public _ce4_ MovingMassControl;
		/// <summary>
		/// Setting the box text raises TextChanged, so this setter also runs ValidateParameter on
		/// both boxes, which may write the parsed text back through SetValue. "{0:G12}" keeps up to
		/// 12 significant digits, so 0.15 shows as "0.15". Any exception, such as a null value, is
		/// swallowed after the field is already assigned, and the box keeps its old text.
		/// </summary>
		public FTParameterReal mu_B_ext {
			get {
				return this.muBExt;
			}
			set {
				try {
					this.muBExt = value;
					this.staticFrictionTextBox.Text = string.Format (SharedResources._f3a_, "{0:G12}", ((double)this.mu_B_ext.GetValue (null)));
				} catch {
				}
			}
		}
		/// <summary>
		/// Same as mu_B_ext, but for the sliding coefficient and its text box.
		/// </summary>
		public FTParameterReal mu_M_ext {
			get {
				return this.muMExt;
			}
			set {
				try {
					this.muMExt = value;
					this.slidingFrictionTextBox.Text = string.Format (SharedResources._f3a_, "{0:G12}", ((double)this.mu_M_ext.GetValue (null)));
				} catch {
				}
			}
		}
		/// <summary>
		/// Presets keyed by combo box index; the keys 0..5 follow the order of the six items added
		/// in InitializeComponent, so index 4 yields static 0.03 and sliding 0.01. The Load loop
		/// indexes from 0 to Count-1, so keys must stay contiguous from 0.
		/// </summary>
		Dictionary<int,MuExtValPair> MuExtVals = new Dictionary<int,MuExtValPair> {
			{0, new MuExtValPair(0.15, 0.10)},
			{1, new MuExtValPair(0.20, 0.15)},
			{2, new MuExtValPair(0.6, 0.5)},
			{3, new MuExtValPair(0.5, 0.3)},
			{4, new MuExtValPair(0.03, 0.01)},
			{5, new MuExtValPair(0.9, 0.7)}
		};
		/// <summary>
		/// B is the static value shown in the static box and M the sliding value shown in the
		/// sliding box.
		/// </summary>
		struct MuExtValPair
		{
			public double B;
			public double M;
			public MuExtValPair (double b, double m)
			{
				this.B = b;
				this.M = m;
			}
		}
		public FrictionParametersControl ()
		{
			this.InitializeComponent ();
		}
		/// <summary>
		/// The combo box is disabled before SelectedIndex is set to 0.
		/// OnMaterialSelectedIndexChanged fills the boxes only while the combo box is enabled, so
		/// this first selection cannot overwrite the loaded values. On a match the box is enabled
		/// before the index is set, so a change to a non-zero index rewrites the boxes with the
		/// preset values.
		/// </summary>
		void UserControl1_Load (object sender, System.EventArgs e)
		{
			this.loading = true;
			try {
				SharedResources._f25b5_ (this.materialComboBox);
				this.materialComboBox.Enabled = false;
				this.materialComboBox.SelectedIndex = 0;
				// Example: static 0.5 and sliding 0.3 match key 3, so index 3 is selected. Static
				// 0.5 and sliding 0.5 match nothing.
				for (int i = 0; i < this.MuExtVals.Count; i++) {
					// Both the static and sliding values are compared, with a 1e-8 tolerance. A
					// preset is selected only when both match. With no match the control stays in
					// manual mode.
					if (Math.Abs (this.muBExt.GetMoUnitValue () - this.MuExtVals [i].B) < 0.00000001 && Math.Abs (this.muMExt.GetMoUnitValue () - this.MuExtVals [i].M) < 0.00000001) {
						this.materialComboBox.Enabled = true;
						this.materialComboBox.SelectedIndex = i;
						this.selectMaterialRadioButton.Checked = true;
						break;
					}
				}
			} catch {
			}
			// Runs after the try block, so a swallowed exception cannot leave the flag set.
			this.loading = false;
		}
		/// <summary>
		/// Only the select-material button has this handler, and it fires on both check and
		/// uncheck. The two radio buttons share a group box, so checking either one unchecks the
		/// other.
		/// </summary>
		void OnSelectMaterialCheckedChanged (object sender, System.EventArgs e)
		{
			if (this.loading)
				return;
			try {
				if (this.selectMaterialRadioButton.Checked) {
					this.slidingFrictionLabel.Enabled = this.staticFrictionLabel.Enabled = false;
					this.slidingFrictionTextBox.Enabled = this.staticFrictionTextBox.Enabled = false;
					this.materialComboBox.Enabled = true;
					// Called directly because re-enabling the combo box does not change its index,
					// so no SelectedIndexChanged event would push the current preset into the
					// boxes.
					this.OnMaterialSelectedIndexChanged (this.materialComboBox, new System.EventArgs ());
				} else {
					// In manual mode the boxes keep whatever values were last shown.
					this.slidingFrictionLabel.Enabled = this.staticFrictionLabel.Enabled = true;
					this.slidingFrictionTextBox.Enabled = this.staticFrictionTextBox.Enabled = true;
					this.materialComboBox.Enabled = false;
				}
			} catch {
			}
		}
		/// <summary>
		/// Leaves the boxes alone while the combo box is disabled or when the index is not a key
		/// (for example -1, meaning no selection). The static box is written first, so its
		/// validation briefly sees the old sliding text. Going from index 2 (0.6/0.5) to 4
		/// (0.03/0.01), 0.03 &lt; 0.5 marks both boxes red until writing 0.01 re-validates them and
		/// clears the error.
		/// </summary>
		void OnMaterialSelectedIndexChanged (object sender, System.EventArgs e)
		{
			try {
				double B = 0;
				double M = 0;
				if (this.materialComboBox.Enabled) {
					int i = this.materialComboBox.SelectedIndex;
					if (this.MuExtVals.ContainsKey (i)) {
						B = this.MuExtVals [i].B;
						M = this.MuExtVals [i].M;
						this.staticFrictionTextBox.Text = string.Format (SharedResources._f3a_, "{0:G12}", B);
						this.slidingFrictionTextBox.Text = string.Format (SharedResources._f3a_, "{0:G12}", M);
					}
				}
			} catch {
			}
		}
		/// <summary>
		/// A parameter changes only when both checks pass. First, if both boxes parse and static is
		/// below sliding, txt is flagged whatever its own value. For example, static "0.2" with
		/// sliding "0.3" leaves the parameter untouched and turns txt red. If the other box fails
		/// to parse, this cross-check is skipped. Commas are replaced by dots before parsing with
		/// _f3a_. The range check allows 1e-8 beyond the parameter's min and max and is skipped
		/// when IgnoreValueRange is set.
		/// </summary>
		void ValidateParameter (FTParameterReal param, TextBox txt)
		{
			try {
				bool error = false;
				double value;
				double m2, b2;
				if (double.TryParse (this.staticFrictionTextBox.Text.Replace (",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out b2) && double.TryParse (this.slidingFrictionTextBox.Text.Replace (",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out m2) && b2 < m2)
					error = true;
				if (!error) {
					if (double.TryParse (txt.Text.Replace (",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out value)) {
						// Value in range?
						if (!SharedResources.IgnoreValueRange && (value < param.GetMoUnitMinValue () - 0.00000001 || value > param.GetMoUnitMaxValue () + 0.00000001))
							error = true;
						else
							param.SetValue (value, param.unit.GetUnitString ());
					} else
						error = true;
				}
				// Colour is the only error feedback; on error the parameter keeps its last
				// accepted value.
				if (error)
					txt.ForeColor = System.Drawing.Color.Red;
				else
					txt.ForeColor = Control.DefaultForeColor;
			} catch {
			}
		}
		/// <summary>
		/// Both boxes are re-validated because the static-below-sliding check depends on both
		/// texts, so editing one can set or clear the error on the other.
		/// </summary>
		void OnStaticFrictionTextChanged (object sender, System.EventArgs e)
		{
			this.ValidateParameter (this.muBExt, this.staticFrictionTextBox);
			this.ValidateParameter (this.muMExt, this.slidingFrictionTextBox);
		}
		/// <summary>
		/// Mirror of the static handler, validating the edited sliding box first.
		/// </summary>
		void OnSlidingFrictionTextChanged (object sender, System.EventArgs e)
		{
			this.ValidateParameter (this.muMExt, this.slidingFrictionTextBox);
			this.ValidateParameter (this.muBExt, this.staticFrictionTextBox);
		}
		protected override void Dispose (bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose ();
			base.Dispose (disposing);
		}
		void InitializeComponent ()
		{
			this.groupBox1 = new GroupBox ();
			this.slidingRangeLabel = new Label ();
			this.label3 = new Label ();
			this.slidingFrictionTextBox = new TextBox ();
			this.staticFrictionTextBox = new TextBox ();
			this.slidingFrictionLabel = new Label ();
			this.staticFrictionLabel = new Label ();
			this.materialComboBox = new ComboBox ();
			this.enterManuallyRadioButton = new RadioButton ();
			this.selectMaterialRadioButton = new RadioButton ();
			this.noteGroupBox = new GroupBox ();
			this.noteLabel = new Label ();
			this.MovingMassControl = new _ce4_ ();
			this.groupBox1.SuspendLayout ();
			this.noteGroupBox.SuspendLayout ();
			this.SuspendLayout ();
			// groupBox1
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add (this.slidingRangeLabel);
			this.groupBox1.Controls.Add (this.label3);
			this.groupBox1.Controls.Add (this.slidingFrictionTextBox);
			this.groupBox1.Controls.Add (this.staticFrictionTextBox);
			this.groupBox1.Controls.Add (this.slidingFrictionLabel);
			this.groupBox1.Controls.Add (this.staticFrictionLabel);
			this.groupBox1.Controls.Add (this.materialComboBox);
			this.groupBox1.Controls.Add (this.enterManuallyRadioButton);
			this.groupBox1.Controls.Add (this.selectMaterialRadioButton);
			this.groupBox1.Location = new Point (3, 36);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size (439, 149);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "~PhysicalFriction";
			// slidingRangeLabel
			this.slidingRangeLabel.AutoSize = true;
			this.slidingRangeLabel.Location = new Point (287, 123);
			this.slidingRangeLabel.Name = "slidingRangeLabel";
			this.slidingRangeLabel.Size = new Size (31, 13);
			this.slidingRangeLabel.TabIndex = 7;
			this.slidingRangeLabel.Text = "(0..2)";
			// label3
			this.label3.AutoSize = true;
			this.label3.Location = new Point (287, 97);
			this.label3.Name = "label3";
			this.label3.Size = new Size (31, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "(0..2)";
			// slidingFrictionTextBox
			this.slidingFrictionTextBox.Location = new Point (181, 120);
			this.slidingFrictionTextBox.Name = "slidingFrictionTextBox";
			this.slidingFrictionTextBox.Size = new Size (100, 20);
			this.slidingFrictionTextBox.TabIndex = 6;
			this.slidingFrictionTextBox.TextChanged += new EventHandler (this.OnSlidingFrictionTextChanged);
			// staticFrictionTextBox
			this.staticFrictionTextBox.Location = new Point (181, 94);
			this.staticFrictionTextBox.Name = "staticFrictionTextBox";
			this.staticFrictionTextBox.Size = new Size (100, 20);
			this.staticFrictionTextBox.TabIndex = 5;
			this.staticFrictionTextBox.TextChanged += new EventHandler (this.OnStaticFrictionTextChanged);
			// slidingFrictionLabel
			this.slidingFrictionLabel.AutoSize = true;
			this.slidingFrictionLabel.Location = new Point (22, 123);
			this.slidingFrictionLabel.Name = "slidingFrictionLabel";
			this.slidingFrictionLabel.Size = new Size (168, 13);
			this.slidingFrictionLabel.TabIndex = 4;
			this.slidingFrictionLabel.Text = "~PhysicalSlidingFrictionCoefficient";
			// staticFrictionLabel
			this.staticFrictionLabel.AutoSize = true;
			this.staticFrictionLabel.Location = new Point (22, 97);
			this.staticFrictionLabel.Name = "staticFrictionLabel";
			this.staticFrictionLabel.Size = new Size (164, 13);
			this.staticFrictionLabel.TabIndex = 3;
			this.staticFrictionLabel.Text = "~PhysicalStaticFrictionCoefficient";
			// materialComboBox
			this.materialComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.materialComboBox.FormattingEnabled = true;
			// The item order must match the MuExtVals keys, because the selected index is used
			// directly as the preset key.
			this.materialComboBox.Items.AddRange (new object[] {
				"~MaterialFrictionSteelOnSteel",
				"~MaterialFrictionCastIronOnCastIron",
				"~MaterialFrictionWoodOnWood",
				"~MaterialFrictionSteelOnWood",
				"~MaterialFrictionSteelOnIce",
				"~MaterialFrictionTireOnAsphalt"
			});
			this.materialComboBox.Location = new Point (25, 42);
			this.materialComboBox.Name = "materialComboBox";
			this.materialComboBox.Size = new Size (291, 21);
			this.materialComboBox.TabIndex = 2;
			this.materialComboBox.SelectedIndexChanged += new EventHandler (this.OnMaterialSelectedIndexChanged);
			// enterManuallyRadioButton
			this.enterManuallyRadioButton.AutoSize = true;
			// The control starts in manual mode; Load switches to preset mode only when a preset
			// matches.
			this.enterManuallyRadioButton.Checked = true;
			this.enterManuallyRadioButton.Location = new Point (6, 71);
			this.enterManuallyRadioButton.Name = "enterManuallyRadioButton";
			this.enterManuallyRadioButton.Size = new Size (130, 17);
			this.enterManuallyRadioButton.TabIndex = 1;
			this.enterManuallyRadioButton.TabStop = true;
			this.enterManuallyRadioButton.Text = "~OptionEnterManually";
			this.enterManuallyRadioButton.UseVisualStyleBackColor = true;
			// selectMaterialRadioButton
			this.selectMaterialRadioButton.AutoSize = true;
			this.selectMaterialRadioButton.Location = new Point (6, 19);
			this.selectMaterialRadioButton.Name = "selectMaterialRadioButton";
			this.selectMaterialRadioButton.Size = new Size (125, 17);
			this.selectMaterialRadioButton.TabIndex = 0;
			this.selectMaterialRadioButton.Text = "~LabelSelectMaterial";
			this.selectMaterialRadioButton.UseVisualStyleBackColor = true;
			this.selectMaterialRadioButton.CheckedChanged += new EventHandler (this.OnSelectMaterialCheckedChanged);
			// noteGroupBox
			this.noteGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.noteGroupBox.Controls.Add (this.noteLabel);
			this.noteGroupBox.Location = new Point (3, 191);
			this.noteGroupBox.Name = "noteGroupBox";
			this.noteGroupBox.Size = new Size (439, 66);
			this.noteGroupBox.TabIndex = 2;
			this.noteGroupBox.TabStop = false;
			// noteLabel
			this.noteLabel.Font = new Font ("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.noteLabel.Location = new Point (6, 16);
			this.noteLabel.Name = "noteLabel";
			this.noteLabel.Size = new Size (416, 43);
			this.noteLabel.TabIndex = 13;
			this.noteLabel.Text = "~NoteFrictionDependsOnMountingAngle";
			this.noteLabel.TextAlign = ContentAlignment.MiddleLeft;
			// MovingMassControl
			this.MovingMassControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.MovingMassControl.Label = "~PhysicalMovingMass";
			this.MovingMassControl.Location = new Point (9, 10);
			this.MovingMassControl.Margin = new Padding (0);
			this.MovingMassControl.Name = "MovingMassControl";
			this.MovingMassControl.Parameter = null;
			this.MovingMassControl.Size = new Size (433, 23);
			this.MovingMassControl.TabIndex = 0;
			this.MovingMassControl.ShowUnit = true;
			this.MovingMassControl.ShowRange = true;
			// FrictionParametersControl
			this.AutoScaleDimensions = new SizeF (6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add (this.noteGroupBox);
			this.Controls.Add (this.groupBox1);
			this.Controls.Add (this.MovingMassControl);
			this.Name = "FrictionParametersControl";
			this.Size = new Size (445, 266);
			// Load runs after the properties have been assigned by the host, and the preset search
			// depends on both parameters.
			this.Load += new EventHandler (this.UserControl1_Load);
			this.groupBox1.ResumeLayout (false);
			this.groupBox1.PerformLayout ();
			this.noteGroupBox.ResumeLayout (false);
			this.ResumeLayout (false);
		}
	}
}
