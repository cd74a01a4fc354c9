using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using GalriVia;

namespace EvviVan
{
    // Members of the main window that the code uses and no fragment declares.
    public partial class _c86_ : System.Windows.Forms.Form
    {
        public enum _f10f5_
        {
            Point,
            Cross,
            Line
        }

        public partial class _c88_
        {
            // Text options start empty or at their defaults, never null: SaveOptions writes each one to the registry.
            public bool _f10f8_;
            public bool _f1102_;
            public bool _f1104_;
            public string _f1106_ = GalriVia.FTConst._f2fae_;   // the designation formats, as the shared ones start
            public string _f1107_ = GalriVia.FTConst._f2faf_;
            public string _f1108_ = GalriVia.FTConst._f2fb0_;
            public bool _f1109_;
            public bool _f110a_;
            public bool _f110b_;
            public bool _f110c_;
            public bool _f110d_;
            public string _f110e_ = GalriVia.FTConst._f2fb5_;   // the cross-reference format, as the shared one starts
            public bool _f110f_;
            public string _f1110_;
            public string _f1112_;
            public string _f1113_ = "";
            public string _f1114_ = "";
            public bool _f1116_;
            public bool _f1118_;
            public bool _f111f_;
            public bool _f1121_;
            public bool _f1124_;
            public bool _f1125_;
            public bool _f1126_;
            public bool _f1127_;
            public bool _f1128_;
            public bool _f1129_;
            public bool _f112b_;
            public bool _f112c_;
            public string _f1138_ = "";
            public bool _f1139_;
            public bool _f113a_;
            public bool _f113b_;
            public bool _f113c_;
            public bool _f113d_;
            public bool _f113e_;
            public bool _f113f_;
            public bool _f1140_;
            public bool _f1141_;
            public bool _f1142_;
            public bool _f1143_;
            public bool _f1144_;
            public bool _f1145_;
            public FTUnitLength _f1146_;
            public bool _f1147_;
            public int _f1148_;
            public double _f1149_ = 1;   // dimension scale: the measured value times 1 (at 0 every dimension read 0)
            public bool _f114a_;
            public int _f114b_;
            public bool _f1155_;
            public bool _f1156_;
            public bool _f1157_;
            public bool _f1158_;
            public bool _f1159_;
            public bool _f115d_;
            public bool _f115e_;
            public bool _f115f_;
            public bool _f1160_;
            public int _f1161_;
            public bool _f1162_;
            public bool _f1163_;
            public Point _f1164_;
            public Size _f1165_;
            public bool _f1166_;
            public bool _f1167_;
            public Dictionary<string, int> _f1168_ = new Dictionary<string, int>();
            public Dictionary<string, int> _f1169_ = new Dictionary<string, int>();
            public Dictionary<string, int> _f116a_ = new Dictionary<string, int>();
            public Dictionary<string, int> _f116b_ = new Dictionary<string, int>();
            public List<string> _f116c_ = new List<string>();
            public Point _f116d_;
            public Size _f116e_;
            public bool _f116f_;
            public bool _f1170_;
            public Dictionary<string, int> _f1171_ = new Dictionary<string, int>();
            public Dictionary<string, int> _f1172_ = new Dictionary<string, int>();
            public Point _f1175_;
            public Size _f1176_;
            public bool _f1177_;
            public bool _f1178_;
            public bool _f1179_ = true;   // the library docked left, as the settings read it when no value is stored
            public bool _f117a_;
            public bool _f117b_;
            public Point _f117c_;
            public Size _f117d_;
            public int _f117e_;
            public bool _f117f_;
            public bool _f1180_ = true;   // the project window docked right, as the settings read it when no value is stored
            public Point _f1181_;
            public Size _f1182_;
            public int _f1187_ = 200;   // the dock panels' widths, as the layout gives the panels
            public int _f1188_ = 200;
            public int _f1189_;
            public int _f118a_;
            public double _f118b_ = 10;   // component designations' height, as the options dialog starts it
            public double _f118c_ = 8;   // line designations' height, as the options dialog starts it
            public double _f118d_ = 10;   // connector descriptions', terminal strips' and attribute values' heights, as the options dialog starts them
            public double _f118e_ = 10;
            public double _f118f_ = 10;
            public double _f1190_ = 8;   // cross references' height, as the options dialog starts it
            public double _f1191_ = 8;   // dimension texts' height, as the options dialog starts it
            public double _f1192_ = 10;   // text objects' height, as the options dialog starts it
            public double _f1193_ = 10;   // the lists' and tables' text heights, as the options dialog starts them
            public double _f1194_ = 10;
            public double _f1195_ = 10;
            public double _f1196_ = 10;
            public double _f1197_ = 10;   // tube and wiring lists, which the dialog does not show, as the cable list
            public double _f1198_ = 10;
            public double _f1199_ = 10;
            public GalriVia._c1d4_._c1d5_ _f119b_ = new GalriVia._c1d4_._c1d5_();
            public GalriVia._c1d4_._c1d6_ _f119c_ = new GalriVia._c1d4_._c1d6_();
            public GalriVia._c1d4_._c1d7_ _f119d_ = new GalriVia._c1d4_._c1d7_();
            public GalriVia._c1d4_._c1d8_ _f119e_ = new GalriVia._c1d4_._c1d8_();
            public bool _f119f_;
            public bool _f11a0_;
            public bool _f11a1_;
            public bool _f11a2_;
            public bool _f11a3_;
            public bool _f11a4_;
            public bool _f11a5_;
            public string _f11a6_ = GalriVia.SharedResources._f2523_;   // the DDE server name, as the shared one starts
            public bool _f11a7_;
            public bool _f11a8_;
            public bool _f11a9_;
            public string _f11aa_ = "";
            public int _f11ab_ = 1;   // accessory text fields at most: the options dialog's minimum
            public bool _f11ac_;
            public bool _f11b5_;
            public bool _f11b6_;
            public char _f11b7_;
            public int _f11b8_;
            public int _f11b9_;
            public int _f11ba_;
            public int _f11bb_;
            public int _f11bc_;
            public int _f11bd_;
            public int _f11be_;
            public int _f11bf_;
            public int _f11c0_;
            public int _f11c1_;
            public int _f11c2_;
            public int _f11c3_;
            public int _f11c4_;
            public int _f11c5_;
            public int _f11c6_;
            public int _f11c7_;
            public int _f11c8_;
            public int _f11c9_;
            public int _f11ca_;
            public int _f11cb_;
            public int _f11cc_;
            public int _f11cd_;
            public int _f11ce_;
            public int _f11d1_;
            public int _f11d2_;
            public int _f11d3_;
            public int _f11d4_;
            public bool _f2dd_;
            public bool _f2df_;
            public bool _f36d_;
            public double _f38c_ { get { return GridSpacing; } set { GridSpacing = value; } }   // the grid width the options dialog edits is the grid's spacing
            public bool _f391_;
            public int _f3ec_;
            public string _f114c_ = "";
            public string _f114d_ = "";
            public string _f114e_ = "";
            public string _f114f_ = "";
            public string _f1150_ = "";
            public string _f1151_ = "";
            public string _f1152_ = "";
            public string _f1153_ = "";
            public string _f1154_ = "";

