/*
 * Lets the user edit one diagram column's settings: state count, base state, numbering, display
 * flags, line colour and line style. A caller fills every field through Init, shows the form
 * modally and, on DialogResult.OK, reads the values back through the public properties. Integer
 * properties parse their text boxes on each read and return -1 when the text is not an integer.
 * OK_Click checks those values in a fixed order and closes the dialog only when all of them are in
 * range. The line colour is kept in a field and mirrored on a panel, since no text box holds it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace FS5FunctionDiagram
{
	public partial class DiagramColumnDialog : Form
	{
		private Dictionary<Control, string> controlOriginalTextDic = new Dictionary<Control, string>();


		/// <summary>
		/// Shared scratch target for int.TryParse in every integer getter; no value in it survives
		/// from one call to the next.
		/// </summary>
		int temp;
		private Color lineColor;

		private OpenHelp _helpCall;

		public DiagramColumnDialog()
		{
			InitializeComponent();

			// Each label's Tag is the check box in the same row of the representation table, not
			// the one whose name matches. For example, row 1 pairs labelDisplayGridHorizontal with
			// checkBoxDisplayTextIn. label_Click relies on these Tags.
			labelDisplayArrows.Tag = checkBoxDisplayArrows;
			labelDisplayGridHorizontal.Tag = checkBoxDisplayTextIn;
			labelDisplayGridVertical.Tag = checkBoxDisplayTextOut;
			labelDisplayText.Tag = checkBoxDisplayGridVertical;
			labelDisplayTextOut.Tag = checkBoxDisplayGridHorizontal;
			labelLoop.Tag = checkBoxLoop;


			// Runs after InitializeComponent so that every control it walks already exists.
			DSD.TranslateControls(this, DSD.TranslateDic, toolTip);
		}

		public int StateCount
		{
			get
			{
				if (int.TryParse(textBoxNumber.Text, out temp))
					return temp;
				else
					return -1;
			}
			set
			{
				textBoxNumber.Text = value.ToString();
			}
		}

		/// <summary>
		/// Zero-based index.
		/// </summary>
		public int BaseState
		{
			get
			{
				// The box shows a one-based number, and the getter makes it zero-based. For
				// example, "1" gives 0, and non-numeric text gives -1. The setter writes its value
				// unchanged, so callers pass the one-based form, as Init does.
				if (int.TryParse(textBoxBaseState.Text, out temp))
					return temp-1;
				else
					return -1;
			}
			set
			{
				textBoxBaseState.Text = value.ToString();
			}
		}

		public int StartColumn
		{
			get
			{
				// Values below 1 are also reported as -1, so the caller cannot tell them apart
				// from text that is not a number.
				if (int.TryParse(textBoxStartColumn.Text, out temp)  &&  temp >=1)
					return temp;
				else
					return -1;
			}
			set
			{
				textBoxStartColumn.Text = value.ToString();
			}
		}

		public int StartNumber
		{
			get
			{
				if (int.TryParse(textBoxNumber1.Text, out temp))
					return temp;
				else
					return -1;
			}
			set
			{
				textBoxNumber1.Text = value.ToString();
			}
		}

		public int Number
		{
			get
			{
				if (int.TryParse(textBoxNumber2.Text, out temp))
					return temp;
				else
					return -1;
			}
			set
			{
				textBoxNumber2.Text = value.ToString();
			}
		}

		public int StepWidth
		{
			get
			{
				if (int.TryParse(textBoxStepWidth.Text, out temp))
					return temp;
				else
					return -1;
			}
			set
			{
				textBoxStepWidth.Text = value.ToString();
			}
		}

		public bool Loop
		{
			get
			{
				return checkBoxLoop.Checked;
			}
			set
			{
				checkBoxLoop.Checked = value;
			}
		}

		public bool DisplayArrows
		{
			get
			{
				return checkBoxDisplayArrows.Checked;
			}
			set
			{
				checkBoxDisplayArrows.Checked = value;
			}
		}

		public bool DisplayGridHorizontal
		{
			get
			{
				return checkBoxDisplayTextIn.Checked;
			}
			set
			{
				checkBoxDisplayTextIn.Checked = value;
			}
		}

		public bool DisplayGridVertical
		{
			get
			{
				return checkBoxDisplayTextOut.Checked;
			}
			set
			{
				checkBoxDisplayTextOut.Checked = value;
			}
		}

		public bool DisplayText1
		{
			get
			{
				return checkBoxDisplayGridVertical.Checked;
			}
			set
			{
				checkBoxDisplayGridVertical.Checked = value;
			}
		}

		public bool DisplayText2
		{
			get
			{
				return checkBoxDisplayGridHorizontal.Checked;
			}
			set
			{
				checkBoxDisplayGridHorizontal.Checked = value;
			}
		}

		public Color LineColor
		{
			get
			{
				return lineColor;
			}
			set
			{
				lineColor = value;
				panelColor.BackColor = lineColor;
			}
		}

		public System.Drawing.Drawing2D.DashStyle LineStyle
		{
			get
			{
				switch (lineStyleControl.style) 
				{
					case GalriVia.LineStyle.STY_DASH:
						return System.Drawing.Drawing2D.DashStyle.Dash;
					case GalriVia.LineStyle.STY_DASHDOT:
						return System.Drawing.Drawing2D.DashStyle.DashDot;
					case GalriVia.LineStyle.STY_DOT:
					return System.Drawing.Drawing2D.DashStyle.Dot;
					// Any style the control holds other than dash, dash-dot and dot reads as
					// Solid.
					default:                         
						return System.Drawing.Drawing2D.DashStyle.Solid;
				}
			}
			set
			{
				switch (value)
				{                                                      
					case System.Drawing.Drawing2D.DashStyle.Dash:
						lineStyleControl.style = GalriVia.LineStyle.STY_DASH;
						break;
					case System.Drawing.Drawing2D.DashStyle.DashDot:
						lineStyleControl.style = GalriVia.LineStyle.STY_DASHDOT;
						break;
					case System.Drawing.Drawing2D.DashStyle.Dot:
						lineStyleControl.style = GalriVia.LineStyle.STY_DOT;
						break;
					// DashDotDot, Custom and Solid all become STY_STDLINE, so they read back as
					// Solid.
					default:                         
						lineStyleControl.style = GalriVia.LineStyle.STY_STDLINE;
						break;
				}
			}
		}

		public void Init(int totalStateCount, int baseState, int startColumn, int startNumber,
			int number, int stepwidth, bool loop, bool displayArrows, 
			bool displayGridHorizontal, bool displayGridVertical, bool displayText1, bool displayText2, 
			Color lineColor, System.Drawing.Drawing2D.DashStyle lineStyle, OpenHelp helpCall)
		{
			StateCount = totalStateCount;
			// Converts the caller's zero-based index to the one-based text shown in the box.
			BaseState = baseState+1;
			StartColumn = startColumn;
			StartNumber = startNumber;
			Number = number;
			StepWidth = stepwidth;
			Loop = loop;
			DisplayArrows = displayArrows;
			DisplayGridHorizontal = displayGridHorizontal;
			DisplayGridVertical = displayGridVertical;
			DisplayText1 = displayText1;
			DisplayText2 = displayText2;
			LineColor = lineColor;
			LineStyle = lineStyle;
			// If this is null, the Help button does nothing.
			this._helpCall = helpCall;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// Checks run top to bottom, and only the first failure is reported. That field gets
			// focus and its text is selected, and the form stays open because DialogResult is not
			// set.
			if (StateCount == -1 || StateCount < 2 || StateCount > 20)
			{
				MessageBox.Show(string.Format(Translations.MsgDialogValueBetween, 2, 20));
				textBoxNumber.Focus();
				textBoxNumber.SelectAll();
			}
			else if (BaseState < 0 || BaseState >= StateCount)
			{
				MessageBox.Show(string.Format(Translations.MsgDialogValueBetween, 1, StateCount));
				textBoxBaseState.Focus();
				textBoxBaseState.SelectAll();
			}
			else if (StartColumn == -1 || StartColumn < 1 || StartColumn > 1000)
			{
				MessageBox.Show(string.Format(Translations.MsgDialogValueBetween, 1, 10000));
				textBoxStartColumn.Focus();
				textBoxStartColumn.SelectAll();
			}
			else if (StartNumber == -1 || StartNumber < 0 || StartNumber > 10000)
			{
				MessageBox.Show(string.Format(Translations.MsgDialogValueBetween, 0, 10000));
				textBoxNumber1.Focus();
				textBoxNumber1.SelectAll();
			}
			else if (Number == -1 || Number < 0 || Number > 1000)
			{
				MessageBox.Show(string.Format(Translations.MsgDialogValueBetween, 0, 1000));
				textBoxNumber2.Focus();
				textBoxNumber2.SelectAll();
			}
			else if (StepWidth == -1 || StepWidth < 1 || StepWidth > 10)
			{
				MessageBox.Show(string.Format(Translations.MsgDialogValueBetween, 1, 10));
				textBoxStepWidth.Focus();
				textBoxStepWidth.SelectAll();
			}
			else
				DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void SelectColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			// The dialog starts at the current colour. Cancelling it leaves LineColor and the
			// panel unchanged.
			colorDialog.Color = LineColor;
			if(colorDialog.ShowDialog()==DialogResult.OK)
				LineColor = colorDialog.Color;
		}

		private void label_Click(object sender, System.EventArgs e)
		{
			Label label = sender as Label;
			// Only labels given a Tag in the constructor toggle a box; clicking a label toggles
			// its box.
			if(label.Tag != null)
			{
				CheckBox checkBox = label.Tag as CheckBox;
				checkBox.Checked = !checkBox.Checked;
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			if(_helpCall != null)
			{
				// Passes a fixed topic key to the delegate supplied through Init.
				_helpCall("dsd-diagram-column-dialog");
			}
		}
	}
}
