/*
 * Handles the grids and helper buttons of the _c22_ editing form. dgridTerminals rows are kept in
 * step with numberOfTerminals, and they can be moved down, detached or clicked. A click there, or
 * in dgridCableData, looks the tagged ID up in circ and then in the project and highlights the
 * component. In DatagridViewUserdefined, cells keep the typed text in Tag and may show a
 * translation in Value, swapped when editing starts and ends. Dialog handlers put picked text into
 * richTextBox1 or the active cell, and the parent-symbol browse stores a linked ID in _f802_ for
 * _f9b6_. _f59_ is raised around dialogs and menu writes so that handlers which check it return
 * early, and several handlers close the form when the component with ID _f5a_ is gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using static GalriVia._cec_;
using FS5PropertyControlManual;

namespace EvviVan
{
    public partial class _c22_ : Form
    {
        #region Selection in Previous Attribute Velue datagridviews
        /// <summary>
        /// Moves every selected row of dgridTerminals one position down by rebuilding the row list, then
        /// renumbers the first column.
        /// </summary>
        private void _f99c_(object sender, EventArgs e)
        {
            //---
            try
            {
                // The guard on row count-2 stops the move when the last real row is selected,
                // since that row has nothing below it to swap with. The last grid row, index
                // count-1, is not copied into the rebuild.
                int count = dgridTerminals.Rows.Count;
                if (count > 1 && !dgridTerminals.Rows[count - 2].Selected)
                {
                    int first_row_index = dgridTerminals.FirstDisplayedScrollingRowIndex;
                    DataGridViewRow[] rows = new DataGridViewRow[count-1];
                    List<DataGridViewRow> selected = new List<DataGridViewRow>(dgridTerminals.SelectedRows.Count);
                    // The walk runs bottom-up, so each selected row swaps with whatever is already
                    // placed below it, and a selected block slides down as a whole. Trace with A,
                    // B, C where A and B are selected: C goes to slot 2; B takes slot 2 and C
                    // moves to slot 1; A takes slot 1 and C moves to slot 0. The result is C, A,
                    // B.
                    for(int ridx = count-2; ridx >= 0; ridx--)
                    {
                        DataGridViewRow row = dgridTerminals.Rows[ridx];
                        if(dgridTerminals.SelectedRows.Contains(row))
                        {
                            // At this point rows[ridx + 1] always holds an unselected row bubbled
                            // up from below, so the swap lifts that row above the selected one.
                            rows[ridx] = rows[ridx + 1];
                            rows[ridx + 1] = row;
                            selected.Add(row);
                        }
                        else
                            rows[ridx] = row;
                    }
                    dgridTerminals.SuspendLayout();
                    // The order is changed by clearing and re-adding the rows. The selected rows
                    // are remembered in the list so their selection can be restored after the
                    // rebuild.
                    dgridTerminals.Rows.Clear();
                    // A failure while refilling is swallowed here so that the scroll restore and
                    // ResumeLayout below still run.
                    try
                    {
                        // The first column is renumbered 1 to n, as strings, to match the new
                        // order.
                        for(int ridx = 0; ridx < rows.Length; ridx++)
                            rows[ridx].Cells[0].Value = (ridx + 1).ToString();
                        dgridTerminals.Rows.AddRange(rows);
                        // After the rebuild, row 0 always holds an unselected row, so any
                        // selection on it is cleared before the moved rows are selected again.
                        dgridTerminals.Rows[0].Selected = false;
                        foreach(DataGridViewRow row in selected)
                            row.Selected = true;
                    }
                    catch
                    {
                    }
                    // Restores the scroll position taken before Clear, so the view does not jump
                    // to the top.
                    dgridTerminals.FirstDisplayedScrollingRowIndex = first_row_index;
                    dgridTerminals.ResumeLayout();
                }
            }
            catch
            {
            }
        }
        #endregion
        //-----------------------------------------
        #region Attribute Value datagridviews
        private void _f99d_(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        //---
        private void _f99e_(object sender, EventArgs e)
        {
            //---
            try
            {
                // Detaches the selected rows from their linked object and empties and greys out
                // their combo and button cells. Afterwards numberOfTerminals.Minimum is raised to the
                // position of the last row whose button cell still carries a Tag, so the row count
                // cannot be reduced below a row still in use.
                int count = dgridTerminals.Rows.Count;
                dgridTerminals.SuspendLayout();
                // One grey read-only style object is shared by every cell cleared below.
                DataGridViewCellStyle roStyle = new DataGridViewCellStyle();
                roStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                foreach(DataGridViewRow row in dgridTerminals.SelectedRows)
                {
                    // Only rows carrying a link in Tag are cleared, and the new-row placeholder is
                    // skipped.
                    if(row.Tag != null && !row.IsNewRow)
                    {
                        // Tag becomes 0L rather than null, so the row still passes later Tag !=
                        // null checks, now with ID 0.
                        row.Tag = 0L;
                        DataGridViewTextBoxCell cell1 = (DataGridViewTextBoxCell)row.Cells[1];
                        DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)row.Cells[2];
                        // Value is cleared along with Items, because a combo cell whose value is
                        // not among its items raises the grid's DataError.
                        cell2.Value = null;
                        cell2.Items.Clear();
                        cell2.Tag = null;
                        cell2.ReadOnly = true;
                        cell2.Style = roStyle;
                        DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)row.Cells[3];
                        cell3.Value = null;
                        cell3.Items.Clear();
                        cell3.Tag = null;
                        cell3.ReadOnly = true;
                        cell3.Style = roStyle;
                        DataGridViewComboBoxCell cell4 = (DataGridViewComboBoxCell)row.Cells[4];
                        cell4.Value = null;
                        cell4.Items.Clear();
                        cell4.Tag = null;
                        cell4.ReadOnly = true;
                        cell4.Style = roStyle;
                        DataGridViewButtonCell cell5 = (DataGridViewButtonCell)row.Cells[5];
                        cell5.Value = null;
                        // Clearing the button cell's Tag is what removes this row from the
                        // lastused count below.
                        cell5.Tag = null;
                        cell5.ReadOnly = true;
                        cell5.FlatStyle = FlatStyle.Flat;
                        cell5.Style = roStyle;
                    }
                }
                // i is the 1-based row position. With four real rows where only rows 1 and 3 still
                // have a Tag on their button cell, lastused ends at 3 and the control cannot go
                // below 3. With no tagged rows left it is 0.
                int lastused = 0;
                int i = 1;
                foreach(DataGridViewRow row in dgridTerminals.Rows)
                {
                    if(!row.IsNewRow)
                    {
                        if(row.Cells[5].Tag != null)
                            lastused = i;
                    }
                    i++;
                }
                numberOfTerminals.Minimum = lastused;
                dgridTerminals.ResumeLayout();
            }
            catch
            {
            }
        }
        //---
        private void _f99f_(object sender, EventArgs e)
        {
            // Grows or shrinks dgridTerminals to match numberOfTerminals.Value. New rows get their number in the
            // first two columns, and their combo and button cells are read-only and grey.
            dgridTerminals.SuspendLayout();
            try
            {
                // diff is the wanted count minus the rows before the trailing row. Value 5 with
                // Rows.Count 4 gives 2 rows to add. Value 2 with Rows.Count 4 gives -1, so the
                // grid is rebuilt from its first two rows.
                int diff = (int)numberOfTerminals.Value - dgridTerminals.Rows.Count + 1;
                if(diff < 0)
                {
                    // Shrinking keeps rows 0 to Value-1 as they are, clears the grid and adds them
                    // back, which drops the rest.
                    DataGridViewRow[] rows = new DataGridViewRow[(int)numberOfTerminals.Value];
                    for(int ridx = 0; ridx < rows.Length; ridx++)
                        rows[ridx] = dgridTerminals.Rows[ridx];
                    dgridTerminals.Rows.Clear();
                    dgridTerminals.Rows.AddRange(rows);
                }
                DataGridViewCellStyle roStyle = new DataGridViewCellStyle();
                roStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                if(diff > 0)
                {
                    List<DataGridViewRow> rows = new List<DataGridViewRow>(diff);
                    // i starts at Rows.Count, which counts the trailing row, so it is the 1-based
                    // number of the first new row. Adding two rows to a grid with Count 4 numbers
                    // them 4 and 5 in both text columns.
                    int i = dgridTerminals.Rows.Count;
                    for(int k = 0; k < diff; k++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        rows.Add(row);
                        DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                        DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                        DataGridViewComboBoxCell cell3 = new DataGridViewComboBoxCell();
                        DataGridViewComboBoxCell cell4 = new DataGridViewComboBoxCell();
                        DataGridViewComboBoxCell cell5 = new DataGridViewComboBoxCell();
                        DataGridViewButtonCell cell6 = new DataGridViewButtonCell();
                        // The column order is two text cells, three combo cells and one button
                        // cell, matching indexes 2 to 5 that the clearing handler casts.
                        row.Cells.AddRange(cell1, cell2, cell3, cell4, cell5, cell6);
                        // These numbers are stored as int, while the move handler writes its
                        // numbering as strings.
                        cell1.Value = i;
                        cell2.Value = i++;
                        cell3.ReadOnly = true;
                        cell3.Style = roStyle;
                        cell4.ReadOnly = true;
                        cell4.Style = roStyle;
                        cell5.ReadOnly = true;
                        cell5.Style = roStyle;
                        cell6.ReadOnly = true;
                        cell6.FlatStyle = FlatStyle.Flat;
                        cell6.Style = roStyle;
                    }
                    dgridTerminals.Rows.AddRange(rows.ToArray());
                }
            }
            catch
            {
            }
            // ResumeLayout sits outside the try, so it runs even when resizing fails.
            dgridTerminals.ResumeLayout();
        }
        //---
        private void _f9a1_(object sender, DataGridViewCellEventArgs e)
        {
            //---
            try
            {
                int rowindex = e.RowIndex;
                int columnindex = e.ColumnIndex;
                // Header clicks carry negative indexes and are ignored.
                if(rowindex < 0 || columnindex < 0)
                    return;
                DataGridViewRow row = dgridTerminals.Rows[rowindex];
                if(row.Tag != null && !row.IsNewRow)
                {
                    // Tag holds the component ID as a boxed long. A Tag of any other type throws,
                    // and the click is silently dropped by the catch.
                    long ID = (long)row.Tag;
                    FTCircuit cc = circ;
                    // The ID is looked up in the form's circuit first. The project is searched
                    // only when it is absent there, and cc then becomes the circuit that holds the
                    // component.
                    FTComponent comp = circ._f3e2_(ID);
                    if(comp == null && prj != null)
                        comp = prj._f3e2_(ID, out cc);
                    // Only terminals react; any other object type found for the ID is ignored.
                    if(comp != null && comp._f26c6_ == FTObject.ObjectType.Terminal)
                    {
                        // The changes to cc run between _f216f_ and _f2171_, with SetChangedFlag
                        // called just before the closing call.
                        cc._f216f_();
                        foreach(FTComponent c in cc.Components)
                            c.GraphProps._f267f_();
                        _f3c_.InvalidateAllViews(cc, false);
                        // A click on the button column also runs _f90_ and then _f3c_._f555_ for
                        // the circuit.
                        if((DataGridViewCell)dgridTerminals.Rows[rowindex].Cells[columnindex] is DataGridViewButtonCell)
                        {
                            _f90_(sender, e);
                            _f3c_._f555_(cc);
                        }
                        if(comp.GraphProps.visible)
                        {
                            // Only visible components are marked AnimatedHighlighted. The circuit,
                            // the ID and the count 10 go into _f56_, _f992_ and _f57_ before _f55_
                            // is started.
                            comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                            _f56_ = cc;
                            _f992_ = comp.ID;
                            _f57_ = 10;
                            _f55_.Start();
                        }
                        cc.SetChangedFlag();
                        cc._f2171_();
                    }
                }
            }
            catch
            {
            }
        }
        //---
        private void _f9a2_(object sender, DataGridViewRowEventArgs e)
        {
            // The real row count is Rows.Count minus the trailing row. The numeric control is set
            // to it before _f99a_ runs.
            numberOfTerminals.Value = dgridTerminals.Rows.Count - 1;
            _f99a_();
        }
        //---
        private void _f9a3_(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Only the first call of a burst records how many rows are selected; while _f76_ is
            // non-zero, later calls leave it alone.
            if(_f76_ == 0)
                _f76_ = dgridTerminals.SelectedRows.Count;
        }
        //---
        private void _f9a4_(object sender, DataGridViewRowEventArgs e)
        {
            // Each call counts one row down, and _f99a_ runs once the count drops below 1.
            // Deleting three selected rows sets _f76_ to 3, and the third call here brings it to 0
            // and triggers _f99a_ once.
            if(--_f76_ < 1)
                _f99a_();
        }
        #endregion
        //-----------------------------------------
        //---
        #region Port Attribute Value datagridviews
        //---
        private void _f9a5_(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Columns 0 and 1 are compared on their values after FTConvert.PadNumbersForSort, and null cells
            // compare as empty strings. Other columns, and any comparison that throws, fall back
            // to the grid's default sort because Handled stays false.
            if(e.Column.Index == 0 || e.Column.Index == 1)
            {
                try
                {
                    string str1 = (e.CellValue1 == null) ? "" : e.CellValue1.ToString();
                    string str2 = (e.CellValue2 == null) ? "" : e.CellValue2.ToString();
                    str1 = FTConvert.PadNumbersForSort(str1);
                    str2 = FTConvert.PadNumbersForSort(str2);
                    // string.Compare here uses the current culture's rules on the padded strings.
                    e.SortResult = string.Compare(str1, str2);
                    e.Handled = true;
                }
                catch
                {
                }
            }
        }
        //---
        private void _f9a6_(object sender, DataGridViewCellEventArgs e)
        {
            //---
            try
            {
                // Same as the dgridTerminals click handler, but for dgridCableData and only for cables.
                int rowindex = e.RowIndex;
                int columnindex = e.ColumnIndex;
                if(rowindex < 0 || columnindex < 0)
                    return;
                DataGridViewRow row = dgridCableData.Rows[rowindex];
                if(row.Tag != null && !row.IsNewRow)
                {
                    // As in the terminal handler, the boxed long ID in Tag is resolved in circ
                    // first and then in the project. A non-long Tag throws and the click is
                    // ignored.
                    long ID = (long)row.Tag;
                    FTCircuit cc = circ;
                    FTComponent comp = circ._f3e2_(ID);
                    if(comp == null && prj != null)
                        comp = prj._f3e2_(ID, out cc);
                    if(comp != null && comp._f26c6_ == FTObject.ObjectType.Cable)
                    {
                        cc._f216f_();
                        foreach(FTComponent c in cc.Components)
                            c.GraphProps._f267f_();
                        _f3c_.InvalidateAllViews(cc, false);
                        // Button-column clicks run _f90_ and _f3c_._f555_ just as in the terminal
                        // grid.
                        if((DataGridViewCell)dgridCableData.Rows[rowindex].Cells[columnindex] is DataGridViewButtonCell)
                        {
                            _f90_(sender, e);
                            _f3c_._f555_(cc);
                        }
                        if(comp.GraphProps.visible)
                        {
                            comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                            _f56_ = cc;
                            _f992_ = comp.ID;
                            _f57_ = 10;
                            _f55_.Start();
                        }
                        cc.SetChangedFlag();
                        cc._f2171_();
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        //-----------------------------------------
        #region Default Display Values (Appearance) datagridview
        //---
        private void _f9a7_(FTComponent.ComponentGraphics._f2749_ style)
        {
            // _f5a_ identifies the edited component. If it can no longer be found in circ, the
            // form closes instead of refreshing through _f83d_.
            FTComponent comp = circ._f3e2_(_f5a_);
            if(comp == null)
            {
                Close();
                return;
            }

            _f83d_(comp);
        }
        //---
        private void _f681_(object sender, EventArgs e)
        {
            // Uses the same lookup-or-close guard as the other handlers that need the edited
            // component.
            FTComponent comp = circ._f3e2_(_f5a_);
            if(comp == null)
            {
                Close();
                return;
            }
            if(comboBoxBackgroundColor.Visible)
            {
                // comboBoxBackgroundColor takes the colour of comboBoxLineColor only while checkBoxFillWithColor is checked, and is enabled
                // only then.
                if(checkBoxFillWithColor.Checked)
                    comboBoxBackgroundColor.color = comboBoxLineColor.color;
                comboBoxBackgroundColor.Enabled = checkBoxFillWithColor.Checked;
            }

            // _f83d_ runs after the colour controls are updated, so it sees the copied background
            // colour and the new enabled state.
            _f83d_(comp);
        }
        #endregion
        //-----------------------------------------
        //---
        private void _f9a8_(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The cell's Tag holds the text that was typed, while Value may show its
                // translation. Copying Tag back into Value lets editing start from the
                // untranslated text, and _f9ac_ runs CellToTranslateCheck again afterwards.
                if(DatagridViewUserdefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null && DatagridViewUserdefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is string)
                    DatagridViewUserdefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (string)DatagridViewUserdefined.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
                toolStripButtonShowTranslationTable.Enabled = buttonToolsTranslationTable.Enabled;
                toolStripDropDownButtonTextBuffer.DropDownItems.Clear();
                // The text-buffer list depends on the column: column 1 uses _f25c4_, column 3 uses
                // _f25c5_, and every other column uses _f25c3_.
                List<string> strlist = SharedResources._f25c3_;
                if(e.ColumnIndex == 1)
                    strlist = SharedResources._f25c4_;
                else if(e.ColumnIndex == 3)
                    strlist = SharedResources._f25c5_;
                foreach(string str in strlist)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = str;
                    // Each item carries its source list in Tag, so toolStripMenuItem_Click can
                    // pass that list back with the chosen text.
                    item.Tag = strlist;
                    item.Click += toolStripMenuItem_Click;
                    toolStripDropDownButtonTextBuffer.DropDownItems.Add(item);
                }
                // The drop-down is enabled only when the chosen list has entries.
                toolStripDropDownButtonTextBuffer.Enabled = (toolStripDropDownButtonTextBuffer.DropDownItems.Count > 0);
            }
            catch
            {
            }
            // Clipboard copying is switched off here, outside the try so it happens even after a
            // failure. _f9ac_ switches it back on.
            DatagridViewUserdefined.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        }
        //---
        private void CellToTranslateCheck(DataGridViewCell cell)
        {
            // Keeps the entered text in cell.Tag. When the translation table in DatagridViewUserdefined.Tag has an
            // entry for that text, Value shows the translation and the cell gets the Info colour.
            // Rows whose first cell is tagged _f2f79_ or _f2f74_ also copy the entered text into
            // textBoxDescription or textBoxRefNumber.
            try
            {
                DataGridViewRow row = cell.OwningRow;

                bool found = false;

                //---
                if(cell.Tag == null)
                    cell.Tag = cell.Value;
                // Tag is refreshed from Value on every call, so it holds the latest typed text; a
                // cell whose Tag is not a string is never translated. If the table maps "Motor" to
                // "Moteur", typing Motor leaves Tag "Motor" and shows Moteur in Value.
                if(cell.Tag != null && cell.Tag is string)
                {
                    cell.Tag = cell.Value;
                    if(DatagridViewUserdefined.Tag != null && DatagridViewUserdefined.Tag is SharedResources._c11f_)
                    {
                        SharedResources._c11f_ dpt = (SharedResources._c11f_)DatagridViewUserdefined.Tag;
                        if(dpt != null)
                        {
                            string str = (string)cell.Value;
                            if(dpt._f1917_.ContainsKey(str))
                            {
                                found = true;
                                cell.Value = dpt._f1917_[str];
                            }
                        }
                    }
                }
                //---
                if(found)
                {
                    cell.Style.BackColor = Color.FromKnownColor(KnownColor.Info);
                    // The description and reference boxes are updated only when a translation was
                    // found, and they receive the untranslated text from Tag.
                    if(row.Cells[0].Tag is string)
                    {
                        string ptag = (string)row.Cells[0].Tag;
                        if(ptag == FTConst._f2f79_)
                            textBoxDescription.Text = (string)cell.Tag;
                        if(ptag == FTConst._f2f74_)
                            textBoxRefNumber.Text = (string)cell.Tag;
                    }
                }
                else
                    cell.Style.BackColor = DatagridViewUserdefined.DefaultCellStyle.BackColor;
            }
            catch
            {
            }
        }
        //---
        private void _f9ac_(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Negative indexes come from header cells and are skipped.
                if(e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    CellToTranslateCheck(DatagridViewUserdefined.Rows[e.RowIndex].Cells[e.ColumnIndex]);
                // Both edit-time tool buttons are disabled once editing ends, and _f9a8_ enables
                // them again when the next edit starts.
                toolStripButtonShowTranslationTable.Enabled = false;
                toolStripDropDownButtonTextBuffer.Enabled = false;
            }
            catch
            {
            }
            // Restores clipboard copying with header text, outside the try so it always runs.
            DatagridViewUserdefined.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
        }
        //---
        private void _f9ad_(object sender, EventArgs e)
        {
            // _f59_ stays true while the dialog is open, which makes _f9b2_, _f9b5_ and _f9bc_
            // return at once.
            _f59_ = true;
            _c78_ frm = new _c78_();
            // Only a confirmed, non-empty string is inserted. Passing circ.ID, or -1 when there is
            // no circuit, lets AppendLine record the link, since it stores only positive IDs.
            if(frm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(frm.str))
                AppendLine(frm.str, circ != null ? circ.ID : -1);
            //---
            _f59_ = false;
        }
        /// <summary>
        /// Puts str into richTextBox1 at the caret line: an empty line is replaced, otherwise str is
        /// inserted as a new line above it. A positive ID is also mapped to str in AttribLinkIDs,
        /// replacing any earlier mapping of the same text.
        /// </summary>
        private void AppendLine(string str, long ID)
        {
            try
            {
                // AttribLinkIDs is keyed by text, so inserting the same string twice keeps only
                // the later ID.
                if(ID > 0 && !string.IsNullOrEmpty(str))
                    AttribLinkIDs[str] = ID;
                int spos = richTextBox1.SelectionStart;
                if(spos >= 0)
                {
                    // The caret line is found with GetLineFromCharIndex and the text is split on
                    // Environment.NewLine. With lines "a", "" and "c" and the caret on the empty
                    // middle line, the result is a, str, c. With the caret on "a", the result is
                    // str, a, "", c.
                    int line = richTextBox1.GetLineFromCharIndex(spos);
                    string[] lines = richTextBox1.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    if(lines[line].Length < 1)
                    {
                        // Assigning str straight to Text here is overwritten at once by the joined
                        // lines.
                        richTextBox1.Text = lines[line] = str;
                        richTextBox1.Text = String.Join(Environment.NewLine, lines);
                    }
                    else
                    {
                        List<string> slist = new List<string>(lines);
                        // Insert places str at the caret's index, so the caret line and everything
                        // below move down one. Text is set to str in passing and then replaced by
                        // the join.
                        slist.Insert(line, richTextBox1.Text = str);
                        richTextBox1.Text = String.Join(Environment.NewLine, slist.ToArray());
                    }
                }
                else
                    richTextBox1.Text = str;
            }
            catch
            {
                // Any failure in the steps above replaces the whole text with str alone.
                richTextBox1.Text = str;
            }
        }
        //---
        private void _f9af_(object sender, EventArgs e)
        {
            FTComponent comp = circ._f3e2_(_f5a_);
            if(comp == null)
            {
                Close();
                return;
            }

            // _f59_ is raised for the duration of the dialogs so that guarded handlers ignore
            // changes made meanwhile.
            _f59_ = true;
            // desg starts as the circuit's value from _f2140_ and is replaced by the _f1fdb_ of
            // the item selected in comboBoxCustomTranslation, if there is one.
            string desg = circ._f2140_(prj);
            // Works on a clone so the designation picked in comboBoxCustomTranslation is applied only for the lookup,
            // not to the edited component.
            FTComponent sourcecomp = comp.Clone(true, true, true);
            if(sourcecomp.GraphProps.text_box != null)
            {
                try
                {
                    if(comboBoxCustomTranslation.SelectedItem != null && comboBoxCustomTranslation.SelectedItem is _sd_)
                    {
                        _sd_ sd = (_sd_)comboBoxCustomTranslation.SelectedItem;
                        desg = sourcecomp.GraphProps.text_box._f1113_ = sd._f1fdb_;
                    }
                }
                catch
                {
                    // If reading the selection fails, the clone's _f1113_ is reset to null while
                    // desg keeps whatever it held.
                    sourcecomp.GraphProps.text_box._f1113_ = null;
                }
            }

            // _f25ae_ builds the lookup from the prepared clone. When it yields nothing, the
            // circuit-level source from _f25af_ is tried instead, which takes no designation.
            SharedResources._c11f_ dpt = SharedResources._f25ae_(sourcecomp, circ, prj);
            if(dpt != null)
            {
                FTSearchListCtrl._c289_ frm = new FTSearchListCtrl._c289_(dpt, desg, _f82a_);
                // The chosen text is appended with ID -1, so no entry is made in AttribLinkIDs.
                if(frm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(frm.str))
                    AppendLine(frm.str, -1);
            }
            else
            {
                SharedResources._c120_ dptobj = SharedResources._f25af_(circ, prj);
                if(dptobj != null)
                {
                    FTSearchListCtrl._c289_ frm = new FTSearchListCtrl._c289_(dptobj, _f82a_);
                    if(frm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(frm.str))
                        AppendLine(frm.str, -1);
                    // When the dialog sets _f4502_, _f3c_ is marked as changed even if no text was
                    // chosen.
                    if(frm._f4502_)
                        _f3c_.SetChangedFlag();
                }
            }
            _f59_ = false;
        }
        //---
        private void _f9b0_(object sender, EventArgs e)
        {
            FTComponent comp = circ._f3e2_(_f5a_);
            if(comp == null)
            {
                Close();
                return;
            }

            _f59_ = true;
            // Without a project, a new FTProject with an empty name is passed to the browse
            // dialog.
            FTProject project = null;
            if(prj != null)
                project = prj;
            else
                project = new FTProject("");
            //---
            List<long> selectedids = new List<long>();
            string desg = "";
            long id = -1;
            // A typed symbol name is matched against components in all project circuits. The
            // edited component is skipped, as is any with _f2a57_, _f2a26_ or _f2718_ set or with
            // _f2a86_._f2a7f_ clear. A match rewrites desg to the circuit key from _f3293_, a dot
            // and the designation, and records that component's ID.
            if(!string.IsNullOrEmpty(textBoxUniqueSymbolName.Text))
            {
                desg = textBoxUniqueSymbolName.Text;
                if(prj != null)
                {
                    foreach(FTCircuit cc in prj._f32a9_)
                    {
                        foreach(FTComponent cmp in cc.Components)
                        {
                            if(!cmp._f2a57_ && cmp._f2a86_._f2a7f_ && cmp.ID != comp.ID && !cmp._f2a26_ && !cmp._f2718_ && (desg == cmp.designation))
                            {
                                desg = project._f32a9_._f3293_(cc) + "." + cmp.designation;
                                id = cmp.ID;
                                // break leaves only the inner loop, so later circuits compare
                                // their designations against the rewritten, qualified desg.
                                break;
                            }
                        }
                    }
                }
            }
            //---
            if(prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
            {
                // When _f20b8_ reports circ among the project's circuits, components with _f2a26_,
                // _f2718_ or _f26e3_ set are gathered from every circuit; otherwise they come from
                // circ only.
                foreach(FTCircuit cc in prj._f32a9_)
                {
                    foreach(FTComponent cmp in cc.Components)
                    {
                        if(cmp._f2a26_ || cmp._f2718_ || cmp._f26e3_)
                            selectedids.Add(cmp.ID);
                    }
                }
            }
            else
            {
                foreach(FTComponent cmp in circ.Components)
                {
                    if(cmp._f2a26_ || cmp._f2718_ || cmp._f26e3_)
                        selectedids.Add(cmp.ID);
                }
            }
            // The edited component's own ID is always added, and the whole list goes to
            // BrowseAttribs.
            selectedids.Add(comp.ID);
            //---
            BrowseObjectsCtrl.BrowseAttribs attribs = new BrowseObjectsCtrl.BrowseAttribs(project, circ, _f3c_._f11e2_._f1112_, true, false, false, false, false, desg, id, null, selectedids.ToArray());
            if(attribs.ShowDialog(this) == DialogResult.OK)
            {
                if(attribs._f6d_ != null)
                {
                    // _f91d_ becomes the linked component's ID in _f802_, which _f9b6_ later uses
                    // to apply the link.
                    _f802_ = attribs._f91d_;
                    // Everything up to and including the first dot of _f6d_ is dropped, so "S2.K1"
                    // becomes "K1". A dot at position 0 is kept because idx must be positive.
                    int idx = attribs._f6d_.IndexOf('.');
                    if(idx > 0)
                        attribs._f6d_ = attribs._f6d_.Remove(0, idx + 1);
                    textBoxUniqueSymbolName.Text = attribs._f903_;
                    try
                    {
                        FTCircuit cir;
                        FTComponent c = project._f3e2_(_f802_, out cir);
                        // The designating system is copied from the linked component only when its
                        // designation differs from comp._f271a_. Lookup failures are ignored.
                        if(c != null && comp._f271a_ != c.designation)
                            detailedDesignationControl.DesignatingSystem = c._f2a86_.designating_system;
                    }
                    catch
                    {
                    }
                }
                // _f999_ refreshes from comp after any confirmed dialog, even when _f6d_ is null.
                _f999_(comp);
            }
            _f59_ = false;
        }
        //---
        private void _f9b2_(object sender, EventArgs e)
        {
            // Returns while _f59_ is set, so changes made while a dialog or menu holds the flag do
            // not clear the link.
            if(_f59_)
                return;
            FTComponent comp = circ._f3e2_(_f5a_);
            if(comp == null)
            {
                Close();
                return;
            }
            //---
            _f802_ = 0;
            // With _f802_ zeroed, _f9b6_ applies no parent link until one is browsed again.
            _f999_(comp);
        }
        //---
        private void _f9b3_(object sender, EventArgs e)
        {
            // Copies the checkbox state into the row tagged _f2f79_ in DatagridViewUserdefined or DatagridViewKatalog, stopping
            // at the first one found. A new row is added only when neither grid has such a row and
            // the box is checked. Unchecking with no such row does nothing.
            if(_f80b_)
                return;
            // Rows are identified by the string Tag of their first cell rather than by the
            // displayed Value. A row whose first cell has a null Value is skipped even if it is
            // tagged.
            foreach(DataGridViewRow row in DatagridViewUserdefined.Rows)
            {
                try
                {
                    if(row.Cells[0].Value != null)
                    {
                        string str = row.Cells[0].Value.ToString();
                        if(row.Cells[0].Tag != null && row.Cells[0].Tag is string)
                        {
                            str = (string)row.Cells[0].Tag;
                            if(!string.IsNullOrEmpty(str) && str == FTConst._f2f79_)
                            {
                                // Column 2 is the row's checkbox column and takes the checkbox
                                // state directly.
                                row.Cells[2].Value = checkBoxDoDisplayDKI.Checked;
                                return;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            foreach(DataGridViewRow row in DatagridViewKatalog.Rows)
            {
                try
                {
                    if(row.Cells[0].Value != null)
                    {
                        string str = row.Cells[0].Value.ToString();
                        if(row.Cells[0].Tag != null && row.Cells[0].Tag is string)
                        {
                            str = (string)row.Cells[0].Tag;
                            if(!string.IsNullOrEmpty(str) && str == FTConst._f2f79_)
                            {
                                row.Cells[2].Value = checkBoxDoDisplayDKI.Checked;
                                return;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            if(checkBoxDoDisplayDKI.Checked)
            {
                try
                {
                    DataGridViewCellStyle roStyle = new DataGridViewCellStyle();
                    roStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                    // The new row's label comes from _f25b8_, applied to the _f2f79_ tag and the
                    // circuit string from _f2141_. The tag itself goes into cell1.Tag, so the
                    // loops above find this row next time.
                    string str2 = circ._f2141_(prj);
                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    int lines = 1;
                    string val = FTConst._f2f79_;
                    val = SharedResources._f25b8_(val, str2);
                    cell1.Style = roStyle;
                    cell1.Tag = FTConst._f2f79_;
                    cell1.Value = val;
                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    string val2 = textBoxDescription.Text;
                    // The description text goes into both Tag and Value, following the convention
                    // of CellToTranslateCheck.
                    cell2.Tag = val2;
                    cell2.Value = val2;
                    if(val2 != null && val2.Length > 80)
                        lines = Math.Max(lines, (val2.Length / 80) + 1);
                    DataGridViewCheckBoxCell cell3 = new DataGridViewCheckBoxCell();
                    cell3.Value = true;
                    DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                    cell4.Value = "";
                    DataGridViewRow row;
                    row = new DataGridViewRow();
                    row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    if(lines > 1)
                        row.Height *= lines;
                    row.Cells.Add(cell1);
                    row.Cells.Add(cell2);
                    row.Cells.Add(cell3);
                    row.Cells.Add(cell4);
                    DatagridViewUserdefined.Rows.Add(row);
                    // The label cell is made read-only after the row has joined the grid.
                    cell1.ReadOnly = true;
                }
                catch
                {
                }
            }
        }
        //---
        private void _f9b4_(object sender, EventArgs e)
        {
            _f59_ = true;
            try
            {
                // Unlike _f9af_, the lookup is built straight from the circuit, and the result
                // goes into the cell being edited rather than richTextBox1. With no active editing
                // control, the pick is discarded.
                string desg = circ._f2140_(prj);
                SharedResources._c11f_ dpt = SharedResources._f25ae_(circ, prj);
                if(dpt != null)
                {
                    FTSearchListCtrl._c289_ frm = new FTSearchListCtrl._c289_(dpt, desg, _f82a_);
                    if(frm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(frm.str))
                    {
                        if(DatagridViewUserdefined.EditingControl != null)
                        {
                            try
                            {
                                DatagridViewUserdefined.EditingControl.Text = frm.str;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    SharedResources._c120_ dptobj = SharedResources._f25af_(circ, prj);
                    if(dptobj != null)
                    {
                        FTSearchListCtrl._c289_ frm = new FTSearchListCtrl._c289_(dptobj, _f82a_);
                        if(frm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(frm.str))
                        {
                            if(DatagridViewUserdefined.EditingControl != null)
                            {
                                try
                                {
                                    DatagridViewUserdefined.EditingControl.Text = frm.str;
                                }
                                catch
                                {
                                }
                            }
                        }
                        if(frm._f4502_)
                            _f3c_.SetChangedFlag();
                    }
                }
            }
            catch
            {
            }
            _f59_ = false;
        }
        //---
        private void _f9b5_(object sender, EventArgs e)
        {
            // Index 0 means no inheritance, 1 inherit from the primary symbol, and 2 inherit from
            // the parent object. Switching to 2 saves the state of detailedDesignationControl.checkBoxSuppressInheritedData in _f827_ and
            // forces it off unless _f829_ is set. Indexes 0 and 1 restore it from _f827_.
            if(_f59_)
                return;
            try
            {
                // With the box checked and _f829_ false, switching from index 0 to 2 saves true in
                // _f827_ and clears the box, and switching back to 0 or 1 checks it again.
                if(comboBoxParentSymbolType.SelectedIndex == 0)
                {
                    groupBox2.Visible = false;
                    detailedDesignationControl.InheritOptionText = null;
                    buttonEditParentSymbol.Enabled = false;
                    textBoxUniqueSymbolName.Enabled = false;
                    detailedDesignationControl.checkBoxSuppressInheritedData.Checked = _f827_;
                }
                else if(comboBoxParentSymbolType.SelectedIndex == 1)
                {
                    groupBox2.Text = SharedResources.TransProg("~PrimarySymbol");
                    groupBox2.Visible = true;
                    detailedDesignationControl.InheritOptionText = "~OptionInheritFromPrimarySymbol";
                    buttonEditParentSymbol.Enabled = true;
                    textBoxUniqueSymbolName.Enabled = true;
                    detailedDesignationControl.checkBoxSuppressInheritedData.Checked = _f827_;
                }
                else if(comboBoxParentSymbolType.SelectedIndex == 2)
                {
                    groupBox2.Text = SharedResources.TransProg("~ParentObject");
                    groupBox2.Visible = true;
                    detailedDesignationControl.InheritOptionText = "~OptionInheritFromParentObject";
                    buttonEditParentSymbol.Enabled = true;
                    textBoxUniqueSymbolName.Enabled = true;
                    _f827_ = detailedDesignationControl.checkBoxSuppressInheritedData.Checked;
                    if(!_f829_)
                        detailedDesignationControl.checkBoxSuppressInheritedData.Checked = false;
                }
                //---
                if(comboBoxParentSymbolType.SelectedIndex == 1)
                {
                    // Inheriting from the primary symbol unchecks and locks checkBoxDoDisplayInPartsLists and disables
                    // textBoxObjectID.
                    checkBoxDoDisplayInPartsLists.Checked = false;
                    checkBoxDoDisplayInPartsLists.Enabled = false;
                    textBoxObjectID.Enabled = false;
                }
                else
                {
                    // Leaving index 1 enables both controls again but does not restore the
                    // parts-list checkbox.
                    checkBoxDoDisplayInPartsLists.Enabled = true;
                    textBoxObjectID.Enabled = true;
                }
                //---
                FTComponent comp = circ._f3e2_(_f5a_);
                if(comp == null)
                {
                    Close();
                    return;
                }
                // _f999_ refreshes from the edited component after the control changes above.
                _f999_(comp);
            }
            catch
            {
            }
        }
        //---
        private void _f9b6_(object sender, EventArgs e)
        {
            // _f90_ runs first and unconditionally. The parent link afterwards is applied only
            // when _f802_ holds a positive ID from _f9b0_.
            _f90_(sender, e);

            try
            {
                FTComponent comp = circ._f3e2_(_f5a_);
                if(comp == null)
                {
                    Close();
                    return;
                }

                if(_f802_ > 0)
                {
                    FTCircuit cc = circ;
                    FTComponent c = circ._f3e2_(_f802_);
                    // The project is searched only when the ID is not in circ and prj._f32a9_
                    // exists. _f11f9_ receives the found component, circ and the edited component.
                    if(c == null && prj != null && prj._f32a9_ != null)
                        c = prj._f3e2_(_f802_, out cc);
                    if(c != null)
                        _f3c_._f11f9_(c, circ, comp);
                }
            }
            catch
            {
            }
        }
        //---
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // _f59_ is held while the text is written, so guarded handlers ignore the change.
            _f59_ = true;
            if(DatagridViewUserdefined.EditingControl != null)
            {
                try
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)sender;
                    DatagridViewUserdefined.EditingControl.Text = item.Text;
                    // The item's Tag is the list it was built from in _f9a8_, and that list is
                    // handed to SharedResources._f25c7_ together with the chosen text.
                    SharedResources._f25c7_((List<string>)item.Tag, item.Text);
                }
                catch
                {
                }
            }
            _f59_ = false;
        }
        //---
        private void textAoutoComplete_CheckedChanged(object sender, EventArgs e)
        {
            // comboBoxCustomTranslation is usable only with auto-complete off and at least one entry. Turning
            // auto-complete on selects the entry matching the circuit's designation, or clears the
            // selection when none matches.
            try
            {
                comboBoxCustomTranslation.Enabled = (!checkBoxInheritFromCircuit.Checked && comboBoxCustomTranslation.Items.Count > 0);
                if(checkBoxInheritFromCircuit.Checked && comboBoxCustomTranslation.Items.Count > 0)
                {
                    string desg = circ._f2140_(prj);
                    bool found = false;
                    // Every item is cast to _sd_, so an item of another type throws, and the catch
                    // leaves the selection as it was while Enabled is already set.
                    foreach(_sd_ sd in comboBoxCustomTranslation.Items)
                    {
                        if(sd._f1fdb_ == desg)
                        {
                            comboBoxCustomTranslation.SelectedItem = sd;
                            found = true;
                            break;
                        }
                    }
                    // When nothing matches, SelectedIndex is set to -1, so _f9af_ keeps the
                    // circuit designation as its lookup key.
                    if(!found)
                        comboBoxCustomTranslation.SelectedIndex = -1;
                }
            }
            catch
            {
            }
        }
        //-----------------------------------------
        #region Editing cell callbacks
        //---
        private void _f9ba_(object sender, EventArgs e)
        {
            try
            {
                // Refreshes through _f83d_ like the appearance handlers, and closes the form when
                // the edited component is gone.
                FTComponent comp = circ._f3e2_(_f5a_);
                if(comp == null)
                {
                    Close();
                    return;
                }
                _f83d_(comp);
            }
            catch
            {
            }
        }
        //---
        private _c3e_ _f9bb_(string param, out _c99_ dpt)
        {
            dpt = null;
            try
            {
                // _f822_ is tried first, and _f823_ only when _f822_ has no entry for param; dpt
                // reports which one answered. If _f822_ is null, the result is null and dpt stays
                // null even when _f823_ is set. If both miss and _f823_ exists, dpt is _f823_ and
                // null is returned.
                if(_f822_ != null)
                {
                    dpt = _f822_;
                    _c3e_ parms = _f822_._fc65_(param);
                    if(parms == null && _f823_ != null)
                    {
                        dpt = _f823_;
                        parms = _f823_._fc65_(param);
                    }
                    return parms;
                }
            }
            catch
            {
            }
            return null;
        }
        //---
        private void _f9bc_(object sender, DataGridViewCellEventArgs e)
        {
            // Ignored while _f59_ is set.
            if(_f59_)
                return;
            try
            {
                // error is reset on every call, so it reflects only the cell checked last.
                error = false;
                if(e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
                    // Only column 1 of rows tagged with a _c194_ parameter is validated, and only
                    // FTParameterReal values are checked. Other parameter types keep their
                    // ErrorText.
                    if(row.Tag is _c166_._c167_._c194_ && e.ColumnIndex == 1)
                    {
                        _c166_._c167_._c194_ param = (_c166_._c167_._c194_)row.Tag;
                        DataGridViewCell cell = row.Cells[e.ColumnIndex];
                        try
                        {
                            if(param is _c166_._c167_.FTParameterReal)
                            {
                                _c166_._c167_.FTParameterReal real = param as _c166_._c167_.FTParameterReal;
                                // An empty cell or "-" counts as no value and clears the error.
                                if(cell.Value != null && cell.Value.ToString() != "-")
                                {
                                    string punit = real.unit.GetUnitString();
                                    // Unit text in column 3 overrides the parameter's own unit
                                    // when present, and the min and max checks use that unit.
                                    if(row.Cells[3].Value != null)
                                        punit = row.Cells[3].Value.ToString();
                                    // Commas become dots before parsing with _f3a_, so "2,5" and
                                    // "2.5" both read as 2.5. Text that does not parse lands in
                                    // the catch below and marks the cell with an error.
                                    double num = double.Parse(cell.Value.ToString().Replace(',', '.'), _f3a_);
                                    if(num < real.GetMinValue(punit) || num > real.GetMaxValue(punit))
                                    {
                                        cell.ErrorText = "Error";
                                        error = true;
                                    }
                                    else
                                    {
                                        // xStart and xMax are converted from the entered unit into
                                        // the unit of real._f4f5_ and kept in _f80f_ and _f80e_.
                                        if(param.name == "xStart")
                                            _f80f_ = FTConvert.Value2Value(num, FTConvert.GetFTUnitLength(punit), FTConvert.GetFTUnitLength(real._f4f5_.GetUnitString()));
                                        if(param.name == "xMax")
                                            _f80e_ = FTConvert.Value2Value(num, FTConvert.GetFTUnitLength(punit), FTConvert.GetFTUnitLength(real._f4f5_.GetUnitString()));
                                        if(param.name == "len")
                                        {
                                            // len also sets _f80e_, enlarged by 5%: 100 in that
                                            // unit gives 105. Both xMax and len write _f80e_, so
                                            // whichever was validated last wins.
                                            _f80e_ = FTConvert.Value2Value(num, FTConvert.GetFTUnitLength(punit), FTConvert.GetFTUnitLength(real._f4f5_.GetUnitString())) * 1.05;
                                        }
                                        cell.ErrorText = null;
                                    }
                                }
                                else
                                    cell.ErrorText = null;
                            }
                        }
                        catch
                        {
                            cell.ErrorText = "Error";
                            error = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion


    }
}
