/*
 * Holds the simulation-side types of _c1d4_. _c1d8_ is a named set of fluid properties whose
 * parameters each carry a shown unit and a storage unit, and it can be deep-copied. _c1d9_ reads
 * and writes one DDE topic/item through a shared service. _c1da_ is the run object: it takes one
 * circuit or every circuit of a project, snapshots each circuit, indexes their components,
 * connectors and lines by ID, and runs each step on a BackgroundWorker. Its DoWork calls _f23b8_
 * with a time argument, and its completion handler stores the returned time, runs the update
 * passes (gamepad input among them) and sets step_completed. Gamepad definitions become parameter
 * values, position steps, or MouseDown/MouseUp handler calls that are also forwarded to
 * label-linked switches.
 */
using GalriVia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

using System.ComponentModel;
using GalriVia.OS;
using FTDomainTools;

namespace GalriVia
{
    public partial class _c1d4_
    {
        #region Internal structures for simulation
        public partial class _c1d7_
        {
            /// <summary>
            /// MemberwiseClone copies every field, then the two FTParameterReal fields are replaced
            /// by their own clones so that the copy's parameters can change without touching this
            /// object. All other reference fields stay shared between the two objects.
            /// </summary>
            public _c1d7_ Clone()
            {
                // Shallow copy
                _c1d7_ other = (_c1d7_)MemberwiseClone();

                // Manual deep copy
                other._f335f_ = (_c166_._c167_.FTParameterReal)_f335f_.Clone();
                other._f3360_ = (_c166_._c167_.FTParameterReal)_f3360_.Clone();
                return other;
            }
        }

        /// <summary>
        /// A named set of fluid properties. Each property is an FTParameterReal built with its
        /// name, an empty string and three numbers. The defaults read as values in the _f4f5_ unit
        /// set below, for example 293.15 K for init_temp and 0.000022 m2/s for kin_visco40.
        /// </summary>
        public class _c1d8_
        {
            /// <summary>
            /// Defaults to true and is only stored here.
            /// </summary>
            public bool inherit = true;
            public _c166_._c167_.FTParameterReal init_temp = new _c166_._c167_.FTParameterReal("init_temp", "", 293.15, 263.15, 373.15);
            public _c166_._c167_.FTParameterReal density40 = new _c166_._c167_.FTParameterReal("density40", "", 865.0, 100.0, 3000.0);
            public _c166_._c167_.FTParameterReal density100 = new _c166_._c167_.FTParameterReal("density100", "", 865.0, 100.0, 3000.0);
            public _c166_._c167_.FTParameterReal kin_visco40 = new _c166_._c167_.FTParameterReal("kin_visco40", "", 0.000022, 0.0000001, 0.001);
            public _c166_._c167_.FTParameterReal kin_visco100 = new _c166_._c167_.FTParameterReal("kin_visco100", "", 0.0000044, 0.0000001, 0.001);
            public _c166_._c167_.FTParameterReal spec_heat = new _c166_._c167_.FTParameterReal("spec_heat", "", 2100.0, 10.0, 5000.0);
            public _c166_._c167_.FTParameterReal bulk_mod_sim = new _c166_._c167_.FTParameterReal("bulk_mod_sim", "", 18000.0, 10.0, 30000.0);
            /// <summary>
            /// The fluid name returned by ToString; it is empty for objects made by the
            /// parameterless constructor.
            /// </summary>
            public string Type = "";

            /// <summary>
            /// Chains to the parameterless constructor first, so units, display names and _f2d7d_
            /// are already set when SetValue stores the given numbers. The numbers must therefore
            /// be in the _f4f5_ units, for example Init_temp in K.
            /// </summary>
            public _c1d8_(string type, double Init_temp, double Density40, double Density100, double Kin_visco40, double Kin_visco100, double Spec_heat, double Bulk_mod_sim) : this()
            {
                Type = type;
                init_temp.SetValue(Init_temp);
                density40.SetValue(Density40);
                density100.SetValue(Density100);
                kin_visco40.SetValue(Kin_visco40);
                kin_visco100.SetValue(Kin_visco100);
                spec_heat.SetValue(Spec_heat);
                bulk_mod_sim.SetValue(Bulk_mod_sim);
            }

            /// <summary>
            /// For each of the seven parameters, sets the unit it is shown in (unit), the unit its
            /// value is held in (_f4f5_), a display name beginning with "~", and the same _f2d7d_
            /// value _e1a7_.
            /// </summary>
            public _c1d8_()
            {
                // Shown in °C but held in K, which fits the default of 293.15 K (20 °C).
                init_temp.unit = _c166_._c167_._c171_.GetParameterUnit("°C");
                init_temp._f4f5_ = _c166_._c167_._c171_.GetParameterUnit("K");
                init_temp.display_name = "~InitialFluidTemperature";
                init_temp._f2d7d_ = _c166_._c167_._c194_._f2d7c_._e1a7_;

                // Density is shown and held in kg/m3, so no scale factor applies.
                density40.unit = _c166_._c167_._c171_.GetParameterUnit("kg/m3");
                density40._f4f5_ = _c166_._c167_._c171_.GetParameterUnit("kg/m3");
                density40.display_name = "~DensityAt40DegreeCelsius";
                density40._f2d7d_ = _c166_._c167_._c194_._f2d7c_._e1a7_;

                density100.unit = _c166_._c167_._c171_.GetParameterUnit("kg/m3");
                density100._f4f5_ = _c166_._c167_._c171_.GetParameterUnit("kg/m3");
                density100.display_name = "~DensityAt100DegreeCelsius";
                density100._f2d7d_ = _c166_._c167_._c194_._f2d7c_._e1a7_;

                // Shown in mm2/s and held in m2/s; the default 0.000022 m2/s is 22 mm2/s.
                kin_visco40.unit = _c166_._c167_._c171_.GetParameterUnit("mm2/s");
                kin_visco40._f4f5_ = _c166_._c167_._c171_.GetParameterUnit("m2/s");
                kin_visco40.display_name = "~KinematicViscosityAt40DegreeCelsius";
                kin_visco40._f2d7d_ = _c166_._c167_._c194_._f2d7c_._e1a7_;

                kin_visco100.unit = _c166_._c167_._c171_.GetParameterUnit("mm2/s");
                kin_visco100._f4f5_ = _c166_._c167_._c171_.GetParameterUnit("m2/s");
                kin_visco100.display_name = "~KinematicViscosityAt100DegreeCelsius";
                kin_visco100._f2d7d_ = _c166_._c167_._c194_._f2d7c_._e1a7_;

                // Shown in kJ/(kg.K) and held in J/(kg.K); the default 2100 J/(kg.K) is 2.1
                // kJ/(kg.K).
                spec_heat.unit = _c166_._c167_._c171_.GetParameterUnit("kJ/(kg.K)");
                spec_heat._f4f5_ = _c166_._c167_._c171_.GetParameterUnit("J/(kg.K)");
                spec_heat.display_name = "~SpecificHeat";
                spec_heat._f2d7d_ = _c166_._c167_._c194_._f2d7c_._e1a7_;

                // Shown in hPa and held in bar, a factor of 1000 between the two (1 bar = 1000
                // hPa).
                bulk_mod_sim.unit = _c166_._c167_._c171_.GetParameterUnit("hPa");
                bulk_mod_sim._f4f5_ = _c166_._c167_._c171_.GetParameterUnit("bar");
                bulk_mod_sim.display_name = "~MaximumBulkModulus";
                bulk_mod_sim._f2d7d_ = _c166_._c167_._c194_._f2d7c_._e1a7_;
            }

