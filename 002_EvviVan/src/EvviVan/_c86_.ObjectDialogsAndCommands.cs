    /*
     * Handles popup-dialog and window housekeeping and several menu commands on the main form. It
     * prunes popup dialogs in _f10f1_ and diagram windows in _f10b2_ whose objects no longer
     * exist, and opens per-component dialogs such as parts list, cable map, switching table and
     * table editor. Each dialog opener first searches _f10f1_ for an open dialog with the same
     * component ID and activates it; otherwise it builds a new one, shown modeless or modal
     * according to SharedResources.ModelessDialogs. The remaining handlers cover help, the about
     * box, connector commands, DXF import and export. Most of them act on the active view _f1202_
     * and finish by calling _f121a_, the method also passed as the menu-update callback.
     */
    #region Using Directives

    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Design;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Management;

    using GalriVia;
    using static GalriVia.Controls;
    using static GalriVia.FTComponent;
    using FTDomainTools;
    using static GalriVia.FTComponent.ComponentGraphics;
    using ManageDataBase;
    using PartsListCtrl;

    #endregion

    namespace EvviVan
    {
        /// <exclude />
        public partial class _c86_ : System.Windows.Forms.Form
        {
            #region Object/File Manipulation

            /// <summary>
            /// Closes all popup dialogs and diagram windows whose objects are no longer part of
            /// an open view or project.
            /// </summary>
            void _f1547_()
            {
                // The whole pass sits in one try, so an exception at any point ends it silently.
                // Popups already closed stay closed, and the windows after that point are left
                // open.
                try
                {
                    #region build our lists of valid objects

                    // build hashtable of presently valid circuits
                    Dictionary<GalriVia.FTCircuit, bool> circuits = new Dictionary<GalriVia.FTCircuit, bool>(_f10b2_.Count);

                    // build hashtable of valid object IDs
                    Dictionary<long, GalriVia.FTCircuit> ValidObjectIDs = new Dictionary<long, GalriVia.FTCircuit>(10000);

                    // Circuits come from two sources: every open view that has a circuit, and
                    // every circuit of every project. The dictionary is used as a set so each
                    // circuit is walked once.
                    foreach (_c17_ c in _f10b2_)
                        if (c._f288_ != null && !circuits.ContainsKey(c._f288_))
                            circuits.Add(c._f288_, true);
                    foreach (GalriVia.FTProject p in Projects)
                        if (p._f32a9_ != null)
                        {
                            // The project's _f32a9_ collection is registered by its own ID before
                            // its circuits are added.
                            ValidObjectIDs.Add(p._f32a9_.ID, null);
                            foreach (FTCircuit c in p._f32a9_)
                                if (!circuits.ContainsKey(c))
                                    circuits.Add(c, true);
                        }

                    foreach (FTCircuit c in circuits.Keys)
                    {
                        ValidObjectIDs.Add(c.ID, null);
                        // A component whose ID is already registered is skipped entirely,
                        // including its connectors. The first circuit that reaches a shared ID
                        // therefore becomes its owner.
                        foreach (FTComponent comp in c.Components)
                            if (!ValidObjectIDs.ContainsKey(comp.ID))
                            {
                                // A component flagged _f2a57_ is not registered itself. Its
                                // connectors and their lines are still registered, so dialogs for
                                // those stay open.
                                if (!comp._f2a57_)              // if not automatically created along with another component
                                    ValidObjectIDs.Add(comp.ID, c);
                                // Connectors and the lines attached to them also count as valid
                                // objects, so popups opened on a connector or a line survive the
                                // pruning.
                                foreach (FTConnector conn in comp)
                                {
                                    if (!ValidObjectIDs.ContainsKey(conn.ID))
                                        ValidObjectIDs.Add(conn.ID, c);
                                    if (conn.line != null)
                                        if (!ValidObjectIDs.ContainsKey(conn.line.ID))
                                            ValidObjectIDs.Add(conn.line.ID, c);
                                }
                            }
                    }

                    #endregion

                    #region close all undesired popup windows

                    // Popups to close are only collected here and closed after the loop, so
                    // _f10f1_ is not modified while it is being enumerated.
                    List<System.Windows.Forms.Form> goners = new List<System.Windows.Forms.Form>(_f10f1_.Count);

                    foreach (System.Windows.Forms.Form popUp in _f10f1_)
                    {
                        // Popup types not listed below keep ID 0. Both checks that follow require
                        // ID > 0, so such popups are never closed or refreshed by this method.
                        long ID = 0;
                        if (popUp is _c22_) ID = ((_c22_)popUp)._f5d_;
                        else if (popUp is _c4e_) ID = ((_c4e_)popUp)._f5d_;
                        else if (popUp is _c25_) ID = ((_c25_)popUp)._f5d_;
                        else if (popUp is _c35_) ID = ((_c35_)popUp)._f5d_;
                        else if (popUp is _c2a_) ID = ((_c2a_)popUp)._f5d_;
                        else if (popUp is _c33_) ID = ((_c33_)popUp)._f5d_;
                        else if (popUp is _ca6_) ID = ((_ca6_)popUp)._f5d_;
                        else if (popUp is _c7b_) ID = ((_c7b_)popUp)._f5d_;
                        else if (popUp is _c7c_) ID = ((_c7c_)popUp)._f5d_;
                        else if (popUp is _cdb_) ID = ((_cdb_)popUp)._f5d_;
                        else if (popUp is _c5_) ID = ((_c5_)popUp)._f5d_;
                        else if (popUp is _cda_) ID = ((_cda_)popUp)._f5d_;
                        else if (popUp is ManageTerminalStrips) ID = ((ManageTerminalStrips)popUp)._f5d_;
                        else if (popUp is SwitchingElementsTablePropsDialog) ID = ((SwitchingElementsTablePropsDialog)popUp).ComponentId;
                        else if (popUp is _c67_) ID = ((_c67_)popUp)._f5d_;
                        else if (popUp is GrafcetPropsDlg) ID = ((GrafcetPropsDlg)popUp).SubcircuitComponentID;
                        else if (popUp is OscilloscopePopUpDlg) ID = ((OscilloscopePopUpDlg)popUp)._f5d_;
                        else if (popUp is Oscilloscope2ChPopUpDlg) ID = ((Oscilloscope2ChPopUpDlg)popUp)._f5d_;
                        else if (popUp is Oscilloscope4ChPopUpDlg) ID = ((Oscilloscope4ChPopUpDlg)popUp)._f5d_;
                        else if (popUp is _c36_) ID = ((_c36_)popUp)._f5d_;

                        // note that the Client IDs are sometimes negative numbers
                        if (ID < 0)
                            ID = -ID;

                        // Example: a popup holding client ID -57 is negated to 57 just above. If
                        // 57 is not in ValidObjectIDs, the popup is queued for closing.
                        if (ID > 0 && !ValidObjectIDs.ContainsKey(ID))
                            goners.Add(popUp);
                        else
                        {
                            // The refresh step has its own try, so a failure on one popup doesn't
                            // abort the outer pass and stop the remaining popups and windows from
                            // being handled.
                            try
                            {
                                // A refresh is requested only when the popup's object belongs to a
                                // circuit whose changed flag _f2173_ is set. The flags are cleared
                                // after this loop, so each change triggers at most one refresh per
                                // pass.
                                if (ID > 0 && ValidObjectIDs.ContainsKey(ID) &&
                                    ValidObjectIDs[ID] != null && ValidObjectIDs[ID]._f2173_) // if changed then refresh component properties dialogs
                                {
                                    // Only these four dialog types receive the _f804_ flag. Other
                                    // popups for the same changed circuit are left as they are.
                                    if (popUp is _c22_) ((_c22_)popUp)._f804_ = true;
                                    if (popUp is _c7b_) ((_c7b_)popUp)._f804_ = true;
                                    if (popUp is _c25_) ((_c25_)popUp)._f804_ = true;
                                    if (popUp is _c36_) ((_c36_)popUp)._f804_ = true;
                                }
                            } catch { }
                        }
                    }

                    // reset the changed state
                    foreach (GalriVia.FTCircuit c in circuits.Keys)
                        c._f2173_ = false;

                    #endregion

                    #region close the popup windows

                    // close the popups of the goner objects
                    foreach (System.Windows.Forms.Form g in goners)
                        g.Close();

                    #endregion

                    #region close all undesired diagram windows

                    // Views are closed when their _f2a7_ ID is positive and unknown. Unlike popup
                    // IDs, this value is not negated first, so a view with a zero or negative ID
                    // is always kept.
                    List<_c17_> goners2 = new List<_c17_>(_f10b2_.Count);

                    foreach (_c17_ v in _f10b2_)
                        if (v._f2a7_ > 0 && !ValidObjectIDs.ContainsKey(v._f2a7_))
                            goners2.Add(v);

                    // close the views
                    foreach (_c17_ g in goners2)
                        g.Close();

                    #endregion
                }
                catch
                {
                    // Any exception ends the pass without reporting it to the user.
                    return;         // if trouble then bail out
                }
            }

            #endregion // Object/File Manipulation

            #region Symbols

            /// <summary>
            /// Shows circuit circ in view mode _e35_. This method is also handed to the parts-list
            /// control as its SetCircuitViewCallBackDelegate.
            /// </summary>
            public void _f555_(GalriVia.FTCircuit circ)
            {
                // The first open view already showing circ in mode _e35_ is reused. It is restored
                // if minimized, activated and fitted at factor 1.0, and no new view is opened.
                foreach (_c17_ v in _f10b2_)
                    if (v != null && v._f288_ == circ && v._f2a0_ == _c17_._f29f_._e35_)
                    {
                        if (v.WindowState == FormWindowState.Minimized)
                            v.WindowState = FormWindowState.Normal;
                        v.Activate();
                        v.FitToWindow(1.0);
                        return;
                    }

                bool was_new;
                // Otherwise the circuit is opened again by its file name. The mode is switched and
                // the view fitted only if a view for this same circuit object comes back; a null
                // result or a different circuit is ignored.
                _c17_ nv = _f13e2_(circ.file_name, out was_new, true, false);
                if (nv != null && nv._f288_ == circ)
                {
                    nv._f31d_(_c17_._f29f_._e35_, true);
                    nv.FitToWindow();
                }
            }

            #endregion // Symbols

            #region Component Properties

            /// <summary>
            /// Opens the parts-list dialog _ca6_ for component c. If one is already open for c.ID,
            /// it is activated instead of opening a second one.
            /// </summary>
            public void _f553_(GalriVia.FTCircuit circ, GalriVia.FTComponent c)
            {
                foreach (System.Windows.Forms.Form f in _f10f1_)
                    if (f is _ca6_ && ((_ca6_)f)._f5d_ == c.ID)
                    {
                        f.Activate();
                        return;
                    }

                // Components whose text box has no PartsListSettings get no dialog at all; the
                // method simply returns.
                if (c.GraphProps.text_box != null &&
                    c.GraphProps.text_box.PartsListSettings != null)
                {
                    ManageDataBase._c98_ sbConf = null;
                    GalriVia.FTProject parentproj = _f7d6_(circ);

                    // The drawing number stays null when _f25ae_ yields nothing for this circuit
                    // and project.
                    GalriVia.SharedResources._c11f_ hc = GalriVia.SharedResources._f25ae_(circ, parentproj);
                    string drawing_number = hc != null ? hc._f25a6_ : null;

                    // The configuration object receives the last-path getter and setter
                    // (_f130f_/_f1310_), the library accessors of _f806_ and a set of _f11e2_
                    // values. It is then passed to the parts-list control below.
                    sbConf = new ManageDataBase._c98_(
                        _f809_, _f11eb_,
                        new ManageDataBase._c98_.GetLastPathDelegate(_f130f_),
                        new ManageDataBase._c98_.SetLastPathDelegate(_f1310_),
                        new ManageDataBase._c98_.AddCompLibDelegate(_f806_._f71c_),
                        new ManageDataBase._c98_.GetCompLibByFileNameDelegate(_f806_._f72e_),
                        new ManageDataBase._c98_.GetLibsDelegate(_f806_._f71a_),
                        _f10c0_, true, _f80d_, drawing_number, "FluidSIM", _f10ad_, circ, _f11e2_._f1155_,
                        _f806_._f6cb_, _f11e2_._f1163_, _f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_
                        );

                    // The control calls back into this form for menu updates, view refresh,
                    // parts-list properties and export, circuit display (_f555_), resetting all
                    // parts lists and setting the changed flag.
                    PartsListCtrl._c205_ comp_props = new PartsListCtrl._c205_(
                        new UpdateMenuCallBackDelegate(_f121a_),
                        new RefreshCallBackDelegate(InvalidateAllViews),
                        new PartsListPropsCallBackDelegate(_ca8_),
                        new PartsListExportCallBackDelegate(_ca7_),
                        new SetCircuitViewCallBackDelegate(_f555_),
                        new ResetAllPartsListsDelegate(_f309_),
                        new AddRequiredShoppingBasketAttribsCallBackDelegate(_f143f_),
                        new SetChangedFlagCallBackDelegate(SetChangedFlag),
                        "FluidSIM", c.ID, _f10b3_, sbConf);

                    // The dialog is created before Setup runs on the control it wraps, so the
                    // control is configured after it is bound to the dialog.
                    _ca6_ dlg = new _ca6_(this, circ, c.ID, comp_props);

                    List<GalriVia._c1eb_._c1f1_> DKIDBList = null;
                    GalriVia.SharedResources._c11f_ iC = null;

                    GalriVia.FTProject ParentProj = _f7d6_(circ);
                    // The circuit's device tag within its project selects the list that
                    // GetDKIDBList returns for Setup.
                    string DeviceTag = circ._f2141_(ParentProj);

                    DKIDBList = GetDKIDBList(DeviceTag);

                    iC = GalriVia.SharedResources._f25ae_(circ, ParentProj);
                    comp_props.Setup(c.GraphProps.text_box.PartsListSettings, circ, ParentProj, DKIDBList, iC);

                    if (GalriVia.SharedResources.ModelessDialogs)
                        dlg.Show();
                    else
                        dlg.ShowDialog();
                }
            }

            #endregion

            #region Cable Map

            /// <summary>
            /// Opens the _cda_ dialog on tab _e48_ when the component has a
            /// TerminalAssignmentDiagram. Any already open _cda_ for the same component is
            /// activated instead.
            /// </summary>
            public void _f154a_(GalriVia.FTCircuit circ, GalriVia.FTComponent c)
            {
                foreach (System.Windows.Forms.Form f in _f10f1_)
                    if (f is _cda_ && ((_cda_)f)._f5d_ == c.ID)
                    {
                        f.Activate();
                        return;
                    }

                if (c.GraphProps.text_box != null &&
                    c.GraphProps.text_box.TerminalAssignmentDiagram != null)
                {
                    _cda_ dlg = new _cda_(this, circ, c.ID, _c22_._f82d_._e48_);

                    if (GalriVia.SharedResources.ModelessDialogs)
                        dlg.Show();
                    else
                        dlg.ShowDialog();
                }
            }

            /// <summary>
            /// Same pattern as the method above, but for components with a CableMap, and the tab is
            /// chosen by the caller. The duplicate check matches only the component ID, so an open
            /// _cda_ is activated even if it shows a different tab than selected_tab.
            /// </summary>
            public void _f154b_(GalriVia.FTCircuit circ, GalriVia.FTComponent c, _c22_._f82d_ selected_tab)
            {
                foreach (System.Windows.Forms.Form f in _f10f1_)
                    if (f is _cda_ && ((_cda_)f)._f5d_ == c.ID)
                    {
                        f.Activate();
                        return;
                    }

                if (c.GraphProps.text_box != null)
                    if (c.GraphProps.text_box.CableMap != null)
                    {
                        _cda_ dlg = new _cda_(this, circ, c.ID, selected_tab);

                        if (GalriVia.SharedResources.ModelessDialogs)
                            dlg.Show();
                        else
                            dlg.ShowDialog();
                    }
            }

            /// <summary>
            /// Variant of the same pattern for components with a CableList; it opens _cda_ on the
            /// caller's tab.
            /// </summary>
            public void _f154c_(GalriVia.FTCircuit circ, GalriVia.FTComponent c, _c22_._f82d_ selected_tab)
            {
                foreach (System.Windows.Forms.Form f in _f10f1_)
                    if (f is _cda_ && ((_cda_)f)._f5d_ == c.ID)
                    {
                        f.Activate();
                        return;
                    }

                if (c.GraphProps.text_box != null &&
                    c.GraphProps.text_box.CableList != null)
                {
                    _cda_ dlg = new _cda_(this, circ, c.ID, selected_tab);

                    if (GalriVia.SharedResources.ModelessDialogs)
                        dlg.Show();
                    else
                        dlg.ShowDialog();
                }
            }

            /// <summary>
            /// Variant for components with a ConnectionList; the same open-dialog check by
            /// component ID applies.
            /// </summary>
            public void _f154d_(GalriVia.FTCircuit circ, GalriVia.FTComponent c, _c22_._f82d_ selected_tab)
            {
                foreach (System.Windows.Forms.Form f in _f10f1_)
                    if (f is _cda_ && ((_cda_)f)._f5d_ == c.ID)
                    {
                        f.Activate();
                        return;
                    }

                if (c.GraphProps.text_box != null &&
                    c.GraphProps.text_box.ConnectionList != null)
                {
                    _cda_ dlg = new _cda_(this, circ, c.ID, selected_tab);

                    if (GalriVia.SharedResources.ModelessDialogs)
                        dlg.Show();
                    else
                        dlg.ShowDialog();
                }
            }

            #endregion

            #region Cable Manager

            /// <summary>
            /// Opens the switching-elements table dialog, matching any open one by ComponentId, for
            /// components whose text box carries a SwitchingElementsTable.
            /// </summary>
            public void _f154e_(GalriVia.FTCircuit circ, GalriVia.FTComponent c)
            {
                foreach (System.Windows.Forms.Form f in _f10f1_)
                    if (f is SwitchingElementsTablePropsDialog && ((SwitchingElementsTablePropsDialog)f).ComponentId == c.ID)
                    {
                        f.Activate();
                        return;
                    }

                if (c.GraphProps.text_box != null &&
                c.GraphProps.text_box.SwitchingElementsTable != null)
                {
                    SwitchingElementsTablePropsDialog dlg = new SwitchingElementsTablePropsDialog(this, circ, c.ID);

                    if (GalriVia.SharedResources.ModelessDialogs)
                        dlg.Show();
                    else
                        dlg.ShowDialog();
                }
            }

            #endregion

            #region Flex List

            /// <summary>
            /// Only calls _f2517_ with the FlexList value and discards the result; circ and c are
            /// not read.
            /// </summary>
            public void _f154f_(GalriVia.FTCircuit circ, GalriVia.FTComponent c)
            {
                GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FlexList);
            }

            #endregion // Flex List

            #region Table Properties

            public void _f1551_(GalriVia.FTCircuit circ, GalriVia.FTComponent c)
            {
                // The table editor opens only when _f2517_ returns true for FluidDrawV6.
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6) == true)
                {
                    // The project, device tag and package are taken from the active view's circuit
                    // _f1202_._f288_, not from circ. This assumes an active view exists.
                    GalriVia.FTProject parentProjFromCircuit = _f7d6_(_f1202_._f288_);

                    // Both coordinates are int.MinValue; the point is passed to the dialog
                    // unchanged.
                    Point position = new Point(int.MinValue, int.MinValue);

                    circ._f216f_();     // incorporate circuit components in the inheritance tree data
                    // _f21d5_(true) follows the incorporation above. Both are undone after the
                    // dialog by _f21dc_ and the calls after it, whichever way the dialog closes.
                    circ._f21d5_(true);
                    ManageDataBase._c98_ sbConf = null;
                    GalriVia.SharedResources._c11f_ hc = GalriVia.SharedResources._f25ae_(circ, parentProjFromCircuit);
                    string drawing_number = hc != null ? hc._f25a6_ : null;

                    sbConf = new ManageDataBase._c98_(
                        _f809_, _f11eb_,
                        new ManageDataBase._c98_.GetLastPathDelegate(_f130f_),
                        new ManageDataBase._c98_.SetLastPathDelegate(_f1310_),
                        new ManageDataBase._c98_.AddCompLibDelegate(_f806_._f71c_),
                        new ManageDataBase._c98_.GetCompLibByFileNameDelegate(_f806_._f72e_),
                        new ManageDataBase._c98_.GetLibsDelegate(_f806_._f71a_),
                        _f10c0_, true, _f80d_, drawing_number, "FluidSIM", _f10ad_, circ, _f11e2_._f1155_,
                        _f806_._f6cb_, _f11e2_._f1163_, _f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_
                        );

                    // fetch the device tag
                    string device = _f1202_._f288_._f2141_(parentProjFromCircuit);
                    // fetch the package
                    string package = _f1202_._f288_._f2140_(parentProjFromCircuit);

                    ValdeVan.EvviVan.Table.Controls.EditTableDialog et = new ValdeVan.EvviVan.Table.Controls.EditTableDialog(position,
                        c.GraphProps.text_box._f2788_._f20a9_, parentProjFromCircuit, _f1202_._f288_, device, package,
                        sbConf, null);

                    // The dialog starts from the component's current layer, anchors, scale,
                    // rotation and lines-per-page. The same fields are copied back below only when
                    // the user confirms.
                    et.DrawingLayer = c.GraphProps.layer;
                    et.Anchor_Right = c.GraphProps.text_box._f2788_._f518_;
                    et.Anchor_Bottom = c.GraphProps.text_box._f2788_._f519_;
                    et.ScaleX = c.GraphProps._f0_;
                    et.ScaleY = c.GraphProps._f1_;
                    et.RotationAngleDegrees = c.GraphProps.rotation;
                    et.NumberOfLinesPerPage = c.GraphProps.text_box._f2788_._f1b2f_;

                    // On OK the circuit and component are marked changed, the table and its update
                    // flag are stored, and the edit is recorded under the
                    // "~ActionEditComponentProperties" key. On cancel, _f220c_ discards it.
                    if (et.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        circ.SetChangedFlag();
                        c.changed = true;
                        c.GraphProps.text_box._f2788_._f20a9_ = et.Table;		//their table is a copy, belongs to us from now on.
                        c.GraphProps.text_box._f2788_.update = true;
                        c.GraphProps.layer = et.DrawingLayer;
                        c.GraphProps.text_box._f2788_._f518_ = et.Anchor_Right;
                        c.GraphProps.text_box._f2788_._f519_ = et.Anchor_Bottom;
                        c.GraphProps.text_box._f2788_._f1b2f_ = et.NumberOfLinesPerPage;
                        c.GraphProps._f0_ = et.ScaleX;
                        c.GraphProps._f1_ = et.ScaleY;
                        c.GraphProps.rotation = et.RotationAngleDegrees;

                        circ._f220a_("~ActionEditComponentProperties", true);
                    }
                    else
                        circ._f220c_();     // drop it

                    // This cleanup runs in both branches, after either _f220a_ or _f220c_.
                    circ._f21dc_();     // decorporate
                    circ._f20a1_();
                    circ._f2171_();		// recache
                }
            }

            #endregion // Table Properties

            #region Help

            /// <summary>
            /// Executes the help contents text.
            /// </summary>
            /// <param name="helpId">Help identifier from the help file. Probably a number either as string or as integer.</param>
            public void _f1554_(string helpId)
            {
                // Does nothing when _f1553_ is null.
                if (_f1553_ != null)
                {
                    int iHelpId = 0;
                    // A numeric id such as "120" goes to the integer overload of OpenHelp; any
                    // other text, such as "intro", goes to the string overload.
                    if (int.TryParse(helpId, out iHelpId))
                        GalriVia.SharedResources.OpenHelp(_f1553_, iHelpId);
                    else
                        GalriVia.SharedResources.OpenHelp(_f1553_, helpId);
                }
            }

            #endregion // Help

            /// <summary>
            /// Shows the about dialog.
            /// </summary>
            void _f1561_(object sender, EventArgs e)
            {
                string SerialNumber = "";

                // SerialNumber is set to empty on the next line regardless of this branch. The
                // dialog text is therefore built only from the license entries below.
                if (GalriVia.SharedResources._f12bf_ != null && GalriVia.SharedResources._f12bf_.Length > 0)
                    SerialNumber = "S/N " + GalriVia.SharedResources._f12bf_;
                SerialNumber = "";

                // When the call returns null or "ready" (case-insensitive), no entries are parsed
                // and the dialog gets an empty string.
                string all = GalriVia._c1e6_.GetWibuInfo(Application.ExecutablePath, 90);
                if (all != null)
                    if (String.Compare(all, "ready", true) != 0)
                    {
                        List<System.Collections.Generic.Dictionary<string, string>> LicInfoS = GetLicInfo(all);
                        if (LicInfoS.Count > 0)
                        {
                            foreach (Dictionary<string, string> LicInfo in LicInfoS)
                            {
                                // Each entry has its own try, so a missing key or a non-numeric
                                // PRODUCT or TOTAL_LIC drops only that entry's line.
                                try
                                {
                                    string LicensedPackage = GalriVia._c1e6_._f34df_(int.Parse(LicInfo["PRODUCT"]));
                                    string TotalLicenses = "";
                                    string sn = LicInfo["SERIAL"];
                                    // A serial without a hyphen is passed through _f34e1_ and gets
                                    // no license count. A hyphenated serial keeps its form and
                                    // gets TOTAL_LIC as three digits, for example 5 becomes "005".
                                    if (!sn.Contains("-"))
                                        sn = GalriVia._c1e6_._f34e1_(sn);
                                    else
                                        TotalLicenses = int.Parse(LicInfo["TOTAL_LIC"]).ToString("000");
                                    // Example: PRODUCT_CODE "12", TOTAL_LIC "5" and SERIAL "A-B"
                                    // produce the segment " 012005-A-B" after the package text.
                                    // Each entry ends with a newline.
                                    SerialNumber += LicensedPackage + ": " + GalriVia._c1e6_._f34e0_(int.Parse(LicInfo["PRODUCT"])) +
                                        " 0" + LicInfo["PRODUCT_CODE"] + TotalLicenses + "-" + sn + Environment.NewLine;
                                }
                                catch
                                { }
                            }
                        }

                    }

                // The about dialog is always shown modally, even when no license lines were built.
                _c0_ dlg = new _c0_(SerialNumber);
                dlg.ShowDialog();
            }

            #region Menu Command Handlers

            #region Delete Automatic Connectors

            // Helper function.

            void _f1564_(object sender, EventArgs e)
            {
                try
                {
                    if (_f1202_ != null && _f1202_._f288_ != null)
                    {
                        // Leaves any active mode before the connector command runs.
                        _f1202_._f545_();       // get out of any active mode

                        // When _f1736_ is checked, the click only unchecks it. Otherwise _f4d0_
                        // runs with no arguments and all views are redrawn.
                        if (!_f1736_.Checked)
                        {
                            _f1202_._f4d0_();
                            _f1202_.InvalidateAllViews(false);
                        }
                        else
                            _f1736_.Checked = false;

                        _f121a_();
                    }
                }
                catch
                { }
            }

            #endregion
            #region Delete User Defined Connectors

            // Helper function.

            void _f1565_(object sender, EventArgs e)
            {
                // Does nothing unless _f2517_ allows DefineAndDeleteConnector.
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.DefineAndDeleteConnector) == false)
                    return;

                try
                {
                    if (_f1202_ != null && _f1202_._f288_ != null)
                    {
                        // Runs _f4d9_ on the active view and redraws its views. Exceptions are
                        // swallowed.
                        _f1202_._f4d9_();
                        _f1202_.InvalidateAllViews(false);
                        _f121a_();
                    }
                }
                catch
                { }
            }

            #endregion
            #region Define User Defined Connector

            // Helper function.

            void _f1566_(object sender, EventArgs e)
            {
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.DefineAndDeleteConnector) == false)
                    return;

                // A second click while _f177d_ is checked cancels the command: it unchecks the
                // item, leaves the mode and updates the menu.
                if (_f177d_.Checked)
                {
                    _f177d_.Checked = false;
                    _f1202_._f545_();       // get out of the mode
                    _f121a_();
                    return;
                }

                try
                {
                    if (_f1202_ != null && _f1202_._f288_ != null)
                    {
                        // The dialog starts from _f1202_._f299_ and the line type derived from the
                        // circuit's _f1ddc_. Both graphics values are Undefined and every flag is
                        // false.
                        FluidPropertyDlg cd = new FluidPropertyDlg(_f1202_._f299_, false, false, false, 0, _f11e2_._f1119_,
                            _f11e2_._f112e_(_f1202_._f288_._f1ddc_),
                            GalriVia.FTComponent.ComponentGraphics._f2749_.Undefined,
                            GalriVia.FTComponent.ComponentGraphics._f2749_.Undefined, false, false, false, false);

                        if (cd.ShowDialog(this) == DialogResult.OK)
                        {
                            _f1202_._f545_();       // get out of the mode

                            // _f177d_ is checked again after the modal dialog before _f4d0_ runs
                            // with the chosen connection type and multi setting.
                            if (!_f177d_.Checked)
                            {
                                _f1202_._f4d0_(cd.connectionType, cd.setMulti);     // execute the command
                                _f1202_.InvalidateAllViews(false);
                            }

                            _f121a_();
                        }
                    }
                }
                catch
                { }
            }

            #endregion
            #region Import/Export DXF Files

            /// <summary>
            /// Function which is called when we click on the menu item for loading a DXF file into the current diagram.
            /// </summary>
            void _f1567_(object sender, EventArgs e)
            {
                // The file dialog wrapper is built with the prompt text _f2cd8_ from a _c1eb_
                // created for _f809_, and its _f3124_ is set to Bottom.
                GalriVia._c1eb_ ipf = new GalriVia._c1eb_(_f809_);
                GalriVia._c163_ dlg = new GalriVia._c163_(ipf._f2cd8_, false);
                dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;

                // The starting folder comes from _f130f_ for ".DXF", the same getter passed to the
                // parts-list configuration as GetLastPathDelegate.
                dlg._f3123_.InitialDirectory = _f130f_(".DXF");
                dlg._f3123_.AddExtension = true;
                dlg._f3123_.Filter = GalriVia.SharedResources.TransProg("~FileTypeDXFFiles") + " (*.dxf)|*.dxf|" + GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";

                DialogResult result = dlg.ShowDialog(this);
                // FileName is read before Dispose, so the path is still available afterwards.
                string path = dlg._f3123_.FileName;
                dlg.Dispose();

                if (result == DialogResult.OK)
                {
                    // The chosen path is stored through _f1310_ so the next DXF dialog starts
                    // there. The file is then opened through _f13e2_ with its last flag set to
                    // true, unlike the false used when opening circuits for display.
                    _f1310_(path);

                    bool was_new;
                    _f13e2_(path, out was_new, true, true);
                }
            }

            #endregion

            #region Export

            /// <summary>
            /// Exports the current view or the complete diagram as a file.
            /// </summary>
            void _f1568_(object sender, EventArgs e)
            {
                try
                {
                    FTCircuit circ = null;
                    // -1 stays the client ID when no view is active.
                    long views_client_ID = -1;
                    GalriVia.FTProject parentProject = null;

                    if (_f1202_ != null && _f1202_._f288_ != null)
                    {
                        circ = _f1202_._f288_;
                        views_client_ID = _f1202_._f2a7_;

                        // In view mode _e36_, the export goes to _ca7_, the same handler given to
                        // the parts-list control as its export callback, and the method returns.
                        if (_f1202_._f2a0_ == _c17_._f29f_._e36_)
                        {
                            _ca7_(_f1202_._f2ec_, circ);
                            return;
                        }

                        // An unnamed circuit first runs _f13ca_ with the same sender and
                        // arguments. If the circuit still has no file name afterwards, the export
                        // is abandoned.
                        if (circ.file_name == null || circ.file_name.Length < 1)
                            _f13ca_(sender, e);

                        if (circ.file_name == null || circ.file_name.Length < 1)
                            return;
                    }

                    FTCircuit exportCirc = circ;

                    // Without an active view, the first circuit of _f10c0_._f32a9_ is exported. In
                    // that case circ stays null and the view client ID stays -1 when passed to the
                    // dialog and to _f1569_.
                    if (exportCirc == null && _f10c0_ != null && _f10c0_._f32a9_ != null)
                        foreach (GalriVia.FTCircuit c in _f10c0_._f32a9_)
                        {
                            exportCirc = c;
                            break;
                        }

                    if (exportCirc != null)
                    {
                        GalriVia.FTComponent.ComponentGraphics._c12c_._c12f_ exportInfo =
                            new GalriVia.FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);

                        exportInfo._f289c_ = true;
                        exportInfo._f2891_ = true;
                        exportInfo._f28a1_ = exportCirc._f2024_;

                        // Extents are measured with every export flag on, plus _f289c_ and
                        // _f2891_, and _f28a1_ taken from the circuit's _f2024_.
                        RectangleD rect_extents = exportCirc.GetRealExtent(exportInfo);

                        parentProject = exportCirc != null ? _f7d6_(exportCirc) : _f10c0_;

                        // The extents are enlarged by 4 in each direction. The width and height
                        // are then truncated to integers when passed to the export dialog.
                        rect_extents.Inflate(4, 4);

                        ExportCircuitForm dlg = new ExportCircuitForm(
                            RegKeyExport,
                            (int)(rect_extents.Width), (int)(rect_extents.Height),
                            circ,
                            views_client_ID,
                            parentProject,
                            GalriVia.SharedResources._f252b_);

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            _f1569_(circ, exportInfo, rect_extents, parentProject, dlg, null);

                            // After the export, the shared PDF handle, the page references and
                            // _f2528_ are reset so the next export starts without them.
                            GalriVia.SharedResources.PDF = new IntPtr(0);
                            GalriVia.SharedResources.PDFObjectRefPages = null;
                            GalriVia.SharedResources._f2528_ = false;

                            _f121a_();
                        }
                    }
                }
                catch { }
            }

            #endregion

            #endregion // Menu Command Handlers
        }
    }
