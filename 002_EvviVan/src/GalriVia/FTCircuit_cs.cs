/*
 * Part of FTCircuit that places a single point component at scaled screen coordinates, stores
 * pending undo snapshots, resets graphic states, and looks up components, connectors, lines and
 * terminal strips. Its central routine _f21d9_ takes the set returned by _f24ca_ and optionally
 * adds _f2a39_ components. It cuts every link that leaves the set, and it can join pairs of
 * connectors that line up. _f21de_ uses that set to cut the components out of Components. _f21ed_
 * runs it on a deep clone to produce a copy. _f21df_ then fits a set of incoming components into
 * this circuit, renaming designations so they do not clash with those already taken here or in the
 * parent project.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

#endregion
namespace GalriVia
{
    #region


    #endregion

    /// <summary>Classe repr√©sentant un circuit et permettant de le manipuler</summary>
    public partial class FTCircuit
    {
        /// <summary>Ajoute un composant ponctuel au circuit aux coordonnees indiquees (rapportees au zoom)</summary>
        public bool _f21c0_(double x, double y, double zoom, ref double _f433_, ref double _f441_, out _s17_[] _f2f4f_, out _s17_[] _f2f51_
            , double _f112e_, double _f21ae_, out bool _f2db_, _f2037_ _f1131_, long _f2a7_)
        {
            // Converts screen coordinates to circuit units by dividing by zoom, e.g. x=200, zoom=2
            // gives 100.
            PointD pos = new PointD(x / zoom, y / zoom);
            // Builds a bare component of type NA whose "default" graphics get exactly one
            // connector on layer 0.
            FTComponent comp = new FTComponent(FTObject.ObjectType.NA);
            comp.GraphProps._f275e_("default");
            // The layer's connector array holds exactly this one connector, and the connector's
            // component and layer links are set back to it, so iterating the component yields the
            // connector and the connector points back.
            comp.GraphProps.Layers[0]._f2884_ = new FTConnector[1];
            FTConnector con = new FTConnector(FTObject._c297_.NA);
            comp.GraphProps.Layers[0]._f2884_[0] = con;
            con.component = comp;
            con.layer = comp.GraphProps.Layers[0];
            // The connector sits at (0,0) relative to the component with a 10 by 10 extent.
            con.GraphProps._f2b0c_ = new PointD(0, 0);
            con.GraphProps.extent = new _s19_(10, 10);
            // The origin is set to the click point and then shifted by half the 12 by 12 extent,
            // which centres the component on it: pos (100,50) becomes origin (94,44).
            comp.GraphProps.origin = pos;
            comp.GraphProps.extent = new _s19_(12, 12);
            comp.GraphProps.origin.Offset(-comp.GraphProps.extent.Width / 2, -comp.GraphProps.extent.Height / 2);
            // Copies the final origin and extent into _f2720_ and _f2721_, and _f0_ and _f1_ into
            // _f272e_ and _f272f_, so each pair starts equal before the component is inserted.
            comp.GraphProps._f2720_ = comp.GraphProps.origin;
            comp.GraphProps._f2721_ = comp.GraphProps.extent;
            comp.GraphProps._f272e_ = comp.GraphProps._f0_;
            comp.GraphProps._f272f_ = comp.GraphProps._f1_;
            // A one-element collection with capacity 1 lets the collection overload of _f21c0_ do
            // the actual insertion, with every ref and out argument passed straight through.
            _cee_<FTComponent> comps = new _cee_<FTComponent>(1, _f1ddc_);
            comps.Add(comp);
            bool result = _f21c0_(comps, ref _f433_, ref _f441_, out _f2f4f_, out _f2f51_, _f112e_, _f21ae_, out _f2db_, _f1131_, _f2a7_);
            // After insertion, _f433_ loses the part of x/zoom beyond the fourth decimal:
            // x/zoom=12.34567 gives 123456.7-123456=0.7, so 0.00007 is subtracted.
            _f433_ = _f433_ - (x / zoom * 10000 - (int)(x / zoom * 10000)) / 10000;
            // Same correction for _f441_ using y/zoom.
            _f441_ = _f441_ - (y / zoom * 10000 - (int)(y / zoom * 10000)) / 10000;
            return result;
        }

        /// <summary>memoriser l'etat actuel du circuit comme donnees d'Undo en attente</summary>
        public void _f21d5_(bool deep_copy)
        {
            // Any exception, for example from Clone, is swallowed, so pending_undo_data keeps its
            // previous value.
            try
            {
                // No snapshot is taken while _f203a_ differs from the default _f2039_ value.
                if (_f203a_ != default(_f2039_)) return;
                // The snapshot is a Clone of the components with the given depth, wrapped together
                // with _f1ddc_.
                pending_undo_data = new _c102_(Clone(deep_copy, false, true), _f1ddc_);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shorthand that takes a shallow snapshot.
        /// </summary>
        public void _f21d5_()
        {
            _f21d5_(false);
        }

        /// <summary>remettre a l'etat de graphes initial les composants indiques, en conservant la mise en evidence animee</summary>
        public static void _f21d6_(_cee_<FTComponent> comps)
        {
            // Each component's graphics are reset with _f267f_. The AnimatedHighlighted flag is
            // tested first and re-applied after the reset, so it survives.
            foreach (FTComponent comp in comps)
            {
                if (comp.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted))
                {
                    comp.GraphProps._f267f_();
                    comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                }
                else comp.GraphProps._f267f_();
                // Connectors and their attached lines are reset too. A line reached from both of
                // its ends is reset once per end.
                foreach (FTConnector con in comp)
                {
                    if (con.line != null) con.line.GraphProps._f267f_();
                    con.GraphProps._f267f_();
                }
            }
        }

        /// <summary>
        /// Applies the static reset to every component of this circuit.
        /// </summary>
        public void _f21d6_()
        {
            _f21d6_(Components);
        }

        /// <summary>
        /// Calls _f272a_ on the graphics of every component.
        /// </summary>
        public void _f21d7_()
        {
            foreach (FTComponent comp in Components) comp.GraphProps._f272a_();
        }

        /// <summary>
        /// Calls _f272b_ on the graphics of every component.
        /// </summary>
        public void _f21d8_()
        {
            foreach (FTComponent comp in Components) comp.GraphProps._f272b_();
        }

        /// <summary>retirer d'un circuit les composants obsoletes issus des composants de la logo-box puis les tri-lignes</summary>
        /// <param name="combine_tri_lines">true = joindre les tri-lignes</param>
        /// <param name="include_logo_box_comps">true = utiliser les composants de la logo-box</param>
        public _cee_<FTComponent> _f21d9_(bool combine_tri_lines, bool include_logo_box_comps)
        {
            // Starts from the set returned by _f24ca_. An empty set gives null, so callers must
            // test for null.
            _cee_<FTComponent> new_comps = _f24ca_();
            if (new_comps.Count < 1) return null;
            // Adds the _f2a39_ components of members flagged _f37f_ or _f380_. Entries are keyed
            // by ID, so a component already in the set is not added twice.
            if (include_logo_box_comps)
            {
                try
                {
                    Dictionary<long, FTComponent> dict = new Dictionary<long, FTComponent>(new_comps.Count);
                    // Adding a duplicate ID throws. The catch then leaves new_comps as it was,
                    // without the extra components.
                    foreach (FTComponent comp in new_comps) dict.Add(comp.ID, comp);
                    foreach (FTComponent comp in new_comps)
                    {
                        if ((comp._f37f_ || comp._f380_) && comp._f2a39_ != null)
                        {
                            foreach (FTComponent t in comp._f2a39_)
                                if (!dict.ContainsKey(t.ID)) dict.Add(t.ID, t);
                        }
                    }
                    // The collection is replaced only when something was added, and its order then
                    // follows the dictionary's values.
                    if (dict.Count > new_comps.Count) new_comps = new _cee_<FTComponent>(dict.Values);
                }
                catch
                {
                }
            }
            // Holds every component, connector and line of the result and serves as the membership
            // test for all later reference checks; the stored IDs are not read here.
            Dictionary<object, long> valid_items = new Dictionary<object, long>();
            foreach (FTComponent comp in new_comps)
            {
                valid_items[comp] = comp.ID;
                foreach (FTConnector con in comp)
                {
                    valid_items[con] = con.ID;
                    if (con.line != null) valid_items[con.line] = con.line.ID;
                }
            }
            // When joining tri-lines, each component gets two passes over the connectors from
            // _f2af6_: k=0 groups them by rounded centre X and k=1 by rounded centre Y.
            if (combine_tri_lines)
            {
                foreach (FTComponent comp in new_comps)
                {
                    try
                    {
                        for (int k = 0; k < 2; k++)
                        {
                            List<FTConnector> list = comp._f2af6_();
                            Dictionary<int, List<FTConnector>> d = new Dictionary<int, List<FTConnector>>();
                            foreach (FTConnector con in list)
                            {
                                // Centres at 9.6 and 10.4 both round to 10 and fall into one
                                // group. Math.Round rounds halves to even, so 10.5 also gives 10.
                                int x = (int)Math.Round(k == 0 ? con.Center.X : con.Center.Y);
                                if (!d.ContainsKey(x)) d[x] = new List<FTConnector>(2);
                                d[x].Add(con);
                            }
                            foreach (List<FTConnector> lcon in d.Values)
                            {
                                // Only a group of exactly two connectors is a candidate for
                                // joining.
                                if (lcon.Count == 2 && lcon != null && lcon.Count == 2)
                                {
                                    FTConnector con1 = lcon[0];
                                    FTConnector con2 = lcon[1];
                                    try
                                    {
                                        // The pair is joined through _f24c5_ when this component
                                        // is _e133_ or either partner is not, and neither partner
                                        // component is in the set. A null connection throws and
                                        // only that pair is skipped.
                                        if (comp._f26c6_ == FTObject.ObjectType._e133_ || con1.connection.component._f26c6_ != FTObject.ObjectType._e133_ || con2.connection.component._f26c6_ != FTObject.ObjectType._e133_)
                                            if (!valid_items.ContainsKey(con1.connection.component) && !valid_items.ContainsKey(con2.connection.component))
                                                comp._f24c5_(con1, con2);
                                    }
                                    catch
                                    {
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
            // Second pass: any label, reference or attribute target that points outside the set is
            // cleared, so the result holds no reference to an object outside it.
            foreach (FTComponent comp in new_comps)
            {
                if (comp._f2645_ != null && !valid_items.ContainsKey(comp._f2645_)) comp._f2645_ = null;
                if (comp._f2a75_ != null && !valid_items.ContainsKey(comp._f2a75_)) comp._f2a75_ = null;
                foreach (FTConnector con in comp)
                {
                    if (con._f2b1b_ != null && !valid_items.ContainsKey(con._f2b1b_)) con._f2b1b_ = null;
                    // A connection is kept only if the partner component is in the set. A
                    // connector without a connection loses any line it still holds.
                    if (con.connection != null)
                    {
                        bool valid = valid_items.ContainsKey(con.connection.component);
                        if (valid)
                        {
                            FTLine line = con.line;
                            // The line is stored on one of the two connectors, so the partner's
                            // line is checked when this one has none.
                            if (line == null) line = con.connection.line;
                            if (line != null)
                            {
                                int vb_layer_nr = line.GraphProps.layer;
                                // A line whose layer number is outside 0..255, or whose layer is
                                // hidden, makes the connection invalid. A null layer entry counts
                                // as visible.
                                if (vb_layer_nr < 0 || vb_layer_nr > 255 || (Layers[vb_layer_nr] != null && !Layers[vb_layer_nr].visible)) valid = false;
                                if (line._f2645_ != null && !valid_items.ContainsKey(line._f2645_)) line._f2645_ = null;
                                foreach (FTComponent.ComponentAttribute att in line._f2a76_)
                                    if (att._f2a30_ != null && !valid_items.ContainsKey(att._f2a30_)) att._f2a30_ = null;
                            }
                        }
                        if (!valid)
                        {
                            try
                            {
                                // When cut, a connector of an _f26ee_ component whose
                                // MoGateMapping is "GC_T_A" is hidden, on either side of the link.
                                if (con.component._f26ee_ && con.MoGateMapping == "GC_T_A")
                                    con.GraphProps.visible = false;
                                if (con.connection.component._f26ee_ && con.connection.MoGateMapping == "GC_T_A")
                                    con.connection.GraphProps.visible = false;
                            }
                            catch
                            {
                            }
                            // Whichever side holds the line loses it, and then the link is broken
                            // in both directions so neither connector points at the other.
                            if (con.line != null) con.line = null;
                            else if (con.connection.line != null) con.connection.line = null;
                            con.connection.connection = null;
                            con.connection = null;
                        }
                    }
                    else if (con.line != null) con.line = null;
                }
                foreach (FTComponent.ComponentAttribute att in comp._f2a76_)
                    if (att._f2a30_ != null && !valid_items.ContainsKey(att._f2a30_)) att._f2a30_ = null;
            }
            // The returned components are the ones modified in place above.
            return new_comps;
        }

        /// <summary>Defini les etats de graphes de tous les objets circuit a Normal</summary>
        public void _f3fb_()
        {
            // Sets every component, connector and line to Normal and resets each line's _f104b_ to
            // -1.
            foreach (FTComponent comp in Components)
            {
                comp.GraphProps.state = FTComponent.ComponentGraphics.State.Normal;
                foreach (FTConnector con in comp)
                {
                    con.GraphProps.state = FTConnector._c145_.State.Normal;
                    if (con.line != null)
                    {
                        con.line.GraphProps.state = FTLine._c124_.State.Normal;
                        con.line.GraphProps._f104b_ = -1;
                    }
                }
            }
        }

        /// <summary>S'assurer que les objets non editables (selon leur calque) sont a l'etat de graphes normal</summary>
        public void _f21dc_()
        {
            foreach (FTComponent comp in Components)
            {
                bool not_editable = false;
                // A component flagged _f2a57_ is judged by the layer of _f2a53_() instead of its
                // own.
                int layer_nr = comp._f2a57_ ? comp._f2a53_().GraphProps.layer : comp.GraphProps.layer;
                // A layer number outside 0..255, or a layer marked not editable, makes the
                // component non-editable. A null layer entry does not.
                if (layer_nr < 0 || layer_nr > 255 || (Layers[layer_nr] != null && !Layers[layer_nr].editable)) not_editable = true;
                // A component with members in _f2a35_ is also non-editable when _f2a54_ reports
                // false for the current Layers.
                if (comp._f2a35_ != null && comp._f2a35_.Count > 0 && !comp._f2a54_(Layers)) not_editable = true;
                // Only non-editable components are forced back to Normal, together with their
                // connectors and lines; editable ones keep their state.
                if (not_editable)
                {
                    comp.GraphProps.state = FTComponent.ComponentGraphics.State.Normal;
                    foreach (FTConnector con in comp)
                    {
                        con.GraphProps.state = FTConnector._c145_.State.Normal;
                        if (con.line != null) con.line.GraphProps.state = FTLine._c124_.State.Normal;
                    }
                }
            }
        }

        /// <summary>retirer d'un circuit les composants obsoletes issus des composants de la logo-box puis les tri-lignes 
        /// et enlever du circuit courant les composants obtenus, qui sont renvoyes</summary>
        public _cee_<FTComponent> _f21de_(bool include_logo_box_comps)
        {
            try
            {
                // Gets the cleaned set with tri-lines joined; null means there was nothing to cut.
                _cee_<FTComponent> comps = _f21d9_(true, include_logo_box_comps);
                if (comps != null)
                {
                    _cee_<FTComponent> line_labels = new _cee_<FTComponent>();
                    // The table from _f2133_ is looked up by each cable wire's _f104a_ value, and
                    // only FTLine entries are used.
                    Hashtable lines = _f2133_();
                    foreach (FTComponent comp in comps)
                    {
                        try
                        {
                            if (comp.Cable != null)
                            {
                                // Collects the _f2645_ labels of lines that the cable wires refer
                                // to. They are removed only after all components, so the cable
                                // lookup still sees them.
                                foreach (FTComponent._c13e_._c13f_ wire in comp.Cable.wires)
                                    if (wire._f104a_ > 0L && lines.ContainsKey(wire._f104a_) && lines[wire._f104a_] is FTLine)
                                    {
                                        FTLine line = (FTLine)lines[wire._f104a_];
                                        if (line._f2645_ != null) line_labels.Add(line._f2645_);
                                    }
                            }
                        }
                        catch
                        {
                        }
                        // Each component is removed from Components even if reading its cable
                        // failed.
                        Components.Remove(comp);
                    }
                    foreach (FTComponent label in line_labels) Components.Remove(label);
                }
                return comps;
            }
            catch
            {
                // Any failure returns null, even if some components were already removed.
                return null;
            }
        }

        /// <summary>cree un nouveau circuit a partir des composants choisis</summary>
        /// <param name="add_quotation_mark">true pour mettre un guillemet devant chaque designation afin d'eviter
        /// la mise a jour automatique des designations dans CircSim</param>
        /// <param name="do_auto_designation">true pour forcer l'affectation de nouvelles designations, false = utilise l'
        /// affectation automatique actuellement en memoire</param>
        public void _f21df_(_cee_<FTComponent> new_comps, bool add_quotation_mark
            , bool do_auto_designation, bool consider_project, bool set_layer, bool change_selection
            , FTProject prj)
        {
            // Uses sizes of 10 with set_font_sizes false, so no text box height is changed.
            _f21df_(new_comps, add_quotation_mark, do_auto_designation, consider_project,
                set_layer, change_selection, prj, 10, 10, 10, false);
        }
        /// <summary>cree un nouveau circuit a partir des composants choisis</summary>
        /// <param name="add_quotation_mark">true pour mettre un guillemet devant chaque designation afin d'eviter
        /// la mise a jour automatique des designations dans CircSim</param>
        /// <param name="do_auto_designation">true pour forcer l'affectation de nouvelles designations, false = utilise l'
        /// affectation automatique actuellement en memoire</param>        
        ///  <param name="change_selection">true = changer la selection des composants</param>
        public void _f21df_(_cee_<FTComponent> new_comps, bool add_quotation_mark
            , bool do_auto_designation, bool consider_project, bool set_layer, bool change_selection
            , FTProject prj
            , double _f5cd_, double con_font_size, double cross_reference_font_size, bool set_font_sizes)
        {
            bool text_box_substitution_args;
            _f2074_(new_comps, this, prj, out text_box_substitution_args, null);
            List<int> coil_numbering = new List<int>();
            List<int> grafcet_numbering = new List<int>();
            // Designations already taken: components flagged _f2a26_ count only when their
            // designation starts with "?", those flagged _f2718_ never count, and the first
            // component per designation wins.
            Dictionary<string, FTComponent> dict_comp_design = new Dictionary<string, FTComponent>(Components.Count);
            Dictionary<long, FTComponent> dict_comp_id = new Dictionary<long, FTComponent>(Components.Count);
            foreach (FTComponent comp in Components)
                if (!comp._f2a26_ || comp.designation.StartsWith("?"))
                    if (!comp._f2718_ && !dict_comp_design.ContainsKey(comp.designation))
                        dict_comp_design.Add(comp.designation, comp);
            // IDs of the incoming set, used later to decide whether a numbering search is needed.
            foreach (FTComponent comp in new_comps)
                if (!dict_comp_id.ContainsKey(comp.ID)) dict_comp_id.Add(comp.ID, comp);
            // For each connector's partner from _f2b2d_ that is in the set and has _f2a86_._f802_
            // below 1, _f802_ is pointed at this connector's component ID.
            foreach (FTComponent comp in new_comps)
            {
                foreach (FTConnector con in comp)
                {
                    FTComponent oc = con._f2b2d_(new_comps);
                    if (oc != null && oc._f2a86_._f802_ < 1)
                    {
                        if (new_comps.Contains(oc))
                            oc._f2a86_._f802_ = con.component.ID;
                    }
                }
            }
            // When the project is considered and _f20b8_ accepts this circuit, designations of the
            // parent components also count as taken, except those flagged _f2a57_.
            if (consider_project && prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(this))
            {
                FTComponent[] parent_comps = prj._f32a9_._f3297_();
                if (parent_comps != null)
                {
                    foreach (FTComponent comp in parent_comps)
                        if (!comp._f2a26_ || comp.designation.StartsWith("?"))
                            if (!comp._f2718_ && !comp._f2a57_ && !dict_comp_design.ContainsKey(comp.designation))
                                dict_comp_design.Add(comp.designation, comp);
                }
            }
            // Resetting everything to Normal first means that only the incoming components end up
            // Selected.
            if (change_selection) _f3fb_();
            Dictionary<string, string> dict_comp_new_design = new Dictionary<string, string>(new_comps.Count);
            string default_close_to = _f2143_(prj);
            string default_higher_level_ass = _f2144_(prj);
            string default_remote_place = _f2145_(prj);
            DesignationFormat df = _f213d_(prj);
            // Maps each positive _f82_ found on connectors of already-taken components; incoming
            // connectors reusing such a value are cleared below.
            Dictionary<long, FTComponent> cons_with_guid = new Dictionary<long, FTComponent>(dict_comp_design.Values.Count);
            foreach (FTComponent comp in dict_comp_design.Values)
            {
                foreach (FTConnector con in comp)
                {
                    if (con._f2b19_ != null && con._f2b19_._f82_ > 0 && !cons_with_guid.ContainsKey(con._f2b19_._f82_))
                        cons_with_guid.Add(con._f2b19_._f82_, comp);
                }
            }
            foreach (FTComponent comp in new_comps)
            {
                // Moves the component and its lines to layer _f2097_ unless _f2098_ is set.
                if (set_layer && !_f2098_)
                {
                    comp.GraphProps.layer = _f2097_;
                    foreach (FTConnector con in comp)
                    {
                        if (con.line != null) con.line.GraphProps.layer = _f2097_;
                    }
                }
                // Font sizes apply to the cross-reference text box, and to label and
                // connector-label text boxes only when those labels are part of the incoming set.
                // Each failure is ignored separately.
                if (set_font_sizes)
                {
                    try
                    {
                        if (comp.is_cross_reference_object && comp.GraphProps.text_box != null)
                            comp.GraphProps.text_box.height = cross_reference_font_size;
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (comp._f2645_ != null && new_comps.Contains(comp._f2645_))
                            if (comp._f2645_ != null) comp._f2645_.GraphProps.text_box.height = _f5cd_;
                    }
                    catch
                    {
                    }
                    foreach (FTConnector con in comp)
                    {
                        try
                        {
                            if (con._f2b1b_ != null && new_comps.Contains(con._f2b1b_))
                                if (con._f2b1b_.GraphProps.text_box != null) con._f2b1b_.GraphProps.text_box.height = con_font_size;
                        }
                        catch
                        {
                        }
                    }
                }
                // A component is selected unless its _f2a3b_ is also in the set.
                if (change_selection)
                    if (comp._f2a3b_ == null || !new_comps.Contains(comp._f2a3b_))
                        comp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                foreach (FTConnector con in comp)
                {
                    // An incoming connector whose _f82_ already exists in the circuit gets _f82_,
                    // _f2b02_ and _f85_ reset, so the value stays unique.
                    if (con._f2b19_ != null && con._f2b19_._f82_ > 0 && cons_with_guid.ContainsKey(con._f2b19_._f82_))
                    {
                        con._f2b19_._f82_ = 0L;
                        con._f2b19_._f2b02_ = 0;
                        con._f2b19_._f85_ = null;
                    }
                }
                // Components flagged _f2a57_ keep their designation untouched.
                if (!comp._f2a57_)
                {
                    // A component flagged _f2a26_ keeps its name, optionally prefixed with "?".
                    // Connectors with _f2b19_._f2b01_ copy it. With the prefix it is registered at
                    // the end as taken.
                    if (comp._f2a26_ && !comp.designation.StartsWith("?"))
                    {
                        if (add_quotation_mark && !comp.designation.StartsWith("?")) comp.designation = "?" + comp.designation;
                        foreach (FTConnector con in comp)
                        {
                            if (con._f2b19_ != null && con._f2b19_._f2b01_) con.designation = comp.designation;
                        }
                    }
                    else if (!comp._f2718_)
                    {
                        string old_design = comp.designation;
                        string new_design;
                        // Structured designations are rebuilt through _f2a80_ from a format string
                        // plus parts. The flags _f2a7c_, _f2a7e_ and _f2a7d_ replace their parts
                        // with the project defaults.
                        if (comp._f2a86_._f2a7f_)
                        {
                            bool use_auto = do_auto_designation;
                            if (comp._f2a86_._f2a7c_) comp._f2a86_._f668_ = default_close_to;
                            if (comp._f2a86_._f2a7e_) comp._f2a86_._f66a_ = default_higher_level_ass;
                            if (comp._f2a86_._f2a7d_) comp._f2a86_._f669_ = default_remote_place;
                            // The "?" prefix goes on the base part only when no forced auto
                            // designation is requested.
                            if (add_quotation_mark && !do_auto_designation && !comp._f2a86_._f2a7a_.StartsWith("?"))
                                comp._f2a86_._f2a7a_ = "?" + comp._f2a86_._f2a7a_;
                            string base_design = comp._f2a86_._f2a7a_;
                            // The format follows the designating system (fluidic unless electric
                            // or user defined), and the SharedResources formats are used when the
                            // project gives none.
                            string act_forms = df.fluidic;
                            if (comp._f2a86_.designating_system == FTComponent.DesignatingSystem.Electric)
                                act_forms = df.electric;
                            else if (comp._f2a86_.designating_system == FTComponent.DesignatingSystem.UserDefined)
                                act_forms = df._f262f_;
                            if (act_forms == null)
                            {
                                act_forms = SharedResources._f1106_;
                                if (comp._f2a86_.designating_system == FTComponent.DesignatingSystem.Electric)
                                    act_forms = SharedResources._f1107_;
                                else if (comp._f2a86_.designating_system == FTComponent.DesignatingSystem.UserDefined)
                                    act_forms = SharedResources._f1108_;
                            }
                            // First candidate, built with the defaults and the current base.
                            new_design = FTComponent._c137_._f2a80_(act_forms, default_close_to, default_higher_level_ass,
                                comp._f2a86_._f2a78_, comp._f2a86_._f2a79_, base_design, comp._f2a86_._f2a7b_, default_remote_place);
                            int index = 2;
                            // Formats containing "%CM%" get a numbered base. The search below
                            // tries base_design1 followed by index-1, starting from index 2.
                            if (act_forms != null && act_forms.Contains("%CM%"))
                            {
                                string base_design1 = null;
                                if (use_auto)
                                {
                                    try
                                    {
                                        // Strips trailing digits and underscores: "K1_2" gives
                                        // "K", so the first candidate uses "K1". A regex failure
                                        // falls back to the manual branch.
                                        base_design1 = Regex.Replace(comp._f2a86_._f2a7a_, @"^(?<pre>.*?)[\d_]*$", "${pre}", RegexOptions.RightToLeft);
                                    }
                                    catch
                                    {
                                        use_auto = false;
                                    }
                                }
                                if (!use_auto)
                                {
                                    try
                                    {
                                        // Drops a final "_digits" and appends "_", then continues
                                        // the trailing number: "Y_3" gives base "Y_" and index 4,
                                        // so "Y_3" is tried first. With no trailing digits the
                                        // index stays 2.
                                        base_design1 = Regex.Replace(comp._f2a86_._f2a7a_, @"_\d*$", "", RegexOptions.RightToLeft) + "_";
                                        Match match = Regex.Match(comp._f2a86_._f2a7a_, @"\d+$", RegexOptions.RightToLeft);
                                        if (match.Groups.Count > 0)
                                        {
                                            int ind;
                                            if (int.TryParse(match.Groups[0].ToString(), out ind)) index = ind + 1;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (base_design1 == null) base_design1 = "";
                                bool go_up = true;
                                try
                                {
                                    // If the _f2afd_ connector has _f2b01_ set, the connector with
                                    // ID _f2b03_ is looked up here and then in the project. Its
                                    // designation, if any, becomes the base, and no number search
                                    // follows.
                                    FTConnector con = comp._f2afd_();
                                    if (con != null && con._f2b19_ != null && con._f2b19_._f2b01_)
                                    {
                                        long conID = con._f2b19_._f2b03_;
                                        FTConnector oc = _f3f8_(conID);
                                        if (oc == null && prj != null) oc = prj._f3f8_(conID);
                                        if (oc != null)
                                        {
                                            // With the _c137_ feature enabled, the partner
                                            // component's ID is recorded in _f802_ and _f2431_ is
                                            // cleared.
                                            if (SharedResources._f2517_(SharedResources._f2511_._c137_))
                                            {
                                                comp._f2a86_._f802_ = oc.component.ID;
                                                comp._f2a86_._f2431_ = false;
                                            }
                                            if (!string.IsNullOrEmpty(oc.designation))
                                            {
                                                base_design = oc.designation;
                                                // A leading character is dropped when the format
                                                // contains that character directly before "%CM%".
                                                if (base_design != null && base_design.Length > 1)
                                                    if (act_forms.Contains(base_design[0] + "%CM%"))
                                                        base_design = base_design.Substring(1);
                                                // The partner component's designation and separators
                                                // are stripped from the front: component "A1" with
                                                // connector "A1:3" leaves "3". An empty rest keeps
                                                // the full designation.
                                                if (!string.IsNullOrEmpty(oc.component.designation) && base_design.StartsWith(oc.component.designation))
                                                {
                                                    string sdir = base_design.Substring(oc.component.designation.Length);
                                                    sdir = sdir.TrimStart(".-:_,;*+/\\|".ToCharArray());
                                                    if (sdir.Length > 0) base_design = sdir;
                                                }
                                                new_design = FTComponent._c137_._f2a80_(act_forms, comp._f2a86_._f668_, comp._f2a86_._f66a_,
                                                    comp._f2a86_._f2a78_, comp._f2a86_._f2a79_, base_design, comp._f2a86_._f2a7b_, comp._f2a86_._f669_);
                                                go_up = false;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // If _f802_ names a component of the incoming set, no number
                                    // search is made.
                                    if (comp._f2a86_._f802_ > 0L && dict_comp_id.ContainsKey(comp._f2a86_._f802_))
                                        go_up = false;
                                }
                                catch
                                {
                                }
                                if (go_up)
                                {
                                    // Tries successive numbers until the formatted name is not
                                    // taken. base_design is assigned inside the argument, so the
                                    // last base tried is the one stored. The search stops after
                                    // index passes 100000.
                                    while (true)
                                    {
                                        new_design = FTComponent._c137_._f2a80_(act_forms, comp._f2a86_._f668_, comp._f2a86_._f66a_,
                                            comp._f2a86_._f2a78_, comp._f2a86_._f2a79_, base_design = (base_design1 + (index - 1).ToString()), comp._f2a86_._f2a7b_, comp._f2a86_._f669_);
                                        if (index++ > 100000) break;
                                        if (!dict_comp_design.ContainsKey(new_design)) break;
                                    }
                                }
                            }
                            else
                            {
                                // Without "%CM%", a taken name becomes _f2a7a_ plus "_" and an
                                // index: "M" gives "M_2", then "M_3", and so on.
                                while (dict_comp_design.ContainsKey(new_design))
                                {
                                    new_design = base_design = comp._f2a86_._f2a7a_ + "_" + index;
                                    if (index++ > 100000) break;
                                }
                            }
                            // The base part keeps the value that produced the final name.
                            comp._f2a86_._f2a7a_ = base_design;
                        }
                        else
                        {
                            // Plain designations get the "?" prefix unless the text box has
                            // exactly one line starting with the designation followed by ".".
                            if (add_quotation_mark && !comp.designation.StartsWith("?"))
                                try
                                {
                                    if (comp.GraphProps.text_box == null || comp.GraphProps.text_box._f2783_ == null ||
                                    comp.GraphProps.text_box._f2783_.Length != 1 || !comp.GraphProps.text_box._f2783_[0].StartsWith(comp.designation + "."))
                                        comp.designation = "?" + comp.designation;
                                }
                                catch
                                {
                                }
                            new_design = comp.designation;
                            // Same stripping of trailing digits and underscores as above: "K12"
                            // gives base "K", so a clash tries "K2", "K3" and on.
                            string base_design = Regex.Replace(comp.designation, @"^(?<pre>.*?)[\d_]*$", "${pre}", RegexOptions.RightToLeft);
                            int index = 2;
                            // When this old designation was already renamed earlier in this call
                            // and both components have an _f2afd_ connector, the earlier new name
                            // is reused, so such components keep a common designation.
                            if (dict_comp_design.ContainsKey(new_design) && dict_comp_new_design.ContainsKey(old_design)
                                && comp._f2afd_() != null && dict_comp_design[new_design]._f2afd_() != null)
                            {
                                new_design = dict_comp_new_design[old_design];
                            }
                            else
                            {
                                while (dict_comp_design.ContainsKey(new_design))
                                {
                                    new_design = base_design + index;
                                    if (index++ > 1000000) break;
                                }
                            }
                        }
                        // Only the first renaming of each old designation is recorded; the
                        // connector pass at the end also uses this map.
                        if (!dict_comp_new_design.ContainsKey(old_design))
                            dict_comp_new_design.Add(old_design, new_design);
                        if (old_design != new_design)
                        {
                            // Text box lines that start with the old designation and "." are
                            // rewritten only when _f266b_ finds a positive number in the rest.
                            if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f278e_ && comp.GraphProps.text_box._f2783_ != null)
                            {
                                for (int i = 0; i < comp.GraphProps.text_box._f2783_.Length; i++)
                                {
                                    string text = comp.GraphProps.text_box._f2783_[i];
                                    if (text.StartsWith(old_design + "."))
                                    {
                                        long guid_nr = comp._f266b_(text.Substring(old_design.Length + 1));
                                        if (guid_nr > 0L) comp.GraphProps.text_box._f2783_[i] = text.Replace(old_design + ".", new_design + ".");
                                    }
                                }
                            }
                            // Connectors flagged _f2b01_ follow the new name. Those of kind _e1d4_
                            // also have _f85_ cleared and _f2b02_ and _f82_ set to -1.
                            comp.designation = new_design;
                            foreach (FTConnector con in comp)
                            {
                                if (con._f2b19_ != null && con._f2b19_._f2b01_)
                                {
                                    con.designation = comp.designation;
                                    if (con._f1d68_ == FTObject._c297_._e1d4_)
                                    {
                                        con._f2b19_._f85_ = null;
                                        con._f2b19_._f2b02_ = -1L;
                                        con._f2b19_._f82_ = -1L;
                                    }
                                }
                            }
                        }
                        // Registering the final name makes later components in the same call avoid
                        // it.
                        if (!comp._f2a26_ || comp.designation.StartsWith("?"))
                            if (!comp._f2718_ && !dict_comp_design.ContainsKey(comp.designation))
                                dict_comp_design.Add(comp.designation, comp);
                    }
                }
                // A label narrower than 11 units gets the designation as its only text line, and
                // _f2759_ is then called on its graphics.
                if (comp._f2645_ != null && comp._f2645_.GraphProps.extent.Width < 11)
                {
                    comp._f2645_.GraphProps.text_box._f2230_ = new string[] { comp.designation };
                    comp._f2645_.GraphProps._f2759_();
                }
                try
                {
                    // For switch and contact models matched by MoName prefix, _f2049_ picks a
                    // number from the connector's _f82_ and the numbers already handed out. A
                    // positive result is stored, written to "number" and passed to _f204e_.
                    if (comp._f2633_ != null && comp._f2633_.MoName != null)
                        if (comp._f2633_.MoName.StartsWith("ET.Switch.MakeSwitch") ||
                        comp._f2633_.MoName.StartsWith("ET.Switch.BreakSwitch") ||
                        comp._f2633_.MoName.StartsWith("ET.Switch.ChangeoverSwitch") ||
                        comp._f2633_.MoName.StartsWith("ET.Switch.MakeContact") ||
                        comp._f2633_.MoName.StartsWith("ET.Switch.BreakContact") ||
                        comp._f2633_.MoName.StartsWith("ET.Switch.ChangeoverContact"))
                        {
                            FTConnector con = comp._f2afd_();
                            if (con != null && con._f2b19_ != null && con._f2b19_._f82_ > 0)
                            {
                                int vb_valid_nr = _f2049_(comp, con._f2b19_._f82_, coil_numbering);
                                if (vb_valid_nr > 0)
                                {
                                    coil_numbering.Add(vb_valid_nr);
                                    comp._f2633_._f2a24_("number", vb_valid_nr.ToString());
                                    _f204e_(con, vb_valid_nr.ToString());
                                }
                            }
                        }
                }
                catch
                {
                }
                try
                {
                    // With the Grafcet feature on, an _f26ec_ component gets a "name" one above
                    // the highest integer name among _f26ec_ components in Components, skipping
                    // numbers given in this call. Existing names 1 and 3 give 4, or 5 if 4 was
                    // already handed out.
                    if (comp._f2633_ != null && comp._f2633_.MoName != null
                        && SharedResources._f2517_(SharedResources._f2511_.Grafcet) && comp._f26ec_)
                    {
                        int nr = 1;
                        foreach (FTComponent c in Components)
                        {
                            if (c._f26ec_)
                            {
                                string act_nr_s = c._f2633_._f2a22_("name");
                                int act_nr;
                                if (int.TryParse(act_nr_s, out act_nr))
                                    if (act_nr >= nr) nr = act_nr + 1;
                            }
                        }
                        while (grafcet_numbering.Contains(nr)) nr++;
                        comp._f2633_._f2a24_("name", nr.ToString());
                        grafcet_numbering.Add(nr);
                    }
                }
                catch
                {
                }
            }
            // Once all names are fixed, each connector whose _f2b2d_ partner is in the set is
            // passed to _f2b25_ with that partner.
            foreach (FTComponent comp in new_comps)
            {
                foreach (FTConnector con in comp)
                {
                    FTComponent oc = con._f2b2d_(new_comps);
                    if (oc != null && new_comps.Contains(oc)) con._f2b25_(oc, new_comps);
                }
            }
            // Connectors flagged _f2b23_ whose designation equals an old component designation
            // take its new one.
            foreach (FTComponent comp in new_comps)
            {
                foreach (FTConnector con in comp)
                {
                    if (con._f2b23_ && !string.IsNullOrEmpty(con.designation)
                        && dict_comp_new_design.ContainsKey(con.designation))
                        con.designation = dict_comp_new_design[con.designation];
                }
            }
        }
        /// <summary>
        /// Moves every component's origin by the same offset; connectors are not touched here.
        /// </summary>
        public static void _f5a4_(_cee_<FTComponent> new_comps, PointD offset)
        {
            foreach (FTComponent comp in new_comps) comp.GraphProps.origin.Offset(offset);
        }
        /// <summary>cree une copie des composants choisis, sans les composants obsoletes ni les objets de renvoi</summary>
        /// <param name="include_logo_box_comps">true = utiliser les composants de la logo-box</param>
        public _cee_<FTComponent> _f21ed_(bool include_logo_box_comps)
        {
            // Works on a temporary circuit: the Layers array is cloned and the components are
            // deep-cloned, so cleaning never touches this circuit's objects.
            FTCircuit circuit = new FTCircuit((_c166_)null);
            circuit.Layers = (_cf0_[])this.Layers.Clone();
            circuit.Components = this.Clone(true, false, true);
            // Cleans without joining tri-lines; null means the selection was empty.
            circuit.Components = circuit._f21d9_(false, include_logo_box_comps);
            if (circuit.Components == null) return null;
            _cee_<FTComponent> removed_comps = new _cee_<FTComponent>();
            // Cross-reference objects with an _f2a75_ target are marked for removal, and _f2aeb_
            // is cleared on every copied component.
            foreach (FTComponent comp in circuit.Components)
            {
                if (comp._f2a75_ != null && comp.is_cross_reference_object)
                    removed_comps.Add(comp);
                comp._f2aeb_ = null;
            }
            foreach (FTComponent comp in removed_comps)
            {
                // Each removed object leaves its group parent's _f2a35_ list and the _f2a37_ list
                // of the component with ID _f2a38_, which is looked up in this circuit, not in the
                // copy.
                if (comp.GroupParent != null && comp.GroupParent._f2a35_ != null) comp.GroupParent._f2a35_.Remove(comp);
                if (comp._f2a38_ > 0)
                {
                    FTComponent pcomp = _f3e2_(comp._f2a38_);
                    if (pcomp != null && pcomp._f2a37_ != null)
                        pcomp._f2a37_.Remove(comp);
                }
                circuit.Components.Remove(comp);
            }
            // Returns another deep Clone of the temporary circuit's components.
            return circuit.Clone(true, true, true);
        }
        /// <summary>chercher un composant dans le circuit par son ID,
        /// renvoie null s'il n'est pas trouve</summary>
        public FTComponent _f3e2_(long id)
        {
            // Linear scan returning the first match; a null Components or any exception gives
            // null.
            try
            {
                if (Components != null)
                {
                    foreach (FTComponent comp in Components)
                        if (comp.ID == id) return comp;
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>chercher un connecteur dans le circuit par son ID,
        /// renvoie null s'il n'est pas trouve</summary>
        public FTConnector _f3f8_(long id)
        {
            // Scans every connector of every component, returning the first ID match or null.
            try
            {
                if (Components != null)
                {
                    foreach (FTComponent comp in Components)
                        foreach (FTConnector con in comp)
                            if (con.ID == id) return con;
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>chercher une ligne dans le circuit par son ID,
        /// renvoie null s'il n'est pas trouve</summary>
        public FTLine _f3f4_(long id)
        {
            // Lines are reached through connectors, so a line is found from whichever end holds
            // it.
            try
            {
                if (Components != null)
                {
                    foreach (FTComponent comp in Components)
                        foreach (FTConnector con in comp)
                            if (con.line != null && con.line.ID == id) return con.line;
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>chercher le bornier contenant la borne d'ID indique,
        /// renvoie null s'il n'est pas trouve</summary>
        public FTComponent _f21ee_(long _f7c_)
        {
            // Only TerminalStrip components with a terminal list are searched; the strip owning
            // the first terminal with that _f7c_ is returned.
            try
            {
                if (Components != null)
                {
                    foreach (FTComponent comp in Components)
                        if (comp._f26c6_ == FTObject.ObjectType.TerminalStrip &&
                            comp.TerminalStrip != null && comp.TerminalStrip.terminals != null)
                            foreach (FTComponent._c13b_._c13c_ term in
                                comp.TerminalStrip.terminals)
                                if (term._f7c_ == _f7c_) return comp;
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>Chercher un bornier designe par une designation</summary>
        public FTComponent _f159e_(string designation, FTProject prj)
        {
            // A strip matches on its stored designation or, when _f2a7f_ is set, on the string
            // _f2a8d_ builds with this format and empty parts. There is no try, so exceptions
            // propagate.
            DesignationFormat df = _f213d_(prj);
            foreach (FTComponent comp in Components)
            {
                if (comp._f26c6_ == FTObject.ObjectType.TerminalStrip)
                {
                    if (comp.designation == designation) return comp;
                    if (comp._f2a86_._f2a7f_ && comp._f2a8d_(df, true, "", "", "", "", "", "") == designation) return comp;
                }
            }
            return null;
        }
        /// <summary>Chercher les elements designes par une designation,
        /// renvoie null s'il n'y en a aucun</summary>
        public FTComponent[] _f15a0_(string designation)
        {
            // Collects components of kind _e139_ with exactly this designation, returning null
            // rather than an empty array, and also null on any exception.
            try
            {
                List<FTComponent> list = new List<FTComponent>();
                foreach (FTComponent comp in Components)
                    if (comp._f26c6_ == FTObject.ObjectType._e139_ && comp.designation == designation) list.Add(comp);
                return list.Count > 0 ? list.ToArray() : null;
            }
            catch
            {
                return null;
            }
        }
    }
}