            /// <summary>
            /// Returns Type, so a list or combo box of fluids shows the fluid name. It shows
            /// nothing for a default-built object.
            /// </summary>
            public override string ToString()
            {
                return Type;
            }

            /// <summary>
            /// Copies the whole set, then gives the copy its own clone of each of the seven
            /// parameters. Type and inherit are copied by value; a .NET string is immutable, so
            /// sharing it is harmless.
            /// </summary>
            public _c1d8_ Clone()
            {
                // Shallow copy
                _c1d8_ other = (_c1d8_)MemberwiseClone();

                // Manual deep copy
                other.init_temp = (_c166_._c167_.FTParameterReal)init_temp.Clone();
                other.density40 = (_c166_._c167_.FTParameterReal)density40.Clone();
                other.density100 = (_c166_._c167_.FTParameterReal)density100.Clone();
                other.kin_visco40 = (_c166_._c167_.FTParameterReal)kin_visco40.Clone();
                other.kin_visco100 = (_c166_._c167_.FTParameterReal)kin_visco100.Clone();
                other.spec_heat = (_c166_._c167_.FTParameterReal)spec_heat.Clone();
                other.bulk_mod_sim = (_c166_._c167_.FTParameterReal)bulk_mod_sim.Clone();
                return other;
            }
        }

        /// <summary>
        /// Wraps one DDE topic/item pair. Every call goes through SharedResources._f250f_, which is
        /// read at call time. While that service is null the object does nothing: GetNextClientData
        /// returns null and AppendServerData returns false.
        /// </summary>
        public class _c1d9_
        {
            public string Topic;
            public string Item;

            public DDEManager.DDEService Service
            {
                get
                {
                    // Read on every access and never cached, so a service that appears or
                    // disappears later changes what IsConnected and the methods see.
                    return SharedResources._f250f_;
                }
            }
            public bool IsConnected
            {
                get { return (Service != null); }
            }

            /// <summary>
            /// Registers the item with the initial value "0" and buffer_size for both size
            /// arguments. If no service exists at construction time, the item is never registered,
            /// even if a service appears later.
            /// </summary>
            public _c1d9_(string topic, string item, int buffer_size)
            {
                Topic = topic;
                Item = item;
                if (Service != null)
                    Service.RegisterItem(Topic, item, "0", buffer_size, buffer_size);
            }
            /// <summary>
            /// Returns null when there is no service, otherwise whatever the service returns for
            /// this topic and item.
            /// </summary>
            public string GetNextClientData()
            {
                if (Service == null)
                    return null;
                return Service.GetNextClientData(Topic, Item);
            }
            /// <summary>
            /// Returns false when there is no service, otherwise the service's result for this
            /// topic and item.
            /// </summary>
            public bool AppendServerData(string val)
            {
                if (Service == null)
                    return false;
                return Service.AppendServerData(Topic, Item, val);
            }
        }
        #endregion

        public partial class _c1da_ : System.Collections.IEnumerable, IDisposable
        {
            const int num_steps_per_frame = 500;
            private FTProject project = null;

            /// <summary>
            /// Circuits taking part in this run, filled only by AddCircuit.
            /// </summary>
            public List<FTCircuit> _f531_ = new List<FTCircuit>();
            /// <summary>
            /// Snapshot of each circuit taken before AddCircuit prepares it for simulation, keyed
            /// by the circuit itself.
            /// </summary>
            private Dictionary<FTCircuit, FTCircuit._cee_<FTComponent>> original_circ_comps = new Dictionary<FTCircuit, FTCircuit._cee_<FTComponent>>();
            /// <summary>
            /// Every component, connector and connector line of the run, keyed by ID.
            /// Dictionary.Add throws on a repeated ID, so IDs must be unique across all added
            /// circuits.
            /// </summary>
            public Dictionary<long, FTObject> objects = new Dictionary<long, FTObject>();

            public _c15a_._c15b_._c15c_ _f337f_;
            /// <summary>
            /// Components of type _e13b_ with a non-empty file path whose old file was removed in
            /// AddCircuit. Worker_DoWork passes the step argument to each of them.
            /// </summary>
            private List<FTComponent> diagram_components = new List<FTComponent>();

            private SimStateChangedDelegate sim_state_changed_delegate = null;
            public bool abort_requested = false;

            /// <summary>
            /// Parameter by ID. UpdateGamepadParameters only handles IDs found here, and expects
            /// the same ID in parameter_components.
            /// </summary>
            public Dictionary<long, _c166_._c167_._c194_> parameters = new Dictionary<long, _c166_._c167_._c194_>();
            /// <summary>
            /// Keyed by the parameter object itself rather than by ID.
            /// </summary>
            private Dictionary<_c166_._c167_._c194_, string> LastValues = new Dictionary<_c166_._c167_._c194_, string>();
            public Dictionary<long, FTComponent> parameter_components = new Dictionary<long, FTComponent>();
            public Dictionary<long, FTConnector> parameter_i_connectors = new Dictionary<long, FTConnector>();
            public Dictionary<long, double> shortcut_connector_duration = new Dictionary<long, double>();
            /// <summary>
            /// Component to its class; the class's event handlers are what controller buttons and
            /// forwarded label switches evaluate.
            /// </summary>
            public Dictionary<FTComponent, _c166_._c167_> component_class = new Dictionary<FTComponent, _c166_._c167_>();
            private Dictionary<_c166_._c167_._c194_, FTCircuit._cfa_._cfb_._cfc_> parameter_diagram_entries = new Dictionary<_c166_._c167_._c194_, FTCircuit._cfa_._cfb_._cfc_>();

