/*
 * Edits a fixed number of named interval limits for each key, in a grid with label, start, end,
 * read-only range text, unit and hidden export columns. Setup fills slot_count rows for each
 * dictionary key and tags every row with its key. GetValues walks the rows in order and rebuilds
 * the dictionary, numbering slots from 1 within each key. In between, cell handlers check limits
 * against maxValue after converting them with the row's unit, keep start no larger than end, and
 * convert both limits when the unit combo box changes. The shared updating flag stops the cell
 * writes made during a unit change from setting off the other handlers.
 */
using GalriVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static GalriVia.FTConvert;
using static GalriVia.SharedResources;

namespace EvviVan
{
    public partial class _ccb_ : UserControl
    {
        /// <summary>
        /// Upper bound set by Setup. Limits are converted with _f301a_ from the row's unit before
        /// they are compared with it, and it is converted back with _f301b_ for the range text.
        /// </summary>
        double maxValue; // Max value
        /// <summary>
        /// Raised by the unit combo box handler while it rewrites cells, so CellValueChanged and
        /// CellEnter return without acting on those writes.
        /// </summary>
        bool updating; // To prevent executing the handlers
        /// <summary>
        /// Editing combo box currently subscribed to unitComboBox_SelectedIndexChanged; its Tag
        /// holds the grid cell being edited.
        /// </summary>
        ComboBox unitComboBox;

        /// <summary>
        /// Fixed en-US format, so a decimal point parses whatever the machine culture is; commas in
        /// typed text are replaced with points before parsing.
        /// </summary>
        public static System.Globalization.NumberFormatInfo _f3a_ = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

        public _ccb_()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marks a start or end cell with an error when its text is not a number, or when it falls
        /// outside 0..maxValue after conversion from the row's unit ("deg" if the unit cell is
        /// empty). Example: with maxValue 10, "12,5" parses as 12.5, and if the conversion keeps it
        /// at 12.5 the cell gets the error mark. A non-empty label ticks the hidden export checkbox
        /// in column 5.
        /// </summary>
        private void gridLimits_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (updating) return;
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)            // Value of the limits
                    {
                        var cell = row.Cells[e.ColumnIndex];

                        try
                        {
                            // Check
                            string unit_str = "deg";
                            if (row.Cells[4].Value != null)
                                unit_str = row.Cells[4].Value.ToString();
                            // A parse error or a null value both land in the catch below and mark
                            // the cell.
                            double val = Double.Parse(cell.Value.ToString().Replace(',', '.'), _f3a_);    // Can generate error
                            val = FTConvert._f301a_(val, _f3018_(unit_str));
                            if (val < 0 || val > maxValue)
                            {
                                cell.ErrorText = "Error";
                            }
                            else
                                cell.ErrorText = null;
                        }
                        catch
                        {
                            cell.ErrorText = "Error";
                        }
                    }