            public bool _f11d0_;
            public bool _f1183_, _f1184_;
            public Point _f1185_;
            public Size _f1186_;
            // Where the file dialog shows the preview image (_c163_._f11cf_).
            public GalriVia.Controls._f3130_ _f11cf_ = GalriVia.Controls._f3130_.Bottom;
            // The file preview (SelectFileDialog) also lists the files of subfolders.
            public bool _f111e_;
            // Parts lists and product inserts carry prices.
            public bool _f1115_;
            // Inserted products get no part-number attribute.
            public bool _f10f7_;

            /// <summary>
            /// Reads a number written as text; a missing or unreadable value gives default_value.
            /// </summary>
            private static double _f11d7_(RegistryKey key, string name, double default_value)
            {
                double value;
                object o = key.GetValue(name);
                if (o != null && double.TryParse(o.ToString(), out value))
                    return value;
                return default_value;
            }
        }

        // One product or parts-list entry (database insert, parts list import, shopping basket):
        // part number, symbol, designation, count and attributes; _f14c5_ holds its variants.
        public struct _s8_
        {
            public string part_nr, sym_name, designation, description, _f942_, _f943_, _f1344_;
            public uint count;
            public bool _f14c4_;
            public List<FTComponent.ComponentAttribute> attribs, _f14cd_;
            public List<_s8_> _f14c5_;
        }

        // One row of the shopping basket (_f1539_): its key, description, the second key column
        // and the product lines found for it.
        public struct _s9_
        {
            public string _f1537_, descr, _f1538_;
            public List<_c1eb_._c1f1_> lines;
        }

        // Orders basket rows by their key (_f1537_).
        public class _c93_ : IComparer<_s9_>
        {
            public int Compare(_s9_ x, _s9_ y)
            {
                return x._f1537_.CompareTo(y._f1537_);
            }
        }

