/*
 * Runs a series of static passes over a component list. The passes rebuild child parts and reapply
 * properties, prune connectors and hidden line-end or orphaned parts, and clear references that
 * point outside the list. The file also builds a column-and-row table of designations and property
 * values for components and lines, repairs parent links, classifies connectors and adds parts at
 * open connectors, draws pin stubs, and matches short texts to connectors. Passes that change the
 * list collect what to remove or add first and apply it after enumeration. Passes that take a
 * BackgroundWorker poll CancellationPending between items: _f12dc_ and _f131b_ return null, the
 * pruning passes return the list as it stands, and the table builder returns a result whose
 * success flag is still false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;


namespace GalriVia
{
    public partial class _c64_
    {
        /// <summary>
        /// Gives the plain name when the circuit is missing or is _f96d_ itself. Otherwise the name
        /// is prefixed with the identifier that prj's lookup returns for that circuit. The
        /// component argument c plays no part in the result.
        /// </summary>
        private static string _f12db_(_c64_ _f96d_,_c63_ prj, FTComponent c, _c64_ c_circ, string _f502_)
        {
            if (c_circ == null || c_circ == _f96d_)
            {
                return _f502_;
            }
            else
            {
                // Joins the lookup result and the name with a dot; a lookup result P and name N
                // give "P.N".
                return prj._f10da_._f10c0_(c_circ) + "." + _f502_;
            }
        }


        /// <summary>
        /// Rebuilds each component's children for the one kind that has them, then re-applies every
        /// property flag to each component. Returns null when cancelled, not a partial list.
        /// </summary>
        public static _c64_._c65_<FTComponent> _f12dc_(_c64_._c65_<FTComponent> comps, BackgroundWorker _f1494_)
        {
            // The first pass calls _f15b1_ only on components of the _e6a_ kind whose child list
            // is non-null. Cancellation is checked after each component, so the current one is
            // finished before the method returns null.
            foreach (FTComponent c in comps)
            {
                if (c._f13cf_ == _c84_._f13cd_._e6a_ && c._f1598_ != null)
                {
                    c._f15b1_();
                }

                if (_f1494_ != null && _f1494_.CancellationPending)
                {
                    return null;
                }
            }


            // All seven flags are set, so every property group is reapplied.
            FTComponent.DynamicProps._c89_.SetFlags flags = new FTComponent.DynamicProps._c89_.SetFlags(true, true, true, true, true, true, true);
            // The second pass starts only after the first has covered every component, so
            // properties are reapplied to children that are already rebuilt. Each property
            // object's _f11d2_ result for these flags goes straight back into _f1410_ on the same
            // object.
            foreach (FTComponent c in comps)
            {
                c._f138f_._f1410_(c._f138f_._f11d2_(flags));
                if (_f1494_ != null && _f1494_.CancellationPending)
                {
                    return null;
                }
            }

            // The same list instance comes back; components are changed in place, not copied.
            return comps;

        }
        /// <summary>
        /// Tests whether two 1-D ranges overlap by more than 3 units; the endpoints may come in
        /// either order. For example, [0,10] and [8,20] give max1 = 10, which is not &lt;= 8 + 3 =
        /// 11? It is, so the result is false; [0,10] and [5,20] return true.
        /// </summary>
        private static bool _f12de_(double _f168_, double _f169_, double _f12eb_, double q2)
        {
            // Sorting each pair into min and max lets callers pass endpoints in any order without
            // changing the result.
            double min1 = (_f168_ < _f169_) ? _f168_ : _f169_;
            double max1 = (_f168_ > _f169_) ? _f168_ : _f169_;
            double min2 = (_f12eb_ < q2) ? _f12eb_ : q2;
            double max2 = (_f12eb_ > q2) ? _f12eb_ : q2;
            // Both gaps are tested with the 3-unit margin, and equality counts as no overlap. For
            // example, [0,10] and [7,20] give 10 <= 7 + 3, so the result is false.
            if (max1 <= min2 + 3.0 || min1 >= max2 - 3.0)
            {
                return false;
            }
            return true;
        }

        // remove unconnected connectors outside the extent
        public static _c64_._c65_<FTComponent> _f1310_(_c64_._c65_<FTComponent> comps, BackgroundWorker _f1494_)
        {
            // For each component, connectors with no connection whose position lies beyond the
            // component's extent are removed through _f1613_. Connected connectors are never
            // removed here.
            foreach (FTComponent c in comps)
            {
                // The try sits inside the loop, so an exception skips only the current component
                // and later components are still pruned.
                try
                {
                    // Cancelling returns the list at once. Components already handled keep their
                    // removals and the rest stay untouched.
                    if (_f1494_ != null && _f1494_.CancellationPending)
                    {
                        return comps;
                    }

                    // Candidates are gathered first and removed after the scan, so the component's
                    // connector collection is not changed while it is being enumerated.
                    List<_c9c_> tmp = new List<_c9c_>(100);

                    foreach (_c9c_ con in c)
                    {
                        if (con.connection == null)
                        {
                            // The absolute offset is compared with the full width or height, not
                            // half of it. With a width of 40, a connector at x = 30 stays, while
                            // one at x = -41 is removed.
                            if (Math.Abs(con._f138f_._f1623_.X) > c._f138f_.extent.Width || Math.Abs(con._f138f_._f1623_.Y) > c._f138f_.extent.Height)
                            {
                                tmp.Add(con);
                            }
                        }
                    }

                    foreach (_c9c_ con in tmp)
                    {
                        c._f1613_(con);
                    }
                }
                catch
                {
                }
            }
            // The list itself is never changed by this pass, only the components inside it.
            return comps;
        }

        // remove line-ends
        public static _c64_._c65_<FTComponent> _f1313_(_c64_._c65_<FTComponent> comps, BackgroundWorker _f1494_)
        {

            try
            {
                // Holds the line-end components chosen for removal during the scan; comps is only
                // changed after the loop finishes.
                _c64_._c65_<FTComponent> tmp = new _c64_._c65_<FTComponent>();
                foreach (FTComponent c in comps)
                {
                    try
                    {
                        // Only components of the _cfc_ kind are examined, and cancellation is
                        // polled only when one of them is reached.
                        if (c._f13cf_ == _c84_._f13cd_._cfc_)
                        {
                            if (_f1494_ != null && _f1494_.CancellationPending)
                            {
                                return comps;
                            }

                            foreach (_c9c_ cc in c)
                            {
                                if (cc._febf_ != _c84_._f13ce_._e73_)
                                {
                                    // A connector is considered only when _f1624_ is absent or its
                                    // _f161f_ flag is off. It must also have a linked line-end
                                    // component that is hidden and does not have _f13e9_ set.
                                    if (cc._f1624_ == null || !cc._f1624_._f161f_)
                                    {
                                        if (cc._f1625_ != null)
                                        {
                                            if (cc._f1625_._f138f_.visible == false && !cc._f1625_._f138f_._f13e9_)
                                            {

                                                FTComponent tmp_le = cc._f1625_;
                                                // Starts from the line-end origin relative to the
                                                // connector centre and moves it to the anchor
                                                // implied by the text alignment. For example, an
                                                // origin x of 50, a centre x of 40, Right alignment
                                                // and a width of 10 give 10 + 10 = 20. A line-end
                                                // without a text block throws here, and the
                                                // per-component catch skips the rest of that
                                                // component.
                                                PointD pos_le_comp = new PointD(tmp_le._f138f_.origin.X - cc.Center.X, tmp_le._f138f_.origin.Y - cc.Center.Y);
                                                if (tmp_le._f138f_._f1562_._f1431_ == FTComponent.DynamicProps._f13ee_.Right)
                                                {
                                                    pos_le_comp.X += tmp_le._f138f_.extent.Width;
                                                }
                                                if (tmp_le._f138f_._f1562_._f1431_ == FTComponent.DynamicProps._f13ee_.Center)
                                                {
                                                    pos_le_comp.X += tmp_le._f138f_.extent.Width / 2.0;
                                                }
                                                if (tmp_le._f138f_._f1562_._f1432_ == FTComponent.DynamicProps._f13ef_.Bottom)
                                                {
                                                    pos_le_comp.Y += tmp_le._f138f_.extent.Height;
                                                }
                                                if (tmp_le._f138f_._f1562_._f1432_ == FTComponent.DynamicProps._f13ef_.Center)
                                                {
                                                    pos_le_comp.Y += tmp_le._f138f_.extent.Height / 2.0;
                                                }
                                                FTComponent.DynamicProps._f13ee_ pos1 = FTComponent.DynamicProps._f13ee_.Right;
                                                FTComponent.DynamicProps._f13ef_ pos2 = FTComponent.DynamicProps._f13ef_.Center;
                                                double size = 10.0;
                                                string label = "?";

                                                // Initial values for the out and ref arguments; the
                                                // call overwrites them with the computed label
                                                // alignment and position.
                                                PointD ret_pos = c._f667_(cc, out pos1, out pos2, ref size, ref label, false);

                                                // The offsets 10 and 5 assume the default size of
                                                // 10: a full width for Right or Bottom, half for
                                                // Center, which matches the extent-based adjustment
                                                // made to the line-end above.
                                                if (pos1 == FTComponent.DynamicProps._f13ee_.Right)
                                                {
                                                    ret_pos.X += 10;
                                                }
                                                else if (pos1 == FTComponent.DynamicProps._f13ee_.Center)
                                                {
                                                    ret_pos.X += 5;
                                                }
                                                if (pos2 == FTComponent.DynamicProps._f13ef_.Bottom)
                                                {
                                                    ret_pos.Y += 10;
                                                }
                                                else if (pos2 == FTComponent.DynamicProps._f13ef_.Center)
                                                {
                                                    ret_pos.Y += 5;
                                                }
                                                // A hidden line-end is dropped only when its
                                                // anchored position, rounded, equals the label
                                                // position the connector would compute itself. That
                                                // means it adds nothing the default rendering does
                                                // not show.
                                                if (Math.Round(ret_pos.X) == Math.Round(pos_le_comp.X + cc.Center.X))
                                                {
                                                    // Both coordinates must agree after rounding, so
                                                    // small differences vanish. For example, 20.4 and
                                                    // 19.6 both round to 20 and count as equal.
                                                    if (Math.Round(ret_pos.Y) == Math.Round(pos_le_comp.Y + cc.Center.Y))
                                                    {
                                                        // The link is cleared before the component is
                                                        // queued, so no connector refers to a removed part.
                                                        // Removal from the list is deferred until after
                                                        // iteration, because the list cannot change while it
                                                        // is being enumerated.
                                                        cc._f1625_ = null;
                                                        tmp.Add(tmp_le);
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
                    {
                        // A failure on one component skips only that component; the rest are still
                        // checked.
                        continue;
                    }
                }

                if (tmp.Count > 0)
                {
                    foreach (FTComponent c in tmp)
                    {
                        // comps is changed in place, and the same instance is returned below.
                        comps.Remove(c);
                    }
                }
            }
            catch
            {
                // An exception outside the per-component handler returns the list as it stands at
                // that moment.
                return comps;
            }
            return comps;
        }

        // remove unnecessary line ends
        public static _c64_._c65_<FTComponent> _f1314_(_c64_._c65_<FTComponent> comps, BackgroundWorker _f1494_)
        {

            // Works in three steps. It first records which components and lines are present, then
            // clears references to anything absent while choosing parts to drop, and finally
            // detaches and removes those parts.
            try
            {
                _c64_._c65_<FTComponent> tmp = new _c64_._c65_<FTComponent>();
                // Presence sets of every component and every connected line. Any reference
                // pointing outside these sets is dangling and gets cleared below.
                Hashtable ht = new Hashtable(comps.Count);
                // The capacity of four lines per component is only a starting size; the table
                // grows as needed.
                Hashtable ht_cons = new Hashtable(comps.Count * 4);
                foreach (FTComponent c in comps)
                {
                    // Hashtable.Add throws on a component that is already present. The outer catch
                    // then returns the list before any reference is cleared.
                    ht.Add(c, true);
                    foreach (_c9c_ cc in c)
                    {
                        if (cc.line != null)
                        {
                            // A line seen from two connectors is recorded once; the indexer does
                            // not throw on a duplicate key.
                            ht_cons[cc.line] = true;
                        }
                    }
                }
                foreach (FTComponent c in comps)
                {
                    // Cancelling here returns the list with the references cleared so far, but
                    // with no component removed, because removal happens only after this loop.
                    if (_f1494_ != null && _f1494_.CancellationPending)
                    {
                        return comps;
                    }
                    bool ht_cons_conn = false;
                    if (c._f15bc_ != null)
                    {
                        // The reference may be a component, a connector or a line. Each kind is
                        // checked against the matching set, and once a reference is nulled the
                        // later type tests fail.
                        if (c._f15bc_ is FTComponent && !ht.ContainsKey((FTComponent)c._f15bc_))
                        {
                            c._f15bc_ = null;
                        }
                        // For a connector reference, presence is checked on the component the
                        // connector belongs to, not on the connector itself.
                        if (c._f15bc_ is _c9c_ && !ht.ContainsKey(((_c9c_)c._f15bc_).component))
                        {
                            c._f15bc_ = null;
                        }
                        // A line reference is checked against the lines reached through connectors
                        // in the list. A line that no listed connector reaches therefore counts as
                        // dangling.
                        if (c._f15bc_ is _c80_ && !ht_cons.ContainsKey((_c80_)c._f15bc_))
                        {
                            c._f15bc_ = null;
                        }
                        // The reference was non-null and has just been cleared as dangling. The
                        // component is then removed even if it is visible.
                        if (c._f15bc_ == null)
                        {
                            ht_cons_conn = true;
                        }
                    }
                    // References in _f159a_ and _f1369_ that point outside the list are cleared.
                    // Unlike _f15bc_, clearing them never marks the component for removal.
                    if (c._f159a_ != null && c._f159a_ != null && !ht.ContainsKey(c._f159a_))
                    {
                        c._f159a_ = null;
                    }
                    if (c._f1369_ != null && !ht.ContainsKey(c._f1369_))
                    {
                        c._f1369_ = null;
                    }
                    // Property entries in _f15bd_ stay in place; only a reference that points
                    // outside the list is dropped from them.
                    foreach (FTComponent._c90_ c90 in c._f15bd_)
                    {
                        if (c90._f1595_ != null && !ht.ContainsKey(c90._f1595_))
                        {
                            c90._f1595_ = null;
                        }
                    }
                    // Each connector's linked component, and the property entries of its line, are
                    // checked against the same component table.
                    foreach (_c9c_ cc in c)
                    {
                        if (cc._f1625_ != null && !ht.ContainsKey(cc._f1625_))
                        {
                            cc._f1625_ = null;
                        }
                        if (cc.line != null)
                        {
                            foreach (FTComponent._c90_ c90 in cc.line._f15bd_)
                            {
                                if (c90._f1595_ != null && !ht.ContainsKey(c90._f1595_))
                                {
                                    c90._f1595_ = null;
                                }
                            }
                        }
                    }
                    // A hidden part with no reference is removed unless it belongs to one of the
                    // two kinds kept even when hidden; the same two kinds count as visible when
                    // the table is built.
                    if (!c._f138f_.visible && c._f15bc_ == null && c._f13cf_ != _c84_._f13cd_._e69_ && c._f13cf_ != _c84_._f13cd_._e70_)
                    {
                        tmp.Add(c);
                    }
                    else if (ht_cons_conn)
                    {
                        tmp.Add(c);
                    }
                }
                // Removal runs over the collected list, so comps is not changed while the loop
                // above enumerates it.
                foreach (FTComponent c in tmp)
                {
                    // The part is detached from its parent's child list before it leaves the list,
                    // so the parent never refers to a removed part.
                    if (c._f1599_ != null)
                    {
                        c._f1599_._f1598_.Remove(c);
                    }
                    comps.Remove(c);
                }
            }
            catch
            {
                // As in the line-end pass, an exception returns the list as it stands at that
                // point.
                return comps;
            }
            return comps;
        }

        // low level schematic ...
        public static _c64_._s18_ _f1317_(_c64_._c65_<FTComponent> comps, _c64_ _f96d_, _c63_ prj, _c64_._c66_[] Layers, bool display_hidden, BackgroundWorker _f1494_)
        {
            // Passing null references makes the full overload compute the references and tree from
            // the project.
            return _f1317_(comps, _f96d_, prj, null, new _c63_._s14_(), Layers, display_hidden, _f1494_);
        }


        // low level schematic ...
        public static _c64_._s18_ _f1317_(_c64_._c65_<FTComponent> comps, _c64_ _f96d_, _c63_ prj, _c84_._c86_ references, _c63_._s14_ ref_tree, _c64_._c66_[] Layers, bool display_hidden, BackgroundWorker _f1494_)
        {
            // Collects columns in four passes: component properties by id, component connection
            // properties by name, then the same two for lines reached through connectors. It then
            // fills one row per collected component, followed by one row per collected line.
            _c64_._s18_ ret = new _c64_._s18_();
            ret._f1146_ = false;

            // Returns an empty result with its success flag still false; the flag becomes true
            // only after every row is built.
            if (_f96d_._f1111_)
            {
                return ret;
            }

            if (references == null)
            {
                // When no references are given, the project fills both the reference tree and the
                // references through out arguments, which replaces the ref_tree that was passed
                // in.
                prj._f10e5_(_f96d_, out ref_tree, out references, true, true, true, true, true);
            }


            // The first column is the designation column, so every row gets a "+designation" cell
            // at a fixed key.
            List<_c64_._s17_> column_stack = new List<_c64_._s17_>(100);
            // Holds the components that become rows, in the order they are found; component rows
            // come before line rows in the result.
            _c64_._c65_<FTComponent> comp_stack = new _c64_._c65_<FTComponent>(comps.Count, comps._f1098_);
            // Holds the lines found through connectors, each listed once, which later become the
            // rows after the component rows.
            List<_c80_> _f160a_stack = new List<_c80_>(comps.Count);

            _c64_._s17_ planname_entry = new _c64_._s17_();
            // The text and the key are the same constant, so the row builders find this column by
            // key.
            planname_entry.text = _cbf_._f181c_;
            planname_entry._f1144_ = _cbf_._f181c_;
            planname_entry._f1145_ = true;
            column_stack.Add(planname_entry);

            // find columnes
            foreach (FTComponent c in comps)
            {
                // The same filter is repeated in the second pass so both passes see the same set
                // of components.
                if (c._f34e_ && c._f15a7_ == false && !c._f159c_)
                {

                    // visability of layers
                    int z = c._f138f_.layer;
                    // Layer numbers must lie between 1 and 255 to index the layer table; layer 0
                    // or a number out of range is excluded whenever a layer table is given. Hidden
                    // layers are included when display_hidden is set.
                    if (Layers == null || (z > 0 && z <= 255 && z >= 1 && (display_hidden || Layers[z] == null || Layers[z].visible)))
                    {
                        // Components with _f159d_ set, or of the _e72_ kind, never add columns or
                        // rows in either component pass.
                        if (!c._f159d_)
                        {
                            if (c._f13cf_ != _c84_._f13cd_._e72_)
                            {
                                // visible
                                if (c._f138f_.visible || c._f13cf_ == _c84_._f13cd_._e69_ || c._f13cf_ == _c84_._f13cd_._e70_)
                                {

                                    if (_f1494_ != null && _f1494_.CancellationPending)
                                    {
                                        return ret;
                                    }

                                    // A component becomes a row on its own when it has no _f15bc_
                                    // reference and has a designation.
                                    if (c._f15bc_ == null && c.designation != null && !c._f159c_)
                                    {
                                        comp_stack.Add(c);
                                    }

                                    // A component with at least one property entry also becomes a
                                    // row. The Contains check keeps it from being added a second
                                    // time when it already passed the test above.
                                    if (c._f1368_._f15f3_ > 0)
                                    {
                                        if (!comp_stack.Contains(c))
                                        {
                                            comp_stack.Add(c);
                                        }
                                        foreach (FTComponent._c90_ c90 in c._f1368_)
                                        {
                                            // Columns are deduplicated by id for properties, but
                                            // by display name for connection properties, which get
                                            // no id and no flag.
                                            if (_c64_._s18_._f1148_(column_stack, c90.id) == false)
                                            {
                                                _c64_._s17_ c90entry = new _c64_._s17_();
                                                c90entry.text = c90.name;
                                                c90entry._f1144_ = c90.id;
                                                c90entry._f1145_ = true;
                                                column_stack.Add(c90entry);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // connections
            foreach (FTComponent c in comps)
            {
                if (c._f34e_ && c._f15a7_ == false && !c._f159c_)
                {
                    // visability of layers
                    int z = c._f138f_.layer;
                    if (Layers == null || (z > 0 && z <= 255 && z >= 1 && (display_hidden || Layers[z] == null || Layers[z].visible)))
                    {
                        if (!c._f159d_)
                        {
                            if (c._f13cf_ != _c84_._f13cd_._e72_)
                            {
                                // visible
                                if (c._f138f_.visible || c._f13cf_ == _c84_._f13cd_._e69_ || c._f13cf_ == _c84_._f13cd_._e70_)
                                {

                                    if (_f1494_ != null && _f1494_.CancellationPending)
                                    {
                                        return ret;
                                    }

                                    // In the second pass, a component with connection properties
                                    // becomes a row too. A row can therefore come from any of the
                                    // three tests.
                                    if (c._f160a_ != null && c._f160a_.Count > 0)
                                    {
                                        if (!comp_stack.Contains(c))
                                        {
                                            comp_stack.Add(c);
                                        }
                                        foreach (FTComponent._c90_ c90 in c._f160a_)
                                        {
                                            string prop_name = c90.name;
                                            // Connection-property columns are matched by display
                                            // name, so components that use the same name share one
                                            // column.
                                            if (_c64_._s18_._f1148_(column_stack, prop_name) == false)
                                            {
                                                _c64_._s17_ prop_entry = new _c64_._s17_();
                                                prop_entry.text = prop_name;
                                                column_stack.Add(prop_entry);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // lines ...
            foreach (FTComponent comp in comps)
            {

                // The third pass reaches lines only through the connectors of listed components,
                // so a line no connector points to never becomes a row.
                if (_f1494_ != null && _f1494_.CancellationPending)
                {
                    return ret;
                }

                // all Connectors ...
                foreach (_c9c_ cc in comp)
                {
                    // Lines with _f34e_ off are ignored even when a connector leads to them.
                    if (cc.line != null && cc.line._f34e_)
                    {
                        _c80_ line = cc.line;


                        // visability of layers
                        int z = line._f138f_.layer;
                        // The same layer rule applies, but it uses the line's own layer number
                        // rather than the component's.
                        if (Layers == null || (z > 0 && z <= 255 && z >= 1 && (display_hidden || Layers[z] == null || Layers[z].visible)))
                        {
                            // A line shared by two components' connectors is listed once, because
                            // of this Contains check.
                            if (!_f160a_stack.Contains(line))
                            {
                                _f160a_stack.Add(line);
                            }

                            foreach (FTComponent._c90_ prop in line._f1368_)
                            {
                                if (_c64_._s18_._f1148_(column_stack, prop.id) == false)
                                {
                                    _c64_._s17_ prop_entry = new _c64_._s17_();
                                    prop_entry.text = prop.name;
                                    prop_entry._f1144_ = prop.id;
                                    prop_entry._f1145_ = true;
                                    column_stack.Add(prop_entry);
                                }
                            }
                        }
                    }
                }
            }


            // lines ...
            foreach (FTComponent comp in comps)
            {

                if (_f1494_ != null && _f1494_.CancellationPending)
                {
                    return ret;
                }

                // all Connectors ...
                foreach (_c9c_ cc in comp)
                {
                    // The fourth pass repeats the walk for lines that carry connection properties.
                    // A line already listed keeps its single entry.
                    if (cc.line != null && cc.line._f34e_ && cc.line._f160a_ != null && cc.line._f160a_.Count > 0)
                    {
                        _c80_ line = cc.line;

                        // visability of layers
                        int number = line._f138f_.layer;
                        if (Layers == null || (number > 0 && number <= 255 && number >= 1 && (display_hidden || Layers[number] == null || Layers[number].visible)))
                        {
                            if (!_f160a_stack.Contains(line))
                            {
                                _f160a_stack.Add(line);
                            }

                            foreach (FTComponent._c90_ prop in line._f160a_)
                            {
                                // As with components, line connection-property columns are matched
                                // by name, so they merge with component columns of the same name.
                                if (_c64_._s18_._f1148_(column_stack, prop.name) == false)
                                {
                                    _c64_._s17_ prop_entry = new _c64_._s17_();
                                    prop_entry.text = prop.name;
                                    column_stack.Add(prop_entry);
                                }
                            }
                        }
                    }
                }
            }


            // column-order
            ret._f1147_ = new _c64_._s17_[column_stack.Count];
            // The column order is fixed here; every row array is sized to it, and columns that a
            // row has no value for stay null.
            column_stack.CopyTo(ret._f1147_);
            // From here on ret._f1147_ is the only column list, and each row array is sized to its
            // length.
            column_stack = null;

            // lines ...
            ret.lines = new _c64_._s16_[comp_stack.Count + _f160a_stack.Count];
            // One running index fills ret.lines. Component rows take indexes 0 up to the component
            // count minus 1, and line rows follow after them.
            int line_id = 0;
            foreach (FTComponent comp in comp_stack)
            {
                if (_f1494_ != null && _f1494_.CancellationPending)
                {
                    return ret;
                }

                _c64_._s16_ tmpc90s = new _c64_._s16_();
                // all Connectors ...
                tmpc90s.columns = new string[ret._f1147_.Length];
                tmpc90s._f1143_ = comp;
                // Each row's designation cell goes into the column whose key equals the constant
                // given to the first column.
                for (int column_id = 0; column_id < ret._f1147_.Length; column_id++)
                {
                    // Only the first matching column is filled; break stops the search.
                    if (ret._f1147_[column_id]._f1144_ == _cbf_._f181c_)
                    {
                        // For example, designation K1 gives the cell "+K1".
                        tmpc90s.columns[column_id] = "+" + comp.designation;
                        break;
                    }
                }
                foreach (FTComponent._c90_ prop in comp._f1368_)
                {
                    for (int column_id = 0; column_id < ret._f1147_.Length; column_id++)
                    {
                        if (ret._f1147_[column_id]._f1144_ == prop.id)
                        {
                            // Property values are prefixed with "-" and connection values and
                            // designations with "+".
                            tmpc90s.columns[column_id] = "-" + prop.value;
                            break;
                        }
                    }
                }

                // Each property fills only the first column it matches. Two properties with the
                // same name land in the same column, and the later one overwrites the earlier
                // value.
                if (comp._f160a_ != null)
                {
                    foreach (FTComponent._c90_ prop in comp._f160a_)
                    {
                        string prop_name = prop.name;
                        for (int column_id = 0; column_id < ret._f1147_.Length; column_id++)
                        {
                            // Names starting with "~" may also match a column by its key, not only
                            // by its text.
                            if (ret._f1147_[column_id].text == prop_name || (prop_name.StartsWith("~") && ret._f1147_[column_id]._f1144_ != null && ret._f1147_[column_id]._f1144_ == prop_name))
                            {
                                string prop_value = prop.value;
                                tmpc90s.columns[column_id] = "+" + prop_value;
                                break;
                            }
                        }
                    }
                }
                // If cancellation returns early, the slots of ret.lines that were not reached stay
                // null.
                ret.lines[line_id++] = tmpc90s;
            }

            // all rows ...
            foreach (_c80_ line in _f160a_stack)
            {
                if (_f1494_ != null && _f1494_.CancellationPending)
                {
                    return ret;
                }
                _c64_._s16_ line_item = new _c64_._s16_();

                line_item.columns = new string[ret._f1147_.Length];
                // The row records the line it came from, just as component rows record their
                // component.
                line_item._f1143_ = line;

                for (int column_id = 0; column_id < ret._f1147_.Length; column_id++)
                {
                    if (ret._f1147_[column_id]._f1144_ == _cbf_._f181c_)
                    {
                        line_item.columns[column_id] = "+" + line.designation;
                        break;
                    }
                }
                foreach (FTComponent._c90_ prop in line._f1368_)
                {
                    for (int column_id = 0; column_id < ret._f1147_.Length; column_id++)
                    {
                        if (ret._f1147_[column_id]._f1144_ == prop.id)
                        {
                            line_item.columns[column_id] = "-" + prop.value;
                            break;
                        }
                    }
                }

                if (line._f160a_ != null)
                {
                    foreach (FTComponent._c90_ prop in line._f160a_)
                    {
                        for (int column_id = 0; column_id < ret._f1147_.Length; column_id++)
                        {
                            // Line rows match connection properties by column text only. Names
                            // starting with "~" get no extra match by key here.
                            if (ret._f1147_[column_id].text == prop.name)
                            {
                                line_item.columns[column_id] = "+" + prop.value;
                                break;
                            }
                        }
                    }
                }
                // After the last line, line_id equals the length of ret.lines, so every slot is
                // filled.
                ret.lines[line_id++] = line_item;
            }

            ret._f1146_ = true;
            return ret;
        }


        // component_list and connection's parent properties
        public static void _f131a_(_c64_._c65_<FTComponent> component_list)
        {
            // Two passes run here. First, components of the _e6a_ kind run their own _f131a_. Then
            // every child list is checked for children whose parent link names a different
            // component.
            if (component_list != null)
            {
                foreach (FTComponent comp in component_list)
                {
                    // cylinder ...
                    if (comp._f13cf_ == _c84_._f13cd_._e6a_)
                    {
                        comp._f131a_();
                    }
                }
                // sub-components
                foreach (FTComponent comp in component_list)
                {
                    if (comp._f1598_ != null)
                    {
                        foreach (FTComponent comp2 in comp._f1598_)
                        {
                            // A child listed under comp but linked to another parent is moved to
                            // comp. It is taken out of the old parent's child list and the old
                            // parent's _f13db_ list, linked to comp's property object, reparented,
                            // and _cc4_.Error is called.
                            if (comp2._f1599_ != comp)
                            {
                                // The removals use the old parent, so they must run before _f1599_
                                // is reassigned below.
                                comp2._f1599_._f1598_.Remove(comp2);
                                comp2._f1599_._f138f_._f13db_.Remove(comp2._f138f_);
                                comp2._f138f_._f13dc_ = comp._f138f_;
                                comp2._f1599_ = comp;
                                _cc4_.Error("_f1599_");
                            }
                        }
                    }
                }

            }
        }

        // check what the connector that does not have a connection should be connected to ...
        public static _c64_._c65_<FTComponent> _f131b_(_c64_._c65_<FTComponent> component_list, BackgroundWorker _f1494_)
        {
            // Marks every connector of _cfc_ and LineEnd components as _e95_ when _f1630_ finds a
            // component for it in the list, and as None otherwise. _f131c_ later skips connectors
            // marked None.
            foreach (FTComponent c in component_list)
            {
                if (_f1494_ != null && _f1494_.CancellationPending)
                {
                    // Cancellation returns null, so callers must test for it. Connectors already
                    // handled keep their new marks.
                    return null;
                }

                if (c._f13cf_ == _c84_._f13cd_._cfc_ || c._f13cf_ == _c84_._f13cd_.LineEnd)
                {
                    foreach (_c9c_ cc in c)
                    {
                        FTComponent c2 = cc._f1630_(component_list);

                        if (c2 != null)
                        {
                            cc._f1627_ = _c9c_._f1626_._e95_;
                        }
                        else
                        {
                            cc._f1627_ = _c9c_._f1626_.None;
                        }
                    }
                }
            }
            return component_list;
        }

        // add sub-components to non-connected circuits ...
        public static void _f131c_(_c64_._c65_<FTComponent> component_list)
        {
            // New parts are gathered here and appended after the loop, so component_list is not
            // changed while it is being enumerated.
            _c64_._c65_<FTComponent> added_comp = new _c64_._c65_<FTComponent>();
            foreach (FTComponent c in component_list)
            {
                if (c._f13cf_ == _c84_._f13cd_._cfc_)
                {
                    foreach (_c9c_ cc in c)
                    {
                        // Only connectors with no connection are candidates, and only when _f162c_
                        // finds no component for them.
                        if (cc.connection == null)
                        {
                            List<FTComponent> found = cc._f162c_(component_list);
                            if (found == null || found.Count <= 0)
                            {
                                try
                                {
                                    // Connectors that _f131b_ marked None get no new part.
                                    if (cc._f1627_ != _c9c_._f1626_.None)
                                    {
                                        // add IP-Connectors 
                                        FTComponent comp2 = _f132f_(c._f138f_.layer, cc._f1627_, cc._febf_);
                                        // _f132f_ builds the part from the component's layer, the
                                        // connector's mark and the connector's kind; a null result
                                        // adds nothing.
                                        if (comp2 != null)
                                        {
                                            // When the list's _f1098_ value is not 1, it is passed
                                            // to the new part's _f1405_ before the part is
                                            // attached, so the part matches the list.
                                            if (!_cc1_._f1854_(component_list._f1098_, 1.0f))
                                            {
                                                comp2._f138f_._f1405_(component_list._f1098_, false);
                                            }
                                            // _f1631_ receives the collection of added parts, the
                                            // new part and the side reported by _f1642_(true).
                                            cc._f1631_(added_comp, comp2, cc._f1642_(true));
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    // After a component's connectors are handled, its parent, if any, runs
                    // _f15b1_, the same call _f12dc_ makes on components with children.
                    if (c._f1599_ != null)
                    {
                        c._f1599_._f15b1_();
                    }
                }
            }
            if (added_comp.Count > 0)
            {
                // component_list grows only here, after every component has been visited.
                component_list.AddRange(added_comp);
            }
        }

        // add pins ...
        public static void _f131e_(_c64_._c65_<FTComponent> component_list)
        {
            // Only components whose _f13cc_ starts with "WV_" get pins. Each visible pneumatic or
            // hydraulic connector gets one 6-unit stub.
            foreach (FTComponent c in component_list)
            {
                if (c._f13cc_ != null && c._f13cc_.StartsWith("WV_"))
                {
                    List<FTComponent.DynamicProps._c89_._s1f_> pins = new List<FTComponent.DynamicProps._c89_._s1f_>();
                    foreach (_c9c_ cc in c)
                    {
                        if ((cc._f138f_.visible == true && (cc._febf_ == _c84_._f13ce_.Pneumatic || cc._febf_ == _c84_._f13ce_.Hydraulic)))
                        {
                            FTComponent.DynamicProps._c89_._s1f_ pin = new FTComponent.DynamicProps._c89_._s1f_();


                            double offset_x_line = 0;
                            double offset_y_line = 0;
                            // The offset depends on the side reported by _f1642_(false). Any side
                            // other than Top, Left or Right takes the last branch and moves -6 in
                            // y. For example, a Left connector at (-20, 0) gets a line to (-14,
                            // 0).
                            _c9c_.Pos pos = cc._f1642_(false);
                            if (pos == _c9c_.Pos.Top)
                            {
                                offset_y_line = 6;
                            }
                            else if (pos == _c9c_.Pos.Left)
                            {
                                offset_x_line = 6;
                            }
                            else if (pos == _c9c_.Pos.Right)
                            {
                                offset_x_line = -6;
                            }
                            else
                            {
                                offset_y_line = -6;
                            }
                            // add to IP-Connector ...
                            System.Drawing.Color color = c._f138f_.color;
                            // A transparent component colour would draw stubs that cannot be seen,
                            // so black is used instead.
                            if (_cc1_._f1857_(color, System.Drawing.Color.Transparent))
                            {
                                color = System.Drawing.Color.Black;
                            }
                            // The stub runs from the connector position to the offset point, with
                            // a standard line style and no end caps.
                            pin.AddLine(cc._f138f_._f1623_.X, cc._f138f_._f1623_.Y,
                                cc._f138f_._f1623_.X + offset_x_line, cc._f138f_._f1623_.Y + offset_y_line,
                                _c5b_._f102f_, color, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);

                            pins.Add(pin);
                        }
                    }
                    // This replaces the whole "pins" group, so pins from an earlier run are not
                    // kept.
                    FTComponent.DynamicProps._c89_ stuff = c._f138f_._f1404_("pins");
                    // When no connector qualifies, an empty array is passed, so the group ends up
                    // with no pins.
                    stuff._f152a_(pins.ToArray());
                }
            }
        }

        /// <summary>
        /// Finds the nearest unused short text (1 to 7 characters) across the first layer-count
        /// layers. It returns that text's index within its layer, or -1 if none is found. The out
        /// values carry the layer, the distance and the text's anchor point; the distance starts at
        /// 25, so only texts closer than 25 units qualify.
        /// </summary>
        private static int _f1320_(FTComponent comp, int _f1326_, bool[][] _f9ab_, _c9c_ con, out int _f1329_, out double _f1a6_, out double _f132a_, out double _f132b_, Hashtable _f20f8_, bool explicit_link)
        {
            int ret = -1;
            _f1329_ = -1;
            _f1a6_ = 25;
            _f132a_ = 0;
            _f132b_ = 0;

            // Only the first _f1326_ layers are scanned, and each must be non-null, because Layer
            // is dereferenced at once.
            for (int layer = 0; layer < _f1326_; layer++)
            {
                FTComponent.DynamicProps._c89_ Layer = comp._f138f_.Layers[layer];
                FTComponent.DynamicProps._c89_._s1f_[] lines = Layer._f1525_;
                // line_id restarts at 0 for each layer, so it indexes both this layer's line array
                // and this layer's row of _f9ab_.
                int line_id = 0;
                if (lines != null && lines.Length > 0)
                {
                    foreach (FTComponent.DynamicProps._c89_._s1f_ line in lines)
                    {
                        if (line._f1455_ == FTComponent.DynamicProps._c89_._s1f_._f144e_.Text)
                        {
                            // When a link table is given, a text is considered only if its entry
                            // lists this connector. Otherwise it is skipped, and the index still
                            // advances so indices keep matching the layer's line array.
                            if (_f20f8_ != null)
                            {
                                bool linep_constains = false;
                                if (_f20f8_.ContainsKey(line_id))
                                {
                                    // The table maps a line index to the array of connectors
                                    // linked to that text.
                                    _c9c_[] linked = (_c9c_[])_f20f8_[line_id];
                                    if (linked != null)
                                    {
                                        foreach (_c9c_ linked_con in linked)
                                        {
                                            if (linked_con == con)
                                            {
                                                linep_constains = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (linep_constains == false)
                                {
                                    line_id++;
                                    continue;
                                }
                            }
                            // Texts already claimed by an earlier connector are passed over.
                            if (!_f9ab_[layer][line_id])
                            {
                                if (line.text != null && line.text.Length > 0 && line.text.Length < 8)
                                {
                                    // With Left and Top alignment the anchor stays at the start
                                    // point (x1, y1).
                                    double x = line.x1;
                                    double y = line.y1;
                                    FTComponent.DynamicProps._f13ee_ pos1 = line._f1431_;
                                    FTComponent.DynamicProps._f13ef_ pos2 = line._f1432_;
                                    // The anchor follows the text alignment. For example, with x1
                                    // = 0, x2 = 20 and Center alignment, x becomes 10; Right
                                    // alignment uses x2.
                                    if (pos1 == FTComponent.DynamicProps._f13ee_.Right)
                                    {
                                        x = line.x2;
                                    }
                                    if (pos1 == FTComponent.DynamicProps._f13ee_.Center)
                                    {
                                        x = (x + line.x2) / 2;
                                    }

                                    if (pos2 == FTComponent.DynamicProps._f13ef_.Bottom)
                                    {
                                        y = line.y2;
                                    }
                                    if (pos2 == FTComponent.DynamicProps._f13ef_.Center)
                                    {
                                        y = (y + line.y2) / 2;
                                    }
                                    // In explicit mode only a text whose link ID equals the
                                    // connector ID counts, at distance 0. All other texts stay at
                                    // 10000, above the 25 limit, so geometry is ignored entirely.
                                    double distance = 10000;
                                    if (explicit_link)
                                    {
                                        if (line._f661_ == con.ID)
                                        {
                                            distance = 0;
                                        }
                                    }
                                    else
                                    {
                                        // The text position is offset by the layer reference point
                                        // so it is measured in the same space as the connector
                                        // position.
                                        distance = _cc1_._f185b_(con._f138f_._f1623_, new PointD(Layer.reference_x + x, Layer.reference_y + y));
                                    }
                                    // The comparison is strictly less, so on equal distances the
                                    // first text found wins. In explicit mode that is the first
                                    // text carrying the connector ID.
                                    if (distance < _f1a6_)
                                    {
                                        ret = line_id;
                                        _f1329_ = layer;
                                        _f1a6_ = distance;
                                        _f132a_ = x;
                                        _f132b_ = y;
                                    }
                                }
                            }
                        }
                        // The index advances for every line, not only text lines, so it stays a
                        // valid index into the layer's line array.
                        line_id++;
                    }
                }
            }
            return ret;
        }

        // add missing properties for new texts ...
        public static void _f1322_(_c64_._c65_<FTComponent> comps)
        {
            // Every text line that reads exactly "1" and is aligned Left becomes Right-aligned.
            // Each layer's line array is rebuilt through _f1529_ even when nothing changes.
            for (int i = 0; i < comps.Count; i++)
            {
                FTComponent c = comps[i];
                for (int layer = 0; layer < c._f138f_.Layers.Length; layer++)
                {
                    FTComponent.DynamicProps._c89_ Layer = c._f138f_.Layers[layer];
                    FTComponent.DynamicProps._c89_._s1f_[] lines = Layer._f1525_;
                    if (lines != null && lines.Length > 0)
                    {
                        List<FTComponent.DynamicProps._c89_._s1f_> modified = new List<FTComponent.DynamicProps._c89_._s1f_>();
                        foreach (FTComponent.DynamicProps._c89_._s1f_ line in lines)
                        {
                            // Edits are made on clones collected into a new list, which then
                            // replaces the layer's lines as a whole.
                            FTComponent.DynamicProps._c89_._s1f_ line2 = line.Clone();
                            if (line2._f1455_ == FTComponent.DynamicProps._c89_._s1f_._f144e_.Text)
                            {
                                if (line2.text == "1" && line2._f1431_ == FTComponent.DynamicProps._f13ee_.Left)
                                {
                                    line2._f1431_ = FTComponent.DynamicProps._f13ee_.Right;
                                }
                            }
                            modified.Add(line2);
                        }
                        Layer._f1529_(modified);
                    }
                }
            }
        }

        // mark texts in light green ...
        private static void _f1324_(FTComponent comp)
        {
            // Uses the same clone-and-replace pattern as _f1322_, setting every text line's colour
            // to LightGreen and leaving other lines as they were.
            for (int layer = 0; layer < comp._f138f_.Layers.Length; layer++)
            {
                FTComponent.DynamicProps._c89_ Layer = comp._f138f_.Layers[layer];
                FTComponent.DynamicProps._c89_._s1f_[] lines = Layer._f1525_;
                if (lines != null && lines.Length > 0)
                {
                    List<FTComponent.DynamicProps._c89_._s1f_> modified = new List<FTComponent.DynamicProps._c89_._s1f_>();
                    foreach (FTComponent.DynamicProps._c89_._s1f_ line in lines)
                    {
                        FTComponent.DynamicProps._c89_._s1f_ line2 = line.Clone();
                        if (line2._f1455_ == FTComponent.DynamicProps._c89_._s1f_._f144e_.Text)
                        {
                            line2.color = System.Drawing.Color.LightGreen;
                        }
                        modified.Add(line2);
                    }
                    Layer._f1529_(modified);
                }
            }
        }

        // add reference to PID symbols to each PID text ...
        public static void _f1325_(FTComponent comp, List<_c84_._f13ce_> export_types, bool explicit_link)
        {
            // Only _cfc_ components with at least one layer are handled. Each connector whose kind
            // is not excluded claims its nearest free short text. The claimed texts are gathered
            // per layer and handed to _f1561_.
            if (comp._f13cf_ == _c84_._f13cd_._cfc_ && comp._f138f_.Layers != null && comp._f138f_.Layers.Length > 0)
            {
                int layer_count = comp._f138f_.Layers.Length;
                bool[][] used = new bool[layer_count][];
                List<FTComponent.DynamicProps._c89_._s1f_>[] modified = new List<FTComponent.DynamicProps._c89_._s1f_>[layer_count];

                for (int i = 0; i < layer_count; i++)
                {
                    // The used arrays are sized from the layer's line count. The finder indexes
                    // them by the position in the line array, so both must agree.
                    int line_count = comp._f138f_.Layers[i]._f1523_;
                    used[i] = new bool[line_count];
                    modified[i] = new List<FTComponent.DynamicProps._c89_._s1f_>(line_count);
                }


                foreach (_c9c_ con in comp)
                {
                    // export_types lists the connector kinds to skip; a connector of any of those
                    // kinds gets no text.
                    if (!export_types.Contains(con._febf_))
                    { // no AC, plc, etc...

                        int layer_id;
                        double distance;
                        double text_x;
                        double text_y;

                        // No link table is passed, so every short text is a candidate. The used
                        // arrays are shared across connectors, so connectors earlier in
                        // enumeration order claim texts first.
                        int line_id = _f1320_(comp, layer_count, used, con, out layer_id, out distance, out text_x, out text_y, null, explicit_link);
                        if (line_id >= 0)
                        {
                            // Marking the text makes later calls to _f1320_ pass over it, so no
                            // text is assigned to two connectors.
                            used[layer_id][line_id] = true;
                            FTComponent.DynamicProps._c89_ Layer = comp._f138f_.Layers[layer_id];
                            FTComponent.DynamicProps._c89_._s1f_[] lines = Layer._f1525_;
                            // Texts are added to each layer's list in connector order.
                            modified[layer_id].Add(lines[line_id]);
                        }
                    }
                }
                for (int i = 0; i < layer_count; i++)
                {
                    // _f1561_ is called for every layer, including layers whose list stayed empty.
                    comp._f138f_.Layers[i]._f1561_(modified[i]);
                }

            }
        }

        // to sort connectors in PID ...

        public static int _f132c_(_c64_._c7f_ a, _c64_._c7f_ b)
        {
            // Scales the difference by 1000 before truncating to int, so keys that differ by at
            // least 0.001 still sort apart; smaller differences compare as equal, and very large
            // differences can overflow the int cast.
            return (int)(a._f184_ * 1000 - b._f184_ * 1000);
        }
    }
}
