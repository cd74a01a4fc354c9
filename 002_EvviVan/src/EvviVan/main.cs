/*
 * Holds the static state of a Windows Forms main window and a nested settings class. The static
 * state is a mouse-wheel divider, two bitmaps, a string-keyed object dictionary, several WinForms
 * timers, simulation counters, a circuit dictionary and an error-log lock object. The settings
 * class keeps drawing, window, library, printing, logging and line-thickness preferences as public
 * fields with defaults. Its members convert grid spacing and pick radius from the chosen length
 * unit to inches and then to rounded numbers, and map boolean properties onto single bits of one
 * snap-mode flag set. It also mirrors four flags into shared static fields, copies a
 * shell-extension registration from the EvviVan document class to the DXF file class in the
 * registry, and reads doubles from registry keys with comma-tolerant parsing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Resources;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;
using BitMiracle.LibTiff.Classic;
using GalriVia;

namespace EvviVan
{
    public partial class _c86_ : Form
    {


        /// <summary>
        /// Public and static, so one value is shared by every window instance and any code may
        /// change it. It starts at 8.
        /// </summary>
        public static int Form1_MouseWheel_divider = 8;


        /// <summary>
        /// Both bitmaps start null and stay null until something assigns them, so readers must
        /// check before drawing.
        /// </summary>
        internal static Bitmap play_slow_bmp = null, play_norm_bmp = null;



        /// <summary>
        /// Maps string keys to plain objects and starts empty. It is static, so every instance of
        /// the form sees the same entries.
        /// </summary>
        public static Dictionary<string, object> ReadDBLock = new Dictionary<string, object>();
        /// <summary>
        /// Static initializer, so this holds the UTC time at which the type was first initialized,
        /// not the time a window opened.
        /// </summary>
        private static DateTime time = DateTime.UtcNow;
        static int SimulationUpdateCall = 0;

        /// <summary>
        /// System.Windows.Forms timers raise Tick on the UI thread through the message loop, so
        /// handlers for them may touch controls directly.
        /// </summary>
        private static List<System.Windows.Forms.Timer> SimTimer = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// These timers are built when the type initializes and are not enabled by construction.
        /// Each must be started explicitly before it ticks.
        /// </summary>
        private static System.Windows.Forms.Timer VirtualZKR = new System.Windows.Forms.Timer();
        private static System.Windows.Forms.Timer SimTimerCountDeltas = new System.Windows.Forms.Timer();
        private static System.Windows.Forms.Timer SimTimerPresenceHint = new System.Windows.Forms.Timer();
        private static System.Windows.Forms.Timer CSim_delay_timer = new System.Windows.Forms.Timer();
        private static System.Windows.Forms.Timer Simulate = new System.Windows.Forms.Timer();

        private static int STC_ticks = 0;

        /// <summary>
        /// SimC, SimCountingDown and SimRunning are static, so the simulation state they describe
        /// is shared by all instances of the form.
        /// </summary>
        private static int SimC = 0;
        private static bool SimCountingDown = false;
        public static bool SimRunning = false;
        private static long CSim_ticks = 0;

        /// <summary>
        /// Keyed by string. It starts empty and is shared across instances because it is static.
        /// </summary>
        private static Dictionary<string, GalriVia.FTCircuit> sym_lib_graphics = new Dictionary<string, GalriVia.FTCircuit>();

        /// <summary>
        /// A dedicated object for lock statements, so code writing the error log can serialize
        /// access without locking on a public type or string.
        /// </summary>
        public static object ErrorLogLock = new object();

        /// <summary>
        /// Stays null until assigned, so any lookup must handle the null case first.
        /// </summary>
        private static Dictionary<string, bool> allowed_classes = null;
        private static string old_copy_title = "";


        /// <summary>
        /// Event argument that only wraps a string. ToString returns the stored reference
        /// unchanged, so it returns null when constructed with null.
        /// </summary>
        public class OLE_Message : EventArgs
        {
            public String str;
            public OLE_Message(String _str)
            {
                this.str = _str;
            }
            public override String ToString()
            {
                return this.str;
            }
        }



        // Storage for the settigns and properties of EvviVan

        public partial class _c88_
        {

            #region EvviVan Settings

            public bool UseStandardDrawingStyle;
            public bool UseStandardLineWidth = true;
            /// <summary>
            /// Default taken from a shared static value at construction time; later changes to that
            /// static value do not reach existing settings objects.
            /// </summary>
            public double _f10f9_ = GalriVia.SharedResources._f2545_;
            public GalriVia.LineStyle _f10fa_ = GalriVia.LineStyle.STY_STDLINE;
            public Color _f10fb_ = Color.Black;
            public string _f10fc_ = "Arial";
            public FontStyle _f10fd_;
            public GalriVia._f2e9c_ _f10fe_ = GalriVia._f2e9c_.CAP_NONE;
            public GalriVia._f2e9c_ _f10ff_ = GalriVia._f2e9c_.CAP_NONE;
            public GalriVia.FTComponent.ComponentGraphics._f2749_ _f1100_;
            public bool StandardFillArea;
            /// <summary>
            /// Point size used when the standard drawing style is on.
            /// </summary>
            public int StandardFontSize = 15;

            public bool ShowToolbar = true;
            public bool ShowStatusbar = true;
            public bool _f2de_;

            /// <summary>
            /// Backing field for TitleFormat, seeded from a shared constant. It is assigned
            /// directly here, so the "%%" check in the setter does not run for the default.
            /// </summary>
            private string titleFormat = GalriVia.FTConst._f2fae_;
            public string TitleFormat
            {
                get { return titleFormat; }
                // The value is stored first and only then inspected, so a format containing "%%"
                // is kept and also shown in a message box. A null value is stored and then makes
                // Contains throw.
                set
                {
                    titleFormat = value;
                    if (titleFormat.Contains("%%"))
                        MessageBox.Show(titleFormat);
                }
            }
            public string LabelFormat = GalriVia.FTConst._f2faf_;
            public string CounterFormat = GalriVia.FTConst._f2fb0_;

            public bool _f2dc_ = true;
            public bool ShowComponentNames = true;

            public bool DrawArrowhead;
            public bool DrawBackwardArrowhead;
            public bool FillArrowheads;

            public string ExportFileFormat = GalriVia.FTConst._f2fb5_;
            public bool ExportEnabled = GalriVia.FTConst._f2fb6_;

            public string Language = "DE";
            public string HelpLanguage = "DE";
            /// <summary>
            /// The getter reads Language, while the setter discards its value. Changing the
            /// language therefore has to go through the Language field itself.
            /// </summary>
            public string LanguageSetting
            {
                get { return Language; }
                set { }
            }
            public string RecentPath = "";
            public string RecentFile = "";

            public bool ConnectorThicknessFromUnit;
            public bool ShowStartPage = true;
            public ToolStripRenderMode _f1117_ = ToolStripRenderMode.System;
            public GalriVia.FTCircuit._c11a_ _fc41_ = new GalriVia.FTCircuit._c11a_();
            public bool AntiAliasing = true;

            public FTUnitLength _f1119_;
            public bool ShowGridPoints = true;
            public double GridSpacing = 3.0;
            public _f10f5_ _f111a_ = _f10f5_.Line;
            public double PickRadius = 2.5;
            public FTUnitLength PickRadiusUnit;
            /// <summary>
            /// Upper bound on the number of undo steps kept, 128 by default.
            /// </summary>
            public int MaxUndoSteps = 128;

            public bool VectorDrawing;

            public bool SmoothZoom = true;
            public bool MouseWheelZoom;
            public bool InvertMouseWheel;
            public bool ThinLines;

            public bool AutoScroll = true;
            public bool FreeLineAngles;
            public bool AutoConnect = true;
            public bool AutoRoute;
            public bool StraightenLines;
            public bool MergeLines;

            /// <summary>
            /// Multiplier of 1.0 by default, meaning no scaling unless it is changed.
            /// </summary>
            public double dpi_scale = 1.0;

            public bool ShowConnectorMarks = true;
            public bool ShowJunctionDots = true;

            public bool FreePlacing;
            public bool FreeMoving;

            /// <summary>
            /// Readonly with no initializer, so it keeps the default false unless a constructor
            /// assigns it.
            /// </summary>
            public readonly bool MaxHideCountActive;

            public GalriVia._f25f4_ _f112a_;
            public bool ExtendDirectedElements;
            public bool ShowLineJumps = true;

            /// <summary>
            /// Converts GridSpacing into inches according to _f1119_. Inches pass through, cm
            /// divides by 2.54 and mm by 25.4. Modul treats the spacing as millimetres scaled by
            /// moduleSize times 1.5, so spacing 3 with moduleSize 2 gives 3/25.4*2*1.5 ≈ 0.3543 in.
            /// Any other unit falls through and is treated as inches.
            /// </summary>
            private double GridSpacingInInches(double moduleSize)
            {
                if (_f1119_ == FTUnitLength.Unit_in)
                    return GridSpacing;
                if (_f1119_ == FTUnitLength.Unit_cm)
                    return GridSpacing / 2.54;
                if (_f1119_ == FTUnitLength.Unit_mm)
                    return GridSpacing / 25.4;
                if (_f1119_ == FTUnitLength.Unit_Modul)
                    return GridSpacing / 25.4 * moduleSize * 1.5;
                return GridSpacing;
            }

            /// <summary>
            /// Scales the inch value by 25.4*4, so millimetre input cancels to four times its
            /// value: 3 mm gives 12.0, 3 cm gives 120.0 and 3 in gives 304.8. Rounding to 4
            /// decimals hides the float noise left by the divide-then-multiply.
            /// </summary>
            public double _f112e_(double moduleSize)
            {
                return Math.Round(GridSpacingInInches(moduleSize) * 25.4 * 4.0, 4);
            }

            /// <summary>
            /// Same conversion as the grid spacing but without a Modul case, so a Modul unit falls
            /// through and the radius is used as inches unchanged.
            /// </summary>
            private double PickRadiusInInches
            {
                get
                {
                    if (PickRadiusUnit == FTUnitLength.Unit_in)
                        return PickRadius;
                    if (PickRadiusUnit == FTUnitLength.Unit_cm)
                        return PickRadius / 2.54;
                    if (PickRadiusUnit == FTUnitLength.Unit_mm)
                        return PickRadius / 25.4;
                    return PickRadius;
                }
            }

            /// <summary>
            /// Inches times 100, rounded to 4 decimals: 2.5 mm gives 2.5/25.4*100 = 9.8425, 2.5 cm
            /// gives 98.4252 and 2.5 in gives 250.
            /// </summary>
            public double _f1130_()
            {
                return Math.Round(PickRadiusInInches * 100.0, 4);
            }

            /// <summary>
            /// Grid and Connector are set by default, so _f1132_ and _f1137_ read true on a fresh
            /// settings object, while the other snap properties read false.
            /// </summary>
            public GalriVia.FTCircuit._f2037_ SnapModes = GalriVia.FTCircuit._f2037_.Grid | GalriVia.FTCircuit._f2037_.Connector;

            /// <summary>
            /// Each snap property below is a view onto one bit of SnapModes. The getter tests the
            /// bit, and the setter ORs it in or ANDs with its complement. Other bits are never
            /// touched, so toggling one mode leaves the rest as they were.
            /// </summary>
            public bool _f1132_
            {
                get { return (SnapModes & GalriVia.FTCircuit._f2037_.Grid) != 0; }
                set
                {
                    if (value)
                        SnapModes |= GalriVia.FTCircuit._f2037_.Grid;
                    else
                        SnapModes &= ~GalriVia.FTCircuit._f2037_.Grid;
                }
            }

            /// <summary>
            /// EndPoint bit, off by default.
            /// </summary>
            public bool _f1133_
            {
                get { return (SnapModes & GalriVia.FTCircuit._f2037_.EndPoint) != 0; }
                set
                {
                    if (value)
                        SnapModes |= GalriVia.FTCircuit._f2037_.EndPoint;
                    else
                        SnapModes &= ~GalriVia.FTCircuit._f2037_.EndPoint;
                }
            }

            /// <summary>
            /// MidPoint bit, off by default.
            /// </summary>
            public bool _f1134_
            {
                get { return (SnapModes & GalriVia.FTCircuit._f2037_.MidPoint) != 0; }
                set
                {
                    if (value)
                        SnapModes |= GalriVia.FTCircuit._f2037_.MidPoint;
                    else
                        SnapModes &= ~GalriVia.FTCircuit._f2037_.MidPoint;
                }
            }

            /// <summary>
            /// Center bit, off by default.
            /// </summary>
            public bool _f1135_
            {
                get { return (SnapModes & GalriVia.FTCircuit._f2037_.Center) != 0; }
                set
                {
                    if (value)
                        SnapModes |= GalriVia.FTCircuit._f2037_.Center;
                    else
                        SnapModes &= ~GalriVia.FTCircuit._f2037_.Center;
                }
            }

            /// <summary>
            /// Intersection bit, off by default.
            /// </summary>
            public bool _f1136_
            {
                get { return (SnapModes & GalriVia.FTCircuit._f2037_.Intersection) != 0; }
                set
                {
                    if (value)
                        SnapModes |= GalriVia.FTCircuit._f2037_.Intersection;
                    else
                        SnapModes &= ~GalriVia.FTCircuit._f2037_.Intersection;
                }
            }

            /// <summary>
            /// Connector bit, on by default.
            /// </summary>
            public bool _f1137_
            {
                get { return (SnapModes & GalriVia.FTCircuit._f2037_.Connector) != 0; }
                set
                {
                    if (value)
                        SnapModes |= GalriVia.FTCircuit._f2037_.Connector;
                    else
                        SnapModes &= ~GalriVia.FTCircuit._f2037_.Connector;
                }
            }

            /// <summary>
            /// Default library location taken from a shared constant.
            /// </summary>
            public string LibraryPath = GalriVia.FTConst._f2f6d_;
            public bool ShowLibrary = true;

            public bool TemperatureColoring;
            public bool ColorCodedLines;

            public bool LockNormalLines = true;
            public bool LockMotionLines = true;
            public bool LockHydraulicLines = true;
            public bool LockMultipoleLines = true;
            public bool LockPneumaticLines = true;
            public bool LockElectricLines = true;
            public bool RightAngleNormalLines = true;
            public bool RightAngleMotionLines = true;
            public bool RightAngleHydraulicLines = true;

            public bool IconOnlyComponents;

            public bool RightAnglePneumaticLines = true;

            public FTUnitLength LengthDisplayUnit;

            public bool RightAngleElectricLines = true;
            public int MultipoleLineMode = 3;
            public double MinimumLineLength = 1.0;
            public bool MoveWithMouse = true;
            public int GridSize = -1;

            public string CylinderPrefix = GalriVia.SharedResources._f257e_;
            public string OverloadPrefix = GalriVia.SharedResources._f2580_;
            public string InterruptPrefix = GalriVia.SharedResources._f257f_;
            public string InductiveSensorPrefix = GalriVia.SharedResources._f2581_;
            public string InductiveSensorReversePrefix = GalriVia.SharedResources._f2582_;
            public string DirectionalValvePrefix = GalriVia.SharedResources._f2583_;
            public string FlowControlValvePrefix = GalriVia.SharedResources._f2584_;
            public string PressureReliefValvePrefix = GalriVia.SharedResources._f2585_;
            public string CustomPrefix = "";

            public bool ShowComponentLabels = true;
            public bool ShowConnectorLabels = true;
            public bool ShowLineLabels = true;
            public bool ShowStateValues = true;

            public bool RetryComponentInfo;

            public Point _f115b_ = new Point(0, 0);
            public Size _f115c_ = new Size(1000, 700);

            public bool CopyPropertiesToClipboard;
            public bool CopyWithConnectors;

            public bool MainWindowMaximized = true;

            public bool HVMode;
            public int HVGridSize;

            public bool special_printer_props_dialog = true;

            public bool CutAndPaste;

            public bool ShowLibraryWindow = true;
            /// <summary>
            /// Window positions and sizes start at -65535 in both coordinates. StatusWindowLocation
            /// alone starts at int.MinValue, so code comparing against the start value must use the
            /// value for the field it is checking.
            /// </summary>
            public Point LibraryWindowLocation = new Point(-65535, -65535);
            public Size LibraryWindowSize = new Size(-65535, -65535);
            public bool LibraryShowNames;
            public bool LibraryShowIcons;
            /// <summary>
            /// Untyped Hashtables that start empty. Keys and values are plain objects, so readers
            /// must cast what they get back.
            /// </summary>
            public Hashtable LibraryExpandedNodes = new Hashtable();
            public Hashtable LibraryColumnWidths = new Hashtable();
            public Hashtable LibraryFilters = new Hashtable();
            public Hashtable LibrarySortOrders = new Hashtable();
            /// <summary>
            /// Seeded with three entries from shared constants, and each settings object gets its
            /// own list.
            /// </summary>
            public List<string> LibraryRoots = new List<string>() { GalriVia.FTConst._f2f74_, GalriVia.FTConst._f2f76_, GalriVia.FTConst._f2f7b_ };

            public Point PropertiesWindowLocation = new Point(-65535, -65535);
            public Size PropertiesWindowSize = new Size(-65535, -65535);

            public bool CheckAllowedConnections;
            public bool AllowDeleteAnySymbol;

            public Hashtable PropertiesColumnWidths = new Hashtable();
            public Hashtable PropertiesExpandedNodes = new Hashtable();

            public Point StatusWindowLocation = new Point(int.MinValue, int.MinValue);
            public Size StatusWindowSize = new Size(-65535, -65535);
            public Point MessageWindowLocation = new Point(-65535, -65535);
            public Size MessageWindowSize = new Size(-65535, -65535);

            public bool PlugSequence;
            public bool FilterPlugs;
            public bool ShowPlugs = true;

            public bool _f1122_;
            public bool DebugMode;

            public Point PreviewWindowLocation = new Point(-65535, -65535);
            public Size PreviewWindowSize = new Size(-65535, -65535);
            public int _f111d_ = 64;

            public bool SuggestInstallation;

            public bool ShowHelpWindow = true;
            public Point HelpWindowLocation = new Point(-65535, -65535);
            public Size HelpWindowSize = new Size(-65535, -65535);

            public bool CopyDrawingToClipboard;

            public bool ShowSearchWindow = true;
            public Point SearchWindowLocation = new Point(-65535, -65535);
            public Size SearchWindowSize = new Size(-65535, -65535);

            public int HelpPreviewWidth = 290;
            public int HelpPreviewHeight = 180;
            public int HelpPageWidth;
            public int HelpPageHeight;
            public double QuickPrintParameter1 = 10;
            public double QuickPrintParameter2 = 8;
            public double QuickPrintParameter3 = 8;
            public double QuickPrintParameter4 = 10;
            public double QuickPrintParameter5 = 10;
            public double QuickPrintParameter6 = 8;
            public double QuickPrintParameter7 = 10;
            public double QuickPrintParameter8 = 12;
            public double QuickPrintParameter9 = 8;
            public double QuickPrintParameter10 = 8;
            public double QuickPrintParameter11 = 8;
            public double QuickPrintParameter12 = 8;
            public double QuickPrintParameter13 = 8;
            public double QuickPrintParameter14 = 8;
            public double QuickPrintParameter15 = 8;
            public double QuickPrintParameter16 = 12;


            /// <summary>
            /// Each settings object creates its own four conversion-settings instances, so changes
            /// to one settings object do not reach another.
            /// </summary>
            public GalriVia._c1d4_._c1d5_ ConversionSettingsA =
                new GalriVia._c1d4_._c1d5_();
            public GalriVia._c1d4_._c1d6_ ConversionSettingsB =
                new GalriVia._c1d4_._c1d6_();
            public GalriVia._c1d4_._c1d7_ ConversionSettingsC =
                new GalriVia._c1d4_._c1d7_();
            public GalriVia._c1d4_._c1d8_ ConversionSettingsD =
                new GalriVia._c1d4_._c1d8_();

            public bool EnableTrace = true;
            public bool AutoSaveParameterData = true;
            public bool LogTimeAsNumber = true;
            public bool AccumulateParameterData = true;
            public bool TrimLogfileData = true;
            public bool AutoSaveProjectFiles = true;
            public bool LogAlarmMessages = true;

            /// <summary>
            /// Prefix of "FLUIDSIM" by default. ParameterPrefixSet starts false next to it.
            /// </summary>
            public string ParameterPrefix = "FLUIDSIM";
            public bool ParameterPrefixSet;
            public bool OnlyChangeWhileSimulating = true;

            public bool CheckTextboxValues = true;

            public bool IgnoreValueRange;

            public string TextboxCheckPattern =
                GalriVia.FTConst._f2f7f_;
            /// <summary>
            /// Cap on the number of auto-save files, 10 by default.
            /// </summary>
            public int MaxAutoSaveFiles = 10;
            public bool IndividualSelectability = true;

            /// <summary>
            /// Private backing fields for the four flags below, seeded from shared constants. These
            /// defaults are not copied into SharedResources; that happens only when a property
            /// setter runs.
            /// </summary>
            private bool runProgramOnAdd = GalriVia.FTConst._f2fb1_;
            private bool copyApplicationPath = GalriVia.FTConst._f2fb2_;
            private bool confirmDeletion =
                GalriVia.FTConst._f2fb3_;
            private bool updateAfterMenuSelection = GalriVia.FTConst._f2fb4_;

            /// <summary>
            /// The getter returns the local copy. The setter's chained assignment writes the same
            /// value to the SharedResources static field and to the backing field, so both agree
            /// after any assignment.
            /// </summary>
            public bool _f11b1_
            {
                get { return runProgramOnAdd; }
                set { runProgramOnAdd = GalriVia.SharedResources._f11b1_ = value; }
            }

            public bool _f11b2_
            {
                get { return copyApplicationPath; }
                set { copyApplicationPath = GalriVia.SharedResources._f11b2_ = value; }
            }

            public bool _f11b3_
            {
                get { return confirmDeletion; }
                set { confirmDeletion = GalriVia.SharedResources._f11b3_ = value; }
            }

            public bool _f11b4_
            {
                get { return updateAfterMenuSelection; }
                set { updateAfterMenuSelection = GalriVia.SharedResources._f11b4_ = value; }
            }

            public bool AllowSimulationWithErrors = true;

            public bool WriteSettingFileOnSimulation = true;


            /// <summary>
            /// Semicolon by default.
            /// </summary>
            public char ListSeparator = ';';
            public int ListSeparatorMode;

            public int PopupCircleRadiusVariation = 1;
            public int LabelHorizontalDistance = 1;
            public int LabelVerticalDistance = 2;
            /// <summary>
            /// Pixel widths for symbol and connector lines at the various boldness levels. Each
            /// symbol value has a connector counterpart, and the two can differ.
            /// </summary>
            public int SymbolLineThicknessNormal = 1;
            public int SymbolLineThicknessBold = 3;
            public int ConnectorLineThicknessNormal = 1;
            public int ConnectorLineThicknessBold = 5;
            public int SymbolThicknessBolderHalf = 1;
            public int ConnectorThicknessBolderHalf = 1;
            public int SymbolThicknessBolderOneAndAHalf = 2;
            public int ConnectorThicknessBolderOneAndAHalf = 2;
            public int SymbolThicknessBolderExtra = 2;
            public int ConnectorThicknessBolderExtra = 3;
            public int SymbolThicknessInternalPneumaticAir = 2;
            public int SymbolThicknessExternalPneumaticAir = 5;
            public int ConnectorThicknessInternalPneumaticAir = 2;
            public int ConnectorThicknessExternalPneumaticAir = 4;
            public int SymbolThicknessInternalPneumaticPressure = 2;
            public int SymbolThicknessExternalPneumaticPressure = 1;
            public int ConnectorThicknessInternalPneumaticPressure = 1;
            public int ConnectorThicknessExternalPneumaticPressure = 1;
            public int SymbolConnectorOverlap = 3;

            /// <summary>
            /// Default encoding. _f11d5_ resets this field to Default when the EvviVan document
            /// shell-extension key is missing.
            /// </summary>
            public GalriVia.OS._f2cca_ FileEncoding = GalriVia.OS._f2cca_.Default;
            public bool RegisterShellExtension = true;

            public int SplitterPosition1;
            public int SplitterPosition2;
            public int SplitterPosition3;
            public int SplitterPosition4;


            #endregion
#pragma warning restore

            /// <summary>
            /// Links the shell extension registered for EvviVan documents under the given key to
            /// DXF files as well. The handler value comes from EvviVan.Document\shellEx\{key}
            /// and is copied to the class that .dxf points at.
            /// </summary>
            private void _f11d5_(string key)
            {
                // The whole body sits in a try with an empty catch. Any registry failure, such as
                // a write to HKEY_CLASSES_ROOT without rights, ends the method silently, and keys
                // opened before the failure are not closed.
                try
                {
                    RegistryKey documentKey = Registry.ClassesRoot.OpenSubKey("EvviVan.Document\\shellEx\\{" + key + "}");
                    // When the document's extension key is absent, FileEncoding is reset to
                    // Default before returning, so this setting changes as a side effect of the
                    // lookup.
                    if (documentKey == null)
                    {
                        FileEncoding = GalriVia.OS._f2cca_.Default;
                        return;
                    }
                    // Reads the unnamed default value. If it exists but is not a string, the cast
                    // throws and the catch ends the method.
                    string handler = (string)documentKey.GetValue("", null);
                    if (handler != null)
                    {
                        // Opened read-only just to test whether .dxf exists, and created when it
                        // does not. Either way it is reopened writable on the next step so the
                        // class name can be read or set.
                        RegistryKey dxfKey = Registry.ClassesRoot.OpenSubKey(".dxf");
                        if (dxfKey == null)
                            dxfKey = Registry.ClassesRoot.CreateSubKey(".dxf");
                        else
                            dxfKey.Close();
                        dxfKey = Registry.ClassesRoot.OpenSubKey(".dxf", true);
                        if (dxfKey != null)
                        {
                            string dxfClass = (string)dxfKey.GetValue("", null);
                            // When .dxf has no default value, a fixed class name is written to it,
                            // so the extension handler has a class key to sit under.
                            if (dxfClass == null)
                            {
                                dxfClass = "dxf_auto_file";
                                dxfKey.SetValue("", dxfClass);
                            }
                            // Same create-if-missing step, then a writable reopen for the class
                            // key the .dxf entry points at.
                            RegistryKey classKey = Registry.ClassesRoot.OpenSubKey(dxfClass);
                            if (classKey == null)
                                classKey = Registry.ClassesRoot.CreateSubKey(dxfClass);
                            classKey = Registry.ClassesRoot.OpenSubKey(dxfClass, true);
                            if (classKey != null)
                            {
                                // Checks for the extension subkey first, so an existing handler
                                // under the DXF class is left untouched and never overwritten.
                                RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey(dxfClass + "\\shellEx\\{" + key + "}");
                                if (extensionKey == null)
                                {
                                    // Created relative to the writable class key, and the handler
                                    // string copied from the EvviVan document key becomes its
                                    // default value.
                                    extensionKey = classKey.CreateSubKey("shellEx\\{" + key + "}");
                                    extensionKey.SetValue("", handler);
                                    extensionKey.Close();
                                }
                                classKey.Close();
                            }
                            dxfKey.Close();
                        }
                    }
                    documentKey.Close();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Reads a registry value as a string, falling back to the default's text when the name
            /// is absent. Commas are turned into dots, and the text is parsed with the provider
            /// from SharedResources. The default's ToString uses the current culture, so in a
            /// comma-decimal culture 2.5 is written as "2,5", and the Replace turns it back into
            /// "2.5" before parsing.
            /// </summary>
            double ReadDouble(Microsoft.Win32.RegistryKey regKey, String name, double default_value)
            {
                String value;
                double real_value;
                // Any failure, such as a null key, a non-string value that breaks the cast or text
                // that does not parse, returns default_value instead of throwing. A stored
                // "1,234.5", for example, becomes "1.234.5" after the Replace.
                try
                {
                    value = (String)regKey.GetValue(name, default_value.ToString());
                    real_value = double.Parse(value.Replace(",", "."), GalriVia.SharedResources._f3a_);
                }
                catch
                {
                    return default_value;
                }
                return real_value;
            }
        }
    }
}
