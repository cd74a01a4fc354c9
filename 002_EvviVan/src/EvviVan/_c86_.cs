/*
 * The main window of the program, as one part of a partial class. It tracks the open projects and
 * which one is current, and keeps the project window and the object window in step with that
 * choice. It holds a bitmask that filters which kinds of circuit objects can be selected. It runs
 * the update check either synchronously, behind a modal wait dialog, or asynchronously, where
 * event handlers ask the user and close the form to install. It also finds and highlights
 * components across projects, turns high-numbered window messages into zoom and pan through
 * Handle3DEvent, and sets up the base and document directories at construction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Linq;
using System.Management;
using System.Messaging;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;

using GalriVia;

using TortaTro;

namespace EvviVan {
    public partial class _c86_ : Form{
        /// <summary>
        /// Passes through the assembly version held by _c0_.
        /// </summary>
        public string _f10ad_{
            get{ return _c0_.AssemblyVersion;}
        }

        #region MenuCreation
        /// <summary>
        /// Maps each selection-filter menu item to the flag it stands for. _f11fe_ fills this map,
        /// and every item it creates shares the click handler _f161d_.
        /// </summary>
        Dictionary<ToolStripMenuItem, GalriVia.FTCircuit._f2038_> SelectionMenuItemAssignment = new Dictionary<ToolStripMenuItem, GalriVia.FTCircuit._f2038_>();
        /// <summary>
        /// The current selection-filter bitmask. It starts as All, but when the selection menu is
        /// built the constructor clears it to None and then runs the all-objects item's click
        /// handler, so the startup state comes from that handler.
        /// </summary>
        public GalriVia.FTCircuit._f2038_ _f10ba_ = GalriVia.FTCircuit._f2038_.All;
        /// <summary>
        /// Creates a menu item wired to _f161d_, records which flag it stands for, and appends it
        /// to parentMenu. Each call makes a new item, so the dictionary key is never a duplicate.
        /// </summary>
        private ToolStripMenuItem _f11fe_(ToolStripMenuItem parentMenu, string text, GalriVia.FTCircuit._f2038_ sel_type) {
            ToolStripMenuItem chk_item = new ToolStripMenuItem(text, null, _f161d_);
            SelectionMenuItemAssignment.Add(chk_item, sel_type);
            parentMenu.DropDownItems.Add(chk_item);
            return chk_item;
        }
        /// <summary>
        /// True only when every bit of types is set in the filter. For example, with the filter at
        /// MainComponents|Connectors, asking for MainComponents gives true, but asking for
        /// MainComponents|TextBoxes gives false.
        /// </summary>
        public bool _f10bb_(GalriVia.FTCircuit._f2038_ types) { return (_f10ba_ & types) == types; }
        /// <summary>
        /// Replaces the whole filter with types.
        /// </summary>
        public void _f10bc_(GalriVia.FTCircuit._f2038_ types) { this._f10ba_ = types; }
        /// <summary>
        /// Adds the bits of types and keeps every other bit.
        /// </summary>
        public void _f10bd_(GalriVia.FTCircuit._f2038_ types) { this._f10ba_ |= types; }
        /// <summary>
        /// Clears only the bits of types. For example, All with Connectors cleared leaves every
        /// other kind selectable.
        /// </summary>
        public void _f10be_(GalriVia.FTCircuit._f2038_ types) { this._f10ba_ = (this._f10ba_ & ~types); }

        Dictionary<string, List<GalriVia._c166_._c167_._c194_>> DefaultParamValues = new Dictionary<string, List<GalriVia._c166_._c167_._c194_>>();
        #endregion

        public ArrayList _f10b2_ = new ArrayList();
        public Dictionary<string, GalriVia.FTComponent> _f17bc_ = new Dictionary<string, GalriVia.FTComponent>();

        /// <summary>
        /// The open projects. The current project must be one of these, which both the getter and
        /// the setter of _f10c0_ check.
        /// </summary>
        public List<GalriVia.FTProject> Projects = new List<GalriVia.FTProject>();
        public Dictionary<string,GalriVia._c1bb_> PackedDidaBinary = new Dictionary<string,GalriVia._c1bb_>();
        public Dictionary<string,GalriVia._c1bb_> PackedPpxBinary = new Dictionary<string,GalriVia._c1bb_>();

        private DateTime _f10cd_ = DateTime.Now;
        private object _f10df_ = new object();
        private bool _f10e2_ = true;

        /// <summary>
        /// The current project. The getter returns the backing field only while that project is
        /// still in Projects, so a removed project reads as null, and so does any exception.
        /// </summary>
        public GalriVia.FTProject _f10c0_ {
            get {
                try{
                    if (this.Projects.Contains(this._f10bf_)) return _f10bf_;
                }
                catch { }
                return null;
            }
            // The setter accepts only a project that is in Projects and differs from the current
            // one. It hands that project to the project window and, if it exists, the object
            // window, then runs _f141e_ and _f10c1_. _f121a_ runs in every case, even when the
            // value is rejected.
            set{
                try {
                    if (this._f10bf_ != value && this.Projects.Contains(value)) {
                        if (this._f10bf_ == value) return;
                        this._f10bf_ = value;
                        this.prj_wnd._f1883_ = _f10bf_;
                        if (this.obj_wnd != null) this.obj_wnd._f1883_ = _f10bf_;
                        this._f141e_();
                        this._f10c1_();
                    }
                }
                catch { }
                this._f121a_();
            }
        }
        /// <summary>
        /// Brings _f806_ in line with the current project. It first remembers the project
        /// _f806_._f724_ reports, then passes each project from _f729_ to _f725_. When is_main_prj
        /// holds, projects whose tree's parent is the current project's tree are left out of that.
        /// </summary>
        public void _f10c1_() {
            try {
                GalriVia.FTProject prj_wnd_prj = _f806_._f724_();
                GalriVia.FTProject[] _objs_prjs = _f806_._f729_();
                // is_main_prj needs the current project to have a tree with flag _f14b3_ set, and
                // that tree must contain the circuit of the active window _f1202_. It is false
                // whenever any link in that chain is null.
                bool is_main_prj = _f10bf_ != null && _f10bf_._f32a9_ != null && _f10bf_._f14b3_ && _f1202_ != null && _f10bf_._f32a9_._f20b8_(_f1202_._f288_);
                if (_objs_prjs != null && _objs_prjs.Length > 0) foreach (GalriVia.FTProject p in _objs_prjs) if (!is_main_prj || _f10bf_._f32a9_ != p._f32a9_.Parent) _f806_._f725_(p);
                if (_f10bf_ != null) {
                    if (is_main_prj) {
                        // For such a project, the node from _f32a5_ is passed to _f71c_ only if
                        // its text is the ObjectsToBePlaced constant and _f72c_ reports false for
                        // it.
                        GalriVia.FTTreeNode nd = _f10bf_._f32a9_._f32a5_();
                        if(nd != null && nd.text == GalriVia.FTConst._ObjectsToBePlaced && !_f806_._f72c_(nd))
                            _f806_._f71c_(nd, _f10bf_.file_name, true);
                    }
                }
                // The project remembered at the start is handed back through _f72b_ last, after
                // the removals above.
                if (prj_wnd_prj != null) _f806_._f72b_(prj_wnd_prj);
            }
            catch { }
        }
        /// <summary>
        /// Called with a circuit window. It finds that window's project through _f7d6_ and shows it
        /// in the project window, then resyncs through _f10c1_ and _f1216_. A null window, or a
        /// circuit with no project, leaves the project window as it was but still runs both calls.
        /// </summary>
        public void _f10c3_ (_c17_ circuitWindow) {
            try {
                GalriVia.FTProject prj = circuitWindow == null ? null : this._f7d6_(circuitWindow._f288_ );
                if (prj != null) prj_wnd._f1883_ = prj;
                _f10c1_();
                _f1216_();
            }
            catch { }
        }
        /// <summary>
        /// Sets the progress value from any thread. Off the UI thread it re-invokes itself through
        /// Invoke, so SetValue only ever runs on the thread that owns _f10cf_.
        /// </summary>
        private void _f6db_(int val) {
            if (_f10cf_.InvokeRequired) {
                SetProgressBarValueDelegate d = new SetProgressBarValueDelegate(_f6db_);
                this.Invoke(d, new object[]{val});
            } else {
                _f10cf_.SetValue(val);
            }
        }

        /// <summary>
        /// Background body of the synchronous update check. It runs _f10d2_ without auto download
        /// and synchronously, then appends the result and the failed flag to the list passed in. A
        /// completed run therefore leaves exactly two entries, and an exception leaves fewer.
        /// </summary>
        private void _f10d0_(object sender, DoWorkEventArgs e) {
            try {
                List<bool> stati = e.Argument as List<bool>;
                bool failed;
                bool ret = this._f10d2_(false, false, out failed);
                stati.Add(ret);
                stati.Add(failed);
            }
            catch { }
        }

        /// <summary>
        /// Worker completion. It closes the wait dialog with Cancel or OK so that ShowDialog in
        /// _f10d4_ returns. If no dialog is set, it does nothing.
        /// </summary>
        private void _f10d1_(object sender, RunWorkerCompletedEventArgs e) {
            try {
                if (_f10da_ != null) {
                    if (e.Cancelled) _f10da_.DialogResult = DialogResult.Cancel;
                    else _f10da_.DialogResult = DialogResult.OK;
                    _f10da_.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the update URL and runs the check. failed starts true and stays true if an
        /// exception comes before the updater call. The async path returns false at once, and its
        /// outcome arrives later through _f10d5_.
        /// </summary>
        private bool _f10d2_ (bool auto_download, bool async, out bool failed) {
            failed = true;
            try {
                String ASUpdateURL = ASUpdateURLTemplate;
                ASUpdateURL = ASUpdateURL.Replace("%LANG%", _f11e2_._f1110_);
                ASUpdateURL = ASUpdateURL.Replace("%CT%", SharedResources._f2536_.ToString());
                // The alternate template replaces the whole URL after %LANG% and %CT% have been
                // filled in, so those two placeholders are not filled in that template. %HC% and
                // %PI% below are still replaced.
                if (GalriVia.SharedResources._f2554_)
                    ASUpdateURL = ASUpdateURLTemplateHU;
                ASUpdateURL = ASUpdateURL.Replace("%HC%", GalriVia._c1d4_._f333c_().ToString());
                ASUpdateURL = ASUpdateURL.Replace("%PI%", GalriVia._c1d4_._f333e_(1));

                // The updater is created once and reused. Its three handlers are attached only
                // then, which keeps repeated checks from adding duplicate subscriptions.
                if (this._f10ce_ == null) {
                    this._f10ce_ = new AlroVor(this, Application.ExecutablePath);
                    this._f10ce_.AlroVoCheckUpdateCompleted += new EventHandler<RunWorkerCompletedEventArgs>(_f10d5_);
                    this._f10ce_.AlroVoDownloadCompleted += new EventHandler<AlroVor.AlroVoDownloadCompletedEventArgs>(_f10d6_);
                    this._f10ce_.AlroVoProgressChanged += new EventHandler<System.Net.DownloadProgressChangedEventArgs>(_f10d7_);
                }
                if (async)
                    this._f10ce_.CheckUpdateAsync(ASUpdateURL, ASUpdateReturnTemplate, auto_download);
                else
                    return this._f10ce_.CheckUpdateSync(ASUpdateURL, ASUpdateReturnTemplate, out failed);
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Public entry for the update check. Async goes straight to _f10d2_. Sync runs worker
        /// _f1246_ and blocks in a modal wait dialog until the completion handler closes it. The
        /// result counts only when the list holds exactly two entries: a worker result of [true,
        /// false] gives a return of true with failed false. A cancel clears the list, so the call
        /// returns false with failed left false.
        /// </summary>
        public bool _f10d4_ (bool auto_download, bool async, out bool failed) {
            failed = false;
            try {
                if (async)
                    return this._f10d2_(auto_download, async, out failed);
                else {
                    List<bool> stati = new List<bool>();
                    this._f1246_.RunWorkerAsync(stati);
                    
                    // The completion handler is raised through this form's message loop, which
                    // pumps inside ShowDialog. So _f10da_ is already set when that handler looks
                    // at it.
                    this._f10da_ = new _c1e5_(GalriVia.SharedResources.TransProg("~TitlePleaseWait"));
                    _f10da_.ShowDialog(this);
                    if (_f10da_.DialogResult == DialogResult.Cancel)
                        stati.Clear();
                    _f10da_ = null;
                    if (stati.Count == 2) {
                        failed = stati[1];
                        return stati[0];
                    }
                }
            }
            catch { _f10da_ = null; }
            return false;
        }
        /// <summary>
        /// Handles the end of an async check while holding the updater's lock. An update that is
        /// already downloaded prompts for install. On Yes with the file present, it sets _f10f4_
        /// and closes the form. On No, it clears _f10f4_.
        /// </summary>
        public void _f10d5_ (object sender, RunWorkerCompletedEventArgs e) {
            if (_f10ce_ != null && e.Result is cUpdate) {
                lock (_f10ce_.Locker) {
                    try {
                        cUpdate fu = (cUpdate)e.Result;
                        if (fu.Error == null) {
                            if (fu.Downloaded) {
                                System.Windows.Forms.DialogResult rdr = MessageBox.Show(SharedResources.TransProg("~MessageNewUpdateAvailable")+"\n"+SharedResources.TransProg("~QuestionInstallNewUpdateNow"), "FluidSIM "+_f10ce_.GetLocalVersionString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (rdr == System.Windows.Forms.DialogResult.Yes) {
                                    if (System.IO.File.Exists(fu.LocalFullPath)) {
                                        _f10f4_ = true;
                                        this.Close();
                                        return;
                                    }
                                } else {
                                    _f10f4_ = false;
                                }
                            }
                            else if (!_f10ce_.DownloadIsBusy && _f11e2_._f1161_ < 2) {
                                System.Windows.Forms.DialogResult rdr = MessageBox.Show(SharedResources.TransProg("~MessageNewUpdateAvailable") + "\n" + SharedResources.TransProg("~QuestionDownloadNewUpdateNow"), "FluidSIM " + _f10ce_.GetLocalVersionString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (rdr == System.Windows.Forms.DialogResult.Yes)
                                    this._f10ce_.DownloadUpdate();
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Download completion. It hides the progress bar and its label, then asks to install. As
        /// in _f10d5_, closing with _f10f4_ set happens only on Yes with the downloaded file
        /// present. Otherwise the form stays open.
        /// </summary>
        private void _f10d6_ (object sender, AlroVor.AlroVoDownloadCompletedEventArgs e) {
            try {
                this._f177f_.Visible = this._f1780_.Visible = false;
                if (_f10ce_ != null) {
                    lock (e.alroVo.Locker) {
                        try {
                            DialogResult rdr = System.Windows.Forms.MessageBox.Show(SharedResources.TransProg("~MessageNewUpdateAvailable") + "\n" + SharedResources.TransProg("~QuestionInstallNewUpdateNow"), "FluidSIM " + _f10ce_.GetLocalVersionString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (rdr == System.Windows.Forms.DialogResult.Yes && System.IO.File.Exists(e.alroVo.Update.LocalFullPath)) {
                                this._f10f4_ = true;
                                this.Close();
                                return;
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Download progress. The label text is always refreshed, but the bar is shown only once
        /// the percentage is above zero, so a 0% report keeps it hidden. For example, a report of
        /// 35% shows the bar at 35.
        /// </summary>
        private void _f10d7_ (object sender, System.Net.DownloadProgressChangedEventArgs e) {
            if (this._f10ce_ != null) {
                try {
                    this._f1780_.Text = SharedResources.TransProg("~MessageDownloadingUpdate")+": "+_f10ce_.Update.ProductString+" ("+e.ProgressPercentage+"%)";
                    if (e.ProgressPercentage > 0) {
                        if (!this._f177f_.Visible) this._f177f_.Visible = this._f1780_.Visible = true;
                        this._f177f_.Value = e.ProgressPercentage;
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Returns the list stored with the run whose file name matches. Runs are checked in order,
        /// and each one is tried first with an exact match and then case-insensitively. A null
        /// file_name matches only a run whose name is also null. No match, or an exception, gives
        /// null.
        /// </summary>
        public List<string> _f7be_(string file_name) {
            try {
                foreach (_c89_._c8a_ run in this._f11e6_._f11e4_) {
                    if (file_name == run.file_name) return run._f6e0_;
                    if (file_name != null && run.file_name != null && file_name.ToUpperInvariant() == run.file_name.ToUpperInvariant()) return run._f6e0_;
                }
            }
            catch { }
            return null;
        }
        private bool _f11f5_ {
            get { return _f11e2_._f1155_; }
        }
        private bool _f11f6_ {
            get { return _f11e2_._f1156_; }
        }
        /// <summary>
        /// For a circuit that belongs to a project with a tree, returns the components of the whole
        /// tree. Otherwise it returns only the circuit's own components. Any exception gives null.
        /// </summary>
        public GalriVia.FTComponent[] _f11f8_(GalriVia.FTCircuit circ) {
            try {
                GalriVia.FTProject prj = this._f7d6_(circ);
                if (prj != null && prj._f32a9_ != null) return prj._f32a9_._f11f8_();
                return circ._f11f8_();
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Shorthand for the three-argument overload with no target circuit and no component to
        /// insert.
        /// </summary>
        public void _f11f9_(GalriVia.FTComponent comp) {
            try { this._f11f9_(comp, null, null); }
            catch { }
        }
        /// <summary>
        /// Brings the connector's component into view through _f11f9_, then marks both the
        /// connector and its component as highlighted. A null connector ends in the swallowed
        /// exception.
        /// </summary>
        public void _f11fa_ (GalriVia.FTConnector con) {
            try {
                this._f11f9_(con.component);
                con.GraphProps._f267c_(FTConnector._c145_._f2670_.AnimatedHighlighted);
                con.component.GraphProps._f267d_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
            }
            catch { }
        }
        /// <summary>
        /// Acts only for a line attached to a connector. A free line is ignored.
        /// </summary>
        public void _f11fb_(GalriVia.FTLine line) {
            try {
                if (line.connector != null) {
                    this._f11f9_(line.connector.component);
                    line.GraphProps._f267c_(FTLine._c124_._f2670_.AnimatedHighlighted);
                    line.connector.component.GraphProps._f267d_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                }
            }
            catch { }
        }
        /// <summary>
        /// Highlights comp and opens the circuit that holds it. Projects and their tree circuits
        /// are searched in order, and the first circuit whose Components contain comp decides what
        /// happens. targetCircuit and insert_comp are used only on the _f4ed_ path.
        /// </summary>
        public void _f11f9_(GalriVia.FTComponent comp, GalriVia.FTCircuit targetCircuit, GalriVia.FTComponent insert_comp) {
            try {
                if (comp != null && comp.GraphProps.visible) comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                bool supress, found = false;
                foreach (GalriVia.FTProject prj in Projects) {
                    if (prj != null && prj._f32a9_ != null) {
                        foreach (GalriVia.FTCircuit circ_1 in prj._f32a9_) {
                            if (circ_1.Components.Contains(comp)) {
                                // Circuits with flag _f2021_ set, and terminal strips, go to
                                // _f4ed_ in mode _e49_, and the method returns right away without
                                // the fallback below.
                                if (circ_1._f2021_ || comp._f26c6_ == GalriVia.FTObject.ObjectType.TerminalStrip) {
                                    this._f4ed_(circ_1, comp, _c22_._f82d_._e49_, targetCircuit, insert_comp);
                                    return;
                                } else {
                                    // Otherwise the circuit is opened by file name and passed to
                                    // _f555_ and FTCircuit._f744_. Then, under a lock on the
                                    // circuit, every component's graphics get _f267f_ and the
                                    // circuit is flagged changed. The highlight on comp is applied
                                    // again after that loop.
                                    _f13e2_(circ_1.file_name, out supress, true, false);
                                    _f555_(circ_1);
                                    GalriVia.FTCircuit._f744_(circ_1, prj, this._f809_);
                                    lock (circ_1) {
                                        if (circ_1.Components != null) foreach (FTComponent c in circ_1.Components) c.GraphProps._f267f_();
                                        circ_1.SetChangedFlag();
                                    }
                                    if (comp.GraphProps.visible) comp.GraphProps._f267c_(GalriVia.FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);

                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found) break;
                }
                // Fallback when no project holds comp: if the active window's circuit contains it,
                // that window fits its content to the view.
                if (!found && this._f1202_ != null && this._f1202_._f288_ != null && this._f1202_._f288_.Components.Contains(comp)) this._f1202_.FitToWindow();
            }
            catch { }
        }

        /// <summary>
        /// Passes a message to the base handler unless it was handled here. A message of type 6
        /// with exactly the wParam and lParam shown sets _f10e3_ and still goes to the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m) {
            try {
                bool handled = false;
                if (m.Msg == 6 && m.WParam == (IntPtr)11067 && m.LParam == (IntPtr)2265) {
                    _f10e3_ = true;
                } else if (_f10af_ != 0 && m.Msg > 1024) {
                    try {
                        int[] values = new int[9];
                        int result = Handle3DEvent((uint)m.Msg, (uint)(int)m.WParam, (uint)(int)m.LParam, values);
                        if (result != 0 && _f1202_ != null) {
                            // When values[8] is 1, axes 0 and 1 pan and axis 2 zooms, each with a
                            // dead zone of 20. For example, values[2] = 500 zooms by 1 + 500/10000
                            // = 1.05, and values[2] = 15 is ignored. The pan is scaled by
                            // MaxLRUItems, and the signs of the two pan values differ between the
                            // Zoom call and the _f314_ call.
                            if (values[8] == 1) {
                                bool zoom = Math.Abs(values[2]) > 20;
                                bool pan = Math.Abs(values[0]) > 20 || Math.Abs(values[1]) > 20;
                                if (zoom && pan)
                                    _f1202_.Zoom(_f1202_._f28d_() * (1d + values[2] / 10000d), false, new GalriVia.PointD(values[0] / MaxLRUItems, -values[1] / MaxLRUItems));
                                else if (zoom)
                                    _f1202_.Zoom(_f1202_._f28d_() * (1d + values[2] / 10000d), false);
                                else if (pan)
                                    _f1202_._f314_(new GalriVia._s19_(-values[0] / MaxLRUItems, values[1] / MaxLRUItems));
                            }
                            // When values[8] is 3, values[7] selects an action: 1 calls _f1448_, 2
                            // calls _f315_ with 1 at the origin, and 31 fits to the window. Any
                            // other code only refreshes the window.
                            if (values[8] == 3) {
                                if (values[7] == 1) _f1448_(null, new EventArgs());
                                else if (values[7] == 2) _f1202_._f315_(1d, new GalriVia.PointD(0d, 0d));
                                else if (values[7] == 31) _f1202_.FitToWindow(1d);
                            }
                            _f1202_.Update();
                            handled = true;
                        }
                    }
                    catch { }
                }
                if (!handled) base.WndProc(ref m);
            }
            catch { }
        }

        private long bwdt = DateTime.Now.Ticks;
        private long bw1t = DateTime.Now.Ticks;
        private long bw2t = DateTime.Now.Ticks;
        private int _f1275_ = GalriVia._c1ad_._f30db_();
        private string _f1283_ = "0";
        private _c8c_ bw1 = new _c8c_();
        private _c8c_ bw2 = new _c8c_();
        public System.Collections.Hashtable _f10e5_ = new System.Collections.Hashtable();
        public System.Collections.Hashtable _f10e6_ = new System.Collections.Hashtable();
        private _c8d_ _f12bd_ = new _c8d_();
        public Dictionary<string, string> DomainPaths = new Dictionary<string, string>();
        public List<System.Windows.Forms.Form> _f10f1_ = new List<Form>();
        private Random rnd = new Random();
        private double _f37e_ = 1;
        public double _f1478_ = 1;
        public bool _f1479_ = true;
        public int _f157d_ = 1;
        public double _f157e_ = -1;
        public GalriVia.FTComponent.ComponentGraphics._f2749_ _f1580_ = GalriVia.FTComponent.ComponentGraphics._f2749_.None;
        public GalriVia.FTComponent.ComponentGraphics._f2749_ _f1581_ = GalriVia.FTComponent.ComponentGraphics._f2749_.None;
        private GalriVia._s19_ _f1475_ = new GalriVia._s19_(0, 0);
        private List<string> _f15e8_ = new List<string>();
        private System.Drawing.Rectangle _f1695_ = new System.Drawing.Rectangle();
        /// <summary>
        /// Compared with SharedResources._f11fc_ in the constructor, where a match runs _ff_.
        /// </summary>
        private int _f11fc_ = 8774;
        private Dictionary<string, bool> AllLockFiles = new Dictionary<string, bool>();
        private Dictionary<string, string> AccessExceptions = new Dictionary<string, string>();

        /// <summary>
        /// Stores the command-line arguments and sets two shared flags before any menu is built.
        /// The rest of the constructor adds menu items and then works out the base and document
        /// directories.
        /// </summary>
        public _c86_(string[] args) {
            _f11f7_ = args;
            GalriVia.SharedResources._f2524_ = false;
            GalriVia.SharedResources._f2525_ = true;
            if (GalriVia.SharedResources._f11fc_ == _f11fc_) _ff_();

            // The three insertions use indexes after ZoomOut and push each other down. Full screen
            // goes at i+1, then a separator at i+1 moves it to i+2, then hide-explanations at i+2
            // gives the order ZoomOut, separator, hide-explanations, full screen.
            _f10cb_ = new ToolStripMenuItem("~MenuItemViewFullScreen", null, _f161f_);
            int viewIndex = MenuItemView.DropDownItems.IndexOf(MenuItemViewZoomOut);
            MenuItemView.DropDownItems.Insert(viewIndex + 1, _f10cb_);
            MenuItemView.DropDownItems.Insert(viewIndex + 1, new ToolStripSeparator());
            _f10cc_ = new ToolStripMenuItem("~MenuItemViewHideExplanations", null, _f1620_);
            MenuItemView.DropDownItems.Insert(viewIndex + 2, _f10cc_);

            ToolStripMenuItem registerItem = new ToolStripMenuItem();
            registerItem.Text = GalriVia.SharedResources.TransProg("~MenuItemRegisterProduct");
            registerItem.Click += new EventHandler(MenuItemSetInternetAdress_Click);
            // The register item lands directly before Check For Updates.
            MenuItemHelp.DropDownItems.Insert(MenuItemHelp.DropDownItems.IndexOf(MenuItemCheckForUpdates), registerItem);

            ToolStripMenuItem unitsItem = new ToolStripMenuItem();
            unitsItem.Text = GalriVia.SharedResources.TransProg("~MenuItemSetupUnits");
            unitsItem.Click += new EventHandler(MenuItemSetupUnits_Click);
            // Both items go in at index 0, so units ends up first and the separator second.
            MenuItemLibrary.DropDownItems.Insert(0, new ToolStripSeparator());
            MenuItemLibrary.DropDownItems.Insert(0, unitsItem);

            _f10b1_ = new ToolStripMenuItem();
            _f10b1_.Text = GalriVia.SharedResources.TransProg("~OptionNewDesignationStandard");
            _f10b1_.Click += new EventHandler(_f1623_);
            MenuItemDidactics.DropDownItems.Add(new ToolStripSeparator());
            MenuItemDidactics.DropDownItems.Add(_f10b1_);

            // This item is visible only when both features are enabled.
            _f17a4_.Visible = GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_) && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.RenumberProjectDesignations);

            // The selection menu exists only with the FluidDrawV6 feature, and each entry is
            // mapped to exactly one flag through _f11fe_. It is inserted as the third top-level
            // menu.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6)) {
                _f10b4_ = new ToolStripMenuItem("~MenuItemSelect");
                _f10b6_ = _f11fe_(_f10b4_, "~MenuItemSelectionAllObjects", GalriVia.FTCircuit._f2038_.All);
                _f10b4_.DropDownItems.Add(new ToolStripSeparator());
                _f11fe_(_f10b4_, "~MenuItemSelectionMainComponents", GalriVia.FTCircuit._f2038_.MainComponents);
                _f11fe_(_f10b4_, "~MenuItemSelectionSubComponents", GalriVia.FTCircuit._f2038_.SubComponents);
                _f11fe_(_f10b4_, "~MenuItemSelectionConnectionLines", GalriVia.FTCircuit._f2038_.ConnectionLines);
                _f11fe_(_f10b4_, "~MenuItemSelectionConnectors", GalriVia.FTCircuit._f2038_.Connectors);
                _f11fe_(_f10b4_, "~MenuItemSelectionComponentDesignations", GalriVia.FTCircuit._f2038_.ComponentDesignations);
                _f11fe_(_f10b4_, "~MenuItemSelectionConnectorDesignations", GalriVia.FTCircuit._f2038_.ConnectorDesignations);
                _f11fe_(_f10b4_, "~MenuItemSelectionTextObjects", GalriVia.FTCircuit._f2038_.TextBoxes);
                _f11fe_(_f10b4_, "~MenuItemSelectionAttributeLinks", GalriVia.FTCircuit._f2038_.AttributeLinks);
                _f11fe_(_f10b4_, "~MenuItemSelectionTerminals", GalriVia.FTCircuit._f2038_.Terminals);
                _f11fe_(_f10b4_, "~MenuItemSelectionLines", GalriVia.FTCircuit._f2038_.CADLines);
                _f11fe_(_f10b4_, "~MenuItemSelectionRectangles", GalriVia.FTCircuit._f2038_.CADRectangles);
                _f11fe_(_f10b4_, "~MenuItemSelectionEllispes", GalriVia.FTCircuit._f2038_.CADEllipses);
                _f11fe_(_f10b4_, "~MenuItemSelectionPolylines", GalriVia.FTCircuit._f2038_.CADPolylines);
                // The filter is cleared first so that the all-objects handler starts from an empty
                // mask.
                _f10bc_(GalriVia.FTCircuit._f2038_.None);
                _f161d_(_f10b6_, new EventArgs());
                _f10b4_.DropDownItems.Add(new ToolStripSeparator());
                // The active-layer item shares the handler _f161d_ but is not in
                // SelectionMenuItemAssignment.
                _f10b5_ = new ToolStripMenuItem("~MenuItemSelectionActiveDrawingLayerOnly", null, _f161d_);
                _f10b4_.DropDownItems.Add(_f10b5_);
                menuStrip1.Items.Insert(2, _f10b4_);
            }
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6)) {
                _f10b7_ = new ToolStripMenuItem("Classic Menu Style", null, _f161b_);
                _f10b7_.Checked = true;
                MenuItemView.DropDownItems.Add(_f10b7_);
            }

            GalriVia.SharedResources.help_mapping_enus = HelpPageIndex.GetPageNumbers();
            GalriVia.SharedResources._fb45_ = GalriVia.SharedResources.help_mapping_enus;
            this.DragDrop += new DragEventHandler(FluidConsole_DragDrop);
            this.DragEnter += new DragEventHandler(FluidConsole_DragEnter);

            // The base directory is the current directory, or the executable's directory when
            // ad_kb.dll is not in the current one.
            GalriVia.SharedResources._f257c_ = Directory.GetCurrentDirectory();
            if (!File.Exists("ad_kb.dll")) GalriVia.SharedResources._f257c_ = Path.GetDirectoryName(Application.ExecutablePath);
            // A trailing bin folder is cut off, for example C:\Prog\bin becomes C:\Prog. Because
            // EndsWith holds, LastIndexOf finds exactly that suffix.
            if (GalriVia.SharedResources._f257c_.EndsWith(Path.DirectorySeparatorChar + "bin", StringComparison.InvariantCultureIgnoreCase))
                GalriVia.SharedResources._f257c_ = GalriVia.SharedResources._f257c_.Remove(GalriVia.SharedResources._f257c_.LastIndexOf(Path.DirectorySeparatorChar + "bin", StringComparison.InvariantCultureIgnoreCase));
            // A bare drive such as C: gets a separator appended, giving C:\, so later Path.Combine
            // calls build rooted paths.
            if (GalriVia.SharedResources._f257c_.Length == 2 && GalriVia.SharedResources._f257c_[1] == Path.VolumeSeparatorChar)
                GalriVia.SharedResources._f257c_ = GalriVia.SharedResources._f257c_ + Path.DirectorySeparatorChar;
            // PDF support is switched on when pdf.dll sits in the bin subfolder of the base
            // directory.
            if (File.Exists(Path.Combine(Path.Combine(GalriVia.SharedResources._f257c_, "bin"), "pdf.dll"))) GalriVia.SharedResources._f252b_ = true;
            // Under Mono the PDF library is libpdf.so beside the program.
            if (File.Exists(Path.Combine(GalriVia.SharedResources._f257c_, "libpdf.so"))) GalriVia.SharedResources._f252b_ = true;

            // The document directory defaults to the base directory. When the registry yields an
            // existing Personal folder, a program subfolder under it is used and created if
            // needed. If creating it fails, the Personal folder itself is used, and any registry
            // error keeps the default.
            GalriVia.SharedResources._f257d_ = GalriVia.SharedResources._f257c_;
            try {
                Microsoft.Win32.RegistryKey shellFolders = GalriVia._c1af_.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders");
                if (shellFolders != null) {
                    string personalPath = (string)shellFolders.GetValue("Personal", null);
                    if (personalPath != null && Directory.Exists(personalPath)) {
                        GalriVia.SharedResources._f257d_ = personalPath + Path.DirectorySeparatorChar + "FluidSIM";
                        if (!Directory.Exists(GalriVia.SharedResources._f257d_)) {
                            try {
                                Directory.CreateDirectory(GalriVia.SharedResources._f257d_);
                            }
                            catch {
                                GalriVia.SharedResources._f257d_ = personalPath;
                            }
                        }
                    }
                }
            }
            catch { }
            // Every other shared path starts out as the document directory.
            GalriVia.SharedResources._f257e_ = GalriVia.SharedResources._f257d_;
            GalriVia.SharedResources._f257f_ = GalriVia.SharedResources._f257d_;
            GalriVia.SharedResources._f2580_ = GalriVia.SharedResources._f257d_;
            GalriVia.SharedResources._f2581_ = GalriVia.SharedResources._f257d_;
            GalriVia.SharedResources._f2582_ = GalriVia.SharedResources._f257d_;
            GalriVia.SharedResources._f2583_ = GalriVia.SharedResources._f257d_;
            GalriVia.SharedResources._f2584_ = GalriVia.SharedResources._f257d_;
            GalriVia.SharedResources._f2580_ = GalriVia.SharedResources._f257d_;
            GalriVia.SharedResources._f2585_ = GalriVia.SharedResources._f257d_;
        }

        /// <summary>
        /// Builds the list of toolbars allowed by the per-toolbar settings in _f251c_. Snap,
        /// dimensioning, simulation and diagnosis also need their feature enabled, and diagnosis
        /// additionally needs _f11e2_._f112c_. The list is stored in _f10f6_, and each control in
        /// the container of _f1726_ is shown only if it is in the list, so all the others are
        /// hidden.
        /// </summary>
        private void _f11ff_() {
            try {
                List<ToolStrip> toolStrips = new List<ToolStrip>();
                if (GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.FileEdit)) toolStrips.Add(_f16fa_);
                if (GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.AlignTransform)) toolStrips.Add(_f1725_);
                if (GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.View)) toolStrips.Add(_f1726_);
                if (GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.Help)) toolStrips.Add(_f1727_);
                if (GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.Draw)) toolStrips.Add(_f173a_);
                if (GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.PenBrush)) toolStrips.Add(_f173c_);
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Snap) && GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.Snap)) toolStrips.Add(_f1770_);
                if (GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.Layer)) toolStrips.Add(_f17a8_);
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Dimensioning) && GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.Dimension)) toolStrips.Add(_f176d_);
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Simulation) && GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.Simulate)) toolStrips.Add(_f1723_);
                if (_f11e2_._f112c_ && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Diagnosis) && GalriVia.SharedResources._f251c_(GalriVia.SharedResources._f2512_.Diagnosis)) toolStrips.Add(_f17ab_);
                _f10f6_ = toolStrips.ToArray();
                foreach (ToolStrip strip in _f1726_.Parent.Controls) strip.Visible = toolStrips.Contains(strip);
            }
            catch { }
        }
    }
}
