using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;
using SelectionEntry = GalriVia.PhysicalPropertiesTable.SelectionEntry;

namespace EvviVan {
  public partial class DialogProperties : Form {
    private void btnOK_Click(object sender, EventArgs e) {
      try {
        // When the Tag holds a string, that string replaces the typed name before anything below
        // reads textName.Text.
        if (textName.Tag is string) textName.Text = (string)textName.Tag;

        // Any exception inside this check ends it silently and saving continues.
        try {
          // Prüfe, ob Attributnamen doppelt vorkommen
          Dictionary<string, string> names = new Dictionary<string, string>();
          foreach (DataGridViewRow row in attributesGrid.Rows) {
            string name = GetAttributeName(row);
            if (name == null) { continue; }
            // Rows marked hidden in column 3 take no part in the duplicate check.
            if (((row.Cells[3].Value != null) && ((bool)row.Cells[3].Value))) { continue; }
            if (String.IsNullOrEmpty(name)) { continue; }
            string value = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();
            // Repeating a name with the same value is accepted without asking. After a Yes, the
            // first value stays in the dictionary, so a third row is compared with the first
            // value.
            if (names.ContainsKey(name)) {
              if (names[name] != value) {
                if (MessageBox.Show(name + Environment.NewLine + Environment.NewLine +
                  SharedResources.TransProg("~QuestionAcceptDuplicatedAttributeName"),
                  "FluidSIM",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question) == DialogResult.Yes)
                {
                  continue;
                } else {
                  // DialogResult None keeps the form open so the user can correct the grid.
                  DialogResult = DialogResult.None;
                  return;
                }
              }
            } // of if duplicated
            if (!names.ContainsKey(name)) { names.Add(name, value); }
          } // of foreach attributesGrid row
        } catch {}

        HeaderInfo filenameprint = null;
        bool save_schematics = true;
        bool attributes_have_changed = false;
        if (circ != null) { // if schematics
          // This runs before any of the cancel paths below. A save that the user later aborts has
          // therefore already incremented the count.
          circ.IncrementChangeCountOnSave();

          if (SharedResources.IsFeatureAvailable(SharedResources.ID.Encryption)) {
            if (checkPasswordProtected.Checked) {
              bool password_ok = false;
              if (textPassword.Text.Length > 0) {
                // A password equal to the stored one needs no retyping.
                if ((circ.password != null) && (textPassword.Text == circ.password)) {
                  // already have correct password
                } else {
                  DialogPassword diag_password = new DialogPassword(
                    "~TitleRetypePassword",
                    textFileName.Text, textName.Text);
                  tabControl.SelectedTab = tabSchematicsPassword;
                  // A mismatch reopens the retype dialog. Only a match or Cancel ends the loop.
                  while (diag_password.ShowDialog() == DialogResult.OK) {
                    if (diag_password.password == textPassword.Text) {
                      circ.password = textPassword.Text;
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
                tabControl.SelectedTab = tabSchematicsPassword;
                // OK returns the user to the password tab. Cancel saves without encryption and
                // leaves circ.password as it was.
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
              if (tabControl.TabPages.Contains(tabSchematicsPassword)) circ.password = null;
            }
          }


          try {
            if ((textFileName.Text != null) && (textFileName.Text.Length > 0)) {
              if (circ.file_name.ToLowerInvariant() != textFileName.Text.ToLowerInvariant()) {
                // new schematic filename => check, if existing, and if will actually be writable
                try {
                  if (System.IO.File.Exists(textFileName.Text)) {
                    DialogResult dr = MessageBox.Show(
                      GalriVia.SharedResources.TransProg("~QuestionConfirmReplace"),
                      "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes) {
                      DialogResult = DialogResult.None;
                      return;
                    }
                  } else {
                    try {
                      // Writability is probed by creating an empty file and deleting it again. A
                      // path that cannot be created lands in the catch below, which marks the box
                      // red.
                      System.IO.FileStream stream = System.IO.File.Create(textFileName.Text);
                      if (!stream.CanWrite) {
                        MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"),
                          "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        DialogResult = DialogResult.None;
                        return;
                      } else {
                        stream.Close();
                        System.IO.File.Delete(textFileName.Text);
                      }
                    } catch {
                      textFileName.ForeColor = System.Drawing.Color.Red;
                      MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageInvalidFilePath"),
                        "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                      DialogResult = DialogResult.None;
                      return;
                    }
                  }
                } catch {
                }
              }

              circ.file_name = textFileName.Text;

              // A name containing "noname" whose file does not exist gets a name built from
              // project and drawing name. For example, "Press" and "Main" give
              // GetCleanFilename("Press_Main"), placed in the old directory.
              if (!System.IO.File.Exists(circ.file_name) && System.IO.Path.GetFileNameWithoutExtension(circ.file_name).ToLower().Contains("noname")) {
                // circuit has "noname" in name => usually this means that it is newly created
                // => try to set consistent name that does not exist already
                string new_filename = GalriVia.FTCircuit.GetCleanFilename(textProjectName.Text + "_" + textName.Text);
                circ.file_name = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(circ.file_name), new_filename);
                // The typed name is kept if the derived one already exists or cleans to empty.
                if (System.IO.File.Exists(circ.file_name) || String.IsNullOrEmpty(new_filename)) circ.file_name = textFileName.Text;
              }
            } else {
              // An empty file name is replaced only for archived projects.
              if (project._archived) {
                // if file name is empty, try to give consistent name
                string new_filename = GalriVia.FTCircuit.GetCleanFilename(textProjectName.Text + "_" + textName.Text);
                if (!String.IsNullOrEmpty(new_filename)) circ.file_name = GalriVia.FTCircuit.GetCleanFilename(new_filename);
              }
            }
          } catch {}

          // Eigenschaften
          InitAttributesFromControls(circ._id2attrib);
          InitOptionsFromControls(circ._id2option);

          if (SharedResources.IsFeatureAvailable(SharedResources.ID.AdvancedPhysicalProperties)) {

            // Additional advanced model properties
            InitAdvancedModelAttributesFromControls_1(circ._advancedAttribs1);
            InitAdvancedModelAttributesFromControls_2(circ._advancedAttribs2);
          }

          string old_description = (circ.description != null && circ.description.Length > 0) ? circ.description : circ.file_name;
          circ.description = textName.Text;
          if (circ.description.Length < 1) circ.description = null;

          circ.projectName = textProjectName.Text;

          filenameprint = circ.header;

          List<FTComponent.ComponentAttribute> oldlist = null;
          if (circ._GroupIDs2Attribs == null) circ._GroupIDs2Attribs = new List<FTComponent.ComponentAttribute>(attributesGrid.Rows.Count);
          else {
            oldlist = new List<FTComponent.ComponentAttribute>(circ._GroupIDs2Attribs);
            circ._GroupIDs2Attribs.Clear();
          }

          Hashtable replaceHash = new Hashtable();

          Dictionary<string, bool> hiddenNames = new Dictionary<string, bool>();
          foreach (DataGridViewRow row in attributesGrid.Rows) {
            string name = GetAttributeName(row);
            if (String.IsNullOrEmpty(name)) continue;
            if ((row.Cells[3].Value != null) && ((bool)row.Cells[3].Value)) {
              // => Attribute was hidden => just save name
              hiddenNames[name] = true;
              continue;
            }
            if (circ.GetAttributeValue(name) != null) continue; // double name

            // get component attribute from grid
            FTComponent.ComponentAttribute orig_attrib = (FTComponent.ComponentAttribute)row.Tag;
            // Only the first rename of each old name is recorded.
            if ((orig_attrib != null) && (orig_attrib.name != name) && (!replaceHash.ContainsKey(orig_attrib.name))) {
              replaceHash.Add(orig_attrib.name, name);
            }
            string nametext = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();
            // A string Tag on the name cell overrides the displayed text.
            if (row.Cells[1].Tag != null && (row.Cells[1].Tag is string)) nametext = (string)row.Cells[1].Tag;
            string value = (row.Cells[4].Value == null) ? "" : row.Cells[4].Value.ToString();

            FTComponent.ComponentAttribute new_attrib = new FTComponent.ComponentAttribute(name, nametext, value);
            // The old ID is kept only when the row's attribute was in the previous list. New rows
            // always count as a change.
            if ((orig_attrib != null) && (oldlist != null) && (oldlist.Contains(orig_attrib))) {
              // use ID of old attrib
              new_attrib.ID = orig_attrib.ID;

              if (orig_attrib.value != new_attrib.value) attributes_have_changed = true;
            } else attributes_have_changed = true;

            circ._GroupIDs2Attribs.Add(new_attrib);
          }

          // Each setting starts from the stored value. Checking chk_usePhysProperties sets all
          // three to null.
          selectedVarianten = circ._PneumVarianten;
          selectedSubstances = circ.substances;
          selectedReferenceTemperature = circ.pneumaticReferenceTemperature;

          if (chk_usePhysProperties.Checked) {
            selectedVarianten = null;
            selectedSubstances = null;
            selectedReferenceTemperature = null;
          } else {
            if (chk_availablePhysicalProperties.SelectedItem != null && chk_availablePhysicalProperties.SelectedItem is SelectionEntry) {
              SelectionEntry selEntry = (SelectionEntry)chk_availablePhysicalProperties.SelectedItem;
              selectedVarianten = selEntry.ident;
            }

            if (cb_pneumaticProperties.SelectedItem != null && cb_pneumaticProperties.SelectedItem is SelectionEntry) {
              SelectionEntry selEntry = (SelectionEntry)cb_pneumaticProperties.SelectedItem;
              selectedSubstances = selEntry._substances;
            }

            // Unlike the two settings above, the temperature becomes null when nothing valid is
            // selected, not the stored value.
            if (cb_pneumaticReferenceTemperature.SelectedItem != null && cb_pneumaticReferenceTemperature.SelectedItem is string) {
              string tempmode = (string)cb_pneumaticReferenceTemperature.SelectedItem;
              selectedReferenceTemperature = tempmode;
            } else selectedReferenceTemperature = null; //not valid
          }


          string new_description = (circ.description != null && circ.description.Length > 0) ? circ.description : circ.file_name;
          FTTreeNode projectNode = (node != null) ? node.treenodeproject : null;
          // dom_root is null when there is no tree node or project node. Renames then run over the
          // drawing's components instead of the project tree.
          string dom_root = (projectNode != null) ? projectNode.GetNodeDOMRootName(node) : null;
          if (old_description != new_description) {
            if (dom_root != null) {
              // Paths are dot-joined, so "Root.Old" is renamed to "Root.New".
              if (projectNode.RenameTreeNodesConsistently(dom_root + "." + old_description, dom_root + "." + new_description)) attributes_have_changed = true;
            } else if (FTCircuit.RenameTreeNodesConsistently(circ.Components, old_description, new_description)) save_schematics = true;
          }

          // Hidden attributes come back only if no visible row now supplies the same name. Each is
          // marked inherited, which counts as a change the first time.
          if (oldlist != null) {
            foreach (FTComponent.ComponentAttribute attrib in oldlist)
              if (hiddenNames.ContainsKey(attrib.name) && !circ.HasAttribute(attrib.name)) {
                if (!attrib.inherited) { attrib.inherited = true; attributes_have_changed = true; } // always tell that it changed, if it was not inherited yet
                circ._GroupIDs2Attribs.Add(attrib);
              }
          }

          // Attribute renames run after the description rename, so the paths already carry the
          // current name. With dom_root "P", node.text "S1" and "Len" renamed to "Length",
          // "P.S1.Len" becomes "P.S1.Length".
          foreach (string oldname in replaceHash.Keys) {
            string newname = (string)replaceHash[oldname];
            if (dom_root != null) {
              if (projectNode.RenameTreeNodesConsistently(dom_root + "." + node.text + "." + oldname, dom_root + "." + node.text + "." + newname)) {
                attributes_have_changed = true;
              }
            } else if (FTCircuit.RenameTreeNodesConsistently(circ.Components, new_description + "." + oldname, new_description + "." + newname))
              save_schematics = true;
          }

          // Seiteneingeilung
          if (SharedResources.IsFeatureAvailable(SharedResources.ID.PageDivider)) {
            pageDivHorZeilen = (int)pageDivisionRowCount.Value;
            pageDivHorZeilenCount = GalriVia.PageDivisionData.DividerCountMode.Number;
            if (pageDivisionRowCountMode.SelectedIndex == 1) pageDivHorZeilenCount = GalriVia.PageDivisionData.DividerCountMode.Letters;
            else if (pageDivisionRowCountMode.SelectedIndex == 2) pageDivHorZeilenCount = GalriVia.PageDivisionData.DividerCountMode.Both;
            pageDivHorLetters = pageDivisionRowLetters.Text;
            pageDivHorPrintLetters = pageDivisionRowPrintLetters.Checked;
            pageDivVertSpalten = (int)pageDivisionColCount.Value;
            pageDivVertSpaltenCount = GalriVia.PageDivisionData.DividerCountMode.Number;
            if (pageDivisionColCountMode.SelectedIndex == 1) pageDivVertSpaltenCount = GalriVia.PageDivisionData.DividerCountMode.Letters;
            else if (pageDivisionColCountMode.SelectedIndex == 2) pageDivVertSpaltenCount = GalriVia.PageDivisionData.DividerCountMode.Both;
            pageDivVertLetters = pageDivisionColLetters.Text;
            pageDivVertPrintLetters = pageDivisionColPrintLetters.Checked;
            // This chained assignment stores the checkbox both in the field and in the page
            // divider.
            pageDivOmitFirstLastLetter = circ._PageDivider.omitFirstLastLetter = pageDivisionOmitFirstLastLetter.Checked;
            if (pageDivisionHighlightInfopoint.Checked) circ._PageDivider.initialPosition = GalriVia.PageDivisionData.DividerPosition.Infopoint;
            else if (pageDivisionHighlightSymbol.Checked) circ._PageDivider.initialPosition = GalriVia.PageDivisionData.DividerPosition.Symbol;
            else circ._PageDivider.initialPosition = GalriVia.PageDivisionData.DividerPosition.Manual;

            if (intDividerSheetSizeModified || pageDivHorZeilen != circ._PageDivider.horRowLetters.Length) circ._PageDivider.horRowNumbers = GalriVia.PageDivisionData.MakeNumberRange(pageDivHorZeilen + 1, circ._FirstPageSize_Tag.ortho ? circ._FirstPageSize_Tag.PixelHeight : circ._FirstPageSize_Tag.PixelWidth);
            circ._PageDivider.horRowLetters = GalriVia.PageDivisionData.MakeEnumStrings(pageDivHorZeilen, pageDivHorLetters, pageDivHorZeilenCount, pageDivHorPrintLetters, pageDivOmitFirstLastLetter);

            if (intDividerSheetSizeModified || pageDivVertSpalten != circ._PageDivider.verColLetters.Length) circ._PageDivider.verColNumbers = GalriVia.PageDivisionData.MakeNumberRange(pageDivVertSpalten + 1, circ._FirstPageSize_Tag.ortho ? circ._FirstPageSize_Tag.PixelWidth : circ._FirstPageSize_Tag.PixelHeight);
            circ._PageDivider.verColLetters = GalriVia.PageDivisionData.MakeEnumStrings(pageDivVertSpalten, pageDivVertLetters, pageDivVertSpaltenCount, pageDivVertPrintLetters, pageDivOmitFirstLastLetter);
          } // of if PageDivider available
        } else { // if project / circuit tree node
          // This branch runs for a project or tree node without a drawing. An empty name falls
          // back to the project file name without extension.
          string oldDescription = (node.text != null && node.text.Length > 0) ? node.text : "";
          node.text = textName.Text;
          if (node.text.Length < 1) node.text = System.IO.Path.GetFileNameWithoutExtension(project.file_name);

          filenameprint = node.header;

          List<FTComponent.ComponentAttribute> oldlist = null;
          if (node._GroupIDs2Attribs == null) node._GroupIDs2Attribs = new List<FTComponent.ComponentAttribute>(attributesGrid.Rows.Count);
          else {
            oldlist = new List<FTComponent.ComponentAttribute>(node._GroupIDs2Attribs);
            node._GroupIDs2Attribs.Clear();
          }

          Hashtable replaceHash = new Hashtable();

          Dictionary<string, bool> hiddenNames = new Dictionary<string, bool>();
          foreach (DataGridViewRow row in attributesGrid.Rows) {
            string name = GetAttributeName(row);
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

            node._GroupIDs2Attribs.Add(new_attrib);
          }

          selectedVarianten = node._PneumVarianten;
          selectedSubstances = node.substances;
          selectedReferenceTemperature = node.pneumaticReferenceTemperature;

          if (chk_usePhysProperties.Checked) {
            selectedVarianten = null;
            selectedSubstances = null;
            selectedReferenceTemperature = null;
          } else {
            if (chk_availablePhysicalProperties.SelectedItem != null && chk_availablePhysicalProperties.SelectedItem is SelectionEntry) {
              SelectionEntry selEntry = (SelectionEntry)chk_availablePhysicalProperties.SelectedItem;
              selectedVarianten = selEntry.ident;
            }

            if (cb_pneumaticProperties.SelectedItem != null && cb_pneumaticProperties.SelectedItem is SelectionEntry) {
              SelectionEntry selEntry = (SelectionEntry)cb_pneumaticProperties.SelectedItem;
              selectedSubstances = selEntry._substances;
            }

            if (cb_pneumaticReferenceTemperature.SelectedItem != null && cb_pneumaticReferenceTemperature.SelectedItem is string) {
              string tempmode = (string)cb_pneumaticReferenceTemperature.SelectedItem;
              selectedReferenceTemperature = tempmode;
            } else selectedReferenceTemperature = null; //not valid
          }

          string newDescription = (node.text != null && node.text.Length > 0) ? node.text : "";

          FTTreeNode proj = node.treenodeproject;
          if (proj != null) {
            // The prefix here is the DOM root name of the parent node, while the drawing branch
            // uses the root name of the node itself.
            string parentName = (node.Parent != null) ? proj.GetNodeDOMRootName(node.Parent) : null;
            if (oldDescription != newDescription)
              if (parentName != null) {
                if (proj.RenameTreeNodesConsistently(parentName + "." + oldDescription, parentName + "." + newDescription)) attributes_have_changed = true;
              } else if (proj.RenameTreeNodesConsistently(oldDescription, newDescription)) attributes_have_changed = true;

            if (oldlist != null) {
              foreach (FTComponent.ComponentAttribute attrib in oldlist)
                if (hiddenNames.ContainsKey(attrib.name) && !node.HasAttribute(attrib.name)) {
                  if (!attrib.inherited) { attrib.inherited = true; attributes_have_changed = true; } // always tell that it changed, if it was not inherited yet
                  node._GroupIDs2Attribs.Add(attrib);
                }
            }

            foreach (string oldname in replaceHash.Keys) {
              string newname = (string)replaceHash[oldname];
              if (parentName != null) {
                if (proj.RenameTreeNodesConsistently(parentName + "." + node.text + "." + oldname, parentName + "." + node.text + "." + newname)) {
                  attributes_have_changed = true;
                }
              } else if (proj.RenameTreeNodesConsistently(node.text + "." + oldname, node.text + "." + newname)) attributes_have_changed = true;
            }
          }

          // Archiving is handled only on the project's main node. A project that links to missing
          // drawing files cannot be archived, so the box is unchecked and a warning is shown.
          if (project != null && (node == project.mainnode)) {
            if (checkBoxArchiving.Checked && project.HasLinksToMissingSchematicsFiles()) {
              checkBoxArchiving.Checked = false;
              MessageBox.Show(SharedResources.TransProg("~MessageWarningUnableToArchiveProject"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            if (checkBoxArchiving.Checked) {
              if (!project._archived) PMenu.ArchiveModelAsked(project);
            } else {
              if (project._archived) PMenu.ExtractModelAsked(project, false, false); // never ask, just undo archiving
            }
          }

          // In the node branch the password is checked only after node.text, the attribute list,
          // the tree renames and archiving have been applied. Cancelling the retype dialog here
          // leaves those edits in place.
          if (SharedResources.IsFeatureAvailable(SharedResources.ID.Encryption)) {
            if (checkPasswordProtected.Checked) {
              bool password_ok = false;
              if (textPassword.Text.Length > 0) {
                if ((node.password != null) && (textPassword.Text == node.password)) {
                  // already have correct password
                } else {
                  DialogPassword diag_password = new DialogPassword(
                    "~TitleRetypePassword",
                    textFileName.Text, textName.Text);
                  tabControl.SelectedTab = tabSchematicsPassword;
                  while (diag_password.ShowDialog() == DialogResult.OK) {
                    if (diag_password.password == textPassword.Text) {
                      node.password = textPassword.Text;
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
                tabControl.SelectedTab = tabSchematicsPassword;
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
              if (tabControl.TabPages.Contains(tabSchematicsPassword)) node.password = null;
            }
          }

        } // of if project/circuit tree node


        // Header-Infos
        if (filenameprint.file_name != null) filenameprint.file_name.Equals(textFilenamePrint.Text, StringComparison.InvariantCultureIgnoreCase);
        filenameprint.file_name = textFilenamePrint.Text;
        if (textFilenameBeginning.Checked) filenameprint.pressedp7 = true;
        else filenameprint.pressedp7 = false;

        if (save_schematics || attributes_have_changed) if (circ != null) circ.SetChangedFlag();
        if (attributes_have_changed) if (node != null) node.treenodeproject.SetChangedFlag();

        if (circ != null) {
          if (radioButtonPredef.Checked) {
            // Predefined sizes are stored as width by height. The index order must match the combo
            // box items. An index outside 0 to 11 leaves the size unchanged.
            if (cb_paperFormat.SelectedIndex == 0) { // A5
              circ._FirstPageSize_Tag.Width = 148.0;
              circ._FirstPageSize_Tag.Height = 210.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_mm;
            } else if (cb_paperFormat.SelectedIndex == 1) { // A4
              circ._FirstPageSize_Tag.Width = 210.0;
              circ._FirstPageSize_Tag.Height = 297.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_mm;
            } else if (cb_paperFormat.SelectedIndex == 2) { // A3
              circ._FirstPageSize_Tag.Width = 297.0;
              circ._FirstPageSize_Tag.Height = 420.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_mm;
            } else if (cb_paperFormat.SelectedIndex == 3) { // A2
              circ._FirstPageSize_Tag.Width = 420.0;
              circ._FirstPageSize_Tag.Height = 594.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_mm;
            } else if (cb_paperFormat.SelectedIndex == 4) { // A1
              circ._FirstPageSize_Tag.Width = 594.0;
              circ._FirstPageSize_Tag.Height = 841.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_mm;
            } else if (cb_paperFormat.SelectedIndex == 5) { // A0
              circ._FirstPageSize_Tag.Width = 841.0;
              circ._FirstPageSize_Tag.Height = 1189.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_mm;
            } else if (cb_paperFormat.SelectedIndex == 6) { // Letter
              circ._FirstPageSize_Tag.Width = 8.5;
              circ._FirstPageSize_Tag.Height = 11.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_in;
            } else if (cb_paperFormat.SelectedIndex == 7) { // Legal
              circ._FirstPageSize_Tag.Width = 8.5;
              circ._FirstPageSize_Tag.Height = 14.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_in;
            } else if (cb_paperFormat.SelectedIndex == 8) { // ANSI B
              circ._FirstPageSize_Tag.Width = 11.0;
              circ._FirstPageSize_Tag.Height = 17.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_in;
            } else if (cb_paperFormat.SelectedIndex == 9) { // ANSI C
              circ._FirstPageSize_Tag.Width = 17.0;
              circ._FirstPageSize_Tag.Height = 22.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_in;
            } else if (cb_paperFormat.SelectedIndex == 10) { // ANSI D
              circ._FirstPageSize_Tag.Width = 22.0;
              circ._FirstPageSize_Tag.Height = 34.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_in;
            } else if (cb_paperFormat.SelectedIndex == 11) { // ANSI E
              circ._FirstPageSize_Tag.Width = 34.0;
              circ._FirstPageSize_Tag.Height = 44.0;
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_in;
            }
          } else {
            string tb = textFormatWidth.Text;
            // A comma typed as the decimal separator becomes a dot, so "210,5" parses as 210.5. A
            // failed parse keeps the previous width.
            tb = tb.Replace(",", ".");
            try {
              circ._FirstPageSize_Tag.Width = Double.Parse(tb, NumberFormatInfo);
            } catch { };
            tb = textFormatHeight.Text;
            tb = tb.Replace(",", ".");
            try {
              circ._FirstPageSize_Tag.Height = Double.Parse(tb, NumberFormatInfo);
            } catch { };
            if (cb_paperFormatUnit.SelectedIndex == 0) { // mm
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_mm;
            } else if (cb_paperFormatUnit.SelectedIndex == 1) { // cm
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_cm;
            } else if (cb_paperFormatUnit.SelectedIndex == 2) { // in
              circ._FirstPageSize_Tag.unit = FTUnitLength.Unit_in;
            }
          }

          // Orientation is stored separately from the size values above.
          circ._FirstPageSize_Tag.ortho = checkBoxOrientationDIN4Quer.Checked;
          circ._FirstPageSize_Tag.synchronizeRows = checkBoxOrientationSynchronizeRows.Checked;

          // Einheiten
          if (SharedResources.IsFeatureAvailable(SharedResources.ID.BasicUnitLength)) {
            double scalingFactor = 1;
            if (rb_scaleAutomatic.Checked) {
              circ.units_scaleIsAuto = true;
              // The automatic factor for a drawing is computed with the project passed in.
              scalingFactor = circ.CalculateScalingFactorAsCoefficient(project);
            } else {
              // manual scaling
              circ.units_scaleIsAuto = false;
              if (rb_scaleInMM1.Checked) {
                circ.units_scaleUnitType = FTUnitLength.Unit_mm;
                scalingFactor = 4d / 3d; //=1.3333
              } else if (rb_scaleInMM015.Checked) {
                circ.units_scaleUnitType = FTUnitLength.Unit_mm;
                scalingFactor = 1.6666666666666665;
              } else if (rb_scaleManual.Checked) {
                try {
                  if (cb_scaleUnitType.SelectedIndex == 0) circ.units_scaleUnitType = FTUnitLength.Unit_mm;
                  else if (cb_scaleUnitType.SelectedIndex == 1) circ.units_scaleUnitType = FTUnitLength.Unit_cm;
                  else if (cb_scaleUnitType.SelectedIndex == 2) circ.units_scaleUnitType = FTUnitLength.Unit_in;
                  // The typed length is converted to cm and divided by 1.5. If convToCm returns 3
                  // for 30 mm, the factor is 3 / 1.5 = 2. Any parse failure keeps the current
                  // scalingFactor_x.
                  scalingFactor = FTConvert.convToCm(Double.Parse(tb_scaleLength.Text.Replace(",", "."), NumberFormatInfo), circ.units_scaleUnitType) / 1.5;
                } catch {
                  scalingFactor = circ.scalingFactor_x;
                }
              }
            }
            // With rb_symbols1_5 checked, the factor goes through SetScalingFactorForSymbols
            // instead of being stored directly.
            if (rb_symbols1_5.Checked) circ.SetScalingFactorForSymbols(scalingFactor); else circ.scalingFactor_x = scalingFactor;
          }

          if (SharedResources.IsFeatureAvailable(SharedResources.ID.SimulationModelSettings)) {
            circ._SchematicModelProperties.fluidic = advancedPhysicalProperties1.GetFluidicModel();
            circ._SchematicModelProperties.electric = advancedPhysicalProperties1.GetElectricModel();
            circ._SchematicModelProperties.mechanic = advancedPhysicalProperties1.GetMechanicModel();
            circ._SchematicModelProperties.inherit = checkInherit.Checked;
            circ._SchematicModelProperties.absoluteTolerance = advancedPhysicalProperties1.AbsoluteTolerance;
            circ._SchematicModelProperties.relativeTolerance = advancedPhysicalProperties1.RelativeTolerance;
            circ._SchematicModelProperties.minStepSize = advancedPhysicalProperties1.MinStepSize;
            circ._SchematicModelProperties.maxStepSize = advancedPhysicalProperties1.MaxStepSize;

            // A checked default box stores null instead of a folder path.
            circ.file_path_name_folder_elektrisch = checkBoxElectricDefault.Checked ? null : textBoxElectricFiles.Text;
            circ.file_path_name_folder_pneumatisch = checkBoxPneumaticsDefault.Checked ? null : textBoxPneumaticFiles.Text;
            circ.file_path_name_folder_mechanisch = checkBoxMechanicsDefault.Checked ? null : textBoxMechanicFiles.Text;
          }
          if (SharedResources.IsFeatureAvailable(SharedResources.ID.CrossReferences)) {
            circ.maxGridColumnWithPinNumbers = crossReferenceOption1.GetMaxGridColumn();
            circ.maxGridRowWithPinNumbers = crossReferenceOption1.GetMaxGridRow();
            circ.pinNumberingBoth = checkBoxMainPinNumberingBoth.Checked;
          }

          // This runs last, after size, orientation, divider and scale have been set.
          circ.ApplyPageSettings();
        } // of if circuit
        else if (node != null) {

          // project
          if (SharedResources.IsFeatureAvailable(SharedResources.ID.SimulationModelSettings)) {
            node._SchematicModelProperties.fluidic = advancedPhysicalProperties1.GetFluidicModel();
            node._SchematicModelProperties.electric = advancedPhysicalProperties1.GetElectricModel();
            node._SchematicModelProperties.mechanic = advancedPhysicalProperties1.GetMechanicModel();
            node._SchematicModelProperties.inherit = checkInherit.Checked;
            node._SchematicModelProperties.absoluteTolerance = advancedPhysicalProperties1.AbsoluteTolerance;
            node._SchematicModelProperties.relativeTolerance = advancedPhysicalProperties1.RelativeTolerance;
            node._SchematicModelProperties.minStepSize = advancedPhysicalProperties1.MinStepSize;
            node._SchematicModelProperties.maxStepSize = advancedPhysicalProperties1.MaxStepSize;

            node.file_path_name_folder_elektrisch = checkBoxElectricDefault.Checked ? null : textBoxElectricFiles.Text;
            node.file_path_name_folder_pneumatisch = checkBoxPneumaticsDefault.Checked ? null : textBoxPneumaticFiles.Text;
            node.file_path_name_folder_mechanisch = checkBoxMechanicsDefault.Checked ? null : textBoxMechanicFiles.Text;
          }

          if (SharedResources.IsFeatureAvailable(SharedResources.ID.BasicUnitLength)) {
            double newScaleFac = 1;
            if (rb_scaleAutomatic.Checked) {
              node.units_scaleIsAuto = true;
              // For nodes, the automatic factor is computed without a project argument.
              newScaleFac = node.CalculateScalingFactor();
            } else {
              node.units_scaleIsAuto = false;
              if (rb_scaleInMM1.Checked) {
                node.units_scaleUnitType = FTUnitLength.Unit_mm;
                newScaleFac = 4d / 3d; //=1.3333
              } else if (rb_scaleInMM015.Checked) {
                node.units_scaleUnitType = FTUnitLength.Unit_mm;
                newScaleFac = 1.6666666666666665;
              } else if (rb_scaleManual.Checked) {
                try {
                  if (cb_scaleUnitType.SelectedIndex == 0) node.units_scaleUnitType = FTUnitLength.Unit_mm;
                  else if (cb_scaleUnitType.SelectedIndex == 1) node.units_scaleUnitType = FTUnitLength.Unit_cm;
                  else if (cb_scaleUnitType.SelectedIndex == 2) node.units_scaleUnitType = FTUnitLength.Unit_in;
                  newScaleFac = FTConvert.convToCm(Double.Parse(tb_scaleLength.Text.Replace(",", "."), NumberFormatInfo), node.units_scaleUnitType) / 1.5;
                } catch {
                  newScaleFac = node.scalingFactor_x;
                }
              }
            }
            node.scalingFactor_x = newScaleFac;
            node.UpdateCm015Scaling();
          }

          // Eigenschaften
          InitAttributesFromControls(node._id2attrib);
          InitOptionsFromControls(node._id2option);

          if (SharedResources.IsFeatureAvailable(SharedResources.ID.AdvancedPhysicalProperties)) {
            // Additional advanced model properties
            InitAdvancedModelAttributesFromControls_1(node._advancedAttribs1);
            InitAdvancedModelAttributesFromControls_2(node._advancedAttribs2);
          }

          if (SharedResources.IsFeatureAvailable(SharedResources.ID.CrossReferences)) {
            node.maxGridColumnWithPinNumbers = crossReferenceOption1.GetMaxGridColumn();
            node.maxGridRowWithPinNumbers = crossReferenceOption1.GetMaxGridRow();
            node.pinNumberingBoth = checkBoxMainPinNumberingBoth.Checked;
          }

        } // of project

      } // of try
      catch { }
    }
  }
}
