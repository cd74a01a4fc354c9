using System;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>Which engine moves the bodies whose positions actuate switches and sensors.</summary>
        public CosimulationMode cosimulation_mode = CosimulationMode.Simulator;

        /// <summary>
        /// A tree entry whose file could not be loaded as a circuit (a text file or an unreadable
        /// one); only its file name is kept.
        /// </summary>
        public bool is_placeholder;

        /// <summary>
        /// Adds one parts list row per designated main component of circ, each component once
        /// (ht), its cells from the circuit's attribute table; a row has one cell per column and
        /// the component ID as hidden last cell. When two keys sharing a column hold different
        /// values, both are added to splitKeys and false is returned, so the caller builds the
        /// columns again without merging them.
        /// </summary>
        private static bool _f2211_(FTCircuit circ, int columns, Dictionary<string, int> key_cols, Hashtable ht,
            List<string[]> rows, List<_c1eb_._c1f1_> parts, string lang, bool _f20f5_, bool user_attribs_override_catalog_data,
            SharedResources._c11f_ translations, bool translate, Dictionary<string, bool> splitKeys)
        {
            bool ok = true;
            // The cells come from the circuit's attribute table (_f2121_) as the parts-list view
            // reads them: columns by text or id, a row per component ID, past the +/- mark.
            Dictionary<string, int> index = circ._f2121_.ColumnIndex();
            Dictionary<long, string[]> cells = new Dictionary<long, string[]>();
            foreach (FTCircuit._sf_ line in circ._f2121_.lines ?? new FTCircuit._sf_[0])
                if (line._f209b_ is FTComponent) cells[line._f209b_.ID] = line.columns;
            foreach (FTComponent comp in circ.Components)
            {
                if (!comp._f26d3_ || string.IsNullOrEmpty(comp.designation) || ht.ContainsKey(comp.ID)) continue;
                ht.Add(comp.ID, true);
                string[] row = new string[columns + 1];
                Dictionary<int, string> filled_by = new Dictionary<int, string>();
                foreach (KeyValuePair<string, int> key in key_cols)
                {
                    string value = cells.TryGetValue(comp.ID, out string[] line) && index.TryGetValue(key.Key, out int i) ? line[i] : null;
                    if (string.IsNullOrEmpty(value)) continue;
                    value = value.Substring(1);
                    if (translate && value.StartsWith("~")) value = SharedResources._f25b8_(value, lang);
                    if (row[key.Value] != null && row[key.Value] != value)
                    {
                        splitKeys[key.Key] = true;
                        splitKeys[filled_by[key.Value]] = true;
                        ok = false;
                        continue;
                    }
                    row[key.Value] = value;
                    filled_by[key.Value] = key.Key;
                }
                row[columns] = comp.ID.ToString();
                rows.Add(row);
            }
            return ok;
        }
    }
}
