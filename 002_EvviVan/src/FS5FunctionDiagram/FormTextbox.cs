/*
 * Edits the settings of one diagram text element in a modal dialog: the text, frame and negate
 * flags, horizontal and vertical alignment, color, font, and width and height. The constructor
 * pushes the caller's values through the property setters, which write them into the designer's
 * controls. After the dialog closes, the caller reads the results back through the same
 * properties. Width and Height are parsed from their text fields on every read and shown in the
 * unit given by DSD.DsdUnit. The OK handler checks both sizes against unit-dependent bounds and
 * only then sets DialogResult to OK.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using GalriVia;

namespace FS5FunctionDiagram
{
    public partial class FormTextbox : Form
    {
        /// <summary>
        /// Backing value for TextColor; panelColor shows the same color so the user can see it.
        /// </summary>
        private Color color;
        /// <summary>
        /// Changed only by the font dialog's OK result; the font property and the constructor
        /// assign it directly.
        /// </summary>
        private Font font;
        /// <summary>
        /// Holds the exact value last set through Width; the getter returns it unchanged while the
        /// shown text still matches it.
        /// </summary>
        private double width;
        private double height;
        private OpenHelp help;
        private Dictionary<Control, string> controlOriginalTextDic = new Dictionary<Control, string>();

        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        public double Height
        {
            get
            {
                double temp;
                // Commas are turned into points before an invariant-culture parse, so "12,5" and
                // "12.5" both give 12.5. Only surrounding whitespace and a decimal point are
                // allowed, so a sign or a thousands separator makes the parse fail.
                bool ok = double.TryParse(textBoxHeight.Text.Replace(',', '.'), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                    NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out temp);
                // -1 marks unreadable text; buttonOK_Click compares the result against the allowed
                // range.
                if (!ok) return -1;
                // Formats both the stored value and the parsed input the same way. If the strings
                // match, the user left the number as shown, and the exact stored value is returned
                // so that reopening and confirming causes no rounding drift.
                if (FTConvert._f3003_(height, DSD.DsdUnit).ToString(sZeroFormatString)
                    == FTConvert._f3003_(FTConvert.Value2PX(temp, DSD.DsdUnit), DSD.DsdUnit).ToString(sZeroFormatString)) return height; // avoid rounding errors
                // Edited input is rounded to whole numbers for mm and to two decimals otherwise,
                // with midpoints away from zero, then passed to Value2PX. For example, "12.5" in
                // mm becomes 13 before conversion.
                return FTConvert.Value2PX(Math.Round(temp, DSD.DsdUnit == FTUnitLength.Unit_mm ? 0 : 2, MidpointRounding.AwayFromZero), DSD.DsdUnit);
            }
            set
            {
                height = value;
                // Stores the raw value and shows it with sZeroFormatString, for example 0 decimals
                // in mm.
                textBoxHeight.Text = FTConvert._f3003_(height, DSD.DsdUnit).ToString(sZeroFormatString);
            }
        }
        public double Width
        {
            get
            {
                double temp;
                bool ok = double.TryParse(textBoxWidth.Text.Replace(',', '.'), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                    NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out temp);
                if (!ok) return -1;
                // Same unchanged-text check as in Height, so an untouched field returns the stored
                // width.
                if (FTConvert._f3003_(width, DSD.DsdUnit).ToString(sZeroFormatString)
                    == FTConvert._f3003_(FTConvert.Value2PX(temp, DSD.DsdUnit), DSD.DsdUnit).ToString(sZeroFormatString)) return width; // avoid rounding errors
                return FTConvert.Value2PX(Math.Round(temp, DSD.DsdUnit == FTUnitLength.Unit_mm ? 0 : 2, MidpointRounding.AwayFromZero), DSD.DsdUnit);
            }
            set
            {
                width = value;
                textBoxWidth.Text = FTConvert._f3003_(width, DSD.DsdUnit).ToString(sZeroFormatString);
            }
        }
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
        public string TreatedText
        {
            get { return textBoxText.Text; }
            set { textBoxText.Text = value; }
        }
        public bool Frame
        {
            get { return checkBoxBorder.Checked; }
            set { checkBoxBorder.Checked = value; }
        }
        public bool Negate
        {
            get { return checkBoxNegate.Checked; }
            set { checkBoxNegate.Checked = value; }
        }
        internal HorizontalAlignment HAlign
        {
            get
            {
                // Indices follow the combo item order Left, Center, Right; no selection (-1) falls
                // back to Left.
                switch (comboBoxHORZ.SelectedIndex)
                {
                    case 0: return HorizontalAlignment.Left;
                    case 1: return HorizontalAlignment.Centered;
                    case 2: return HorizontalAlignment.Right;
                    default: return HorizontalAlignment.Left;
                }
            }
            set
            {
                // Any value outside these three cases leaves the current selection as it is.
                switch (value)
                {
                    case HorizontalAlignment.Left:
                        comboBoxHORZ.SelectedIndex = 0;
                        break;
                    case HorizontalAlignment.Centered:
                        comboBoxHORZ.SelectedIndex = 1;
                        break;
                    case HorizontalAlignment.Right:
                        comboBoxHORZ.SelectedIndex = 2;
                        break;
                }
            }
        }
        internal VerticalAlignment VAlign
        {
            get
            {
                // Indices follow the item order Top, Center, Bottom; no selection falls back to
                // Top.
                switch (comboBoxVERT.SelectedIndex)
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
                    case VerticalAlignment.Top:
                        comboBoxVERT.SelectedIndex = 0;
                        break;
                    case VerticalAlignment.Centered:
                        comboBoxVERT.SelectedIndex = 1;
                        break;
                    case VerticalAlignment.Bottom:
                        comboBoxVERT.SelectedIndex = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// Whole numbers for mm and two decimals for other units, matching the rounding in the
        /// Width and Height getters.
        /// </summary>
        static private string sZeroFormatString
        {
            get { return DSD.DsdUnit == FTUnitLength.Unit_mm ? "0" : "0.00"; }
        }

        /// <summary>
        /// Lower size bound in the display unit: 1 for mm, otherwise _f3001_(1, unit) rounded to
        /// two decimals.
        /// </summary>
        static private double dZeroValue
        {
            get { return DSD.DsdUnit == FTUnitLength.Unit_mm ? 1 : Math.Round(FTConvert._f3001_(1, DSD.DsdUnit), 2, MidpointRounding.AwayFromZero); }
        }

        /// <summary>
        /// Upper size bound, built the same way from 500.
        /// </summary>
        static private double dMaxValue
        {
            get { return DSD.DsdUnit == FTUnitLength.Unit_mm ? 500 : Math.Round(FTConvert._f3001_(500, DSD.DsdUnit), 2, MidpointRounding.AwayFromZero); }
        }

        internal FormTextbox(string text, bool frame, bool negate, HorizontalAlignment halign, VerticalAlignment valign, Color color, 
            int height, int width, Font f, OpenHelp help, int position)
        {
            // Must run first, because every setter below writes into controls that it creates.
            InitializeComponent();
            TreatedText = text;
            Frame = frame;
            VAlign = valign;
            HAlign = halign;
            TextColor = color;
            // The int arguments widen to double and become the stored exact values.
            Height = height;
            Width = width; 
            Negate = negate;
            font = f;

            // Links each label to its check box so that label_Click can toggle it.
            labelEditNegate.Tag = checkBoxNegate;
            labelEditBorder.Tag = checkBoxBorder;
            DSD.TranslateControls(this, DSD.TranslateDic, toolTip);
            this.help = help;
            // A non-negative position hides the frame option, but Frame still returns the value
            // set above.
            if (position >= 0) {
                this.checkBoxBorder.Visible = this.labelEditBorder.Visible = false;
            }

            // For any other unit, both unit labels keep the designer text "mm".
            switch (DSD.DsdUnit)
            {
                case FTUnitLength.Unit_in:
                    labelUnitWidth.Text = labelUnitHeight.Text = "in";
                    break;
                case FTUnitLength.Unit_mm:
                    labelUnitWidth.Text = labelUnitHeight.Text = "mm";
                    break;
                default: break;
            }
        }
        #region Events
        /// <summary>
        /// Key that is looked up in TranslateDic for the message box title; the key itself is used
        /// when it has no entry.
        /// </summary>
        static private string caption = "~LabelText";

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Width is checked first, so only one warning is shown at a time, with focus on the
            // faulty field. Without DialogResult set, the dialog stays open.
            if ((Width < FTConvert.Value2PX(dZeroValue, DSD.DsdUnit)) || (Width > FTConvert.Value2PX(dMaxValue, DSD.DsdUnit)))
            {
                MessageBox.Show(string.Format(Translations.MsgDialogValueBetween, dZeroValue.ToString(sZeroFormatString), dMaxValue.ToString(sZeroFormatString)),
                    DSD.TranslateDic.ContainsKey(caption) ? DSD.TranslateDic[caption] : caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxWidth.Focus(); textBoxWidth.SelectAll();
            }
            else if ((Height < FTConvert.Value2PX(dZeroValue, DSD.DsdUnit)) || (Height > FTConvert.Value2PX(dMaxValue, DSD.DsdUnit)))
            {
                MessageBox.Show(string.Format(Translations.MsgDialogValueBetween, dZeroValue.ToString(sZeroFormatString), dMaxValue.ToString(sZeroFormatString)),
                    DSD.TranslateDic.ContainsKey(caption) ? DSD.TranslateDic[caption] : caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxHeight.Focus(); textBoxHeight.SelectAll();
            }
            else DialogResult = DialogResult.OK;
        }

        private void buttonColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // Starts from the current color; cancelling leaves TextColor unchanged.
            dlg.Color = TextColor;
            if (dlg.ShowDialog() == DialogResult.OK) TextColor = dlg.Color;
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.Font = font;
            dlg.AllowScriptChange = false;
            dlg.FontMustExist = true;
            // Limits sizes to 4–32 and hides the color choice, since the color is picked with
            // buttonColor.
            dlg.MinSize = 4; dlg.MaxSize = 32;
            dlg.ShowColor = false;
            if (dlg.ShowDialog() == DialogResult.OK) font = dlg.Font;
        }

        private void label_Click(object sender, EventArgs e)
        {
            // Clicking a label flips the check box stored in its Tag; any other sender or tag is
            // ignored.
            if (sender != null && sender is Label && (sender as Label).Tag != null)
            {
                Label label = sender as Label;
                if (label.Tag is CheckBox)
                {
                    CheckBox ch = label.Tag as CheckBox;
                    ch.Checked = !ch.Checked;
                }
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            if (help != null)
            {
                // Passes this dialog's help topic key; nothing happens when no help delegate was
                // given.
                help("dsd-textbox-dialog");
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
