using System.IO;
using System.Xml;
using ValdeVan.EvviVan.Table.Base;

namespace GalriVia
{
    /// <summary>
    /// Tables built from filled templates (terminal diagrams, cable and report tables).
    /// </summary>
    public class FTTable
    {
        /// <summary>
        /// Turns a filled table template into circuit file form: each visible row element becomes
        /// a table row, the texts of its child elements its cells.
        /// </summary>
        public class _c221_
        {
            // null when the template cannot be read or has no visible row
            public MemoryStream _f3bf5_(Stream template, bool keep_hidden_rows)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(template);
                    Table2D table = new Table2D();
                    foreach (XmlElement row in doc.GetElementsByTagName("row"))
                    {
                        if (!keep_hidden_rows && row.GetAttribute("visible") == "false") continue;
                        Row r = new Row();
                        foreach (XmlNode cell in row.ChildNodes)
                            if (cell is XmlElement)
                                r.Cells.Add(new CellBase { Text = cell.InnerText.Trim() });
                        table.Rows.Add(r);
                    }
                    ToCircExportParams export = new ToCircExportParams { ScaleX = 1, ScaleY = 1 };
                    return table.ToCirc(ref export);
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