        // Arguments and results of the background recalculation of a circuit (bw1 for the active
        // window, bw2 for the others; _f1390_ does the work): the copied components, the circuit
        // and project they belong to, the designation format switches, the cancel status
        // (_f124f_) and the flags and lists the stages hand back.
        public class _c8c_
        {
            public FTCircuit._cee_<FTComponent> components;
            public FTCircuit ref_circ;
            public FTCircuit._cf0_[] Layers;
            public _c17_ _f124a_;
            public FTProject _f124b_;
            public bool _f124c_, _f1254_, _f1257_, _f11b1_, _f11b2_, _f1255_, _f1256_;
            public bool _f124d_, _f125a_, _f125b_, _f1259_, _f125d_, _f69_;
            public int _f124e_, _f124f_;
            public FTCircuit._c101_ _f1250_;
            public string _f1251_, _f1252_;
            public FTCircuit._s11_ _f1253_;
            public double[] _f125c_;
            public List<long> _f125e_;

            /// <summary>
            /// Lets go of the window, circuit, project and component copy it holds, and of the
            /// switches and results of the last run, which the next run starts without.
            /// </summary>
            public void Clear()
            {
                _f124a_ = null;
                ref_circ = null;
                _f124b_ = null;
                components = null;
                Layers = null;
                _f1250_ = null;
                _f124c_ = _f1254_ = _f1257_ = _f11b1_ = _f11b2_ = _f1255_ = _f1256_ = false;
                _f124d_ = _f125a_ = _f125b_ = _f1259_ = _f125d_ = _f69_ = false;
                _f124e_ = _f124f_ = 0; _f1251_ = _f1252_ = null; _f1253_ = default; _f125c_ = null; _f125e_ = null;
            }
        }

        // Licence server path (HKLM Wibu server key); null asks any server.
        private string _f10c4_;
        // Set when start-up closes the window: closing then saves nothing.
        private bool _f10f3_;
        // The technologies chosen at start-up.
        private string[] _f1285_ = new string[0];
        private int _f10af_;
        private System.Windows.Forms.ToolStripMenuItem _f10b1_, _f10b4_, _f10b5_, _f10b6_, _f10b7_, _f10cb_, _f10cc_;
        private bool _f10e3_;
        private bool _f10e4_;
        private bool _f10f4_;
        private int _f1262_;
        // Widths of the left and right dock panels (_f7f1_, _f172e_).
        private int _f1273_, _f1274_;
        private System.Windows.Forms.Timer _f126f_ = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer _f1270_ = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer _f1271_ = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer _f1272_ = new System.Windows.Forms.Timer();
        // Background timer (100 ms): starts the background calculations of changed circuits (_f7a_).
        private System.Windows.Forms.Timer _fe78_ = new System.Windows.Forms.Timer();
        // Technologies installed (pneu, hyd, et, auto).
        private string[] _f1301_;

