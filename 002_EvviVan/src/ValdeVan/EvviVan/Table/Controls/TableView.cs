// Table view control (ValdeVan's TableView is missing from the tree; written from the controls that
// place it): draws a Table2D as a grid, zoomed with the mouse wheel while ZoomKey is held.
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeVan.EvviVan.Table.Base;

namespace ValdeVan.EvviVan.Table.Base
{
    /// <summary>The undo list of a table view's edits.</summary>
    public class CommandManager
    {
    }
}

namespace ValdeVan.EvviVan.Table.Controls
{
    public class TableView : UserControl
    {
        public Table2D Table { get; private set; }
        public Keys ZoomKey { get; set; }
        public CommandManager CommandManager { get; set; }
        public bool Editable { get; set; }
        public bool ProtectFlexListTable { get; set; }
        public Color GridColor { get; set; }
        /// <summary>Pixels per drawing unit (mm) at zoom 1.</summary>
        public double XDpi { get; set; }
        public double YDpi { get; set; }
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }
        public double ZoomFactor { get; set; }
        /// <summary>Rows per page (a page line after each run of them), or -1 for one page.</summary>
        public int LinesPerPage { get; private set; }
        private double m_lineSpace, m_cellSpace, m_fontFactor = 1;

        public TableView()
        {
            Table = new Table2D();
            GridColor = Color.LightGray;
            XDpi = YDpi = 4;
            ZoomFactor = 1;
            LinesPerPage = -1;
            DoubleBuffered = true;
        }

        public void InitializeTable(Table2D table, bool resetView)
        {
            SetTable(table, resetView);
        }

        public void SetTable(Table2D table, bool resetView)
        {
            Table = table;
            if (resetView) ZoomFactor = 1;
            Invalidate();
        }

        /// <summary>Shows the table as exported: extra line and cell space and scaled font, page lines every linesPerPage rows.</summary>
        public void SetPrintLayout(bool printLayout, int linesPerPage, double additionalLineSpace, double additionalCellSpace, double fontSizeFactor)
        {
            LinesPerPage = printLayout ? linesPerPage : -1;
            m_lineSpace = additionalLineSpace;
            m_cellSpace = additionalCellSpace;
            m_fontFactor = fontSizeFactor > 0 ? fontSizeFactor : 1;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (ZoomKey != Keys.None && (ModifierKeys & ZoomKey) == ZoomKey)
            {
                ZoomFactor = Math.Max(0.1, Math.Min(10, ZoomFactor * (e.Delta > 0 ? 1.25 : 0.8)));
                Invalidate();
            }
            else
                base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Table == null) return;
            double sx = XDpi * ZoomFactor, sy = YDpi * ZoomFactor;
            float font_size = (float)Math.Max(1, Table.FontSize * m_fontFactor * sy * 0.7);
            using (Pen pen = new Pen(GridColor))
            using (Font font = new Font(FontFamily.GenericSansSerif, font_size, GraphicsUnit.Pixel))
            {
                double y = OffsetY;
                for (int r = 0; r < Table.Rows.Count; r++)
                {
                    Row row = Table.Rows[r];
                    double h = row.Height * (1 + m_lineSpace) * sy, x = OffsetX;
                    for (int c = 0; c < row.Cells.Count; c++)
                    {
                        double w = (c < Table.Columns.Count ? Table.Columns[c].Width : Column.DefaultWidth) * (1 + m_cellSpace) * sx;
                        RectangleF cell = new RectangleF((float)x, (float)y, (float)w, (float)h);
                        e.Graphics.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                        e.Graphics.DrawString(row.Cells[c].Text, font, Brushes.Black, cell);
                        x += w;
                    }
                    y += h;
                    if (LinesPerPage > 0 && (r + 1) % LinesPerPage == 0)
                        e.Graphics.DrawLine(Pens.Blue, OffsetX, (float)y, (float)x, (float)y);
                }
            }
        }
    }
}
