/*
 * Tests the main window (_c86_) and the library window (_c20_) through reflection, reading private
 * fields by name and the Click handler each menu item holds. MainWindowMenusAreWired builds a
 * window and, for each field=method pair in Wired, compares the name of the method behind that
 * item's Click with the expected one. It also checks items that the layout adds to a drop-down,
 * found only by their text. LibraryWindowOpensAWrittenLibraryAndFindsItsSymbol writes a
 * one-circuit library to the temp folder, opens it twice in a fresh library window and then passes
 * it to _f72b_. ToolStripItemsExtension provides the typed enumeration of item collections that
 * the assertions and LINQ calls need.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvviVan;
using GalriVia;
using Xunit;

// The main window (_c86_) is built behind the licence check: its constructor lays out the menus
// (_ff_) and wires them; the licence loop runs later, in Load, which these tests never reach.
public class EvviVanTests
{
    /// <summary>
    /// Reads an instance field of the owner's runtime type by name, public or not, and casts it to
    /// T. If there is no field with that name, GetField returns null, and the GetValue call then
    /// throws, which fails the test.
    /// </summary>
    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
    }

    // True when a Click handler is attached (the event key is EventClick on .NET, ClickEvent on Mono).
    private static bool HasClick(ToolStripItem item)
    {
        // GetField returns null when the runtime has no field of that name, so ?? falls back to
        // the other runtime's key. If neither exists, key is null and key.GetValue below throws.
        FieldInfo key = typeof(ToolStripItem).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic)
            ?? typeof(ToolStripItem).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic);
        // Component.Events is protected, so reflection is needed to read it. Its EventHandlerList
        // stores each event's handlers under the object held in the static key field.
        var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item, null);
        // The list's indexer gives null for a key that has no handler added, so false means the
        // item has no Click subscriber at all.
        return events[key.GetValue(null)] != null;
    }

    // The handler a Click runs (its method's name), or null.
    private static string Click(ToolStripItem item)
    {
        FieldInfo key = typeof(ToolStripItem).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic)
            ?? typeof(ToolStripItem).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic);
        var events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item, null);
        // One delegate stands for all attached handlers. When more than one is attached, Method
        // belongs to the last one added, so the name returned is that of the last subscriber.
        System.Delegate click = events[key.GetValue(null)];
        return click == null ? null : click.Method.Name;
    }

    /// <summary>
    /// Each whitespace-separated token is field=handler: the name of a ToolStripItem field of the
    /// window, then the name of the method its Click is expected to run. Several items share one
    /// handler; for example, all the connector-description items run
    /// SelectionMenuItemReplaceConnDescrParts_Click.
    /// </summary>
    const string Wired = @"
        FileProjectsMenuPrint=_f147c_ FileProjectsMenuPrintPreview=_f1473_ MenuItemActivateRepairMode=_f16e6_ MenuItemAddActiveWindowToProject=_f13f4_
        MenuItemAddExistingSymbolFolder=_f1312_ MenuItemAlignBottom=_f1450_ MenuItemAlignHCenter=_f144c_ MenuItemAlignLeft=_f144b_
        MenuItemAlignRight=_f144d_ MenuItemAlignTop=_f144e_ MenuItemAlignVCenter=_f144f_ MenuItemCascadeWindows=_f13a5_ MenuItemCheckDrawing=_f1534_
        MenuItemCheckForUpdates=MenuItemCheckInternetConnection_Click MenuItemCircuitProps=_f1445_ MenuItemCloseAllWindows=_f15f5_
        MenuItemComponentDescription=_f169b_ MenuItemComponentLibrary=_f167d_ MenuItemConnectAutomatically=_f146d_ MenuItemCopy=_f7c2_
        MenuItemCustomize=_f14bd_ MenuItemCut=_f976_ MenuItemDelete=_f7c3_ MenuItemDidacticsMaterial=_f167e_ MenuItemDimA=MenuItemDimA_Click
        MenuItemDimD=MenuItemDimD_Click MenuItemDimF=MenuItemDimF_Click MenuItemDimH=MenuItemDimH_Click MenuItemDimV=MenuItemDimV_Click
        MenuItemDisplayAllConnectorDescriptions=SelectionMenuItemReplaceConnDescrParts_Click
        MenuItemDisplayConnectorDescriptions=SelectionMenuItemReplaceConnDescrParts_Click
        MenuItemDisplayConnectorDescriptionsAll=SelectionMenuItemReplaceConnDescrParts_Click
        MenuItemDisplayConnectorDescriptionsIndividual=SelectionMenuItemReplaceConnDescrParts_Click
        MenuItemDisplayConnectorDescriptionsNone=SelectionMenuItemReplaceConnDescrParts_Click MenuItemDisplaySwitchingElementsTable=_f15da_
        MenuItemDisplayTerminalDirections=SelectionMenuItemReplaceParts_Click MenuItemDrawCable=MenuItemDrawCable_Click
        MenuItemDrawCableList=miInsertList_Click MenuItemDrawCableMap=miInsertList_Click MenuItemDrawCircle=MenuItemDrawCircle_Click
        MenuItemDrawConductionLine=tbEditorLinie_Click MenuItemDrawEllipse=MenuItemDrawEllipse_Click MenuItemDrawImage=MenuItemDrawImage_Click
        MenuItemDrawLine=tbEditorLineObject_Click MenuItemDrawPartsList=MenuItemDrawPartsList_Click MenuItemDrawPolyLine=MenuItemDrawPolyLine_Click
        MenuItemDrawRectangle=MenuItemDrawRectangle_Click MenuItemDrawStaticTable=_f16da_ MenuItemDrawTerm=MenuItemDrawTerm_Click
        MenuItemDrawTerminalAssignmentDiagram=miInsertList_Click MenuItemDrawTerms=MenuItemDrawTerms_Click MenuItemDrawText=MenuItemDrawText_Click
        MenuItemDrawTubeList=miInsertList_Click MenuItemDrawWiringList=miInsertList_Click MenuItemEditPolyline=_f146f_ MenuItemEnableRotate=_f1468_
        MenuItemEnableScale=_f1467_ MenuItemExpertMode=_f168c_ MenuItemExportCircuit=_f1568_ MenuItemExtPresentation=_f168b_ MenuItemGroup=_f1451_
        MenuItemGroupComponents=_f1451_ MenuItemGroupComponentsToolStripMenuItem=_f1451_ MenuItemImportDXF=_f1567_ MenuItemInsertFromCustomDB=_f14c6_ MenuItemInsertObjects=_f14af_
        MenuItemInsertVirtualCurrentMeter=_f16df_ MenuItemInsertVirtualFlowMeter=_f16e3_ MenuItemInsertVirtualPressureMeter=_f16e1_
        MenuItemInsertVirtualUniversalMeter=_f16e5_ MenuItemInsertVirtualVoltageMeter=_f16dd_ MenuItemManageCables=_f1611_
        MenuItemManageCrossReferences=_f1613_ MenuItemMirrorHorizontally=_f1463_ MenuItemMirrorVertically=_f1464_ MenuItemNew=_f13a6_
        MenuItemNewWindow=fileToolStripMenuItem_Click1 MenuItemOpenFile=fileToolStripMenuItem_Click MenuItemOpenProject=_f1403_
        MenuItemPagePreview=_f1473_ MenuItemPageSetup=_f1490_ MenuItemPaperSize=_f1503_ MenuItemPartsListProps=_f1444_ MenuItemPaste=_f7c4_
        MenuItemPresentation=_f1685_ MenuItemPrintFile=_f147c_ MenuItemProjectNew=_f1401_ MenuItemProjectProps=_f1446_
        MenuItemProjectSave=SaveProjectList MenuItemProjectSaveAs=SaveProjectListAs MenuItemProperties=_f1492_ MenuItemProtectConnectorTexts=_f146b_ MenuItemRedo=_f979_
        MenuItemRemoveActiveLibrary=_f1316_ MenuItemRemoveActiveWindowFromProject=_f13f9_ MenuItemRenameActiveLibrary=_f1315_
        MenuItemRenumberAll=_f1608_ MenuItemRenumberProjectPages=_f1609_ MenuItemRestoreDefaults=_f127e_ MenuItemRotate=_f1462_
        MenuItemSampleCircuits=_f1698_ MenuItemSaveFile=_f13c9_ MenuItemSaveFileAs=_f13ca_ MenuItemSaveProjectAsComponentLibrary=SaveProjectAsLibrary MenuItemSelectAll=_f977_
        MenuItemShowDiagnosisToolStrip=_f16db_ MenuItemShowGrid=_f15d9_ MenuItemShowPageBorders=_f15d8_ MenuItemShowPageDividers=_f15de_
        MenuItemShowRulers=_f15dd_ MenuItemSimExecute=_f1641_ MenuItemSimForward=_f1659_ MenuItemSimPause=_f1655_ MenuItemSimRewind=_f1656_
        MenuItemSimStateChange=_f1658_ MenuItemSimStep=_f1657_ MenuItemSimStepBack=StepBackOrSimulate_Click MenuItemSimStop=_f1653_
        MenuItemTutorial=_f167c_ MenuItemUndo=_f978_ MenuItemUngroup=_f1452_ MenuItemViewCircuitDiagram=_f1472_
        MenuItemViewFitToWindow=fitToWindowToolStripMenuItem_Click MenuItemViewNoZoom=_f1491_ MenuItemViewObjectBrowser=MenuItemObjectBrowserTab_Click
        MenuItemViewPartsList=_f1471_ MenuItemViewPreviousView=_f135c_ MenuItemViewProject=_f1428_ MenuItemViewZoomIn=zoominToolStripMenuItem_Click
        MenuItemViewZoomOut=zoomoutToolStripMenuItem_Click MenuItemViewZoomRect=ToggleState
        MenuToggleConnDescr=SelectionMenuItemReplaceConnDescrParts_Click ReplacePartsMergeChildren=SelectionMerge_Children_Click
        ViewMenuComponentProperties=_f15dc_ ViewMenuDirectionArrowsForAllTerminals=SelectionMenuItemReplaceParts_Click
        ViewMenuDirectionArrowsForNoTerminals=SelectionMenuItemReplaceParts_Click
        ViewMenuDirectionArrowsForSelectedTerminals=SelectionMenuItemReplaceParts_Click _f1728_=_f1496_ _f1736_=_f1564_ _f177d_=_f1566_
        _f1797_=toolStripMenuItemRepairModeActive_Click toolStripButtonEditMode=MenuItemSelectMode_Click";

    [Fact]
    public void MainWindowMenusAreWired()
    {
        using (var window = new _c86_(new string[0]))
        {
            // menuStrip1 must hold MenuItemFile as a top-level item. Its Items are enumerated
            // through the Cast extension at the end of the file.
            MenuStrip menu = Field<MenuStrip>(window, "menuStrip1");
            Assert.Contains(Field<ToolStripMenuItem>(window, "MenuItemFile"), menu.Items.Cast());
            // These items only need some Click handler, whichever it is. MenuItemQuit is checked
            // here although it does not appear in Wired.
            foreach (string name in new[] { "MenuItemPrintFile", "MenuItemUndo", "MenuItemCut", "MenuItemPaste", "MenuItemSimExecute", "MenuItemSimStop", "MenuItemQuit", "MenuItemProjectProps", "MenuItemSimStepBack", "MenuItemActivateRepairMode" })
                Assert.True(HasClick(Field<ToolStripMenuItem>(window, name)), name);
            // Every item and tool button the code has a command for, with the command it runs.
            foreach (string pair in Wired.Split(new[] { ' ', '\n' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                // Every token in Wired holds exactly one '=', so p has two entries: the field name
                // and the expected handler name.
                string[] p = pair.Split('=');
                // Both sides carry the field name, so a mismatch reports which item is wired to
                // what. For example, "MenuItemCopy=_f7c2_" would be set against "MenuItemCopy="
                // when no handler is attached, because Click gives null and null concatenates as
                // empty.
                Assert.Equal(p[0] + "=" + p[1], p[0] + "=" + Click(Field<ToolStripItem>(window, p[0])));
            }
            // The items the layout adds without a field of their own.
            foreach (string[] item in new[] { new[] { "MenuItemProject", "~MenuItemManageTerminalStrips", "_f160d_" }, new[] { "MenuItemDiagnosis", "~MenuItemFailureConfigurations", "_f16ec_" },
                new[] { "MenuItemLibrary", "~MenuItemOpenLibrary", "_f1311_" }, new[] { "MenuItemLibrary", "~MenuItemNewLibrary", "_f1317_" }, new[] { "MenuItemLibrary", "~MenuItemShowLibraryFolder", "_f1314_" }, new[] { "MenuItemLibrary", "~MenuItemManageDataBase", "_f15fd_" } })
                Assert.Equal(item[2], Click(System.Linq.Enumerable.Single(Field<ToolStripMenuItem>(window, item[0]).DropDownItems.Cast(), i => i.Text == item[1])));
        }
    }

    [Fact]
    public void LibraryWindowOpensAWrittenLibraryAndFindsItsSymbol()
    {
        // Load never runs here, so the window's knowledge base field _f809_ holds whatever the
        // constructor left in it when it is passed to the writer below.
        using (var window = new _c86_(new string[0]))
        {
            // The library file is written to the user's temp folder under a fixed name.
            string file = Path.Combine(Path.GetTempPath(), "evvivan-test.lib");
            var lib = new FTProject(file);
            // The root tree node gets the text Test, and its circuit list is replaced outright by
            // a list holding the single circuit.
            lib._f32a9_ = new FTTreeNode(null) { text = "Test" };
            // The cast makes null bind to the constructor that takes a _c166_.
            var valve = new FTCircuit((_c166_)null) { file_name = "valve.ct" };
            lib._f32a9_.Circuits = new List<FTCircuit> { valve };
            // _f38b0_ writes lib to the file and reports success as true; the test stops here if
            // writing fails.
            Assert.True(new _c1eb_(window._f809_)._f38b0_(file, lib, false, null));

            // This is a library window of its own, separate from the window's _f806_, which this
            // test never sets.
            var library = new _c20_(window, null);
            FTProject opened = library._f71c_(file);
            Assert.NotNull(opened);
            // Opening the same path a second time must return the same FTProject instance, not a
            // second copy.
            Assert.Same(opened, library._f71c_(file));
            // The symbol is looked up as VALVE although the circuit was saved as valve.ct; the
            // test expects that name to find it.
            Assert.NotNull(library._f750_("VALVE"));
            // _f730_(true) must give false before _f72b_ is handed the opened library and true
            // afterwards, as the two assertions require.
            Assert.False(library._f730_(true));   // the program's own library stays
            library._f72b_(opened);
            Assert.True(library._f730_(true));
        }
    }
}

/// <summary>
/// Gives ToolStripItemCollection, which enumerates only as a non-generic IEnumerable, a typed
/// IEnumerable&lt;ToolStripItem&gt; for Assert.Contains, Enumerable.Single and the other LINQ
/// calls.
/// </summary>
static class ToolStripItemsExtension
{
    /// <summary>
    /// It is called as Cast() with no type argument. Enumerable.Cast&lt;TResult&gt; needs its type
    /// argument given explicitly, so the call binds to this method.
    /// </summary>
    public static IEnumerable<ToolStripItem> Cast(this ToolStripItemCollection items)
    {
        // Items are yielded lazily, one at a time as the caller enumerates, and the foreach casts
        // each element to ToolStripItem.
        foreach (ToolStripItem item in items) yield return item;
    }
}
