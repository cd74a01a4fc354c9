// The flex-list evaluation (ValdeVan's FlexList.Base is missing from the tree; written from what the
// flex-list controls call): a list definition applied to a project or circuit gives a table.
using System;
using System.Collections.Generic;
using System.Linq;
using GalriVia;
using ValdeVan.EvviVan.Table.Base;

namespace ValdeVan.EvviVan.FlexList.Base
{
    /// <summary>The object a list is made of: an FTProject or an FTCircuit.</summary>
    public interface IFlexListObject
    {
        object WrappedObject { get; }
    }

    public class FlexListResult
    {
        public Table2D Table = new Table2D();

        public void AppendAdditionalRow(List<CellBase> cells)
        {
            Row row = new Row();
            row.Cells.AddRange(cells);
            Table.Rows.Add(row);
        }
    }

    public static class FlexListEvaluator
    {
        /// <summary>
        /// A header row of the definition's columns, then a row of attribute values for each
        /// component that has a value in at least one column, sorted by the sort columns. A
        /// project lists the circuits in circuits (all circuits when null).
        /// </summary>
        public static FlexListResult Evaluate(FlexListDefinition definition, IFlexListObject root, long[] circuits)
        {
            FlexListResult result = new FlexListResult();
            if (definition == null) return result;
            Row header = new Row { IsHeader = true };
            foreach (string column in definition.Columns)
                header.Cells.Add(new CellBase { Text = column });
            result.Table.Rows.Add(header);
            foreach (string column in definition.Columns)
                result.Table.Columns.Add(new Column());

            List<FTCircuit> list = new List<FTCircuit>();
            object wrapped = root != null ? root.WrappedObject : null;
            if (wrapped is FTCircuit) list.Add((FTCircuit)wrapped);
            else if (wrapped is FTProject)
                foreach (FTCircuit circuit in ((FTProject)wrapped)._f32be_())
                    if (circuits == null || Array.IndexOf(circuits, circuit.ID) >= 0) list.Add(circuit);

            List<Row> rows = new List<Row>();
            foreach (FTCircuit circuit in list)
                foreach (FTComponent comp in circuit.Components)
                {
                    Row row = new Row();
                    bool any = false;
                    foreach (string column in definition.Columns)
                    {
                        string value = comp.GetAttributeValue(column) ?? "";
                        any |= value.Length > 0;
                        row.Cells.Add(new CellBase { Text = value });
                    }
                    if (any) rows.Add(row);
                }
            IOrderedEnumerable<Row> sorted = null;
            foreach (string column in definition.SortColumns)
            {
                int k = definition.Columns.IndexOf(column);
                if (k < 0) continue;
                sorted = sorted == null ? rows.OrderBy(r => r.Cells[k].Text, StringComparer.CurrentCultureIgnoreCase)
                    : sorted.ThenBy(r => r.Cells[k].Text, StringComparer.CurrentCultureIgnoreCase);
            }
            if (sorted != null) rows = sorted.ToList();
            result.Table.Rows.AddRange(rows);
            return result;
        }
    }
}
