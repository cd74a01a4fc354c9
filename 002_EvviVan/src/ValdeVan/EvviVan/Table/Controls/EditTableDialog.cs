// Table editing dialog (missing from the tree; written from its caller in EvviVan): edits the cell
// texts of a copy of a table, its placement (geometric properties), the drawing layer and the
// number of rows per page; the caller takes Table and the values back on OK.
using System;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using ValdeVan.EvviVan.Table.Base;

namespace ValdeVan.EvviVan.Table.Controls
{
    /// <summary>
    /// A modal editor whose grid mirrors the rows of Table. Layer, rows per page and placement are
    /// plain properties that the caller sets before showing the dialog and reads after OK.
    /// </summary>
    public class EditTableDialog : Form
    {
        private DataGridView grid = new DataGridView();
        private GeometricPropertiesControl geometry = new GeometricPropertiesControl();
        /// <summary>
        /// The layer ranges from 0 to 255 and rows per page from 0 to 10000.
        /// </summary>
        private NumericUpDown numericLayer = new NumericUpDown { Minimum = 0, Maximum = 255 };
        private NumericUpDown numericLinesPerPage = new NumericUpDown { Minimum = 0, Maximum = 10000 };

        /// <summary>The edited copy of the table.</summary>
        public Table2D Table { get; private set; }

        /// <summary>
        /// Clamps into the range, because NumericUpDown throws ArgumentOutOfRangeException for a
        /// Value outside Minimum..Maximum: 300 becomes 255, and -1 becomes 0.
        /// </summary>
        public int DrawingLayer { get { return (int)numericLayer.Value; } set { numericLayer.Value = Math.Max(numericLayer.Minimum, Math.Min(numericLayer.Maximum, value)); } }
        public bool Anchor_Right { get { return geometry.Anchor_Right; } set { geometry.Anchor_Right = value; } }
        public bool Anchor_Bottom { get { return geometry.Anchor_Bottom; } set { geometry.Anchor_Bottom = value; } }
        public double ScaleX { get { return geometry.ScaleX; } set { geometry.ScaleX = value; } }
        public double ScaleY { get { return geometry.ScaleY; } set { geometry.ScaleY = value; } }
        public double RotationAngleDegrees { get { return geometry.RotationAngleDegrees; } set { geometry.RotationAngleDegrees = value; } }
        /// <summary>Rows per page when the table is exported; 0 keeps all rows on one page.</summary>
        public int NumberOfLinesPerPage { get { return (int)numericLinesPerPage.Value; } set { numericLinesPerPage.Value = Math.Max(0, Math.Min(numericLinesPerPage.Maximum, value)); } }

        public EditTableDialog(Point location, Table2D table, FTProject project, FTCircuit circuit, string device, string package,
            ManageDataBase._c98_ database, Form owner)
        {
            // The grid edits only Table, built by CreateCopy, or a new empty table when table is
            // null; the caller's table is left as it was.
            Table = table != null ? table.CreateCopy() : new Table2D();
            Owner = owner;
            Text = SharedResources.TransProg("~LabelTable");
            grid.Dock = DockStyle.Fill;
            // Rows are fixed so that grid row r stays aligned with Table.Rows[r], which
            // buttonOK_Click relies on.
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            // There is one grid column for each cell of the widest row. Rows of 2 and 4 cells give
            // four columns headed "1" to "4", and the shorter row's last two grid cells stay
            // empty.
            int columns = 0;
            foreach (Row row in Table.Rows)
                columns = Math.Max(columns, row.Cells.Count);
            for (int c = 0; c < columns; c++)
                grid.Columns.Add("c" + c, (c + 1).ToString());
            foreach (Row row in Table.Rows)
            {
                int r = grid.Rows.Add();
                for (int c = 0; c < row.Cells.Count; c++)
                    grid.Rows[r].Cells[c].Value = row.Cells[c].Text;
            }

            FlowLayoutPanel values = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            values.Controls.Add(new Label { Text = SharedResources.TransProg("~LabelLayer"), AutoSize = true });
            values.Controls.Add(numericLayer);
            values.Controls.Add(new Label { Text = SharedResources.TransProg("~LabelLinesPerPage"), AutoSize = true });
            values.Controls.Add(numericLinesPerPage);
            geometry.Dock = DockStyle.Right;
            // Because the button's DialogResult is OK, the form closes after Click unless the
            // handler sets DialogResult back to None.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel };
            ok.Click += new EventHandler(buttonOK_Click);
            values.Controls.Add(ok);
            values.Controls.Add(cancel);
            Controls.Add(grid);
            Controls.Add(geometry);
            Controls.Add(values);
            AcceptButton = ok;
            CancelButton = cancel;
            Width = 760;
            Height = 480;
            MinimizeBox = ShowInTaskbar = false;
            // as InsertTableDialog: int.MinValue keeps the default start position
            if (location.X != int.MinValue && location.Y != int.MinValue)
            {
                Location = location;
                StartPosition = FormStartPosition.Manual;
            }
            else
                StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Takes the cell texts into the table; wrong geometric values keep the dialog open.</summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With None the form stays open, so the user can correct the geometric values.
            if (geometry.HasErrors)
            {
                DialogResult = DialogResult.None;
                return;
            }
            // Commits the cell being edited, so its text is included below.
            grid.EndEdit();
            // Only cells that exist in Table are written back, and extra grid cells of shorter
            // rows are ignored. An empty cell's null value becomes an empty string through
            // Convert.ToString.
            for (int r = 0; r < Table.Rows.Count; r++)
                for (int c = 0; c < Table.Rows[r].Cells.Count; c++)
                    Table.Rows[r].Cells[c].Text = Convert.ToString(grid.Rows[r].Cells[c].Value);
        }
    }
}
