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
            Line,
            Point,
            Cross
        }

        public partial class _c88_
        {
            public bool _f10f8_;
            public bool _f1102_;
            public bool _f1104_;
            public string _f1106_;
            public string _f1107_;
            public string _f1108_;
            public bool _f1109_;
            public bool _f110a_;
            public bool _f110b_;
            public bool _f110c_;
            public bool _f110d_;
            public string _f110e_;
            public bool _f110f_;
            public string _f1110_;
            public string _f1112_;
            public string _f1113_;
            public string _f1114_;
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
            public string _f1138_;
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
            public double _f1149_;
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
            public bool _f1179_;
            public bool _f117a_;
            public bool _f117b_;
            public Point _f117c_;
            public Size _f117d_;
            public int _f117e_;
            public bool _f117f_;
            public bool _f1180_;
            public Point _f1181_;
            public Size _f1182_;
            public int _f1187_;
            public int _f1188_;
            public int _f1189_;
            public int _f118a_;
            public double _f118b_;
            public double _f118c_;
            public double _f118d_;
            public double _f118e_;
            public double _f118f_;
            public double _f1190_;
            public double _f1191_;
            public double _f1192_;
            public double _f1193_;
            public double _f1194_;
            public double _f1195_;
            public double _f1196_;
            public double _f1197_;
            public double _f1198_;
            public double _f1199_;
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
            public string _f11a6_;
            public bool _f11a7_;
            public bool _f11a8_;
            public bool _f11a9_;
            public string _f11aa_;
            public int _f11ab_;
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
            public double _f38c_;
            public bool _f391_;
            public int _f3ec_;
            public string _f114c_;
            public string _f114d_;
            public string _f114e_;
            public string _f114f_;
            public string _f1150_;
            public string _f1151_;
            public string _f1152_;
            public string _f1153_;
            public string _f1154_;

            public bool _f11d0_;
            public bool _f1183_, _f1184_;
            public Point _f1185_;
            public Size _f1186_;
            // Where the file dialog shows the preview image (_c163_._f11cf_).
            public GalriVia.Controls._f3130_ _f11cf_ = GalriVia.Controls._f3130_.Bottom;
            // The file preview (SelectFileDialog) also lists the files of subfolders.
            public bool _f111e_;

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
            /// Lets go of the window, circuit, project and component copy it holds.
            /// </summary>
            public void Clear()
            {
                _f124a_ = null;
                ref_circ = null;
                _f124b_ = null;
                components = null;
                Layers = null;
                _f1250_ = null;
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
        private string[] _f1301_ = new string[0];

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
        // Line style items of the pen style drop-down, and the start (_f1745_, _f1747_-_f174f_)
        // and end (_f1746_, _f1750_-_f1758_) cap items of the line start and end drop-downs.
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
    }
}
