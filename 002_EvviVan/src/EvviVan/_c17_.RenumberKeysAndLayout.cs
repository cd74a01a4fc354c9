/*
 * Runs an interactive renumbering of component designations on the current circuit, and holds the
 * canvas key handling, overlay layout and ruler drawing of this editor form. The renumbering
 * method reads filter and sort settings from a settings dialog. It lets _f5ce_ split the circuit's
 * components into those to renumber and those to keep, and collects the numbers already taken per
 * prefix key across the project. It then walks the chosen components one by one through a second
 * dialog that proposes the next free number and lets the user accept, ignore, step back, abort or
 * cancel. The key handlers move the selection with the arrow keys and close a move through _f220a_
 * when the key is released. _f5d7_ places the overlay controls, redraws both rulers and updates
 * the page splitters, and the two ruler painters share one tick calculation along different axes.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using GalriVia;
using FTControls;

namespace EvviVan
{
    public partial class _c17_:Form
    {
        #region Form methods, properties and delegates

        /// <summary>
        /// Returns true only when no cancel occurred and the walk passed the last selected
        /// component; an empty selection commits and returns true at once. PDlg and next_counter
        /// are passed by ref so a caller can reuse the settings dialog and the per-key counters
        /// over several calls. A null PDlg is created and shown here, and a null next_counter is
        /// replaced by an empty dictionary.
        /// </summary>
        public bool _f5b8_(ref _cbc_ PDlg, ref Dictionary<string, int> next_counter, FTProject prj, bool renumber_single_page)
        {
            bool Default = true; // whether to use the default function to renumber components according to location or
                                 // if the components will be selected one-by-one in the order the user chooses

            try
            {
                // Without a circuit or components no dialog is shown and nothing changes.
                if (_f288_ == null || _f288_.Components.Count <= 0) return false;
                if (PDlg == null)
                {                    
                    // The first call opens the settings dialog with _e3f_ as the initial criterion
                    // value; any answer but OK returns false before the circuit is touched.
                    PDlg = new _cbc_(false, true, true, true, true, true, _cbc_._f1cc6_._e3f_);
                    if (PDlg.ShowDialog() != DialogResult.OK) return false;
                }

                // These three project values feed _f5ad_ and BuildDesignationPrefix, so the
                // counter keys depend on them as well as on the component.
                string prjDesignation = _f288_._f2143_(prj);
                string prjArtNumber = _f288_._f2144_(prj);
                string prjSerialNumber = _f288_._f2145_(prj);
                
                // Manual placement lets the dialog reopen where the per-component dialog last
                // stood when the user steps back before the first component.
                PDlg.StartPosition = FormStartPosition.Manual;

                // This _f216f_ call is matched by the _f2171_ call after the walk; the key
                // handlers below use the same pair around arrow-key moves.
                _f288_._f216f_();
                _f288_._f21d5_(false);

                // Each pass rebuilds the selection from the current dialog settings. A pass
                // repeats only when the user steps back before the first component and confirms
                // the settings dialog again, which sets reselect.
                while (true)
                {
                    //get settings from PDlg:
                    bool use_all = PDlg._f5bd_;
                    bool use_fluidic = PDlg._f5be_;
                    bool use_electric = PDlg._f5bf_;
                    bool use_userdefined = PDlg._f5c0_;
                    bool renumber_autom = PDlg._f5c1_;
                    bool done_to_end = PDlg._f5c2_;

                    // done_comps starts with the components excluded from renumbering; each
                    // visited component is added after its dialog and removed again on undo.
                    FTCircuit._cee_<FTComponent> done_comps = new FTCircuit._cee_<FTComponent>(_f288_.Components.Count, _f288_._f1ddc_);
                    List<FTDomainTools._s2_> Components = new List<FTDomainTools._s2_>();
                    // comps_list maps an ID back to its component, because the sort works on _s2_
                    // records that hold only the ID and the origin and extent.
                    Dictionary<long, FTComponent> comps_list = new Dictionary<long, FTComponent>(_f288_.Components.Count);

                    //Zusammenstellung der Components
                    _f5ce_(_f288_, use_all, use_fluidic, use_electric, use_userdefined, renumber_autom, done_comps, Components, comps_list);

                    try
                    {
                        FTComponent c = null;
                        // One per-component dialog is reused for every component and opens at the
                        // settings dialog's position.
                        _cba_ PDlg1 = new _cba_(this.Text);
                        // Success turns false on cancel or on a refused settings dialog; reselect
                        // asks the outer loop for a fresh pass.
                        bool Success = true;
                        bool reselect = false;

                        PDlg1.StartPosition = FormStartPosition.Manual;
                        PDlg1.Location = PDlg.Location; // get location from PDlg

                        // cs holds the walk order; it is filled only if the sorted list keeps the
                        // same count as the unsorted one.
                        FTComponent[] cs = new FTComponent[Components.Count];

                        try
                        {
                            // Each case passes the matching _s2_._f5a9_ value to _f5ac_ and takes
                            // the returned array as the new order; a criterion not listed keeps
                            // the order in which _f5ce_ found the components.
                            switch (PDlg._f5a8_)
                            { // modify the list of components to be renumbered according to the selected criterion

                                case _cbc_._f1cc6_._e45_:
                                    Components = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(Components.ToArray(), FTDomainTools._s2_._f5a9_._e45_));
                                    break;

                                case _cbc_._f1cc6_._e46_:
                                    Components = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(Components.ToArray(), FTDomainTools._s2_._f5a9_._e46_));
                                    break;

                                case _cbc_._f1cc6_._e40_:
                                    Components = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(Components.ToArray(), FTDomainTools._s2_._f5a9_._e40_));
                                    break;

                                case _cbc_._f1cc6_._e3f_:
                                    Components = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(Components.ToArray(), FTDomainTools._s2_._f5a9_._e3f_));
                                    break;

                                case _cbc_._f1cc6_._e42_:
                                    Components = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(Components.ToArray(), FTDomainTools._s2_._f5a9_._e42_));
                                    break;

                                case _cbc_._f1cc6_._e41_:
                                    Components = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(Components.ToArray(), FTDomainTools._s2_._f5a9_._e41_));
                                    break;

                                case _cbc_._f1cc6_._e43_:
                                    Components = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(Components.ToArray(), FTDomainTools._s2_._f5a9_._e43_));
                                    break;

                                case _cbc_._f1cc6_._e44_:
                                    Components = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(Components.ToArray(), FTDomainTools._s2_._f5a9_._e44_));
                                    break;
                            }

                            // convert FTComponent's ID to FTComponent objects:
                            if (Components.Count == cs.Length)
                            {
                                // With done_to_end set, components that have _f2a26_ set, or that
                                // have _f2a7f_ set and _f802_ of at least 1, go behind all the
                                // others and keep their sorted order. Example: sorted A, B, C
                                // where only B meets that condition gives A, C, B.
                                if (done_to_end)
                                {
                                    int c_index = 0;
                                    FTCircuit._cee_<FTComponent> di = new FTCircuit._cee_<FTComponent>(Components.Count, _f288_._f1ddc_);

                                    foreach (FTDomainTools._s2_ Item in Components)
                                    {
                                        FTComponent d = comps_list[Item.ID];

                                        if (!d._f2a26_ && (!d._f2a86_._f2a7f_ || d._f2a86_._f802_ < 1))
                                        {
                                            cs[c_index++] = d;
                                            continue;
                                        }

                                        di.Add(d);
                                    }

                                    foreach (FTComponent d in di)
                                    { // gleichen d.h.Componente an Ende schieben
                                        cs[c_index++] = d;
                                    }
                                }
                                else
                                {
                                    // Without done_to_end the sorted order is taken as it is.
                                    int c_index = 0;
                                    foreach (FTDomainTools._s2_ Item in Components)
                                    {
                                        cs[c_index++] = comps_list[Item.ID];
                                    }
                                }
                            }
                        }
                        catch { }

                        //	generate a list of already used designations:
                        Hashtable cds = new Hashtable();
                        // Maps a prefix key to the numbers already taken under it; the bool value
                        // only marks presence. It is filled before the walk so that proposals skip
                        // numbers held by components that are not being renumbered.
                        Dictionary<string, Dictionary<int, bool>> used_numbers = new Dictionary<string, Dictionary<int, bool>>();
                        int designation_nr;
                        string designation_pre_temp;
                        try
                        {
                            foreach (FTComponent c0 in done_comps)
                            {
                                // A kept component counts as taken unless _f2718_ is set and the
                                // ID in its _f2719_ belongs to a component being renumbered.
                                if (!c0._f2718_ || !comps_list.ContainsKey(c0._f2719_))
                                {
                                    // _f5ad_ returns the key and puts the number in
                                    // designation_nr; an empty key or a negative number reserves
                                    // nothing.
                                    designation_pre_temp = _f5ad_(prjDesignation, prjArtNumber, prjSerialNumber, c0, out designation_nr);
                                    if (!string.IsNullOrEmpty(designation_pre_temp) && designation_nr >= 0)
                                    {
                                        if (!used_numbers.ContainsKey(designation_pre_temp))
                                            used_numbers[designation_pre_temp] = new Dictionary<int, bool>();
                                        if (!used_numbers[designation_pre_temp].ContainsKey(designation_nr))
                                            used_numbers[designation_pre_temp].Add(designation_nr, true);
                                    }
                                }
                            }
                        }
                        catch { }

                        //renumbering in complete project:
                        try
                        {
                            // Without a project only the current circuit's numbers are reserved.
                            if (prj != null)
                            {
                                bool IsCurrent_page = false;
                                // IsCurrent_page is set once the loop reaches the current circuit
                                // and stays set, so it applies to the pages after it, and only
                                // when renumber_single_page is false. Those pages go through
                                // _f5ce_ with the same filters and only their unselected
                                // components reserve numbers; every other page reserves all of its
                                // components.
                                foreach (FTCircuit other_circuit in prj._f32a9_)
                                {
                                    if (other_circuit == _f288_) // FTCircuit p_circuit selected
                                    {
                                        IsCurrent_page = !renumber_single_page;
                                        continue;
                                    }

                                    string prjDesignation_temp = other_circuit._f2143_(prj);
                                    string prjArtNumber_temp = other_circuit._f2144_(prj);
                                    string prjSerialNumber_temp = other_circuit._f2145_(prj);
                                    FTCircuit._cee_<FTComponent> done_comps_temp = new FTCircuit._cee_<FTComponent>(other_circuit.Components.Count, other_circuit._f1ddc_);
                                    if (IsCurrent_page)
                                    {
                                        List<FTDomainTools._s2_> Components_temp = new List<FTDomainTools._s2_>();
                                        Dictionary<long, FTComponent> comps_list_temp = new Dictionary<long, FTComponent>(other_circuit.Components.Count);
                                        _f5ce_(other_circuit, use_all, use_fluidic, use_electric, use_userdefined, renumber_autom, done_comps_temp, Components_temp, comps_list_temp);
                                    }
                                    else
                                        done_comps_temp.AddRange(other_circuit.Components);

                                    foreach (FTComponent c0 in done_comps_temp)
                                    {
                                        // The linked-ID test here still uses the current circuit's
                                        // comps_list.
                                        if (!c0._f2718_ || !comps_list.ContainsKey(c0._f2719_))
                                        {
                                            designation_pre_temp = _f5ad_(prjDesignation_temp, prjArtNumber_temp, prjSerialNumber_temp, c0, out designation_nr);
                                            if (!string.IsNullOrEmpty(designation_pre_temp) && designation_nr >= 0)
                                            {
                                                if (!used_numbers.ContainsKey(designation_pre_temp))
                                                    used_numbers[designation_pre_temp] = new Dictionary<int, bool>();
                                                if (!used_numbers[designation_pre_temp].ContainsKey(designation_nr))
                                                    used_numbers[designation_pre_temp].Add(designation_nr, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }

                        // ci indexes cs. It moves forward on accept and back on undo, and the do
                        // loop ends once it passes the last entry.
                        int ci = 0;
                        if (next_counter == null) next_counter = new Dictionary<string, int>();

                        //Bearbeiten der Componente und renumbering association
                        if (cs.Length > 0)
                            do // prepareation of the individual component
                            {
                                #region Renumber current component

                                // Only one component is highlighted at a time: the previous one is
                                // reset with _f267f_ before the next gets the animated highlight.
                                if (c != null) c.GraphProps._f267f_();
                                c = null;
                                FTComponent c1 = cs[ci];
                                //highlight current selected component:
                                c = c1;
                                c1.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);

                                string Designation = c1.designation;
                                // cds keeps the designation seen on the first visit to each ID.
                                // Revisits after an undo do not overwrite it, so the dialog is
                                // given that first designation.
                                if (!cds.Contains(c1.ID)) cds.Add(c1.ID, Designation);

                                FTCircuit._cee_<FTComponent> p_comps = new FTCircuit._cee_<FTComponent>();
                                p_comps.Add(c1);
                                FTCircuit._cee_<FTComponent> all_comps = _f288_.Components;
                                // A new number is proposed only on the first visit and only when
                                // _f2a26_ is clear. A component already in done_comps was visited
                                // before and is now reached again by undo, so it keeps its current
                                // designation.
                                bool added_to_components = !c1._f2a26_;

                                //remove component from collection temporarily:
                                if (done_comps.Contains(c1))
                                {
                                    done_comps.Remove(c1);
                                    added_to_components = false;
                                }
                                // The circuit's collection is swapped for done_comps, which lacks
                                // c1, while the proposal is built, and all_comps is put back
                                // before the dialog opens.
                                _f288_.Components = done_comps;


                                //preparation for renumbering:
                                // make a copy for future use:
                                FTComponent._c137_ saved_props = c1._f2a86_.Clone();
                                // saved_props and saved_designation let Ignore and Cancel put the
                                // component back exactly as it was before this visit's proposal.
                                string saved_designation = c1.designation;
                                if (added_to_components)
                                {
                                    // Components with _f2a7f_ take the prefix source from _f2a7a_,
                                    // others from designation.
                                    string p = c1._f2a86_._f2a7f_ ? c1._f2a86_._f2a7a_ : c1.designation;
                                    // The pattern strips trailing digits and underscores, and the
                                    // '?' is then trimmed: '?K12' yields 'K' and 'M_3' yields 'M'.
                                    // A source made only of digits leaves an empty prefix, and no
                                    // number is proposed.
                                    string prefix = Regex.Replace(p, @"^(?<pre>.*?)[\d_]*$", "${pre}",
                                          RegexOptions.RightToLeft);
                                    if (prefix != null)
                                    {
                                        prefix = prefix.TrimStart('?');
                                        if (prefix.Length > 0)
                                        {
                                            // The counter key combines the project values, the
                                            // component and the prefix, so next_counter and
                                            // used_numbers count separately per key.
                                            string counter_key = BuildDesignationPrefix(prjDesignation, prjArtNumber, prjSerialNumber, c1,
                                                prefix);
                                            if (!used_numbers.ContainsKey(counter_key))
                                                used_numbers.Add(counter_key, new Dictionary<int, bool>());
                                            // A key seen for the first time starts counting at 1.
                                            if (!next_counter.ContainsKey(counter_key))
                                                next_counter.Add(counter_key, 1);
                                            // The proposal is the first number at or above the
                                            // stored counter that is not yet taken. Example:
                                            // counter 1 with 1, 2 and 4 taken gives 3. The number
                                            // is not marked as taken until the dialog returns.
                                            int number = next_counter[counter_key];
                                            if (Default)
                                                while (used_numbers[counter_key].ContainsKey(number))
                                                {
                                                    number++;
                                                }
                                            else
                                            {
                                                foreach (int nr in used_numbers[counter_key].Keys)
                                                    if (nr >= number) number = nr + 1;
                                            }

                                            if (c1._f2a86_._f2a7f_) //wenn Crossreference object
                                            {
                                                // adjust all references and thus automatically renumber object designation:
                                                string designating_system = _f288_._f213b_(prj, c1._f2a86_.designating_system);
                                                string id = designating_system;
                                                string ref_part1 = c1._f2a86_._f668_;
                                                string ref_part2 = c1._f2a86_._f66a_;
                                                string ref_part3 = c1._f2a86_._f2a78_;
                                                string ref_part4 = c1._f2a86_._f2a79_;

                                                // For these components only the numbered part
                                                // _f2a7a_ is set directly. The full designation is
                                                // then rebuilt by _c137_._f2a80_ from the
                                                // designating system, the four reference parts and
                                                // the new part.
                                                c1._f2a86_._f2a7a_ = counter_key = prefix + number.ToString();
                                                counter_key = FTComponent._c137_._f2a80_(id, ref_part1, ref_part2, ref_part3, ref_part4, counter_key, c1._f2a86_._f2a7b_, c1._f2a86_._f669_, null);
                                            }
                                            else
                                                counter_key = prefix + number.ToString();

                                            // The proposal is written before the dialog opens, so
                                            // the dialog gets the component already carrying it.
                                            c1.designation = counter_key;
                                        }
                                    }
                                }

                                //reassign components to circuit:
                                done_comps.Add(c1);

                                // The full collection must be back in place before the dialog and
                                // the later _f744_ refresh run.
                                _f288_.Components = all_comps;   //reassignment of component collection

                                // The dialog gets the first-visit designation from cds together
                                // with the component, circuit, project and three settings taken
                                // from ParentWnd.
                                PDlg1.Setup(
                                    (string)cds[c1.ID],
                                    c1,          //FTComponent p_comps_ShowChange
                                    _f288_,      //FTCircuit p_circuit
                                    prj,         //FTProject p_project
                                    ParentWnd._f10b3_,
                                    ParentWnd._f11e2_._f11b1_,
                                    ParentWnd._f11e2_._f11b2_);

                                DialogResult result = DialogResult.OK;

                                // Any result but Cancel keeps the walk going. Ignore restores the
                                // component, Abort stops but keeps earlier changes, and other
                                // results accept the designation.
                                if ((result = PDlg1.ShowDialog()) != DialogResult.Cancel)
                                {
                                    if (result == DialogResult.Ignore) // Ignore: restore the previous designation
                                    {
                                        c1._f2a86_ = saved_props;
                                        c1.designation = saved_designation; 
                                    }

                                    // Connectors and _f744_ are refreshed only when the
                                    // designation differs from the one at the start of this visit,
                                    // or when _f2431_ differs from the saved _f2a7c_.
                                    if (Designation != c1.designation || c1._f2a86_._f2431_ != saved_props._f2a7c_)
                                    {
                                        // Connectors whose _f2b19_ has _f2b01_ set take the
                                        // component's designation.
                                        foreach (FTConnector d1 in c1)
                                        {
                                            // update branch designations:
                                            if (d1._f2b19_ != null && d1._f2b19_._f2b01_)
                                                d1.designation = c1.designation;
                                        }

                                        FTCircuit._f744_(_f288_, prj, ParentWnd._f809_);
                                    }

                                    // Abort leaves Success true, so the changes so far are
                                    // committed under the renumber action name. The method still
                                    // returns false because ci has not reached the end.
                                    if (result == DialogResult.Abort)
                                    {
                                        break;
                                    }

                                    //record used designation number for the protocol:
                                    try
                                    {
                                        int nr;
                                        // The number the component ends up with is read back, so
                                        // it moves the counter whichever way the dialog closed. On
                                        // undo the counter is set one below that number and
                                        // nothing is marked taken. Otherwise the number is marked
                                        // taken and the counter set to it. Example: after number 3
                                        // is accepted the counter is 3; the next proposal under
                                        // that key starts at 3, finds it taken and offers 4. An
                                        // exception skips the counter update for this component.
                                        string used_key = _f5ad_(prjDesignation, prjArtNumber, prjSerialNumber, c1, out nr);
                                        if (!string.IsNullOrEmpty(used_key))
                                        {
                                            if (PDlg1._f1905_) nr--;
                                            if (!PDlg1._f1905_ && nr >= 0) used_numbers[used_key][nr] = true;
                                            next_counter[used_key] = nr;
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    //cancel renumbering:
                                    c1._f2a86_ = saved_props;
                                    c1.designation = saved_designation;
                                    // Cancel restores only this component; Success false makes the
                                    // tail call _f220c_ instead of committing.
                                    Success = false;
                                    break; //cancelled
                                }

                                //undo, show the previous component or the next component
                                if (PDlg1._f1905_)
                                {
                                    // Undo drops the current component from done_comps so it gets
                                    // a fresh proposal when it is reached again. The previous
                                    // component is still in done_comps, so it is shown with its
                                    // current designation.
                                    ci--; // undo: show the previous component
                                    done_comps.Remove(c1);
                                }
                                else
                                    ci++; // show next component

                                // went back before the first component: show the settings dialog again
                                if (ci < 0)
                                {
                                    // The highlight is cleared and all views repainted before the
                                    // settings dialog reopens at the per-component dialog's
                                    // position.
                                    if (c != null) c.GraphProps._f267f_();
                                    ParentWnd.InvalidateAllViews(_f288_, true);
                                    PDlg.Location = PDlg1.Location;
                                    if (PDlg.ShowDialog() != DialogResult.OK)
                                    {
                                        Success = false;
                                        break;
                                    }
                                    // The undo flag is cleared so the next pass moves forward.
                                    // reselect makes the outer loop rebuild the selection and
                                    // restart without calling _f220a_ or _f220c_.
                                    PDlg1._f1905_ = false;
                                    reselect = true;
                                    break;
                                }


                                #endregion
                                //Unterbrechungsbedingung
                            } while (ci < cs.Length);

                        if (reselect) continue;

                        //write back temporary results:
                        if (c != null) c.GraphProps._f267f_();
                        // On success the walk is committed under the action name
                        // ~UndoActionRenumberDesignations; on a cancel _f220c_ is called instead.
                        if (Success)
                            _f288_._f220a_("~UndoActionRenumberDesignations", true);
                        else
                            _f288_._f220c_();
                        // Closes the _f216f_ call made before the loop, on both outcomes.
                        _f288_._f2171_();

                        //Update die Komponenten am Diagramm
                        if (prj != null)
                        {
                            // With a project, _f744_ runs across it and the project marks this
                            // circuit as changed.
                            prj._f744_(ParentWnd._f809_);
                            prj.SetChangedFlag(_f288_);
                        }

                        _f288_.SetChangedFlag();
                        // True only when ci passed the end with no cancel; Abort and a refused
                        // settings dialog return false.
                        return Success && !(ci < cs.Length); // Ergebnis
                    }
                    catch
                    {
                        // Any exception in a pass calls _f220c_ and leaves the loop, so the method
                        // returns false.
                        _f288_._f220c_();
                        break; // exit while loop
                    }

                } // while(true)
            }
            catch { }

            // Reached after an exception or after a pass failed.
            return false;
        }

        //machen Zusammenstellung der FTComponent
        private void _f5ce_(FTCircuit circ, bool use_all, bool use_fluidic, bool use_electric, bool use_userdefined, bool renumber_autom, FTCircuit._cee_<FTComponent> done_comps, List<FTDomainTools._s2_> Components, Dictionary<long, FTComponent> comps_list)
        {
            try
            {
                // Puts each component of circ into one of two outputs. Components that pass every
                // test go to Components as an ID and geometry record and into comps_list; all the
                // others go to done_comps. An exception stops the scan and leaves the outputs
                // partly filled.
                foreach (FTComponent c0 in circ.Components)
                {
                    // use_all covers components without _f2a7f_ and those with _f2a7f_ and
                    // designating system None. The other three flags each add the _f2a7f_
                    // components of one designating system.
                    bool use_comp = use_all && !c0._f2a86_._f2a7f_;
                    use_comp |= use_all && c0._f2a86_._f2a7f_ && c0._f2a86_.designating_system == FTComponent.DesignatingSystem.None;

                    use_comp |= use_fluidic && c0._f2a86_._f2a7f_ && c0._f2a86_.designating_system == FTComponent.DesignatingSystem._e16b_;
                    use_comp |= use_electric && c0._f2a86_._f2a7f_ && c0._f2a86_.designating_system == FTComponent.DesignatingSystem.Electric;
                    use_comp |= use_userdefined && c0._f2a86_._f2a7f_ && c0._f2a86_.designating_system == FTComponent.DesignatingSystem.UserDefined;

                    // Terminals are excluded whatever the flags.
                    if (c0._f26c6_ == FTObject.ObjectType.Terminal)
                        use_comp = false;

                    Match Mtc;
                    // A designation of '?' alone, or '?' followed only by digits and underscores
                    // such as '?12', is excluded; '?K12' passes this test.
                    if (c0.designation.StartsWith("?"))
                    {
                        if (c0.designation.Length < 2) use_comp = false;
                        else
                        {
                            Mtc = Regex.Match(c0.designation.Substring(1), @"^[\d_]*$");
                            if (Mtc.Groups.Count > 0 && Mtc.Groups[0].Length > 0) use_comp = false;
                        }
                    }

                    // With renumber_autom only placeholders starting with '?' stay in: the
                    // designation for ordinary components and _f2a7f_ for the others is tested on
                    // _f2a7a_.
                    if (renumber_autom)
                    {
                        if (!c0._f2a86_._f2a7f_ && !c0.designation.StartsWith("?")) use_comp = false;
                        if (c0._f2a86_._f2a7f_ && !c0._f2a86_._f2a7a_.StartsWith("?")) use_comp = false;
                    }

                    // Any of these flags, or _f367_ returning false, excludes the component.
                    if (!_f367_(c0) || c0._f2a57_ || c0._f2a75_ != null ||
                        c0._f2a4c_ || c0._f2a4e_ || c0.is_cross_reference_object || c0._f2718_ || c0._f26e5_)
                        use_comp = false;

                    // Only layers 1 to 255 qualify, and a layer that exists in circ.Layers must be
                    // editable. The range test comes first, so circ.Layers is indexed only inside
                    // that range.
                    int layer = c0.GraphProps.layer;
                    if (layer == 0 || layer < 0 || layer > 255 ||
                        (circ.Layers[layer] != null && !circ.Layers[layer].editable))
                        use_comp = false;

                    if (use_comp)
                    {
                        // An ID that appears twice is added once; the second occurrence goes into
                        // neither output.
                        if (!comps_list.ContainsKey(c0.ID))
                        {
                            Components.Add(new FTDomainTools._s2_(
                                    c0.ID,
                                    c0.GraphProps.origin.X,
                                    c0.GraphProps.origin.Y,
                                    c0.GraphProps.extent.Width,
                                    c0.GraphProps.extent.Height));

                            comps_list.Add(c0.ID, c0);
                        }                        
                    }
                    else
                        done_comps.Add(c0);
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Handles keys before the canvas processes them. Setting IsInputKey makes WinForms deliver
        /// them as input instead of using them for focus navigation. Arrows pass an offset to
        /// _f5a4_, Home and End forward to window commands, Backspace goes to a component action or
        /// the window, and Shift or Control triggers a repaint.
        /// </summary>
        private void _f5d0_(object sender, PreviewKeyDownEventArgs e)
        {
            bool moved = false;
            // The step is 6, or with Control it is 1/zoom capped at 1, so the fine step shrinks as
            // zoom grows. Example: zoom 4 gives 0.25 and zoom 0.5 gives 1. If zoom throws, the
            // step falls back to 1.
            double dx = 6;
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                try
                {
                    dx = Math.Min(1.0, 1.0 / zoom);
                }
                catch
                {
                    dx = 1.0;
                }
            }

            if (e.KeyValue == 0x25)  //Left
            {
                e.IsInputKey = true;
                _f5a4_(-dx, 0);
                moved = true;
            }
            else if (e.KeyValue == 0x26) //Up
            {
                e.IsInputKey = true;
                _f5a4_(0, -dx);
                moved = true;
            }
            else if (e.KeyValue == 0x27)  //Right
            {
                e.IsInputKey = true;
                _f5a4_(dx, 0);
                moved = true;
            }
            else if (e.KeyValue == 0x28)  //Down
            {
                e.IsInputKey = true;
                _f5a4_(0, dx);
                moved = true;
            }
            else if (e.KeyValue == 0x24) //Pos1
            {
                e.IsInputKey = true;
                ParentWnd._f1491_(sender, e);
            }
            else if (e.KeyValue == 0x23) //End
            {
                e.IsInputKey = true;
                ParentWnd.fitToWindowToolStripMenuItem_Click(sender, e);
            }
            else if (e.KeyValue == 0x08) //Back(Rückwärtstaste)
            {
                // Backspace first offers the command 'goto BACK', or 'goto FORE' with Shift, to
                // _f4e9_ when _f1ba5_._f261b_ is nonzero. Only if that is not handled does the key
                // go to ParentWnd._f135c_.
                if (_f288_._f1ba5_._f261b_ != 0)
                {
                    string command = ((ModifierKeys & Keys.Shift) == Keys.Shift) ? "goto FORE" : "goto BACK";
                    FTComponent._c135_ action = new FTComponent._c135_(FTComponent._c135_._f2a29_._e161_, command, FTComponent._c135_._f2a2a_._e167_);
                    if (_f4e9_(action)) e.IsInputKey = true;
                }
                if (!e.IsInputKey)
                {
                    e.IsInputKey = true;
                    ParentWnd._f135c_(sender, e);
                }
            }
            else if (e.KeyValue == 16 || e.KeyValue == 17)
                Invalidate();

            // Only arrow moves call _f216f_; the matching _f2171_ comes from the key-release
            // handler _f5d4_.
            if (moved) _f288_._f216f_();
        }

        /// <summary>
        /// On key release, an active _f203a_ state is ended through ParentWnd._f166e_ and nothing
        /// else runs. Otherwise a move flagged by _f2ee_ is closed with _f220a_ under the move
        /// action name and the flag is cleared. Then _f2171_ runs, the changed flag is set and
        /// ParentWnd's key flags are reset.
        /// </summary>
        public void _f5d4_(object sender, KeyEventArgs e)
        {
            try
            {
                if (_f288_._f203a_ != FTCircuit._f2039_.None)
                {
                    ParentWnd._f166e_(_f288_); // end rubberband selection
                    return;
                }

                if (_f2ee_) // end move objects
                {
                    _f288_._f220a_("~ActionMoveObjects", true);
                    _f2ee_ = false;
                }

                _f288_._f2171_();
                _f288_.SetChangedFlag();

                ParentWnd._f121a_();	//resets key flags
            }
            catch { }
        }

        private void _f5d5_(object sender, EventArgs e)
        {
            _f545_();
        }

        /// <summary>
        /// Acts only in mode _e16d_. If the page list's visibility disagrees with whether pages
        /// exist (none but shown, or some but hidden), _f32f_ is called, otherwise _f337_.
        /// </summary>
        public void _f5d6_()
        {
            try
            {
                if (_f288_ == null) return;
                if (_f2a0_ == _f29f_._e16d_)
                {                    
                    int pageCount = _f288_._f2056_();
                    if (pageCount < 1 && panelPageList.Visible || pageCount > 0 && !panelPageList.Visible)
                        _f32f_();
                    else
                        _f337_();
                }
            }
            catch { }
        }

        /// <summary>
        /// Places the overlay controls next to the rulers and splitters, then redraws the rulers
        /// and updates the page splitters; the scroll handler calls it too.
        /// </summary>
        public void _f5d7_()
        {
            try
            {
                if (_f288_ == null) return;
                if (_f2e8_ != null)
                {
                    // _f2e8_ starts just right of the vertical ruler and splitter and just below
                    // the horizontal ones. Example: widths 20 and 0 with heights 18 and 10 give
                    // location (20, 28). Its width runs to DidaTreeViewPanel's left edge when that
                    // panel is shown, else to the client edge.
                    int j = (RulerV.Visible ? RulerV.Width:0) + (SplitterPanelV.Visible ? SplitterPanelV.Width:0);
                    int i = (RulerH.Visible ? RulerH.Height:0) + (SplitterPanelH.Visible ? SplitterPanelH.Height:0);
                    _f2e8_.Location = new Point(j, i);                    
                    _f2e8_.Size = new Size(DidaTreeViewPanel != null && DidaTreeViewPanel.Visible ? DidaTreeViewPanel.Left - j : ClientRectangle.Width - j, _f2e8_.Height);
                }

                if (_f2e9_ != null)
                {
                    int j = (RulerV.Visible ? RulerV.Width : 0) + (SplitterPanelV.Visible ? SplitterPanelV.Width : 0);
                    int i = (RulerH.Visible ? RulerH.Height : 0) + (SplitterPanelH.Visible ? SplitterPanelH.Height : 0);
                    // _f2e9_ sits on the bottom edge of DrawPanel's client area, moved down by the
                    // same ruler and splitter height, and spans DrawPanel's client width.
                    _f2e9_.Location = new Point(j, DrawPanel.Top + DrawPanel.ClientRectangle.Bottom - _f2e9_.Height+ i);
                    _f2e9_.Size = new Size(DrawPanel.ClientRectangle.Width, _f2e9_.Height);
                }

                try
                {
                    if (_f2aa_ != null)
                    {
                        GalriVia._c1d4_._c1da_ view_settings = ParentWnd._f165d_(_f288_);
                        GalriVia._c15a_._c15b_._c15c_ ss = view_settings._f337f_;
                        // _f2c1c_ chooses between _f2c1a_ and _f2c1b_. The color is assigned and
                        // repainted only when _f2fe3_ does not find it equal, so repeated layouts
                        // do not force repaints.
                        Color c = ss._f2c1c_ ? ss._f2c1a_ : ss._f2c1b_;
                        if (!GalriVia.FTCompare._f2fe3_(_f2aa_.BackColor, c))
                        {
                            _f2aa_.BackColor = c;
                            _f2aa_.Invalidate();
                        }
                    }
                }
                catch { }

                if (RulerH.Visible) _f5da_();
                if (RulerV.Visible) _f5ea_();
                if (SplitterPanelH.Visible)
                {
                    Point pt = _f2fb_;
                    // Splitter offsets are the origin position divided by zoom. Example: pt.X of
                    // -200 at zoom 2 gives -100.
                    pageSplitterH.Offset = (double)pt.X / zoom;
                    pageSplitterH.Zoom = zoom;
                    pageSplitterH._f39b6_ = _f288_._f2126_._f25e1_;
                    pageSplitterH._f39b7_ = _f288_._f2126_._f25e2_;
                }

                if (SplitterPanelV.Visible)
                {
                    Point pt = _f2fb_;
                    pageSplitterV.Offset = (double)pt.Y / zoom;
                    pageSplitterV.Zoom = zoom;
                    pageSplitterV._f39b6_ = _f288_._f2126_._f25df_;
                    pageSplitterV._f39b7_ = _f288_._f2126_._f25e0_;
                }
            }
            catch { }
        }

        /// <summary>
        /// The Paint event's Graphics is not used; the whole ruler is redrawn through the buffered
        /// routine.
        /// </summary>
        private void _f5d8_(object sender, PaintEventArgs e)
        {
            _f5da_();
        }

        private void _f5d9_(object sender, PaintEventArgs e)
        {
            _f5ea_();
        }

        /// <summary>
        /// Draws the horizontal ruler into an off-screen buffer and then onto the control: labels
        /// at whole units, dividers between labels, a blue line at the drawing origin, and a red
        /// line at the mouse when ParentWnd._f1203_ maps the cursor to this form.
        /// </summary>
        private void _f5da_()
        {
            try
            {
                if (_f288_ == null) return;

                double Rh = ParentWnd._f11e2_._f112e_(_f288_._f1ddc_);
                double scale = 1.0;
                // A ruler with no area is skipped before any buffer is allocated.
                if (RulerH.Size.Width < 1 || RulerH.Size.Height < 1) return;

                //平滑なカーソルを実現
                BufferedGraphicsContext cx = BufferedGraphicsManager.Current;
                // The shared buffer context is sized one pixel beyond the ruler so the allocation
                // below fits in it.
                cx.MaximumBuffer = new Size(RulerH.Size.Width + 1, RulerH.Size.Height + 1);

                using (Graphics dc = RulerH.CreateGraphics())
                {
                    BufferedGraphics bgr = cx.Allocate(dc, RulerH.ClientRectangle);
                    Graphics g = bgr.Graphics;
                    g.SetClip(dc.VisibleClipBounds);	// erase exactly the needed area

                    g.Clear(Color.FromKnownColor(KnownColor.ControlLightLight));

                    Point pos = _f2fb_;
                    Point pt_panel = DrawPanel.PointToClient(Cursor.Position);

                    double offset = 0;
                    // low_ofs is the screen distance from the ruler's client origin to
                    // DrawPanel's, so positions computed in panel pixels land at the same x on the
                    // ruler. high_ofs puts the mouse position into ruler coordinates.
                    double low_ofs = DrawPanel.PointToScreen(DrawPanel.ClientRectangle.Location).X - RulerH.PointToScreen(RulerH.ClientRectangle.Location).X;
                    double high_ofs = pt_panel.X + low_ofs;

                    //座標軸の数値の設定
                    Font font = _f2a3_();
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    //位置補正 
                    double value = 0;  //現在の実数（値）用
                    int int_value = 0;  //整数化した現在の値用
                    int last_value = -1;  //前に表示した値
                    double last_pos = -100;  //前に表示した位置

                    // The tick step starts at the _f112e_ value times zoom and doubles until it
                    // reaches at least 36 pixels. Example: 5 at zoom 1 goes 5, 10, 20, 40 and uses
                    // 40.
                    double step = Rh * zoom;
                    for (; step < 36; step *= 2) ;

                    Pen pen = SharedResources._f25d7_(Color.FromKnownColor(KnownColor.WindowText));
                    SolidBrush brush = SharedResources._f25d9_(Color.FromKnownColor(KnownColor.WindowText));

                    //長さの目盛り
                    for (double n = 0; n * step < RulerH.Width; n++)
                    {
                        double xp = n * step;
                        // Each raw tick is turned into a drawing value, rounded to whole display
                        // units and mapped back to pixels, so each label sits exactly on its whole
                        // unit; Unit_Modul is labelled in millimetres.
                        value = (xp - offset - pos.X) / zoom / scale;

                        FTUnitLength unit = ParentWnd._f11e2_._f1119_;
                        if (unit == FTUnitLength.Unit_Modul) unit = FTUnitLength.Unit_mm;

                        int_value = (int)Math.Round(FTConvert._f3003_(value, unit));
                        value = FTConvert.Value2PX(int_value, unit);
                        xp = value * scale * zoom + pos.X + offset + low_ofs;

                        // Neighbouring ticks can round to the same whole value, and only a change
                        // is drawn. The divider goes midway between this label and the previous
                        // one; last_pos starts at -100, so the first divider falls left of the
                        // first label.
                        if (int_value != last_value)
                        {
                            double xp_mid = (xp + last_pos) / 2;
                            g.DrawString((last_value = int_value).ToString(),
                                 font, brush, (float)(last_pos = xp), (float)(RulerH.ClientSize.Height / 2), format);
                            g.DrawLine(pen, (float)(xp_mid), 6, (float)(xp_mid), RulerH.ClientSize.Height - 8);
                        }
                    }

                    //位置補正
                    double x = offset + pos.X + low_ofs; //low_ofs jetzt addieren
                    // Drawing value 0 maps to pos.X plus the offsets, so the blue line marks the
                    // origin.
                    g.DrawLine(System.Drawing.Pens.Blue, (float)x, 1, (float)(x), RulerH.ClientSize.Height - 2);

                    if (ParentWnd._f1203_(Cursor.Position) == this)
                        g.DrawLine(System.Drawing.Pens.Red, (float)high_ofs, 1, (float)(high_ofs), RulerH.ClientSize.Height - 2);

                    // The buffer is written out and disposed on every call; nothing is kept
                    // between paints.
                    bgr.Render();
                    bgr.Render(dc);
                    bgr.Dispose();
                }
            }
            catch { }
        }
        /// <summary>
        /// Uses the same scheme as the horizontal ruler along Y: labels centred across the width,
        /// horizontal dividers from width minus 8 to 6, a blue line at the origin row and a red
        /// line at the mouse row.
        /// </summary>
        private void _f5ea_()
        {
            try
            {
                if (_f288_ == null) return;
                double Rh = ParentWnd._f11e2_._f112e_(_f288_._f1ddc_);
                double scale = 1.0;
                if (RulerV.Size.Width < 1 || RulerV.Size.Height < 1) return;

                BufferedGraphicsContext cx = BufferedGraphicsManager.Current;
                cx.MaximumBuffer = new Size(RulerV.Size.Width + 1, RulerV.Size.Height + 1);

                using (Graphics dc = RulerV.CreateGraphics())
                {
                    BufferedGraphics bgr = cx.Allocate(dc, RulerV.ClientRectangle);
                    Graphics g = bgr.Graphics;
                    g.SetClip(dc.VisibleClipBounds);	// erase exactly the needed area

                    g.Clear(Color.FromKnownColor(KnownColor.ControlLightLight));

                    Point pos = _f2fb_;

                    Point pt_panel = DrawPanel.PointToClient(Cursor.Position);

                    double offset = 0;
                    // Here low_ofs is the vertical screen distance between the ruler's client
                    // origin and DrawPanel's.
                    double low_ofs = DrawPanel.PointToScreen(DrawPanel.ClientRectangle.Location).Y - RulerV.PointToScreen(RulerV.ClientRectangle.Location).Y;
                    double high_ofs = pt_panel.Y + low_ofs;

                    Font font = _f2a3_();
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    double value = 0;
                    int int_value = 0;
                    int last_value = -1;  //前に表示した値
                    double last_pos = -100;  //前に表示した位置

                    double step = Rh * zoom;
                    for (; step < 36; step *= 2) ;

                    Pen pen = SharedResources._f25d7_(Color.FromKnownColor(KnownColor.WindowText));
                    SolidBrush brush = SharedResources._f25d9_(Color.FromKnownColor(KnownColor.WindowText));

                    for (double n = 0; n * step < RulerV.Height; n++)
                    {
                        double yp = n * step;
                        // Same conversion as the horizontal ruler: pixel to drawing value, rounded
                        // to a whole unit and back, so labels fall on exact unit rows.
                        value = (yp - offset - pos.Y) / zoom / scale;
                        FTUnitLength unit = ParentWnd._f11e2_._f1119_;
                        if (unit == FTUnitLength.Unit_Modul) unit = FTUnitLength.Unit_mm;
                        int_value = (int)Math.Round(FTConvert._f3003_(value, unit));
                        value = FTConvert.Value2PX(int_value, unit);
                        yp = value * scale * zoom + pos.Y + offset + low_ofs;

                        if (int_value != last_value)
                        {
                            double yp_mid = (yp + last_pos) / 2;

                            g.DrawString((last_value = int_value).ToString(),
                                font, brush, RulerV.ClientSize.Width / 2, (float)(last_pos = yp), format);
                            g.DrawLine(pen, (float)RulerV.ClientSize.Width - 8, (float)yp_mid, 6, (float)yp_mid);
                        }
                    }

                    double y = offset + pos.Y + low_ofs;
                    g.DrawLine(System.Drawing.Pens.Blue, 1, (float)y, RulerV.ClientSize.Width - 2, (float)y);

                    if (ParentWnd._f1203_(Cursor.Position) == this)
                        g.DrawLine(System.Drawing.Pens.Red, 1, (float)high_ofs, RulerV.ClientSize.Width - 2, (float)high_ofs);

                    bgr.Render();
                    bgr.Render(dc);
                    bgr.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Scrolling moves the drawing origin, so the layout, rulers and splitters are recomputed.
        /// </summary>
        private void _f5f6_(object sender, ScrollEventArgs e)
        {
            _f5d7_();
        }

        #endregion

        ////////////////////////
        #region Event handlers forwarding to the key handling methods

        private void _f5f7_(object sender, KeyPressEventArgs e) => _f53c_(sender, e);

        /// <summary>
        /// Routes preview key events to _f5d0_ so arrow keys can be claimed as input keys.
        /// </summary>
        private void _f5f8_(object sender, PreviewKeyDownEventArgs e) => _f5d0_(sender, e);

        /// <summary>
        /// Key release goes to _f5d4_, which ends moves and _f203a_ states.
        /// </summary>
        private void _f5f9_(object sender, KeyEventArgs e) => _f5d4_(sender, e);

        private void _f5fa_(object sender, KeyEventArgs e) => _f547_(sender, e);

        #endregion
    }
}