            private Dictionary<FTComponent, _c1d5_> local_simulation_options = new Dictionary<FTComponent, _c1d5_>();
            private Dictionary<FTComponent, _c1d6_> local_grafcet_options = new Dictionary<FTComponent, _c1d6_>();

            /// <summary>
            /// Overall run state; StopSimulation sets it to Stop.
            /// </summary>
            public FTCircuit._f2039_ _f3384_;
            private _c166_ _fc9e_;
            private FTDomainTools._c210_ ftlb;

            /// <summary>
            /// Timestamps of the run. StopSimulation sets _f3386_, and a completed step with a
            /// non-negative result sets _f3388_.
            /// </summary>
            public DateTime next_step_time = DateTime.Now;
            public DateTime _f3386_ = DateTime.Now;
            public DateTime _f3388_ = DateTime.Now;
            public DateTime _f3389_ = DateTime.Now;
            public DateTime _f3385_ = DateTime.Now;

            /// <summary>
            /// True only while the worker is running one step, not for the whole run.
            /// </summary>
            public bool simulation_active { get { return _f3390_.IsBusy; } }
            private System.ComponentModel.BackgroundWorker _f3390_ = new System.ComponentModel.BackgroundWorker();

            public int run_mode = 1;
            /// <summary>
            /// Percentage from the options turned into a factor: _f3346_ = 50 gives 0.5. _f3387_
            /// must be set before this is read.
            /// </summary>
            public double speed_factor { get { return _f3387_._f3346_ / 100d; } }
            public double _f203b_ = 0.0;
            public double _f3393_ = 0.001;
            public double _f3395_ = 0.001;
            public _c1d5_ _f3387_;
            /// <summary>
            /// start_sim_time and last_sim_time are simulation times. last_sim_time follows _f203b_
            /// whenever a step returns a time of 0 or more.
            /// </summary>
            public double start_sim_time = 0.0;
            public double last_sim_time = 0.0;
            public bool pending_request = false;
            public long pending_request_id;
            /// <summary>
            /// These IDs start at -1. The completion handler runs updates only when _f3341_ and
            /// _f28ff_ are both 0 or more (if _f3399_ is true), or _f3375_ and _f3398_ are (if it
            /// is false). CancelAsync passes _f28ff_ to the native stop call.
            /// </summary>
            private int _f3375_ = -1;
            private int _f3398_ = -1;
            private int _f3341_ = -1;
            public int _f28ff_ = -1;
            public List<PointD> points = new List<PointD>();
            /// <summary>
            /// True by default, which skips the version call in InitSimulation and selects the
            /// _f3341_/_f28ff_ pair in the completion check.
            /// </summary>
            private bool _f3399_ = true;
            /// <summary>
            /// Set at the end of every completion, including cancelled and failed steps, so a
            /// caller waiting on it is never left waiting.
            /// </summary>
            public bool step_completed = false;
            /// <summary>
            /// Forces the scope pass (_f345a_) after a step even when no update pass reports a
            /// change. Because the || chain then stops at it, the update passes themselves do not
            /// run in that step.
            /// </summary>
            public bool force_update = false;
            public bool update_pending = false;

            private _s42_ _f3392_;
            public int step_counter;
            private int[] _f3424_;
            private int[] _f3425_;
            private double[] _f3426_;
            private byte[] _f3427_;
            private int buffer_count;
            private int buffer_count2;
            private IntPtr _f3362_;
            private int _f3363_;
            private IntPtr _f3364_;
            private int _f3365_;
            private IntPtr _f3366_;
            private int _f3367_;
            private string status_text = "";
            private int update_interval = 1000;

            /// <summary>
            /// Single-circuit run: project stays null. The delegate is stored before AddCircuit,
            /// then InitSimulation wires up the worker.
            /// </summary>
            public _c1da_(FTCircuit circ, _c166_ kb, FTDomainTools._c210_ lb, SimStateChangedDelegate std)
            {
                sim_state_changed_delegate = std;
                AddCircuit(circ);

                InitSimulation(kb, lb);
            }
            /// <summary>
            /// Project run: every circuit in _f32a9_ goes through AddCircuit (which skips those
            /// with _f2020_ set), and only then is project assigned.
            /// </summary>
            public _c1da_(FTProject prj, _c166_ kb, FTDomainTools._c210_ lb, SimStateChangedDelegate std)
            {
                sim_state_changed_delegate = std;

                foreach (FTCircuit circ in prj._f32a9_)
                {
                    AddCircuit(circ);
                }
                project = prj;
                InitSimulation(kb, lb);
            }

            /// <summary>
            /// Native Cdecl import; MarshalAs LPStr passes the string as a null-terminated ANSI
            /// buffer.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("yanos.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int parseGrafcetVariable([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]string buffer);

            /// <summary>
            /// Passes the new state to the delegate given at construction, if there is one.
            /// </summary>
            private void _f165e_(long new_state)
            {
                if (sim_state_changed_delegate != null)
                    sim_state_changed_delegate(new_state);
            }

            /// <summary>
            /// Sets the overall state and every circuit's state to Stop, and asks the worker to
            /// cancel only if a step is running. BackgroundWorker.CancelAsync just sets
            /// CancellationPending: a running step continues until _f23b8_ returns, then DoWork
            /// marks it cancelled and the completion handler skips the updates.
            /// </summary>
            public void StopSimulation()
            {
                _f3384_ = FTCircuit._f2039_.Stop;
                if (_f3390_ != null && _f3390_.IsBusy)
                    _f3390_.CancelAsync();
                foreach (FTCircuit c in _f531_)
                    c._f203a_ = FTCircuit._f2039_.Stop;
                _f3386_ = DateTime.Now;
            }