        // Step in drawing units by which pasted parts are offset and generated parts spaced.
        private const double _f2ed_ = 4.0;
        // Kinds of file a circuit can be loaded from (Form1 load).
        public enum _f13da_ { CIRC, DXF, CT, BITMAP, _e5b_, _e5c_ }
        private enum _f1393_ { Undo, Redo }
        // Set while a save-as or open runs.
        private bool _f59_;
        // Set while the main window closes down.
        public bool _f10f2_;
        // A pen width, style or cap was picked; applied when the drop-down closes.
        private bool _f15b2_;
        // Dragging a dock panel's edge.
        private bool _f28f_;
        private bool _f139d_;
        // Menu preview tooltip: the rendered bitmap, the object it shows and where.
        private System.Windows.Forms.ToolTip _f641_ = new System.Windows.Forms.ToolTip();
        private Bitmap _f1331_;
        private Point _f1332_;
        private object _f1333_;
        private int _f10e7_;
        private FTProject _f6d7_;
        private readonly object _f13ed_ = new object();
        private int _f1242_;
        // ID of the circuit parts were copied from (-1: none).
        private long _f10de_;
        // Parts-list row and column reached on the printed page.
        private int _f1476_, _f1477_;
        // Parent of the help window.
        private System.Windows.Forms.Control _f1553_ => this;
        private string _f165b_;
        private string _f169a_;
        private int _f1696_;
        // Line style items of the pen style drop-down, and the start (_f1746_, _f1747_-_f174f_)
        // and end (_f1745_, _f1750_-_f1758_) cap items of the line start and end drop-downs.
        private System.Windows.Forms.ToolStripMenuItem _f173d_, _f173e_, _f173f_, _f1740_;
        private System.Windows.Forms.ToolStripMenuItem _f1745_, _f1746_, _f1747_, _f1748_, _f1749_, _f174a_, _f174b_, _f174c_, _f174d_, _f174e_, _f174f_;
        private System.Windows.Forms.ToolStripMenuItem _f1750_, _f1751_, _f1752_, _f1753_, _f1754_, _f1755_, _f1756_, _f1757_, _f1758_;
        // The two recently-used-files menus (_f1329_, _f132f_).
        private System.Windows.Forms.ToolStripMenuItem _f16f8_, _f178b_;
        // Delete automatic connectors, define connectors, repair mode.
        private System.Windows.Forms.ToolStripMenuItem _f1736_, _f177d_, _f1797_;
        // Remote lab licence warnings (SyncTimerTick): first warning shown, last warning shown,
        // and the window closed because the licence ran out.
        private bool is_closing_down, is_last_warning, drop_app;
        // Circuit files still to open one after another for a debug simulation run (null: none).
        private List<string> timer_open_circuits;
        private DateTime last_autosave = DateTime.Now;
            // Menu items and tool strip items that the feature switches show or hide (_f1201_, Load).
        private System.Windows.Forms.ToolStripMenuItem _f172d_ = new System.Windows.Forms.ToolStripMenuItem(), _f175e_ = new System.Windows.Forms.ToolStripMenuItem(), _f1772_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f176e_ = new System.Windows.Forms.ToolStripMenuItem(), _f176f_ = new System.Windows.Forms.ToolStripMenuItem(), _f1777_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f1778_ = new System.Windows.Forms.ToolStripMenuItem(), _f1779_ = new System.Windows.Forms.ToolStripMenuItem(), _f1776_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f1767_ = new System.Windows.Forms.ToolStripMenuItem(), _f177a_ = new System.Windows.Forms.ToolStripMenuItem(), _f1774_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f17a4_ = new System.Windows.Forms.ToolStripMenuItem(), _f1775_ = new System.Windows.Forms.ToolStripMenuItem(), _f1796_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f1739_ = new System.Windows.Forms.ToolStripMenuItem(), _f1760_ = new System.Windows.Forms.ToolStripMenuItem(), _f1795_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f16f9_ = new System.Windows.Forms.ToolStripMenuItem(), _f179c_ = new System.Windows.Forms.ToolStripMenuItem(), _f17aa_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f17a6_ = new System.Windows.Forms.ToolStripMenuItem(), _f17a7_ = new System.Windows.Forms.ToolStripMenuItem(), _f17a3_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f1737_ = new System.Windows.Forms.ToolStripMenuItem(), _f1738_ = new System.Windows.Forms.ToolStripMenuItem();
        private System.Windows.Forms.ToolStripMenuItem _f1733_ = new System.Windows.Forms.ToolStripMenuItem(), _f1735_ = new System.Windows.Forms.ToolStripMenuItem();
        // Library folder chooser (_f1312_).
        private System.Windows.Forms.FolderBrowserDialog _fdc7_ = new System.Windows.Forms.FolderBrowserDialog();
        // Loads a project in the background (_f1405_, _f1406_).
        private System.ComponentModel.BackgroundWorker _f1404_;
        // Page of the options dialog shown last, and whether the language list came from the
        // language window (both handed to _ca1_).
        private int _f14b8_;
        private bool _f10f0_;
        // Pages printed so far and pages to print, for the progress of a print job.
        private int _f1482_, _f1483_;
        // The circuit being printed (_f1481_).
        private FTCircuit _f1480_;
        // Set to switch off the dongle check of the CodeMeter timer (_f1263_).
        private bool _f1601_;

        /// <summary>
        /// The expert-mode item shows which of the two setting sets (_f1122_) is in use.
        /// </summary>
        private void _f12fa_()
        {
            MenuItemExpertMode.Checked = _f11e2_._f1122_;
        }

        /// <summary>
        /// View > Full screen: the window loses its frame and fills the screen; a second click
        /// brings the frame back.
        /// </summary>
        private void _f161f_(object sender, EventArgs e)
        {
            _f10cb_.Checked = !_f10cb_.Checked;
            if (_f10cb_.Checked)
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
        }

        /// <summary>
        /// View > Hide explanations: the tool tips of the menus and tool strips are switched off
        /// and on.
        /// </summary>
        private void _f1620_(object sender, EventArgs e)
        {
            _f10cc_.Checked = !_f10cc_.Checked;
            menuStrip1.ShowItemToolTips = !_f10cc_.Checked;
            foreach (System.Windows.Forms.Control c in toolStripContainer1.TopToolStripPanel.Controls)
                if (c is System.Windows.Forms.ToolStrip) ((System.Windows.Forms.ToolStrip)c).ShowItemToolTips = !_f10cc_.Checked;
        }

