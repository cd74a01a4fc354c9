/*
 * Shows a grid for editing labelled intervals and checks them against a numeric range. The grid
 * has five columns: label, start, end, read-only range text, and a unit combo. Setup fills six
 * rows per id from FTComponent._s26_ arrays, and GetValues reads the rows back in grid order,
 * grouped by the id in each row's Tag. The cell handlers share the minValue and maxValue bounds.
 * The updating flag stops the handlers from reacting while a unit change rewrites the start and
 * end cells. The unit each row is currently shown in is kept in the Tag of column 4.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;
using System.Globalization;
using static GalriVia._c154_;

namespace EvviVan
{
    public class CtrlDistLabels : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Parses with '.' as the decimal point; callers first replace ',' with '.', so "2,5" and
        /// "2.5" both parse as 2.5.
        /// </summary>
        public static NumberFormatInfo NumberFormat = new CultureInfo("en-US", false).NumberFormat;
        
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgRefComp;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// This combo column is column index 4; the unit-change handler is attached only to
        /// ComboBox editing controls.
        /// </summary>
        private _c155_ dataGridViewComboBoxColumn1;
        
        /// <summary>
        /// Bounds set by Setup; CellValueChanged checks against them, SetRangeText displays them
        /// and GetValues enforces the upper one.
        /// </summary>
        private double minValue;
        private double maxValue;
        private ComboBox unitComboBox;
        /// <summary>
        /// Set while unitComboBox_SelectedIndexChanged rewrites cells, so the value-change and
        /// cell-enter handlers skip the edits it makes itself.
        /// </summary>
        private bool updating = false;

        public CtrlDistLabels()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Marks the start or end cell (columns 1 and 2) with ErrorText when its value is
        /// unparsable or out of range after conversion.
        /// </summary>
        private void dgRefComp_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (updating) return;

            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                    {
                        DataGridViewCell cell = row.Cells[e.ColumnIndex];
                        try
                        {
                            string s = "mm";
                            // The unit comes from the row's combo cell and falls back to "mm" when
                            // that cell has no value.
                            if (row.Cells[4].Value != null) s = row.Cells[4].Value.ToString();

                            double val = double.Parse(cell.Value.ToString().Replace(',', '.'), NumberFormat);
                            // The parsed number is passed through FTConvert._f3000_ with the row's
                            // unit before the comparison, so minValue and maxValue are compared
                            // with the result, not with the typed number.
                            val = FTConvert._f3000_(val, FTConvert.GetFTUnitLength(s));
                            if (val < minValue || val > maxValue) cell.ErrorText = "Error";
                            else cell.ErrorText = null;
                        }
                        catch
                        {
                            // A null value or text that does not parse throws, and the cell is
                            // marked here instead.
                            cell.ErrorText = "Error";
                        }

                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Converts the row's start and end values from the previously stored unit into the newly
        /// chosen one, then refreshes the range text.
        /// </summary>
        private void unitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating) return;

            updating = true;
            try
            {

                ComboBox cmb = (ComboBox)sender;

                // EditingControlShowing stored the edited combo cell in the Tag, which gives the
                // row being changed.
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)cmb.Tag;
                int rowIndex = cell.RowIndex;
                // Holds the unit the values are currently shown in; it is replaced at the end so
                // the next change converts from the new unit.
                FTUnitLength src_unit = (FTUnitLength)dgRefComp.Rows[rowIndex].Cells[4].Tag;
                string s_unit = (string)cmb.SelectedItem;
                FTUnitLength dest_unit = FTConvert.GetFTUnitLength(s_unit);

                string label = dgRefComp.Rows[rowIndex].Cells[0].ToString();
                if (dgRefComp.Rows[rowIndex].Cells[1].Value != null)
                {
                    double val = -1;
                    // A value that does not parse is left as it is; only parsable values are
                    // converted and rewritten.
                    if (double.TryParse(dgRefComp.Rows[rowIndex].Cells[1].Value.ToString().Replace(",", "."), NumberStyles.Float, SharedResources._f3a_, out val))
                        SetConvertedValue(label, val, src_unit, dest_unit, (DataGridViewTextBoxCell)dgRefComp.Rows[rowIndex].Cells[1]);
                }
                if (dgRefComp.Rows[rowIndex].Cells[2].Value != null)
                {
                    double val = -1;
                    if (double.TryParse(dgRefComp.Rows[rowIndex].Cells[2].Value.ToString().Replace(",", "."), NumberStyles.Float, SharedResources._f3a_, out val))
                        SetConvertedValue(label, val, src_unit, dest_unit, (DataGridViewTextBoxCell)dgRefComp.Rows[rowIndex].Cells[2]);
                }

                SetRangeText(s_unit, (DataGridViewTextBoxCell)dgRefComp.Rows[rowIndex].Cells[3]);
                // Must run after both conversions, because they read the old unit from this Tag.
                dgRefComp.Rows[rowIndex].Cells[4].Tag = dest_unit;
            }
            catch
            { }
            // Reached even after an exception because the catch is empty, so the flag is always
            // cleared again.
            updating = false;
        }


        /// <summary>
        /// Writes the converted value with five significant digits (12.3456 becomes "12.346"). When
        /// the label is null or empty the cell is left untouched, so in Setup unused slots stay
        /// blank instead of showing -1.
        /// </summary>
        private void SetConvertedValue(string label, double val, FTUnitLength src_unit, FTUnitLength dest_unit, DataGridViewTextBoxCell cell)
        {
            try
            {
                if (!string.IsNullOrEmpty(label))
                cell.Value = string.Format(SharedResources._f3a_, "{0:G5}", FTConvert.Value2Value(val, src_unit, dest_unit));
            }
            catch
            { }
            
        }

        /// <summary>
        /// Fills the read-only range cell, for example "(0 .. 250 mm)". minValue and maxValue are
        /// passed through FTConvert._f3001_ with the chosen unit and shown with four significant
        /// digits.
        /// </summary>
        private void SetRangeText(string unit_str, DataGridViewTextBoxCell cell)
        {
            try
            {
                FTUnitLength unit = FTConvert.GetFTUnitLength(unit_str);

                cell.Value = string.Format(SharedResources._f3a_, "({0:G4} .. {1:G4} " + unit_str + ")", 
                FTConvert._f3001_(minValue, unit), FTConvert._f3001_(maxValue, unit));
            }
            catch
            {
            }
        }

        /// <summary>
        /// The grid can reuse one editing control, so the handler is removed first and added again
        /// only for a ComboBox. This keeps it from being attached twice.
        /// </summary>
        private void dgRefComp_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (unitComboBox != null)
                    unitComboBox.SelectedIndexChanged -= new System.EventHandler(unitComboBox_SelectedIndexChanged);
                if (e.Control is ComboBox)
                {
                    unitComboBox = e.Control as ComboBox;
                    if (unitComboBox != null)
                    {
                        unitComboBox.SelectedIndexChanged += new System.EventHandler(unitComboBox_SelectedIndexChanged);
                        // Remembers which cell the combo is editing, for the handler to find its
                        // row.
                        unitComboBox.Tag = ((DataGridView)sender).CurrentCell;
                    }
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Detaches the unit handler when editing ends, so the shared combo no longer triggers
        /// conversions outside an edit session.
        /// </summary>
        private void dgRefComp_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (unitComboBox != null)
                    unitComboBox.SelectedIndexChanged -= new System.EventHandler(unitComboBox_SelectedIndexChanged);
            }
            catch
            { }

        }

        /// <summary>
        /// Keeps start ≤ end when the user enters column 1 or 2. If start 30 and end 10, entering
        /// start sets it to 10; entering end sets it to 30.
        /// </summary>
        private void dgRefComp_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (updating) return;

            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
                    if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                    {
                        try
                        {
                            DataGridViewCell cellLeft = row.Cells[1];
                            DataGridViewCell cellRight = row.Cells[2];

                            // An empty cell counts as 0; text that does not parse throws and the
                            // check is skipped.
                            double lefVal = cellLeft.Value == null ? 0 : double.Parse(cellLeft.Value.ToString().Replace(',', '.'), NumberFormat);
                            double rightVal = cellRight.Value == null ? 0 : double.Parse(cellRight.Value.ToString().Replace(',', '.'), NumberFormat);

                            if (lefVal > rightVal)
                            {
                                if (e.ColumnIndex == 1)
                                    cellLeft.Value = cellRight.Value;
                                else if (e.ColumnIndex == 2)
                                    cellRight.Value = cellLeft.Value;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch { }
        }




        /// <summary> 
        /// Konfiguriert das Steuerelement: Wird aufgerufen,
        /// bevor das Steuerelement angezeigt wird.
        /// </summary>
        public void Setup(Dictionary<long, FTComponent._s26_[]> r_pos,
           double min_value, double max_value, FTUnitLength default_unit)
        {
            // Headers are translated before the rows are built.
            SharedResources.TranslateControls(this);
            SharedResources.TransProg(dgRefComp.Columns);

            try
            {
                minValue = min_value;
                maxValue = max_value;
                // Setup rebuilds all rows, so calling it again replaces the earlier content.
                dgRefComp.Rows.Clear();

                foreach (long id in r_pos.Keys)
                {
                    FTComponent._s26_[] data = r_pos[id];

                    // Each id always gets six rows, one per slot, whether or not the data fills
                    // them.
                    string[] label = new string[6];
                    double[] lin = new double[label.Length];
                    double[] lout = new double[label.Length];
                    FTUnitLength[] unit = new FTUnitLength[label.Length];
                    long[] rule_id = new long[label.Length];

                    // collect data
                    for (int i = 0; i < label.Length; i++)
                    {
                        // -1 and a null label mark an unused slot; unused slots still show
                        // default_unit.
                        label[i] = null;
                        lin[i] = -1;
                        lout[i] = -1;
                        unit[i] = default_unit;
                        rule_id[i] = -1;
                    }

                    foreach (FTComponent._s26_ v in data)
                    {
                        // v.number is a 1-based slot. A number outside 1..6 throws, and the outer
                        // catch stops Setup, leaving only the rows added so far.
                        int idx = v.number - 1;
                        label[idx] = v.label;
                        lin[idx] = v.left;
                        lout[idx] = v.right;
                        unit[idx] = v.unit;
                    }

                    // fill rows...
                    for (int i = 0; i < label.Length; i++)
                    {
                        DataGridViewRow row = new DataGridViewRow();

                        DataGridViewTextBoxCell c_label = new DataGridViewTextBoxCell();
                        c_label.Value = label[i];

                        DataGridViewTextBoxCell c_left = new DataGridViewTextBoxCell();
                        // Source and target unit are the same, so this only formats the stored
                        // value.
                        SetConvertedValue(label[i], lin[i], unit[i], unit[i], c_left);

                        DataGridViewTextBoxCell c_right = new DataGridViewTextBoxCell();
                        SetConvertedValue(label[i], lout[i], unit[i], unit[i], c_right);

                        DataGridViewTextBoxCell c_range = new DataGridViewTextBoxCell();

                        DataGridViewComboBoxCell c_unit = new DataGridViewComboBoxCell();
                        c_unit.Items.AddRange(FTConvert._f2ffe_());
                        c_unit.Value = FTConvert.GetUnitLengthStr(unit[i]);
                        // The starting unit that unitComboBox_SelectedIndexChanged converts from.
                        c_unit.Tag = unit[i];

                        SetRangeText((string)c_unit.Value, c_range);


                        // The cell order must match the column indices 0–4 that every handler and
                        // GetValues use.
                        row.Cells.Add(c_label);
                        row.Cells.Add(c_left);
                        row.Cells.Add(c_right);
                        row.Cells.Add(c_range);
                        row.Cells.Add(c_unit);
                        // GetValues groups consecutive rows by this id.
                        row.Tag = id;
                        dgRefComp.Rows.Add(row);
                    }

                }

            }
            catch
            { }
        }

        /// <summary>
        /// Counts a null cell, a null value or an empty string as empty.
        /// </summary>
        private bool IsEmpty(DataGridViewCell cell)
        {
            if (cell == null) return true;
            if (cell.Value == null) return true;
            if (string.IsNullOrEmpty(cell.Value.ToString())) return true;
            return false;
        }



        /// <summary>
        /// Rebuilds one array per id from consecutive rows with the same Tag, numbering entries 1,
        /// 2, … in row order. A row that throws, for example one with no unit value, is skipped.
        /// </summary>
        public Dictionary<long, FTComponent._s26_[]> GetValues()
        {
            Dictionary<long, FTComponent._s26_[]> dict = new Dictionary<long, FTComponent._s26_[]>();

            try
            {
                List<FTComponent._s26_> rm_pos = null;
                long id_test = -1;
                int number = 1;

                foreach (DataGridViewRow row in dgRefComp.Rows)
                {
                    try
                    {
                        // With only one bound filled, the other is copied into it, so a single
                        // value becomes a zero-width interval; these writes change the grid
                        // itself.
                        if (!IsEmpty(row.Cells[0]) && IsEmpty(row.Cells[1]))
                            row.Cells[1].Value = row.Cells[2].Value;

                        if (!IsEmpty(row.Cells[0]) && IsEmpty(row.Cells[2]))
                            row.Cells[2].Value = row.Cells[1].Value;



                        FTComponent._s26_ c_conv_pos = new FTComponent._s26_();

                        string s_unit = row.Cells[4].Value.ToString();
                        string s_label = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";

                        c_conv_pos.label = s_label;

                        double left = -1;
                        if (row.Cells[1].Value != null)
                            double.TryParse(row.Cells[1].Value.ToString().Replace(",", "."), NumberStyles.Float, SharedResources._f3a_, out left);
                        // A missing, unparsable or negative bound stays -1. Such a bound, or one
                        // above maxValue after FTConvert._f3000_, blanks the label, and
                        // DlgDistLabels skips entries with an empty label.
                        if (left < 0 || FTConvert._f3000_(left, FTConvert.GetFTUnitLength(s_unit)) > maxValue)
                            c_conv_pos.label = "";
                        c_conv_pos.left = left;

                        double right = -1;
                        if (row.Cells[2].Value != null)
                            double.TryParse(row.Cells[2].Value.ToString().Replace(",", "."), NumberStyles.Float, SharedResources._f3a_, out right);
                        if (right < 0 || FTConvert._f3000_(right, FTConvert.GetFTUnitLength(s_unit)) > maxValue)
                            c_conv_pos.label = "";
                        c_conv_pos.right = right;



                        c_conv_pos.unit = FTConvert.GetFTUnitLength(s_unit);

                        // A change of id closes the previous group and starts a new list with
                        // numbering reset to 1.
                        if (id_test != (long)row.Tag)
                        {
                            if (rm_pos != null) dict.Add(id_test, rm_pos.ToArray());
                            rm_pos = new List<FTComponent._s26_>();
                            number = 1;

                            id_test = (long)row.Tag;
                        }

                        c_conv_pos.number = number++;
                        rm_pos.Add(c_conv_pos);



                    }
                    catch
                    { }


                }

                // The last group is added only when its id is positive; with no rows the
                // dictionary stays empty.
                if (id_test > 0)
                    dict.Add(id_test, rm_pos.ToArray());
            }
            catch { }

            return dict;
        }


        #region Vom Komponenten-Designer generierter Code
        private void CtrlDistLabels_Load(object sender, EventArgs e)
        {
            // Sizes the grid to the control once, at load.
            dgRefComp.Width = this.Width;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases designer-created components before base cleanup.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgRefComp = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new GalriVia._c154_._c155_();
            ((System.ComponentModel.ISupportInitialize)(this.dgRefComp)).BeginInit();
            this.SuspendLayout();
            // 
            // dgRefComp
            // 
            this.dgRefComp.AllowUserToAddRows = false;
            this.dgRefComp.AllowUserToDeleteRows = false;
            this.dgRefComp.AllowUserToOrderColumns = true;
            this.dgRefComp.AllowUserToResizeRows = false;
            this.dgRefComp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgRefComp.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgRefComp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgRefComp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRefComp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewComboBoxColumn1});
            this.dgRefComp.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgRefComp.Location = new System.Drawing.Point(3, 3);
            this.dgRefComp.MultiSelect = false;
            this.dgRefComp.Name = "dgRefComp";
            this.dgRefComp.RowHeadersVisible = false;
            this.dgRefComp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgRefComp.ShowCellToolTips = false;
            this.dgRefComp.ShowEditingIcon = false;
            this.dgRefComp.Size = new System.Drawing.Size(477, 242);
            this.dgRefComp.TabIndex = 1;
            this.dgRefComp.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgRefComp_CellEndEdit);
            this.dgRefComp.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgRefComp_CellEnter);
            this.dgRefComp.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgRefComp_CellValueChanged);
            this.dgRefComp.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgRefComp_EditingControlShowing);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "~LabelReferenceLabel";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "~LabelIntervalStart";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "~LabelIntervalEnd";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "~ColumnHeaderRange";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.HeaderText = "~LabelUnit";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            // 
            // CtrlDistLabels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgRefComp);
            this.Name = "CtrlDistLabels";
            this.Size = new System.Drawing.Size(483, 248);
            this.Load += new System.EventHandler(this.CtrlDistLabels_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgRefComp)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
