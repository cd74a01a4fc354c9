using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace GalriVia
{
    // Members the main window (_c86_) calls that no file of this library declares. Each is
    // written from its callers.

    public partial class FTProject
    {
        /// <summary>Object projects below this project's tree stay open with it (library window).</summary>
        public bool _f14b3_;

        /// <summary>Left out of the project list of the symbol browser.</summary>
        public bool _f32a8_;

        /// <summary>The project's circuits are built from templates and their source files on load.</summary>
        public bool _f32ac_;

        /// <summary>Program version the project file was written with.</summary>
        public string _f13be_;

        /// <summary>The drawing frame of the project: that of its root node.</summary>
        public _c122_ _f2125_ => _f32a9_ != null ? _f32a9_._f2125_ : null;

        /// <summary>The tree node holding the circuit, or null.</summary>
        public FTTreeNode _f326e_(FTCircuit circ)
        {
            return (_f32a9_ == null) ? null : _f32a9_.FindNodeByCirc(circ);
        }

        /// <summary>
        /// The circuit of the data folder (objects to be placed); with create, an empty one is made
        /// in a new or the existing data folder when there is none.
        /// </summary>
        public FTCircuit _f32c1_(bool create)
        {
            if (_f32a9_ == null) return null;
            FTTreeNode node = _f32a9_._f32a5_();
            if (node != null && node.Circuits != null && node.Circuits.Count > 0) return node.Circuits[0];
            if (!create) return null;
            _c166_ kb = null;
            foreach (FTCircuit c in _f32be_()) { kb = c._f809_; break; }
            FTCircuit circ = new FTCircuit(kb);
            circ._f2020_ = true;
            _f32a9_._f32a6_(new List<FTCircuit> { circ });
            return circ;
        }

        /// <summary>The circuit whose name (_f211d_) is name, or null.</summary>
        public FTCircuit _f32c2_(string name)
        {
            foreach (FTCircuit circ in _f32be_())
                if (circ._f211d_ == name) return circ;
            return null;
        }

        /// <summary>Gives circuits loaded without a knowledge base the one passed.</summary>
        public void _f32c7_(_c166_ kb)
        {
            foreach (FTCircuit circ in _f32be_())
                if (circ._f809_ == null) circ._f809_ = kb;
        }

        /// <summary>
        /// The first "nonameN.circ" in the project's folder that neither exists on disk nor names a
        /// circuit of the project.
        /// </summary>
        public string _f13a0_()
        {
            string dir = Path.GetDirectoryName(file_name ?? "") ?? "";
            for (int n = 1; ; n++)
            {
                string path = Path.Combine(dir, "noname" + n + ".circ");
                if (!File.Exists(path) && (_f32a9_ == null || !_f32a9_._f20b8_(path))) return path;
            }
        }

        /// <summary>
        /// Applies the language table to the circuits of node and its children that take their
        /// language from the project (_f1113_ null).
        /// </summary>
        public void _f32c8_(FTTreeNode node, SharedResources._c11f_ dictionary)
        {
            if (node == null) return;
            if (node.Circuits != null)
                foreach (FTCircuit circuit in node.Circuits)
                    if (circuit._f1113_ == null) circuit._f6e4_(dictionary, this);
            if (node._f3262_ != null)
                foreach (FTTreeNode child in node._f3262_)
                    if (child._f1113_ == null) _f32c8_(child, dictionary);
        }
    }

    public partial class FTComponent
    {
        /// <summary>The first of the component's connectors that is connected, or null.</summary>
        public FTConnector connectedCon()
        {
            foreach (FTConnector con in this)
                if (con.connection != null) return con;
            return null;
        }
    }

    public partial class _c1d4_
    {
        /// <summary>
        /// True when comp and every component its connectors are connected to are among elements.
        /// </summary>
        public static bool IsCompComplete(FTComponent comp, List<FTComponent> elements)
        {
            if (!elements.Contains(comp)) return false;
            foreach (FTConnector con in comp)
                if (con.connection != null && con.connection.component != null && !elements.Contains(con.connection.component))
                    return false;
            return true;
        }
    }

    public partial class FTCircuit
    {
        public partial class _c100_
        {
            /// <summary>The stamp (_f2105_) of the last rebuild of the list.</summary>
            public long _f20f7_ = -1;

            /// <summary>
            /// A stamp of what the list shows: the components of the circuits it covers (the
            /// circuit, or the project's pages) with their attributes. Never negative.
            /// </summary>
            public long _f2105_(FTCircuit circuit, FTProject project)
            {
                bool projectWide = _f20b3_ != _f20b2_._e9f_ && project != null && project._f32a9_ != null;
                IEnumerable circuits = projectWide ? (IEnumerable)project._f32a9_ : new FTCircuit[] { circuit };
                long n = 17;
                foreach (FTCircuit c in circuits)
                    foreach (FTComponent comp in c.Components)
                    {
                        n = unchecked(n * 31 + comp.ID);
                        if (comp._f2ae9_ != null)
                            foreach (FTComponent.ComponentAttribute a in comp._f2ae9_)
                                n = unchecked(n * 31 + (a.name + "=" + a.value).GetHashCode());
                    }
                return n & long.MaxValue;
            }
        }
    }
    /// <summary>
    /// The product catalogue of the xDKI program, found through its registry key
    /// (SOFTWARE\Zallevia\xDKI\App, BinDirectory). Its data sit in an Access database
    /// (data\tables\ado\DKI3RUN_2K.mdb) that no provider here can open: the members that need
    /// its contents return null (no catalogue, no languages, no basket), so the main window keeps
    /// the shipped xdki_*.db files.
    /// </summary>
    public partial class _cec_
    {
        private static string SourceDb()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Zallevia\\xDKI\\App"))
            {
                string bin = key == null ? null : key.GetValue("BinDirectory", "") as string;
                if (string.IsNullOrEmpty(bin)) return null;
                string path = Path.Combine(bin, "data\\tables\\ado\\DKI3RUN_2K.mdb");
                return File.Exists(path) ? path : null;
            }
        }

        /// <summary>Stamp of the catalogue (its database's write time), "0" without one.</summary>
        public string _f1fdd_()
        {
            string db = SourceDb();
            return db == null ? "0" : File.GetLastWriteTimeUtc(db).ToString("yyyyMMddHHmmss");
        }

        /// <summary>The catalogue's languages.</summary>
        public _sd_[] _f1fde_() { return null; }

        /// <summary>Index of the catalogue's active language, -1 for none.</summary>
        public int _f1fdf_() { return -1; }

        /// <summary>The shopping basket exported by the catalogue program, or null.</summary>
        public string _f1fe6_() { return null; }

        /// <summary>The basket's rows (tab-separated), or null when the file is missing.</summary>
        public List<string> _f1fe7_(string path)
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : null;
        }

        /// <summary>The basket's part list: a header row of field names, then the parts.</summary>
        public List<string> _f1fe9_(string path)
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        /// <summary>Catalogue entries of the accessories, built from the catalogue database.</summary>
        public List<_c1eb_._c1f1_> MakeXmlAccessoryDb() { return null; }

        /// <summary>Catalogue entries in the language lang, built from the catalogue database.</summary>
        public List<_c1eb_._c1f1_> MakeXmlDb(string lang, bool option) { return null; }

        /// <summary>Part numbers the user added in the catalogue program.</summary>
        public List<_c1eb_._c1f1_._c1f2_> ReadUserPartNumbers() { return null; }

        /// <summary>Line colours the user set in the catalogue program.</summary>
        public List<_c1eb_._c1f1_> ReadUserLineColors(string lang) { return null; }
    }
}
