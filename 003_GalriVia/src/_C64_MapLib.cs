/*
 * Handles clipboard-style work on the component collection _f30a_ of a _c64_ map: cutting, copying
 * and inserting groups of components, looking objects up by ID or designation, and rendering the
 * map to a bitmap. GetClippedCopy is the shared step. It takes the collection from _f1358_ and
 * records every component, connector and connector line in it as a membership set. It then cuts
 * each reference that leads outside that set or onto a hidden layer. CutSelection and
 * CopySelection both build on it, and CopySelection runs it on a throwaway map of clones.
 * InsertComponents renames incoming components against designations already in use, and the Find
 * methods are linear scans that return the first match or null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.IO.Compression;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalriVia
{
    public partial class _c64_
    {
        /// <summary>
        /// combines fluidic tri-lines and makes a clipped copy
        /// </summary>
        /// <returns>clipped copy</returns>
        public _c64_._c65_<FTComponent> GetClippedCopy(bool combine_tri_lines)
        {
            // _f1358_ supplies the components to clip. An empty result returns null rather than an
            // empty collection, so callers such as CutSelection must check for null.
            _c64_._c65_<FTComponent> nc = _f1358_();
            if (nc.Count < 1)
                return null;

            // Keys are every component, connector and connector line in nc. Only the keys are
            // consulted below, as the set of what belongs to the clipped group. The set must be
            // complete before both the combine pass and the cleanup pass, since both test
            // membership against it.
            Dictionary<_c84_, long> cm = new Dictionary<_c84_, long>();
            foreach (FTComponent nci in nc)
            {
                cm[nci] = nci.ID;
                foreach (_c9c_ ncicj in nci)
                {
                    cm[ncicj] = ncicj.ID;
                    if (ncicj.line != null)
                        cm[ncicj.line] = ncicj.line.ID;
                }
            }
            if (combine_tri_lines) // remove all double lines if fluidic stuff
            {
                foreach (FTComponent nci in nc)
                {
                    try
                    {
                        // Runs two passes over the component's connectors: lv 0 buckets them by
                        // rounded centre X and lv 1 by rounded centre Y, so pairs on a shared
                        // vertical line and pairs on a shared horizontal line are both found. The
                        // list is fetched again from _f1617_ for each pass rather than reused.
                        for (int lv = 0; lv < 2; lv++)
                        {
                            List<_c9c_> cj = nci._f1617_();
                            Dictionary<int, List<_c9c_>> dbls_sorted = new Dictionary<int, List<_c9c_>>();
                            foreach (_c9c_ cjk in cj)
                            {
                                // Math.Round uses banker's rounding by default. Centres 9.6 and
                                // 10.4 both fall in bucket 10, 10.5 also goes to 10, and 11.5 goes
                                // to 12.
                                int bi = (int)Math.Round(lv == 1 ? cjk.Center.Y : cjk.Center.X);
                                if (!dbls_sorted.ContainsKey(bi))
                                    dbls_sorted[bi] = new List<_c9c_>(2);
                                dbls_sorted[bi].Add(cjk);
                            }
                            foreach (List<_c9c_> bl in dbls_sorted.Values)
                            {
                                // Only buckets holding exactly two connectors are candidates. A
                                // lone connector, or three or more sharing one coordinate, are
                                // left as they are.
                                if (bl.Count == 2)
                                {
                                    if (bl != null && bl.Count == 2)
                                    {
                                        _c9c_ cjki = bl[0], cjkj = bl[1];
                                        try
                                        {
                                            // The pair is combined when nci itself is of kind
                                            // _e67_, or when either partner component is not of
                                            // that kind. A connector without a connection throws
                                            // here, and the catch below skips just this pair.
                                            if (nci._f13cf_ == _c84_._f13cd_._e67_
                                                || cjki.connection.component._f13cf_ != _c84_._f13cd_._e67_
                                                || cjkj.connection.component._f13cf_ != _c84_._f13cd_._e67_)
                                            {
                                                // Both partner components must lie outside the
                                                // clipped set cm before _f1350_ is called with the
                                                // owning component and the two connectors.
                                                if (!cm.ContainsKey(cjki.connection.component) &&
                                                   !cm.ContainsKey(cjkj.connection.component))
                                                {
                                                    _f1350_(nci, cjki, cjkj);
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            // remove dangling references
            foreach (FTComponent nci in nc)
            {
                // Component-level references _f1369_ and _f15bc_ are kept only when they point at
                // an object inside the clipped set. Anything else is set to null, so the result
                // carries no link to components left behind.
                if (nci._f1369_ != null)
                    if (!cm.ContainsKey(nci._f1369_))
                        nci._f1369_ = null;
                if (nci._f15bc_ != null)
                    if (!cm.ContainsKey(nci._f15bc_))
                        nci._f15bc_ = null;

                foreach (_c9c_ ncicj in nci)
                {
                    // Applies the same membership test to the connector's own _f1625_ reference.
                    if (ncicj._f1625_ != null)
                        if (!cm.ContainsKey(ncicj._f1625_))
                            ncicj._f1625_ = null;
                    if (ncicj.connection != null)
                    {
                        // A connection survives only if the connector on the other end belongs to
                        // a component in the set.
                        bool consider_component = cm.ContainsKey(ncicj.connection.component);
                        if (consider_component)
                        {
                            // The connecting line may be stored on either end, so this connector's
                            // line is tried first and the partner's second.
                            _c80_ ncicjcm = ncicj.line ?? ncicj.connection.line;
                            if (ncicjcm != null)
                            {
                                int lv = ncicjcm._f138f_.layer;
                                // Because && binds tighter than ||, the connection is dropped when
                                // the line's layer is below 0 or above 255, or when that layer
                                // exists and is not visible. A null layer entry keeps it. For
                                // example, a line on layer 3 whose Layers[3].visible is false is
                                // cut.
                                if (lv < 0 || lv > 255 || this.Layers[lv] != null && !this.Layers[lv].visible)
                                    consider_component = false;
                                // While the line is kept, its own _f1369_ is cleared if it points
                                // outside the set. The _f1595_ of each of its _f15bd_ sub-elements
                                // gets the same check.
                                if (ncicjcm._f1369_ != null)
                                    if (!cm.ContainsKey(ncicjcm._f1369_))
                                        ncicjcm._f1369_ = null;
                                foreach (FTComponent._c90_ ncicjcmk in ncicjcm._f15bd_)
                                    if (ncicjcmk._f1595_ != null)
                                        if (!cm.ContainsKey(ncicjcmk._f1595_))
                                            ncicjcmk._f1595_ = null;
                            }
                        }
                        // Cutting a connection clears the line on whichever side holds it and
                        // breaks the link in both directions, so the partner no longer points back
                        // at this connector. When the partner is also in nc, it later finds its
                        // connection already null and skips this block.
                        if (!consider_component)
                        {
                            if (ncicj.line != null)
                                ncicj.line = null;
                            else if (ncicj.connection.line != null)
                                ncicj.connection.line = null;
                            ncicj.connection.connection = null;
                            ncicj.connection = null;
                        }
                    }
                }
                // Component sub-elements get the same outside-reference check as the line
                // sub-elements above.
                foreach (FTComponent._c90_ ncj in nci._f15bd_)
                    if (ncj._f1595_ != null)
                        if (!cm.ContainsKey(ncj._f1595_))
                            ncj._f1595_ = null;
            }

            // Returns the same collection that came from _f1358_; its objects are altered in
            // place, not cloned here.
            return nc;
        }

        public void ResetSelection()
        {
            // Every component in _f30a_, each of its connectors and each connector's line go back
            // to State.Normal, and lines also get _f843_ set to -1. InsertComponents calls this
            // before marking the newly inserted components Selected.
            foreach (FTComponent nci in _f30a_)
            {
                nci._f138f_.state = FTComponent._c87_.State.Normal;
                foreach (_c9c_ ncj in nci)
                {
                    ncj._f138f_.state = _c9c_._c9e_.State.Normal;
                    if (ncj.line != null)
                    {
                        ncj.line._f138f_.state = _c80_._c82_.State.Normal;
                        ncj.line._f138f_._f843_ = -1;
                    }
                }
            }
        }

        public void ResetLockedSelection()
        {
            // Unlike ResetSelection, only components that are not editable now are reset, and line
            // _f843_ values are left alone.
            foreach (FTComponent nci in _f30a_)
            {
                bool change = false;

                // When _f15a7_ is set, the layer is taken from the object returned by _f15a3_()
                // instead of from the component itself.
                int lv = nci._f15a7_ ? nci._f15a3_()._f138f_.layer : nci._f138f_.layer;
                // Uses the same precedence as in GetClippedCopy: a layer number outside 0 to 255,
                // or an existing layer whose editable flag is false, marks the component for
                // reset. A null layer entry does not.
                if (lv < 0 || lv > 255 || this.Layers[lv] != null && !this.Layers[lv].editable)
                    change = true;
                // A non-empty _f1598_ for which _f15a4_ returns false with the current Layers also
                // forces a reset.
                if (nci._f1598_ != null && nci._f1598_.Count > 0 && !nci._f15a4_(this.Layers))
                    change = true;
                if (change)
                {
                    nci._f138f_.state = FTComponent._c87_.State.Normal;
                    foreach (_c9c_ ncj in nci)
                    {
                        ncj._f138f_.state = _c9c_._c9e_.State.Normal;
                        if (ncj.line != null)
                            ncj.line._f138f_.state = _c80_._c82_.State.Normal;

                    }
                }
            }
        }

        public _c64_._c65_<FTComponent> CutSelection()
        {
            try
            {
                // GetClippedCopy(true) runs the combine pass and cuts outside references before
                // anything is removed. A null result means there is nothing to cut and is returned
                // as it is.
                _c64_._c65_<FTComponent> ncn = GetClippedCopy(true);
                if (ncn != null)
                {
                    _c64_._c65_<FTComponent> del_comp_env = new _c64_._c65_<FTComponent>();
                    // _f109e_ supplies a Hashtable that is looked up with each wire's _f842_
                    // value. Only entries that are _c80_ lines are used.
                    Hashtable ref_objs = _f109e_();
                    foreach (FTComponent ncni in ncn)
                    {
                        try
                        {
                            // For each component with _e6f_ wires, every wire whose _f842_ is
                            // positive and resolves to a line adds that line's _f1369_ component
                            // to a second removal list. An exception here skips only that
                            // component's wires; the component itself is still removed.
                            if (ncni._e6f_ != null)
                                foreach (FTComponent._c97_._c98_ ij in ncni._e6f_.wires)
                                    if (ij._f842_ > 0L && ref_objs.ContainsKey(ij._f842_) && ref_objs[ij._f842_] as _c80_ != null)
                                    {
                                        _c80_ ok = ref_objs[ij._f842_] as _c80_;
                                        if (ok._f1369_ != null)
                                            del_comp_env.Add(ok._f1369_);
                                    }
                        }
                        catch { }
                        _f30a_.Remove(ncni);
                    }
                    // The collected components are removed only after every clipped component has
                    // been handled, and they are not part of the returned collection.
                    foreach (FTComponent d in del_comp_env)
                        _f30a_.Remove(d);
                }
                return ncn;
            }
            catch { }

            // Any exception reaches here and yields null, even if some components were already
            // removed from _f30a_.
            return null;
        }

        /// <summary>
        /// adds components from another map and makes their designations unique
        /// </summary>
        /// <param name="new_comps">the components to add</param>
        public void InsertComponents(_c64_._c65_<FTComponent> new_comps, bool add_quotation_mark, bool do_auto_designation, bool consider_project, bool set_layer, bool change_selection, _c63_ prj, double comp_font_size, double con_font_size)
        {
            bool auto_changed_names;
            // _f112d_ is applied to the incoming components, with this map and the project, before
            // any designation is checked.
            _f112d_(new_comps, this, prj, out auto_changed_names, null);
            // desig maps every designation already taken to its component. Components with _f158b_
            // set are left out, so their names never block a new one. When two components share a
            // designation, the first one is kept.
            Dictionary<string, FTComponent> desig = new Dictionary<string, FTComponent>(_f30a_.Count);
            Dictionary<long, FTComponent> comps_ids = new Dictionary<long, FTComponent>(_f30a_.Count);
            foreach (FTComponent i in _f30a_)
            {
                if (!i._f158b_)
                    if (!desig.ContainsKey(i.designation))
                    {
                        desig.Add(i.designation, i);
                    }
            }
            // comps_ids indexes the incoming components by ID, so a later check can tell whether a
            // _f49f_ value points at another component in this same insert.
            foreach (FTComponent i in new_comps)
            {
                if (!comps_ids.ContainsKey(i.ID))
                {
                    comps_ids.Add(i.ID, i);
                }
            }
            FTComponent[] pimcs;
            // With consider_project, designations of project components from _f10c6_ are also
            // reserved. This happens only when _f10c8_ accepts this map, and only for components
            // without _f158b_ or _f15a7_ whose _f15cf_._f15c8_ is set.
            if (consider_project && prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(this))
            {
                pimcs = prj._f10da_._f10c6_();
                if (pimcs != null)
                    foreach (FTComponent pimc in pimcs)
                    {
                        if (!pimc._f158b_ && !pimc._f15a7_ && pimc._f15cf_._f15c8_ && !desig.ContainsKey(pimc.designation))
                        {
                            desig.Add(pimc.designation, pimc);
                        }
                    }
            }
            // Clearing the existing selection first means only the inserted components are left
            // selected when change_selection is true.
            if (change_selection)
                ResetSelection();
            Hashtable changed_names = new Hashtable(new_comps.Count);
            // These are the project-wide fluidic, component and electric designation parts, which
            // are written into each incoming format below.
            string fluid_des = _f11a3_(prj);
            string comp_des = _f11a4_(prj);
            string electric_des = _f11a5_(prj);
            _f119f_(prj);
            // project_refs maps each positive _f1624_._f6c_ on connectors of the reserved
            // components to the owning component, keeping the first owner found.
            Dictionary<long, FTComponent> project_refs = new Dictionary<long, FTComponent>(desig.Values.Count);

            foreach (FTComponent pimc in desig.Values)
            {
                foreach (_c9c_ nci in pimc)
                {
                    if (nci._f1624_ != null && nci._f1624_._f6c_ > 0)
                        if (!project_refs.ContainsKey(nci._f1624_._f6c_))
                            project_refs.Add(nci._f1624_._f6c_, pimc);
                }
            }
            foreach (FTComponent nci in new_comps)
            {
                // Unless _f1140_ is set, set_layer moves the component and its connectors' lines
                // onto layer _f113f_.
                if (set_layer && !_f1140_)
                {
                    nci._f138f_.layer = _f113f_;
                    foreach (_c9c_ ncj in nci)
                    {
                        if (ncj.line != null)
                            ncj.line._f138f_.layer = _f113f_;
                    }
                }
                if (change_selection)
                    nci._f138f_.state = FTComponent._c87_.State.Selected;
                // elem_num restarts at zero for each component, so its qualifying connectors are
                // named K1, K2 and so on in enumeration order.
                int elem_num = 0;
                foreach (_c9c_ ncj in nci)
                {
                    // A connector whose _f6c_ reference already belongs to a reserved component
                    // has that reference cleared: _f6c_ and _f1620_ become 0 and _f6e_ becomes
                    // null.
                    if (ncj._f1624_ != null && ncj._f1624_._f6c_ > 0 && project_refs.ContainsKey(ncj._f1624_._f6c_))
                    {
                        ncj._f1624_._f6c_ = 0;
                        ncj._f1624_._f1620_ = 0;
                        ncj._f1624_._f6e_ = null;
                    }
                    if (ncj._febf_ == _c84_._f13ce_._e73_ && ncj._f1624_ != null && !ncj._f1624_._f161f_)
                    {
                        ncj.designation = "K" + (++elem_num);
                    }
                }
                // Components with _f15a7_ set keep their designation untouched; all renaming below
                // applies only to the others.
                if (!nci._f15a7_)
                {
                    // _f158b_ components are exempt from uniqueness. At most they get a leading ?,
                    // and they pass their designation to connectors whose _f1624_._f161f_ is set.
                    if (nci._f158b_)
                    {
                        if (add_quotation_mark && !nci.designation.StartsWith("?"))
                            nci.designation = "?" + nci.designation;
                        foreach (_c9c_ ncj in nci)
                        {
                            if (ncj._f1624_ != null && ncj._f1624_._f161f_)
                                ncj.designation = nci.designation;
                        }
                    }
                    else
                    {
                        string old_desig = nci.designation;
                        string designation;
                        // For format-based designations, _f15c9_ assembles the text from a pattern
                        // c_order and the format's parts. The free part _f15c2_ is what gets
                        // renumbered.
                        if (nci._f15cf_._f15c8_)
                        {
                            // Project designation parts overwrite the format's own parts only
                            // where the matching flag (_f15c4_, _f15c6_ or _f15c5_) is set.
                            bool designation_is_auto = do_auto_designation;
                            if (nci._f15cf_._f15c4_) nci._f15cf_._f109a_ = fluid_des;
                            if (nci._f15cf_._f15c6_) nci._f15cf_._f109c_ = comp_des;
                            if (nci._f15cf_._f15c5_) nci._f15cf_._f109b_ = electric_des;
                            // The ? prefix is added to the free part only when automatic
                            // designation is off.
                            if (add_quotation_mark && !do_auto_designation)
                                if (!nci._f15cf_._f15c2_.StartsWith("?"))
                                    nci._f15cf_._f15c2_ = "?" + nci._f15cf_._f15c2_;
                            string new_desig = nci._f15cf_._f15c2_;
                            // The pattern comes from _f10b0_ according to the format's kind
                            // _f15c7_. If that entry is null, the fixed _c5b_ pattern for the same
                            // kind is used, with fluidic as the default in both places.
                            string c_order = _f10b0_.fluidic;
                            if (nci._f15cf_._f15c7_ == FTComponent._f15be_.Electric)
                                c_order = _f10b0_.electric;
                            else if (nci._f15cf_._f15c7_ == FTComponent._f15be_._e90_)
                                c_order = _f10b0_._f110d_;
                            if (c_order == null)
                            {
                                c_order = _c5b_._f89e_;
                                if (nci._f15cf_._f15c7_ == FTComponent._f15be_.Electric)
                                    c_order = _c5b_._f89f_;
                                else if (nci._f15cf_._f15c7_ == FTComponent._f15be_._e90_)
                                    c_order = _c5b_._f8a0_;
                            }
                            // Builds the first candidate from the project parts and the unchanged
                            // free part. The %CM% branch below usually replaces it.
                            designation = FTComponent._c91_._f15c9_(c_order, fluid_des, comp_des, nci._f15cf_._f15c0_, nci._f15cf_._f15c1_, new_desig, nci._f15cf_._f15c3_, electric_des, null);

                            int i = 2;
                            // Patterns containing %CM% are renumbered from a stem tmp plus a
                            // counter. All other patterns take the plain suffix loop in the else
                            // branch.
                            if (c_order != null && c_order.Contains("%CM%"))
                            {
                                string tmp = null;
                                if (designation_is_auto)
                                {
                                    try
                                    {
                                        // Auto mode strips all trailing digits and underscores
                                        // from the free part, so Valve_12 gives the stem Valve.
                                        // Numbering then starts at 1, because i is 2 and the
                                        // candidate uses i - 1. A regex failure falls back to the
                                        // manual stem below.
                                        tmp = Regex.Replace(nci._f15cf_._f15c2_, @"^(?<pre>.*?)[\d_]*$", "${pre}", RegexOptions.RightToLeft);
                                    }
                                    catch { designation_is_auto = false; }
                                }
                                if (!designation_is_auto)
                                {
                                    try
                                    {
                                        // Manual mode replaces only a trailing _digits suffix with
                                        // _ and continues from the trailing number. Valve_12 gives
                                        // stem Valve_ with i 13, so the first candidate is
                                        // Valve_12 again. V3 has no underscore suffix, giving stem
                                        // V3_ with i 4 and first candidate V3_3. Without trailing
                                        // digits, TryParse fails on the empty match and i stays 2.
                                        tmp = Regex.Replace(nci._f15cf_._f15c2_, @"_\d*$", "", RegexOptions.RightToLeft) + "_";
                                        Match m = Regex.Match(nci._f15cf_._f15c2_, @"\d+$", RegexOptions.RightToLeft);
                                        int number;
                                        if (m.Groups.Count > 0 && int.TryParse(m.Groups[0].ToString(), out number))
                                            i = number + 1;
                                    }
                                    catch { }
                                }
                                if (tmp == null) tmp = "";
                                // The counter loop below runs unless a referenced designation is
                                // found or _f49f_ points at another incoming component.
                                bool dont_use_use_name = true;
                                try
                                {
                                    // If the primary connector from _f161d_ references another
                                    // connector through _f1624_._f1621_, that connector's
                                    // designation is reused instead of a counter. It is looked up
                                    // in this map first and then in the project. A null prj or any
                                    // other exception is swallowed and leaves numbering on.
                                    _c9c_ pri = nci._f161d_();
                                    if (pri != null && pri._f1624_ != null && pri._f1624_._f161f_)
                                    {
                                        long ref_id = pri._f1624_._f1621_;
                                        _c9c_ safsf = FindConnector(ref_id);
                                        if (safsf == null)
                                            safsf = prj._f1b3_(ref_id);
                                        if (safsf != null)
                                            if (!string.IsNullOrEmpty(safsf.designation))
                                            {
                                                new_desig = safsf.designation;
                                                // A leading letter that the pattern already writes
                                                // before %CM% is dropped so it is not doubled. With
                                                // K%CM% in c_order, a referenced K5 becomes 5.
                                                if (new_desig != null && new_desig.Length > 1 && c_order.Contains(new_desig[0] + "%CM%"))
                                                    new_desig = new_desig.Substring(1);
                                                designation = FTComponent._c91_._f15c9_(c_order, nci._f15cf_._f109a_, nci._f15cf_._f109c_, nci._f15cf_._f15c0_, nci._f15cf_._f15c1_, new_desig, nci._f15cf_._f15c3_, nci._f15cf_._f109b_, null);
                                                dont_use_use_name = false;
                                            }
                                    }
                                }
                                catch { }
                                try
                                {
                                    // A positive _f49f_ naming another component in this insert
                                    // keeps the first candidate without renumbering.
                                    if (nci._f15cf_._f49f_ > 0 && comps_ids.ContainsKey(nci._f15cf_._f49f_))
                                        dont_use_use_name = false;
                                }
                                catch { }
                                // Because this is a do-while, at least one counter candidate is
                                // built even when the first candidate was free. The loop stops at
                                // the first designation not in desig. With stem Valve and i 2, the
                                // free part runs Valve1, Valve2 and so on. Past 100000 tries an
                                // error is logged and the last candidate is kept.
                                if (dont_use_use_name)
                                    do
                                    {
                                        designation = FTComponent._c91_._f15c9_(c_order, nci._f15cf_._f109a_, nci._f15cf_._f109c_, nci._f15cf_._f15c0_, nci._f15cf_._f15c1_, new_desig = tmp + (i - 1).ToString(), nci._f15cf_._f15c3_, nci._f15cf_._f109b_, null);
                                        if (i++ > 100000)
                                        {
                                            _cc4_.Error("i>100000");
                                            break;
                                        }
                                    } while (desig.ContainsKey(designation));
                            }
                            else
                            {
                                // Without %CM%, the designation becomes the whole free part plus a
                                // suffix while it is taken, and is not passed through _f15c9_. A
                                // taken M1 is tried as M1_2, M1_3 and so on, from i 2.
                                while (desig.ContainsKey(designation))
                                {
                                    designation = new_desig = nci._f15cf_._f15c2_ + "_" + i;
                                    if (i++ > 100000)
                                    {
                                        _cc4_.Error("i>100000");
                                        break;
                                    }
                                }
                            }
                            // The chosen free part is stored back so the format matches the new
                            // designation.
                            nci._f15cf_._f15c2_ = new_desig;
                        }
                        else
                        {
                            // For plain designations, a trailing _digits suffix is swapped for a
                            // counter that starts at 2. A taken P_4 is tried as P_2, P_3 and so
                            // on, and a taken P as P_2. The cap here is 1000000.
                            if (add_quotation_mark && !nci.designation.StartsWith("?"))
                                nci.designation = "?" + nci.designation;
                            designation = nci.designation;
                            string tmp = Regex.Replace(nci.designation, @"_\d*$", "", RegexOptions.RightToLeft) + "_";
                            int i = 2;
                            while (desig.ContainsKey(designation))
                            {
                                designation = tmp + i;
                                if (i++ > 1000000)
                                {
                                    _cc4_.Error("i>1000000");
                                    break;
                                }
                            }
                        }
                        // On a rename, each entry in _f142b_ that starts with the old name and a
                        // dot is rewritten to use the new name, but only when _f160c_ returns a
                        // positive value for the text after the dot. The old-to-new pair is
                        // recorded once in changed_names, and connectors with _f161f_ take the new
                        // designation.
                        if (old_desig != designation)
                        { // referencing new names
                            if (nci._f138f_._f1562_ != null && nci._f138f_._f1562_._f1435_ && nci._f138f_._f1562_._f142b_ != null)
                                for (int i2 = 0; i2 < nci._f138f_._f1562_._f142b_.Length; i2++)
                                {
                                    string was_ref = nci._f138f_._f1562_._f142b_[i2];
                                    if (was_ref.StartsWith(old_desig + "."))
                                    {
                                        if (nci._f160c_(was_ref.Substring(old_desig.Length + 1)) > 0)
                                            nci._f138f_._f1562_._f142b_[i2] = was_ref.Replace(old_desig + ".", designation + ".");
                                    }
                                }
                            if (!changed_names.ContainsKey(old_desig))
                                changed_names.Add(old_desig, designation);

                            nci.designation = designation;
                            foreach (_c9c_ ncj in nci)
                            {
                                if (ncj._f1624_ != null)
                                    if (ncj._f1624_._f161f_)
                                        ncj.designation = nci.designation;
                            }
                        }

                        // Reserving the final designation here makes later components in the same
                        // insert avoid it too.
                        if (!nci._f158b_)
                            if (!desig.ContainsKey(nci.designation))
                            {
                                desig.Add(nci.designation, nci);
                            }
                    }
                }
                // When the component has a _f1369_ object whose extent width is below 11, that
                // object's _f1232_ is set to the component's designation and _f13f8_ is called on
                // it.
                if (nci._f1369_ != null)
                    if (nci._f1369_._f138f_.extent.Width < 11)
                    {
                        nci._f1369_._f138f_._f1562_._f1232_ = new string[] { nci.designation };
                        nci._f1369_._f138f_._f13f8_();
                    }
            }

        }

        public static void OffsetComponents(_c64_._c65_<FTComponent> new_comps, PointD offset)
        {
            // Only each component's origin is shifted by offset; nothing else is changed by this
            // method.
            foreach (FTComponent nci in new_comps)
            {
                nci._f138f_.origin.Offset(offset);
            }
        }

        /// <summary>
        /// returns a clipped copy of the components
        /// </summary>
        /// <returns></returns>
        public _c64_._c65_<FTComponent> CopySelection()
        {
            // The copy is made on a temporary map constructed with a null _cb3_ argument, so
            // clipping never alters this map's objects. Its Layers array is a shallow Array.Clone
            // that shares the layer objects, and GetClippedCopy on the temporary map reads layer
            // visibility from it.
            _c64_ ref_prj = new _c64_((_cb3_)null);
            ref_prj.Layers = (_c64_._c66_[])this.Layers.Clone();
            // Clone(true, false, true) fills the temporary map. GetClippedCopy(false) then cuts
            // outside links on those clones without combining connectors, and a second Clone(true,
            // true, true) of the result is returned.
            ref_prj._f30a_ = Clone(true, false, true);
            ref_prj._f30a_ = ref_prj.GetClippedCopy(false);
            return ref_prj.Clone(true, true, true);
        }

        /// <summary>
        /// returns the first component that has the given id
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns>component that has the id</returns>
        public FTComponent FindComponent(long id)
        {
            // Scans in list order, so when IDs are duplicated the earliest component wins. Null
            // means not found.
            foreach (FTComponent nci in _f30a_)
            {
                if (nci.ID == id)
                    return nci;
            }
            return null;
        }

        /// <summary>
        /// returns the first connector that has the given id
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns>connector that has the id</returns>
        public _c9c_ FindConnector(long id)
        {
            // Searches the connectors of every component in order, so the cost grows with the
            // total number of connectors.
            foreach (FTComponent nci in _f30a_)
            {
                foreach (_c9c_ ncj in nci)
                {
                    if (ncj.ID == id)
                        return ncj;
                }
            }
            return null;
        }

        /// <summary>
        /// returns the first line that has the given id
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns>line that has the id</returns>
        public _c80_ FindLine(long id)
        {
            // Only lines reached through a connector's own line field are searched.
            foreach (FTComponent nci in _f30a_)
            {
                foreach (_c9c_ ncj in nci)
                {
                    if (ncj.line != null && ncj.line.ID == id)
                        return ncj.line;
                }
            }
            return null;
        }

        /// <summary>
        /// returns the first electric terminal component that has the given id
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns>component that has the id</returns>
        public FTComponent FindTerminal(long id)
        {
            foreach (FTComponent nci in _f30a_)
            {
                // Only _e69_ components with terminals are checked. The id is compared with each
                // terminal's _f65_, and the owning component is returned, not the terminal.
                if (nci._f13cf_ == _c84_._f13cd_._e69_ && nci._e69_ != null && nci._e69_.terminals != null)
                    foreach (FTComponent._c95_._c96_ ncjcm in nci._e69_.terminals)
                    {
                        if (ncjcm._f65_ == id)
                            return nci;
                    }
            }
            return null;
        }

        /// <summary>
        /// returns the first electric terminal component that has the given designation
        /// </summary>
        /// <param name="designation">the designation</param>
        /// <returns></returns>
        public FTComponent FindTerminalByDesignation(string designation, _c63_ prj)
        {
            // _f119f_ gives the format used to render each candidate's designation. A format-based
            // component matches either its stored designation or the text _f15d4_ builds from that
            // format with empty extra parts.
            DesignationFormat formt = _f119f_(prj);
            foreach (FTComponent nci in _f30a_)
            {
                if (nci._f13cf_ == _c84_._f13cd_._e69_)
                {
                    if (nci._f15cf_._f15c8_)
                    {
                        if (nci.designation == designation)
                            return nci;
                        if (nci._f15d4_(formt, true, "", "", "", "", "", "") == designation)
                            return nci;
                    }
                    else
                    {
                        if (nci.designation == designation)
                            return nci;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// returns the electric cable components that have the given designation
        /// </summary>
        /// <param name="designation">the designation</param>
        /// <returns></returns>
        public FTComponent[] FindCables(string designation)
        {
            try
            {
                List<FTComponent> found = new List<FTComponent>();
                // Collects every _e70_ component whose stored designation equals the argument
                // exactly. Unlike FindCableByDesignation, formatted designations are not
                // considered.
                foreach (FTComponent nci in _f30a_)
                {
                    if (nci._f13cf_ == _c84_._f13cd_._e70_)
                    {
                        if (nci.designation == designation)
                            found.Add(nci);
                    }
                }
                // No match returns null, not an empty array, and so does any exception.
                return found.Count > 0 ? found.ToArray() : null;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// returns the first electric cable component that has the given id
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns>component that has the id</returns>
        public FTComponent FindCable(long id)
        {
            foreach (FTComponent nci in _f30a_)
            {
                // Performs the same scan as FindTerminal, but over the _f65_ values of _e70_
                // cables.
                if (nci._f13cf_ == _c84_._f13cd_._e70_ && nci._e70_ != null && nci._e70_.cables != null)
                    foreach (FTComponent._c99_._c9a_ ncjcm in nci._e70_.cables)
                    {
                        if (ncjcm._f65_ == id)
                            return nci;
                    }
            }
            return null;
        }

        /// <summary>
        /// returns the first electric cable component that has the given designation
        /// </summary>
        /// <param name="designation">the designation</param>
        /// <returns></returns>
        public FTComponent FindCableByDesignation(string designation, _c63_ prj)
        {
            // Mirrors FindTerminalByDesignation, but for _e70_ components.
            DesignationFormat formt = _f119f_(prj);
            foreach (FTComponent nci in _f30a_)
            {
                if (nci._f13cf_ == _c84_._f13cd_._e70_)
                {
                    if (nci._f15cf_._f15c8_)
                    {
                        if (nci.designation == designation)
                            return nci;
                        if (nci._f15d4_(formt, true, "", "", "", "", "", "") == designation)
                            return nci;
                    }
                    else
                    {
                        if (nci.designation == designation)
                            return nci;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// returns the connectors that reference the given id
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns></returns>
        public _c9c_[] FindReferencingConnectors(long id)
        {
            List<_c9c_> ret = new List<_c9c_>();
            // Collects all connectors whose _f1624_._f6c_ equals id. It returns null when there
            // are none, so callers must not expect an empty array.
            foreach (FTComponent nci in _f30a_)
            {
                foreach (_c9c_ ncj in nci)
                {
                    if (ncj._f1624_ != null && ncj._f1624_._f6c_ == id)
                    {
                        ret.Add(ncj);
                    }
                }
            }
            return ret.Count > 0 ? ret.ToArray() : null;
        }

        /// <summary>
        /// returns the first object that has the given id
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns>object that has the id</returns>
        public _c84_ FindObject(long id)
        {
            // Each component is tested before its connectors, and each connector before its line,
            // so the first object with the ID in that order is returned.
            foreach (FTComponent nci in _f30a_)
            {
                if (nci.ID == id)
                    return nci;
                foreach (_c9c_ ncj in nci)
                {
                    if (ncj.ID == id)
                        return ncj;
                    if (ncj.line != null && ncj.line.ID == id)
                        return ncj.line;
                }
            }
            return null;
        }

        /// <summary>
        /// returns the first sub element that has the given id
        /// </summary>
        /// <param name="id">the id</param>
        /// <param name="ref_obj">the owner of the sub element</param>
        /// <returns>sub element that has the id</returns>
        public FTComponent._c90_ FindSubElement(long id, out _c84_ ref_obj)
        {
            // A component's own _f15bd_ sub-elements are checked before those of its connectors'
            // lines. ref_obj receives the owner of the match, either the component or the line,
            // and is null when nothing matches.
            foreach (FTComponent nci in _f30a_)
            {
                foreach (FTComponent._c90_ ncj in nci._f15bd_)
                {
                    if (ncj.ID == id)
                    {
                        ref_obj = nci;
                        return ncj;
                    }
                }
                foreach (_c9c_ ncj in nci)
                {
                    if (ncj.line != null)
                    {
                        foreach (FTComponent._c90_ k in ncj.line._f15bd_)
                        {
                            if (k.ID == id)
                            {
                                ref_obj = ncj.line;
                                return k;
                            }
                        }
                    }
                }
            }
            ref_obj = null;
            return null;
        }

        public Bitmap RenderBitmap(Graphics g, int w, int h, double scale)
        {
            // Falls back to the graphics clip size for any dimension passed as 0 or less, and uses
            // the given scale with the default pixel format.
            return RenderBitmap(g, w, h, scale, false, 0, null);
        }

        public Bitmap RenderBitmap(int w, int h, int pixel_format)
        {
            // Passes no graphics and scale 0, so the drawing is fitted to the bitmap. w and h must
            // be positive here: otherwise reading VisibleClipBounds from null throws, and the
            // catch returns null.
            return RenderBitmap(null, w, h, 0d, false, pixel_format, null);
        }

        public Bitmap RenderBitmap(Graphics g, int w, int h, double scale, bool force_width, int pixel_format, BackgroundWorker worker)
        {
            // An empty map gives null, as does any exception or a failed draw.
            if (_f30a_.Count > 0)
            {
                try
                {
                    // A non-positive w or h falls back to the graphics' visible clip size.
                    int width = w > 0 ? w : (int)g.VisibleClipBounds.Width;
                    int height = h > 0 ? h : (int)g.VisibleClipBounds.Height;
                    FTComponent._c87_._c89_._c8a_ draw_options = new FTComponent._c87_._c89_._c8a_(true, true, true, true, true, true, true);
                    draw_options._f1514_ = true;
                    _se_ bounds = this._f11d2_(draw_options);
                    // force_width keeps the drawing's aspect ratio. For example, width 800 with
                    // bounds 400 by 100 gives height 200.
                    if (force_width)
                        height = (int)(width * bounds.Height / bounds.Width);
                    double zoom = 1d;
                    double margin = 0d;
                    Rectangle area = new Rectangle(0, 0, width, height);
                    // A positive scale is used as the zoom with no margin. Otherwise the area
                    // shrinks by 1 pixel on each side and the zoom fits the bounds into it: 800 by
                    // 200 becomes 798 by 198, and bounds 400 by 100 give min(1.98, 1.995) = 1.98.
                    // Bounds under 1 in either direction keep zoom 1.
                    if (scale > 0d)
                        zoom = scale;
                    else
                    {
                        margin = 1d;
                        area.Inflate((int)-margin, (int)-margin);
                        if (bounds.Height < 1d || bounds.Width < 1d)
                            zoom = 1d;
                        else
                            zoom = Math.Min(area.Height / bounds.Height, area.Width / bounds.Width);
                    }
                    // A pixel_format below 1 takes the Bitmap default format; otherwise
                    // _c5b_._f105b_ turns the number into a format.
                    Bitmap bmp = pixel_format < 1 ? new Bitmap(width, height) : new Bitmap(width, height, _c5b_._f105b_(pixel_format));
                    using (Graphics bmp_graphics = Graphics.FromImage(bmp))
                    {
                        bmp_graphics.Clear(Color.White);
                        // The offset moves the bounds' corner to the margin and centres the
                        // leftover space. (area.Width - bounds.Width * zoom) / zoom / 2 is half
                        // the free width in drawing units.
                        _sd_ offset = new _sd_(-(margin / zoom - bounds.X + (area.Width - bounds.Width * zoom) / zoom / 2d),
                            -(margin / zoom - bounds.Y + (area.Height - bounds.Height * zoom) / zoom / 2d));
                        // Drawing uses 99 percent of the zoom. When _f1219_ returns false, the
                        // bitmap is disposed and null is returned instead of a partial image.
                        if (!_f1219_(bmp_graphics, offset, zoom * 0.99, false, false, worker))
                        {
                            bmp.Dispose();
                            return null;
                        }
                    }
                    return bmp;
                }
                catch { }
            }
            return null;
        }
    }
}
