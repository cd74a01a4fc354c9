/*
 * Turns the loaded circuits into Modelica-style model text, plus an index map used to read
 * simulation values back. Indexed variables are also bound to hardware, OPC and DDE channels. The
 * single method works in a fixed series of passes over every circuit. First it gathers labels,
 * grafcet names and IO aliases into local tables. Then it writes one class per circuit with
 * component, source and line declarations, then the equation section with connect lines, and
 * finally it drops duplicate connections. A running index numbers every registered variable; it
 * keys the shared parameter tables and appears after "//" in the map, so both are built in the
 * same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace GalriVia {
    public partial class _c1d4_ {
        public partial class _c1da_:IEnumerable, IDisposable {
            /// <summary>
            /// Builds the model text into mo and the index map into map. Returns true when every
            /// pass completes and false when an exception escapes; on false, mo and map stay null
            /// and the working directory is put back. gamma is written into each circuit's fluid
            /// declaration. The post_processing bits choose which network analyses run first and
            /// whether terminal-to-terminal lines get zero-line handling. Shared fields such as
            /// parameters, LastValues, the port tables and the per-component option tables are only
            /// added to here, never cleared.
            /// </summary>
            public bool _f33db_(out String[] mo, out String[] map, out Dictionary<long, bool> missing_easy_ports, out Dictionary<string, string> embedded_models, double gamma, _c1da_._f33d8_ post_processing) {
                // The out values are set before the try, so callers get empty dictionaries and
                // null arrays even when the build fails early. Whatever was added to the two
                // dictionaries before a failure stays in them.
                missing_easy_ports = new Dictionary<long, bool>();
                embedded_models = new Dictionary<string, string>();
                mo = null;
                map = null;

                // The seed is the current millisecond modulo 99, so it lies between 0 and 98; for
                // example 437 ms gives 41. The generator is used only for parameters flagged for
                // random start values in the main pass.
                DateTime t0 = DateTime.Now;
                Random r = new Random(t0.Millisecond % 99);

                // Class lookups in the passes below run with SharedResources._f2592_ as the
                // working directory. The previous directory is kept here and restored both on
                // success and in the catch.
                string save_path = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(SharedResources._f2592_);

                // Index 0 belongs to the time entry of the map, so registered variables start at
                // 1. Each registration puts the value into parameters, adds a "name //index" line
                // to param_values and then advances this counter.
                int index = 1;

                // Maps a label, or a "designation.parameter" key, to the fully qualified names it
                // stands for, such as "circ_4.K1.mode". Grafcet expressions are rewritten through
                // it in the main pass.
                Dictionary<String, List<String>> sims = new Dictionary<String, List<String>>();
                // Keeps the first parameter object seen for each sims key; grafcet conditions are
                // passed through _f341b_ together with this table.
                Dictionary<String, _c166_._c167_._c194_> sim_params = new Dictionary<string, _c166_._c167_._c194_>();

                // Every connector of an emitted component, by ID. Label references are resolved
                // through it when labelled connectors are grouped near the end.
                Dictionary<long, FTConnector> connectors = new Dictionary<long, FTConnector>();
                // Connectors that received an extra source or terminator instance, with that
                // instance's name "V<component>_<connector>". Unconnected connectors are later
                // wired to the instance's A pin.
                Dictionary<FTConnector, String> disabled_connectors = new Dictionary<FTConnector, string>();

                // Connect lines for ground instances of galvanic-cluster connectors (gamma0) and
                // for low-signal instances of digital-input-cluster connectors (gamma1). They are
                // written after each circuit's wiring.
                List<String> gamma0_compo = new List<String>();
                List<String> gamma1_compo = new List<String>();

                // Line ID to the connector it was declared from. A line listed here is its own
                // model instance, so the wiring pass routes through its A and B pins instead of
                // joining the two ends directly.
                Dictionary<long, long> line_modifiers = new Dictionary<long, long>();

                // params_def collects the model text line by line and param_values the index map;
                // both become the output arrays at the end.
                List<String> params_def = new List<String>();
                List<String> param_values = new List<String>();

                // Grafcet text pieces: discrete declarations, pre() equations for internal
                // variables, label equations and label declarations. They are written only when
                // _f3399_ is false.
                List<String> grafcet_discrete_variables = new List<String>();

                List<String> grafcet_internal_variables = new List<string>();

                List<String> grafcet_interruption_temp_variables = new List<String>();

                List<String> grafcet_create_var = new List<string>();

                // Passed to _f33d9_ on every connect request; it is shared across all circuits.
                Dictionary<string, bool> connected_pairs = new Dictionary<string, bool>();
                // Normalised label to the qualified port that a sensor or relay label stands for;
                // labelled connectors are later connected to these ports.
                Dictionary<string, string> sensor_label_ports = new Dictionary<string, string>();
                Dictionary<string, string> relay_label_ports = new Dictionary<string, string>();
                // Normalised label to the first connector that publishes it, with that connector's
                // _f2b19_ reference. rotation_tables does the same for rotational labels, and
                // grafcet_var_out_track for position and slot outputs.
                Dictionary<String, _c1da_._c1db_> monitor_variables = new Dictionary<String, _c1da_._c1db_>();
                Dictionary<string, string> rotation_tables = new Dictionary<string, string>();
                Dictionary<string, string> grafcet_var_out_track = new Dictionary<string, string>();
                // comm_buffer_out records, for each output label of a MultiPin module, that module
                // and its bit. comm_buffer_in records input labels of modules set to hardware
                // priority, and it is emptied if an input device fails to open.
                Dictionary<string, _c1da_._s43_> comm_buffer_out = new Dictionary<string, _c1da_._s43_>();
                Dictionary<String, bool> comm_buffer_in = new Dictionary<string, bool>();
                // Maps "<linked>.<connector>" to "<component>.A" for the digital switch and
                // output-Q pairs handled below. The wiring then uses the name the parameters were
                // moved to.
                Dictionary<string, string> aliases = new Dictionary<string, string>();
                // grafcet_actions holds each emitted grafcet variable name once. grafcet_steps
                // maps "subGrafcet<tab>name" to its step component, and transition crossings are
                // resolved through it.
                Dictionary<string, FTComponent> grafcet_actions = new Dictionary<string, FTComponent>();
                Dictionary<string, FTComponent> grafcet_steps = new Dictionary<string, FTComponent>();
                // Component ID to its "circ_<ID>." prefix; targets in other circuits are qualified
                // with it.
                Dictionary<long, string> sims_circ_mapping = new Dictionary<long, string>();
                // Grafcet page name to the IDs of the PLC components that list it. _f341a_ reads
                // it to tell whether a circuit is a sub-grafcet.
                Dictionary<string, List<long>> grafcet_sub_address_translate = new Dictionary<string, List<long>>();
                // Extra connect lines from distance rules to their target components; they are
                // appended after all circuits are wired.
                List<string> relative_target_positions = new List<string>();

                // Filled by the optional analyses chosen in post_processing, keyed by connector
                // ID: short-cut loops, galvanic clusters, triconnector loops and digital input
                // clusters. An analysis that is not selected leaves its dictionary empty, so every
                // lookup in it below is false.
                Dictionary<long, long> linear_loop = new Dictionary<long, long>();
                Dictionary<long, bool> galvanic_clusters = new Dictionary<long, bool>();
                Dictionary<long, long> linear_loop_plus = new Dictionary<long, long>();
                Dictionary<long, bool> digital_input_clusters = new Dictionary<long, bool>();
                // Temporary names already taken by grafcet variables, and the original text each
                // came from. The same variable text therefore always maps to the same unique name.
                Dictionary<string, bool> grafcet_temp_variables = new Dictionary<string, bool>();
                Dictionary<string, string> grafcet_var_translate = new Dictionary<string, string>();

                // Every generated model is named test; the closing "end test;" written near the
                // end must match this name.
                params_def.Add("model test \"C:/Programme/ExampleVendor/fl_sim_p5/ct/demo_01.ct\"");
                params_def.Add("\timport ASLIB.*;");

                // The map opens with a heading line and time at index 0, which is why the counter
                // starts at 1.
                param_values.Add("//Mapping of test \"C:/Programme/ExampleVendor/fl_sim_p5/ct/demo_01.ct\"");
                param_values.Add("time //0");

                try {
                    // _f216f_ runs on every circuit before any pass, and _f2171_ after the last
                    // pass on the success path only; the catch does not call _f2171_.
                    foreach (FTCircuit cir in _f531_) {
                        cir._f216f_();
                    }

                    // Each analysis runs only when its bit is set. For example, a value holding
                    // only PotentialShortCuts and GalvanicClusters fills linear_loop and
                    // galvanic_clusters and leaves the other two empty. They run before any pass
                    // that reads their results.
                    if ((post_processing & _c1da_._f33d8_.PotentialShortCuts) != 0) {
                        _f3410_(linear_loop);
                    }

                    if ((post_processing & _c1da_._f33d8_.GalvanicClusters) != 0) {
                        _f3413_(galvanic_clusters);
                    }

                    if ((post_processing & _c1da_._f33d8_.TriconnectorLoops) != 0) {
                        _f3419_(linear_loop_plus);
                    }

                    if ((post_processing & _c1da_._f33d8_.DigitalInputClusters) != 0) {
                        _f3417_(digital_input_clusters);
                    }

                    //Find embedded model files
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            // Only components with _f29fa_ set are looked up, and only while their
                            // MoName has no entry yet. A class without text adds nothing, so a
                            // later component of the same MoName can still supply it.
                            if (comp._f2633_._f29fa_ != null) {
                                if (!embedded_models.ContainsKey(comp._f2633_.MoName)) {
                                    _c166_._c167_ class_def = _fc9e_._f2e07_(comp);
                                    if (class_def != null && !String.IsNullOrEmpty(class_def._f2d1c_)) {
                                        embedded_models[comp._f2633_.MoName] = class_def._f2d1c_;
                                    }
                                }
                            }
                        }
                    }

                    // Pass over grafcet PLC components, recognised by _f26e4_ or a MoName starting
                    // with ET.PLC.GrafcetPLC_. It records which grafcet pages each one drives and
                    // copies its pin labels.
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f26e4_ || ((comp._f2633_ != null) && (comp._f2633_.MoName != null) && (comp._f2633_.MoName.StartsWith("ET.PLC.GrafcetPLC_")))) {
                                if (comp._f2633_.Parameter != null) {
                                    String related_grafcet_pages = comp._f2633_._f2a22_("related_grafcet_pages");
                                    // A PLC recognised by MoName with no related_grafcet_pages
                                    // falls back to its circuit's _f211d_. One flagged _f26e4_
                                    // keeps the empty value and records no page.
                                    if (!comp._f26e4_ && String.IsNullOrEmpty(related_grafcet_pages)) {
                                        related_grafcet_pages = cir._f211d_.ToString();
                                    }

                                    if (!String.IsNullOrEmpty(related_grafcet_pages)) {
                                        // Comma, space and semicolon all separate pages, and empty
                                        // entries are kept. So "1, 2" yields "1", "" and "2", and
                                        // the empty name is keyed too. Each component ID is listed
                                        // at most once per page.
                                        String[] pages_list = related_grafcet_pages.Split(", ;".ToCharArray());
                                        foreach (string page in pages_list) {
                                            if (!grafcet_sub_address_translate.ContainsKey(page))
                                                grafcet_sub_address_translate.Add(page, new List<long>());

                                            if (!((List<long>)grafcet_sub_address_translate[page]).Contains(comp.ID))
                                                ((List<long>)grafcet_sub_address_translate[page]).Add(comp.ID);
                                        }
                                    }
                                    // Copies LabelIn<i> into the label _f9d4_ of in<i> and stops
                                    // at the first missing LabelIn. With LabelIn0 and LabelIn1
                                    // present and LabelIn2 absent, only in0 and in1 are labelled.
                                    // A missing in<i> is skipped, and at most 32 pins are scanned.
                                    for (int i = 0;  i < 32;  i++) {
                                        string comment_name = "LabelIn" + i.ToString();
                                        if (comp._f2633_._f9bb_(comment_name) == null) {
                                            break;
                                        }
                                        _c166_._c167_._c194_ comment_real = comp._f2633_._f9bb_("in" + i.ToString());
                                        if (comment_real != null) {
                                            comment_real._f9d4_ = comp._f2633_._f2a22_(comment_name);
                                        }
                                    }

                                    // The same copy for outputs: LabelOut<i> labels out<i> until
                                    // the first gap.
                                    for (int i =  0;  i < 32;  i++) {
                                        string comment_name = "LabelOut" + i.ToString();
                                        if (comp._f2633_._f9bb_(comment_name) == null) {
                                            break;
                                        }
                                        _c166_._c167_._c194_ comment_real = comp._f2633_._f9bb_("out" + i.ToString());
                                        if (comment_real != null) {
                                            comment_real._f9d4_ = comp._f2633_._f2a22_(comment_name);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Per circuit, decides whether grafcet elements are active and registers
                    // sub-graph names, steps and display colours. This pass must come before the
                    // sims pass and the main loop, which read grafcet_sub_graphs, grafcet_steps
                    // and the sub-grafcet flag.
                    foreach (FTCircuit cir in _f531_) {
                        _c1d6_ grafcet_options = cir._f1e92_(project);

                        // A non-null name means some PLC lists this circuit as a page. The flag
                        // derived from it is stored on the circuit before _f33c6_ is called.
                        String sub_grafcet_name2 =_f341a_(grafcet_sub_address_translate, cir);
                        cir._f202f_._f3355_ = (sub_grafcet_name2 != null);
                        _f33c6_(cir);

                        // Grafcet elements are only handled when the circuit's grafcet mode is not
                        // None or the circuit is a sub-grafcet.
                        if ((grafcet_options._f3356_ != _c1d6_.GrafcetMode.None) || (cir._f202f_._f3355_)) {
                            foreach (FTComponent comp in cir.Components) {
                                if (comp._f26f0_) {
                                    // A named sub-graph element is registered once per name. For
                                    // example, name 3 becomes the discrete variable XG3, gets an
                                    // index through _f3421_ and the equation "XG3 = pre(XG3);". A
                                    // repeated name is ignored, and an element with an empty name
                                    // is skipped.
                                    String ge_name = comp._f2633_._f2a22_("name");
                                    if (!String.IsNullOrEmpty(ge_name)) {
                                        if (!grafcet_sub_graphs.ContainsKey(ge_name)) {
                                            grafcet_sub_graphs.Add(ge_name, comp);

                                            ge_name = "XG" + ge_name;
                                            grafcet_actions.Add(ge_name, comp);

                                            grafcet_discrete_variables.Add("discrete Real " + ge_name + ";");

                                            _f3421_(ref index,  param_values, comp, ge_name);
                                            grafcet_internal_variables.Add(ge_name + " = pre(" + ge_name + ");");
                                        }
                                    }
                                }
                                else if (comp._f26ec_) {
                                    string comp_name = comp._f2633_._f2a22_("name");
                                    string sub_grafcet = comp._f2633_._f2a22_("subGrafcet");
                                    if (sub_grafcet == null)
                                        sub_grafcet = "";
                                    // Steps are keyed by sub-grafcet, a tab, then name, with a
                                    // missing sub-grafcet taken as empty, e.g. "2<tab>5" or
                                    // "<tab>5". The first step for each key wins.
                                    string key = sub_grafcet + "\t" + comp_name;
                                    if (!grafcet_steps.ContainsKey(key))
                                        grafcet_steps.Add(key, comp);
                                    // Colours come from the circuit's grafcet options and are
                                    // stored as ARGB integers in the element's parameters.
                                    comp._f2633_._f2a24_("color1", grafcet_options._f335a_.ToArgb());
                                }
                                else if (comp._f26ee_) {
                                    comp._f2633_._f2a24_("color1", grafcet_options._f335b_.ToArgb());
                                }
                                else if (comp._f26ed_) {
                                    // Action-type elements get three colours plus the
                                    // pause_on_false and sound_on_false settings from the same
                                    // options.
                                    comp._f2633_._f2a24_("color1", grafcet_options._f335c_.ToArgb());
                                    comp._f2633_._f2a24_("color2", grafcet_options._f335d_.ToArgb());
                                    comp._f2633_._f2a24_("color3", grafcet_options._f335e_.ToArgb());
                                    comp._f2633_._f2a24_("pause_on_false", grafcet_options._f3358_);
                                    comp._f2633_._f2a24_("sound_on_false", grafcet_options._f3359_);
                                }
                            }
                        }
                    }

                    // Builds sims, grafcet_var_out_track and sims_circ_mapping from every
                    // component that has a class name and parameters. The expression rewriting in
                    // the main pass needs every key present, so this pass covers all circuits
                    // before any class is written.
                    foreach (FTCircuit cir in _f531_) {
                        // Qualifies names by circuit; circuit ID 4 gives "circ_4.".
                        String circuit_name_prefix = "circ_" + cir.ID.ToString() + ".";

                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f2633_ != null && (comp._f2633_.MoName != null) && (comp._f2633_.Parameter != null)) {
                                // Add throws for a component ID seen twice, which ends the build
                                // with false through the outer catch.
                                sims_circ_mapping.Add(comp.ID, circuit_name_prefix);

                                String sim_name = comp.designation;

                                // Position labels of these components point at their .M output.
                                // The first publisher of a normalised label wins.
                                if (comp._f2a40_ || comp._f2a43_) {
                                    String sim_pos_label = comp._f2633_._f2a22_("pos_label");
                                    if (!String.IsNullOrEmpty(sim_pos_label)) {
                                        string lab = _f2042_(sim_pos_label);
                                        if (!grafcet_var_out_track.ContainsKey(lab))
                                            grafcet_var_out_track.Add(lab, circuit_name_prefix + comp._f2631_ + ".M");
                                    }
                                }
                                // Slot labels label1 to label<n>, where n is _f29ed_(), point at
                                // outputs S1 to Sn. For example label2 = "B2" maps the normalised
                                // B2 to "circ_4.<name>.S2".
                                if (comp._f2a3f_) {
                                    int j = 1;
                                    for (; j <= comp._f29ed_(); j++) {
                                        String sim_at_label = comp._f2633_._f2a22_("label" + j.ToString());
                                        if (!String.IsNullOrEmpty(sim_at_label)) {
                                            string lab = _f2042_(sim_at_label);
                                            if (!grafcet_var_out_track.ContainsKey(lab))
                                                grafcet_var_out_track.Add(lab, circuit_name_prefix + comp._f2631_ + ".S" + j.ToString());
                                        }
                                    }
                                }
                                // Semi-rotary motors publish each labelled port's onP signal under
                                // the port label, which here is used without normalising.
                                if (comp._f2633_.MoName.Contains("Pneu.Actuator.SemiRotaryMotor2") || comp._f2633_.MoName.Contains("Hyd.Actuator.SemiRotaryMotor")) {
                                    FTComponent._s24_[] ports = comp._f29ee_(false);
                                    if (ports != null) {
                                        foreach (FTComponent._s24_ port in ports) {
                                            if (!String.IsNullOrEmpty(port.label)) {
                                                if (!sims.ContainsKey(port.label))
                                                    sims.Add(port.label, new List<string>());
                                                ((List<string>)sims[port.label]).Add(circuit_name_prefix + comp._f2631_ + ".S" + port.number + ".onP");
                                            }
                                        }
                                    }
                                }

                                // Each parameter is registered under "designation.name" and, if it
                                // has a label, under that label too. A failure in one parameter
                                // only skips that parameter.
                                foreach (_c166_._c167_._c194_ par in comp._f2633_.Parameter.Values) {
                                    try {
                                        // The display name _f2d7e_ wins over the model name. For
                                        // example, designation "1V1", name mode and display name
                                        // state give the key "1V1.state", pointing at
                                        // "circ_4.<name>.mode".
                                        String par_name = (!String.IsNullOrEmpty(par._f2d7e_)) ? par._f2d7e_ : par.name;

                                        String detail_name = sim_name + "." + par_name;
                                        if (!sims.ContainsKey(detail_name))
                                            sims.Add(detail_name, new List<string>());
                                        ((List<string>)sims[detail_name]).Add(circuit_name_prefix + comp._f2631_ + "." + par.name);

                                        if (!sim_params.ContainsKey(detail_name))
                                            sim_params.Add(detail_name, par);

                                        // The label is _f9d4_, which the LabelIn/LabelOut copy
                                        // above fills for PLC pins.
                                        String labels_prefix = par._f9d4_;

                                        //if label evaluation is switched off, the labelname will be in the mode state, so we can insert it
                                        try {
                                            // With no label, a mode parameter shown as state takes
                                            // the component designation as its label. This does
                                            // not happen when the designation is empty or starts
                                            // with "?".
                                            if (String.IsNullOrEmpty(labels_prefix) && par.name == "mode" && par._f2d7e_ == "state" && !String.IsNullOrEmpty(comp.designation) && !comp.designation.StartsWith("?"))
                                                 labels_prefix = comp.designation;
                                        } catch { }

                                        if (!String.IsNullOrEmpty(labels_prefix)) {
                                            // PLC labels get the circuit prefix, so equal pin
                                            // labels on PLCs in different circuits stay separate
                                            // keys.
                                            if (comp._f2633_.MoName.StartsWith("ET.PLC.GrafcetPLC_")) {
                                                labels_prefix = circuit_name_prefix + labels_prefix;
                                            }

                                            if (!sims.ContainsKey(labels_prefix))
                                                sims.Add(labels_prefix, new List<string>());
                                            ((List<string>)sims[labels_prefix]).Add(circuit_name_prefix + comp._f2631_ + "." + par.name);

                                            if (!sim_params.ContainsKey(labels_prefix))
                                                sim_params.Add(labels_prefix, par);
                                        }

                                        // Directional valves publish the designations of their Y1
                                        // and Y2 connectors as the valve's EL_actuated and
                                        // ER_actuated signals.
                                        if (comp._f2633_.MoName.Contains(".DirectionalValve.")) {
                                            FTConnector cl_Y1 = comp._f2afc_("Y1");
                                            if (cl_Y1 != null && !String.IsNullOrEmpty(cl_Y1.designation)) {
                                                if (!sims.ContainsKey(cl_Y1.designation))
                                                    sims.Add(cl_Y1.designation, new List<string>());
                                                ((List<string>)sims[cl_Y1.designation]).Add(circuit_name_prefix + comp._f2631_ + ".EL_actuated");
                                            }
                                            FTConnector cl_Y2 = comp._f2afc_("Y2");
                                            if (cl_Y2 != null && !String.IsNullOrEmpty(cl_Y2.designation)) {
                                                if (!sims.ContainsKey(cl_Y2.designation))
                                                    sims.Add(cl_Y2.designation, new List<string>());
                                                ((List<string>)sims[cl_Y2.designation]).Add(circuit_name_prefix + comp._f2631_ + ".ER_actuated");
                                            }
                                        }

                                        // For components with _f2a47_, labelled ports point at
                                        // S<n>.onP. The break then leaves the parameter loop, so
                                        // only the first parameter of such a component reaches
                                        // sims.
                                        if (comp._f2a47_) {
                                            FTComponent._s26_[] ports = comp._f29e7_(false);
                                            if (ports != null) {
                                                foreach (FTComponent._s26_ port in ports) {
                                                    if (!String.IsNullOrEmpty(port.label)) {
                                                        if (!sims.ContainsKey(port.label))
                                                            sims.Add(port.label, new List<string>());
                                                        ((List<string>)sims[port.label]).Add(circuit_name_prefix + comp._f2631_ + ".S" + port.number + ".onP");
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    catch { } 
                                }
                            }
                        }
                    }

                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f2633_.Parameter != null) {
                                foreach (_c166_._c167_._c194_ par in comp._f2633_.Parameter.Values) {
                                    // Only Real parameters of direction _e1a7_ that name a linked
                                    // parameter through _f2d8a_ take part, and the value is copied
                                    // only when the linked parameter is Real as well.
                                    if (par is _c166_._c167_.FTParameterReal && par._f2d7d_ == _c166_._c167_._c194_._f2d7c_._e1a7_ && par._f2d8a_ != null) {
                                        _c166_._c167_._c194_ lnk = comp._f2633_._f9bb_(par._f2d8a_);
                                        if (lnk != null && lnk is _c166_._c167_.FTParameterReal) {
                                            //We set the slave component value for safety, the value is on
                                            //the next attempt properly set. Actually we cannot evaluate 
                                            //because of a maybe coming master value.
                                            ((_c166_._c167_.FTParameterReal)lnk)._f9d8_ = ((_c166_._c167_.FTParameterReal)par)._f9d8_;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Groups components with _f2a4a_ under the normalised designation of the
                    // connector _f2afd_ returns. Empty designations are ignored, and several
                    // components may share one label.
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f2633_ != null && comp._f2a4a_) {
                                FTConnector cl = comp._f2afd_();
                                string alias = cl.designation;
                                if (alias != null && alias.Length > 0) {
                                    if (!manual_switch_label_comps.ContainsKey(_f2042_(alias)))
                                        manual_switch_label_comps.Add(_f2042_(alias), new List<FTComponent>());
                                    ((List<FTComponent>)manual_switch_label_comps[_f2042_(alias)]).Add(comp);
                                }
                            }
                        }
                    }

                    // Copies the start positions xStart and xStart1 into x and x1 for components
                    // with _f2a41_ or _f2a43_. A missing parameter leaves the target unchanged,
                    // and errors are ignored per component.
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            try {
                                if (comp._f2a41_ || comp._f2a43_) {
                                    Double val;
                                    if (comp._f2633_._f2a20_("xStart", out val))
                                        comp._f2633_._f2a24_("x", val);
                                    if (comp._f2633_._f2a20_("xStart1", out val))
                                        comp._f2633_._f2a24_("x1", val);
                                }
                            }
                            catch {}
                        }
                    }

                    // Collects the IO label tables: output and input labels of MultiPin modules,
                    // plus switch components and MultiIO blocks keyed by designation.
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f2633_ != null && (comp._f2633_.MoName != null)) {
                                if (comp._f2633_ != null && (comp._f2633_.MoName != null) && comp._f2633_.MoName.StartsWith("ET.IO.MultiPin")) {
                                    // Each MultiPin module offers pins 0 to 5. The first module to
                                    // claim an output label keeps it with its bit; labelO3 = "Y1",
                                    // for example, stores bit 3 under the normalised Y1.
                                    for (int i = 0; i < 6; i++) {
                                        String alias = comp._f2633_._f2a22_("labelO" + i.ToString());
                                        if (!String.IsNullOrEmpty(alias)) {
                                            if (!comm_buffer_out.ContainsKey(_f2042_(alias))) {
                                                _c1da_._s43_ buf = new _c1da_._s43_();
                                                buf._f33d2_ = comp;
                                                buf.bit = i;
                                                comm_buffer_out.Add(_f2042_(alias), buf);
                                            }
                                        }

                                        alias = comp._f2633_._f2a22_("labelI" + i.ToString());
                                        if (!String.IsNullOrEmpty(alias)) {
                                            // Input labels go into comm_buffer_in only for modules
                                            // with HardwarePrio set. Every module naming the label
                                            // is listed in multi_pin_input_labels.
                                            if (comp._f2633_._f2a1f_("HardwarePrio")) {
                                                if (!comm_buffer_in.ContainsKey(_f2042_(alias)))
                                                    comm_buffer_in.Add(_f2042_(alias), true);
                                            }
                                            if (!multi_pin_input_labels.ContainsKey(_f2042_(alias)))
                                                multi_pin_input_labels.Add(_f2042_(alias), new List<FTComponent>());
                                            multi_pin_input_labels[_f2042_(alias)].Add(comp);
                                        }
                                    }
                                }
                                else if (comp._f2633_.MoName.Contains("SwitchManual") ||
                                         comp._f2633_.MoName.Contains("Switch.ProximitySwitch")) {
                                    // Manual and proximity switches are grouped by the designation
                                    // of their _f2afd_ connector.
                                    FTConnector cl = comp._f2afd_();
                                    string alias = cl.designation;
                                    if (alias != null && alias.Length > 0) {
                                        if (!multi_pin_input_switches.ContainsKey(_f2042_(alias)))
                                            multi_pin_input_switches.Add(_f2042_(alias), new List<FTComponent>());
                                        multi_pin_input_switches[_f2042_(alias)].Add(comp);
                                    }
                                }
                                // This check runs for every component with a class name,
                                // independent of the branch above. MultiIO blocks therefore join
                                // the same table under their own designation.
                                if (comp._f2633_.MoName.StartsWith("ET.IO.MultiIO")) {
                                    string alias = comp.designation;
                                    if (!String.IsNullOrEmpty(alias)) {
                                        if (!multi_pin_input_switches.ContainsKey(_f2042_(alias)))
                                            multi_pin_input_switches.Add(_f2042_(alias), new List<FTComponent>());
                                        multi_pin_input_switches[_f2042_(alias)].Add(comp);
                                    }
                                }
                            }
                        }
                    }

                    // A MultiIO block whose designation matches a MultiPin input label is turned
                    // into an input block.
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f2633_ != null && !String.IsNullOrEmpty(comp._f2633_.MoName) && comp._f2633_.MoName.Contains("ET.IO.MultiIO") &&
                                (!String.IsNullOrEmpty(comp.designation) && multi_pin_input_labels.ContainsKey(_f2042_(comp.designation)))) {
                                // The class switches to ET.IO.MultiIO_In and _f26c5_ is cleared.
                                // The parameters are then rebuilt from the new class, so any
                                // earlier values of this block are replaced.
                                comp._f2633_.MoName = "ET.IO.MultiIO_In";
                                comp._f26c5_ = null;
                                _c166_._c167_ fl_eval = _fc9e_._f2e07_(comp._f2633_.MoName);
                                comp._f2633_.Parameter = fl_eval._f3936_();

                                // EZP_MOD is taken from the first MultiPin module listing the
                                // label and written into the block, which ties the block to that
                                // module's address.
                                FTComponent fca = (FTComponent)multi_pin_input_labels[_f2042_(comp.designation)][0];
                                int i_ezpMod = 0;
                                fca._f2633_._f2a21_("EZP_MOD", out i_ezpMod);
                                comp._f2633_._f2a24_("EZP_MOD", i_ezpMod);
                            }
                        }
                    }

                    // Resets _f2900_ to 0 on every component that has _e13c_.
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            if (comp._e13c_ != null) comp._e13c_._f2900_ = 0;
                        }
                    }

                    // Gives each connector the across and through variables of its domain as
                    // output parameters and registers them. The index, parameters and map line are
                    // produced together, so their order matches.
                    foreach (FTCircuit cir in _f531_) {
                        String circuit_name_prefix = "circ_" + cir.ID.ToString() + ".";
                        foreach (FTComponent comp in cir.Components) {
                            // Terminal objects that have a Terminal are modelled as
                            // ET.Interface.MultiPin; the main pass repeats this.
                            if (comp._f26c6_ == FTObject.ObjectType.Terminal) {
                                if (comp.Terminal != null ) {
                                    comp._f2633_.MoName = "ET.Interface.MultiPin";
                                }
                            }

                            if (comp._f2633_ != null && !String.IsNullOrEmpty(comp._f2633_.MoName)) {
                                foreach (FTConnector cl in comp) {
                                    // Components with _f37f_ only get variables on their p and n
                                    // connectors.
                                    if (!comp._f37f_ || cl._f2b21_ == "p" || cl._f2b21_ == "n") {
                                        List<_c166_._c167_._c194_> lparams = new List<_c166_._c167_._c194_>();

                                        // Pneumatic connectors get pressure p (MPa, shown in bar)
                                        // and mass flow m_dot. A component of type _e133_ gets
                                        // pressure only when connected, and flow only when its
                                        // partner is also _e133_; other components always get
                                        // both.
                                        if (cl._f1d68_ == FTObject._c297_.Pneumatic) {
                                            if (comp._f26c6_ != FTObject.ObjectType._e133_ || cl.connection != null) {
                                                _c166_._c167_.FTParameterReal pr = new _c166_._c167_.FTParameterReal("p", "PRESSURE", 0, -1000, 1000);
                                                pr.unit = new _c166_._c167_._c171_._c17b_("MPa");
                                                pr._f4f5_ = new _c166_._c167_._c171_._c17b_("bar");
                                                lparams.Add(pr);
                                            }

                                            if (comp._f26c6_ != FTObject.ObjectType._e133_ || (cl.connection != null && cl.connection.component._f26c6_ == FTObject.ObjectType._e133_)) {
                                                _c166_._c167_.FTParameterReal vr = new _c166_._c167_.FTParameterReal("m_dot", "FLOW", 0, -1000, 1000);
                                                vr.unit = new _c166_._c167_._c171_._c17c_("l/min");
                                                vr._f4f5_ = new _c166_._c167_._c171_._c17c_("g/s");
                                                lparams.Add(vr);
                                            }
                                        }

                                        // Hydraulic connectors get pressure p as above and volume
                                        // flow q in l/min, under the same _e133_ rules.
                                        if (cl._f1d68_ == FTObject._c297_.Hydraulic) {
                                            if (comp._f26c6_ != FTObject.ObjectType._e133_ || cl.connection != null) {
                                                _c166_._c167_.FTParameterReal pr = new _c166_._c167_.FTParameterReal("p", "PRESSURE", 0, -1000, 1000);
                                                pr.unit = new _c166_._c167_._c171_._c17b_("MPa");
                                                pr._f4f5_ = new _c166_._c167_._c171_._c17b_("bar");
                                                lparams.Add(pr);
                                            }

                                            if (comp._f26c6_ != FTObject.ObjectType._e133_ || (cl.connection != null && cl.connection.component._f26c6_ == FTObject.ObjectType._e133_)) {
                                                _c166_._c167_.FTParameterReal vr = new _c166_._c167_.FTParameterReal("q", "FLOW", 0, -1000, 1000);
                                                vr.unit = new _c166_._c167_._c171_._c17c_("l/min");
                                                vr._f4f5_ = new _c166_._c167_._c171_._c17c_("l/min");
                                                lparams.Add(vr);
                                            }
                                        }
                                        else if (cl._f1d68_ == FTObject._c297_.Electric) {
                                            // Electric connectors get potential v in V and current
                                            // i in A. For _e133_ components the current also
                                            // appears when the partner is a Terminal.
                                            if (comp._f26c6_ != FTObject.ObjectType._e133_ || cl.connection != null) {
                                                _c166_._c167_.FTParameterReal vr = new _c166_._c167_.FTParameterReal("v", "POT", 0, -1000, 1000);
                                                vr.unit = new _c166_._c167_._c171_._c17f_("V");
                                                vr._f4f5_ = new _c166_._c167_._c171_._c17f_("V");
                                                lparams.Add(vr);
                                            }
                                            if (comp._f26c6_ != FTObject.ObjectType._e133_ || (cl.connection != null && (cl.connection.component._f26c6_ == FTObject.ObjectType._e133_ || cl.connection.component._f26c6_ == FTObject.ObjectType.Terminal))) {
                                                _c166_._c167_.FTParameterReal vr = new _c166_._c167_.FTParameterReal("i", "I", 0, -1000, 1000);
                                                vr.unit = new _c166_._c167_._c171_._c17e_("A");
                                                vr._f4f5_ = new _c166_._c167_._c171_._c17e_("A");
                                                lparams.Add(vr);
                                            }
                                        }
                                        else if (cl._f1d68_ == FTObject._c297_.Digital) {
                                            // Digital connectors get a single boolean Value, only
                                            // when connected for _e133_ components.
                                            if (comp._f26c6_ != FTObject.ObjectType._e133_ || cl.connection != null) {
                                                _c166_._c167_._c19a_ vr = new _c166_._c167_._c19a_("Value", "POT", false);
                                                lparams.Add(vr);
                                            }
                                        }
                                        else if (cl._f1d68_ == FTObject._c297_.Rotational) {
                                            // Rotational connectors get speed w in 1/s and torque
                                            // tau in Nm, both only when connected for _e133_
                                            // components.
                                            if (comp._f26c6_ != FTObject.ObjectType._e133_  || cl.connection != null) {
                                                _c166_._c167_.FTParameterReal vr = new _c166_._c167_.FTParameterReal("w", "W", 0, -1000, 1000);
                                                vr.unit = new _c166_._c167_._c171_._c17d_("1/s");
                                                vr._f4f5_ = new _c166_._c167_._c171_._c17e_("1/s");
                                                lparams.Add(vr);
                                            }
                                            if (comp._f26c6_ != FTObject.ObjectType._e133_ || cl.connection != null) {
                                                _c166_._c167_.FTParameterReal vr = new _c166_._c167_.FTParameterReal("tau", "Tau", 0, -1000, 1000);
                                                vr.unit = new _c166_._c167_._c171_._c184_("Nm");
                                                vr._f4f5_ = new _c166_._c167_._c171_._c17e_("Nm");
                                                lparams.Add(vr);
                                            }
                                        }
                                        // The new variables replace the connector's parameter
                                        // array and become outputs. For example, pin A of an
                                        // ordinary component R1 in circuit 4 with the counter at
                                        // 12 maps as "circ_4.R1.A.v //12", with i at 13.
                                        if (lparams.Count > 0) {
                                            cl.Parameter = lparams.ToArray();
                                            foreach (_c166_._c167_._c194_ v_param in lparams) {
                                                    v_param._f2d7d_ = _c166_._c167_._c194_._f2d7c_.Output;
                                                    // Flow variables q, m_dot and i on _e133_ or
                                                    // Terminal objects are not registered and get no
                                                    // index; every other created variable does.
                                                    if ((comp._f26c6_ != FTObject.ObjectType._e133_ && comp._f26c6_ != FTObject.ObjectType.Terminal) || (v_param.name != "q" && v_param.name != "m_dot" && v_param.name != "i")) {
                                                        String par_name = circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_ + "." + v_param.name;

                                                        parameters.Add((long)index, v_param);
                                                        LastValues.Add(v_param, v_param._f2def_());

                                                        // Only a unit of type _c17e_ marks the index as this
                                                        // connector's current reading. Among the units set
                                                        // here, that is the unit of i.
                                                        if (v_param.unit is _c166_._c167_._c171_._c17e_)
                                                            parameter_i_connectors.Add((long)index, cl);

                                                        param_values.Add(par_name + " //" + index.ToString());

                                                        index++;
                                                    }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Groups _e133_ terminals with _f26e3_ by their _f2669_(FTConst._f2fab_) name
                    // across all circuits, and remembers each one's circuit. Equally named
                    // terminals are connected near the end of the equation section.
                    Dictionary<String, List<FTComponent>> terminal_names = new Dictionary<String, List<FTComponent>>();
                    Dictionary<long, FTCircuit> terminal_circ = new Dictionary<long, FTCircuit>();
                    Dictionary<string, bool> handled_terminals = new Dictionary<string, bool>();

                    foreach (FTCircuit cir in _f531_) {
                        _c1d6_ grafcet_options = cir._f1e92_(project);
                        String sub_grafcet_name2 = _f341a_(grafcet_sub_address_translate, cir);

                        foreach (FTComponent comp in cir.Components) {
                            // The same filter as the main loop: ordinary components always,
                            // grafcet elements only where grafcet is active or the circuit is a
                            // sub-grafcet.
                            if (!comp._f26e5_ || (grafcet_options._f3356_ != _c1d6_.GrafcetMode.None) || sub_grafcet_name2 != null) {
                                if (comp._f26c6_ == FTObject.ObjectType._e133_) {
                                    if (comp._f26e3_) {
                                        String tname = comp._f2669_(FTConst._f2fab_);
                                        if (!String.IsNullOrEmpty(tname)) {
                                            List<FTComponent> lt = null;
                                            if (terminal_names.ContainsKey(tname))
                                                lt = terminal_names[tname];
                                            else
                                                terminal_names.Add(tname, lt = new List<FTComponent>(1));
                                            if (!lt.Contains(comp))
                                                lt.Add(comp);
                                            if (!terminal_circ.ContainsKey(comp.ID))
                                                terminal_circ.Add(comp.ID, cir);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // For components linked to another through _f2a3b_ whose class is the digital
                    // Switch or OutputQ, moves the parameters of connector A onto the matching
                    // connector of the linked component.
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f2a3b_ != null) {
                                _c166_._c167_ cf = _fc9e_._f2e07_(comp);
                                if (cf != null && cf._f1239_ != null && (cf._f1239_.Contains("Digital.Logo.Switch") || cf._f1239_.Contains("Digital.Logo.OutputQ"))) {
                                    //virtual input has to be renamed to match the correct actual input.
                                    FTConnector clA = comp._f2afc_("A");
                                    if (clA != null) {
                                        if (!String.IsNullOrEmpty(clA.label)) {
                                            FTConnector def = null;
                                            // A label "I3" selects the linked connector I3 and a
                                            // label "Q2" selects O2; other labels match nothing,
                                            // and nothing moves.
                                            if (clA.label.StartsWith("I"))
                                                def = comp._f2a3b_._f2afc_(clA.label);
                                            else if (clA.label.StartsWith("Q")) {
                                                def = comp._f2a3b_._f2afc_("O" + clA.label.Substring(1));
                                            }
                                            if (def != null) {
                                                // After the move A has no parameters. The alias lets
                                                // wiring and ground lines address the pin that now
                                                // carries them.
                                                def.Parameter = clA.Parameter;
                                                clA.Parameter = null;
                                                aliases.Add(comp._f2a3b_._f2631_ + "." + def._f2b21_, comp._f2631_ + "." + clA._f2b21_);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Label keys in the order given by _f33c7_. Each substitution changes the
                    // expression, so this order decides which label wins when one key appears
                    // inside another text.
                    string[] keys = new string[sims.Count];
                    sims.Keys.CopyTo(keys, 0);
                    Array.Sort<string>(keys, _f33c7_);
                    // Main pass. It writes one class per circuit with environment and fluid
                    // settings, the component declarations with their modifiers, and the extra
                    // source and line instances. It also binds indexed variables to hardware
                    // ports.
                    foreach (FTCircuit cir in _f531_) {
                        _c1d5_ sim_opt = cir._f1e91_(project);
                        _c1d6_ grafcet_options = cir._f1e92_(project);
                        _c1d7_ local_fluid_options = cir._f2137_(project);
                        _c1d8_ local_gamma_options = cir._f2138_(project);

                        String circuit_name_prefix = "circ_" + cir.ID.ToString() + ".";

                        // Backslashes in the circuit file name become forward slashes in the class
                        // description string.
                        params_def.Add("\tclass Circuit_" + cir.ID.ToString() + " \"" + cir.file_name.Replace("\\", "/")+ "\"");

                        // Numbers are formatted with SharedResources._f3a_ and the G format, in
                        // model units.
                        params_def.Add(String.Format(SharedResources._f3a_, "\tinner Environment environment(T_ambient={0:G}, p_ambient={1:G});\n",
                            local_fluid_options._f335f_.GetMoUnitValue(), local_fluid_options._f3360_.GetMoUnitValue()));

                        // The gamma argument becomes gamma1 of every circuit's fluid, next to that
                        // circuit's own fluid options.
                        params_def.Add(String.Format(SharedResources._f3a_, "\tinner Fluid fluid(T_start={0:G}, nu_40={1:G}, nu_100={2:G}, rho_40={3:G}, rho_100={4:G}, betapmax={5:G}, c={6:G}, gamma1={7:G});\n",
                            local_gamma_options.init_temp.GetMoUnitValue(), local_gamma_options.kin_visco40.GetMoUnitValue(),
                            local_gamma_options.kin_visco100.GetMoUnitValue(), local_gamma_options.density40.GetMoUnitValue(),
                            local_gamma_options.density100.GetMoUnitValue(), local_gamma_options.bulk_mod_sim.GetMoUnitValue(),
                            local_gamma_options.spec_heat.GetMoUnitValue(), gamma));

                        String sub_grafcet_name2 = _f341a_(grafcet_sub_address_translate, cir);

                        foreach (FTComponent comp in cir.Components) {
                            // component_class and the two option tables are filled for every
                            // component with Add; the wiring pass reads local_grafcet_options for
                            // each component.
                            _c166_._c167_ comp_class = _fc9e_._f2e07_(comp);
                            if (comp_class != null)
                                component_class.Add(comp, comp_class);

                            local_simulation_options.Add(comp, sim_opt);
                            local_grafcet_options.Add(comp, grafcet_options);

                            if (comp._f26c6_ == FTObject.ObjectType.Terminal) {
                                if (comp.Terminal != null) {
                                    comp._f2633_.MoName = "ET.Interface.MultiPin";
                                }
                            }

                            // Grafcet elements are declared only where grafcet is active or the
                            // circuit is a sub-grafcet.
                            if (!comp._f26e5_ || (grafcet_options._f3356_ != _c1d6_.GrafcetMode.None) || sub_grafcet_name2 != null) {
                                if (comp._f2633_ != null && comp._f2633_.MoName != null) {
                                    StringBuilder comp_def = new StringBuilder();
                                    // A declaration starts with a tab, the class name, the
                                    // instance name _f2631_, a tab and an opening parenthesis.
                                    // Modifiers are appended, and the line is closed after the
                                    // parameter loop.
                                    comp_def.Append("\t" + comp._f2633_.MoName + " " + comp._f2631_ + "\t(");

                                    if (comp._f2633_.Parameter != null) {
                                        // _f33c2_ and _f33c4_ prepare the component's parameters
                                        // before any of them is read.
                                        _f33c2_(comp);
                                        _f33c4_(comp);

                                        bool first = true;
                                        foreach (_c166_._c167_._c194_ par in comp._f2633_.Parameter.Values) {
                                            // Every parameter is reset first, and parameters with
                                            // _f20b9_ get the shared _f2db2_.
                                            par.Reset();

                                            if (par._f20b9_ != null)
                                                par._f20b9_._f2db2_ = _f2db2_;

                                            // Only parameters with _f2d82_ are considered at all;
                                            // the others are neither indexed nor written.
                                            if (par._f2d82_) {
                                                try {
                                                    // Randomised parameters get a uniform value between
                                                    // their model-unit limits; min 2, max 6 and a draw
                                                    // of 0.25 give 3.
                                                    if (par._f2d87_)
                                                        par.SetValue(par.GetMoUnitMinValue() + r.NextDouble() * (par.GetMoUnitMaxValue() - par.GetMoUnitMinValue()));

                                                    if (par.name == "mode") {
                                                        // A relay or solenoid valve whose designation is a
                                                        // MultiPin output label drives that pin. The index
                                                        // this mode parameter is about to receive is stored
                                                        // with the pin, and the module's EZP_MOD is recorded
                                                        // for the relay's ID.
                                                        if (comp._f2633_.MoName.Contains("ET.Relay.Relay") || comp._f2633_.MoName.Contains("ET.Relay.ValveSolenoid")) {
                                                            if (!String.IsNullOrEmpty(comp.designation) && comm_buffer_out.ContainsKey(_f2042_(comp.designation))) {
                                                                _c1da_._s43_ port = (_c1da_._s43_)comm_buffer_out[_f2042_(comp.designation)];
                                                                multi_pin_outputs.Add((long)index, port);
                                                                int iEZPMod = 0;
                                                                port._f33d2_._f2633_._f2a21_("EZP_MOD", out iEZPMod);
                                                                relay_mp_module_mapping[comp.ID] = iEZPMod;
                                                            }
                                                        }

                                                        // MultiIO_Out blocks take their pin the same way and
                                                        // copy the module's EZP_MOD into their own
                                                        // parameters.
                                                        if (par.name == "mode" && comp._f2633_.MoName.Contains("ET.IO.MultiIO_Out")) {
                                                            if (!String.IsNullOrEmpty(comp.designation) && comm_buffer_out.ContainsKey(_f2042_(comp.designation))) {
                                                                _c1da_._s43_ port = (_c1da_._s43_)comm_buffer_out[_f2042_(comp.designation)];
                                                                multi_pin_outputs.Add((long)index, port);
                                                                int iEZPMod = 0;
                                                                port._f33d2_._f2633_._f2a21_("EZP_MOD", out iEZPMod);
                                                                comp._f2633_._f2a24_("EZP_MOD", iEZPMod);
                                                            }
                                                        }
                                                    }

                                                    // Position selectors: _f2dd4_ becomes -1 and
                                                    // posNoMax sets the range 1 to max. posNoInit sets
                                                    // the start; without it, the range is widened to
                                                    // cover every mapped value and the start is the top
                                                    // of the range.
                                                    if (par._f20b9_ != null && par.name == "posNo") {
                                                        par._f20b9_._f2dd4_ = -1;

                                                        int maxPos = 0;
                                                        if (comp._f2633_._f2a21_("posNoMax", out maxPos)) {
                                                            par._f20b9_._f423_ = maxPos;
                                                            par._f20b9_._f422_ = 1;
                                                        }

                                                        int initPos = 0;
                                                        if (comp._f2633_._f2a21_("posNoInit", out initPos))
                                                            par._f20b9_._f3a7_ = initPos;
                                                        else if (par.mo_value_mapping != null) {
                                                            // For example, mapped values 0, 2 and 5 with a range
                                                            // of 1 to 4 widen it to 0 to 5 and start at 5.
                                                            foreach (int val in par.mo_value_mapping.Values) {
                                                                if (val > par._f20b9_._f423_)
                                                                    par._f20b9_._f423_ = val;
                                                                if (val < par._f20b9_._f422_)
                                                                    par._f20b9_._f422_ = val;
                                                            }
                                                            par._f20b9_._f3a7_ = par._f20b9_._f423_;
                                                        }
                                                    }
                                                } catch { }

                                                // Output, State and _e1a7_ parameters become indexed
                                                // variables. Their index is shared by parameters,
                                                // LastValues, parameter_components and the map line,
                                                // and the counter advances only after the IO binding
                                                // below.
                                                if (par._f2d7d_ == _c166_._c167_._c194_._f2d7c_.Output || par._f2d7d_ == _c166_._c167_._c194_._f2d7c_.State || par._f2d7d_ == _c166_._c167_._c194_._f2d7c_._e1a7_) {
                                                    String par_name = circuit_name_prefix + comp._f2631_ + "." + par.name;

                                                    parameters.Add((long)index, par);
                                                    LastValues.Add(par, par._f2def_());

                                                    parameter_components.Add((long)index, comp);

                                                    // A non-empty _f9d8_ links the variable to a gamepad
                                                    // channel: Real outputs go to gamepad_outputs, and
                                                    // Real or Int State and _e1a7_ parameters go to
                                                    // gamepad_parameters.
                                                    if (par is _c166_._c167_.FTParameterReal && par._f2d7d_ == _c166_._c167_._c194_._f2d7c_.Output)
                                                        if (!string.IsNullOrEmpty(par._f9d8_))
                                                            gamepad_outputs.Add((long)index, par._f9d8_);

                                                    if (par is _c166_._c167_.FTParameterReal || par is _c166_._c167_.FTParameterInt)
                                                        if (par._f2d7d_ == _c166_._c167_._c194_._f2d7c_._e1a7_ || par._f2d7d_ == _c166_._c167_._c194_._f2d7c_.State)
                                                            if (!string.IsNullOrEmpty(par._f9d8_))
                                                                gamepad_parameters.Add((long)index, par._f9d8_);

                                                    param_values.Add(par_name + " //" + index.ToString());

                                                    // IO components bind this index to a device.
                                                    // MultiPin modules use com port 0 and their EZP_MOD
                                                    // address; BITMASK reads the first digital input
                                                    // port and BITMASK_OUT writes the first digital
                                                    // output port.
                                                    if (comp._f2633_.MoName.StartsWith("ET.IO.")) {
                                                        if (comp._f2633_.MoName.StartsWith("ET.IO.MultiPin")) {
                                                            int lComPort = 0;
                                                            int module_address = 0;
                                                            comp._f2633_._f2a21_("EZP_MOD", out module_address);

                                                            // A device that cannot be opened marks the component
                                                            // in missing_easy_ports, so none of its later
                                                            // parameters tries again. A failed input also
                                                            // empties comm_buffer_in, so hardware priority no
                                                            // longer suppresses sensor wiring or manual
                                                            // switches.
                                                            if (par.name == "BITMASK" && !missing_easy_ports.ContainsKey(comp.ID)) {
                                                                EasyPort.EPInterface.EasyPortDevice.AttachedObjects portBitsIn = EasyPort.EPInterface.EasyPortDevice.AttachedObjects.DigitalIn1;
                                                                EasyPort.EPInterface.EasyPortDevice iPort = EasyPort.EPInterface.InitialiseEasyPort(lComPort, module_address, true, GetUsedEPDevices(), portBitsIn, _f165e_);
                                                                if (iPort != null)
                                                                    parameter_easyport_inputs.Add((long)index, iPort);
                                                                else {
                                                                    missing_easy_ports[comp.ID] = true;
                                                                    comm_buffer_in.Clear();
                                                                }
                                                            }

                                                            if (par.name == "BITMASK_OUT" && !missing_easy_ports.ContainsKey(comp.ID)) {
                                                                EasyPort.EPInterface.EasyPortDevice.AttachedObjects portBitsOut = EasyPort.EPInterface.EasyPortDevice.AttachedObjects.DigitalOut1;
                                                                EasyPort.EPInterface.EasyPortDevice oPort = EasyPort.EPInterface.InitialiseEasyPort(lComPort, module_address, true, GetUsedEPDevices(), portBitsOut, _f165e_);
                                                                if (oPort != null) {
                                                                    parameter_easyport_outputs.Add((long)index, oPort);
                                                                    // The output index is also recorded for the
                                                                    // component in _f291b_.
                                                                    _f291b_[comp] = (long)index;
                                                                }
                                                                else
                                                                    missing_easy_ports[comp.ID] = true;
                                                            }
                                                        }
                                                        else if (comp._f2633_._f2a1f_("OPCMode")) {
                                                            //OPC Module space
                                                            if (par.name == "BITMASK") {
                                                                // OPC mode: BITMASK opens OPC_ITEM on OPC_SERVER,
                                                                // and _f33d4_ decides whether it is usable. The
                                                                // class name decides the direction: DDEOut writes
                                                                // and DDEIn reads.
                                                                if (!missing_easy_ports.ContainsKey(comp.ID)) {
                                                                    String srv = comp._f2633_._f2a22_("OPC_SERVER");
                                                                    String itm = comp._f2633_._f2a22_("OPC_ITEM");

                                                                    cOPCDAReadWrite iPort = new cOPCDAReadWrite(srv, itm, false);
                                                                    if (iPort != null) {
                                                                        if (_f33d4_(iPort)) {
                                                                            if (comp._f2633_.MoName.Contains("DDEOut")) {
                                                                                parameter_opc_outputs.Add((long)index, iPort);
                                                                            }
                                                                            else if (comp._f2633_.MoName.Contains("DDEIn")) {
                                                                                parameter_opc_inputs.Add((long)index, iPort);
                                                                            }
                                                                        }
                                                                        else
                                                                            missing_easy_ports[comp.ID] = true;
                                                                    }
                                                                }
                                                            }
                                                            else if ((par.name == "v1" || par.name == "v2" || par.name == "v3" || par.name == "v4")) {
                                                                // Analog input classes may bind v1 to v4, each with
                                                                // its own numbered server and item, e.g. v3 uses
                                                                // OPC_SERVER3 and OPC_ITEM3. Analog output classes
                                                                // bind only v1 and v2.
                                                                if (comp._f2633_.MoName.Contains("FluidsimInAnalog")) {
                                                                    if (!missing_easy_ports.ContainsKey(comp.ID)) {
                                                                        String num = par.name.Substring(1);
                                                                        String srv = comp._f2633_._f2a22_("OPC_SERVER" + num);
                                                                        String itm = comp._f2633_._f2a22_("OPC_ITEM" + num);

                                                                        cOPCDAReadWrite iPort = new cOPCDAReadWrite(srv, itm, false);
                                                                        if (iPort != null) {
                                                                            if (_f33d4_(iPort))
                                                                                parameter_opc_inputs.Add((long)index, iPort);
                                                                            else
                                                                                missing_easy_ports[comp.ID] = true;
                                                                        }
                                                                    }
                                                                }
                                                                else if (comp._f2633_.MoName.Contains("FluidsimOutAnalog")) {
                                                                    if ((!missing_easy_ports.ContainsKey(comp.ID)) && (par.name == "v1" || par.name == "v2")) {
                                                                        String num = par.name.Substring(1);
                                                                        String srv = comp._f2633_._f2a22_("OPC_SERVER" + num);
                                                                        String itm = comp._f2633_._f2a22_("OPC_ITEM" + num);

                                                                        cOPCDAReadWrite oPort = new cOPCDAReadWrite(srv, itm, false);
                                                                        if (oPort != null) {
                                                                            if (_f33d4_(oPort))
                                                                                parameter_opc_outputs.Add((long)index, oPort);
                                                                            else
                                                                                missing_easy_ports[comp.ID] = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else if (comp._f2633_._f2a1f_("DDEMode")) {
                                                            // DDE mode mirrors the OPC case with DDE_TOPIC and
                                                            // DDE_NAME settings. Digital channels are opened
                                                            // with 10 as the third argument and analog ones with
                                                            // 1, and _f33d5_ checks each.
                                                            if (par.name == "BITMASK") {
                                                                if (!missing_easy_ports.ContainsKey(comp.ID)) {
                                                                    String topic = comp._f2633_._f2a22_("DDE_TOPIC");
                                                                    String name = comp._f2633_._f2a22_("DDE_NAME");

                                                                    _c1d9_ iPort = new _c1d9_(topic, name, 10);
                                                                    if (iPort != null) {
                                                                        if (_f33d5_(iPort)) {
                                                                            if (comp._f2633_.MoName.Contains("DDEOut")) {
                                                                                parameter_dde_outputs.Add((long)index, iPort);
                                                                            }
                                                                            else if (comp._f2633_.MoName.Contains("DDEIn")) {
                                                                                parameter_dde_inputs.Add((long)index, iPort);
                                                                            }
                                                                        }
                                                                        else
                                                                            missing_easy_ports[comp.ID] = true;
                                                                    }
                                                                }
                                                            }
                                                            else  if ((par.name == "v1" || par.name == "v2" || par.name == "v3" || par.name == "v4")) {
                                                                if (comp._f2633_.MoName.Contains("FluidsimInAnalog")) {
                                                                    if (!missing_easy_ports.ContainsKey(comp.ID)) {
                                                                        String num = par.name.Substring(1);
                                                                        String topic = comp._f2633_._f2a22_("DDE_TOPIC" + num);
                                                                        String name = comp._f2633_._f2a22_("DDE_NAME" + num);

                                                                        _c1d9_ iPort = new _c1d9_(topic, name, 1);
                                                                        if (iPort != null) {
                                                                            if (_f33d5_(iPort))
                                                                                parameter_dde_inputs.Add((long)index, iPort);
                                                                            else
                                                                                missing_easy_ports[comp.ID] = true;
                                                                        }
                                                                    }
                                                                }
                                                                else if (comp._f2633_.MoName.Contains("FluidsimOutAnalog")) {
                                                                    if ((!missing_easy_ports.ContainsKey(comp.ID)) && (par.name == "v1" || par.name == "v2")) {
                                                                        String num = par.name.Substring(1);
                                                                        String topic = comp._f2633_._f2a22_("DDE_TOPIC" + num);
                                                                        String name = comp._f2633_._f2a22_("DDE_NAME" + num);

                                                                        _c1d9_ oPort = new _c1d9_(topic, name, 1);
                                                                        if (oPort != null) {
                                                                            if (_f33d5_(oPort))
                                                                                parameter_dde_outputs.Add((long)index, oPort);
                                                                            else
                                                                                missing_easy_ports[comp.ID] = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else if (comp._f2633_._f2a21_("EZP_COM", out int com_port) && comp._f2633_._f2a21_("EZP_MOD", out int ezp_module)) {
                                                            //EasyPort Card IO Space
                                                            if (par.name == "BITMASK") {
                                                                // Card mode applies only when both EZP_COM and
                                                                // EZP_MOD exist. A digital channel also needs
                                                                // EZP_BYTE: byte 1 uses the second digital port, any
                                                                // other value the first, and Buffer decides
                                                                // buffering.
                                                                if (comp._f2633_._f2a21_("EZP_BYTE", out int byte_address)) {
                                                                    if (comp._f2633_.MoName.Contains("DDEOut")) {
                                                                        if (!missing_easy_ports.ContainsKey(comp.ID)) {
                                                                            EasyPort.EPInterface.EasyPortDevice.AttachedObjects portBitsOut = (byte_address == 1) ? EasyPort.EPInterface.EasyPortDevice.AttachedObjects.DigitalOut2 : EasyPort.EPInterface.EasyPortDevice.AttachedObjects.DigitalOut1;
                                                                            bool buffered = comp._f2633_._f2a1f_("Buffer");
                                                                            EasyPort.EPInterface.EasyPortDevice oPort = EasyPort.EPInterface.InitialiseEasyPort(com_port, ezp_module, buffered, GetUsedEPDevices(), portBitsOut, _f165e_);
                                                                            if (oPort != null)
                                                                                parameter_easyport_outputs.Add((long)index, oPort);
                                                                            else
                                                                                missing_easy_ports[comp.ID] = true;
                                                                        }
                                                                    }
                                                                    else if (comp._f2633_.MoName.Contains("DDEIn")) {
                                                                        if (!missing_easy_ports.ContainsKey(comp.ID)) {
                                                                            EasyPort.EPInterface.EasyPortDevice.AttachedObjects portBitsIn = (byte_address == 1) ? EasyPort.EPInterface.EasyPortDevice.AttachedObjects.DigitalIn2 : EasyPort.EPInterface.EasyPortDevice.AttachedObjects.DigitalIn1;
                                                                            bool buffered = comp._f2633_._f2a1f_("Buffer");
                                                                            EasyPort.EPInterface.EasyPortDevice iPort = EasyPort.EPInterface.InitialiseEasyPort(com_port, ezp_module, buffered, GetUsedEPDevices(), portBitsIn, _f165e_);
                                                                            if (iPort != null)
                                                                                parameter_easyport_inputs.Add((long)index, iPort);
                                                                            else
                                                                                missing_easy_ports[comp.ID] = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if ((par.name == "v1" || par.name == "v2" || par.name == "v3" || par.name == "v4")) {
                                                                if (comp._f2633_.MoName.Contains("FluidsimInAnalog")) {
                                                                    if (!missing_easy_ports.ContainsKey(comp.ID)) {
                                                                        // Analog channels are always opened buffered.
                                                                        // range_mode 1 switches the channel to 0 to 20 mA;
                                                                        // any other value, or a missing setting, leaves it
                                                                        // off.
                                                                        EasyPort.EPInterface.EasyPortDevice iPort = EasyPort.EPInterface.InitialiseEasyPort(com_port, ezp_module, true, GetUsedEPDevices(), EasyPort.EPInterface.EasyPortDevice.AttachedObjects.AnalogIn, _f165e_);
                                                                        if (iPort != null) {
                                                                            parameter_easyport_inputs.Add((long)index, iPort);
                                                                            int iRangeMode = 0;
                                                                            comp._f2633_._f2a21_("range_mode", out iRangeMode);
                                                                            iPort.feedback_0_20mA = (iRangeMode == 1);
                                                                        }
                                                                        else
                                                                            missing_easy_ports[comp.ID] = true;
                                                                    }
                                                                }
                                                                else if (comp._f2633_.MoName.Contains("FluidsimOutAnalog")) {
                                                                    if ((!missing_easy_ports.ContainsKey(comp.ID)) && (par.name == "v1" || par.name == "v2")) {
                                                                        EasyPort.EPInterface.EasyPortDevice oPort = EasyPort.EPInterface.InitialiseEasyPort(com_port, ezp_module, true, GetUsedEPDevices(), EasyPort.EPInterface.EasyPortDevice.AttachedObjects.AnalogOut, _f165e_);
                                                                        if (oPort != null) {
                                                                            parameter_easyport_outputs.Add((long)index, oPort);
                                                                            int iRangeMode = 0;
                                                                            comp._f2633_._f2a21_("range_mode", out iRangeMode);
                                                                            oPort.output_0_20mA = (iRangeMode == 1);
                                                                        }
                                                                        else
                                                                            missing_easy_ports[comp.ID] = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The counter advances for every registered
                                                    // parameter, whether or not a device was bound to
                                                    // it.
                                                    index++;
                                                }

                                                // _e1a8_, Static and _e1a7_ parameters become
                                                // modifiers of the declaration, so _e1a7_ parameters
                                                // are both indexed and written.
                                                if (par._f2d7d_ == _c166_._c167_._c194_._f2d7c_._e1a8_ || par._f2d7d_ == _c166_._c167_._c194_._f2d7c_.Static || par._f2d7d_ == _c166_._c167_._c194_._f2d7c_._e1a7_) {
                                                    _c166_._c167_._c194_ tp = par;

                                                    // A separator is added unless this is the first
                                                    // modifier or the text already ends in "(" or ", ";
                                                    // a trailing one is removed when the line is closed.
                                                    if (!first && !comp_def.ToString().EndsWith("(") && !comp_def.ToString().EndsWith(", "))
                                                        comp_def.Append(", ");
                                                    else
                                                        first = false;

                                                    // String parameters; the monitoring condition of an
                                                    // action is left out when the circuit's grafcet
                                                    // options have _f3357_ off.
                                                    if (par is _c166_._c167_._c199_) {
                                                        bool modify = true;
                                                        if (comp._f26ed_ && par.name == "monitoringCondition" && !grafcet_options._f3357_) {
                                                            modify = false;
                                                        }

                                                        if (modify) {
                                                            String str = get_mo_sym_value(par, comp._f2633_.MoName, true);
                                                            if (!String.IsNullOrEmpty(str)) {
                                                                // Outer quotes and backslashes are trimmed and inner
                                                                // ones replaced by underscores, so a value a"b is
                                                                // written as a_b.
                                                                str = str.Trim("\"\\".ToCharArray());
                                                                str = str.Replace("\"", "_");
                                                                str = str.Replace("\\", "_");

                                                                // Values of grafcet elements are rewritten and
                                                                // written quoted; values of other components are
                                                                // written unquoted in the else branch below.
                                                                if (comp._f26e5_) {
                                                                    if (comp._f26ed_ || comp._f26ee_) {
                                                                        // Conditions of actions and transitions are first
                                                                        // passed through _f341b_ together with sim_params.
                                                                        if (par.name == "monitoringCondition" || par.name == "condition")
                                                                            str = _f341b_(sim_params, str);

                                                                        // Labels are replaced in every value except var. var
                                                                        // is only rewritten this way in Control mode or in a
                                                                        // sub-grafcet.
                                                                        if (par.name != "var" || grafcet_options._f3356_ == _c1d6_.GrafcetMode.Control || sub_grafcet_name2 != null) {
                                                                            foreach (string label in keys) {
                                                                                if (!String.IsNullOrEmpty(label)) {
                                                                                    String label_test = label;
                                                                                    // In a sub-grafcet a key is searched without its
                                                                                    // part up to the first dot, so "1V1.state" is
                                                                                    // searched as "state".
                                                                                    if (sub_grafcet_name2 != null) {
                                                                                        if (label_test.Contains(".")) {
                                                                                            int i = label_test.IndexOf(".") + 1;
                                                                                            label_test = label_test.Substring(i);
                                                                                        }
                                                                                    }
                                                                                    // An occurrence is replaced only when the characters
                                                                                    // just before and after it make _f3420_ false, or
                                                                                    // when it touches an end of the string. After a
                                                                                    // replacement the scan resumes right after the
                                                                                    // inserted text. For example, "B1" replaced by the
                                                                                    // 16-character "circ_3.B1_x.mode" sets start to 15,
                                                                                    // and the increment moves it to 16, the end.
                                                                                    for (int start = 0; start < str.Length; start++) {
                                                                                        int found = str.IndexOf(label_test, start);
                                                                                        if (found >= 0) {
                                                                                            if (found == 0 || !_f3420_(str[found - 1])) {
                                                                                                int end = found + label_test.Length;
                                                                                                if (end >= str.Length || !_f3420_(str[end])) {
                                                                                                    // For a sub-grafcet circuit with _f211d_ set, the
                                                                                                    // first target containing the sub-grafcet name is
                                                                                                    // used; if none does, the text stays as it is.
                                                                                                    if (!String.IsNullOrEmpty(cir._f211d_) && sub_grafcet_name2 != null) {
                                                                                                        foreach (String element in sims[label]) {
                                                                                                            if (element.Contains(sub_grafcet_name2)) {
                                                                                                                str = str.Substring(0, found) + element + str.Substring(end);
                                                                                                                start = found + element.Length - 1;
                                                                                                                break;
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                    else {
                                                                                                        // Otherwise the first target registered for the
                                                                                                        // label is used.
                                                                                                        String rep = (String)sims[label][0];
                                                                                                        str = str.Substring(0, found) + rep + str.Substring(end);
                                                                                                        start = found + rep.Length - 1;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else if (par.name == "var" && sims.ContainsKey(str)) {
                                                                            // A var value that is itself a key is replaced by
                                                                            // its first target containing _GRAPHIO.out, if there
                                                                            // is one.
                                                                            foreach (String element in (List<String>)sims[str]) {
                                                                                if (element.Contains("_GRAPHIO.out")) {
                                                                                    str = element;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }

                                                                        // Action variables that parseGrafcetVariable accepts
                                                                        // with a non-zero result are renamed to a model-safe
                                                                        // name. The name is cached so the same text always
                                                                        // maps to it.
                                                                        if (par.name == "var" && comp._f26ed_) {
                                                                            try {
                                                                                int num = parseGrafcetVariable(str);
                                                                                if (num != 0) {
                                                                                    if (grafcet_var_translate.ContainsKey(str))
                                                                                        str = (String)grafcet_var_translate[str];
                                                                                    else {
                                                                                        string tname = str;
                                                                                        // The new name is an underscore followed by the
                                                                                        // text, with every character that is not a letter or
                                                                                        // digit turned into an underscore; "X1.2" becomes
                                                                                        // "_X1_2". Another text mapping to the same name,
                                                                                        // such as "X1 2", would get underscores appended
                                                                                        // until the name is free: "_X1_2_".
                                                                                        StringBuilder pname = new StringBuilder("_");
                                                                                        string str_arg = str;
                                                                                        for (int i = 0; i < str_arg.Length;  i++) {
                                                                                            char ch = str_arg[i];
                                                                                            if (!char.IsLetterOrDigit(ch))
                                                                                                pname.Append('_');
                                                                                            else
                                                                                                pname.Append(ch);
                                                                                        }
                                                                                        str = pname.ToString();
                                                                                        while (grafcet_temp_variables.ContainsKey(str))
                                                                                            str += "_";
                                                                                        grafcet_temp_variables.Add(str, true);
                                                                                        grafcet_var_translate.Add(tname, str);
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch { }
                                                                        }
                                                                    }

                                                                    // A reference to a mode parameter's state view is
                                                                    // written as the mode parameter itself.
                                                                    if (str.Contains(".mode.state"))
                                                                        str = str.Replace(".mode.state", ".mode");

                                                                    // Grafcet string values are always written in
                                                                    // quotes.
                                                                    comp_def.Append(par.name + "=\"" + str + "\"");
                                                                }
                                                                else {
                                                                    // Values of other components are written as they
                                                                    // come. The exception is F_var_ tables of components
                                                                    // with _f2a40_ or _f2a43_ when use_F_const is set;
                                                                    // these are left out.
                                                                    if (!comp._f2a40_ && !comp._f2a43_ || ((!par.name.StartsWith("F_var_") || !comp._f2633_._f2a1f_("use_F_const")))) {
                                                                        try {
                                                                            // F_var_ tables hold value pairs, and a pair whose
                                                                            // first value equals the previous pair's first value
                                                                            // is dropped; "{0,1,0,2,5,3}" becomes "{0,1,5,3}".
                                                                            // An odd count throws, and the value is written
                                                                            // unchanged.
                                                                            if (par.name.StartsWith("F_var_") && str.Length > 2) {
                                                                                String[] f_vars = str.Trim("{}".ToCharArray()).Split(',');
                                                                                String f_str = "{";
                                                                                String last_qF = "";
                                                                                for (int ii=0; ii < f_vars.Length; ii+=2) {
                                                                                    if (last_qF != f_vars[ii]) {
                                                                                        f_str = f_str + f_vars[ii] + "," + f_vars[ii+1] + ",";
                                                                                        last_qF = f_vars[ii];
                                                                                    }
                                                                                }
                                                                                f_str = f_str.TrimEnd(",".ToCharArray()) + "}";
                                                                                str = f_str;
                                                                            }
                                                                        }
                                                                        catch { }

                                                                        comp_def.Append(par.name + "=" + str);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (par is _c166_._c167_._c19a_) {
                                                        // Boolean parameters are written through
                                                        // get_mo_sym_value as they are.
                                                        comp_def.Append(par.name + "=" + get_mo_sym_value(par, comp._f2633_.MoName, true));
                                                    }
                                                    else if (par is _c166_._c167_.FTParameterInt) {
                                                        // Integer parameters are written only when the
                                                        // symbolic value is not empty.
                                                        String str = get_mo_sym_value(par, comp._f2633_.MoName, true);
                                                        if (!String.IsNullOrEmpty(str))
                                                            comp_def.Append(par.name + "=" + str);
                                                    }
                                                    else {
                                                        // Piston areas keep their written name, but the
                                                        // value may come from another parameter depending on
                                                        // PISTON_L or PISTON_R.
                                                        if (par.name.StartsWith("A")) {
                                                            // A_left takes A_right's value when PISTON_L is "T",
                                                            // otherwise A_piston_left's value.
                                                            if (par.name == "A_left") {
                                                                if (comp._f2adf_("PISTON_L") == "T")
                                                                    tp = comp._f2633_._f9bb_("A_right");
                                                                else
                                                                    tp = comp._f2633_._f9bb_("A_piston_left");
                                                            }
                                                            else if (par.name == "A_right") {
                                                                // A_right takes A_piston_left's value unless
                                                                // PISTON_R is "T"; A_piston_right always takes
                                                                // A_piston_left's value.
                                                                if (comp._f2adf_("PISTON_R") != "T")
                                                                    tp = comp._f2633_._f9bb_("A_piston_left");
                                                            }
                                                            else if (par.name == "A_piston_right")
                                                                tp = comp._f2633_._f9bb_("A_piston_left");
                                                        }

                                                        // Components with _f2a47_ write no real-valued
                                                        // modifiers.
                                                        if (!(comp._f2a47_)) {
                                                            comp_def.Append(par.name + "=" + tp.GetMoUnitValueString(-1));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (comp_class != null) {
                                        _c166_._c167_ fl = comp_class;
                                        // MoCompatStr, when the class has it, is appended as extra
                                        // modifier text.
                                        String compo = fl._f199f_("MoCompatStr");
                                        if (!String.IsNullOrEmpty(compo))
                                            comp_def.Append(", " + compo);

                                        // Distance rules. When _f26fb_ names a target component by
                                        // a positive ID, a connect line joins both .M pins, and
                                        // each labelled port writes its switching window and
                                        // publishes its label.
                                        if (fl._f1239_.Contains("Mech.FS3.DistanceRule") && comp._f2633_.Parameter != null) {
                                            FTComponent ap = null;
                                            if (comp._f26fb_ != null && comp._f26fb_._f26f9_ > 0) {
                                                ap = cir._f3e2_(comp._f26fb_._f26f9_);
                                            }
                                            if (ap != null) {
                                                relative_target_positions.Add(_c1eb_._f36d9_ + circuit_name_prefix + comp._f2631_ + ".M, " + circuit_name_prefix + ap._f2631_ + ".M" + _f33d7_(FTObject._c297_._e1d6_));

                                                FTComponent._s26_[] ports = comp._f29e7_(true);
                                                bool first_rule = true;
                                                foreach (FTComponent._s26_ r_port in ports) {
                                                    try {
                                                        String label = r_port.label;
                                                        if (!String.IsNullOrEmpty(label)) {
                                                            int pnum = r_port.number;

                                                            double top = r_port.left;
                                                            double bottom = r_port.right;
                                                            // Windows narrower than 1.0 are widened to 1.0
                                                            // around their middle; left 3.2 and right 3.6 give a
                                                            // middle of 3.4 and a window of 2.9 to 3.9.
                                                            if (Math.Abs(top - bottom) < 1.0) {
                                                                double mid = (top + bottom) / 2.0;
                                                                top = mid - 0.5;
                                                                bottom = mid + 0.5;
                                                            }

                                                            // When _f2fe1_ holds for the lower bound it becomes
                                                            // -0.5. When _f2c54_ holds for the upper bound
                                                            // against the rule length _f26fa_, the upper bound
                                                            // grows by 0.5.
                                                            if (FTCompare._f2fe1_(top)) top = -0.5;
                                                            if (FTCompare._f2c54_(bottom, comp._f26fb_._f26fa_)) bottom += 0.5;

                                                            if (first_rule)
                                                                first_rule = false;
                                                            else
                                                                comp_def.Append(", ");
                                                            // Written as x<n>1 and x<n>2 with
                                                            // SharedResources._f3a_ as format provider, e.g. x2
                                                            // 1 and x2 2 keys for port 2.
                                                            comp_def.Append("x" + pnum.ToString() + "1=" + String.Format(SharedResources._f3a_, "{0}", top) + ", x" + pnum.ToString() + "2=" + String.Format(SharedResources._f3a_, "{0}", bottom));

                                                            // The first publisher of a label wins; the target is
                                                            // S<n> of this rule, qualified by circuit.
                                                            if (!sensor_label_ports.ContainsKey(_f2042_(label)))
                                                                sensor_label_ports.Add(_f2042_(label), circuit_name_prefix + comp._f2631_ + ".S" + pnum.ToString());
                                                        }
                                                    }
                                                    catch {  }
                                                }
                                            }
                                        }

                                        // Semi-rotary motors: each slot l1 to l<n> holding a name
                                        // gets a Real $name declaration, an equation that is 1
                                        // while S<slot>.onP holds and 0 otherwise, and a sensor
                                        // label entry.
                                        if (fl._f1239_.Contains("Pneu.Actuator.SemiRotaryMotor2") || fl._f1239_.Contains("Hyd.Actuator.SemiRotaryMotor")) {
                                            if (comp.Slots != null) {
                                                for (int lSlotNo = 1; lSlotNo <= comp._f29ed_(); lSlotNo++) {
                                                    String lVarName = comp.Slots["l" + lSlotNo.ToString()];
                                                    if (!String.IsNullOrEmpty(lVarName)) {
                                                        grafcet_create_var.Add("Real $" + lVarName + ";");
                                                        grafcet_interruption_temp_variables.Add("\t$" + lVarName + " = if " + comp._f2631_ + ".S" + lSlotNo.ToString() + ".onP then 1 else 0;");
                                                        if (!sensor_label_ports.ContainsKey(_f2042_(lVarName)))
                                                            sensor_label_ports.Add(_f2042_(lVarName), circuit_name_prefix + comp._f2631_ + ".S" + lSlotNo.ToString());
                                                    }
                                                }
                                            }
                                        }

                                        // Solenoid valves publish their _f2afd_ connector
                                        // designation as a $ variable that is 1 while mode equals
                                        // 2.
                                        if (fl._f1239_.Contains("ET.Relay.ValveSolenoid")) {
                                            FTConnector cl = comp._f2afd_();
                                            if (cl != null) {
                                                string solenoid_alias_name = cl.designation;
                                                if (solenoid_alias_name != null && solenoid_alias_name.Length > 0) {
                                                    grafcet_create_var.Add("Real $" + solenoid_alias_name + ";");
                                                    grafcet_interruption_temp_variables.Add("\t$" + solenoid_alias_name + " = if " + comp._f2631_ + ".mode == 2 then 1 else 0;");
                                                }
                                            }
                                        }

                                        // Pressure and differential pressure switches publish
                                        // their designation as a $ variable that is 1 while S.onP
                                        // holds.
                                        if (fl._f1239_.Contains("Pneu.Sensor.DifferentialPressureSwitch")) {
                                            FTConnector cl = comp._f2afd_();
                                            if (cl != null) {
                                                string sensor_alias_name = cl.designation;
                                                if (sensor_alias_name != null && sensor_alias_name.Length > 0) {
                                                    grafcet_create_var.Add("Real $" + sensor_alias_name + ";");
                                                    grafcet_interruption_temp_variables.Add("\t$" + sensor_alias_name + " = if " + comp._f2631_ + ".S.onP then 1 else 0;");
                                                }
                                            }
                                        }

                                        if (fl._f1239_.Contains("Pneu.Sensor.PressureSwitch")) {
                                            FTConnector cl = comp._f2afd_();
                                            if (cl != null) {
                                                string sensor_alias_name = cl.designation;
                                                if (sensor_alias_name != null && sensor_alias_name.Length > 0) {
                                                    grafcet_create_var.Add("Real $" + sensor_alias_name + ";");
                                                    grafcet_interruption_temp_variables.Add("\t$" + sensor_alias_name + " = if " + comp._f2631_ + ".S.onP then 1 else 0;");
                                                }
                                            }
                                        }

                                        // Relays publish the same kind of $ variable. They also
                                        // enter the label into relay_label_ports, pointing at the
                                        // relay's connector qualified by circuit.
                                        if (fl._f1239_.Contains("ET.Relay.Relay")) {
                                            FTConnector cl = comp._f2afd_();
                                            if (cl != null) {
                                                string relay_alias_name = cl.designation;
                                                if (relay_alias_name != null && relay_alias_name.Length > 0) {
                                                    grafcet_create_var.Add("Real $" + relay_alias_name + ";");
                                                    grafcet_interruption_temp_variables.Add("\t$" + relay_alias_name + " = if " + comp._f2631_ + ".S.onP then 1 else 0;");
                                                    if (!relay_label_ports.ContainsKey(_f2042_(relay_alias_name)))
                                                        relay_label_ports.Add(_f2042_(relay_alias_name), circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_);
                                                }
                                            }
                                        }

                                        // Components with _f2a6b_ publish the designation of every
                                        // _e1d4_ or _e1d7_ connector as a $ variable. It also
                                        // becomes a monitor variable unless the component has
                                        // _f2a4a_ or _f2a26_, or the label is already a relay or
                                        // monitor label.
                                        if (comp._f2a6b_) {
                                            foreach (FTConnector cl in comp._f2afe_()) {
                                                if ((cl._f1d68_ == FTObject._c297_._e1d4_) || (cl._f1d68_ == FTObject._c297_._e1d7_)) {
                                                    String alias_name = cl.designation;
                                                    // An invisible connector with no designation, on a
                                                    // component that has one, gets a key built from tab,
                                                    // NUL, tab, then its ID and name, so each such
                                                    // connector has its own entry.
                                                    if (string.IsNullOrEmpty(alias_name) && !cl.GraphProps.visible && !string.IsNullOrEmpty(cl._f2b21_) && !string.IsNullOrEmpty(comp.designation)) {
                                                        //Part of invisible Connector group
                                                        alias_name = "\t\0\t" + cl.ID.ToString() + cl._f2b21_;
                                                    }
                                                    if (alias_name != null && alias_name.Length > 0) {
                                                        grafcet_create_var.Add("Real $" + alias_name + ";");
                                                        grafcet_interruption_temp_variables.Add("\t$" + alias_name + " = if " + comp._f2631_ + ".S.onP then 1 else 0;");
                                                        if (!comp._f2a4a_ && !comp._f2a26_ && !relay_label_ports.ContainsKey(_f2042_(alias_name)) && !monitor_variables.ContainsKey(_f2042_(alias_name))) 
                                                            monitor_variables.Add(_f2042_(alias_name), new _c1da_._c1db_(circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, cl._f2b19_));
                                                    }
                                                }
                                            }
                                        }

                                        // Components with _f2a6c_ do the same for rotational
                                        // labels. They enter rotation_tables unless the component
                                        // is a conveyor module, has _f2a26_, or the label is
                                        // already taken.
                                        if (comp._f2a6c_) {
                                            foreach (FTConnector cl in comp._f2afe_()) {
                                                if ((cl._f1d68_ == FTObject._c297_.RotationalLabel)) {
                                                    String alias_name = cl.designation;
                                                    if (alias_name != null && alias_name.Length > 0) {
                                                        grafcet_create_var.Add("Real $" + alias_name + ";");
                                                        grafcet_interruption_temp_variables.Add("\t$" + alias_name + " = if " + comp._f2631_ + ".S.onP then 1 else 0;");
                                                        if (comp._f2633_.MoName != "Animations.ConveyorModule" && !comp._f2a26_ && 
                                                            !relay_label_ports.ContainsKey(_f2042_(alias_name)) && !monitor_variables.ContainsKey(_f2042_(alias_name)) && !rotation_tables.ContainsKey(_f2042_(alias_name)))
                                                            rotation_tables.Add(_f2042_(alias_name), circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_);
                                                    }
                                                }
                                            }
                                        }

                                        // Directional valve bodies: GetVPos gives a prefix and a
                                        // number per layer. Each layer named "B<prefix>_..." adds
                                        // bodyType<n>, the prefix followed by the number in three
                                        // digits; prefix 2 with value 7 gives bodyType1=2007.
                                        if (fl._f1239_.Contains("Pneu.DirectionalValve")) {
                                            if (comp.GraphProps.Layers != null) {
                                                Dictionary<String, int> ht = _c1d4_.GetVPos(comp);
                                                if (ht != null) {
                                                    int pnum = ht["Prefix"];
                                                    string ord = pnum.ToString();
                                                    string lyr = "B" + ord + "_";
                                                    int n = 1;
                                                    foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers) {
                                                        if (layer.name.StartsWith(lyr)) {
                                                            comp_def.Append(", bodyType" + n + "=" + ord + ht[layer.name].ToString("000"));
                                                            n++;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (fl._f1239_.Contains("Hyd.DirectionalValve") && comp.GraphProps.Layers != null) {
                                            // The hydraulic valve follows the same numbering as
                                            // the pneumatic one above.
                                            Dictionary<String, int> ht = _c1d4_.GetVPos(comp);
                                            if (ht != null) {
                                                int pnum = ht["Prefix"];
                                                string ord = pnum.ToString();
                                                string lyr = "B" + ord + "_";
                                                int n = 1;
                                                foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers) {
                                                    if (layer.name.StartsWith(lyr)) {
                                                        comp_def.Append(", bodyType" + n + "=" + ord + ht[layer.name].ToString("000"));
                                                        n++;
                                                    }
                                                }
                                            }
                                        }

                                        // Voltage generator profiles: PROFILE holds "time value"
                                        // pairs separated by semicolons, and each pair becomes
                                        // t<n> and v<n> divided by 100. For example "0 0; 50 100;
                                        // 200 100" gives t0=0, v0=0, t1=0.5, v1=1, t2=2, v2=1.
                                        if (fl._f1239_.StartsWith("ET.Source.GeneratorV") && comp.Slots != null && comp.Slots.ContainsKey("PROFILE")) {
                                            String profile = comp.Slots["PROFILE"];
                                            if (!String.IsNullOrEmpty(profile)) {
                                                bool loop = false;
                                                if (comp.Slots.ContainsKey("LOOP") && comp.Slots["LOOP"] == "1")
                                                   loop = true;
                                                string[] tv_pairs = profile.Split(';');
                                                int n = 0;
                                                double acclength = 0;
                                                foreach (string tv_pair in tv_pairs) {
                                                    String[] tv = tv_pair.Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                    // Entries without exactly two tokens are skipped and
                                                    // do not advance n.
                                                    if (tv.Length == 2) {
                                                        // acclength holds the last time read. A number that
                                                        // does not parse throws and ends the build with
                                                        // false.
                                                        double time = acclength = double.Parse(tv[0], SharedResources._f3a_);
                                                        double value = double.Parse(tv[1], SharedResources._f3a_);
                                                        comp_def.AppendFormat(SharedResources._f3a_, ", t{0}={1}, v{0}={2}", n, time/100.0, value/100.0);
                                                        n++;
                                                    }
                                                }
                                                // With LOOP set to "1" the period is the last time
                                                // divided by 100, which is 2 in the example;
                                                // otherwise it is 1e11.
                                                comp_def.AppendFormat(SharedResources._f3a_, ", period={0:G}", (loop)?acclength/100.0:1.0e+11);
                                            }

                                        }

                                        // Active grafcet elements also register their variables
                                        // here, after the modifiers.
                                        if (comp._f26e5_ && (grafcet_options._f3356_ != _c1d6_.GrafcetMode.None || sub_grafcet_name2 != null)) {
                                            if (comp._f26ed_) {
                                                Int32 lActionType = 0;
                                                if (comp._f2633_._f2a21_("actionType", out lActionType)) {
                                                    // Action type 6 adds allocation="G<sub> {<steps>}"
                                                    // when both the sub-grafcet and the steps are set.
                                                    if (lActionType == 6) {
                                                        String lSubGrafcetName = comp._f2633_._f2a22_("sub-grafcet");
                                                        String lSubGrafcetTansitions = comp._f2633_._f2a22_("steps");
                                                        if (lSubGrafcetName != null && lSubGrafcetTansitions != null) {
                                                            if (!comp_def.ToString().EndsWith("(") && !comp_def.ToString().EndsWith(", "))
                                                                comp_def.Append(", ");
                                                            comp_def.Append("allocation=\"G" + lSubGrafcetName + " {" + lSubGrafcetTansitions + "}\", ");
                                                        }
                                                    }
                                                }


                                                String lVariableName = comp._f2633_._f2a22_("var");
                                                // Variables starting with X, or starting with G and
                                                // containing a dot, are step variables and used as
                                                // named; any other name gets a $ prefix. Each name
                                                // is declared once, with a pre() equation.
                                                if (lVariableName.StartsWith("X") || (lVariableName.StartsWith("G") && lVariableName.Contains("."))) {
                                                    if (!grafcet_actions.ContainsKey(lVariableName)) {
                                                        grafcet_actions.Add(lVariableName, comp);

                                                        grafcet_discrete_variables.Add("discrete Real " + lVariableName + ";");

                                                        _f3421_(ref index, param_values, comp, lVariableName);
                                                        grafcet_internal_variables.Add(lVariableName + " = pre(" + lVariableName + ");");
                                                    }
                                                }
                                                else {
                                                    if (!grafcet_actions.ContainsKey("$" + lVariableName)) {
                                                        grafcet_actions.Add("$" + lVariableName, comp);

                                                        grafcet_discrete_variables.Add("discrete Real $" + lVariableName + ";");

                                                        grafcet_internal_variables.Add("$" + lVariableName + " = pre($" + lVariableName + ");");
                                                    }
                                                    // A $ variable gets a new index for every action
                                                    // that uses it, while the step variables above are
                                                    // indexed only on first use.
                                                    _f3421_(ref index, param_values, comp, "$" + lVariableName);
                                                }
                                            }
                                            else if (comp._f26ec_) // GraphCounter
                                             {
                                                // A counter is only emitted if some grafcet element
                                                // in the same circuit mentions its name in condition
                                                // or allocation. The test is a substring match, so a
                                                // name 1 is also found in 12.
                                                String lName = comp._f2633_._f2a22_("name");

                                                bool lFound = false;
                                                foreach (FTComponent xcomp in cir.Components) {
                                                    if (xcomp._f26e5_) {
                                                        String lCondition = xcomp._f2633_._f2a22_("condition");
                                                        if (lCondition != null && lCondition.Contains(lName)) {
                                                            lFound = true;
                                                            break;
                                                        }
                                                        String lAllocation = xcomp._f2633_._f2a22_("allocation");
                                                        if (lAllocation != null && lAllocation.Contains(lName)) {
                                                            lFound = true;
                                                            break;
                                                        }
                                                    }
                                                }

                                                if (lFound) {
                                                    Int32 lMode;
                                                    comp._f2633_._f2a21_("mod_flag", out lMode);
                                                    String lSubGrafcetName = comp._f2633_._f2a22_("subGrafcet");
                                                    String lSubGrafcetPrefix = "";
                                                    if (!String.IsNullOrEmpty(lSubGrafcetName))
                                                        lSubGrafcetPrefix = "G" + lSubGrafcetName + "@";
                                                    // The variable name depends on mod_flag: bit 5 gives
                                                    // XM, otherwise bit 8 gives XE, otherwise bit 9
                                                    // gives XS, otherwise X; a sub-grafcet adds
                                                    // "G<sub>@". Name 4, sub-grafcet 2 and mod_flag
                                                    // 0x120 (bits 5 and 8) give G2@XM4.
                                                    if ((lMode & (1 << 5)) != 0) {
                                                        lName = lSubGrafcetPrefix + "XM" + lName;
                                                    } else if ((lMode & (1 << 8)) != 0) {
                                                        lName = lSubGrafcetPrefix + "XE" + lName;
                                                    } else if ((lMode & (1 << 9)) != 0) {
                                                        lName = lSubGrafcetPrefix + "XS" + lName;
                                                    } else {
                                                        lName = lSubGrafcetPrefix + "X" + lName;
                                                    }
                                                    if (!grafcet_actions.ContainsKey(lName)) {
                                                        grafcet_actions.Add(lName, comp);

                                                        grafcet_discrete_variables.Add("discrete Real " + lName + ";");

                                                        _f3421_(ref index, param_values, comp, lName);
                                                        grafcet_internal_variables.Add(lName + " = pre(" + lName + ");");
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Sub-graph elements are never declared. For other components,
                                    // a trailing separator before the closing parenthesis is
                                    // removed first.
                                    comp_def.Append(");");
                                    if (!comp._f26f0_) {
                                        comp_def = comp_def.Replace(", );", ");");
                                        params_def.Add(comp_def.ToString());
                                    }

                                    // Per connector: register it, add source instances for open
                                    // ends and ground or low instances for clusters, then declare
                                    // its line.
                                    bool is_terminal = false;
                                    foreach (FTConnector cl in comp) {
                                        // connectors is keyed by connector ID and read by the
                                        // label grouping pass.
                                        connectors.Add(cl.ID, cl);

                                        bool pneumatic = (cl._f1d68_ == FTObject._c297_.Pneumatic);
                                        bool electric = (cl._f1d68_ == FTObject._c297_.Electric);
                                        bool rotational = (cl._f1d68_ == FTObject._c297_.Rotational);
                                        bool digital = (cl._f1d68_ == FTObject._c297_.Digital);

                                        // Visible pneumatic, electric or rotational connectors
                                        // flagged _f2b24_ or _f2b1e_ get a source, unless their
                                        // component is _e133_.
                                        bool use_source = cl.GraphProps.visible && (pneumatic || electric || rotational) && (cl._f2b24_ || cl._f2b1e_) && cl.component._f26c6_ != FTObject.ObjectType._e133_;

                                        // For _e133_ components only the first connector counts,
                                        // and only when the component lacks _f2a74_. In a named
                                        // terminal group only the first member handled gets a
                                        // source, and none at all if any member has _f2a74_.
                                        if (cl.component._f26c6_ == FTObject.ObjectType._e133_ && !is_terminal && !cl.component._f2a74_) {
                                            String tname = cl.component._f2669_(FTConst._f2fab_);
                                            use_source = true;
                                            is_terminal = true;
                                            if (!String.IsNullOrEmpty(tname) && terminal_names.ContainsKey(tname)) {
                                                //Only the first terminal of a terminal group
                                                if (handled_terminals.ContainsKey(tname))
                                                    use_source = false;
                                                else {
                                                    handled_terminals[tname] = true;
                                                    foreach (FTComponent tcp in terminal_names[tname]) {
                                                        if (tcp._f2a74_) {
                                                            use_source = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // A _f2b19_ reference without _f2b05_ cancels the source.
                                        if (use_source && (cl._f2b19_ != null) && !cl._f2b19_._f2b05_) 
                                            use_source = false;

                                        // The source is emitted when _f2a6a_ is false for the
                                        // circuit's components, or always for _e133_ components;
                                        // on _f37f_ components only p and n qualify.
                                        if (use_source && (!cl._f2a6a_(cir.Components) || cl.component._f26c6_ == FTObject.ObjectType._e133_) &&
                                            (!comp._f37f_ || cl._f2b21_ == "p" || cl._f2b21_ == "n")) {
                                            String qvar = "V" + comp._f2631_ + "_" + cl._f2b21_;
                                            disabled_connectors.Add(cl, qvar);

                                            // Pneumatic ends get a silencer if _f2b1e_ and a
                                            // pressure source otherwise. Electric ends get a
                                            // terminator and rotational ends a rotational
                                            // component. Any other domain, which only the _e133_
                                            // case lets through, gets a hydraulic lumped volume.
                                            if (pneumatic) {
                                                if (cl._f2b1e_) {
                                                    params_def.Add("\tPneu.Supply.Silencer\t" + qvar + "();");
                                                } else {
                                                    params_def.Add("\tPneu.Supply.PressureSource\t" + qvar + "();");
                                                }
                                            } else if (electric) {
                                                params_def.Add("\tET.Source.Terminator\t" + qvar + "();");
                                            } else if (rotational) {
                                                params_def.Add("\tMech.RotationalComponent\t" + qvar + "();");
                                            } else {
                                                params_def.Add("\tHyd.Interface.LumpedVolumeConstC\t" + qvar + "();");
                                            }
                                        }

                                        //Key Connection
                                        if (cl.connection != null) {
                                            // Ends joined to a line end outside the circuit's
                                            // components also get a source instance, named the
                                            // same way.
                                            if (pneumatic || electric || rotational) {
                                                if (cl.connection.component._f26c6_ == FTObject.ObjectType.LineEnd && !cl.connection._f2a6a_(cir.Components)) {
                                                    String qvar = "V" + comp._f2631_ + "_" + cl._f2b21_;
                                                    disabled_connectors.Add(cl, qvar);

                                                    if (pneumatic) {
                                                        params_def.Add("\tPneu.Supply.PressureSource\t" + qvar + "();");
                                                    } else if (electric) {
                                                        params_def.Add("\tET.Source.Terminator\t" + qvar + "();");
                                                    } else if (rotational) {
                                                        params_def.Add("\tMech.RotationalComponent\t" + qvar + "();");
                                                    }
                                                }
                                            }
                                        }

                                        // Electric connectors in a galvanic cluster get a ground
                                        // instance. Its connect line uses the alias when the
                                        // connector's parameters were moved to another pin.
                                        if (electric && galvanic_clusters.ContainsKey(cl.ID)) {
                                            String qvar = "V" + comp._f2631_ + "_" + cl._f2b21_;
                                            String str = circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_ + ", " + circuit_name_prefix + qvar + ".p";
                                            if (aliases.ContainsKey(comp._f2631_ + "." + cl._f2b21_)) {
                                                str = circuit_name_prefix + (string)aliases[comp._f2631_ + "." + cl._f2b21_] + ", " + circuit_name_prefix + qvar + ".p";
                                            }

                                            gamma0_compo.Add(str);
                                            params_def.Add("\tET.Source.Ground\t" + qvar + "();");
                                        }

                                        // Digital connectors in an input cluster get a low-signal
                                        // instance tied to its Q output.
                                        if (digital && digital_input_clusters.ContainsKey(cl.ID)) {
                                            String qvar = "V" + comp._f2631_ + "_" + cl._f2b21_;
                                            String str = circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_ + ", " + circuit_name_prefix + qvar + ".Q";

                                            gamma1_compo.Add(str);
                                            params_def.Add("\tDigital.Logo.Lo\t" + qvar + "();");
                                        }

                                        //line
                                        try {
                                            // Line declaration. Any failure here, such as a
                                            // connector without a connection, only skips this
                                            // connector's line.
                                            bool use_line = false;
                                            if (cl.line != null && cl.line._f2633_ != null && !String.IsNullOrEmpty(cl.line._f2633_.MoName)) {
                                                if (cl.line._f265a_) use_line = true;

                                                // line_mode is read from model-type unless the
                                                // circuit's simulation options have _f3354_, in
                                                // which case it stays 0.
                                                int line_mode = 0;
                                                if (!sim_opt._f3354_)
                                                    cl.line._f2633_._f2a21_("model-type", out line_mode);

                                                comp_def = new StringBuilder();
                                                comp_def.Append("\t" + cl.line._f2633_.MoName + " " + cl.line._f2631_ + "\t(");

                                                bool comp_terminal = ((cl.component._f26c6_ == FTObject.ObjectType._e133_) || (cl.component._f26c6_ == FTObject.ObjectType.Terminal));
                                                bool conn_terminal = ((cl.connection.component._f26c6_ == FTObject.ObjectType._e133_) || (cl.connection.component._f26c6_ == FTObject.ObjectType.Terminal));
                                                // Zero-line mode applies when ParallelTriconnectors
                                                // is set and both ends belong to _e133_ or Terminal
                                                // objects.
                                                bool zero_line_mode = ((post_processing & _c1da_._f33d8_.ParallelTriconnectors) != 0) && comp_terminal && conn_terminal;

                                                // Line parameters are loaded from the class only
                                                // when needed: _f337f_ is set, the line has _f265a_,
                                                // a _f2657_ line is in zero mode, or a _f2654_ line
                                                // is in zero mode or in a short-cut or triconnector
                                                // loop.
                                                if (cl.line._f2633_.Parameter == null) {
                                                    //Only loaded when necessary
                                                    bool use_params = false;

                                                    if (_f337f_ != null) use_params = true;
                                                    else if (cl.line._f265a_) use_params = true;
                                                    else if (cl.line._f2657_ && zero_line_mode) use_params = true;
                                                    else if (cl.line._f2654_) {
                                                        if (zero_line_mode || linear_loop.ContainsKey(cl.ID) ||
                                                                     linear_loop.ContainsKey(cl.connection.ID) || linear_loop_plus.ContainsKey(cl.ID))
                                                            use_params = true;
                                                    }

                                                    if (use_params) {
                                                        _c166_._c167_ fl = _fc9e_._f2e07_(cl.line._f2633_.MoName);
                                                        if (fl != null)
                                                            cl.line._f2633_.Parameter = fl._f3936_();
                                                    }
                                                }

                                                if (cl.line._f2633_.Parameter != null) {
                                                    bool modified_param = false;
                                                    foreach (_c166_._c167_._c194_ par in cl.line._f2633_.Parameter.Values) {
                                                        par.Reset();
                                                        if (par._f20b9_ != null)
                                                            par._f20b9_._f2db2_ = _f2db2_;

                                                        if (par._f2d82_) {
                                                            try {
                                                                // wrk_dbl starts at 0.0001, which is the value
                                                                // printed for a forced L, since only the R branch
                                                                // stores its own value here.
                                                                double wrk_dbl = 0.0001;

                                                                // Booleans are written as 1 or 0.
                                                                if (par is _c166_._c167_._c19a_) {
                                                                    comp_def.Append(par.name + "=" + (((_c166_._c167_._c19a_)par)._f2de2_ ? "1" : "0"));
                                                                    comp_def.Append(", ");
                                                                } else if (par is _c166_._c167_.FTParameterInt) {
                                                                    // A non-zero error_mode makes the line an indexed
                                                                    // variable and forces its declaration. In automatic
                                                                    // mode, a line with _f2655_ or _f2656_ then switches
                                                                    // to mode 1.
                                                                    if (par.name == "error_mode" && ((_c166_._c167_.FTParameterInt)par)._f2de3_ != 0) {
                                                                        parameters.Add((long)index, par);
                                                                        LastValues.Add(par, par._f2def_());

                                                                        String par_name = circuit_name_prefix + cl.line._f2631_ + "." + par.name;

                                                                        param_values.Add(par_name + " //" + index.ToString());

                                                                        index++;
                                                                        use_line = true;

                                                                        if (line_mode == 0) //Automatic
                                                                            if (cl.line._f2655_ || cl.line._f2656_)
                                                                                line_mode = 1; //Simple
                                                                    }
                                                                    comp_def.Append(par.name + "=" + par._f2def_());
                                                                    comp_def.Append(", ");
                                                                } else {
                                                                    // Length on _f2657_ lines: in zero mode, L is forced
                                                                    // to 0.0001 when line_mode is 0, or when L is below
                                                                    // 0.0001 and line_mode is not 1. A length still zero
                                                                    // or below stops the parameter loop and leaves the
                                                                    // rest unwritten.
                                                                    if ((par.name == "L") && cl.line._f2657_) {
                                                                        Double val = par.GetValue(null);
                                                                        if ((line_mode != 1 && val < 0.0001) || line_mode == 0) {
                                                                            if (zero_line_mode) {
                                                                                val = 0.0001;
                                                                                modified_param = true;
                                                                            }
                                                                        }
                                                                        if (val > 0.0) {
                                                                            use_line = true;
                                                                        } else {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else if ((par.name == "R") && cl.line._f2654_) {
                                                                        // Resistance on _f2654_ lines, for electric lines
                                                                        // only. Automatic mode forces 0.0001 inside a loop
                                                                        // and 0 elsewhere; other modes raise values below
                                                                        // 0.0001 to 0.0001, so mode 1 with R = 0 writes
                                                                        // 0.0001.
                                                                        Double val = par.GetValue(null);

                                                                        if (cl._f1d68_ == FTObject._c297_.Electric) {
                                                                            if (line_mode == 0) {
                                                                                if (linear_loop.ContainsKey(cl.ID) || linear_loop.ContainsKey(cl.connection.ID) || linear_loop_plus.ContainsKey(cl.ID)) {
                                                                                    val = 0.0001;
                                                                                    modified_param = true;
                                                                                } else {
                                                                                    val = 0.0;
                                                                                    if (zero_line_mode) modified_param = true;
                                                                                }
                                                                            } else {
                                                                                if (val < 0.0001) {
                                                                                    val = 0.0001;
                                                                                    modified_param = true;
                                                                                }
                                                                            }
                                                                        }

                                                                        // A zero R that was not forced ends the parameter
                                                                        // loop here.
                                                                        if (modified_param || val > 0.0) {
                                                                            use_line = true;
                                                                        } else {
                                                                            break;
                                                                        }
                                                                        wrk_dbl = val;
                                                                    }

                                                                    // Once modified_param is set, the written value is
                                                                    // wrk_dbl in G format; otherwise it is the
                                                                    // parameter's own model-unit string.
                                                                    String val_str = modified_param?String.Format(SharedResources._f3a_, "{0:G}", wrk_dbl):par.GetMoUnitValueString(-1);

                                                                    if (!String.IsNullOrEmpty(val_str)) {
                                                                        comp_def.Append(par.name + "=" + val_str);
                                                                        comp_def.Append(", ");
                                                                    }
                                                                }
                                                            }
                                                            catch { }
                                                        }
                                                    }

                                                    // Fluid lines in automatic mode are dropped unless
                                                    // forced or in zero mode. Mode 1 swaps the pipe and
                                                    // long-line classes for their Simple variants.
                                                    if (cl._f1d68_ == FTObject._c297_.Hydraulic || cl._f1d68_ == FTObject._c297_.Pneumatic) {
                                                        if (line_mode == 0 && !modified_param && !zero_line_mode)
                                                            use_line = false;

                                                        if (line_mode == 1 && !modified_param) {
                                                            if (cl._f1d68_ == FTObject._c297_.Hydraulic)
                                                                comp_def = comp_def.Replace("Hyd.Supply.StraightPipe", "Hyd.Supply.StraightPipeSimple");
                                                            else if (cl._f1d68_ == FTObject._c297_.Pneumatic)
                                                                comp_def = comp_def.Replace("Pneu.Supply.LongLine", "Pneu.Supply.LongLineSimple");
                                                        }

                                                        if (zero_line_mode) use_line = true;
                                                    }

                                                    if (use_line) {
                                                        // A forced fluid line is declared as a laminar
                                                        // throttle or linear resistance without modifiers,
                                                        // instead of a pipe.
                                                        if (modified_param) {
                                                            if (cl._f1d68_ == FTObject._c297_.Hydraulic)
                                                                comp_def = new StringBuilder("\tHyd.FlowValve.LaminarThrottle " + cl.line._f2631_ + "\t(");
                                                            if (cl._f1d68_ == FTObject._c297_.Pneumatic)
                                                                comp_def = new StringBuilder("\tPneu.FlowValve.LinearResistance " + cl.line._f2631_ + "\t(");
                                                        }

                                                        comp_def.Append(");");
                                                        // Recording the line makes the wiring pass route
                                                        // through its A and B pins. A line already recorded
                                                        // makes Add throw, and the catch then skips the
                                                        // rest, so a line is declared at most once.
                                                        line_modifiers.Add(cl.line.ID, cl.ID);

                                                        params_def.Add(comp_def.ToString().Replace(", );", ");"));

                                                        // In zero mode the flow at both ends is indexed too:
                                                        // i for electric, q for hydraulic, m_dot for
                                                        // pneumatic. The map names these through the line's
                                                        // A and B pins.
                                                        if (zero_line_mode) {
                                                            String chk_par = "i";
                                                            if (cl._f1d68_ == FTObject._c297_.Hydraulic) chk_par = "q";
                                                            else if (cl._f1d68_ == FTObject._c297_.Pneumatic) chk_par = "m_dot";

                                                            _c166_._c167_._c194_ cp1 = cl._f9bb_(chk_par);
                                                            if (cp1 != null) {
                                                                parameters.Add((long)index, cp1);                                                        
                                                                LastValues.Add(cp1, cp1._f2def_());

                                                                param_values.Add(circuit_name_prefix + cl.line._f2631_ + ".A." + chk_par + " //" + index.ToString());
                                                                index++;
                                                            }

                                                            _c166_._c167_._c194_ cp2 = cl.connection._f9bb_(chk_par);
                                                            if (cp2 != null) {
                                                                parameters.Add((long)index, cp2);
                                                                LastValues.Add(cp2, cp2._f2def_());

                                                                param_values.Add(circuit_name_prefix + cl.line._f2631_ + ".B." + chk_par + " //" + index.ToString());
                                                                index++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }

                        // Closes the circuit class; the instances follow once all classes exist.
                        params_def.Add("\tend Circuit_" + cir.ID.ToString() + ";\n");
                    }

                    // One instance per circuit, such as "Circuit_4 circ_4;". This is what every
                    // circ_<ID>. prefix refers to.
                    foreach (FTCircuit cir in _f531_) {
                        params_def.Add("\tCircuit_" + cir.ID.ToString() + "\tcirc_" + cir.ID.ToString() + ";\n");
                    }

                    // Grafcet declarations and the Dummy_GRAPHRECT transition are written only
                    // when _f3399_ is false; the wiring pass connects to Dummy_GRAPHRECT only
                    // under the same condition.
                    if (!_f3399_) {
                        params_def.Add("\n// Grafcet label variables");
                        foreach (String lAdder in grafcet_create_var)
                            params_def.Add(lAdder);

                        params_def.Add("\n// Grafcet internal variables");
                        foreach (String lAdder in grafcet_discrete_variables)
                            params_def.Add(lAdder);

                        params_def.Add("\tGrafcet.Transition\tDummy_GRAPHRECT;");
                    }

                    // From here on, the lines form the equation section.
                    params_def.Add("equation");

                    if (!_f3399_) {
                        params_def.Add("\n// Grafcet label equations");
                        foreach (String lAdder in grafcet_interruption_temp_variables)
                            params_def.Add(lAdder);

                        params_def.Add("\n// Grafcet internal output variables");
                        foreach (String lAdder in grafcet_internal_variables)
                            params_def.Add(lAdder);

                        params_def.Add("");
                    }

                    // Maps a far connector ID to the connector that reached it, so each link is
                    // connected once even though both of its ends see it.
                    Dictionary<long, long> con_mapping = new Dictionary<long, long>();

                    foreach(FTCircuit cir in _f531_) {
                        //Draw Line Connections
                        Dictionary<FTConnector, FTComponent> connectors_comp = new Dictionary<FTConnector, FTComponent>(cir.Components.Count * 10);
                        // Per-circuit lookups for _f2b28_, presized at ten connectors per
                        // component.
                        Dictionary<FTConnector, PointD> connector_origins = new Dictionary<FTConnector, PointD>(cir.Components.Count * 10);

                        foreach (FTComponent comp in cir.Components) {
                            foreach (FTConnector cl in comp) {
                                connectors_comp.Add(cl, comp);
                                connector_origins.Add(cl, cl.Origin);
                            }
                        }

                        String circuit_name_prefix = "circ_" + cir.ID.ToString() + ".";

                        String sub_grafcet_name2 = _f341a_(grafcet_sub_address_translate, cir);

                        foreach (FTComponent comp in cir.Components) {
                            // Read from the table the main pass filled for every component.
                            _c1d6_ grafcet_options = local_grafcet_options[comp];

                            if (!comp._f26e5_ || (grafcet_options._f3356_ != _c1d6_.GrafcetMode.None) || sub_grafcet_name2 != null) {
                                if (comp._f2633_ != null && (comp._f2633_.MoName != null))
                                    if (comp._f26c6_ == FTObject.ObjectType.Component || 
                                        comp._f26c6_ == FTObject.ObjectType._e133_ || 
                                        comp._f26c6_ == FTObject.ObjectType.Terminal) {

                                    foreach (FTConnector cl in comp) {
                                        FTConnector cm = cl;
                                        // Follows a connection through chains of line ends until
                                        // it reaches a modelled component, then connects both
                                        // pins. Every path ends in a break, so each connector is
                                        // handled once.
                                        while (true) { //Merge connections on Line -> Line002 -> Line001 -> Hyd ...
                                            // Connectors of kind _e18f_ and unnamed connectors are
                                            // not wired.
                                            if (cm._f2b1d_ == FTConnector._f2b1c_._e18f_ || cl._f2b21_ == null)
                                                break;

                                            FTConnector cl_c = cm.connection;
                                            if (cl_c != null && cm.line != null) {
                                                FTComponent comp_c = cl_c.component;
                                                // A line end forwards to its other connector, whose
                                                // connection is followed next; a line end with no
                                                // other connector stops the walk.
                                                if (comp_c._f26c6_ == FTObject.ObjectType.LineEnd) {
                                                    FTConnector next = null;
                                                    foreach (FTConnector cl_e in comp_c) {
                                                        if (cl_e != cl_c) {
                                                            next = cl_e;
                                                            break;
                                                        }
                                                    }
                                                    if (next == null)
                                                        break;
                                                    cm = next;
                                                    continue;
                                                }

                                                // The far pin is connected only if its component is
                                                // modelled and of a wired object type, and the pin
                                                // is of the same domain, named and not _e18f_.
                                                if ((comp_c._f2633_ != null && comp_c._f2633_.MoName != null) && 
                                                    cm._f1d68_ == cl_c._f1d68_ &&
                                                    (comp_c._f26c6_ == FTObject.ObjectType.Component || comp_c._f26c6_ == FTObject.ObjectType._e133_ || comp_c._f26c6_ == FTObject.ObjectType.Terminal) &&
                                                    !(cl_c._f2b1d_ == FTConnector._f2b1c_._e18f_) && !(cl_c._f2b21_ == null)) {
                                                    
                                                    string s1 = comp._f2631_ + "." + cl._f2b21_;
                                                    // On _f37f_ components, pins other than p and n are
                                                    // wired under their alias; without an alias nothing
                                                    // is connected.
                                                    if (comp._f37f_ && cl._f2b21_ != "p" && cl._f2b21_ != "n") {
                                                        if (!aliases.ContainsKey(s1))
                                                            break;

                                                        s1 = (String)aliases[s1];
                                                    }
                                                    s1 = circuit_name_prefix + s1;

                                                    string s2 = comp_c._f2631_ + "." + cl_c._f2b21_;
                                                    if (comp_c._f37f_ && cl_c._f2b21_ != "p" && cl_c._f2b21_ != "n") {
                                                        if (!aliases.ContainsKey(s2))
                                                            break;

                                                        s2 = (String)aliases[s2];
                                                    }
                                                    s2 = circuit_name_prefix + s2;

                                                    // A far connector that was already reached is
                                                    // skipped, so the same link is not connected twice.
                                                    if (con_mapping.ContainsKey(cl_c.ID))
                                                        break;
                                                    else 
                                                        con_mapping.Add(cl_c.ID, cm.ID);
                                                    FTLine line2 = (cm.line != null) ? cm.line : cl_c.line;

                                                    // A declared line splits the link: the far pin joins
                                                    // line A and the near pin joins line B.
                                                    if (line2 != null && line_modifiers.ContainsKey(line2.ID)) {
                                                        _f33d9_(params_def, connected_pairs, circuit_name_prefix + line2._f2631_ + ".A", s2, cm);
                                                        _f33d9_(params_def, connected_pairs, s1, circuit_name_prefix + line2._f2631_ + ".B", cm);
                                                    } else
                                                        _f33d9_(params_def, connected_pairs, s1, s2, cm);
                                                }
                                                break;
                                            }

                                            //Connection without line
                                            if (cm.connection == null && !con_mapping.ContainsKey(cm.ID)) {
                                                // Unconnected pins: _f2b28_ lists connectors
                                                // touching this one. If there is exactly one, of the
                                                // same domain, not excluded by _f33c5_, named and
                                                // not _e18f_, it is connected directly.
                                                List<FTConnector> lift_list = cm._f2b28_(connectors_comp, connector_origins);

                                                if (lift_list != null && lift_list.Count == 1 && !_f33c5_(cm, lift_list[0]) && cm._f1d68_ == lift_list[0]._f1d68_) {
                                                    if (lift_list[0]._f2b1d_ != FTConnector._f2b1c_._e18f_ && lift_list[0]._f2b21_ != null) {
                                                        if (!con_mapping.ContainsKey(lift_list[0].ID)) {
                                                            con_mapping.Add(lift_list[0].ID, cm.ID);
                                                            _f33d9_(params_def, connected_pairs, circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, circuit_name_prefix + lift_list[0].component._f2631_ + "." + lift_list[0]._f2b21_, lift_list[0]);
                                                        }
                                                    }
                                                } else {
                                                    // Otherwise a pin with a source instance connects to
                                                    // that instance's A pin.
                                                    if (disabled_connectors.ContainsKey(cl))
                                                        _f33d9_(params_def, connected_pairs, circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, circuit_name_prefix + (string)disabled_connectors[cl] + ".A", cl);
                                                    else if (comp._f26ec_ && cl._f2b21_ == "GC_S_in") { // GraphCounters
                                                        // A counter whose out pin is open, with nothing
                                                        // touching it, has its in pin tied to
                                                        // Dummy_GRAPHRECT.GC_T_out.
                                                        FTConnector outConn = comp._f2afc_("GC_S_out");
                                                        if (outConn != null && outConn.connection == null) {
                                                            List<FTConnector> lift_list2 = outConn._f2b28_(connectors_comp, connector_origins);
                                                            if (!_f3399_ && (lift_list2 == null || lift_list2.Count < 1)) {
                                                                _f33d9_(params_def, connected_pairs, circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, circuit_name_prefix + "Dummy_GRAPHRECT.GC_T_out", cl);

                                                            }
                                                        }
                                                    } else if (comp._f26ee_ && cl._f2b21_ == "GC_T_out" && cl.connection == null) {  // TransitionCrossings
                                                        // Transition crossings: target-info names a step.
                                                        // "G1.2" means step 2 of sub-grafcet 1 and becomes
                                                        // the key "1<tab>2"; any other target is looked up
                                                        // in the element's own sub-grafcet. The transition's
                                                        // out pin then joins that step's GC_S_in.
                                                        String trans_cross = comp._f2633_._f2a22_("target-info");
                                                        if (!String.IsNullOrEmpty(trans_cross)) {
                                                            String sgn = comp._f2633_._f2a22_("subGrafcet");
                                                            if (String.IsNullOrEmpty(sgn))
                                                                sgn = "";
                                                            String lKey = sgn + "\t" + trans_cross;
                                                            //if target is "G1.2" convert it to "1\t2"
                                                            try {
                                                                // The lazy group splits at the first dot, so
                                                                // "G1.2.3" gives sub-grafcet 1 and step 2.3.
                                                                Match lm = Regex.Match(trans_cross, "G(?<sub>.*?)\\.(?<step>.*)$");
                                                                if (lm.Groups.Count == 3) {
                                                                    if (!String.IsNullOrEmpty(lm.Groups["sub"].ToString()) && !String.IsNullOrEmpty(lm.Groups["step"].ToString())) {
                                                                        lKey = lm.Groups["sub"].ToString() + "\t" + lm.Groups["step"].ToString();
                                                                    }
                                                                }
                                                            }
                                                            catch { }

                                                            if (grafcet_steps.ContainsKey(lKey)) {
                                                                FTComponent comp2 = (FTComponent)grafcet_steps[lKey];
                                                                if (comp2 != null) {
                                                                    FTConnector outConn = comp2._f2afc_("GC_S_in");
                                                                    if (outConn != null)
                                                                        _f33d9_(params_def, connected_pairs, circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, circuit_name_prefix + comp2._f2631_ + "." + outConn._f2b21_, outConn);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // The cluster lists span all circuits processed so far and are written
                        // after each circuit, so lines repeat; the duplicate filter at the end
                        // removes the repeats.
                        foreach (String line in gamma0_compo)
                            params_def.Add(_c1eb_._f36d9_ + line + _f33d7_(FTObject._c297_.Electric));
                        foreach (String line in gamma1_compo)
                            params_def.Add(_c1eb_._f36d9_ + line + _f33d7_(FTObject._c297_.Digital));
                    }

                    // Distance-rule connections come after all circuit wiring.
                    foreach (string line in relative_target_positions)
                        params_def.Add(line);

                    // Groups of label connectors joined through references, and the set of groups
                    // that need wiring. The set is keyed by the list object, not by its contents.
                    List<List<long>> reference_list = new List<List<long>>();
                    Dictionary<List<long>, bool> gamma0_variables_list = new Dictionary<List<long>, bool>();

                    foreach (FTCircuit cir in _f531_) {
                        _c1d6_ grafcet_options = cir._f1e92_(project);

                        foreach (FTComponent comp in cir.Components) {
                            String sub_grafcet_name2 = _f341a_(grafcet_sub_address_translate, cir);

                            if (!comp._f26e5_ || (grafcet_options._f3356_ != _c1d6_.GrafcetMode.None) || sub_grafcet_name2 != null) {
                                foreach (FTConnector cl in comp) {
                                    // Label connectors whose reference _f82_ names a known
                                    // connector are merged into groups. A referring to B creates
                                    // [A, B], C referring to B adds C, and D referring to E
                                    // creates [D, E]. B referring to D then merges into [A, B, C,
                                    // D, E] and drops the second list.
                                    if (cl._f1d68_ == FTObject._c297_._e1d4_ || cl._f1d68_ == FTObject._c297_._e1d7_ || cl._f1d68_ == FTObject._c297_.RotationalLabel) {
                                        if (cl._f2b19_ != null) {
                                            if (cl._f2b19_._f82_ > 0 && connectors.ContainsKey(cl._f2b19_._f82_)) {
                                                FTConnector cl_c = (FTConnector)connectors[cl._f2b19_._f82_];
                                                List<long> fr1 = _f33c8_(reference_list, cl.ID);
                                                List<long> fr2 = _f33c8_(reference_list, cl_c.ID);
                                                if (fr1 != null && fr2 != null) {
                                                    if (fr1 != fr2) {
                                                        fr1.AddRange(fr2);
                                                        reference_list.Remove(fr2);
                                                    }
                                                } else if (fr1 != null && fr2 == null)
                                                    fr1.Add(cl_c.ID);
                                                else if (fr1 == null && fr2 != null) {
                                                    fr2.Add(cl.ID);
                                                    fr1 = fr2;
                                                } else {
                                                    fr1 = new List<long>();
                                                    fr1.Add(cl.ID);
                                                    fr1.Add(cl_c.ID);

                                                    reference_list.Add(fr1);
                                                }

                                                // A group needs wiring when either end's component
                                                // lacks _f2a26_, or when the label is a sensor or
                                                // relay label.
                                                if (!cl.component._f2a26_ || !cl_c.component._f2a26_) {
                                                    if (fr1 != null && !gamma0_variables_list.ContainsKey(fr1))
                                                        gamma0_variables_list.Add(fr1, true);
                                                }
                                            }

                                            if (!String.IsNullOrEmpty(cl.designation)) {
                                                if (sensor_label_ports.ContainsKey(_f2042_(cl.designation))) {
                                                    List<long> fr = _f33c8_(reference_list, cl.ID);
                                                    if (fr != null && !gamma0_variables_list.ContainsKey(fr))
                                                        gamma0_variables_list.Add(fr, true);
                                                }
                                                if (relay_label_ports.ContainsKey(_f2042_(cl.designation))) {
                                                    List<long> fr = _f33c8_(reference_list, cl.ID);
                                                    if (fr != null && !gamma0_variables_list.ContainsKey(fr))
                                                        gamma0_variables_list.Add(fr, true);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Wires label connectors to what their labels stand for. Each branch that
                    // connects moves on to the next connector.
                    foreach (FTCircuit cir in _f531_) {
                        _c1d6_ grafcet_options = cir._f1e92_(project);

                        String circuit_name_prefix = "circ_" + cir.ID.ToString() + ".";

                        foreach (FTComponent comp in cir.Components) {
                            String sub_grafcet_name2 = _f341a_(grafcet_sub_address_translate, cir);
                            if (!comp._f26e5_ || (grafcet_options._f3356_ != _c1d6_.GrafcetMode.None) || sub_grafcet_name2 != null) {
                                // MultiIO_In blocks on a hardware-priority label are marked
                                // no_manual_switch.
                                if (comp._f2633_.MoName == "ET.IO.MultiIO_In" && comm_buffer_in.ContainsKey(_f2042_(comp.designation)))
                                    comp._f2633_._f2a24_("no_manual_switch", true);
                                foreach (FTConnector cl in comp) {
                                    if (cl._f1d68_ == FTObject._c297_._e1d4_ || cl._f1d68_ == FTObject._c297_._e1d7_ || cl._f1d68_ == FTObject._c297_.RotationalLabel) {
                                        if (cl._f2b19_ != null)
                                        {
                                            // A referencing connector in a marked group connects
                                            // to its target. The target is qualified by its
                                            // component's own circuit prefix, so links can cross
                                            // circuits.
                                            if (!String.IsNullOrEmpty(cl.designation) && cl._f2b19_._f82_ > 0 && connectors.ContainsKey(cl._f2b19_._f82_)) {
                                                List<long> fr = _f33c8_(reference_list, cl.ID);
                                                if (fr != null && gamma0_variables_list.ContainsKey(fr)) {
                                                    FTConnector cl_c = (FTConnector)connectors[cl._f2b19_._f82_];
                                                    _f33d9_(params_def, connected_pairs, circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, (string)sims_circ_mapping[cl_c.component.ID] + cl_c.component._f2631_ + "." + cl_c._f2b21_, cl_c);
                                                }
                                            }

                                            if (!String.IsNullOrEmpty(cl.designation)) {
                                                // Precedence is sensor port, relay port (only for
                                                // _f2a26_ components or conveyor modules), monitor,
                                                // rotation table, then grafcet output. A sensor
                                                // label on a hardware-priority input is not wired
                                                // but still ends the search.
                                                if (sensor_label_ports.ContainsKey(_f2042_(cl.designation))) {
                                                    if (!comm_buffer_in.ContainsKey(_f2042_(cl.designation)))
                                                        _f33d9_(params_def, connected_pairs, sensor_label_ports[_f2042_(cl.designation)], circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, cl);
                                                    continue;
                                                }
                                                if ((comp._f2a26_ || comp._f2633_.MoName == "Animations.ConveyorModule") && relay_label_ports.ContainsKey(_f2042_(cl.designation))) {
                                                    _f33d9_(params_def, connected_pairs, relay_label_ports[_f2042_(cl.designation)], circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, cl);
                                                    continue;
                                                }
                                                if (monitor_variables.ContainsKey(_f2042_(cl.designation))) {
                                                    String ref_name = circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_;
                                                    // A publisher's own pin is not connected to itself.
                                                    if (monitor_variables[_f2042_(cl.designation)]._f33dc_ != ref_name) {
                                                        _f33d9_(params_def, connected_pairs, monitor_variables[_f2042_(cl.designation)]._f33dc_, ref_name, cl);
                                                        continue;
                                                    }
                                                }
                                                if (rotation_tables.ContainsKey(_f2042_(cl.designation))) {
                                                    String ref_name = circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_;
                                                    if (rotation_tables[_f2042_(cl.designation)] != ref_name) {
                                                        _f33d9_(params_def, connected_pairs, rotation_tables[_f2042_(cl.designation)], ref_name, cl);
                                                        continue;
                                                    }
                                                }
                                                if (grafcet_var_out_track.ContainsKey(_f2042_(cl.designation))) {
                                                    String ref_name = circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_;
                                                    if (grafcet_var_out_track[_f2042_(cl.designation)] != ref_name) {
                                                        _f33d9_(params_def, connected_pairs, grafcet_var_out_track[_f2042_(cl.designation)], ref_name, cl);
                                                        continue;
                                                    }
                                                }
                                            }
                                            else { //dangling line end
                                                try {
                                                    // An invisible connector without a designation takes
                                                    // the monitor label of its component's designation.
                                                    // This happens only if ftlb._f3aaf_ of its _f8e2_
                                                    // lists the monitor's type.
                                                    if (!cl.GraphProps.visible && !String.IsNullOrEmpty(comp.designation) && monitor_variables.ContainsKey(_f2042_(comp.designation))) {
                                                        if (cl._f2b19_ != null && !String.IsNullOrEmpty(cl._f2b19_._f8e2_)) {
                                                            String[] contiues = ftlb._f3aaf_(cl._f2b19_._f8e2_);
                                                            if (contiues != null) {
                                                                bool found = false;
                                                                foreach (String x in contiues)
                                                                    if (x == monitor_variables[_f2042_(comp.designation)].type)
                                                                        found = true;

                                                                if (found) {
                                                                    String ref_name = circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_;
                                                                    if (monitor_variables[_f2042_(comp.designation)]._f33dc_ != ref_name) {
                                                                        _f33d9_(params_def, connected_pairs, monitor_variables[_f2042_(comp.designation)]._f33dc_, ref_name, cl);
                                                                        continue;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                } catch { }
                                            }
                                        }
                                    }

                                    //Signal Terminals
                                    if (cl._f1d68_ == FTObject._c297_._e1d6_ && cl._f2b21_ != null) {
                                        // Signal terminals use their own designation. Without one,
                                        // they use the component designation, provided no other
                                        // visible signal or _e1d4_ connector exists.
                                        String des_name = cl.designation;
                                        if (String.IsNullOrEmpty(des_name)) {
                                            bool alone = true;
                                            foreach (FTConnector clo in comp) {
                                                if (clo != cl && clo.GraphProps.visible) {
                                                    if (clo._f1d68_ == FTObject._c297_._e1d6_ || clo._f1d68_ == FTObject._c297_._e1d4_)
                                                        alone = false;
                                                }
                                            }

                                            if (alone)
                                                des_name = comp.designation;
                                        }

                                        // They connect to a sensor port, or else to a grafcet
                                        // output other than themselves.
                                        if (!String.IsNullOrEmpty(des_name)) {
                                            if (sensor_label_ports.ContainsKey(_f2042_(des_name)))
                                                _f33d9_(params_def, connected_pairs, sensor_label_ports[_f2042_(des_name)], circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_, cl);
                                            else if (grafcet_var_out_track.ContainsKey(_f2042_(des_name))) {
                                                String ref_name = circuit_name_prefix + comp._f2631_ + "." + cl._f2b21_;
                                                if (grafcet_var_out_track[_f2042_(des_name)] != ref_name)
                                                    _f33d9_(params_def, connected_pairs, grafcet_var_out_track[_f2042_(des_name)], ref_name, cl);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }


                    //Make Terminal connections
                    try {
                        // Joins every pair of equally named terminals across circuits once,
                        // through pin A. With IDs 5, 7 and 9 the pairs are 7–5, 9–5 and 9–7, while
                        // a single terminal adds nothing. A failure stops the remaining pairs but
                        // not the build.
                        foreach (String lTerminalName in terminal_names.Keys) {
                            foreach (FTComponent lTerCmp1 in (List<FTComponent>)terminal_names[lTerminalName]) {
                                foreach (FTComponent lTerCmp2 in (List<FTComponent>)terminal_names[lTerminalName]) {
                                    if (lTerCmp1.ID > lTerCmp2.ID) {
                                        FTCircuit cir1 = (FTCircuit)terminal_circ[lTerCmp1.ID];
                                        FTCircuit cir2 = (FTCircuit)terminal_circ[lTerCmp2.ID];

                                        params_def.Add(_c1eb_._f36d9_ + "circ_" + cir1.ID.ToString() + "." + lTerCmp1._f2631_ + ".A, circ_" + cir2.ID.ToString() + "." + lTerCmp2._f2631_ + ".A" + _f33d7_(FTObject._c297_.Electric));
                                    }
                                }
                            }
                        }
                    }
                    catch {}

                    // Linked digital output-Q components connect the partner's p and n to their B
                    // and C; switches connect them to C and D.
                    foreach (FTCircuit cir in _f531_) {
                        String pr = "circ_" + cir.ID.ToString() + ".";

                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f2a3b_ != null) {
                                if (comp._f2633_.MoName == "Digital.Logo.OutputQ") {
                                    params_def.Add(_c1eb_._f36d9_ + pr + comp._f2a3b_._f2631_ + ".p, " + pr + comp._f2631_ + ".B" + _f33d7_(FTObject._c297_.Electric));
                                    params_def.Add(_c1eb_._f36d9_ + pr + comp._f2a3b_._f2631_ + ".n, " + pr + comp._f2631_ + ".C" + _f33d7_(FTObject._c297_.Electric));
                                } else if (comp._f2633_.MoName == "Digital.Logo.Switch") {
                                    params_def.Add(_c1eb_._f36d9_ + pr + comp._f2a3b_._f2631_ + ".p, " + pr + comp._f2631_ + ".C" + _f33d7_(FTObject._c297_.Electric));
                                    params_def.Add(_c1eb_._f36d9_ + pr + comp._f2a3b_._f2631_ + ".n, " + pr + comp._f2631_ + ".D" + _f33d7_(FTObject._c297_.Electric));
                                }
                            }
                        }
                    }

                    // Closes the model opened as test in the header.
                    params_def.Add("end test;");

                    // Resolves the parameters shown by meta components. Each active link with a
                    // parameter name points at that parameter of the referenced component, or at
                    // null if the lookup fails.
                    foreach (FTCircuit cir in _f531_) {
                        foreach (FTComponent comp in cir.Components) {
                            if (comp._f26c6_ == FTObject.ObjectType._e13b_) {
                                if (comp.GraphProps._e13b_ != null) {
                                    foreach (FTCircuit._cfa_._cfb_ meta_comp in comp.GraphProps._e13b_.components) {
                                        if (objects.ContainsKey(meta_comp._f5a_)) {
                                            if (objects[meta_comp._f5a_] is FTComponent) {
                                                FTComponent exe_comp = (FTComponent)objects[meta_comp._f5a_];
                                                foreach (FTCircuit._cfa_._cfb_._cfc_ lnk in meta_comp._f20c6_) {
                                                    if (lnk != null && lnk.active && lnk._fe8d_ != null) {
                                                        try {
                                                            lnk.param = exe_comp._f2633_._f9bb_(lnk._fe8d_);
                                                        }
                                                        catch {
                                                            lnk.param = null;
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

                    // On success the directory is restored here, before _f2171_ runs on each
                    // circuit.
                    Directory.SetCurrentDirectory(save_path);

                    foreach (FTCircuit cir in _f531_)
                        cir._f2171_();

                    // Without grafcet output, _f342a_ becomes the number of registered parameters
                    // plus 100.
                    if (!_f3399_)
                        _f342a_ = parameters.Count + 100;

                    // Drops repeated connect lines: a pair seen before in either order, or a pin
                    // joined to itself, is skipped. After "connect(a.p, b.n);" the line
                    // "connect(b.n, a.p);" is dropped. A failure leaves the list unfiltered.
                    try {
                        Dictionary<string, bool> dups_skip = new Dictionary<string, bool>();
                        List<string> newlist = new List<string>();
                        foreach (string lin in params_def) {
                            Match mat = Regex.Match(lin, "connect\\s*\\((?<c1>.*?),\\s*(?<c2>.*?)\\);");
                            if (mat != null && mat.Groups.Count == 3) {
                                string c1 = mat.Groups["c1"].ToString();
                                string c2 = mat.Groups["c2"].ToString();
                                if (dups_skip.ContainsKey(c1 + "," + c2) || dups_skip.ContainsKey(c2 + "," + c1) || c1 == c2)
                                    continue;
                                dups_skip.Add(c1 + "," + c2, true);
                            }
                            newlist.Add(lin);
                        }
                        params_def = newlist;
                    }
                    catch { }

                    _f33ad_();

                    // The outputs are set only on this success path.
                    mo = params_def.ToArray();

                    map = param_values.ToArray();
                }
                catch {
                    // Any failure restores the working directory and reports false, leaving mo and
                    // map null.
                    Directory.SetCurrentDirectory(save_path);
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Runs once the model text is complete, before it is handed out. What the program did
            /// here is not in the tree, so nothing more happens at this point.
            /// </summary>
            private void _f33ad_() { }
        }
    }
}
