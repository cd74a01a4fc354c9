/*
 * A dialog that edits how one circuit component's text is drawn: its layer, x and y scale,
 * rotation, color, font, alignment and frame. It keeps only the component's id and looks the
 * component up in the circuit again in every handler, closing itself when the lookup returns null.
 * On activation _f72_ loads the fields from the component; Apply writes them back between a
 * circ._f216f_ and circ._f2171_ pair, and OK applies and then closes. The form adds itself to the
 * parent window's _f10f1_ when built and removes itself when closed. Text edits are checked as
 * they are typed, and OK and Apply are disabled while any value is out of range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {
	public class _c35_ : Form {
		/// <summary>
		/// Set by ValidateTextBox on any bad value and cleared at the start of OnValueTextChanged,
		/// so it reflects only the latest check of all three boxes.
		/// </summary>
		private bool error;

		/// <summary>
		/// True while the font or color dialog is shown; OnFormActivated skips the reload then,
		/// since _f72_ would overwrite the dialog values with the component's stored ones.
		/// </summary>
		private bool dialogOpen;

		/// <summary>
		/// The only link to the edited component; a null lookup result closes the form.
		/// </summary>
		private long componentId;

		public long _f5d_ {
			get { return componentId; }
		}

		private _c86_ parentWindow;
		private FTCircuit circ;

		/// <summary>
		/// The registration in _f10f1_ here is undone in OnFormClosed.
		/// </summary>
		public _c35_(FTCircuit ref_circ, long id, _c86_ parent_wnd) {
			InitializeComponent();
			SharedResources.TranslateControls(this);
			SharedResources.ReplaceHelpButton(this, _f29_, OnHelpRequested);
			parentWindow = parent_wnd;
			circ = ref_circ;
			parentWindow._f10f1_.Add(this);
			componentId = id;
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e) {
			parentWindow._f10f1_.Remove(this);
		}

		private void PopulateLayerList() {
			try {
				FTComponent comp = circ._f3e2_(componentId);
				if (comp == null) {
					Close(); return;
				}
				comboBoxLayer.SuspendLayout();
				comboBoxLayer.Items.Clear();
				int x;
				string s = null;
				// Lists layers 1 to 255 and fills null slots in circ.Layers with empty entries, so
				// loading the list also changes the circuit's layer table.
				for (x = 1; x < 256; x++) {
					if (circ.Layers[x] == null)
						circ.Layers[x] = new FTCircuit._cf0_();
					s = circ.Layers[x].description != null ? circ.Layers[x].description : "";
					comboBoxLayer.Items.Add(x.ToString() + " " + s);
				}
				int layer = comp.GraphProps.layer;
				// Item index is layer minus one: layer 7 selects index 6, the item "7 ..."; a
				// stored value such as 300 falls back to layer 1.
				if (layer < 0 || layer > 255) layer = 1;
				comboBoxLayer.SelectedIndex = layer - 1;
				comboBoxLayer.ResumeLayout();
			} catch {
			}
		}

		/// <summary>
		/// Any exception is swallowed, leaving whatever fields were already set.
		/// </summary>
		public void _f72_() {
			try {
				FTComponent comp = circ._f3e2_(componentId);
				if (comp == null) { Close(); return; }
				circ._f216f_();
				this.SuspendLayout();
				PopulateLayerList();
				// Formatted with the en-US number format, so a scale of 1.5 shows as "1.5"
				// whatever the user's culture.
				textBoxScaleX.Text = string.Format(_f3a_, "{0:G}", (comp.GraphProps)._f0_);
				textBoxScaleY.Text = string.Format(_f3a_, "{0:G}", (comp.GraphProps)._f1_);
				textBoxRotation.Text = string.Format(_f3a_, "{0:G}", (comp.GraphProps).rotation);
				colorDialog.Color = (comp.GraphProps).text_box.color;
				FTComponent.ComponentGraphics._f273a_ th = ((comp.GraphProps).text_box)._f278c_;
				FTComponent.ComponentGraphics._f273b_ tv = ((comp.GraphProps).text_box)._f278d_;
				radioLeft.Checked = th == FTComponent.ComponentGraphics._f273a_.Left;
				radioCenterHorizontal.Checked = th == FTComponent.ComponentGraphics._f273a_.Center;
				radioRight.Checked = th == FTComponent.ComponentGraphics._f273a_.Right;
				radioTop.Checked = tv == FTComponent.ComponentGraphics._f273b_.Top;
				radioCenterVertical.Checked = tv == FTComponent.ComponentGraphics._f273b_.Center;
				radioBottom.Checked = tv == FTComponent.ComponentGraphics._f273b_.Bottom;
				checkBoxFrame.Checked = ((comp.GraphProps).text_box)._f652_;
				_f6a7_.Font = SharedResources._f25d3_(null,
					((comp.GraphProps).text_box).font_name, ((comp.GraphProps).text_box).height, ((comp.GraphProps).text_box)._fae0_);
				this.ResumeLayout(false);
				this.PerformLayout();
				circ._f2171_();
			} catch {
			}
		}

		/// <summary>
		/// Shared by loading and parsing so that text written by _f72_ parses back the same way in
		/// OnApplyClick and ValidateTextBox.
		/// </summary>
		public static System.Globalization.NumberFormatInfo _f3a_ = new System.Globalization.CultureInfo(
			"en-US", false).NumberFormat;

		private void OnFontButtonClick(object sender, EventArgs e) {
			FTComponent comp = circ._f3e2_(componentId);
			if (comp == null) {
				Close(); return;
			}
			dialogOpen = true;
			try {
				// The result is ignored; whatever font the dialog holds afterwards is read only
				// when Apply runs, and nothing is written to the component here.
				DialogResult res = _f6a7_.ShowDialog(this);
			} catch { }
			dialogOpen = false;
		}

		private void OnColorButtonClick(object sender, EventArgs e) {
			FTComponent comp = circ._f3e2_(componentId);
			if (comp == null) {
				Close(); return;
			}
			dialogOpen = true;
			try {
				colorDialog.ShowDialog(this);
			} catch { }
			dialogOpen = false;
		}

		/// <summary>
		/// Apply runs first, so the values are stored before the form closes.
		/// </summary>
		private void OnOkClick(object sender, EventArgs e) {
			OnApplyClick(sender, e);
			parentWindow.Activate();
			Close();
		}

		private void OnCancelClick(object sender, EventArgs e) {
			parentWindow.Activate();
			Close();
		}

		private void OnApplyClick(object sender, EventArgs e) {
			try {
				FTComponent comp = circ._f3e2_(componentId);
				if (comp == null) {
					Close(); return;
				}
				circ._f216f_();
				circ.SetChangedFlag();
				circ._f21d5_();
				comp.changed = true;
				// Reverses the index mapping of PopulateLayerList: index 6 becomes layer 7.
				int x = comboBoxLayer.SelectedIndex + 1;
				comp.GraphProps.layer = x;
				double temp_0, temp_1, temp_2;
				// All three values are parsed before any is assigned, so one bad box leaves all of
				// scale and rotation unchanged. Commas become dots, so "1,5" is read as 1.5.
				try {
					temp_0 = Double.Parse(textBoxScaleX.Text.Replace(',', '.'), _f3a_);
					temp_1 = Double.Parse(textBoxScaleY.Text.Replace(',', '.'), _f3a_);
					temp_2 = Double.Parse(textBoxRotation.Text.Replace(',', '.'), _f3a_);
					comp.GraphProps._f0_ = temp_0;
					comp.GraphProps._f1_ = temp_1;
					comp.GraphProps.rotation = temp_2;
				} catch {
				}
				Font font = _f6a7_.Font;
				comp.GraphProps.text_box.color = colorDialog.Color;
				comp.GraphProps.text_box._fae0_ = font.Style;
				comp.GraphProps.text_box.font_name = font.Name;
				comp.GraphProps.text_box.height = font.Size;
				// If no radio button in a group is checked, that alignment keeps its previous
				// value.
				if (radioLeft.Checked)
					comp.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Left;
				if (radioCenterHorizontal.Checked)
					comp.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Center;
				if (radioRight.Checked)
					comp.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Right;
				if (radioTop.Checked)
					comp.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Top;
				if (radioCenterVertical.Checked)
					comp.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Center;
				if (radioBottom.Checked)
					comp.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Bottom;
				comp.GraphProps.text_box._f652_ = checkBoxFrame.Checked;
				comp._f20a1_();
				circ._f220a_("~ActionEditProperties", true);
				circ._f2171_();
			} catch {
			}
		}

		private void ValidateTextBox(object sender) {
			TextBox box = (TextBox)sender;
			try {
				// Empty text counts as 0, which fails the scale range but passes the rotation
				// range.
				double temp_0 = (box.Text.Length < 1) ? 0.0 : Double.Parse(box.Text.Replace(',', '.'), _f3a_);
				if (box == textBoxScaleX || box == textBoxScaleY) {
					// Scale is checked by magnitude: -2 passes, 0.005 and 150 fail.
					if (Math.Abs(temp_0) < 0.01 || Math.Abs(temp_0) > 100.0) {
						box.ForeColor = Color.Red;
						error = true;
						return;
					}
				} else if (box == textBoxRotation) {
					if (Math.Abs(temp_0) > 360.0) {
						box.ForeColor = Color.Red;
						error = true;
						return;
					}
				}
				box.ForeColor = Control.DefaultForeColor;
			} catch {
				box.ForeColor = Color.Red;
				error = true;
			}
		}

		private void OnFindTargetClick(object sender, EventArgs e) {
			try {
				FTComponent comp = circ._f3e2_(componentId);
				// A missing target closes the form rather than just doing nothing.
				if (comp == null || comp._f2a75_ == null) {
					Close(); return;
				}
				// The target is looked up again by ID with the lookup that matches its type, then
				// handed to the parent method for that type; any other target type does nothing.
				if (comp._f2a75_ is FTComponent) {
					FTComponent g = circ._f3e2_(comp._f2a75_.ID);
					if (g == null) {
						Close(); return;
					}
					parentWindow._f4ed_(circ, g);
				} else if (comp._f2a75_ is FTConnector) {
					FTConnector g = circ._f3f8_(comp._f2a75_.ID);
					if (g == null) {
						Close(); return;
					}
					parentWindow._f4ee_(circ, g);
				} else if (comp._f2a75_ is FTLine) {
					FTLine g = circ._f3f4_(comp._f2a75_.ID);
					if (g == null) {
						Close(); return;
					}
					parentWindow._f552_(circ, g);
				}
			} catch {
			}
		}

		private void OnFormActivated(object sender, EventArgs e) {
			// While circ._f203a_ is anything but None, OK and Apply stay disabled and the fields
			// are not reloaded.
			if (circ == null || circ._f203a_ != FTCircuit._f2039_.None) {
				ButtonApply.Enabled = ButtonOK.Enabled = false;
				return;
			}
			ButtonApply.Enabled = ButtonOK.Enabled = true;
			try {
				FTComponent comp = circ._f3e2_(componentId);
				// A component that is no longer visible closes the form as well.
				if (comp == null || !comp.GraphProps.visible) {
					Close(); return;
				}
				if (!dialogOpen)
					_f72_();
				// After the reload the component is selected and every view redrawn.
				circ._f3fb_();
				comp.SelectObject();
				parentWindow.InvalidateAllViews(circ, true);
			} catch {
			}
		}

		private void OnValueTextChanged(object sender, EventArgs e) {
			error = false;
			// All three boxes are checked, not only the sender, so correcting one box does not
			// clear an error still present in another.
			ValidateTextBox(textBoxScaleX);
			ValidateTextBox(textBoxScaleY);
			ValidateTextBox(textBoxRotation);
			ButtonApply.Enabled = ButtonOK.Enabled = !error;
		}

		private void buttonHelp_Click(object sender, EventArgs e) {
			SharedResources.OpenHelp(this, "dlg-text-ref");
		}

		private void OnHelpRequested(object sender, CancelEventArgs e) {
			// Cancelling the default handling stops the standard help behaviour and opens the same
			// help topic as the help button.
			e.Cancel = true;
			buttonHelp_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Releases the designer's component container along with the form.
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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c35_));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxFrame = new System.Windows.Forms.CheckBox();
			this.buttonColor = new System.Windows.Forms.Button();
			this.buttonFont = new System.Windows.Forms.Button();
			this.groupBoxAlignment = new System.Windows.Forms.GroupBox();
			this.groupBoxVertical = new System.Windows.Forms.GroupBox();
			this.radioTop = new System.Windows.Forms.RadioButton();
			this.radioBottom = new System.Windows.Forms.RadioButton();
			this.radioCenterVertical = new System.Windows.Forms.RadioButton();
			this.groupBoxHorizontal = new System.Windows.Forms.GroupBox();
			this.radioCenterHorizontal = new System.Windows.Forms.RadioButton();
			this.radioRight = new System.Windows.Forms.RadioButton();
			this.radioLeft = new System.Windows.Forms.RadioButton();
			this.groupBoxScale = new System.Windows.Forms.GroupBox();
			this.labelY = new System.Windows.Forms.Label();
			this.labelX = new System.Windows.Forms.Label();
			this.textBoxScaleX = new System.Windows.Forms.TextBox();
			this.textBoxScaleY = new System.Windows.Forms.TextBox();
			this.labelDegrees = new System.Windows.Forms.Label();
			this.labelRotation = new System.Windows.Forms.Label();
			this.textBoxRotation = new System.Windows.Forms.TextBox();
			this.ButtonApply = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.buttonFindTarget = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this._f6a7_ = new System.Windows.Forms.FontDialog();
			this._f29_ = new System.Windows.Forms.Button();
			this.comboBoxLayer = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBoxAlignment.SuspendLayout();
			this.groupBoxVertical.SuspendLayout();
			this.groupBoxHorizontal.SuspendLayout();
			this.groupBoxScale.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxFrame);
			this.groupBox1.Controls.Add(this.buttonColor);
			this.groupBox1.Controls.Add(this.buttonFont);
			this.groupBox1.Location = new System.Drawing.Point(12, 154);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(198, 72);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "~TextAttributes";
			// 
			// checkBoxFrame
			// 
			this.checkBoxFrame.AutoSize = true;
			this.checkBoxFrame.Location = new System.Drawing.Point(12, 49);
			this.checkBoxFrame.Name = "checkBoxFrame";
			this.checkBoxFrame.Size = new System.Drawing.Size(114, 17);
			this.checkBoxFrame.TabIndex = 2;
			this.checkBoxFrame.Text = "~OptionFrameText";
			this.checkBoxFrame.UseVisualStyleBackColor = true;
			// 
			// buttonColor
			// 
			this.buttonColor.Location = new System.Drawing.Point(108, 19);
			this.buttonColor.Name = "buttonColor";
			this.buttonColor.Size = new System.Drawing.Size(84, 23);
			this.buttonColor.TabIndex = 1;
			this.buttonColor.Text = "~ButtonColor";
			this.buttonColor.UseVisualStyleBackColor = true;
			this.buttonColor.Click += new System.EventHandler(this.OnColorButtonClick);
			// 
			// buttonFont
			// 
			this.buttonFont.Location = new System.Drawing.Point(6, 19);
			this.buttonFont.Name = "buttonFont";
			this.buttonFont.Size = new System.Drawing.Size(96, 23);
			this.buttonFont.TabIndex = 0;
			this.buttonFont.Text = "~ButtonFont";
			this.buttonFont.UseVisualStyleBackColor = true;
			this.buttonFont.Click += new System.EventHandler(this.OnFontButtonClick);
			// 
			// groupBoxAlignment
			// 
			this.groupBoxAlignment.Controls.Add(this.groupBoxVertical);
			this.groupBoxAlignment.Controls.Add(this.groupBoxHorizontal);
			this.groupBoxAlignment.Location = new System.Drawing.Point(12, 43);
			this.groupBoxAlignment.Name = "groupBoxAlignment";
			this.groupBoxAlignment.Size = new System.Drawing.Size(198, 112);
			this.groupBoxAlignment.TabIndex = 0;
			this.groupBoxAlignment.TabStop = false;
			this.groupBoxAlignment.Text = "~TextAlignment";
			// 
			// groupBoxVertical
			// 
			this.groupBoxVertical.Controls.Add(this.radioTop);
			this.groupBoxVertical.Controls.Add(this.radioBottom);
			this.groupBoxVertical.Controls.Add(this.radioCenterVertical);
			this.groupBoxVertical.Location = new System.Drawing.Point(102, 19);
			this.groupBoxVertical.Name = "groupBoxVertical";
			this.groupBoxVertical.Size = new System.Drawing.Size(90, 86);
			this.groupBoxVertical.TabIndex = 1;
			this.groupBoxVertical.TabStop = false;
			this.groupBoxVertical.Text = "~VerticalAlignment";
			// 
			// radioTop
			// 
			this.radioTop.AutoSize = true;
			this.radioTop.Location = new System.Drawing.Point(6, 19);
			this.radioTop.Name = "radioTop";
			this.radioTop.Size = new System.Drawing.Size(97, 17);
			this.radioTop.TabIndex = 0;
			this.radioTop.TabStop = true;
			this.radioTop.Text = "~TopAlignment";
			this.radioTop.UseVisualStyleBackColor = true;
			// 
			// radioBottom
			// 
			this.radioBottom.AutoSize = true;
			this.radioBottom.Location = new System.Drawing.Point(6, 61);
			this.radioBottom.Name = "radioBottom";
			this.radioBottom.Size = new System.Drawing.Size(111, 17);
			this.radioBottom.TabIndex = 2;
			this.radioBottom.TabStop = true;
			this.radioBottom.Text = "~BottomAlignment";
			this.radioBottom.UseVisualStyleBackColor = true;
			// 
			// radioCenterVertical
			// 
			this.radioCenterVertical.AutoSize = true;
			this.radioCenterVertical.Location = new System.Drawing.Point(6, 40);
			this.radioCenterVertical.Name = "radioCenterVertical";
			this.radioCenterVertical.Size = new System.Drawing.Size(144, 17);
			this.radioCenterVertical.TabIndex = 1;
			this.radioCenterVertical.TabStop = true;
			this.radioCenterVertical.Text = "~CenterAlignmentVertical";
			this.radioCenterVertical.UseVisualStyleBackColor = true;
			// 
			// groupBoxHorizontal
			// 
			this.groupBoxHorizontal.Controls.Add(this.radioCenterHorizontal);
			this.groupBoxHorizontal.Controls.Add(this.radioRight);
			this.groupBoxHorizontal.Controls.Add(this.radioLeft);
			this.groupBoxHorizontal.Location = new System.Drawing.Point(6, 19);
			this.groupBoxHorizontal.Name = "groupBoxHorizontal";
			this.groupBoxHorizontal.Size = new System.Drawing.Size(90, 86);
			this.groupBoxHorizontal.TabIndex = 0;
			this.groupBoxHorizontal.TabStop = false;
			this.groupBoxHorizontal.Text = "~HorizontalAlignment";
			// 
			// radioCenterHorizontal
			// 
			this.radioCenterHorizontal.AutoSize = true;
			this.radioCenterHorizontal.Location = new System.Drawing.Point(6, 40);
			this.radioCenterHorizontal.Name = "radioCenterHorizontal";
			this.radioCenterHorizontal.Size = new System.Drawing.Size(156, 17);
			this.radioCenterHorizontal.TabIndex = 1;
			this.radioCenterHorizontal.TabStop = true;
			this.radioCenterHorizontal.Text = "~CenterAlignmentHorizontal";
			this.radioCenterHorizontal.UseVisualStyleBackColor = true;
			// 
			// radioRight
			// 
			this.radioRight.AutoSize = true;
			this.radioRight.Location = new System.Drawing.Point(6, 61);
			this.radioRight.Name = "radioRight";
			this.radioRight.Size = new System.Drawing.Size(103, 17);
			this.radioRight.TabIndex = 2;
			this.radioRight.TabStop = true;
			this.radioRight.Text = "~RightAlignment";
			this.radioRight.UseVisualStyleBackColor = true;
			// 
			// radioLeft
			// 
			this.radioLeft.AutoSize = true;
			this.radioLeft.Location = new System.Drawing.Point(6, 19);
			this.radioLeft.Name = "radioLeft";
			this.radioLeft.Size = new System.Drawing.Size(96, 17);
			this.radioLeft.TabIndex = 0;
			this.radioLeft.TabStop = true;
			this.radioLeft.Text = "~LeftAlignment";
			this.radioLeft.UseVisualStyleBackColor = true;
			// 
			// groupBoxScale
			// 
			this.groupBoxScale.Controls.Add(this.labelY);
			this.groupBoxScale.Controls.Add(this.labelX);
			this.groupBoxScale.Controls.Add(this.textBoxScaleX);
			this.groupBoxScale.Controls.Add(this.textBoxScaleY);
			this.groupBoxScale.Location = new System.Drawing.Point(223, 43);
			this.groupBoxScale.Name = "groupBoxScale";
			this.groupBoxScale.Size = new System.Drawing.Size(198, 81);
			this.groupBoxScale.TabIndex = 2;
			this.groupBoxScale.TabStop = false;
			this.groupBoxScale.Text = "~LabelScale";
			// 
			// labelY
			// 
			this.labelY.AutoSize = true;
			this.labelY.Location = new System.Drawing.Point(34, 48);
			this.labelY.Name = "labelY";
			this.labelY.Size = new System.Drawing.Size(12, 13);
			this.labelY.TabIndex = 2;
			this.labelY.Text = "y";
			// 
			// labelX
			// 
			this.labelX.AutoSize = true;
			this.labelX.Location = new System.Drawing.Point(34, 22);
			this.labelX.Name = "labelX";
			this.labelX.Size = new System.Drawing.Size(12, 13);
			this.labelX.TabIndex = 0;
			this.labelX.Text = "x";
			// 
			// textBoxScaleX
			// 
			this.textBoxScaleX.Location = new System.Drawing.Point(52, 19);
			this.textBoxScaleX.Name = "textBoxScaleX";
			this.textBoxScaleX.Size = new System.Drawing.Size(87, 20);
			this.textBoxScaleX.TabIndex = 1;
			this.textBoxScaleX.TextChanged += new System.EventHandler(this.OnValueTextChanged);
			// 
			// textBoxScaleY
			// 
			this.textBoxScaleY.Location = new System.Drawing.Point(52, 45);
			this.textBoxScaleY.Name = "textBoxScaleY";
			this.textBoxScaleY.Size = new System.Drawing.Size(87, 20);
			this.textBoxScaleY.TabIndex = 3;
			this.textBoxScaleY.TextChanged += new System.EventHandler(this.OnValueTextChanged);
			// 
			// labelDegrees
			// 
			this.labelDegrees.AutoSize = true;
			this.labelDegrees.Location = new System.Drawing.Point(368, 133);
			this.labelDegrees.Name = "labelDegrees";
			this.labelDegrees.Size = new System.Drawing.Size(90, 13);
			this.labelDegrees.TabIndex = 5;
			this.labelDegrees.Text = "~AngularDegrees";
			// 
			// labelRotation
			// 
			this.labelRotation.AutoSize = true;
			this.labelRotation.Location = new System.Drawing.Point(222, 133);
			this.labelRotation.Name = "labelRotation";
			this.labelRotation.Size = new System.Drawing.Size(80, 13);
			this.labelRotation.TabIndex = 3;
			this.labelRotation.Text = "~LabelRotation";
			// 
			// textBoxRotation
			// 
			this.textBoxRotation.Location = new System.Drawing.Point(275, 130);
			this.textBoxRotation.Name = "textBoxRotation";
			this.textBoxRotation.Size = new System.Drawing.Size(87, 20);
			this.textBoxRotation.TabIndex = 4;
			this.textBoxRotation.TextChanged += new System.EventHandler(this.OnValueTextChanged);
			// 
			// ButtonApply
			// 
			this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonApply.Location = new System.Drawing.Point(250, 243);
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.Size = new System.Drawing.Size(90, 23);
			this.ButtonApply.TabIndex = 9;
			this.ButtonApply.Text = "~ButtonApply";
			this.ButtonApply.UseVisualStyleBackColor = true;
			this.ButtonApply.Click += new System.EventHandler(this.OnApplyClick);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(169, 243);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 8;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(88, 243);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 7;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.OnOkClick);
			// 
			// buttonFindTarget
			// 
			this.buttonFindTarget.Location = new System.Drawing.Point(245, 173);
			this.buttonFindTarget.Name = "buttonFindTarget";
			this.buttonFindTarget.Size = new System.Drawing.Size(156, 23);
			this.buttonFindTarget.TabIndex = 6;
			this.buttonFindTarget.Text = "~ButtonFindTarget";
			this.buttonFindTarget.UseVisualStyleBackColor = true;
			this.buttonFindTarget.Click += new System.EventHandler(this.OnFindTargetClick);
			// 
			// _f6a7_
			// 
			this._f6a7_.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// _f29_
			// 
			this._f29_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._f29_.Location = new System.Drawing.Point(346, 243);
			this._f29_.Name = "_f29_";
			this._f29_.Size = new System.Drawing.Size(75, 23);
			this._f29_.TabIndex = 29;
			this._f29_.Text = "~ButtonHelp";
			this._f29_.UseVisualStyleBackColor = true;
			this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// comboBoxLayer
			// 
			this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLayer.FormattingEnabled = true;
			this.comboBoxLayer.Location = new System.Drawing.Point(172, 12);
			this.comboBoxLayer.Name = "comboBoxLayer";
			this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
			this.comboBoxLayer.TabIndex = 31;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(86, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 13);
			this.label3.TabIndex = 30;
			this.label3.Text = "~LabelLayer";
			// 
			// _c35_
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(433, 278);
			this.Controls.Add(this.comboBoxLayer);
			this.Controls.Add(this.label3);
			this.Controls.Add(this._f29_);
			this.Controls.Add(this.buttonFindTarget);
			this.Controls.Add(this.ButtonApply);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.groupBoxScale);
			this.Controls.Add(this.labelDegrees);
			this.Controls.Add(this.labelRotation);
			this.Controls.Add(this.textBoxRotation);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBoxAlignment);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_c35_";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleDoDisplayAttributeText";
			this.Activated += new System.EventHandler(this.OnFormActivated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxAlignment.ResumeLayout(false);
			this.groupBoxVertical.ResumeLayout(false);
			this.groupBoxVertical.PerformLayout();
			this.groupBoxHorizontal.ResumeLayout(false);
			this.groupBoxHorizontal.PerformLayout();
			this.groupBoxScale.ResumeLayout(false);
			this.groupBoxScale.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonColor;
		private System.Windows.Forms.Button buttonFont;
		private System.Windows.Forms.GroupBox groupBoxAlignment;
		private System.Windows.Forms.GroupBox groupBoxVertical;
		private System.Windows.Forms.RadioButton radioTop;
		private System.Windows.Forms.RadioButton radioBottom;
		private System.Windows.Forms.RadioButton radioCenterVertical;
		private System.Windows.Forms.GroupBox groupBoxHorizontal;
		private System.Windows.Forms.RadioButton radioCenterHorizontal;
		private System.Windows.Forms.RadioButton radioRight;
		private System.Windows.Forms.RadioButton radioLeft;
		private System.Windows.Forms.GroupBox groupBoxScale;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.TextBox textBoxScaleX;
		private System.Windows.Forms.TextBox textBoxScaleY;
		private System.Windows.Forms.Label labelDegrees;
		private System.Windows.Forms.Label labelRotation;
		private System.Windows.Forms.TextBox textBoxRotation;
		public System.Windows.Forms.Button ButtonApply;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button buttonFindTarget;
		private System.Windows.Forms.ColorDialog colorDialog;
		/// <summary>
		/// The font dialog's Font acts as the working copy of the text font between loading and
		/// Apply.
		/// </summary>
		public System.Windows.Forms.FontDialog _f6a7_;
		private System.Windows.Forms.CheckBox checkBoxFrame;
		public System.Windows.Forms.Button _f29_;
		private System.Windows.Forms.ComboBox comboBoxLayer;
		private System.Windows.Forms.Label label3;
	}
}
