/*
 * Walks the connector graph of a circuit to relate cables, devices, terminals and switching
 * elements. Most methods take their caches, visited sets and result tables from the caller and
 * fill them in place; the class keeps no state of its own between calls. _f22a2_ calls _f1052_ and
 * groups its result by the _f2fab_ attribute into a "potentials" dictionary. It then hands that
 * dictionary to the recursive _f22a0_ walk, which uses it to jump between components that share a
 * category. _f22b5_ and _f22bd_ are two variants of a second recursive walk. Both use _f22ae_ to
 * narrow the branches taken at triple-connected components.
 */
namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Links cables to the device their _f2aa8_ value names. The link goes into cables, keyed
        /// by device ID, and each entry is an inner Hashtable of cable ID to cable component. Only
        /// Cable-type components with a non-null Cable, _f2aa7_ false and a non-null _f2aa8_ are
        /// matched. Any exception is swallowed, so entries added before it stay in cables.
        /// </summary>
        private static void _f229d_(FTComponent[] cbls, FTComponent[] devices, System.Collections.Hashtable designations, System.Collections.Hashtable cables, DesignationFormat format,
            string part1, string part2, string part3, System.ComponentModel.BackgroundWorker worker)
        {
            try
            {
                foreach (FTComponent c in cbls)
                {
                    // Reset for each cable. It stays -1 when no device matches. Only IDs above
                    // zero are recorded later, so a matching device with ID 0 counts as no match.
                    long dev_id = -1;
                    if (c._f26c6_ == FTObject.ObjectType.Cable && c.Cable != null && !c.Cable._f2aa7_)
                    {
                        // Cancellation is checked once per qualifying cable and returns at once.
                        // Cables already linked stay in the table.
                        if (worker != null && worker.CancellationPending) return;
                        if (c.Cable._f2aa8_ != null)
                            foreach (FTComponent comp in devices)
                                if (comp._f26c6_ == FTObject.ObjectType._e139_)
                                {
                                    // The formatted designation from _f2a8d_ is tried first, and
                                    // only when _f2a86_._f2a7f_ is set. The plain designation is
                                    // tried next. The first matching _e139_ device in array order
                                    // wins.
                                    if (comp._f2a86_._f2a7f_ && comp._f2a8d_(format, true, part1, part2, part3, part1, part2, part3) == c.Cable._f2aa8_)
                                    {
                                        dev_id = comp.ID;
                                        break;
                                    }
                                    if (comp.designation == c.Cable._f2aa8_)
                                    {
                                        dev_id = comp.ID;
                                        break;
                                    }
                                }
                        if (dev_id > 0)
                        {
                            // A Hashtable indexer returns null for a missing key. So the inner
                            // table is created the first time a cable is linked to this device.
                            System.Collections.Hashtable cs = (System.Collections.Hashtable)cables[dev_id];
                            if (cs == null)
                            {
                                cs = new System.Collections.Hashtable();
                                cables.Add(dev_id, cs);
                            }
                            // A cable already listed under this device is not added again, so
                            // repeated calls with the same cables table do not grow it.
                            if (!cs.ContainsKey(c.ID))
                                cs.Add(c.ID, c);
                        }
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the _e133_ components with _f26e3_ set that could stand in for component
        /// comp_id, never including comp_id itself. Any exception, or having no component source,
        /// gives null. The source is the project's _f32a9_ list when _f20b8_ accepts this circuit,
        /// and the circuit's own Components otherwise.
        /// </summary>
        public FTComponent[] _f1052_(FTObject._c297_ type, bool only_free, long comp_id, FTProject prj)
        {
            try
            {
                FTComponent[] comps = null;
                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(this))
                    comps = prj._f32a9_._f3297_();
                else 
                    comps = Components.ToArray();

                if (comps != null)
                {
                    _cee_<FTComponent> potentials = new _cee_<FTComponent>(comps.Length, 0);
                    System.Collections.Generic.Dictionary<string, int> category_cnt = new System.Collections.Generic.Dictionary<string, int>(comps.Length);
                    string org_cat = string.Empty;
                    
                    foreach (FTComponent c in comps)
                        if (c.ID == comp_id)
                        {
                            // Only the first component with the given ID is used. Its _f2fab_
                            // value lets components in the same category qualify whatever their
                            // type.
                            org_cat = c._f2669_(FTConst._f2fab_);
                            break;
                        }

                    foreach (FTComponent c in comps)
                        if (c.ID != comp_id && c._f26c6_ == FTObject.ObjectType._e133_ && c._f26e3_)
                        {
                            try
                            {
                                // A component qualifies when no type filter is set (NA), when its
                                // _f2af8_() equals the requested type, or when it shares comp_id's
                                // category. An exception here skips only the add. The category
                                // count below still runs for this component.
                                if (type == FTObject._c297_.NA || c._f2af8_() == type || (!string.IsNullOrEmpty(org_cat) && org_cat == c._f2669_(FTConst._f2fab_))) potentials.Add(c);
                            }
                            catch
                            {
                            }
                            if (only_free)
                            {
                                // Counts every component that passes the outer test, not only
                                // those added to potentials. So a category held by a non-selected
                                // component still counts as shared.
                                string cat = c._f2669_(FTConst._f2fab_);
                                if (!string.IsNullOrEmpty(cat))
                                    if (!category_cnt.ContainsKey(cat)) category_cnt.Add(cat, 1);
                                    else category_cnt[cat] = category_cnt[cat] + 1;
                            }
                        }
                    // With no type filter and only_free off, every candidate is returned
                    // unfiltered. _f22a2_ relies on this path to get all candidates.
                    if ((!only_free && type == FTObject._c297_.NA)) return potentials.ToArray();

                    // Iterates over a snapshot array, so removing from potentials does not disturb
                    // the loop. category_cnt is empty unless only_free is set, so nothing is
                    // removed otherwise.
                    foreach (FTComponent c in potentials.ToArray())
                    {
                        string cat = c._f2669_(FTConst._f2fab_);
                        if (!string.IsNullOrEmpty(cat) && category_cnt.ContainsKey(cat))
                        {
                            // A category counted more than once is shared, and all its members are
                            // dropped. With categories X on A and B and Y on C, only C survives
                            // when only_free is set. Components without a category are always
                            // kept.
                            if (category_cnt[cat] > 1)
                                potentials.Remove(c);
                        }
                    }
                    return potentials.ToArray();
                }
            }
            catch
            {
            }
            // Reached when no component array was obtained or an exception was thrown. _f22a2_
            // checks for this null.
            return null;
        }

        /// <summary>
        /// Recursively collects the connectors of Terminal components whose _f2a99_ equals
        /// term_stip that lie beyond con. It passes through _e133_ components and, through
        /// potentials, through other components of the same category. found_level carries the level
        /// of the first _f2687_ line met on the path. visited holds components already entered, so
        /// each is walked once per visited table.
        /// </summary>
        public static System.Collections.Generic.List<FTConnector> _f22a0_(FTConnector con, System.Collections.Hashtable cache, System.Collections.Hashtable visited, string term_stip, int level, int found_level, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent>> potentials)
        {
            // The key includes the found_level passed in, so a result is reused only for the same
            // connector, strip, level and found_level. Connector 17, strip "A", level 2,
            // found_level -1 gives "17\tA\t2\t-1". A hit returns the stored list object itself.
            int start_found_level = found_level;
            string cons_id = con.ID.ToString() + "\t" + term_stip + "\t" + level.ToString() + "\t" + start_found_level.ToString();
            if (cache.ContainsKey(cons_id))
                return (System.Collections.Generic.List<FTConnector>)cache[cons_id];
            System.Collections.Generic.List<FTConnector> result = new System.Collections.Generic.List<FTConnector>();
            try
            {
                if (con.connection != null && con.connection.component != null)
                {
                    // Falls back to the peer connector's line when con has none of its own.
                    FTLine line = con.line;
                    if (line == null) line = con.connection.line;

                    // A line with _f2687_ replaces the inherited found_level with its own level.
                    // Otherwise the incoming value passes on. Called with level 2 and found_level
                    // -1: a line level of 3 gives found_level 3, the test below fails, and an
                    // empty result is cached. A line level of 2 continues the walk.
                    found_level = (line._f2687_ == null ? found_level : line._f2687_.level);
                    
                    if (level == found_level || found_level < 0)
                    {
                        if (con.connection.component._f26c6_ == FTObject.ObjectType._e133_)
                        {
                            // The goto still reaches the caching step, so the empty result is
                            // stored under this key.
                            if (visited.Contains(con.connection.component)) goto end;
                            visited.Add(con.connection.component, true);

                            // Branches out through every other connector of the component that has
                            // a connection, and skips the one the walk arrived on.
                            foreach (FTConnector node in con.connection.component)
                                if (node != con.connection && node.connection != null)
                                {
                                    FTLine node_line = node.line;
                                    if (node_line == null) node_line = node.connection.line;

                                    // Recurses when con's line has _f2687_, or when the node's
                                    // line has one and con's own component is not _e133_. The same
                                    // level and the possibly updated found_level are passed on.
                                    if (line._f2687_ != null || node_line._f2687_ != null && con.component._f26c6_ != FTObject.ObjectType._e133_)
                                        result.AddRange(_f22a0_(node, cache, visited, term_stip, level, found_level, potentials));
                                }
                            // Category jumps happen only for _f26e3_ components, and only when a
                            // potentials dictionary was supplied.
                            if (!con.connection.component._f26e3_ || potentials == null) goto end;

                            try
                            {
                                // Every other component listed under the same category is entered
                                // through each of its connectors whose _f2b24_ is false, sharing
                                // the same cache and visited tables.
                                string stip = con.connection.component._f2669_(FTConst._f2fab_);
                                if (!string.IsNullOrEmpty(stip) && potentials.ContainsKey(stip))
                                {
                                    System.Collections.Generic.List<FTComponent> comps = potentials[stip];
                                    foreach (FTComponent c in comps)
                                        if (c.ID != con.connection.component.ID)
                                        {
                                            foreach (FTConnector node in c)
                                                if (!node._f2b24_)
                                                    result.AddRange(_f22a0_(node, cache, visited, term_stip, level, found_level, potentials));
                                        }
                                }
                                // Leaves the _e133_ branch before the terminal test, so an _e133_
                                // component is passed through and never reported itself.
                                goto end;
                            }
                            catch
                            {
                                goto end;
                            }
                        }
                        // A terminal is reported only when its strip matches and found_level is no
                        // longer negative. A terminal reached before any _f2687_ line has been
                        // crossed is therefore left out.
                        if (con.connection.component._f26c6_ == FTObject.ObjectType.Terminal && con.connection.component.Terminal != null && con.connection.component.Terminal._f2a99_ == term_stip && found_level >= 0)
                            result.Add(con.connection);
                    }
                }
            // Early exits through goto land here, so their results are cached too. An exception
            // thrown before this point skips the caching, and the partial result is still
            // returned.
            end:
                cons_id = con.ID.ToString() + "\t" + term_stip + "\t" + level.ToString() + "\t" + start_found_level.ToString();
                if (!cache.ContainsKey(cons_id)) cache.Add(cons_id, result);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Rebuilds each terminal's _f2a9d_ text from the terminals that _f22a2_'s walk reaches at
        /// levels 0 to 4. Terminals found at level 2 with positions 7 and 3 give "(2)--&gt; 3;7;".
        /// Sets modified, and the terminal's changed flag, whenever the new text differs from the
        /// old. Cancellation returns at once, and terminals already rebuilt keep their new text.
        /// </summary>
        public static _cee_<FTComponent> _f22a2_(_cee_<FTComponent> comps, FTCircuit circ, FTProject prj, System.ComponentModel.BackgroundWorker worker, out bool modified)
        {
            modified = false;
            // One result cache serves all terminals and levels in this call. The level is part of
            // every cache key, so results from different levels never mix.
            System.Collections.Hashtable table = new System.Collections.Hashtable(comps.Count * 5);
            foreach (FTComponent c in comps)
                if (c._f26c6_ == FTObject.ObjectType.Terminal && c.Terminal != null)
                {
                    if (worker != null && worker.CancellationPending) return comps;

                    string old_plt = c.Terminal._f2a9d_;
                    // Cleared before the rebuild so the comparison at the end sees whether
                    // anything changed.
                    c.Terminal._f2a9d_ = "";
                    for (int level = 0; level < 5; level++)
                    {
                        System.Collections.Generic.Dictionary<FTComponent, string> cons = new System.Collections.Generic.Dictionary<FTComponent, string>();
                        // The terminal counts itself. The dictionary keys drop terminals that are
                        // reached through more than one connector.
                        cons.Add(c, c.Terminal.designation);
                        foreach (FTConnector node in c)
                            if (node.connection != null)
                            {
                                // The visited table starts fresh for each connector and level, so
                                // components seen from one connector can be entered again from the
                                // next.
                                System.Collections.Hashtable table2 = new System.Collections.Hashtable(comps.Count);
                                System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent>> potentials = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent>>();
                                // These arguments take _f1052_'s unfiltered path, which returns
                                // every _e133_ component with _f26e3_. Those are grouped by
                                // category into lists for the walk's category jumps.
                                FTComponent[] comps2 = circ._f1052_(FTObject._c297_.NA, false, -1, prj);
                                if (comps2 != null)
                                {
                                    foreach (FTComponent c2 in comps2)
                                    {
                                        string cat = c2._f2669_(FTConst._f2fab_);
                                        if (!string.IsNullOrEmpty(cat))
                                        {
                                            System.Collections.Generic.List<FTComponent> complst = null;
                                            if (potentials.ContainsKey(cat)) complst = potentials[cat];
                                            else potentials.Add(cat, complst = new System.Collections.Generic.List<FTComponent>(1));
                                            complst.Add(c2);
                                        }
                                    } 
                                }

                                // Starts with found_level -1, so the walk takes its level from the
                                // first _f2687_ line it crosses.
                                System.Collections.Generic.List<FTConnector> cons2 = _f22a0_(node, table, table2, c.Terminal._f2a99_, level, -1, potentials);
                                if (cons2.Count > 0)
                                {
                                    foreach (FTConnector f in cons2)
                                        if (f.component != null && f.component.Terminal != null && !cons.ContainsKey(f.component))
                                            cons.Add(f.component, f.component.Terminal.designation);
                                }
                            }

                        long[] positions = new long[cons.Keys.Count];
                        long[] ids = new long[cons.Keys.Count];
                        int pos_cnt = 0;
                        foreach (FTComponent c1 in cons.Keys)
                        {
                            positions[pos_cnt] = c1.Terminal.position;
                            ids[pos_cnt++] = c1.ID;
                        }
                        // Only the positions are sorted. The text therefore lists positions in
                        // ascending order, not in the order the terminals were found.
                        System.Array.Sort(positions);
                        string new_plt = "";
                        for (int i = 0; i < positions.Length; i++)
                            new_plt += positions[i].ToString() + ";";
                        // A level adds text only when another terminal was found. At level 0,
                        // three or more terminals set the text to null instead. A later level can
                        // still append to it, because concatenating onto null starts from an empty
                        // string.
                        if (positions.Length > 1)
                            if (level > 0 || positions.Length < 3)
                                c.Terminal._f2a9d_ += "(" + level.ToString() + ")--> " + new_plt;
                            else
                                c.Terminal._f2a9d_ = null;
                       
                    }
                    // A null result differs from an old empty string, so it also counts as a
                    // change.
                    if (c.Terminal._f2a9d_ != old_plt) c.changed = modified = true;
                }
            return comps;
        }

        /// <summary>
        /// Fills the switching-element table of each component whose text box has a
        /// SwitchingElementsTable and whose _f2a75_ is a connector. Rows come from the switch
        /// components that share the designation of that connector's owner. Each such switch
        /// component whose _f2ade_._fe8a_ names an entry in SharedResources.SymbolSpecification
        /// gets one row for each of that entry's _f2e14_ rows. Any exception stops the fill and
        /// leaves tables processed so far in place.
        /// </summary>
        public static void _f22aa_(FTProject prj, FTCircuit ref_circ, _cee_<FTComponent> comps, System.Collections.Generic.Dictionary<FTComponent, FTCircuit> switch_comps, System.Collections.Generic.Dictionary<long, FTCircuit> circuits, ref bool modified, System.ComponentModel.BackgroundWorker worker)
        {
            System.Collections.Generic.Dictionary<string, _c1a0_> specdevs = SharedResources.SymbolSpecification;
            if (specdevs == null) return;
            try
            {
                // Stays empty when switch_comps is null. Every table is then reset to zero rows
                // below.
                System.Collections.Generic.Dictionary<string, _cee_<FTComponent>> new_switch_comps = new System.Collections.Generic.Dictionary<string, _cee_<FTComponent>>();
                if (switch_comps != null)
                {
                    new_switch_comps = new System.Collections.Generic.Dictionary<string, _cee_<FTComponent>>(switch_comps.Count);
                    foreach (FTComponent c in switch_comps.Keys)
                    {
                        _cee_<FTComponent> sw_comps = null;
                        // Groups the switch components by designation, so components sharing a
                        // designation feed the same table.
                        if (!new_switch_comps.ContainsKey(c.designation))
                        {
                            sw_comps = new _cee_<FTComponent>();
                            new_switch_comps.Add(c.designation, sw_comps);
                        }
                        _cee_<FTComponent> cur_sw_comps = new_switch_comps[c.designation];
                        cur_sw_comps.Add(c);
                    }
                }

                foreach (FTComponent comp in comps)
                    if (comp.GraphProps.text_box != null && comp.GraphProps.text_box.SwitchingElementsTable != null)
                    {
                        FTObject o = comp._f2a75_;
                        if (o != null && o is FTConnector)
                        {
                            FTComponent swcomp = ((FTConnector)o).component;
                            // The table is replaced before the lookup. A component with no
                            // matching designation group ends up with an empty row array rather
                            // than its previous rows.
                            swcomp._f2ae7_ = new FTComponent._c138_();
                            swcomp._f2ae7_._f2a98_ = new FTComponent._c138_._c139_[0];
                            if (new_switch_comps.ContainsKey(swcomp.designation))
                            {
                                _cee_<FTComponent> cur_switch_comps = new_switch_comps[swcomp.designation];
                                System.Collections.Generic.List<FTComponent._c138_._c139_> list_row = new System.Collections.Generic.List<FTComponent._c138_._c139_>();
                                if (specdevs != null)
                                {
                                    foreach (FTComponent sc in cur_switch_comps)
                                        if (specdevs.ContainsKey(sc._f2ade_._fe8a_.ToUpper()))
                                        {
                                            _c1a0_ specdev = specdevs[sc._f2ade_._fe8a_.ToUpper()];
                                            foreach (_c19e_ row in specdev._f2e14_)
                                            {
                                                FTComponent._c138_._c139_ sorow = new FTComponent._c138_._c139_();
                                                sorow._fcd1_ = row.type;
                                                // The row's pin numbers are 1-based indexes into
                                                // this connector array.
                                                FTConnector[] equ_cons = sc._f2af9_(false, true);
                                                FTConnector equ_pin1 = null, equ_pin2 = null, equ_pin3 = null;
                                                try
                                                {
                                                    int len = equ_cons.Length, pin1 = 0, pin2 = 0, pin3 = 0;
                                                    // With four connectors, pin "2" selects equ_cons[1].
                                                    // A value of "0" or "5", or one that does not parse,
                                                    // leaves that pin null, and it becomes an empty
                                                    // string below.
                                                    if (int.TryParse(row.pin1, out pin1) && pin1 > 0 && pin1 <= len)
                                                        equ_pin1 = equ_cons[pin1 - 1];
                                                    if (int.TryParse(row.pin2, out pin2) && pin2 > 0 && pin2 <= len)
                                                        equ_pin2 = equ_cons[pin2 - 1];
                                                    if (int.TryParse(row.pin3, out pin3) && pin3 > 0 && pin3 <= len)
                                                        equ_pin3 = equ_cons[pin3 - 1];
                                                }
                                                catch
                                                {
                                                }
                                                sorow.pin1 = "";
                                                sorow.pin2 = "";
                                                sorow.pin3 = "";
                                                if (equ_pin1 != null && !string.IsNullOrEmpty(equ_pin1.designation)) sorow.pin1 = equ_pin1.designation;
                                                if (equ_pin2 != null && !string.IsNullOrEmpty(equ_pin2.designation)) sorow.pin2 = equ_pin2.designation;
                                                if (equ_pin3 != null && !string.IsNullOrEmpty(equ_pin3.designation)) sorow.pin3 = equ_pin3.designation;
                                                // A null designation from _f2421_ is shown as "?".
                                                string designation = _f2421_(prj, ref_circ, sc, true, circuits);
                                                sorow._f2a97_ = (designation != null ? designation : "?");
                                                sorow._f7c_ = sc.ID;
                                                list_row.Add(sorow);
                                            }
                                        }
                                }
                                // Replaces the empty array set earlier whenever a designation
                                // group exists, even if no group member had a specification.
                                swcomp._f2ae7_._f2a98_ = list_row.ToArray();
                            }
                        }
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// private method for handling triple connections of an instance of a component
        /// </summary>
        private static System.Collections.Generic.List<FTConnector> _f22ae_(FTComponent tri, FTConnector src_con, System.Collections.Generic.List<FTConnector> cons)
        {
            // Any list that is not exactly three connectors is returned as given.
            if (cons == null || cons.Count != 3) return cons;
            try
            {
                System.Collections.Generic.List<FTConnector> cons2 = new System.Collections.Generic.List<FTConnector>(cons.Count);
                double tri_x = System.Math.Round(tri.GraphProps.center.X);
                double tri_y = System.Math.Round(tri.GraphProps.center.Y);
                System.Collections.Generic.List<FTConnector> north = new System.Collections.Generic.List<FTConnector>(1);
                System.Collections.Generic.List<FTConnector> east = new System.Collections.Generic.List<FTConnector>(1);
                System.Collections.Generic.List<FTConnector> west = new System.Collections.Generic.List<FTConnector>(1);
                System.Collections.Generic.List<FTConnector> south = new System.Collections.Generic.List<FTConnector>(1);

                foreach (FTConnector c in cons)
                    if (c.connection != null)
                    {
                        // Only direction codes 4, 6, 8 and 2 are sorted into the north, east, west
                        // and south lists. Other codes, and connectors with no connection, are
                        // left out of the narrowed result.
                        int d = c._f2b2c_();
                        if (d == 4) north.Add(c);
                        else if (d == 6) east.Add(c);
                        else if (d == 8) west.Add(c);
                        else if (d == 2) south.Add(c);
                    }

                // The first letter of the orientation names one branch. Arriving from outside that
                // branch, the walk continues only into it. Arriving on it, the walk continues into
                // the other two in the listed order. For SNW, arriving from north gives the south
                // list, and arriving from south gives west then north.
                switch (tri.GraphProps._f1100_)
                {
                    case FTComponent.ComponentGraphics._f2749_.SNW:
                        if (!south.Contains(src_con))
                            cons2.AddRange(south);
                        else
                        {
                            cons2.AddRange(west);
                            cons2.AddRange(north);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.SNE:
                         if (!south.Contains(src_con))
                            cons2.AddRange(south);
                        else
                        {
                            cons2.AddRange(west);
                            cons2.AddRange(east);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.SWE:
                         if (!south.Contains(src_con))
                            cons2.AddRange(south);
                        else
                        {
                            cons2.AddRange(north);
                            cons2.AddRange(east);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.SEW:
                         if (!south.Contains(src_con))
                            cons2.AddRange(south);
                        else
                        {
                            cons2.AddRange(east);
                            cons2.AddRange(north);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.NSW:
                         if (!west.Contains(src_con))
                            cons2.AddRange(west);
                        else
                        {
                            cons2.AddRange(south);
                            cons2.AddRange(north);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.NSE:
                         if (!west.Contains(src_con))
                            cons2.AddRange(west);
                        else
                        {
                            cons2.AddRange(south);
                            cons2.AddRange(east);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.NWE:
                         if (!west.Contains(src_con))
                            cons2.AddRange(west);
                        else
                        {
                            cons2.AddRange(north);
                            cons2.AddRange(east);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.NEW:
                         if (!west.Contains(src_con))
                            cons2.AddRange(west);
                        else
                        {
                            cons2.AddRange(east);
                            cons2.AddRange(north);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.WES:
                         if (!north.Contains(src_con))
                            cons2.AddRange(north);
                        else
                        {
                            cons2.AddRange(east);
                            cons2.AddRange(south);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.WEN:
                         if (!north.Contains(src_con))
                            cons2.AddRange(north);
                        else
                        {
                            cons2.AddRange(east);
                            cons2.AddRange(west);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.WSN:
                         if (!north.Contains(src_con))
                            cons2.AddRange(north);
                        else
                        {
                            cons2.AddRange(south);
                            cons2.AddRange(west);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.WNS:
                         if (!north.Contains(src_con))
                            cons2.AddRange(north);
                        else
                        {
                            cons2.AddRange(west);
                            cons2.AddRange(south);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.EWS:
                         if (!east.Contains(src_con))
                            cons2.AddRange(east);
                        else
                        {
                            cons2.AddRange(north);
                            cons2.AddRange(south);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.EWN:
                         if (!east.Contains(src_con))
                            cons2.AddRange(east);
                        else
                        {
                            cons2.AddRange(north);
                            cons2.AddRange(west);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.ESN:
                         if (!east.Contains(src_con))
                            cons2.AddRange(east);
                        else
                        {
                            cons2.AddRange(south);
                            cons2.AddRange(west);
                        }
                        break;
                    case FTComponent.ComponentGraphics._f2749_.ENS:
                         if (!east.Contains(src_con))
                            cons2.AddRange(east);
                        else
                        {
                            cons2.AddRange(west);
                            cons2.AddRange(south);
                        }
                        break;
                    // An orientation not listed here keeps all three connectors.
                    default: return cons;
                }
                return cons2;
                
            }
            catch
            {
            }
            // After an exception the unfiltered list is returned.
            return cons;
        }

        /// <summary>
        /// private method for producing a unique id from a component id and its connector ids
        /// </summary>
        private static string _f22b4_(FTComponent comp, System.Collections.Generic.List<FTConnector> cons)
        {
            // The key is the component ID followed by each connector ID, with no separators.
            // Component 12 with connectors 3 and 45 gives "12345". If cons is null, the caught
            // exception leaves just the component ID.
            System.Text.StringBuilder result = new System.Text.StringBuilder(comp.ID.ToString());
            try
            {
                foreach (FTConnector c2 in cons)
                    result.Append(c2.ID.ToString());
            }
            catch
            {
            }
            return result.ToString();
        }

        /// <summary>
        /// method for graph traversal: collects the connectors reachable from con
        /// </summary>
        public static System.Collections.Generic.List<FTConnector> _f22b5_(FTConnector con, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<FTConnector>> cache,
            System.Collections.Generic.Dictionary<string, bool> visited, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent>> potentials, _c166_ kb,
            bool search_through_bridges, bool search_through_galvanic_clusters, bool search_through_terminals, bool consider_tri_con_directions)
        {
            if (cache.ContainsKey(con.ID) || con.connection==null)
                return new System.Collections.Generic.List<FTConnector>();

            System.Collections.Generic.List<FTConnector> result = new System.Collections.Generic.List<FTConnector>();
            
            FTLine line = con.line; FTLine node_line = con.connection.line;
            // Either side's line is enough to follow the connection.
            bool src_con_ok = line != null && (search_through_bridges || con.line._f2687_ == null);
            bool node_con_ok = con.connection.line != null && (search_through_bridges || con.connection.line._f2687_ == null);
            
            if (con.connection != null && con.connection.component != null && (src_con_ok || node_con_ok))
            {
                if (search_through_galvanic_clusters)
                {
                    result.Add(con);
                    // Both connectors are cached against the same result list, so this walk will
                    // not enter them again. Later additions to the list also show up under both
                    // keys.
                    if (!cache.ContainsKey(con.ID)) cache.Add(con.ID, result);

                    result.Add(con.connection);
                    if (!cache.ContainsKey(con.connection.ID)) cache.Add(con.connection.ID, result);
                }
                
                System.Collections.Generic.List<FTConnector> cons = null;
                bool found = false;

                // The checks run in priority order: _e133_ components, then knowledge-base
                // definitions (in galvanic mode only), then terminals. An _e133_ component with
                // _f26e3_ set and no category can still be passed through by a later branch.
                if (con.connection.component._f26c6_ == FTObject.ObjectType._e133_ && (!con.connection.component._f26e3_ || !string.IsNullOrEmpty(con.connection.component._f2669_(FTConst._f2fab_))))
                    found = true;
                else if (search_through_galvanic_clusters && kb != null && con.connection.component._f2633_ != null && !string.IsNullOrEmpty(con.connection.component._f2633_.MoName))
                {
                    _c166_._c167_ def = kb._f2e07_(con.connection.component._f2633_.MoName);
                    if (def != null)
                    {
                        // The connector list comes from the definition's _f2d2b_. A definition
                        // counts as found even if that list is empty.
                        cons = con.connection.component._f2af7_(con.connection, def._f2d2b_);
                        found = true;
                    }
                }
                else if (search_through_terminals && con.connection.component._f26c6_ == FTObject.ObjectType.Terminal)
                {
                    cons = con.connection.component._f2af6_();
                    found = true;
                }

                if (found)
                {
                    FTComponent comp = con.connection.component;
                    // For _e133_ components the key covers all their connectors, because cons is
                    // null in that branch. Otherwise the key covers the connector set chosen
                    // above.
                    string cons_id = comp._f26c6_ == FTObject.ObjectType._e133_ ? _f22b4_(comp, comp._f2af6_()) : _f22b4_(comp, cons);
                    if (!visited.ContainsKey(cons_id))
                    {
                        visited.Add(cons_id, true);
                        
                        System.Collections.Generic.List<FTConnector> node_cons = comp._f2af6_();
                        // Connector sets from the knowledge base or a terminal are narrowed to
                        // Electric connectors. For _e133_ components all connectors are kept.
                        if (cons != null)
                        {
                            node_cons = new System.Collections.Generic.List<FTConnector>();
                            if (cons!=null)
                            {
                                foreach (FTConnector c in cons)
                                    if (c._f1d68_ == FTObject._c297_.Electric) node_cons.Add(c);
                            }
                        }

                        bool triple_connected = false;
                        // With triple handling, only the connector set chosen by _f22ae_ is
                        // followed.
                        if (consider_tri_con_directions && comp._f22bb_)
                        {
                            triple_connected = true;
                            node_cons = _f22ae_(comp, con.connection, node_cons);
                        }
                        foreach (FTConnector new_con in node_cons)
                            if (new_con != con.connection)
                            {
                                System.Collections.Generic.List<FTConnector> result_cons2 = _f22b5_(new_con, cache, visited, potentials, kb, search_through_bridges, search_through_galvanic_clusters, search_through_terminals, consider_tri_con_directions);
                                if (result_cons2.Count > 0)
                                {
                                    result.AddRange(result_cons2);
                                    // At a triple-connected component the walk stops after the
                                    // first branch that finds anything.
                                    if (triple_connected) break;
                                }
                            }

                        if (con.connection.component._f26e3_ && potentials != null)
                        {
                            try
                            {
                                string category = con.connection.component._f2669_(FTConst._f2fab_);
                                if (!string.IsNullOrEmpty(category) && potentials.ContainsKey(category))
                                {
                                    System.Collections.Generic.List<FTComponent> comps = potentials[category];
                                    foreach (FTComponent c in comps)
                                        if (c.ID != con.connection.component.ID && c.ID != con.component.ID)
                                        {
                                            foreach (FTConnector new_con in c)
                                                if (!new_con._f2b24_)
                                                {
                                                    System.Collections.Generic.List<FTConnector> result_cons2 = _f22b5_(new_con, cache, visited, potentials, kb, search_through_bridges, search_through_galvanic_clusters, search_through_terminals, consider_tri_con_directions);
                                                    if (result_cons2.Count > 0)
                                                    {
                                                        // Removes one occurrence of each connector already
                                                        // in result before merging, so a connector reached
                                                        // twice is listed once more at most.
                                                        foreach (FTConnector nc in result) // remove double result connectors
                                                            if (result_cons2.Contains(nc))
                                                                result_cons2.Remove(nc);
                                                        result.AddRange(result_cons2);
                                                        if (triple_connected && result_cons2.Count >0) break;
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
                else
                    result.Add(con.connection);
            }

            // In non-galvanic mode, this is the only point where con itself is cached.
            if (!cache.ContainsKey(con.ID)) cache.Add(con.ID, result);
            
            return result;
        }

        /// <summary>
        /// method for graph traversal: collects all connectors reachable from con through components and terminals
        /// </summary>
        public static System.Collections.Generic.List<FTConnector> _f22bd_(FTConnector con, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<FTConnector>> cache, 
            System.Collections.Generic.Dictionary<long, bool> visited, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<FTComponent>> potentials)
        {
            // A connector already cached returns an empty list, so the shared cache also stops
            // cycles.
            if (cache.ContainsKey(con.ID) || con.connection == null)
                return new System.Collections.Generic.List<FTConnector>();

            System.Collections.Generic.List<FTConnector> result = new System.Collections.Generic.List<FTConnector>();
            FTLine line = con.line;
            FTLine node_line = con.connection.line;
            bool src_con_ok = line != null;
            bool node_con_ok = con.connection.line != null;

            if (con.connection != null && con.connection.component != null && (src_con_ok || node_con_ok))
            {                
                // Both connectors are cached against the shared result list before the recursion,
                // so the walk does not come back to them.
                result.Add(con);
                if (!cache.ContainsKey(con.ID)) cache.Add(con.ID, result);

                result.Add(con.connection);
                if (!cache.ContainsKey(con.connection.ID)) cache.Add(con.connection.ID, result);

                System.Collections.Generic.List<FTConnector> cons = null;
                bool found = false;

                // The same pass-through rule for _e133_ components as in _f22b5_. Any other
                // component type that is not a terminal ends the walk at its connector.
                if (con.connection.component._f26c6_ == FTObject.ObjectType._e133_ && (!con.connection.component._f26e3_  || !string.IsNullOrEmpty(con.connection.component._f2669_(FTConst._f2fab_))))
                    found = true;

                else if (con.connection.component._f26c6_ == FTObject.ObjectType.Terminal)
                {
                    cons = con.connection.component._f2af6_();
                    found = true;
                }

                if (found)
                {
                    FTComponent comp = con.connection.component;
                    if (!visited.ContainsKey(comp.ID))
                    {
                        visited.Add(comp.ID, true);
                        
                        System.Collections.Generic.List<FTConnector> node_cons = comp._f2af6_();
                        // A terminal's connectors are used as they are, with no Electric filter.
                        if (cons != null)
                            node_cons = cons;

                        bool triple_connected = false;
                        // _f22ae_ is applied whenever the component's _f22bb_ is set. Afterwards
                        // only the first branch that finds anything is kept.
                        if (comp._f22bb_)
                        {
                            triple_connected = true;
                            node_cons = _f22ae_(comp, con.connection, node_cons);
                        }
                        foreach (FTConnector new_con in node_cons)
                            if (new_con != con.connection)
                            {
                                System.Collections.Generic.List<FTConnector> result_cons2 = _f22bd_(new_con, cache, visited, potentials);
                                if (result_cons2.Count > 0)
                                {
                                    result.AddRange(result_cons2);
                                    if (triple_connected)
                                        break;
                                }
                            }

                        // Category jumps use the potentials lists as in _f22b5_. The far component
                        // and the starting component are both skipped.
                        if (con.connection.component._f26e3_ && potentials != null)
                        {
                            try
                            {
                                string category = con.connection.component._f2669_(FTConst._f2fab_);
                                if (!string.IsNullOrEmpty(category) && potentials.ContainsKey(category))
                                {
                                    System.Collections.Generic.List<FTComponent> comps = potentials[category];
                                    foreach (FTComponent c in comps)
                                        if (c.ID != con.connection.component.ID && c.ID != con.component.ID)
                                        {
                                            foreach (FTConnector new_con in c)
                                                if (!new_con._f2b24_)
                                                {
                                                    System.Collections.Generic.List<FTConnector> result_cons2 = _f22bd_(new_con, cache, visited, potentials);
                                                    if (result_cons2.Count > 0)
                                                    {
                                                        // Removes one occurrence of each connector already
                                                        // in result before merging.
                                                        foreach (FTConnector nc in result) // remove double result connectors
                                                            if (result_cons2.Contains(nc))
                                                                result_cons2.Remove(nc);
                                                        result.AddRange(result_cons2);
                                                        if (triple_connected && result_cons2.Count > 0)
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
                else
                    result.Add(con.connection);
            }
            // con is usually already cached from the start of the walk. This adds it only when the
            // connection was not followed.
            if (!cache.ContainsKey(con.ID)) cache.Add(con.ID, result);
            return result;
        }

        /// <summary>
        /// search connections
        /// </summary>
        private bool _f22be_(FTComponent c1, FTComponent c2)
        {
            try
            {
                foreach (FTConnector connector in c1)
                    if (connector._f1d68_ != FTObject._c297_.Pneumatic && connector._f1d68_ != FTObject._c297_.Hydraulic
                        && connector.connection != null && connector.connection.component == c2) return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
