/*
 * Edits a parameter set of eight W set points, four R ramps, a switching time and a mode on an
 * FTComponent. Setup copies stored values from c._f2633_ into the controls, and GetValues writes
 * the edited values back through _f2a24_. While the user edits, the check boxes stay a contiguous
 * run starting at W1. Text boxes turn red when their text is unparsable or out of range, and
 * UpdateControls enables only the fields that the current choices use.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;

#endregion

namespace EvviVan
{
	public class _ccf_ : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Parallel arrays filled in the constructor, where index i stands for key W(i+1) or
		/// R(i+1); the loops in Setup, GetValues and CheckBox_CheckedChanged depend on this order.
		/// </summary>
		private System.Windows.Forms.CheckBox[] CheckBoxes;
		private System.Windows.Forms.TextBox[] setPointTextBoxes;
		private System.Windows.Forms.TextBox[] rampTextBoxes;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxW1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxW1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBoxRamps;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxR1;
		private System.Windows.Forms.Label labelR1Range;
		private System.Windows.Forms.GroupBox groupBoxMode;
		private System.Windows.Forms.RadioButton radioButtonExternal;
		private System.Windows.Forms.RadioButton radioButtonAdvance;
		private System.Windows.Forms.TextBox textBoxSwitchingTime;
		private System.Windows.Forms.Label labelSwitchingTimeRange;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.CheckBox checkBoxW8;
		private System.Windows.Forms.Label labelW8;
		private System.Windows.Forms.TextBox textBoxW8;
		private System.Windows.Forms.Label labelW8Range;
		private System.Windows.Forms.CheckBox checkBoxW7;
		private System.Windows.Forms.Label labelW7;
		private System.Windows.Forms.TextBox textBoxW7;
		private System.Windows.Forms.Label labelW7Range;
		private System.Windows.Forms.CheckBox checkBoxW6;
		private System.Windows.Forms.Label labelW6;
		private System.Windows.Forms.TextBox textBoxW6;
		private System.Windows.Forms.Label labelW6Range;
		private System.Windows.Forms.CheckBox checkBoxW5;
		private System.Windows.Forms.Label labelW5;
		private System.Windows.Forms.TextBox textBoxW5;
		private System.Windows.Forms.Label labelW5Range;
		private System.Windows.Forms.CheckBox checkBoxW4;
		private System.Windows.Forms.Label labelW4;
		private System.Windows.Forms.TextBox textBoxW4;
		private System.Windows.Forms.Label labelW4Range;
		private System.Windows.Forms.CheckBox checkBoxW3;
		private System.Windows.Forms.Label labelW3;
		private System.Windows.Forms.TextBox textBoxW3;
		private System.Windows.Forms.Label labelW3Range;
		private System.Windows.Forms.CheckBox checkBoxW2;
		private System.Windows.Forms.Label labelW2;
		private System.Windows.Forms.TextBox textBoxW2;
		private System.Windows.Forms.Label labelW2Range;
		private System.Windows.Forms.Label labelR4;
		private System.Windows.Forms.TextBox textBoxR4;
		private System.Windows.Forms.Label labelR4Range;
		private System.Windows.Forms.Label labelR3;
		private System.Windows.Forms.TextBox textBoxR3;
		private System.Windows.Forms.Label labelR3Range;
		private System.Windows.Forms.Label labelR2;
		private System.Windows.Forms.TextBox textBoxR2;
		private System.Windows.Forms.Label labelR2Range;
		
		public _ccf_()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			// Built only after InitializeComponent, because the designer fields are null until it
			// has run.
			CheckBoxes = new CheckBox[] {checkBoxW1, checkBoxW2, checkBoxW3, checkBoxW4, checkBoxW5, checkBoxW6, checkBoxW7, checkBoxW8};
			setPointTextBoxes = new TextBox[] {textBoxW1, textBoxW2, textBoxW3, textBoxW4, textBoxW5, textBoxW6, textBoxW7, textBoxW8};
			rampTextBoxes = new TextBox[] {textBoxR1, textBoxR2, textBoxR3, textBoxR4};
		}
		
		public void Setup(FTComponent c)
		{
			try
			{
				int numOfSetPoints = 0;
				c._f2633_._f2a21_("numOfSetPoints", out numOfSetPoints);
				for (int i = 0; i < 8; i++)
				{
					double val;
					// A W entry whose lookup reports failure keeps its current text.
					if (c._f2633_._f2a20_("W" + (i+1).ToString(), out val))
						setPointTextBoxes[i].Text = String.Format(SharedResources._f3a_, "{0:G}", val);
					
					// A set point is checked when its index is below the stored count, so a count
					// of 3 checks W1..W3; each assignment also fires CheckBox_CheckedChanged.
					CheckBoxes[i].Checked = (i < numOfSetPoints);
				}

				for (int i = 0; i < 4; i++)
				{
					double val;
					if (c._f2633_._f2a20_("R" + (i+1).ToString(), out val))
						rampTextBoxes[i].Text = String.Format(SharedResources._f3a_, "{0:G}", val);
				}

				double switchingTime;
				if (c._f2633_._f2a20_("switchingTime", out switchingTime))
					textBoxSwitchingTime.Text = String.Format(SharedResources._f3a_, "{0:G}", switchingTime);

				int mode = 1;
				c._f2633_._f2a21_("mode", out mode);
				// Any stored mode other than 1 or 2 selects the external option.
				if (mode == 1)
					radioButton1.Checked = true;
				else if (mode == 2)
					radioButtonAdvance.Checked = true;
				else
					radioButtonExternal.Checked = true;
				
				// Only radioButton1 raises RadioButton_CheckedChanged. If mode 2 or 3 is chosen
				// while radioButton1 was already unchecked, no event fires, so without this call
				// the enable states would not match the loaded values.
				UpdateControls();
			}
			catch
			{}
		}
		
		public void GetValues(FTComponent c)
		{
			try
			{
				// Ends up as the highest checked index plus one. Because checks form a prefix from
				// W1, this equals the number of checked boxes: with W1..W4 checked it is 4.
				int numOfSetPoints = 0;	
				for (int i = 0; i < 8; i++)
				{
					double d;
					// Values are written even for unchecked set points, and an unparsable or
					// out-of-range entry is not written at all.
					if (ValidateTextBox(setPointTextBoxes[i], -10, 10, out d))
						c._f2633_._f2a24_("W" + (i+1).ToString(), d);
					
					if (CheckBoxes[i].Checked)
						numOfSetPoints = i+1;
				}

				for (int i = 0; i < 4; i++)
				{
					double d;
					if (ValidateTextBox(rampTextBoxes[i], 0, 10, out d))
						c._f2633_._f2a24_("R" + (i+1).ToString(), d);
				}

				double switchingTime;
				// The switching time is validated and written whatever mode is selected.
				if (ValidateTextBox(textBoxSwitchingTime, 0.01d, 100, out switchingTime))
					c._f2633_._f2a24_("switchingTime", switchingTime);

				// Mode 3 is written whenever neither of the first two buttons is checked.
				if (radioButton1.Checked)
					c._f2633_._f2a24_("mode",	1);
				else if (radioButtonAdvance.Checked)
					c._f2633_._f2a24_("mode",	2);
				else
					c._f2633_._f2a24_("mode",	3);

				c._f2633_._f2a24_("numOfSetPoints",	numOfSetPoints);
			}
			catch
			{
			}
		}

		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				CheckBox	checkBox = (CheckBox)sender;
				for (int i = 0; i < 8; i++)
				{
					if (CheckBoxes[i] != checkBox)
						continue;
					
					// Setting another box's Checked re-enters this handler. Checking W5 therefore
					// checks W4..W1, and unchecking W2 unchecks W3..W8. Boxes whose state does not
					// change raise no event, which ends the cascade.
					if (checkBox.Checked)
					{
						// Check all of the previous set points:
						for (int j = i-1; j >= 0; j--)
							CheckBoxes[j].Checked = true;
					}
					else
					{
						// Uncheck all of the later set points:
						for (int j = i+1; j < 8; j++)
							CheckBoxes[j].Checked = false;
					}
					
					break;
				}
				
				UpdateControls();
			}
			catch
			{}
		}

		private void UpdateControls()
		{
			try
			{
				for (int i = 0; i < 8; i++)
					setPointTextBoxes[i].Enabled = CheckBoxes[i].Checked;
				
				// The switching time applies only in mode 1.
				textBoxSwitchingTime.Enabled = radioButton1.Checked;
			}
			catch
			{}
		}
		
		/// <summary>
		/// Returns true and restores the default colour only when the text parses and lies within
		/// [min, max]; otherwise it paints the text red. val keeps the parsed value even when it is
		/// out of range, and stays 0.0 when parsing throws.
		/// </summary>
		private bool ValidateTextBox(TextBox textBox, double min, double max, out double val)
		{
			val = 0.0;
			try
			{
				// Empty text counts as 0.0, which passes the ramp range of 0..10 but fails the
				// switching time minimum of 0.01. Commas become dots before parsing, so "2,5" is
				// parsed as "2.5".
				val = (textBox.Text.Length < 1) ? 0.0 : Double.Parse(textBox.Text.Replace(',', '.'), SharedResources._f3a_);
				
				if ((val < min) || (val > max))
				{
					textBox.ForeColor = Color.Red;
					return false;
				}
				
				textBox.ForeColor = Control.DefaultForeColor;
				return true;
			}
			catch
			{
				textBox.ForeColor = Color.Red;
			}
			
			return false;
		}

		/// <summary>
		/// Every box is rechecked on any change. These ranges must match those in GetValues, or the
		/// red marking and what gets saved would disagree.
		/// </summary>
		private void TextBox_TextChanged(object sender, System.EventArgs e)
		{
			double d;
			
			foreach (TextBox t in setPointTextBoxes)
				ValidateTextBox(t, -10, 10, out d);

			foreach (TextBox t in rampTextBoxes)
				ValidateTextBox(t, 0, 10, out d);
				
			ValidateTextBox(textBoxSwitchingTime, 0.01d, 100, out d);
		}

		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		#region Component Designer generated code

		/// <summary>
		/// Disposes the designer container when disposing explicitly, then lets the base control
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxW1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxW1 = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxW8 = new System.Windows.Forms.CheckBox();
			this.labelW8 = new System.Windows.Forms.Label();
			this.textBoxW8 = new System.Windows.Forms.TextBox();
			this.labelW8Range = new System.Windows.Forms.Label();
			this.checkBoxW7 = new System.Windows.Forms.CheckBox();
			this.labelW7 = new System.Windows.Forms.Label();
			this.textBoxW7 = new System.Windows.Forms.TextBox();
			this.labelW7Range = new System.Windows.Forms.Label();
			this.checkBoxW6 = new System.Windows.Forms.CheckBox();
			this.labelW6 = new System.Windows.Forms.Label();
			this.textBoxW6 = new System.Windows.Forms.TextBox();
			this.labelW6Range = new System.Windows.Forms.Label();
			this.checkBoxW5 = new System.Windows.Forms.CheckBox();
			this.labelW5 = new System.Windows.Forms.Label();
			this.textBoxW5 = new System.Windows.Forms.TextBox();
			this.labelW5Range = new System.Windows.Forms.Label();
			this.checkBoxW4 = new System.Windows.Forms.CheckBox();
			this.labelW4 = new System.Windows.Forms.Label();
			this.textBoxW4 = new System.Windows.Forms.TextBox();
			this.labelW4Range = new System.Windows.Forms.Label();
			this.checkBoxW3 = new System.Windows.Forms.CheckBox();
			this.labelW3 = new System.Windows.Forms.Label();
			this.textBoxW3 = new System.Windows.Forms.TextBox();
			this.labelW3Range = new System.Windows.Forms.Label();
			this.checkBoxW2 = new System.Windows.Forms.CheckBox();
			this.labelW2 = new System.Windows.Forms.Label();
			this.textBoxW2 = new System.Windows.Forms.TextBox();
			this.labelW2Range = new System.Windows.Forms.Label();
			this.groupBoxRamps = new System.Windows.Forms.GroupBox();
			this.labelR4 = new System.Windows.Forms.Label();
			this.textBoxR4 = new System.Windows.Forms.TextBox();
			this.labelR4Range = new System.Windows.Forms.Label();
			this.labelR3 = new System.Windows.Forms.Label();
			this.textBoxR3 = new System.Windows.Forms.TextBox();
			this.labelR3Range = new System.Windows.Forms.Label();
			this.labelR2 = new System.Windows.Forms.Label();
			this.textBoxR2 = new System.Windows.Forms.TextBox();
			this.labelR2Range = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxR1 = new System.Windows.Forms.TextBox();
			this.labelR1Range = new System.Windows.Forms.Label();
			this.groupBoxMode = new System.Windows.Forms.GroupBox();
			this.radioButtonExternal = new System.Windows.Forms.RadioButton();
			this.radioButtonAdvance = new System.Windows.Forms.RadioButton();
			this.textBoxSwitchingTime = new System.Windows.Forms.TextBox();
			this.labelSwitchingTimeRange = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.groupBoxRamps.SuspendLayout();
			this.groupBoxMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "W1";
			// 
			// textBoxW1
			// 
			this.textBoxW1.Location = new System.Drawing.Point(36, 19);
			this.textBoxW1.Name = "textBoxW1";
			this.textBoxW1.Size = new System.Drawing.Size(113, 20);
			this.textBoxW1.TabIndex = 1;
			this.textBoxW1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(155, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "(-10 .. 10 V)";
			// 
			// checkBoxW1
			// 
			this.checkBoxW1.AutoSize = true;
			this.checkBoxW1.Location = new System.Drawing.Point(223, 22);
			this.checkBoxW1.Name = "checkBoxW1";
			this.checkBoxW1.Size = new System.Drawing.Size(15, 14);
			this.checkBoxW1.TabIndex = 3;
			this.checkBoxW1.UseVisualStyleBackColor = true;
			this.checkBoxW1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxW8);
			this.groupBox1.Controls.Add(this.labelW8);
			this.groupBox1.Controls.Add(this.textBoxW8);
			this.groupBox1.Controls.Add(this.labelW8Range);
			this.groupBox1.Controls.Add(this.checkBoxW7);
			this.groupBox1.Controls.Add(this.labelW7);
			this.groupBox1.Controls.Add(this.textBoxW7);
			this.groupBox1.Controls.Add(this.labelW7Range);
			this.groupBox1.Controls.Add(this.checkBoxW6);
			this.groupBox1.Controls.Add(this.labelW6);
			this.groupBox1.Controls.Add(this.textBoxW6);
			this.groupBox1.Controls.Add(this.labelW6Range);
			this.groupBox1.Controls.Add(this.checkBoxW5);
			this.groupBox1.Controls.Add(this.labelW5);
			this.groupBox1.Controls.Add(this.textBoxW5);
			this.groupBox1.Controls.Add(this.labelW5Range);
			this.groupBox1.Controls.Add(this.checkBoxW4);
			this.groupBox1.Controls.Add(this.labelW4);
			this.groupBox1.Controls.Add(this.textBoxW4);
			this.groupBox1.Controls.Add(this.labelW4Range);
			this.groupBox1.Controls.Add(this.checkBoxW3);
			this.groupBox1.Controls.Add(this.labelW3);
			this.groupBox1.Controls.Add(this.textBoxW3);
			this.groupBox1.Controls.Add(this.labelW3Range);
			this.groupBox1.Controls.Add(this.checkBoxW2);
			this.groupBox1.Controls.Add(this.labelW2);
			this.groupBox1.Controls.Add(this.textBoxW2);
			this.groupBox1.Controls.Add(this.labelW2Range);
			this.groupBox1.Controls.Add(this.checkBoxW1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.textBoxW1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 262);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "~SetPointCardPoints";
			// 
			// checkBoxW8
			// 
			this.checkBoxW8.AutoSize = true;
			this.checkBoxW8.Location = new System.Drawing.Point(223, 237);
			this.checkBoxW8.Name = "checkBoxW8";
			this.checkBoxW8.Size = new System.Drawing.Size(15, 14);
			this.checkBoxW8.TabIndex = 31;
			this.checkBoxW8.UseVisualStyleBackColor = true;
			this.checkBoxW8.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// labelW8
			// 
			this.labelW8.AutoSize = true;
			this.labelW8.Location = new System.Drawing.Point(6, 237);
			this.labelW8.Name = "labelW8";
			this.labelW8.Size = new System.Drawing.Size(24, 13);
			this.labelW8.TabIndex = 21;
			this.labelW8.Text = "W8";
			// 
			// textBoxW8
			// 
			this.textBoxW8.Location = new System.Drawing.Point(36, 234);
			this.textBoxW8.Name = "textBoxW8";
			this.textBoxW8.Size = new System.Drawing.Size(113, 20);
			this.textBoxW8.TabIndex = 22;
			this.textBoxW8.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelW8Range
			// 
			this.labelW8Range.AutoSize = true;
			this.labelW8Range.Location = new System.Drawing.Point(155, 237);
			this.labelW8Range.Name = "labelW8Range";
			this.labelW8Range.Size = new System.Drawing.Size(62, 13);
			this.labelW8Range.TabIndex = 23;
			this.labelW8Range.Text = "(-10 .. 10 V)";
			// 
			// checkBoxW7
			// 
			this.checkBoxW7.AutoSize = true;
			this.checkBoxW7.Location = new System.Drawing.Point(223, 208);
			this.checkBoxW7.Name = "checkBoxW7";
			this.checkBoxW7.Size = new System.Drawing.Size(15, 14);
			this.checkBoxW7.TabIndex = 27;
			this.checkBoxW7.UseVisualStyleBackColor = true;
			this.checkBoxW7.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// labelW7
			// 
			this.labelW7.AutoSize = true;
			this.labelW7.Location = new System.Drawing.Point(6, 208);
			this.labelW7.Name = "labelW7";
			this.labelW7.Size = new System.Drawing.Size(24, 13);
			this.labelW7.TabIndex = 18;
			this.labelW7.Text = "W7";
			// 
			// textBoxW7
			// 
			this.textBoxW7.Location = new System.Drawing.Point(36, 205);
			this.textBoxW7.Name = "textBoxW7";
			this.textBoxW7.Size = new System.Drawing.Size(113, 20);
			this.textBoxW7.TabIndex = 19;
			this.textBoxW7.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelW7Range
			// 
			this.labelW7Range.AutoSize = true;
			this.labelW7Range.Location = new System.Drawing.Point(155, 208);
			this.labelW7Range.Name = "labelW7Range";
			this.labelW7Range.Size = new System.Drawing.Size(62, 13);
			this.labelW7Range.TabIndex = 20;
			this.labelW7Range.Text = "(-10 .. 10 V)";
			// 
			// checkBoxW6
			// 
			this.checkBoxW6.AutoSize = true;
			this.checkBoxW6.Location = new System.Drawing.Point(223, 177);
			this.checkBoxW6.Name = "checkBoxW6";
			this.checkBoxW6.Size = new System.Drawing.Size(15, 14);
			this.checkBoxW6.TabIndex = 23;
			this.checkBoxW6.UseVisualStyleBackColor = true;
			this.checkBoxW6.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// labelW6
			// 
			this.labelW6.AutoSize = true;
			this.labelW6.Location = new System.Drawing.Point(6, 177);
			this.labelW6.Name = "labelW6";
			this.labelW6.Size = new System.Drawing.Size(24, 13);
			this.labelW6.TabIndex = 15;
			this.labelW6.Text = "W6";
			// 
			// textBoxW6
			// 
			this.textBoxW6.Location = new System.Drawing.Point(36, 174);
			this.textBoxW6.Name = "textBoxW6";
			this.textBoxW6.Size = new System.Drawing.Size(113, 20);
			this.textBoxW6.TabIndex = 16;
			this.textBoxW6.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelW6Range
			// 
			this.labelW6Range.AutoSize = true;
			this.labelW6Range.Location = new System.Drawing.Point(155, 177);
			this.labelW6Range.Name = "labelW6Range";
			this.labelW6Range.Size = new System.Drawing.Size(62, 13);
			this.labelW6Range.TabIndex = 17;
			this.labelW6Range.Text = "(-10 .. 10 V)";
			// 
			// checkBoxW5
			// 
			this.checkBoxW5.AutoSize = true;
			this.checkBoxW5.Location = new System.Drawing.Point(223, 146);
			this.checkBoxW5.Name = "checkBoxW5";
			this.checkBoxW5.Size = new System.Drawing.Size(15, 14);
			this.checkBoxW5.TabIndex = 19;
			this.checkBoxW5.UseVisualStyleBackColor = true;
			this.checkBoxW5.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// labelW5
			// 
			this.labelW5.AutoSize = true;
			this.labelW5.Location = new System.Drawing.Point(6, 146);
			this.labelW5.Name = "labelW5";
			this.labelW5.Size = new System.Drawing.Size(24, 13);
			this.labelW5.TabIndex = 12;
			this.labelW5.Text = "W5";
			// 
			// textBoxW5
			// 
			this.textBoxW5.Location = new System.Drawing.Point(36, 143);
			this.textBoxW5.Name = "textBoxW5";
			this.textBoxW5.Size = new System.Drawing.Size(113, 20);
			this.textBoxW5.TabIndex = 13;
			this.textBoxW5.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelW5Range
			// 
			this.labelW5Range.AutoSize = true;
			this.labelW5Range.Location = new System.Drawing.Point(155, 146);
			this.labelW5Range.Name = "labelW5Range";
			this.labelW5Range.Size = new System.Drawing.Size(62, 13);
			this.labelW5Range.TabIndex = 14;
			this.labelW5Range.Text = "(-10 .. 10 V)";
			// 
			// checkBoxW4
			// 
			this.checkBoxW4.AutoSize = true;
			this.checkBoxW4.Location = new System.Drawing.Point(223, 115);
			this.checkBoxW4.Name = "checkBoxW4";
			this.checkBoxW4.Size = new System.Drawing.Size(15, 14);
			this.checkBoxW4.TabIndex = 15;
			this.checkBoxW4.UseVisualStyleBackColor = true;
			this.checkBoxW4.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// labelW4
			// 
			this.labelW4.AutoSize = true;
			this.labelW4.Location = new System.Drawing.Point(6, 115);
			this.labelW4.Name = "labelW4";
			this.labelW4.Size = new System.Drawing.Size(24, 13);
			this.labelW4.TabIndex = 9;
			this.labelW4.Text = "W4";
			// 
			// textBoxW4
			// 
			this.textBoxW4.Location = new System.Drawing.Point(36, 112);
			this.textBoxW4.Name = "textBoxW4";
			this.textBoxW4.Size = new System.Drawing.Size(113, 20);
			this.textBoxW4.TabIndex = 10;
			this.textBoxW4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelW4Range
			// 
			this.labelW4Range.AutoSize = true;
			this.labelW4Range.Location = new System.Drawing.Point(155, 115);
			this.labelW4Range.Name = "labelW4Range";
			this.labelW4Range.Size = new System.Drawing.Size(62, 13);
			this.labelW4Range.TabIndex = 11;
			this.labelW4Range.Text = "(-10 .. 10 V)";
			// 
			// checkBoxW3
			// 
			this.checkBoxW3.AutoSize = true;
			this.checkBoxW3.Location = new System.Drawing.Point(223, 85);
			this.checkBoxW3.Name = "checkBoxW3";
			this.checkBoxW3.Size = new System.Drawing.Size(15, 14);
			this.checkBoxW3.TabIndex = 11;
			this.checkBoxW3.UseVisualStyleBackColor = true;
			this.checkBoxW3.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// labelW3
			// 
			this.labelW3.AutoSize = true;
			this.labelW3.Location = new System.Drawing.Point(6, 85);
			this.labelW3.Name = "labelW3";
			this.labelW3.Size = new System.Drawing.Size(24, 13);
			this.labelW3.TabIndex = 6;
			this.labelW3.Text = "W3";
			// 
			// textBoxW3
			// 
			this.textBoxW3.Location = new System.Drawing.Point(36, 81);
			this.textBoxW3.Name = "textBoxW3";
			this.textBoxW3.Size = new System.Drawing.Size(113, 20);
			this.textBoxW3.TabIndex = 7;
			this.textBoxW3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelW3Range
			// 
			this.labelW3Range.AutoSize = true;
			this.labelW3Range.Location = new System.Drawing.Point(155, 85);
			this.labelW3Range.Name = "labelW3Range";
			this.labelW3Range.Size = new System.Drawing.Size(62, 13);
			this.labelW3Range.TabIndex = 8;
			this.labelW3Range.Text = "(-10 .. 10 V)";
			// 
			// checkBoxW2
			// 
			this.checkBoxW2.AutoSize = true;
			this.checkBoxW2.Location = new System.Drawing.Point(223, 53);
			this.checkBoxW2.Name = "checkBoxW2";
			this.checkBoxW2.Size = new System.Drawing.Size(15, 14);
			this.checkBoxW2.TabIndex = 7;
			this.checkBoxW2.UseVisualStyleBackColor = true;
			this.checkBoxW2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// labelW2
			// 
			this.labelW2.AutoSize = true;
			this.labelW2.Location = new System.Drawing.Point(6, 53);
			this.labelW2.Name = "labelW2";
			this.labelW2.Size = new System.Drawing.Size(24, 13);
			this.labelW2.TabIndex = 3;
			this.labelW2.Text = "W2";
			// 
			// textBoxW2
			// 
			this.textBoxW2.Location = new System.Drawing.Point(36, 50);
			this.textBoxW2.Name = "textBoxW2";
			this.textBoxW2.Size = new System.Drawing.Size(113, 20);
			this.textBoxW2.TabIndex = 4;
			this.textBoxW2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelW2Range
			// 
			this.labelW2Range.AutoSize = true;
			this.labelW2Range.Location = new System.Drawing.Point(155, 53);
			this.labelW2Range.Name = "labelW2Range";
			this.labelW2Range.Size = new System.Drawing.Size(62, 13);
			this.labelW2Range.TabIndex = 5;
			this.labelW2Range.Text = "(-10 .. 10 V)";
			// 
			// groupBoxRamps
			// 
			this.groupBoxRamps.Controls.Add(this.labelR4);
			this.groupBoxRamps.Controls.Add(this.textBoxR4);
			this.groupBoxRamps.Controls.Add(this.labelR4Range);
			this.groupBoxRamps.Controls.Add(this.labelR3);
			this.groupBoxRamps.Controls.Add(this.textBoxR3);
			this.groupBoxRamps.Controls.Add(this.labelR3Range);
			this.groupBoxRamps.Controls.Add(this.labelR2);
			this.groupBoxRamps.Controls.Add(this.textBoxR2);
			this.groupBoxRamps.Controls.Add(this.labelR2Range);
			this.groupBoxRamps.Controls.Add(this.label3);
			this.groupBoxRamps.Controls.Add(this.textBoxR1);
			this.groupBoxRamps.Controls.Add(this.labelR1Range);
			this.groupBoxRamps.Location = new System.Drawing.Point(261, 3);
			this.groupBoxRamps.Name = "groupBoxRamps";
			this.groupBoxRamps.Size = new System.Drawing.Size(230, 138);
			this.groupBoxRamps.TabIndex = 1;
			this.groupBoxRamps.TabStop = false;
			this.groupBoxRamps.Text = "~SetPointCardRamps";
			// 
			// labelR4
			// 
			this.labelR4.AutoSize = true;
			this.labelR4.Location = new System.Drawing.Point(6, 115);
			this.labelR4.Name = "labelR4";
			this.labelR4.Size = new System.Drawing.Size(21, 13);
			this.labelR4.TabIndex = 9;
			this.labelR4.Text = "R4";
			// 
			// textBoxR4
			// 
			this.textBoxR4.Location = new System.Drawing.Point(33, 112);
			this.textBoxR4.Name = "textBoxR4";
			this.textBoxR4.Size = new System.Drawing.Size(113, 20);
			this.textBoxR4.TabIndex = 10;
			this.textBoxR4.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelR4Range
			// 
			this.labelR4Range.AutoSize = true;
			this.labelR4Range.Location = new System.Drawing.Point(152, 115);
			this.labelR4Range.Name = "labelR4Range";
			this.labelR4Range.Size = new System.Drawing.Size(69, 13);
			this.labelR4Range.TabIndex = 11;
			this.labelR4Range.Text = "(0 .. 10 s / V)";
			// 
			// labelR3
			// 
			this.labelR3.AutoSize = true;
			this.labelR3.Location = new System.Drawing.Point(6, 84);
			this.labelR3.Name = "labelR3";
			this.labelR3.Size = new System.Drawing.Size(21, 13);
			this.labelR3.TabIndex = 6;
			this.labelR3.Text = "R3";
			// 
			// textBoxR3
			// 
			this.textBoxR3.Location = new System.Drawing.Point(33, 81);
			this.textBoxR3.Name = "textBoxR3";
			this.textBoxR3.Size = new System.Drawing.Size(113, 20);
			this.textBoxR3.TabIndex = 7;
			this.textBoxR3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelR3Range
			// 
			this.labelR3Range.AutoSize = true;
			this.labelR3Range.Location = new System.Drawing.Point(152, 84);
			this.labelR3Range.Name = "labelR3Range";
			this.labelR3Range.Size = new System.Drawing.Size(69, 13);
			this.labelR3Range.TabIndex = 8;
			this.labelR3Range.Text = "(0 .. 10 s / V)";
			// 
			// labelR2
			// 
			this.labelR2.AutoSize = true;
			this.labelR2.Location = new System.Drawing.Point(6, 53);
			this.labelR2.Name = "labelR2";
			this.labelR2.Size = new System.Drawing.Size(21, 13);
			this.labelR2.TabIndex = 3;
			this.labelR2.Text = "R2";
			// 
			// textBoxR2
			// 
			this.textBoxR2.Location = new System.Drawing.Point(33, 50);
			this.textBoxR2.Name = "textBoxR2";
			this.textBoxR2.Size = new System.Drawing.Size(113, 20);
			this.textBoxR2.TabIndex = 4;
			this.textBoxR2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelR2Range
			// 
			this.labelR2Range.AutoSize = true;
			this.labelR2Range.Location = new System.Drawing.Point(152, 53);
			this.labelR2Range.Name = "labelR2Range";
			this.labelR2Range.Size = new System.Drawing.Size(69, 13);
			this.labelR2Range.TabIndex = 5;
			this.labelR2Range.Text = "(0 .. 10 s / V)";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(21, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "R1";
			// 
			// textBoxR1
			// 
			this.textBoxR1.Location = new System.Drawing.Point(33, 19);
			this.textBoxR1.Name = "textBoxR1";
			this.textBoxR1.Size = new System.Drawing.Size(113, 20);
			this.textBoxR1.TabIndex = 1;
			this.textBoxR1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelR1Range
			// 
			this.labelR1Range.AutoSize = true;
			this.labelR1Range.Location = new System.Drawing.Point(152, 22);
			this.labelR1Range.Name = "labelR1Range";
			this.labelR1Range.Size = new System.Drawing.Size(69, 13);
			this.labelR1Range.TabIndex = 2;
			this.labelR1Range.Text = "(0 .. 10 s / V)";
			// 
			// groupBoxMode
			// 
			this.groupBoxMode.Controls.Add(this.radioButtonExternal);
			this.groupBoxMode.Controls.Add(this.radioButtonAdvance);
			this.groupBoxMode.Controls.Add(this.textBoxSwitchingTime);
			this.groupBoxMode.Controls.Add(this.labelSwitchingTimeRange);
			this.groupBoxMode.Controls.Add(this.radioButton1);
			this.groupBoxMode.Location = new System.Drawing.Point(261, 147);
			this.groupBoxMode.Name = "groupBoxMode";
			this.groupBoxMode.Size = new System.Drawing.Size(230, 118);
			this.groupBoxMode.TabIndex = 2;
			this.groupBoxMode.TabStop = false;
			this.groupBoxMode.Text = "~SetPointCardOperatingMode";
			// 
			// radioButtonExternal
			// 
			this.radioButtonExternal.AutoSize = true;
			this.radioButtonExternal.Location = new System.Drawing.Point(6, 91);
			this.radioButtonExternal.Name = "radioButtonExternal";
			this.radioButtonExternal.Size = new System.Drawing.Size(165, 17);
			this.radioButtonExternal.TabIndex = 4;
			this.radioButtonExternal.TabStop = true;
			this.radioButtonExternal.Text = "~SetPointCardExternalControl";
			this.radioButtonExternal.UseVisualStyleBackColor = true;
			// 
			// radioButtonAdvance
			// 
			this.radioButtonAdvance.AutoSize = true;
			this.radioButtonAdvance.Location = new System.Drawing.Point(6, 68);
			this.radioButtonAdvance.Name = "radioButtonAdvance";
			this.radioButtonAdvance.Size = new System.Drawing.Size(181, 17);
			this.radioButtonAdvance.TabIndex = 3;
			this.radioButtonAdvance.TabStop = true;
			this.radioButtonAdvance.Text = "~SetPointCardAdvanceSetpoints";
			this.radioButtonAdvance.UseVisualStyleBackColor = true;
			// 
			// textBoxSwitchingTime
			// 
			this.textBoxSwitchingTime.Location = new System.Drawing.Point(23, 42);
			this.textBoxSwitchingTime.Name = "textBoxSwitchingTime";
			this.textBoxSwitchingTime.Size = new System.Drawing.Size(100, 20);
			this.textBoxSwitchingTime.TabIndex = 1;
			this.textBoxSwitchingTime.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// labelSwitchingTimeRange
			// 
			this.labelSwitchingTimeRange.AutoSize = true;
			this.labelSwitchingTimeRange.Location = new System.Drawing.Point(129, 45);
			this.labelSwitchingTimeRange.Name = "labelSwitchingTimeRange";
			this.labelSwitchingTimeRange.Size = new System.Drawing.Size(72, 13);
			this.labelSwitchingTimeRange.TabIndex = 2;
			this.labelSwitchingTimeRange.Text = "(0.01 .. 100 s)";
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(6, 19);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(200, 17);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "~SetPointCardWaitForSwitchingTime";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// _ccf_
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxMode);
			this.Controls.Add(this.groupBoxRamps);
			this.Controls.Add(this.groupBox1);
			this.Name = "_ccf_";
			this.Size = new System.Drawing.Size(498, 272);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxRamps.ResumeLayout(false);
			this.groupBoxRamps.PerformLayout();
			this.groupBoxMode.ResumeLayout(false);
			this.groupBoxMode.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
