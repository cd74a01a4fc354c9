/*
 * Checks the connections of a circuit's components and marks the faulty ones for display. _f2469_
 * classifies each _f26eb_ component with _f2462_ as kind 1, 2 or 3. For each kind it walks the
 * connection graph with the recursive helpers _f2463_, _f2464_, _f2465_ and _f2468_, which pass
 * through _e133_ components and jump to components stored under the same name in the potentials
 * map. _f246f_ runs a separate walk over Digital connectors. All walks share one tmp_rek_mark
 * dictionary of visited component IDs, which callers clear before each new start. Faults are
 * painted through GraphProps._f267c_ with the caller's display states and are also reported
 * through the bool results.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Returns the _f2b21_ value of the connector through which the first kind-1 component is
        /// reached from gate, or null. Only _e133_ components are passed through. Their connectors
        /// are searched depth-first, and for _f26e3_ ones the search then goes through the
        /// connectors of every component listed under the same name in potentials. The first
        /// non-null result wins, so when several kind-1 components are reachable, the connector
        /// enumeration order decides which one is returned.
        /// </summary>
        private static string _f2463_(Dictionary<string, List<FTComponent>> potentials, Dictionary<long, bool> tmp_rek_mark, FTConnector gate)
        {
            var con = gate.connection;

            if (con != null)
            {
                var next_comp = con.component;

                // A component already seen in this walk ends the branch, which keeps cycles of
                // _e133_ components from recursing without end.
                if (tmp_rek_mark.ContainsKey(next_comp.ID)) return null;

                // A _f26e5_ component that is not _e133_ gets past this test, but it still ends
                // with null below unless _f2462_ gives 1 for it.
                if (!next_comp._f26e5_ && next_comp._f26c6_ != FTObject.ObjectType._e133_) return null;

                var ct = _f2462_(next_comp);

                // The value comes from con, the connector on the reached component, not from gate.
                // _f2469_ compares two such values.
                if (ct == 1) return con._f2b21_;

                if (next_comp._f26c6_ == FTObject.ObjectType._e133_)
                {
                    // Marked before the recursion, so any path that leads back to next_comp stops
                    // at the visited check above.
                    tmp_rek_mark[next_comp.ID] = true;

                    foreach (FTConnector cc in next_comp)
                    {
                        var nn = _f2463_(potentials, tmp_rek_mark, cc);

                        if (nn != null) return nn;
                    }

                    // The components listed in potentials are not tested or marked themselves.
                    // Only the components reached through their connectors are.
                    if (next_comp._f26e3_ && potentials != null)
                    {
                        var potential_name = next_comp._f2669_(FTConst._f2fab_);

                        if (!string.IsNullOrEmpty(potential_name) && potentials.ContainsKey(potential_name))
                        {
                            foreach (var lp in potentials[potential_name])
                            {
                                foreach (FTConnector cc in lp)
                                {
                                    var nn = _f2463_(potentials, tmp_rek_mark, cc);

                                    if (nn != null) return nn;
                                }
                            }
                        }
                    }
                }
                else return null;
            }

            // Reached when gate has no connection, or when no branch found a kind-1 component.
            return null;
        }

        /// <summary>
        /// Every component reachable from gate through _e133_ components and same-named potentials
        /// must be _f26ed_ or _e133_. Each _f26ed_ one must also have an actionType that fits
        /// is_step. An unconnected gate or an already visited component counts as success. Any
        /// exception is swallowed, and the result is then true.
        /// </summary>
        private static bool _f2464_(bool is_step, Dictionary<string, List<FTComponent>> potentials, Dictionary<long, bool> tmp_rek_mark,
          FTConnector gate, List<FTComponent> failed_comps)
        {
            try
            {
                var con = gate.connection;

                if (con != null)
                {
                    var next_comp = con.component;

                    if (tmp_rek_mark.ContainsKey(next_comp.ID)) return true;

                    if (!next_comp._f26ed_ && next_comp._f26c6_ != FTObject.ObjectType._e133_) return false;

                    if (next_comp._f26ed_)
                    {
                        int action_type = 0;

                        next_comp._f2633_._f2a21_("actionType", out action_type);

                        // For example, with is_step true a reached component whose actionType is 4
                        // fails and one with 2 passes. With is_step false it is the other way
                        // round.
                        if ((is_step && action_type == 4) || (!is_step && action_type != 4)) return false;
                    }

                    // Marked only after the checks pass. The caller has already marked the
                    // starting component, so the connector pointing back at it returns true at
                    // once.
                    tmp_rek_mark[next_comp.ID] = true;

                    // The first failing branch aborts the whole walk with false. No component is
                    // added to failed_comps for failures found this way.
                    foreach (FTConnector cc in next_comp) if (!_f2464_(is_step, potentials, tmp_rek_mark, cc, failed_comps)) return false;

                    // try to carry on with other connected nodes of macro block inputs/outputs

                    if (next_comp._f26e3_ && potentials != null)
                    {
                        var potential_name = next_comp._f2669_(FTConst._f2fab_);

                        if (!string.IsNullOrEmpty(potential_name) && potentials.ContainsKey(potential_name))
                        {
                            foreach (var lp in potentials[potential_name])
                            {
                                // Each nested level whose potentials branch fails adds its own
                                // component before returning, so failed_comps can hold several
                                // entries, innermost first.
                                foreach (FTConnector cc in lp) if (!_f2464_(is_step, potentials, tmp_rek_mark, cc, failed_comps))
                                    {
                                        failed_comps.Add(next_comp);

                                        return false;
                                    }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Walks outward from tri over Grafcet connectors, skipping skip_con, the one it was
        /// entered by. It fails when it reaches a kind-graph_type component on its own GC_S_out or
        /// GC_T_out connector (output true) or on its GC_S_in or GC_T_in connector (output false),
        /// and it paints that far connector. It keeps output when passing through _e133_ components
        /// and flips it when crossing kind-3 components of another kind. Other _f26eb_ neighbours
        /// end their branch without a fault.
        /// </summary>
        private static bool _f2465_(Dictionary<string, List<FTComponent>> potentials, Dictionary<long, bool> tmp_rek_mark,
          FTComponent tri, int graph_type, FTConnector skip_con, bool output, FTComponent.ComponentGraphics._f2670_ comp_display_state,
          FTConnector._c145_._f2670_ con_display_state)
        {
            // Marked up front, and every recursive call below checks tmp_rek_mark first, so the
            // walk never comes back into tri.
            tmp_rek_mark[tri.ID] = true;

            foreach (FTConnector con in tri) // connectors of node
            {
                if (con != skip_con && con._f1d68_ == FTObject._c297_.Grafcet)
                {
                    var cn = con.connection;

                    if (cn != null)
                    {
                        var cnc = cn.component;

                        if (cnc != null && cnc._f26eb_)
                        {
                            var ct = _f2462_(cnc);

                            // For example, suppose kind-1 A's GC_S_in links to kind-3 T, and T's
                            // other connector links to kind-1 B's GC_S_in. _f2469_ calls this
                            // method with tri = T, graph_type 1 and output false. Here cnc is B,
                            // con_can is B's GC_S_in and it equals cn, so cn is painted and false
                            // is returned.
                            if (ct == 1 && ct == graph_type)
                            {
                                var con_can = cnc._f2afc_(output ? "GC_S_out" : "GC_S_in");

                                // A link to the other side, for example GC_S_in when output is
                                // true, is accepted and the loop moves on.
                                if (cn == con_can)
                                {
                                    cn.GraphProps._f267c_(con_display_state);

                                    return false;
                                }
                            }
                            else if (ct == 3 && ct == graph_type) // transition
                            {
                                var con_can = cnc._f2afc_(output ? "GC_T_out" : "GC_T_in");

                                if (cn == con_can)
                                {
                                    cn.GraphProps._f267c_(con_display_state);

                                    return false;
                                }
                            }
                            else if (ct == 3 && ct != graph_type && !tmp_rek_mark.ContainsKey(cnc.ID))
                            {
                                if (!_f2465_(potentials, tmp_rek_mark, cnc, graph_type, cn, !output, comp_display_state, con_display_state))
                                {
                                    cn.GraphProps._f267c_(con_display_state);

                                    return false;
                                }
                            }
                        }
                        else if (cnc != null && !tmp_rek_mark.ContainsKey(cnc.ID) && cnc._f26e5_ && cnc._f26c6_ == FTObject.ObjectType._e133_)
                        {
                            if (!_f2465_(potentials, tmp_rek_mark, cnc, graph_type, cn, output, comp_display_state, con_display_state))
                            {
                                cn.GraphProps._f267c_(con_display_state);

                                return false;
                            }
                        }
                    }
                }

                // try to carry on fo macro blocks

                if (tri._f26e3_ && potentials != null)
                {
                    var potential_name = tri._f2669_(FTConst._f2fab_);

                    if (!string.IsNullOrEmpty(potential_name) && potentials.ContainsKey(potential_name))
                    {
                        foreach (var mc in potentials[potential_name])
                        {
                            if (tmp_rek_mark.ContainsKey(mc.ID)) continue;

                            if (!_f2465_(potentials, tmp_rek_mark, mc, graph_type, null, output, comp_display_state, con_display_state))
                            {
                                tri.GraphProps._f267c_(comp_display_state);

                                return false;
                            }
                        }
                    }
                }
            }

            // True means no connector on the sought side was found along any branch.
            return true;
        }










        /// <summary>
        /// Checks the Grafcet links around a kind-2 component tri whose actionType is action_type.
        /// Each unvisited _f26eb_ neighbour must be kind 1, 2 or 3, and a kind-3 neighbour only
        /// through its GC_T_A connector. actionType 4 may attach only to a kind-3 GC_T_A, and other
        /// values only to a kind-1 GC_S_A. _f26ed_ and _e133_ neighbours are walked recursively
        /// with the same action_type, and the first violation returns false.
        /// </summary>
        private static bool _f2468_(Dictionary<string, List<FTComponent>> potentials, Dictionary<long, bool> tmp_rek_mark,
        FTComponent tri, int action_type, FTConnector skip_con, FTComponent.ComponentGraphics._f2670_ comp_display_state, FTConnector._c145_._f2670_ con_display_state)
        {
            // Marked first so that chained neighbours cannot recurse back into tri.
            tmp_rek_mark[tri.ID] = true;

            foreach (FTConnector con in tri) if (con != skip_con && con._f1d68_ == FTObject._c297_.Grafcet)
                {
                    var cn = con.connection;

                    if (cn != null)
                    {
                        var cnc = cn.component;

                        if (cnc != null && !tmp_rek_mark.ContainsKey(cnc.ID) && cnc._f26eb_)
                        {
                            var ct = _f2462_(cnc);

                            // && binds tighter than ||, so this reads as: the kind is not 1, 2 or
                            // 3, or the kind is 3 and the link arrives on a connector other than
                            // GC_T_A. Both ends of the link are painted.
                            if (ct != 1 && ct != 2 && ct != 3 || (ct == 3 && cn._f2b21_ != "GC_T_A"))
                            {
                                con.GraphProps._f267c_(con_display_state);
                                cn.GraphProps._f267c_(con_display_state);

                                return false;
                            }

                            // disallow action -> transition and input step -> action

                            if (ct == 3 && cn._f2b21_ == "GC_T_A" && action_type != 4)
                            {
                                // Returns without painting anything, unlike the failures around
                                // it.
                                return false;
                            }

                            // For example, with action_type 4 a link to a kind-1 GC_S_A passes the
                            // first test but fails here. With action_type 0 the same link goes on
                            // to the GC_S_A test below and passes.
                            if (ct == 1 && action_type == 4)
                            {
                                return false;
                            }

                            // Kind-1 neighbours must be reached exactly on their GC_S_A connector,
                            // so a link into GC_S_in fails here.
                            if (ct == 1 && cnc._f2afc_("GC_S_A") != cn)
                            {
                                con.GraphProps._f267c_(con_display_state);
                                cn.GraphProps._f267c_(con_display_state);

                                return false;
                            }

                            // Chained _f26ed_ neighbours inherit tri's action_type and get cn as
                            // their skip connector, so the same placement rules apply along the
                            // whole chain. On success the loop goes on to the next connector.
                            if (cnc._f26ed_ && !tmp_rek_mark.ContainsKey(cnc.ID))
                            {
                                if (_f2468_(potentials, tmp_rek_mark, cnc, action_type, cn, comp_display_state, con_display_state))
                                    continue;

                                con.GraphProps._f267c_(con_display_state);
                                cn.GraphProps._f267c_(con_display_state);

                                return false;
                            }
                        }
                        else if (cnc != null && !tmp_rek_mark.ContainsKey(cnc.ID) && cnc._f26e5_ && cnc._f26c6_ == FTObject.ObjectType._e133_)
                        {
                            if (!_f2468_(potentials, tmp_rek_mark, cnc, action_type, cn, comp_display_state, con_display_state))
                            {
                                con.GraphProps._f267c_(con_display_state);
                                cn.GraphProps._f267c_(con_display_state);

                                return false;
                            }
                        }
                    }
                }

            // Unlike in _f2465_, the potentials jump here runs once, after the connector loop, and
            // a failure paints tri itself.
            if (tri._f26e3_ && potentials != null)
            {
                var potential_name = tri._f2669_(FTConst._f2fab_);

                if (!string.IsNullOrEmpty(potential_name) && potentials.ContainsKey(potential_name))
                {
                    foreach (var mc in potentials[potential_name])
                    {
                        if (tmp_rek_mark.ContainsKey(mc.ID)) continue;

                        if (!_f2468_(potentials, tmp_rek_mark, mc, action_type, null, comp_display_state, con_display_state))
                        {
                            tri.GraphProps._f267c_(comp_display_state);

                            return false;
                        }
                    }
                }
            }

            // True means every reachable link met the placement rules for action_type.
            return true;
        }















        // Grafcet display consistency checking

        private static bool _f2469_(_cee_<FTComponent> comps, Dictionary<string, List<FTComponent>> potentials,
      Dictionary<long, bool> tmp_rek_mark, FTComponent.ComponentGraphics._f2670_ comp_display_state, FTConnector._c145_._f2670_ con_display_state)
        {
            // Each failed check below sets ok to false and carries on, so one call paints every
            // fault it finds instead of stopping at the first.
            bool ok = true;

            foreach (FTComponent c in comps)
            {
                // Only _f26eb_ components are checked. The three blocks below handle _f2462_
                // results 1, 2 and 3.
                if (!c._f26eb_) continue;

                var ct = _f2462_(c);

                if (ct == 1)
                {
                    var gate = c._f2afc_("GC_S_in");

                    if (gate != null && gate._f1d68_ == FTObject._c297_.Grafcet)
                    {
                        var peer = gate.connection;
                        var peers = new List<FTConnector>();

                        // Without a direct connection the candidates come from
                        // gate._f2b28_(comps). That result may be null, which the next test allows
                        // for.
                        if (peer != null) peers.Add(peer); else peers = gate._f2b28_(comps);

                        if (peers != null && peers.Count > 0) foreach (var peer_con in peers)
                            {
                                // Cleared for each candidate, so components visited while checking
                                // one peer are walked again for the next.
                                tmp_rek_mark.Clear();

                                var nc = peer_con.component;

                                if (nc != null && nc._f26eb_)
                                {
                                    var nct = _f2462_(nc);

                                    // When two kind-1 components are joined directly, only a link
                                    // from this GC_S_in to the peer's GC_S_out is flagged, and
                                    // both connectors are painted.
                                    if (nct == ct)
                                    {
                                        if (peer_con == nc._f2afc_("GC_S_out"))
                                        {
                                            gate.GraphProps._f267c_(con_display_state);
                                            peer_con.GraphProps._f267c_(con_display_state);

                                            ok = false;
                                        }

                                        continue;
                                    }
                                    else if (nct == 3)
                                    {
                                        // Entering the kind-3 component from this GC_S_in, output
                                        // false makes _f2465_ look for a kind-1 GC_S_in beyond it.
                                        if (!_f2465_(potentials, tmp_rek_mark, nc, ct, peer_con, false, comp_display_state, con_display_state))
                                        {
                                            gate.GraphProps._f267c_(con_display_state);

                                            ok = false;
                                        }

                                        continue;
                                    }
                                }
                                else if (nc != null && nc._f26e5_ && nc._f26c6_ == FTObject.ObjectType._e133_)
                                {
                                    // Through an _e133_ component the far kind-1 component is
                                    // sought on its GC_S_out, matching the direct case above.
                                    if (!_f2465_(potentials, tmp_rek_mark, nc, ct, peer_con, true, comp_display_state, con_display_state))
                                    {
                                        gate.GraphProps._f267c_(con_display_state);

                                        ok = false;

                                        continue;
                                    }
                                }
                            }
                    }

                    // The output side uses only the direct connection, with the sides mirrored.
                    // GC_S_in is sought directly or through _e133_ components, and GC_S_out beyond
                    // a kind-3 component.
                    gate = c._f2afc_("GC_S_out");

                    if (gate != null && gate._f1d68_ == FTObject._c297_.Grafcet)
                    {
                        var peer = gate.connection;

                        if (peer != null)
                        {
                            tmp_rek_mark.Clear();

                            var nc = peer.component;

                            if (nc != null && nc._f26eb_)
                            {
                                var nct = _f2462_(nc);

                                if (nct == ct)
                                {
                                    if (peer == nc._f2afc_("GC_S_in"))
                                    {
                                        gate.GraphProps._f267c_(con_display_state);
                                        peer.GraphProps._f267c_(con_display_state);

                                        ok = false;
                                    }
                                }
                                else if (nct == 3)
                                {
                                    if (!_f2465_(potentials, tmp_rek_mark, nc, ct, peer, true, comp_display_state, con_display_state))
                                    {
                                        gate.GraphProps._f267c_(con_display_state);

                                        ok = false;
                                    }
                                }
                            }
                            else if (nc != null && nc._f26e5_ && nc._f26c6_ == FTObject.ObjectType._e133_)
                            {
                                if (!_f2465_(potentials, tmp_rek_mark, nc, ct, peer, false, comp_display_state, con_display_state))
                                {
                                    gate.GraphProps._f267c_(con_display_state);

                                    ok = false;
                                }
                            }
                        }
                    }

                    // c is marked first so that _f2464_ cannot walk back into it. With is_step
                    // true, every reachable _f26ed_ component must have an actionType other than
                    // 4.
                    gate = c._f2afc_("GC_S_A");

                    var action_con = gate != null ? gate.connection : null;

                    if (gate != null && action_con != null)
                    {
                        tmp_rek_mark.Clear();

                        tmp_rek_mark[c.ID] = true;

                        var bad_actions = new List<FTComponent>();

                        if (!_f2464_(true, potentials, tmp_rek_mark, gate, bad_actions))
                        {
                            gate.GraphProps._f267c_(con_display_state);

                            // bad_actions is filled only by failures behind a potentials jump.
                            // Otherwise it is empty and only the gate is painted.
                            foreach (FTComponent c2 in bad_actions) c2.GraphProps._f267c_(comp_display_state);

                            ok = false;
                        }
                    }
                }

                if (ct == 2)
                {
                    // _f2468_ starts from c itself with no skip connector, once for each connected
                    // connector. The marks are cleared and actionType is read from c before each
                    // run.
                    foreach (FTConnector con in c) if (con.connection != null)
                        {
                            tmp_rek_mark.Clear();

                            int action_type = 0;

                            c._f2633_._f2a21_("actionType", out action_type);

                            if (!_f2468_(potentials, tmp_rek_mark, c, action_type, null, comp_display_state, con_display_state)) ok = false;
                        }
                }

                if (ct == 3)
                {
                    foreach (FTConnector con in c)
                    {
                        var cn = con.connection;

                        if (cn != null)
                        {
                            var cnc = cn.component;

                            if (cnc != null)
                            {
                                var cnct = _f2462_(cnc);

                                if (cnc._f26e5_ && cnc._f26c6_ == FTObject.ObjectType._e133_ || cnct == ct)
                                {
                                    tmp_rek_mark.Clear();
                                }
                            }
                        }
                    }

                    var in_con = c._f2afc_("GC_T_in");
                    var out_con = c._f2afc_("GC_T_out");

                    var in_peer = in_con.connection;
                    var out_peer = out_con.connection;

                    // Runs only when both sides are connected. Each side gets the _f2463_ value of
                    // the first kind-1 component it reaches, and equal non-null values count as a
                    // fault that paints the four connectors of both links.
                    if (in_peer != null && out_peer != null)
                    {
                        tmp_rek_mark.Clear();

                        string in_step = _f2463_(potentials, tmp_rek_mark, in_con);

                        if (in_step != null)
                        {
                            // Cleared again so that components marked on the in side do not block
                            // the out-side walk.
                            tmp_rek_mark.Clear();

                            string out_step = _f2463_(potentials, tmp_rek_mark, out_con);

                            if (out_step != null && in_step == out_step)
                            {
                                in_con.GraphProps._f267c_(con_display_state);
                                out_con.GraphProps._f267c_(con_display_state);

                                in_peer.GraphProps._f267c_(con_display_state);
                                out_peer.GraphProps._f267c_(con_display_state);

                                ok = false;
                            }
                        }
                    }

                    // Mirrors the kind-1 actionType check, but with is_step false only actionType
                    // 4 is accepted.
                    var gate = c._f2afc_("GC_T_A");

                    var action_peer = gate != null ? gate.connection : null;

                    if (gate != null && action_peer != null)
                    {
                        tmp_rek_mark.Clear();

                        tmp_rek_mark[c.ID] = true;

                        var bad_actions = new List<FTComponent>();

                        if (!_f2464_(false, potentials, tmp_rek_mark, gate, bad_actions))
                        {
                            gate.GraphProps._f267c_(con_display_state);

                            foreach (FTComponent c2 in bad_actions) c2.GraphProps._f267c_(comp_display_state);

                            ok = false;
                        }
                    }
                }
            }

            return ok;
        }

        private static bool _f245c_(_cee_<FTComponent> comps, FTComponent.ComponentGraphics._f2670_ comp_display_state)
        {
            // Returns true for any input, and neither argument is read.
            return true;
        }







        /// <summary>
        /// True only when gate is a Digital connector on a component that is not _e133_ and is the
        /// last Digital connector met when enumerating that component. For example, with connectors
        /// D1, D2, X, D3, where only the D ones are Digital, only D3 qualifies. Null input or any
        /// exception gives false.
        /// </summary>
        private static bool _f246e_(FTConnector gate)
        {
            try
            {
                if (gate != null && gate.component != null && gate.component._f26c6_ != FTObject.ObjectType._e133_ && gate._f1d68_ == FTObject._c297_.Digital)
                {
                    FTConnector last_digital = null;

                    foreach (FTConnector c in gate.component) if (c._f1d68_ == FTObject._c297_.Digital) last_digital = c;

                    if (gate == last_digital) return true;
                }
            }
            catch
            {
            }

            return false;

        }

        /// <summary>
        /// Has two modes. With tri null it scans comps: for each _f2a71_ component c and each of
        /// its connectors that passes _f246e_, it follows the link and starts a walk with c and
        /// that connector as start_obj and start_con. With tri set it is that walk. out_out chooses
        /// the rule and the display state, _f2c1f_ for true and _f2c9f_ for false.
        /// </summary>
        private static bool _f246f_(_cee_<FTComponent> comps, Dictionary<long, bool> tmp_rek_mark,
      bool is_logo_window, FTComponent tri, FTConnector c_con, FTComponent start_obj, FTConnector start_con, bool out_out)
        {
            bool ok = true;

            try
            {
                if (tri == null)
                {
                    foreach (FTComponent c in comps)
                    {
                        if (c._f2a71_)
                        {
                            foreach (FTConnector cc in c)
                            {
                                if (_f246e_(cc))
                                {
                                    var ncc = cc.connection;
                                    var nc = ncc == null ? null : ncc.component;

                                    if (nc != null)
                                    {
                                        // Each start gets a fresh set of marks.
                                        tmp_rek_mark.Clear();

                                        // In out_out mode the walk fails if it reaches another
                                        // connector that passes _f246e_. Then c, the linking line
                                        // when is_logo_window is set, and c's _f2a3b_ component
                                        // are painted.
                                        if (out_out && !_f246f_(comps, tmp_rek_mark, is_logo_window, nc, ncc,
                                            c, cc, true))
                                        {
                                            c.GraphProps._f267c_(out_out ? FTComponent.ComponentGraphics._f2670_._f2c1f_ :
                                                FTComponent.ComponentGraphics._f2670_._f2c9f_);

                                            ok = false;

                                            // The else belongs to the inner if, so the peer's line
                                            // is painted if it has one and cc's line only
                                            // otherwise. Nothing is painted unless is_logo_window
                                            // is set.
                                            if (is_logo_window) if (ncc.line != null)
                                                    ncc.line.GraphProps._f267c_(out_out ? FTLine._c124_._f2670_._f2c1f_ : FTLine._c124_._f2670_._f2c9f_);
                                                else if (ncc.connection.line != null)
                                                    ncc.connection.line.GraphProps._f267c_(out_out ? FTLine._c124_._f2670_._f2c1f_ : FTLine._c124_._f2670_._f2c9f_);

                                            var partner = c._f2a3b_;

                                            if (partner != null) partner.GraphProps._f267c_(out_out ? FTComponent.ComponentGraphics._f2670_._f2c1f_ :
                                                FTComponent.ComponentGraphics._f2670_._f2c9f_);
                                        }

                                        // Without out_out, the walk looks for a path back to c.
                                        // Components whose MoName is Digital.Logo.BufferD or
                                        // Digital.Logo.OutputQ are never used as starts.
                                        if (!out_out && c._f2633_.MoName != "Digital.Logo.BufferD" && c._f2633_.MoName != "Digital.Logo.OutputQ" &&
                                            !_f246f_(comps, tmp_rek_mark, is_logo_window, nc, ncc, c, cc,
                                            false))
                                        {
                                            c.GraphProps._f267c_(out_out ? FTComponent.ComponentGraphics._f2670_._f2c1f_ :
                                                FTComponent.ComponentGraphics._f2670_._f2c9f_);

                                            ok = false;

                                            if (is_logo_window) if (ncc.line != null)
                                                    ncc.line.GraphProps._f267c_(out_out ? FTLine._c124_._f2670_._f2c1f_ : FTLine._c124_._f2670_._f2c9f_);
                                                else if (ncc.connection.line != null)
                                                    ncc.connection.line.GraphProps._f267c_(out_out ? FTLine._c124_._f2670_._f2c1f_ : FTLine._c124_._f2670_._f2c9f_);

                                            var partner = c._f2a3b_;

                                            if (partner != null) partner.GraphProps._f267c_(out_out ? FTComponent.ComponentGraphics._f2670_._f2c1f_ :
                                                FTComponent.ComponentGraphics._f2670_._f2c9f_);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    return ok;
                }

                // Marked before the tests, so no branch below can re-enter tri.
                tmp_rek_mark[tri.ID] = true;

                // For example, c's last Digital connector D3 links to a non-last pin of block B,
                // and B's last Digital connector links back to c's D1. The walk crosses B, enters
                // c on D1, which is not start_con, and paints c.
                if (tri != null) if ((out_out && _f246e_(c_con)) || (!out_out && c_con != start_con && c_con.component == start_obj))
                    {
                        tri.GraphProps._f267c_(out_out ? FTComponent.ComponentGraphics._f2670_._f2c1f_ :
                            FTComponent.ComponentGraphics._f2670_._f2c9f_);

                        ok = false;
                    }

                // Without out_out the walk goes through any block except the two MoNames. With
                // out_out it goes only through _e133_ components, so output-to-output faults are
                // found only across chains of them.
                if ((!out_out && tri._f2633_.MoName != "Digital.Logo.BufferD" && tri._f2633_.MoName != "Digital.Logo.OutputQ") ||
                    (out_out && tri._f26c6_ == FTObject.ObjectType._e133_))
                {
                    foreach (FTConnector cc in tri)
                    {
                        var ncc = cc.connection;
                        var nc = ncc == null ? null : ncc.component;

                        // start_con is excluded so the walk does not return along the first link.
                        // Outside _e133_ components, the walk may leave a block only through a
                        // connector whose _f246e_ result differs from that of the entry connector
                        // c_con.
                        if (nc != null && ncc != start_con && !tmp_rek_mark.ContainsKey(nc.ID))
                        {
                            // hacks: connected logo blocks pins of different type

                            if (tri._f26c6_ == FTObject.ObjectType._e133_ || (_f246e_(c_con) != _f246e_(cc)))
                                if (!_f246f_(comps, tmp_rek_mark, is_logo_window, nc, ncc, start_obj, start_con, out_out))
                                {
                                    // A deeper failure sets ok to false without ending the loop.
                                    // The line of each link on the failing path is painted, here
                                    // without the is_logo_window test used at the start.
                                    ok = false;

                                    if (ncc.line != null)
                                        ncc.line.GraphProps._f267c_(out_out ? FTLine._c124_._f2670_._f2c1f_ : FTLine._c124_._f2670_._f2c9f_);
                                    else if (ncc.connection.line != null)
                                        ncc.connection.line.GraphProps._f267c_(out_out ? FTLine._c124_._f2670_._f2c1f_ : FTLine._c124_._f2670_._f2c9f_);
                                }
                        }
                    }
                }
            }
            catch
            {
            }

            // An exception ends the walk silently, and ok keeps whatever faults had already been
            // found.
            return ok;
        }

        // main function for circuit checks

        public static bool _f152e_(_cee_<FTComponent> comps, FTCircuit ref_circ, FTDomainTools._c210_ kb, _s19_ _f4658_,
          FTProject prj, _c11a_ warnings, BackgroundWorker _f2398_ = null)
        {
            // The checks themselves run in _f243f_. The result here only says whether any
            // component of ref_circ has _f26f7_ set afterwards, and an exception in either step
            // gives false.
            try
            {
                _f243f_(comps, ref_circ, kb, _f4658_, prj, warnings, _f2398_);

                foreach (FTComponent c in ref_circ.Components) if (c._f26f7_) return true;
            }
            catch
            {
            }

            return false;
        }

    }
}
