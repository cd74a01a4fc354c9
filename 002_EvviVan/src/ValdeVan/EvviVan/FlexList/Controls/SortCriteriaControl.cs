// Sort page of the list appearance (missing from the tree; written from SortCriteriaGridController
// and DetailedViewCustomizingControl): one grid row per sort column, the last row empty for a new one.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdeVan.EvviVan.FlexList.Base;

namespace ValdeVan.EvviVan.FlexList.Controls
{
    public class SortCriteriaControl : UserControl
    {
        private FlexListDefinition _listDefinition;
        private SourceGrid.Grid grid = new SourceGrid.Grid { Name = "grid", Dock = DockStyle.Fill, ColumnsCount = 1 };
        private SortCriteriaGridController controller;

        public FlexListDefinition _f4c82_ { get { return _listDefinition; } set { _listDefinition = value; UpdateView(); } }

        public event EventHandler SortCriteriaChanged;

        public SortCriteriaControl()
        {
            controller = new SortCriteriaGridController(this);
            Controls.Add(grid);
        }

        public void UpdateView()
        {
            while (grid.Rows.Count > 0) grid.Rows.Remove(0);
            if (_listDefinition != null)
                foreach (string column in _listDefinition.SortColumns)
                    AddRow(column);
            AddRow("");
        }

        private void AddRow(string column)
        {
            int r = grid.Rows.Count;
            grid.Rows.Insert(r);
            grid[r, 0] = new SourceGrid.Cells.Cell(column);
            grid[r, 0].AddController(controller);
        }

        /// <summary>The sort columns from the grid's filled rows; the grid keeps one empty row at its end.</summary>
        public void UpdateData()
        {
            if (_listDefinition == null) return;
            List<string> columns = new List<string>();
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                string column = Convert.ToString(grid[r, 0].Value);
                if (!string.IsNullOrEmpty(column)) columns.Add(column);
            }
            _listDefinition.SortColumns = columns;
            if (grid.Rows.Count == 0 || !string.IsNullOrEmpty(Convert.ToString(grid[grid.Rows.Count - 1, 0].Value)))
                AddRow("");
            SortCriteriaChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