            /// <summary>
            /// Circuits with _f2020_ set are skipped entirely. Otherwise the circuit is listed, a
            /// clone is stored before _f3fb_, _f21d7_ and _f21d6_ change it (so the snapshot holds
            /// the pre-run state), the circuit is put in _e57_, and all its objects are indexed.
            /// </summary>
            void AddCircuit(FTCircuit circ)
            {
                if (!circ._f2020_)
                {
                    _f531_.Add(circ);
                    // A second call with the same circuit throws here, because Dictionary.Add
                    // rejects a repeated key. By that point the circuit has already been added to
                    // _f531_.
                    original_circ_comps.Add(circ, circ.Clone(true, false, true));

                    circ._f3fb_();
                    circ._f21d7_();
                    circ._f21d6_();
                    circ._f203a_ = FTCircuit._f2039_._e57_;

                    foreach (FTComponent co in circ.Components)
                    {
                        try
                        {
                            // For diagram components with a file path, any existing file at the
                            // full path is deleted so the run starts with no old file. Errors are
                            // swallowed. If the delete throws, the component is not added to
                            // diagram_components, because the Add comes after the delete.
                            if (co._f26c6_ == FTObject.ObjectType._e13b_ && co.GraphProps._e13b_ != null && !string.IsNullOrEmpty(co.GraphProps._e13b_._f20cb_))
                            {
                                if (System.IO.File.Exists(System.IO.Path.GetFullPath(co.GraphProps._e13b_._f20cb_)))
                                    System.IO.File.Delete(System.IO.Path.GetFullPath(co.GraphProps._e13b_._f20cb_));

                                diagram_components.Add(co);
                            }
                        }
                        catch { }
                        // Called for every component, outside the try, so an exception here stops
                        // AddCircuit partway through.
                        co.GraphProps._f267f_();
                        // A repeated ID among components, connectors or lines throws
                        // ArgumentException here and leaves the circuit only partly indexed.
                        objects.Add(co.ID, co);

                        foreach (FTConnector conn in co)
                        {
                            objects.Add(conn.ID, conn);
                            if (conn.line != null)
                            {
                                objects.Add(conn.line.ID, conn.line);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Clears the run's collections only when no step is running. Otherwise it does
            /// nothing, so a busy run keeps its circuits. Exceptions are swallowed.
            /// </summary>
            public void Dispose()
            {
                try
                {
                    if (!_f3390_.IsBusy)
                    {

                        _f531_.Clear();
                        original_circ_comps.Clear();
                        objects.Clear();
                    }
                }
                catch { }
            }
            /// <summary>
            /// The finalizer clears the same collections without checking the worker.
            /// </summary>
            ~_c1da_()
            {
                try
                {
                    _f531_.Clear();
                    original_circ_comps.Clear();
                    objects.Clear();
                }
                catch { }
            }

            /// <summary>
            /// For each gamepad-mapped parameter also present in parameters, reads one or two axis
            /// values, scaled so that 1 is rest. Real parameters are either set from the axis
            /// position (rate 0) or stepped by rate. Int parameters of components with _f2a45_ or
            /// _f2a46_ step a position, and other components get MouseDown/MouseUp handler calls.
            /// Handlers add their sounds to sounds. Returns true if any value or graphic changed.
            /// </summary>
            bool UpdateGamepadParameters(Dictionary<string, _c1dc_> sounds)
            {
                bool changed = false;

                foreach (long id in gamepad_parameters.Keys)
                {
                    if (parameters.ContainsKey(id))
                    {
                        bool is_numeric = false;
                        bool is_numeric2 = false;
                        double val1 = 1;
                        double val2 = 1;
                        string definition = gamepad_parameters[id];
                        // Combines the ID and the definition, so one parameter bound to two
                        // controls keeps separate latch, timing and last-value state in the three
                        // controller dictionaries.
                        string control_id = id.ToString() + ":" + definition;
                        string first_axis = definition;
                        string second_axis = "";
                        // A definition "a|b" is split only when it has exactly two parts.
                        // Otherwise the whole definition is the first axis and second_axis stays
                        // "".
                        if (definition.Contains("|") && definition.Length > 1)
                        {
                            string[] parts = definition.Split('|');
                            if (parts.Length == 2)
                            {
                                first_axis = parts[0];
                                second_axis = parts[1];

                                // A trailing + or - is removed only when _c1a1_._f2e6e_ accepts
                                // the trimmed name; otherwise the sign stays as part of the axis
                                // name.
                                if (_c1a1_._f2e6e_(first_axis.TrimEnd("+-".ToCharArray())))
                                    first_axis = first_axis.TrimEnd("+-".ToCharArray());
                                if (_c1a1_._f2e6e_(second_axis.TrimEnd("+-".ToCharArray())))
                                    second_axis = second_axis.TrimEnd("+-".ToCharArray());

                                // When both halves name the same axis, they become "A-" and "A+",
                                // so one direction lowers the value and the other raises it.
                                if (first_axis == second_axis)   // make a virtual min max scale
                                {
                                    first_axis = first_axis.TrimEnd("+-".ToCharArray()) + "-";
                                    second_axis = second_axis.TrimEnd("+-".ToCharArray()) + "+";
                                }

                                // _f2e68_ reads a value, which is rounded to two decimals and then
                                // shifted by 1: a reading of 0.456 gives round(45.6)/100 + 1 =
                                // 1.46. If it cannot be read, the value is 1, so every threshold
                                // below (0.4, 0.8/1.2, 0.5/1.5) treats it as rest.
                                if (_c1a1_._f2e68_(second_axis.TrimEnd("+-".ToCharArray()), out val2))
                                {
                                    val2 = Math.Round(val2 * 100) / 100 + 1;
                                    is_numeric2 = true;
                                }
                                else
                                    val2 = 1;
                            }
                        }

                        if (_c1a1_._f2e68_(first_axis.TrimEnd("+-".ToCharArray()), out val1))
                        {
                            val1 = Math.Round(val1 * 100) / 100 + 1;
                            is_numeric = true;
                        }
                        else
                            val1 = 1;
                        // Continues only when at least one axis was read and at least one axis
                        // name is longer than one character.
                        if (is_numeric || is_numeric2)
                            if(first_axis != null && second_axis != null)
                                if (first_axis.Length > 1 || second_axis.Length > 1)
                                {
                                    FTComponent co = this.parameter_components[id];

                                    // Marks the component as actuated on every pass where the
                                    // control qualifies, even while the axis is at rest.
                                    if (co._f2633_.Parameter.ContainsKey("actuated"))
                                        co._f2633_._f2a24_("actuated", true);


                                    _c166_._c167_._c194_ formula = parameters[id];
                                    if (formula is _c166_._c167_.FTParameterReal)
                                    {
                                        _c166_._c167_.FTParameterReal fpr = (_c166_._c167_.FTParameterReal)formula;

                                        // min_val and max_val are the hard limits. min and max
                                        // start from them and may be narrowed by _f2d88_ wherever
                                        // its bounds are not NaN.
                                        double min_val = fpr.GetMoUnitMinValue();
                                        double max_val = fpr.GetMoUnitMaxValue();
                                        double min = min_val;
                                        double max = max_val;
                                        if (fpr._f2d88_ != null)
                                        {
                                            if (!double.IsNaN(fpr._f2d88_._f2d91_))
                                                min = fpr._f2d88_._f2d91_;
                                            if (!double.IsNaN(fpr._f2d88_._f2d92_))
                                                max = fpr._f2d88_._f2d92_;
                                        }

                                        // rate 0 maps the axis position straight to a value; any
                                        // other rate moves the current value by rate per accepted
                                        // step.
                                        int rate = fpr._f2d8b_;



                                        double new_val;
                                        if (rate == 0)
                                        {
                                            // Linear map of val1 from 0..2 onto min..max. With min
                                            // 0, max 10 and val1 1.46, the result is 0 + 10 * 1.46
                                            // / 2 = 7.3. If _f2e6e_ accepts first_axis, the value
                                            // is two-state instead: min when val1 ≤ 1, max
                                            // otherwise.
                                            new_val = min + (max - min) * val1 / 2;
                                            if (_c1a1_._f2e6e_(first_axis))
                                                new_val = val1 <= 1 ? min : max;
                                        }
                                        else
                                        {
                                            // Incremental mode starts from the parameter's current
                                            // value in the same units as its limits.
                                            new_val = fpr.GetMoUnitValue();

                                            // Steps only when an axis is more than 0.4 from rest,
                                            // and at most once per 10 ms for each control_id,
                                            // timed in milliseconds since UTC midnight.
                                            if (Math.Abs(val1 - 1) > 0.4 || Math.Abs(val2 - 1) > 0.4)
                                            {
                                                DateTime t = DateTime.UtcNow;
                                                TimeSpan time_of_day = t.TimeOfDay;
                                                double ms_since_midnight = time_of_day.TotalMilliseconds;
                                                if (!controller_step_time.ContainsKey(control_id) || ms_since_midnight - controller_step_time[control_id] > 10)
                                                {
                                                    // Two-axis definitions, or a first axis accepted by
                                                    // _f2e6e_: deflecting the first axis lowers the
                                                    // value and deflecting the second raises it. For
                                                    // example, rate 5 with val1 0.5 on "A-" subtracts 5.
                                                    if (!string.IsNullOrEmpty(second_axis) || _c1a1_._f2e6e_(first_axis))
                                                    {
                                                        if (val1 < 0.8 && first_axis.EndsWith("-") && new_val > min)
                                                            new_val -= rate;
                                                        else
                                                           if (val1 > 1.2 && !first_axis.EndsWith("-") && new_val > min)
                                                            new_val -= rate;
                                                        if (val2 < 0.8 && second_axis.EndsWith("-") && new_val < max)
                                                            new_val += rate;
                                                        else
                                                           if (val2 > 1.2 && !second_axis.EndsWith("-") && new_val < max)
                                                            new_val += rate;
                                                    }
                                                    else
                                                    {
                                                        // Single axis: below 0.8 lowers the value and above
                                                        // 1.2 raises it, each only while the value is still
                                                        // inside min..max.
                                                        if (val1 < 0.8 && new_val > min)
                                                            new_val -= rate;
                                                        if (val1 > 1.2 && new_val < max)
                                                            new_val += rate;
                                                    }
                                                    controller_step_time[control_id] = ms_since_midnight;
                                                }
                                            }
                                        }
                                        // Clamps to the hard limits. Steps can overshoot min or
                                        // max by up to rate, because the checks above run before
                                        // the step is applied.
                                        if (new_val < min_val)
                                            new_val = min_val;
                                        if (new_val > max_val)
                                            new_val = max_val;

                                        // The first reading for a control becomes its baseline.
                                        // Later values are written only when FTCompare._f2c54_
                                        // reports a difference, and the baseline moves only when
                                        // SetValue accepts the new value.
                                        if (!old_controller_val.ContainsKey(control_id))
                                            old_controller_val[control_id] = new_val;

                                        if (!FTCompare._f2c54_(new_val, old_controller_val[control_id]))
                                            if (fpr.SetValue(new_val, null))
                                            {
                                                old_controller_val[control_id] = new_val;
                                                changed = true;
                                            }
                                    }
                                    if (formula is _c166_._c167_.FTParameterInt)
                                    {
                                        _c166_._c167_.FTParameterInt par = (_c166_._c167_.FTParameterInt)formula;

                                        // Position switches: each press moves posNo by one, and
                                        // controller_buttons latches the press so that holding the
                                        // axis does not repeat it. The latch also stops the second
                                        // axis from acting in the same press. When both axes
                                        // return to within 0.4 of rest, the parameter is set to 0
                                        // and the latch is cleared.
                                        if (co._f2a45_ || co._f2a46_)
                                        {
                                            if (Math.Abs(val1 - 1) > 0.4 || Math.Abs(val2 - 1) > 0.4)
                                            {
                                                int posNo;
                                                int posNoMax;
                                                if (co._f2633_._f2a21_("posNo", out posNo) && co._f2633_._f2a21_("posNoMax", out posNoMax))
                                                {
                                                    double posNo_new = posNo;

                                                    if (val1 > 1.2 && !first_axis.EndsWith("-") || val1 < 0.8 && first_axis.EndsWith("-"))
                                                    {
                                                        if (!controller_buttons.ContainsKey(control_id) || !controller_buttons[control_id])
                                                        {
                                                            controller_buttons[control_id] = true;
                                                            posNo_new--;
                                                        }
                                                    }
                                                    if (val2 > 1.2 && !second_axis.EndsWith("-") || val2 < 0.8 && second_axis.EndsWith("-"))
                                                    {
                                                        if (!controller_buttons.ContainsKey(control_id) || !controller_buttons[control_id])
                                                        {
                                                            controller_buttons[control_id] = true;
                                                            posNo_new++;
                                                        }
                                                    }
                                                    // For a two-position switch driven by one axis from
                                                    // both sides, a step out of 0..2 wraps around: from
                                                    // posNo 2, a step up gives 3, which becomes 3 - 2 =
                                                    // 1.
                                                    if (posNoMax == 2 && first_axis.TrimEnd("+-".ToCharArray()) == second_axis.TrimEnd("+-".ToCharArray()))
                                                        if (posNo_new < 0 || posNo_new > 2)
                                                            posNo_new = 3 - posNo;

                                                    // Keeps the position within 1..posNoMax.
                                                    if (posNo_new < 1)
                                                        posNo_new = 1;
                                                    if (posNo_new > posNoMax)
                                                        posNo_new = posNoMax;

                                                    if (par.SetValue(posNo_new, null))
                                                        changed = true;
                                                }
                                            }
                                            else
                                            {
                                                if (par.SetValue(0, null))
                                                    changed = true;

                                                controller_buttons[control_id] = false;
                                            }
                                        }
                                        else
                                        {
                                            // Other components: a full deflection past 1.5 in an
                                            // axis's direction (or below 0.5 on a "-" axis) counts
                                            // as a press. Press positions are (-1,-1) with button
                                            // -1 for the first axis and (1,1) with button 1 for
                                            // the second.
                                            if (component_class.ContainsKey(co))
                                            {
                                                _c166_._c167_ ccl = component_class[co];

                                                bool left_activated = ((val1 > 1.5) && !first_axis.EndsWith("-") || val1 < 0.5 && first_axis.EndsWith("-"));
                                                bool middle_activated = (val1 > 0.5 && val1 <= 1.5);
                                                bool right_activated = ((val2 > 1.5) && !second_axis.EndsWith("-") || val2 < 0.5 && second_axis.EndsWith("-"));
                                                bool middle2_activated = (val2 > 0.5 && val2 <= 1.5);

                                                foreach (_c166_._c167_.FTEventHandler evnt in ccl.EventHandler)
                                                {
                                                    // Not latched: a press fires MouseDown handlers.
                                                    // Latched: an axis coming back into the middle band
                                                    // fires MouseUp with that axis's position, unless
                                                    // the other axis is still pressed.
                                                    if (!controller_buttons.ContainsKey(control_id) || !controller_buttons[control_id])
                                                    {
                                                        if (left_activated && evnt.type == _c166_._c167_.FTEventHandler.Type.MouseDown)
                                                        {
                                                            if (evnt.Eval(true, evnt._f2d42_, co._f2633_.Parameter, new PointD(), co.GraphProps, co.GraphProps._f0_, co.GraphProps._f1_, new PointD(-1.0, -1.0), -1, par.name, sounds, null))
                                                            {
                                                                co.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
                                                                changed = true;
                                                            }
                                                            // Passes the current changed flag in and takes it
                                                            // back, so a change found here or in the forwarded
                                                            // call is kept.
                                                            changed = ForwardLabelSwitchEvent(sounds, changed, co, new PointD(-1.0, -1.0), -1, par.name, _c166_._c167_.FTEventHandler.Type.MouseDown);
                                                        }
                                                        if (right_activated && evnt.type == _c166_._c167_.FTEventHandler.Type.MouseDown)
                                                        {
                                                            if (evnt.Eval(true, evnt._f2d42_, co._f2633_.Parameter, new PointD(), co.GraphProps, co.GraphProps._f0_, co.GraphProps._f1_, new PointD(1.0, 1.0), 1, par.name, sounds, null))
                                                            {
                                                                co.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
                                                                changed = true;
                                                            }
                                                            changed = ForwardLabelSwitchEvent(sounds, changed, co, new PointD(1.0, 1.0), 1, par.name, _c166_._c167_.FTEventHandler.Type.MouseDown);
                                                        }
                                                    }
                                                    else if(controller_buttons.ContainsKey(control_id) && controller_buttons[control_id])
                                                    {
                                                        if (middle_activated && !right_activated && evnt.type == _c166_._c167_.FTEventHandler.Type.MouseUp)
                                                        {
                                                            if (evnt.Eval(true, evnt._f2d42_, co._f2633_.Parameter, new PointD(), co.GraphProps, co.GraphProps._f0_, co.GraphProps._f1_, new PointD(1.0, 1.0), 1, par.name, sounds, null))
                                                            {
                                                                co.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
                                                                changed = true;
                                                            }
                                                            changed = ForwardLabelSwitchEvent(sounds, changed, co, new PointD(1.0, 1.0), 1, par.name, _c166_._c167_.FTEventHandler.Type.MouseUp);
                                                        }
                                                        if (middle2_activated && !left_activated && evnt.type == _c166_._c167_.FTEventHandler.Type.MouseUp)
                                                        {
                                                            if (evnt.Eval(true, evnt._f2d42_, co._f2633_.Parameter, new PointD(), co.GraphProps, co.GraphProps._f0_, co.GraphProps._f1_, new PointD(-1.0, -1.0), -1, par.name, sounds, null))
                                                            {
                                                                co.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
                                                                changed = true;
                                                            }
                                                            changed = ForwardLabelSwitchEvent(sounds, changed, co, new PointD(-1.0, -1.0), -1, par.name, _c166_._c167_.FTEventHandler.Type.MouseUp);
                                                        }
                                                    }
                                                }
                                                // Any press sets the latch. The latch clears only
                                                // when both axes are in their middle band; with just
                                                // one axis in the middle it stays as it is.
                                                if (left_activated || right_activated)
                                                    controller_buttons[control_id] = true;
                                                else if (middle_activated)
                                                    if (middle2_activated)
                                                        controller_buttons[control_id] = false;
                                            }
                                        }
                                    }
                                }
                    }
                }
                return changed;
            }

            /// <summary>
            /// For a component with _f2a4a_ whose connector from _f2afd_ has a designation, finds
            /// the other components registered in manual_switch_label_comps under _c1d4_._f2042_ of
            /// that designation. It evaluates their _f2d38_ handlers of the same event type with
            /// the same position and button. It skips comp itself and components with no class
            /// entry, and returns changed OR-ed with any new change.
            /// </summary>
            bool ForwardLabelSwitchEvent(Dictionary<string, _c1dc_> sounds, bool changed, FTComponent comp, PointD position, int controller_button, string controller_var, _c166_._c167_.FTEventHandler.Type evnt)
            {
                if (comp._f2a4a_)
                {
                    FTConnector i_conn;
                    if ((i_conn = comp._f2afd_()) != null)
                    {
                        string con_des = i_conn.designation;
                        if (!string.IsNullOrEmpty(con_des) && this.manual_switch_label_comps.ContainsKey(_c1d4_._f2042_(con_des)))
                        {
                            foreach (FTComponent comp2 in this.manual_switch_label_comps[_c1d4_._f2042_(con_des)])
                            {
                                if (ReferenceEquals(comp2, comp))
                                    continue;
                                if (!this.component_class.ContainsKey(comp2))
                                    continue;
                                _c166_._c167_ comp2_class = this.component_class[comp2];
                                foreach (_c166_._c167_.FTEventHandler eh in comp2_class._f2d38_)
                                {
                                    if (eh.type == evnt)
                                        if (eh.Eval(true, eh._f2d42_, comp2._f2633_.Parameter, new PointD(), comp2.GraphProps, comp2.GraphProps._f0_, comp2.GraphProps._f1_, position, controller_button, controller_var, sounds, null))
                                        {
                                            comp2.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
                                            changed = true;
                                        }
                                }
                            }
                        }
                    }
                }

                return changed;
            }

            /// <summary>
            /// Polls every EasyPort input and returns true if any poll reported data, then sends
            /// each output's queued commands. The two loops have separate try blocks, so an input
            /// error does not stop the outputs, but one error ends the rest of its own loop.
            /// </summary>
            public bool UpdateEasyportIO()
            {
                bool ret = false;
                try
                {
                    foreach (EasyPort.EPInterface.EasyPortDevice par in parameter_easyport_inputs.Values)
                    {
                        if (par._PollReceiveData())
                            ret = true;
                    }
                }
                catch { }
                try
                {
                    foreach (EasyPort.EPInterface.EasyPortDevice par in parameter_easyport_outputs.Values)
                    {
                        par._SendQueuedCommands();
                    }
                }
                catch { }

                return ret;
            }

            /// <summary>
            /// Returns at once if SharedResources._f2592_ does not exist. In that case kb and lb
            /// are not stored and the worker gets no DoWork or completion handlers.
            /// </summary>
            private void InitSimulation(_c166_ kb, FTDomainTools._c210_ lb)
            {
                if (!Directory.Exists(SharedResources._f2592_))
                    return;
                if (!_f3399_)
                {
                    // The working directory is switched to _f2592_ only for getVersionNumber, so
                    // that relative paths resolve there, and is then switched back.
                    string currentDirectory = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(SharedResources._f2592_);
                    _c1d4_.getVersionNumber();
                    Directory.SetCurrentDirectory(currentDirectory);
                }
                _fc9e_ = kb;
                ftlb = lb;
                // Needed for StopSimulation: BackgroundWorker.CancelAsync throws
                // InvalidOperationException when cancellation is not supported.
                _f3390_.WorkerSupportsCancellation = true;
                _f3390_.DoWork += new DoWorkEventHandler(Worker_DoWork);
                _f3390_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            }

            /// <summary>
            /// Runs on a thread-pool thread. lock(this) serialises the step with any other code
            /// that locks this run object. The argument must be a boxed double; anything else
            /// throws, is caught, and gives a null result.
            /// </summary>
            private void Worker_DoWork(object sender, DoWorkEventArgs e)
            {
                lock (this)
                {
                    try
                    {
                        double num = (double)e.Argument;
                        // Above 0.3, the diagram components get the step argument before _f23b8_
                        // runs.
                        if(num > 0.3)
                        {
                            foreach (FTComponent li in diagram_components)
                                li.GraphProps._e13b_._f20d8_(num, false);
                        }
                        object obj = _f23b8_(num);
                        e.Result = obj;
                    }
                    catch
                    {
                        e.Result = null;
                    }

                    // Checked after the step, so a cancel that arrives during _f23b8_ still marks
                    // the step as cancelled.
                    if (_f3390_.CancellationPending)
                        e.Cancel = true;
                }
            }

            /// <summary>
            /// Runs on the thread that started the worker. Updates happen only when the ID pair
            /// selected by _f3399_ is valid and the step was not cancelled and returned a double.
            /// </summary>
            private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                if ((_f3399_ && _f3341_ >= 0 && _f28ff_ >= 0) || (!_f3399_ && _f3375_ >= 0 && _f3398_ >= 0))
                {
                    // e.Cancelled is tested before e.Result is read, because
                    // RunWorkerCompletedEventArgs.Result throws for a cancelled step.
                    if (!e.Cancelled && e.Result is double)
                    {
                        // A negative result leaves the time and timestamps unchanged, but the
                        // update passes below still run.
                        if ((double)e.Result >= 0)
                        {
                            _f203b_ = (double)e.Result;
                            _f3388_ = DateTime.Now;
                            last_sim_time = _f203b_;
                        }
                        gamepad_sounds.Clear();
                        // The || chain short-_f531_: once one update returns true, the later
                        // ones, including gamepad input, are skipped for this step. Sounds are
                        // cleared first, so only sounds from this step are played.
                        if (force_update || this._f3450_(0, gamepad_sounds) || this._f3453_() || this._f3454_() || UpdateGamepadParameters(gamepad_sounds))
                        {
                            // Sounds are played only if a handler asked for one in this step.
                            if (gamepad_sounds.Count > 0)
                                GalriVia.OS._c1ea_._f350b_(gamepad_sounds);

                            _f345a_();
                        }
                    }
                }
                step_completed = true;
            }

            /// <summary>
            /// Puts the circuits of the run into the paused state (_e57_), the state a run waits in
            /// between steps and after it has finished.
            /// </summary>
            public void _f3430_()
            {
                foreach (FTCircuit c in _f531_)
                    c._f203a_ = FTCircuit._f2039_._e57_;
            }

            public void CancelAsync()
            {
                // This cancels through the native library, not through
                // BackgroundWorker.CancelAsync, so _f3390_.CancellationPending is not set by this
                // call.
                _c1d4_.stopSimulation5(_f28ff_, 3.0);
            }

            /// <summary>
            /// Ignores min and always returns max.
            /// </summary>
            public double SelectUpperBound(double min, double max)
            {
                return max;
            }

            // parameter management in simulation

            private Dictionary<string, bool> controller_buttons = new Dictionary<string, bool>();       // stores button down for a controller
            private Dictionary<string, double> controller_step_time = new Dictionary<string, double>();  // saves controller time between steps
            private Dictionary<string, double> old_controller_val = new Dictionary<string, double>(); // stores old val for controller

            /// <summary>
            /// Reused by each completed step and cleared before the update passes, so it only ever
            /// holds the current step's sounds.
            /// </summary>
            private Dictionary<string, _c1dc_> gamepad_sounds = new Dictionary<string, _c1dc_>();

            #region scope support

            /// <summary>
            /// Sets _f2db4_ on every scope source: on the _f20b9_ of each active entry in a diagram
            /// component, and, for other components, on the _f20b9_ of each real output parameter
            /// whose popup is "scope". The flag is only set here, never cleared. Any exception ends
            /// the walk for the remaining components.
            /// </summary>
            private void _f345a_()
            {
                try
                {
                    foreach (FTCircuit c in this._f531_)
                    {
                        foreach (FTComponent co in c.Components)
                        {
                            if (co.GraphProps._e13b_ != null)
                            {
                                foreach (FTCircuit._cfa_._cfb_ dge in co.GraphProps._e13b_.components)
                                {
                                    if (dge._f20c6_ != null)
                                    {
                                        foreach (FTCircuit._cfa_._cfb_._cfc_ dc in dge._f20c6_)
                                        {
                                            if (dc != null)
                                                if (dc.active)
                                                    if (dc._f20b9_ != null)
                                                        dc._f20b9_._f2db4_ = true;
                                        }
                                    }
                                }
                            }
                            else if (co._f2633_ != null && co._f2633_.Parameter != null)
                            {
                                foreach (_c166_._c167_._c194_ p in co._f2633_.Parameter.Values)
                                {
                                    if (p.popup != null && p.popup == "scope")
                                        if (p is _c166_._c167_.FTParameterReal && p._f2d7d_ == _c166_._c167_._c194_._f2d7c_.Output)
                                            if (p._f20b9_ != null)
                                                p._f20b9_._f2db4_ = true;
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            #endregion

            /// <summary>
            /// Parameter ID to its control definition, either one axis or "a|b"; read by
            /// UpdateGamepadParameters.
            /// </summary>
            public Dictionary<long, string> gamepad_parameters = new Dictionary<long, string>();
            public Dictionary<long, string> gamepad_outputs = new Dictionary<long, string>();

            public List<FTComponent> touch_buttons = new List<FTComponent>();
            public List<FTComponent> storage_components = new List<FTComponent>();
            public Dictionary<FTComponent, DateTime> touch_sticked_objects = new Dictionary<FTComponent, DateTime>();
            // Components clicked during the run whose handlers are still to be run when the mouse is
            // released (_f3380_), and those pinned with Ctrl (_f3381_).
            public List<FTComponent> _f3380_ = new List<FTComponent>();
            public List<FTComponent> _f3381_ = new List<FTComponent>();
            // Kept for the main window's simulation timer: the step size shown and the ticks left
            // before it may change (_f3396_, _f3397_), the simulation time of the last pause in
            // step mode (_f338a_), the ticks since the start (_f338d_) and when the count began.
            public double _f3396_ = 0.001;
            public int _f3397_;
            public double _f338a_;
            public int _f338d_;
            public DateTime last_calc_processor_time = DateTime.Now;

            public Dictionary<long, EasyPort.EPInterface.EasyPortDevice> parameter_easyport_outputs = new Dictionary<long, EasyPort.EPInterface.EasyPortDevice>();
            public Dictionary<long, EasyPort.EPInterface.EasyPortDevice> parameter_easyport_inputs = new Dictionary<long, EasyPort.EPInterface.EasyPortDevice>();
            public Dictionary<long, cOPCDAReadWrite> parameter_opc_outputs = new Dictionary<long, cOPCDAReadWrite>();
            public Dictionary<long, cOPCDAReadWrite> parameter_opc_inputs = new Dictionary<long, cOPCDAReadWrite>();
            public Dictionary<long, _c1d9_> parameter_dde_outputs = new Dictionary<long, _c1d9_>();
            public Dictionary<long, _c1d9_> parameter_dde_inputs = new Dictionary<long, _c1d9_>();
            /// <summary>
            /// Keyed by _c1d4_._f2042_ of a connector designation; ForwardLabelSwitchEvent reads it
            /// to find the label-linked switches.
            /// </summary>
            public Dictionary<string, List<FTComponent>> manual_switch_label_comps = new Dictionary<string, List<FTComponent>>();

            #region support for multi pin relays

            /// <summary>
            /// Multi-pin relay outputs by ID, each holding a component and its bit.
            /// </summary>
            public Dictionary<long, _s43_> multi_pin_outputs = new Dictionary<long, _s43_>();
            public Dictionary<long, int> relay_mp_module_mapping = new Dictionary<long, int>();

            public Dictionary<string, List<FTComponent>> multi_pin_input_switches = new Dictionary<string, List<FTComponent>>();
            public Dictionary<string, List<FTComponent>> multi_pin_input_labels = new Dictionary<string, List<FTComponent>>();
            #endregion

            public Dictionary<FTComponent, long> device_components = new Dictionary<FTComponent, long>();

            public Dictionary<string, FTComponent> grafcet_sub_graphs = new Dictionary<string, FTComponent>();

            // state of the run shared by the update passes
            public double _f338b_;
            /// <summary>
            /// Defaults to 100.
            /// </summary>
            public int _f3394_ = 100;
            private int _f342a_;
            private int _f342b_;
            public bool _f338e_;
            public bool _f338f_;
            public bool _f338c_;
            public bool _f3383_;
            public bool _f20aa_;
            public bool _f2db2_;
            private Dictionary<FTComponent, long> _f291b_ = new Dictionary<FTComponent, long>();

            /// <summary>
            /// Lets foreach run over this object through EnumerateComponents.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return EnumerateComponents();
            }

            /// <summary>
            /// A multi-pin relay output: the component and its bit.
            /// </summary>
            public struct _s43_
            {
                public FTComponent _f33d2_;
                public int bit;
            }

            /// <summary>
            /// A monitored connector variable: its model name and the kind of its connector link.
            /// </summary>
            public class _c1db_
            {
                public string _f33dc_;
                public string type;

                /// <summary>
                /// With a null link, type is null.
                /// </summary>
                public _c1db_(string name, FTConnector._c144_ link)
                {
                    _f33dc_ = name;
                    type = link != null ? link._f8e2_ : null;
                }
            }

            /// <summary>
            /// A sound to play in this step and the components (graphics hash codes) asking for
            /// it; _f3433_ when it is switched off.
            /// </summary>
            public class _c1dc_
            {
                public string name;
                public bool _f3433_;
                public List<long> _f3432_ = new List<long>();

                /// <summary>
                /// A hash of 0 means the sound is switched off: _f3433_ is set and no requester is
                /// listed. For example, new _c1dc_("x", 0) has an empty _f3432_. Any other hash
                /// becomes the first requester.
                /// </summary>
                public _c1dc_(string name, long hash)
                {
                    this.name = name;
                    if (hash == 0) _f3433_ = true;
                    else _f3432_.Add(hash);
                }
            }
        }
    }
}
