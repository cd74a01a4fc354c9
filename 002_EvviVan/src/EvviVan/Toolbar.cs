/*
 * Handles a set of menu and toolbar commands for the main form. The first exports the visible
 * symbols, connectors and lines of the active page or its project to a semicolon-separated text
 * file. Others open didactic pages, help or a presentation viewer for the selected component,
 * toggle modes, and send page commands through _f12fd_. Packs read from "<domain>.bin" and
 * "ppx.bin" are cached in PackedDidaBinary and PackedPpxBinary under a "domain\lang" key. The
 * component-to-page map comp_jumps is cached for one language at a time. ".lck" files are written
 * beside circuit files to mark them in use, are tracked in AllLockFiles, and are created or
 * removed only when _f11e2_._f1157_ is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Resources;
using System.Runtime.InteropServices;
using GalriVia;

namespace EvviVan
{
	public partial class _c86_ : System.Windows.Forms.Form
	{
        /// <summary>
        /// Collects one tab-separated row per exported symbol, connector and line, then sorts the
        /// rows, numbers them and writes them as semicolon-separated lines after a header. Nothing
        /// is written when no row is collected or the save dialog is cancelled. Any exception ends
        /// the handler silently.
        /// </summary>
        private void _f1674_(object sender, EventArgs e)
        {
            try
            {
                // Uses the project that holds the active page, or _f10c0_ when no such project is
                // found or no page is active.
                FTProject Project = (_f1202_ != null && _f1202_._f288_ != null) ? _f7d6_(_f1202_._f288_) : null;
                if (Project == null)
                    Project = _f10c0_;

                String file_name = "";
                List<FTCircuit> circuits = new List<FTCircuit>();

                // Exports only the active page when it is not listed in the project's page list,
                // or when there is no project or list. Otherwise it exports every page of the
                // project, and file_name comes from the project.
                if (_f1202_ != null && _f1202_._f288_ != null && (Project == null || Project._f32a9_ == null || !Project._f32a9_._f20b8_(_f1202_._f288_)))
                {
                    file_name = _f1202_._f288_.file_name;
                    circuits.Add(_f1202_._f288_);
                }
                else if (Project != null && Project._f32a9_ != null)
                {
                    file_name = Project.file_name;
                    foreach (FTCircuit circ in Project._f32a9_)
                        circuits.Add(circ);
                }

                // Because this stays false, the layer test below requires each component's layer
                // entry to be unset or visible.
                bool show_covered_symbols = false;
                List<String> LstComps = new List<String>();
                // Row numbering starts at 1, so the header line carries no index and the first
                // data row is numbered 1.
                int index = 1;

                foreach (FTCircuit circ in circuits)
                {
                    // A page with _f2020_ set contributes no rows at all.
                    if (circ._f2020_)
                        continue;
                    FTCircuit._cf0_[] layers = circ.Layers;
                    foreach (FTComponent comp in circ.Components)
                    {
                        if (comp._f2a57_ || comp._f2a4c_ || comp._f26e3_ || comp._f26e5_)
                            continue;

                        int layer = comp.GraphProps.layer;
                        // Applies only when the page has a layer table. The layer must lie between
                        // 1 and 255, and its entry must be null or visible. For example, layer 0
                        // is always skipped, and layer 3 is skipped when layers[3].visible is
                        // false.
                        if (layers != null && !(layer > 0 && layer <= 255 && layer >= 1 && (show_covered_symbols || layers[layer] == null || layers[layer].visible)))
                            continue;

                        if (comp.is_cross_reference_object || comp._f26c6_ == FTObject.ObjectType.FunctionalDiagram || comp._f26c6_ == FTObject.ObjectType.LineEnd || comp._f2a75_ != null)
                            continue;
                        // Hidden components are dropped, except terminal strips and light
                        // barriers, which are exported even when not visible.
                        if (!comp.GraphProps.visible && comp._f26c6_ != FTObject.ObjectType.TerminalStrip && comp._f26c6_ != FTObject.ObjectType.LightBarrier)
                            continue;
                        // Text objects are exported only when _f2a4b_ is set.
                        if (comp._f26c6_ == FTObject.ObjectType.Text && !comp._f2a4b_)
                            continue;
                        if (comp._f26c6_ == FTObject.ObjectType.Group || comp._f26c6_ == FTObject.ObjectType.Label || comp._f26c6_ == FTObject.ObjectType.Table || comp._f2a4e_)
                            continue;

                        bool flag;
                        // When _f2a86_._f2a7f_ is set, the designation is computed through _f2a8d_
                        // against this page and project; otherwise the stored designation is used.
                        string temp_designation = comp._f2a86_._f2a7f_ ? comp._f2a8d_(false, circ, circ, Project, out flag) : comp.designation;

                        String comp_list = comp._f56b_;
                        // The placeholder "-\t-" makes list[0] equal "-" for components without a
                        // value. Only the first tab field is used below.
                        if (String.IsNullOrEmpty(comp_list))
                            comp_list = "-\t-";
                        String[] list = comp_list.Split('\t');

                        // The default "Haupt" is replaced by "untergeordnet" when _f2a7f_ is set
                        // and _f802_ is positive. "Neben" replaces either value when _f2718_ is
                        // set, because it is assigned last.
                        String kennung1 = "Haupt";
                        if (comp._f2a86_._f2a7f_ && comp._f2a86_._f802_ > 0) kennung1 = "untergeordnet";
                        if (comp._f2718_) kennung1 = "Neben";
                        String letzteAenderung = comp.DKI.description;
                        if (letzteAenderung == null) letzteAenderung = "";

                        // Each row has six tab fields in header order after Index: designation,
                        // list[0], object kind, sheet (_f211e_), kennung1 and description. The
                        // sort below relies on field 3 being the sheet.
                        LstComps.Add(temp_designation + "\t" + list[0] + "\tSymbol\t" + circ._f211e_ + "\t" + kennung1 + "\t" + letzteAenderung);

                        // Connectors of the component are enumerated directly. Each visible,
                        // designated connector becomes its own row.
                        foreach (FTConnector conn in comp)
                        {
                            if (!conn.GraphProps.visible || String.IsNullOrEmpty(conn.designation))
                                continue;

                            // Any medium not matched below keeps the label "pneumatisch".
                            String medium = "pneumatisch";
                            if (conn._f1d68_ == FTObject._c297_.Hydraulic)
                                medium = "hydraulisch";
                            if (conn._f1d68_ == FTObject._c297_.Electric)
                                medium = "elektrisch";
                            if (conn._f1d68_ == FTObject._c297_._e1d4_)
                                medium = "elektrisch (Marke)";
                            if (conn._f1d68_ == FTObject._c297_.Digital)
                                medium = "digital";

                            // Connector rows join the component and connector designations with
                            // ":". They leave the location and description fields empty, and the
                            // trailing tab keeps the field count at six.
                            LstComps.Add(temp_designation + ":" + conn.designation + "\t\tAnschluss (" + medium + ")\t" + circ._f211e_ + "\t" + kennung1 + "\t");

                            // A connector with a designated line adds a "Leitung" row that has
                            // empty location and kennung fields.
                            if (conn.line != null)
                            {
                                if (!String.IsNullOrEmpty(conn.line.designation))
                                {
                                    String line_letzteAenderung = conn.line.DKI.description;
                                    if (line_letzteAenderung == null) line_letzteAenderung = "";
                                    LstComps.Add(conn.line.designation + "\t\tLeitung\t" + circ._f211e_ + "\t\t" + line_letzteAenderung);
                                }
                            }
                        }
                    }
                }

                // When no row was collected, no dialog is shown and no file is written.
                if (LstComps.Count > 0)
                {
                    _c163_ Dlg = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(new _c1eb_(_f809_)._f2cd8_), true);
                    // Suggests the source file's name with a ".txt" extension. An empty file_name
                    // yields just ".txt".
                    Dlg._f3134_.FileName = Path.GetFileNameWithoutExtension(file_name) + ".txt";
                    Dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;
                    Dlg._f3134_.AddExtension = true;
                    Dlg._f3134_.Filter = SharedResources.TransProg("~FileTypeTextFiles") + " (*.txt;*.csv)|*.txt;*.csv|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
                    DialogResult dlg_result = Dlg.ShowDialog(this);
                    // The chosen name is read before Dispose, because the dialog object is
                    // unusable afterwards.
                    String export_file = Dlg._f3134_.FileName;
                    Dlg.Dispose();
                    if (dlg_result == DialogResult.OK)
                    {
                        // Orders rows first by the normalized sheet field (index 3), then by the
                        // whole line. Null rows sort first. If the comparison throws, the pair
                        // counts as equal.
                        LstComps.Sort(delegate(String x, String y)
                        {
                            try
                            {
                                if (x == null && y == null)
                                    return 0;
                                else if (x == null)
                                    return -1;
                                else if (y == null)
                                    return 1;

                                String[] arr_x = x.Split("\t".ToCharArray());
                                String[] arr_y = y.Split("\t".ToCharArray());
                                // Every row built above has six fields, so the sheet comparison
                                // normally applies. The length guard only matters if a designation
                                // itself contains tabs.
                                if (arr_x.Length > 3 && arr_y.Length > 3)
                                {
                                    int ret = FTCompare.NormalizeLabel(arr_x[3]).CompareTo(FTCompare.NormalizeLabel(arr_y[3]));
                                    if (ret != 0) return ret;
                                }
                                return x.CompareTo(y);
                            }
                            catch { }
                            return 0;
                        });

                        List<string> tmp_export = new List<string>(LstComps.Count + 1);
                        // The header names seven columns: the Index column added here plus the six
                        // tab fields of each row.
                        tmp_export.Add("Index;BMK;Ort;Objekt;BlattNr;Symbolart;Beschreibung");
                        foreach (String line in LstComps)
                        {
                            int line_index = index++;
                            // The index is prepended and every tab becomes a semicolon. For
                            // example, row 1 "K1\t-\tSymbol\t1\tHaupt\t" becomes
                            // "1;K1;-;Symbol;1;Haupt;".
                            String csv_line = line_index.ToString() + ";" + line.Replace("\t", ";");
                            tmp_export.Add(csv_line);
                        }
                        // Replaces any existing file at the chosen path. Write errors are
                        // swallowed by the outer catch.
                        File.WriteAllLines(export_file, tmp_export.ToArray());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Maps the owner menu item's Tag, or its Text when the Tag is null, to a domain folder
        /// key: "pneu", "hyd", "et" or "auto". When _f1301_ has exactly one entry, that entry is
        /// used instead. The checks run in that order, so a value containing both "Pneumatic" and
        /// "Hydraulic" gives "pneu". "auto" also requires the Automotive feature. A null menu, no
        /// owner, no match, or an exception, for example a non-string Tag failing the cast, all
        /// give "pneu".
        /// </summary>
        public String _f167a_(ToolStripDropDownItem menu)
        {
            try
            {
                if (menu != null && menu.OwnerItem != null)
                {
                    string type = (string)menu.OwnerItem.Tag;
                    if (type == null) type = menu.OwnerItem.Text;
                    if (_f1301_.Length == 1) type = _f1301_[0];
                    if (type != null)
                    {
                        if (type.Contains("Pneumatic")) return "pneu";
                        if (type.Contains("Hydraulic")) return "hyd";
                        if (type.Contains("Electric")) return "et";
                        if (type.Contains("Automotive") && SharedResources._f2517_(SharedResources._f2511_.Automotive)) return "auto";
                    }
                }
            }
            catch { }
            return "pneu";
        }

        /// <summary>
        /// Opens "p1.ct" from the language folder of the domain chosen by the clicked menu. The two
        /// handlers that follow differ only in opening "p2.ct" and "p3.ct".
        /// </summary>
        private void _f167c_(Object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripDropDownItem)
                {
                    String circ_type = _f167a_((ToolStripDropDownItem)sender);
                    bool created;
                    _f13e2_(Path.Combine(_f1681_(circ_type), "p1.ct"), out created, false, false);
                }
            }
            catch { }
        }

        private void _f167d_(Object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripDropDownItem)
                {
                    String circ_type = _f167a_((ToolStripDropDownItem)sender);
                    bool created;
                    _f13e2_(Path.Combine(_f1681_(circ_type), "p2.ct"), out created, false, false);
                }
            }
            catch { }
        }

        private void _f167e_(Object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripDropDownItem)
                {
                    String circ_type = _f167a_((ToolStripDropDownItem)sender);
                    bool created;
                    _f13e2_(Path.Combine(_f1681_(circ_type), "p3.ct"), out created, false, false);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the lower-cased current language code only when the domain folder has a
        /// subfolder of that name, and otherwise "en". The domain folder is the DomainPaths entry
        /// when present, else _f13e6_\domain. For example, language "DE" with ...\hyd\de present
        /// gives "de". Whether an "en" folder exists is not checked.
        /// </summary>
        private String GetLanguage(string domain)
        {
            try
            {
                string default_ctdomains_dir = Path.Combine(SharedResources._f13e6_, domain);
                if (DomainPaths.ContainsKey(domain))
                    default_ctdomains_dir = DomainPaths[domain];

                string temp = Path.Combine(default_ctdomains_dir, SharedResources._f1110_.ToLower());
                if (Directory.Exists(temp))
                    return SharedResources._f1110_.ToLower();
            }
            catch { }
            return "en";
        }

        /// <summary>
        /// Returns a full folder path rather than a code. It tries the current language folder,
        /// then the "en" folder, and then the root _f13e6_ when neither exists or an error occurs.
        /// </summary>
        private string _f1681_(string domain)
        {
            try
            {
                string default_ctdomains_dir = Path.Combine(SharedResources._f13e6_, domain);
                if (DomainPaths.ContainsKey(domain))
                    default_ctdomains_dir = DomainPaths[domain];

                string temp = Path.Combine(default_ctdomains_dir, SharedResources._f1110_.ToLower());
                if (!Directory.Exists(temp))
                    temp = Path.Combine(default_ctdomains_dir, "en");

                if (Directory.Exists(temp))
                    return temp;
            }
            catch { }
            return SharedResources._f13e6_;
        }

        /// <summary>
        /// Resolves the presentation folder in the same way, but rooted at _f1684_. With a
        /// DomainPaths entry it goes two levels up and into "ppx\domain". For example, C:\x\ct\hyd
        /// becomes C:\x\ppx\hyd.
        /// </summary>
        private string _f1682_(string domain)
        {
            try
            {
                string default_ctdomains_dir = Path.Combine(SharedResources._f1684_, domain);
                if (DomainPaths.ContainsKey(domain))
                    default_ctdomains_dir = Path.GetFullPath(Path.Combine(DomainPaths[domain], "..", "..", "ppx", domain));

                string temp = Path.Combine(default_ctdomains_dir, SharedResources._f1110_.ToLower());
                if (!Directory.Exists(temp))
                    temp = Path.Combine(default_ctdomains_dir, "en");

                if (Directory.Exists(temp))
                    return temp;
            }
            catch { }
            return SharedResources._f1684_;
        }

        /// <summary>
        /// Loads the didactic pack of every domain, offers the packs matching each domain's current
        /// language in a chooser, and opens the page named by the chosen file. The file's lines,
        /// the start index 1 and the file path are then stored on the new view.
        /// </summary>
        private void _f1685_(object sender, EventArgs e)
        {
            try
            {
                _f1688_();

                // Nothing is shown when no pack could be loaded.
                if (PackedDidaBinary.Count > 0)
                {
                    List<_c1bb_> temp_list = new List<_c1bb_>();
                    foreach (string domain in DomainPaths.Keys)
                    {
                        try
                        {
                            String lang = GetLanguage(domain);
                            // The key has the same "domain\lang" form used by _f1689_ when
                            // caching, for example "hyd\de".
                            String circ_type = domain + "\\" + lang;
                            if (PackedDidaBinary.ContainsKey(circ_type))
                                temp_list.Add(PackedDidaBinary[circ_type]);
                        }
                        catch { }
                    }

                    _c4c_ dlg = new _c4c_(this, _f809_, temp_list, null);

                    if (dlg.ShowDialog() == DialogResult.OK && !String.IsNullOrEmpty(dlg._fca2_) && File.Exists(dlg._fca2_))
                    {
                        String temp_file = dlg._fca2_;
                        String[] dida_arr = File.ReadAllLines(temp_file, System.Text.Encoding.Default);
                        // The chosen file needs at least two lines with a non-empty second line.
                        // Line index 1 is passed to _f603_ to pick the page to open.
                        if (dida_arr != null && dida_arr.Length > 1 && !String.IsNullOrEmpty(dida_arr[1]))
                        {
                            string chosen_dida_symbol = _c17_._f603_(dida_arr, 1, PackedDidaBinary);
                            bool created;
                            _c17_ circ = _f13e2_(chosen_dida_symbol, out created, false, false);
                            if (circ != null)
                            {
                                circ._f2b1_ = dida_arr;
                                circ._f2b2_ = 1;
                                circ._f2b3_ = temp_file;
                                _f121a_();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Each domain is loaded independently, and _f1689_ swallows its own errors, so one
        /// unreadable pack does not stop the others.
        /// </summary>
        private void _f1688_()
        {
            try
            {
                foreach (String domain in DomainPaths.Keys)
                    _f1689_(domain);
            }
            catch { }
        }

        /// <summary>
        /// Loads "&lt;domain&gt;.bin" from the domain's language folder once per domain and
        /// language. A pack whose _f3158_ is null is not cached, so it is retried on the next call.
        /// Switching language adds a separate entry and keeps the old one.
        /// </summary>
        private void _f1689_(string domain)
        {
            try
            {
                String lang = GetLanguage(domain);
                String circ_type = domain + "\\" + lang;
                if (!PackedDidaBinary.ContainsKey(circ_type))
                {
                    String default_ctdomains_dir = _f1681_(domain);
                    _c1bb_ pack = new _c1bb_(Path.Combine(default_ctdomains_dir, domain + ".bin"));
                    if (pack._f3158_ != null)
                        PackedDidaBinary.Add(circ_type, pack);
                }
            }
            catch { }
        }

        /// <summary>
        /// Caches the "hyd" domain's "ppx.bin" pack in the same way; no other domain is loaded
        /// here.
        /// </summary>
        private void _f168a_()
        {
            try
            {
                String domain = "hyd";
                String lang = GetLanguage(domain);
                String circ_type = domain + "\\" + lang;
                if (!PackedPpxBinary.ContainsKey(circ_type))
                {
                    String ppx_dir = _f1682_(domain);
                    _c1bb_ pack = new _c1bb_(Path.Combine(ppx_dir, "ppx.bin"));
                    if (pack._f3158_ != null)
                        PackedPpxBinary.Add(circ_type, pack);
                }
            }
            catch { }
        }

        /// <summary>
        /// After the pack chooser returns an existing file, starts ppview32.exe from _f2594_ on
        /// that file without waiting for it. Start failures are ignored.
        /// </summary>
        private void _f168b_(object sender, EventArgs e)
        {
            try
            {
                _f168a_();

                if (PackedPpxBinary.Count > 0)
                {
                    String domain = "hyd";
                    String lang = GetLanguage(domain);
                    String circ_type = domain + "\\" + lang;

                    if (PackedPpxBinary.ContainsKey(circ_type))
                    {
                        ExtendedPresentationDialog dlg = new ExtendedPresentationDialog(PackedPpxBinary[circ_type]);

                        if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectedFile != null && File.Exists(dlg.SelectedFile))
                        {
                            try
                            {
                                System.Diagnostics.Process process = new System.Diagnostics.Process();
                                process.StartInfo = new System.Diagnostics.ProcessStartInfo();
                                process.StartInfo.FileName = Path.Combine(SharedResources._f2594_, "ppview32.exe");
                                // Quoting keeps a path with spaces as a single argument.
                                process.StartInfo.Arguments = "\"" + dlg.SelectedFile + "\"";
                                process.Start();
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Toggles _f1122_ and swaps in the matching settings pair before refreshing. When the
        /// PageDivider feature is unavailable, _f2df_ is cleared globally and on each view. Views
        /// with _f2df_ or _f2de_ set are reset through _f32f_ and repainted, and then the form
        /// updates through _f127b_ and _f121a_.
        /// </summary>
        private void _f168c_(Object sender, EventArgs e)
        {
            _f11e2_._f1122_ = !_f11e2_._f1122_;
            _f168d_();
            SharedResources._f251d_ = (_f11e2_._f1122_ ? SharedResources._f2516_ : SharedResources._f2515_);
            SharedResources._f251e_ = (_f11e2_._f1122_ ? SharedResources._f251b_ : SharedResources._f251a_);
            _f12fa_();
            if (!SharedResources._f2517_(SharedResources._f2511_.PageDivider))
                _f11e2_._f2df_ = false;
            foreach (_c17_ view in _f10b2_)
            {
                if (view._f2df_ || view._f2de_)
                {
                    if (!SharedResources._f2517_(SharedResources._f2511_.PageDivider))
                        view._f2df_ = false;
                    view._f2de_ = false;
                    view._f32f_();
                    InvalidateAllViews(view._f288_, false);
                }
            }
            _f127b_();
            _f121a_();
        }

        /// <summary>
        /// Copies one of two stored settings pairs into shared state, chosen by the current _f1122_
        /// value.
        /// </summary>
        private void _f168d_()
        {
            try
            {
                if (_f11e2_._f1122_)
                {
                    SharedResources._f251f_ = _f11e2_._f1125_;
                    SharedResources.ModelessDialogs = _f11e2_._f1126_;
                }
                else
                {
                    SharedResources._f251f_ = _f11e2_._f1127_;
                    SharedResources.ModelessDialogs = _f11e2_._f1128_;
                }
            }
            catch { }
        }

        /// <summary>
        /// After the dialog is confirmed, marks each open view's page as changed unless its _f2034_
        /// is set. A page shown in several views is marked once per view.
        /// </summary>
        private void _f168e_(Object sender, EventArgs e)
        {
            try
            {
                ViewQuantityValuesDlg dlg = new ViewQuantityValuesDlg();
                DialogResult res = dlg.ShowDialog();
                if (res == DialogResult.OK)
                {
                    foreach (_c17_ view in _f10b2_)
                        if (view._f288_ != null && !view._f288_._f2034_)
                            view._f288_.SetChangedFlag();
                }
            }
            catch { }
        }

        /// <summary>
        /// Only flips the flag; nothing is refreshed here.
        /// </summary>
        private void _f168f_(Object sender, EventArgs e)
        {
            _f11e2_._f1123_ = !_f11e2_._f1123_;
        }

        private void _f1690_(Object sender, EventArgs e)
        {
            try
            {
                _f12fd_(RegKeyRENVEVIA, "COMMAND", "Messages");
            }
            catch { }
        }

        private void _f1691_(Object sender, EventArgs e)
        {
            try
            {
                _f12fd_(RegKeyRENVEVIA, "COMMAND", "Properties");
            }
            catch { }
        }

        /// <summary>
        /// Builds "{X}Chat", where X is the single character at index 11 of the type string. For
        /// example, a 12-character value ending in "l" gives "{l}Chat". A shorter string throws,
        /// and the catch then sends nothing.
        /// </summary>
        private void _f1692_(Object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    String circ_type = null;
                    // With one entry in _f1301_ the menu Tag is ignored. An empty array throws and
                    // ends the handler.
                    if (_f1301_.Length < 2) circ_type = _f1301_[0];
                    else
                    {
                        ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                        if (menu.Tag != null && menu.Tag is string)
                            circ_type = (string)menu.Tag;
                    }

                    if (!String.IsNullOrEmpty(circ_type))
                        _f12fd_(RegKeyRENVEVIA, "COMMAND", "{" + circ_type.Substring(11, 1) + "}Chat");
                }
            }
            catch { }
        }

        /// <summary>
        /// After confirmation, writes a copy of the active page to the temp folder under the page's
        /// own file name. It then passes "{X}SendTmpFile &lt;path&gt;" to _f12fd_, with X taken
        /// from index 11 of the type string as in the chat command.
        /// </summary>
        private void _f1693_(Object sender, EventArgs e)
        {
            try
            {
                FTProject Project = _f7d6_(_f1202_._f288_);
                if (_f1202_ == null || !_f13e7_(Project, _f1202_._f288_))
                    return;

                if (sender is ToolStripMenuItem)
                {
                    // The "#" in the translated question is replaced by the page's _f211c_ text.
                    String msg = SharedResources.TransProg("~QuestionSendCurrentPageToAdmin").Replace("#", _f1202_._f288_._f211c_);
                    if (MessageBox.Show(msg, "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                    String circ_type = null;
                    if (_f1301_.Length < 2) circ_type = _f1301_[0];
                    else
                    {
                        ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                        if (menu.Tag != null && menu.Tag is string)
                            circ_type = (string)menu.Tag;
                    }

                    if (!String.IsNullOrEmpty(circ_type))
                    {
                        _c1eb_ export = new _c1eb_(null);
                        export._f254a_ = "FluidSIM";
                        export._f13be_ = _f10ad_;
                        FTCircuit circ = _f1635_(_f1202_._f288_, null, null);
                        circ.file_name = circ.file_name = Path.Combine(Path.GetTempPath(), Path.GetFileName(_f1202_._f288_.file_name));
                        export._f389a_(circ.file_name, circ, (string)null, false, true, true, (BackgroundWorker)null);
                        _f12fd_(RegKeyRENVEVIA, "COMMAND", "{" + circ_type.Substring(11, 1) + "}SendTmpFile " + circ.file_name);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// LoadFiles handler of the file preview dialog. It opens each listed file, and for a file
        /// that was already open it calls _f132b_ and applies _f112a_ to the page's components.
        /// _f112b_ always holds the inverse of the dialog's NewDesignationStandard.
        /// </summary>
        public void _f1694_(object sender, EventArgs e)
        {
            try
            {
                SharedResources._f112b_ = _f11e2_._f112b_ = !SelectFilePreview.NewDesignationStandard;
                foreach (String file in SelectFilePreview.Files)
                {
                    bool created;
                    _c17_ view = _f13e2_(file, out created, false, true);
                    if (view != null && !created)
                    {
                        _f132b_(file);
                        FTCircuit._f205c_(_f11e2_._f112a_, view._f288_.Components);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// DlgClosing handler. It keeps the dialog's tile size, subfolder option, designation
        /// choice, bounds and splitter position for the next opening. It then drops the reference
        /// so that _f1698_ creates a fresh dialog.
        /// </summary>
        public void _f1697_(object sender, EventArgs e)
        {
            try
            {
                _f11e2_._f111d_ = SelectFilePreview.TileSize;
                _f11e2_._f111e_ = SelectFilePreview.ShowSubFolderFiles;
                SharedResources._f112b_ = _f11e2_._f112b_ = !SelectFilePreview.NewDesignationStandard;
                _f1695_ = new Rectangle(SelectFilePreview.Location, SelectFilePreview.Size);
                _f1696_ = SelectFilePreview.SplitterDistance;
                SelectFilePreview = null;
            }
            catch { }
        }

        /// <summary>
        /// Keeps at most one modeless preview dialog, owned by this form. A second invocation only
        /// brings it to the front. Both handlers are attached before Show so that no event is
        /// missed.
        /// </summary>
        private void _f1698_(object sender, EventArgs e)
        {
            try
            {
                if (SelectFilePreview == null)
                {
                    List<String> dirs = _f1699_();
                    SelectFilePreview = new SelectFileDialog(_f809_, dirs.ToArray(), _f11e2_._f111d_, _f11e2_._f111e_, !_f11e2_._f112b_, _f1695_, _f1696_);
                    SelectFilePreview.LoadFiles += new EventHandler<EventArgs>(_f1694_);
                    SelectFilePreview.DlgClosing += new EventHandler<EventArgs>(_f1697_);
                    SelectFilePreview.Show(this);
                }
                else
                    SelectFilePreview.BringToFront();
            }
            catch { }
        }

        /// <summary>
        /// Lists the circuit folders for the preview dialog. For example, a domain path C:\x\ct\hyd
        /// gives C:\x\circ. _f2596_ is used when DomainPaths is null or empty.
        /// </summary>
        private List<String> _f1699_()
        {
            List<String> dirs = new List<String>();
            if (DomainPaths != null && DomainPaths.Count > 0)
            {
                foreach (String domain_path in DomainPaths.Values)
                {
                    // Circuit folders sit two levels above each domain path; the same folder twice is dropped.
                    String t = Path.GetFullPath(Path.Combine(domain_path, "..", "..", "circ"));
                    if (!dirs.Contains(t)) dirs.Add(t);
                }
            }
            else
                dirs.Add(SharedResources._f2596_);
            return dirs;
        }

        /// <summary>
        /// Uses the active page and tries didactic pages before help.
        /// </summary>
        private void _f169b_(object sender, EventArgs e)
        {
            if (_f1202_ != null && _f1202_._f288_ != null)
                _f169c_(_f1202_._f288_, true);
        }

        /// <summary>
        /// Opens the didactic page or the help topic for the selected component of the page. The
        /// lowercase name-to-page map comp_jumps is built on first use and rebuilt whenever the
        /// language in _f169a_ differs. If no name is found while didactic pages are wanted, the
        /// lookup runs once more for help only.
        /// </summary>
        public void _f169c_(FTCircuit circ, bool dida_page)
        {
            try
            {
                if (circ != null)
                {
                    // A language change drops the cached map so that page paths follow the new
                    // language.
                    if (SharedResources._f1110_ != _f169a_) comp_jumps = null;

                    if (dida_page && comp_jumps == null)
                    {
                        _f169a_ = SharedResources._f1110_;
                        comp_jumps = new Dictionary<string, string>();

                        foreach (String domain in DomainPaths.Keys)
                        {
                            String lang = GetLanguage(domain);
                            _f1689_(domain);
                            if (PackedDidaBinary.ContainsKey(domain + "\\" + lang))
                            {
                                _c1bb_ pack = PackedDidaBinary[domain + "\\" + lang];

                                String[] files = Didactic._fbc2_(null, pack);
                                foreach (String file in files)
                                {
                                    // Only pack entries whose names start with "p2_" are mapped,
                                    // keyed by their lower-cased descr2. A later entry with the
                                    // same descr2 overwrites an earlier one.
                                    if (file.StartsWith("p2_") && pack != null)
                                    {
                                        byte[] dida_data = pack._f3160_(file);
                                        _c1a4_._s37_ dida_info = _c1a4_._f2eb1_(dida_data);
                                        if (!String.IsNullOrEmpty(dida_info.descr2))
                                        {
                                            String dida_path = Path.Combine(_f1681_(domain), file);
                                            comp_jumps[dida_info.descr2.ToLower()] = dida_path;
                                        }
                                    }
                                }
                            }
                        }
                        try
                        {
                            // Adds aliases, so that a component type whose _f2d22_ is mapped also
                            // maps its _f1239_ to the same page. Existing keys are kept. An error
                            // here leaves the map as built so far.
                            foreach (_c166_._c167_ sym in _f809_.ComponentTypes)
                                if (!String.IsNullOrEmpty(sym._f2d22_) &&
                                        comp_jumps.ContainsKey(sym._f2d22_.ToLower()) &&
                                        !comp_jumps.ContainsKey(sym._f1239_.ToLower()))
                                    comp_jumps.Add(sym._f1239_.ToLower(), comp_jumps[sym._f2d22_.ToLower()]);
                        }
                        catch { }
                    }

                    // Runs at most twice: once with didactic pages, then once for help only.
                    while (true)
                    {
                        String comp_name = null;
                        foreach (FTComponent comp in circ.Components)
                        {
                            // Only selected components count. A later selected component usually
                            // replaces an earlier name, except that a combined name never replaces
                            // a different one already found.
                            if (comp.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                            {
                                if (comp._f2633_ != null && !String.IsNullOrEmpty(comp._f2633_.MoName))
                                {
                                    String combined_name = comp._f2633_.MoName;
                                    String dida_symbol = comp._f26f4_();
                                    if (!String.IsNullOrEmpty(dida_symbol)) combined_name += "_" + dida_symbol;
                                    // The combined name is MoName plus "_" and the didactic
                                    // symbol, for example "Valve_A". In help mode it must be a key
                                    // of _fb45_, matched case-sensitively; in didactic mode it
                                    // must be a lower-cased key of comp_jumps.
                                    bool combined_symbol = ((dida_page || !SharedResources._fb45_.ContainsKey(combined_name)) ? false : true) || (dida_page && comp_jumps.ContainsKey(combined_name.ToLower()));
                                    bool combined_translation_symbol = ((dida_page || !SharedResources._fb45_.ContainsKey(comp._f2633_.MoName)) ? false : true) || (dida_page && comp_jumps.ContainsKey(comp._f2633_.MoName.ToLower()));
                                    if ((comp_name == null || comp_name == combined_name) && combined_symbol)
                                    {
                                        comp_name = combined_name;
                                    }
                                    else if (combined_translation_symbol)
                                    {
                                        comp_name = comp._f2633_.MoName;
                                    }
                                }
                                else if (comp._f26e0_() != null)
                                {
                                    comp_name = comp._f26e0_();
                                }
                            }
                        }

                        if (comp_name != null)
                        {
                            bool created;
                            // If the mapped page cannot be opened, the code falls through to open
                            // the help topic for the same name.
                            if (dida_page && comp_jumps.ContainsKey(comp_name.ToLower()))
                            {
                                if (_f13e2_(comp_jumps[comp_name.ToLower()], out created, false, false) != null)
                                    return;
                            }
                            SharedResources.OpenHelp(this, comp_name, false);
                            break;
                        }
                        else if (dida_page)
                        {
                            dida_page = false;
                            continue;
                        }
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Requires the Grafcet feature and an active page. It shows the page's current _f202b_
        /// choice as three radio buttons. The page is flagged through _f2174_ and repainted only
        /// when the confirmed choice differs from the old one.
        /// </summary>
        private void _f16a3_(Object sender, EventArgs e)
        {
            try
            {
                if (SharedResources._f2517_(SharedResources._f2511_.Grafcet) && _f1202_ != null && _f1202_._f288_ != null)
                {
                    _ce5_ dlg = new _ce5_();
                    FTCircuit._f202a_ symbols = _f1202_._f288_._f202b_;
                    dlg.radioButton1.Checked = symbols == FTCircuit._f202a_.Individual;
                    dlg._fe18_.Checked = symbols == FTCircuit._f202a_.Description;
                    dlg._fe17_.Checked = symbols == FTCircuit._f202a_._e7e_;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        if (dlg._fe18_.Checked)
                            _f1202_._f288_._f202b_ = FTCircuit._f202a_.Description;
                        else if (dlg._fe17_.Checked)
                            _f1202_._f288_._f202b_ = FTCircuit._f202a_._e7e_;
                        else
                            _f1202_._f288_._f202b_ = FTCircuit._f202a_.Individual;

                        if (symbols != _f1202_._f288_._f202b_)
                        {
                            _f1202_._f288_._f2174_ = true;
                            _f1202_.InvalidateAllViews(false);
                        }
                    }
                }
            }
            catch { }
        }

        private void _f16a4_(Object sender, EventArgs e)
        {
            SharedResources._f256d_ = !SharedResources._f256d_;
            _f121a_();
        }

        private void _f16a5_(Object sender, EventArgs e)
        {
            SharedResources._f256e_ = !SharedResources._f256e_;
            _f121a_();
        }

        /// <summary>
        /// Builds the lock text as an "EvviVan" element carrying creator and version, with a
        /// "lock-file" child holding the user and machine names. It is rebuilt on each read. If XML
        /// building fails, a plain sentence is returned. Either way the text is the same for the
        /// same user, machine and version, which the comparison in _f16a9_ depends on.
        /// </summary>
        private String _f16a6_
        {
            get
            {
                try
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    System.Xml.XmlElement xml_file = doc.CreateElement("EvviVan");
                    xml_file.SetAttribute("creator", "FluidSIM");
                    xml_file.SetAttribute("version", _f10ad_);
                    doc.AppendChild(xml_file);
                    System.Xml.XmlElement lock_file = doc.CreateElement("lock-file");
                    lock_file.SetAttribute("user", Environment.UserName);
                    lock_file.SetAttribute("machine", Environment.MachineName);
                    xml_file.AppendChild(lock_file);

                    return doc.OuterXml;
                }
                catch { }
                return "This file is currently in use by user '" + Environment.UserName + "' on machine '" + Environment.MachineName + "'.";
            }
        }

        /// <summary>
        /// Deletes a lock file only when its content equals this process's own lock text, so locks
        /// from other users, machines or versions stay. ChangeExtension lets callers pass either
        /// the circuit file or the ".lck" path itself.
        /// </summary>
        private void _f16a9_(String file)
        {
            if (!_f11e2_._f1157_)
                return;
            try
            {
                file = Path.ChangeExtension(file, ".lck");
                if (!String.IsNullOrEmpty(file) && File.Exists(file))
                {
                    String lock_text = File.ReadAllText(file);
                    if (!String.IsNullOrEmpty(lock_text) && lock_text == _f16a6_)
                    {
                        File.Delete(file);
                        // AllLockFiles is keyed by the lower-cased lock path, matching how _f16ac_
                        // adds entries.
                        if (AllLockFiles.ContainsKey(file.ToLower()))
                            AllLockFiles.Remove(file.ToLower());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns false only when a foreign lock exists and the user declines to continue; every
        /// other case, including errors, returns true. The process's own stale lock is removed
        /// first, so any lock still present belongs to someone else. Off the UI thread no prompt is
        /// shown and the result is true.
        /// </summary>
        private bool _f16aa_(String file)
        {
            if (!_f11e2_._f1157_) return true;
            try
            {
                if (file == null)
                    return true;
                String lock_file = Path.ChangeExtension(file, ".lck");

                _f16a9_(lock_file);
                if (File.Exists(lock_file))
                {
                    String lock_text = File.ReadAllText(lock_file);
                    if (!this.InvokeRequired)
                    {
                        try
                        {
                            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                            // With no resolver, the lock text cannot pull in external resources
                            // while it is parsed.
                            xml.XmlResolver = null;
                            xml.LoadXml(lock_text);
                            if (xml.DocumentElement.Name == "EvviVan")
                            {
                                System.Xml.XmlNodeList lock_file_nodes = xml.GetElementsByTagName("lock-file");
                                if (lock_file_nodes != null && lock_file_nodes.Count > 0)
                                {
                                    // A missing attribute throws here, and the catch then shows
                                    // the raw lock text instead of the translated message.
                                    String user = lock_file_nodes[0].Attributes["user"].Value;
                                    String machine = lock_file_nodes[0].Attributes["machine"].Value;
                                    lock_text = SharedResources.TransProg("~MessageFileCurrentlyInUse").Replace("#UserName#", user).Replace("#MachineName#", machine);
                                }
                            }
                        }
                        catch { }

                        // "No" is the default button, so pressing Enter leaves the file unopened.
                        if (MessageBox.Show(this, lock_text, file, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                            return false;
                    }
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Writes this process's lock file and returns true only when the write succeeded. Without
        /// force, an existing lock is left alone and the result is false. A path that once failed
        /// with an access error is recorded in AccessExceptions and never retried.
        /// </summary>
        private bool _f16ac_(String file, bool force)
        {
            if (!_f11e2_._f1157_)
                return false;
            try
            {
                if (file == null)
                    return false;
                String lock_file = Path.ChangeExtension(file, ".lck");
                if (AccessExceptions.ContainsKey(lock_file.ToLower()))
                    return false;
                if (force || !File.Exists(lock_file))
                {
                    // File.WriteAllText cannot overwrite a hidden file, so the attributes are
                    // reset before rewriting a lock that was made hidden.
                    if (File.Exists(lock_file))
                    {
                        try
                        {
                            File.SetAttributes(lock_file, FileAttributes.Normal);
                        }
                        catch { }
                    }

                    try
                    {
                        File.WriteAllText(lock_file, _f16a6_);
                        AllLockFiles[lock_file.ToLower()] = true;
                    }
                    catch (UnauthorizedAccessException err)
                    {
                        // The ContainsKey check above guarantees this key is new, so Add does not
                        // throw.
                        AccessExceptions.Add(lock_file.ToLower(), err.Message);
                        return false;
                    }
                    catch (System.Security.SecurityException err)
                    {
                        AccessExceptions.Add(lock_file.ToLower(), err.Message);
                        return false;
                    }
                    try
                    {
                        File.SetAttributes(lock_file, FileAttributes.Hidden);
                    }
                    catch { }

                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Removes the file's lock and returns true only when no open project lists the file and
        /// _f1209_ yields fewer than two entries. Otherwise the lock is kept and the result is
        /// false.
        /// </summary>
        public bool _f16ad_(String file_name)
        {
            if (!_f11e2_._f1157_)
                return false;
            try
            {
                foreach (FTProject Project in Projects)
                {
                    if (Project != null && Project._f32a9_ != null && Project._f32a9_._f20b8_(file_name))
                        return false;
                }

                _c17_[] list = _f1209_(file_name);
                if (list == null || list.Length < 2)
                {
                    _f16a9_(file_name);
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Removes the locks of a project's pages, skipping any page that another open project also
        /// lists, and skipping the whole project when _f14ef_ is set.
        /// </summary>
        private void _f16ae_(FTProject Project)
        {
            if (!_f11e2_._f1157_)
                return;
            try
            {
                if (Project != null && Project._f32a9_ != null && !Project._f14ef_)
                {
                    foreach (FTCircuit circ in Project._f32a9_)
                    {
                        bool found = true;
                        foreach (FTProject pro in Projects)
                        {
                            if (Project != pro && pro._f32a9_ != null && pro._f32a9_._f20b8_(circ.file_name))
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found)
                            _f16a9_(circ.file_name);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes every lock this process recorded. The keys are copied first, because _f16a9_
        /// removes entries from AllLockFiles during the loop.
        /// </summary>
        public void _f16b0_()
        {
            if (!_f11e2_._f1157_) return;
            try
            {
                if (AllLockFiles.Count > 0)
                {
                    String[] temp_list = new String[AllLockFiles.Count];
                    AllLockFiles.Keys.CopyTo(temp_list, 0);
                    foreach (String file in temp_list)
                        _f16a9_(file);
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the first page of _f10c0_ to read the current numbering values, falling back to 1
        /// and empty values when _f2046_ fails. After the dialog is confirmed, it passes the edited
        /// values to _f149b_ for the project.
        /// </summary>
        private void _f16b2_(Object sender, EventArgs e)
        {
            if (!_f13e7_(_f10c0_, null))
                return;

            try
            {
                if (_f10c0_ != null && _f10c0_._f32a9_ != null)
                {
                    FTCircuit first_circ = null;
                    foreach (FTCircuit circ in _f10c0_._f32a9_)
                    {
                        first_circ = circ;
                        break;
                    }
                    if (first_circ != null)
                    {
                        int next_number;
                        String prefix;
                        String no_1;
                        int no_9;
                        if (!first_circ._f2046_(_f10c0_, out next_number, out prefix, out no_1, out no_9))
                        {
                            next_number = 1;
                            prefix = "";
                            no_1 = "";
                            no_9 = 0;
                        }
                        _cbd_ dlg = new _cbd_(prefix, no_1, next_number, no_9, false);

                        if (dlg.ShowDialog() == DialogResult.OK)
                            _f149b_(_f10c0_, first_circ, dlg.Prefix, dlg.NextNumber, dlg.Schl_Gr1, dlg.Absch_Nr, dlg.No9Count);
                    }
                }
            }
            catch { }
        }
	}
}
