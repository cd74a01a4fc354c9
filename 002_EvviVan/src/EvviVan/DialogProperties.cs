/*
 * Commits an edited properties dialog back into the model, either for a drawing (when circ is set)
 * or for a project tree node (otherwise). It first scans the attribute grid for names that repeat
 * with differing values. It then rebuilds the attribute list, applies renames through qualified
 * paths, and handles password, file name or archive settings. Finally it writes header data,
 * change flags, page size, page division, scaling and cross-reference settings. Every abort sets
 * DialogResult to None and returns, which keeps the modal form open with the user's input intact,
 * while the outer catch swallows any other exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;
using SelectionEntry = GalriVia._cec_._sd_;

namespace EvviVan {
  public partial class _cdf_ : Form {
    /// <summary>
    /// Each branch below reads the same grid and option controls and writes to circ or node. The
    /// order matters: names and attributes are settled before renames are pushed, and page size is
    /// set before page division uses it.
    /// </summary>
    private void _f27_(object sender, EventArgs e) {
      try {
        // When the title box carries a string in its Tag, that string replaces its Text first. The
        // password dialog, derived file names and descriptions below then all see the tagged text.
        if (_fa7_.Tag is string) _fa7_.Text = (string)_fa7_.Tag;

        try {
          // Prüfe, ob Attributnamen doppelt vorkommen
          Dictionary<string, string> names = new Dictionary<string, string>();
          // Rows are skipped when the name resolver gives null or empty, or when cell 3 marks the
          // row hidden. The first row of a name records its cell 1 text. A later row with the same
          // name and a different text asks the user. For example, "p"/"1" then "p"/"2" prompts,
          // but "p"/"1" twice passes silently.
          foreach (DataGridViewRow row in _f1ee6_.Rows) {
            string name = _f1e83_(row);
            if (name == null) { continue; }
            // Cell 3 is cast straight to bool. Any exception in this scan lands in the empty
            // catch, which ends the check and goes on saving.
            if (((row.Cells[3].Value != null) && ((bool)row.Cells[3].Value))) { continue; }
            if (String.IsNullOrEmpty(name)) { continue; }
            // A null cell counts as the empty string, so a blank cell and an empty cell compare
            // equal.
            string value = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();
            if (names.ContainsKey(name)) {
              if (names[name] != value) {
                if (MessageBox.Show(name + Environment.NewLine + Environment.NewLine +
                  SharedResources.TransProg("~QuestionAcceptDuplicatedAttributeName"),
                  "FluidSIM",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question) == DialogResult.Yes)
                {
                  // Yes accepts the duplicate and moves to the next row. The stored first value
                  // stays the reference for later rows.
                  continue;
                } else {
                  // No keeps the dialog open so the grid can be corrected; nothing has been
                  // written to the model yet.
                  DialogResult = DialogResult.None;
                  return;
                }
              }
            } // of if duplicated
            // Only the first value of each name is stored, so every later row is compared against
            // the first one, not against its predecessor.
            if (!names.ContainsKey(name)) { names.Add(name, value); }
          } // of foreach attributesGrid row
        } catch {}

        // Set in both branches to the header object of the drawing or node, and used after the
        // branches for header info.
        _c122_ filenameprint = null;
        // Starts true and is only ever set to true below, so a drawing is marked changed whenever
        // this dialog is confirmed.
        bool save_schematics = true;
        // Collects whether attributes, names or the inherited state changed; it also drives the
        // project-level change flag at the end.
        bool attributes_have_changed = false;
        // A non-null circ selects the drawing branch; the else branch dereferences node and
        // assumes it is set.
        if (circ != null) { // if schematics
          circ.IncrementChangeCountOnSave();

          // Password handling only runs when the encryption feature is available.
          if (SharedResources._f2517_(SharedResources._f2511_.Encryption)) {
            if (_f1f09_.Checked) {
              bool password_ok = false;
              // A non-empty password that equals the stored one needs no confirmation; any other
              // value must be retyped.
              if (_fcf1_.Text.Length > 0) {
                if ((circ.password != null) && (_fcf1_.Text == circ.password)) {
                  // already have correct password
                } else {
                  // The retype dialog repeats until the typed password matches the text box or the
                  // user cancels. A mismatch just reopens it.
                  EnterPasswordDlg diag_password = new EnterPasswordDlg(
                    "~TitleRetypePassword",
                    _f1cb4_.Text, _fa7_.Text);
                  // The password tab is brought to front so the field being confirmed is visible
                  // behind the dialog.
                  _f1eeb_.SelectedTab = _f1eed_;
                  while (diag_password.ShowDialog() == DialogResult.OK) {
                    if (diag_password.password == _fcf1_.Text) {
                      circ.password = _fcf1_.Text;
                      password_ok = true;
                      break;
                    }
                  }
                  // Cancelling the retype aborts the whole commit before any file name or
                  // attribute change is made.
                  if (password_ok) {
                    // diag_password was confirmed
                  } else {
                    // cancel saving
                    DialogResult = DialogResult.None;
                    return;
                  }
                }
              } else {
                // password protection was active, but text password is empty
                _f1eeb_.SelectedTab = _f1eed_;
                // With protection on but no password, OK returns to the dialog to enter one.
                // Cancel shows a notice and saving continues with the stored password untouched.
                if (MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageEnterPassword"),
                  "FluidSIM", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
                  DialogResult = DialogResult.None;
                  return;
                } else {
                  MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageFileNotEncrypted"),
                    "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
              }
            } else {
              // password protection was removed
              if (_f1eeb_.TabPages.Contains(_f1eed_)) circ.password = null;
            }
          }


          // The file name step runs inside its own empty catch, so any failure here leaves the
          // name as it was and continues.
          try {
            if ((_f1cb4_.Text != null) && (_f1cb4_.Text.Length > 0)) {
              // The comparison ignores case, so changing only letter case skips the existence and
              // writability checks below.
              if (circ.file_name.ToLowerInvariant() != _f1cb4_.Text.ToLowerInvariant()) {
                // new schematic filename => check, if existing, and if will actually be writable
                try {
                  // An existing target needs explicit Yes to be replaced; any other answer aborts
                  // the commit.
                  if (System.IO.File.Exists(_f1cb4_.Text)) {
                    DialogResult dr = MessageBox.Show(
                      GalriVia.SharedResources.TransProg("~QuestionConfirmReplace"),
                      "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes) {
                      DialogResult = DialogResult.None;
                      return;
                    }
                  } else {
                    // A missing target is probed by creating it and then deleting it. Any
                    // exception turns the path box red, shows a message and aborts.
                    try {
                      System.IO.FileStream stream = System.IO.File.Create(_f1cb4_.Text);
                      if (!stream.CanWrite) {
                        MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"),
                          "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        DialogResult = DialogResult.None;
                        return;
                      } else {
                        stream.Close();
                        System.IO.File.Delete(_f1cb4_.Text);
                      }
                    } catch {
                      _f1cb4_.ForeColor = System.Drawing.Color.Red;
                      MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageInvalidFilePath"),
                        "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                      DialogResult = DialogResult.None;
                      return;
                    }
                  }
                } catch {
                }
              }

              // The typed name is stored even when it was not probed, for example when only its
              // case changed.
              circ.file_name = _f1cb4_.Text;

              // Applies only to a not-yet-existing file whose bare name contains "noname" in any
              // case. For example, a second box "A" and title "Lift" pass "A_Lift" to the name
              // builder, and the result is put into the same directory.
              if (!System.IO.File.Exists(circ.file_name) && System.IO.Path.GetFileNameWithoutExtension(circ.file_name).ToLower().Contains("noname")) {
                // circuit has "noname" in name => usually this means that it is newly created
                // => try to set consistent name that does not exist already
                string new_filename = GalriVia.FTCircuit._f2047_(_f1f0d_.Text + "_" + _fa7_.Text);
                circ.file_name = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(circ.file_name), new_filename);
                // The typed name is restored if the built name is empty or already exists on disk.
                if (System.IO.File.Exists(circ.file_name) || String.IsNullOrEmpty(new_filename)) circ.file_name = _f1cb4_.Text;
              }
            } else {
              // With an empty file name, a name is built from the same two texts, but only when
              // the project flag is set. The builder is applied twice here.
              if (prj._f14ef_) {
                // if file name is empty, try to give consistent name
                string new_filename = GalriVia.FTCircuit._f2047_(_f1f0d_.Text + "_" + _fa7_.Text);
                if (!String.IsNullOrEmpty(new_filename)) circ.file_name = GalriVia.FTCircuit._f2047_(new_filename);
              }
            }
          } catch {}

          // Eigenschaften
          _f1e91_(circ._f202e_);
          // The property groups are handed to the form's property writers; the advanced pair is
          // only written when that feature is available.
          _f1e92_(circ._f202f_);

          if (SharedResources._f2517_(SharedResources._f2511_.AdvancedPhysicalProperties)) {

            // Additional advanced model properties
            _f1e93_(circ._f2030_);
            _f1e94_(circ._f2031_);
          }

          // Captured before the description is overwritten, so the rename further down can map the
          // old qualified name to the new one. The file name stands in when there is no
          // description.
          string old_description = (circ.description != null && circ.description.Length > 0) ? circ.description : circ.file_name;
          circ.description = _fa7_.Text;
          // An empty title is stored as null, so the new description then falls back to the file
          // name.
          if (circ.description.Length < 1) circ.description = null;

          circ._f211d_ = _f1f0d_.Text;

          filenameprint = circ._f2125_;

          // The old list is copied before clearing, so attribute IDs can be reused and hidden
          // attributes restored after the grid rows are re-added.
          List<FTComponent.ComponentAttribute> oldlist = null;
          if (circ._f2ae9_ == null) circ._f2ae9_ = new List<FTComponent.ComponentAttribute>(_f1ee6_.Rows.Count);
          else {
            oldlist = new List<FTComponent.ComponentAttribute>(circ._f2ae9_);
            circ._f2ae9_.Clear();
          }

          // Maps an attribute's original name to its edited name. Only the first rename per
          // original name is kept.
          Hashtable replaceHash = new Hashtable();

          // Names of rows marked hidden in cell 3; their old attribute objects are re-added later
          // instead of new ones.
          Dictionary<string, bool> hiddenNames = new Dictionary<string, bool>();
          foreach (DataGridViewRow row in _f1ee6_.Rows) {
            string name = _f1e83_(row);
            if (String.IsNullOrEmpty(name)) continue;
            // Hidden rows get no new attribute and take no part in renames.
            if ((row.Cells[3].Value != null) && ((bool)row.Cells[3].Value)) {
              // => Attribute was hidden => just save name
              hiddenNames[name] = true;
              continue;
            }
            // Per the existing note, a row whose name the drawing already reports a value for is
            // skipped, so an earlier row of that name wins.
            if (circ.GetAttributeValue(name) != null) continue; // double name

            // get component attribute from grid
            FTComponent.ComponentAttribute orig_attrib = (FTComponent.ComponentAttribute)row.Tag;
            // The row Tag holds the attribute the row was loaded from, or null for a row added in
            // the grid.
            if ((orig_attrib != null) && (orig_attrib.name != name) && (!replaceHash.ContainsKey(orig_attrib.name))) {
              replaceHash.Add(orig_attrib.name, name);
            }
            string nametext = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();
            // A string in cell 1's Tag takes priority over the cell's displayed value as the
            // attribute's text.
            if (row.Cells[1].Tag != null && (row.Cells[1].Tag is string)) nametext = (string)row.Cells[1].Tag;
            string value = (row.Cells[4].Value == null) ? "" : row.Cells[4].Value.ToString();

            FTComponent.ComponentAttribute new_attrib = new FTComponent.ComponentAttribute(name, nametext, value);
            // The old ID is kept only when the row's source attribute was in the old list. A new
            // row, or one whose source is absent, always counts as a change.
            if ((orig_attrib != null) && (oldlist != null) && (oldlist.Contains(orig_attrib))) {
              // use ID of old attrib
              new_attrib.ID = orig_attrib.ID;

              if (orig_attrib.value != new_attrib.value) attributes_have_changed = true;
            } else attributes_have_changed = true;

            // Attributes are added in grid row order.
            circ._f2ae9_.Add(new_attrib);
          }

          // These three selections start from the drawing's values. The first checkbox clears all
          // three, and otherwise each combo box may override its value.
          _f1b30_ = circ._f1112_;
          _f1e7c_ = circ._f1113_;
          _f1e7d_ = circ._f1114_;

          if (_fab0_.Checked) {
            _f1b30_ = null;
            _f1e7c_ = null;
            _f1e7d_ = null;
          } else {
            if (_f1b68_.SelectedItem != null && _f1b68_.SelectedItem is SelectionEntry) {
              SelectionEntry selEntry = (SelectionEntry)_f1b68_.SelectedItem;
              // A selection that is not the expected entry type leaves the drawing's value in
              // place.
              _f1b30_ = selEntry.ident;
            }

            if (_fab1_.SelectedItem != null && _fab1_.SelectedItem is SelectionEntry) {
              SelectionEntry selEntry = (SelectionEntry)_fab1_.SelectedItem;
              _f1e7c_ = selEntry._f1fdb_;
            }

            if (_f195f_.SelectedItem != null && _f195f_.SelectedItem is string) {
              string tempmode = (string)_f195f_.SelectedItem;
              // Unlike the first two, this one becomes null when nothing valid is selected.
              _f1e7d_ = tempmode;
            } else _f1e7d_ = null; //not valid
          }


          string new_description = (circ.description != null && circ.description.Length > 0) ? circ.description : circ.file_name;
          FTTreeNode projectNode = (node != null) ? node._f3267_ : null;
          // dom_root is null when the drawing has no tree node (it is in no project tree); a tree
          // node always has a project node, its root. Renames then run over the drawing's
          // components instead of the project tree.
          string dom_root = (projectNode != null) ? projectNode._f3293_(node) : null;
          // A changed description is renamed by qualified path. For example, root "P" with "Pump"
          // becoming "Lift" renames "P.Pump" to "P.Lift" in the project tree, or "Pump" to "Lift"
          // among the drawing's own components.
          if (old_description != new_description) {
            if (dom_root != null) {
              if (projectNode._f217a_(dom_root + "." + old_description, dom_root + "." + new_description)) attributes_have_changed = true;
            } else if (FTCircuit._f217a_(circ.Components, old_description, new_description)) save_schematics = true;
          }

          // Hidden names are restored from the old list only if the grid did not re-add them. Each
          // restored one is marked inherited, and that counts as a change the first time.
          if (oldlist != null) {
            foreach (FTComponent.ComponentAttribute attrib in oldlist)
              if (hiddenNames.ContainsKey(attrib.name) && !circ.HasAttribute(attrib.name)) {
                if (!attrib.inherited) { attrib.inherited = true; attributes_have_changed = true; } // always tell that it changed, if it was not inherited yet
                circ._f2ae9_.Add(attrib);
              }
          }

          // Attribute renames are qualified by the node text under the project root, or by the new
          // description when there is no tree. For example, "P.D1.x" becomes "P.D1.y".
          foreach (string oldname in replaceHash.Keys) {
            string newname = (string)replaceHash[oldname];
            if (dom_root != null) {
              if (projectNode._f217a_(dom_root + "." + node.text + "." + oldname, dom_root + "." + node.text + "." + newname)) {
                attributes_have_changed = true;
              }
            } else if (FTCircuit._f217a_(circ.Components, new_description + "." + oldname, new_description + "." + newname))
              save_schematics = true;
          }
        } else { // if project / circuit tree node
          // An empty title falls back to the project file's name without its extension, so the
          // node text is never left empty.
          string oldDescription = (node.text != null && node.text.Length > 0) ? node.text : "";
          node.text = _fa7_.Text;
          if (node.text.Length < 1) node.text = System.IO.Path.GetFileNameWithoutExtension(prj.file_name);

          filenameprint = node._f2125_;

          // Same attribute rebuild as the drawing branch, checked against the node instead of the
          // drawing.
          List<FTComponent.ComponentAttribute> oldlist = null;
          if (node._f2ae9_ == null) node._f2ae9_ = new List<FTComponent.ComponentAttribute>(_f1ee6_.Rows.Count);
          else {
            oldlist = new List<FTComponent.ComponentAttribute>(node._f2ae9_);
            node._f2ae9_.Clear();
          }

          Hashtable replaceHash = new Hashtable();

          Dictionary<string, bool> hiddenNames = new Dictionary<string, bool>();
          foreach (DataGridViewRow row in _f1ee6_.Rows) {
            string name = _f1e83_(row);
            if (String.IsNullOrEmpty(name)) continue;
            if ((row.Cells[3].Value != null) && ((bool)row.Cells[3].Value)) {
              // => Attribute was hidden => just save name
              hiddenNames[name] = true;
              continue;
            }
            if (node.GetAttributeValue(name) != null) continue; // double name

            // get component attribute from grid
            FTComponent.ComponentAttribute orig_attrib = (FTComponent.ComponentAttribute)row.Tag;
            if ((orig_attrib != null) && (orig_attrib.name != name) && (!replaceHash.ContainsKey(orig_attrib.name))) {
              replaceHash.Add(orig_attrib.name, name);
            }
            string nametext = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();
            if (row.Cells[1].Tag != null && (row.Cells[1].Tag is string)) nametext = (string)row.Cells[1].Tag;
            string value = (row.Cells[4].Value == null) ? "" : row.Cells[4].Value.ToString();

            FTComponent.ComponentAttribute new_attrib = new FTComponent.ComponentAttribute(name, nametext, value);
            if ((orig_attrib != null) && (oldlist != null) && (oldlist.Contains(orig_attrib))) {
              // use ID of old attrib
              new_attrib.ID = orig_attrib.ID;

              if (orig_attrib.value != new_attrib.value) attributes_have_changed = true;
            } else attributes_have_changed = true;

            node._f2ae9_.Add(new_attrib);
          }

          // Same selection rules as the drawing branch, starting from the node's stored values.
          _f1b30_ = node._f1112_;
          _f1e7c_ = node._f1113_;
          _f1e7d_ = node._f1114_;

          if (_fab0_.Checked) {
            _f1b30_ = null;
            _f1e7c_ = null;
            _f1e7d_ = null;
          } else {
            if (_f1b68_.SelectedItem != null && _f1b68_.SelectedItem is SelectionEntry) {
              SelectionEntry selEntry = (SelectionEntry)_f1b68_.SelectedItem;
              _f1b30_ = selEntry.ident;
            }

            if (_fab1_.SelectedItem != null && _fab1_.SelectedItem is SelectionEntry) {
              SelectionEntry selEntry = (SelectionEntry)_fab1_.SelectedItem;
              _f1e7c_ = selEntry._f1fdb_;
            }

            if (_f195f_.SelectedItem != null && _f195f_.SelectedItem is string) {
              string tempmode = (string)_f195f_.SelectedItem;
              _f1e7d_ = tempmode;
            } else _f1e7d_ = null; //not valid
          }

          string newDescription = (node.text != null && node.text.Length > 0) ? node.text : "";

          // Renames run only when the node has a root. parentName qualifies them by the parent's
          // path, for example "P.Group.Old" becomes "P.Group.New"; without a parent the bare texts
          // are used.
          FTTreeNode proj = node._f3267_;
          if (proj != null) {
            string parentName = (node.Parent != null) ? proj._f3293_(node.Parent) : null;
            if (oldDescription != newDescription)
              if (parentName != null) {
                if (proj._f217a_(parentName + "." + oldDescription, parentName + "." + newDescription)) attributes_have_changed = true;
              } else if (proj._f217a_(oldDescription, newDescription)) attributes_have_changed = true;

            if (oldlist != null) {
              foreach (FTComponent.ComponentAttribute attrib in oldlist)
                if (hiddenNames.ContainsKey(attrib.name) && !node.HasAttribute(attrib.name)) {
                  if (!attrib.inherited) { attrib.inherited = true; attributes_have_changed = true; } // always tell that it changed, if it was not inherited yet
                  node._f2ae9_.Add(attrib);
                }
            }

            foreach (string oldname in replaceHash.Keys) {
              string newname = (string)replaceHash[oldname];
              if (parentName != null) {
                // Uses node.text after it was updated, so attribute paths are already under the
                // new node name.
                if (proj._f217a_(parentName + "." + node.text + "." + oldname, parentName + "." + node.text + "." + newname)) {
                  attributes_have_changed = true;
                }
              } else if (proj._f217a_(node.text + "." + oldname, node.text + "." + newname)) attributes_have_changed = true;
            }
          }

          // Archive mode only applies to the project's root node. If the check called on the
          // project returns true, archiving is refused and the box is unchecked before the storage
          // mode is switched.
          if (prj != null && (node == prj._f32a9_)) {
            if (_f1946_.Checked && prj._f32b2_()) {
              _f1946_.Checked = false;
              MessageBox.Show(SharedResources.TransProg("~MessageWarningUnableToArchiveProject"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (_f1946_.Checked) {
              if (!prj._f14ef_) _f3c_.SaveProjectEmbedded(prj);
            } else {
              // Leaving archive mode saves the project as separate files without further
              // questions.
              if (prj._f14ef_) _f3c_.SaveProjectSeparated(prj, false, false); // never ask, just undo archiving
            }
          }

          // Same password rules as the drawing branch, but run after the node's text and
          // attributes were already rewritten. An abort here returns to the dialog with those
          // changes in place.
          if (SharedResources._f2517_(SharedResources._f2511_.Encryption)) {
            if (_f1f09_.Checked) {
              bool password_ok = false;
              if (_fcf1_.Text.Length > 0) {
                if ((node.password != null) && (_fcf1_.Text == node.password)) {
                  // already have correct password
                } else {
                  EnterPasswordDlg diag_password = new EnterPasswordDlg(
                    "~TitleRetypePassword",
                    _f1cb4_.Text, _fa7_.Text);
                  _f1eeb_.SelectedTab = _f1eed_;
                  while (diag_password.ShowDialog() == DialogResult.OK) {
                    if (diag_password.password == _fcf1_.Text) {
                      node.password = _fcf1_.Text;
                      password_ok = true;
                      break;
                    }
                  }
                  if (password_ok) {
                    // diag_password was confirmed
                  } else {
                    // cancel saving
                    DialogResult = DialogResult.None;
                    return;
                  }
                }
              } else {
                // password protection was active, but text password is empty
                _f1eeb_.SelectedTab = _f1eed_;
                if (MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageEnterPassword"),
                  "FluidSIM", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
                  DialogResult = DialogResult.None;
                  return;
                } else {
                  MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageFileNotEncrypted"),
                    "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
              }
            } else {
              // password protection was removed
              if (_f1eeb_.TabPages.Contains(_f1eed_)) node.password = null;
            }
          }

        } // of if project/circuit tree node


        // Header-Infos
        if (filenameprint.file_name != null) filenameprint.file_name.Equals(_f1d28_.Text, StringComparison.InvariantCultureIgnoreCase);
        // The header's file name is overwritten with the box text in both branches.
        filenameprint.file_name = _f1d28_.Text;
        if (_f1ee9_.Checked) filenameprint._f25f3_ = true;
        else filenameprint._f25f3_ = false;

        // The project node's change flag is raised only for attribute, name or inherited-state
        // changes.
        if (save_schematics || attributes_have_changed) if (circ != null) circ.SetChangedFlag();
        if (attributes_have_changed) if (node != null) node._f3267_.SetChangedFlag();

        // Page size and the following layout settings apply to drawings only.
        if (circ != null) {
          if (_f1ef0_.Checked) {
            // Preset indices 0 to 11 set fixed sizes, for example index 1 gives 210 by 297 mm and
            // index 6 gives 8.5 by 11 in. Any other index keeps the current size and unit.
            if (_ff7b_.SelectedIndex == 0) { // A5
              circ._f1ba5_._f140f_ = 148.0;
              circ._f1ba5_._f2618_ = 210.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_mm;
            } else if (_ff7b_.SelectedIndex == 1) { // A4
              circ._f1ba5_._f140f_ = 210.0;
              circ._f1ba5_._f2618_ = 297.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_mm;
            } else if (_ff7b_.SelectedIndex == 2) { // A3
              circ._f1ba5_._f140f_ = 297.0;
              circ._f1ba5_._f2618_ = 420.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_mm;
            } else if (_ff7b_.SelectedIndex == 3) { // A2
              circ._f1ba5_._f140f_ = 420.0;
              circ._f1ba5_._f2618_ = 594.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_mm;
            } else if (_ff7b_.SelectedIndex == 4) { // A1
              circ._f1ba5_._f140f_ = 594.0;
              circ._f1ba5_._f2618_ = 841.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_mm;
            } else if (_ff7b_.SelectedIndex == 5) { // A0
              circ._f1ba5_._f140f_ = 841.0;
              circ._f1ba5_._f2618_ = 1189.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_mm;
            } else if (_ff7b_.SelectedIndex == 6) { // Letter
              circ._f1ba5_._f140f_ = 8.5;
              circ._f1ba5_._f2618_ = 11.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_in;
            } else if (_ff7b_.SelectedIndex == 7) { // Legal
              circ._f1ba5_._f140f_ = 8.5;
              circ._f1ba5_._f2618_ = 14.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_in;
            } else if (_ff7b_.SelectedIndex == 8) { // ANSI B
              circ._f1ba5_._f140f_ = 11.0;
              circ._f1ba5_._f2618_ = 17.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_in;
            } else if (_ff7b_.SelectedIndex == 9) { // ANSI C
              circ._f1ba5_._f140f_ = 17.0;
              circ._f1ba5_._f2618_ = 22.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_in;
            } else if (_ff7b_.SelectedIndex == 10) { // ANSI D
              circ._f1ba5_._f140f_ = 22.0;
              circ._f1ba5_._f2618_ = 34.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_in;
            } else if (_ff7b_.SelectedIndex == 11) { // ANSI E
              circ._f1ba5_._f140f_ = 34.0;
              circ._f1ba5_._f2618_ = 44.0;
              circ._f1ba5_.unit = FTUnitLength.Unit_in;
            }
          } else {
            // Custom sizes accept a comma as decimal separator, so "210,5" parses as 210.5. Text
            // that fails to parse keeps the old width or height.
            string tb = _ff78_.Text;
            tb = tb.Replace(",", ".");
            try {
              circ._f1ba5_._f140f_ = Double.Parse(tb, _f3a_);
            } catch { };
            tb = _ff77_.Text;
            tb = tb.Replace(",", ".");
            try {
              circ._f1ba5_._f2618_ = Double.Parse(tb, _f3a_);
            } catch { };
            // A unit index outside 0 to 2 leaves the unit unchanged.
            if (_fbdb_.SelectedIndex == 0) { // mm
              circ._f1ba5_.unit = FTUnitLength.Unit_mm;
            } else if (_fbdb_.SelectedIndex == 1) { // cm
              circ._f1ba5_.unit = FTUnitLength.Unit_cm;
            } else if (_fbdb_.SelectedIndex == 2) { // in
              circ._f1ba5_.unit = FTUnitLength.Unit_in;
            }
          }

          // This flag also decides which page dimension each page-division axis uses below.
          circ._f1ba5_._f2619_ = _ff7e_.Checked;
          circ._f1ba5_._f261a_ = _f1ef7_.Checked;

          // Seiteneingeilung
          if (SharedResources._f2517_(SharedResources._f2511_.PageDivider)) {
            // Page division is copied into form fields and then into the drawing's division data.
            // Mode index 1 or 2 picks the other modes, and any other index keeps the default.
            _f1af1_ = (int)_f1b02_.Value;
            _f1af2_ = GalriVia.PageDivisionData.DividerCountMode._ea6_;
            if (_f1b05_.SelectedIndex == 1) _f1af2_ = GalriVia.PageDivisionData.DividerCountMode._ea7_;
            else if (_f1b05_.SelectedIndex == 2) _f1af2_ = GalriVia.PageDivisionData.DividerCountMode._ea8_;
            _f1af3_ = _f1b07_.Text;
            _f5ff_ = _f1b0a_.Checked;
            _f1af4_ = (int)_f1b01_.Value;
            _f1af5_ = GalriVia.PageDivisionData.DividerCountMode._ea6_;
            if (_f1b06_.SelectedIndex == 1) _f1af5_ = GalriVia.PageDivisionData.DividerCountMode._ea7_;
            else if (_f1b06_.SelectedIndex == 2) _f1af5_ = GalriVia.PageDivisionData.DividerCountMode._ea8_;
            _f1af6_ = _f1b08_.Text;
            _f5fc_ = _f1b09_.Checked;
            _f1ec3_ = circ._f2126_._f1ec3_ = _f1f2c_.Checked;
            if (_f1f19_.Checked) circ._f2126_._f25e4_ = GalriVia.PageDivisionData._f25e3_._ea9_;
            else if (_f1f18_.Checked) circ._f2126_._f25e4_ = GalriVia.PageDivisionData._f25e3_._eaa_;
            else circ._f2126_._f25e4_ = GalriVia.PageDivisionData._f25e3_.None;

            // Number ranges are rebuilt with one more than the divider count, for example 5 for 4
            // dividers. This happens only when forced or when the count differs from the stored
            // labels; the labels are always rebuilt. The flag above swaps which page dimension
            // each axis gets.
            if (_f1af7_ || _f1af1_ != circ._f2126_._f25e0_.Length) circ._f2126_._f25df_ = GalriVia.PageDivisionData.MakeNumberRange(_f1af1_ + 1, circ._f1ba5_._f2619_ ? circ._f1ba5_._ff66_ : circ._f1ba5_._ff67_);
            circ._f2126_._f25e0_ = GalriVia.PageDivisionData.MakeEnumStrings(_f1af1_, _f1af3_, _f1af2_, _f5ff_, _f1ec3_);

            if (_f1af7_ || _f1af4_ != circ._f2126_._f25e2_.Length) circ._f2126_._f25e1_ = GalriVia.PageDivisionData.MakeNumberRange(_f1af4_ + 1, circ._f1ba5_._f2619_ ? circ._f1ba5_._ff67_ : circ._f1ba5_._ff66_);
            circ._f2126_._f25e2_ = GalriVia.PageDivisionData.MakeEnumStrings(_f1af4_, _f1af6_, _f1af5_, _f5fc_, _f1ec3_);
          } // of if PageDivider available

          // Einheiten
          if (SharedResources._f2517_(SharedResources._f2511_.BasicUnitLength)) {
            // Auto mode takes the scale factor from the drawing with the project passed in. The
            // two presets use fixed factors of 4/3 and 5/3 as doubles.
            double scalingFactor = 1;
            if (_f1f1a_.Checked) {
              circ._f2132_ = true;
              scalingFactor = circ._f2142_(prj);
            } else {
              // manual scaling
              circ._f2132_ = false;
              if (_f1efd_.Checked) {
                circ._f2131_ = FTUnitLength.Unit_mm;
                scalingFactor = 4d / 3d; //=1.3333
              } else if (_f1efe_.Checked) {
                circ._f2131_ = FTUnitLength.Unit_mm;
                scalingFactor = 1.6666666666666665;
              } else if (_f1efc_.Checked) {
                try {
                  if (_f1ef9_.SelectedIndex == 0) circ._f2131_ = FTUnitLength.Unit_mm;
                  else if (_f1ef9_.SelectedIndex == 1) circ._f2131_ = FTUnitLength.Unit_cm;
                  else if (_f1ef9_.SelectedIndex == 2) circ._f2131_ = FTUnitLength.Unit_in;
                  // A custom value goes through the unit converter with the chosen unit and is
                  // then divided by 1.5; a converted 2 gives about 1.333. The unit is assigned
                  // before parsing, so a failed parse keeps the old factor but the new unit.
                  scalingFactor = FTConvert._f3000_(Double.Parse(_f1efa_.Text.Replace(",", "."), _f3a_), circ._f2131_) / 1.5;
                } catch {
                  scalingFactor = circ._f1ddc_;
                }
              }
            }
            // With this box checked the factor goes through the drawing's scaling method;
            // otherwise it is only stored.
            if (_f1eff_.Checked) circ._f2146_(scalingFactor); else circ._f1ddc_ = scalingFactor;
          }

          if (SharedResources._f2517_(SharedResources._f2511_._c137_)) {
            // Copies the option control's results and its four values. Each of the three texts is
            // stored as null when its checkbox is checked.
            circ._f203c_.fluidic = _f1959_._f3ade_();
            circ._f203c_.electric = _f1959_._f3adf_();
            circ._f203c_._f262f_ = _f1959_._f3ae0_();
            circ._f203c_.inherit = _f1f00_.Checked;
            circ._f203c_._f11b1_ = _f1959_._f3ad9_;
            circ._f203c_._f11b2_ = _f1959_._f3ada_;
            circ._f203c_._f1255_ = _f1959_._f3adb_;
            circ._f203c_._f1256_ = _f1959_._f3adc_;

            circ._f668_ = _f1f05_.Checked ? null : _f1f06_.Text;
            circ._f66a_ = _f1f03_.Checked ? null : _f1f04_.Text;
            circ._f669_ = _f1f01_.Checked ? null : _f1f02_.Text;
          }
          if (SharedResources._f2517_(SharedResources._f2511_.CrossReferences)) {
            circ._f110e_ = _f1f0c_._f3add_();
            circ._f110f_ = _f1f0c_._f3ce2_();
            circ._f203d_ = _f1f0b_.Checked;
          }

          // Called last, after page size, orientation flags and division have all been written.
          circ.ApplyPageSettings();
        } // of if circuit
        else if (node != null) {

          // project
          if (SharedResources._f2517_(SharedResources._f2511_._c137_)) {
            // The node gets the same option values as a drawing, but has no page size or page
            // division.
            node._f203c_.fluidic = _f1959_._f3ade_();
            node._f203c_.electric = _f1959_._f3adf_();
            node._f203c_._f262f_ = _f1959_._f3ae0_();
            node._f203c_.inherit = _f1f00_.Checked;
            node._f203c_._f11b1_ = _f1959_._f3ad9_;
            node._f203c_._f11b2_ = _f1959_._f3ada_;
            node._f203c_._f1255_ = _f1959_._f3adb_;
            node._f203c_._f1256_ = _f1959_._f3adc_;

            node._f668_ = _f1f05_.Checked ? null : _f1f06_.Text;
            node._f66a_ = _f1f03_.Checked ? null : _f1f04_.Text;
            node._f669_ = _f1f01_.Checked ? null : _f1f02_.Text;
          }

          if (SharedResources._f2517_(SharedResources._f2511_.BasicUnitLength)) {
            double newScaleFac = 1;
            if (_f1f1a_.Checked) {
              node._f2132_ = true;
              // Auto mode asks the node itself for the factor; custom parsing and fallback follow
              // the drawing rules.
              newScaleFac = node._f3287_();
            } else {
              node._f2132_ = false;
              if (_f1efd_.Checked) {
                node._f2131_ = FTUnitLength.Unit_mm;
                newScaleFac = 4d / 3d; //=1.3333
              } else if (_f1efe_.Checked) {
                node._f2131_ = FTUnitLength.Unit_mm;
                newScaleFac = 1.6666666666666665;
              } else if (_f1efc_.Checked) {
                try {
                  if (_f1ef9_.SelectedIndex == 0) node._f2131_ = FTUnitLength.Unit_mm;
                  else if (_f1ef9_.SelectedIndex == 1) node._f2131_ = FTUnitLength.Unit_cm;
                  else if (_f1ef9_.SelectedIndex == 2) node._f2131_ = FTUnitLength.Unit_in;
                  newScaleFac = FTConvert._f3000_(Double.Parse(_f1efa_.Text.Replace(",", "."), _f3a_), node._f2131_) / 1.5;
                } catch {
                  newScaleFac = node._f1ddc_;
                }
              }
            }
            // The node factor is always stored directly, then passed on to the node's circuits
            // through the update call.
            node._f1ddc_ = newScaleFac;
            node.UpdateInnerNodeDistanceOfCircuits();
          }

          // Eigenschaften
          _f1e91_(node._f202e_);
          _f1e92_(node._f202f_);

          if (SharedResources._f2517_(SharedResources._f2511_.AdvancedPhysicalProperties)) {
            // Additional advanced model properties
            _f1e93_(node._f2030_);
            _f1e94_(node._f2031_);
          }

          if (SharedResources._f2517_(SharedResources._f2511_.CrossReferences)) {
            // Cross-reference settings are copied only when that feature is available, as for
            // drawings.
            node._f110e_ = _f1f0c_._f3add_();
            node._f110f_ = _f1f0c_._f3ce2_();
            node._f203d_ = _f1f0b_.Checked;
          }

        } // of project

      } // of try
      catch { }
    }
  }
}
