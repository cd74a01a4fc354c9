/*
 * Recomputes wire data for the components of one circuit page. _f23ff_ follows each connected line
 * across chains of potential components to the outermost connectors, lets the line find its
 * cabling and rebuilds its designation. _f2402_ passes each component the page's _f2126_ and
 * description, then applies the drawing frame ruler. _f240f_ builds object IDs and cross
 * references, refreshes cable map tables, and rebuilds each cable's tick marks and wire list from
 * the lines crossing it. It then passes the crossed lines to FixComponentWireCloud, which records
 * the connectors reached at both ends of each wire; _f241b_ and _f241c_ build and resolve the
 * cross-reference strings used for that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalriVia
{
    public partial class FTCircuit
    {
        #region Wire designations
        /// <summary>
        /// Generate the wire designations of the given components.
        /// </summary>
        /// <param name="comps">List of components</param>
        /// <param name="ref_circ">Circuit</param>
        /// <param name="prj">Project or null</param>
        /// <param name="modified">Set to true if something was changed</param>
        /// <param name="worker">Background worker or null</param>
        /// <returns>List of components, null if cancelled</returns>
        public static _cee_<FTComponent> _f23ff_(_cee_<FTComponent> comps, FTCircuit ref_circ,
                                                             FTProject prj, ref bool modified, BackgroundWorker worker)
        {
            // The whole pass sits in one try, so an exception ends processing early. The comps
            // list is still returned, and any updates made before the failure stay in place.
            try
            {
                // When prj._f32a9_ accepts ref_circ through _f20b8_, the potential components are
                // collected from that whole collection of circuits; otherwise they come from this
                // page only.
                Dictionary<string, List<FTComponent>> potentialComps = null;
                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                    potentialComps = prj._f32a9_.GetPotentialComps();
                else potentialComps = ref_circ.GetPotentialComps();
                // ht_comp is a visited set keyed by connector ID. It is shared by both walks below
                // and is cleared before each one.
                Dictionary<long, bool> ht_comp = new Dictionary<long, bool>();
                foreach (FTComponent s_comp in comps)
                {
                    // Cancellation returns null rather than the list, so the caller can tell an
                    // aborted run from a finished one.
                    if (worker != null && worker.CancellationPending) return null;
                    // Components with _f2a4e_ set are skipped, so their lines keep their old
                    // cabling and designation.
                    if (s_comp._f2a4e_)
                        continue;
                    foreach (FTConnector scon in s_comp)
                    {
                        FTLine s_line = scon.line;
                        if (s_line != null)
                        {
                            // _pt1 starts as the line's own connector and _pt2 as the connector it
                            // is connected to, which are the two ends of the line.
                            FTConnector _pt1 = null;
                            FTConnector _pt2 = null;
                            // If any dereference inside fails, the exception is swallowed and
                            // _f2639_ below still runs with _pt1 and _pt2 as they were last
                            // assigned.
                            try
                            {
                                _pt1 = s_line.connector;
                                _pt2 = s_line.connector.connection;
                                // Einschraenkung auf Potenzialstart bzw. Potenzialende
                                // z.B. "+24V" besteht potentialmaessig aus mehreren Teilstuecken
                                // hier nur die Enden dieser Teilstuecken verwenden
                                if (potentialComps != null)
                                {
                                    // erster Connector -> Start des Potentialverlaufs
                                    ht_comp.Clear();
                                    // While the component at this end has _f26e3_ set, its
                                    // potential name is read through _f2669_ with FTConst._f2fab_.
                                    // The end then jumps to the connection of the first connector
                                    // of another component with the same name. For example, if
                                    // pieces A and B are both named "+24V", starting at A finds B
                                    // and moves _pt1 to whatever B's first connector connects to.
                                    // The walk continues only if that component also has _f26e3_.
                                    while (_pt1.component._f26e3_)
                                    {
                                        FTComponent start_comp = _pt1.component;
                                        string pot = start_comp._f2669_(FTConst._f2fab_);
                                        if (!string.IsNullOrEmpty(pot) && potentialComps.ContainsKey(pot))
                                        {
                                            // Only the first other member of the potential group
                                            // is used; the break ends the search whether or not it
                                            // had connectors.
                                            foreach (FTComponent dr in potentialComps[pot])
                                                if (dr.ID != start_comp.ID)
                                                {
                                                    List<FTConnector> lp = dr._f2af6_();
                                                    // If the partner has no connectors, _pt1 stays
                                                    // unchanged. The visited check then ends the walk on
                                                    // the next pass.
                                                    if (lp == null || lp.Count <= 0) break;
                                                    _pt1 = lp[0].connection;
                                                    break;
                                                }
                                        }
                                        // The walk stops as soon as a connector repeats. This
                                        // covers two pieces that point at each other, or a piece
                                        // with no partner, where the unchanged connector is seen
                                        // twice.
                                        if (ht_comp.ContainsKey(_pt1.ID)) break; // Endlosschleifenvermeidung
                                        ht_comp.Add(_pt1.ID, true);
                                    }

                                    // zweiter Connector -> Ende des Potenzialverlauf
                                    ht_comp.Clear();
                                    // The same walk as above, applied to the far end of the line,
                                    // so that _pt2 becomes the end of the potential chain.
                                    while (_pt2.component._f26e3_)
                                    {
                                        FTComponent end_comp = _pt2.component;
                                        string pot = end_comp._f2669_(FTConst._f2fab_);
                                        if (!string.IsNullOrEmpty(pot) && potentialComps.ContainsKey(pot))
                                        {
                                            foreach (FTComponent dr in potentialComps[pot])
                                                if (dr.ID != end_comp.ID)
                                                {
                                                    List<FTConnector> lp = dr._f2af6_();
                                                    if (lp == null || lp.Count <= 0) break;
                                                    _pt2 = lp[0].connection;
                                                    break;
                                                }
                                        }
                                        if (ht_comp.ContainsKey(_pt2.ID)) break; // Endlosschleifenvermeidung
                                        ht_comp.Add(_pt2.ID, true);
                                    }
                                } // if (potentialComps != null)
                            }
                            catch { }
                            // Verkabelung suchen
                            s_line._f2639_( _pt1, _pt2, ref modified );
                            // Leitungskennzeichen bilden
                            if (s_line._f21e4_)
                            {
                                // The designation is rebuilt only when _f21e4_ holds. It is
                                // written only if it differs, so an identical rebuild leaves both
                                // the component's changed flag and modified untouched.
                                string designation = s_line._f2642_();
                                if (designation != s_line.designation)
                                {
                                    s_line.designation = designation;
                                    // modified is only ever set to true in this method and is
                                    // never reset, so the caller must start it at false to detect
                                    // changes.
                                    s_comp.changed = modified = true;
                                }
                            }
                        }
                    }
                } // foreach (FTComponent s_comp...

            }
            catch { }
            // The same list object is returned; null comes only from cancellation.
            return (comps);
        }
        /// <summary>
        /// Komponenten bearbeiten und zurückgeben
        /// </summary>
        /// <param name="comps">Komponenten</param>
        /// <param name="ref_circ">Seite</param>
        /// <returns>Komponenten, null bei Abbruch</returns>
        public static _cee_<FTComponent> _f2402_(_cee_<FTComponent> comps, FTCircuit ref_circ, ref bool modified /*Schalter, falls sich etwas ändert*/, BackgroundWorker worker = null)
        {
            // Each component that has neither _f2a4e_ nor _f2a57_ set is passed the page's _f2126_
            // and description through _f2aca_. A true result marks the component and modified as
            // changed.
            foreach (FTComponent s_comp in comps)
            {
                // Cancellation returns null here, before the ruler step runs.
                if (worker != null && worker.CancellationPending) return null;
                // Because of short-circuit evaluation, _f2aca_ is called only for components that
                // pass both flag checks.
                if (!s_comp._f2a4e_ && !s_comp._f2a57_ && s_comp._f2aca_(ref_circ._f2126_, ref_circ.description))
                    s_comp.changed = modified = true;
            }
            // ApplyDrawingFrameRuler runs only after every component was handled, and only if nothing cancelled.
            comps = ApplyDrawingFrameRuler(comps, ref_circ);
            // The result of ApplyDrawingFrameRuler is returned, not necessarily the list passed
            // in.
            return (comps);
        }

        /// <summary>
        /// This overload passes null for ht_ObjID and references, so the full overload always
        /// builds them itself. The node_root passed in is replaced in both of its branches.
        /// </summary>
        public static _cee_<FTComponent> _f240f_(_cee_<FTComponent> comps, FTCircuit ref_circ,
                                           FTProject prj, ref bool modified,
                                           double line_font_size, BackgroundWorker worker = null)
        {
            // An empty tree root, which only serves as the initial ref_tree argument.
            FTProject._c1cd_ node_root = new FTProject._c1cd_();
            return FTCircuit._f240f_(comps, ref_circ, prj, null, null, node_root,
                                     ref modified, line_font_size, worker);
        }

        public static _cee_<FTComponent> _f240f_(_cee_<FTComponent> comps, FTCircuit ref_circ,
                                           FTProject prj, Hashtable ht_ObjID, FTObject._c127_ references,
                                           FTProject._c1cd_ ref_tree, ref bool modified,
                                           double line_font_size, BackgroundWorker worker = null)
        {
            // modified is reset at entry, unlike the other methods here, so the caller's earlier
            // value is discarded.
            modified = false;

            // Any exception in the body skips the remaining steps, including adding new labels to
            // comps, and returns comps as it stands.
            try
            {
                // Querverweise und eindeutige Objekt IDs bilden
                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                {
                    // A caller-supplied ht_ObjID and references are reused only in the project
                    // case. The page-only branch below always rebuilds both.
                    if (ht_ObjID == null || references == null)
                    {
                        // In project context, cross references and the reference tree are
                        // collected for ref_circ, and ht_ObjID comes from prj._f2133_.
                        // FixComponentWireCloud later looks up objects in this table.
                        prj.CollectReferences(ref_circ, out ref_tree, out references, true, true,
                            true, true, true, false, false);
                        ht_ObjID = prj._f2133_(ref_circ);
                    }
                }
                else
                {
                    // Page-only case: fresh references and a fresh attribute tree are built from
                    // ref_circ alone, and ht_ObjID covers only this page.
                    references = new FTObject._c127_();
                    ref_tree = new FTProject._c1cd_(SharedResources.TransProg("~AttributeTree"), 0, null, null);
                    ref_tree = FTTreeNode.AddCircuitReferences(
                           ref_circ, null, "", references, ref_tree,
                           true, true, true, true, true, true, false, false, null);
                    ht_ObjID = ref_circ._f2133_();
                }
                // Einstiegspunkte in Xref-Eintraege suchen
                Hashtable entry_point = new Hashtable();
                // gemeinsamer Zieleinstiegspunkt fuer alle Quellen
                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                {
                    // Every component of type _e139_ on each circuit without _f2020_ set becomes a
                    // key of entry_point.
                    foreach (FTCircuit circ in prj._f32a9_)
                    {
                        if (!circ._f2020_)
                        {
                            // Cancellation here returns comps unchanged rather than null, unlike
                            // _f23ff_ and _f2402_.
                            if (worker != null && worker.CancellationPending) return comps;
                            if (circ.Components != null)
                            {
                                object[] designation_info = null;
                                foreach (FTComponent dr in circ.Components)
                                    if (dr._f26c6_ == FTObject.ObjectType._e139_)
                                    {
                                        // The object[4] of page values is built lazily, once per
                                        // circuit, and only if that circuit has at least one
                                        // _e139_ component. All entries of that circuit share the
                                        // same array.
                                        if (designation_info == null)
                                            designation_info = new object[4] { circ._f213d_(prj), circ._f2143_(prj), circ._f2144_(prj), circ._f2145_(prj) };
                                        entry_point.Add(dr, designation_info);
                                    }
                            }
                        }
                    } // foreach(FTCircuit
                } // if (prj != null &&
                else
                {
                    // Without project context the page values are built once for ref_circ, and
                    // only components in comps are considered.
                    object[] designation_info = new object[4] { ref_circ._f213d_(prj), ref_circ._f2143_(prj), ref_circ._f2144_(prj), ref_circ._f2145_(prj) };
                    foreach (FTComponent s_comp in comps)
                        if (s_comp._f26c6_ == FTObject.ObjectType._e139_)
                            entry_point.Add(s_comp, designation_info);
                }
                // Referenzen in Kabeldiagrammen aktualisieren
                foreach (FTComponent s_comp in comps)
                {
                    if (worker != null && worker.CancellationPending) return comps;
                    try
                    {
                        // For a table with a cable map, a resolvable _f20b1_ ID refreshes the
                        // stored designation _f20b0_ from the component it points to. Otherwise
                        // _f20b0_ is matched against the designations of entry_point keys, and the
                        // first match supplies the ID. For example, with ID 0 and _f20b0_ "W1",
                        // the ID of the _e139_ component designated "W1" is adopted.
                        if (s_comp._f26c6_ == FTObject.ObjectType.Table && s_comp.GraphProps.text_box != null && s_comp.GraphProps.text_box.CableMap != null)
                        {
                            _cf8_ cable_map = s_comp.GraphProps.text_box.CableMap;
                            // Only a positive ID is looked up; zero or a negative ID falls through
                            // to the designation search.
                            if (cable_map._f20b1_ > 0 && ht_ObjID.ContainsKey(cable_map._f20b1_))
                            {
                                // ID gefunden
                                if (ht_ObjID[cable_map._f20b1_] is FTComponent)
                                    cable_map._f20b0_ = ((FTComponent)ht_ObjID[cable_map._f20b1_]).designation;
                            }
                            else if (!String.IsNullOrEmpty(cable_map._f20b0_))
                            {
                                // ID nicht gefunden -> nach Kennzeichen suchen
                                foreach (FTComponent s_kil in entry_point.Keys)
                                    if (s_kil.designation == cable_map._f20b0_)
                                    {
                                        cable_map._f20b1_ = s_kil.ID;
                                        break;
                                    }
                            }
                        }
                    }
                    catch { }
                }
                // Leitungen aller Komponenten sammeln
                _cee_<FTComponent> comps_add = new _cee_<FTComponent>();
                // all_wires holds every line attached to any connector of comps and is scanned
                // against each cable below. found_wires collects the lines that cross at least one
                // cable, and its keys are later passed to FixComponentWireCloud.
                List<FTLine> all_wires = new List<FTLine>();
                Dictionary<FTLine, bool> found_wires = new Dictionary<FTLine, bool>();
                foreach (FTComponent s_comp in comps)
                    foreach (FTConnector scon in s_comp)
                        if (scon.line != null) all_wires.Add(scon.line);
                foreach (FTComponent s_comp in comps)
                {
                    if (worker != null && worker.CancellationPending) return comps;
                    // Only Cable components that carry a Cable object are rebuilt.
                    if (s_comp._f26c6_ == FTObject.ObjectType.Cable && s_comp.Cable != null)
                    {
                        try
                        {
                            // Draehte im Diagramm neu finden
                            List<FTComponent.ComponentGraphics._c12c_._s23_> shapes = new List<FTComponent.ComponentGraphics._c12c_._s23_>();
                            // The first shape on layer 0 is taken as the cable stroke. Its
                            // endpoints are rotated by the component rotation and shifted by the
                            // center to give page coordinates. As everywhere here, the first
                            // argument to _f26ca_ is 1 for the X part and 0 for the Y part.
                            FTComponent.ComponentGraphics._c12c_._s23_ cable_shape = s_comp.GraphProps.Layers[0]._f28a7_[0];
                            // shapes starts with the cable stroke so that the rebuilt layer keeps
                            // it, followed by one tick per crossing wire.
                            shapes.Add(cable_shape);
                            double rotation = s_comp.GraphProps.rotation;
                            double x1 = s_comp.GraphProps.center.X + FTObject._f26ca_(1, rotation, cable_shape.x1, cable_shape.y1);
                            double y1 = s_comp.GraphProps.center.Y + FTObject._f26ca_(0, rotation, cable_shape.x1, cable_shape.y1);
                            double x2 = s_comp.GraphProps.center.X + FTObject._f26ca_(1, rotation, cable_shape.x2, cable_shape.y2);
                            double y2 = s_comp.GraphProps.center.Y + FTObject._f26ca_(0, rotation, cable_shape.x2, cable_shape.y2);
                            _s17_ crop1 = new _s17_(x1, y1, x2, y2);
                            // The real extent decides the sort orientation used for numbering
                            // further down.
                            RectangleD boundings = s_comp.GraphProps.GetRealExtent();
                            // Draehte im Diagramm befuellen
                            List<FTComponent._c13e_._c13f_> gen_wires = new List<FTComponent._c13e_._c13f_>();
                            Dictionary<FTLine, FTComponent._c13e_._c13f_> wire_map = new Dictionary<FTLine, FTComponent._c13e_._c13f_>();
                            // The counter restarts at zero for each cable, so generated wire
                            // numbers are local to that cable.
                            int wire_no = 0;
                            // Each wire's polyline is tested segment by segment against the cable
                            // stroke. Only the first crossing segment is handled, after which
                            // scanning of that wire stops.
                            foreach (FTLine s_wire in all_wires)
                                for (int index_pt = 1; index_pt < s_wire.GraphProps.point.Count; index_pt++)
                                {
                                    PointD p1 = s_wire._f2691_(index_pt - 1);
                                    PointD p2 = s_wire._f2691_(index_pt);
                                    _s17_ crop2 = new _s17_(p1, p2);
                                    if (crop1.IntersectsWith(crop2))
                                    {
                                        PointD p0 = new PointD();
                                        try
                                        {
                                            // The point from _c1b1_._f30fa_ is moved into the
                                            // cable's local frame by subtracting the center and
                                            // rotating by the negative rotation. This is the frame
                                            // in which the layer shapes are stored.
                                            p0 = _c1b1_._f30fa_(crop2, crop1);
                                            p0.Offset(-s_comp.GraphProps.center.X, -s_comp.GraphProps.center.Y);
                                            double px = FTObject._f26ca_(1, -rotation, p0.X, p0.Y);
                                            double py = FTObject._f26ca_(0, -rotation, p0.X, p0.Y);
                                            FTComponent.ComponentGraphics._c12c_._s23_ mark_shape = new FTComponent.ComponentGraphics._c12c_._s23_();
                                            // Half the length of the diagonal tick drawn at each
                                            // crossing. Its two corners, at plus and minus this
                                            // size, are rotated by the negative rotation so the
                                            // tick matches the stored shapes.
                                            double mark_size = 5.56777;

                                            double dx1 = FTObject._f26ca_(1, -rotation, -mark_size, -mark_size);
                                            double dy1 = FTObject._f26ca_(0, -rotation, -mark_size, -mark_size);

                                            double dx2 = FTObject._f26ca_(1, -rotation, mark_size, mark_size);
                                            double dy2 = FTObject._f26ca_(0, -rotation, mark_size, mark_size);

                                            // The tick reuses the cable stroke's thickness and
                                            // color, with a standard line style and no end caps.
                                            mark_shape.AddLine(px + dx1, py + dy1, px + dx2, py + dy2,
                                                             cable_shape.thickness, cable_shape.color, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                                            shapes.Add(mark_shape);
                                            // The wire entry records the line ID, the IDs of both
                                            // of its connectors and the line's current
                                            // designation. wire_map keeps only the first entry per
                                            // line.
                                            FTComponent._c13e_._c13f_ wire = new FTComponent._c13e_._c13f_();
                                            wire._f104a_ = s_wire.ID;
                                            wire._f2aa4_ = s_wire.connector.ID;
                                            wire._f2aa5_ = s_wire.connector.connection.ID;
                                            wire._f2aa6_ = s_wire.designation;
                                            if (!wire_map.ContainsKey(s_wire)) wire_map.Add(s_wire, wire);
                                        }
                                        catch { }
                                        // Kennzeichen
                                        try
                                        {
                                            // The point is shifted back into page coordinates so
                                            // that labels can be placed on the page.
                                            p0.Offset(s_comp.GraphProps.center.X, s_comp.GraphProps.center.Y);
                                            FTComponent label = s_wire._f2645_;
                                            if (label != null)
                                            {
                                                // An existing label is moved only if it is in comps
                                                // and the line is not yet listed among the cable's
                                                // current wires. The labels of wires already known
                                                // to the cable therefore stay where they are.
                                                if (comps.Contains(label))
                                                {
                                                    bool move_label = true;
                                                    for (int i_wire = 0; i_wire < s_comp.Cable.wires.Count; i_wire++)
                                                    {
                                                        FTComponent._c13e_._c13f_ cable_wire = s_comp.Cable.wires[i_wire];
                                                        if (s_wire.ID == cable_wire._f104a_)
                                                        { // bereits im Kabel enthalten
                                                            move_label = false;
                                                            break;
                                                        }
                                                    }
                                                    if (move_label)
                                                    {
                                                        RectangleD text_extent = label.GraphProps._f2767_();
                                                        RectangleD frame_extent = label.GraphProps._f276a_();
                                                        // On a vertical segment the label is centred on the
                                                        // crossing and shifted left by half its text and
                                                        // frame sizes. Otherwise it starts 5 units right of
                                                        // the crossing.
                                                        if (crop2.IsVertical)
                                                            label.GraphProps.origin = new PointD(p0.X - text_extent.Width / 2 - frame_extent.Width / 2 + 2, // links
                                                                                          p0.Y - text_extent.Height / 2 - frame_extent.Height / 2 - 2);
                                                        else
                                                            label.GraphProps.origin = new PointD(p0.X + 5, // unten
                                                                                             p0.Y - text_extent.Height / 2 - frame_extent.Height / 2 + 2);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A line without a label gets a new text component
                                                // created with the owner's _f2a3b_. It has a 10 by
                                                // 10 extent and is rotated 90 degrees on vertical
                                                // segments. Its layer comes from the wire when
                                                // ref_circ._f2098_ is set, otherwise from
                                                // ref_circ._f2097_. The text is the designation plus
                                                // "." plus FTConst._f2f9c_, at line_font_size.
                                                bool text_box_flag = false;
                                                FTComponent text = new FTComponent(FTObject.ObjectType.Text, s_wire.connector.component._f2a3b_);
                                                FTComponent.ComponentGraphics._f273a_ h_align = FTComponent.ComponentGraphics._f273a_.Left;
                                                if (crop2.IsVertical) text.GraphProps.origin = new PointD(p0.X - 10, p0.Y - 15);
                                                else text.GraphProps.origin = new PointD(p0.X + 5, p0.Y - 10);
                                                text.GraphProps.extent.Width = 10;
                                                text.GraphProps.extent.Height = 10;
                                                text.GraphProps.layer = ref_circ._f2098_ ? s_wire.GraphProps.layer : ref_circ._f2097_;
                                                if (crop2.IsVertical) text.GraphProps.rotation = 90;
                                                text.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(
                                                    new string[] { s_wire.designation + "." + FTConst._f2f9c_ },
                                                    "Arial", line_font_size, System.Drawing.FontStyle.Regular, 0,
                                                    System.Drawing.Color.Black, h_align, FTComponent.ComponentGraphics._f273b_.Center,
                                                    FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                                                text.GraphProps.text_box._f652_ = text_box_flag;
                                                // The text box records the line ID, and the label
                                                // and line are linked both ways through _f2645_ and
                                                // _f2a75_.
                                                text.GraphProps.text_box._f2785_ = new long[] { s_wire.ID };
                                                // New labels are gathered separately and appended to
                                                // comps only at the very end, so this pass over
                                                // comps never visits them.
                                                comps_add.Add(text);
                                                s_wire._f2645_ = text;
                                                text._f2a75_ = s_wire;
                                            }
                                        }
                                        catch { }
                                        // Both branches end the segment loop, so later segments of
                                        // the same wire are not tested against this cable.
                                        // found_wires ends up holding each crossing wire once,
                                        // however many cables it crosses.
                                        if (found_wires.ContainsKey(s_wire)) break; else found_wires.Add(s_wire, true);
                                        break;
                                    }
                                }
                            // Drahtdesignation sortiert mit portrait oder landscape vergeben -> brauchbare Reihenfolge
                            // bewirkt auch typischer Weise etwas sinnvolle Verteilung auf Pfade
                            List<FTLine> sorted_wires = new List<FTLine>(wire_map.Keys);
                            // The comparer _c118_ receives true when the cable's extent is
                            // narrower than it is tall. This orientation decides the order used
                            // for numbering.
                            sorted_wires.Sort(new _c118_(((boundings.Width < boundings.Height))));
                            foreach (FTLine s_wire in sorted_wires)
                            {
                                // Wires with an empty designation or one starting with "?" take
                                // the next number in sorted order, and wires already designated
                                // keep theirs without using a number. For example, with sorted
                                // wires "?", "X5" and "", the result is "1", "X5" and "2".
                                if (String.IsNullOrEmpty(s_wire.designation) || s_wire.designation.StartsWith("?")) s_wire.designation = (++wire_no).ToString();
                                gen_wires.Add(wire_map[s_wire]);
                            }
                            // Shapes des Kabels ersetzen
                            s_comp.GraphProps.Layers[0]._f28a9_();
                            s_comp.GraphProps.Layers[0]._f28aa_(shapes);
                            s_comp._f20a1_();
                            // existierende Reihenfolge uebernehmen
                            List<FTComponent._c13e_._c13f_> new_wires = new List<FTComponent._c13e_._c13f_>(gen_wires.Count);
                            foreach (FTComponent._c13e_._c13f_ s_old_wire in s_comp.Cable.wires)
                            {
                                foreach (FTComponent._c13e_._c13f_ s_gen_wire in gen_wires)
                                    if (s_old_wire._f104a_ == s_gen_wire._f104a_)
                                    {
                                        new_wires.Add(s_gen_wire);
                                        // Removing from gen_wires inside its own foreach is
                                        // followed at once by break, so the enumeration is never
                                        // resumed.
                                        gen_wires.Remove(s_gen_wire);
                                        break;
                                    }
                            }
                            // neue Draehte anhaengen
                            new_wires.AddRange(gen_wires);
                            // Aenderungen anzeigen
                            if (s_comp.Cable.wires.Count != new_wires.Count)
                            {
                                // A changed wire count alone marks the cable and modified as
                                // changed.
                                modified = s_comp.changed = true;
                            }
                            else
                            {
                                // With equal counts, wires are compared position by position on
                                // the line ID and both connector IDs. A difference in designation
                                // alone does not set modified.
                                for (int i_wire2 = 0; i_wire2 < s_comp.Cable.wires.Count; i_wire2++)
                                {
                                    FTComponent._c13e_._c13f_ old_wire = s_comp.Cable.wires[i_wire2];
                                    FTComponent._c13e_._c13f_ new_wire = new_wires[i_wire2];
                                    if (old_wire._f104a_ != new_wire._f104a_ ||
                                        old_wire._f2aa4_ != new_wire._f2aa4_ ||
                                        old_wire._f2aa5_ != new_wire._f2aa5_)
                                    {
                                        modified = s_comp.changed = true;
                                        break;
                                    }
                                }
                            }
                            // und beruecksichtigen
                            s_comp.Cable.wires = new_wires;
                        }
                        catch { }
                    }

                }
                // Only lines that crossed some cable are handed to the endpoint fix, together with
                // the page's _f2126_.
                FTLine[] wire_lines = new FTLine[found_wires.Keys.Count];
                found_wires.Keys.CopyTo(wire_lines, 0);
                FTCircuit.FixComponentWireCloud(comps, ref_circ, prj, ht_ObjID, references,
                                       wire_lines, ref_circ._f2126_, ref modified, worker);

                // Labels created above are appended last, after the endpoint fix has run.
                if (comps_add.Count > 0) comps.AddRange(comps_add);
            }
            catch
            {
            }

            // Without an exception or cancellation, the same list is returned, possibly extended
            // with new labels.
            return (comps);
        }
        /// <summary>
        /// Draehte-Endpunkte am Bauelement zuweisen
        /// </summary>
        /// <param name="comps">Komponenten</param>
        /// <param name="circ">Seite</param>
        /// <param name="prj">Projekt</param>
        /// <param name="objectsById">Objekte nach ID</param>
        /// <param name="references">Querverweise</param>
        /// <param name="wire_lines">Draehte</param>
        /// <param name="pageDivision">Seiteneinteilung</param>
        /// <param name="modified">Schalter, falls sich etwas ändert</param>
        /// <param name="worker">Hintergrundprozess oder null</param>
        /// <returns>Komponenten</returns>
        public static _cee_<FTComponent> FixComponentWireCloud(_cee_<FTComponent> comps, FTCircuit circ, FTProject prj,
                                                         Hashtable objectsById, Hashtable references, FTLine[] wire_lines,
                                                         PageDivisionData pageDivision, ref bool modified, BackgroundWorker worker)
        {
            // Any exception stops work on the remaining wires; the list is returned either way.
            try
            {
                // The cache is passed to _f22b5_ and cleared for each wire, so traversal results
                // are shared only between the two ends of one wire.
                Dictionary<long, List<FTConnector>> cache = new Dictionary<long, List<FTConnector>>(comps.Count);
                foreach (FTLine wire in wire_lines)
                {
                    if (worker != null && worker.CancellationPending) return comps;
                    cache.Clear();
                    // conns holds the two ends: index 0 is the wire's own connector and index 1
                    // its connection.
                    List<FTConnector> conns = new List<FTConnector>(2);
                    FTConnector conn = wire.connector;
                    conns.Add(conn);
                    conns.Add(conn.connection);
                    // side is 0 then 1 for the two ends when _f1d88_ is clear. When it is set,
                    // side starts at -1, so the first end fills the start fields (the else branch)
                    // and the second end fills the end fields. This swaps the roles of the two
                    // ends.
                    int side = 0;
                    if (wire.Wire._f1d88_) side = -1;
                    foreach (FTConnector child_conn in conns)
                    {
                        List<FTConnector> targets;
                        // An end whose component is not _e133_ targets its own connector. For an
                        // _e133_ component, a potential map of the page's components is built and
                        // _f22b5_ traverses from the connected connector to collect the targets.
                        // The map is rebuilt for each such end.
                        if (child_conn.component._f26c6_ != FTObject.ObjectType._e133_)
                        {
                            targets = new List<FTConnector>(1);
                            targets.Add(child_conn);
                        }
                        else
                        {
                            Dictionary<string, bool> visited = new Dictionary<string, bool>();
                            Dictionary<string, List<FTComponent>> potentialComps = new Dictionary<string, List<FTComponent>>();
                            FTComponent[] circ_comps = circ._f1052_(FTObject._c297_.NA, false, -1, prj);
                            if (circ_comps != null)
                                foreach (FTComponent s_comp in circ_comps)
                                {
                                    string pot = s_comp._f2669_(FTConst._f2fab_);
                                    if (!string.IsNullOrEmpty(pot))
                                    {
                                        List<FTComponent> ls_comps = null;
                                        if (potentialComps.ContainsKey(pot)) ls_comps = potentialComps[pot];
                                        else potentialComps.Add(pot, ls_comps = new List<FTComponent>(1));
                                        ls_comps.Add(s_comp);
                                    }
                                }
                            targets = _f22b5_(child_conn.connection, cache, visited, potentialComps, null, false, false, false, true);
                        }
                        if (targets.Count > 0)
                        {
                            // When neither cross-reference string is set, the direction is taken
                            // from geometry. If the vertical distance dominates, _f1d88_ is set
                            // when the first connector has the greater Y; otherwise it is set when
                            // it has the greater X. For example, connectors at (0,50) and (0,10)
                            // set it. The flag is only ever set here, and side was already fixed
                            // before the loop, so the change affects later runs.
                            if (wire.Wire._f264c_ == null && wire.Wire._f2652_ == null)
                                if (System.Math.Abs(wire.connector.Center.Y - wire.connector.connection.Center.Y) >
                                    System.Math.Abs(wire.connector.Center.X - wire.connector.connection.Center.X))
                                { // von oben nach unten -> umpolen
                                    if (wire.connector.Center.Y > wire.connector.connection.Center.Y) wire.Wire._f1d88_ = true;
                                }
                                else if (wire.connector.Center.X > wire.connector.connection.Center.X) wire.Wire._f1d88_ = true;
                            // von rechts nach links -> umpolen
                            if (side == 0)
                            {
                                // The end ID array is reallocated when it is missing or its length
                                // differs from the target count. Each slot is then compared and
                                // overwritten, and any difference sets modified.
                                if (wire.Wire._f2653_ == null || wire.Wire._f2653_.Length != targets.Count)
                                    wire.Wire._f2653_ = new long[targets.Count];
                                FTConnector end_conn = null;
                                for (int i_comp = 0; i_comp < wire.Wire._f2653_.Length; i_comp++)
                                {
                                    if (wire.Wire._f2653_[i_comp] != targets[i_comp].ID)
                                    {
                                        modified = true;
                                        wire.Wire._f2653_[i_comp] = targets[i_comp].ID;
                                    }
                                    // The end connector is the target whose ID equals the stored
                                    // _f264f_. A single target is chosen outright. Otherwise, if
                                    // nothing matched, the stored _f2652_ string is resolved among
                                    // the targets through _f241c_.
                                    if (wire.Wire._f264f_ == targets[i_comp].ID) end_conn = targets[i_comp];
                                }
                                if (targets.Count == 1) end_conn = targets[0];
                                if (end_conn == null && !string.IsNullOrEmpty(wire.Wire._f2652_)) end_conn = FTCircuit._f241c_(objectsById, references, wire.Wire._f2652_, targets);
                                if (end_conn != null)
                                {
                                    // The end ID and designation are stored; for a Terminal with
                                    // its own designation, that terminal designation is used
                                    // instead.
                                    wire.Wire._f264f_ = end_conn.ID;
                                    wire.Wire._f264e_ = end_conn.designation;
                                    if (end_conn.component._f26c6_ == FTObject.ObjectType.Terminal && end_conn.component.Terminal != null &&
                                        !string.IsNullOrEmpty(end_conn.component.Terminal.designation))
                                        wire.Wire._f264e_ = end_conn.component.Terminal.designation; // Klemmendesignation
                                    // An FTCircuit stored under the negated connector ID gives the
                                    // page of the connector. On another page the cross reference
                                    // comes from _f241b_. On this page it becomes "O", the
                                    // component ID, "." and _f2b21_; for example, component 42
                                    // with _f2b21_ 3 gives "O42.3".
                                    if (objectsById.ContainsKey(-end_conn.ID) && objectsById[-end_conn.ID] is FTCircuit)
                                    {
                                        FTCircuit end_circ = (FTCircuit)objectsById[-end_conn.ID];
                                        if (end_circ != circ) wire.Wire._f2652_ = FTCircuit._f241b_(prj, end_conn, end_circ);
                                        else wire.Wire._f2652_ = "O" + end_conn.component.ID + "." + end_conn._f2b21_;
                                        wire.Wire._f2650_ = _f2261_(end_conn.component, end_circ._f2126_);
                                        wire.Wire._f2651_ = end_circ._f211e_;
                                    }
                                }
                            }
                            else
                            {
                                // Mirror of the end branch for the start side, using the start
                                // fields _f264d_, _f2649_, _f2648_, _f264c_, _f264a_ and _f264b_.
                                if (wire.Wire._f264d_ == null || wire.Wire._f264d_.Length != targets.Count)
                                    wire.Wire._f264d_ = new long[targets.Count];
                                FTConnector start_conn = null;
                                for (int i_comp = 0; i_comp < wire.Wire._f264d_.Length; i_comp++)
                                {
                                    if (wire.Wire._f264d_[i_comp] != targets[i_comp].ID)
                                    {
                                        modified = true;
                                        wire.Wire._f264d_[i_comp] = targets[i_comp].ID;
                                    }
                                    if (wire.Wire._f2649_ == targets[i_comp].ID) start_conn = targets[i_comp];
                                }
                                if (targets.Count == 1) start_conn = targets[0];
                                // As on the end side, the stored _f264c_ string is tried only when
                                // neither an ID match nor a single target decided the connector.
                                if (start_conn == null && !string.IsNullOrEmpty(wire.Wire._f264c_)) start_conn = FTCircuit._f241c_(objectsById, references,
                                           wire.Wire._f264c_, targets);
                                if (start_conn != null)
                                {
                                    wire.Wire._f2649_ = start_conn.ID;
                                    wire.Wire._f2648_ = start_conn.designation;
                                    if (start_conn.component._f26c6_ == FTObject.ObjectType.Terminal && start_conn.component.Terminal != null &&
                                        !string.IsNullOrEmpty(start_conn.component.Terminal.designation))
                                        wire.Wire._f2648_ = start_conn.component.Terminal.designation; // Klemmendesignation
                                    if (objectsById.ContainsKey(-start_conn.ID) && objectsById[-start_conn.ID] is FTCircuit)
                                    {
                                        FTCircuit start_circ = (FTCircuit)objectsById[-start_conn.ID];
                                        if (start_circ != circ) wire.Wire._f264c_ = FTCircuit._f241b_(prj, start_conn, start_circ);
                                        else wire.Wire._f264c_ = "O" + start_conn.component.ID + "." + start_conn._f2b21_;
                                        wire.Wire._f264a_ = _f2261_(start_conn.component, start_circ._f2126_);
                                        wire.Wire._f264b_ = start_circ._f211e_;
                                    }
                                }
                            }
                        }
                        // Falls Verknuepfung nicht gefunden wird (z.B. NOT_AVAILABLE-Seite)
                        // Verknuepfungen ggf. wieder entfernen
                        else if (side == 0)
                        {
                            // With no targets, the ID array and designation of that side are
                            // cleared. The stored connector ID and cross-reference string are left
                            // as they were.
                            wire.Wire._f2653_ = null;
                            wire.Wire._f264e_ = null;
                        }
                        else
                        {
                            wire.Wire._f264d_ = null;
                            wire.Wire._f2648_ = null;
                        }
                        // Moves to the other end; with the initial value -1, the second end lands
                        // on side 0.
                        side++;
                    }
                }
            }
            catch { }
            return (comps);
        }

        /// <summary>
        /// Querverweis auf einen Anschluss einer anderen Seite bilden
        /// </summary>
        /// <param name="prj">Projekt</param>
        /// <param name="tcon">Anschluss</param>
        /// <param name="circuit">Seite des Anschlusses</param>
        /// <returns>Querverweis oder null</returns>
        public static string _f241b_(FTProject prj, FTConnector tcon, FTCircuit circuit)
        {
            // The result is built from prj._f32a9_._f3293_(circuit), ".", and the component
            // designation. It then has either "." plus the connector designation, for a
            // non-terminal connector that has one, or FTConst._f2f9d_ followed by "." and _f2b21_;
            // exactly one of the two is added, after the suffix as shown. For example, a terminal
            // ends with the suffix and ".3" for position 3. Returns null when prj is null or an
            // exception occurs.
            try
            {
                if (prj != null)
                {
                    string reference = prj._f32a9_._f3293_(circuit) + "." + tcon.component.designation;
                    if (tcon.component.Terminal == null && !string.IsNullOrEmpty(tcon.designation))
                        reference += "." + tcon.designation; // Originalkennzeichen
                    reference += FTConst._f2f9d_;
                    if (tcon.component.Terminal != null || string.IsNullOrEmpty(tcon.designation))
                        reference += "." + tcon._f2b21_; // Position
                    return (reference);
                }
            }
            catch { }
            return (null);
        }

        private static FTConnector _f241c_(Hashtable ht_ID, Hashtable references, string reference,
                                                            List<FTConnector> candidates)
        {
            FTConnector result = null;
            try
            {
                // The direct lookup of the full reference string in the cross references.
                List<FTObject._c126_> xrefs = (List<FTObject._c126_>)references[reference];
                // On a miss, if the string contains FTConst._f2f9d_ but does not end with it, it
                // is split at the first occurrence. The prefix keeps the suffix, and conn_name
                // skips one separator character after it. This matches the position form built by
                // _f241b_, where the suffix is followed by "." and the position.
                if (xrefs == null && reference.EndsWith(FTConst._f2f9d_) == false && reference.Contains(FTConst._f2f9d_))
                { // EPLAN P8 Format: =P8/=F2-DDR+A.-A2-X0:1
                    int pos = reference.IndexOf(FTConst._f2f9d_);
                    string prefix = reference.Substring(0, pos + FTConst._f2f9d_.Length);
                    string conn_name = reference.Substring(pos + FTConst._f2f9d_.Length + 1);
                    xrefs = (List<FTObject._c126_>)references[prefix];
                    // When the prefix resolves, the first component that yields a connector for
                    // conn_name through _f2afc_ decides the result. candidates are not consulted,
                    // and null is returned if none matches.
                    if (xrefs != null && xrefs.Count > 0)
                    {
                        foreach (FTObject._c126_ xref in xrefs)
                            if (ht_ID.ContainsKey(xref._f4fc_) && ht_ID[xref._f4fc_] is FTComponent)
                            {
                                FTComponent comp = (FTComponent)ht_ID[xref._f4fc_];
                                result = comp._f2afc_(conn_name);
                                if (result != null) break;
                            }
                        return (result);
                    }
                }
                // A connector that is among the candidates is preferred. Otherwise the first cross
                // reference that resolves to any connector is taken, and an exception yields null.
                if (xrefs != null && xrefs.Count > 0)
                {
                    if (candidates != null)
                    {
                        foreach (FTObject._c126_ xref in xrefs)
                            if (ht_ID.ContainsKey(xref._f4fc_) && ht_ID[xref._f4fc_] is FTConnector && candidates.Contains((FTConnector)ht_ID[xref._f4fc_]))
                            {
                                result = (FTConnector)ht_ID[xref._f4fc_];
                                return (result);
                            }
                    }
                    foreach (FTObject._c126_ xref in xrefs)
                        if (ht_ID.ContainsKey(xref._f4fc_) && ht_ID[xref._f4fc_] is FTConnector)
                        {
                            result = (FTConnector)ht_ID[xref._f4fc_];
                            break;
                        }
                }
            }
            catch { result = null; }
            return (result);
        }
        #endregion
    }
}
