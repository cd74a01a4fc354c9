using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace GalriVia
{
  /// <summary>
  /// bibliothèque de ressources partagées
  /// Shared Resources library
  /// </summary>
  public static class SharedResources
  {
    public const string PDFDebugOut = null;

    public const double _f2541_ = 1.0;

    public const double _f2542_ = 1.64;

    public const double _f2543_ = 1.31;

    public const bool _f256f_ = true;

    public const double _f2586_ = 0.0;

    public const double _f2587_ = 0.0;

    public const double _f2588_ = 0.5;

    public const double _f2589_ = 0.5;

    /// <summary>
    /// épaisseur du cadre par défaut
    /// </summary>
    public const double _f258a_ = 3.0;

    /// <summary>
    /// épaisseur du cadre par défaut en thickness
    /// </summary>
    public const double _f258b_ = 0.25;

    public const double _f258c_ = -2.0;

    /// <summary>
    /// nom de la DLL PDF
    /// </summary>
    public const string _f259b_ = "pdf.dll";

    public static CreateDrawingFrameBordersDelegate _f12af_ = null;

    public static double _f2504_ = -1.0;

    static f_in_box__lib.AxCode flash_code = null;

    public static DDEManager.DDEService _f250f_ = null;

    public static _c1d4_._c1da_._f33d8_ SCDebugFlag = _c1d4_._c1da_._f33d8_.All;

    // Joined to DDE topics with "::" when set.
    public static string dde_prefix = null;

    public static bool _f2513_ = false;

    public static bool _fd94_ = false;

    public static bool VerifyFileWrite = true;

    /// <summary>
    /// Gestion des priviléges - flags pour les principales fonctionalités
    /// </summary>
    public static SharedResources._f2511_ _f2514_ = SharedResources._f2511_.CurrentPathDisplay | SharedResources._f2511_.Didactics | SharedResources._f2511_.Simulation | SharedResources._f2511_._f245f_ | SharedResources._f2511_._f4ef_;

    /// <summary>
    /// Feature set used as the exclusion mask in _f2518_: a feature counts there only if it is in
    /// _f2516_ and not in this set.
    /// </summary>
    public static SharedResources._f2511_ _f2515_ =
      SharedResources._f2511_.ExportPDFLinks | SharedResources._f2511_.Diagnosis | SharedResources._f2511_.Grafcet |
      SharedResources._f2511_.DrawingFrameEditor | SharedResources._f2511_._f3ed7_ | SharedResources._f2511_.NewFunctionalDiagramEditor |
      SharedResources._f2511_.AutoDrawingFrameBorders | SharedResources._f2511_.CurrentPathDisplay | SharedResources._f2511_.ExpertModeSwitch |
      SharedResources._f2511_.Didactics | SharedResources._f2511_.Simulation | SharedResources._f2511_._f245f_ |
      SharedResources._f2511_.Potentials | SharedResources._f2511_.SwitchingElementsTable | SharedResources._f2511_._f4ef_ |
      SharedResources._f2511_.PageDivider | SharedResources._f2511_.Terminals;

    public static SharedResources._f2511_ _f2516_ = (SharedResources._f2511_)979181240184;

    public static SharedResources._f2512_ _f2519_ = SharedResources._f2512_.Simulate | SharedResources._f2512_.Help | SharedResources._f2512_.View | SharedResources._f2512_.AlignTransform | SharedResources._f2512_.FileEdit;

    public static SharedResources._f2512_ _f251a_ = SharedResources._f2512_.Diagnosis | SharedResources._f2512_.Simulate | SharedResources._f2512_.Help | SharedResources._f2512_.View | SharedResources._f2512_.AlignTransform | SharedResources._f2512_.FileEdit;

    /// <summary>
    /// tout inclus
    /// </summary>
    public static SharedResources._f2512_ _f251b_ = SharedResources._f2512_.All;

    /// <summary>
    /// Active feature set checked by _f2517_; it starts as a copy of _f2516_'s value.
    /// </summary>
    public static SharedResources._f2511_ _f251d_ = _f2516_;

    /// <summary>
    /// Active tab set checked by _f251c_; it starts as "all tabs".
    /// </summary>
    public static SharedResources._f2512_ _f251e_ = _f251b_;

    public static Dictionary<string, bool> symbols_missing = new Dictionary<string, bool>();

    public static Dictionary<string, bool> connectors_missing = new Dictionary<string, bool>();

    public static double dpi_scale = 1.0;

    public static bool _f251f_ = true;

    public static bool ModelessDialogs = true;

    public static int _f11fc_ = 8774;

    private static string key_code = "YOUR-KEY-CODE";

    public static bool SimDebug = false;

    public static bool NoDiagramSamples = false;

    /// <summary>View options of the main window's menus: the preview shows the real component, the filter the real fluid.</summary>
    public static bool UseActualComponentForPreview = false, UseActualFluidForFilter = false;

    /// <summary>The main window's tool windows are shown.</summary>
    public static bool ShowToolWindows = false;

    /// <summary>File names are shown with their extensions.</summary>
    public static bool ShowFileExtensions = false;

    /// <summary>Opening a demo project rebuilds it; batch conversions turn this off.</summary>
    public static bool RebuildDemoProjects = true;

    /// <summary>Arguments passed to the registration program.</summary>
    public static string SuperVisorModeRegisterCommandLine = "";

    public static bool _f2522_ = false;

    /// <summary>
    /// nom du service DDE
    /// </summary>
    public static string _f2523_ = "FLUIDSIM";

    public static bool _f2524_ = false;

    public static bool _f2525_ = false;

    /// <summary>Kiosk mode: double clicks in circuit windows are ignored while a dialog is open.</summary>
    public static bool kiosk_mode = false;

    /// <summary>Set while the simulation's animation timer runs.</summary>
    public static bool animation_timer_running = false;

    public static IntPtr PDF = new IntPtr(0);

    public static FTPDFlib._c294_ _f2526_ = null;

    /// <summary>
    /// liste des objets PDF et leur page correspondante
    /// </summary>
    public static Dictionary<long, int> PDFObjectRefPages = null;

    public static int _f2527_ = 0;

    public static bool _f2528_ = false;

    public static int _f2529_ = 0;

    public static Color _f252a_ = Color.Transparent;

    public static bool _f252b_ = false;

    public static RenderLineCacheDelegate _f345_ = null;

    public static RenderLinesCacheDelegate _f347_ = null;

    public static RenderFillTriangleCacheDelegate _f349_ = null;

    public static RenderRectangleCacheDelegate _f34b_ = null;

    public static RenderFillRectangleCacheDelegate _f34d_ = null;

    public static RenderAlphaRectangleCacheDelegate _f34e_ = null;

    public static RenderFillPolygonCacheDelegate _f34f_ = null;

    public static RenderEllipseCacheDelegate _f351_ = null;

    public static RenderFillEllipseCacheDelegate _f353_ = null;

    public static RenderAlphaEllipseCacheDelegate _f354_ = null;

    public static RenderTexteCacheDelegate _f252c_ = null;

    public static RenderBitmapCacheDelegate _f355_ = null;

    public static DisposeTextureDelegate _f287_ = null;

    public static _c14b_ _f252d_ = null;

    public static Point _f252e_ = new Point();

    public static int _f252f_ = 100;

    public static double _f2530_ = 1.0;

    public static Pen _f36e_ = new Pen(Color.Black, 1);
    public static Pen _f36f_ = new Pen(Color.Red, 1);
    public static Pen _f370_ = new Pen(Color.Green, 1);
    public static Pen _f371_ = new Pen(Color.DarkGray, 1);
    public static Pen _f372_ = new Pen(Color.DarkOrange, 1);
    public static Pen _f2531_ = new Pen(Color.LightGreen, 1);
    public static Pen _f2532_ = new Pen(Color.Blue, 1);
    public static Pen _f379_ = new Pen(Color.FromArgb(50, 105, 200), 1);

    public static SolidBrush _f7a7_ = new SolidBrush(Color.White);
    public static SolidBrush _f373_ = new SolidBrush(Color.Black);
    public static SolidBrush _f374_ = new SolidBrush(Color.Red);
    public static SolidBrush _f375_ = new SolidBrush(Color.LightGreen);
    public static SolidBrush _f376_ = new SolidBrush(Color.DarkGray);
    public static SolidBrush _f378_ = new SolidBrush(Color.FromArgb(70, 50, 105, 200)); 
    public static SolidBrush _f2533_ = new SolidBrush(Color.FromArgb(128, 255, 192, 0));
    public static SolidBrush _f377_ = new SolidBrush(Color.DarkOrange);
    public static SolidBrush _f2534_ = new SolidBrush(Color.Yellow);
    public static SolidBrush _f2535_ = new SolidBrush(Color.FromArgb(255, 255, 127));
    public static SolidBrush _f7a5_ = new SolidBrush(Color.FromArgb(216, 220, 225));
    public static SolidBrush _f7a6_ = new SolidBrush(Color.FromArgb(220, 235, 246));

    public static int _f2536_ = 0;

    public static Pen _f37b_ = new Pen(Color.FromArgb(219, 102, 13), 1);
    public static SolidBrush _f37a_ = new SolidBrush(Color.FromArgb(50, 249, 96, 11));
    public static Pen _f2537_ = new Pen(Color.FromArgb(96, 96, 96), 1);
    public static SolidBrush _f2538_ = new SolidBrush(Color.FromArgb(50, 128, 128, 128));

    public static bool _f10f8_ = true;

    public static bool[] _f2539_ = null;

    public static Pen _f37d_ = new Pen(Color.FromArgb(0, 145, 220), 1);
    public static SolidBrush _f37c_ = new SolidBrush(Color.FromArgb(50, 180, 235, 246));
    public static SolidBrush _f7a8_ = new SolidBrush(Color.FromArgb(220, 255, 255, 255));

    public static object _f253a_ = new object();

    public static object _f253b_ = new object();

    public static System.Windows.Forms.ScrollableControl reference_device = null;

    public static int _f253c_ = 8;

    /// <summary>
    /// format par défaut des réels
    /// </summary>
    public static NumberFormatInfo _f3a_ = (new CultureInfo("en-US", false)).NumberFormat;

    public static bool _f253d_ = false;

    public static bool _f253e_ = false;

    public static double _f253f_ = 1.0;

    public static bool _f24fa_ = true;

    public static bool _f2540_ = false;

    public static bool _f2544_ = true;

    public static double _f2545_ = 0.6;

    public static double min_pen_width = 0.24;

    public static bool _f2546_ = true;

    public static IntPtr global_dlg_handle = IntPtr.Zero;

    public static IntPtr _f2547_ = IntPtr.Zero;

    public static string _f12bf_ = "";

    public static Icon _f2548_ = null;

    public static byte[] _f2549_ = new byte[] { 70, 84, 69, 78, 67, 0, 0, 0 };

    public static string _f254a_ = null;

    public static FTComponent _f254b_ = null;

    public static FTComponent _f254c_ = null;

    public static FTComponent _f254d_ = null;

    public static FTComponent _f254e_ = null;

    public static FTComponent _f254f_ = null;

    public static FTComponent _f2550_ = null;

    public static FTComponent _f2551_ = null;

    public static FTComponent _f2552_ = null;

    public static FTProject _f2553_ = null;

    /// <summary>
    /// table de correspondance numéro de catalogue entre projet de base et projet remappé
    /// </summary>
    public static Dictionary<string, string> PartNoRemapping = new Dictionary<string, string>();

    public static bool _f2554_ = false;

    public static bool _f201b_ = false;

    public static string _f2555_ = "Saving";

    public static string _f2556_ = "ADJJ87EN-256";

    public static bool _f2558_ = false;

    public static FTCircuit._f2027_ _f2559_ = FTCircuit._f2027_.Individual;

    public static FTCircuit._f2027_ _f255a_ = FTCircuit._f2027_.Individual;

    public static FTCircuit._f2027_ _f255b_ = FTCircuit._f2027_.Individual;

    public static FTCircuit._f2027_ _f255c_ = FTCircuit._f2027_.Individual;

    public static FTCircuit._f2027_ _f255d_ = FTCircuit._f2027_.Individual;

    public static FTCircuit._f2027_ _f255e_ = FTCircuit._f2027_.Individual;

    public static FTCircuit._f2027_ _f255f_ = FTCircuit._f2027_.Individual;

    public static FTCircuit._f2027_ _f2560_ = FTCircuit._f2027_.Individual;

    public static FTCircuit._f2027_ _f2561_ = FTCircuit._f2027_.Individual;

    public static _f25f7_ default_F_unit = _f25f7_._eb8_;

    public static _f25f8_ _f2562_ = _f25f8_._ebb_;

    public static _f25f5_ _f2563_ = _f25f5_._eb0_;
    public static _f25f6_ _f2564_ = _f25f6_._eb5_;

    public static _f25f9_ _f2565_ = _f25f9_._ec1_;

    public static _f25fa_ _f2566_ = _f25fa_._ec3_;

    public static _f25fa_ _f2567_ = _f25fa_._ec3_;

    public static _f25fe_ default_Vol_unit = _f25fe_._ed0_;

    public static _f25ff_ _f2568_ = _f25ff_._ed5_;

    public static _f2614_ default_Per_unit = _f2614_._e113_;

    public static _f2601_ default_U_unit = _f2601_._edb_;

    public static _f2600_ default_I_unit = _f2600_._ed8_;

    public static _f2602_ _f2569_ = _f2602_._ede_;

    public static _f2605_ _f256a_ = _f2605_._ee8_;

    public static _f2606_ _f256b_ = _f2606_._eeb_;

    public static _f2607_ _f256c_ = _f2607_._eed_;

    public static bool IgnoreValueRange = false;

    public static bool _f256d_ = true;

    public static bool _f256e_ = true;

    public static bool _f2570_ = true;

    public static int _f2571_ = 3;

    public static bool _f119f_ = true;

    public static bool _f11a0_ = true;

    public static bool _f11a1_ = true;

    public static bool _f11a2_ = true;

    public static bool _f11a3_ = true;

    public static bool _f11a4_ = true;

    public static bool _f11a5_ = true;

    public static object _f2573_ = new object();

    private static Dictionary<_c166_._c167_._c194_._c196_._c197_, long> MemoryUsage = new Dictionary<_c166_._c167_._c194_._c196_._c197_, long>();

    private static long MemoryUsageTotal = 0;

    public static long _f2579_ = 0;

    public static long _f257a_ = 0;

    public static int _f257b_ = 0;

    /// <summary>
    /// dossier de base de l'application
    /// </summary>
    public static string _f257c_ = null;

    public static string _f257d_ = null;

    public static Dictionary<string, string> dida_net_HKLM_path = new Dictionary<string, string>();

    public static string dida_net_HKCU_path;

    public static string _f257e_;

    public static string _f257f_;

    public static string _f2580_;

    public static string _f2581_;

    public static string _f2582_;

    public static string _f2583_;

    public static string _f2584_;

    public static string _f2585_;

    public static string _f1106_ = FTConst._f2fae_;

    public static string _f1107_ = FTConst._f2faf_;

    public static string _f1108_ = FTConst._f2fb0_;

    public static string _f110e_ = FTConst._f2fb5_;

    public static bool _f110f_ = FTConst._f2fb6_;

    public static bool _f11b1_ = FTConst._f2fb1_;

    public static bool _f11b2_ = FTConst._f2fb2_;

    public static bool _f11b3_ = FTConst._f2fb3_;

    public static bool _f11b4_ = FTConst._f2fb4_;

    public static _c1d4_._c1d5_ _f202e_ = new _c1d4_._c1d5_();

    public static _c1d4_._c1d6_ _f202f_ = new _c1d4_._c1d6_();

    public static _c1d4_._c1d7_ _f2030_ = new _c1d4_._c1d7_();

    public static _c1d4_._c1d8_ _f2031_ = new _c1d4_._c1d8_();

    public static bool _f112b_ = false;

    public static bool _f258d_ = true;

    /// <summary>
    /// langue de repli pour les textes non traduits
    /// </summary>
    public static string _f258e_ = "ENUS";

    public static List<_c1eb_._c1f1_> DKIAccessoryDB = null;

    public static object _f258f_ = new object();

    public static bool _f115a_ = true;

    public static bool _f2590_ = false;

    public static string _f2591_ = null;

    public static bool _f259c_ = false;

    /// <summary>
    /// langage par défaut
    /// </summary>
    public static string _f1110_ = "DE";

    public static string _f259e_ = "";

    public static string _f259f_ = "";

    public static string _f11e9_ = "";

    public static string _f11ea_ = "";

    public static Dictionary<string, bool> MissingText = new Dictionary<string, bool>();

    static public Dictionary<string, string[]> TemplateFiles = new Dictionary<string, string[]>();

    public static Dictionary<string, Dictionary<string, _c11f_>> TranslationFiles = new Dictionary<string, Dictionary<string, _c11f_>>();

    static Dictionary<string, FileSystemWatcher> fwatchers = new Dictionary<string, FileSystemWatcher>();

    public static Dictionary<string, _c1a0_> SymbolSpecification = null;

    /// <summary>
    /// liste des fichiers de langage
    /// </summary>
    public static Dictionary<string, _c11e_> language_list = null;

    /// <summary>
    /// help topics
    /// </summary>
    public static Dictionary<string, int> _fb45_ = null;

    /// <summary>
    /// help topics de l'aide anglaise
    /// </summary>
    public static Dictionary<string, int> help_mapping_enus = null;

    public static Dictionary<string, string> help_anchor_mapping = new Dictionary<string, string>();

    public static Dictionary<string, Dictionary<string, string>> circ_texts_dic = new Dictionary<string, Dictionary<string, string>>();

    private static object counter_lock = new object();

    private static long counter = 0;

    public static List<string> _f25c3_ = new List<string>();

    public static List<string> _f25c4_ = new List<string>();

    public static List<string> _f25c5_ = new List<string>();

    /// <summary>
    /// liste des variables de la boîte de texte
    /// </summary>
    public static List<_s1a_> _f25cb_ = new List<_s1a_>()
    {
      new _s1a_(FTConst._f2fba_, "~PageNumber"),
      new _s1a_(FTConst._f2fbb_, "~DKIDescription"),
      new _s1a_(FTConst._f2fbe_, "~TitleInstallation"),
      new _s1a_(FTConst._f2fbc_, "~TitleCircuit"),
      new _s1a_(FTConst._f2fbd_, "~TitleLocation"),
      new _s1a_(FTConst._f2fc0_, "~LabelFileName"),
      new _s1a_(FTConst._f2fc1_, "~FullFilePath"),
      new _s1a_(FTConst._f2fc2_, "~FullProjectPath"),
      new _s1a_(FTConst._f2fbf_, "~FileDateAndTime"),
      new _s1a_(FTConst._f2fc3_, "~FileDate"),
      new _s1a_(FTConst._f2fc4_, "~FileTime"),
      new _s1a_(FTConst._f2fc5_, "~TotalPages"),
      new _s1a_(FTConst._f2fc7_, "~ProjectDescription"),
      new _s1a_(FTConst._f2fc6_, "~ParentDescription")
    };

    private static List<FontCacheItem> font_cache = new List<FontCacheItem>();

    private static List<PenCacheItem> pen_cache = new List<PenCacheItem>();

    private static List<BrushCacheItem> brush_cache = new List<BrushCacheItem>();

    private static List<_c121_> temp_files = new List<_c121_>();

    public static void _f2505_(string str) { }

    /// <summary>
    /// association d'un component à circuit symbole
    /// </summary>
    public static FTComponent _f2506_(FTCircuit term_circ) {
      try
      {
        if ((term_circ != null))
          if ((term_circ.Components != null))
            if (term_circ.Components.Count > 0)
              foreach (FTComponent term_comp in term_circ.Components)
                if (term_comp._f2af0_ > 0)
                {
                  FTComponent result = term_comp.Clone(true, true, true);

                  double width = result.GraphProps.extent.Width;
                  double height = result.GraphProps.extent.Height;
                  // Landscape parts are turned 270 degrees and their width and height swapped, so
                  // the result is always at least as tall as it is wide. Example: a 40 x 20 extent
                  // becomes 20 x 40.
                  if (width > height)
                  {
                    result.GraphProps.Layers[0]._f28b4_(270);
                    result.GraphProps.extent.Width = height;
                    result.GraphProps.extent.Height = width;
                  }
                  NameLeftmostPneumaticConnector(result);
                  return result;
                }
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// association d'un component à circuit symbole, un composant par groupe
    /// </summary>
    public static FTComponent[] _f2507_(FTCircuit term_circ)
    {
      try
      {
        if ((term_circ != null))
          if ((term_circ.Components != null))
            if (term_circ.Components.Count > 0)
              foreach (FTComponent term_comp in term_circ.Components)
                if (term_comp._f2af0_ > 0)
                {
                  List<FTComponent> result = new List<FTComponent>();

                  term_comp.Clone(true, true, true);

                  if (term_circ._f2095_ != null)
                  {

                    foreach (FTCircuit._cf2_ group in term_circ._f2095_)
                    {
                      try
                      {
                        FTComponent part = new FTComponent(FTObject.ObjectType.Component);
                        part.DKI.sym_name = group.description;
                        List<FTComponent.ComponentGraphics._c12c_> layers = new List<FTComponent.ComponentGraphics._c12c_>();
                        foreach (FTCircuit._cf2_._cf3_ item in group._f2094_)
                        {
                          // Layers are looked up by the item's _f2091_; an item with no matching
                          // layer adds nothing to the part.
                          FTComponent.ComponentGraphics._c12c_ layer = term_comp.GraphProps._f2763_(item._f2091_);
                          if (layer != null)
                          {
                            FTComponent.ComponentGraphics._c12c_ layerCopy = layer.Clone(true, true);
                            layerCopy.visible = true;
                            layers.Add(layerCopy);

                            layerCopy._f28b3_(item._f0_, item._f1_, false, true);
                            layerCopy._f28b4_(item.rotation);
                            layerCopy._f286d_(item._f3dc_, item._f3dd_);
                          }
                        }
                        part.GraphProps.Layers = layers.ToArray();

                        // The extent is recomputed from the moved and rotated layers, so it covers
                        // the placed geometry rather than the source component's extent.
                        RectangleD realExtent = part.GraphProps.GetRealExtent();
                        double Width = realExtent.Width;
                        double Height = realExtent.Height;
                        part.GraphProps.extent = new _s19_(Width, Height);

                        NameLeftmostPneumaticConnector(part);
                        result.Add(part);
                      }
                      catch
                      {
                      }
                    }

                    return result.ToArray();
                  }
                }
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// trouver le pneumatique le plus à gauche et le nommer comme "A"
    /// </summary>
    static void NameLeftmostPneumaticConnector(FTComponent term_comp)
    {
      try
      {
        double nearest = double.MaxValue;
        FTConnector link = null;
        foreach (FTConnector term_conn in term_comp)
          if (term_conn._f1d68_ == FTObject._c297_.Pneumatic)
          {
            double val = term_conn.GraphProps._f2b0c_.X;
            if (val < nearest)
            {
              nearest = val;
              link = term_conn;
            }
          }
        if (link != null)
          link._f2b21_ = "A";
        else
          term_comp._f2af3_()._f2b21_ = "A";
      }
      catch
      {
      }
    }

    public static f_in_box__lib.AxCode _f250b_
    {
      get
      {
        if (flash_code == null)
        {
          Assembly thisExe;
          thisExe = Assembly.GetExecutingAssembly();
          Stream stream;
          // The process bitness picks the embedded resource, so a 64-bit process never loads the
          // 32-bit one.
          if (IntPtr.Size == 8) stream = thisExe.GetManifestResourceStream("GalriVia.flash_ocx.Flash64_14_0_0_176.ocx");
          else stream = thisExe.GetManifestResourceStream("GalriVia.flash_ocx.flash.db");
          // If the resource is missing, flash_code stays null and the lookup is repeated on the
          // next access.
          if (stream != null)
          {
            // The resource is stored gzip-compressed and is passed on as a decompressing stream.
            GZipStream gz = new GZipStream(stream, CompressionMode.Decompress);
            flash_code = new f_in_box__lib.AxCode(gz);
          }
        }
        return flash_code;
      }
    }

    /// <summary>
    /// ouvre le service DDE pour le form donné
    /// </summary>
    public static bool _f250c_(Form form)
    {
      try
      {
        if (_f250f_ != null) _f250f_.Dispose();
        _f250f_ = new DDEManager.DDEService(_f2523_, form);
        return string.IsNullOrEmpty(_f250f_.ErrorMsg);
      }
      catch
      {
        return false;
      }
    }

    public static bool _f250d_ => _f250f_ != null;

    /// <summary>
    /// ferme le service DDE
    /// </summary>
    public static void _f250e_()
    {
      try
      {
        if (_f250f_ != null) _f250f_.Dispose();
        _f250f_ = null;
      }
      catch
      {
      }
    }

    /// <summary>
    /// restreindre l'accés à certaines fonctions
    /// </summary>
    public static bool _f2517_(SharedResources._f2511_ f)
    {
      if ((f & SharedResources._f2511_.NewFunctionalDiagramEditor) == f) return false;
      if ((f & SharedResources._f2511_.ExportPDFLinks) == f) return false;
      if ((f & SharedResources._f2511_.ObjectBrowser) == f) return false;
      if ((f & SharedResources._f2511_.FlexList) == f) return false;
      if ((f & SharedResources._f2511_.Automotive) == f) return false;
      if ((f & SharedResources._f2511_.DebugMenu) == f) return false;
      if ((f & SharedResources._f2511_.FluidDrawV6) == f) return false;
      return (_f251d_ & f) == f;
    }

    /// <summary>
    /// restreindre l'accés à certaines fonctions
    /// </summary>
    public static bool _f2518_(SharedResources._f2511_ f) => ((_f2516_ & f) == f) && ((_f2515_ & f) == 0); 

    /// <summary>
    /// restreindre l'accés à certaines tabs
    /// </summary>
    public static bool _f251c_(SharedResources._f2512_ f) => (_f251e_ & f) == f; 

    public static string _f2521_ => key_code.Replace("4", "-").Replace("q", "4").Replace("t", "5").Replace("w", "b");

    public static string _f2557_
    {
      get
      {
        string result = "";
        for (int i = 1; i < 16; i++)
          if ((i == 9) && _f201b_) result += _f2555_;
          else result += _c1eb_._f3511_[i * 13].Substring(1, 1);
        return result;
      }
    }

    /// <summary>
    /// Puts the nine _f2027_ modes back to Individual and the option flags back to their field
    /// defaults.
    /// </summary>
    public static void _f2572_()
    {
      _f2559_ = FTCircuit._f2027_.Individual;
      _f255a_ = FTCircuit._f2027_.Individual;
      _f255b_ = FTCircuit._f2027_.Individual;
      _f255c_ = FTCircuit._f2027_.Individual;
      _f255d_ = FTCircuit._f2027_.Individual;
      _f255e_ = FTCircuit._f2027_.Individual;
      _f255f_ = FTCircuit._f2027_.Individual;
      _f2560_ = FTCircuit._f2027_.Individual;
      _f2561_ = FTCircuit._f2027_.Individual;

      _f256d_ = true;
      _f256e_ = true;
      _f2570_ = true;
      _f119f_ = true;
      _f11a0_ = true;
      _f11a1_ = true;
      _f11a2_ = true;
      _f11a3_ = true;
      _f11a4_ = true;
      _f11a5_ = true;
      IgnoreValueRange = false;
    }

    /// <summary>
    /// libère la mémoire comptée pour un propriétaire
    /// </summary>
    public static void _f2575_(_c166_._c167_._c194_._c196_._c197_ owner, int values_count)
    {
      bool sentinel = false;
      try
      {
        Monitor.Enter(MemoryUsage, ref sentinel);
        if (MemoryUsage.ContainsKey(owner))
        {
          MemoryUsageTotal -= MemoryUsage[owner];
          MemoryUsage.Remove(owner);
        }
      }
      finally
      {
        if (sentinel) Monitor.Exit(MemoryUsage);
      }
    }

    /// <summary>
    /// compte la mémoire d'un propriétaire, rend vrai si la limite est dépassée
    /// </summary>
    public static bool _f2576_(_c166_._c167_._c194_._c196_._c197_ owner, int values_count, bool large_memory)
    {
      if (values_count > 32000)
      {
        bool sentinel = false;
        try
        {
          Monitor.Enter(MemoryUsage, ref sentinel);
          // The owner's previous count is subtracted first, so re-registering an owner replaces
          // its share of the total instead of adding to it.
          if (MemoryUsage.ContainsKey(owner))
            MemoryUsageTotal -= MemoryUsage[owner];
          MemoryUsage[owner] = values_count;
          MemoryUsageTotal += values_count;

          long physicalMem = _c1ad_._f30de_();
          // The limit is physical memory divided by 128, halved again unless large_memory is set.
          // Example: 8 GiB gives 67,108,864, or 33,554,432 without large_memory.
          long d = physicalMem / 8 / 8 / 2;
          if (!large_memory)
            d = d / 2;

          if (MemoryUsageTotal > d)
            return true;
        }
        finally
        {
          if (sentinel) Monitor.Exit(MemoryUsage);
        }
      }
      return false;
    }

    /// <summary>
    /// chemins des dossiers de l'application
    /// </summary>
    public static string _f2592_ { get => Path.Combine(_f257c_, "bin"); }
    public static string _f2593_ { get => Path.Combine(_f257c_, "Enhance"); }
    public static string _f2594_ { get => Path.Combine(_f2592_, "ppv"); }
    public static string _f2478_ { get => Path.Combine(_f257c_, "img"); }
    public static string _f1fd9_ { get => Path.Combine(_f257c_, "db"); }
    public static string _f13e6_ { get => Path.Combine(_f257c_, "dida"); }
    public static string _f1684_ { get => Path.Combine(_f257c_, "ppx"); }
    public static string _f2595_ { get => Path.Combine(_f257c_, "shw"); }
    public static string _f2596_ { get => Path.Combine(_f257c_, "circ"); }
    public static string _f2597_ { get => Path.Combine(_f257c_, "tpl"); }
    public static string _f2598_ { get => Path.Combine(_f257c_, "kb"); }
    public static string _f2599_ { get => Path.Combine(_f257c_, "snd"); }
    public static string _f259a_ { get => Path.Combine(_f257c_, "Extensions"); }

    /// <summary>
    /// Writes are ignored; the value always mirrors _f1110_.
    /// </summary>
    public static string _f259d_ { 
      get => _f1110_;
      set { }
    }

    /// <summary>
    /// la langue doit se réaliser de droite à gauche
    /// </summary>
    public static bool _f25a0_(string lang) => lang == "AR";

    /// <summary>
    /// When _f2546_ is set, labels come back upper-cased. A null label throws.
    /// </summary>
    public static string _f2042_(string label)
    {
      if (_f2546_) return label.ToUpper();
      return label;
    }

    /// <summary>
    /// ouvre un fichier sur disque ou, à défaut, la ressource compressée correspondante
    /// </summary>
    public static Stream _f25a2_(string file_name)
    {
      if (File.Exists(file_name)) return new FileStream(file_name, FileMode.Open, FileAccess.Read);
      try
      {
        // file_name must start with _f257c_; otherwise Substring throws or produces a wrong name,
        // and null is returned.
        string resource = file_name.Substring(_f257c_.Length) + ".db";
        if (!resource.StartsWith(Path.DirectorySeparatorChar.ToString()))
          resource = Path.DirectorySeparatorChar + resource;
        Assembly thisExe = Assembly.GetExecutingAssembly();
        Stream stream = thisExe.GetManifestResourceStream("GalriVia" + resource.Replace(Path.DirectorySeparatorChar, '.'));
        // A missing resource yields a null stream; the GZipStream constructor then throws, and the
        // catch turns that into null.
        return new GZipStream(stream, CompressionMode.Decompress);
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// lit les lignes d'un fichier sur disque ou inclus
    /// </summary>
    public static string[] _f25a4_(string file_name)
    {
      if (string.IsNullOrEmpty(file_name)) return null;

      lock (TemplateFiles)
      {
        string key = file_name.ToLower();

        if (SharedResources.TemplateFiles.ContainsKey(key))
          return SharedResources.TemplateFiles[key];
        else if (File.Exists(file_name))
          return File.ReadAllLines(file_name);
        else
        {
          try
          {
            using (Stream stream = _f25a2_(file_name))
            {
              if (stream != null)
                using (StreamReader reader = new StreamReader(stream))
                  if (reader != null)
                  {
                    List<string> data = new List<string>();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                      data.Add(line);
                    reader.Close();
                    stream.Close();
                    string[] res = data.ToArray();
                    SharedResources.TemplateFiles.Add(key, res);
                    return res;
                  }
            }
          }
          catch
          {
          }
        }
      }
      return null;
    }

    /// <summary>
    /// lit les octets d'un fichier sur disque ou inclus
    /// </summary>
    public static byte[] _f25a5_(string file_name)
    {
      if (string.IsNullOrEmpty(file_name)) return null;

      lock (TemplateFiles)
      {
        if (File.Exists(file_name))
          return File.ReadAllBytes(file_name);
        else
        {
          try
          {
            using (Stream stream = _f25a2_(file_name))
            {
              if (stream != null)
                using (BinaryReader reader = new BinaryReader(stream))
                  if (reader != null)
                  {
                    byte[] res = reader.ReadBytes(2000000);
                    return res;
                  }
            }
          }
          catch
          {
          }
        }
      }
      return null;
    }

    /// <summary>
    /// lit une table de traduction
    /// </summary>
    static Dictionary<string, _c11f_> LoadTranslationTableFile(string file_name)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      Dictionary<string, _c11f_> tables = null;

      try
      {
        if (!string.IsNullOrEmpty(file_name) && File.Exists(file_name))
        {
          DataSet ds = new DataSet();
          ds.ReadXml(file_name, XmlReadMode.Auto);
          DataTable tab = ds.Tables[FTConst._f2f6f_];
          tables = new Dictionary<string, _c11f_>(tab.Columns.Count - 1);
          if (tab != null && tab.Columns.Contains(FTConst._f2f70_))
          {
            int writeColumn = -1;
            // One slot per non-key column: the column count minus the single key column.
            int[] langColumns = new int[tab.Columns.Count - 1];

            int count = 0;
            foreach (DataColumn col in tab.Columns)
              if (col.ColumnName == FTConst._f2f70_) writeColumn = col.Ordinal;
              else
              {
                langColumns[count++] = col.Ordinal;
                tables[col.ColumnName] = new _c11f_(tab.Rows.Count);
                tables[col.ColumnName]._f25a6_ = file_name;
                tables[col.ColumnName].lang = col.ColumnName;
              }
            if (writeColumn < 0)
              return null;

            for (int i = 0; i < langColumns.Length; ++i)
            {
              int langCol = langColumns[i];
              string lang = tab.Columns[langCol].ToString();

              _c11f_ table = tables[lang];
              foreach (DataRow row in tab.Rows)
              {
                string val = row[langCol].ToString();

                // An empty translation cell is stored as the key followed by a tab, so the entry
                // is never empty. _f25a1_ then still finds it.
                if (string.IsNullOrEmpty(val))
                  val = row[writeColumn].ToString() + '\t';

                table._f1917_[row[writeColumn].ToString()] = val;
              }
            }
          }
        }
      }
      catch
      {
        tables = null;
      }

      return tables;
    }

    /// <summary>
    /// file watcher pour la relecture immédiate des fichiers de langages
    /// </summary>
    static void TranslationFileChanged(object sender, FileSystemEventArgs e)
    {
      lock (TranslationFiles)
      {
        try
        {
          string path = e.FullPath.ToLower();
          if (TranslationFiles.ContainsKey(path)) TranslationFiles.Remove(path);
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// rend la table de traduction, en cache ou lue du disque
    /// </summary>
    static Dictionary<string, _c11f_> GetTranslationTableFile(string file_name, string reference_path)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      if (string.IsNullOrEmpty(file_name)) return null;

      Dictionary<string, _c11f_> tables = null;

      lock (TranslationFiles)
      {
        try
        {
          string lower = file_name.ToLower();
          if (SharedResources.TranslationFiles.ContainsKey(lower))
            tables = SharedResources.TranslationFiles[lower];
          else
          {
            // A file that does not exist at its own path is looked up again by file name in
            // reference_path's directory.
            if (reference_path != null && !File.Exists(file_name))
            {
              file_name = Path.Combine(Path.GetDirectoryName(reference_path), Path.GetFileName(file_name));
              lower = file_name.ToLower();
            }
            tables = LoadTranslationTableFile(file_name);
            // Failed loads are not cached, so each later request tries the file again.
            if (tables != null) SharedResources.TranslationFiles[lower] = tables;

            if (File.Exists(file_name))
            {
              string path = Path.GetDirectoryName(file_name).ToLower();
              string ext = "*" + Path.GetExtension(file_name).ToLower();

              string watch = Path.Combine(path, ext);

              if (!string.IsNullOrEmpty(path) && Directory.Exists(path) && !SharedResources.fwatchers.ContainsKey(watch))
              {
                FileSystemWatcher fwatcher = new FileSystemWatcher(path, ext);
                if (fwatcher != null)
                {
                  fwatcher.NotifyFilter = NotifyFilters.LastWrite;

                  // Add event handlers.
                  fwatcher.Changed += TranslationFileChanged;

                  // Begin watching.
                  fwatcher.EnableRaisingEvents = true;

                  SharedResources.fwatchers.Add(watch, fwatcher);
                }
              }
            }
          }
        }
        catch
        {
          tables = null;
        }
      }
      return tables;
    }

    /// <summary>
    /// rend les langues d'une table de traduction
    /// </summary>
    public static string[] _f25ab_(string file_name) => _f25ab_(file_name, null);

    /// <summary>
    /// rend les langues d'une table de traduction
    /// </summary>
    public static string[] _f25ab_(string file_name, string lacal_path)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      try
      {
        Dictionary<string, _c11f_> tables = GetTranslationTableFile(file_name, lacal_path);
        if (tables != null && tables.Keys.Count > 0)
        {
          string[] keys = new string[tables.Keys.Count];
          tables.Keys.CopyTo(keys, 0);
          return keys;
        }
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// rend la liste des languages d'une table de traduction
    /// </summary>
    public static _cec_._sd_[] _f25ac_(string file_name, _cec_._sd_[] extensions)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      try
      {
        List<_cec_._sd_> langs = new List<_cec_._sd_>();
        string[] keys = SharedResources._f25ab_(file_name);

        if (keys != null && keys.Length > 0)
        {
          // Maps each extension's _f1fdb_ to its ident; languages without a mapping keep their own
          // name as ident.
          Dictionary<string, string> tagging = new Dictionary<string, string>(extensions.Length);
          foreach (_cec_._sd_ term_ext in extensions)
            tagging[term_ext._f1fdb_] = term_ext.ident;

          _cec_._sd_ term_pack;
          term_pack = new _cec_._sd_();
          term_pack._f1fdb_ = term_pack.ident = FTConst._f2f70_;
          term_pack._f1fdc_ = SharedResources.TransProg(FTConst._f2f70_);
          langs.Add(term_pack);

          foreach (string key in keys)
          {
            _cec_._sd_ term_lang;
            term_lang = new _cec_._sd_();
            term_lang._f1fdb_ = key;
            term_lang.ident = tagging.ContainsKey(key) ? tagging[key] : key;
            string prog = SharedResources.TransProg(term_lang._f1fdb_);
            string prog2 = SharedResources._f25b8_(term_lang._f1fdb_, term_lang.ident);
            if (prog == prog2)
              term_lang._f1fdc_ = prog;
            else
              term_lang._f1fdc_ = prog + " - " + prog2;
            langs.Add(term_lang);
          }

          return langs.ToArray();
        }
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// textes contextuels récupérés
    /// </summary>
    public static _c11f_ _f25ae_(FTComponent comp, FTCircuit circ, FTProject prj)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      try
      {
        string @path = circ._f213f_(prj);
        string lang = circ._f2140_(prj);

        if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f1113_ != null)
          lang = comp.GraphProps.text_box._f1113_;

        string label = circ.file_name;
        // When the project's _f32a9_ accepts the circuit and _f14ef_ is set, the project file is
        // used as the reference path instead of the circuit file.
        if (prj != null && prj._f32a9_ != null && prj._f14ef_ && prj._f32a9_._f20b8_(circ))
          label = prj.file_name;
        return _f25ae_(@path, lang, label);
      }
      catch
      {
      }

      return null;
    }

    /// <summary>
    /// textes contextuels récupérés
    /// </summary>
    public static _c11f_ _f25ae_(FTCircuit circ, FTProject prj)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      try
      {
        string @path = circ._f213f_(prj);
        string lang = circ._f2140_(prj);

        string label = circ.file_name;
        if (prj != null && prj._f32a9_ != null && prj._f14ef_ && prj._f32a9_._f20b8_(circ))
          label = prj.file_name;
        return _f25ae_(@path, lang, label);
      }
      catch
      {
      }

      return null;
    }

    /// <summary>
    /// textes contextuels récupérés
    /// </summary>
    public static _c11f_ _f25ae_(FTTreeNode node, FTProject prj)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      try
      {
        string @path = node._f3284_();
        string lang = node._f3285_();

        string label = node.file_name;
        if (prj != null && prj._f32a9_ != null)
          label = prj.file_name;

        return _f25ae_(@path, lang, label);
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// textes contextuels récupérés
    /// </summary>
    public static _c11f_ _f25ae_(string file_name, string lang, string reference_path)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      _c11f_ tables = null;

      if (!string.IsNullOrEmpty(file_name) && !string.IsNullOrEmpty(lang))
      {
        try
        {
          Dictionary<string, _c11f_> dictionary = GetTranslationTableFile(file_name, reference_path);
          if (dictionary != null && dictionary.ContainsKey(lang))
            tables = dictionary[lang];
        }
        catch
        {
          tables = null;
        }
      }
      return tables;
    }

    /// <summary>
    /// identifiants des textes contextuels
    /// </summary>
    public static _c120_ _f25af_(FTCircuit circ, FTProject prj)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      try
      {
        string @path = circ._f213f_(prj);
        string label = circ.file_name;
        if (prj != null && prj._f32a9_ != null && prj._f14ef_ && prj._f32a9_._f20b8_(circ))
          label = prj.file_name;
        return _f25af_(@path, label);
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// identifiants des textes contextuels
    /// </summary>
    public static _c120_ _f25af_(FTTreeNode node, FTProject prj)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      try
      {
        string @path = node._f3284_();
        string label = node.file_name;
        if (prj != null && prj._f32a9_ != null)
          label = prj.file_name;
        return _f25af_(@path, label);
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// identifiants des textes contextuels
    /// </summary>
    public static _c120_ _f25af_(string file_name, string reference_path)
    {
      if (!_f2517_(_f2511_.CustomLanguages)) return null;
      _c120_ items = null;
      if (!string.IsNullOrEmpty(file_name))
      {
        try
        {
          Dictionary<string, _c11f_> dictionary = GetTranslationTableFile(file_name, reference_path);
          if (dictionary != null && dictionary.Count > 0)
          {
            items = new _c120_();
            foreach (string key in dictionary.Keys)
            {
              items._f25a6_ = dictionary[key]._f25a6_;
              foreach (string value in dictionary[key]._f1917_.Keys)
                items.ids.Add(value);
              break;
            }
          }
        }
        catch
        {
          items = null;
        }
      }
      return items;
    }

    /// <summary>
    /// ouvre l'aide
    /// </summary>
    private static void OpenHelp(Control parent, int id, string anchor)
    {
      try
      {
        string file = _f25bd_();
        string helpFile = Path.Combine(_f2592_, file);
        // If the current language has no help file, the English file is used, and _fb45_ is
        // switched to the English mapping for all later lookups.
        if (!File.Exists(helpFile))
        {
          helpFile = Path.Combine(_f2592_, "FluidSIMENUS.chm");
          _fb45_ = help_mapping_enus;
        }

        if (anchor != null && help_anchor_mapping.ContainsKey(anchor)) anchor = help_anchor_mapping[anchor];

        // pour pas que l'explorer n'invoque les réglages de sécu
        bool remote = false;
        try
        {
          if (_f2592_.StartsWith(Path.DirectorySeparatorChar.ToString()))
          {
            Uri uri = new Uri(_f2592_);
            if (uri.IsUnc) remote = true;
          }
          if (!remote)
          {
            // Any failure while checking the location counts as remote, so the help file is then
            // copied to the temp folder.
            DriveInfo info = new DriveInfo(Directory.GetDirectoryRoot(_f2592_));
            if (info.DriveType == DriveType.Network)
              remote = true;
          }
        }
        catch
        {
          remote = true;
        }

        if (remote)
        {
          string temp = Path.Combine(Path.GetTempPath(), file);
          try
          {
            // If the copy fails, the temp path is still used, and the help viewer then fails to
            // find the file.
            File.Copy(helpFile, temp, true);
          }
          catch
          {
          }
          helpFile = temp;
        }

        if (id == 0)
          Help.ShowHelp(parent, helpFile, HelpNavigator.TableOfContents);
        else if (id == -1)
          Help.ShowHelp(parent, helpFile, HelpNavigator.Index);
        else if (id == -2)
          Help.ShowHelp(parent, helpFile, HelpNavigator.Find, "");
        else
        {
          string topic = "fs_" + id.ToString() + ".htm";
          if (!string.IsNullOrEmpty(anchor)) topic += "#" + anchor;
          Help.ShowHelp(parent, helpFile, topic);
        }
      }
      catch
      {
      }

    }

    /// <summary>
    /// search a mapping from string to integer
    /// </summary>
    public static bool OpenHelp(Control parent, string key, bool open_default)
    {
      int id = 0;
      try
      {
        if (_fb45_ != null && _fb45_.ContainsKey(key))
          id = _fb45_[key];
        else
          id = 0;

        if (id > 0 || open_default) OpenHelp(parent, id, (open_default) ? null : key);
      }
      catch
      {
      }
      return id > 0;
    }

    /// <summary>
    /// indique si une rubrique d'aide existe
    /// </summary>
    public static bool _f25b2_(string key)
    {
      int id = 0;
      try
      {
        if (_fb45_ != null && _fb45_.ContainsKey(key))
          id = _fb45_[key];
        else
          id = 0;
      }
      catch
      {
      }
      return id > 0;
    }

    /// <summary>
    /// search a mapping from string to integer
    /// </summary>
    public static bool OpenHelp(Control parent, string key) => OpenHelp(parent, key, true);

    public static void OpenHelp(Control parent, int id) => OpenHelp(parent, id, (string)null);

    /// <summary>
    /// remplace le bouton d'aide par le bouton d'aide de la barre de titre
    /// </summary>
    public static void ReplaceHelpButton(Form form, Button help_button, CancelEventHandler HelpButtonClicked)
    {
      try
      {
        if (_f251f_)
        {
          if (form.FormBorderStyle == FormBorderStyle.FixedToolWindow)
            form.FormBorderStyle = FormBorderStyle.FixedSingle;
          form.MinimizeBox = form.MaximizeBox = false;
          form.HelpButton = true;
          form.HelpButtonClicked += new CancelEventHandler(HelpButtonClicked);

          // The gap is the button width plus its left and right margins. Example: 75 + 3 + 3 moves
          // each button 81 pixels.
          int offset = help_button.Width + help_button.Margin.Left + help_button.Margin.Right;

          help_button.Visible = false;
          foreach (Control button in help_button.Parent.Controls)
            if (button is Button && button.Top == help_button.Top)
              button.Left += offset;
        }

        if (!ModelessDialogs)
        {
          if (form.FormBorderStyle == FormBorderStyle.FixedToolWindow || form.FormBorderStyle == FormBorderStyle.FixedSingle)
            form.FormBorderStyle = FormBorderStyle.FixedDialog;

          // Taskbar and icon settings are changed only before the form is shown.
          if (!form.Visible)
          {
            form.ShowInTaskbar = false;
            form.ShowIcon = false;
          }

          Button OK = null;
          foreach (Control button in help_button.Parent.Controls)
            if (button is Button && button.Top == help_button.Top)
              if (button.Text == "~ButtonApply" || button.Tag is string && (string)button.Tag == "~ButtonApply")
                OK = (Button)button;

          if (OK != null)
          {
            int offset = OK.Width + OK.Margin.Left + OK.Margin.Right;

            OK.Visible = false;
            foreach (Control button in OK.Parent.Controls)
              if (button != help_button && button is Button && button.Top == OK.Top)
                button.Left += offset;
          }
        }
      }
      catch
      {
      }
      // This runs even when the steps above threw, so global_dlg_handle always points at the last
      // dialog handled here.
      global_dlg_handle = form.Handle;
    }

    /// <summary>
    /// PixelFormat correspondant au nombre de bits par pixel
    /// </summary>
    public static PixelFormat _f25b3_(int bits)
    {
      if (bits == 1) return PixelFormat.Format1bppIndexed;
      else if (bits == 4) return PixelFormat.Format4bppIndexed;
      else if (bits == 8) return PixelFormat.Format8bppIndexed;
      else if (bits == 16) return PixelFormat.Format16bppRgb565;
      else if (bits == 24) return PixelFormat.Format24bppRgb;
      else if (bits == 32) return PixelFormat.Format32bppArgb;
      else return PixelFormat.Undefined;
    }

    /// <summary>
    /// nombre de bits par pixel d'un PixelFormat
    /// </summary>
    public static int _f25b4_(PixelFormat format)
    {
      if (format == PixelFormat.Format1bppIndexed) return 1;
      if (format == PixelFormat.Format4bppIndexed) return 4;
      if (format == PixelFormat.Format8bppIndexed) return 8;
      if (format == PixelFormat.Format16bppRgb565) return 16;
      if (format == PixelFormat.Format24bppRgb) return 24;
      if (format == PixelFormat.Format32bppRgb) return 32;
      if (format == PixelFormat.Format32bppArgb) return 32;
      return 0;
    }

    private static void TranslateControls(DataGridViewColumn col, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        if (lists._f25a1_(col.HeaderText))
          col.HeaderText = lists.Translate(col.HeaderText);
      }
      catch
      {
      }
    }

    private static void TranslateControls(DataGridViewColumnCollection columns, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        foreach (DataGridViewColumn col in columns)
          TranslateControls(col, lang);
      }
      catch
      {
      }
    }

    private static void TranslateControls(ColumnHeader col, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        if (lists._f25a1_(col.Text))
          col.Text = lists.Translate(col.Text);
      }
      catch
      {
      }
    }

    private static void TranslateControls(ListView.ColumnHeaderCollection columns, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        foreach (ColumnHeader col in columns)
          TranslateControls(col, lang);
      }
      catch
      {
      }
    }

    public static void TransProg(ListView.ColumnHeaderCollection columns) => TranslateControls(columns, _f1110_);

    private static void TranslateControls(ToolStripMenuItem item, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        // A string Tag holds the untranslated key. Translating from it first lets a later pass in
        // another language start from the key rather than from already translated text.
        if (item.Tag != null && item.Tag is string && lists._f25a1_((string)item.Tag))
          item.Text = lists.Translate((string)item.Tag);
        else if (lists._f25a1_(item.Text))
        {
          // The original text is stored as the key only when no Tag is present, so an existing
          // non-string Tag is never overwritten.
          if (item.Tag == null) item.Tag = item.Text;
          item.Text = lists.Translate(item.Text);
        }
        foreach (ToolStripItem item2 in item.DropDownItems)
          if (item2 is ToolStripMenuItem)
            TranslateControls((ToolStripMenuItem)item2, _f1110_);
      }
      catch
      {
      }
    }

    private static void TranslateControls(ToolStripButton item, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        if (item.Tag != null && item.Tag is string && lists._f25a1_((string)item.Tag))
          item.Text = lists.Translate((string)item.Tag);
        else if (lists._f25a1_(item.Text))
        {
          if (item.Tag == null) item.Tag = item.Text;
          item.Text = lists.Translate(item.Text);
        }
      }
      catch
      {
      }
    }

    private static void TranslateControls(ToolStripSplitButton item, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        if (item.Tag != null && item.Tag is string && lists._f25a1_((string)item.Tag))
          item.Text = lists.Translate((string)item.Tag);
        else if (lists._f25a1_(item.Text))
        {
          if (item.Tag == null) item.Tag = item.Text;
          item.Text = lists.Translate(item.Text);
        }
      }
      catch
      {
      }
    }

    private static void TranslateControls(ToolStripDropDownButton item, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        if (item.Tag != null && item.Tag is string && lists._f25a1_((string)item.Tag))
          item.Text = lists.Translate((string)item.Tag);
        else if (lists._f25a1_(item.Text))
        {
          if (item.Tag == null) item.Tag = item.Text;
          item.Text = lists.Translate(item.Text);
        }
      }
      catch
      {
      }
    }

    private static void TranslateControls(ToolStripLabel item, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        if (item.Tag != null && item.Tag is string && lists._f25a1_((string)item.Tag))
          item.Text = lists.Translate((string)item.Tag);
        else if (lists._f25a1_(item.Text))
        {
          if (item.Tag == null) item.Tag = item.Text;
          item.Text = lists.Translate(item.Text);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// traduit les éléments de menus et de barres d'outils
    /// </summary>
    public static void TranslateControls(ToolStripItemCollection menu_items)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(_f1110_)) return;
        _c11e_ lists = language_list[_f1110_];
        if (lists == null) return;


        foreach (ToolStripItem item in menu_items)
        {
          // The right-to-left direction is reset on every item, so switching away from "AR" turns
          // it off again.
          if (_f25a0_(_f1110_)) item.RightToLeft = RightToLeft.Yes;
          else item.RightToLeft = RightToLeft.No;
          if (item is ToolStripMenuItem)
            TranslateControls((ToolStripMenuItem)item, _f1110_);
          if (item is ToolStripButton)
            TranslateControls((ToolStripButton)item, _f1110_);
          if (item is ToolStripSplitButton)
            TranslateControls((ToolStripSplitButton)item, _f1110_);
          if (item is ToolStripDropDownButton)
            TranslateControls((ToolStripDropDownButton)item, _f1110_);
          if (item is ToolStripLabel)
            TranslateControls((ToolStripLabel)item, _f1110_);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// traduit les éléments texte d'une combo
    /// </summary>
    public static void _f25b5_(ComboBox combo)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(_f1110_)) return;
        _c11e_ lists = language_list[_f1110_];
        if (lists == null) return;
        int index = combo.SelectedIndex;
        List<string> items = new List<string>();
        foreach (object item in combo.Items)
          if (item is string)
            items.Add(TransProg((string)item));
        combo.Items.Clear();
        combo.Items.AddRange(items.ToArray());
        combo.SelectedIndex = index;
      }
      catch
      {
      }
    }

    public static void TransProg(DataGridViewColumnCollection columns) => TranslateControls(columns, _f1110_);

    public static void _f25b7_(DataGridViewColumnCollection columns, string lang) => TranslateControls(columns, lang);

    public static void _f25b8_(DataGridViewColumnCollection columns, string lang) => TranslateControls(columns, lang);

    /// <summary>
    /// traduit un contrôle et ses enfants
    /// </summary>
    private static void TranslateControls(Control parent, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;

        // ComboBox text is skipped because setting it would change the selection; its items are
        // handled by _f25b5_.
        if (!(parent is ComboBox))
          if (lists._f25a1_(parent.Text))
          {
            if (parent.Tag == null) parent.Tag = parent.Text;
            parent.Text = lists.Translate(parent.Text);
          }
          else if (parent.Tag != null && parent.Tag is string && lists._f25a1_((string)parent.Tag))
            parent.Text = lists.Translate((string)parent.Tag);

        foreach (Control child in parent.Controls)
          TranslateControls(child, lang);
      }
      catch
      {
      }
    }

    public static void TranslateControls(Control parent) => TranslateControls(parent, _f1110_);

    private static void TranslateControls(Form form, string lang)
    {
      try
      {
        if (language_list == null) return;
        if (!language_list.ContainsKey(lang)) return;
        _c11e_ lists = language_list[lang];
        if (lists == null) return;
        if (lists._f25a1_(form.Text))
          form.Text = lists.Translate(form.Text);
        foreach (Control child in form.Controls)
          TranslateControls(child, lang);
      }
      catch
      {
      }
    }

    public static void TranslateControls(Form form)
    {
      try { if (_f2548_ != null) form.Icon = _f2548_; }
      catch { }
      // This only mirrors the layout when the form's RightToLeft is also set.
      form.RightToLeftLayout = true;
      TranslateControls(form, _f1110_);

      global_dlg_handle = form.Handle;
      // The handle of the first TabControl on the form is kept in _f2547_.
      foreach (Control control in form.Controls)
        if (control is TabControl)
        {
          SharedResources._f2547_ = control.Handle;
          break;
        }
    }

    /// <summary>
    /// search a mapping from string to string
    /// </summary>
    private static string TranslateText(string text, string lang)
    {
      try
      {
        if (language_list == null) return text;
        if (!language_list.ContainsKey(lang)) return text;
        _c11e_ lists = language_list[lang];
        if (lists == null) return text;
        if (lists._f25a1_(text)) return lists[text];
        else try
          {
            if (text.StartsWith("~"))
              if (_f258e_ != null)
                if (lang != _f258e_)
                {
                  text = TranslateText(text, _f258e_);
                }
          }
          catch
          {
          }
      }
      catch
      {
      }

      return text;
    }

    public static string TransProg(string text) => TranslateText(text, _f1110_);

    /// <summary>
    /// If anything throws, the original array is returned instead of a partly filled one.
    /// </summary>
    public static string[] TransProg(string[] texts, bool part_string)
    {
      try
      {
        string[] res = new string[texts.Length];
        for (int iter = 0; iter < texts.Length; iter++)
          if (part_string)
            res[iter] = TranslatePartial(texts[iter]);
          else
            res[iter] = TranslateText(texts[iter], _f1110_);
        return res;
      }
      catch
      {
      }
      return texts;
    }

    public static string TransProg(string text, bool part_string)
    {
      try
      {
        if (part_string)
          if (!string.IsNullOrEmpty(text))
            return TranslatePartial(text);
      }
      catch
      {
      }
      return TranslateText(text, _f1110_);
    }

    /// <summary>
    /// traduit les clés "~" contenues dans une chaîne
    /// </summary>
    private static string TranslatePartial(string text)
    {
      try
      {
        //do partial replacements
        return Regex.Replace(
          text,
          @"(?<l>[\t \(']{0,1})(?<m>~\w+)(?<r>[\t \)']{0,1})",
          new MatchEvaluator(delegate (Match m) { return m.Groups["l"].Value + TranslateText(m.Groups["m"].Value, _f1110_) + m.Groups["r"].Value; })
        );
      }
      catch
      {
      }

      return TranslateText(text, _f1110_);
    }

    public static string _f25bb_(string text) => TranslateText(text, _f1110_);

    /// <summary>
    /// nom du fichier d'aide dans la langue actuellement sélectionnée
    /// </summary>
    public static string _f25bd_() => "FluidSIM" + _f1110_ + ".chm";

    public static string _f25b7_(string text, string lang) => TranslateText(text, lang);

    public static string _f25b8_(string text, string lang) => TranslateText(text, lang);

    /// <summary>
    /// compteur croissant
    /// </summary>
    public static long _f25c1_
    {
      get
      {
        lock (counter_lock)
        {
          return counter++;
        }
      }
    }

    /// <summary>
    /// ajoute une entrée en tête de la liste
    /// </summary>
    private static void AddToHistory(List<string> list, string str)
    {
      try
      {
        if (!string.IsNullOrEmpty(str))
        {
          str = str.Trim();
          if (!str.StartsWith("~"))
            if (!string.IsNullOrEmpty(str))
              if (!list.Contains(str))
                list.Insert(0, str);
          if (list.Count > 30) list.RemoveRange(30, 1);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// remet une entrée en tête de la liste
    /// </summary>
    public static void _f25c7_(List<string> list, string Text)
    {
      try
      {
        // Every copy is removed first, so AddToHistory then inserts the entry at the front instead
        // of skipping it as a duplicate.
        while (list.Contains(Text))
          list.Remove(Text);
        SharedResources.AddToHistory(list, Text);
      }
      catch
      {
      }
    }

    public static void _f25c8_(string str)
    {
      SharedResources.AddToHistory(_f25c3_, str);
    }

    public static void _f25c9_(string str)
    {
      SharedResources.AddToHistory(_f25c4_, str);
    }

    public static void _f25ca_(string str)
    {
      SharedResources.AddToHistory(_f25c5_, str);
    }

    /// <summary>
    /// recherche une police en cache
    /// </summary>
    public static Font _f25d3_(Graphics g, string font_name, double height, FontStyle style)
    {
      lock (font_cache)
      {
        // With a Graphics, height is rescaled by 100/dpi, falling back to DpiX when DpiY is 0.
        // Example: 12 at 96 dpi becomes 12.5.
        double _height = g == null ? height : height * 100.0 / (g.DpiY > 0 ? g.DpiY : g.DpiX);

        foreach (FontCacheItem node in font_cache)
          if (node.name == font_name)
            if (node.style == style)
              if (FTCompare._f2c54_(node.height, _height))
                return node.font;

        try
        {
          Font font = new Font(font_name, (float)_height, style);
          FontCacheItem node;
          node = new FontCacheItem();
          node.font = font;
          node.style = style;
          node.name = font_name;
          node.height = _height;
          font_cache.Add(node);
          return font;
        }
        catch
        {
        }
      }
      return null;

    }

    /// <summary>
    /// Returns the named constant for Black, White, Red and Transparent when the ARGB matches, so
    /// that later == comparisons against those named colors succeed.
    /// </summary>
    public static Color _f25d4_(Color color)
    {
      if (color.ToArgb() == Color.Black.ToArgb()) return Color.Black;
      if (color.ToArgb() == Color.White.ToArgb()) return Color.White;
      if (color.ToArgb() == Color.Red.ToArgb()) return Color.Red;
      if (color.ToArgb() == Color.Transparent.ToArgb()) return Color.Transparent;
      return color;
    }

    /// <summary>
    /// trame de l'aperçu des épaisseurs de ligne
    /// </summary>
    public static double[] thickness_list()
    {
      double[] list = {
        0.0,
        0.04,
        0.05,
        0.1,
        0.15,
        0.2,
        0.25,
        0.3,
        0.4,
        0.5,
        0.6,
        0.7,
        0.8,
        0.9,
        1.0
      };
      for (int iter = 0; iter < list.Length; iter++)
        list[iter] *= 6.0;
      return list;
    }

    /// <summary>
    /// trame de l'aperçu des épaisseurs de ligne
    /// </summary>
    public static double[] _f25d5_()
    {
      double[] list = {
        0.0,
        0.04,
        0.05,
        0.08,
        0.1,
        0.15,
        0.2,
        0.25,
        0.3,
        0.4
      };
      for (int iter = 0; iter < list.Length; iter++)
        list[iter] *= 6.0;
      return list;
    }

    /// <summary>
    /// aperçu des couleurs de ligne
    /// </summary>
    public static Color[] _f25d6_() => new Color[] { 
      Color.FromArgb(128,0,0),
      Color.FromArgb(0,128,0),
      Color.FromArgb(0,0,128),
      Color.FromArgb(128,128,0),
      Color.FromArgb(128,0,128),
      Color.FromArgb(0,128,128),
      Color.FromArgb(128,128,128),
      Color.FromArgb(192,192,192),
      Color.FromArgb(255,0,0),
      Color.FromArgb(0,255,0),
      Color.FromArgb(0,0,255),
      Color.FromArgb(255,255,0),
      Color.FromArgb(255,128,0),
      Color.FromArgb(255,0,255),
      Color.FromArgb(0,255,255),
      Color.FromArgb(255,255,255),
      Color.FromArgb(0,0,0)
    };

    /// <summary>
    /// recherche pens pour caches de rendu
    /// </summary>
    public static Pen _f25d7_(double zoom, Color color, double thickness, LineStyle style)
    {
      float width = (float)thickness;
      // Widths below 0.1 are raised to 0.1. A positive _f2504_ then replaces the width with
      // _f2504_ times zoom.
      if (width < 0.1) width = 0.1f;
      if (_f2504_ > 0.0) width = (float)(_f2504_ * zoom);

      if (width <= 1.0f && style == LineStyle.STY_STDLINE)
      {
        if (color == Color.Black) return Pens.Black;
        if (color == Color.White) return Pens.White;
        if (color == Color.DarkGray) return Pens.DarkGray;
        if (color == Color.DarkRed) return Pens.DarkRed;
        if (color == Color.Red) return Pens.Red;
        if (color == Color.Orange) return Pens.Orange;
        if (color == Color.Black) return Pens.Black;
      }

      if (_f2504_ < 0)
      {
        // The cache is searched only while _f2504_ is negative. Width is keyed in hundredths, so
        // 0.255 and 0.259 share key 25.
        foreach (PenCacheItem node in pen_cache)
          if (node.color == color)
            if (node.width == (int)(width * 100f))
              if (node.style == style)
                if (node.scale == (int)(_f2504_ * 100.0))
                  return node.pen;
      }

      Pen pen = new Pen(color, width);

      // Wide pens get either clipped miter joins with short flat custom caps, or round joins and
      // caps, depending on _f24fa_.
      if (width > 1.0f)
        if (!_f24fa_)
        {
          pen.LineJoin = LineJoin.MiterClipped;
          pen.MiterLimit = 1.5f;
          pen.EndCap = pen.StartCap = LineCap.Custom;
          GraphicsPath gp = new GraphicsPath();
          gp.AddLine(new PointF(0, 0), new PointF(0.0f, 0.33f));
          CustomLineCap cap = new CustomLineCap(null, gp);
          cap.SetStrokeCaps(LineCap.Flat, LineCap.Flat);
          pen.CustomEndCap = pen.CustomStartCap = cap;
        }
        else
        {
          pen.LineJoin = LineJoin.Round;
          pen.StartCap = pen.EndCap = LineCap.Round;
        }
      if (style != LineStyle.STY_STDLINE)
      {
        float[] linesegments = null;
        switch (style)
        {
          case LineStyle.STY_DOT:
            pen.DashStyle = DashStyle.Custom;
            linesegments = new float[] { 3.0f, 3.0f };
            break;
          case LineStyle.STY_DASH:
            pen.DashStyle = DashStyle.Custom;
            linesegments = new float[] { 12.0f, 3.0f };
            break;
          case LineStyle.STY_DASHDOT:
            pen.DashStyle = DashStyle.Custom;
            linesegments = new float[] { 24.0f, 3.0f, 3.0f, 3.0f };
            break;
          case LineStyle.STY_DIAGONAL:
            PointF pt1 = new PointD(0, 0)._f24e2_();
            PointF pt2 = new PointD(10, 10)._f24e2_();
            LinearGradientBrush brush = new LinearGradientBrush(pt1, pt2, color, Color.LightGray);
            pen.Brush = brush;
            break;
        }
        if (linesegments != null)
        {
          // Below width 1 the dash lengths shrink in proportion. Example: a dotted pen at 0.5 gets
          // 1.5, 1.5.
          if (width < 1.0f) try { for (int j = 0; j < linesegments.Length; j++) linesegments[j] *= width; } catch { }
          //conserver le pattern à l'impression

          if (_f2504_ > 0.0)
            try { for (int j = 0; j < linesegments.Length; j++) linesegments[j] /= (float)(width / thickness); } catch { }

          pen.DashPattern = linesegments;
        }
      }
      PenCacheItem item;
      item = new PenCacheItem();
      item.pen = pen;
      item.color = color;
      item.width = (int)(width * 100f);
      item.scale = (int)(_f2504_ * 100.0);
      item.style = style;
      pen_cache.Add(item);
      return pen;
    }

    /// <summary>
    /// simplification des surcharges
    /// </summary>
    public static Pen _f25d7_(Color color) => _f25d7_(1.0, color, 0.0, LineStyle.STY_STDLINE);

    public static Pen _f25d7_(Color color, double width, LineStyle style) => _f25d7_(1.0, color, width, style);

    public static Pen _f25d7_(Color color, double width) => _f25d7_(1.0, color, width, LineStyle.STY_STDLINE);

    public static Pen _f25d7_(Color color, LineStyle style) => _f25d7_(1.0, color, 0.0, style);

    /// <summary>
    /// recherche brush pleins pour caches de rendu
    /// </summary>
    public static SolidBrush _f25d9_(Color color)
    {
      if (color == Color.Black) return Brushes.Black as SolidBrush;
      if (color == Color.White) return Brushes.White as SolidBrush;
      foreach (BrushCacheItem node in brush_cache) if (node.color == color) return node.brush;
      SolidBrush brush = new SolidBrush(color);
      BrushCacheItem item;
      item = new BrushCacheItem();
      item.brush = brush;
      item.color = color;
      brush_cache.Add(item);
      return brush;
    }

    // Defaults at the root of the project tree (FTTreeNode)
    public static AllowedModifications.Host allowed_modifications_host = new AllowedModifications.Host();
    public static AllowedModifications.Terminal allowed_modifications_terminal = new AllowedModifications.Terminal();
    public static AllowedModifications.TerminalStrip allowed_modifications_terminal_strip = new AllowedModifications.TerminalStrip();
    public static AllowedModifications.Cable allowed_modifications_cable = new AllowedModifications.Cable();

    /// <summary>
    /// libération des caches de pens, brushs et fonts
    /// </summary>
    public static void _f25db_()
    {
      foreach (PenCacheItem node in pen_cache) node.pen.Dispose();
      pen_cache.Clear();
      foreach (BrushCacheItem node in brush_cache) node.brush.Dispose();
      brush_cache.Clear();
      foreach (FontCacheItem node in font_cache) node.font.Dispose();
      font_cache.Clear();
      SharedResources.temp_files.Clear();
      GC.Collect(); //compact memory
    }

    /// <summary>
    /// recherche dans la liste des fichiers temporaires
    /// </summary>
    public static _c121_ _f25dc_(string file_name, bool create)
    {
      foreach(_c121_ temp in temp_files)
        if(file_name == temp.file_name)
          return temp;
      foreach(_c121_ temp in temp_files)
        if(FTCompare._f2fda_(file_name, temp.file_name))
          return temp;
      if(!create)
        return null;
      _c121_ temp2 = new _c121_(file_name);
      temp_files.Add(temp2);
      return temp2;
    }

    public static _c121_ _f25dc_(byte[] bytes)
    {
      foreach(_c121_ temp in temp_files)
        if(FTCompare._f2fdd_(bytes, temp.file_name))
          return temp;
      return null;
    }

    /// <summary>
    /// table de langage
    /// </summary>
    public class _c11e_ : Dictionary<string, string>
    {
      /// <summary>
      /// determines if a language entry can be found for a given text
      /// </summary>
      /// <param name="key">text for which a translation is to be found</param>
      /// <returns>if the given text can be translated</returns>
      public bool _f25a1_(string key)
      {
        if (key == null) return false;
        if (!this.ContainsKey(key)) return false;
        if (this[key] == null) return false;
        if (this[key].Length < 1) return false;
        return true;
      }

      /// <summary>
      /// rend la traduction si elle existe
      /// </summary>
      /// <param name="text">text to be translated</param>
      /// <returns>translation present in lang file</returns>
      public string Translate(string text)
      {
        if (_f25a1_(text)) text = this[text];
        return text;
      }
    }

    /// <summary>
    /// table de traduction d'une langue
    /// </summary>
    public class _c11f_
    {
      /// <summary>
      /// absolute path to file
      /// </summary>
      public string _f25a6_;

      /// <summary>
      /// lang of file
      /// </summary>
      public string lang;

      /// <summary>
      /// dictionary mapping keys to translations
      /// </summary>
      public Dictionary<string, string> _f1917_;

      /// <summary>
      /// constructor
      /// </summary>
      public _c11f_()
      {
        _f1917_ = new Dictionary<string, string>();
      }

      /// <summary>
      /// constructor
      /// </summary>
      /// <param name="count">initial size of dictionary</param>
      public _c11f_(int count)
      {
        _f1917_ = new Dictionary<string, string>(count);
      }
    }

    /// <summary>
    /// liste des identifiants d'une table de traduction
    /// </summary>
    public class _c120_
    {
      /// <summary>
      /// absolute path to file
      /// </summary>
      public string _f25a6_;

      /// <summary>
      /// list of string ids contained in a file
      /// </summary>
      public List<string> ids;

      /// <summary>
      /// constructor
      /// </summary>
      public _c120_()
      {
        ids = new List<string>();
      }

      /// <summary>
      /// constructor
      /// </summary>
      /// <param name="count">initial size of list</param>
      public _c120_(int count)
      {
        ids = new List<string>(count);
      }
    }

    /// <summary>
    /// variable de la boîte de texte et sa description
    /// </summary>
    public struct _s1a_
    {
      public string var;

      public string descr;

      public _s1a_(string v, string d)
      {
        var = v;
        descr = d;
      }
    }

    /// <summary>
    /// fichier temporaire supprimé à la destruction
    /// </summary>
    public class _c121_
    {
      /// <summary>
      /// chemin absolu du fichier
      /// </summary>
      public string file_name;

      /// <summary>
      /// constructor
      /// </summary>
      public _c121_(string @file)
      {
        this.file_name = @file;
      }

      /// <summary>
      /// destructor
      /// </summary>
      ~_c121_()
      {
        // The file is deleted only when it lies under the temp folder; any error is ignored.
        try
        {
          temp_files.Remove(this);
          if (File.Exists(this.file_name) && this.file_name.StartsWith(Path.GetTempPath()))
            File.Delete(this.file_name);
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// fonctionnalités sous licence
    /// </summary>
    [Flags]
    public enum _f2511_ : long
    {
      None = 0,
      ProductCatalog = 1L << 0,
      CustomProductDataBase = 1L << 1,
      CustomLanguages = 1L << 2,
      Dimensioning = 1L << 3,
      Terminals = 1L << 4,
      PageDivider = 1L << 5,
      PolyLines = 1L << 6,
      _c137_ = 1L << 7,
      Tables = 1L << 8,
      Cables = 1L << 9,
      _f4ef_ = 1L << 10,
      CrossReferences = 1L << 11,
      SwitchingElementsTable = 1L << 12,
      Potentials = 1L << 13,
      Snap = 1L << 14,
      Encryption = 1L << 15,
      BasicUnitLength = 1L << 16,
      _fe25_ = 1L << 17,
      TextSizes = 1L << 18,
      _f245f_ = 1L << 19,
      Simulation = 1L << 20,
      Didactics = 1L << 21,
      DefineAndDeleteConnector = 1L << 22,
      ExpertModeSwitch = 1L << 23,
      AdvancedPhysicalProperties = 1L << 24,
      CurrentPathDisplay = 1L << 25,
      DebugMenu = 1L << 26,
      AutoDrawingFrameBorders = 1L << 27,
      NewFunctionalDiagramEditor = 1L << 28,
      _f3ed7_ = 1L << 29,
      DrawingFrameEditor = 1L << 30,
      Grafcet = 1L << 31,
      Diagnosis = 1L << 32,
      ExportPDFLinks = 1L << 33,
      RenumberProjectDesignations = 1L << 34,
      ObjectBrowser = 1L << 35,
      FlexList = 1L << 36,
      Automotive = 1L << 37,
      FluidDrawV6 = 1L << 38,
      HierarchicalComponentView = 1L << 39,
      /// <summary>
      /// Covers the low 40 bits, which includes bits not named above.
      /// </summary>
      All = (1L << 40) - 1
    }

    /// <summary>
    /// tabs multimodes
    /// </summary>
    [Flags]
    public enum _f2512_ : int
    {
      None = 0,
      FileEdit = 1 << 0,
      AlignTransform = 1 << 1,
      View = 1 << 2,
      Help = 1 << 3,
      Draw = 1 << 4,
      PenBrush = 1 << 5,
      Snap = 1 << 6,
      Dimension = 1 << 7,
      Simulate = 1 << 8,
      Layer = 1 << 9,
      Diagnosis = 1 << 10,
      /// <summary>
      /// Covers the low 24 bits, which includes bits not named above.
      /// </summary>
      All = 0xffffff
    }

    /// <summary>
    /// enum des couleurs systèmes
    /// </summary>
    private enum PaletteColor
    {
      /// <summary>
      /// noir
      /// </summary>
      CO_BLACK = 0,
      /// <summary>
      /// blanc
      /// </summary>
      CO_WHITE = 0xffffff,
      /// <summary>
      /// gris foncé
      /// </summary>
      CO_DARKGRAY = 0x808080,
      /// <summary>
      /// gris clair
      /// </summary>
      CO_LIGHTGRAY = 0xc0c0c0,
      /// <summary>
      /// rouge foncé
      /// </summary>
      CO_DARKRED = 0x000080,
      /// <summary>
      /// rouge clair
      /// </summary>
      CO_LIGHTRED = 0x0000ff,
      /// <summary>
      /// orange
      /// </summary>
      CO_DARKORANGE = 0x000080,
      /// <summary>
      /// orange clair
      /// </summary>
      CO_LIGHTORANGE = 0x008080,
      /// <summary>
      /// jaune foncé
      /// </summary>
      CO_DARKYELLOW = 0x008080,
      /// <summary>
      /// yellow
      /// </summary>
      CO_LIGHTYELLOW = 0x00ffff,
      /// <summary>
      /// dark green
      /// </summary>
      CO_DARKGREEN = 0x008000,
      /// <summary>
      /// green
      /// </summary>
      CO_LIGHTGREEN = 0x00ff00,
      /// <summary>
      /// dark blue
      /// </summary>
      CO_DARKBLUE = 0x800000,
      /// <summary>
      /// blue
      /// </summary>
      CO_LIGHTBLUE = 0xff0000,
      /// <summary>
      /// violet
      /// </summary>
      CO_DARKVIOLET = 0x800080,
      /// <summary>
      /// light violet
      /// </summary>
      CO_LIGHTVIOLET = 0xa000a0,
      /// <summary>
      /// mint
      /// </summary>
      CO_MINT = 0xffff00,
      /// <summary>
      /// pink
      /// </summary>
      CO_PINK = 0xff00ff,
      /// <summary>
      /// gris bleuâtre
      /// </summary>
      CO_BLUEGREEN = 0x808000,
      /// <summary>
      /// transparent
      /// </summary>
      CO_TRANSPARENT = 0x1000000,
      /// <summary>
      /// background
      /// </summary>
      CO_BACKGROUND = 0x2000000
    }

    /// <summary>
    /// valeurs de rendu d'un texte
    /// </summary>
    public struct _s1b_
    {
      public Font font;

      public string text;

      public int x;

      public int y;

      public Color color;

      public FTComponent.ComponentGraphics._f273a_ _f25cc_;

      public FTComponent.ComponentGraphics._f273b_ _f25cd_;
    }

    /// <summary>
    /// police en cache
    /// </summary>
    private struct FontCacheItem
    {
      public Font font;
      public string name;
      public double height;
      public FontStyle style;
    }

    /// <summary>
    /// pen en cache
    /// </summary>
    private struct PenCacheItem
    {
      public Pen pen;
      public Color color;
      public int width;
      public int scale;
      public LineStyle style;
    }

    /// <summary>
    /// brush plein en cache
    /// </summary>
    private struct BrushCacheItem
    {
      public SolidBrush brush;
      public Color color;
    }
  }

  /// <summary>
  /// Language descriptors of translation tables
  /// </summary>
  public partial class _cec_
  {
    public struct _sd_
    {
      public string ident;
      public string _f1fdb_;
      public string _f1fdc_;

      public static int Compare(_sd_ a, _sd_ b) => string.Compare(a.ident, b.ident, StringComparison.Ordinal);
    }
  }

  /// <summary>
  /// Modifications allowed on objects of a project tree node; a node that inherits takes its
  /// parent's.
  /// </summary>
  public static class AllowedModifications
  {
    public class Host
    {
      public bool inherit = true;
      public Host Clone() => (Host)MemberwiseClone();
    }

    public class Terminal
    {
      public bool inherit = true;
      public Terminal Clone() => (Terminal)MemberwiseClone();
    }

    public class TerminalStrip
    {
      public bool inherit = true;
      public TerminalStrip Clone() => (TerminalStrip)MemberwiseClone();
    }

    public class Cable
    {
      public bool inherit = true;
      public Cable Clone() => (Cable)MemberwiseClone();
    }
  }

  public delegate string CreateDrawingFrameBordersDelegate(string text);

  // Render cache hooks: no caller sets or invokes them, so they carry no parameters.
  public delegate void RenderLineCacheDelegate();
  public delegate void RenderLinesCacheDelegate();
  public delegate void RenderFillTriangleCacheDelegate();
  public delegate void RenderRectangleCacheDelegate();
  public delegate void RenderFillRectangleCacheDelegate();
  public delegate void RenderAlphaRectangleCacheDelegate();
  public delegate void RenderFillPolygonCacheDelegate();
  public delegate void RenderEllipseCacheDelegate();
  public delegate void RenderFillEllipseCacheDelegate();
  public delegate void RenderAlphaEllipseCacheDelegate();
  public delegate void RenderTexteCacheDelegate();
  public delegate void RenderBitmapCacheDelegate();
  public delegate void DisposeTextureDelegate();

  // Unit choices; only the members callers name are listed, at their positions.
  // Unit system: _eab_ metric MPa (the default), _eac_ metric bar, _ead_ imperial US, then the
  // other imperial ones.
  public enum _f25f4_ { _eab_ = 0, _eac_ = 1, _ead_ = 2, _eae_ = 3, _eaf_ = 4 }
  public enum _f25f5_ { _eb0_ = 0, _eb2_ = 2, _eb3_ = 3, _eb4_ = 4 }
  public enum _f25f6_ { _eb5_ = 0 }
  public enum _f25f7_ { _eb8_ = 0, _eb9_ = 1 }
  public enum _f25f8_ { _ebb_ = 0, _ebd_ = 2 }
  public enum _f25f9_ { _ebe_ = 0, _ec1_ = 3, _ec2_ = 4 }
  public enum _f25fa_ { _ec3_ = 0, _ec4_ = 1, _ec5_ = 2 }
  public enum _f25fe_ { _ed0_ = 0, _ed3_ = 3, _ed4_ = 4 }
  public enum _f25ff_ { _ed5_ = 0 }
  public enum _f2600_ { _ed8_ = 0 }
  public enum _f2601_ { _edb_ = 0 }
  public enum _f2602_ { _ede_ = 0 }
  public enum _f2605_ { _ee8_ = 0 }
  public enum _f2606_ { _eeb_ = 0 }
  public enum _f2607_ { _eed_ = 0, _eee_ = 1 }
  public enum _f2614_ { _e113_ = 0 }
}
