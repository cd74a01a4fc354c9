/*
 * Runs a batch of design checks over the components of one circuit and marks the problems it finds
 * as flags on components, connectors and lines. A checks object decides which checks run: its
 * _f2441_ field turns each check on, and it supplies the value to set on a component (_f2444_), on
 * a connector (_f2445_) or on a line (_f2446_). The method first groups connectors by integer grid
 * position and clears old flags. It then runs each check in turn, sharing the grid maps and a
 * cache of component bounds between them, and hands some checks to helper methods. Cancellation
 * through the BackgroundWorker returns null, and any exception ends the run quietly.
 */
namespace GalriVia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    public partial class FTCircuit
    {
        /// <summary>
        /// Returns the same comps list it was given. The flags are changed in place, so the caller
        /// gets no new collection. A null result means the background worker asked to cancel, and
        /// flags already set by that point stay set. ref_circ supplies the edit-lock bits and the
        /// circuit-wide duct, cable and link lists. prj may be null and then only ref_circ is
        /// searched. kb is needed only for the designation checker, and paper gives the bounds for
        /// the outside-the-paper test.
        /// </summary>
        public static FTCircuit._cee_<FTComponent> _f243f_(
            FTCircuit._cee_<FTComponent> comps,
            FTCircuit ref_circ,
            FTDomainTools._c210_ kb,
            _s19_ paper,
            FTProject prj,
            FTCircuit._c11a_ warnings,
            System.ComponentModel.BackgroundWorker bw)
        {
            // Any exception thrown anywhere below drops into the empty catch at the end and the
            // method returns comps. The checks that ran before the failure keep their flags and
            // the later checks are skipped.
            try
            {
                // If the circuit's _f261b_ bits include WBT_NOEDIT, nothing is reset or checked
                // and the list goes back untouched.
                if ((ref_circ._f1ba5_._f261b_ & _f2616_.WBT_NOEDIT) != 0)
                    return comps;

                // Unconnected fluid connectors and all visible connectors, grouped by their rounded position
                var open_connectors = new Dictionary<Point, List<FTConnector>>(comps.Count);
                // Holds every visible connector, whatever its medium or connection state. Only the
                // near-connector search uses it.
                var visible_connectors = new Dictionary<Point, List<FTConnector>>(comps.Count);
                // Caches each connector's integer grid point and exact origin so the later passes
                // look them up instead of recomputing them. Dictionary.Add throws if the same
                // connector shows up twice, and the outer catch then ends the run.
                var grid_positions = new Dictionary<FTConnector, Point>(comps.Count);
                var positions = new Dictionary<FTConnector, PointD>(comps.Count);

                foreach (FTComponent comp in comps)
                {
                    // Cancellation is polled once per component in this pass, and again in most of
                    // the loops below.
                    if (bw != null && bw.CancellationPending)
                        return null;

                    foreach (FTConnector con in comp)
                    {
                        PointD origin = con.Origin;
                        // Connectors fall into the same bucket only when their integer points are
                        // equal. For example, origins (10.2, 5.0) and (10.4, 5.0) both become (10,
                        // 5) and share a list.
                        Point grid_pos = origin.ToInt();
                        positions.Add(con, origin);
                        grid_positions.Add(con, grid_pos);

                        // A connector counts as open only when all of these hold: it is visible,
                        // it has no connection, its component is not of type _e133_, and its
                        // medium is pneumatic or hydraulic. The later open-connector,
                        // type-mismatch and line-crossing checks all search these buckets.
                        if (con.GraphProps.visible && con.connection == null && comp._f26c6_ != FTObject.ObjectType._e133_
                            && (con._f1d68_ == FTObject._c297_.Pneumatic || con._f1d68_ == FTObject._c297_.Hydraulic))
                        {
                            // Gets the list for this grid point, or creates one the first time the
                            // point is seen, so several open connectors on one point end up
                            // together.
                            List<FTConnector> open_list;
                            if (open_connectors.ContainsKey(grid_pos))
                                open_list = open_connectors[grid_pos];
                            else
                            {
                                open_list = new List<FTConnector>();
                                open_connectors.Add(grid_pos, open_list);
                            }
                            open_list.Add(con);
                        }

                        // A visible connector is recorded here whether or not it is open, so the
                        // near-connector search can find connected ones as well.
                        if (con.GraphProps.visible)
                        {
                            if (!visible_connectors.ContainsKey(grid_pos))
                                visible_connectors.Add(grid_pos, new List<FTConnector>());
                            visible_connectors[grid_pos].Add(con);
                        }
                    }
                }

                // Second pass. Every component, connector and attached line is reset first and
                // then run through the per-connector checks. The reset comes first, so any flag
                // seen after this pass comes from the current run.
                foreach (FTComponent comp in comps)
                {
                    if (bw != null && bw.CancellationPending)
                        return null;

                    // Reset the warning flags, keeping only the animation highlight
                    if (comp.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted))
                    {
                        // _f267f_ wipes every flag. Re-adding AnimatedHighlighted afterwards keeps
                        // an animation highlight that was on before the check alive.
                        comp.GraphProps._f267f_();
                        comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                    }
                    else
                        comp.GraphProps._f267f_();

                    foreach (FTConnector con in comp)
                    {
                        // Connectors get the same reset as their component, with only the
                        // animation highlight carried over.
                        if (con.GraphProps._f267b_(FTConnector._c145_._f2670_.AnimatedHighlighted))
                        {
                            con.GraphProps._f267f_();
                            con.GraphProps._f267c_(FTConnector._c145_._f2670_.AnimatedHighlighted);
                        }
                        else
                            con.GraphProps._f267f_();

                        // The line hanging off a connector is reset here too. Connectors with no
                        // line skip this step.
                        if (con.line != null)
                        {
                            if (con.line.GraphProps._f267b_(FTLine._c124_._f2670_.AnimatedHighlighted))
                            {
                                con.line.GraphProps._f267f_();
                                con.line.GraphProps._f267c_(FTLine._c124_._f2670_.AnimatedHighlighted);
                            }
                            else
                                con.line.GraphProps._f267f_();
                        }

                        // Open pneumatic and hydraulic connectors
                        if ((warnings._f244d_._f2441_ || warnings._f244e_._f2441_)
                            && con.GraphProps.visible && con.connection == null && comp._f26c6_ != FTObject.ObjectType._e133_
                            && (con._f1d68_ == FTObject._c297_.Pneumatic || con._f1d68_ == FTObject._c297_.Hydraulic))
                        {
                            // Connectors whose _f2b1d_ is not None are skipped. So are connectors
                            // whose _f2b19_ is set but has _f2b05_ false. Neither kind is ever
                            // reported as open.
                            if (con._f2b1d_ != FTConnector._f2b1c_.None || con._f2b19_ != null && !con._f2b19_._f2b05_)
                                continue;

                            // joined turns true only if the bucket holds at least one other
                            // connector and every other one is non-null, has the same medium and
                            // is unconnected. The first mismatch forces false and stops the scan.
                            // For example, two open pneumatic connectors on one point count as
                            // joined and neither is flagged. A pneumatic and a hydraulic connector
                            // on one point are not joined, so each one is flagged on its own turn.
                            bool joined = false;
                            Point grid_pos = grid_positions[con];
                            if (open_connectors.ContainsKey(grid_pos))
                            {
                                foreach (FTConnector other in open_connectors[grid_pos])
                                {
                                    if (ReferenceEquals(other, con))
                                        continue;
                                    if (other == null || con._f1d68_ != other._f1d68_ || other.connection != null)
                                    {
                                        joined = false;
                                        break;
                                    }
                                    joined = true;
                                }
                            }

                            // The outer test lets a connector in when either fluid warning is on.
                            // Each connector is still flagged only if the warning for its own
                            // medium is enabled.
                            if (!joined)
                            {
                                if (warnings._f244d_._f2441_ && con._f1d68_ == FTObject._c297_.Pneumatic)
                                    con.GraphProps._f267c_(warnings._f244d_._f2445_);
                                if (warnings._f244e_._f2441_ && con._f1d68_ == FTObject._c297_.Hydraulic)
                                    con.GraphProps._f267c_(warnings._f244e_._f2445_);
                            }
                        }

                        // Open electric and digital connectors
                        if ((warnings._f244f_._f2441_ || warnings._f2450_._f2441_)
                            && con.GraphProps.visible && con.connection == null && comp._f26c6_ != FTObject.ObjectType._e133_
                            && (con._f1d68_ == FTObject._c297_.Electric || con._f1d68_ == FTObject._c297_.Digital))
                        {
                            // Uses the same joined rule as the fluid check above. It looks in the
                            // same open_connectors buckets, keyed by this connector's cached grid
                            // point.
                            bool joined = false;
                            Point grid_pos = grid_positions[con];
                            if (open_connectors.ContainsKey(grid_pos))
                            {
                                foreach (FTConnector other in open_connectors[grid_pos])
                                {
                                    if (ReferenceEquals(other, con))
                                        continue;
                                    if (other == null || con._f1d68_ != other._f1d68_ || other.connection != null)
                                    {
                                        joined = false;
                                        break;
                                    }
                                    joined = true;
                                }
                            }

                            // Flags an electric connector with the electric warning's connector
                            // value and a digital one with the digital value, each only if that
                            // warning is enabled.
                            if (!joined)
                            {
                                if (warnings._f244f_._f2441_ && con._f1d68_ == FTObject._c297_.Electric)
                                    con.GraphProps._f267c_(warnings._f244f_._f2445_);
                                if (warnings._f2450_._f2441_ && con._f1d68_ == FTObject._c297_.Digital)
                                    con.GraphProps._f267c_(warnings._f2450_._f2445_);
                            }
                        }

                        // Connections between connectors of different types
                        if (warnings._f2453_._f2441_)
                        {
                            // A connection counts as incompatible in two cases. In the first, the
                            // connector is visible and connected and its partner has a different
                            // medium. In the second, it is unconnected and shares its grid bucket
                            // with an open connector of another medium. For example, an open
                            // pneumatic connector sitting on an open hydraulic one is flagged, and
                            // the hydraulic one is flagged later on its own turn.
                            bool compatible = true;
                            if (con.GraphProps.visible && con.connection != null && con._f1d68_ != con.connection._f1d68_)
                                compatible = false;

                            if (con.connection == null)
                            {
                                Point grid_pos = grid_positions[con];
                                if (open_connectors.ContainsKey(grid_pos))
                                {
                                    foreach (FTConnector other in open_connectors[grid_pos])
                                    {
                                        if (!ReferenceEquals(other, con) && other != null && con._f1d68_ != other._f1d68_)
                                        {
                                            compatible = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Besides the connector, this marks its own line and its partner's
                            // line with the warning's line value, so the whole bad link shows.
                            if (!compatible)
                            {
                                con.GraphProps._f267c_(warnings._f2453_._f2445_);
                                if (con.line != null)
                                    con.line.GraphProps._f267c_(warnings._f2453_._f2446_);
                                if (con.connection != null && con.connection.line != null)
                                    con.connection.line.GraphProps._f267c_(warnings._f2453_._f2446_);
                            }
                        }

                        // Connectors lying close to, but not on, a connector of another component
                        if (warnings._f244a_._f2441_ && con.GraphProps.visible)
                        {
                            // free is set to false only when some visible connector of another
                            // component is found nearby. Only then is this connector and its
                            // component marked.
                            bool free = true;
                            Point grid_pos = con.Origin.ToInt();
                            // The search is skipped when this connector already shares an open
                            // bucket with at least one other connector. A connector sitting right
                            // on a partner is not reported as lying close by.
                            if (!open_connectors.ContainsKey(grid_pos) || !open_connectors[grid_pos].Contains(con) || open_connectors[grid_pos].Count < 2)
                            {
                                // Scans every integer point up to 7 units away on each axis, a 15
                                // by 15 square, and then drops the centre point and any point
                                // whose _f2fec_ value against the centre is 10 or more.
                                for (int x = grid_pos.X - 7; x <= grid_pos.X + 7; x++)
                                {
                                    for (int y = grid_pos.Y - 7; y <= grid_pos.Y + 7; y++)
                                    {
                                        Point near = new Point(x, y);
                                        if (near == grid_pos || FTCompare._f2fec_(near, grid_pos) >= 10d || !visible_connectors.ContainsKey(near))
                                            continue;

                                        foreach (FTConnector other in visible_connectors[near])
                                        {
                                            // Skips the connector's own component, components
                                            // in another page box, the connector it is already
                                            // connected to, and related components.
                                            if (ReferenceEquals(comp, other.component) || !ReferenceEquals(comp._f2a3b_, other.component._f2a3b_)
                                                || ReferenceEquals(con.connection, other) || comp._f2a6a_(other.component))
                                                continue;

                                            // The nearby connector is flagged under the same rule
                                            // as the connector being checked: only if it is not
                                            // already sitting on an open partner of its own.
                                            Point other_pos = other.Origin.ToInt();
                                            if (!open_connectors.ContainsKey(other_pos) || !open_connectors[other_pos].Contains(other) || open_connectors[other_pos].Count < 2)
                                            {
                                                // The connector flag is not set on components of
                                                // type _e133_, but the component flag still is, so
                                                // the component is reported either way.
                                                if (other.component._f26c6_ != FTObject.ObjectType._e133_)
                                                    other.GraphProps._f267c_(warnings._f244a_._f2445_);
                                                other.component.GraphProps._f267c_(warnings._f244a_._f2444_);
                                                free = false;
                                            }
                                        }
                                    }
                                }
                            }

                            // The connector being checked is marked only after at least one nearby
                            // connector was flagged. It goes through the same _e133_ rule for the
                            // connector flag.
                            if (!free)
                            {
                                if (comp._f26c6_ != FTObject.ObjectType._e133_)
                                    con.GraphProps._f267c_(warnings._f244a_._f2445_);
                                comp.GraphProps._f267c_(warnings._f244a_._f2444_);
                            }
                        }
                    }
                }

                // Repeated designations and multiple links
                if (warnings._f2447_._f2441_ || warnings._f2454_._f2441_)
                {
                    // by_designation and by_link are filled by _f2480_. Candidates from this list
                    // go in first, then project components not already in by_id. by_id and
                    // candidates hold only components from comps, which is why only those can
                    // receive marks below.
                    var by_designation = new Dictionary<string, _cee_<FTComponent>>();
                    var by_id = new Dictionary<long, FTComponent>(comps.Count);
                    var candidates = new _cee_<FTComponent>();
                    var by_link = new Dictionary<long, _cee_<FTComponent>>();

                    foreach (FTComponent comp in comps)
                    {
                        by_id.Add(comp.ID, comp);
                        // Components excluded from both checks: those with _f2718_ set,
                        // cross-reference objects, frames, those with _f2a4e_ set, and those whose
                        // _f2a86_ has _f2a7f_ set with _f802_ above zero.
                        if (!comp._f2718_ && !comp.is_cross_reference_object && !(comp._f2a86_._f2a7f_ && comp._f2a86_._f802_ > 0)
                            && comp._f26c6_ != FTObject.ObjectType.Frame && !comp._f2a4e_)
                        {
                            candidates.Add(comp);
                            _f2480_(by_designation, by_link, comp);
                        }
                    }

                    // Project components can only be the other party in a duplicate. They add
                    // entries to the maps but are never candidates themselves. by_id.Add above
                    // throws on a repeated ID, and the outer catch then ends the run.
                    if (prj != null && prj._f32a9_ != null)
                    {
                        FTComponent[] project_comps = prj._f32a9_._f3297_();
                        if (project_comps != null)
                        {
                            foreach (FTComponent comp in project_comps)
                            {
                                if (bw != null && bw.CancellationPending)
                                    return null;
                                if (!by_id.ContainsKey(comp.ID) && !comp._f2718_ && !comp.is_cross_reference_object && !(comp._f2a86_._f2a7f_ && comp._f2a86_._f802_ > 0)
                                    && comp._f26c6_ != FTObject.ObjectType.Frame && !comp._f2a4e_)
                                    _f2480_(by_designation, by_link, comp);
                            }
                        }
                    }

                    if (warnings._f2447_._f2441_)
                    {
                        // Works as a set of components to hand to the designation checker, with
                        // the bool value unused. ContainsKey guards keep each component in it
                        // once.
                        var suspects = new Dictionary<FTComponent, bool>(candidates.Count);
                        foreach (FTComponent comp in candidates)
                        {
                            if (bw != null && bw.CancellationPending)
                                return null;
                            // A candidate with an empty designation is skipped whole. Its labels,
                            // position label and connectors are not looked at either.
                            if (string.IsNullOrEmpty(comp.designation))
                                continue;

                            string key = _f2042_(comp.designation);

                            // Every label of the component is run through _f2042_ and looked up.
                            // When that key has more than one owner, all of its owners become
                            // suspects, including components from the project.
                            if (comp._f2a47_)
                            {
                                FTComponent._s26_[] labels = comp._f29e7_(false);
                                if (labels != null && labels.Length > 0)
                                {
                                    foreach (FTComponent._s26_ label in labels)
                                    {
                                        string label_key = _f2042_(label.label);
                                        if (by_designation.ContainsKey(label_key) && by_designation[label_key].Count > 1)
                                        {
                                            foreach (FTComponent other in by_designation[label_key])
                                                if (!suspects.ContainsKey(other))
                                                    suspects.Add(other, true);
                                        }
                                    }
                                }
                            }

                            // A component with _f2a40_ or _f2a43_ set and a non-empty "pos_label"
                            // property becomes a suspect itself, whether or not anything
                            // duplicates it.
                            if (comp._f2a40_ || comp._f2a43_)
                            {
                                string pos_label = comp._f2633_._f2a22_("pos_label");
                                if (!string.IsNullOrEmpty(pos_label) && !suspects.ContainsKey(comp))
                                    suspects.Add(comp, true);
                            }

                            // Numbered properties "label1" up to "label" plus _f29ed_() are read.
                            // Any one that is non-empty makes the component a suspect.
                            if (comp._f2a3f_)
                            {
                                for (int n = 1; n <= comp._f29ed_(); n++)
                                {
                                    string text = comp._f2633_._f2a22_("label" + n.ToString());
                                    if (!string.IsNullOrEmpty(text) && !suspects.ContainsKey(comp))
                                        suspects.Add(comp, true);
                                }
                            }

                            // When the designation key itself is shared, every owner is added and
                            // the continue skips the connector scan for this component.
                            if (by_designation.ContainsKey(key) && by_designation[key].Count > 1)
                            {
                                foreach (FTComponent other in by_designation[key])
                                    if (!suspects.ContainsKey(other))
                                        suspects.Add(other, true);
                                continue;
                            }

                            // Otherwise connector designations are looked up as they are, without
                            // _f2042_. This happens only for connectors that have an _f2b19_ and
                            // whose designation has more than one owner.
                            foreach (FTConnector con in comp)
                            {
                                if (con._f2b19_ != null && !string.IsNullOrEmpty(con.designation)
                                    && by_designation.ContainsKey(con.designation) && by_designation[con.designation].Count > 1)
                                {
                                    foreach (FTComponent other in by_designation[con.designation])
                                        if (!suspects.ContainsKey(other))
                                            suspects.Add(other, true);
                                }
                            }
                        }

                        // Without a kb, or with no suspects, the designation checker never runs,
                        // and no duplicate-designation marks are set at all.
                        if (kb != null && suspects.Count > 0)
                        {
                            // A failure inside the export or the checker is swallowed here, so
                            // only the designation marks are lost and the later checks still run.
                            try
                            {
                                // The suspects are exported into a memory stream that the checker
                                // reads. A null stream returns at once, so every check after this
                                // point is skipped for this run.
                                var exporter = new _c1eb_(null);
                                MemoryStream stream = exporter._f3883_(new List<FTComponent>(suspects.Keys).ToArray(), bw);
                                if (stream == null)
                                    return comps;
                                // Rewinds the stream so the checker reads it from the start and
                                // not from where the writer stopped.
                                stream.Position = 0L;

                                var checker = new FTDomainTools.DesignationChecker();
                                // Results are read only when intitialize returns 0. Any other
                                // value leaves the designation marks unset.
                                if (checker.intitialize(stream) == 0)
                                {
                                    // Filled lazily from candidates the first time an ID has to be
                                    // resolved as a component. The connector loop and the
                                    // component loop below share it.
                                    var comp_by_id = new Dictionary<long, FTComponent>();

                                    // Connector IDs are resolved only against connectors of
                                    // candidates, so conflicts reported for project-only
                                    // components find nothing to mark.
                                    long[] con_ids = checker.GetConflictingConnectors(kb);
                                    if (con_ids != null && con_ids.Length > 0)
                                    {
                                        var con_by_id = new Dictionary<long, FTConnector>();
                                        foreach (FTComponent comp in candidates)
                                            foreach (FTConnector con in comp)
                                                con_by_id.Add(con.ID, con);

                                        foreach (long id in con_ids)
                                        {
                                            if (con_by_id.ContainsKey(id))
                                            {
                                                FTConnector con = con_by_id[id];
                                                if (con != null)
                                                {
                                                    // When the connector's _f2b19_ has _f2b01_ set, the
                                                    // whole component gets the component flag. Otherwise
                                                    // only the connector gets the connector flag.
                                                    if (con._f2b19_ != null && con._f2b19_._f2b01_)
                                                        con.component.GraphProps._f267c_(warnings._f2447_._f2444_);
                                                    else
                                                        con.GraphProps._f267c_(warnings._f2447_._f2445_);
                                                }
                                            }
                                            else
                                            {
                                                // An ID that matches no connector is tried as a
                                                // component ID, so the checker may report either
                                                // kind in this list.
                                                if (comp_by_id.Count < 1)
                                                {
                                                    foreach (FTComponent comp in candidates)
                                                        comp_by_id.Add(comp.ID, comp);
                                                }
                                                if (comp_by_id.ContainsKey(id))
                                                {
                                                    FTComponent comp = comp_by_id[id];
                                                    if (comp != null)
                                                        comp.GraphProps._f267c_(warnings._f2447_._f2444_);
                                                }
                                            }
                                        }
                                    }

                                    // Component conflicts are resolved through the same lazily
                                    // built map, which is built here if the connector loop never
                                    // needed it.
                                    long[] comp_ids = checker.GetConflictingComponents(kb);
                                    if (comp_ids != null && comp_ids.Length > 0)
                                    {
                                        if (comp_by_id.Count < 1)
                                        {
                                            foreach (FTComponent comp in candidates)
                                                comp_by_id.Add(comp.ID, comp);
                                        }
                                        foreach (long id in comp_ids)
                                        {
                                            if (comp_by_id.ContainsKey(id))
                                            {
                                                FTComponent comp = comp_by_id[id];
                                                if (comp != null)
                                                    comp.GraphProps._f267c_(warnings._f2447_._f2444_);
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

                    // For each link key with more than one entry, the component whose ID equals
                    // the key is marked, along with every member of the group. Only components
                    // present in comps are marked, so project components are skipped.
                    if (warnings._f2454_._f2441_)
                    {
                        foreach (long id in by_link.Keys)
                        {
                            _cee_<FTComponent> linked = by_link[id];
                            if (linked.Count > 1)
                            {
                                // A failure in one group is swallowed, so the remaining groups are
                                // still checked.
                                try
                                {
                                    if (by_id.ContainsKey(id))
                                        by_id[id].GraphProps._f267c_(warnings._f2454_._f2444_);
                                    foreach (FTComponent comp in linked)
                                        if (by_id.ContainsKey(comp.ID))
                                            comp.GraphProps._f267c_(warnings._f2454_._f2444_);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                // Texts that still show their default value
                if (warnings._f2457_._f2441_)
                {
                    // A line counts as showing its default only when it ends in a tab and, with
                    // all trailing tabs removed, equals the matching _f2780_ entry. For example,
                    // "P1\t" against "P1" is flagged, while "P1" against "P1" is not. The test
                    // needs _f2230_ and _f2780_ to have the same length.
                    foreach (FTComponent comp in comps)
                    {
                        if (bw != null && bw.CancellationPending)
                            return null;
                        try
                        {
                            var box = comp.GraphProps.text_box;
                            if (box != null && box._f2780_ != null && comp.GraphProps.visible && box._f2230_ != null && box._f2230_.Length == box._f2780_.Length)
                            {
                                for (int n = 0; n < box._f2230_.Length; n++)
                                {
                                    // The first matching line is enough, so the loop breaks after
                                    // marking the component once.
                                    if (box._f2230_[n] != null && box._f2230_[n].EndsWith("\t") && box._f2230_[n].TrimEnd('\t') == box._f2780_[n])
                                    {
                                        comp.GraphProps._f267c_(warnings._f2457_._f2444_);
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Texts that differ from their default value
                if (warnings._f2458_._f2441_)
                {
                    // Flags a component when any line differs from a non-empty default that is not
                    // framed in angle brackets. A default of "<name>" never counts. "P2" against
                    // "P1" is flagged, and so is "P1\t" against "P1", which means such a line also
                    // trips the default-value check above.
                    foreach (FTComponent comp in comps)
                    {
                        if (bw != null && bw.CancellationPending)
                            return null;
                        try
                        {
                            var box = comp.GraphProps.text_box;
                            if (box != null && box._f2780_ != null && comp.GraphProps.visible && box._f2230_ != null && box._f2230_.Length == box._f2780_.Length)
                            {
                                for (int n = 0; n < box._f2230_.Length; n++)
                                {
                                    string default_text = box._f2780_[n];
                                    if (box._f2230_[n] != default_text && !string.IsNullOrEmpty(default_text) && !IsVariable(default_text))
                                    {
                                        comp.GraphProps._f267c_(warnings._f2458_._f2444_);
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Unresolved placeholders and missing images
                if (warnings._f2449_._f2441_)
                {
                    foreach (FTComponent comp in comps)
                    {
                        if (bw != null && bw.CancellationPending)
                            return null;
                        try
                        {
                            var box = comp.GraphProps.text_box;
                            // Only text boxes with _f278e_ set are searched for placeholders.
                            // Every visible line framed in angle brackets marks the component, and
                            // there is no break, so several such lines just set the same flag
                            // again.
                            if (box != null && box._f278e_)
                            {
                                if (comp.GraphProps.visible && box._f2230_ != null)
                                {
                                    for (int n = 0; n < box._f2230_.Length; n++)
                                    {
                                        if (box._f2230_[n] != null && box._f2230_[n].StartsWith("<") && box._f2230_[n].EndsWith(">"))
                                            comp.GraphProps._f267c_(warnings._f2449_._f2444_);
                                    }
                                }
                            }
                            else if (comp._f26c6_ == FTObject.ObjectType.Bitmap && comp.GraphProps.Layers[0].get_prim_count > 0
                                && comp.GraphProps.Layers[0]._f28a7_[0]._f90f_ && comp.GraphProps.Layers[0]._f28a7_[0].image_link != null)
                            {
                                // An image path starting with a single backslash is taken as
                                // relative to SharedResources._f2478_. For example, "\img\a.png"
                                // becomes Path.Combine(root, "img\a.png"). A path starting with
                                // two backslashes is left as it is, and File.Exists then decides
                                // the mark.
                                string path = comp.GraphProps.Layers[0]._f28a7_[0].image_link;
                                if (path != null && path.Length > 2 && path[0] == '\\' && path[1] != '\\')
                                    path = Path.Combine(SharedResources._f2478_, comp.GraphProps.Layers[0]._f28a7_[0].image_link.Substring(1));
                                if (!File.Exists(path))
                                    comp.GraphProps._f267c_(warnings._f2449_._f2444_);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Each component gets its own try, so an exception from the loop test on one
                // component does not stop the others from being checked.
                if (warnings._f2452_._f2441_)
                {
                    foreach (FTComponent comp in comps)
                    {
                        if (bw != null && bw.CancellationPending)
                            return null;
                        try
                        {
                            // Components whose reference or link chain, followed within this
                            // circuit or the project, leads back round in a loop are flagged.
                            if (comp._f2a87_(ref_circ, prj) || comp._f2a88_(ref_circ, prj))
                                comp.GraphProps._f267c_(warnings._f2452_._f2444_);
                        }
                        catch
                        {
                        }
                    }
                }

                // Caches each component's _f2767_ rectangle by ID. The paper check, the overlap
                // check and the line-crossing check all fill it lazily and read from it.
                var bounds = new Dictionary<long, RectangleD>(comps.Count);

                // Objects outside the paper
                if (warnings._f2451_._f2441_)
                {
                    foreach (FTComponent comp in comps)
                    {
                        if (bw != null && bw.CancellationPending)
                            return null;
                        // Components with the Static graphics flag and hidden components are never
                        // tested against the paper.
                        if ((comp.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static) != 0 || !comp.GraphProps.visible)
                            continue;

                        var box = comp.GraphProps.text_box;
                        // A component with a text box whose first line is missing or empty is
                        // skipped, so blank text never counts as lying outside.
                        if (box != null && (box._f2230_ == null || box._f2230_.Length < 1 || string.IsNullOrEmpty(box._f2230_[0])))
                            continue;

                        RectangleD rect;
                        if (bounds.ContainsKey(comp.ID))
                            rect = bounds[comp.ID];
                        else
                        {
                            rect = comp.GraphProps._f2767_();
                            bounds.Add(comp.ID, rect);
                        }

                        // For a "Digital.Logo.Switch" component whose "con_line" shape exists but
                        // is hidden, the left edge moves 11 units right and the width shrinks by
                        // 11. The hidden part then cannot push the component over the paper edge.
                        if (comp._f2633_ != null && comp._f2633_.MoName != null && comp._f2633_.MoName == "Digital.Logo.Switch")
                        {
                            FTComponent.ComponentGraphics._c12c_ shape = comp.GraphProps._f2763_("con_line");
                            if (shape != null && !shape.visible)
                            {
                                rect.Left += 11d;
                                rect.Width -= 11d;
                            }
                        }

                        // Layered components are shrunk by 1. Others are shrunk by the smaller of
                        // half their size and 20 on each axis. For example, a width of 30 gives 15
                        // and a width of 100 gives 20, so only a real overshoot counts.
                        if (comp.GraphProps.layer > 0)
                            rect.Inflate(-1d, -1d);
                        else
                            rect.Inflate(-Math.Min(Math.Abs(rect.Width / 2d), 20d), -Math.Min(Math.Abs(rect.Height / 2d), 20d));

                        PointD[] corners = null;
                        // Corners are computed only when _f2c54_ reports that the rotation does
                        // not match 0. Otherwise the plain rectangle is tested.
                        if (!FTCompare._f2c54_(comp.GraphProps.rotation, 0f))
                            corners = FTObject.RotateRectangle(rect, comp.GraphProps.rotation);

                        bool outside = false;
                        // The unrotated test checks the rectangle against the range from 0 to
                        // paper.Width and 0 to paper.Height. The rotated test checks every corner
                        // against the same range and stops at the first corner outside.
                        if (corners == null)
                            outside = rect.Left < 0d || rect.Top < 0d || rect.Left + rect.Width > paper.Width || rect.Top + rect.Height > paper.Height;
                        else
                        {
                            foreach (PointD corner in corners)
                            {
                                if (corner.X < 0d || corner.Y < 0d || corner.X > paper.Width || corner.Y > paper.Height)
                                {
                                    outside = true;
                                    break;
                                }
                            }
                        }

                        // The flag goes on the component returned by _f2a52_(), not necessarily on
                        // comp itself.
                        if (outside)
                            comp._f2a52_().GraphProps._f267c_(warnings._f2451_._f2444_);
                    }
                }

                if (warnings._f2455_._f2441_)
                {
                    foreach (FTComponent comp in comps)
                    {
                        if (bw != null && bw.CancellationPending)
                            return null;
                        // A terminal is flagged when its position is below 1 or its designation is
                        // empty. Components without Terminal data are skipped.
                        if (comp._f26c6_ == FTObject.ObjectType.Terminal && comp.Terminal != null
                            && (comp.Terminal.position < 1 || string.IsNullOrEmpty(comp.Terminal.designation)))
                            comp.GraphProps._f267c_(warnings._f2455_._f2444_);
                    }
                }

                // Cables without a duct or routed through an overfilled duct
                if (warnings._f2456_._f2441_)
                {
                    // Ducts and cables come from the project when the project's _f20b8_ accepts
                    // ref_circ. Otherwise they come from the circuit alone. The same condition is
                    // tested twice, once for each list.
                    FTComponent[] ducts;
                    FTComponent[] cables;
                    if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                        ducts = prj._f32a9_._f229a_();
                    else
                        ducts = ref_circ._f229a_();
                    if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                        cables = prj._f32a9_._f229b_();
                    else
                        cables = ref_circ._f229b_();

                    var cable_by_id = new Hashtable();
                    if (cables != null)
                    {
                        foreach (FTComponent cable in cables)
                            cable_by_id[cable.ID] = cable;
                    }

                    // Holds the IDs of cables found in some duct that lists wires. Cables whose
                    // duct turns out to be overfilled are removed again below.
                    var routed = new Hashtable();
                    if (ducts != null && cable_by_id.Count > 0)
                    {
                        var overfilled = new List<FTComponent>();
                        foreach (FTComponent duct in ducts)
                        {
                            // Adds up the wires of every listed cable that has wire data. A duct
                            // with no _e139_, or with more wires than _f18ff_, goes on the
                            // overfilled list. For example, a capacity of 10 with cables of 6 and
                            // 5 wires gives 11, so the duct is overfilled.
                            int wire_count = 0;
                            if (duct._e139_ != null && duct._e139_.cables != null)
                            {
                                foreach (FTComponent._c140_._c141_ entry in duct._e139_.cables)
                                {
                                    if (!cable_by_id.ContainsKey(entry._f7c_))
                                        continue;
                                    FTComponent cable = (FTComponent)cable_by_id[entry._f7c_];
                                    if (cable.Cable != null && cable.Cable.wires != null)
                                    {
                                        routed[entry._f7c_] = true;
                                        wire_count += cable.Cable.wires.Count;
                                    }
                                }
                            }
                            if (duct._e139_ == null || wire_count > duct._e139_._f18ff_)
                                overfilled.Add(duct);
                        }

                        // Every cable listed in an overfilled duct loses its routed mark, even if
                        // another duct with room also lists it.
                        if (overfilled.Count > 0)
                        {
                            foreach (FTComponent duct in overfilled)
                            {
                                if (duct._e139_ == null || duct._e139_.cables == null)
                                    continue;
                                foreach (FTComponent._c140_._c141_ entry in duct._e139_.cables)
                                    if (routed.ContainsKey(entry._f7c_))
                                        routed.Remove(entry._f7c_);
                            }
                        }
                    }

                    foreach (FTComponent comp in comps)
                    {
                        if (bw != null && bw.CancellationPending)
                            return null;
                        // Cables with _f2aa7_ set are never flagged. Any other cable is flagged
                        // when its _f2aa8_ is empty or it is not in a duct that has room.
                        if (comp._f26c6_ == FTObject.ObjectType.Cable && comp.Cable != null && !comp.Cable._f2aa7_
                            && (string.IsNullOrEmpty(comp.Cable._f2aa8_) || !routed.ContainsKey(comp.ID)))
                            comp.GraphProps._f267c_(warnings._f2456_._f2444_);
                    }
                }

                // Overlapping components
                if (warnings._f244a_._f2441_)
                {
                    // Each pair is tested once, with the second index always after the first. Text
                    // without a frame and placeholders are skipped on both sides; a component has
                    // no setting of its own that takes it out of the overlap check.
                    for (int n = 0; n < comps.Count; n++)
                    {
                        // Hidden components, frameless text and components with _f2a4e_ set never
                        // take part in the overlap test, either as the first or the second member
                        // of a pair.
                        FTComponent first = comps[n];
                        if (!first.GraphProps.visible)
                            continue;
                        if (bw != null && bw.CancellationPending)
                            return null;
                        if (first._f26c6_ == FTObject.ObjectType.Text && (first.GraphProps.text_box == null || !first.GraphProps.text_box._f652_))
                            continue;
                        if (first._f2a4e_)
                            continue;

                        RectangleD first_rect;
                        if (bounds.ContainsKey(first.ID))
                            first_rect = bounds[first.ID];
                        else
                        {
                            first_rect = first.GraphProps._f2767_();
                            bounds.Add(first.ID, first_rect);
                        }
                        // Boxes are shrunk before testing, by 6 for _e133_ and by 1 otherwise, so
                        // a small margin of contact does not count as an overlap.
                        if (first._f26c6_ == FTObject.ObjectType._e133_)
                            first_rect.Inflate(-6d, -6d);
                        else
                            first_rect.Inflate(-1d, -1d);

                        PointD[] first_corners = null;
                        if (!FTCompare._f2c54_(first.GraphProps.rotation, 0f))
                            first_corners = FTObject.RotateRectangle(first_rect, first.GraphProps.rotation);

                        for (int m = n + 1; m < comps.Count; m++)
                        {
                            FTComponent second = comps[m];
                            if (!second.GraphProps.visible)
                                continue;
                            if (bw != null && bw.CancellationPending)
                                return null;
                            // Only components with the same _f2a3b_ reference are compared. The
                            // near-connector search and the line-crossing check use the same
                            // grouping.
                            if (!ReferenceEquals(first._f2a3b_, second._f2a3b_))
                                continue;
                            if (second._f26c6_ == FTObject.ObjectType.Text && (second.GraphProps.text_box == null || !second.GraphProps.text_box._f652_))
                                continue;
                            if (second._f2a4e_)
                                continue;

                            RectangleD second_rect;
                            if (bounds.ContainsKey(second.ID))
                                second_rect = bounds[second.ID];
                            else
                            {
                                second_rect = second.GraphProps._f2767_();
                                bounds.Add(second.ID, second_rect);
                            }
                            if (second._f26c6_ == FTObject.ObjectType._e133_)
                                second_rect.Inflate(-6d, -6d);
                            else
                                second_rect.Inflate(-1d, -1d);

                            PointD[] second_corners = null;
                            if (!FTCompare._f2c54_(second.GraphProps.rotation, 0f))
                                second_corners = FTObject.RotateRectangle(second_rect, second.GraphProps.rotation);

                            // Picks the test from the rotation state. Two plain rectangles use
                            // IntersectsWith, two rotated ones use polygon against polygon, and a
                            // mixed pair tests the rotated polygon against the plain rectangle.
                            bool hit;
                            if (first_corners == null && second_corners == null)
                                hit = first_rect.IntersectsWith(second_rect);
                            else if (first_corners != null && second_corners != null)
                                hit = FTCompare.PolygonsIntersect(first_corners, second_corners);
                            else if (first_corners != null)
                                hit = FTCompare.PolygonIntersects(first_corners, second_rect);
                            else
                                hit = FTCompare.PolygonIntersects(second_corners, first_rect);

                            // Pairs for which _f2a6a_ returns true are never reported. For an
                            // _e133_ paired with a Component that has layers, _f247e_ decides
                            // instead of the box test.
                            if (hit && !first._f2a6a_(second))
                            {
                                if (first._f26c6_ == FTObject.ObjectType._e133_ && second._f26c6_ == FTObject.ObjectType.Component && second.GraphProps.Layers != null)
                                    hit = _f247e_(first, second);
                                else if (second._f26c6_ == FTObject.ObjectType._e133_ && first._f26c6_ == FTObject.ObjectType.Component && first.GraphProps.Layers != null)
                                    hit = _f247e_(second, first);

                                if (hit)
                                {
                                    first.GraphProps._f267c_(warnings._f244a_._f2444_);
                                    second.GraphProps._f267c_(warnings._f244a_._f2444_);
                                }
                            }
                        }
                    }
                }

                // Lines crossing components, connectors and other lines
                foreach (FTComponent comp in comps)
                {
                    // This block runs whether or not any of its warnings is on. Each of the three
                    // inner tests checks its own enable field, which means segments are still
                    // walked when all three are off.
                    if (!comp.GraphProps.visible)
                        continue;
                    if (bw != null && bw.CancellationPending)
                        return null;
                    if (comp._f26c6_ == FTObject.ObjectType.Text || comp._f2af0_ <= 0)
                        continue;

                    foreach (FTConnector con in comp)
                    {
                        if (bw != null && bw.CancellationPending)
                            return null;
                        // Only connectors that have a partner and a line with a point list are
                        // walked.
                        if (con.connection == null || con.line == null || con.line.GraphProps.point == null)
                            continue;

                        Point grid_pos = grid_positions[con];
                        PointD pos = positions[con];
                        // The open bucket at this connector's own point. Connectors in it are not
                        // reported as crossed by the line.
                        List<FTConnector> same_place = open_connectors.ContainsKey(grid_pos) ? open_connectors[grid_pos] : null;

                        // Line points are offsets from the connector's exact origin. When _f2673_
                        // is set, the line is treated as a single segment from the first point to
                        // the last, and the loop breaks after one pass.
                        for (int seg = 1; seg < con.line.GraphProps.point.Count; seg++)
                        {
                            PointD start = con.line.Point(seg - 1);
                            PointD end = con.line.Point(seg);
                            if (con.line.GraphProps._f2673_)
                            {
                                start = con.line.Point(0);
                                end = con.line.Point(con.line.GraphProps.point.Count - 1);
                            }

                            // Segments whose _f2fec_ value between the two ends is 0.9 or less are
                            // skipped.
                            if (FTCompare._f2fec_(start, end) > 0.9)
                            {
                                // Builds the segment's box. The offsets are shifted by the
                                // connector position plus 5, and 1 is added to the width and
                                // height so a flat segment still has area. For example, pos (100,
                                // 50) with ends (0, 0) and (40, 0) gives (105, 55, 41, 1).
                                var seg_rect = new RectangleD(
                                    pos.X + Math.Min(start.X, end.X) + 5d,
                                    pos.Y + Math.Min(start.Y, end.Y) + 5d,
                                    Math.Abs(end.X - start.X) + 1d,
                                    Math.Abs(end.Y - start.Y) + 1d);

                                foreach (FTComponent other in comps)
                                {
                                    if (bw != null && bw.CancellationPending)
                                        return null;
                                    // Only visible, non-text components with a positive _f2af0_
                                    // and the same _f2a3b_ as the line's owner are tested.
                                    if (!other.GraphProps.visible || other._f26c6_ == FTObject.ObjectType.Text || other._f2af0_ <= 0
                                        || !ReferenceEquals(comp._f2a3b_, other._f2a3b_))
                                        continue;

                                    // The components at both ends of the line are left out, so a
                                    // line never counts as crossing its own endpoints.
                                    if (warnings._f244a_._f2441_ && !ReferenceEquals(comp, other) && !ReferenceEquals(con.connection.component, other))
                                    {
                                        RectangleD other_rect;
                                        if (bounds.ContainsKey(other.ID))
                                            other_rect = bounds[other.ID];
                                        else
                                        {
                                            other_rect = other.GraphProps._f2767_();
                                            bounds.Add(other.ID, other_rect);
                                        }
                                        // Shrinks the cached box by 2 so that a line running along
                                        // the edge of a component does not count.
                                        other_rect.Inflate(-2d, -2d);

                                        // Rotations matching 0 or 180 by _f2c54_ are tested as
                                        // plain rectangles. Any other rotation is tested as a
                                        // rotated polygon.
                                        bool rotated = !FTCompare._f2c54_(other.GraphProps.rotation, 0f) && !FTCompare._f2c54_(other.GraphProps.rotation, 180f);
                                        bool hit;
                                        if (rotated)
                                            hit = FTCompare.PolygonIntersects(FTObject.RotateRectangle(other_rect, other.GraphProps.rotation), seg_rect);
                                        else
                                            hit = other_rect.IntersectsWith(seg_rect);

                                        // For lines with _f2673_ set, the box around the whole
                                        // line is coarse. A hit is confirmed by testing the actual
                                        // _s17_ segment, built with the same offset of 5.
                                        if (hit && con.line.GraphProps._f2673_)
                                        {
                                            var segment = new _s17_(pos.X + start.X + 5d, pos.Y + start.Y + 5d, pos.X + end.X + 5d, pos.Y + end.Y + 5d);
                                            if (rotated)
                                                hit = segment.IntersectsWith(FTObject.RotateRectangle(other_rect, other.GraphProps.rotation));
                                            else
                                                hit = segment.IntersectsWith(other_rect);
                                        }

                                        if (hit)
                                        {
                                            // For a Component with layers, _f247e_ with the
                                            // segment from _f2692_(seg) has the last word on
                                            // whether it is really crossed.
                                            if (other._f26c6_ == FTObject.ObjectType.Component && other.GraphProps.Layers != null)
                                                hit = _f247e_(con.line._f2692_(seg), other);
                                            if (hit)
                                            {
                                                con.line.GraphProps._f267c_(warnings._f244a_._f2446_);
                                                other.GraphProps._f267c_(warnings._f244a_._f2444_);
                                            }
                                        }
                                    }

                                    if (warnings._f244c_._f2441_)
                                    {
                                        foreach (FTConnector other_con in other)
                                        {
                                            // Skips the line's own connector, hidden connectors,
                                            // the partner, and connectors of _e133_ or LineEnd
                                            // components.
                                            if (ReferenceEquals(con, other_con) || !other_con.GraphProps.visible || ReferenceEquals(con.connection, other_con)
                                                || other._f26c6_ == FTObject.ObjectType._e133_ || other._f26c6_ == FTObject.ObjectType.LineEnd)
                                                continue;
                                            if (same_place != null && same_place.Contains(other_con))
                                                continue;

                                            bool attached = false;
                                            Point end_pos;
                                            // The partner may belong to a component outside comps
                                            // and then has no cached grid point, so its point is
                                            // computed here.
                                            if (!grid_positions.TryGetValue(con.connection, out end_pos))
                                                end_pos = con.connection.Origin.ToInt();
                                            // A connector sitting in the open bucket at the
                                            // partner's point is treated as attached to the line's
                                            // far end and is not reported.
                                            if (open_connectors.ContainsKey(end_pos))
                                                attached = open_connectors[end_pos].Contains(other_con);
                                            if (attached)
                                                continue;

                                            PointD other_pos = positions[other_con];
                                            // A 10 by 10 box placed at the connector's exact
                                            // origin is tested against the segment box, which
                                            // already carries the offset of 5.
                                            var con_rect = new RectangleD(other_pos.X, other_pos.Y, 10d, 10d);
                                            bool hit = con_rect.IntersectsWith(seg_rect);
                                            if (hit && con.line.GraphProps._f2673_)
                                            {
                                                var segment = new _s17_(pos.X + start.X + 5d, pos.Y + start.Y + 5d, pos.X + end.X + 5d, pos.Y + end.Y + 5d);
                                                hit = segment.IntersectsWith(con_rect);
                                            }

                                            if (hit)
                                            {
                                                con.line.GraphProps._f267c_(warnings._f244c_._f2446_);
                                                other_con.GraphProps._f267c_(warnings._f244c_._f2445_);
                                            }
                                        }
                                    }

                                    if (warnings._f244b_._f2441_)
                                    {
                                        foreach (FTConnector other_con in other)
                                        {
                                            // Other lines with _f2673_ set, and connectors without
                                            // a partner or line points, are never compared for
                                            // overlap.
                                            if (ReferenceEquals(con, other_con) || other_con.connection == null || other_con.line == null
                                                || other_con.line.GraphProps.point == null || other_con.line.GraphProps._f2673_)
                                                continue;

                                            PointD other_pos = positions[other_con];
                                            for (int other_seg = 1; other_seg < other_con.line.GraphProps.point.Count; other_seg++)
                                            {
                                                PointD other_start = other_con.line.Point(other_seg - 1);
                                                PointD other_end = other_con.line.Point(other_seg);
                                                if (FTCompare._f2fec_(other_start, other_end) <= 0.9)
                                                    continue;

                                                // Two segments overlap vertically when both are
                                                // vertical by _f2c54_, lie less than 1 apart on X,
                                                // and pass _f243a_ on their Y ranges. For example, a
                                                // line at grid (10, 0) running from (0, 0) to (0,
                                                // 20) and another at (10, 5) running from (0, 0) to
                                                // (0, 30) give X values 10 and 10, with ranges 0 to
                                                // 20 and 5 to 35 going to _f243a_.
                                                bool vertical_overlap = FTCompare._f2c54_(start.X, end.X) && FTCompare._f2c54_(other_start.X, other_end.X)
                                                    && Math.Abs(grid_pos.X + start.X - (other_pos.X + other_start.X)) < 1d
                                                    && _f243a_(grid_pos.Y + start.Y, grid_pos.Y + end.Y, other_pos.Y + other_start.Y, other_pos.Y + other_end.Y);
                                                bool horizontal_overlap = FTCompare._f2c54_(start.Y, end.Y) && FTCompare._f2c54_(other_start.Y, other_end.Y)
                                                    && Math.Abs(grid_pos.Y + start.Y - (other_pos.Y + other_start.Y)) < 1d
                                                    && _f243a_(grid_pos.X + start.X, grid_pos.X + end.X, other_pos.X + other_start.X, other_pos.X + other_end.X);

                                                // Both lines get the line flag, and the break stops
                                                // scanning that other line after its first
                                                // overlapping segment.
                                                if (vertical_overlap || horizontal_overlap)
                                                {
                                                    con.line.GraphProps._f267c_(warnings._f244b_._f2446_);
                                                    other_con.line.GraphProps._f267c_(warnings._f244b_._f2446_);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // A line with _f2673_ set has already been handled as one segment, so
                            // the outer segment loop ends here.
                            if (con.line.GraphProps._f2673_)
                                break;
                        }
                    }
                }

                // Item links shared by more than two objects or left alone
                if (warnings._f2448_._f2441_)
                {
                    // The linked objects come from the project or the circuit, chosen by the same
                    // _f20b8_ test as the duct lists.
                    FTComponent[] linked;
                    if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                        linked = prj._f32a9_._f11f8_();
                    else
                        linked = ref_circ._f11f8_();

                    // Groups object IDs by their _f26e1_ key. Objects with an empty key are
                    // ignored.
                    var by_key = new Dictionary<string, List<long>>();
                    if (linked != null && linked.Length > 0)
                    {
                        foreach (FTComponent comp in linked)
                        {
                            if (string.IsNullOrEmpty(comp._f26e1_))
                                continue;
                            if (!by_key.ContainsKey(comp._f26e1_))
                                by_key.Add(comp._f26e1_, new List<long>(1));
                            by_key[comp._f26e1_].Add(comp.ID);
                        }
                    }

                    // Add throws on a repeated ID in comps, and the outer catch then ends the run.
                    var comp_by_id = new Dictionary<long, FTComponent>(comps.Count);
                    foreach (FTComponent comp in comps)
                        comp_by_id.Add(comp.ID, comp);

                    foreach (List<long> ids in by_key.Values)
                    {
                        // A key shared by three or more objects marks each of them with the
                        // warning's component flag. A key held by exactly one object marks it
                        // LostLink. A key with exactly two objects is left unmarked.
                        if (ids.Count > 2)
                        {
                            foreach (long id in ids)
                                if (comp_by_id.ContainsKey(id))
                                    comp_by_id[id].GraphProps._f267c_(warnings._f2448_._f2444_);
                            continue;
                        }
                        if (ids.Count == 1)
                        {
                            foreach (long id in ids)
                                if (comp_by_id.ContainsKey(id))
                                    comp_by_id[id].GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.LostLink);
                        }
                    }
                }

                // Stays null unless the project accepts ref_circ, so _f2469_ gets no potential
                // groups for a stand-alone circuit.
                Dictionary<string, List<FTComponent>> potentials = null;
                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                    potentials = prj._f32a9_.GetPotentialComps();

                // The visited map is shared by the helper calls and cleared between them, so each
                // helper starts with nothing marked as visited. The two _f246f_ calls differ only
                // in their last argument.
                var visited = new Dictionary<long, bool>();
                if (warnings._f2459_._f2441_)
                    _f246f_(comps, visited, true, null, null, null, null, true);
                visited.Clear();
                if (warnings._f245a_._f2441_)
                    _f246f_(comps, visited, true, null, null, null, null, false);
                if (warnings._f245b_._f2441_)
                {
                    visited.Clear();
                    _f2469_(comps, potentials, visited, warnings._f245b_._f2444_, warnings._f245b_._f2445_);
                }
                if (warnings._f245c_._f2441_)
                    _f245c_(comps, warnings._f245c_._f2444_);

                // A parameter set whose _f2a1c_ is -1 marks the component InvalidParameterSet.
                if (warnings._f245d_._f2441_)
                {
                    foreach (FTComponent comp in comps)
                        if (comp._f2633_ != null && comp._f2633_._f2a1c_ == -1)
                            comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.InvalidParameterSet);
                }

                // Every parameter with _f2d84_ set adds CorrectedParameterSet again. A single such
                // parameter is enough to mark the component.
                if (warnings._f245e_._f2441_)
                {
                    foreach (FTComponent comp in comps)
                    {
                        if (comp._f2633_ == null || comp._f2633_.Parameter == null)
                            continue;
                        foreach (_c166_._c167_._c194_ param in comp._f2633_.Parameter.Values)
                            if (param._f2d84_)
                                comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.CorrectedParameterSet);
                    }
                }
            }
            catch
            {
            }

            // Reached after normal completion and after any swallowed exception. In both cases it
            // returns the caller's own list.
            return comps;
        }

        /// <summary>
        /// A text framed in angle brackets is a variable, the same form the placeholder check
        /// above looks for.
        /// </summary>
        private static bool IsVariable(string text)
        {
            // Needs both brackets. For example, "<name>" and "<>" are true, while "<" and "<a" are
            // false. The caller checks for empty text before calling.
            return text.StartsWith("<") && text.EndsWith(">");
        }
    }
}
