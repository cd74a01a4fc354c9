/*
 * Edits reference labels in a grid: Setup fills one row per numbered slot per key from a
 * dictionary of _s25_ arrays, and GetValues reads the rows back into the same shape. Cells 0 to 5
 * are label, start, end, read-only range text, unit combo box and a hidden display check box.
 * Changing a row's unit converts its start and end from the unit kept in the unit cell's Tag. The
 * _updating flag keeps those writes from re-entering the cell handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan
{
  public class ReferenceLabelsControl : UserControl
  {
    /// <summary>
    /// en-US without user overrides, so parsing after swapping ',' for '.' gives the same result on
    /// every machine.
    /// </summary>
    public static System.Globalization.NumberFormatInfo NumberFormat = new CultureInfo("en-US", false).NumberFormat;
    /// <summary>
    /// Limits from Setup; the range column shows them in each row's unit, and edited values are
    /// checked against them.
    /// </summary>
    private double _min;
    private double _max;
    /// <summary>
    /// Set while converted values are written, so CellValueChanged and CellEnter return at once
    /// instead of reacting to those writes.
    /// </summary>
    private bool _updating = false;
    /// <summary>
    /// Editor currently hooked to the unit handler, kept so it can be unhooked before the next
    /// hook.
    /// </summary>
    private System.Windows.Forms.ComboBox _unitComboBox;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.DataGridView grid;
    private System.Windows.Forms.DataGridViewTextBoxColumn labelColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn startColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn endColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn rangeColumn;
    private GalriVia._c154_._c155_ unitColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn displayColumn;

    public ReferenceLabelsControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Marks edited start and end cells with ErrorText and ticks the hidden display cell when a
    /// label is entered. "12,5" with unit "mm" is read as 12.5, passed through FTConvert._f3000_
    /// and flagged if outside _min to _max; empty or unparseable text is flagged too.
    /// </summary>
    private void Grid_CellValueChanged(Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      if (_updating) return;

      try
      {
        if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
        {
          DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];

          if ((e.ColumnIndex == 1) || (e.ColumnIndex == 2))
          {
            System.Windows.Forms.DataGridViewCell cell = row.Cells[e.ColumnIndex];
            try
            {
              String unit = "mm";
              if (row.Cells[4].Value != null) unit = row.Cells[4].Value.ToString();

              double val = Double.Parse(cell.Value.ToString().Replace(',', '.'), NumberFormat);
              val = FTConvert._f3000_(val, FTConvert.GetFTUnitLength(unit));

              if ((val < _min) || (val > _max))
              {
                cell.ErrorText = "Error";
              }
              else
              {
                cell.ErrorText = null;
              }
            }
            catch
            {
              cell.ErrorText = "Error";
            }
          }
          // Only a non-empty label sets display; clearing the label leaves it unchanged.
          if ((e.ColumnIndex == 0) && (!IsEmpty(row.Cells[0])))
          {
            row.Cells[5].Value = true;
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Converts the row's start and end from the unit in the unit cell's Tag to the picked unit,
    /// then rewrites the range text. Storing the new unit in Tag makes the next change convert from
    /// it. Failures are swallowed, and _updating is still reset.
    /// </summary>
    private void UnitComboBox_SelectedIndexChanged(Object sender, EventArgs e)
    {
      if (_updating) return;
      _updating = true;

      try
      {
        System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox)sender;
        // Tag was set to the current cell when the editor appeared, which gives the row.
        System.Windows.Forms.DataGridViewComboBoxCell cell = (System.Windows.Forms.DataGridViewComboBoxCell)cb.Tag;
        int row = cell.RowIndex;
        FTUnitLength unit_len = (FTUnitLength)grid.Rows[row].Cells[4].Tag;
        String unit_str = (String)cb.SelectedItem;
        FTUnitLength dest_unit = FTConvert.GetFTUnitLength(unit_str);
        String label = grid.Rows[row].Cells[0].ToString();

        if (grid.Rows[row].Cells[1].Value != null)
        {
          double val = (-1.0);
          // Unparseable values are left as they are.
          if (Double.TryParse(grid.Rows[row].Cells[1].Value.ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out val))
            SetConvertedValue(label, val, unit_len, dest_unit, (DataGridViewTextBoxCell)grid.Rows[row].Cells[1]);
        }

        if (grid.Rows[row].Cells[2].Value != null)
        {
          double val = (-1.0);
          if (Double.TryParse(grid.Rows[row].Cells[2].Value.ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out val))
            SetConvertedValue(label, val, unit_len, dest_unit, (DataGridViewTextBoxCell)grid.Rows[row].Cells[2]);
        }

        SetRangeText(unit_str, (DataGridViewTextBoxCell)grid.Rows[row].Cells[3]);
        grid.Rows[row].Cells[4].Tag = dest_unit;
      }
      catch
      {
      }

      _updating = false;
    }

    /// <summary>
    /// Writes FTConvert.Value2Value with five significant digits, so 12.345678 becomes "12.346".
    /// Rows without a label keep an empty cell.
    /// </summary>
    private void SetConvertedValue(String label, double val, FTUnitLength src_unit, FTUnitLength dest_unit, DataGridViewTextBoxCell cell)
    {
      try
      {
        if ((label != null) && (label != ""))
          cell.Value = String.Format(SharedResources._f3a_, "{0:G5}", FTConvert.Value2Value(val, src_unit, dest_unit));
      }
      catch
      {
      }
    }

    /// <summary>
    /// Formats _min and _max, each passed through FTConvert._f3000_, to four significant digits;
    /// results 0 and 250 with "mm" give "(0 .. 250 mm)".
    /// </summary>
    private void SetRangeText(String unit_str, DataGridViewTextBoxCell cell)
    {
      try
      {
        FTUnitLength unit = FTConvert.GetFTUnitLength(unit_str);

        cell.Value = String.Format(SharedResources._f3a_, "({0:G4} .. {1:G4} " + unit_str + ")", FTConvert._f3000_(_min, unit), FTConvert._f3000_(_max, unit));
      }
      catch
      {
      }
    }

    private void Grid_EditingControlShowing(Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
    {
      // hook the unit combo box while its editor is shown
      try
      {
        // Unhooking first stops a reused editor from being subscribed twice.
        if (_unitComboBox != null) _unitComboBox.SelectedIndexChanged -= new EventHandler(UnitComboBox_SelectedIndexChanged);

        if (e.Control is System.Windows.Forms.ComboBox)
        {
          _unitComboBox = e.Control as System.Windows.Forms.ComboBox;
          if (_unitComboBox != null)
          {
            _unitComboBox.SelectedIndexChanged += new EventHandler(UnitComboBox_SelectedIndexChanged);
            _unitComboBox.Tag = ((DataGridView)sender).CurrentCell;
          }
        }
      }
      catch
      {
      }
    }

    private void Grid_CellEndEdit(Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      // unhook the unit combo box when editing ends
      try
      {
        if (_unitComboBox != null) _unitComboBox.SelectedIndexChanged -= new EventHandler(UnitComboBox_SelectedIndexChanged);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Keeps start from exceeding end: when start is greater than end, the cell being entered takes
    /// the other cell's value. With start 30 and end 20, entering start sets it to 20. Empty cells
    /// count as 0.0.
    /// </summary>
    private void Grid_CellEnter(Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      if (_updating) return;

      try
      {
        if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
        {
          DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];

          if ((e.ColumnIndex == 1) || (e.ColumnIndex == 2))
          {
            try
            {
              System.Windows.Forms.DataGridViewCell cell_start = row.Cells[1];
              System.Windows.Forms.DataGridViewCell cell_end = row.Cells[2];

              double val_start = (cell_start.Value == null) ? 0.0 : Double.Parse(cell_start.Value.ToString().Replace(',', '.'), NumberFormat);
              double val_end = (cell_end.Value == null) ? 0.0 : Double.Parse(cell_end.Value.ToString().Replace(',', '.'), NumberFormat);

              if (val_start > val_end)
              {
                if (e.ColumnIndex == 1)
                  cell_start.Value = cell_end.Value;
                else if (e.ColumnIndex == 2)
                  cell_end.Value = cell_start.Value;
              }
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
    /// Translates the control, stores the limits and rebuilds count rows per key in slot order,
    /// with the key in row.Tag. An entry goes to slot number − 1, and a later duplicate number
    /// overwrites an earlier one. A number outside 1 to count throws, and the catch ends the fill
    /// for the remaining keys.
    /// </summary>
    public void Setup(Dictionary<long, GalriVia.FTComponent._s25_[]> r_pos, double min_value, double max_value, int count)
    {
      // update tranlations
      SharedResources.TranslateControls(this);
      SharedResources.TransProg(grid.Columns);

      // Fill grid with values
      try
      {
        _min = min_value;
        _max = max_value;

        grid.Rows.Clear();

        foreach (long id in r_pos.Keys)
        {
          GalriVia.FTComponent._s25_[] posv = r_pos[id];
          
          // Create temp array for unordered elements (0 .. x-1)
          String[] labels       = new String[count];

          double[] lefts         = new double[count];
          double[] rights       = new double[count];

          FTUnitLength[] units = new FTUnitLength[count];
          long[]        ids    = new long[count];

          // Init Array
          for (int i = 0; i < labels.Length; i++)
          {
            labels[i] = null;
            lefts[i] = -1;
            rights[i] = -1;
            units[i] = FTUnitLength.Unit_cm;
            ids[i] = -1;
          }

          // Read list into array at position number
          foreach (GalriVia.FTComponent._s25_ pos in posv)
          {
            int idx = pos.number - 1;

            labels[idx] = pos.label;
            lefts[idx] = pos.left;
            rights[idx] = pos.right;
            units[idx] = pos.unit;
          }

          // Add rows
          for (int i = 0; i < labels.Length; i++)
          {
            // Insert values from list
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewTextBoxCell cell_label = new DataGridViewTextBoxCell();
            cell_label.Value = labels[i];

            DataGridViewTextBoxCell cell_val1 = new DataGridViewTextBoxCell();
            SetConvertedValue(labels[i], lefts[i], units[i], units[i], cell_val1);

            DataGridViewTextBoxCell cell_val2 = new DataGridViewTextBoxCell();
            SetConvertedValue(labels[i], rights[i], units[i], units[i], cell_val2);

            DataGridViewTextBoxCell cell_range = new DataGridViewTextBoxCell();
            DataGridViewComboBoxCell cell_unit = new DataGridViewComboBoxCell();
            cell_unit.Items.AddRange((object[])FTConvert.GetUnitLengthList());
            cell_unit.Value = FTConvert.GetUnitLengthStr(units[i]);
            // Tag records the unit the row's values are expressed in.
            cell_unit.Tag = units[i];
            SetRangeText((String)cell_unit.Value, cell_range);

            DataGridViewCheckBoxCell cell_display = new DataGridViewCheckBoxCell();

            row.Cells.Add(cell_label);
            row.Cells.Add(cell_val1);
            row.Cells.Add(cell_val2);
            row.Cells.Add(cell_range);
            row.Cells.Add(cell_unit);
            row.Cells.Add(cell_display);
            row.Tag = id;
            grid.Rows.Add(row);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// True for a missing cell, a null value or empty text.
    /// </summary>
    private bool IsEmpty(DataGridViewCell cell)
    {
      if (cell == null) return true;
      if (cell.Value == null) return true;
      if (String.IsNullOrEmpty(cell.Value.ToString())) return true;
      return false;
    }

    /// <summary>
    /// Groups consecutive rows with the same Tag, numbering entries from 1 within each group. Rows
    /// tagged 7, 7, 9 give 7 with two entries and 9 with one.
    /// </summary>
    public Dictionary<long, GalriVia.FTComponent._s25_[]> GetValues()
    {
      Dictionary<long, GalriVia.FTComponent._s25_[]> to_return = new Dictionary<long, GalriVia.FTComponent._s25_[]>();

      try
      {
        List<GalriVia.FTComponent._s25_> temp = null;
        long last_ID = -1;
        int number = 1;

        foreach (DataGridViewRow row in grid.Rows)
        {
          try
          {
            // A labelled row with one empty bound gets the other bound, written back into the
            // grid.
            if ((!IsEmpty(row.Cells[0])) && (IsEmpty(row.Cells[1]))) row.Cells[1].Value = row.Cells[2].Value;
            if ((!IsEmpty(row.Cells[0])) && (IsEmpty(row.Cells[2]))) row.Cells[2].Value = row.Cells[1].Value;

            GalriVia.FTComponent._s25_ entry = new GalriVia.FTComponent._s25_();

            // A unit cell with no value throws here, and the row is skipped.
            String unit = row.Cells[4].Value.ToString();
            String label = (row.Cells[0].Value != null) ? row.Cells[0].Value.ToString() : "";


            entry.label = label;

            // A missing value stays -1, but unparseable text becomes 0 because TryParse sets 0 on
            // failure.
            double left = (-1.0);
            if (row.Cells[1].Value != null)
              Double.TryParse(row.Cells[1].Value.ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out left);

            // A negative value, or one above _max after conversion, keeps the entry but blanks its
            // label.
            if ((left < 0) || (FTConvert._f3000_(left, FTConvert.GetFTUnitLength(unit)) > _max))
              entry.label = "";

            entry.left = left;

            double right = (-1.0);
            if (row.Cells[2].Value != null)
              Double.TryParse(row.Cells[2].Value.ToString().Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out right);

            if ((right < 0) || (FTConvert._f3000_(right, FTConvert.GetFTUnitLength(unit)) > _max))
              entry.label = "";

            entry.right = right;
            entry.unit = FTConvert.GetFTUnitLength(unit);

            // Create new entry?
            if (last_ID != (long)row.Tag)
            {
              if (temp != null) to_return.Add(last_ID, temp.ToArray());

              temp = new List<GalriVia.FTComponent._s25_>();
              number = 1;
              last_ID = (long)row.Tag;
            }

            entry.number = number++;

            // store values
            temp.Add(entry);
          }
          catch
          {
          }

        }

        // The last group is added only when last_ID is above 0.
        if (last_ID > 0) to_return.Add(last_ID, temp.ToArray());
      }
      catch
      {
      }

      return to_return;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Column order fixes the cell indices 0 to 5. EditOnEnter opens editors on entry, and users
    /// cannot add rows.
    /// </summary>
    private void InitializeComponent()
    {
      this.grid = new System.Windows.Forms.DataGridView();
      this.labelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.startColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.endColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.rangeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.unitColumn = new GalriVia._c154_._c155_();
      this.displayColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      this.SuspendLayout();
      // 
      // grid
      // 
      this.grid.AllowUserToAddRows = false;
      this.grid.AllowUserToDeleteRows = false;
      this.grid.AllowUserToOrderColumns = true;
      this.grid.AllowUserToResizeRows = false;
      this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.grid.BackgroundColor = System.Drawing.SystemColors.Control;
      this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.labelColumn,
            this.startColumn,
            this.endColumn,
            this.rangeColumn,
            this.unitColumn,
            this.displayColumn});
      this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.grid.Location = new System.Drawing.Point(0, 0);
      this.grid.MultiSelect = false;
      this.grid.Name = "grid";
      this.grid.RowHeadersVisible = false;
      this.grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.grid.ShowCellToolTips = false;
      this.grid.ShowEditingIcon = false;
      this.grid.Size = new System.Drawing.Size(482, 282);
      this.grid.TabIndex = 2;
      this.grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellEndEdit);
      this.grid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellEnter);
      this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellValueChanged);
      this.grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Grid_EditingControlShowing);
      // 
      // labelColumn
      // 
      this.labelColumn.HeaderText = "~LabelReferenceLabel";
      this.labelColumn.Name = "labelColumn";
      // 
      // startColumn
      // 
      this.startColumn.HeaderText = "~LabelIntervalStart";
      this.startColumn.Name = "startColumn";
      // 
      // endColumn
      // 
      this.endColumn.HeaderText = "~LabelIntervalEnd";
      this.endColumn.Name = "endColumn";
      // 
      // rangeColumn
      // 
      this.rangeColumn.HeaderText = "~ColumnHeaderRange";
      this.rangeColumn.Name = "rangeColumn";
      this.rangeColumn.ReadOnly = true;
      // 
      // unitColumn
      // 
      this.unitColumn.HeaderText = "~LabelUnit";
      this.unitColumn.Name = "unitColumn";
      // 
      // displayColumn
      // 
      this.displayColumn.HeaderText = "~DoDisplay";
      this.displayColumn.Name = "displayColumn";
      this.displayColumn.Visible = false;
      // 
      // ReferenceLabelsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grid);
      this.Name = "ReferenceLabelsControl";
      this.Size = new System.Drawing.Size(482, 282);
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
