/*
 * Shows a modal dialog for editing a function diagram's layout: how many description and diagram
 * columns there are, their widths, the row height and the diagram colour. The caller passes the
 * current values to the constructor. Each setter stores the value in a backing field and writes
 * formatted text into its box. The getters parse that text back, and buttonOK_Click range-checks
 * the values in a fixed order before closing with DialogResult.OK. The length unit in DSD.DsdUnit
 * chooses the unit labels, the display format, the parse rounding and the allowed range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using GalriVia;

namespace FS5FunctionDiagram
{
	internal class DiagramSettingsDialog : Form
	{
		internal DiagramSettingsDialog(int inD, double dcw, int numD, double dw, double rh, System.Drawing.Color clr, OpenHelp inH)
		{
			// Must run first, because the property setters below write into text boxes that only
			// exist after this call.
			this.InitializeComponent();
			this.DescriptionColumnCount = inD;
			this.DescriptionColumnWidth = dcw;
			this.DiagramColumnCount = numD;
			this.DiagramColumnWidth = dw;
			this.RowHeight = rh;
			this.DiagramColor = clr;
			// Translation runs after the values are filled in, over the '~'-prefixed designer
			// texts and toolTip1.
			DSD.TranslateControls(this, DSD.TranslateDic, this.toolTip1);
			this.helpLink = inH;
			string text;
			// Only millimetres and inches relabel the three unit labels; any other unit keeps the
			// designer text "mm".
			switch (DSD.DsdUnit)
			{
			case FTUnitLength.Unit_mm:
				Label label = this.unitDiagramLength;
				Label label2 = this.unitHeightUnit;
				this.unitDescriptionUnit.Text = (text = "mm");
				label2.Text = (text = text);
				label.Text = text;
				break;
			case FTUnitLength.Unit_in:
				Label label4 = this.unitDiagramLength;
				Label label5 = this.unitHeightUnit;
				this.unitDescriptionUnit.Text = (text = "in");
				label5.Text = (text = text);
				label4.Text = text;
				break;
			}
		}

		private static string FormatString
		{
			get
			{
				// Millimetres show at most one decimal and inches always show two; the same format
				// is used in the range message on OK.
				return (DSD.DsdUnit == FTUnitLength.Unit_mm) ? "0.#" : "0.00";
			}
		}

		private static double MinLen
		{
			get
			{
				// The lower length bound is 1 in millimetres; for inches it is 1.0 passed through
				// FTConvert._f3001_ and rounded to two decimals.
				return (DSD.DsdUnit == FTUnitLength.Unit_mm) ? 1.0 : Math.Round(FTConvert._f3001_(1.0, DSD.DsdUnit), 2, MidpointRounding.AwayFromZero);
			}
		}

		private static double MaxLen
		{
			get
			{
				return (DSD.DsdUnit == FTUnitLength.Unit_mm) ? 500.0 : Math.Round(FTConvert._f3001_(500.0, DSD.DsdUnit), 2, MidpointRounding.AwayFromZero);
			}
		}

		internal int DescriptionColumnCount
		{
			get
			{
				int result;
				// Returns -1 for unparsable text, and -1 fails the 1..30 check in buttonOK_Click.
				return int.TryParse(this.descriptionColumnCount.Text, out result) ? result : (-1);
			}
			set
			{
				this.descriptionColumnCount_ = value;
				this.descriptionColumnCount.Text = this.descriptionColumnCount_.ToString();
			}
		}

		internal double DescriptionColumnWidth
		{
			get
			{
				double v;
				// A comma is turned into a dot and the text is parsed with the invariant culture,
				// so "12,5" and "12.5" both parse as 12.5. Signs and thousands separators are not
				// allowed, so "-3" fails to parse.
				bool flag = double.TryParse(this.descriptionColumnWidth.Text.Replace(',', '.'), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v);
				double result;
				if (!flag)
				{
					result = -1.0;
				}
				else
				{
					double num = FTConvert.Value2PX(v, DSD.DsdUnit);
					// If the stored value and the typed value format to the same display text, the
					// stored value is returned unchanged, so it does not drift on a round trip.
					// Otherwise the typed value is rounded (0 decimals for mm, 2 for other units)
					// before Value2PX; for example, 12.4 mm becomes 12, then Value2PX(12).
					result = ((FTConvert._f3003_(this.descriptionColumnWidth_, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString) != FTConvert._f3003_(num, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString)) ? FTConvert.Value2PX(Math.Round(v, (DSD.DsdUnit != FTUnitLength.Unit_mm) ? 2 : 0, MidpointRounding.AwayFromZero), DSD.DsdUnit) : this.descriptionColumnWidth_);
				}
				return result;
			}
			set
			{
				// Keeping the unformatted value lets the getter return it exactly when the user
				// has not edited the box.
				this.descriptionColumnWidth_ = value;
				this.descriptionColumnWidth.Text = FTConvert._f3003_(this.descriptionColumnWidth_, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString);
			}
		}

		internal int DiagramColumnCount
		{
			get
			{
				int result;
				// Gives -1 on parse failure, which the 1..1000 range check on OK rejects.
				return int.TryParse(this.diagramColumnCount.Text, out result) ? result : (-1);
			}
			set
			{
				this.diagramColumnCount_ = value;
				this.diagramColumnCount.Text = this.diagramColumnCount_.ToString();
			}
		}

		internal double DiagramColumnWidth
		{
			get
			{
				double v;
				bool flag = double.TryParse(this.diagramColumnWidth.Text.Replace(',', '.'), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v);
				double result;
				if (!flag)
				{
					result = -1.0;
				}
				else
				{
					double num = FTConvert.Value2PX(v, DSD.DsdUnit);
					// Same compare-then-round rule as DescriptionColumnWidth: the stored value is
					// kept when the displayed text is unchanged.
					result = ((FTConvert._f3003_(this.diagramColumnWidth_, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString) != FTConvert._f3003_(num, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString)) ? FTConvert.Value2PX(Math.Round(v, (DSD.DsdUnit != FTUnitLength.Unit_mm) ? 2 : 0, MidpointRounding.AwayFromZero), DSD.DsdUnit) : this.diagramColumnWidth_);
				}
				return result;
			}
			set
			{
				this.diagramColumnWidth_ = value;
				this.diagramColumnWidth.Text = FTConvert._f3003_(this.diagramColumnWidth_, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString);
			}
		}

		internal double RowHeight
		{
			get
			{
				double v;
				bool flag = double.TryParse(this.rowHeight.Text.Replace(',', '.'), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v);
				double result;
				if (!flag)
				{
					result = -1.0;
				}
				else
				{
					double num = FTConvert.Value2PX(v, DSD.DsdUnit);
					// Same compare-then-round rule as the other lengths, applied to the row height
					// box.
					result = ((FTConvert._f3003_(this.rowHeight_, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString) != FTConvert._f3003_(num, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString)) ? FTConvert.Value2PX(Math.Round(v, (DSD.DsdUnit != FTUnitLength.Unit_mm) ? 2 : 0, MidpointRounding.AwayFromZero), DSD.DsdUnit) : this.rowHeight_);
				}
				return result;
			}
			set
			{
				this.rowHeight_ = value;
				this.rowHeight.Text = FTConvert._f3003_(this.rowHeight_, DSD.DsdUnit).ToString(DiagramSettingsDialog.FormatString);
			}
		}

		internal System.Drawing.Color DiagramColor
		{
			get
			{
				// Returns the field rather than the panel's BackColor; the two are set together in
				// the setter.
				return this.diagramColor_;
			}
			set
			{
				this.diagramColor_ = value;
				this.diagramColorEditBox.BackColor = this.diagramColor_;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Fields are checked top to bottom, and only the first failure is reported. After the
			// message, focus and selection move to the bad box, and DialogResult is not set, so
			// the dialog stays open.
			if (this.DescriptionColumnCount < 1 || this.DescriptionColumnCount > 30)
			{
				MessageBox.Show(string.Format(SR.ValueOutOfIntRange, 1, 30), DiagramSettingsDialog.DlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.descriptionColumnCount.Focus();
				this.descriptionColumnCount.SelectAll();
			}
			else if (this.DescriptionColumnWidth < FTConvert.Value2PX(DiagramSettingsDialog.MinLen, DSD.DsdUnit) || this.DescriptionColumnWidth > FTConvert.Value2PX(DiagramSettingsDialog.MaxLen, DSD.DsdUnit))
			{
				MessageBox.Show(string.Format(SR.ValueOutOfLengthRange, DiagramSettingsDialog.MinLen.ToString(DiagramSettingsDialog.FormatString), DiagramSettingsDialog.MaxLen.ToString(DiagramSettingsDialog.FormatString)), DSD.TranslateDic.ContainsKey(DiagramSettingsDialog.DlgTitle) ? DSD.TranslateDic[DiagramSettingsDialog.DlgTitle] : DiagramSettingsDialog.DlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.descriptionColumnWidth.Focus();
				this.descriptionColumnWidth.SelectAll();
			}
			else if (this.DiagramColumnCount < 1 || this.DiagramColumnCount > 1000)
			{
				MessageBox.Show(string.Format(SR.ValueOutOfIntRange, 1, 1000), DSD.TranslateDic.ContainsKey(DiagramSettingsDialog.DlgTitle) ? DSD.TranslateDic[DiagramSettingsDialog.DlgTitle] : DiagramSettingsDialog.DlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.diagramColumnCount.Focus();
				this.diagramColumnCount.SelectAll();
			}
			else if (this.DiagramColumnWidth < FTConvert.Value2PX(DiagramSettingsDialog.MinLen, DSD.DsdUnit) || this.DiagramColumnWidth > FTConvert.Value2PX(DiagramSettingsDialog.MaxLen, DSD.DsdUnit))
			{
				MessageBox.Show(string.Format(SR.ValueOutOfLengthRange, DiagramSettingsDialog.MinLen.ToString(DiagramSettingsDialog.FormatString), DiagramSettingsDialog.MaxLen.ToString(DiagramSettingsDialog.FormatString)), DSD.TranslateDic.ContainsKey(DiagramSettingsDialog.DlgTitle) ? DSD.TranslateDic[DiagramSettingsDialog.DlgTitle] : DiagramSettingsDialog.DlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.diagramColumnWidth.Focus();
				this.diagramColumnWidth.SelectAll();
			}
			else if (this.RowHeight < FTConvert.Value2PX(DiagramSettingsDialog.MinLen, DSD.DsdUnit) || this.RowHeight > FTConvert.Value2PX(DiagramSettingsDialog.MaxLen, DSD.DsdUnit))
			{
				MessageBox.Show(string.Format(SR.ValueOutOfLengthRange, DiagramSettingsDialog.MinLen.ToString(DiagramSettingsDialog.FormatString), DiagramSettingsDialog.MaxLen.ToString(DiagramSettingsDialog.FormatString)), DSD.TranslateDic.ContainsKey(DiagramSettingsDialog.DlgTitle) ? DSD.TranslateDic[DiagramSettingsDialog.DlgTitle] : DiagramSettingsDialog.DlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.rowHeight.Focus();
				this.rowHeight.SelectAll();
			}
			else
			{
				// Setting DialogResult on a modal form closes it, so the caller reads the
				// properties afterwards.
				base.DialogResult = DialogResult.OK;
			}
		}

		private void buttonColor_Click(object sender, EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = this.DiagramColor;
			// If the colour picker is cancelled, the current colour is kept.
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.DiagramColor = colorDialog.Color;
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// helpLink may be null when the caller passes none, and then the button does nothing.
			if (this.helpLink != null)
			{
				this.helpLink("dsd-diagram-dialog");
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Closes the dialog without the caller's values being touched; the getters still
			// reflect whatever text was typed.
			base.DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns toolTip1, so disposing it also releases the tooltip.
				IContainer container = this.components;
				if (container != null)
				{
					container.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds two group boxes (text columns and diagram columns), a separate row-height panel
		/// and the OK/Cancel/Help button row. The '~' texts are the ones DSD.TranslateControls
		/// processes in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.groupBoxTextArea = new GroupBox();
			this.tableLayoutPanelTextFrame = new TableLayoutPanel();
			this.unitDescriptionUnit = new Label();
			this.labelDescriptionNumber = new Label();
			this.descriptionColumnWidth = new TextBox();
			this.labelDescriptionWidth = new Label();
			this.descriptionColumnCount = new TextBox();
			this.groupBoxDiagram = new GroupBox();
			this.tableLayoutPanelGraphicsFrame = new TableLayoutPanel();
			this.buttonColor = new Button();
			this.labelDiagramColumnCount = new Label();
			this.diagramColorEditBox = new Panel();
			this.diagramColumnCount = new TextBox();
			this.labelDiagramColor = new Label();
			this.unitDiagramLength = new Label();
			this.labelDiagramWidth = new Label();
			this.diagramColumnWidth = new TextBox();
			this.rowHeight = new TextBox();
			this.labelRowHeightNumber = new Label();
			this.unitHeightUnit = new Label();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.buttonHelp = new Button();
			this.tableLayoutPanelRowHeight = new TableLayoutPanel();
			this.toolTip1 = new ToolTip(this.components);
			this.tableLayoutPanelButtons = new TableLayoutPanel();
			this.groupBoxTextArea.SuspendLayout();
			this.tableLayoutPanelTextFrame.SuspendLayout();
			this.groupBoxDiagram.SuspendLayout();
			this.tableLayoutPanelGraphicsFrame.SuspendLayout();
			this.tableLayoutPanelRowHeight.SuspendLayout();
			this.tableLayoutPanelButtons.SuspendLayout();
			base.SuspendLayout();
			this.groupBoxTextArea.Controls.Add(this.tableLayoutPanelTextFrame);
			this.groupBoxTextArea.Location = new System.Drawing.Point(12, 12);
			this.groupBoxTextArea.Name = "groupBoxTextArea";
			this.groupBoxTextArea.Size = new System.Drawing.Size(199, 83);
			this.groupBoxTextArea.TabIndex = 0;
			this.groupBoxTextArea.TabStop = false;
			this.groupBoxTextArea.Text = "~LabelTextColumns";
			this.tableLayoutPanelTextFrame.ColumnCount = 4;
			this.tableLayoutPanelTextFrame.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelTextFrame.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelTextFrame.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelTextFrame.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanelTextFrame.Controls.Add(this.unitDescriptionUnit, 2, 1);
			this.tableLayoutPanelTextFrame.Controls.Add(this.labelDescriptionNumber, 0, 0);
			this.tableLayoutPanelTextFrame.Controls.Add(this.descriptionColumnWidth, 1, 1);
			this.tableLayoutPanelTextFrame.Controls.Add(this.labelDescriptionWidth, 0, 1);
			this.tableLayoutPanelTextFrame.Controls.Add(this.descriptionColumnCount, 1, 0);
			this.tableLayoutPanelTextFrame.Location = new System.Drawing.Point(6, 19);
			this.tableLayoutPanelTextFrame.Name = "tableLayoutPanelTextFrame";
			this.tableLayoutPanelTextFrame.RowCount = 3;
			this.tableLayoutPanelTextFrame.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelTextFrame.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelTextFrame.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanelTextFrame.Size = new System.Drawing.Size(187, 58);
			this.tableLayoutPanelTextFrame.TabIndex = 0;
			this.unitDescriptionUnit.Anchor = AnchorStyles.Left;
			this.unitDescriptionUnit.AutoSize = true;
			this.unitDescriptionUnit.Location = new System.Drawing.Point(146, 32);
			this.unitDescriptionUnit.Name = "unitDescriptionUnit";
			this.unitDescriptionUnit.Size = new System.Drawing.Size(23, 13);
			this.unitDescriptionUnit.TabIndex = 4;
			this.unitDescriptionUnit.Text = "mm";
			this.labelDescriptionNumber.Anchor = AnchorStyles.Right;
			this.labelDescriptionNumber.AutoSize = true;
			this.labelDescriptionNumber.Location = new System.Drawing.Point(3, 6);
			this.labelDescriptionNumber.Name = "labelDescriptionNumber";
			this.labelDescriptionNumber.Size = new System.Drawing.Size(77, 13);
			this.labelDescriptionNumber.TabIndex = 0;
			this.labelDescriptionNumber.Text = "~LabelNumber";
			this.descriptionColumnWidth.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.descriptionColumnWidth.Location = new System.Drawing.Point(86, 29);
			this.descriptionColumnWidth.Name = "descriptionColumnWidth";
			this.descriptionColumnWidth.Size = new System.Drawing.Size(54, 20);
			this.descriptionColumnWidth.TabIndex = 3;
			this.labelDescriptionWidth.Anchor = AnchorStyles.Right;
			this.labelDescriptionWidth.AutoSize = true;
			this.labelDescriptionWidth.Location = new System.Drawing.Point(12, 32);
			this.labelDescriptionWidth.Name = "labelDescriptionWidth";
			this.labelDescriptionWidth.Size = new System.Drawing.Size(68, 13);
			this.labelDescriptionWidth.TabIndex = 2;
			this.labelDescriptionWidth.Text = "~LabelWidth";
			this.descriptionColumnCount.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.descriptionColumnCount.Location = new System.Drawing.Point(86, 3);
			this.descriptionColumnCount.Name = "descriptionColumnCount";
			this.descriptionColumnCount.Size = new System.Drawing.Size(54, 20);
			this.descriptionColumnCount.TabIndex = 1;
			this.groupBoxDiagram.Controls.Add(this.tableLayoutPanelGraphicsFrame);
			this.groupBoxDiagram.Location = new System.Drawing.Point(217, 12);
			this.groupBoxDiagram.Name = "groupBoxDiagram";
			this.groupBoxDiagram.Size = new System.Drawing.Size(195, 115);
			this.groupBoxDiagram.TabIndex = 1;
			this.groupBoxDiagram.TabStop = false;
			this.groupBoxDiagram.Text = "~LabelDiagramColumns";
			this.tableLayoutPanelGraphicsFrame.ColumnCount = 4;
			this.tableLayoutPanelGraphicsFrame.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelGraphicsFrame.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelGraphicsFrame.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelGraphicsFrame.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanelGraphicsFrame.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanelGraphicsFrame.Controls.Add(this.buttonColor, 2, 2);
			this.tableLayoutPanelGraphicsFrame.Controls.Add(this.labelDiagramColumnCount, 0, 0);
			this.tableLayoutPanelGraphicsFrame.Controls.Add(this.diagramColorEditBox, 1, 2);
			this.tableLayoutPanelGraphicsFrame.Controls.Add(this.diagramColumnCount, 1, 0);
			this.tableLayoutPanelGraphicsFrame.Controls.Add(this.labelDiagramColor, 0, 2);
			this.tableLayoutPanelGraphicsFrame.Controls.Add(this.unitDiagramLength, 2, 1);
			this.tableLayoutPanelGraphicsFrame.Controls.Add(this.labelDiagramWidth, 0, 1);
			this.tableLayoutPanelGraphicsFrame.Controls.Add(this.diagramColumnWidth, 1, 1);
			this.tableLayoutPanelGraphicsFrame.Location = new System.Drawing.Point(6, 19);
			this.tableLayoutPanelGraphicsFrame.Name = "tableLayoutPanelGraphicsFrame";
			this.tableLayoutPanelGraphicsFrame.RowCount = 4;
			this.tableLayoutPanelGraphicsFrame.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelGraphicsFrame.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelGraphicsFrame.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelGraphicsFrame.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanelGraphicsFrame.Size = new System.Drawing.Size(183, 84);
			this.tableLayoutPanelGraphicsFrame.TabIndex = 0;
			this.buttonColor.Anchor = AnchorStyles.Left;
			this.buttonColor.AutoSize = true;
			this.buttonColor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.buttonColor.Location = new System.Drawing.Point(146, 55);
			this.buttonColor.Name = "buttonColor";
			this.buttonColor.Size = new System.Drawing.Size(26, 23);
			this.buttonColor.TabIndex = 7;
			this.buttonColor.Text = "...";
			this.buttonColor.UseVisualStyleBackColor = true;
			this.buttonColor.Click += new EventHandler(this.buttonColor_Click);
			this.labelDiagramColumnCount.Anchor = AnchorStyles.Right;
			this.labelDiagramColumnCount.AutoSize = true;
			this.labelDiagramColumnCount.Location = new System.Drawing.Point(3, 6);
			this.labelDiagramColumnCount.Name = "labelDiagramColumnCount";
			this.labelDiagramColumnCount.Size = new System.Drawing.Size(77, 13);
			this.labelDiagramColumnCount.TabIndex = 0;
			this.labelDiagramColumnCount.Text = "~LabelNumber";
			this.diagramColorEditBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.diagramColorEditBox.BackColor = System.Drawing.Color.White;
			this.diagramColorEditBox.BorderStyle = BorderStyle.FixedSingle;
			this.diagramColorEditBox.Location = new System.Drawing.Point(86, 56);
			this.diagramColorEditBox.Name = "diagramColorEditBox";
			this.diagramColorEditBox.Size = new System.Drawing.Size(54, 20);
			this.diagramColorEditBox.TabIndex = 6;
			this.diagramColumnCount.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.diagramColumnCount.Location = new System.Drawing.Point(86, 3);
			this.diagramColumnCount.Name = "diagramColumnCount";
			this.diagramColumnCount.Size = new System.Drawing.Size(54, 20);
			this.diagramColumnCount.TabIndex = 1;
			this.labelDiagramColor.Anchor = AnchorStyles.Right;
			this.labelDiagramColor.AutoSize = true;
			this.labelDiagramColor.Location = new System.Drawing.Point(16, 60);
			this.labelDiagramColor.Name = "labelDiagramColor";
			this.labelDiagramColor.Size = new System.Drawing.Size(64, 13);
			this.labelDiagramColor.TabIndex = 5;
			this.labelDiagramColor.Text = "~LabelColor";
			this.unitDiagramLength.Anchor = AnchorStyles.Left;
			this.unitDiagramLength.AutoSize = true;
			this.unitDiagramLength.Location = new System.Drawing.Point(146, 32);
			this.unitDiagramLength.Name = "unitDiagramLength";
			this.unitDiagramLength.Size = new System.Drawing.Size(23, 13);
			this.unitDiagramLength.TabIndex = 4;
			this.unitDiagramLength.Text = "mm";
			this.labelDiagramWidth.Anchor = AnchorStyles.Right;
			this.labelDiagramWidth.AutoSize = true;
			this.labelDiagramWidth.Location = new System.Drawing.Point(12, 32);
			this.labelDiagramWidth.Name = "labelDiagramWidth";
			this.labelDiagramWidth.Size = new System.Drawing.Size(68, 13);
			this.labelDiagramWidth.TabIndex = 2;
			this.labelDiagramWidth.Text = "~LabelWidth";
			this.diagramColumnWidth.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.diagramColumnWidth.Location = new System.Drawing.Point(86, 29);
			this.diagramColumnWidth.Name = "diagramColumnWidth";
			this.diagramColumnWidth.Size = new System.Drawing.Size(54, 20);
			this.diagramColumnWidth.TabIndex = 3;
			this.rowHeight.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.rowHeight.Location = new System.Drawing.Point(102, 3);
			this.rowHeight.Name = "rowHeight";
			this.rowHeight.Size = new System.Drawing.Size(54, 20);
			this.rowHeight.TabIndex = 1;
			this.labelRowHeightNumber.Anchor = AnchorStyles.Right;
			this.labelRowHeightNumber.AutoSize = true;
			this.labelRowHeightNumber.Location = new System.Drawing.Point(3, 6);
			this.labelRowHeightNumber.Name = "labelRowHeightNumber";
			this.labelRowHeightNumber.Size = new System.Drawing.Size(93, 13);
			this.labelRowHeightNumber.TabIndex = 0;
			this.labelRowHeightNumber.Text = "~LabelRowHeight";
			this.unitHeightUnit.Anchor = AnchorStyles.Left;
			this.unitHeightUnit.AutoSize = true;
			this.unitHeightUnit.Location = new System.Drawing.Point(162, 6);
			this.unitHeightUnit.Name = "unitHeightUnit";
			this.unitHeightUnit.Size = new System.Drawing.Size(23, 13);
			this.unitHeightUnit.TabIndex = 2;
			this.unitHeightUnit.Text = "mm";
			this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonOK.Location = new System.Drawing.Point(14, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(83, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "~ButtonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonCancel.Location = new System.Drawing.Point(103, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(83, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "~ButtonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			this.buttonHelp.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonHelp.Location = new System.Drawing.Point(192, 9);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(83, 23);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Text = "~ButtonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
			this.tableLayoutPanelRowHeight.ColumnCount = 3;
			this.tableLayoutPanelRowHeight.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelRowHeight.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelRowHeight.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelRowHeight.Controls.Add(this.rowHeight, 1, 0);
			this.tableLayoutPanelRowHeight.Controls.Add(this.labelRowHeightNumber, 0, 0);
			this.tableLayoutPanelRowHeight.Controls.Add(this.unitHeightUnit, 2, 0);
			this.tableLayoutPanelRowHeight.Location = new System.Drawing.Point(18, 101);
			this.tableLayoutPanelRowHeight.Name = "tableLayoutPanelRowHeight";
			this.tableLayoutPanelRowHeight.RowCount = 2;
			this.tableLayoutPanelRowHeight.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRowHeight.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanelRowHeight.Size = new System.Drawing.Size(187, 26);
			this.tableLayoutPanelRowHeight.TabIndex = 2;
			this.tableLayoutPanelButtons.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.tableLayoutPanelButtons.ColumnCount = 4;
			this.tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanelButtons.Controls.Add(this.buttonOK, 1, 1);
			this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 2, 1);
			this.tableLayoutPanelButtons.Controls.Add(this.buttonHelp, 3, 1);
			this.tableLayoutPanelButtons.Location = new System.Drawing.Point(134, 132);
			this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
			this.tableLayoutPanelButtons.RowCount = 2;
			this.tableLayoutPanelButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanelButtons.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelButtons.Size = new System.Drawing.Size(278, 35);
			this.tableLayoutPanelButtons.TabIndex = 3;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(424, 179);
			base.Controls.Add(this.tableLayoutPanelButtons);
			base.Controls.Add(this.tableLayoutPanelRowHeight);
			base.Controls.Add(this.groupBoxDiagram);
			base.Controls.Add(this.groupBoxTextArea);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "DiagramSettingsDialog";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "~TitleFunctionalDiagramProperties";
			this.groupBoxTextArea.ResumeLayout(false);
			this.tableLayoutPanelTextFrame.ResumeLayout(false);
			this.tableLayoutPanelTextFrame.PerformLayout();
			this.groupBoxDiagram.ResumeLayout(false);
			this.tableLayoutPanelGraphicsFrame.ResumeLayout(false);
			this.tableLayoutPanelGraphicsFrame.PerformLayout();
			this.tableLayoutPanelRowHeight.ResumeLayout(false);
			this.tableLayoutPanelRowHeight.PerformLayout();
			this.tableLayoutPanelButtons.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Used directly as the message box caption, or as a key in DSD.TranslateDic when a
		/// translation is present.
		/// </summary>
		private static string DlgTitle = "~FunctionalDiagram";

		private int descriptionColumnCount_;

		private int diagramColumnCount_;

		/// <summary>
		/// Holds the width as the caller passed it, so the getter can compare it with the typed
		/// text.
		/// </summary>
		private double descriptionColumnWidth_;

		private double diagramColumnWidth_;

		private double rowHeight_;

		private System.Drawing.Color diagramColor_;

		/// <summary>
		/// Called with a fixed topic key when Help is pressed.
		/// </summary>
		private OpenHelp helpLink;

		private GroupBox groupBoxTextArea;

		private Label unitDescriptionUnit;

		private Label labelDescriptionWidth;

		private Label labelDescriptionNumber;

		private TextBox descriptionColumnCount;

		private TextBox descriptionColumnWidth;

		private GroupBox groupBoxDiagram;

		private Label labelDiagramColor;

		private TextBox rowHeight;

		private Label labelRowHeightNumber;

		private Label unitHeightUnit;

		private Button buttonOK;

		private Button buttonCancel;

		private Button buttonHelp;

		private Label unitDiagramLength;

		private Label labelDiagramWidth;

		private Label labelDiagramColumnCount;

		private TextBox diagramColumnCount;

		private TextBox diagramColumnWidth;

		private Panel diagramColorEditBox;

		private Button buttonColor;

		private TableLayoutPanel tableLayoutPanelTextFrame;

		private TableLayoutPanel tableLayoutPanelGraphicsFrame;

		private TableLayoutPanel tableLayoutPanelRowHeight;

		private ToolTip toolTip1;

		private TableLayoutPanel tableLayoutPanelButtons;

		private Dictionary<Control, string> controlOriginalTextDic = new Dictionary<Control, string>();

		/// <summary>
		/// Created in InitializeComponent and disposed in Dispose.
		/// </summary>
		private IContainer components = null;
	}
}
