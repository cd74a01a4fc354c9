using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GalriVia;

namespace ValdeVan.EvviVan.Table.Base
{
    /// <summary>
    /// A two-dimensional table shown in a circuit text box. It lives in GalriVia because GalriVia
    /// stores it and ValdeVan, which edits it, builds on GalriVia.
    /// </summary>
    public partial class Table2D
    {
        [XmlIgnore]
        public string Ident;
        public List<Row> Rows = new List<Row>();
        public List<Column> Columns = new List<Column>();
        // text height in drawing units before FontSizeFactor
        public double FontSize = 3.5;
        // values of the drawing frame's attributes shown in a title block (a DrawingFrameAttributeCollection)
        [XmlIgnore]
        public Dictionary<string, string> PropertyCollection;

        public Table2D()
        {
        }

        public Table2D(int rows, int columns)
        {
            for (int c = 0; c < columns; c++)
                Columns.Add(new Column());
            for (int r = 0; r < rows; r++)
            {
                Row row = new Row();
                for (int c = 0; c < columns; c++)
                    row.Cells.Add(new CellBase());
                Rows.Add(row);
            }
        }

        // every cell, row by row
        [XmlIgnore]
        public IEnumerable<CellBase> Cells
        {
            get
            {
                foreach (Row row in Rows)
                    foreach (CellBase cell in row.Cells)
                        yield return cell;
            }
        }

        static readonly XmlSerializer serializer = new XmlSerializer(typeof(Table2D));

        // the leading rows marked as header
        public int GetNumberOfHeaderRows()
        {
            int n = 0;
            while (n < Rows.Count && Rows[n].IsHeader) n++;
            return n;
        }

        /// <summary>A table saved as a file of its own (a .tbl file: the table's XML).</summary>
        public static Table2D CreateFromXmlFile(string filename)
        {
            using (FileStream stream = File.OpenRead(filename))
                return (Table2D)serializer.Deserialize(stream);
        }

        /// <summary>
        /// Writes the table as one element named by the circuit file's table tag, with Ident as
        /// its key; Load reads it back.
        /// </summary>
        public void WriteTo(XmlWriter output, bool save_selection_flag)
        {
            output.WriteStartElement(_c1eb_._f370a_);
            output.WriteAttributeString(_c1eb_._f35d0_, Ident ?? "");
            serializer.Serialize(output, this);
            output.WriteEndElement();
        }

        public void Load(Stream stream)
        {
            using (XmlReader reader = XmlReader.Create(stream))
            {
                reader.MoveToContent();
                Ident = reader.GetAttribute(_c1eb_._f35d0_);
                reader.ReadStartElement();
                reader.MoveToContent();
                Table2D read = (Table2D)serializer.Deserialize(reader);
                Rows = read.Rows;
                Columns = read.Columns;
                FontSize = read.FontSize;
            }
        }

