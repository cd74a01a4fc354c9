/*
 * Asks for a row and column count and builds a Table2D from them in CreateTable. The counts live
 * in two NumericUpDown controls whose properties clamp assigned values to the controls' range,
 * while default column width and row height are kept in fields that ignore non-positive values.
 * The constructor translates the controls, applies the initial counts and optionally places the
 * form at a given screen point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeVan.EvviVan.Table.Base;
using GalriVia;

namespace ValdeVan.EvviVan.Table.Controls
{
    public partial class InsertTableDialog : Form
    {
        public int NumberOfRows
        {
            get { return (int)this.numberOfRows.Value; }
            set
            {
                try
                {
                    // Out-of-range values are clamped rather than rejected: with the designer's
                    // Minimum of 1 and the control's default Maximum of 100, 0 becomes 1 and 250
                    // becomes 100.
                    if (value < (int)this.numberOfRows.Minimum)
                        this.numberOfRows.Value = this.numberOfRows.Minimum;
                    else if (value > (int)this.numberOfRows.Maximum)
                        this.numberOfRows.Value = this.numberOfRows.Maximum;
                    else
                        this.numberOfRows.Value = value;
                }

                catch (Exception)
                {
                }
            }
        }

        public int NumberOfColumns
        {
            get { return (int)this.numberOfColumns.Value; }
            set
            {
                try
                {
                    if (value < (int)this.numberOfColumns.Minimum)
                        this.numberOfColumns.Value = this.numberOfColumns.Minimum;
                    else if (value > (int)this.numberOfColumns.Maximum)
                        this.numberOfColumns.Value = this.numberOfColumns.Maximum;
                    else
                        this.numberOfColumns.Value = value;
                }

                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Non-positive widths are ignored, keeping the previous value, initially 150;
        /// DefaultRowHeight behaves the same with an initial 20.
        /// </summary>
        public int DefaultColumnWidth
        {
            get { return m_DefaultColumnWidth; }
            set
            {
                if (value > 0)
                    m_DefaultColumnWidth = value;
            }
        }

        public int DefaultRowHeight
        {
            get { return m_DefaultRowHeight; }
            set
            {
                if (value > 0)
                    m_DefaultRowHeight = value;
            }
        }

        //Default value
        private int m_DefaultColumnWidth = 150;
        private int m_DefaultRowHeight = 20;

        public InsertTableDialog(Point location, int defaultRows = 4, int defaultColumns = 2)
        {
            this.InitializeComponent();
            SharedResources.ReplaceHelpButton(this, this._buttonHelp, this.buttonHelp_Click);
            SharedResources.TranslateControls(this);

            // Assigned through the clamping properties, so a defaultRows of 0 still shows 1.
            NumberOfRows = defaultRows;
            NumberOfColumns = defaultColumns;

            this.UpdateFormLocation(location);
        }

        private void UpdateFormLocation(Point location)
        {
            // int.MinValue in either coordinate means no position was given, and the designer's
            // CenterScreen start position stays. StartPosition must be Manual for the assigned
            // Location to be used when the form is shown.
            if (location.X != int.MinValue && location.Y != int.MinValue)
            {
                this.Location = location;
                this.StartPosition = FormStartPosition.Manual;
            }
        }

        #region Event Handlers

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                SharedResources.OpenHelp(this, "dialog-insert-drawing-element-table");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Erstellt aus allen Parametern ein Table2D Object
        /// </summary>
        public Table2D CreateTable()
        {
            try
            {
                // Every row, column and cell of the new table gets the dialog's default height,
                // width and border settings.
                var tab = new Table2D(NumberOfRows, NumberOfColumns);
                foreach (Row row in tab.Rows)
                    row.Height = DefaultRowHeight;

                foreach (Column col in tab.Columns)
                    col.Width = DefaultColumnWidth;

                foreach (CellBase cell in tab.Cells)
                    cell.Borders.SetCellBorders(CellBorder.Default);

                return tab;
            }
            catch (Exception)
            {
            }

            // Reached only when building the table threw, so callers need to handle a null result.
            return null;
        }
    }
}
