using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// The component library window: the open libraries (projects whose tree holds symbol
    /// circuits), one picked above (_f724_) and shown in a tree, and the symbol picked in it. _f6cb_ is the
    /// program's own library, _f6cc_ the technologies the symbols are filtered by (null: all).
    /// </summary>
    public partial class _c20_ : Form
    {
        public FTProject _f6cb_;
        public string[] _f6cc_;

        private _c86_ owner;
        private Dictionary<string, _c1a0_> symbol_specification;
        private List<FTProject> libraries = new List<FTProject>();
        // Libraries made from a project's tree node (objects to be placed), not from a file.
        private List<FTProject> node_libraries = new List<FTProject>();
        private FTProject shown;
        private TreeView tree = new TreeView();
        private ComboBox picker = new ComboBox();
        // Symbols found by name and ident codes assembled, kept until _f7c0_ / _f7d1_.
        private Dictionary<string, FTCircuit> symbol_cache = new Dictionary<string, FTCircuit>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, FTCircuit._cee_<FTComponent>> ident_cache = new Dictionary<string, FTCircuit._cee_<FTComponent>>();

        public _c20_(_c86_ parent, Dictionary<string, _c1a0_> symbol_spec)
        {
            owner = parent;
            symbol_specification = symbol_spec;
            Text = SharedResources.TransProg("~TitleComponentLibrary");
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.MouseDown += new MouseEventHandler(tree_MouseDown);
            tree.MouseMove += new MouseEventHandler(tree_MouseMove);
            Controls.Add(tree);
            picker.Dock = DockStyle.Top;
            picker.DropDownStyle = ComboBoxStyle.DropDownList;
            picker.SelectedIndexChanged += delegate { if (picker.SelectedIndex >= 0 && libraries[picker.SelectedIndex] != shown) _f72b_(libraries[picker.SelectedIndex]); };
            Controls.Add(picker);
            _f6cb_ = new FTProject((string)null);
            _f6cb_._f32a9_ = new FTTreeNode(null);
            _f6cb_._f32a9_.text = Text;
            libraries.Add(_f6cb_);
            shown = _f6cb_;
            _f7a3_();
        }

        /// <summary>
        /// Symbol text updates per symbol string and language; this program keeps none.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> LoadSymStringUpdates()
        {
            return new Dictionary<string, Dictionary<string, string>>();
        }

        public FTProject[] _f71a_()
        {
            return libraries.ToArray();
        }

        public FTProject[] _f729_()
        {
            return node_libraries.ToArray();
        }

        /// <summary>
        /// Opens a library file, or every *.lib file of a folder; a library already open is
        /// returned as it is. Null when nothing could be read.
        /// </summary>
        public FTProject _f71c_(string file_name)
        {
            if (string.IsNullOrEmpty(file_name)) return null;
            FTProject lib = _f72e_(file_name);
            if (lib != null) return lib;
            if (Directory.Exists(file_name))
            {
                foreach (string file in Directory.GetFiles(file_name, "*.lib"))
                    lib = _f71c_(file) ?? lib;
                return lib;
            }
            try
            {
                lib = new _c1eb_(owner._f809_)._f3879_(file_name, null);
            }
            catch
            {
                lib = null;
            }
            if (lib == null || lib._f32a9_ == null) return null;
            libraries.Add(lib);
            _f7a3_();
            return lib;
        }

        /// <summary>
        /// Shows a project's tree node as a library (objects to be placed); select makes it the
        /// library shown.
        /// </summary>
        public FTProject _f71c_(FTTreeNode node, string file_name, bool select)
        {
            FTProject lib = _f72d_(node);
            if (lib == null)
            {
                lib = new FTProject(file_name);
                lib._f32a9_ = node;
                libraries.Add(lib);
                node_libraries.Add(lib);
            }
            if (select) shown = lib;
            _f7a3_();
            return lib;
        }

        public FTProject _f72e_(string file_name)
        {
            return libraries.Find(l => l.file_name != null && string.Equals(l.file_name, file_name, StringComparison.OrdinalIgnoreCase));
        }

        public FTProject _f72d_(FTTreeNode node)
        {
            return libraries.Find(l => l._f32a9_ == node);
        }

        public bool _f72c_(FTTreeNode node)
        {
            return _f72d_(node) != null;
        }

        public FTProject _f724_()
        {
            return shown;
        }

        public void _f72b_(FTProject lib)
        {
            if (lib != null && libraries.Contains(lib)) shown = lib;
            _f7a3_();
        }

        /// <summary>
        /// Shows the library whose file or root node has the given name (the saved selection).
        /// </summary>
        public FTProject _f726_(string name)
        {
            FTProject lib = _f72e_(name) ?? libraries.Find(l => l._f32a9_ != null && l._f32a9_.text == name);
            if (lib != null) _f72b_(lib);
            return lib;
        }

        public void _f725_(FTProject lib)
        {
            if (lib == null || lib == _f6cb_) return;
            libraries.Remove(lib);
            node_libraries.Remove(lib);
            if (shown == lib) shown = _f6cb_;
            symbol_cache.Clear();
            _f7a3_();
        }

        /// <summary>
        /// Library > Show in folder: opens the folder of the library shown; only_check asks
        /// whether it has one.
        /// </summary>
        public bool _f72f_(bool only_check)
        {
            bool possible = shown != null && !string.IsNullOrEmpty(shown.file_name) && File.Exists(shown.file_name);
            if (possible && !only_check)
                try { System.Diagnostics.Process.Start(Path.GetDirectoryName(shown.file_name)); } catch { }
            return possible;
        }

        /// <summary>
        /// Library > Rename: a new name for the library shown (not the program's own); only_check
        /// asks whether it can be renamed.
        /// </summary>
        public bool _f723_(bool only_check)
        {
            bool possible = shown != null && shown != _f6cb_ && shown._f32a9_ != null;
            if (!possible || only_check) return possible;
            using (Form ask = new Form())
            {
                TextBox name = new TextBox { Text = shown._f32a9_.text, Dock = DockStyle.Top };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                ask.Text = SharedResources.TransProg("~MenuItemRenameActiveLibrary");
                ask.Controls.Add(name);
                ask.Controls.Add(ok);
                ask.AcceptButton = ok;
                ask.StartPosition = FormStartPosition.CenterParent;
                ask.Height = 100;
                if (ask.ShowDialog(this) == DialogResult.OK && name.Text.Trim().Length > 0)
                {
                    shown._f32a9_.text = name.Text.Trim();
                    _f7a3_();
                }
            }
            return true;
        }

        /// <summary>
        /// Library > Remove: closes the library shown (not the program's own); only_check asks
        /// whether it can be closed.
        /// </summary>
        public bool _f730_(bool only_check)
        {
            bool possible = shown != null && shown != _f6cb_;
            if (possible && !only_check) _f725_(shown);
            return possible;
        }

        /// <summary>
        /// Filters the symbols by the technologies installed (pneu, hyd, et, auto); no
        /// technologies shows all.
        /// </summary>
        public void _f71d_(string[] technologies)
        {
            _f6cc_ = technologies != null && technologies.Length > 0 ? technologies : null;
            _f7a3_();
        }

        public void ShowAllSymbols()
        {
            _f6cc_ = null;
            _f7a3_();
        }

        /// <summary>
        /// The program language changed (and a library may be shown): the caption follows.
        /// </summary>
        public void _f6e4_(string language, FTProject lib = null)
        {
            Text = SharedResources.TransProg("~TitleComponentLibrary");
            if (lib != null) shown = lib;
            _f7a3_();
        }

        /// <summary>
        /// Builds the tree anew: the library shown, its folders and the symbols that pass the
        /// technology filter; the list above names the open libraries.
        /// </summary>
        public void _f7a3_()
        {
            picker.Items.Clear();
            foreach (FTProject lib in libraries)
                picker.Items.Add(lib._f32a9_ != null && !string.IsNullOrEmpty(lib._f32a9_.text) ? SharedResources.TransProg(lib._f32a9_.text) : Path.GetFileNameWithoutExtension(lib.file_name ?? ""));
            picker.SelectedIndex = libraries.IndexOf(shown);
            tree.BeginUpdate();
            tree.Nodes.Clear();
            if (shown != null && shown._f32a9_ != null)
                tree.Nodes.Add(MakeNode(shown._f32a9_));
            tree.ExpandAll();
            tree.EndUpdate();
        }

        private TreeNode MakeNode(FTTreeNode node)
        {
            TreeNode tn = new TreeNode(SharedResources.TransProg(node.text ?? ""));
            tn.Tag = node;
            if (node._f3262_ != null)
                foreach (FTTreeNode child in node._f3262_) tn.Nodes.Add(MakeNode(child));
            if (node.Circuits != null)
                foreach (FTCircuit circ in node.Circuits)
                    if (PassesFilter(circ))
                        tn.Nodes.Add(new TreeNode(SymbolName(circ)) { Tag = circ });
            return tn;
        }

        // With technologies set, a symbol is shown when a connector of it is of one of them
        // (pneumatic "pneu", hydraulic "hyd", electric "et"), or when none is of a technology
        // (texts, state diagrams).
        private bool PassesFilter(FTCircuit circ)
        {
            if (_f6cc_ == null) return true;
            bool of_technology = false;
            foreach (FTComponent comp in circ.Components)
                foreach (FTConnector con in comp)
                {
                    string tech = con._f1d68_ == FTObject._c297_.Pneumatic ? "pneu" : con._f1d68_ == FTObject._c297_.Hydraulic ? "hyd" : con._f1d68_ == FTObject._c297_.Electric ? "et" : null;
                    if (tech != null && Array.IndexOf(_f6cc_, tech) >= 0) return true;
                    of_technology |= tech != null;
                }
            return !of_technology;
        }

        private static string SymbolName(FTCircuit circ)
        {
            if (!string.IsNullOrEmpty(circ.description)) return circ.description;
            return circ.file_name != null ? Path.GetFileNameWithoutExtension(circ.file_name) : "";
        }

        public void _f7b9_()
        {
            tree.Invalidate();
        }

        /// <summary>
        /// Names of the tree nodes of a library that are open, kept in the options (_c8a_._f6e0_).
        /// </summary>
        public List<string> _f7be_(FTProject lib)
        {
            List<string> open = new List<string>();
            if (lib == shown)
                foreach (TreeNode tn in tree.Nodes) CollectExpanded(tn, open);
            return open;
        }

        private static void CollectExpanded(TreeNode tn, List<string> open)
        {
            if (tn.IsExpanded) open.Add(tn.Text);
            foreach (TreeNode child in tn.Nodes) CollectExpanded(child, open);
        }

        /// <summary>
        /// Adds symbol circuits to a folder of a library.
        /// </summary>
        public void _f7d7_(List<FTCircuit> items, FTTreeNode node)
        {
            if (node.Circuits == null) node.Circuits = new List<FTCircuit>();
            node.Circuits.AddRange(items);
            symbol_cache.Clear();
            _f7a3_();
        }

        /// <summary>
        /// The symbol circuit of that name (file name without extension or description) in the
        /// open libraries; null when there is none.
        /// </summary>
        public FTCircuit _f750_(string sym_name)
        {
            if (string.IsNullOrEmpty(sym_name)) return null;
            FTCircuit found;
            if (symbol_cache.TryGetValue(sym_name, out found)) return found;
            foreach (FTProject lib in libraries)
                if (lib._f32a9_ != null)
                    foreach (FTCircuit circ in lib._f32a9_)
                        if (string.Equals(circ.description, sym_name, StringComparison.OrdinalIgnoreCase)
                            || (circ.file_name != null && string.Equals(Path.GetFileNameWithoutExtension(circ.file_name), sym_name, StringComparison.OrdinalIgnoreCase)))
                        {
                            symbol_cache[sym_name] = circ;
                            return circ;
                        }
            return null;
        }

        public bool _f79b_(string sym_name)
        {
            return _f750_(sym_name) != null;
        }

        /// <summary>
        /// The components of the symbol for an ident (order) code, copied with new IDs; a prefix
        /// ("M", "S") is tried in front of the code. Null, with the reason in info, when no symbol
        /// has that name.
        /// </summary>
        public FTCircuit._cee_<FTComponent> AssembleIdentCode(string code, bool exact, double scale, string prefix, out string info, bool use_cache)
        {
            info = null;
            string name = (prefix ?? "") + code;
            FTCircuit._cee_<FTComponent> comps;
            if (use_cache && ident_cache.TryGetValue(name, out comps)) return comps;
            FTCircuit sym = _f750_(name);
            if (sym == null)
            {
                info = SharedResources.TransProg("~MessageIdentCodeNotFound") + " " + name;
                return null;
            }
            comps = sym.Clone(true, true, true);
            if (use_cache) ident_cache[name] = comps;
            return comps;
        }

        private FTCircuit Selected()
        {
            return tree.SelectedNode != null ? tree.SelectedNode.Tag as FTCircuit : null;
        }

        // A symbol dragged out of the tree: over a circuit window its components are handed to
        // that window (_f306_, marked as taken from the library, _f10ed_), which then takes the
        // mouse and places them where it is released.
        private FTCircuit dragged;

        private void tree_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode node = tree.GetNodeAt(e.Location);
            if (node != null) tree.SelectedNode = node;
            dragged = Selected();
        }

        private void tree_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragged == null || (e.Button & MouseButtons.Left) == 0) { dragged = null; return; }
            _c17_ win = owner._f1203_(Cursor.Position);
            if (win == null) return;
            dragged = null;
            owner._f10ec_ = null;
            owner._f10ed_ = true;
            owner._f10ee_ = true;   // the press the window's release answers was made here
            tree.Capture = false;
            win.Activate();
            win._f306_(_f73f_(), new System.Drawing.Point(0, 0), 1, false, false);
            win.SetCapture(true);
        }

        public bool _f7a0_()
        {
            return Selected() != null;
        }

        /// <summary>
        /// A copy, with new IDs, of the components of the symbol picked in the tree.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f73f_()
        {
            FTCircuit sym = Selected();
            return sym != null ? sym.Clone(true, true, true) : new FTCircuit._cee_<FTComponent>();
        }

        public void _f7c0_()
        {
            symbol_cache.Clear();
        }

        public void _f7d1_()
        {
            ident_cache.Clear();
        }

        /// <summary>
        /// Writes every open library into the symbol folder (SharedResources._f2591_) as a .lib
        /// file named after its root.
        /// </summary>
        public void _f7d2_()
        {
            Directory.CreateDirectory(SharedResources._f2591_);
            _c1eb_ writer = new _c1eb_(owner._f809_);
            foreach (FTProject lib in libraries)
                if (lib._f32a9_ != null && !string.IsNullOrEmpty(lib._f32a9_.text))
                    writer._f38b0_(Path.Combine(SharedResources._f2591_, lib._f32a9_.text + ".lib"), lib, false, null);
        }
    }
}
