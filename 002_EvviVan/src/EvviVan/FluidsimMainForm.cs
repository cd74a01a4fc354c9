/*
 * Refreshes the enabled and checked state of the main form's menus and tool-strip buttons from the
 * window in _f1202_, its circuit, the project in _f10c0_, the library window _f806_ and the
 * settings in _f11e2_. _f121a_ first works out shared flags: whether the simulation is stopped,
 * whether editing is allowed, and whether any _f261b_ bit restricts the circuit. It then sets each
 * group of items from those flags and collects the edit capabilities in local flags, which it
 * hands to _f1202_._f302_ at the end. The small helpers below answer single questions for that
 * refresh: ending repair mode, enabling database insert items, showing terminal descriptions,
 * connecting while there, and whether a library page can be cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.Remoting.Lifetime;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using BitMiracle.LibTiff.Classic;
using BitMiracle.LibJpeg;
using System.Messaging;
using EvviVan;

using System.Reflection.Emit;


namespace EvviVan
{
    public partial class _c86_ : System.Windows.Forms.Form
    {
        /// <summary>
        /// Items are mostly set by chained assignments such as A.Enabled = B.Enabled = value, so a
        /// menu item and its tool-strip button get the same value in one statement. Many groups
        /// repeat the same null, stopped and editable tests, so each group can be read on its own.
        /// </summary>
        public void _f121a_()
        {
            // Once the form is disposed, the refresh returns before any control is touched.
            if (IsDisposed) return;

            // Any exception that no inner try catches ends the refresh at that point; items not
            // yet reached keep the state from the previous refresh.
            try
            {
                _f641_.Hide(menuStrip1);

                // These flags start false and are raised only where a later check succeeds. They
                // all feed _f302_ at the end, so a flag that no branch raises in the current state
                // reaches it as false.
                bool canDelete = false;
                bool canCutCopy = false;
                bool canPaste = false;
                bool canGroup = false;
                bool canMakeBitmap = false;
                bool canUngroup = false;
                bool canMirror = false;
                bool canRotate = false;
                bool canAlign = false;
                bool canEditProperties = false;
                bool anyComponentSelected = false;
                bool extraOption = false;
                bool canDescribeComponent = false;
                bool canSearchObjects = false;
                bool canEditDynamicAttributes = false;
                bool canEditStaticAttributes = false;
                // isRestricted is true when any bit of _f261b_ is set, not one particular flag.
                // With no window or no circuit it is false.
                bool isRestricted = (_f1202_ != null) && (_f1202_._f288_ != null) && (_f1202_._f288_._f1ba5_._f261b_ != 0);

                // temp holds the project from _f10c0_; the print, export and project items test it
                // and its _f32a9_ for null before reading them.
                GalriVia.FTProject temp = _f10c0_;
                // The settings object _f11e2_ supplies check states throughout the method (expert
                // mode, snaps, connect automatically, always on top); without it nothing past this
                // point is refreshed.
                if (_f11e2_ == null) return;
                // _f1797_ is touched only when _f165b_ has text and the item is Available; its
                // check state then follows whether SharedResources._f1110_ differs from the fixed
                // string compared here.
                if ((!string.IsNullOrEmpty(_f165b_)) && (_f1797_.Available)) _f1797_.Checked = (GalriVia.SharedResources._f1110_ != "XX");
                MenuItemExpertMode.Checked = _f11e2_._f1122_;
                // simulationStopped counts a missing window or circuit as stopped, so it never
                // blocks an item on its own in that case; most groups below test _f1202_ and
                // _f288_ for null separately.
                bool simulationStopped = ((_f1202_ == null) || (_f1202_._f288_ == null) || (_f1202_._f288_._f203a_ == GalriVia.FTCircuit._f2039_.None));
                // editAllowed needs _f2034_ false and the WBT_NOEDIT bit clear, and is also true
                // when there is no circuit. Example: _f261b_ holding only WBT_NOSAVE leaves
                // editAllowed true but makes isRestricted true.
                bool editAllowed = ((_f1202_ == null) || (_f1202_._f288_ == null) || ((!_f1202_._f288_._f2034_) && ((_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) == 0)));
                // The Execute button image is reset to its normal picture whenever the simulation
                // is not in Start. The image is compared first so it is not reassigned needlessly.
                // A diagram without a circuit counts as not started.
                if ((_f1202_ == null) || (_f1202_._f288_ == null) || (_f1202_._f288_._f203a_ != GalriVia.FTCircuit._f2039_.Start))
                    if (ToolStripButtonExecute.Image != play_norm_bmp) ToolStripButtonExecute.Image = play_norm_bmp;

                try
                {
                    // Printer enumeration and the file items sit in their own try: if anything
                    // here throws, the remaining file items keep their old state, but the refresh
                    // goes on with undo and redo.
                    bool printerInstalled = (PrinterSettings.InstalledPrinters.Count > 0);
                    if (_f1202_ != null && _f1202_._f288_ != null)
                    {
                        // Saving needs editing allowed, the simulation stopped and the WBT_NOSAVE
                        // bit clear; Save, its button and Save As share this one value.
                        bool saveEnabled = editAllowed && simulationStopped && ((_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOSAVE) == 0);
                        ToolStripButtonSave.Enabled = MenuItemSaveFile.Enabled = saveEnabled;
                        MenuItemSaveFileAs.Enabled = saveEnabled;
                        MenuItemCloseFile.Enabled = true;
                        // Printing needs an installed printer and something to print: components
                        // in this circuit or, failing that, at least one circuit in the project
                        // held by temp. Page preview looks only at this circuit's components.
                        ToolStripButtonPrint.Enabled = MenuItemPrintFile.Enabled = printerInstalled && ((_f1202_._f288_.Components.Count > 0) || ((temp != null) && (temp._f32a9_ != null) && (temp._f32a9_.AllCircuits.Count > 0)));
                        MenuItemExportCircuit.Enabled = (_f1202_._f288_.Components.Count > 0) || ((temp != null) && (temp._f32a9_ != null) && (temp._f32a9_.AllCircuits.Count > 0));
                        MenuItemPagePreview.Enabled = (_f1202_._f288_.Components.Count > 0) && printerInstalled;
                        MenuItemPageSetup.Enabled = printerInstalled;
                    } else
                    {
                        ToolStripButtonSave.Enabled = MenuItemSaveFile.Enabled = false;
                        MenuItemSaveFileAs.Enabled = false;
                        MenuItemCloseFile.Enabled = false;
                        // Without a circuit, printing and export depend only on the project in
                        // temp having circuits, so a project can still be printed with no circuit
                        // window open.
                        ToolStripButtonPrint.Enabled = MenuItemPrintFile.Enabled = printerInstalled && (temp != null) && (temp._f32a9_ != null) && (temp._f32a9_.AllCircuits.Count > 0);
                        MenuItemExportCircuit.Enabled = (temp != null) && (temp._f32a9_ != null) && (temp._f32a9_.AllCircuits.Count > 0);
                        MenuItemPagePreview.Enabled = MenuItemPageSetup.Enabled = false;
                    }
                } catch
                {
                }

                // Both drop-downs are emptied on every refresh and refilled below; without this,
                // entries would pile up with each call. When the refill branch is not reached, the
                // buttons are disabled instead.
                ToolStripSplitButtonUndo.DropDownItems.Clear();
                ToolStripSplitButtonRedo.DropDownItems.Clear();
                if ((_f1202_ != null) && (_f1202_._f288_ != null) && simulationStopped && editAllowed)
                {
                    // _f2154_ works as a position in the action list: entries below it are listed
                    // for undo, entries from it up to _f2155_ for redo. _f220b_ gives the text for
                    // an index, and a null or empty text at _f2154_ - 1 disables undo.
                    string text = _f1202_._f288_._f220b_(_f1202_._f288_._f2154_ - 1);
                    if ((text != null) && (text.Length > 0))
                    {
                        MenuItemUndo.Text = GalriVia.SharedResources.TransProg("~MenuItemUndo") + ": " + GalriVia.SharedResources.TransProg(text);
                        // The list runs from the newest undo entry down to index 0 and is cut off
                        // at 25 items. Example: with _f2154_ = 30, items for indices 29 to 5 are
                        // added; n then reaches 25, and since 25 < 30 a separator and a summary
                        // item follow.
                        int n = 0;
                        for (int i = _f1202_._f288_._f2154_ - 1; i >= 0; i--)
                        {
                            System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem();
                            // The item's Name holds its index as text, and the click handler
                            // _f1399_ receives the item itself, so Name is where that index
                            // travels.
                            item.Name = i.ToString();
                            item.Text = GalriVia.SharedResources.TransProg(_f1202_._f288_._f220b_(i));
                            item.Click += new EventHandler(this._f1399_);
                            ToolStripSplitButtonUndo.DropDownItems.Add(item);
                            // n counts the items added, and the summary is added only when more
                            // entries exist than were listed. With _f2154_ = 25 exactly, n = 25 is
                            // not below 25, so the list ends without a separator.
                            if (++n >= 25)
                            {
                                try
                                {
                                    if (n < _f1202_._f288_._f2154_)
                                    {
                                        System.Windows.Forms.ToolStripSeparator item2 = new System.Windows.Forms.ToolStripSeparator();
                                        ToolStripSplitButtonUndo.DropDownItems.Add(item2);
                                        item = new System.Windows.Forms.ToolStripMenuItem();
                                        // The summary item points to index 0, the oldest entry,
                                        // and its text gives the total count followed by the
                                        // translated ~MenuItemUndoRedoNActions resource.
                                        item.Name = "0";
                                        item.Text = _f1202_._f288_._f2154_.ToString() + " " + GalriVia.SharedResources.TransProg("~MenuItemUndoRedoNActions");
                                        item.Click += new EventHandler(this._f1399_);
                                        ToolStripSplitButtonUndo.DropDownItems.Add(item);
                                    }
                                } catch
                                {
                                }
                                // The loop stops after the 25th item whether or not the summary
                                // was added; an exception while adding the summary is swallowed
                                // and does not stop the redo part.
                                break;
                            }
                        }
                        ToolStripSplitButtonUndo.Enabled = true;
                        MenuItemUndo.Enabled = true;
                    } else
                    {
                        ToolStripSplitButtonUndo.Enabled = MenuItemUndo.Enabled = false;
                    }
                    // The redo text is read at _f2154_ itself, the first entry past the undo
                    // position.
                    text = _f1202_._f288_._f220b_(_f1202_._f288_._f2154_);
                    if ((text != null) && (text.Length > 0))
                    {
                        MenuItemRedo.Text = GalriVia.SharedResources.TransProg("~MenuItemRedo") + ": " + GalriVia.SharedResources.TransProg(text);
                        int n = 0;
                        // Redo items run upward from _f2154_ to _f2155_ - 1, again capped at 25.
                        // Example: _f2154_ = 10 and _f2155_ = 50 give 40 entries; indices 10 to 34
                        // are listed, then, since 25 < 40, a separator and a summary item named 49
                        // with the count 40.
                        for (int i = _f1202_._f288_._f2154_; i < _f1202_._f288_._f2155_; i++)
                        {
                            System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem();
                            item.Name = i.ToString();
                            item.Text = GalriVia.SharedResources.TransProg(_f1202_._f288_._f220b_(i));
                            item.Click += new EventHandler(this._f139a_);
                            ToolStripSplitButtonRedo.DropDownItems.Add(item);
                            if (++n >= 25)
                            {
                                try
                                {
                                    if (n < _f1202_._f288_._f2155_ - _f1202_._f288_._f2154_)
                                    {
                                        System.Windows.Forms.ToolStripSeparator item2 = new System.Windows.Forms.ToolStripSeparator();
                                        ToolStripSplitButtonRedo.DropDownItems.Add(item2);
                                        item = new System.Windows.Forms.ToolStripMenuItem();
                                        // The redo summary targets the last entry, _f2155_ - 1,
                                        // the opposite end from the undo summary's index 0.
                                        item.Name = (_f1202_._f288_._f2155_ - 1).ToString();
                                        item.Text = (_f1202_._f288_._f2155_ - _f1202_._f288_._f2154_).ToString() + " " + GalriVia.SharedResources.TransProg("~MenuItemUndoRedoNActions");
                                        item.Click += new EventHandler(this._f139a_);
                                        ToolStripSplitButtonRedo.DropDownItems.Add(item);
                                    }
                                } catch
                                {
                                }
                                break;
                            }
                        }
                        ToolStripSplitButtonRedo.Enabled = true;
                        MenuItemRedo.Enabled = true;
                    } else
                    {
                        ToolStripSplitButtonRedo.Enabled = MenuItemRedo.Enabled = false;
                    }
                } else
                {
                    // While the simulation runs, editing is locked, or no circuit exists, undo and
                    // redo are simply disabled, and the menu item texts stay as they were.
                    ToolStripSplitButtonUndo.Enabled = MenuItemUndo.Enabled = false;
                    ToolStripSplitButtonRedo.Enabled = MenuItemRedo.Enabled = false;
                }

                // The library window, docked or floating, is no MDI child: it counts as the active
                // one while it holds the focus.
                bool libraryActive = (_f806_ != null) && _f806_.ContainsFocus;
                // Three cases decide cut, copy, paste and delete: a circuit while the library is
                // not focused, the library focused, or neither. Because the first test requires
                // !libraryActive, the library case applies whenever the library holds the focus,
                // circuit or not.
                if ((_f1202_ != null) && (_f1202_._f288_ != null) && !libraryActive)
                {
                    if (simulationStopped && editAllowed)
                    {
                        // _e35_ is the view in which MenuItemViewCircuitDiagram is checked further
                        // down. F12 is put on the other view's item, so in this state it switches
                        // away from the current view: here to the parts list, in the else branch
                        // back to the diagram.
                        if (_f1202_._f2a0_ == _c17_._f29f_._e35_)
                        {
                            MenuItemViewCircuitDiagram.ShortcutKeys = System.Windows.Forms.Keys.None; MenuItemViewPartsList.ShortcutKeys = System.Windows.Forms.Keys.F12;
                            // A non-empty _f24ca_ list enables cut, copy and delete together and
                            // sets anyComponentSelected. Otherwise only delete can still be
                            // enabled, when _f24c7_(1) or _f24cf_(1, false) returns a non-empty
                            // list.
                            if (_f1202_._f288_._f24ca_().Count > 0)
                            {
                                canCutCopy = canDelete = true;
                                ToolStripButtonCut.Enabled = MenuItemCut.Enabled = true;
                                ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = true;
                                MenuItemDelete.Enabled = true;
                                anyComponentSelected = true;
                            } else
                            {
                                ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                                ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = false;
                                if ((_f1202_._f288_._f24c7_(1).Count > 0) || (_f1202_._f288_._f24cf_(1, false).Count > 0))
                                    MenuItemDelete.Enabled = canDelete = true;
                                else
                                    MenuItemDelete.Enabled = false;
                            }
                            // Paste is offered when the _c1eb_ check _f387d_ or either of _f1210_
                            // and _f1211_ returns true. || stops at the first true result, so the
                            // later checks run only when the earlier ones fail; the same value
                            // lands in canPaste for _f302_.
                            GalriVia._c1eb_ PasteHaemmer = new GalriVia._c1eb_(null);
                            canPaste = ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = (PasteHaemmer._f387d_()) || (_f1210_()) || (_f1211_());
                        } else
                        {
                            // Outside the _e35_ view nothing can be cut, copied, deleted or
                            // pasted, even on a stopped, editable circuit.
                            MenuItemViewPartsList.ShortcutKeys = System.Windows.Forms.Keys.None; MenuItemViewCircuitDiagram.ShortcutKeys = System.Windows.Forms.Keys.F12;
                            canCutCopy = canDelete = false;
                            ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                            ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = false;
                            MenuItemDelete.Enabled = false;
                            canPaste = ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                        }
                    } else
                    {
                        // With a running simulation or locked editing, all clipboard items are
                        // disabled and the clipboard flags keep their false start values.
                        ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                        ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = false;
                        ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                        MenuItemDelete.Enabled = false;
                    }
                } else if (libraryActive)
                {
                    // With the library focused, only Copy can be enabled, following
                    // _f806_._f7a0_(); nothing can be cut, pasted or deleted there.
                    ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = _f806_._f7a0_();
                    ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                    ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                    MenuItemDelete.Enabled = false;
                } else
                {
                    ToolStripButtonCut.Enabled = MenuItemCut.Enabled = false;
                    ToolStripButtonCopy.Enabled = MenuItemCopy.Enabled = false;
                    ToolStripButtonPaste.Enabled = MenuItemPaste.Enabled = false;
                    MenuItemDelete.Enabled = false;
                }

                // The grouping checks run only on a stopped, editable circuit; elsewhere the flags
                // stay false. _f55b_ is asked twice, differing only in the third argument: once
                // for grouping and once for making a bitmap.
                if ((_f1202_ != null) && (_f1202_._f288_ != null) && simulationStopped && editAllowed)
                {
                    canGroup = _f1202_._f55b_(true, false, false);
                    canUngroup = _f1202_._f55e_(true);
                    canMakeBitmap = _f1202_._f55b_(true, false, true);
                }
                MenuItemGroupComponents.Enabled = canGroup;
                MenuItemGroupComponentsToolStripMenuItem.Enabled = canGroup;
                MenuItemUngroup.Enabled = canUngroup;
                MenuItemTomakeBitmap.Enabled = canMakeBitmap;
                if ((_f1202_ != null) && (_f1202_._f288_ != null) && simulationStopped && editAllowed)
                {
                    // _f63d_ is called with true and then with false as its first argument; these
                    // results set no item here and only travel to _f302_ at the end.
                    canEditDynamicAttributes = _f1202_._f63d_(true, true);
                    canEditStaticAttributes = _f1202_._f63d_(false, true);
                }
                MenuItemGroupComponents.Enabled = canGroup;
                MenuItemGroupComponentsToolStripMenuItem.Enabled = canGroup;
                MenuItemUngroup.Enabled = canUngroup;
                MenuItemTomakeBitmap.Enabled = canMakeBitmap;
                if ((_f1202_ != null) && (_f1202_._f288_ != null) && simulationStopped && editAllowed)
                {
                    // One mirror check from _f565_(1.0, 1.0) covers the Mirror parent and both its
                    // horizontal and vertical items and buttons, so both directions are offered
                    // together or not at all. Rotation follows _f562_(0.0).
                    canMirror = _f1202_._f565_(1.0, 1.0);
                    canRotate = _f1202_._f562_(0.0);
                }
                ToolStripButtonRotate.Enabled = MenuItemRotate.Enabled = canRotate;
                MenuItemMirror.Enabled = canMirror;
                MenuItemMirrorHorizontally.Enabled = ToolStripButtonHMirror.Enabled = canMirror;
                MenuItemMirrorVertically.Enabled = ToolStripButtonVMirror.Enabled = canMirror;
                if ((_f1202_ != null) && (_f1202_._f288_ != null) && simulationStopped && editAllowed)
                {
                    // All six alignment directions and the Align parent menu share one result from
                    // _f55a_, called with the Check value of _f559_.
                    canAlign = _f1202_._f55a_(_c17_._f559_.Check);
                }
                MenuItemAlign.Enabled = canAlign;
                ToolStripButtonAlignLeft.Enabled = MenuItemAlignLeft.Enabled = canAlign;
                ToolStripButtonAlignHCenter.Enabled = MenuItemAlignHCenter.Enabled = canAlign;
                ToolStripButtonAlignRight.Enabled = MenuItemAlignRight.Enabled = canAlign;
                ToolStripButtonAlignTop.Enabled = MenuItemAlignTop.Enabled = canAlign;
                ToolStripButtonAlignVCenter.Enabled = MenuItemAlignVCenter.Enabled = canAlign;
                ToolStripButtonAlignBottom.Enabled = MenuItemAlignBottom.Enabled = canAlign;
                // These check states come from form fields and the settings object, and they are
                // refreshed in every state, even without a circuit.
                MenuItemEnableScale.Checked = ToolStripButtonEnableScale.Checked = _f10e8_;
                MenuItemEnableRotate.Checked = ToolStripButtonEnableRotate.Checked = _f10e9_;
                MenuItemEditPolyline.Checked = ToolStripButtonEditPolyLine.Checked = _f10ea_;
                MenuItemProtectConnectorTexts.Checked = _f11e2_._f110b_;
                MenuItemConnectAutomatically.Checked = ToolStripButtonConnectAutomatically.Checked = _f11e2_._f1145_;
                if ((_f1202_ != null) && (_f1202_._f288_ != null) && simulationStopped && editAllowed)
                {
                    // Terminal-description and connect-while-there states are set only on a
                    // stopped, editable circuit; otherwise they keep their last state. They come
                    // from the _c17_ helpers show_terminal_descriptions and
                    // connect_while_there_enabled further down.
                    ViewMenuShowTerminalDescription.Checked = (_f1202_ != null) && _f1202_.show_terminal_descriptions();
                    ViewMenuShowTerminalDescription.Enabled = (_f1202_ != null) && (_f1202_._f288_ != null) && (_f1202_._f288_.Components.Count > 0);
                    ContextMenuShowTerminalDescription.Checked = (_f1202_ != null) && _f1202_.show_terminal_descriptions();
                    ToolsEnableConnectionWhileThere.Checked = (_f1202_ != null) && _f1202_.connect_while_there_enabled();
                }
                ViewMenuPreview.Checked = GalriVia.SharedResources.UseActualComponentForPreview;
                ViewMenuFluidFilter.Checked = GalriVia.SharedResources.UseActualFluidForFilter;

                // The two view checks below are separate ifs, so only the branch for the window's
                // current _f2a0_ value sets the zoom and display items.
                if ((_f1202_ != null) && (_f1202_._f288_ != null))
                {
                    if (_f1202_._f2a0_ == _c17_._f29f_._e35_)
                    {
                        MenuItemViewPartsList.Checked = false;
                        MenuItemViewCircuitDiagram.Checked = true;
                        // Zoom in stays enabled while _f28d_() is below _f28a_, and zoom out while
                        // it is above _f289_. Example: if _f28d_() returns exactly _f28a_, zoom in
                        // is disabled, and zoom out stays enabled as long as _f28a_ > _f289_.
                        MenuItemViewZoomIn.Enabled = ToolStripButtonZoomIn.Enabled = (_f1202_._f28d_() < _f1202_._f28a_);
                        MenuItemViewZoomOut.Enabled = ToolStripButtonZoomOut.Enabled = (_f1202_._f28d_() > _f1202_._f289_);
                        MenuItemViewFitToWindow.Enabled = ToolStripButtonFitToWindow.Enabled = (_f1202_._f288_.Components.Count > 0);
                        MenuItemViewZoomRect.Enabled = ToolStripButtonZoomRect.Enabled = (_f1202_._f288_.Components.Count > 0);
                        MenuItemViewZoomRect.Checked = ToolStripButtonZoomRect.Checked = _f1202_._f4d8_();
                        MenuItemViewPreviousView.Enabled = ToolStripButtonLastView.Enabled = _f1202_._f2f5_;
                        // No Zoom is checked when _f28d_() matches SharedResources.dpi_scale under
                        // FTCompare._f2c54_, so this check follows the display scale value.
                        MenuItemViewNoZoom.Enabled = ToolStripButtonNoZoom.Enabled = true; ToolStripButtonNoZoom.Checked = GalriVia.FTCompare._f2c54_(_f1202_._f28d_(), GalriVia.SharedResources.dpi_scale);
                        // On a restricted circuit the grid, page divider, ruler and page border
                        // toggles are disabled, but their check marks still show the window's
                        // current settings.
                        MenuItemShowGrid.Enabled = ToolStripButtonViewGrid.Enabled = !isRestricted;
                        MenuItemShowGrid.Checked = ToolStripButtonViewGrid.Checked = _f1202_._f2dd_;
                        MenuItemShowPageDividers.Enabled = ToolStripButtonViewPageDividers.Enabled = !isRestricted;
                        MenuItemShowPageDividers.Checked = ToolStripButtonViewPageDividers.Checked = _f1202_._f2df_;
                        MenuItemShowRulers.Enabled = ToolStripButtonViewRulers.Enabled = !isRestricted;
                        MenuItemShowRulers.Checked = ToolStripButtonViewRulers.Checked = _f1202_._f2de_;
                        MenuItemShowPageBorders.Enabled = ToolStripButtonViewPageBorders.Enabled = !isRestricted;
                        MenuItemShowPageBorders.Checked = ToolStripButtonViewPageBorders.Checked = _f1202_._f2dc_;
                        MenuItemDisplaySwitchingElementsTable.Enabled = true;
                        // Connector descriptions and terminal direction arrows each take an
                        // _f2027_ value, shown as three menu items with one check mark each for
                        // All, Individual and None.
                        MenuItemDisplaySwitchingElementsTable.Checked = _f1202_._f288_._f2022_;
                        MenuItemDisplayConnectorDescriptions.Enabled = true;
                        MenuItemDisplayConnectorDescriptionsAll.Checked = (_f1202_._f288_._f2028_ == GalriVia.FTCircuit._f2027_.All);
                        MenuItemDisplayConnectorDescriptionsIndividual.Checked = (_f1202_._f288_._f2028_ == GalriVia.FTCircuit._f2027_.Individual);
                        MenuItemDisplayConnectorDescriptionsNone.Checked = (_f1202_._f288_._f2028_ == GalriVia.FTCircuit._f2027_.None);
                        MenuItemDisplayTerminalDirections.Enabled = true;
                        ViewMenuDirectionArrowsForAllTerminals.Checked = (_f1202_._f288_._f2029_ == GalriVia.FTCircuit._f2027_.All);
                        ViewMenuDirectionArrowsForSelectedTerminals.Checked = (_f1202_._f288_._f2029_ == GalriVia.FTCircuit._f2027_.Individual);
                        ViewMenuDirectionArrowsForNoTerminals.Checked = (_f1202_._f288_._f2029_ == GalriVia.FTCircuit._f2027_.None);
                        SpecialFluidOpticsMenu.Enabled = true;
                        SpecialFluidOpticsMenu.Checked = _f1202_._f288_._f2024_;
                        ViewMenuComponentProperties.Checked = _f1202_._f288_._f2023_;
                        MenuItemViewGrafcet.Enabled = true;
                        ViewMenuCircuitDiagnosis.Enabled = true;
                    }
                    // _e36_ is the view in which MenuItemViewPartsList is checked. Here every
                    // zoom, grid, page, ruler and display item is disabled and unchecked.
                    if (_f1202_._f2a0_ == _c17_._f29f_._e36_)
                    {
                        MenuItemViewPartsList.Checked = true;
                        MenuItemViewCircuitDiagram.Checked = false;
                        MenuItemViewZoomIn.Enabled = ToolStripButtonZoomIn.Enabled = false;
                        MenuItemViewZoomOut.Enabled = ToolStripButtonZoomOut.Enabled = false;
                        MenuItemViewFitToWindow.Enabled = ToolStripButtonFitToWindow.Enabled = false;
                        MenuItemViewZoomRect.Enabled = ToolStripButtonZoomRect.Enabled = false;
                        MenuItemViewZoomRect.Checked = ToolStripButtonZoomRect.Checked = false;
                        MenuItemViewPreviousView.Enabled = ToolStripButtonLastView.Enabled = false;
                        MenuItemViewNoZoom.Enabled = ToolStripButtonNoZoom.Enabled = false;
                        MenuItemShowGrid.Enabled = ToolStripButtonViewGrid.Enabled = false;
                        MenuItemShowGrid.Checked = ToolStripButtonViewGrid.Checked = false;
                        MenuItemShowPageBorders.Enabled = ToolStripButtonViewPageBorders.Enabled = false;
                        MenuItemShowPageBorders.Checked = ToolStripButtonViewPageBorders.Checked = false;
                        MenuItemDisplaySwitchingElementsTable.Enabled = false;
                        MenuItemDisplaySwitchingElementsTable.Checked = false;
                        MenuItemDisplayConnectorDescriptions.Enabled = false;
                        MenuItemDisplayTerminalDirections.Enabled = false;
                        SpecialFluidOpticsMenu.Enabled = false;
                        MenuItemShowPageDividers.Enabled = ToolStripButtonViewPageDividers.Enabled = false;
                        MenuItemShowPageDividers.Checked = ToolStripButtonViewPageDividers.Checked = false;
                        MenuItemShowRulers.Enabled = ToolStripButtonViewRulers.Enabled = false;
                        MenuItemShowRulers.Checked = ToolStripButtonViewRulers.Checked = false;
                        ViewMenuCircuitDiagnosis.Enabled = false;
                    }
                } else
                {
                    // Without a circuit the view items are disabled and unchecked; this branch
                    // also disables MenuItemViewGrafcet.
                    MenuItemViewZoomIn.Enabled = ToolStripButtonZoomIn.Enabled = false;
                    MenuItemViewZoomOut.Enabled = ToolStripButtonZoomOut.Enabled = false;
                    MenuItemViewFitToWindow.Enabled = ToolStripButtonFitToWindow.Enabled = false;
                    MenuItemViewZoomRect.Enabled = ToolStripButtonZoomRect.Enabled = false;
                    MenuItemViewZoomRect.Checked = ToolStripButtonZoomRect.Checked = false;
                    MenuItemViewPreviousView.Enabled = ToolStripButtonLastView.Enabled = false;
                    MenuItemViewNoZoom.Enabled = ToolStripButtonNoZoom.Enabled = false;
                    MenuItemShowGrid.Enabled = ToolStripButtonViewGrid.Enabled = false;
                    MenuItemShowGrid.Checked = ToolStripButtonViewGrid.Checked = false;
                    MenuItemShowPageBorders.Enabled = ToolStripButtonViewPageBorders.Enabled = false;
                    MenuItemShowPageBorders.Checked = ToolStripButtonViewPageBorders.Checked = false;
                    MenuItemShowPageDividers.Enabled = ToolStripButtonViewPageDividers.Enabled = false;
                    MenuItemShowPageDividers.Checked = ToolStripButtonViewPageDividers.Checked = false;
                    MenuItemShowRulers.Enabled = ToolStripButtonViewRulers.Enabled = false;
                    MenuItemShowRulers.Checked = ToolStripButtonViewRulers.Checked = false;
                    ViewMenuCircuitDiagnosis.Enabled = false;
                    MenuItemViewGrafcet.Enabled = false;
                }
                // The view-mode items need a window and no restriction. Terminal simulation needs
                // _f361_() to report a state other than None, which is the same test that opens
                // the SWF branch of the simulation controls below.
                MenuItemViewMode.Enabled = (_f1202_ != null) && !isRestricted;
                MenuItemViewCircuitDiagram.Enabled = (_f1202_ != null) && !isRestricted;
                MenuItemViewPartsList.Enabled = (_f1202_ != null) && !isRestricted;
                MenuItemTerminalSimulation.Enabled = (_f1202_ != null) && (_f1202_._f361_() != Didactic._fbbb_.None);
                // The check mark is the inverse of DisableAlwaysOnTop, so a false field shows the
                // option checked.
                OptionsMenuCircuitDiagramAlwaysOnTop.Checked = !_f11e2_.DisableAlwaysOnTop;
                toolStripButtonSnapGrid.Checked = _f11e2_._f1132_;
                toolStripButtonSnapEndPoint.Checked = _f11e2_._f1133_;
                toolStripButtonSnapMidPoint.Checked = _f11e2_._f1134_;
                toolStripButtonSnapCenter.Checked = _f11e2_._f1135_;
                toolStripButtonSnapIntersection.Checked = _f11e2_._f1136_;
                toolStripButtonSnapConnector.Checked = _f11e2_._f1137_;
                // The draw and dimension mode buttons mirror the window's current mode only on a
                // stopped, unrestricted circuit; in any other state they keep their previous check
                // marks. Each menu item and its button share one result from _f1202_, and
                // toolStripButtonEditMode reflects IsMode_NormalMode.
                if ((_f1202_ != null) && (_f1202_._f288_ != null))
                {
                    if (simulationStopped && !isRestricted)
                    {
                        MenuItemDrawConductionLine.Checked = ToolStripButtonDrawConductionLine.Checked = _f1202_.IsMode_AddComponent();
                        MenuItemDrawLine.Checked = ToolStripButtonDrawLine.Checked = _f1202_.IsMode_AddValve();
                        MenuItemDrawPolyLine.Checked = ToolStripButtonDrawPolyLine.Checked = _f1202_.IsMode_DrawPolyLine();
                        MenuItemDrawRectangle.Checked = ToolStripButtonDrawRectangle.Checked = _f1202_.IsMode_DrawRectangle();
                        MenuItemDrawCircle.Checked = ToolStripButtonDrawCircle.Checked = _f1202_.IsMode_DrawCircle();
                        MenuItemDrawEllipse.Checked = ToolStripButtonDrawEllipse.Checked = _f1202_.IsMode_DrawEllipse();
                        MenuItemDrawText.Checked = ToolStripButtonDrawText.Checked = _f1202_.IsMode_AddText();
                        MenuItemDrawStaticTable.Checked = ToolStripButtonDrawStaticTable.Checked = _f1202_.IsMode_AddDrawing();
                        MenuItemDrawImage.Checked = ToolStripButtonDrawImage.Checked = _f1202_.IsMode_EditImage();
                        MenuItemDrawPartsList.Checked = ToolStripButtonDrawPartsList.Checked = _f1202_.IsMode_DrawLine();
                        MenuItemDrawTerminalAssignmentDiagram.Checked = ToolStripButtonDrawListOrTable.Checked = _f1202_.IsMode_AddPowerDevice();
                        MenuItemDrawCableMap.Checked = _f1202_.IsMode_EditText();
                        MenuItemDrawCableList.Checked = _f1202_.IsMode_EditFlexList();
                        MenuItemDrawTubeList.Checked = _f1202_.IsMode_EditTextAlignment();
                        MenuItemDrawWiringList.Checked = _f1202_.IsMode_EditFlexListItems();
                        MenuItemDimH.Checked = ToolStripButtonDimH.Checked = _f1202_.IsMode_AddTestPoint();
                        MenuItemDimV.Checked = ToolStripButtonDimV.Checked = _f1202_.IsMode_AddTestGroup();
                        MenuItemDimD.Checked = ToolStripButtonDimD.Checked = _f1202_.IsMode_AddComputeMechanical();
                        MenuItemDimA.Checked = ToolStripButtonDimA.Checked = _f1202_.IsMode_EditComputeMechanical();
                        MenuItemDimF.Checked = ToolStripButtonDimF.Checked = _f1202_.IsMode_AddFreeMove();
                        MenuItemDrawTerm.Checked = ToolStripButtonDrawSingleTerminal.Checked = _f1202_.IsMode_AddMasterValve();
                        MenuItemDrawTerms.Checked = ToolStripButtonDrawMultipleTerminals.Checked = _f1202_._f4d7_();
                        MenuItemDrawCable.Checked = ToolStripButtonDrawCable.Checked = _f1202_.IsMode_AddPowerElement();
                        toolStripButtonEditMode.Checked = _f1202_.IsMode_NormalMode();
                    }
                }

                // This flag is raised when the mode list has no selection and no entries. Later it
                // blocks the simulation controls and, on a circuit with _f2034_ set, meter
                // insertion.
                bool need_a_circuit_valdiation_first = false;
                // The diagnosis block has its own try, so a failure in it still lets the project,
                // window and simulation items be refreshed.
                try
                {
                    // Diagnosis
                    MenuItemShowDiagnosisToolStrip.Checked = _f11e2_._f112c_;
                    // Everything in this block depends on SharedResources._f2517_ reporting the
                    // Diagnosis feature; without it the repair and meter items are left as they
                    // were.
                    if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Diagnosis))
                    {
                        bool activeCircuitAvailable = (_f1202_ != null) && (_f1202_._f288_ != null);

                        // Once the simulation is stopped, an active repair mode is ended and both
                        // of its controls are unchecked, so repair does not carry over into
                        // editing.
                        if (simulationStopped && MenuItemActivateRepairMode.Checked)
                        {
                            deactivate_repair_mode();
                            MenuItemActivateRepairMode.Checked = toolStripButtonRepair.Checked = false;
                        }

                        // While the simulation runs, the mode box _f17ac_ is locked. Repair is
                        // offered only when the selected entry is a _c15c_ that has a repair mode
                        // other than None and at least one item in _f2c25_; any other selection
                        // keeps it disabled.
                        if (!simulationStopped)
                        {
                            _f17ac_.Enabled = false;
                            bool mode_has_no_content = true;
                            bool mode_allows_repair = false;
                            if (_f17ac_.SelectedItem != null && _f17ac_.SelectedItem is GalriVia._c15a_._c15b_._c15c_)
                            {
                                GalriVia._c15a_._c15b_._c15c_ mode = (GalriVia._c15a_._c15b_._c15c_)_f17ac_.SelectedItem;
                                mode_has_no_content = mode._f2c25_.Count < 1;
                                if (mode._f2c19_ != GalriVia._c15a_._c15b_._c15c_.RepairMode.None)
                                    mode_allows_repair = true;
                            }
                            MenuItemActivateRepairMode.Enabled = toolStripButtonRepair.Enabled = mode_allows_repair && !mode_has_no_content;
                        }
                        else
                        {
                            GalriVia._c15a_._c15b_ mset;
                            // _f16e8_ returns the project and hands out its mode set through mset;
                            // mset is read only when the project is not null.
                            GalriVia.FTProject project = _f16e8_(out mset);
                            if (project != null)
                            {
                                try
                                {
                                    // The mode box is refilled only when its Tag does not already
                                    // hold an equal mode set per is_equal_modeset, so an unchanged
                                    // set keeps the current list and selection. A multiple set
                                    // gets a leading "-" entry, then only Visible modes are added,
                                    // and the set is stored in Tag for the next comparison.
                                    if ((_f17ac_.Tag == null) || (!(_f17ac_.Tag is GalriVia._c15a_._c15b_))
                                        || (!GalriVia.FTCompare.is_equal_modeset((GalriVia._c15a_._c15b_)_f17ac_.Tag, mset)))
                                    {
                                        _f17ac_.Items.Clear();
                                        if (mset.multiple)
                                            _f17ac_.Items.Add(new GalriVia._c15a_._c15b_._c15c_("-"));
                                        foreach (GalriVia._c15a_._c15b_._c15c_ m in mset._f2c27_)
                                            if (m.Visible)
                                                _f17ac_.Items.Add(m);
                                        _f17ac_.Tag = mset;
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // The project's stored mode title is matched against each
                                    // entry either as it is or after both sides pass through
                                    // TransProg; the first match ends the search.
                                    if (!string.IsNullOrEmpty(project._f201a_))
                                    {
                                        foreach (GalriVia._c15a_._c15b_._c15c_ m in _f17ac_.Items)
                                            if ((m.Title == project._f201a_) || (GalriVia.SharedResources.TransProg(m.Title) == GalriVia.SharedResources.TransProg(project._f201a_)))
                                            {
                                                // SelectedItem is assigned only when _f2fe8_ reports
                                                // that the current selection differs from m, so a
                                                // matching selection is not reassigned on each
                                                // refresh.
                                                if (!GalriVia.FTCompare._f2fe8_((GalriVia._c15a_._c15b_._c15c_)_f17ac_.SelectedItem, m))
                                                {
                                                    _f17ac_.SelectedItem = m;
                                                }
                                                break;
                                            }
                                    }
                                    // If nothing ended up selected, the first entry is taken; an
                                    // empty list raises need_a_circuit_valdiation_first instead.
                                    if (_f17ac_.SelectedIndex < 0)
                                    {
                                        if (_f17ac_.Items.Count > 0)
                                            _f17ac_.SelectedIndex = 0;
                                        else
                                            need_a_circuit_valdiation_first = true;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Without a project the box holds just a selected "-" entry;
                                    // because the box is enabled only with more than one entry, it
                                    // is then disabled.
                                    _f17ac_.Items.Clear();
                                    _f17ac_.Items.Add(new GalriVia._c15a_._c15b_._c15c_("-"));
                                    _f17ac_.SelectedIndex = 0;
                                }
                                catch
                                {
                                }
                            }
                            _f17ac_.Enabled = _f17ac_.Items.Count > 1;
                            // While the simulation is stopped, repair cannot be switched on from
                            // here; it is only offered during a run.
                            MenuItemActivateRepairMode.Enabled = toolStripButtonRepair.Enabled = false;
                        }
                        // The diagnostics menu needs a circuit, a stopped simulation and no
                        // restriction.
                        DiagnosticsMenu.Enabled = activeCircuitAvailable && simulationStopped && (!isRestricted);

                        if (activeCircuitAvailable)
                        {
                            // Each meter button is checked when _f4ca_ returns true for that meter
                            // kind; the universal meter is asked with the None kind. The repair
                            // controls follow _f4cc_(), the same test deactivate_repair_mode uses.
                            MenuItemInsertVirtualVoltageMeter.Checked = ToolStripButtonInsertVoltageMeter.Checked = _f1202_._f4ca_(GalriVia.FTComponent._c143_._ce7_.CurrentVoltage);
                            MenuItemInsertVirtualCurrentMeter.Checked = ToolStripButtonInsertCurrentMeter.Checked = _f1202_._f4ca_(GalriVia.FTComponent._c143_._ce7_.CurrentCurrent);
                            MenuItemInsertVirtualPressureMeter.Checked = ToolStripButtonInsertPressureMeter.Checked = _f1202_._f4ca_(GalriVia.FTComponent._c143_._ce7_.AbsolutePressure);
                            MenuItemInsertVirtualFlowMeter.Checked = ToolStripButtonInsertFlowMeter.Checked = _f1202_._f4ca_(GalriVia.FTComponent._c143_._ce7_.PneumaticMassFlow);
                            MenuItemInsertVirtualUniversalMeter.Checked = ToolStripButtonInsertUniversalMeter.Checked = _f1202_._f4ca_(GalriVia.FTComponent._c143_._ce7_.None);
                            MenuItemActivateRepairMode.Checked = toolStripButtonRepair.Checked = _f1202_._f4cc_();
                        }
                        // Meter insertion needs a circuit; a pending empty mode list blocks it
                        // only when _f2034_ is set; and a restricted circuit still allows it if
                        // WBT_NOEDIT is clear. Example: restriction from WBT_NOSAVE alone keeps
                        // meters insertable, while WBT_NOEDIT disables them.
                        bool meter_insertion_enabled = activeCircuitAvailable
                            && ((!need_a_circuit_valdiation_first) || (!_f1202_._f288_._f2034_))
                            && ((!isRestricted) || ((_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) != GalriVia._f2616_.WBT_NOEDIT));
                        MenuItemInsertVirtualVoltageMeter.Enabled = ToolStripButtonInsertVoltageMeter.Enabled = meter_insertion_enabled;
                        MenuItemInsertVirtualCurrentMeter.Enabled = ToolStripButtonInsertCurrentMeter.Enabled = meter_insertion_enabled;
                        MenuItemInsertVirtualPressureMeter.Enabled = ToolStripButtonInsertPressureMeter.Enabled = meter_insertion_enabled;
                        MenuItemInsertVirtualFlowMeter.Enabled = ToolStripButtonInsertFlowMeter.Enabled = meter_insertion_enabled;
                        MenuItemInsertVirtualUniversalMeter.Enabled = ToolStripButtonInsertUniversalMeter.Enabled = meter_insertion_enabled;
                    }
                } catch
                {
                }

                // The project window items need prj_wnd and a non-empty Projects. Each tab item is
                // shown only when prj_wnd.Tag is that very item, and because
                // MenuItemViewProject.Enabled is tested first, Tag is never read on a null
                // prj_wnd.
                MenuItemViewProject.Checked = prj_wnd != null && prj_wnd.Visible;
                MenuItemViewProject.Enabled = prj_wnd != null && Projects.Count > 0;
                ProjectFilesTab1.Enabled = ProjectFilesTab1.Visible = toolStripSeparator4.Visible = (MenuItemViewProject.Enabled && prj_wnd.Tag == ProjectFilesTab1);
                ProjectFilesTab2.Enabled = ProjectFilesTab2.Visible = toolStripSeparator7.Visible = (MenuItemViewProject.Enabled && prj_wnd.Tag == ProjectFilesTab2);
                // The object browser items are refreshed only when _f2517_ reports the
                // ObjectBrowser feature; otherwise they keep their state.
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ObjectBrowser))
                {
                    MenuItemViewObjectBrowser.Checked = obj_wnd != null && obj_wnd.Visible;
                    MenuItemViewObjectBrowser.Enabled = obj_wnd != null && Projects.Count > 0;
                    ObjectBrowserTab1.Enabled = ObjectBrowserTab1.Visible = toolStripSeparator8.Visible = (MenuItemViewObjectBrowser.Enabled && obj_wnd.Tag == ObjectBrowserTab1);
                    ObjectBrowserTab2.Enabled = ObjectBrowserTab2.Visible = toolStripSeparator8.Visible = (MenuItemViewObjectBrowser.Enabled && obj_wnd.Tag == ObjectBrowserTab2);
                }
                // The library window items follow _f806_ the same way, with its Tag deciding which
                // of CompLibTab1 and CompLibTab2 is visible.
                _f1728_.Checked = _f806_ != null && _f806_.Visible;
                _f1728_.Enabled = _f806_ != null;
                CompLibTab1.Enabled = CompLibTab1.Visible = toolStripSeparator2.Visible = (_f1728_.Enabled && _f806_.Tag == CompLibTab1);
                CompLibTab2.Enabled = CompLibTab2.Visible = toolStripSeparator5.Visible = (_f1728_.Enabled && _f806_.Tag == CompLibTab2);
                // Removing, renaming and clearing the active library are each asked of _f806_ with
                // true as the argument, and only while the simulation is stopped.
                if ((_f806_ != null) && simulationStopped)
                {
                    MenuItemRemoveActiveLibrary.Enabled = _f806_._f730_(true);
                    MenuItemRenameActiveLibrary.Enabled = _f806_._f723_(true);
                    MenuItemDeleteAllComponentsOnLibraryPage.Enabled = _f806_.all_components_on_active_library_page_can_be_deleted(true);
                } else
                {
                    MenuItemRemoveActiveLibrary.Enabled = false;
                    MenuItemRenameActiveLibrary.Enabled = false;
                    MenuItemDeleteAllComponentsOnLibraryPage.Enabled = false;
                }
                AlwaysOpenProjectInProjectFileBrowserWindowToolStripMenuItem.Checked = !_f11e2_.NewProjectWindow;
                // Select All needs at least one component on a stopped, editable circuit.
                if (_f1202_ != null && _f1202_._f288_ != null && _f1202_._f288_.Components.Count > 0 && simulationStopped && editAllowed)
                    MenuItemSelectAll.Enabled = true;
                else
                    MenuItemSelectAll.Enabled = false;

                // activeProjectExists requires both temp and its _f32a9_. simulationActive is read
                // from the form field _f1215_, not from the circuit's _f203a_ used for
                // simulationStopped.
                bool activeProjectExists = (temp != null) && (temp._f32a9_ != null);
                bool simulationActive = (_f1215_ != GalriVia.FTCircuit._f2039_.None);
                MenuItemProjectProps.Enabled = activeProjectExists;
                ToolStripButtonProjectProps.Enabled = activeProjectExists;
                MenuItemManageCables.Enabled = activeProjectExists;
                MenuItemManageCrossReferences.Enabled = activeProjectExists;
                if (activeProjectExists && (_f1202_ != null) && (!isRestricted))
                {
                    // Add is offered only when _f20b8_ reports the circuit is not in the project
                    // and _f7d6_ returns null for it; Remove only when the circuit is in the
                    // project. A restricted circuit or a missing window disables both.
                    bool activeCircuitInProject = (temp != null) && (temp._f32a9_ != null) && temp._f32a9_._f20b8_(_f1202_._f288_);
                    MenuItemAddActiveWindowToProject.Enabled = (!activeCircuitInProject) && (_f7d6_(_f1202_._f288_) == null);
                    MenuItemRemoveActiveWindowFromProject.Enabled = activeCircuitInProject;
                } else
                {
                    MenuItemAddActiveWindowToProject.Enabled = false;
                    MenuItemRemoveActiveWindowFromProject.Enabled = false;
                }
                // Saving the project, and saving it as a component library, are blocked while
                // simulationActive, but printing, reports and project language stay available.
                MenuItemProjectSave.Enabled = activeProjectExists && !simulationActive;
                MenuItemProjectSaveAs.Enabled = activeProjectExists && !simulationActive;
                // This reads temp._f32a9_ only after activeProjectExists has confirmed both are
                // non-null.
                MenuItemRenumberProjectPages.Enabled = activeProjectExists && (temp._f32a9_.AllCircuits.Count > 0);
                FileProjectsMenuPrint.Enabled = activeProjectExists;
                FileProjectsMenuPrintPreview.Enabled = activeProjectExists;
                FileProjectsMenuWwwProto.Enabled = activeProjectExists;
                FileProjectsMenuReport.Enabled = activeProjectExists;
                MenuItemSaveProjectAsComponentLibrary.Enabled = activeProjectExists && !simulationActive;
                MenuItemProjectLanguage.Enabled = activeProjectExists;
                // The circuit property items need only a window; several are further blocked by
                // restriction, and the drawing check also needs a stopped, editable circuit.
                if (_f1202_ != null)
                {
                    MenuItemCircuitProps.Enabled = !isRestricted;
                    MenuItemPartsListProps.Enabled = true;
                    MenuItemPaperSize.Enabled = !isRestricted;
                    MenuItemCheckDrawing.Enabled = ToolStripButtonCheck.Enabled = simulationStopped && editAllowed;
                    MenuItemCircuitLanguage.Enabled = true;
                    MenuItemCircuitLanguage.Enabled = true;
                    UpdateCrossReferenceListToolStripMenuItem.Enabled = true;
                    MenuItemUpdateSimplVarList.Enabled = !isRestricted;
                    MenuItemRenumberAll.Enabled = !isRestricted;
                } else
                {
                    MenuItemCircuitProps.Enabled = false;
                    MenuItemPartsListProps.Enabled = false;
                    MenuItemPaperSize.Enabled = false;
                    MenuItemCheckDrawing.Enabled = ToolStripButtonCheck.Enabled = false;
                    MenuItemCircuitLanguage.Enabled = false;
                    UpdateCrossReferenceListToolStripMenuItem.Enabled = false;
                    MenuItemUpdateSimplVarList.Enabled = false;
                    MenuItemRenumberAll.Enabled = false;
                }

                // Full simulation control applies when neither WBT_NOSIM nor WBT_SWF_FILE is set.
                // The following branches handle an SWF circuit with terminal simulation, a window
                // that only has _f2b1_ to move through, and the case with none of these.
                if ((_f1202_ != null) && (_f1202_._f288_ != null) && ((_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOSIM) == 0) && ((_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_SWF_FILE) == 0))
                {
                    bool simulationControlsEnabled = true;
                    // simulation_disabled on the circuit or an empty mode list disables all six
                    // controls at once; the check marks below still show the current state.
                    if (_f1202_._f288_.simulation_disabled || need_a_circuit_valdiation_first) simulationControlsEnabled = false;
                    MenuItemSimStop.Enabled = MenuItemSimExecute.Enabled = MenuItemSimPause.Enabled = MenuItemSimStepBack.Enabled = MenuItemSimStep.Enabled = MenuItemSimStateChange.Enabled = simulationControlsEnabled;
                    ToolStripButtonStop.Enabled = ToolStripButtonExecute.Enabled = ToolStripButtonPause.Enabled = ToolStripButtonStepBack.Enabled = ToolStripButtonStep.Enabled = ToolStripButtonStateChange.Enabled = simulationControlsEnabled;
                    // Each run-state button is checked for its own _f203a_ value (Start, Step,
                    // _e9e_, _e57_, or stopped), so at most one of them is checked.
                    ToolStripButtonExecute.Checked = ((_f1202_ != null) && (_f1202_._f288_ != null) && (_f1202_._f288_._f203a_ == GalriVia.FTCircuit._f2039_.Start));
                    ToolStripButtonStep.Checked = ((_f1202_ != null) && (_f1202_._f288_ != null) && (_f1202_._f288_._f203a_ == GalriVia.FTCircuit._f2039_.Step));
                    ToolStripButtonStateChange.Checked = ((_f1202_ != null) && (_f1202_._f288_ != null) && (_f1202_._f288_._f203a_ == GalriVia.FTCircuit._f2039_._e9e_));
                    ToolStripButtonPause.Checked = ((_f1202_ != null) && (_f1202_._f288_ != null) && (_f1202_._f288_._f203a_ == GalriVia.FTCircuit._f2039_._e57_));
                    ToolStripButtonStop.Checked = ((_f1202_ != null) && (_f1202_._f288_ != null) && simulationStopped);
                    // Stepping back and rewinding need a page index above 1, and forward needs one
                    // before the last page. With 10 lines, index 9 disables Forward.
                    if (_f1202_._f2b1_ != null)
                    {
                        MenuItemSimStepBack.Enabled = ToolStripButtonStepBack.Enabled = MenuItemSimRewind.Enabled = ToolStripButtonRewind.Enabled = (_f1202_._f2b2_ > 1);
                        MenuItemSimForward.Enabled = ToolStripButtonForward.Enabled = (_f1202_._f2b1_ != null) && (_f1202_._f2b2_ < _f1202_._f2b1_.Length - 1);
                    } else
                    {
                        MenuItemSimForward.Enabled = MenuItemSimRewind.Enabled = false;
                        ToolStripButtonForward.Enabled = ToolStripButtonRewind.Enabled = false;
                    }
                } else if ((_f1202_ != null) && (_f1202_._f288_ != null) && ((_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_SWF_FILE) != 0) && (_f1202_._f361_() != Didactic._fbbb_.None))
                {
                    // For an SWF circuit, Stop, Execute and Pause follow the terminal state from
                    // _f361_() and are enabled. Stepping back and forward use the same _f2b2_
                    // bounds as the full controls, while Step, State change and Rewind are not set
                    // in this branch.
                    Didactic._fbbb_ terminal_simu_state = _f1202_._f361_();
                    ToolStripButtonStop.Checked = (terminal_simu_state == Didactic._fbbb_.Stop);
                    ToolStripButtonExecute.Checked = (terminal_simu_state == Didactic._fbbb_._e56_);
                    ToolStripButtonPause.Checked = (terminal_simu_state == Didactic._fbbb_._e57_);
                    ToolStripButtonStop.Enabled = ToolStripButtonExecute.Enabled = ToolStripButtonPause.Enabled = true;
                    MenuItemSimStop.Enabled = MenuItemSimExecute.Enabled = MenuItemSimPause.Enabled = true;
                    MenuItemSimStepBack.Enabled = ToolStripButtonStepBack.Enabled = (_f1202_._f2b2_ > 1);
                    MenuItemSimForward.Enabled = ToolStripButtonForward.Enabled = (_f1202_._f2b1_ != null) && (_f1202_._f2b2_ < _f1202_._f2b1_.Length - 1);
                } else if ((_f1202_ != null) && (_f1202_._f2b1_ != null))
                {
                    // With only _f2b1_ available, the user can move backward and forward through
                    // it, but every run control is disabled and all check marks are cleared.
                    // Example: with _f2b1_.Length = 5 and _f2b2_ = 1, back and rewind are disabled
                    // and forward is enabled, since 1 < 4.
                    MenuItemSimStepBack.Enabled = ToolStripButtonStepBack.Enabled = (_f1202_._f2b2_ > 1);
                    MenuItemSimRewind.Enabled = ToolStripButtonRewind.Enabled = (_f1202_._f2b2_ > 1);
                    MenuItemSimForward.Enabled = ToolStripButtonForward.Enabled = (_f1202_._f2b2_ < _f1202_._f2b1_.Length - 1);
                    ToolStripButtonStop.Checked = ToolStripButtonExecute.Checked = ToolStripButtonPause.Checked = ToolStripButtonForward.Checked = ToolStripButtonRewind.Checked = ToolStripButtonStepBack.Checked = ToolStripButtonStep.Checked = ToolStripButtonStateChange.Checked = false;
                    ToolStripButtonStop.Enabled = ToolStripButtonExecute.Enabled = ToolStripButtonPause.Enabled = ToolStripButtonStep.Enabled = ToolStripButtonStateChange.Enabled = false;
                    MenuItemSimStop.Enabled = MenuItemSimExecute.Enabled = MenuItemSimPause.Enabled = MenuItemSimStep.Enabled = MenuItemSimStateChange.Enabled = false;
                } else
                {
                    // With no window, or with neither a circuit nor _f2b1_, every simulation
                    // button and menu item is disabled and unchecked.
                    ToolStripButtonStop.Checked = ToolStripButtonExecute.Checked = ToolStripButtonPause.Checked = ToolStripButtonForward.Checked = ToolStripButtonRewind.Checked = ToolStripButtonStepBack.Checked = ToolStripButtonStep.Checked = ToolStripButtonStateChange.Checked = false;
                    ToolStripButtonStop.Enabled = ToolStripButtonExecute.Enabled = ToolStripButtonPause.Enabled = ToolStripButtonForward.Enabled = ToolStripButtonRewind.Enabled = ToolStripButtonStepBack.Enabled = ToolStripButtonStep.Enabled = ToolStripButtonStateChange.Enabled = false;
                    MenuItemSimStop.Enabled = MenuItemSimExecute.Enabled = MenuItemSimPause.Enabled = MenuItemSimForward.Enabled = MenuItemSimRewind.Enabled = MenuItemSimStepBack.Enabled = MenuItemSimStep.Enabled = MenuItemSimStateChange.Enabled = false;
                }

                if ((_f1202_ != null) && (_f1202_._f288_ != null))
                {
                    MenuItemNewWindow.Enabled = true;
                    MenuItemSplitWindow.Enabled = true;
                    // The split item is checked while split_window exists and is visible.
                    MenuItemSplitWindow.Checked = (split_window != null) && (split_window.Visible);
                    // Closing, closing all and cascading need more than one window in _f10b2_, the
                    // same collection walked at the end of the refresh.
                    MenuItemCloseWindow.Enabled = (_f10b2_.Count > 1);
                    MenuItemCloseAllWindows.Enabled = (_f10b2_.Count > 1);
                    MenuItemCascadeWindows.Enabled = (_f10b2_.Count > 1);
                    MenuItemCycleWindows.Enabled = true;
                } else
                {
                    MenuItemNewWindow.Enabled = false;
                    MenuItemSplitWindow.Enabled = false;
                    MenuItemSplitWindow.Checked = false;
                    MenuItemCloseWindow.Enabled = false;
                    MenuItemCloseAllWindows.Enabled = false;
                    MenuItemCascadeWindows.Enabled = false;
                    MenuItemCycleWindows.Enabled = false;
                }

                // Drawing needs the _e35_ view, a stopped simulation and _f2034_ clear, plus
                // WBT_NOEDIT clear when the circuit is restricted. The result enables or disables,
                // in one sweep, every item of the draw menu, of _f173a_ and _f176d_, and of the
                // insert-objects menu.
                bool drawingAllowed = (_f1202_ != null) && (_f1202_._f288_ != null) && (_f1202_._f2a0_ == _c17_._f29f_._e35_)
                    && simulationStopped && (!_f1202_._f288_._f2034_)
                    && ((!isRestricted) || ((_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) != GalriVia._f2616_.WBT_NOEDIT));
                if (drawingAllowed)
                {
                    foreach (System.Windows.Forms.ToolStripItem item in MenuItemDraw.DropDownItems) item.Enabled = true;
                    foreach (System.Windows.Forms.ToolStripItem item in _f173a_.Items) item.Enabled = true;
                    foreach (System.Windows.Forms.ToolStripItem item in _f176d_.Items) item.Enabled = true;
                    foreach (System.Windows.Forms.ToolStripItem item in MenuItemInsertObjects.DropDownItems) item.Enabled = true;
                    // The database submenu is enabled only when it has entries;
                    // update_insert_menus reads this Enabled value, so it has to run after this
                    // line.
                    MenuItemInsertFromCustomDB.Enabled = (MenuItemInsertFromCustomDB.DropDownItems.Count > 0);
                } else
                {
                    foreach (System.Windows.Forms.ToolStripItem item in MenuItemDraw.DropDownItems) item.Enabled = false;
                    foreach (System.Windows.Forms.ToolStripItem item in _f173a_.Items) item.Enabled = false;
                    foreach (System.Windows.Forms.ToolStripItem item in _f176d_.Items) item.Enabled = false;
                    // While a simulation runs, the voltage, current, pressure and flow meter items
                    // in the insert menu stay enabled. The universal meter item is not in this
                    // list and is disabled with the rest.
                    foreach (System.Windows.Forms.ToolStripItem item in MenuItemInsertObjects.DropDownItems)
                    {
                        if (!simulationStopped && ((item == MenuItemInsertVirtualVoltageMeter) || (item == MenuItemInsertVirtualCurrentMeter) || (item == MenuItemInsertVirtualPressureMeter) || (item == MenuItemInsertVirtualFlowMeter)))
                        {
                            item.Enabled = true;
                            continue;
                        }
                        item.Enabled = false;
                    }
                }

                // Called without rebuilding, it only copies the submenu's enabled state to each
                // database entry.
                update_insert_menus(_f1202_, false);
                // canEditProperties is also passed to _f302_; with no window it stays false.
                canEditProperties = (_f1202_ != null) && _f1202_._f54e_(true);
                MenuItemProperties.Enabled = canEditProperties;
                if (GalriVia.SharedResources.ShowToolWindows)
                {
                    try
                    {
                        // Tool panels are only disabled here, when there is no circuit; nothing in
                        // this method enables them again.
                        if ((_f1202_ == null) || (_f1202_._f288_ == null))
                        {
                            if ((tool_window_1 != null) && (tool_window_1.tool_panel != null)) tool_window_1.tool_panel.Enabled = false;
                            if ((tool_window_2 != null) && (tool_window_2.tool_panel != null)) tool_window_2.tool_panel.Enabled = false;
                            if ((tool_window_3 != null) && (tool_window_3.tool_panel != null)) tool_window_3.tool_panel.Enabled = false;
                        }
                    } catch
                    {
                    }
                }

                // Component Description is offered when all selected components share one name.
                // Each name is _f26e0_(), replaced by _f2633_.MoName when that is a key of
                // SharedResources._fb45_, and null names are skipped. Example: names A and A give
                // choosen_modeset A and enable the item; A and B stop at B with all_modesets_equal
                // false.
                string choosen_modeset = null;
                bool all_modesets_equal = true;

                if (_f1202_ != null && _f1202_._f288_ != null)
                {
                    // Only a stopped simulation is scanned; otherwise choosen_modeset stays null
                    // and the item is disabled.
                    if (simulationStopped)
                    {
                        foreach (GalriVia.FTComponent component in _f1202_._f288_.Components)
                        {
                            if (component.GraphProps.state == GalriVia.FTComponent.ComponentGraphics.State.Selected)
                            {
                                string mo_name = component._f26e0_();
                                if (component._f2633_ != null && !string.IsNullOrEmpty(component._f2633_.MoName) && GalriVia.SharedResources._fb45_.ContainsKey(component._f2633_.MoName))
                                    mo_name = component._f2633_.MoName;
                                if (mo_name != null)
                                {
                                    if (choosen_modeset == null)
                                    {
                                        choosen_modeset = mo_name;
                                    }
                                    else if (choosen_modeset != mo_name)
                                    {
                                        all_modesets_equal = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                canDescribeComponent = (choosen_modeset != null) && all_modesets_equal;
                MenuItemComponentDescription.Enabled = canDescribeComponent;

                // The debug and sample menu items may be null; when present they mirror
                // SharedResources.SimDebug and NoDiagramSamples.
                if (simulation_debug_menu != null)
                    simulation_debug_menu.Checked = GalriVia.SharedResources.SimDebug;

                if (diagram_sample_menu != null)
                    diagram_sample_menu.Checked = GalriVia.SharedResources.NoDiagramSamples;

                if (_f1202_ != null)
                {
                    // _f302_ receives every capability flag gathered above, in a fixed order, plus
                    // canEditConnections from _f56a_(true) and canSearchObjects from
                    // _f1455_(true). Flags not computed in the current state arrive as false.
                    bool canEditConnections = _f1202_._f56a_(true);
                    canSearchObjects = _f1455_(true);
                    _f1202_._f302_(canCutCopy, canDelete, canPaste, canGroup, canUngroup, canMakeBitmap, canRotate, canAlign, canMirror, canEditProperties, canEditConnections, anyComponentSelected, extraOption, canDescribeComponent, canSearchObjects, canEditDynamicAttributes, canEditStaticAttributes);
                }

                // This closes open tool-strip drop-downs on every window in _f10b2_, not just on
                // _f1202_.
                foreach (_c17_ window in _f10b2_)
                    window.close_all_title_bar_buttons();
            } catch
            {
            }
        }

        // The second view of the active circuit when the window is split (null: not split).
        private Form split_window;

        // Tool windows beside the circuit windows (null: not shown); their panels hold the tools.
        private ToolWindow tool_window_1, tool_window_2, tool_window_3;

        /// <summary>
        /// The refresh reads only tool_panel, and only to disable it when there is no circuit.
        /// </summary>
        private class ToolWindow : Form
        {
            public Panel tool_panel;
        }

        // Ends repair mode in the active circuit window: it goes back to normal editing.
        private void deactivate_repair_mode()
        {
            // _f545_ is called only while _f4cc_() returns true, the same test that sets the
            // repair check marks; otherwise nothing happens.
            if (_f1202_ != null && _f1202_._f4cc_()) _f1202_._f545_();
        }

        // The product-database entries of the insert menu can be used only with a circuit open;
        // rebuild also refills them from the database files.
        private void update_insert_menus(_c17_ window, bool rebuild)
        {
            // With rebuild set, _f130a_ runs first, so newly filled entries are covered by the
            // loop. Each entry is enabled only with a window, a circuit in it, and the parent
            // submenu itself enabled; a null window disables all of them.
            if (rebuild) _f130a_();
            foreach (ToolStripItem item in MenuItemInsertFromCustomDB.DropDownItems)
                item.Enabled = window != null && window._f288_ != null && MenuItemInsertFromCustomDB.Enabled;
        }

        public partial class _c88_
        {
            // Circuit windows are not kept above the other windows.
            public bool DisableAlwaysOnTop;
            // A project opens in a new project window instead of the project file browser.
            public bool NewProjectWindow;
        }
    }

    public partial class _c17_
    {
        // Terminal descriptions are shown while the circuit shows connector descriptions.
        public bool show_terminal_descriptions()
        {
            // True for both All and Individual, false for None; a window without a circuit returns
            // false.
            return _f288_ != null && _f288_._f2028_ != GalriVia.FTCircuit._f2027_.None;
        }

        // Dropping a part onto a connector connects it there while automatic connecting is on.
        public bool connect_while_there_enabled()
        {
            // Reads _f1145_ from the parent's settings, the same field behind
            // MenuItemConnectAutomatically, so the two always agree; ParentWnd and its _f11e2_
            // must not be null here.
            return ParentWnd._f11e2_._f1145_;
        }

        // Closes the drop-downs left open on the window's tool strips.
        public void close_all_title_bar_buttons()
        {
            // Only tool strips that are direct children of the window are visited, and only their
            // drop-down items are closed; other items are left as they are.
            foreach (Control c in Controls)
                if (c is ToolStrip)
                    foreach (ToolStripItem item in ((ToolStrip)c).Items)
                        if (item is ToolStripDropDownItem) ((ToolStripDropDownItem)item).HideDropDown();
        }
    }

    public partial class _c20_
    {
        // Library > Delete all components on the page: possible for a library the user opened that
        // holds circuits. Callers only ask (only_check); the window deletes nothing itself.
        public bool all_components_on_active_library_page_can_be_deleted(bool only_check)
        {
            // False when no library is shown, when the shown one is _f6cb_, when it has no
            // _f32a9_, or when that holds no circuits. Each test guards the next, so _f32a9_ is
            // read only on a non-null shown.
            return shown != null && shown != _f6cb_ && shown._f32a9_ != null && shown._f32a9_.AllCircuits.Count > 0;
        }
    }
}
