/*
 * Walks the connection graph behind a _c64_ instance's components to find which endpoints each
 * connection reaches, then writes the results back onto components. _f127e_ and _f1295_ are
 * recursive walks. Each passes through components of kind _e67_ and stops at other kinds, using a
 * memo table and a visited-component table that the caller supplies. _f1280_ runs _f127e_ from
 * every _e68_ component over levels 0 to 4. It uses _fdc8_ to group _e67_ components by position
 * so that components sharing a position act as one node, and records the positions it reaches in
 * _e68_._f15e2_. _f128f_ narrows the branches of an _f1297_ element for _f1295_. _f127c_ groups
 * cables under the component their _f15ed_ value names, and _f128a_ rebuilds the _f1609_ row
 * tables from the symbol specification. Five of the seven methods catch every exception silently,
 * so a failure shows up as a short, empty or null result rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace GalriVia
{
    public partial class _c64_
    {
        /// <summary>
        /// Sorts each cable of kind _e6f_ (with _e6f_ set and _f15ec_ false) under the _e70_
        /// component whose designation equals the cable's _f15ed_. The result goes into cables as
        /// component ID → Hashtable(cable ID → cable). Any exception ends the pass silently, and
        /// groups added before it stay in place.
        /// </summary>
        private static void _f127c_(FTComponent[] cbls, FTComponent[] comps, Hashtable links, Hashtable cables, DesignationFormat fmt, string part1, string part2, string part3, System.ComponentModel.BackgroundWorker worker)
        {
            try
            {
                long L;
                Hashtable v;
                foreach (FTComponent cbl in cbls)
                {
                    // -1 marks "no match". Because only L > 0 is recorded below, a matching
                    // component whose ID is 0 or negative is treated as no match.
                    L = -1;
                    if ((cbl._f13cf_ == _c84_._f13cd_._e6f_) && (cbl._e6f_ != null) && (!cbl._e6f_._f15ec_))
                    {
                        // The cancellation check runs only for cables that qualify. Returning here
                        // keeps every group built so far in cables.
                        if (worker != null && worker.CancellationPending)
                        {
                            return;
                        }
                        if (cbl._e6f_._f15ed_ != null)
                        {
                            // The first _e70_ component that matches wins. The formatted
                            // designation from _f15d4_ is tried only when _f15cf_._f15c8_ is set.
                            // The plain designation is tried either way, so a component can still
                            // match on its raw name after the formatted test fails.
                            foreach (FTComponent comp in comps)
                            {
                                if (comp._f13cf_ == _c84_._f13cd_._e70_)
                                {
                                    if (comp._f15cf_._f15c8_ && comp._f15d4_(fmt, true, part1, part2, part3, part1, part2, part3) == cbl._e6f_._f15ed_)
                                    {
                                        L = comp.ID;
                                        break;
                                    }
                                    if (comp.designation == cbl._e6f_._f15ed_)
                                    {
                                        L = comp.ID;
                                        break;
                                    }
                                }
                            }
                        }
                        if (L > 0)
                        {
                            // Each inner table is created on first use. A cable whose ID is
                            // already in it is not added again, so repeated calls with the same
                            // cables leave the groups unchanged.
                            v = (Hashtable)cables[L];
                            if (v == null)
                            {
                                v = new Hashtable();
                                cables.Add(L, v);
                            }
                            if (!v.ContainsKey(cbl.ID))
                            {
                                v.Add(cbl.ID, cbl);
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {

            }
        }

        /// <summary>
        /// Returns the _e67_ components with _f13da_ set, leaving out the one whose ID equals _f46_
        /// (pass -1 to keep all). With only_free, it also drops every component whose position
        /// string is shared with another listed component. Returns null if the source array is null
        /// or an exception occurs.
        /// </summary>
        public FTComponent[] _fdc8_(bool only_free, long _f46_, _c63_ prj)
        {
            _c64_ circ = this;
            try
            {
                FTComponent[] res = null;
                // The project's _f10da_ list is used only when _f10c8_ accepts this instance;
                // otherwise the instance's own _f30a_ is read.
                if (prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(circ))
                {
                    res = prj._f10da_._f10c6_();
                }
                else
                {
                    res = circ._f30a_.ToArray();
                }
                if (res != null)
                {
                    _c65_<FTComponent> comps = new _c65_<FTComponent>(res.Length, 0d);
                    Dictionary<string, int> tbl = new Dictionary<string, int>(res.Length);
                    foreach (FTComponent comp in res)
                    {
                        if ((comp.ID != _f46_) && (comp._f13cf_ == _c84_._f13cd_._e67_) && (comp._f13da_))
                        {
                            comps.Add(comp);
                            // First pass: count how many kept components carry each non-empty
                            // position. An empty position is never counted, so such components
                            // always survive the second pass.
                            if (only_free)
                            {
                                string pos = comp._f137c_(_cbf_._f182b_);
                                if (!string.IsNullOrEmpty(pos))
                                {
                                    if (!tbl.ContainsKey(pos))
                                    {
                                        tbl.Add(pos, 1);
                                    }
                                    else
                                    {
                                        tbl[pos]++;
                                    }
                                }
                            }
                        }
                    }
                    if (!only_free)
                    {
                        return comps.ToArray();
                    }
                    else
                    {
                        // A snapshot is enumerated because comps is modified inside the loop.
                        foreach (FTComponent comp in comps.ToArray())
                        {
                            string pos = comp._f137c_(_cbf_._f182b_);
                            if (!string.IsNullOrEmpty(pos))
                            {
                                // Example: positions "A", "A", "B" give counts A=2 and B=1. Both
                                // "A" components are removed and only the "B" component is
                                // returned.
                                if (tbl.ContainsKey(pos) && tbl[pos] > 1)
                                {
                                    comps.Remove(comp);
                                }
                            }
                        }
                        return comps.ToArray();
                    }
                }
            }
            catch (Exception E)
            {

            }
            return null;
        }


        /// <summary>
        /// Recursively follows con to its partner connection and collects the partner connections
        /// of _e68_ components whose _f15e0_ equals term_stip. It goes on through _e67_ components
        /// and through components that share a position in potentials. level filters which lines
        /// may be crossed. found_level carries the last level seen on the path and starts at -1.
        /// </summary>
        public static List<_c9c_> _f127e_(_c9c_ con, Hashtable _f1281_, Hashtable _f1285_, string term_stip, int level, int found_level, Dictionary<string, List<FTComponent>> potentials)
        {
            // The memo key is the start connection's ID, the target text and the level.
            // found_level and the visited table are not part of the key, so the first result
            // cached for a key is reused for every later path that reaches that connection.
            string key = con.ID + "\t" + term_stip + "\t" + level;
            if (_f1281_.ContainsKey(key))
            {
                return (List<_c9c_>)_f1281_[key];
            }
            List<_c9c_> cons = new List<_c9c_>();
            try
            {
                if ((con.connection != null) && (con.connection.component != null))
                {
                    _c80_ L = con.line;
                    if (L == null) { L = con.connection.line; }
                    // A line without _f138e_ keeps the inherited found_level. Example: with level
                    // 2, a line whose _f138e_ level is 2 sets found_level to 2 and the walk goes
                    // on. A line at level 3 makes the test below fail, and nothing is collected
                    // beyond it.
                    found_level = (L._f138e_ == null) ? (found_level) : (L._f138e_.level);
                    if (level == found_level || found_level < 0)
                    { //same level or not toward designation
                        if (con.connection.component._f13cf_ == _c84_._f13cd_._e67_)
                        {
                            // Each component is expanded once per visited table. This stops
                            // cycles, and it also means a component reached again by another path
                            // adds nothing.
                            if (!_f1285_.Contains(con.connection.component))
                            {
                                _f1285_.Add(con.connection.component, true);
                                foreach (_c9c_ c in con.connection.component)
                                {
                                    if (c != con.connection && c.connection != null)
                                    {
                                        _c80_ L1 = c.line;
                                        if (L1 == null) { L1 = c.connection.line; }
                                        // The walk goes on through another connection only if the
                                        // incoming line carries _f138e_, or if the outgoing line
                                        // carries it and con's own component is not an _e67_.
                                        if (L._f138e_ != null || (L1._f138e_ != null && con.component._f13cf_ != _c84_._f13cd_._e67_))
                                        {
                                            cons.AddRange(_f127e_(c, _f1281_, _f1285_, term_stip, level, found_level, potentials));
                                        }
                                    }
                                }
                                // Components with _f13da_ set are linked to every other component
                                // at the same position. The walk restarts from each of their
                                // connections, except those flagged _f162b_, so separately drawn
                                // parts at one position act as one node.
                                if (con.connection.component._f13da_ && potentials != null)
                                {
                                    try
                                    {
                                        string pos = con.connection.component._f137c_(_cbf_._f182b_);
                                        if (!string.IsNullOrEmpty(pos) && potentials.ContainsKey(pos))
                                        {
                                            List<FTComponent> comps = potentials[pos];
                                            foreach (FTComponent cd in comps)
                                            {
                                                if (cd.ID != con.connection.component.ID)
                                                {
                                                    foreach (_c9c_ c in cd)
                                                    {
                                                        if (!c._f162b_)
                                                        {
                                                            cons.AddRange(_f127e_(c, _f1281_, _f1285_, term_stip, level, found_level, potentials));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception E)
                                    {

                                    }
                                }
                            }
                        }
                        else if (con.connection.component._f13cf_ == _c84_._f13cd_._e68_)
                        {
                            if (con.connection.component._e68_ != null)
                            {
                                // A target counts only when its text matches term_stip and
                                // found_level >= 0. In other words, at least one line on the path
                                // must carry _f138e_ at the requested level; a path with no
                                // _f138e_ at all finds nothing.
                                if ((con.connection.component._e68_._f15e0_ == term_stip) && (found_level >= 0))
                                {
                                    cons.Add(con.connection);
                                }
                            }
                        }
                    }
                }
                // The result is cached only on normal completion. If an exception occurs (for
                // example, a null line), the partial list is returned and nothing is stored.
                key = con.ID + "\t" + term_stip + "\t" + level;
                if (!_f1281_.ContainsKey(key))
                {
                    _f1281_.Add(key, cons);
                }
            }
            catch (Exception E)
            {

            }
            return cons;
        }

        /// <summary>
        /// For each _e68_ component, rebuilds _e68_._f15e2_ as one "(level)--&gt; p1;p2;" entry for
        /// each level 0..4. Each entry lists the sorted positions of the component and of the _e68_
        /// components _f127e_ reaches at that level. _f53_ is set when any component's text
        /// changes. The same comps collection is returned.
        /// </summary>
        public static _c65_<FTComponent> _f1280_(_c65_<FTComponent> comps, _c64_ circ, _c63_ prj, System.ComponentModel.BackgroundWorker _f1494_, out bool _f53_)
        {
            _f53_ = false;
            // One memo table is shared by all components and levels. This works because _f127e_
            // keys its entries by connection ID, target text and level together.
            Hashtable tbl = new Hashtable(comps.Count * 5);
            foreach (FTComponent comp in comps)
            {
                if (comp._f13cf_ == _c84_._f13cd_._e68_)
                {
                    if (comp._e68_ != null)
                    {
                        // On cancellation, components already handled keep their new text. _f53_
                        // covers only those components.
                        if (_f1494_ != null && _f1494_.CancellationPending)
                        {
                            return comps;
                        }
                        // The old text is saved so a change can be detected after the five levels
                        // have rebuilt the text from empty.
                        string x = comp._e68_._f15e2_;
                        comp._e68_._f15e2_ = "";
                        for (int level = 0; level < 5; level++)
                        {
                            Hashtable comps_tbl = new Hashtable();
                            // The component itself seeds the table. Its own position is therefore
                            // always listed, and pos1.Length > 1 below means at least one other
                            // _e68_ component was reached.
                            comps_tbl.Add(comp, comp._e68_.designation);
                            foreach (_c9c_ con in comp)
                            {
                                if (con.connection != null)
                                {
                                    // Each start connection gets a fresh visited table, so
                                    // components blocked during one connection's walk can still be
                                    // reached from the next.
                                    Hashtable visited = new Hashtable(comps.Count);
                                    Dictionary<string, List<FTComponent>> potentials = new Dictionary<string, List<FTComponent>>();
                                    // The position index is rebuilt for every connection and level
                                    // from all _e67_ components with _f13da_, with no ID excluded.
                                    // Components with an empty position are left out of it.
                                    FTComponent[] cmps = circ._fdc8_(false, -1, prj);
                                    if (cmps != null)
                                    {
                                        foreach (FTComponent com in cmps)
                                        {
                                            string pos = com._f137c_(_cbf_._f182b_);
                                            if (!string.IsNullOrEmpty(pos))
                                            {
                                                List<FTComponent> lst = null;
                                                if (potentials.ContainsKey(pos))
                                                {
                                                    lst = potentials[pos];
                                                }
                                                else
                                                {
                                                    potentials.Add(pos, lst = new List<FTComponent>(1));
                                                }
                                                lst.Add(com);
                                            }
                                        }
                                    }
                                    // found_level starts at -1, so lines before the first _f138e_
                                    // line are crossed freely. The walk searches for components
                                    // whose _f15e0_ equals this component's own _f15e0_.
                                    List<_c9c_> lc = _f127e_(con, tbl, visited, comp._e68_._f15e0_, level, -1, potentials);
                                    if (lc.Count > 0)
                                    {
                                        foreach (_c9c_ con1 in lc)
                                        {
                                            if (con1.component != null)
                                            {
                                                if (con1.component._e68_ != null)
                                                {
                                                    if (!comps_tbl.ContainsKey(con1.component))
                                                    {
                                                        comps_tbl.Add(con1.component, con1.component._e68_.designation);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Example: the component at position 7 reaches one at position 3. pos1
                            // sorts to {3, 7}, s becomes "3;7;", and level 1 appends "(1)-->
                            // 3;7;". Positions are not de-duplicated, so two components at one
                            // position appear twice.
                            long[] pos1 = new long[comps_tbl.Keys.Count];
                            int ind = 0;
                            foreach (FTComponent d in comps_tbl.Keys)
                            {
                                pos1[ind++] = d._e68_.position;
                            }
                            Array.Sort<long>(pos1);
                            string s = "";
                            for (int a = 0; a < pos1.Length; a++)
                            {
                                s += pos1[a] + ";";
                            }
                            if (pos1.Length > 1)
                            {
                                comp._e68_._f15e2_ += "(" + level + ")--> " + s;
                            }
                        }
                        // This is a plain string comparison, so the same links found again produce
                        // identical text and leave _f53_ false.
                        if (comp._e68_._f15e2_ != x)
                        {
                            _f53_ = true;
                        }
                    }
                }
            }
            return comps;
        }

        /// <summary>
        /// For every component whose _f138f_._f1562_ has a SwitchingElementsTable and whose _f15bc_
        /// owner is a _c9c_, rebuilds the owning component's _f1609_ rows. There is one row per
        /// _cba_ entry in the specification of each switch component that shares the owner's
        /// designation. Any exception outside the pin lookup ends the pass silently.
        /// </summary>
        public static void _f128a_(_c63_ prj, _c64_ _f96d_, _c65_<FTComponent> comps, Dictionary<FTComponent, _c64_> switch_comps, ref bool _f53_, System.ComponentModel.BackgroundWorker _f1494_)
        {
            Dictionary<string, _cbc_> spec = _c5b_.SymbolSpecification;
            if (spec == null) return;
            try
            {
                // Groups the switch components by designation. Several components may share one
                // designation and land in one list.
                Hashtable switch_tbl = new Hashtable();
                if (switch_comps != null)
                {
                    switch_tbl = new Hashtable(switch_comps.Count);
                    foreach (FTComponent comp in switch_comps.Keys)
                    {
                        if (!switch_tbl.Contains(comp.designation))
                        {
                            _c65_<FTComponent> lst = new _c65_<FTComponent>();
                            switch_tbl.Add(comp.designation, lst);
                        }
                        _c65_<FTComponent> group = (_c65_<FTComponent>)switch_tbl[comp.designation];
                        group.Add(comp);
                    }
                }
                foreach (FTComponent comp in comps)
                {
                    if ((comp._f138f_._f1562_ != null) && (comp._f138f_._f1562_.SwitchingElementsTable != null))
                    {
                        _c84_ owner = comp._f15bc_;
                        if ((owner != null) && (owner is _c9c_))
                        {
                            FTComponent comp1 = ((_c9c_)owner).component;
                            // The table is reset before the designation check. An owner with no
                            // matching switch group therefore ends with an empty row array, and an
                            // owner reached from several components keeps only the last rebuild.
                            comp1._f1609_ = new FTComponent._c92_();
                            comp1._f1609_._f15df_ = new FTComponent._c92_._c93_[0];
                            if (switch_tbl.Contains(comp1.designation))
                            {
                                _c65_<FTComponent> switch_comps1 = (_c65_<FTComponent>)switch_tbl[comp1.designation];
                                List<FTComponent._c92_._c93_> lst = new List<FTComponent._c92_._c93_>();
                                if (spec != null)
                                {
                                    foreach (FTComponent cp in switch_comps1)
                                    {
                                        // The specification is looked up by the upper-cased
                                        // _f1589_ value. A switch component with no specification
                                        // adds no rows.
                                        if (spec.ContainsKey(cp._f1607_._f1589_.ToUpper()))
                                        {
                                            _cbc_ sp = spec[cp._f1607_._f1589_.ToUpper()];
                                            foreach (_cba_ sl in sp._f17a1_)
                                            {
                                                FTComponent._c92_._c93_ lr1 = new FTComponent._c92_._c93_();
                                                lr1._f15de_ = sl.type;
                                                _c9c_[] t = cp._f1618_(false, true);
                                                _c9c_ t1 = null;
                                                _c9c_ t2 = null;
                                                _c9c_ t3 = null;
                                                try
                                                {
                                                    int T = t.Length;
                                                    int t1_pos = 0;
                                                    int t2_pos = 0;
                                                    int t3_pos = 0;
                                                    // sl.pin1..pin3 are 1-based positions in the
                                                    // terminal array t. Example: with three terminals,
                                                    // "2" selects t[1], while "0", "4" or non-numeric
                                                    // text leaves the pin null. A null t throws here and
                                                    // is caught, leaving all three pins null.
                                                    if (int.TryParse(sl.pin1, out t1_pos) && (t1_pos > 0) && (t1_pos <= T))
                                                    {
                                                        t1 = t[t1_pos - 1];
                                                    }
                                                    if (int.TryParse(sl.pin2, out t2_pos) && (t2_pos > 0) && (t2_pos <= T))
                                                    {
                                                        t2 = t[t2_pos - 1];
                                                    }
                                                    if (int.TryParse(sl.pin3, out t3_pos) && (t3_pos > 0) && (t3_pos <= T))
                                                    {
                                                        t3 = t[t3_pos - 1];
                                                    }
                                                }
                                                catch (Exception E)
                                                {

                                                }
                                                // Pins default to empty text, so an unresolved pin
                                                // or a terminal without a designation is stored as
                                                // "".
                                                lr1.pin1 = lr1.pin2 = lr1.pin3 = "";
                                                if (t1 != null && !string.IsNullOrEmpty(t1.designation))
                                                {
                                                    lr1.pin1 = t1.designation;
                                                }
                                                if (t2 != null && !string.IsNullOrEmpty(t2.designation))
                                                {
                                                    lr1.pin2 = t2.designation;
                                                }
                                                if (t3 != null && !string.IsNullOrEmpty(t3.designation))
                                                {
                                                    lr1.pin3 = t3.designation;
                                                }
                                                // The row's tag comes from _f12ce_ for the switch
                                                // component, with "?" when that returns null.
                                                string tag = _f12ce_(prj, _f96d_, cp, true);
                                                lr1._f15dd_ = tag != null ? (tag) : ("?");
                                                lst.Add(lr1);
                                            }
                                        }
                                    }
                                }
                                comp1._f1609_._f15df_ = lst.ToArray();
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {

            }
        }

        /// <summary>
        /// For a three-way element, chooses which of its connections the walk may continue through,
        /// based on the element's _f89c_ code and the side src_con is on. Any other list size, an
        /// unknown code or an exception returns cons unchanged.
        /// </summary>
        private static List<_c9c_> _f128f_(FTComponent elm, _c9c_ src_con, List<_c9c_> cons)
        {
            if ((cons == null) || (cons.Count != 3))
            {
                return cons;
            }
            try
            {
                List<_c9c_> lst = new List<_c9c_>(cons.Count);
                List<_c9c_> cns_e = new List<_c9c_>(1);
                List<_c9c_> cns_s = new List<_c9c_>(1);
                List<_c9c_> cns_w = new List<_c9c_>(1);
                List<_c9c_> cns_n = new List<_c9c_>(1);
                foreach (_c9c_ c in cons)
                {
                    if (c.connection != null)
                    {
                        // _f162f_ values 4, 6, 8 and 2 go to the w, e, s and n lists. Connections
                        // with any other value, or with no partner, take part in no branch.
                        int t1 = c._f162f_();
                        if (t1 == 4)
                        {
                            cns_w.Add(c);
                        }
                        else if (t1 == 6)
                        {
                            cns_e.Add(c);
                        }
                        else if (t1 == 8)
                        {
                            cns_s.Add(c);
                        }
                        else if (t1 == 2)
                        {
                            cns_n.Add(c);
                        }
                    }
                }
                // Codes starting with S pivot on the n list, N on s, W on w, and E on e. If
                // src_con is not on the pivot side, only the pivot side is returned. If it is, the
                // other two lists are returned in the order each case gives.
                switch (elm._f138f_._f89c_)
                {
                    // Example: if src_con arrives from the west, the n list is returned. If it
                    // arrives from the north, the s list and then the w list are returned.
                    case FTComponent._c87_._f13f2_.SNW:
                        {
                            if (!cns_n.Contains(src_con))
                            {
                                lst.AddRange(cns_n);
                            }
                            else
                            {
                                lst.AddRange(cns_s);
                                lst.AddRange(cns_w);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.SNE:
                        {
                            if (!cns_n.Contains(src_con))
                            {
                                lst.AddRange(cns_n);
                            }
                            else
                            {
                                lst.AddRange(cns_s);
                                lst.AddRange(cns_e);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.SWE:
                        {
                            if (!cns_n.Contains(src_con))
                            {
                                lst.AddRange(cns_n);
                            }
                            else
                            {
                                lst.AddRange(cns_w);
                                lst.AddRange(cns_e);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.SEW:
                        {
                            if (!cns_n.Contains(src_con))
                            {
                                lst.AddRange(cns_n);
                            }
                            else
                            {
                                lst.AddRange(cns_e);
                                lst.AddRange(cns_w);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.NSW:
                        {
                            if (!cns_s.Contains(src_con))
                            {
                                lst.AddRange(cns_s);
                            }
                            else
                            {
                                lst.AddRange(cns_n);
                                lst.AddRange(cns_w);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.NSE:
                        {
                            if (!cns_s.Contains(src_con))
                            {
                                lst.AddRange(cns_s);
                            }
                            else
                            {
                                lst.AddRange(cns_n);
                                lst.AddRange(cns_e);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.NWE:
                        {
                            if (!cns_s.Contains(src_con))
                            {
                                lst.AddRange(cns_s);
                            }
                            else
                            {
                                lst.AddRange(cns_w);
                                lst.AddRange(cns_e);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.NEW:
                        {
                            if (!cns_s.Contains(src_con))
                            {
                                lst.AddRange(cns_s);
                            }
                            else
                            {
                                lst.AddRange(cns_e);
                                lst.AddRange(cns_w);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.WES:
                        {
                            if (!cns_w.Contains(src_con))
                            {
                                lst.AddRange(cns_w);
                            }
                            else
                            {
                                lst.AddRange(cns_e);
                                lst.AddRange(cns_n);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.WEN:
                        {
                            if (!cns_w.Contains(src_con))
                            {
                                lst.AddRange(cns_w);
                            }
                            else
                            {
                                lst.AddRange(cns_e);
                                lst.AddRange(cns_s);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.WSN:
                        {
                            if (!cns_w.Contains(src_con))
                            {
                                lst.AddRange(cns_w);
                            }
                            else
                            {
                                lst.AddRange(cns_n);
                                lst.AddRange(cns_s);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.WNS:
                        {
                            if (!cns_w.Contains(src_con))
                            {
                                lst.AddRange(cns_w);
                            }
                            else
                            {
                                lst.AddRange(cns_s);
                                lst.AddRange(cns_n);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.EWS:
                        {
                            if (!cns_e.Contains(src_con))
                            {
                                lst.AddRange(cns_e);
                            }
                            else
                            {
                                lst.AddRange(cns_w);
                                lst.AddRange(cns_n);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.EWN:
                        {
                            if (!cns_e.Contains(src_con))
                            {
                                lst.AddRange(cns_e);
                            }
                            else
                            {
                                lst.AddRange(cns_w);
                                lst.AddRange(cns_s);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.ESN:
                        {
                            if (!cns_e.Contains(src_con))
                            {
                                lst.AddRange(cns_e);
                            }
                            else
                            {
                                lst.AddRange(cns_n);
                                lst.AddRange(cns_s);
                            }
                            break;
                        }
                    case FTComponent._c87_._f13f2_.ENS:
                        {
                            if (!cns_e.Contains(src_con))
                            {
                                lst.AddRange(cns_e);
                            }
                            else
                            {
                                lst.AddRange(cns_s);
                                lst.AddRange(cns_n);
                            }
                            break;
                        }
                    default:
                        {
                            return cons;
                        }
                }
                return lst;
            }
            catch (Exception E)
            {
            }
            return cons;
        }

        /// <summary>
        /// Recursively follows con to its partner. An _e67_ component is passed through via its
        /// _f1617_ connections. Any other component ends the path, and its connection is collected.
        /// _f1281_ caches results by connection object and _f1285_ holds visited components. This
        /// method does not catch exceptions.
        /// </summary>
        public static List<_c9c_> _f1295_(_c9c_ con, Hashtable _f1281_, Hashtable _f1285_)
        {
            if (_f1281_.ContainsKey(con))
            {
                return (List<_c9c_>)_f1281_[con];
            }
            List<_c9c_> cons = new List<_c9c_>();
            if ((con.connection != null) && (con.connection.component != null))
            {
                if (con.connection.component._f13cf_ == _c84_._f13cd_._e67_)
                {
                    FTComponent elm = con.connection.component;
                    // A component already visited yields an empty list, and that empty list is
                    // cached for con. A later call for the same connection, even with a different
                    // visited table, returns the cached empty result.
                    if (!_f1285_.Contains(elm))
                    {
                        _f1285_.Add(elm, true);
                        List<_c9c_> conns = elm._f1617_();
                        bool oneofn = false;
                        // _f1297_ elements first have their onward connections narrowed by
                        // _f128f_, with the partner connection as the source side.
                        if (elm._f1297_)
                        {
                            oneofn = true;
                            conns = _f128f_(elm, con.connection, conns);
                        }
                        foreach (_c9c_ cn in conns)
                        {
                            if (cn != con.connection)
                            {
                                List<_c9c_> lst = _f1295_(cn, _f1281_, _f1285_);
                                cons.AddRange(lst);
                                // For a _f1297_ element, the loop stops at the first branch that
                                // yields any endpoint, so later branches are never walked.
                                if (oneofn && lst.Count > 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any component that is not _e67_ is an endpoint. Its connection facing con is
                    // collected, whatever its kind.
                    cons.Add(con.connection);
                }
            }
            if (!_f1281_.ContainsKey(con))
            {
                _f1281_.Add(con, cons);
            }
            return cons;
        }
    }
}
