/*
 * Builds cable list tables for a circuit's components from a text template, and follows
 * connections between components that share a potential. _f226e_ first indexes cable components
 * and cable-map tables across the project's circuits and ref_circ. For each component whose text
 * box holds a cable list, it keeps the list's circuit ID list and circuit name list in step with
 * each other. It then builds one tab-separated row per wire group of each cable, pages the rows,
 * and fills them into the "cable-list.xml" template. The filled template is converted into a table
 * circuit and passed to _f2249_. _f227c_ is separate: through its ref parameters it moves a
 * connector and component across components that form a two-member potential.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalriVia {
    partial class FTCircuit {
      /// <summary>
      /// Returns comps, with whatever _f2249_ leaves in newComponents appended after the loop. It
      /// returns null only when worker reports a pending cancellation. Any exception outside a
      /// single component's processing is swallowed, and comps comes back as it is at that point.
      /// </summary>
      private static FTCircuit._cee_<FTComponent> _f226e_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj, System.Collections.Hashtable objects, SharedResources._c11f_ settings, System.ComponentModel.BackgroundWorker worker)
      {
        try
        {
          // The ARGB value is used as the fill colour for wire-count cells of cables that have
          // more used wires than their count allows.
          System.Drawing.Color highlight = SharedResources._f37a_.Color;
          int highlightArgb = highlight.ToArgb();
          // Maps the ID of each cable component (type _e139_ with a non-null _e139_) to the
          // circuit that holds it. Add throws on a repeated ID, and the outer catch then ends the
          // whole method.
          System.Collections.Generic.Dictionary<long, FTCircuit> cableCircuits = new System.Collections.Generic.Dictionary<long, FTCircuit>();
          // Maps each CableMap key _f20b1_ that is above zero to the circuit that holds that
          // cable-map table. Only the first circuit found for a key is kept.
          System.Collections.Generic.Dictionary<long, FTCircuit> cableMapCircuits = new System.Collections.Generic.Dictionary<long, FTCircuit>();

          // The project circuits are indexed only when _f20b8_ on the project list returns true
          // for ref_circ. ref_circ itself is skipped here and indexed on its own below, so every
          // call indexes it.
          if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ)) {
            foreach (FTCircuit circ_in_list in prj._f32a9_) {
              if (circ_in_list == ref_circ) continue;
              foreach (FTComponent comp_in_list in circ_in_list.Components) {
                if (comp_in_list._f26c6_ == FTObject.ObjectType._e139_ && comp_in_list._e139_ != null)
                  cableCircuits.Add(comp_in_list.ID, circ_in_list);
                else if (comp_in_list._f26c6_ == FTObject.ObjectType.Table &&
                  comp_in_list.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType.CableMap &&
                  comp_in_list.GraphProps.text_box.CableMap != null &&
                  comp_in_list.GraphProps.text_box.CableMap._f20b1_ > 0L &&
                  !cableMapCircuits.ContainsKey(comp_in_list.GraphProps.text_box.CableMap._f20b1_))
                  cableMapCircuits.Add(comp_in_list.GraphProps.text_box.CableMap._f20b1_, circ_in_list);
              }
            }
          }
          // ref_circ is indexed after the project circuits, so for a cable-map key the project
          // circuit found first takes precedence over ref_circ.
          foreach (FTComponent comp_in_circ in ref_circ.Components) {
            if (comp_in_circ._f26c6_ == FTObject.ObjectType._e139_ && comp_in_circ._e139_ != null)
              cableCircuits.Add(comp_in_circ.ID, ref_circ);
            else if (comp_in_circ._f26c6_ == FTObject.ObjectType.Table &&
              comp_in_circ.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType.CableMap &&
              comp_in_circ.GraphProps.text_box.CableMap != null &&
              comp_in_circ.GraphProps.text_box.CableMap._f20b1_ > 0L &&
              !cableMapCircuits.ContainsKey(comp_in_circ.GraphProps.text_box.CableMap._f20b1_))
              cableMapCircuits.Add(comp_in_circ.GraphProps.text_box.CableMap._f20b1_, ref_circ);
          }
          // The IDs are copied into an array so that _f2274_ can return them in the order in which
          // the rows are built.
          long[] cableIds = new long[cableCircuits.Keys.Count];
          cableCircuits.Keys.CopyTo(cableIds, 0);
          FTCircuit._cee_<FTComponent> newComponents = new FTCircuit._cee_<FTComponent>();
          foreach (FTComponent comp in comps) {
		  try
		  {
              // Only components whose text box holds a cable list and has _f2794_ set are turned
              // into tables. Every other component is left unchanged.
              if (comp.GraphProps.text_box != null &&
                comp.GraphProps.text_box._f2794_ &&
                comp.GraphProps.text_box.CableList != null) {
                // Cancellation is checked once per cable-list component and returns null, not
                // comps.
                if (worker != null && worker.CancellationPending) return null;

                // The ID list _f20b4_ takes precedence. When it is set, the name list _f20b5_ is
                // rebuilt from it: each project circuit whose ID is listed adds its _f3292_ name.
                if (comp.GraphProps.text_box.CableList._f20eb_._f20b4_ != null) {
                  if (comp.GraphProps.text_box.CableList._f20eb_._f20b5_ == null)
                    comp.GraphProps.text_box.CableList._f20eb_._f20b5_ = new System.Collections.Generic.List<string>();
                  else
                    comp.GraphProps.text_box.CableList._f20eb_._f20b5_.Clear();
                  // Each circuit runs in its own try, so a circuit whose name lookup throws is
                  // skipped and the rest are still matched.
                  if (prj != null && prj._f32a9_ != null) {
                    foreach (FTCircuit circuit in prj._f32a9_) {
					  try
					  {
                        if (comp.GraphProps.text_box.CableList._f20eb_._f20b4_.Contains(circuit.ID))
                          comp.GraphProps.text_box.CableList._f20eb_._f20b5_.Add(prj._f32a9_._f3292_(circuit));
					  }
					  catch
					  {
					  }
					}
                  }
				  try
				  {
                    // ref_circ adds its _f211c_ only when it was not matched through the project
                    // list above.
                    if (prj == null || !prj._f32a9_._f20b8_(ref_circ))
                      if(comp.GraphProps.text_box.CableList._f20eb_._f20b4_.Contains(ref_circ.ID))
                        comp.GraphProps.text_box.CableList._f20eb_._f20b5_.Add(ref_circ._f211c_);

				  }
				  catch
				  {
				  }
                }
                else if (comp.GraphProps.text_box.CableList._f20eb_._f20b5_ != null) {
                  // When only names are known, the ID list is rebuilt. A project circuit matches
                  // if either its _f3292_ or its _f3293_ name is in the list. ref_circ matches by
                  // _f211c_ or by description.
                  comp.GraphProps.text_box.CableList._f20eb_._f20b4_ = new System.Collections.Generic.List<long>();
                  if (prj != null && prj._f32a9_ != null) {
                    foreach (FTCircuit circuit in prj._f32a9_) {
					  try
					  {
                        if (comp.GraphProps.text_box.CableList._f20eb_._f20b5_.Contains(prj._f32a9_._f3292_(circuit)))
                          comp.GraphProps.text_box.CableList._f20eb_._f20b4_.Add(circuit.ID);
                        else if (comp.GraphProps.text_box.CableList._f20eb_._f20b5_.Contains(prj._f32a9_._f3293_(circuit)))
                          comp.GraphProps.text_box.CableList._f20eb_._f20b4_.Add(circuit.ID);
					  }
					  catch
					  {
					  }
                    }
                  }
				  try
				  {
					  if (prj == null || !prj._f32a9_._f20b8_(ref_circ))
                        if (comp.GraphProps.text_box.CableList._f20eb_._f20b5_.Contains(ref_circ._f211c_) || comp.GraphProps.text_box.CableList._f20eb_._f20b5_.Contains(ref_circ.description))
                          comp.GraphProps.text_box.CableList._f20eb_._f20b4_.Add(ref_circ.ID);
				  }
				  catch
				  {
				  }
                }
                FTCircuit._cfd_ cableList = comp.GraphProps.text_box.CableList;
                System.Collections.Generic.List<string> rows = new System.Collections.Generic.List<string>();
                // The three lists run in parallel: rows[i] is the tab-separated row,
                // rowAttributes[i] holds the attribute values for "~" cells, and rowOverfilled[i]
                // marks highlighted counts.
                System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> rowAttributes = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>(cableCircuits.Count);
                System.Collections.Generic.List<bool> rowOverfilled = new System.Collections.Generic.List<bool>();
                // The row counter runs across all cables of this list, so it yields keys
                // "00000001", "00000002" and so on.
                int rowNumber = 1;
                // In objects, the cable ID keys the cable component, and the negated ID keys the
                // circuit that contains it.
                foreach (long cableId in _f2274_(cableIds, objects)) {
                  FTComponent cable = (FTComponent)objects[cableId];
                  FTCircuit cableCircuit = (FTCircuit)objects[-cableId];
                  // The filter depends on _f20b3_. At its default value, a cable must at least
                  // belong to ref_circ. With _ea2_, a cable passes only if
                  // _f20eb_._f20b8_(cableCircuit, prj) returns true. Any other value lets every
                  // cable through.
                  if ((cableList._f20eb_._f20b3_ != default(FTCircuit._cf9_._f20b2_) || cableCircuit == ref_circ) &&
                      (cableList._f20eb_._f20b3_ != FTCircuit._cf9_._f20b2_._ea2_ ||
                      cableList._f20eb_._f20b8_(cableCircuit, prj)))
                  {
                    System.Collections.Generic.Dictionary<string, string> attributes = new System.Collections.Generic.Dictionary<string, string>();

                    // Cables with a designation produce their wire rows and then continue to the
                    // next cable. Cables without one fall through to a single "-" separator row.
                    if (cable.designation != null) {
                      // An attribute is keyed by its id, or by its name when id is null. When a
                      // key repeats, the first value wins.
                      foreach (FTComponent.ComponentAttribute att in cable._f2a76_) {
                        if (att.id != null) {
                          if (!attributes.ContainsKey(att.id)) attributes.Add(att.id, att.value);
                        }
                        else {
                          if (!attributes.ContainsKey(att.name)) attributes.Add(att.name, att.value);
                        }
                      }
                      // The page path is the cable-map circuit's _f211d_, falling back to its
                      // description. It ends as "" when the cable has no map circuit or neither
                      // value is set.
                      string mapPath = "";
                      if (cableMapCircuits.ContainsKey(cable.ID)) {
                        FTCircuit mapCircuit = cableMapCircuits[cable.ID];
                        if (mapCircuit != null) {
                          mapPath = mapCircuit._f211d_;
                          if (string.IsNullOrEmpty(mapPath))
                            mapPath = mapCircuit.description;
                          if (string.IsNullOrEmpty(mapPath))
                            mapPath = "";
                        }
                      }
                      // Counts the wires of every referenced cable component whose _f104a_ is
                      // positive and resolves to an FTLine in objects. The same test selects the
                      // wires that are grouped below.
                      int usedWires = 0;
                      foreach (FTComponent._c140_._c141_ cableRef in cable._e139_.cables) {
                        if (objects.ContainsKey(cableRef._f7c_) && objects[cableRef._f7c_] is FTComponent) {
                          FTComponent cableComp = (FTComponent)objects[cableRef._f7c_];
                          if (cableComp.Cable != null && cableComp.Cable.wires != null) {
                            foreach (FTComponent._c13e_._c13f_ wire in cableComp.Cable.wires) {
                              if (wire._f104a_ > 0L && objects.ContainsKey(wire._f104a_) && objects[wire._f104a_] is FTLine)
                                usedWires++;
                            }
                          }
                        }
                      }
                      bool firstRow = true;
                      // Groups wires by the key "external\tinternal". Wires that join the same
                      // pair of component identifiers share one row.
                      System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent._c13e_._c13f_>> wireGroups = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent._c13e_._c13f_>>();
                      foreach (FTComponent._c140_._c141_ cableRef in cable._e139_.cables) {
                        if (objects.ContainsKey(cableRef._f7c_) && objects[cableRef._f7c_] is FTComponent) {
                          FTComponent cableComp = (FTComponent)objects[cableRef._f7c_];
                          string externalIdent = "";
                          string internalIdent = "";
                          if (cableComp.Cable != null && cableComp.Cable.wires != null) {
                            foreach (FTComponent._c13e_._c13f_ wire in cableComp.Cable.wires) {
                              if (wire._f104a_ > 0L && objects.ContainsKey(wire._f104a_) && objects[wire._f104a_] is FTLine) {
                                FTLine line = (FTLine)objects[wire._f104a_];
                                if (line.Wire != null) {
                                  // A wire end counts only when its connector ID (_f2649_ at the
                                  // start) also appears in the wire's own list (_f264d_).
                                  // Otherwise its identifier stays "".
                                  bool startConnected = false;
                                  if (line.Wire._f264d_ != null) {
                                    foreach (long connectorId in line.Wire._f264d_) {
                                      if (line.Wire._f2649_ == connectorId) {
                                        startConnected = true;
                                        break;
                                      }
                                    }
                                  }
                                  if (startConnected && objects.ContainsKey(line.Wire._f2649_) && objects[line.Wire._f2649_] is FTConnector) {
                                    FTComponent startComp = ((FTConnector)objects[line.Wire._f2649_]).component;
                                    // A component with _f2a57_ set is replaced by the result of
                                    // _f2a52_ before its identifier is read.
                                    if (startComp._f2a57_)
                                      startComp = startComp._f2a52_();
                                    string startIdent = startComp.designation;
                                    // Terminals use Terminal._f2a9b_ in place of the designation
                                    // when it is set.
                                    if (startComp._f26c6_ == FTObject.ObjectType.Terminal && startComp.Terminal != null && startComp.Terminal._f2a9b_ != null)
                                      startIdent = startComp.Terminal._f2a9b_;
                                    if (startIdent != null) internalIdent = startIdent;
                                  }
                                  // The end side works the same way as the start, using _f264f_
                                  // and _f2653_, and it supplies the external identifier.
                                  bool endConnected = false;
                                  if (line.Wire._f2653_ != null) {
                                    foreach (long connectorId in line.Wire._f2653_) {
                                      if (line.Wire._f264f_ == connectorId) {
                                        endConnected = true;
                                        break;
                                      }
                                    }
                                  }
                                  if (endConnected && objects.ContainsKey(line.Wire._f264f_) && objects[line.Wire._f264f_] is FTConnector) {
                                    FTComponent endComp = ((FTConnector)objects[line.Wire._f264f_]).component;
                                    if (endComp._f2a57_)
                                      endComp = endComp._f2a52_();
                                    string endIdent = endComp.designation;
                                    if (endComp._f26c6_ == FTObject.ObjectType.Terminal && endComp.Terminal != null && endComp.Terminal._f2a9b_ != null)
                                      endIdent = endComp.Terminal._f2a9b_;
                                    if (endIdent != null) externalIdent = endIdent;
                                  }
                                  // Wires with neither end resolved end up under the key "\t".
                                  if (!wireGroups.ContainsKey(externalIdent + "\t" + internalIdent)) wireGroups[externalIdent + "\t" + internalIdent] = new System.Collections.Generic.List<FTComponent._c13e_._c13f_>(1);
                                  wireGroups[externalIdent + "\t" + internalIdent].Add(wire);
                                }
                              }
                            }
                          }
                        }
                      }
                      // The groups are read in the dictionary's enumeration order. A repeated
                      // identifier is blanked so that it appears only once for a run of rows.
                      string lastExternal = "";
                      string lastInternal = "";
                      foreach (string groupKey in wireGroups.Keys) {
                        string[] parts = groupKey.Split(new char[] { '\t' });
                        string external = parts[0];
                        string internalPart = parts[1];
                        // Example: the keys "X1\tA1", "X1\tA2" and "X2\tA2" give the rows (X1,
                        // A1), ("", A2) and (X2, ""). The last* values always hold the previous
                        // group's values.
                        if (external == lastExternal) external = ""; else lastExternal = parts[0];
                        if (internalPart == lastInternal) internalPart = ""; else lastInternal = parts[1];
                        // A group left with both parts empty after blanking, such as "\t",
                        // produces no row.
                        if (!string.IsNullOrEmpty(external) || !string.IsNullOrEmpty(internalPart)) {
                          // The key is zero-padded to eight digits, so the row number 12 gives
                          // "00000012".
                          string rowKey = string.Format("{0:D8}", rowNumber++);
                          // The fields are 0 the key, 1 the designation, 2 the wire count _f18ff_,
                          // 3 the used wires, 4 the description, 5 external, 6 internal and 7 the
                          // page path. The cable-wide fields 1–4 and 7 are filled only on the
                          // cable's first row.
                          rows.Add(rowKey + "\t" +
                                      (firstRow
                                      ? _f2252_(cable.designation) : "") + "\t" +
                                      (firstRow ? cable._e139_._f18ff_.ToString() : "") + "\t" +
                                      (firstRow ? usedWires.ToString() : "") + "\t" +
                                      (firstRow ? _f2252_(cable.DKI._f2aac_(settings)) : "") + "\t" +
                                      external + "\t" + internalPart + "\t" +
                                      (firstRow ? mapPath : ""));
                          // The attributes go with the first row only, because later rows get the
                          // fresh empty dictionary made below. "~" cells therefore show values
                          // only on a cable's first row.
                          rowAttributes.Add(attributes);
                          // A row is highlighted when usedWires is above the wire count. For
                          // example, 5 used wires against _f18ff_ 4 is highlighted, and 4 is not.
                          rowOverfilled.Add(usedWires > cable._e139_._f18ff_);
                          firstRow = false;
                          attributes = new System.Collections.Generic.Dictionary<string, string>();
                        }
                      }
                      // Skips the separator row below, which is only for cables without a
                      // designation.
                      continue;
                    }
                    string separator = "-";
                    // The separator row has just two fields, "zz99999999" and "-". The cable-ident
                    // cell shows "-", and the other cells become empty because fields.Length is
                    // not above 7.
                    rows.Add(string.Format("zz{0:D8}", 99999999) + "\t" + separator);
                    rowAttributes.Add(attributes);
                    rowOverfilled.Add(false);
                  }
                }
                bool paged = false;
                // The total row count is stored before paging removes any rows.
                comp.GraphProps.text_box.CableList._f20ac_ = rows.Count;
                // A positive _f1b2f_ is the number of rows per page, and ref_circ._f1570_ selects
                // the page. Example: with 20 rows per page, page 2 and 55 rows, 40 rows are
                // skipped, and the 15 left stay because they fit the page.
                if (comp.GraphProps.text_box.CableList._f1b2f_ > 0) {
                  if (ref_circ._f1570_ > 0) {
                    int skip = ref_circ._f1570_ * comp.GraphProps.text_box.CableList._f1b2f_;
                    // When the page starts past the end of the rows, no rows remain, and paged
                    // still marks the list for the placeholder table below.
                    if (skip > rows.Count)
                      rows.Clear();
                    else {
                      rows.RemoveRange(0, skip);
                      rowAttributes.RemoveRange(0, skip);
                      rowOverfilled.RemoveRange(0, skip);
                    }
                    paged = true;
                  }
                  // Rows beyond one page are cut. For example, 60 remaining rows with 20 per page
                  // keep the first 20.
                  if (rows.Count > comp.GraphProps.text_box.CableList._f1b2f_) {
                    int total = rows.Count;
                    int pageRows = comp.GraphProps.text_box.CableList._f1b2f_;
                    rows.RemoveRange(pageRows, total - pageRows);
                    rowAttributes.RemoveRange(pageRows, total - pageRows);
                  }
                }
                // The component's scale is applied as an absolute value, so a mirrored component
                // still gets positive table scales.
                double scaleX = Math.Abs(comp.GraphProps._f0_);
                double scaleY = Math.Abs(comp.GraphProps._f1_);
                string templatePath = System.IO.Path.Combine(SharedResources._f2597_, "cable-list.xml");
                FTCircuit table = null;
                string circuitPath = ref_circ._f2141_(prj);
                int rowIndex = -1;
                int lineIndex = 0;
                // rowStart stays -1 until the first row template line is found, and that line is
                // then the start of every repeated row.
                int rowStart = -1;
                string[] templateLines = SharedResources._f25a4_(templatePath);
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream()) {
                  using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream)) {
                    // Lines of the template's own styles section, including its opening and
                    // closing lines, are dropped, because a new styles section is written in front
                    // of the tables section.
                    bool inStyles = false;
                    while (true) {
                      string line = templateLines[lineIndex];
                      if (inStyles && line.Contains("</section>")) {
                        inStyles = false;
                        lineIndex++;
                      }
                      else if (inStyles || line.Contains("<section type=\"styles\"")) {
                        inStyles = true;
                        lineIndex++;
                      }
                      else {
                        // Outside content="~" cells, the first "~word" token on a line is replaced
                        // by the value that SharedResources._f25b8_ returns for it with the
                        // circuit path.
                        if (line.Contains("~")) {
                        if (!line.Contains("content=\"~")) {
                          System.Text.RegularExpressions.Match varMatch = System.Text.RegularExpressions.Regex.Match(line, "(~\\w*)");
                          if (varMatch.Success && varMatch.Groups.Count > 1)
                            line = line.Replace(varMatch.Groups[1].ToString(), SharedResources._f25b8_(varMatch.Groups[1].ToString(), circuitPath));
                        }
                        }
                        // Two styles are written: "head" (with the header fill colour) and
                        // "default". Colours are written as eight hex digits of ARGB, alpha first,
                        // so opaque red becomes #FFFF0000.
                        if (line.Contains("<section type=\"tables\"")) {
                          writer.WriteLine("<section type=\"styles\">");
                          System.Text.StringBuilder style = new System.Text.StringBuilder();
                          writer.Write("<style name=\"head\" ");
                          style.Append("font=\"" + cableList.font_name + "\" ");
                          style.Append("height=\"8\" ");
                          style.Append("style=\"" + _c1eb_._f3760_(cableList._fae0_) + "\" ");
                          style.Append("color=\"" + string.Format("#{0:X8}", cableList._fae1_.ToArgb()) + "\" ");
                          style.Append("fill-color=\"" + string.Format("#{0:X8}", cableList.header_bg_color.ToArgb()) + "\" ");
                          style.Append("grid-color=\"" + string.Format("#{0:X8}", cableList._f1b2b_.ToArgb()) + "\" ");
                          style.Append("auto-wrap=\"true\" ");
                          writer.Write(style);
                          writer.WriteLine("/>");
                          style = new System.Text.StringBuilder();
                          writer.Write("<style name=\"default\" ");
                          style.Append("font=\"" + cableList.font_name + "\" ");
                          style.Append("height=\"8\" ");
                          style.Append("style=\"" + _c1eb_._f3760_(cableList._fae0_) + "\" ");
                          style.Append("color=\"" + string.Format("#{0:X8}", cableList._fae1_.ToArgb()) + "\" ");
                          style.Append("grid-color=\"" + string.Format("#{0:X8}", cableList._f1b2b_.ToArgb()) + "\" ");
                          style.Append("auto-wrap=\"true\" ");
                          writer.Write(style);
                          writer.WriteLine("/>");
                          writer.WriteLine("</section>");
                          writer.WriteLine(line);
                          lineIndex++;
                        }
                        else if (line.Contains("<table ")) {
                          System.Drawing.SizeF fontSize = new System.Drawing.SizeF((float)cableList._fadf_, (float)cableList._fadf_);
                          double cellSpace = cableList._f1b2a_ * fontSize.Width;
                          double lineSpace = cableList._f1b29_ * fontSize.Height;
                          // The styles use a height of 8, so the scale is the list's font size
                          // divided by 8. For example, size 10 with scaleX 1 gives exp-scale-x
                          // 1.25, and a cell spacing factor of 0.5 gives cell-space 5.
                          double scaleUnit = cableList._fadf_ / 8d;
                          line = line.Replace("<table ", "<table " +
                            string.Format(SharedResources._f3a_, "exp-scale-x=\"{0}\" exp-scale-y=\"{1}\" line-space=\"{2}\" cell-space=\"{3}\" ",
                            scaleX * scaleUnit, scaleY * scaleUnit, lineSpace, cellSpace));
                          writer.WriteLine(line);
                          lineIndex++;
                        }
                        else {
                          // The row start is set to the line before the template line. When a row
                          // closes, lineIndex is reset to rowStart and then incremented past the
                          // written "</row" line, so processing resumes at the template line
                          // itself. Example: with the template line at index 10 and "</row" at 15,
                          // the next row restarts at 10.
                          if (rowStart < 0 && line.Contains("template=\"cable-list\"") && rows != null && rows.Count > 0) {
                            rowIndex = 0;
                            rowStart = lineIndex - 1;
                          }
                          // The row index moves on at each closing row line. After the last row it
                          // becomes -1, so the remaining template lines are written once without
                          // row data.
                          if (rowIndex >= 0 && line.Contains("</row")) {
                            if ((rowIndex += 1) >= rows.Count) rowIndex = -1;
                            else lineIndex = rowStart;
                          }
                          if (rowIndex >= 0) {
                            string row = rows[rowIndex];
                            string[] fields = row.Split(new char[] { '\t' });
                            if (fields.Length > 1) {
                              // A cell's placeholder text is "#" unless the line names another one
                              // in a var attribute.
                              string placeholder = "#";
                              if (line.Contains("var=\"")) {
                                System.Text.RegularExpressions.Match varMatch = System.Text.RegularExpressions.Regex.Match(line, "var\\s*=\\s*\"(.*?)\"");
                                if (varMatch.Success && varMatch.Groups.Count > 1)
                                  placeholder = varMatch.Groups[1].ToString();
                              }
                              if (line.Contains("content=\"")) {
                                if (line.Contains("content=\"cable-ident\""))
                                  line = line.Replace(placeholder, fields[1]);
                                else if (line.Contains("content=\"~")) {
                                  string value = "";
                                  System.Collections.Generic.Dictionary<string, string> rowAttr = rowAttributes[rowIndex];
                                  System.Text.RegularExpressions.Match contentMatch = System.Text.RegularExpressions.Regex.Match(line, "content\\s*=\\s*\"(.*?)\"");
                                  if (contentMatch.Success && contentMatch.Groups.Count > 1) {
                                    string key = contentMatch.Groups[1].ToString();
                                    if (rowAttr.ContainsKey(key))
                                      value = rowAttr[key];
                                  }
                                  line = line.Replace(placeholder, value);
                                }
                                else if (fields.Length > 7) {
                                  if (line.Contains("content=\"wire-number\"")) {
                                    line = line.Replace(placeholder, fields[2]);
                                    // Overfilled rows get the highlight colour inserted as the
                                    // fill colour on the text element of both wire-count cells.
                                    if (rowOverfilled[rowIndex]) line = line.Replace("<text ", string.Format("<text fill-color=\"#{0:X8}\" ", highlightArgb));
                                  }
                                  if (line.Contains("content=\"used-wire-number\"")) {
                                    line = line.Replace(placeholder, fields[3]);
                                    if (rowOverfilled[rowIndex]) line = line.Replace("<text ", string.Format("<text fill-color=\"#{0:X8}\" ", highlightArgb));
                                  }
                                  if (line.Contains("content=\"comp-descr\""))
                                    line = line.Replace(placeholder, fields[4]);
                                  if (line.Contains("content=\"ext-comp-ident\""))
                                    line = line.Replace(placeholder, fields[5]);
                                  if (line.Contains("content=\"int-comp-ident\""))
                                    line = line.Replace(placeholder, fields[6]);
                                  if (line.Contains("content=\"page-path\""))
                                    line = line.Replace(placeholder, fields[7]);
                                }
                                else line = line.Replace(placeholder, "");
                                // The var attribute is stripped after substitution so that it does
                                // not reach the converted table.
                                line = System.Text.RegularExpressions.Regex.Replace(line, "var\\s*=\\s*\".*?\"", "");
                              }
                            }
                          }
                          else {
                            // Lines outside the row data still lose their var attribute, but their
                            // placeholder is left as it is.
                            if (line.Contains("content=\""))
                              line = System.Text.RegularExpressions.Regex.Replace(line, "var\\s*=\\s*\".*?\"", "");
                          }
                          writer.WriteLine(line);
                          // The loop ends only here, after a line has been written past the last
                          // template line.
                          if ((lineIndex += 1) >= templateLines.Length) {
                            break;
                          }
                        }
                      }
                    }
                    writer.Flush();
                    // The written template is rewound and converted into a second stream. That
                    // stream is parsed by _c1eb_, with _f3723_ set, into the table circuit.
                    stream.Position = 0;
                    FTTable._c221_ converter = new FTTable._c221_();
                    System.IO.MemoryStream ms = converter._f3bf5_(stream, false);
                    if (ms != null) {
                      _c1eb_ reader = new _c1eb_(null);
                      reader._f3723_ = true;
                      if (reader._f3740_(ms))
                        table = reader._f384a_((string)null, (string)null);
                    }
                  }
                }
                if (table != null) {
                  // When paging leaves no rows, the table's components are replaced by a group of
                  // type _e134_, with _f2a4b_ set and one child Component. The child is listed
                  // both in the group and directly in the table.
                  if (paged && rows.Count < 1) {
                    FTComponent newComponent = new FTComponent(FTObject.ObjectType._e134_);
                    newComponent._f2a4b_ = true;
                    FTComponent newP = new FTComponent(FTObject.ObjectType.Component);
                    newComponent._f2a35_ = new FTCircuit._cee_<FTComponent>(1, comps._f1ddc_);
                    newComponent._f2a35_.Add(newP);
                    newP.GroupParent = newComponent;
                    table.Components = new FTCircuit._cee_<FTComponent>(2, comps._f1ddc_);
                    table.Components.Add(newP);
                    table.Components.Add(newComponent);
                  }
                  // newComponents is handed to _f2249_ together with the table and this component.
                  // Its contents are added to comps only after the loop ends.
                  _f2249_(ref_circ, newComponents, comp, scaleX, scaleY, table, false);
                }
              }
		  }
		  catch
		  {
		  }
          }
          // An exception in one component skips that component only, and the components already
          // processed stay in newComponents.
          if (newComponents.Count > 0)
            comps.AddRange(newComponents);
		  }
        catch
        {
        }
        return comps;
      }

      /// <summary>
      /// Moves comp and con forward through the results. It stops when comp no longer has _f26e3_
      /// set, when a component is reached a second time, or when the pair of components under its
      /// potential does not lead to a different one. Exceptions are swallowed, and the last values
      /// assigned stay in place.
      /// </summary>
      private static void _f227c_(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent>> all_potentials, ref FTConnector con, ref FTComponent comp)
      {
        try
        {
          System.Collections.Generic.Dictionary<long, FTComponent> visited = new System.Collections.Generic.Dictionary<long, FTComponent>();
          // The visited set stops cycles. For example, A leading to B and B leading back to A ends
          // at the second visit of A.
          while (comp._f26e3_ && !visited.ContainsKey(comp.ID)) {
            visited.Add(comp.ID, comp);
            string potential = comp._f2669_(FTConst._f2fab_);
            // Only a potential shared by exactly two components is followed. Any other count
            // leaves comp unchanged, and the visited check then ends the loop on the next pass.
            if (!string.IsNullOrEmpty(potential) && all_potentials.ContainsKey(potential) && all_potentials[potential].Count == 2) {
              System.Collections.Generic.List<FTComponent> pair = all_potentials[potential];
              if (pair[0] == comp && pair[1] != comp)
                comp = pair[1];
              else if (pair[1] == comp && pair[0] != comp)
                comp = pair[0];
              else
                break;
              // The first connector of the partner with a connection decides the next con and
              // comp. If no connector has one, comp stays the partner and the walk continues from
              // it.
              foreach (FTConnector connector in comp) {
                if (connector.connection != null) {
                  con = connector.connection;
                  comp = con.component;
                  if (comp._f2a57_)
                    comp = comp._f2a52_();
                  break;
                }
              }
            }
          }
        }
        catch
        {
        }
      }
    }
}
