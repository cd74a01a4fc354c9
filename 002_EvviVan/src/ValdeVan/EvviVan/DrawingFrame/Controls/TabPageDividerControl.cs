/*
 * A user control that edits the page-division settings of an attached FTDrawingFrame: whether
 * division is shown, and for rows and for columns either a fixed count or a size with a unit, plus
 * numbering scheme, first item and order. UpdateView copies the frame's PageDividerRowData,
 * PageDividerColumnData and flags into the controls. UpdateData copies the controls back into the
 * frame. PageDividerSetting_Changed runs both in that order on each user edit. The _isUpdating
 * flag stops the change events raised while UpdateView writes to the controls from calling
 * UpdateData on half-updated values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalriVia;
using ValdeVan.EvviVan.DrawingFrame.Base;

namespace ValdeVan.EvviVan.DrawingFrame.Controls
{
    public partial class TabPageDividerControl : UserControl
    {
        /// <summary>
        /// Both UpdateView and UpdateData return at once while this is null, so it must be set
        /// before either does anything.
        /// </summary>
        private FTDrawingFrame _drawingFrame;
        /// <summary>
        /// True only while UpdateView is writing to the controls; every change handler checks it
        /// and returns.
        /// </summary>
        private bool _isUpdating = false;  //Process Event

        /// <summary>
        /// Order matters: the controls must exist before they are translated and filled, and events
        /// are not yet wired, so the initial SelectedIndex = 0 assignments reach no handler.
        /// </summary>
        public TabPageDividerControl()
        {
            InitializeComponent();

            SharedResources.TranslateControls(this);
            InitializeControls();
        }

        public FTDrawingFrame DrawingFrame { get { return _drawingFrame; } set { _drawingFrame = value; } }

        #region InitializeControls

        /// <summary>
        /// Both unit combos get the same list and start on its first entry. An exception here is
        /// swallowed, so a failing unit list also leaves the numbering combos empty.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                string[] lengthList = FTConvert.GetUnitLengthList();
                comboBoxUnitRowHeight.Items.AddRange(lengthList);
                comboBoxUnitRowHeight.SelectedIndex = 0;
                comboBoxUnitColumnsWidth.Items.AddRange(lengthList);
                comboBoxUnitColumnsWidth.SelectedIndex = 0;

                // Page divider data
                string[] strDividerCountMode = { "1..99", "A..Z", "a..z" };
                // These three strings must match those in GetDividerCountModeText and
                // GetDividerCountMode exactly, because UpdateView selects by item and UpdateData
                // maps back from the combo text.
                comboBoxRowNumbering.Items.AddRange(strDividerCountMode);
                comboBoxColumnNumbering.Items.AddRange(strDividerCountMode);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Only one radio button of each pair is subscribed: switching modes raises CheckedChanged
        /// on both buttons of the pair, so one handler sees every switch. The unit combos get their
        /// own handlers because a unit change converts the stored size instead of storing the raw
        /// text.
        /// </summary>
        private void RegisterEvents()
        {
            // Page divider setting event process
            checkBoxShowPageDivision.CheckedChanged += PageDividerSetting_Changed;
            radioButtonFixedNumberOfRows.CheckedChanged += PageDividerSetting_Changed;
            textBoxRowHeight.TextChanged += PageDividerSetting_Changed;
            comboBoxUnitRowHeight.SelectedIndexChanged +=
                new EventHandler(comboBoxUnitRowHeight_SelectedIndexChanged);
            numericUpDownRows.ValueChanged += PageDividerSetting_Changed;
            comboBoxRowNumbering.SelectedIndexChanged += PageDividerSetting_Changed;
            textBoxRowFirstItem.TextChanged += PageDividerSetting_Changed;
            checkBoxRowDescending.CheckedChanged += PageDividerSetting_Changed;

            radioButtonFixedNumberOfColumns.CheckedChanged += PageDividerSetting_Changed;
            textBoxColumnWidth.TextChanged += PageDividerSetting_Changed;
            comboBoxUnitColumnsWidth.SelectedIndexChanged +=
                new EventHandler(comboBoxUnitColumnsWidth_SelectedIndexChanged);
            numericUpDownColumns.ValueChanged += PageDividerSetting_Changed;
            comboBoxColumnNumbering.SelectedIndexChanged += PageDividerSetting_Changed;
            textBoxColumnFirstItem.TextChanged += PageDividerSetting_Changed;
            checkBoxColumnDescending.CheckedChanged += PageDividerSetting_Changed;

            checkBoxSkipLettersIandO.CheckedChanged += PageDividerSetting_Changed;
        }

        /// <summary>
        /// Events are wired here rather than in the constructor, so the setup in InitializeControls
        /// raises nothing.
        /// </summary>
        private void TabPageDividerControl_Load(object sender, EventArgs e)
        {
            RegisterEvents();
        }

        /// <summary>
        /// UpdateView runs after UpdateData to sync enabled states and values with the stored data.
        /// For example, with the row count spinner left at its default 0, choosing the fixed-count
        /// option stores FixedNumber 0, which UpdateView reads as size mode and switches the size
        /// option back on.
        /// </summary>
        private void PageDividerSetting_Changed(object sender, EventArgs e)
        {
            if (!_isUpdating)
            {
                UpdateData();
                UpdateView();
            }
        }

        /// <summary>
        /// The stored row height is converted to the newly chosen unit, and UpdateView then
        /// rewrites the text box with the converted number. UpdateView's own assignment of
        /// SelectedItem raises this event again, and the _isUpdating check ends that call.
        /// </summary>
        private void comboBoxUnitRowHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DrawingFrame == null) return;
                if (_isUpdating) return;

                this.DrawingFrame.PageDividerRowData.ConvertDimensionToNewUnit(
                    FTConvert.GetFTUnitLength(comboBoxUnitRowHeight.Text), true, 2);
                UpdateView();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the row handler, applied to the column width and its unit.
        /// </summary>
        private void comboBoxUnitColumnsWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DrawingFrame == null) return;
                if (_isUpdating) return;

                this.DrawingFrame.PageDividerColumnData.ConvertDimensionToNewUnit(
                    FTConvert.GetFTUnitLength(comboBoxUnitColumnsWidth.Text), true, 2);
                UpdateView();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Errors in the body are swallowed, and the flag is cleared after the catch, so a failure
        /// does not leave the handlers blocked.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                if (this.DrawingFrame == null) return;
                _isUpdating = true;

                // Page divider setting view
                double dbRowHeight;
                // In fixed-count mode the height text box and unit combo are left as they are,
                // keeping the last size entry for a switch back.
                if (this.DrawingFrame.PageDividerRowData.FixedNumber > 0)
                    numericUpDownRows.Value = this.DrawingFrame.PageDividerRowData.FixedNumber;
                else
                {
                    // The text is rewritten when it holds no valid number or a number that differs
                    // from the stored one. A red (invalid) entry is left for the user to correct, and
                    // an entry that parses to the stored value keeps its text as typed. For
                    // example, "5." stays as it is while the stored value is 5.
                    if (textBoxRowHeight.ForeColor != Color.Red && (!TryGetRowHeight(out dbRowHeight)
                        || dbRowHeight != this.DrawingFrame.PageDividerRowData.Dimension))
                        textBoxRowHeight.Text = this.DrawingFrame.PageDividerRowData.Dimension.ToString();
                    // This raises SelectedIndexChanged, which returns early because _isUpdating is
                    // true.
                    comboBoxUnitRowHeight.SelectedItem = FTConvert.GetUnitLengthStr(this.DrawingFrame.PageDividerRowData.Unit);
                }
                // FixedNumber above zero is the only thing that marks fixed-count mode; the radio
                // buttons and enabled states follow it.
                bool bFixedNumberRow = this.DrawingFrame.PageDividerRowData.FixedNumber > 0;
                radioButtonFixedNumberOfRows.Checked = bFixedNumberRow;
                numericUpDownRows.Enabled = bFixedNumberRow;
                radioButtonRowHeight.Checked = !bFixedNumberRow;
                textBoxRowHeight.Enabled = !bFixedNumberRow;
                comboBoxUnitRowHeight.Enabled = !bFixedNumberRow;
                comboBoxRowNumbering.SelectedItem = GetDividerCountModeText(this.DrawingFrame.PageDividerRowData.NumberingScheme);
                textBoxRowFirstItem.Text = this.DrawingFrame.PageDividerRowData.FirstItem;
                checkBoxRowDescending.Checked = this.DrawingFrame.PageDividerRowData.IsDescendingOrder;

                double dbColumnWidth;
                if (this.DrawingFrame.PageDividerColumnData.FixedNumber > 0)
                    numericUpDownColumns.Value = this.DrawingFrame.PageDividerColumnData.FixedNumber;
                else
                {
                    // Same rule as for the row height: red text is left alone, and text that
                    // parses to the stored width is kept as typed.
                    if (textBoxColumnWidth.ForeColor != Color.Red && (!TryGetColumnWidth(out dbColumnWidth)
                        || dbColumnWidth != this.DrawingFrame.PageDividerColumnData.Dimension))
                        textBoxColumnWidth.Text = this.DrawingFrame.PageDividerColumnData.Dimension.ToString();
                    comboBoxUnitColumnsWidth.SelectedItem = FTConvert.GetUnitLengthStr(this.DrawingFrame.PageDividerColumnData.Unit);
                }
                bool bFixedNumberColumn = this.DrawingFrame.PageDividerColumnData.FixedNumber > 0;
                radioButtonFixedNumberOfColumns.Checked = bFixedNumberColumn;
                numericUpDownColumns.Enabled = bFixedNumberColumn;
                radioButtonColumnWidth.Checked = !bFixedNumberColumn;
                textBoxColumnWidth.Enabled = !bFixedNumberColumn;
                comboBoxUnitColumnsWidth.Enabled = !bFixedNumberColumn;
                comboBoxColumnNumbering.SelectedItem = GetDividerCountModeText(this.DrawingFrame.PageDividerColumnData.NumberingScheme);
                textBoxColumnFirstItem.Text = this.DrawingFrame.PageDividerColumnData.FirstItem;
                checkBoxColumnDescending.Checked = this.DrawingFrame.PageDividerColumnData.IsDescendingOrder;

                checkBoxShowPageDivision.Checked = this.DrawingFrame.ShowPageDivision;
                checkBoxSkipLettersIandO.Checked = this.DrawingFrame.SkipIOinPageDivision;

                // Disabling a group box disables all its children. The show checkbox stays enabled
                // so the user can turn division back on.
                groupBoxRows.Enabled = this.DrawingFrame.ShowPageDivision;
                groupBoxColumns.Enabled = this.DrawingFrame.ShowPageDivision;
                checkBoxSkipLettersIandO.Enabled = this.DrawingFrame.ShowPageDivision;
            }
            catch (Exception)
            {
            }
            _isUpdating = false;
        }

        /// <summary>
        /// Writes the controls into the frame. An invalid size leaves the previous Dimension in
        /// place and only turns the text red. For example, "abc" or "0" keeps the old value, and
        /// UpdateView then leaves the red text for the user to correct.
        /// </summary>
        public void UpdateData()
        {
            try
            {
                if (this.DrawingFrame == null) return;
                // Page divider setting data
                // Rows: either a fixed number or a dimension with unit
                if (radioButtonFixedNumberOfRows.Checked)
                    this.DrawingFrame.PageDividerRowData.FixedNumber = (int)numericUpDownRows.Value;
                else
                {
                    // In fixed-count mode Dimension and Unit are not touched, so they survive a
                    // later switch back to size mode.
                    double dbRowHeight;
                    if (TryGetRowHeight(out dbRowHeight))
                    {
                        this.DrawingFrame.PageDividerRowData.Dimension = dbRowHeight;
                        textBoxRowHeight.ForeColor = Control.DefaultForeColor;
                    }
                    else
                        textBoxRowHeight.ForeColor = Color.Red;
                    this.DrawingFrame.PageDividerRowData.Unit =
                        FTConvert.GetFTUnitLength(comboBoxUnitRowHeight.Text);
                    // Zero is what UpdateView reads as size mode.
                    this.DrawingFrame.PageDividerRowData.FixedNumber = 0;
                }

                this.DrawingFrame.PageDividerRowData.FirstItem = textBoxRowFirstItem.Text;
                this.DrawingFrame.PageDividerRowData.NumberingScheme = GetDividerCountMode(comboBoxRowNumbering.Text);
                this.DrawingFrame.PageDividerRowData.IsDescendingOrder = checkBoxRowDescending.Checked;

                // Columns: either a fixed number or a dimension with unit
                if (radioButtonFixedNumberOfColumns.Checked)
                    this.DrawingFrame.PageDividerColumnData.FixedNumber = (int)numericUpDownColumns.Value;
                else
                {
                    double dbColumnWidth;
                    if (TryGetColumnWidth(out dbColumnWidth))
                    {
                        this.DrawingFrame.PageDividerColumnData.Dimension = dbColumnWidth;
                        textBoxColumnWidth.ForeColor = Control.DefaultForeColor;
                    }
                    else
                        textBoxColumnWidth.ForeColor = Color.Red;
                    this.DrawingFrame.PageDividerColumnData.Unit =
                        FTConvert.GetFTUnitLength(comboBoxUnitColumnsWidth.Text);
                    this.DrawingFrame.PageDividerColumnData.FixedNumber = 0;
                }

                this.DrawingFrame.PageDividerColumnData.FirstItem = textBoxColumnFirstItem.Text;
                this.DrawingFrame.PageDividerColumnData.NumberingScheme = GetDividerCountMode(comboBoxColumnNumbering.Text);
                this.DrawingFrame.PageDividerColumnData.IsDescendingOrder = checkBoxColumnDescending.Checked;

                this.DrawingFrame.ShowPageDivision = checkBoxShowPageDivision.Checked;
                this.DrawingFrame.SkipIOinPageDivision = checkBoxSkipLettersIandO.Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any scheme without its own case is shown as "1..99".
        /// </summary>
        private string GetDividerCountModeText(PageDivisionData.DividerCountMode mode)
        {
            switch (mode)
            {
                case PageDivisionData.DividerCountMode._ea8_:
                    return "a..z";
                case PageDivisionData.DividerCountMode._ea7_:
                    return "A..Z";
                default:
                    return "1..99";
            }
        }

        /// <summary>
        /// Unmatched text, such as the empty text of a combo with nothing selected, maps to the
        /// same scheme as "1..99".
        /// </summary>
        private PageDivisionData.DividerCountMode GetDividerCountMode(string mode)
        {
            switch (mode)
            {
                case "a..z":
                    return PageDivisionData.DividerCountMode._ea8_;
                case "A..Z":
                    return PageDivisionData.DividerCountMode._ea7_;
                case "1..99":
                default:
                    return PageDivisionData.DividerCountMode._ea6_;
            }
        }

        // check input value of row height and column width
        private bool TryGetRowHeight(out double rowHeight)
        {
            // A valid height lies strictly between 0 and 1000. For example, "999.9" passes while
            // "0", "-5" and "1000" fail. Parsing uses the current culture, so the decimal
            // separator depends on the system settings.
            rowHeight = 0.0;
            try
            {
                bool bValid = false;
                if (double.TryParse(this.textBoxRowHeight.Text, out rowHeight) && rowHeight > 0.0 && rowHeight < 1000.0)
                    bValid = true;
                return bValid;
            }
            catch (Exception)
            {
            }
            return false;
        }

        private bool TryGetColumnWidth(out double columnWidth)
        {
            // Same rule and range as TryGetRowHeight, applied to the column width text box.
            columnWidth = 0.0;
            try
            {
                bool bValid = false;
                if (double.TryParse(this.textBoxColumnWidth.Text, out columnWidth) && columnWidth > 0.0 && columnWidth < 1000.0)
                    bValid = true;
                return bValid;
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