        public Table2D CreateCopy()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, this);
                ms.Position = 0;
                Table2D copy = (Table2D)serializer.Deserialize(ms);
                copy.Ident = Ident;
                return copy;
            }
        }

        /// <summary>
        /// The first row of each page when a page holds rowsPerPage rows.
        /// </summary>
        public int[] CalculateStartRowsForExportOf(int rowsPerPage)
        {
            List<int> starts = new List<int> { 0 };
            if (rowsPerPage > 0)
                for (int r = rowsPerPage; r < Rows.Count; r += rowsPerPage)
                    starts.Add(r);
            return starts.ToArray();
        }

        /// <summary>
        /// The rows from StartRow (NumberOfRows of them, or all when 0) as a circuit of text
        /// boxes, one per cell, members of one table group (_f2a4b_, the part a caller places), in
        /// circuit file form. Null when no row is exported.
        /// </summary>
        public MemoryStream ToCirc(ref ToCircExportParams exportParams)
        {
            exportParams.NumberOfExportedRows = 0;
            int end = exportParams.NumberOfRows > 0 ? exportParams.StartRow + exportParams.NumberOfRows : Rows.Count;
            if (end > Rows.Count) end = Rows.Count;
            FTCircuit circ = new FTCircuit(null);
            FTComponent table = new FTComponent(FTObject.ObjectType._e134_);
            table._f2a4b_ = true;
            table._f2a35_ = new FTCircuit._cee_<FTComponent>();
            double y = 0, tableWidth = 0;
            double font = FontSize * (exportParams.FontSizeFactor > 0 ? exportParams.FontSizeFactor : 1) * exportParams.ScaleY;
            for (int r = exportParams.StartRow; r >= 0 && r < end; r++)
            {
                double height = Rows[r].Height * exportParams.ScaleY * (1 + exportParams.AdditionalLineSpaceFacor);
                double x = 0;
                for (int c = 0; c < Rows[r].Cells.Count; c++)
                {
                    double width = (c < Columns.Count ? Columns[c].Width : Column.DefaultWidth) * exportParams.ScaleX * (1 + exportParams.AdditionalCellSpaceFactor);
                    FTComponent text = new FTComponent(FTObject.ObjectType.Text);
                    text.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(new string[] { Rows[r].Cells[c].Text ?? "" },
                        "Arial", font, FontStyle.Regular, 0, Color.Black,
                        FTComponent.ComponentGraphics._f273a_.Left, FTComponent.ComponentGraphics._f273b_.Top,
                        FTComponent.ComponentGraphics.FTTextBox.TextType._ea6_);
                    text.GraphProps.origin = new PointD(x, y);
                    text.GraphProps.extent = new _s19_(width, height);
                    circ.Components.Add(text);
                    table._f2a35_.Add(text);
                    text.GroupParent = table;
                    x += width;
                }
                if (x > tableWidth) tableWidth = x;
                y += height;
                exportParams.NumberOfExportedRows++;
            }
            if (exportParams.NumberOfExportedRows == 0) return null;
            table.GraphProps.extent = new _s19_(tableWidth, y);
            circ.Components.Add(table);
            string file = Path.GetTempFileName();
            try
            {
                if (!new _c1eb_(null)._f389a_(file, circ, null, false, false, false, null)) return null;
                return new MemoryStream(File.ReadAllBytes(file));
            }
            finally { File.Delete(file); }
        }
    }

    public class Row
    {
        public bool IsHeader;
        public double Height = 5;
        public List<CellBase> Cells = new List<CellBase>();
    }

    public class Column
    {
        public const double DefaultWidth = 20;
        public double Width = DefaultWidth;
    }

    public class CellBase
    {
        public string Text = "";
        public CellBorders Borders = new CellBorders();
    }

    public enum CellBorder
    {
        None,
        Default,
    }

    // the lines around a cell
    public class CellBorders
    {
        public CellBorder Left, Top, Right, Bottom;

        public void SetCellBorders(CellBorder border)
        {
            Left = Top = Right = Bottom = border;
        }
    }

    /// <summary>
    /// Placement settings for Table2D.ToCirc; NumberOfExportedRows is its answer.
    /// </summary>
    public struct ToCircExportParams
    {
        public double AdditionalCellSpaceFactor;
        public double AdditionalLineSpaceFacor;
        public double ScaleX;
        public double ScaleY;
        public double FontSizeFactor;
        public int NumberOfRows;
        public int StartRow;
        public int NumberOfExportedRows;
    }
}

namespace ValdeVan.EvviVan.FlexList.Base
{
    /// <summary>
    /// Definition of a flexible list shown in a circuit text box (stored by GalriVia, edited in
    /// ValdeVan): its name and the attribute columns it lists.
    /// </summary>
    public partial class FlexListDefinition
    {
        [XmlIgnore]
        public string Ident;
        public string Name = "";
        public List<string> Columns = new List<string>();
        // columns the list is sorted by, first one first
        public List<string> SortColumns = new List<string>();

        [XmlIgnore]
        public FlexListView View { get { return new FlexListView(this); } }

        static readonly XmlSerializer serializer = new XmlSerializer(typeof(FlexListDefinition));

        // one element named by the circuit file's list tag, with Ident as its key
        public void WriteTo(XmlWriter output)
        {
            output.WriteStartElement(_c1eb_._f3700_);
            output.WriteAttributeString(_c1eb_._f35d0_, Ident ?? "");
            serializer.Serialize(output, this);
            output.WriteEndElement();
        }

        public void Load(Stream stream)
        {
            using (XmlReader reader = XmlReader.Create(stream))
            {
                reader.MoveToContent();
                Ident = reader.GetAttribute(_c1eb_._f35d0_);
                reader.ReadStartElement();
                reader.MoveToContent();
                FlexListDefinition read = (FlexListDefinition)serializer.Deserialize(reader);
                Name = read.Name;
                Columns = read.Columns;
                SortColumns = read.SortColumns;
            }
        }

        public FlexListDefinition CreateCopy()
        {
            FlexListDefinition copy = (FlexListDefinition)MemberwiseClone();
            copy.Columns = new List<string>(Columns);
            copy.SortColumns = new List<string>(SortColumns);
            return copy;
        }
    }

    /// <summary>The layout of a list: the cells of a position (one entry) row.</summary>
    public class FlexListView
    {
        readonly FlexListDefinition definition;

        public FlexListView(FlexListDefinition definition)
        {
            this.definition = definition;
        }

        // an empty cell under each column
        public List<ValdeVan.EvviVan.Table.Base.CellBase> GetPositionRowCells()
        {
            List<ValdeVan.EvviVan.Table.Base.CellBase> cells = new List<ValdeVan.EvviVan.Table.Base.CellBase>();
            foreach (string column in definition.Columns)
                cells.Add(new ValdeVan.EvviVan.Table.Base.CellBase());
            return cells;
        }
    }
}
