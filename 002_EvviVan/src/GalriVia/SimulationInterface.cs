/*
 * Scans the circuits in _f531_ for wiring conditions and starts the simulation. Four scan methods
 * share one pattern. For each qualifying connector they clear reusable traversal state, build the
 * configuration dip lookup once, and collect the connectors reachable through conductors. Each
 * then records a finding in a dictionary owned by the caller and keyed by connector ID: source
 * pins reaching other source pins, electric clusters with no source, digital clusters with no
 * driving output, or triconnectors wired back to themselves. StartSimulation generates model and
 * map text, loads it into the native solver along one of two paths chosen by _f3399_, starts it,
 * and runs the first update while holding _f3390_'s monitor. Smaller helpers rewrite debug text
 * with parameter names and register component values under running indices.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using FTError = GalriVia._f336a_;

namespace GalriVia
{
	public partial class _c1d4_
	{
		public partial class _c1da_ : IDisposable, IEnumerable
		{
            /// <summary>
            /// Records in potential_shortcuts each open pin of an electric source whose conductor
            /// traversal reaches an open pin of an electric source, mapping the pin's ID to its
            /// partner connector's ID. A pin already in the map is skipped as a start, and the
            /// break after Add stops at the first hit, so each pin is added at most once. Any
            /// exception ends the whole scan silently, keeping the entries added so far.
            /// </summary>
            private void _f3410_(Dictionary<long, long> potential_shortcuts)
            {
                // Traversal state handed to _f22b5_, cleared before each start connector so one
                // traversal does not carry over into the next; predecessors is keyed by string
                // here, while the triconnector scan keys it by long for _f22bd_.
                var already_visited = new Dictionary<long, List<FTConnector>>();
                var predecessors = new Dictionary<string, bool>();

                // The lookup of configuration dips by host valve name is built lazily from the
                // first circuit that needs it and then reused for all _f531_.
                Dictionary<string, List<FTComponent>> switch8ways_via_dip_ventil = null;

                // The empty catch means any exception thrown inside stops the scan for all
                // remaining circuits without a report.
                try
                {
                    foreach (FTCircuit c in _f531_)
                    {
                        foreach (FTComponent comp in c.Components)
                        {
                            // Components without a model object or model name are never start
                            // points in any of the scans.
                            if(comp._f2633_ != null && comp._f2633_.MoName != null)
                            {
                                string modelica_model_name = comp._f2633_.MoName;
                                // Only components whose model name begins with ET.Source. are
                                // start points, so every recorded key is a pin of an electric
                                // source.
                                if (IsPotentialShortCutSupportedComponent(comp))
                                {
                                    foreach (FTConnector con in comp)
                                    {
                                        // A start pin must carry a Parameter, be electric, have a
                                        // partner connector (whose ID becomes the stored value),
                                        // not be recorded yet, and have a non-empty name on its
                                        // source.
                                        if (con.Parameter != null && con._f1d68_ == FTObject._c297_.Electric && con.connection != null && 
                                            !potential_shortcuts.ContainsKey(con.ID) && IsOpenElectricPotential(comp, con._f2b21_))
                                        {
                                            already_visited.Clear();
                                            predecessors.Clear();

                                            if (switch8ways_via_dip_ventil == null)
                                            {
                                                switch8ways_via_dip_ventil = new Dictionary<string, List<FTComponent>>();
                                                // A null result leaves the map empty but non-null,
                                                // so it is not rebuilt for later connectors or
                                                // circuits.
                                                var all_configuration_dips = c._f1052_(FTObject._c297_.NA, false, -1, project);
                                                if (all_configuration_dips != null)
                                                {
                                                    foreach (FTComponent cd in all_configuration_dips)
                                                    {
                                                        var valve_name = cd.GetModelObjectAnyProperty(FTConst.ConfigurationDipHostValveName);
                                                        // Dips with a null or empty host valve name are left
                                                        // out; several dips naming the same valve share one
                                                        // list, e.g. two dips naming V1 give the list under
                                                        // V1 two entries.
                                                        if (!string.IsNullOrEmpty(valve_name))
                                                        {
                                                            List<FTComponent> list = null;
                                                            // Reuses the list for a valve name seen before, or
                                                            // adds a new list sized for one entry.
                                                            if (switch8ways_via_dip_ventil.ContainsKey(valve_name)) list = switch8ways_via_dip_ventil[valve_name];
                                                            else switch8ways_via_dip_ventil.Add(valve_name, list = new List<FTComponent>(1));
                                                            list.Add(cd);
                                                        }
                                                    }
                                                }
                                            }
                                            // Collects the connectors reachable from con through
                                            // conductors, passing the dip map; this scan passes
                                            // null where the other electric and digital scans pass
                                            // _fc9e_.
                                            List<FTConnector> cond = FTCircuit._f22b5_(con, already_visited, predecessors, 
                                                switch8ways_via_dip_ventil,
                                                null, true, false, true, false);
                                            // The first reached connector that is an open pin of a
                                            // source and carries a Parameter decides the match.
                                            foreach (FTConnector cond_con in cond)
                                                if (cond_con != null && cond_con.component._f2633_ != null && 
                                                    cond_con.component._f2633_.MoName != null)
                                                {
                                                    string comp_modelica_model_name = cond_con.component._f2633_.MoName;
                                                    if (IsPotentialShortCutSupportedComponent(cond_con.component) && cond_con.Parameter != null &&
                                                        con._f1d68_ == FTObject._c297_.Electric && IsOpenElectricPotential(cond_con.component, cond_con._f2b21_))
                                                    {
                                                        // con.connection is non-null here because of the
                                                        // guard on the start pin.
                                                        potential_shortcuts.Add(con.ID, con.connection.ID);
                                                        break;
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
                }
            }
            /// <summary>
            /// Finds electric clusters that reach no open source pin and records one connector per
            /// such cluster in missing_potential. Triconnector components are never start points,
            /// though their connectors can be reached and reported. Any exception ends the scan
            /// silently.
            /// </summary>
            private void _f3413_(Dictionary<long, bool> missing_potential)
            {
                var already_visited = new Dictionary<long, List<FTConnector>>();
                var predecessors = new Dictionary<string, bool>();


                Dictionary<string, List<FTComponent>> switch8ways_via_dip_ventil = null;

                // connections_visited lives for one call only and maps each connector swept into a
                // cluster to that cluster's start connector, so a connector found in an earlier
                // cluster is not used as a start again; entries already in missing_potential are
                // also skipped as starts.
                Dictionary<long, long> connections_visited = new Dictionary<long, long>();

                try
                {
                    foreach (FTCircuit c in _f531_)
                    {
                        foreach (FTComponent comp in c.Components)
                        {
                            if (comp._f2633_ != null && comp._f2633_.MoName != null)
                            {
                                string modelica_model_name = comp._f2633_.MoName;

                                // Triconnectors are skipped as starts here, but their connectors
                                // may still appear in a cluster and be picked as the reported
                                // connector below.
                                if (comp._f26c6_ != FTObject.ObjectType.Triconnector)
                                {
                                    foreach (FTConnector con in comp)
                                    {
                                        // Unlike _f3410_, any electric connector with a partner
                                        // and a Parameter qualifies as a start, not only source
                                        // pins.
                                        if (con.connection != null && con.Parameter != null && 
                                            con._f1d68_ == FTObject._c297_.Electric && 
                                            !connections_visited.ContainsKey(con.ID) && !missing_potential.ContainsKey(con.ID))
                                        {
                                            already_visited.Clear();
                                            predecessors.Clear();

                                            if (switch8ways_via_dip_ventil == null)
                                            {
                                                switch8ways_via_dip_ventil = new Dictionary<string, List<FTComponent>>();
                                                var all_configuration_dips = c._f1052_(FTObject._c297_.NA, false, -1, project);
                                                if (all_configuration_dips != null)
                                                {
                                                    foreach (FTComponent cd in all_configuration_dips)
                                                    {
                                                        var valve_name = cd.GetModelObjectAnyProperty(FTConst.ConfigurationDipHostValveName);
                                                        if (!string.IsNullOrEmpty(valve_name))
                                                        {
                                                            List<FTComponent> list = null;
                                                            if (switch8ways_via_dip_ventil.ContainsKey(valve_name)) list = switch8ways_via_dip_ventil[valve_name];
                                                            else switch8ways_via_dip_ventil.Add(valve_name, list = new List<FTComponent>(1));
                                                            list.Add(cd);
                                                        }
                                                    }
                                                }
                                            }

                                            // Traverses with _fc9e_ and the flags true, true,
                                            // true, false; the digital scan differs only in
                                            // passing false as the second flag.
                                            List<FTConnector> cond = FTCircuit._f22b5_(con, already_visited, predecessors, 
                                                switch8ways_via_dip_ventil,
                                                _fc9e_, true, true, true, false);

                                            // If _fc9e_ has an entry for con's model, the
                                            // connectors that _f2af7_ returns for con and that
                                            // entry's _f2d2b_ are traversed too, and their
                                            // electric results are appended to the cluster.
                                            // already_visited and predecessors are not cleared
                                            // between these calls.
                                            _c166_._c167_ ext_conductors = _fc9e_._f2e07_(con.component._f2633_.MoName);
                                            if (ext_conductors != null)
                                            {
                                                foreach(var ez_con in con.component._f2af7_(con, ext_conductors._f2d2b_))
                                                {
                                                    if (ez_con._f1d68_ == FTObject._c297_.Electric)
                                                    {
                                                        List<FTConnector> ez_cond = FTCircuit._f22b5_(ez_con, already_visited, predecessors,
                                                            switch8ways_via_dip_ventil, _fc9e_, true, true, true, false);
                                                        cond.AddRange(ez_cond);
                                                    }
                                                }
                                            }

                                            // contains_supplier starts true and stays true only
                                            // when no reached connector is already recorded and
                                            // none is an open source pin; a true value means the
                                            // cluster gets reported.
                                            bool contains_supplier = true;
                                            FTConnector potential_poly_candidate = null;
                                            {
                                                foreach (FTConnector cond_con in cond)
                                                {
                                                    // A cluster holding a recorded connector was
                                                    // reported before, so it is not reported a second
                                                    // time.
                                                    if (missing_potential.ContainsKey(cond_con.ID))
                                                    {
                                                        contains_supplier = false;
                                                        break;
                                                    }

                                                    if (cond_con != null && cond_con.component._f2633_ != null && 
                                                        cond_con.component._f2633_.MoName != null)
                                                    {
                                                        string pred_modelica_model_name = cond_con.component._f2633_.MoName;
                                                        if (IsPotentialShortCutSupportedComponent(cond_con.component) && cond_con.Parameter != null &&
                                                            con._f1d68_ == FTObject._c297_.Electric && IsOpenElectricPotential(cond_con.component, cond_con._f2b21_))
                                                        {
                                                            contains_supplier = false;
                                                            break;
                                                        }
                                                        // Among reached triconnector connectors with a
                                                        // Parameter, an unwired one (no line) always
                                                        // replaces the current pick, while a wired one is
                                                        // taken only when nothing is picked yet. E.g. wired
                                                        // T1, unwired T2, wired T3 gives T2; wired T1 then
                                                        // wired T3 gives T1.
                                                        if (IsPolyconnectorWithPotential(cond_con))
                                                        {
                                                            if (!IsPolyconnectorWired(cond_con.connection) || potential_poly_candidate == null)
                                                                potential_poly_candidate = cond_con;
                                                        }
                                                    }
                                                }
                                            }
                                            // The report goes on the chosen triconnector connector
                                            // when there is one, else on the start connector con;
                                            // the else binds to the inner if.
                                            if (contains_supplier)
                                                if (potential_poly_candidate != null)
                                                    missing_potential.Add(potential_poly_candidate.ID, true);
                                                else
                                                    missing_potential.Add(con.ID, true);
                                            // Every reached connector is marked with the ID of its
                                            // cluster's start connector; a connector marked
                                            // earlier keeps its first mark, and the check keeps
                                            // Add from throwing on it.
                                            foreach (FTConnector cond_con in cond)
                                                if (!connections_visited.ContainsKey(cond_con.ID)) connections_visited.Add(cond_con.ID, con.ID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            /// <summary>
            /// Digital counterpart of _f3413_: finds clusters of digital connectors that no output
            /// connector drives and records the start connector of each in missing_lows.
            /// Triconnector components are skipped as starts, connections_visited again keeps a
            /// connector from starting a second cluster, and any exception ends the scan silently.
            /// </summary>
            private void _f3417_(Dictionary<long, bool> missing_lows)
            {
                var already_visited = new Dictionary<long, List<FTConnector>>();
                var predecessors = new Dictionary<string, bool>();


                Dictionary<string, List<FTComponent>> switch8ways_via_dip_ventil = null;

                Dictionary<long, long> connections_visited = new Dictionary<long, long>();

                try
                {
                    foreach (FTCircuit c in _f531_)
                    {
                        foreach (FTComponent comp in c.Components)
                        {
                            if (comp._f2633_ != null && comp._f2633_.MoName != null)
                            {
                                string modelica_model_name = comp._f2633_.MoName;

                                if (comp._f26c6_ != FTObject.ObjectType.Triconnector)
                                {
                                    foreach (FTConnector con in comp)
                                    {
                                        if (con.connection != null && con.Parameter != null && 
                                            con._f1d68_ == FTObject._c297_.Digital && 
                                            !connections_visited.ContainsKey(con.ID) && !missing_lows.ContainsKey(con.ID))
                                        {
                                            already_visited.Clear();
                                            predecessors.Clear();

                                            if (switch8ways_via_dip_ventil == null)
                                            {
                                                switch8ways_via_dip_ventil = new Dictionary<string, List<FTComponent>>();
                                                var all_configuration_dips = c._f1052_(FTObject._c297_.NA, false, -1, project);
                                                if (all_configuration_dips != null)
                                                {
                                                    foreach (FTComponent cd in all_configuration_dips)
                                                    {
                                                        var valve_name = cd.GetModelObjectAnyProperty(FTConst.ConfigurationDipHostValveName);
                                                        if (!string.IsNullOrEmpty(valve_name))
                                                        {
                                                            List<FTComponent> list = null;
                                                            if (switch8ways_via_dip_ventil.ContainsKey(valve_name)) list = switch8ways_via_dip_ventil[valve_name];
                                                            else switch8ways_via_dip_ventil.Add(valve_name, list = new List<FTComponent>(1));
                                                            list.Add(cd);
                                                        }
                                                    }
                                                }
                                            }

                                            // The second flag is false here, and no extra
                                            // conductors from _fc9e_ are followed as in the
                                            // electric scan.
                                            List<FTConnector> cond = FTCircuit._f22b5_(con, already_visited, predecessors, 
                                                switch8ways_via_dip_ventil,
                                                _fc9e_ , true, false, true, false);
                                            // The start connector is added to its own cluster, so
                                            // it is tested as a possible driver itself and is
                                            // marked visited below.
                                            cond.Add(con);

                                            bool contains_supplier = true;

                                            // The cluster counts as driven if any member is
                                            // already recorded or is an output of its component
                                            // per IsClosedDigitalPotential; e.g. one output
                                            // connector and two inputs is driven, while three
                                            // inputs alone get recorded.
                                            foreach (FTConnector cond_con in cond)
                                            {
                                                if (missing_lows.ContainsKey(cond_con.ID))
                                                {
                                                    contains_supplier = false;
                                                    break;
                                                }

                                                if (cond_con != null && cond_con.component._f2633_ != null && 
                                                    cond_con.component._f2633_.MoName != null)
                                                {
                                                    string pred_modelica_model_name = cond_con.component._f2633_.MoName;
                                                    if (cond_con.Parameter != null &&
                                                        con._f1d68_ == FTObject._c297_.Digital && IsClosedDigitalPotential(cond_con.component, cond_con._f2b21_))
                                                    {
                                                        contains_supplier = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            // Unlike the electric scan, the record always goes on
                                            // the start connector.
                                            if (contains_supplier)
                                                missing_lows.Add(con.ID, true);
                                            foreach (FTConnector cond_con in cond)
                                                if (!connections_visited.ContainsKey(cond_con.ID)) connections_visited.Add(cond_con.ID, con.ID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Records in triconnector_loops each wired electric connector of a triconnector whose
            /// traversal reaches a different connector of the same triconnector, mapping its ID to
            /// its partner connector's ID. Any exception ends the scan silently.
            /// </summary>
            private void _f3419_(Dictionary<long, long> triconnector_loops)
            {
                var already_visited = new Dictionary<long, List<FTConnector>>();
                var predecessors = new Dictionary<long, bool>();

                Dictionary<string, List<FTComponent>> switch8ways_via_dip_ventil = null;

                try
                {
                    foreach (FTCircuit c in _f531_)
                    {
                        foreach (FTComponent comp in c.Components)
                        {
                            if (comp._f2633_ != null && comp._f2633_.MoName != null)
                            {
                                if (comp._f26c6_ == FTObject.ObjectType.Triconnector)
                                {
                                    foreach (FTConnector con in comp)
                                    {
                                        // Start points need a drawn line rather than a partner
                                        // connector, unlike the other scans; the partner's ID is
                                        // read only when recording.
                                        if (con.Parameter != null && con._f1d68_ == FTObject._c297_.Electric && con.line != null && 
                                            !triconnector_loops.ContainsKey(con.ID))
                                        {
                                            already_visited.Clear();
                                            predecessors.Clear();

                                            if (switch8ways_via_dip_ventil == null)
                                            {
                                                switch8ways_via_dip_ventil = new Dictionary<string, List<FTComponent>>();
                                                var all_configuration_dips = c._f1052_(FTObject._c297_.NA, false, -1, project);
                                                if (all_configuration_dips != null)
                                                {
                                                    foreach (FTComponent cd in all_configuration_dips)
                                                    {
                                                        var valve_name = cd.GetModelObjectAnyProperty(FTConst.ConfigurationDipHostValveName);
                                                        if (!string.IsNullOrEmpty(valve_name))
                                                        {
                                                            List<FTComponent> list = null;
                                                            if (switch8ways_via_dip_ventil.ContainsKey(valve_name)) list = switch8ways_via_dip_ventil[valve_name];
                                                            else switch8ways_via_dip_ventil.Add(valve_name, list = new List<FTComponent>(1));
                                                            list.Add(cd);
                                                        }
                                                    }
                                                }
                                            }

                                            // This scan traverses with _f22bd_, which takes no
                                            // _fc9e_ and no flags.
                                            List<FTConnector> cond = FTCircuit._f22bd_(con, already_visited, predecessors, switch8ways_via_dip_ventil);
                                            foreach (FTConnector cond_con in cond)
                                            {
                                                // ReferenceEquals compares object identity: con
                                                // itself is ignored, and any other connector object
                                                // whose component is the same object marks a loop.
                                                if (!object.ReferenceEquals(cond_con, con) && object.ReferenceEquals(cond_con.component, con.component))
                                                {
                                                    // Either way the search for this connector ends at
                                                    // the first connector closing a loop, so at most one
                                                    // entry is added per connector.
                                                    if (triconnector_loops.ContainsKey(con.ID))
                                                    {
                                                        break;
                                                    }
                                                    triconnector_loops.Add(con.ID, con.connection.ID);
                                                    break;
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
                }
            }

            /// <summary>
            /// Builds a prefix from the first value listed for the circuit's _f211d_ key, e.g. a
            /// list [12, 40] gives O12_. Returns null when the key is absent; an empty list would
            /// throw, since index 0 is read.
            /// </summary>
            private string _f341a_(Dictionary<string, List<long>> grafcet_plc_pages, FTCircuit circ)
            {
                string ret = null;
                if (grafcet_plc_pages.ContainsKey(circ._f211d_.ToString()))
                    ret = "O" + grafcet_plc_pages[circ._f211d_.ToString()][0].ToString() + "_";
                return ret;
            }

            /// <summary>
            /// Rewrites each name [unit] token of debug_info whose name is a key of param_mapping
            /// into the mapped parameter name, scaled to that unit when needed. Matches come from
            /// the original text while replacements accumulate in ret, each one replacing every
            /// occurrence of its token. Any exception returns debug_info unchanged.
            /// </summary>
            private static string _f341b_(Dictionary<string, _c166_._c167_._c194_> param_mapping, string debug_info)
            {
                string ret = debug_info;
                try
                {
                    // comp_qv is a dotted name whose last segment is word characters, followed by
                    // optional spaces and a bracketed unit; the lazy unit group stops at the first
                    // closing bracket. E.g. M1.q [l/min] yields comp_qv M1.q and unit l/min.
                    foreach (Match m in Regex.Matches(debug_info, @"(?<comp_qv>[\w\.\-:_]+?\.\w+?)\s*\[(?<unit>.*?)\]"))
                    {
                        string comp_qv = m.Groups["comp_qv"].ToString();
                        if (param_mapping.ContainsKey(comp_qv))
                        {
                            string unit = m.Groups["unit"].ToString();
                            _c166_._c167_._c171_ to_unit = _c166_._c167_._c171_.GetParameterUnit(unit);
                            var par = param_mapping[comp_qv];
                            // Only the final dot segment is swapped for the parameter's name, e.g.
                            // M1.q with name flow gives M1.flow.
                            string repl_with = Regex.Replace(comp_qv, @"\.[\w\-:_]+$", "." + par.name);
                            // c is par.unit.Convert applied to 1.0 and the token's unit, and it
                            // becomes the factor written into the text.
                            double c = par.unit.Convert(1.0, to_unit);
                            // When _f2c54_ does not report c as 1, the token becomes a bracketed
                            // product, e.g. c = 60 gives (M1.flow*60); otherwise the bare name is
                            // used. Regex.Escape makes dots and other signs in the name and unit
                            // match literally.
                            if (!FTCompare._f2c54_(c, 1f))
                                ret = Regex.Replace(ret, Regex.Escape(comp_qv) + @"\s*\[" + Regex.Escape(unit) + @"\]", @"(" + repl_with + @"*" + string.Format(SharedResources._f3a_, @"{0:G}", c) + @")");
                            else
                                ret = Regex.Replace(ret, Regex.Escape(comp_qv) + @"\s*\[" + Regex.Escape(unit) + @"\]", repl_with);
                        }
                    }
                }
                catch
                {
                    ret = debug_info;
                }
                return ret;
            }

            /// <summary>
            /// Accepts letters, digits, underscore, hyphen and dot; a colon, a space or a bracket
            /// gives false.
            /// </summary>
            private static bool _f3420_(char c)
            {
                return char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '.';
            }

            /// <summary>
            /// Registers comp's value parameter under the current index mapping and advances the
            /// index by one, adding a debug line such as x //S1: 7 when mapping is 7 (mapping then
            /// becomes 8). Does nothing when _f3399_ is set or the model has no value parameter.
            /// Dictionary.Add throws if the index is already in parameter_components or parameters,
            /// or the same parameter object is already in LastValues.
            /// </summary>
            private void _f3421_(ref int mapping, List<string> debug_info_variables, FTComponent comp, string var)
            {
                if(this._f3399_) return;
                _c166_._c167_._c194_ v = comp._f2633_._f9bb_("value");
                if (v != null)
                {
                    parameter_components.Add(mapping, comp);
                    debug_info_variables.Add(var + " //" + comp.designation + ": " + mapping);
                    parameters.Add(mapping, v);
                    // The value from _f2def_ is stored as the starting last value of this
                    // parameter.
                    LastValues.Add(v, v._f2def_());
                    mapping++;
                }
            }

            /// <summary>
            /// Optionally reads debug.txt next to mo_file to set SharedResources.SCDebugFlag, then
            /// generates the model and map text with _f33db_ and writes each to its file when both
            /// the path and the text are present. The out values come from _f33db_ even when
            /// nothing is written.
            /// </summary>
            public void CreateInputOutput(string mo_file, string map_file, out Dictionary<long, bool> missing_easy_ports, out Dictionary<string, string> embedded_models, double gamma)
            {
                if (mo_file != null)
                {
                    string debugfile = Path.Combine(Path.GetDirectoryName(mo_file), "debug.txt");
                    // Without debug.txt the flag keeps its previous value; with it, the flag is
                    // reset to None and rebuilt, so an empty file clears it.
                    if (File.Exists(debugfile))
                    {
                        string[] debug_lines = File.ReadAllLines(debugfile);
                        SharedResources.SCDebugFlag = _f33d8_.None;
                        // Each trimmed line is tested by prefix in this order and adds at most one
                        // flag, e.g. GalvanicClusters on sets GalvanicClusters; other lines are
                        // ignored.
                        foreach (string line in debug_lines)
                        {
                            if (line.Trim().StartsWith("PotentialShortCuts")) SharedResources.SCDebugFlag |= _f33d8_.PotentialShortCuts;
                            else if (line.Trim().StartsWith("GalvanicClusters")) SharedResources.SCDebugFlag |= _f33d8_.GalvanicClusters;
                            else if (line.Trim().StartsWith("TriconnectorLoops")) SharedResources.SCDebugFlag |= _f33d8_.TriconnectorLoops;
                            else if (line.Trim().StartsWith("DigitalInputClusters")) SharedResources.SCDebugFlag |= _f33d8_.DigitalInputClusters;
                            else if (line.Trim().StartsWith("ParallelTriconnectors")) SharedResources.SCDebugFlag |= _f33d8_.ParallelTriconnectors;
                        }
                    }
                }
                string[] mo;
                string[] map;
                // Files are written only when _f33db_ returns true; a null mo or map on success
                // skips just that file.
                if (_f33db_(out mo, out map, out missing_easy_ports, out embedded_models, gamma, SharedResources.SCDebugFlag))
                {
                    if (mo_file != null && mo != null)
                        File.WriteAllLines(mo_file, mo);
                    if (map_file != null && map != null)
                        File.WriteAllLines(map_file, map);
                }
            }

            /// <summary>
            /// Prepares and starts one simulation run and returns 0 on success. On the version 5
            /// path (_f3399_ set), failures are written to sim.err in the temp folder and returned
            /// as a nonzero code, and a negative model id from instantiateModel is returned as is.
            /// On the version 4 path, failures are thrown as exceptions.
            /// </summary>
            public int StartSimulation(out Dictionary<long, bool> missing_easy_ports, bool create_ez_log_file, double gamma)
            {
                // A failure creating the log buffer is ignored so the run still starts.
                try
                {
                    if (create_ez_log_file)
                        EasyPort.EPInterface._debug_log = new StringBuilder();
                }
                catch
                {
                }

                // mo and map stay null unless _f33db_ fills them in memory; null later means the
                // solver loads test.mo and test.map from the Version5 folder instead.
                string[] mo = null;
                string[] map = null;
                string path = System.IO.Path.Combine(SharedResources._f257c_, "Modeling");

                // Every circuit is put into the Start state before the model is generated.
                foreach (FTCircuit c in _f531_)
                    c._f203a_ = FTCircuit._f2039_.Start;

                Dictionary<string, string> embedded_models;
                // With the Modeling folder present, the generated files are written into its
                // version5 folder; without it, the text is kept in mo and map and loaded as
                // strings below.
                if (this._f3399_)
                {
                    if (System.IO.Directory.Exists(path))
                        CreateInputOutput(System.IO.Path.Combine(path, "version5\\test.mo"), System.IO.Path.Combine(path, "version5\\test.map"), 
                            out missing_easy_ports, out embedded_models, gamma);
                    else
                        _f33db_(out mo, out map, out missing_easy_ports, out embedded_models, gamma, SharedResources.SCDebugFlag);
                }
                else
                    CreateInputOutput(System.IO.Path.Combine(path, "version4\\test.mo"), System.IO.Path.Combine(path, "version4\\test.map"), 
                        out missing_easy_ports, out embedded_models, gamma);

                // Start time of the run; _f203b_ is reset to 0 along with it.
                _f3385_ = DateTime.Now;

                this._f203b_ = 0;

                InitParameters();

                // The boards in use are set up for the ports the circuit uses (inputs report their
                // changes), as the gamepads are below.
                foreach (EasyPort.EPInterface.EasyPortDevice board in new HashSet<EasyPort.EPInterface.EasyPortDevice>(parameter_easyport_inputs.Values.Concat(parameter_easyport_outputs.Values)))
                    board._Init();

                // The HashSet above makes each board's _Init run once even when it serves both
                // inputs and outputs; the gamepad device is initialised only when a gamepad
                // parameter or output exists.
                if (gamepad_parameters.Count > 0 || gamepad_outputs.Count > 0)
                    _c1a1_.InitDevice();

                FTError err_code;
                _s40_ instance_info;
                // Version 4 path: every native call is checked, and a failure throws an exception
                // carrying the returned code, which this method does not catch.
                if (!_f3399_)
                {
                    //Version 4:
                    err_code = FTError.SUCCESS;
                    // The three model files are loaded in this order: modelica.mo from the
                    // Modeling folder, then aslib.mo and test.mo from its Version4 subfolder.
                    string model_filename = System.IO.Path.Combine(path, "modelica.mo");
                    err_code = _c1d4_.loadClasses(model_filename, 1);
                    if (err_code != FTError.SUCCESS) throw new Exception("loadClasses(\"" + model_filename + "\") failed: " + err_code + "\n\n");
                    Console.WriteLine(model_filename + " loaded.");

                    // path now ends with a separator, so path + test.map below names a file inside
                    // Version4.
                    path = System.IO.Path.Combine(path, "Version4\\");
                    model_filename = System.IO.Path.Combine(path, "aslib.mo");
                    err_code = _c1d4_.loadClasses(model_filename, 1);
                    if (err_code != FTError.SUCCESS) throw new Exception("loadClasses(\"" + model_filename + "\") failed: " + err_code + "\n\n");
                    Console.WriteLine(model_filename + " loaded.");

                    model_filename = System.IO.Path.Combine(path, "test.mo");
                    err_code = _c1d4_.loadClasses(model_filename, 1);
                    if (err_code != FTError.SUCCESS) throw new Exception("loadClasses(\"" + model_filename + "\") failed: " + err_code + "\n\n");
                    Console.WriteLine(model_filename + " loaded.");

                    // get class
                    _f3398_ = _c1d4_.getClassId("test");
                    // A negative class id is an error code and is shown as an FTError; the
                    // instance id below is handled the same way.
                    if (_f3398_ < 0) throw new Exception("getClassId(\"test\") failed: " + (FTError)_f3398_ + "\n\n");
                    Console.WriteLine("class 'test' loaded.");

                    // instantiate class
                    _f3375_ = _c1d4_.instantiate(_f3398_);
                    if (_f3375_ < 0) throw new Exception("instantiate failed: " + (FTError)_f3375_ + "\n\n");
                    Console.WriteLine("class instantiated.");
                    err_code = _c1d4_.getInstanceInfo(_f3375_, out instance_info);
                    if (err_code != FTError.SUCCESS) throw new Exception("getInstanceInfo failed: " + err_code + "\n\n");
                    Console.WriteLine("Instance '" + instance_info.name + "' with " + instance_info._f336c_ + " variables.");

                    // Each solver step covers 0.0001 time units, a tEnd of 1e99 gives no practical
                    // end time, and results are written every 100 ticks.
                    double simulationStopTime = 0.0001;
                    // setup time information
                    _f3392_.nEquidistantTimeSteps = 0;
                    _f3392_.equidistantTimeStep = 0;
                    _f3392_.equidistantTimeStepLongFloat = 0;
                    _f3392_.timeTolerance = _f3387_._f3345_;
                    _f3392_.stepSize = simulationStopTime;

                    _f3392_.tEnd = 1e99;
                    _f3392_.resultFileIntervalTicks = 100;
                    _f3392_.resultFileName = path + "test.map";
                    _f3392_.options = 1;

                    // set simulation options
                    err_code = _c1d4_.setSimOptions(_f3375_, ref _f3392_);
                    if (err_code != FTError.SUCCESS) throw new Exception("setSimOptions failed: " + err_code + "\n\n");
                    Console.WriteLine("setSimOptions done.");
                    // initialize client interface
                    err_code = _c1d4_.initFluidSIM5Interface(_f3375_, 0);
                    if (err_code != FTError.SUCCESS) throw new Exception("initFluidSIM5Interface failed: " + err_code + "\n\n");
                    Console.WriteLine("initFluidSIM5Interface done.");

                    // start simulation
                    err_code = _c1d4_.startSimulation(_f3375_);
                    if (err_code != FTError.SUCCESS) throw new Exception("startSimulation failed: " + err_code + "\n\n");
                    Console.WriteLine("\nSimulation started.");
                }
                else
                {
                    //Version 5:
                    int err = 0;
                    try
                    {
                        string oldpath = System.IO.Directory.GetCurrentDirectory();

                        // The current directory is switched to SharedResources._f2592_ for the
                        // native calls and set back after the start succeeds.
                        System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                        // create working directory
                        _f3341_ = _c1d4_.newWorkingSpace();

                        path = System.IO.Path.Combine(path, "Version5\\");
                        string model_filename = System.IO.Path.Combine(path, "aslib5.mo");
                        // The last loadFile argument is 1 for a file path and 0 for model text, as
                        // the calls below show: a library file on disk is loaded by name,
                        // otherwise the library text is built in memory.
                        if(System.IO.File.Exists(model_filename))
                        {
                            err = _c1d4_.loadFile(_f3341_, model_filename, 1);
                            if (err != 0) throw new Exception("loadFile: " + err + "\n\n");

                            // Embedded models are passed as text, after the library.
                            foreach (string s in embedded_models.Values)
                            {
                                err = _c1d4_.loadFile(_f3341_, s, 0);
                                if (err != 0) throw new Exception("loadFile: " + err + "\n\n");
                            }
                        }
                        else
                        {
                            // load Modelica files here
                            byte[] sc = null;
                            // The library bytes come from aslib5.bin, pass through _c1e6_._f34e5_
                            // and are decoded with Encoding.Default; when sc is null, the lines of
                            // aslib5.mo from the same folder are joined with newlines instead.
                            sc = SharedResources._f25a5_(System.IO.Path.Combine(SharedResources._f2598_, "aslib5.bin"));
                            if (sc != null)
                                sc = _c1e6_._f34e5_(sc, sc.Length);
                            int l = sc != null ? sc.Length : 0;

                            string mc = null;
                            if (sc != null)
                                mc = Encoding.Default.GetString(sc, 0, l);
                            else
                            {
                                var lines = SharedResources._f25a4_(System.IO.Path.Combine(SharedResources._f2598_, "aslib5.mo"));
                                mc = String.Join("\n", lines);
                            }

                            err = _c1d4_.loadFile(_f3341_, mc, 0);

                            if (err != 0) throw new Exception("loadFile: " + err + "\n\n");

                            foreach (string s in embedded_models.Values)
                            {
                                err = _c1d4_.loadFile(_f3341_, s, 0);
                                if (err != 0) throw new Exception("loadFile: " + err + "\n\n");
                            }
                        }

                        // Generated model text is loaded directly; otherwise the test.mo written
                        // by CreateInputOutput into Version5 is loaded from disk.
                        if (mo != null)
                        {
                            err = _c1d4_.loadFile(_f3341_, string.Join("\n", mo), 0);
                            if (err != 0) throw new Exception("loadFile: " + err + "\n\n");
                        }
                        else
                        {
                            model_filename = System.IO.Path.Combine(path, "test.mo");
                            err = _c1d4_.loadFile(_f3341_, model_filename, 1);
                            if (err != 0) throw new Exception("loadFile: " + err + "\n\n");
                        }

                        // instantiate model
                        _f28ff_ = _c1d4_.instantiateModel(_f3341_, "test");
                        // A negative value goes straight back to the caller, without writing
                        // sim.err.
                        if (_f28ff_ < 0) return _f28ff_;

                        if(SharedResources.SimDebug)
                        {
                            err = _c1d4_.logSimulationInteraction(_f28ff_, System.IO.Path.Combine(path, "test.bin"));
                            if (err != 0) throw new Exception("logSimulationInteraction: " + err + "\n\n");
                            // dump HDAE information (for debug purposes only)
                            err = _c1d4_.writeHDAE(_f28ff_, System.IO.Path.Combine(path, "hdae.txt "));
                            if (err != 0) throw new Exception("writeHDAE: " + err + "\n\n");
                        }

                        // set simulation options
                        err = _c1d4_.setSimOptions(_f28ff_, 
                            _f3376_.INTEGRATION_METHOD_AUTO,
                            0.00000001, 0.00000001, 1, -_f3387_._f3345_, 1e99
                            );
                        // initOutput below receives _f3394_ * 10 = 1000 and _f3394_ = 100; the
                        // value is set before the err check, so it holds 100 even if setSimOptions
                        // failed.
                        _f3394_ = 100;
                        if (err != 0) throw new Exception("setSimOptions: " + err + "\n\n");

                        // Map text in memory is passed as a string with flag 0; otherwise the
                        // test.map path is passed with flag 1. Both fill the same output fields.
                        if (map != null)
                        {
                            err = _c1d4_.initOutput(_f28ff_, 
                                _f3394_ * 10, _f3394_, string.Join("\n", map), 0, 
                                out _f342b_, out _f3362_, out _f3363_, out _f3366_, out _f3367_, out _f3364_, out _f3365_);
                            if (err != 0) throw new Exception("initOutput: " + err + "\n\n");
                        }
                        else
                        {
                            // initialize interval for retrieving simulation results
                            err = _c1d4_.initOutput(_f28ff_, 
                                _f3394_ * 10, _f3394_, System.IO.Path.Combine(path, "test.map"), 1, 
                                out _f342b_, out _f3362_, out _f3363_, out _f3366_, out _f3367_, out _f3364_, out _f3365_);
                            if (err != 0) throw new Exception("initOutput: " + err + "\n\n");
                        }

                        if (SharedResources.SimDebug)
                        {
                            err = _c1d4_.writeResultsAfterSimulationEnd(_f28ff_, System.IO.Path.Combine(path, "test.mat"), 10.0);
                            if (err != 0) throw new Exception("writeResultsAfterSimulationEnd: " + err + "\n\n");
                        }

                        // mark last written time
                        _f342a_ = _f342b_;

                        // startSimulation5 is the last native call; the directory is set back only
                        // after it returns 0.
                        err = _c1d4_.startSimulation5(_f28ff_);
                        if (err != 0) throw new Exception("startSimulation5: " + err + "\n\n");

                        System.IO.Directory.SetCurrentDirectory(oldpath);
                    }
                    catch (Exception e)
                    {
                        // The full exception text overwrites sim.err in the temp folder; e.g.
                        // loadFile returning 3 gives a return value of 3, while an exception
                        // raised with err still 0 gives -1.
                        System.IO.File.WriteAllText(Path.Combine(Path.GetTempPath(), "sim.err"), e.ToString());
                        return err != 0 ? err : -1;
                    }
                }

                // Holds the background _f3390_'s monitor while the first update runs, so the _f3390_
                // cannot interleave with it. The lock is released only if it was actually taken.
                bool simstarted_lock = false;
                BackgroundWorker simstarted = _f3390_;
                try
                {
                    System.Threading.Monitor.Enter(simstarted, ref simstarted_lock);
                    // First update at time 0, run before the 3-pin input switches are reset.
                    _f23b8_(0);
                    try
                    {
                        //turn off all 3-pin input switches !!!
                        foreach (List<FTComponent> cl in multi_pin_input_switches.Values)
                        {
                            // Each component in a multi-pin input switch group whose model has a
                            // mode parameter gets mode 0; errors here are ignored.
                            foreach (FTComponent c in cl)
                                if (c._f2633_.Parameter.ContainsKey("mode")) c._f2633_._f2a24_("mode", 0);
                        }
                    }
                    catch
                    {
                    }
                    // The || stops at the first call returning true, so _f3453_ and _f3454_ run
                    // only while the earlier calls return false; any true triggers a second update
                    // at time 0.
                    if (_f3450_(0, null) || _f3453_() || _f3454_())
                        _f23b8_(0);//do once again since components change variables during updating themselves
                }
                finally
                {
                    if (simstarted_lock) System.Threading.Monitor.Exit(simstarted);
                }

                // Reached only after a successful start on either path.
                return 0;
            }

            #region Potential checks

            /// <summary>
            /// Electric sources (models under ET.Source.) set the potential of their pins.
            /// </summary>
            private static bool IsPotentialShortCutSupportedComponent(FTComponent comp)
            {
                // All null checks come first, so a missing model object or name gives false; e.g.
                // ET.Source.DC qualifies, ET.Sources.DC does not.
                return comp != null && comp._f2633_ != null && comp._f2633_.MoName != null && comp._f2633_.MoName.StartsWith("ET.Source.");
            }

            /// <summary>
            /// A named pin of an electric source is an open potential.
            /// </summary>
            private static bool IsOpenElectricPotential(FTComponent comp, string con_ident)
            {
                // A null or empty pin name gives false even on a source.
                return !string.IsNullOrEmpty(con_ident) && IsPotentialShortCutSupportedComponent(comp);
            }

            /// <summary>
            /// A digital pin is driven when it is an output of its component.
            /// </summary>
            private bool IsClosedDigitalPotential(FTComponent comp, string con_ident)
            {
                // The result rests entirely on IsOutputConnector for the given component and pin
                // name.
                return IsOutputConnector(comp, con_ident);
            }

            /// <summary>
            /// A connector of a triconnector that carries simulation values.
            /// </summary>
            private static bool IsPolyconnectorWithPotential(FTConnector con)
            {
                // Used by _f3413_ to pick which connector of a sourceless cluster gets reported.
                return con != null && con.component != null && con.component._f26c6_ == FTObject.ObjectType.Triconnector && con.Parameter != null;
            }

            /// <summary>
            /// The connector has a drawn line.
            /// </summary>
            private static bool IsPolyconnectorWired(FTConnector con)
            {
                // In _f3413_ an unwired triconnector connector is preferred over a wired one.
                return con != null && con.line != null;
            }
            #endregion

            #region Update methods

            /// <summary>
            /// For each connector, redraws the line found on it or, when it lacks a line with
            /// points, the line on its partner connector; connectors where neither has one are
            /// skipped.
            /// </summary>
            private void RerouteConnectorLines(List<FTConnector> connectors)
            {
                foreach (FTConnector c in connectors)
                {
                    // p starts as c and moves to the partner only when c has no line with points
                    // and a partner exists.
                    FTConnector p = c;
                    //> we may have not classified the connectors as expected
                    if (p.line == null || p.line.GraphProps.point == null)
                        if (p.connection != null) p = c.connection;
                    //< we may have not classified the connectors as expected
                    if (p != null && p.line != null && p.line.GraphProps.point != null)
                    {
                        // _f26b0_ runs on the line both before and after _f2b70_, which gets null
                        // and an empty list of rectangles.
                        p.line._f26b0_();
                        p._f2b70_(null, new List<RectangleD>());
                        p.line._f26b0_();
                    }
                }
            }
            #endregion
        }
    }
}
