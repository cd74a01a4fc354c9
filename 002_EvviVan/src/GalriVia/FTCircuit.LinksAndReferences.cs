/*
 * Draws missing connection lines between aligned connectors, and keeps link, terminal and
 * cross-reference data on components in step with the objects they point to. The instance method
 * scans connector pairs that share a rounded X or Y coordinate and joins a free pair when one side
 * is selected and no component lies in the gap between them. The static passes take a component
 * collection and return that same collection. They read lookup tables passed in as `objects` and
 * `references`, report edits through `changed` flags and stop early when a `BackgroundWorker` asks
 * to cancel. `_f22c4_` sets the `_f2687_` markers on lines that `_f22cc_` later checks when it
 * filters terminal targets, so `_f22c4_` has to run before `_f22cc_` for those markers to be
 * current.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.XPath;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Draws straight connections between unconnected connectors that line up vertically (the
        /// `*_ver` flags) or horizontally (the `*_hor` flags), one flag pair per medium. A pair is
        /// joined only when exactly one of its two components is selected and the gap between the
        /// connectors is free of component bodies. Returns true when at least one line was created.
        /// Returns false when nothing was joined, when no component passes the `_f2a73_` filter, or
        /// when an exception stops the pass before any line was made.
        /// </summary>
        public bool _f4ef_(bool pneu_hor, bool pneu_ver, bool el_hor, bool el_ver, bool hyd_hor, bool hyd_ver, bool digi_hor, bool digi_ver, bool gr_hor, bool gr_ver)
        {
            // Set once the first line is created and never cleared. Because the empty catch at the
            // end swallows any exception, lines made before a failure are still reported.
            bool changed = false;
            try
            {
                // Obstacle rectangles for the gap test. Only components whose `_f2a73_` is true
                // act as obstacles.
                List<RectangleD> comp_rects = new List<RectangleD>();
                foreach (FTComponent comp in Components)
                    if (comp._f2a73_)
                    {
                        RectangleD r = comp.GraphProps._f276a_();
                        // Each side shrinks by 2, so a 40×20 box at (10,10) becomes 36×16 at
                        // (12,12). A line that only touches a component's outline then does not
                        // count as crossing it.
                        r.Inflate(-2, -2);
                        comp_rects.Add(r);
                    }
                // Without at least one obstacle the pass ends. This also keeps the later
                // `comp_rects1[0]` and `comp_rects2[0]` reads from failing on empty lists.
                if (comp_rects.Count < 1) return false;

                if (pneu_ver || el_ver || hyd_ver || digi_ver || gr_ver)
                {
                    // Buckets connectors of the enabled media by their rounded X. Only connectors
                    // in the same bucket can be joined by a vertical line. The capacity is just a
                    // size hint.
                    Dictionary<int, List<FTConnector>> conns = new Dictionary<int, List<FTConnector>>(Components.Count * 5);
                    foreach (FTComponent c in Components)
                    {
                        foreach (FTConnector conn in c._f2af5_())
                            if ((pneu_ver && conn._f1d68_ == FTObject._c297_.Pneumatic) ||
                                (el_ver && conn._f1d68_ == FTObject._c297_.Electric) ||
                                (hyd_ver && conn._f1d68_ == FTObject._c297_.Hydraulic) ||
                                (digi_ver && conn._f1d68_ == FTObject._c297_.Digital) ||
                                (gr_ver && conn._f1d68_ == FTObject._c297_.Grafcet))
                            {
                                // Rounding to whole units lets connectors at 99.6 and 100.4 share
                                // bucket 100. Their small offset is handled later by the bent
                                // route.
                                int x = (int)Math.Round(conn.Center.X);
                                if (!conns.ContainsKey(x)) conns.Add(x, new List<FTConnector>());
                                conns[x].Add(conn);
                            }
                    }

                    // Two copies of the obstacle list, each sorted by its own comparer. The copies
                    // let the gap test walk from either side of the drawing.
                    List<RectangleD> comp_rects1 = new List<RectangleD>(comp_rects);
                    List<RectangleD> comp_rects2 = new List<RectangleD>(comp_rects);

                    comp_rects1.Sort(new _c114_());
                    comp_rects2.Sort(new _c115_());

                    // Midpoint between the first rectangle's Left in one sort order and the first
                    // rectangle's Right in the other. Gaps at X below this value are tested
                    // against `comp_rects1`, all others against `comp_rects2`.
                    int border = (int)((comp_rects1[0].Left + comp_rects2[0].Right) / 2);

                    foreach (int x in conns.Keys)
                    {
                        List<FTConnector> conns_x = conns[x];
                        // After sorting, only neighbouring connectors in the bucket are tried as
                        // pairs, with `conn1` always the earlier one.
                        conns_x.Sort(new _c113_());

                        for (int ix = 1; ix < conns_x.Count; ix++)
                        {
                            FTConnector conn1 = conns_x[ix - 1];
                            FTConnector conn2 = conns_x[ix];

                            // Both connectors must carry the same medium, and their components
                            // must have equal `_f2a3b_` values.
                            if (conn1._f1d68_ == conn2._f1d68_ && conn1.component._f2a3b_ == conn2.component._f2a3b_)
                            {
                                // At least one component must be selected.
                                if ((conn1.component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected) ||
                                    (conn2.component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected))
                                {
                                    // Pairs where both components are selected are skipped.
                                    // Together with the check above, exactly one side of the pair
                                    // must be selected.
                                    if (!(conn1.component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected &&
                                        conn2.component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected))
                                    {
                                        // Both connectors must be free. An existing connection on
                                        // either end blocks the pair.
                                        if (conn1.connection == null && conn2.connection == null)
                                        {
                                            // A component is never joined to itself. A pair is
                                            // also skipped when `_f22be_` reports true for the two
                                            // components; this check appears only in the vertical
                                            // pass.
                                            if (conn1.component != conn2.component && !_f22be_(conn1.component, conn2.component))
                                            {
                                                // A pair in which both components are of type
                                                // `_e133_` is never joined.
                                                if (!(conn1.component._f26c6_ == FTObject.ObjectType._e133_ && conn2.component._f26c6_ == FTObject.ObjectType._e133_))
                                                {
                                                    FTConnector.Pos pos1 = conn1._f2b38_();
                                                    FTConnector.Pos pos2 = conn2._f2b38_();
                                                    // The upper connector must face down or sit at the
                                                    // centre, and the lower one must face up or sit at
                                                    // the centre.
                                                    if ((pos1 == FTConnector.Pos.Bottom || pos1 == FTConnector.Pos.Center) && (pos2 == FTConnector.Pos.Top || pos2 == FTConnector.Pos.Center))
                                                    {
                                                        // A 2-unit-wide strip down the gap, leaving 6 units
                                                        // free at each end. For connectors at (100,40) and
                                                        // (100,140) the strip is (99, 46, 2, 88). If `conn2`
                                                        // sits less than 12 units below `conn1`, the height
                                                        // comes out zero or negative.
                                                        RectangleD rect = new RectangleD(x - 1, conn1.Center.Y + 6,
                                                            2, conn2.Center.Y - conn1.Center.Y - 12);
                                                        bool conn_ok = true;

                                                        // The side of the border picks which sorted list to
                                                        // scan.
                                                        if (x < border)
                                                        {
                                                            foreach (RectangleD r in comp_rects1)
                                                            {
                                                                // The scan stops at the first rectangle that starts
                                                                // right of the strip. This early exit is only sound
                                                                // if the `_c114_` comparer orders `comp_rects1` by
                                                                // Left.
                                                                if (r.Left > rect.Right)
                                                                    break;

                                                                if (r.IntersectsWith(rect))
                                                                {
                                                                    conn_ok = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Mirrors the scan above from the other side. It
                                                            // stops at the first rectangle that ends left of the
                                                            // strip, which relies on the `_c115_` comparer
                                                            // ordering `comp_rects2` by Right.
                                                            foreach (RectangleD r in comp_rects2)
                                                            {
                                                                if (r.Right < rect.Left)
                                                                    break;

                                                                if (r.IntersectsWith(rect))
                                                                {
                                                                    conn_ok = false;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        if (conn_ok)
                                                        {
                                                            PointD[] po;

                                                            // Route points are offsets from `conn1`. When
                                                            // `FTCompare._f2c54_` treats the two X values as
                                                            // equal, the route is a single straight segment.
                                                            if (FTCompare._f2c54_(conn1.Center.X, conn2.Center.X))
                                                            {
                                                                po = new PointD[2];
                                                                po[0] = new PointD(0, 0);
                                                                po[1] = new PointD(0, conn2.Center.Y - conn1.Center.Y);
                                                            }
                                                            else
                                                            {
                                                                // Otherwise the route bends at half height. From
                                                                // (100,40) to (103,140) the points are (0,0),
                                                                // (0,50), (3,50), (3,100).
                                                                double dx = conn2.Center.X - conn1.Center.X;
                                                                double dy = conn2.Center.Y - conn1.Center.Y;
                                                                po = new PointD[4];
                                                                po[0] = new PointD(0, 0);
                                                                po[1] = new PointD(0, dy / 2);
                                                                po[2] = new PointD(dx, dy / 2);
                                                                po[3] = new PointD(dx, dy);
                                                            }

                                                            // The route is handed to `Connect`. Here its result
                                                            // is used without a null check before `_f26b0_` runs
                                                            // and the owning component is flagged as changed.
                                                            FTLine l = conn1.Connect(conn2, po, true, true);
                                                            l._f26b0_();
                                                            l.connector.component.changed = changed = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The horizontal pass mirrors the vertical one with X and Y swapped. It builds its
                // own buckets and its own obstacle orderings.
                if (pneu_hor || el_hor || hyd_hor || digi_hor || gr_hor)
                {
                    Dictionary<int, List<FTConnector>> conns = new Dictionary<int, List<FTConnector>>(Components.Count * 5);
                    foreach (FTComponent c in Components)
                    {
                        foreach (FTConnector conn in c._f2af5_())
                            if ((pneu_hor && conn._f1d68_ == FTObject._c297_.Pneumatic) ||
                                (el_hor && conn._f1d68_ == FTObject._c297_.Electric) ||
                                (hyd_hor && conn._f1d68_ == FTObject._c297_.Hydraulic) ||
                                (digi_hor && conn._f1d68_ == FTObject._c297_.Digital) ||
                                (gr_hor && conn._f1d68_ == FTObject._c297_.Grafcet))
                            {
                                // Buckets connectors by their rounded Y, so only connectors in the
                                // same row are paired.
                                int y = (int)Math.Round(conn.Center.Y);
                                if (!conns.ContainsKey(y)) conns.Add(y, new List<FTConnector>());
                                conns[y].Add(conn);
                            }
                    }

                    List<RectangleD> comp_rects1 = new List<RectangleD>(comp_rects);
                    List<RectangleD> comp_rects2 = new List<RectangleD>(comp_rects);

                    comp_rects1.Sort(new _c116_());
                    comp_rects2.Sort(new _c117_());

                    // Border between the `Top` of the first rectangle in `comp_rects1` and the
                    // `Bottom` of the first in `comp_rects2`. It decides which list is scanned for
                    // a given row.
                    int border = (int)((comp_rects1[0].Top + comp_rects2[0].Bottom) / 2);

                    foreach (int y in conns.Keys)
                    {
                        List<FTConnector> conns_y = conns[y];
                        // Sorted with `_c112_`, so that `conn1` and `conn2` are neighbours along
                        // the row.
                        conns_y.Sort(new _c112_());

                        for (int ix = 1; ix < conns_y.Count; ix++)
                        {
                            FTConnector conn1 = conns_y[ix - 1];
                            FTConnector conn2 = conns_y[ix];

                            if (conn1._f1d68_ == conn2._f1d68_ && conn1.component._f2a3b_ == conn2.component._f2a3b_)
                            {
                                if ((conn1.component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected) ||
                                    (conn2.component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected))
                                {
                                    if (!(conn1.component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected &&
                                        conn2.component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected))
                                    {
                                        if (conn1.connection == null && conn2.connection == null)
                                        {
                                            // Unlike the vertical pass, this pass has no `_f22be_`
                                            // check. Only self-connections are excluded here.
                                            if (conn1.component != conn2.component)
                                            {
                                                if (!(conn1.component._f26c6_ == FTObject.ObjectType._e133_ && conn2.component._f26c6_ == FTObject.ObjectType._e133_))
                                                {
                                                    FTConnector.Pos pos1 = conn1._f2b38_();
                                                    FTConnector.Pos pos2 = conn2._f2b38_();
                                                    // The left connector must face right or sit at the
                                                    // centre, and the right one must face left or sit at
                                                    // the centre.
                                                    if ((pos1 == FTConnector.Pos.Right || pos1 == FTConnector.Pos.Center) && (pos2 == FTConnector.Pos.Left || pos2 == FTConnector.Pos.Center))
                                                    {
                                                        // A strip 2 units high between the connectors,
                                                        // trimmed by 6 units at each end. For (40,200) and
                                                        // (140,200) it is (46, 199, 88, 2).
                                                        RectangleD rect = new RectangleD(conn1.Center.X + 6, y - 1, conn2.Center.X - conn1.Center.X - 12, 2);
                                                        bool conn_ok = true;

                                                        // The scans below stop early on Top or Bottom, which
                                                        // relies on the `_c116_` and `_c117_` comparers
                                                        // ordering their lists along Y.
                                                        if (y < border)
                                                        {
                                                            foreach (RectangleD r in comp_rects1)
                                                            {
                                                                if (r.Top > rect.Bottom)
                                                                    break;

                                                                if (r.IntersectsWith(rect))
                                                                {
                                                                    conn_ok = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            foreach (RectangleD r in comp_rects2)
                                                            {
                                                                if (r.Bottom < rect.Top)
                                                                    break;

                                                                if (r.IntersectsWith(rect))
                                                                {
                                                                    conn_ok = false;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        if (conn_ok)
                                                        {
                                                            PointD[] po;

                                                            // When `FTCompare._f2c54_` treats the two Y values
                                                            // as equal, the route is one straight segment.
                                                            // Otherwise it bends at half the width.
                                                            if (FTCompare._f2c54_(conn1.Center.Y, conn2.Center.Y))
                                                            {
                                                                po = new PointD[2];
                                                                po[0] = new PointD(0, 0);
                                                                po[1] = new PointD(conn2.Center.X - conn1.Center.X, 0);
                                                            }
                                                            else
                                                            {
                                                                double dx = conn2.Center.X - conn1.Center.X;
                                                                double dy = conn2.Center.Y - conn1.Center.Y;
                                                                po = new PointD[4];
                                                                po[0] = new PointD(0, 0);
                                                                // From (40,200) to (140,203) the points are (0,0),
                                                                // (50,0), (50,3), (100,3).
                                                                po[1] = new PointD(dx / 2, 0);
                                                                po[2] = new PointD(dx / 2, dy);
                                                                po[3] = new PointD(dx, dy);
                                                            }

                                                            FTLine l = conn1.Connect(conn2, po, true, true);

                                                            // `Connect` may give back null. Only a created line
                                                            // is finished with `_f26b0_` and counted as a
                                                            // change.
                                                            if (l != null)
                                                            {
                                                                l._f26b0_();
                                                                l.connector.component.changed = changed = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }

            // Reports whether any line was created, including those made before an exception ended
            // the pass.
            return changed;
        }

        /// <summary>
        /// Refreshes the `_f2687_` marker on lines attached to components. First it clears the
        /// `_f2686_` flag on every line touching an `_e133_` component. Then it sets the flag on
        /// qualifying lines of `_f29cc_` components, creating the marker when it is missing.
        /// Because clearing runs first, a line that both passes touch ends up flagged. `changed`
        /// turns true only when a marker object is newly created.
        /// </summary>
        public static _cee_<FTComponent> _f22c4_(_cee_<FTComponent> comps, out bool changed, BackgroundWorker worker = null)
        {
            changed = false;

            try
            {
                foreach (FTComponent comp in comps)
                {
                    // Clearing pass. It only touches lines that already carry a marker, so it
                    // never creates one.
                    if (comp._f26c6_ == FTObject.ObjectType._e133_)
                    {
                        foreach (FTConnector conn in comp)
                        {
                            if (conn.connection != null)
                            {
                                FTLine line = conn.line;
                                // A connection's line may be stored on either end, so the
                                // partner's line is used when this connector has none.
                                if (line == null) line = conn.connection.line;
                                if (line != null && line._f2687_ != null)
                                    line._f2687_._f2686_ = false;
                            }
                        }
                    }
                }

                // Setting pass. It must follow the clearing pass, otherwise flags left over from
                // an earlier run would survive.
                foreach (FTComponent comp in comps)
                {
                    if (comp._f29cc_)
                    {
                        // Cancellation is checked once per qualifying component. An early return
                        // keeps whatever was changed so far.
                        if (worker != null && worker.CancellationPending)
                            return comps;

                        foreach (FTConnector conn in comp)
                        {
                            if (conn.connection != null)
                            {
                                // Direction value 5 is always excluded.
                                int dir = conn._f2b2c_();
                                bool test = !(dir == 5);

                                // For each of the four `_f1100_` values BRW, BRE, BRN and BRS, one
                                // further direction value is excluded, for example 6 for BRW.
                                if (comp.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.BRW && dir == 6) test = false;
                                else if (comp.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.BRE && dir == 4) test = false;
                                else if (comp.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.BRN && dir == 2) test = false;
                                else if (comp.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.BRS && dir == 8) test = false;

                                if (test)
                                {
                                    FTLine line = conn.line;
                                    if (line == null) line = conn.connection.line;

                                    // Lines leading to a Terminal component are never flagged.
                                    if (line != null && conn.connection.component._f26c6_ != FTObject.ObjectType.Terminal)
                                    {
                                        // A missing marker is created here. This is the only place
                                        // where the method reports a change.
                                        if (line._f2687_ == null)
                                        {
                                            line._f2687_ = new FTLine._c125_();
                                            comp.changed = changed = true;
                                        }

                                        // The flag is set whether the marker is new or already
                                        // existed.
                                        line._f2687_._f2686_ = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch {}
            
            return comps;
        }

        /// <summary>
        /// Returns the components whose `_f2a47_` is true, as a new array.
        /// </summary>
        public FTComponent[] _f22c6_()
        {
            _cee_<FTComponent> result = new _cee_<FTComponent>();

            // The scan holds the circuit's lock. The returned array is detached from `Components`,
            // so callers can walk it without holding the lock.
            lock (this)
            {
                foreach (FTComponent c in Components)
                    if (c._f2a47_)
                        result.Add(c);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Same snapshot as `_f22c6_`, taken under the same lock, but filtered on `_f2a3f_`.
        /// </summary>
        public FTComponent[] _f22c7_()
        {
            _cee_<FTComponent> result = new _cee_<FTComponent>();

            lock (this)
            {
                foreach (FTComponent c in Components)
                    if (c._f2a3f_)
                        result.Add(c);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Re-evaluates library event handlers on components. It works in two modes controlled by
        /// `apply`. With `apply` false the pass only probes: it returns at the first component that
        /// would need an update and sets `apply` to true, so the caller can run it again to perform
        /// the update. A pass that reaches the end sets `apply` back to false. Components with
        /// `_f2a26_` also take their linked name and NoScale parameters from the component their
        /// link connector points to.
        /// </summary>
        public static _cee_<FTComponent> _f22c8_(_cee_<FTComponent> comps, Hashtable objects, _c166_ library, ref bool apply, ref bool changed, BackgroundWorker worker)
        {
            try
            {
                foreach (FTComponent comp in comps)
                {
                    // Cancellation returns at once and leaves `apply` unchanged.
                    if (worker != null && worker.CancellationPending)
                        return comps;

                    if (comp._f2a26_)
                    {
                        string linkedName = "";

                        // The stored "linked-comp" name is compared below with the name found now,
                        // to detect a changed link.
                        string oldName = comp._f2633_._f2a22_("linked-comp");

                        bool paramsChanged = false;

                        FTConnector linkConn = comp._f2afd_();

                        // Resolves the linked object through `_f2b02_`. A key that is missing from
                        // the Hashtable reads as null and fails the `is FTComponent` test.
                        if (linkConn != null && linkConn._f2b19_ != null && (linkConn._f2b19_._f82_ > 0 || objects.ContainsKey(linkConn._f2b19_._f2b02_)))
                            if (objects[linkConn._f2b19_._f2b02_] is FTComponent)
                            {
                                FTComponent linked_comp = (FTComponent)objects[linkConn._f2b19_._f2b02_];
                                // A target that is itself `_f2a26_`, or that has no MoName, is
                                // ignored. In that case `linkedName` stays empty, which still
                                // differs from a non-empty stored name.
                                if (linked_comp != null && !linked_comp._f2a26_ && !string.IsNullOrEmpty(linked_comp._f2633_.MoName))
                                {
                                    linkedName = linked_comp._f2633_.MoName;

                                    // Only NoScale parameters are compared. `paramsChanged` is set
                                    // even in probe mode, where the value is not copied.
                                    foreach (_c166_._c167_._c194_ param in comp._f2633_.Parameter.Values)
                                        if (param.NoScale)
                                            if (!comp._f2633_.Parameter[param.name].ValueEqual(linked_comp._f2633_._f9bb_(param.name)))
                                            {
                                                if (apply) comp._f2633_.Parameter[param.name].SetValue(linked_comp._f2633_._f9bb_(param.name));
                                                paramsChanged = true;
                                            }
                                }
                            }

                        // Handlers are only looked at when the link name or a parameter changed.
                        if (linkedName != oldName || paramsChanged) 
                        {
                            _c166_._c167_.FTEventHandler[] handlers = comp._f2ae5_(library);
                            if (handlers != null && handlers.Length > 0)
                            {
                                // In probe mode the first component with handlers that needs an
                                // update ends the pass and asks the caller for an applying run.
                                if (!apply)
                                {
                                    apply = true;
                                    return comps;
                                }

                                // The new name is stored first. Handlers run only when `_f2a24_`
                                // returns a non-null result. Any handler that reports true marks
                                // the graphics with `_e13e_`.
                                if (comp._f2633_._f2a24_("linked-comp", linkedName) != null)
                                {
                                    foreach (_c166_._c167_.FTEventHandler fth in handlers)
                                        if (fth.Eval(true, fth._f2d42_, comp._f2633_.Parameter, new PointD(), comp.GraphProps, comp.GraphProps._f0_, comp.GraphProps._f1_,
                                            new PointD(), 0, null, null, null))
                                        {
                                            comp.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
                                            changed = true;
                                        }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Errors from one component's handlers are swallowed here, so the
                        // remaining components are still processed.
                        try
                        {
                            _c166_._c167_.FTEventHandler[] handlers = comp._f2ae5_(library);

                            if (handlers != null && handlers.Length > 0)
                            {
                                foreach (_c166_._c167_.FTEventHandler fth in handlers)
                                {
                                    bool changes = true;

                                    // With a `vars` list, a handler counts as changed only if one
                                    // of its variables reports `HasChanged`. Without one,
                                    // `Eval(false, ...)` decides.
                                    if (fth.vars != null)
                                    {
                                        changes = false;

                                        foreach (string varn in fth.vars)
                                        {
                                            _c166_._c167_._c194_ var = comp._f2633_._f9bb_(varn);

                                            if (var != null && var.HasChanged())
                                            {
                                                changes = true;
                                                // The flag is cleared even when this pass then
                                                // returns in probe mode, so an applying run started
                                                // afterwards no longer sees that variable as
                                                // changed.
                                                var.ResetChanged();
                                            }
                                        }
                                    }
                                    else
                                        if (!fth.Eval(false, fth._f2d42_, comp._f2633_.Parameter, new PointD(), comp.GraphProps, comp.GraphProps._f0_, comp.GraphProps._f1_,
                                            new PointD(), 0, null, null, null))
                                        changes = false;

                                    // In probe mode a detected change stops the pass and sets
                                    // `apply` for the caller.
                                    if (changes && !apply)
                                    {
                                        apply = true;
                                        return comps;
                                    }

                                    // This applying evaluation runs for every handler reached,
                                    // whether or not a change was found. A true result marks the
                                    // graphics with `_e13e_`, but unlike the branch above it does
                                    // not set `changed`.
                                    if (fth.Eval(true, fth._f2d42_, comp._f2633_.Parameter, new PointD(), comp.GraphProps, comp.GraphProps._f0_, comp.GraphProps._f1_,
                                        new PointD(), 0, null, null, null))
                                        comp.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
                                }
                            }
                        }
                        catch
                        { }
                    }
                }

                // Reached only after every component has been visited. An exception in the outer
                // block skips this reset and leaves `apply` as it was.
                apply = false;
            }
            catch
            { }

            return comps;
        }

        /// <summary>
        /// Updates terminal components from what their connectors reach. For each Terminal it
        /// rebuilds the designation string, then traces every connected connector with `_f22b5_`
        /// and filters out unwanted terminal hits. The resulting connector IDs are stored in one of
        /// two per-side arrays, and a single target connector is picked and recorded for that side.
        /// A side whose connector is unconnected or reaches nothing has its ID array and target
        /// designation cleared. `changed` reflects only edits to the ID arrays.
        /// </summary>
        public static _cee_<FTComponent> _f22cc_(_cee_<FTComponent> comps, FTCircuit circ, FTProject prj, Hashtable objects, Hashtable references, PageDivisionData pageDivision, ref bool changed, BackgroundWorker worker)
        {
            try
            {
                Dictionary<long, List<FTConnector>> conns = new Dictionary<long, List<FTConnector>>(comps.Count * 5);

                foreach (FTComponent comp in comps)
                {
                    if (comp._f26c6_ == FTObject.ObjectType.Terminal && comp.Terminal != null)
                    {
                        if (worker != null && worker.CancellationPending)
                            return comps;

                        // The dictionary is shared scratch state for `_f22b5_`. It is cleared once
                        // per terminal, so all connectors of one terminal share it.
                        conns.Clear();
                        // `orient` picks the side per connector: 0 fills the `_f264d_` side and
                        // any other value fills the `_f2653_` side. Without `_f1d88_` the first
                        // connector goes to the `_f264d_` side and all later ones to `_f2653_`.
                        // With `_f1d88_` the count starts at -1, so the second connector fills
                        // `_f264d_`.
                        int orient = 0;

                        if (comp.Terminal._f1d88_)
                            orient = -1;

                        // With `_f2a99_` "X1", designation "4" and level 2 this gives "X1:4:2".
                        // The property is only written when the value differs.
                        string desig = comp.Terminal._f2a99_ + ":" + comp.Terminal.designation + ":" + comp.Terminal.level;
                        if (comp.designation != desig)
                            comp.designation = desig;

                        foreach (FTConnector conn in comp)
                        {
                            bool reset = true;

                            if (conn.connection != null)
                            {
                                Dictionary<string, bool> visited = new Dictionary<string, bool>();
                                Dictionary<string, List<FTComponent>> name_parents = new Dictionary<string, List<FTComponent>>();
                                // Indexes all components returned by `_f1052_` by their non-empty
                                // `_f2669_(FTConst._f2fab_)` value, giving `_f22b5_` a
                                // name-to-components lookup. The index is rebuilt for every
                                // connected connector.
                                FTComponent[] allComps = circ._f1052_(FTObject._c297_.NA, false, -1, prj);
                                if (allComps != null)
                                {
                                    foreach (FTComponent co in allComps)
                                    {
                                        string tn = co._f2669_(FTConst._f2fab_);
                                        if (!string.IsNullOrEmpty(tn))
                                        {
                                            List<FTComponent> list;
                                            if (name_parents.ContainsKey(tn))
                                                list = name_parents[tn];
                                            else
                                                name_parents.Add(tn, list = new List<FTComponent>(1));

                                            list.Add(co);
                                        }
                                    }
                                }
                                // Collects the connectors reachable from `conn`, sharing the
                                // per-terminal `conns` dictionary.
                                List<FTConnector> conns1 =
                                    _f22b5_(conn, conns, visited, name_parents, null, true, false, false, true);

                                if (conns1.Count > 0)
                                {
                                    try
                                    {
                                        List<FTConnector> conns2 = new List<FTConnector>(conns1.Count);

                                        // Non-terminal hits are always kept. A terminal hit is
                                        // kept only when neither this connector's line nor the
                                        // hit's line carries an `_f2687_` marker, the marker that
                                        // `_f22c4_` attaches. Because `&&` binds tighter than
                                        // `||`, the two line checks form one alternative.
                                        foreach (FTConnector c in conns1)
                                            if (c.component == null || c.component._f26c6_ != FTObject.ObjectType.Terminal ||
                                                (conn.line == null || conn.line._f2687_ == null) &&
                                                (c.line == null || c.line._f2687_ == null))
                                                conns2.Add(c);

                                        conns1 = conns2;
                                    }
                                    catch {}
                                }

                                if (conns1.Count > 0)
                                {
                                    reset = false;

                                    if (orient == 0)
                                    {
                                        // A missing array, or one of the wrong length, is replaced
                                        // with a fresh one. Its zero entries then differ from real
                                        // IDs, so the copy below marks the component as changed.
                                        if (comp.Terminal._f264d_ == null || comp.Terminal._f264d_.Length != conns1.Count)
                                            comp.Terminal._f264d_ = new long[conns1.Count];

                                        FTConnector target = null;

                                        // Copies the reached IDs in order and, in the same loop,
                                        // looks for the previously chosen target `_f2649_` among
                                        // them.
                                        for (int ix = 0; ix < comp.Terminal._f264d_.Length; ix++)
                                        {
                                            if (comp.Terminal._f264d_[ix] != conns1[ix].ID)
                                            {
                                                comp.changed = changed = true;
                                                comp.Terminal._f264d_[ix] = conns1[ix].ID;
                                            }

                                            if (comp.Terminal._f2649_ == conns1[ix].ID)
                                                target = conns1[ix];
                                        }

                                        // A single reached connector is always the target,
                                        // whatever was stored before.
                                        if (conns1.Count == 1) target = conns1[0];

                                        // If the stored ID is no longer among the hits, `_f241c_`
                                        // resolves the stored reference string against the
                                        // candidates.
                                        if (target == null && !string.IsNullOrEmpty(comp.Terminal._f264c_))
                                            target = _f241c_(objects, references, comp.Terminal._f264c_, conns1);

                                        if (target != null)
                                        {
                                            comp.Terminal._f2649_ = target.ID;
                                            comp.Terminal._f2648_ = target.designation;

                                            // The `objects` table maps a negated connector ID to
                                            // the circuit that holds that connector. A target with
                                            // no such entry keeps its old reference text.
                                            if (objects.ContainsKey(-target.ID) && objects[-target.ID] is FTCircuit)
                                            {
                                                FTCircuit c = (FTCircuit)objects[-target.ID];

                                                // A target in another circuit gets a reference built
                                                // by `_f241b_`. A local target gets "O" + component
                                                // ID + "." + `_f2b21_`, for example "O17.2".
                                                if (c != circ)
                                                    comp.Terminal._f264c_ = _f241b_(prj, target, c);
                                                else
                                                    comp.Terminal._f264c_ = "O" + target.component.ID + "." + target._f2b21_;

                                                // Records the `_f2261_` result for the target's
                                                // component and the target circuit's `_f211e_`.
                                                // These updates do not set `changed`.
                                                comp.Terminal._f264a_ = _f2261_(target.component, c._f2126_);
                                                comp.Terminal._f264b_ = c._f211e_;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same steps as the `_f264d_` side above, applied to the
                                        // `_f2653_`, `_f264f_`, `_f2652_`, `_f2650_` and `_f2651_`
                                        // fields.
                                        if (comp.Terminal._f2653_ == null || comp.Terminal._f2653_.Length != conns1.Count)
                                            comp.Terminal._f2653_ = new long[conns1.Count];

                                        FTConnector target = null;
                                        for (int ix = 0; ix < comp.Terminal._f2653_.Length; ix++)
                                        {
                                            if (comp.Terminal._f2653_[ix] != conns1[ix].ID)
                                            {
                                                comp.changed = changed = true;
                                                comp.Terminal._f2653_[ix] = conns1[ix].ID;
                                            }
                                            if (comp.Terminal._f264f_ == conns1[ix].ID)
                                                target = conns1[ix];
                                        }

                                        if (conns1.Count == 1) target = conns1[0];

                                        if (target == null && !string.IsNullOrEmpty(comp.Terminal._f2652_))
                                            target = _f241c_(objects, references, comp.Terminal._f2652_, conns1);

                                        if (target != null)
                                        {
                                            comp.Terminal._f264f_ = target.ID;
                                            comp.Terminal._f264e_ = target.designation;

                                            if (objects.ContainsKey(-target.ID) && objects[-target.ID] is FTCircuit)
                                            {
                                                FTCircuit c = (FTCircuit)objects[-target.ID];

                                                if (c != circ)
                                                    comp.Terminal._f2652_ = _f241b_(prj, target, c);
                                                else
                                                    comp.Terminal._f2652_ = "O" + target.component.ID + "." + target._f2b21_;

                                                comp.Terminal._f2650_ = _f2261_(target.component, c._f2126_);
                                                comp.Terminal._f2651_ = c._f211e_;
                                            }
                                        }
                                    }
                                }
                            }

                            // Clears only the ID array and the target designation. The target ID
                            // and the reference string keep their values for a later match.
                            if (reset)
                            {
                                if (orient == 0)
                                {
                                    comp.Terminal._f264d_ = null;
                                    comp.Terminal._f2648_ = null;
                                }
                                else
                                {
                                    comp.Terminal._f2653_ = null;
                                    comp.Terminal._f264e_ = null;
                                }
                            }
                            // Advances to the next side once per connector, whether or not this
                            // connector was connected.
                            orient++;
                        }
                    }
                }
            }
            catch { }

            return comps;
        }

        /// <summary>
        /// Keeps the `_f2a77_` display name of each `_f2a7f_` coil equal to the name `_f2437_`
        /// builds for its contact. When the stored `_f802_` ID no longer resolves, the ID is
        /// recovered through `references` using the stored name. That recovery sets no change flag,
        /// so the name is refreshed on the next pass.
        /// </summary>
        public static _cee_<FTComponent> _f22cf_(_cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj,
            Hashtable objects, Hashtable references, ref bool changed, BackgroundWorker worker)
        {
            try
            {
                foreach (FTComponent coil in comps)
                {
                    if (coil._f2a86_._f2a7f_)
                    {
                        if (worker != null && worker.CancellationPending)
                            return comps;

                        // The contact path runs only for a positive ID that is present in
                        // `objects`. A present object that is not an FTComponent leads to no
                        // update at all.
                        long contactId = coil._f2a86_._f802_;

                        if (contactId > 0 && objects.ContainsKey(contactId))
                        {
                            object obj = objects[contactId];

                            if (obj is FTComponent)
                            {
                                FTComponent contact = (FTComponent)obj;
                                // The owning circuit is read under the negated ID. A missing entry
                                // reads as null and is skipped. A non-circuit value fails the cast
                                // and ends the pass through the outer catch.
                                FTCircuit contactCircuit = (FTCircuit)objects[-contactId];

                                if (contactCircuit != null)
                                {
                                    string desig = contact.designation;
                                    // The component counts as changed only when the rebuilt name
                                    // differs from the stored one.
                                    string name = _f2437_(ref_circ, prj, contact, contactCircuit, desig);

                                    if (name != coil._f2a86_._f2a77_)
                                    {
                                        coil._f2a86_._f2a77_ = name;
                                        coil.changed = changed = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a stored name there is nothing to search for, and the coil
                            // is left unchanged.
                            if (!string.IsNullOrEmpty(coil._f2a86_._f2a77_))
                            {
                                // References are keyed by the name plus `FTConst._f2f9d_`. A
                                // missing key reads as null and the lookup is skipped.
                                List<FTObject._c126_> refs = (List<FTObject._c126_>)references[coil._f2a86_._f2a77_ + FTConst._f2f9d_];

                                if (refs != null && refs.Count > 0)
                                {
                                    foreach (FTObject._c126_ rc in refs)
                                        if (objects.ContainsKey(rc._f4fc_) && objects[rc._f4fc_] is FTComponent)
                                        {
                                            FTComponent main_comp = (FTComponent)objects[rc._f4fc_];
                                            // The first reference that resolves to a component
                                            // wins. Later matches are ignored.
                                            coil._f2a86_._f802_ = main_comp.ID;
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }

            return comps;
        }

        /// <summary>
        /// Works like `_f22cf_` for every component, using `_f2719_` as the main component's ID and
        /// `_f271a_` as its display name. Cancellation is checked for each component, not only for
        /// qualifying ones.
        /// </summary>
        public static _cee_<FTComponent> _f22d0_(_cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj,
            Hashtable objects, Hashtable references, ref bool changed, BackgroundWorker worker)
        {
            try
            {
                foreach (FTComponent comp in comps)
                {
                    if (worker != null && worker.CancellationPending)
                        return comps;

                    // A zero or negative ID, or one missing from `objects`, switches to recovering
                    // the ID from the stored name.
                    long main_id = comp._f2719_;

                    if (main_id > 0 && objects.ContainsKey(main_id))
                    {
                        object obj = objects[main_id];

                        if (obj is FTComponent)
                        {
                            FTComponent main_comp = (FTComponent)obj;
                            FTCircuit mainCircuit = (FTCircuit)objects[-main_id];

                            if (mainCircuit != null)
                            {
                                string desig = main_comp.designation;
                                string name = _f2437_(ref_circ, prj, main_comp, mainCircuit, desig);

                                if (name != comp._f271a_)
                                {
                                    comp._f271a_ = name;
                                    comp.changed = changed = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(comp._f271a_))
                        {
                            // Candidate main components are found the same way as in `_f22cf_`,
                            // through the name plus `FTConst._f2f9d_`.
                            List<FTObject._c126_> refs = (List<FTObject._c126_>)references[comp._f271a_ + FTConst._f2f9d_];

                            if (refs != null && refs.Count > 0)
                            {
                                foreach (FTObject._c126_ rc in refs)
                                    if (objects.ContainsKey(rc._f4fc_) && objects[rc._f4fc_] is FTComponent)
                                    {
                                        FTComponent main_comp = (FTComponent)objects[rc._f4fc_];

                                        // Only a component whose own `_f271a_` is null is
                                        // accepted. A candidate that itself points to another main
                                        // component is passed over, and the search moves on to the
                                        // next reference.
                                        if (main_comp._f271a_ == null)
                                        {
                                            comp._f2719_ = main_comp.ID;
                                            break;
                                        }
                                    }
                            }
                        }
                    }
                }
            }
            catch
            { }

            return comps;
        }
    }
}
