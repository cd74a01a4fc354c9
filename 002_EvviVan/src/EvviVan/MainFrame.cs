/*
 * Holds the main window's menu and toolbar click handlers. Most of them flip a view or option
 * flag, store it in SharedResources, in TaskAssistant or in the circuit of the current window
 * _f1202_, then call _f121a_ and repaint. Handlers that touch a circuit do nothing while _f1202_
 * is null. The debug handlers close every window and collect all .circ files under
 * SharedResources._f257d_; the convert pass opens, processes and closes each one in turn. _f1635_
 * copies a circuit into another project through a temporary file and renames designations that
 * would clash there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
  public partial class _c86_ : Form
  {
    /// <summary>
    /// Runs only when SharedResources._f2517_ accepts FluidDrawV6. _f10b5_ is a plain check toggle
    /// mirrored into _f10b9_. Items listed in SelectionMenuItemAssignment map to a connection
    /// description category: the All item switches every category on or off together, and any other
    /// item switches one category. Every path ends by calling _f1202_._f3fc_ and repainting when a
    /// window is current.
    /// </summary>
    private void _f161d_(object sender, EventArgs e)
    {
      if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
      {
        try
        {
          if (sender == _f10b5_)
          {
            _f10b5_.Checked = !_f10b5_.Checked;
            // The flag always takes the item's new check state, so the two cannot drift apart.
            _f10b9_ = _f10b5_.Checked;
          }
          else if (sender is ToolStripMenuItem && SelectionMenuItemAssignment.ContainsKey((ToolStripMenuItem)sender))
          {
            ToolStripMenuItem menuitem = (ToolStripMenuItem)sender;
            // Safe to index here because ContainsKey was checked in the condition above.
            FTCircuit._f2038_ connectiondescriptions_visible = SelectionMenuItemAssignment[menuitem];
            if (connectiondescriptions_visible == FTCircuit._f2038_.All)
            {
              menuitem.Checked = !menuitem.Checked;
              // An unchecked All item means None, which clears every category at once.
              if (menuitem.Checked) _f10bc_(FTCircuit._f2038_.All);
              else _f10bc_(FTCircuit._f2038_.None);
              // Copies the All item's state to each mapped item in _f10b4_'s drop-down, so the
              // individual checks match the bulk change.
              foreach (ToolStripItem item in _f10b4_.DropDownItems)
                if (item is ToolStripMenuItem && SelectionMenuItemAssignment.ContainsKey((ToolStripMenuItem)item))
                  ((ToolStripMenuItem)item).Checked = menuitem.Checked;
            }
            else
            {
              // The new check is the inverse of what _f10bb_ reports for the category, not of the
              // item's old check. If _f10bb_ says the category is visible, the item becomes
              // unchecked and _f10be_ removes it; this keeps the menu in line with the real state.
              menuitem.Checked = !_f10bb_(connectiondescriptions_visible);
              if (menuitem.Checked) _f10bd_(connectiondescriptions_visible);
              else _f10be_(connectiondescriptions_visible);
              // Stays true only if no mapped item in _f10b4_'s drop-down is unchecked; the first
              // unchecked item ends the scan.
              bool all_checked = true;
              foreach (ToolStripItem item in _f10b4_.DropDownItems)
              {
                if (item is ToolStripMenuItem && SelectionMenuItemAssignment.ContainsKey((ToolStripMenuItem)item))
                  if (!((ToolStripMenuItem)item).Checked)
                  {
                    all_checked = false;
                    break;
                  }
              }
              // _f10b6_ follows the scan. _f10bc_(All) is applied only when every item is checked;
              // otherwise the single change above stands.
              _f10b6_.Checked = all_checked;
              if (all_checked) _f10bc_(FTCircuit._f2038_.All);
            }
          }
          // Refreshes only when a window is current; menu state alone changes otherwise.
          if (_f1202_ != null)
          {
            _f1202_._f3fc_();
            InvalidateAllViews(_f1202_._f288_, true);
          }
        }
        catch
        {
        }
      }
    }

      private void MenuItemImportFile_Click(object sender, EventArgs e)
    {
      // Forwards to _f1567_ only while a circuit window is current.
      if (_f1202_ != null) _f1567_(sender, e);
    }

    private void MenuItemViewConnectionDialog_Click(object sender, EventArgs e)
    {
      try
      {
        // Hiding or showing the assistant changes the space left for the circuits, so every window
        // in _f10b2_ is repainted.
        TaskAssistant.Visible = !TaskAssistant.Visible;
        foreach (_c17_ v in _f10b2_) v.InvalidateAllViews(true);
        _f121a_();
      }
      catch
      {
      }
    }

    private void MenuItemSetInternetAdress_Click(object sender, EventArgs e)
    {
      // Passing false starts the registration tool even when registration already exists.
      CheckRegistration(false);
    }

    private void MenuItemSetupUnits_Click(object sender, EventArgs e)
    {
      try
      {
        // The dialog title is the translated menu text with "..." removed. standardUnitLength is
        // replaced only when the dialog returns OK.
        SetupUnitSystem unitsetup_dlg = new SetupUnitSystem(SharedResources.TransProg("~MenuItemSetupUnits").Replace("...", ""), standardUnitLength);
        if (unitsetup_dlg.ShowDialog() == DialogResult.OK) standardUnitLength = unitsetup_dlg.UnitSystem;
      }
      catch
      {
      }
    }

    private void MenuItemShowFileExtensions_Click(object sender, EventArgs e)
    {
      try
      {
        // The flag lives in TaskAssistant and is copied to SharedResources so both hold the same
        // value.
        TaskAssistant.show_file_extensions = !TaskAssistant.show_file_extensions;
        SharedResources.ShowFileExtensions = TaskAssistant.show_file_extensions;
        _f121a_();
      }
      catch
      {
      }
    }

    private void DisableSimulationDebugMessages_Click(object sender, EventArgs e)
    {
      // Plain toggle; _f121a_ follows as after every option change here.
      SharedResources.SimDebug = !SharedResources.SimDebug;
      _f121a_();
    }

    private void DisableSampleDataFlowDiagrams_Click(object sender, EventArgs e)
    {
      // Plain toggle of the diagram sample switch.
      SharedResources.NoDiagramSamples = !SharedResources.NoDiagramSamples;
      _f121a_();
    }
    private void MenuItemPasteCircuit_Click(object sender, EventArgs e)
    {
      if (_f1202_ != null)
      {
        // Both paste items call _f7c4_ with their own sender, so _f7c4_ can tell them apart.
        _f7c4_(sender, e);
      }
    }
    private void MenuItemPasteBitmapFromClipboard_Click(object sender, EventArgs e)
    {
      if (_f1202_ != null)
      {
        _f7c4_(sender, e);
      }
    }

    private void MenuItemCutToClipboard_Click(object sender, EventArgs e)
    {
    }

    // Circuit files still to be checked by the debug check (null: none pending).
    private List<string> circuit_files_to_check;
    // The visual modes of the mode switch menu.
    private bool OutInDoors_design_mode, OutInDoors_flowsim_mode, OutInDoors_maa_mode, OutInDoors_teardown_mode;
    // The task assistant beside the circuit windows: messages and file name display.
    private TaskAssistant TaskAssistant = new TaskAssistant();

    // Closes every circuit window; each asks to save its changes as it closes.
    private void MenuItemCloseAllDocuments_Click(object sender, EventArgs e)
    {
      // Loops over a Clone of _f10b2_, so the loop does not depend on the list changing while
      // windows close.
      foreach (_c17_ v in (System.Collections.ArrayList)_f10b2_.Clone()) v.Close();
    }

    // Checks the chosen mode item alone among its menu's items; the mode flags follow its name.
    private void SetVisualMode(ToolStripMenuItem item)
    {
      // Radio behaviour: on the item's own strip only the chosen item stays checked. An item with
      // no Owner just sets the flags.
      if (item.Owner != null)
        foreach (ToolStripItem i in item.Owner.Items)
          if (i is ToolStripMenuItem) ((ToolStripMenuItem)i).Checked = i == item;
      // Each flag is set from a substring of the item name. A name containing "FlowSim" sets only
      // the flow simulation flag; a name matching none leaves all four false.
      OutInDoors_design_mode = item.Name.Contains("Design");
      OutInDoors_flowsim_mode = item.Name.Contains("FlowSim");
      OutInDoors_maa_mode = item.Name.Contains("MachineApplications");
      OutInDoors_teardown_mode = item.Name.Contains("Teardown");
      _f121a_();
    }

    // A password-protected project file (and the circuit's own file) may be used only after its
    // password is entered; no project means nothing to check.
    private bool CheckProjectPassword(FTProject prj, FTCircuit circ)
    {
      _c1eb_ xml = new _c1eb_(_f809_);
      // Checks the project file first, then the circuit file. Null or missing names are skipped.
      // The method returns false at the first file that _f3730_ accepts and for which _f13d8_
      // returns null.
      foreach (string file_name in new string[] { prj == null ? null : prj.file_name, circ == null ? null : circ.file_name })
        if (!string.IsNullOrEmpty(file_name) && File.Exists(file_name) && xml._f3730_(file_name) && _f13d8_(xml, file_name) == null)
          return false;
      return true;
    }

    private void MenuItemDebugCheckAllCircuits_Click(object sender, EventArgs e)
    {
      try
      {
        // Works only when the debug menu is enabled, after the user confirms.
        if (SharedResources._f2517_(SharedResources._f2511_.DebugMenu))
        {
          if (MessageBox.Show("All Circuits in " + SharedResources._f257d_ + " are checked. Proceed?", "Check Circuits", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
          MenuItemCloseAllDocuments_Click(sender, e);
          // A list that is still pending is kept and not rebuilt. The list is only filled here;
          // the files are not checked in this handler.
          if (circuit_files_to_check == null)
          {
            TaskAssistant.Messages.FileErrors.Clear();
            // Searches all subdirectories for .circ files.
            string[] filenames = Directory.GetFiles(SharedResources._f257d_, "*.circ", SearchOption.AllDirectories);
            circuit_files_to_check = new List<string>(filenames);
          }
        }
      }
      catch
      {
      }
    }

    private void MenuItemDebugConvertAllCircuits_Click(object sender, EventArgs e)
    {
      try
      {
        if (SharedResources._f2517_(SharedResources._f2511_.DebugMenu))
        {
          if (MessageBox.Show("All Circuits in " + SharedResources._f257d_ + " are converted. Proceed?", "Convert Circuits", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
          MenuItemCloseAllDocuments_Click(sender, e);
          // Demo project rebuilding is switched off for the length of the pass and switched on
          // again afterwards.
          SharedResources.RebuildDemoProjects = false;
          TaskAssistant.Messages.FileErrors.Clear();
          string[] filenames = Directory.GetFiles(SharedResources._f257d_, "*.circ", SearchOption.AllDirectories);
          circuit_files_to_check = new List<string>(filenames);
          foreach (string fname in circuit_files_to_check)
          {
            bool exists;
            // Opens the file as a window. A null result, meaning it could not be opened, is
            // skipped.
            _c17_ OV = _f13e2_(fname, out exists, false,false);
            if (OV!=null)
            {
              // Each opened circuit goes through _f744_ and _f13bc_, then its window closes before
              // the next file.
              FTCircuit._f744_(OV.Circ, null, _f809_);
              _f13bc_(OV.Circ);
              OV.Close();
            }
          }
          SharedResources.RebuildDemoProjects = true;
          // Null means no check is pending, so the next debug check builds a fresh list.
          circuit_files_to_check = null;
        }
      }
      catch
      {
      }
    }
    private void MenuItemSelectMode_Click(object sender, EventArgs e)
    {
      // Clears all four mode flags before _f545_ runs on the current window.
      OutInDoors_design_mode = false;
      OutInDoors_flowsim_mode = false;
      OutInDoors_maa_mode = false;
      OutInDoors_teardown_mode = false;
      _f1202_._f545_();
    }

    private void MenuItemSwitchToDesignMode_Click(object sender, EventArgs e)
    {
      // SetVisualMode reassigns all four flags from the item name, so this clearing is overwritten
      // by that call.
      OutInDoors_design_mode = false;
      OutInDoors_flowsim_mode = false;
      OutInDoors_maa_mode = false;
      OutInDoors_teardown_mode = false;
      SetVisualMode((ToolStripMenuItem)sender);
    }

    private void MenuItemSwitchToFlowSimMode_Click(object sender, EventArgs e)
    {
      OutInDoors_design_mode = false;
      OutInDoors_flowsim_mode = false;
      OutInDoors_maa_mode = false;
      OutInDoors_teardown_mode = false;
      SetVisualMode((ToolStripMenuItem)sender);
    }

    private void MenuItemSwitchToMachineApplicationsMode_Click(object sender, EventArgs e)
    {
      OutInDoors_design_mode = false;
      OutInDoors_flowsim_mode = false;
      OutInDoors_maa_mode = false;
      OutInDoors_teardown_mode = false;
      SetVisualMode((ToolStripMenuItem)sender);
    }

    private void MenuItemSwitchToTeardownMode_Click(object sender, EventArgs e)
    {
      OutInDoors_design_mode = false;
      OutInDoors_flowsim_mode = false;
      OutInDoors_maa_mode = false;
      OutInDoors_teardown_mode = false;
      SetVisualMode((ToolStripMenuItem)sender);
    }

    /// <summary>
    /// The three direction arrow items set _f2029_ directly. Any other sender cycles it through
    /// All, Individual, None and back to All.
    /// </summary>
    public void SelectionMenuItemReplaceParts_Click(object sender, EventArgs e)
    {
      if (_f1202_ != null && _f1202_._f288_ != null)
      {
        FTCircuit circ = _f1202_._f288_;
        if (sender==ViewMenuDirectionArrowsForAllTerminals)
        {
          circ._f2029_ = FTCircuit._f2027_.All;
        }
        else if (sender == ViewMenuDirectionArrowsForSelectedTerminals)
        {
          circ._f2029_ = FTCircuit._f2027_.Individual;
        }
        else if (sender == ViewMenuDirectionArrowsForNoTerminals)
        {
          circ._f2029_ = FTCircuit._f2027_.None;
        }
        else if (circ._f2029_ == FTCircuit._f2027_.All)
        {
          circ._f2029_ = FTCircuit._f2027_.Individual;
        }
        else if (circ._f2029_ == FTCircuit._f2027_.Individual)
        {
          circ._f2029_ = FTCircuit._f2027_.None;
        }
        else
        {
          circ._f2029_ = FTCircuit._f2027_.All;
        }
        _f121a_();
        _f1202_.InvalidateAllViews(false);
      }
    }

    public void SelectionMenuItemReplaceConnDescrParts_Click(object sender, EventArgs e)
    {
      if (_f1202_ != null && _f1202_._f288_ != null)
      {
        FTCircuit circ = _f1202_._f288_;
        // Same scheme as above, applied to _f2028_, which then decides which connector description
        // labels are shown.
        if (sender==MenuItemDisplayConnectorDescriptionsAll)
        {
          circ._f2028_ = FTCircuit._f2027_.All;
        }
        else if (sender == MenuItemDisplayConnectorDescriptionsIndividual)
        {
          circ._f2028_ = FTCircuit._f2027_.Individual;
        }
        else if (sender == MenuItemDisplayConnectorDescriptionsNone)
        {
          circ._f2028_ = FTCircuit._f2027_.None;
        }
        else if (circ._f2028_ == FTCircuit._f2027_.All)
        {
          circ._f2028_ = FTCircuit._f2027_.Individual;
        }
        else if (circ._f2028_ == FTCircuit._f2027_.Individual)
        {
          circ._f2028_ = FTCircuit._f2027_.None;
        }
        else
        {
          circ._f2028_ = FTCircuit._f2027_.All;
        }
        FTCircuit._f2027_ sel = circ._f2028_;
        // For All, the connector designation labels that components do not hold yet are
        // gathered in a separate list first. They are appended after the loop because adding while
        // iterating Components would change the collection being enumerated.
        if (sel == FTCircuit._f2027_.All)
        {
          FTCircuit._cee_<FTComponent> new_ranges=new FTCircuit._cee_<FTComponent>();
          foreach (FTComponent comp in _f1202_._f288_.Components)
          {
            // _f29ca_ may return null for a component that has nothing to add; null results are
            // skipped.
            FTComponent[] comp_list = comp._f29ca_(_f11e2_._f118d_, false, circ._f1ddc_, _f809_);
            if (comp_list!=null) new_ranges.AddRange(comp_list);
          }
          _f1202_._f288_.Components.AddRange(new_ranges);
        }
          // All shows every label and None hides every label. Individual shows only labels whose
          // _f2732_ is set, so a connector with _f2732_ false stays hidden.
          foreach (FTComponent comp in _f1202_._f288_.Components)
          {
            foreach (FTConnector con in comp)
            {
              if (con._f2b1b_!=null) 
                con._f2b1b_.GraphProps.visible = (sel==FTCircuit._f2027_.All || sel==FTCircuit._f2027_.Individual && con._f2b1b_.GraphProps._f2732_);
            }
          }
        // The label change counts as a circuit change.
        _f1202_._f288_.SetChangedFlag();
        _f121a_();
        _f1202_.InvalidateAllViews(false);
      }
    }

    private void SelectionReplaceParts_Click(object sender, EventArgs e)
    {
      // Repaints only when _f55e_(false) reports true; _f121a_ runs in either case.
      if (_f1202_ != null && _f1202_._f55e_(false)) _f1202_.InvalidateAllViews(false);
      _f121a_();
    }

    private void SelectionMerge_Children_Click(object sender, EventArgs e)
    {
      // A second click on a checked item unchecks it and calls _f545_ without opening the dialog.
      if (ReplacePartsMergeChildren.Checked)
      {
        ReplacePartsMergeChildren.Checked = false;
        _f1202_._f545_();
        _f121a_();
        return;
      }
      try
      {
        if (_f1202_ != null && _f1202_._f288_ != null)
        {
          FluidPropertyDlg dlg = new FluidPropertyDlg(_f1202_._f299_,false,false,true,0, _f11e2_._f1119_ ,_f11e2_._f112e_(_f1202_._f288_._f1ddc_),FTComponent.ComponentGraphics._f2749_.Undefined,  FTComponent.ComponentGraphics._f2749_.Undefined,false,false,false,false);
          if (dlg.ShowDialog(this)==DialogResult.OK)
          {
            _f1202_._f545_();
            // _f4d0_ applies the dialog's connection type only if _f545_ has left the item
            // unchecked.
            if (!ReplacePartsMergeChildren.Checked)
            {
              _f1202_._f4d0_(dlg.connectionType, dlg.setMulti);
              _f1202_.InvalidateAllViews(false);
            }
            _f121a_();

          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Returns a copy of circ that belongs to dest_prj, or null. It returns null when a password is
    /// refused for the source project, the circuit file or the destination project, and after
    /// showing an error when an exception occurs. The copy is written to a temporary file and
    /// loaded again under the destination project.
    /// </summary>
    public FTCircuit _f1635_(FTCircuit circ, FTProject src_prj, FTProject dest_prj)
    {
      string circ_filename = "";
      try
      {
        if (!CheckProjectPassword(src_prj, circ))
        {
          return null;
        }
        if (!CheckProjectPassword(dest_prj, null))
        {
          return null;
        }
        _c1eb_ loader = new _c1eb_(_f809_);
        string temp_file = circ.file_name;
        long temp_date = circ._f2114_;
        long temp_date2 = circ._f2115_;
        // GetTempFileName creates the file. Its path also appears in the error message if the copy
        // fails.
        circ_filename = Path.GetTempFileName();
        // The modified flag, file name and the two long values are read before the save and
        // written back after it. The source circuit keeps them whatever the save sets.
        bool modified = circ._f2174_;
        loader._f389a_(circ_filename, circ, src_prj==null?null:src_prj.file_name, false, true);
        circ._f2174_ = modified;
        circ.file_name = temp_file;
        circ._f2114_ = temp_date;
        circ._f2115_ = temp_date2;
        // Stays null without a destination project, which turns off the renaming below.
        Dictionary<string, bool> terminalstripnames_in_prj = null;
        Dictionary<string, bool> cablebundlenames_in_prj = null;
        if (dest_prj!=null)
        {
          terminalstripnames_in_prj = dest_prj.GetTerminalStripDesignations();
          cablebundlenames_in_prj = dest_prj.GetCableBundleDesignations();
        }
        FTCircuit new_circ = loader._f384a_(circ_filename, dest_prj==null?null:dest_prj.file_name);
        // The copy always starts out modified.
        new_circ._f2174_ = true;
        foreach (FTComponent comp in new_circ.Components)
        {
          // Non-Component objects with a "?" designation get "?" plus their ID; for ID 17 that
          // gives "?17".
          if (comp._f26c6_!=FTObject.ObjectType.Component && comp.designation.StartsWith("?"))
          {
            comp.designation = "?" + comp.ID.ToString();
            if (comp.extension.HasDesignation) comp.extension.Designation = "?" + comp.ID.ToString();
          }
          if (terminalstripnames_in_prj != null && comp._f26c6_ == FTObject.ObjectType.TerminalStrip)
          {
            if (comp.extension.HasDesignation)
            {
              string comp_packageid = comp.extension.Designation;
              int cnt = 1;
              while (terminalstripnames_in_prj.ContainsKey(comp_packageid)) comp_packageid = comp.extension.Designation + "_" + cnt++;
              comp.extension.Designation = comp_packageid;
            }
            else
            {
              string comp_packageid = comp.designation;
              int cnt = 1;
              while (terminalstripnames_in_prj.ContainsKey(comp_packageid)) comp_packageid = comp.designation + "_" + cnt++;
              comp.designation = comp_packageid;
            }
          }
          // Cable bundles follow the same renaming rule as terminal strips, checked against the
          // project's bundle names.
          if (cablebundlenames_in_prj != null && comp._f26c6_ == FTObject.ObjectType.Harness)
          {
            if (comp.extension.HasDesignation)
            {
              string comp_packageid = comp.extension.Designation;
              int cnt = 1;
              while (cablebundlenames_in_prj.ContainsKey(comp_packageid)) comp_packageid = comp.extension.Designation + "_" + cnt++;
              comp.extension.Designation = comp_packageid;
            }
            else
            {
              string comp_packageid = comp.designation;
              int cnt = 1;
              while (cablebundlenames_in_prj.ContainsKey(comp_packageid)) comp_packageid = comp.designation + "_" + cnt++;
              comp.designation = comp_packageid;
            }
          }
        }
        FTCircuit._f744_(new_circ,null,_f809_);
        // A temp file that cannot be deleted is ignored; the copy is still returned.
        try { File.Delete(circ_filename); } catch { }
        return new_circ;
      }
      catch
      {
        MessageBox.Show(circ_filename + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return null;
    }

    private void MenuItemObjectBrowserTab_Click(object sender, EventArgs e)
    {
      ToggleObjectBrowser();
    }
    /// <summary>
    /// Docked in a Panel, the browser's Tag holds its tab button. Hiding calls _f139e_ with 0 for
    /// that panel. Showing hides the other forms in the panel, calls _f139e_ with _f1273_ or
    /// _f1274_ for _f7f1_ or _f172e_, and checks only the matching tab of that panel's three. When
    /// not docked, the window follows MenuItemViewObjectBrowser.
    /// </summary>
    public void ToggleObjectBrowser()
    {
      if (obj_wnd != null)
      {
        if (obj_wnd.Parent is Panel)
        {
          Panel parent=(Panel)obj_wnd.Parent;
          ToolStripButton tsb=(ToolStripButton)obj_wnd.Tag;
          // Nothing happens while the tab button is missing or disabled.
          if (parent!=null && tsb!=null && tsb.Enabled)
          {
            if (obj_wnd.Visible)
            {
              _f139e_(0, parent);
              tsb.Checked=false;
            }
            else
            {
              foreach (Form frm in parent.Controls) if (frm!=obj_wnd) frm.Hide();
              obj_wnd.Show();
              if (parent==_f7f1_)
              {
                _f139e_(_f1273_, parent);
                ObjectBrowserTab1.Checked=(tsb==ObjectBrowserTab1);
                CompLibTab1.Checked=(tsb==CompLibTab1);
                ProjectFilesTab1.Checked = (tsb == ProjectFilesTab1);
              }
              if (parent==_f172e_)
              {
                _f139e_(_f1274_, parent);
                ObjectBrowserTab2.Checked=(tsb==ObjectBrowserTab2);
                CompLibTab2.Checked=(tsb==CompLibTab2);
                ProjectFilesTab2.Checked = (tsb == ProjectFilesTab2);
              }
            }
          }
        }
        else
        {
          // A checked menu item means the window is currently shown, so the click hides it.
          if (MenuItemViewObjectBrowser.Checked) obj_wnd.Hide();
          else obj_wnd.Show();
        }
        _f121a_();
      }
    }
    private void MenuItemCheckInternetConnection_Click(object sender, EventArgs e)
    {
      try
      {
        // Starts the registration tool only if no registration is found.
        CheckRegistration(true);
        bool internet_connection;
        // The first call only checks for an update. After the user answers Yes, the second call
        // with both flags true acts on it.
        bool new_update_available = _f10d4_(false, false, out internet_connection);
        if (new_update_available)
        {
          if (MessageBox.Show(SharedResources.TransProg("~MessageNewUpdateAvailable") + "\n" + SharedResources.TransProg("~QuestionDownloadNewUpdateNow"), "FluidSIM " + Application.ProductVersion.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            _f10d4_(true, true, out internet_connection);
          }
        }
        else
        {
          if (internet_connection) MessageBox.Show(SharedResources.TransProg("~MessageNoInternetConnectionAvailable"), "FluidSIM " + Application.ProductVersion.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
          else MessageBox.Show(SharedResources.TransProg("~MessageNoUpdateAvailable"), "FluidSIM " + Application.ProductVersion.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Looks for the registration tool beside the executable and does nothing if it is absent. With
    /// only_if_not_registered set, an existing registry subkey under _c1af_ counts as registered
    /// and the tool is not started. Otherwise it is started with
    /// SharedResources.SuperVisorModeRegisterCommandLine as arguments.
    /// </summary>
    private static void CheckRegistration(bool only_if_not_registered)
    {
      try
      {
        bool do_register = true;
        string registration_app_filename = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "RegisterFluidSIM.exe");
        if (File.Exists(registration_app_filename))
        {
          if (only_if_not_registered)
          {
            Microsoft.Win32.RegistryKey regkeys = _c1af_.OpenSubKey(@"Software\Zallevia Didactic\Register");
            if (regkeys != null)
            {
              // Only the key's existence matters, so it is closed at once.
              regkeys.Close();
              do_register = false;
            }
          }
          if (do_register) Process.Start(new ProcessStartInfo(registration_app_filename) { Arguments = SharedResources.SuperVisorModeRegisterCommandLine });
        }
      }
      catch
      {
      }
    }
  }
}
