/*
 * Declares the state of the application's main window form: string constants that name stored
 * settings values, the key paths those values live under, update-check URL templates, list limits,
 * the WinForms menu, toolbar, dialog and background-worker fields, the flags and counters that
 * track the form's state, and P/Invoke entry points into native libraries. The value-name
 * constants carry no path of their own, while the key-path constants carry no value name, so a
 * setting is identified only by combining one of each. Renaming a C# constant is harmless, but
 * editing the quoted text moves the setting, and values saved under the old text are no longer
 * found. Apart from constants, the only initializers are the two static update URL templates,
 * which read the UpdateServer application setting once at type initialization, and two index
 * fields. Every other instance field starts at its type's default (null, false, zero or an empty
 * Point) until it is assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Security;
using System.Collections.Generic;
using System.Messaging;

using GalriVia;
using TortaTro;
using FTDomainTools;
using ManageDataBase;

namespace EvviVan
{
    /// <summary>
    /// Main form of the EvviVan application
    /// </summary>
    public partial class _c86_ : System.Windows.Forms.Form
    {
        // this zoom factor affects the gui 
        internal int zoomFactor;
        /// <summary>
        /// Public and written without locking; it has no initializer, so it reads false until some
        /// code sets it.
        /// </summary>
        public bool guiReady;
        // save file inside file menu
        private System.Windows.Forms.ToolStripMenuItem MenuItemFileSaveFile;
        public GalriVia._c166_ _f809_;
        /// <summary>
        /// Keyed by string and left without an initializer, so the dictionary is null until one is
        /// created and assigned here.
        /// </summary>
        public Dictionary<string, GalriVia._c1a0_> FTSymbolSpecs;
        public FTDomainTools._c210_ _f10b3_;
        // paste inside file menu
        private System.Windows.Forms.ToolStripMenuItem MenuItemFilePaste;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        // url-start-project in file filter
        private System.Windows.Forms.ToolStripMenuItem MenuItemUrlStartProject;
        public System.Windows.Forms.Panel _f7f1_;
        /// <summary>
        /// ProgramName and ProgramTitle hold identical text but are separate constants. Because
        /// they are public const, the text is copied into every referencing assembly when that
        /// assembly is compiled, so changing it means rebuilding those assemblies too.
        /// </summary>
        public const string ProgramName = "FluidSIM";
        public const string ProgramTitle = "FluidSIM";
        // regkeys values
        internal const string RegStringToolStripFileEditX = "ToolStripFileEditX";
        /// <summary>
        /// Each tool strip gets an X and a Y value name, and the two names of a pair differ only in
        /// the last letter. Adding a tool strip whose position is stored needs both names, so the
        /// pair stays complete.
        /// </summary>
        internal const string RegStringToolStripFileEditY = "ToolStripFileEditY";
        /// <summary>
        /// This pair begins with a lowercase "toolStrip" in both the constant name and the stored
        /// text. Windows registry value names compare without regard to case, so the casing does
        /// not create a separate value.
        /// </summary>
        internal const string RegStringtoolStripAlignTransformX = "toolStripAlignTransformX";
        internal const string RegStringtoolStripAlignTransformY = "toolStripAlignTransformY";
        internal const string RegStringToolStripViewX = "ToolStripViewX";
        internal const string RegStringToolStripViewY = "ToolStripViewY";
        internal const string RegStringToolStripHelpX = "ToolStripHelpX";
        internal const string RegStringToolStripHelpY = "ToolStripHelpY";
        internal const string RegStringToolStripDrawX = "ToolStripDrawX";
        internal const string RegStringToolStripDrawY = "ToolStripDrawY";
        internal const string RegStringToolStripPenBrushX = "ToolStripPenBrushX";
        internal const string RegStringToolStripPenBrushY = "ToolStripPenBrushY";
        internal const string RegStringToolStripSimulateX = "ToolStripSimulateX";
        internal const string RegStringToolStripSimulateY = "ToolStripSimulateY";
        internal const string RegStringToolStripDiagnosisX = "ToolStripDiagnosisX";
        internal const string RegStringToolStripDiagnosisY = "ToolStripDiagnosisY";
        internal const string RegStringToolStripSnapX = "ToolStripSnapX";
        internal const string RegStringToolStripSnapY = "ToolStripSnapY";
        internal const string RegStringToolStripLayerX = "ToolStripLayerX";
        internal const string RegStringToolStripLayerY = "ToolStripLayerY";
        internal const string RegStringToolStripDimensionX = "ToolStripDimensionX";
        internal const string RegStringToolStripDimensionY = "ToolStripDimensionY";
        /// <summary>
        /// From here the value names are single option switches rather than position pairs. Only
        /// the quoted text matters for storage, so the constant names can be refactored freely, but
        /// changing the text orphans values already saved under it.
        /// </summary>
        internal const string RegStringAutomaticUpdates = "AutomaticUpdates";
        internal const string RegStringEnableAddOns = "EnableAddOns";
        internal const string RegStringUnplacedObjects = "UnplacedObjects";
        internal const string RegStringSetTypeAttribAsIdentCode = "SetTypeAttribAsIdentCode";        
        /// <summary>
        /// Stored as the plain text "DrawingFrameEditor"; nothing in the name ties it to a key, so
        /// the key it is read under is chosen wherever it is used.
        /// </summary>
        internal const string RegStringDrawingFrameEditor = "DrawingFrameEditor";
        internal const string RegStringExportPDFLinks = "ExportPDFLinks";
        /// <summary>
        /// A single switch name, declared next to the per-folder FolderLocation names further down
        /// but kept as its own value.
        /// </summary>
        internal const string RegStringForceFolderLocations = "ForceFolderLocations";

        /// <summary>
        /// Designation formats come as a trio of fluidic, electric and user-defined. The three
        /// Frame…DesignationText names below repeat that trio and add a fourth, general
        /// FrameDesignationText, so each designation kind has a format name and a frame-text name.
        /// </summary>
        internal const string RegStringDesignationFormatStringFluidic = "DesignationFormatStringFluidic";
        internal const string RegStringDesignationFormatStringElectric = "DesignationFormatStringElectric";
        internal const string RegStringDesignationFormatStringUserDefined = "DesignationFormatStringUserDefined";
        internal const string RegStringAutoDesignationEnumeration = "AutoDesignationEnumeration";
        internal const string RegStringAutoDesignationConsiderProject = "AutoDesignationConsiderProject";
        /// <summary>
        /// ReferenceFormatString and ReferenceSuppressInherited form a pair of reference options,
        /// separate from the designation format names above.
        /// </summary>
        internal const string RegStringReferenceFormatString = "ReferenceFormatString";
        internal const string RegStringReferenceSuppressInherited = "ReferenceSuppressInherited";
        internal const string RegStringFrameFluidicDesignationText = "FrameFluidicDesignationText";
        internal const string RegStringFrameElectricDesignationText = "FrameElectricDesignationText";
        internal const string RegStringFrameUserDefinedDesignationText = "FrameUserDefinedDesignationText";
        internal const string RegStringFrameDesignationText = "FrameDesignationText";
        
        internal const string RegStringLanguageProgram = "LanguageProgram";
        /// <summary>
        /// Known in code only as _f44fb_, but what is stored is the text "LanguagePartsList". It
        /// sits with the other Language… value names, so searching for the text finds its uses more
        /// reliably than searching for the identifier.
        /// </summary>
        internal const string _f44fb_ = "LanguagePartsList";
        internal const string RegStringLanguageProductCatalogue = "LanguageProductCatalogue";
        internal const string RegStringLanguageCustom = "LanguageCustom";
        internal const string RegStringTranslationTable = "TranslationTable";
        /// <summary>
        /// The word "DataBase" also ends the RegKeyDataBase path. Here it is a value name and there
        /// it is a key, so the two do not collide even though the spelling is the same.
        /// </summary>
        internal const string RegStringDataBase = "DataBase";
        // Value names of the database options (ManageDataBase._c8b_).
        internal const string _f44f7_ = "DataBases";
        internal const string _f44f9_ = "TranslationTables";
        internal const string _f44fa_ = "CustomDataBases";

        // settings.cs
        internal const string RegStringRenderMode = "RenderMode";
        /// <summary>
        /// The display and editing switches that follow are independent value names. Each holds a
        /// single option, and none of them carries a key path.
        /// </summary>
        internal const string RegStringShowRulers = "ShowRulers";
        internal const string RegStringShowPageSplitters = "ShowPageSplitters";
        internal const string RegStringShowConnectorSnap = "ShowConnectorSnap";
        internal const string RegStringPasteStickToMouse = "PasteStickToMouse";
        internal const string RegStringShowComponentTooltip = "ShowComponentTooltip";
        internal const string RegStringSmartTextMove = "SmartTextMove";
        internal const string RegStringProtectConnectorTexts = "ProtectConnectorTexts";
        internal const string RegStringAutoReloadFile = "AutoReloadFile";
        internal const string RegStringAutoLineDirection = "AutoLineDirection";
        internal const string RegStringValveActPosCompat = "ValveActPosCompat";
        /// <summary>
        /// ScreenResolution, AutoScaleMinSize and AutoScaleMode are three separate stored values.
        /// Changing how any one of them is stored does not touch the other two.
        /// </summary>
        internal const string RegStringScreenResolution = "ScreenResolution";
        internal const string RegStringAutoScaleMinSize = "AutoScaleMinSize";
        internal const string RegStringAutoScaleMode = "AutoScaleMode";
        internal const string RegStringCloseTextboxOnEnter = "CloseTextboxOnEnter";
        /// <summary>
        /// Stored under the short text "IDC". Only the text identifies the value, so keep it
        /// unchanged if the constant is renamed.
        /// </summary>
        internal const string RegStringIDC = "IDC";
        internal const string RegStringExpertMode = "ExpertMode";
        /// <summary>
        /// EnableSound is the general sound switch. The five names after it each store one option
        /// for a single kind of component: buzzer, cylinder, relay, switch and valve.
        /// </summary>
        internal const string RegStringEnableSound = "EnableSound";
        internal const string RegStringSoundBuzzer = "SoundBuzzer";
        internal const string RegStringSoundCylinder = "SoundCylinder";
        internal const string RegStringSoundRelay = "SoundRelay";
        internal const string RegStringSoundSwitch = "SoundSwitch";
        internal const string RegStringSoundValve = "SoundValve";
        /// <summary>
        /// The enable switch and DDEServerName, the next name, are stored as two separate values,
        /// so either one can be present in storage without the other.
        /// </summary>
        internal const string RegStringEnableDDEConnection = "EnableDDEConnection";
        internal const string RegStringDDEServerName = "DDEServerName";
        internal const string RegStringShowPageBorders = "ShowPageBorders";
        /// <summary>
        /// The grid options (snap, width, visibility, style and unit) are five independent values,
        /// and GridWidth and GridUnit are stored apart.
        /// </summary>
        internal const string RegStringSnapToGrid = "SnapToGrid";
        internal const string RegStringGridWidth = "GridWidth";
        internal const string RegStringShowGrid = "ShowGrid";
        internal const string RegStringGridStyle = "GridStyle";        
        internal const string RegStringGridUnit = "GridUnit";
        /// <summary>
        /// SnapToEndPoint through SnapToConnector are five snap modes, each with its own switch,
        /// matching the five snap buttons after toolStripButtonSnapGrid in the snap tool strip.
        /// </summary>
        internal const string RegStringSnapToEndPoint = "SnapToEndPoint";
        internal const string RegStringSnapToMidPoint = "SnapToMidPoint";
        internal const string RegStringSnapToCenter = "SnapToCenter";
        internal const string RegStringSnapToIntersection = "SnapToIntersection";
        internal const string RegStringSnapToConnector = "SnapToConnector";
        /// <summary>
        /// There is one value name per folder kind, nine in all (circuits, projects, libraries,
        /// drawing frames, lists and tables, custom databases, custom translation tables,
        /// presentations and the one ending in Dida). A new folder kind needs a new name here.
        /// </summary>
        internal const string RegStringFolderLocationCircuits = "FolderLocationCircuits";
        internal const string RegStringFolderLocationProjects = "FolderLocationProjects";
        internal const string RegStringFolderLocationLibraries = "FolderLocationLibraries";
        internal const string RegStringFolderLocationDrawingFrames = "FolderLocationDrawingFrames";
        internal const string RegStringFolderLocationListsAndTables = "FolderLocationListsAndTables";
        internal const string RegStringFolderLocationCustomDataBases = "FolderLocationCustomDataBases";
        internal const string RegStringFolderLocationCustomTranslationTables = "FolderLocationCustomTranslationTables";
        internal const string RegStringFolderLocationPresentations = "FolderLocationPresentations";
        internal const string RegStringFolderLocationDida = "FolderLocationDida";
        /// <summary>
        /// File-handling switches for compression, backups, write locks, single-file projects and a
        /// folder per new project. Each is its own stored value.
        /// </summary>
        internal const string RegStringCompressFiles = "CompressFiles";
        internal const string RegStringCreateBackupFiles = "CreateBackupFiles";
        internal const string RegStringWriteLockFiles = "WriteLockFiles";
        internal const string RegStringSaveNewProjectAsSingleFile = "SaveNewProjectAsSingleFile";
        internal const string RegStringCreateFolderForNewProjects = "CreateFolderForNewProjects";
        internal const string RegStringInheritFromGlobalOptions = "InheritFromGlobalOptions";
        internal const string RegStringEnableZalleviaOnlineServices = "EnableZalleviaOnlineServices";
        internal const string RegStringSpecialPrinterPropsDialog = "SpecialPrinterPropsDialog";
        /// <summary>
        /// WindowMaximized plus X, Y, Width and Height make five values for the main window's
        /// placement. The insert box, its shopping basket, the search box and the component library
        /// and project tree below reuse the same shape, with small differences.
        /// </summary>
        internal const string RegStringWindowMaximized = "WindowMaximized";
        internal const string RegStringWindowX = "WindowX";
        internal const string RegStringWindowY = "WindowY";
        internal const string RegStringWindowWidth = "WindowWidth";
        internal const string RegStringWindowHeight = "WindowHeight";
        internal const string RegStringFuzzySearch = "FuzzySearch";
        /// <summary>
        /// The stored text keeps the spelling "Colmn". Correcting it would change which value is
        /// read, and the search column saved so far would be lost.
        /// </summary>
        internal const string RegStringInsertBoxSearchColmn = "InsertBoxSearchColmn";
        internal const string RegStringInsertBoxMaximized = "InsertBoxMaximized";
        internal const string RegStringInsertBoxX = "InsertBoxX";
        internal const string RegStringInsertBoxY = "InsertBoxY";
        internal const string RegStringInsertBoxWidth = "InsertBoxWidth";
        internal const string RegStringInsertBoxHeight = "InsertBoxHeight";
        /// <summary>
        /// Each list in the insert box persists a triplet of column header, column width and column
        /// index. The selection list and the shopping basket repeat this triplet with their own
        /// prefixes.
        /// </summary>
        internal const string RegStringInsertBoxListColumnHeader = "InsertBoxListColumnHeader";
        internal const string RegStringInsertBoxListColumnWidth = "InsertBoxListColumnWidth";
        internal const string RegStringInsertBoxListColumnIndex = "InsertBoxListColumnIndex";
        internal const string RegStringInsertBoxSelectionColumnHeader = "InsertBoxSelectionColumnHeader";
        internal const string RegStringInsertBoxSelectionColumnWidth = "InsertBoxSelectionColumnWidth";
        internal const string RegStringInsertBoxSelectionColumnIndex = "InsertBoxSelectionColumnIndex";
        /// <summary>
        /// The shopping basket has the full placement set (maximized, X, Y, width, height) plus its
        /// own column triplet, which makes eight names.
        /// </summary>
        internal const string RegStringInsertBoxShoppingBasketMaximized = "InsertBoxShoppingBasketMaximized";
        internal const string RegStringInsertBoxShoppingBasketX = "InsertBoxShoppingBasketX";
        internal const string RegStringInsertBoxShoppingBasketY = "InsertBoxShoppingBasketY";
        internal const string RegStringInsertBoxShoppingBasketWidth = "InsertBoxShoppingBasketWidth";
        internal const string RegStringInsertBoxShoppingBasketHeight = "InsertBoxShoppingBasketHeight";
        internal const string RegStringInsertBoxShoppingBasketColumnHeader = "InsertBoxShoppingBasketColumnHeader";
        internal const string RegStringInsertBoxShoppingBasketColumnWidth = "InsertBoxShoppingBasketColumnWidth";
        internal const string RegStringInsertBoxShoppingBasketColumnIndex = "InsertBoxShoppingBasketColumnIndex";
        /// <summary>
        /// The search box stores only placement, five values, and has no column names.
        /// </summary>
        internal const string RegStringSearchBoxMaximized = "SearchBoxMaximized";
        internal const string RegStringSearchBoxX = "SearchBoxX";
        internal const string RegStringSearchBoxY = "SearchBoxY";
        internal const string RegStringSearchBoxWidth = "SearchBoxWidth";
        internal const string RegStringSearchBoxHeight = "SearchBoxHeight";
        /// <summary>
        /// The component library stores position and size plus TopMost, Dock and SymbolSize. The
        /// project tree below has position, size and Dock, but no TopMost or symbol size.
        /// </summary>
        internal const string RegStringComponentLibraryX = "ComponentLibraryX";
        internal const string RegStringComponentLibraryY = "ComponentLibraryY";
        internal const string RegStringComponentLibraryWidth = "ComponentLibraryWidth";
        internal const string RegStringComponentLibraryHeight = "ComponentLibraryHeight";
        internal const string RegStringComponentLibraryTopMost = "ComponentLibraryTopMost";
        internal const string RegStringComponentLibraryDock = "ComponentLibraryDock";
        internal const string RegStringComponentLibrarySymbolSize = "ComponentLibrarySymbolSize";
        internal const string RegStringProjectTreeX = "ProjectTreeX";
        internal const string RegStringProjectTreeY = "ProjectTreeY";
        internal const string RegStringProjectTreeWidth = "ProjectTreeWidth";
        internal const string RegStringProjectTreeHeight = "ProjectTreeHeight";
        internal const string RegStringProjectTreeDock = "ProjectTreeDock";
        /// <summary>
        /// Width and active tab are kept apart for the left and right docks, which makes four
        /// values describing both dock areas.
        /// </summary>
        internal const string RegStringLeftDockWidth = "LeftDockWidth";
        internal const string RegStringRightDockWidth = "RightDockWidth";
        internal const string RegStringLeftDockActiveTab = "LeftDockActiveTab";
        internal const string RegStringRightDockActiveTab = "RightDockActiveTab";
        /// <summary>
        /// The auto-insert options (type string, font size, max count, attribute) are spread across
        /// this group. All four share the "AutoInsert" prefix in their stored text.
        /// </summary>
        internal const string RegStringAutoInsertTypeString = "AutoInsertTypeString";
        internal const string RegStringReverseMouseWheelDirection = "ReverseMouseWheelDirection";
        internal const string RegStringVerifyFileWrite = "VerifyFileWrite";
        internal const string RegStringIgnoreLinkLabelCase = "IgnoreLinkLabelCase";
        internal const string RegStringAutoInsertFontSize = "AutoInsertFontSize";
        internal const string RegStringAutoInsertMaxCount = "AutoInsertMaxCount";
        /// <summary>
        /// The longest value name here, stored exactly as written. Some storage back ends limit
        /// name length, so it is worth keeping in mind before making it longer.
        /// </summary>
        internal const string RegStringInsertFluidDrawSymbolInsteadOfCatalogSymbol = "InsertFluidDrawSymbolInsteadOfCatalogSymbol";
        internal const string RegStringAutoInsertAttribute = "AutoInsertAttribute";
        internal const string RegStringProductSubSet = "ProductSubSet";
        /// <summary>
        /// Four printer margins, one value per side.
        /// </summary>
        internal const string RegStringPrinterMarginLeft = "PrinterMarginLeft";
        internal const string RegStringPrinterMarginTop = "PrinterMarginTop";
        internal const string RegStringPrinterMarginRight = "PrinterMarginRight";
        internal const string RegStringPrinterMarginBottom = "PrinterMarginBottom";
        /// <summary>
        /// Parts-list export uses three values: whether to write a header, the quotation setting
        /// and the delimiter.
        /// </summary>
        internal const string RegStringPartsListExportHeader = "PartsListExportHeader";
        internal const string RegStringPartsListExportQuotation = "PartsListExportQuotation";
        internal const string RegStringPartsListExportDelimiter = "PartsListExportDelimiter";
        /// <summary>
        /// The dimension settings share the "Dimension" prefix, except ShowDimensionUnit and
        /// AutoDimensioning, which put the word later in the name.
        /// </summary>
        internal const string RegStringShowDimensionUnit = "ShowDimensionUnit";
        internal const string RegStringAutoDimensioning = "AutoDimensioning";
        internal const string RegStringDimensionUnit = "DimensionUnit";
        internal const string RegStringDimensionDecimals = "DimensionDecimals";
        internal const string RegStringDimensionDefaultLayer = "DimensionDefaultLayer";
        internal const string RegStringDimensionFontSize = "DimensionFontSize";
        internal const string RegStringDimensionScale = "DimensionScale";
        /// <summary>
        /// StrictConnections and EnableAutoConnect are general switches. The ten names after them
        /// are horizontal/vertical pairs for five technologies: pneumatic, electric, hydraulic,
        /// digital and grafcet.
        /// </summary>
        internal const string RegStringStrictConnections = "StrictConnections";
        internal const string RegStringEnableAutoConnect = "EnableAutoConnect";
        internal const string RegStringAutoConnectPneumaticHorizontal = "AutoConnectPneumaticHorizontal";
        internal const string RegStringAutoConnectPneumaticVertical = "AutoConnectPneumaticVertical";
        internal const string RegStringAutoConnectElectricHorizontal = "AutoConnectElectricHorizontal";
        internal const string RegStringAutoConnectElectricVertical = "AutoConnectElectricVertical";
        internal const string RegStringAutoConnectHydraulicHorizontal = "AutoConnectHydraulicHorizontal";
        internal const string RegStringAutoConnectHydraulicVertical = "AutoConnectHydraulicVertical";
        internal const string RegStringAutoConnectDigitalHorizontal = "AutoConnectDigitalHorizontal";
        internal const string RegStringAutoConnectDigitalVertical = "AutoConnectDigitalVertical";
        internal const string RegStringAutoConnectGrafcetHorizontal = "AutoConnectGrafcetHorizontal";
        internal const string RegStringAutoConnectGrafcetVertical = "AutoConnectGrafcetVertical";
        /// <summary>
        /// Thirteen font-size value names, one per kind of drawn text or generated list (component,
        /// line, connector and terminal IDs, default text, cross references, and the lists and
        /// diagrams after them).
        /// </summary>
        internal const string RegStringComponentIDFontSize = "ComponentIDFontSize";
        internal const string RegStringLineIDFontSize = "LineIDFontSize";
        internal const string RegStringConnectorIDFontSize = "ConnectorIDFontSize";
        internal const string RegStringTerminalIDFontSize = "TerminalIDFontSize";
        internal const string RegStringDefaultTextFontSize = "DefaultTextFontSize";
        internal const string RegStringCrossReferenceFontSize = "CrossReferenceFontSize";
        internal const string RegStringPartsListFontSize = "PartsListFontSize";
        internal const string RegStringTerminalAssignmentDiagFontSize = "TerminalAssignmentDiagFontSize";
        internal const string RegStringCableMapFontSize = "CableMapFontSize";
        internal const string RegStringCableListFontSize = "CableListFontSize";
        internal const string RegStringTubeListFontSize = "TubeListFontSize";
        internal const string RegStringWiringListFontSize = "WiringListFontSize";
        internal const string RegStringContactImageFontSize = "ContactImageFontSize";
        internal const string RegStringEnableBackgroundCheck = "EnableBackgroundCheck";
        /// <summary>
        /// Referenced as _f44f8_, but stored as the generic text "FileName".
        /// </summary>
        internal const string _f44f8_ = "FileName";
        /// <summary>
        /// Folder, SelectedTab, ShowAllSymbols, Project, Window, ServerPath, LogFile and File are
        /// short generic words. They stay distinct only inside whichever key they are written to.
        /// </summary>
        internal const string RegStringFolder = "Folder";
        internal const string RegStringSelectedTab = "SelectedTab";
        internal const string RegStringShowAllSymbols = "ShowAllSymbols";
        internal const string RegStringProject = "Project";
        internal const string RegStringWindow = "Window";
        internal const string RegStringServerPath = "ServerPath";
        internal const string RegStringLogFile = "LogFile";
        internal const string RegStringFile = "File";
        /// <summary>
        /// ZoomKey, CreateSymbolFolder, EnableDefineConnectors and ShowInternalConnectorDesignation
        /// are further single switches. They have no prefix linking them to a group.
        /// </summary>
        internal const string RegStringZoomKey = "ZoomKey";
        internal const string RegStringCreateSymbolFolder = "CreateSymbolFolder";
        internal const string RegStringEnableDefineConnectors = "EnableDefineConnectors";
        internal const string RegStringShowInternalConnectorDesignation = "ShowInternalConnectorDesignation";
        
        /// <summary>
        /// Most key paths in this class begin with this exact text, but each one spells it out as a
        /// literal instead of building on RegKeyRoot. Changing the root therefore means editing
        /// every path that starts with it. RegKeyOnlineActivation and the product-detection keys do
        /// not start with it.
        /// </summary>
        internal const string RegKeyRoot = @"SOFTWARE\ValdeVan\FluidSIM";
        // settings properties.cs
        internal const string RegStringSimOutputInterval = "SimOutputInterval";
        /// <summary>
        /// SimSlowMotionFactor and SimSyncScreen keep the "Sim" prefix in their stored text, unlike
        /// the grafcet and line-colour names below, whose C# names start with Sim but whose stored
        /// text does not.
        /// </summary>
        internal const string RegStringSimSlowMotionFactor = "SimSlowMotionFactor";
        internal const string RegStringSimSyncScreen = "SimSyncScreen";
        
        // grafcet.cs
        internal const string RegStringSimGrafcetMode = "GrafcetMode";
        /// <summary>
        /// The stored text of every grafcet value begins with "Grafcet", not "Sim". Search by the
        /// quoted text when looking for the saved values.
        /// </summary>
        internal const string RegStringSimGrafcetEnableMonitoring = "GrafcetEnableMonitoring";
        /// <summary>
        /// One colour value per grafcet display state: active step, enabled transition, and active,
        /// waiting and false-condition actions.
        /// </summary>
        internal const string RegStringSimGrafcetColorStepActive = "GrafcetColorStepActive";
        internal const string RegStringSimGrafcetColorTransitionEnabled = "GrafcetColorTransitionEnabled";
        internal const string RegStringSimGrafcetColorActionActive = "GrafcetColorActionActive";
        internal const string RegStringSimGrafcetColorActionWaiting = "GrafcetColorActionWaiting";
        internal const string RegStringSimGrafcetColorActionCondFalse = "GrafcetColorActionCondFalse";
        /// <summary>
        /// Two reactions to a failed grafcet action, pausing and playing a sound, each stored as
        /// its own switch.
        /// </summary>
        internal const string RegStringSimGrafcetPauseOnActionFailed = "GrafcetPauseOnActionFailed";
        internal const string RegStringSimGrafcetSoundOnActionFailed = "GrafcetSoundOnActionFailed";

        internal const string RegStringOldReferenceStandard = "OldReferenceStandard";
        /// <summary>
        /// ShowDiagnosisToolStrip is the stored switch that goes with
        /// MenuItemShowDiagnosisToolStrip among the menu fields.
        /// </summary>
        internal const string RegStringShowDiagnosisToolStrip = "ShowDiagnosisToolStrip";
        /// <summary>
        /// Ten line-colour values: hydraulic and pneumatic have three states each, and electric and
        /// digital have two each. The stored text drops the Sim prefix that the constant names
        /// carry.
        /// </summary>
        internal const string RegStringSimLineColorHydNoPress = "LineColorHydNoPress";
        internal const string RegStringSimLineColorHydPress = "LineColorHydPress";
        internal const string RegStringSimLineColorHydVapor = "LineColorHydVapor";
        internal const string RegStringSimLineColorPneuNoPress = "LineColorPneuNoPress";
        internal const string RegStringSimLineColorPneuPress = "LineColorPneuPress";
        internal const string RegStringSimLineColorPneuVacuum = "LineColorPneuVacuum";
        internal const string RegStringSimLineColorElNoCurrent = "LineColorElNoCurrent";
        internal const string RegStringSimLineColorElCurrent = "LineColorElCurrent";
        internal const string RegStringSimLineColorDigiLo = "LineColorDigiLo";
        internal const string RegStringSimLineColorDigiHi = "LineColorDigiHi";
        /// <summary>
        /// Stored as "ElLineColorBasedOnPot", an option kept apart from the two electric line
        /// colours above.
        /// </summary>
        internal const string RegStringSimElLineColorBasedOnPot = "ElLineColorBasedOnPot";
        internal const string RegStringSimIdealLines = "IdealLines";
        /// <summary>
        /// The constant name has no Sim prefix, but it is listed among the simulation display
        /// names.
        /// </summary>
        internal const string RegStringHighQualityRendering = "HighQualityRendering";
        internal const string RegStringSimShowFlowAnimation = "ShowFlowAnimation";
        internal const string RegStringSimShowFlowDirection = "ShowFlowDirection";
        /// <summary>
        /// Physical quantities are stored as Unit/Value pairs: nine quantities, eighteen names. A
        /// stored number can only be read correctly together with its unit, so both halves of a
        /// pair should be written and read together.
        /// </summary>
        internal const string RegStringPhysicalEnvironmentAmbientTempUnit = "PhysicalEnvironmentAmbientTempUnit";
        internal const string RegStringPhysicalEnvironmentAmbientTempValue = "PhysicalEnvironmentAmbientTempValue";
        internal const string RegStringPhysicalEnvironmentAtmosPressUnit = "PhysicalEnvironmentAtmosPressUnit";
        internal const string RegStringPhysicalEnvironmentAtmosPressValue = "PhysicalEnvironmentAtmosPressValue";
        internal const string RegStringPhysicalFluidInitTempUnit = "PhysicalFluidInitTempUnit";
        internal const string RegStringPhysicalFluidInitTempValue = "PhysicalFluidInitTempValue";
        /// <summary>
        /// Density and kinematic viscosity each have a "40" and a "100" variant, which makes four
        /// pairs with the same Unit/Value shape.
        /// </summary>
        internal const string RegStringPhysicalFluidDensity40Unit = "PhysicalFluidDensity40Unit";
        internal const string RegStringPhysicalFluidDensity40Value = "PhysicalFluidDensity40Value";
        internal const string RegStringPhysicalFluidDensity100Unit = "PhysicalFluidDensity100Unit";
        internal const string RegStringPhysicalFluidDensity100Value = "PhysicalFluidDensity100Value";
        internal const string RegStringPhysicalFluidKinVisco40Unit = "PhysicalFluidKinVisco40Unit";
        internal const string RegStringPhysicalFluidKinVisco40Value = "PhysicalFluidKinVisco40Value";
        internal const string RegStringPhysicalFluidKinVisco100Unit = "PhysicalFluidKinVisco100Unit";
        internal const string RegStringPhysicalFluidKinVisco100Value = "PhysicalFluidKinVisco100Value";
        internal const string RegStringPhysicalFluidSpecHeatUnit = "PhysicalFluidSpecHeatUnit";
        internal const string RegStringPhysicalFluidSpecHeatValue = "PhysicalFluidSpecHeatValue";
        internal const string RegStringPhysicalFluidBulkModSimUnit = "PhysicalFluidBulkModSimUnit";
        internal const string RegStringPhysicalFluidBulkModSimValue = "PhysicalFluidBulkModSimValue";
        internal const string RegStringShowActuatedCloserAsOpener = "ShowActuatedCloserAsOpener";
        /// <summary>
        /// NumberOfDecimals is separate from DimensionDecimals above, so the two decimal counts can
        /// differ.
        /// </summary>
        internal const string RegStringNumberOfDecimals = "NumberOfDecimals";
        /// <summary>
        /// IgnoreValueRange, UnitSystem, HideDlgHelpButton, ModelessDialogs and OpenFilesMaximized
        /// are further single values that closed the simulation-related group.
        /// </summary>
        internal const string RegStringIgnoreValueRange = "IgnoreValueRange";
        internal const string RegStringUnitSystem = "UnitSystem";
        internal const string RegStringHideDlgHelpButton = "HideDlgHelpButton";
        internal const string RegStringModelessDialogs = "ModelessDialogs";
        internal const string RegStringOpenFilesMaximized = "OpenFilesMaximized";

        /// <summary>
        /// LRU and the sibling LRUPRJ key below are separate keys, so the two recently-used lists
        /// are stored apart. Their length limit is MaxLRUItems, which is 10.
        /// </summary>
        internal const string RegKeyLRU = @"SOFTWARE\ValdeVan\FluidSIM\LRU";
        internal const string RegKeyLRUPrj = @"SOFTWARE\ValdeVan\FluidSIM\LRUPRJ";
        /// <summary>
        /// The Open key matches the Open Passed Files list, whose limit is MaxOpenPassedFilesItems
        /// (64), well above the 10 allowed for the LRU lists.
        /// </summary>
        internal const string RegKeyOpenPassedFiles = @"SOFTWARE\ValdeVan\FluidSIM\Open";
        /// <summary>
        /// Settings\Default, StartUp, Professional and the keys after them are siblings under the
        /// same Settings path, so each option set has its own key and the same value names can
        /// appear in several of them.
        /// </summary>
        internal const string RegKeyOptions = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Default";
        internal const string RegKeyStartUp = @"SOFTWARE\ValdeVan\FluidSIM\Settings\StartUp";
        internal const string RegKeyOptionsProf = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Professional";
        internal const string RegKeyCompLib = @"SOFTWARE\ValdeVan\FluidSIM\Settings\ComponentLibrary";
        internal const string RegKeyDataBase = @"SOFTWARE\ValdeVan\FluidSIM\Settings\DataBase";
        internal const string RegKeyExport = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Export";
        internal const string RegKeyImport = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Import";
        internal const string RegKeyTextReplacement = @"SOFTWARE\ValdeVan\FluidSIM\Settings\TextReplacement";
        /// <summary>
        /// The Recover key goes with RecoverSearchTime, which is 600.
        /// </summary>
        internal const string RegKeyRecover = @"SOFTWARE\ValdeVan\FluidSIM\Recover";
        /// <summary>
        /// This path does not start with RegKeyRoot but sits under a different subkey of SOFTWARE.
        /// Edits to the root path do not affect it.
        /// </summary>
        internal const string RegKeyOnlineActivation = @"SOFTWARE\Zallevia AG & Co. KG\FLUIDDRAWP5";
        /// <summary>
        /// SubKeyTab, SubKeyDb and SubKeyTrans have no SOFTWARE prefix. They are relative names
        /// that only locate something when appended to a parent key path.
        /// </summary>
        internal const string SubKeyTab = "Tab";
        internal const string SubKeyDb = "Db";
        internal const string SubKeyTrans = "Trans";
        /// <summary>
        /// Also relative, but it contains a backslash, so it descends two levels (Folders, then
        /// Expanded) below whatever parent it is joined to.
        /// </summary>
        internal const string SubKeyExpanded = @"Folders\Expanded";
        /// <summary>
        /// WindowLayout and Custom are further siblings under Settings. The two keys after them
        /// return to the Settings level or directly below the root.
        /// </summary>
        internal const string RegKeyWindowLayout = @"SOFTWARE\ValdeVan\FluidSIM\Settings\WindowLayout";
        internal const string RegKeyCustomOptions = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Custom";
        internal const string RegKeyWibuServer = @"SOFTWARE\ValdeVan\FluidSIM\WibuCodeMeter";
        internal const string RegKeyZallevia = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Zallevia";

        /// <summary>
        /// A private const, so its value is fixed when the code is compiled. No setting or command
        /// line can switch it at run time.
        /// </summary>
        private const bool SkipUpdate = false; // skip update

        // to check automatically for application updates
        internal const string ASUpdateCGIURL = "http://update.example/fluidsim/update5/get_fluidsim5_update_info.pl";

        // command line that is passed to msiexec if a new version is to be installed
        internal const string CallMSIUpdate = @"/i ""{0}"" /qb REINSTALL=ALL REINSTALLMODE=vamus LAUNCH=1";

        /// <summary>
        /// A compile-time constant fixed at 300. The unit is not stated in the declaration, so
        /// check how it is used before changing it.
        /// </summary>
        private const int LockFileWaitTime = 300;

        // the maximum elapsed time over which the autosave file is searched for
        private const int AutoSaveSearchTime = 600;
        /// <summary>
        /// Holds the same 600 as AutoSaveSearchTime, but the two are independent constants, so
        /// changing one leaves the other at 600.
        /// </summary>
        private const int RecoverSearchTime = 600;

        // path name of messaging queue for force open calls
        private const string MessageQueuePath = @".\private$\FLUIDSIM";



        #region Reg Keys

        // key in windows registry for serial numbers of H directory
        internal const string RegKeyParameters = @"SOFTWARE\ValdeVan\FluidSIM\Settings\Parameters";

        // key to detect a installed FluidSIM P or H
        internal const string RegKeyFluidSIM_P = @"SOFTWARE\Zallevia Didactic\FLUIDSIM_P5";
        /// <summary>
        /// Sibling keys under the same parent as RegKeyFluidSIM_P that differ only in the last
        /// letter before the 5. Like that key, they sit outside RegKeyRoot.
        /// </summary>
        internal const string RegKeyFluidSIM_H = @"SOFTWARE\Zallevia Didactic\FLUIDSIM_H5";
        internal const string RegKeyFluidSIM_E = @"SOFTWARE\Zallevia Didactic\FLUIDSIM_E5";
        internal const string RegKeyFluidSIM_A = @"SOFTWARE\Zallevia Didactic\FLUIDSIM_A5";
        /// <summary>
        /// RegKeyGaldaRa, the next path, is this path plus "\Chat", so it is a child key of this
        /// one.
        /// </summary>
        internal const string RegKeyRENVEVIA = @"SOFTWARE\Zallevia Didactic\RENVEVIA";
        internal const string RegKeyGaldaRa = @"SOFTWARE\Zallevia Didactic\RENVEVIA\Chat";
        internal const string RegKeyFluidSIMDemo = @"SOFTWARE\Zallevia Didactic\FLUIDSIM\DEMO";

        // sub key with installation directory in FluidSIM key
        internal const string RegKeyFluidSIM_InstDir = "INST_DIR";
        /// <summary>
        /// INST_DIR_LFN and DIDA_PATH are plain names with no path separator, like INST_DIR before
        /// them. Despite the RegKey prefix, they only name something relative to an installation
        /// key that has already been opened.
        /// </summary>
        internal const string RegKeyFluidSIM_InstDirLfn = "INST_DIR_LFN";
        internal const string RegKeyFluidSIM_DidaPath = "DIDA_PATH";

        /// <summary>
        /// Another plain name with no path, so it too is only meaningful relative to an opened key.
        /// </summary>
        internal const string RegKeySelectedTechnologies = "SelectedTechnologies";

        #endregion

        // URLs for updating system
        internal static readonly string ASUpdateURLTemplateHU = (System.Configuration.ConfigurationManager.AppSettings["UpdateServer"] ?? "http://update.example") + @"/fluidsim/update5/get_fluidsim5_update_info.pl?lang=%LANG%&prod=H&version={0}.{1}.{2}.{3}&ct=%CT%&hc=%HC%&pi=%PI%&timestamp={4}";

        internal static readonly string ASUpdateURLTemplate = (System.Configuration.ConfigurationManager.AppSettings["UpdateServer"] ?? "http://update.example") + @"/fluidsim/update5/get_fluidsim5_update_info.pl?lang=%LANG%&prod=P&version={0}.{1}.{2}.{3}&ct=%CT%&hc=%HC%&pi=%PI%&timestamp={4}";
        /// <summary>
        /// A regular (non-verbatim) literal, so each "[\r\n]" is a bracket, a real carriage return,
        /// a line feed and a bracket. string.Format with eight arguments "a" to "h" produces a,
        /// then that four-character separator, then b, and so on, seven separators in all. Every
        /// placeholder from {0} to {7} must get an argument, or string.Format throws a
        /// FormatException.
        /// </summary>
        internal const string ASUpdateReturnTemplate = "{0}[\r\n]{1}[\r\n]{2}[\r\n]{3}[\r\n]{4}[\r\n]{5}[\r\n]{6}[\r\n]{7}";

        // maximum number of entries in recently used files list
        internal const int MaxLRUItems = 10;

        // maximum number of entries in the Open Passed Files list
        // (similar to the LRU list)
        internal const int MaxOpenPassedFilesItems = 64;

        // dimensions of bitmap that shows preview of component in popup file preview tooltip
        internal const int ToolTipMenuPreviewSize = 160;

        // in Settings.cs it was 7.5 but in the actual Windows environment it looks differently
        internal const double DefaultFontSizePt = 12;

        /// <summary>
        /// These declarations have no access modifier, which makes them private, the same as the
        /// fields explicitly marked private.
        /// </summary>
        ToolStripMenuItem MenuItemSaveFile;
        OpenFileDialog openFileDialog1;
        ToolStripMenuItem MenuItemFile;
        private ToolStripSeparator toolStripSeparator2;
        ToolStripMenuItem MenuItemSaveFileAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuItemPrintFile;
        private ToolStripMenuItem MenuItemPagePreview;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem MenuItemQuit;
        private ToolStripMenuItem MenuItemEdit;
        private ToolStripMenuItem MenuItemUndo;
        private ToolStripMenuItem MenuItemRedo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem MenuItemCut;
        private ToolStripMenuItem MenuItemCopy;
        private ToolStripMenuItem MenuItemPaste;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem MenuItemSelectAll;
        private ToolStripMenuItem MenuItemTools;
        private ToolStripMenuItem MenuItemCustomize;
        private ToolStripMenuItem MenuItemOptions;
        private ToolStripMenuItem MenuItemHelp;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem toolStripMenuItem13;
        /// <summary>
        /// menuStrip1 is public, unlike most controls here, so other classes can reach the main
        /// menu directly.
        /// </summary>
        public MenuStrip menuStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem MenuItemWindow;
        private ToolStripMenuItem MenuItemNewWindow;
        /// <summary>
        /// An IContainer for components such as ToolTip that are not child controls. In the
        /// WinForms pattern, disposing this container disposes the components registered in it.
        /// </summary>
        private IContainer components;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem MenuItemSimStop;
        private ToolStripButton ToolStripButtonNew;
        private ToolStripButton ToolStripButtonOpen;
        private ToolStripButton ToolStripButtonSave;
        private ToolStripButton ToolStripButtonPrint;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton ToolStripButtonCopy;
        private ToolStripButton ToolStripButtonPaste;
        private ToolStripButton ToolStripButtonZoomIn;
        private ToolStripButton ToolStripButtonZoomOut;
        private ToolStripButton ToolStripButtonStop;
        private ToolStripButton ToolStripButtonExecute;
        private ToolStripButton ToolStripButtonPause;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton ToolStripButtonHelp;
        private ToolStrip _f16fa_;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread and raises ProgressChanged and
        /// RunWorkerCompleted on the thread that started it, when that thread has a WinForms
        /// synchronization context. Code inside DoWork must not touch the controls of this form
        /// directly.
        /// </summary>
        private BackgroundWorker _f16fb_;
        private BackgroundWorker _f16fc_;
        private ToolStripSeparator toolStripSeparator22;
        /// <summary>
        /// ToolStripSplitButton has a main button and a separate drop-down part, so undo and redo
        /// can show a list of steps as well as performing a single one.
        /// </summary>
        private ToolStripSplitButton ToolStripSplitButtonUndo;
        private ToolStripSplitButton ToolStripSplitButtonRedo;
        private ToolStripButton ToolStripButtonCut;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripSeparator toolStripSeparator23;
        /// <summary>
        /// The simulation buttons (state change, rewind, forward, step, and execute, pause and stop
        /// above) have matching MenuItemSim… entries among the menu fields. Enabling one without
        /// the other lets the toolbar and menu disagree.
        /// </summary>
        private ToolStripButton ToolStripButtonStateChange;
        private ToolStripButton ToolStripButtonRewind;
        private ToolStripButton ToolStripButtonForward;
        private ToolStripButton ToolStripButtonStep;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripButton ToolStripButtonAlignRight;
        private ToolStripButton ToolStripButtonAlignLeft;
        private ToolStripButton ToolStripButtonAlignHCenter;
        private ToolStripButton ToolStripButtonAlignTop;
        private ToolStripButton ToolStripButtonAlignVCenter;
        private ToolStripButton ToolStripButtonAlignBottom;
        private ToolStrip _f1702_;
        private ToolStripButton CompLibTab1;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripSeparator toolStripSeparator27;
        private TabPage tabPage2;
        private TabPage tabPage1;
        /// <summary>
        /// A TabControl whose pages are tabPage1 and tabPage2, declared just above.
        /// </summary>
        private TabControl _f1706_;
        public Panel _f1707_;
        private  Button button1;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem MenuItemDelete;
        private ToolStripMenuItem MenuItemProject;
        private ToolStripMenuItem MenuItemAddActiveWindowToProject;
        private ToolStripMenuItem MenuItemRemoveActiveWindowFromProject;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem MenuItemProjectProps;
        private ToolStripMenuItem MenuItemView;
        private ToolStripMenuItem MenuItemViewProject;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem MenuItemCircuitProps;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripButton ToolStripButtonLastView;
        private ToolStripButton ToolStripButtonFitToWindow;
        private ToolStripSeparator toolStripSeparator28;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem MenuItemGroup;
        private ToolStripMenuItem MenuItemUngroup;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem MenuItemAlign;
        private ToolStripMenuItem MenuItemAlignLeft;
        private ToolStripMenuItem MenuItemAlignHCenter;
        private ToolStripMenuItem MenuItemAlignRight;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripMenuItem MenuItemAlignTop;
        private ToolStripMenuItem MenuItemAlignVCenter;
        private ToolStripMenuItem MenuItemAlignBottom;
        private ToolStripMenuItem MenuItemTransform;
        private ToolStripMenuItem MenuItemProperties;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripButton ToolStripButtonHMirror;
        private ToolStripButton ToolStripButtonVMirror;
        private ToolStripButton ToolStripButtonRotate;
        private ToolStripButton ToolStripButtonEnableRotate;
        private ToolStripButton ToolStripButtonEnableScale;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripMenuItem MenuItemViewPartsList;
        /// <summary>
        /// PrintPreviewDialog, PrintDialog and PageSetupDialog each act on the PrintDocument
        /// assigned to their Document property. _f1714_ is the only PrintDocument field declared
        /// here.
        /// </summary>
        private PrintPreviewDialog printPreview;
        private System.Drawing.Printing.PrintDocument _f1714_;
        private PrintDialog printDialog1;
        private ToolStripMenuItem MenuItemPageSetup;
        private PageSetupDialog _f1716_;
        private ToolStripMenuItem MenuItemViewNoZoom;
        private ToolStripMenuItem MenuItemViewZoomIn;
        private ToolStripMenuItem MenuItemViewZoomOut;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripMenuItem MenuItemViewPreviousView;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripMenuItem MenuItemPaperSize;
        private ToolStripMenuItem toolStripMenuItem23;
        private ToolStripMenuItem toolStripMenuItem24;
        private ToolStripMenuItem toolStripMenuItem25;
        private ToolStripMenuItem toolStripMenuItem26;
        private ToolStripMenuItem toolStripMenuItem27;
        private ToolStripMenuItem MenuItemPartsListProps;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripMenuItem toolStripMenuItem28;
        private ToolStripMenuItem MenuItemRotate;
        private ToolStripMenuItem toolStripMenuItem29;
        private ToolStripMenuItem toolStripMenuItem30;
        private ToolStripMenuItem toolStripMenuItem31;
        /// <summary>
        /// Public and unsynchronized; false until set.
        /// </summary>
        public bool isBusy;
        private GalriVia.FTProject _f10bf_;
        /// <summary>
        /// Null until a file name is assigned.
        /// </summary>
        private string pendingFileName;
        private ToolStripMenuItem toolStripMenuItem32;
        private ToolStripMenuItem toolStripMenuItem33;
        private ToolStripMenuItem toolStripMenuItem34;
        private ToolStripMenuItem toolStripMenuItem35;
        private ToolStripMenuItem toolStripMenuItem36;
        private ToolStripMenuItem toolStripMenuItem37;
        private ToolStripMenuItem toolStripMenuItem38;
        private ToolStripMenuItem toolStripMenuItem39;
        private TortaTro.AlroVor _f10ce_;
        private GalriVia._c1ca_ _f10cf_;
        private GalriVia._c1ca_ _f6da_;
        private _c1e5_ _f10d8_;
        private _c1e5_ _f10d9_;
        private _c1e5_ _f10da_;
        private _c1e5_ _f10db_;
        private _c1e5_ _f10dc_;
        private _c9b_ _f10dd_;
        /// <summary>
        /// A long field, which is wide enough for tick counts such as DateTime.Ticks without
        /// overflow.
        /// </summary>
        private long lastTick;
        /// <summary>
        /// updateChecked and updateRunning are two independent flags, so any combination of the two
        /// can be held at once.
        /// </summary>
        private bool updateChecked;
        private bool updateRunning;
        public _c20_ _f806_;
        private _cb0_ prj_wnd;
        /// <summary>
        /// Typed as ObjectBrowserWindow and null until created. The
        /// ObjectBrowserTab1/ObjectBrowserTab2 buttons and MenuItemViewObjectBrowser are the other
        /// object-browser fields.
        /// </summary>
        private ObjectBrowserWindow obj_wnd;
        /// <summary>
        /// ToolStripContainer provides top, bottom, left and right panels in which the user can
        /// drag tool strips, and a content panel in the middle.
        /// </summary>
        private ToolStripContainer toolStripContainer1;
        private ToolStrip _f1723_;
        private ToolStripButton toolStripButton1;
        private ToolStrip _f1725_;
        private ToolStrip _f1726_;
        private ToolStrip _f1727_;
        private ToolStripMenuItem _f1728_;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripMenuItem MenuItemCascadeWindows;
        private ToolStripMenuItem _f172b_;
        private ToolStripMenuItem _f172c_;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem MenuItemInsertObjects;
        private ToolStripMenuItem toolStripMenuItem40;
        private ToolStripMenuItem toolStripMenuItem41;
        private ToolStripMenuItem toolStripMenuItem42;
        public Panel _f172e_;
        private Button _f172f_;
        private ToolStrip _f1730_;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripButton CompLibTab2;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripMenuItem MenuItemCheckDrawing;
        private ToolStripMenuItem MenuItemCircuitLanguage;
        private ToolStripMenuItem toolStripMenuItem43;
        private ToolStripMenuItem toolStripMenuItem44;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem MenuItemImportDXF;
        private ToolStripMenuItem MenuItemExportCircuit;
        private ToolStripMenuItem MenuItemDraw;
        private ToolStripMenuItem MenuItemDrawLine;
        private ToolStripMenuItem MenuItemDrawConductionLine;
        private ToolStripSeparator toolStripSeparator44;
        private ToolStripMenuItem MenuItemDrawRectangle;
         private ToolStripMenuItem MenuItemDrawCircle;
        private ToolStripMenuItem MenuItemDrawEllipse;
        private ToolStrip _f173a_;
        private ToolStripButton toolStripButton2;
        private ToolStripButton ToolStripButtonDrawLine;
        private ToolStripButton ToolStripButtonDrawRectangle;
        private ToolStripButton ToolStripButtonDrawCircle;
        private ToolStripButton ToolStripButtonDrawEllipse;
        private ToolStrip _f173c_;
        /// <summary>
        /// Pen style, width and colour, and line start and end further down, are drop-down buttons,
        /// so their choices live in each button's DropDownItems rather than on the strip itself.
        /// </summary>
        private ToolStripDropDownButton toolStripPenStyle;
        private ToolStripMenuItem toolStripMenuItem45;
        private ToolStripMenuItem toolStripMenuItem46;
        private ToolStripMenuItem toolStripMenuItem47;
        private ToolStripMenuItem toolStripMenuItem48;
        private ToolStripDropDownButton toolStripPenWidth;
        private ToolStripMenuItem toolStripMenuItem49;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripDropDownButton toolStripPenColor;
        private ToolStripMenuItem toolStripMenuItem50;
        private ToolStripSeparator toolStripSeparator46;
        private ToolStripButton ToolStripButtonNoZoom;
        private ToolStripMenuItem MenuItemViewCircuitDiagram;
        private ToolStripDropDownButton toolStripLineEnd;
        private ToolStripMenuItem toolStripMenuItem51;
        private ToolStripDropDownButton toolStripLineStart;
        private ToolStripMenuItem toolStripMenuItem52;
        private ToolStripMenuItem toolStripMenuItem53;
        private ToolStripMenuItem toolStripMenuItem54;
        private ToolStripMenuItem toolStripMenuItem55;
        private ToolStripMenuItem toolStripMenuItem56;
        private ToolStripMenuItem toolStripMenuItem57;
        private ToolStripMenuItem toolStripMenuItem58;
        private ToolStripMenuItem toolStripMenuItem59;
        private ToolStripMenuItem toolStripMenuItem60;
        private ToolStripMenuItem toolStripMenuItem61;
        private ToolStripMenuItem toolStripMenuItem62;
        private ToolStripMenuItem toolStripMenuItem63;
        private ToolStripMenuItem toolStripMenuItem64;
        private ToolStripMenuItem toolStripMenuItem65;
        private ToolStripMenuItem toolStripMenuItem66;
        private ToolStripMenuItem toolStripMenuItem67;
        private ToolStripMenuItem toolStripMenuItem68;
        private ToolStripMenuItem toolStripMenuItem69;
        private ToolStripMenuItem toolStripMenuItem70;
        private ToolStripSeparator toolStripSeparator47;
        private ToolStripSeparator toolStripSeparator48;
        private ToolStripButton toolStripButtonEditMode;
        private ToolStripSeparator toolStripSeparator49;
        private ToolStripButton ToolStripButtonDrawText;
        private ToolStripButton ToolStripButtonDrawImage;
        private ToolStripMenuItem MenuItemDrawText;
        private ToolStripMenuItem MenuItemDrawImage;
        private ToolStripSeparator toolStripSeparator50;
        private ToolStripMenuItem MenuItemRestoreDefaults;
        private ToolStripMenuItem toolStripMenuItem71;
        private ToolStripSeparator toolStripSeparator51;
        private ToolStripButton ToolStripButtonCheck;
        private ToolStripSeparator toolStripSeparator52;
        private ToolStripMenuItem MenuItemShowPageBorders;
        private ToolStripMenuItem MenuItemShowGrid;
        private ToolStripSeparator toolStripSeparator53;
        private ToolStripSeparator toolStripSeparator54;
        private ToolStripButton ToolStripButtonViewGrid;
        private ToolStripButton ToolStripButtonViewPageBorders;
        private ToolStripMenuItem MenuItemFindProduct;
        private ToolStripMenuItem MenuItemLibrary;
        private ToolStripMenuItem toolStripMenuItem72;
        private ToolStripMenuItem MenuItemRemoveActiveLibrary;
        private ToolStripMenuItem toolStripMenuItem73;
        private ToolStripSeparator toolStripSeparator55;
        private ToolStripMenuItem MenuItemRenameActiveLibrary;
        private ToolStripMenuItem MenuItemAddExistingSymbolFolder;
        private FolderBrowserDialog folderBrowserDialog1;
        private ToolStripButton ToolStripButtonZoomRect;
        private ToolStripMenuItem MenuItemViewZoomRect;
        private ToolStripMenuItem MenuItemMirror;
        private ToolStripMenuItem MenuItemMirrorHorizontally;
        private ToolStripMenuItem MenuItemMirrorVertically;
        private ToolStripMenuItem toolStripMenuItem74;
        private ToolStripMenuItem MenuItemEnableScale;
        private ToolStripMenuItem MenuItemEnableRotate;
        private ToolStripSeparator toolStripSeparator56;
        private ToolStripSeparator toolStripSeparator57;
        public ToolStripComboBox _f1768_;
        private ToolStripMenuItem toolStripMenuItem75;
        private ToolStripSeparator toolStripSeparator58;
        private ToolStripMenuItem toolStripMenuItem76;
        private ToolStripSeparator toolStripSeparator59;
        private ToolStrip _f176d_;
        private ToolStripButton ToolStripButtonDimH;
        private ToolStripButton ToolStripButtonDimV;
        private ToolStripButton ToolStripButtonDimD;
        private ToolStripButton ToolStripButtonDimA;
        private ToolStripButton ToolStripButtonDimF;
        private ToolStripSeparator toolStripSeparator60;
        private ToolStripMenuItem toolStripMenuItem77;
        private ToolStripMenuItem MenuItemDimH;
        private ToolStripMenuItem MenuItemDimV;
        private ToolStripMenuItem MenuItemDimD;
        private ToolStripMenuItem MenuItemDimA;
        private ToolStripMenuItem MenuItemDimF;
        private ToolStrip _f1770_;
        private ToolStripButton toolStripButtonSnapGrid;
        private ToolStripButton toolStripButtonSnapEndPoint;
        private ToolStripButton toolStripButtonSnapCenter;
        private ToolStripButton toolStripButtonSnapMidPoint;
        private ToolStripButton toolStripButtonSnapIntersection;
        private ToolStripButton toolStripButtonSnapConnector;
        private ToolStripButton ToolStripButtonDrawPartsList;
        private ToolStripMenuItem MenuItemDrawPartsList;
        private ToolStripSeparator toolStripSeparator61;
        /// <summary>
        /// Two fields are declared on one line: the polyline toolbar button and its menu item.
        /// </summary>
        private ToolStripButton ToolStripButtonDrawPolyLine;  private ToolStripMenuItem MenuItemDrawPolyLine;
        private ToolStripMenuItem toolStripMenuItem78;
        private ToolStripSplitButton toolStripSplitButtonCodeMeter;
        private ToolStripMenuItem toolStripMenuItem79;
        private ToolStripMenuItem toolStripMenuItem80;
        private ToolStripSeparator toolStripSeparator62;
        private ToolStripMenuItem MenuItemDrawTerm;
        private ToolStripButton ToolStripButtonDrawSingleTerminal;
        private ToolStripButton ToolStripButtonDrawMultipleTerminals;
        private ToolStripSeparator toolStripSeparator63;
        private ToolStripMenuItem MenuItemDrawTerms;
        private ToolStripSeparator toolStripSeparator64;
        private ToolStripMenuItem toolStripMenuItem81;
        private ToolStripMenuItem toolStripMenuItem82;
        private ToolStripSeparator toolStripSeparator65;
        private ToolStripMenuItem MenuItemDrawTerminalAssignmentDiagram;
        private ToolStripButton ToolStripButtonDrawListOrTable;
        private ToolStripMenuItem MenuItemShowRulers;
        private ToolStripMenuItem MenuItemShowPageDividers;
        private ToolStripButton ToolStripButtonViewRulers;
        private ToolStripButton ToolStripButtonViewPageDividers;
        private ToolStripMenuItem toolStripMenuItem83;
        private ToolStripMenuItem toolStripMenuItem84;
        /// <summary>
        /// Like CompLibTab1/CompLibTab2 and ObjectBrowserTab1/ObjectBrowserTab2, these project-file
        /// tab buttons come as a numbered pair and are public.
        /// </summary>
        public ToolStripButton ProjectFilesTab2;
        public ToolStripButton ProjectFilesTab1;
        private ToolStripMenuItem MenuItemTranslationTable;
        private ToolStripMenuItem toolStripMenuItem85;
        private ToolStripMenuItem MenuItemEditPolyline;
        private ToolStripMenuItem MenuItemProtectConnectorTexts;
        private ToolStripMenuItem MenuItemManageCrossReferences;
        private ToolStripButton ToolStripButtonEditPolyLine;
        private ToolStripMenuItem MenuItemDisplaySwitchingElementsTable;
        private ToolStripSeparator toolStripSeparator66;
        private ToolStripMenuItem MenuItemDrawCable;
        private ToolStripButton ToolStripButtonDrawCable;
        private ToolStripProgressBar _f177f_;
        private ToolStripStatusLabel _f1780_;
        private ToolStripMenuItem MenuItemDrawCableList;
        private ToolStripMenuItem MenuItemDrawTubeList;
        private ToolStripSeparator toolStripSeparator67;
        private ToolStripMenuItem MenuItemInsertFromCustomDB;
        private ToolStripMenuItem MenuItemDrawCableMap;
        private ToolStripSeparator toolStripSeparator68;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator69;
        private ToolStripDropDownButton _f1784_;
        private ToolStripSeparator toolStripSeparator70;
        private ToolStripMenuItem MenuItemDisplayConnectorDescriptions;
        private ToolStripMenuItem MenuItemDisplayConnectorDescriptionsAll;
        private ToolStripMenuItem MenuItemDisplayConnectorDescriptionsIndividual;
        private ToolStripMenuItem MenuItemDisplayConnectorDescriptionsNone;
        private ToolStripMenuItem toolStripMenuItem86;
        private ToolStripMenuItem MenuItemOpenFile;
        private ToolStripMenuItem MenuItemOpenProject;
        private ToolStripMenuItem toolStripMenuItem87;
        private ToolStripMenuItem MenuItemNew;
        private ToolStripMenuItem MenuItemProjectNew;
        private ToolStripMenuItem toolStripMenuItem88;
        private ToolStripMenuItem MenuItemCloseFile;
        private ToolStripMenuItem toolStripMenuItem89;
        private ToolStripMenuItem MenuItemProjectSave;
        private ToolStripSeparator toolStripSeparator71;
        private ToolStripMenuItem toolStripMenuItem90;
        private ToolStripSeparator toolStripSeparator72;
        private ToolStripMenuItem MenuItemAddFile;
        private ToolStripMenuItem toolStripMenuItem91;
        private ToolStripMenuItem toolStripMenuItem92;
        private ToolStripMenuItem toolStripMenuItem93;
        private ToolStripSeparator toolStripSeparator73;
        private ToolStripMenuItem MenuItemSaveProjectAsComponentLibrary;
        private ToolStripMenuItem toolStripMenuItem94;
        private ToolStripMenuItem MenuItemDisplayTerminalDirections;
        private ToolStripMenuItem toolStripMenuItem95;
        private ToolStripMenuItem toolStripMenuItem96;
        private ToolStripMenuItem toolStripMenuItem97;
        private ToolStripMenuItem toolStripMenuItem98;
        private ToolStripMenuItem MenuItemManageCables;
        private ToolStripMenuItem toolStripMenuItem99;
        /// <summary>
        /// The menu entry for an update check. The update-related fields of this class are
        /// updateChecked, updateRunning and the URL templates.
        /// </summary>
        private ToolStripMenuItem MenuItemCheckForUpdates;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton ToolStripButtonConnectAutomatically;
        private ToolStripMenuItem MenuItemConnectAutomatically;
        private ToolStripMenuItem toolStripMenuItem100;
        private ToolStripMenuItem MenuItemDrawWiringList;
        private ToolStripMenuItem toolStripMenuItem101;
        private ToolStripMenuItem toolStripMenuItem102;
        private ToolStripMenuItem MenuItemDidactics;
        private ToolStripMenuItem MenuItemTutorial;
        private ToolStripMenuItem MenuItemComponentLibrary;
        private ToolStripMenuItem MenuItemDidacticsMaterial;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem MenuItemPresentation;
        private ToolStripMenuItem MenuItemExtPresentation;
        private ToolStripMenuItem MenuItemExpertMode;
        // Menu items and buttons the menu update (_f121a_) and the handlers name.
        private ToolStripButton ToolStripButtonDrawConductionLine;
        /// <summary>
        /// The static-table button has the matching MenuItemDrawStaticTable among the later fields.
        /// </summary>
        private ToolStripButton ToolStripButtonDrawStaticTable;
        /// <summary>
        /// There are five meter buttons (current, flow, pressure, universal, voltage), and each has
        /// a MenuItemInsertVirtual… menu item with the same meter kind.
        /// </summary>
        private ToolStripButton ToolStripButtonInsertCurrentMeter;
        private ToolStripButton ToolStripButtonInsertFlowMeter;
        private ToolStripButton ToolStripButtonInsertPressureMeter;
        private ToolStripButton ToolStripButtonInsertUniversalMeter;
        private ToolStripButton ToolStripButtonInsertVoltageMeter;
        private ToolStripButton ToolStripButtonProjectProps;
        /// <summary>
        /// The step-back button pairs with MenuItemSimStepBack, in the same way as the other
        /// simulation buttons and menu items.
        /// </summary>
        private ToolStripButton ToolStripButtonStepBack;
        private ToolStripMenuItem AlwaysOpenProjectInProjectFileBrowserWindowToolStripMenuItem;
        private ToolStripMenuItem ContextMenuShowTerminalDescription;
        private ToolStripMenuItem DiagnosticsMenu;
        private ToolStripMenuItem FileProjectsMenuPrint;
        private ToolStripMenuItem FileProjectsMenuPrintPreview;
        private ToolStripMenuItem FileProjectsMenuReport;
        private ToolStripMenuItem FileProjectsMenuWwwProto;
        private ToolStripMenuItem MenuItemCloseAllWindows;
        private ToolStripMenuItem MenuItemCloseWindow;
        private ToolStripMenuItem MenuItemCycleWindows;
        private ToolStripMenuItem MenuItemDeleteAllComponentsOnLibraryPage;
        private ToolStripMenuItem MenuItemDisplayAllConnectorDescriptions;
        private ToolStripMenuItem MenuItemGroupComponents;
        private ToolStripMenuItem MenuItemGroupComponentsToolStripMenuItem;
        private ToolStripMenuItem MenuItemProjectLanguage;
        private ToolStripMenuItem MenuItemProjectSaveAs;
        private ToolStripMenuItem MenuItemRenumberAll;
        private ToolStripMenuItem MenuItemSimExecute;
        private ToolStripMenuItem MenuItemSimForward;
        private ToolStripMenuItem MenuItemSimPause;
        private ToolStripMenuItem MenuItemSimRewind;
        private ToolStripMenuItem MenuItemSimStateChange;
        private ToolStripMenuItem MenuItemSimStep;
        private ToolStripMenuItem MenuItemSimStepBack;
        private ToolStripMenuItem MenuItemSplitWindow;
        private ToolStripMenuItem MenuItemTerminalSimulation;
        private ToolStripMenuItem MenuItemTomakeBitmap;
        private ToolStripMenuItem MenuItemUpdateSimplVarList;
        private ToolStripMenuItem MenuItemViewFitToWindow;
        private ToolStripMenuItem MenuItemViewMode;
        private ToolStripMenuItem MenuToggleConnDescr;
        private ToolStripMenuItem OptionsMenuCircuitDiagramAlwaysOnTop;
        private ToolStripMenuItem ReplacePartsMergeChildren;
        private ToolStripMenuItem SpecialFluidOpticsMenu;
        private ToolStripMenuItem ToolsEnableConnectionWhileThere;
        private ToolStripMenuItem UpdateCrossReferenceListToolStripMenuItem;
        private ToolStripMenuItem ViewMenuCircuitDiagnosis;
        private ToolStripMenuItem ViewMenuComponentProperties;
        private ToolStripMenuItem ViewMenuDirectionArrowsForAllTerminals;
        private ToolStripMenuItem ViewMenuDirectionArrowsForNoTerminals;
        private ToolStripMenuItem ViewMenuDirectionArrowsForSelectedTerminals;
        private ToolStripMenuItem ViewMenuFluidFilter;
        private ToolStripMenuItem ViewMenuPreview;
        private ToolStripMenuItem ViewMenuShowTerminalDescription;
        /// <summary>
        /// Lowercase underscore names, unlike the MenuItem… fields around them. Use them exactly as
        /// spelled.
        /// </summary>
        private ToolStripMenuItem diagram_sample_menu;
        private ToolStripMenuItem simulation_debug_menu;
        private ToolStripSeparator toolStripSeparator74;
        private ToolStripMenuItem toolStripMenuItem103;
        private ToolStripMenuItem toolStripMenuItem104;
        private ToolStripMenuItem toolStripMenuItem105;
        private ToolStripMenuItem toolStripMenuItem106;
        private ToolStripSeparator toolStripSeparator75;
        private ToolStripMenuItem MenuItemSampleCircuits;
        private ToolStripMenuItem MenuItemComponentDescription;
        private ToolStripSeparator toolStripSeparator76;
        private ToolStripMenuItem MenuItemViewGrafcet;
        private ToolStripMenuItem toolStripMenuItem107;
        private ToolStripMenuItem toolStripMenuItem108;
        private ToolStripSeparator toolStripSeparator77;

        private ToolStripMenuItem toolStripMenuItem109;
        private ToolStripMenuItem MenuItemRenumberProjectPages;
        private ToolStripMenuItem toolStripMenuItem110;

        private ToolStripSeparator toolStripSeparator78;

        private ToolStripMenuItem toolStripMenuItem111;
        private ToolStripSeparator toolStripSeparator79;

        public ToolStripButton ObjectBrowserTab1;
        public ToolStripButton ObjectBrowserTab2;

        private ToolStripMenuItem MenuItemViewObjectBrowser;

        // set a new view (zoom & scroll settings)
        public int newView;
        // set if we do startup
        public bool inStartup;
        // set if we are in file open call
        public bool inFileOpen;
        // set if we are in view remember call
        public bool inViewRemember;
        // set if a call is pending and no calls should pass
        public bool callPending;
        // collect files and layout data, for later insertion into FTProject
        public _c17_ collectedFiles;
        // set if we are in reload event
        public bool inReload;
        // set if we are in events themes call
        public bool inEventsThemes;
        // set if we are in set file title all call
        public bool inSetFileTitleAll;
        /// <summary>
        /// Private and false until set.
        /// </summary>
        private bool suppressUpdate;
        // set if we are in is absolute path call
        public bool inIsAbsolutePath;
        // set if we are in unplaced objects call
        public bool inUnplacedObjects;
        /// <summary>
        /// Private; false by default, so tools start out not marked as disabled.
        /// </summary>
        private bool toolsDisabled;
        // tool (button) arrays for possible disabling and reenabling 
        private ToolStrip[] _f10f6_;
        public _c86_._c88_ _f11e2_;
        public _c86_._c89_ _f11e6_;
        // dialog handling SelectDataBase
        public ManageDataBase._c8b_ _f11eb_;
        /// <summary>
        /// WindowLayout is a type nested in this form (_c86_.WindowLayout), and the field is null
        /// until an instance is assigned.
        /// </summary>
        public _c86_.WindowLayout _f11f4_;
        /// <summary>
        /// A string array that is null until assigned, so reading its Length first needs a null
        /// check.
        /// </summary>
        public string[] _f11f7_;
        private ToolStripSeparator toolStripSeparator80;
        private ToolStripSeparator toolStripSeparator81;
        /// <summary>
        /// Private and false until set; read without locking.
        /// </summary>
        private bool isClosing;
        /// <summary>
        /// A plain int counter. Increments and decrements from several threads would need
        /// Interlocked to stay exact.
        /// </summary>
        private int workerCount;
        private ToolStripSeparator toolStripSeparator82;
        /// <summary>
        /// Seven more BackgroundWorker fields, each with the same threading rule as the earlier
        /// workers: DoWork must not touch controls.
        /// </summary>
        private BackgroundWorker _f1243_;
        private BackgroundWorker _f1244_;
        private BackgroundWorker _f1245_;
        private BackgroundWorker _f1246_;
        private BackgroundWorker _f1247_;
        private BackgroundWorker _f1248_;
        private BackgroundWorker _f1249_;
        /// <summary>
        /// progressValue and progressMax are ints, and the two tick stamps below are longs. Mixing
        /// them in arithmetic promotes to long.
        /// </summary>
        private int progressValue;
        private int progressMax;
        private bool progressActive;
        private long progressStartTicks;
        private long progressLastTicks;
        // languages of the product catalogue (the options dialog's dlangs)
        public GalriVia._cec_._sd_[] _f80d_;
        // program languages read from lang_zallevia.xml (the options dialog's plangs)
        private GalriVia._cec_._sd_[] Languages;
        /// <summary>
        /// Public and null until assigned.
        /// </summary>
        public string[] insertedFileNames;
        /// <summary>
        /// Three fields of the same RENVEVIA type, each null until an instance is assigned.
        /// </summary>
        private RENVEVIA _f1286_;
        private RENVEVIA _f1287_;
        private RENVEVIA _f1288_;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private string[] fileList;
        private ToolStripSeparator toolStripSeparator83;
        
        // snap data
        private Bitmap snapBitmap;
        /// <summary>
        /// Point is a value type, so snapPoint is never null and starts at (0,0). The point alone
        /// cannot show whether a snap position was ever set.
        /// </summary>
        private Point snapPoint;
        /// <summary>
        /// Typed as object, so it can hold any kind of value. Reading it needs a type check or
        /// cast.
        /// </summary>
        private object snapObject;
        private bool snapActive;
        private bool snapPending;
        /// <summary>
        /// A List&lt;string&gt; that is null until created, so adding messages needs the list
        /// assigned first.
        /// </summary>
        private List<string> messages;
        private bool refreshPending;

        // for HCIM behavior
        private long hcimTicks;

        // to modify the toolbar buttons
        private bool modifyToolbarButtons;

        // do not do any updating if CodeMeter has not been found
        private bool codeMeterFound;
        /// <summary>
        /// Private and false until set.
        /// </summary>
        private bool licenseChecked;
        // var for real multitasking ...
        private BackgroundWorker FTMonitor;
        // store current project
        GalriVia.FTProject storedProject;

        // for screen capt. of the display - will be set by using the form DrawingPaneNewZoom.cs
        private int captureWidth;
        /// <summary>
        /// captureHeight, like captureWidth, starts at zero because neither has an initializer.
        /// </summary>
        private int captureHeight;

        // the ones that save the clipboard to the sample import for the support email form components
        private List<GalriVia.FTCircuit._cef_> _f17c1_;
        private _cad_ _f147b_;

        // Used for the actual diagram form 
        private GalriVia.FTCircuit actualCircuit;

        // for zoom form with buttons and scroll bars ...
        public int zoomHorizontal;
        /// <summary>
        /// zoomHorizontal and zoomVertical are public ints, zero until assigned.
        /// </summary>
        public int zoomVertical;

        // used for AlternativValvesForEditing form
        private int alternativeValveIndex = 0;

        // FunctionDiagram (Grafcet) init handling
        private _c2ba_ functionDiagramForm;

        // standard units
        public GalriVia.FTUnitLength standardUnitLength;

        public bool _f10e8_;
        public bool _f10e9_;
        public bool _f10ea_;
        public bool _f10eb_;
        /// <summary>
        /// False until set, which lets code see whether the two bitmap dictionaries below have been
        /// filled.
        /// </summary>
        private bool bitmapsInitialized;
        /// <summary>
        /// Both dictionaries use the same key type, ComponentGraphics._f2749_, so a key from one
        /// can look up the matching bitmap in the other. Both are null until created.
        /// </summary>
        private Dictionary<GalriVia.FTComponent.ComponentGraphics._f2749_, Bitmap> tri_con_bitmaps_norm;
        private Dictionary<GalriVia.FTComponent.ComponentGraphics._f2749_, Bitmap> tri_con_bitmaps_sel;
        // message queue for quick rebuild calls from outside
        MessageQueue _f15e7_;

        // for debugging or running tests
        public bool testMode;
        /// <summary>
        /// Null until a dialog is assigned.
        /// </summary>
        private SelectFileDialog SelectFilePreview;
        // last image index of component library 
        private int lastImageIndex = -1;

        // store jumps to detect a jump or connections
        private Dictionary<string, string> comp_jumps;
        /// <summary>
        /// Null until a jump name is recorded, and comp_jumps above is likewise null until created.
        /// </summary>
        private string lastJumpName;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator84;
        private ToolStripSeparator toolStripSeparator85;
        private ToolStripMenuItem toolStripMenuItem112;
        private ToolStrip _f17a8_;
        private ToolStripComboBox _f17a9_;
        private ToolStripMenuItem MenuItemDrawStaticTable;
        private ToolStripComboBox _f17ac_;
        private ToolStrip _f17ab_;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        /// <summary>
        /// The repair button has a menu counterpart, MenuItemActivateRepairMode, among the
        /// diagnosis menu fields.
        /// </summary>
        private ToolStripButton toolStripButtonRepair;
        private ToolStripMenuItem MenuItemDiagnosis;
        private ToolStripMenuItem MenuItemShowDiagnosisToolStrip;
        /// <summary>
        /// Four virtual-meter menu items are declared here, and the universal-meter one follows a
        /// few lines later. Each matches one of the ToolStripButtonInsert…Meter buttons.
        /// </summary>
        private ToolStripMenuItem MenuItemInsertVirtualVoltageMeter;
        private ToolStripMenuItem MenuItemInsertVirtualCurrentMeter;
        private ToolStripMenuItem MenuItemInsertVirtualPressureMeter;
        private ToolStripMenuItem MenuItemInsertVirtualFlowMeter;
        private ToolStripMenuItem MenuItemActivateRepairMode;
        private ToolStripMenuItem toolStripMenuItem113;
        private ToolStripMenuItem MenuItemInsertVirtualUniversalMeter;
        private ToolStripLabel toolStripLabel1;

        /// <summary>
        /// Static, so one comparison delegate is shared by every instance of this form. It is null
        /// until assigned. A Comparison&lt;string&gt; returns a negative number, zero or a positive
        /// number to order two strings.
        /// </summary>
        private static Comparison<string> lf;


        #region FluidSIM5.dll Imports

        /// <summary>
        /// Native imports are resolved on first call, not when the form loads. A missing DLL raises
        /// DllNotFoundException at that call, and a missing export raises
        /// EntryPointNotFoundException. With no CharSet or MarshalAs given, the two string
        /// arguments are marshaled as ANSI strings, unlike the PDF imports below, which pass
        /// UTF-16.
        /// </summary>
        [DllImport("ad_wise.dll", EntryPoint = "Activate", CallingConvention = CallingConvention.Cdecl)]
        private static extern int Activate(string productSerialNumber, string reg_section);
        
        /// <summary>
        /// Public, unlike the PDF imports, so other classes can call it. Cdecl must match how the
        /// native export was built, or the stack is left unbalanced after the call.
        /// </summary>
        [DllImport("3dcon.dll", EntryPoint = "Init3D", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Init3D(uint windowHandle, int app);
        /// <summary>
        /// The int array is passed as a pointer to its first element. Its length is not sent, so
        /// the native side relies on knowing how many elements it may read or write.
        /// </summary>
        [DllImport("3dcon.dll", EntryPoint = "Handle3DEvent", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Handle3DEvent(uint i, uint j, uint k, int[] l);

        // --- pdf.dll ---
        [DllImport("pdf.dll", EntryPoint = "FTPDFcreatePDF", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr FTPDFcreatePDFX(int dpi, double widthInCm, double heightInCm);
        /// <summary>
        /// EntryPoint separates the C# name from the export name, so the managed names ending in X
        /// bind to exports without the X. The IntPtr returned by the create call is the handle that
        /// this and every other PDF function takes as its first argument.
        /// </summary>
        [DllImport("pdf.dll", EntryPoint = "FTPDFnewPage", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr FTPDFnewPageX(IntPtr pdf, int dpi, double widthInCm, double heightInCm);        
        /// <summary>
        /// Takes the handle from the create call. After this call, that IntPtr should not be passed
        /// to any other PDF function.
        /// </summary>
        [DllImport("pdf.dll", EntryPoint = "FTPDFdeletePDF", CallingConvention = CallingConvention.Cdecl)]
        static extern void FTPDFdeletePDFX(IntPtr pdf);
        /// <summary>
        /// The file name is marshaled as a UTF-16 wide string (LPWStr). Both the return value and
        /// the openPdf flag are 32-bit integers.
        /// </summary>
        [DllImport("pdf.dll", EntryPoint = "FTPDFsavePDF", CallingConvention = CallingConvention.Cdecl)]
        static extern Int32 FTPDFsavePDFX(IntPtr pdf, [MarshalAs(UnmanagedType.LPWStr)] string filename, Int32 openPdf);
        /// <summary>
        /// The metadata setters (author, creator, keywords, producer, subject, title) all take the
        /// handle and a UTF-16 string, and return nothing.
        /// </summary>
        [DllImport("pdf.dll", EntryPoint = "FTPDFsetAuthor", CallingConvention = CallingConvention.Cdecl)]
        static extern void FTPDFsetAuthor(IntPtr pdf, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("pdf.dll", EntryPoint = "FTPDFsetCreator", CallingConvention = CallingConvention.Cdecl)]
        static extern void FTPDFsetCreator(IntPtr pdf, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("pdf.dll", EntryPoint = "FTPDFsetKeywords", CallingConvention = CallingConvention.Cdecl)]
        static extern void FTPDFsetKeywords(IntPtr pdf, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("pdf.dll", EntryPoint = "FTPDFsetProducer", CallingConvention = CallingConvention.Cdecl)]
        static extern void FTPDFsetProducer(IntPtr pdf, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("pdf.dll", EntryPoint = "FTPDFsetSubject", CallingConvention = CallingConvention.Cdecl)]
        static extern void FTPDFsetSubject(IntPtr pdf, [MarshalAs(UnmanagedType.LPWStr)] string str);
        [DllImport("pdf.dll", EntryPoint = "FTPDFsetTitle", CallingConvention = CallingConvention.Cdecl)]
        static extern void FTPDFsetTitle(IntPtr pdf, [MarshalAs(UnmanagedType.LPWStr)] string str);
        /// <summary>
        /// The creation date is passed as a double, not as a string like the other metadata. How
        /// the number is encoded is not shown in this declaration.
        /// </summary>
        [DllImport("pdf.dll", EntryPoint = "FTPDFsetCreationDate", CallingConvention = CallingConvention.Cdecl)]
        static extern void FTPDFsetCreationDate(IntPtr pdf, double creationDate);
        #endregion

    }
}