        /// <summary>
        /// Didactics > New designation standard: switches between the new and the old designation
        /// standard (_f112b_ set means the old one).
        /// </summary>
        private void _f1623_(object sender, EventArgs e)
        {
            SharedResources._f112b_ = _f11e2_._f112b_ = !_f11e2_._f112b_;
            _f10b1_.Checked = !_f11e2_._f112b_;
            InvalidateAllViews(null, true);
        }

        /// <summary>
        /// Opens another window on the active window's circuit; null without an active circuit.
        /// </summary>
        private _c17_ _f1364_()
        {
            if (_f1202_ == null || _f1202_._f288_ == null) return null;
            return _f13d2_(_f1202_._f288_, 0, true);
        }

        /// <summary>
        /// A functional diagram was double-clicked. Its editor (feature NewFunctionalDiagramEditor)
        /// is not part of this program, so only the feature check runs, as for flex lists
        /// (_f154f_).
        /// </summary>
        public void _f1555_(FTCircuit circ, FTComponent c)
        {
            SharedResources._f2517_(SharedResources._f2511_.NewFunctionalDiagramEditor);
        }

        /// <summary>
        /// Recalculates every circuit of a project (_f138e_); with recalculate false the circuits
        /// stay as they are.
        /// </summary>
        private void _f138c_(FTProject project, bool recalculate)
        {
            if (!recalculate || project == null || project._f32a9_ == null) return;
            foreach (FTCircuit circ in project._f32a9_) _f138e_(circ);
        }

        /// <summary>
        /// Save indicator: the caption carries a "*" while the active circuit has unsaved changes.
        /// </summary>
        private void DoSaveCheck()
        {
            bool changed = _f1202_ != null && _f1202_._f288_ != null && _f1202_._f288_._f2174_;
            // Mono's Text of an MDI window ends with its maximized child's caption (" - [caption]"),
            // which it adds again to every Text set: that part is left out here.
            string own = Text;
            if (ActiveMdiChild != null && own.EndsWith(" - [" + ActiveMdiChild.Text + "]"))
                own = own.Substring(0, own.Length - ActiveMdiChild.Text.Length - 5);
            string title = own.TrimEnd('*', ' ');
            string shown = changed ? title + " *" : title;
            if (own != shown) Text = shown;
        }

        /// <summary>
        /// The simulation reports a new state, possibly from its worker thread: the menus and tool
        /// strips follow on the window's thread.
        /// </summary>
        private void _f165e_(long circuit_id)
        {
            if (InvokeRequired) BeginInvoke(new System.Windows.Forms.MethodInvoker(_f121a_));
            else _f121a_();
        }

        /// <summary>
        /// Network licence check before a simulation starts: a technology whose RENVEVIA login is
        /// gone refuses the start (true) with the licence warning; otherwise it counts as one
        /// running login.
        /// </summary>
        private bool _f137b_(RENVEVIA renvevia, ref int numRunning)
        {
            if (!renvevia.__connected)
            {
                System.Windows.Forms.MessageBox.Show(this, SharedResources.TransProg("~MessageNoLicenseConnectorWarning"), "FluidSIM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return true;
            }
            if (SimTimer.Count > 0) numRunning++;
            return false;
        }
            // Event arguments that carry the file name of the object to preselect (_f14af_).
        public class _c87_ : EventArgs
        {
            public string file_name;
            public override string ToString() { return file_name; }
        }

        // Orders tool strips by their place in the tool strip panel: row (Y) first, then column (X).
        public class _c91_ : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                Point a = ((System.Windows.Forms.Control)x).Location, b = ((System.Windows.Forms.Control)y).Location;
                return a.Y != b.Y ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X);
            }
        }

        // Product attributes of one parts-list line (list import, product catalogue): customer
        // part number (_f14c8_), type, designation, symbol, description, further attributes
        // (_f14cd_, "name=value&..."), order numbers (_f942_, _f943_, _ffd6_), designation and
        // description texts (_f14c9_, _f14ca_), weight (_f14cb_, negative: unknown) and unit
        // (_f14cc_).
        public class _c92_
        {
            public string _f14c8_, type, designation, sym_name, description, _f14cd_, _f942_, _f943_, _ffd6_, _f14c9_, _f14ca_, _f14cc_;
            public double _f14cb_ = -1;

            public _c92_ Clone() { return (_c92_)MemberwiseClone(); }
        }
    }
}