                    if (e.ColumnIndex == 0)   // Name, export the range
                        if (!IsEmpty(row.Cells[0]))
                            row.Cells[5].Value = true;
                }
            }
            catch
            {
            }
        }

        // User change the unit of visualization
        private void unitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard is raised before any cell is written, because the SetLimitValue writes
            // below would otherwise re-enter CellValueChanged.
            if (updating) return;
            updating = true;
            try
            {
                var combo_box = ((ComboBox)sender);
                // gridLimits_EditingControlShowing stored the cell in the combo's Tag. The unit
                // before the change comes from the unit cell's Tag, which Setup and this handler
                // keep in step.
                DataGridViewComboBoxCell cellcb = (DataGridViewComboBoxCell)combo_box.Tag;
                int n_row = cellcb.RowIndex;
                GalriVia._f25fc_ old_u = (_f25fc_)gridLimits.Rows[n_row].Cells[4].Tag;  //Unit saved in the tag 
                var sel = (string)combo_box.SelectedItem;
                var new_u = FTConvert._f3018_(sel);

                string label = gridLimits.Rows[n_row].Cells[0].ToString();
                if (gridLimits.Rows[n_row].Cells[1].Value != null)
                {
                    double val = -1;
                    // Only text that parses is converted: the limit goes from the old unit to the
                    // new one and is rewritten with five significant digits.
                    if (Double.TryParse(gridLimits.Rows[n_row].Cells[1].Value.ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out val))
                        SetLimitValue(label, val, old_u, new_u, (DataGridViewTextBoxCell)gridLimits.Rows[n_row].Cells[1]);
                }

                if (gridLimits.Rows[n_row].Cells[2].Value != null)
                {
                    double val = -1;
                    if (Double.TryParse(gridLimits.Rows[n_row].Cells[2].Value.ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out val))
                        SetLimitValue(label, val, old_u, new_u, (DataGridViewTextBoxCell)gridLimits.Rows[n_row].Cells[2]);
                }

                // The range text is recomputed for the new unit, then the new unit is stored as
                // the old unit for the next change.
                SetRangeText(sel, (DataGridViewTextBoxCell)gridLimits.Rows[n_row].Cells[3]);

                gridLimits.Rows[n_row].Cells[4].Tag = new_u;
            }
            catch
            {
            }

            // Reached even when the body throws, since the catch swallows the exception.
            updating = false;
        }

        /// <summary>
        /// Writes val as G5 text after converting it from source_unit to dest_unit, passing the
        /// unit's string name from _f3019_. An empty or null label leaves the cell untouched, so
        /// Setup shows blank limits for unused slots instead of their -1 defaults. Example: a
        /// converted 12.345678 is written as "12.346".
        /// </summary>
        private void SetLimitValue(string label, double val, GalriVia._f25fc_ source_unit, GalriVia._f25fc_ dest_unit, DataGridViewTextBoxCell cell)
        {
            try
            {
                if (!string.IsNullOrEmpty(label))// If label is empty, this limit is not exported and not referenced in the defined zone
                    cell.Value = string.Format(SharedResources._f3a_, "{0:G5}", FTConvert.Value2Value(val, source_unit, FTConvert._f3019_(dest_unit)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the allowed range as text. For example, if _f301b_ turns maxValue into 123.456 in
        /// "deg", the cell reads "(0 .. 123.5 deg)", since G4 keeps four significant digits.
        /// </summary>
        private void SetRangeText(string unit_str, DataGridViewTextBoxCell cell)
        {
            try
            {
                GalriVia._f25fc_ unit = GalriVia.FTConvert._f3018_(unit_str);
                cell.Value = string.Format(SharedResources._f3a_, "(0 .. {0:G4} " + unit_str + ")", FTConvert._f301b_(maxValue, unit));
            }
            catch
            {
            }
        }

        /// <summary>
        /// The grid reuses its editing control between cells. The handler is therefore detached
        /// from the previous combo box before it is attached again, which keeps a single
        /// subscription and points the Tag at the current cell.
        /// </summary>
        private void gridLimits_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (unitComboBox != null)
                    unitComboBox.SelectedIndexChanged -= unitComboBox_SelectedIndexChanged;                         // Remove events

                if (e.Control is ComboBox)
                {
                    unitComboBox = e.Control as ComboBox;
                    if (unitComboBox != null)
                    {
                        unitComboBox.SelectedIndexChanged += unitComboBox_SelectedIndexChanged;                    // Control to control units change 
                        unitComboBox.Tag = ((DataGridView)sender).CurrentCell;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Detaching when the edit ends means later selection changes on the reused control are not
        /// handled as unit changes.
        /// </summary>
        private void gridLimits_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (unitComboBox != null)
                    unitComboBox.SelectedIndexChanged -= unitComboBox_SelectedIndexChanged;                         // Remove events
            }
            catch
            {
            }
        }

        /// <summary>
        /// When a start or end cell is entered and start exceeds end, the entered cell takes the
        /// other cell's value. An empty cell counts as 0, and unparseable text leaves both cells as
        /// they are. Example: with start 50 and end 20, entering start sets it to 20; entering end
        /// sets it to 50.
        /// </summary>
        private void gridLimits_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (updating) return;
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)            // Value of the limits
                    {
                        try
                        {
                            var cell1 = row.Cells[1];
                            var cell2 = row.Cells[2];
                            double val1 = cell1.Value == null ? 0 : Double.Parse(cell1.Value.ToString().Replace(',', '.'), _f3a_);
                            double val2 = cell2.Value == null ? 0 : Double.Parse(cell2.Value.ToString().Replace(',', '.'), _f3a_);

                            if (val1 > val2)    // Exchange
                                if (e.ColumnIndex == 1)
                                    cell1.Value = cell2.Value;
                                else if (e.ColumnIndex == 2)
                                    cell2.Value = cell1.Value;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds all rows. Each key gets exactly slot_count rows, in the dictionary's
        /// enumeration order; slot data is placed by its 1-based number, and unused slots stay
        /// blank with the default unit. Translation runs before the try, so exceptions it throws
        /// reach the caller.
        /// </summary>
        public void Setup(Dictionary<long, FTComponent._s24_[]> r_pos, double max_value, int slot_count)
        {
            TranslateControls(this);
            TransProg(gridLimits.Columns);

            try
            {
                maxValue = max_value;
                gridLimits.Rows.Clear();

                foreach (long cc in r_pos.Keys)
                {
                    FTComponent._s24_[] pos_param = r_pos[cc];
                    string[] label = new string[slot_count];
                    double[] left = new double[slot_count];
                    double[] right = new double[slot_count];
                    GalriVia._f25fc_[] unit = new GalriVia._f25fc_[slot_count];

                    for (int i = 0; i < label.Length; i++)  // Default values, for empty slots
                    {
                        label[i] = null;
                        left[i] = -1;
                        right[i] = -1;
                        unit[i] = GalriVia._f25fc_._ecb_;      // Default unit, only for empty slots (the unit of existing limits has priority)
                    }

                    foreach (FTComponent._s24_ ss in pos_param)
                    {
                        // A number outside 1..slot_count throws here, and the outer catch ends the
                        // whole setup, leaving only the rows already added.
                        int n = ss.number - 1;
                        label[n] = ss.label;
                        left[n] = ss.left;
                        right[n] = ss.right;
                        unit[n] = ss.unit;
                    }

                    for (int i = 0; i < label.Length; i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();

                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                        cell.Value = label[i];
                        DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();              // Start of interval
                        SetLimitValue(label[i], left[i], unit[i], unit[i], cell2);
                        DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();              // End of interval
                        SetLimitValue(label[i], right[i], unit[i], unit[i], cell3);
                        DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();              // Unit values interval
                        DataGridViewComboBoxCell cb5 = new DataGridViewComboBoxCell();              // Unit selector
                        cb5.Items.AddRange(FTConvert._f3016_());
                        // The combo shows the unit's string name, while its Tag keeps the unit
                        // value that the unit change handler reads as the old unit.
                        cb5.Value = FTConvert._f3019_(unit[i]);
                        cb5.Tag = unit[i];
                        SetRangeText((string)cb5.Value, cell4);
                        DataGridViewCheckBoxCell cb = new DataGridViewCheckBoxCell();               // Check export range

                        row.Cells.Add(cell);
                        row.Cells.Add(cell2);
                        row.Cells.Add(cell3);
                        row.Cells.Add(cell4);
                        row.Cells.Add(cb5);
                        row.Cells.Add(cb);

                        // GetValues uses this key to regroup the rows.
                        row.Tag = cc;

                        gridLimits.Rows.Add(row);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A null cell, a null value and a value whose text is empty all count as empty.
        /// </summary>
        private bool IsEmpty(DataGridViewCell cell)
        {
            if (cell == null) return true;
            if (cell.Value == null) return true;
            if (string.IsNullOrEmpty(cell.Value.ToString())) return true;
            return false;
        }

        /// <summary>
        /// Rebuilds the dictionary from the rows in order, starting a new group whenever a row's
        /// key differs from the previous row's. Rows of one key are expected to sit next to each
        /// other, as Setup adds them. Slots are renumbered 1, 2, ... within each group.
        /// </summary>
        public Dictionary<long, FTComponent._s24_[]> GetValues()
        {
            Dictionary<long, FTComponent._s24_[]> r_pos = new Dictionary<long, FTComponent._s24_[]>();

            try
            {
                List<FTComponent._s24_> pos_param = null;
                long cc = -1;
                int k = 1;

                foreach (DataGridViewRow row in gridLimits.Rows)
                {
                    try
                    {
                        // A named limit with only one bound gets the other bound copied in, which
                        // gives a zero-width interval; the copy is written back into the grid.
                        if (!IsEmpty(row.Cells[0]) && IsEmpty(row.Cells[1])) // there is name, but values are empty
                        {
                            row.Cells[1].Value = row.Cells[2].Value;        // Values closed
                        }

                        if (!IsEmpty(row.Cells[0]) && IsEmpty(row.Cells[2]))
                        {
                            row.Cells[2].Value = row.Cells[1].Value;        // Values closed
                        }

                        FTComponent._s24_ comp = new FTComponent._s24_();
                        // A null unit value throws here, and the per-row catch then leaves the row
                        // out of the result.
                        string unit_str = row.Cells[4].Value.ToString();
                        string label = row.Cells[0].Value == null ? "" : row.Cells[0].Value.ToString();
                        comp.label = label;
                        double left = -1;
                        if (row.Cells[1].Value != null)
                            Double.TryParse(row.Cells[1].Value.ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out left);
                        // An out-of-range bound keeps its value but clears the label, and
                        // SetLimitValue treats a cleared label as an unused slot on the next
                        // Setup.
                        if (left < 0 || FTConvert._f301a_(left, FTConvert._f3018_(unit_str)) > maxValue)
                            comp.label = "";
                        comp.left = left;

                        double right = -1;
                        if (row.Cells[2].Value != null)
                            Double.TryParse(row.Cells[2].Value.ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out right);
                        if (right < 0 || FTConvert._f301a_(right, FTConvert._f3018_(unit_str)) > maxValue)
                            comp.label = "";
                        comp.right = right;

                        comp.unit = FTConvert._f3018_(unit_str);

                        // Saves the finished group before starting the next one; the first row
                        // always differs because cc starts at -1.
                        if (cc != (long)row.Tag)    // New cut plane
                        {
                            if (pos_param != null)
                                r_pos.Add(cc, pos_param.ToArray());
                            pos_param = new List<FTComponent._s24_>();
                            k = 1;
                            cc = (long)row.Tag;
                        }

                        comp.number = k++;
                        pos_param.Add(comp);
                    }
                    catch
                    {
                    }
                }

                // Adds the last group; with no rows cc is still -1 and nothing is added.
                if (cc > 0)
                    r_pos.Add(cc, pos_param.ToArray());
            }
            catch
            {

            }

            return r_pos;
        }
    }
}
