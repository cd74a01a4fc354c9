// Stands in for SourceGrid, the grid control library: the grid, its rows and cells, the cell
// context and the cell controller base that SortCriteriaGridController and SortCriteriaControl use.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SourceGrid
{
    public struct Position
    {
        public int Row;
        public int Column;

        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }
    }

    /// <summary>Rows of cells; a key pressed goes to the controllers of the cell at ActivePosition.</summary>
    public class Grid : Control
    {
        public class RowsCollection
        {
            internal readonly List<Cells.Cell[]> rows = new List<Cells.Cell[]>();
            readonly Grid grid;

            internal RowsCollection(Grid grid)
            {
                this.grid = grid;
            }

            public int Count { get { return rows.Count; } }

            public void Insert(int index)
            {
                rows.Insert(index, new Cells.Cell[grid.ColumnsCount]);
            }

            public void Remove(int index)
            {
                rows.RemoveAt(index);
            }
        }

        public RowsCollection Rows { get; private set; }
        public int ColumnsCount { get; set; }
        public Position ActivePosition { get; set; }

        public Grid()
        {
            Rows = new RowsCollection(this);
        }

        public Cells.Cell this[int row, int column]
        {
            get { return Rows.rows[row][column]; }
            set { Rows.rows[row][column] = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Position p = ActivePosition;
            if (p.Row < 0 || p.Row >= Rows.Count || this[p.Row, p.Column] == null) return;
            foreach (Cells.Controllers.ControllerBase controller in this[p.Row, p.Column].Controllers.ToArray())
                controller.OnKeyDown(new CellContext(this, p), e);
        }
    }

    /// <summary>A cell of a grid at a position; setting Value tells the cell's controllers.</summary>
    public class CellContext
    {
        public Grid Grid { get; private set; }
        public Position Position { get; private set; }

        public CellContext(Grid grid, Position position)
        {
            Grid = grid;
            Position = position;
        }

        public object Value
        {
            get { return Grid[Position.Row, Position.Column].Value; }
            set
            {
                Cells.Cell cell = Grid[Position.Row, Position.Column];
                cell.Value = value;
                foreach (Cells.Controllers.ControllerBase controller in cell.Controllers.ToArray())
                    controller.OnValueChanged(this, EventArgs.Empty);
            }
        }
    }
}

namespace SourceGrid.Cells
{
    public class Cell
    {
        public object Value;
        internal readonly List<Controllers.ControllerBase> Controllers = new List<Controllers.ControllerBase>();

        public Cell(object value)
        {
            Value = value;
        }

        public void AddController(Controllers.ControllerBase controller)
        {
            Controllers.Add(controller);
        }
    }
}

namespace SourceGrid.Cells.Controllers
{
    public class ControllerBase
    {
        public virtual void OnValueChanged(CellContext sender, EventArgs e)
        {
        }

        public virtual void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
        }
    }
}
