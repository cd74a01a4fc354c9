/*
 * A modal dialog that edits how a text label is drawn: font, colour, frame, negation, horizontal
 * and vertical alignment, and whether these become the default. The constructor fills the controls
 * from the caller's values, and the caller reads the properties back after ShowDialog returns OK.
 * Font and colour are picked through the standard FontDialog and ColorDialog, while the check
 * boxes and combo boxes themselves hold the frame, negate, default and alignment state. Clicking
 * one of the three option labels toggles the check box linked to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable IDE1006 // Naming Styles
namespace FS5FunctionDiagram
{
    /// <summary>
    /// Class <c>RecordTransferTypeForm</c> implements the dialog window that
    /// edits the properties of a text label.
    /// </summary>
    public partial class RecordTransferTypeForm : Form
    {
        private Color color;
        private Font font;
        private OpenHelp openHelp;
        private System.Collections.Generic.Dictionary<Control, String> controlOriginalTextDic = new System.Collections.Generic.Dictionary<Control, String>();

        public Font TextFont { get { return font; } set { font = value; } }
        /// <summary>
        /// The setter also repaints panelColor, so the colour swatch always shows the stored
        /// colour; writing the color field directly would leave the swatch stale.
        /// </summary>
        public Color TextColor
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                panelColor.BackColor = value;
            }
        }
        public bool UseAsDefault { get { return checkBoxUseAsDefault.Checked; } }
        public bool DoFrame { get { return checkBoxDoFrame.Checked; } }
        public bool Negate { get { return checkBoxNegate.Checked; } }

        /// <summary>
        /// Combo index 0, 1 or 2 maps to Left, Centered or Right, in the order the designer adds
        /// the items. With no selection (index -1) the getter falls back to Left, and the setter
        /// leaves the selection unchanged for any other value.
        /// </summary>
        internal HorizontalAlignment HAlign
        {
            get
            {
                switch (comboBoxHAlign.SelectedIndex)
                {
                    case 0: return HorizontalAlignment.Left;
                    case 1: return HorizontalAlignment.Centered;
                    case 2: return HorizontalAlignment.Right;
                    default: return HorizontalAlignment.Left;
                }
            }
            set
            {
                switch (value)
                {
                    case HorizontalAlignment.Left: comboBoxHAlign.SelectedIndex = 0; break;
                    case HorizontalAlignment.Centered: comboBoxHAlign.SelectedIndex = 1; break;
                    case HorizontalAlignment.Right: comboBoxHAlign.SelectedIndex = 2; break;
                }
            }
        }

        /// <summary>
        /// Same mapping as HAlign: index 0, 1 or 2 is Top, Centered or Bottom, and Top is the
        /// fallback.
        /// </summary>
        internal VerticalAlignment VAlign
        {
            get
            {
                switch (comboBoxVAlign.SelectedIndex)
                {
                    case 0: return VerticalAlignment.Top;
                    case 1: return VerticalAlignment.Centered;
                    case 2: return VerticalAlignment.Bottom;
                    default: return VerticalAlignment.Top;
                }
            }
            set
            {
                switch (value)
                {
                    case VerticalAlignment.Top: comboBoxVAlign.SelectedIndex = 0; break;
                    case VerticalAlignment.Centered: comboBoxVAlign.SelectedIndex = 1; break;
                    case VerticalAlignment.Bottom: comboBoxVAlign.SelectedIndex = 2; break;
                }
            }
        }

        #region Windows Desktop Designer support

        /// <summary>
        /// Required constructors
        /// </summary>
        internal RecordTransferTypeForm(Font f, Color color, bool doFrame, HorizontalAlignment halign,
                                        VerticalAlignment valign, bool negate, OpenHelp openHelp)
        {
            // Must run first, because the property setters below write into the combo boxes and
            // the panel, which exist only after this call.
            InitializeComponent();
            VAlign = valign;
            HAlign = halign;
            TextColor = color;
            font = f;

            // optionLabelClick reads these Tags to find the check box to toggle.
            labelDoFrame.Tag = checkBoxDoFrame;            // make the labels mouse sensitive,
            labelNegate.Tag = checkBoxNegate;              // rather than having to click
            labelUseAsDefault.Tag = checkBoxUseAsDefault;  // the corresponding checkboxes

            checkBoxDoFrame.Checked = doFrame;
            checkBoxNegate.Checked = negate;
            DSD.TranslateControls(this, DSD.TranslateDic, toolTip);
            this.openHelp = openHelp;
        }

        #endregion

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the modal form, and ShowDialog then returns OK to the
            // caller, which reads the properties afterwards.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        { // Click event handler
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void buttonColor_Click(object sender, System.EventArgs e)
        {
            // The picker opens at the current colour; on cancel TextColor keeps its old value.
            ColorDialog d = new ColorDialog();
            d.Color = TextColor;
            if (d.ShowDialog() == DialogResult.OK) TextColor = d.Color;
        }

        private void buttonFont_Click(object sender, System.EventArgs e)
        {
            // Only installed fonts from 4 to 32 points can be chosen. Colour is left to
            // buttonColor, so the font dialog hides its own colour choice. The font changes only
            // on OK.
            FontDialog d = new FontDialog();
            d.Font = font;
            d.AllowScriptChange = false;
            d.FontMustExist = true;
            d.MinSize = 4;
            d.MaxSize = 32;
            d.ShowColor = false;
            if (d.ShowDialog() == DialogResult.OK) font = d.Font;
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // With no help callback given, the button does nothing.
            if (openHelp != null)
            {
                openHelp("dsd-tranfer-format-mode");
            }
        }

        private void optionLabelClick(object sender, System.EventArgs e)
        {
            // Only the three option labels use this handler; each Tag holds the check box set in
            // the constructor, and a click flips its state.
            Label lab = sender as Label;
            if (lab.Tag != null)
            {
                CheckBox cb = lab.Tag as CheckBox;
                cb.Checked = !cb.Checked;    // we can program it the same!
            }
        }

    }
}
