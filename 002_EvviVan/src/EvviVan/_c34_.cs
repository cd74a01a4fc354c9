using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Position editor of the position-sensor page (_c2e_): one row per position label of each
    /// linked component, with its left and right end between the start and end of travel.
    /// </summary>
    public class _c34_ : UserControl
    {
        private readonly DataGridView grid = new DataGridView();
        private Dictionary<long, FTComponent._s26_[]> values = new Dictionary<long, FTComponent._s26_[]>();

        public _c34_()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("label", "Label");
            grid.Columns.Add("left", "Left");
            grid.Columns.Add("right", "Right");
            Controls.Add(grid);
        }

        /// <summary>
        /// Shows the labels of each component (keyed by component ID); positions outside min..max
        /// are clamped into it.
        /// </summary>
        public void Setup(Dictionary<long, FTComponent._s26_[]> labels, double min, double max, FTUnitLength unit)
        {
            values = labels;
            grid.Rows.Clear();
            foreach (KeyValuePair<long, FTComponent._s26_[]> entry in labels)
                for (int i = 0; i < entry.Value.Length; i++)
                {
                    FTComponent._s26_ l = entry.Value[i];
                    int row = grid.Rows.Add(l.label, System.Math.Min(max, System.Math.Max(min, l.left)), System.Math.Min(max, System.Math.Max(min, l.right)));
                    grid.Rows[row].Tag = new KeyValuePair<long, int>(entry.Key, i);
                    entry.Value[i].unit = unit;
                }
        }

        /// <summary>The labels as edited, keyed by component ID.</summary>
        public Dictionary<long, FTComponent._s26_[]> GetValues()
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                KeyValuePair<long, int> at = (KeyValuePair<long, int>)row.Tag;
                FTComponent._s26_[] labels = values[at.Key];
                labels[at.Value].label = (string)row.Cells[0].Value;
                double d;
                if (double.TryParse(System.Convert.ToString(row.Cells[1].Value), out d)) labels[at.Value].left = d;
                if (double.TryParse(System.Convert.ToString(row.Cells[2].Value), out d)) labels[at.Value].right = d;
            }
            return values;
        }
    }
}
