/*
 * Adds to the form the handlers for docking floating diagram windows, opening circuit properties,
 * and running long circuit jobs on BackgroundWorkers behind modal progress dialogs. _f1291_ starts
 * _f1248_ with an object array whose first slot holds a delegate; _f1509_ runs that delegate and
 * writes its result back into the same array, and _f150e_ closes the dialog so that _f1291_ can
 * return slot 0. _f152f_ checks a drawing inline when it is small and on _f1247_ when it is large,
 * then counts the flagged components, connectors and lines and lets the user choose which flags to
 * act on. _f150f_, _f152d_ and _f152e_ mark components from license and model data, across a whole
 * project or a single circuit.
 */
namespace EvviVan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using GalriVia;
    using FTDomainTools;

    public partial class _c86_ : Form
    {
        /// <summary>
        /// Decides whether a window that has just been moved is docked into _f7f1_ or _f172e_,
        /// passed to _f1350_ together with its panel, or left floating. For a floating window it
        /// also records its bounds in _f11e2_ by window type.
        /// </summary>
        public void _f1502_(Form _f1204_)
        {
            // For a window already docked, p is relative to its panel. So the tests below ask
            // whether it was dragged more than 5 pixels past the panel's left edge, or past its
            // right edge.
            Point p = _f1204_.Location;
            if (_f1204_.Parent == _f7f1_)
            {
                if (p.X < -5 || p.X + _f1204_.Width > _f7f1_.Width)
                {
                    _f1350_(_f1204_, _f1204_.Parent as Panel);
                } else
                {
                    DockDiagram(_f1204_, _f7f1_);
                }
                return;
            } else if (_f1204_.Parent == _f172e_)
            {
                if (p.X < -5 || p.X + _f1204_.Width > _f172e_.Width)
                {
                    _f1350_(_f1204_, _f1204_.Parent as Panel);
                } else
                {
                    DockDiagram(_f1204_, _f172e_);
                }
                return;
            } else
            {
                // A floating window's coordinates are compared with the form's own location. A
                // window that overlaps the span at the form's left edge, as wide as _f7f1_, docks
                // there. Example: form at X=100 and _f7f1_ 200 wide; a window at X=250, 80 wide,
                // gives 330 >= 100 and 250 <= 300, so it docks into _f7f1_.
                if (p.X + _f1204_.Width >= this.Location.X &&
                    p.X <= (this.Location.X + _f7f1_.Width))
                {
                    DockDiagram(_f1204_, _f7f1_);
                } else if (p.X + _f1204_.Width >= (this.Location.X + this.Size.Width - _f172e_.Width) &&
                            p.X <= (this.Location.X + this.Size.Width))
                {
                    DockDiagram(_f1204_, _f172e_);
                } else if (_f1204_.Parent is Panel)
                {
                    _f1350_(_f1204_, _f1204_.Parent as Panel);
                }
            }

            // Only floating windows get here, because both docked branches return early. The
            // stored location and size are kept per window type.
            if (_f1204_ is _c20_)
            {
                _f11e2_._f117c_ = _f1204_.Location;
                _f11e2_._f117d_ = _f1204_.Size;
            }

            if (_f1204_ is _cb0_)
            {
                _f11e2_._f1181_ = _f1204_.Location;
                _f11e2_._f1182_ = _f1204_.Size;
            }

            if (_f1204_ is ObjectBrowserWindow)
            {
                _f11e2_._f1185_ = _f1204_.Location;
                _f11e2_._f1186_ = _f1204_.Size;
            }

            // Update after Invalidate repaints at once instead of waiting for the message queue.
            _f1204_.Invalidate();
            _f1204_.Update();
        }

        /// <summary>
        /// Opens the properties of the active diagram's circuit in mode _e78_. When no diagram is
        /// active but the project window is, it opens them for that window's circuit.
        /// </summary>
        private void _f1503_(object sender, EventArgs e)
        {
            if (_f1202_ != null)
            {
                try
                {
                    FTCircuit active_circ =  _f1202_._f288_;
                    if (active_circ != null)
                    {
                        // The state is saved first so that a change made in the properties dialog
                        // can be noticed afterwards.
                        FTCircuit._f2123_ old_state = active_circ._f2124_;
                        OpenCircuitProps(active_circ, _cdf_._f82d_._e78_);
                        // A changed state refreshes the diagram: with Update when the new state is
                        // _ea6_, otherwise with Select. This handler passes false, whereas _f1504_
                        // passes true.
                        if (active_circ._f2124_ != old_state)
                            _f1202_._f31d_((active_circ._f2124_ == FTCircuit._f2123_._ea6_) ? _c17_._f29f_.Update : _c17_._f29f_.Select, false);
                    }
                }
                catch
                {
                    return;
                }
            }
            else if (ActiveMdiChild == prj_wnd)
            {
                try
                {
                    // In the project-window case no state comparison or refresh follows.
                    FTCircuit active_circ = prj_wnd._f1885_;
                    if (active_circ != null)
                        OpenCircuitProps(active_circ, _cdf_._f82d_._e78_);
                }
                catch
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Same flow as _f1503_, but opens the properties in mode _e79_ and passes true to _f31d_
        /// when the state changed.
        /// </summary>
        private void _f1504_(object sender, EventArgs e)
        {
            if (_f1202_ != null)
            {
                try
                {
                    FTCircuit active_circ = _f1202_._f288_;
                    if (active_circ != null)
                    {
                        FTCircuit._f2123_ old_state = active_circ._f2124_;
                        OpenCircuitProps(active_circ, _cdf_._f82d_._e79_);
                        if (active_circ._f2124_ != old_state)
                            _f1202_._f31d_((active_circ._f2124_ == FTCircuit._f2123_._ea6_) ? _c17_._f29f_.Update : _c17_._f29f_.Select, true);
                    }
                }
                catch
                {
                    return;
                }
            }
            else if (ActiveMdiChild == prj_wnd)
            {
                try
                {
                    FTCircuit active_circ = prj_wnd._f1885_;
                    if (active_circ != null)
                        OpenCircuitProps(active_circ, _cdf_._f82d_._e79_);
                }
                catch
                {
                    return;
                }
            }
        }

        /// <summary>
        /// DoWork for the drawing check that _f152f_ starts on _f1247_. Any exception ends the job
        /// quietly, and _f1507_ still runs.
        /// </summary>
        private void _f1505_(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            try
            {
                // The argument array order must match the RunWorkerAsync call in _f152f_:
                // components, circuit, algorithm, project or null, message set.
                var data = (object[])e.Argument;
                var components = (FTCircuit._cee_<FTComponent>)data[0];
                var circ = (FTCircuit)data[1];
                var local_alg = (_s19_)data[2];
                var path_proj = (FTProject)data[3];
                // The worker is passed in so the long-running check can observe the background
                // worker.
                FTCircuit._f243f_(components, circ, _f10b3_, local_alg, path_proj, (FTCircuit._c11a_)data[4], worker);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// On normal completion, closes the progress dialog held in _f10dc_ with OK. That is the
        /// result _f152f_ waits for through _f149c_.
        /// </summary>
        private void _f1507_(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;

            if (_f10dc_ != null)
            {
                _f10dc_.DialogResult = DialogResult.OK;
                _f10dc_.Close();
            }
        }

        /// <summary>
        /// Runs _f23f0_ on the given circuit and then on every other circuit of its project. It
        /// stops at the first call that leaves err_code nonzero.
        /// </summary>
        private void CalcParamsbackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            try
            {
                var data = (object[])e.Argument;
                var components = (FTCircuit._cee_<FTComponent>)data[0];
                var circ = (FTCircuit)data[1];
                var path_proj = (FTProject)data[2];
                // final is passed by reference to every call, so a value set for one circuit
                // carries into the next.
                var final = false;

                var err_code = 0;
                FTCircuit._f23f0_(circ.Components, circ, ref err_code, 100, true, ref final, false, false, worker);
                if (err_code != 0)
                    return;

                // The given circuit has already been handled, so the loop skips it to avoid a
                // second pass over the same circuit.
                if (path_proj != null && path_proj._f32a9_ != null)
                {
                    foreach (FTCircuit c in path_proj._f32a9_)
                    {
                        if (c != circ)
                        {
                            FTCircuit._f23f0_(c.Components, c, ref err_code, 100, true, ref final, false, false, worker);
                            if (err_code != 0)
                                return;
                        }
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Identical to _f1507_: on normal completion, closes _f10dc_ with OK.
        /// </summary>
        private void _f1508_(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;

            if (_f10dc_ != null)
            {
                _f10dc_.DialogResult = DialogResult.OK;
                _f10dc_.Close();
            }
        }

        /// <summary>
        /// Generic DoWork for _f1248_. It picks the job from the delegate type in args[0] and reads
        /// the remaining slots by position. Results are written back into the same array, which is
        /// the array _f1291_ holds as Args.
        /// </summary>
        private void _f1509_(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            var args = e.Argument as object[];

            try
            {
                // File-load job. args[1] carries the file name in and out by ref, and args[2]
                // receives the out list.
                if (args[0] is LoadFileDelegate)
                {
                    string file_name = args[1] as string;
                    List<_s8_> overs = args[2] as List<_s8_>;
                    FTCircuit r = ((LoadFileDelegate)args[0])(ref file_name, out overs);
                    if (!e.Cancel)
                    {
                        // Replacing the delegate with the loaded circuit is what lets _f1291_
                        // return it as Args[0].
                        args[0] = r;
                        args[1] = file_name;
                        args[2] = overs;
                        e.Result = args;
                    }
                } else if (args[0] is AddProjectDelegate)
                {
                    var path = args[1] as string[];
                    var act_proj = args[2] as FTProject;
                    var tree_node = args[3] as FTTreeNode;
                    var child = (int)args[4];
                    var interactive = (bool)args[5];

                    // Project-add job. Slots 1 to 5 are path array, project, tree node, child
                    // index and interactive flag, in that order.
                    var ret = ((AddProjectDelegate)args[0])(path, act_proj, tree_node, child, interactive);

                    if (!e.Cancel)
                    {
                        args[0] = ret;
                        e.Result = args;
                    }
                } else if (args[0] is RENVEVIA.WaitForRENVEVIAInfoDelegate)
                {
                    var ret = ((RENVEVIA.WaitForRENVEVIAInfoDelegate)args[0])(worker);
                    // The three waiting jobs treat a null result as failure and set e.Cancel. That
                    // makes _f150e_ close the dialog with Cancel, and _f1291_ then returns null.
                    if (ret != null)
                    {
                        args[0] = ret;
                        e.Result = args;
                    } else
                        e.Cancel = true;
                } else if (args[0] is WaitForWibuDelegate)
                {
                    var license_code = (int)args[1];
                    var tk2009_name = (string)args[2];
                    var ret = ((WaitForWibuDelegate)args[0])(license_code, tk2009_name, worker);
                    if (ret != null)
                    {
                        args[0] = ret;
                        e.Result = args;
                    } else
                        e.Cancel = true;
                } else if (args[0] is WaitForGetLicenseInfoDelegate)
                {
                    var info = (_c1e6_._f34de_)args[1];
                    var ret = ((WaitForGetLicenseInfoDelegate)args[0])(info, worker);
                    if (ret != null)
                    {
                        args[0] = ret;
                        e.Result = args;
                    } else
                        e.Cancel = true;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Completion handler for _f1248_. It maps a cancelled run to DialogResult.Cancel so that
        /// the waiting _f1291_ can tell success from failure.
        /// </summary>
        private void _f150e_(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_f10d9_ != null)
            {
                // Cancel tells _f1291_ that args[0] holds no result. A job that threw also ends
                // with OK and args[0] still the delegate, which each caller's cast reads as none.
                if (e.Cancelled)
                    _f10d9_.DialogResult = DialogResult.Cancel;
                else
                    _f10d9_.DialogResult = DialogResult.OK;
                _f10d9_.Close();
            }
        }

        /// <summary>
        /// Runs a delegate job from Args on _f1248_ while a modal progress dialog with caption text
        /// _f2f8_ blocks the form. Returns Args[0] after success, and null when busy, cancelled or
        /// on an exception.
        /// </summary>
        public object _f1291_(object[] Args, bool cancel_button, string _f2f8_)
        {
            try
            {
                lock (_f1248_)
                {
                    // If the worker is still busy, nothing is started and the method falls through
                    // to return null.
                    if (!_f1248_.IsBusy)
                    {
                        // The worker is started before the dialog is shown. ShowDialog only
                        // returns once _f150e_ closes the dialog, or the user presses the cancel
                        // button, which is enabled only when cancel_button is true.
                        _f1248_.RunWorkerAsync(Args);
                        _f10d9_ = new _c1e5_(GalriVia.SharedResources.TransProg(_f2f8_));
                        _f10d9_._f101e_.Enabled = cancel_button;
                        var r = _f10d9_.ShowDialog(this);
                        // The field is cleared so that a later completion event finds no dialog to
                        // close.
                        _f10d9_ = null;
                        if (r != DialogResult.OK)
                        {
                            // Any result other than OK asks the worker to stop. The method then
                            // returns null.
                            _f1248_.CancelAsync();
                        } else
                        {
                            var ret = Args[0];
                            return ret;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Marks components that need a domain or component license not present in DomainPaths.
        /// Covers every project circuit, or only active_circ when it has no project. Returns true
        /// when at least one component was marked.
        /// </summary>
        public bool _f150f_(FTCircuit active_circ)
        {
            try
            {
                var path_proj = _f7d6_(active_circ);

                // Each entry is a substring matched against a component's MoName. Licensed domains
                // remove their entries below.
                var additional_licenses = new List<string>()
                {
                    "Hyd.",
                    "Pneu.",
                    "Semiconductor.",
                    ".Capacitor",
                    ".Resistor",
                    ".Inductor",
                    ".Transformer",
                    ".Oscilloscope",
                    ".ThreePhaseAlternator",
                    ".CapacitorMotor",
                    "ET.Actuator.DC_",
                    "EngineTestBench",
                    "nousMotor",
                    "InductionMotor",
                    "UniversalMotor",
                    "ControllerLimiter",
                    "Add3Amplifier",
                    "ControllerDerivator",
                    "DifferentialAmplifier",
                    "ControllerIntegrator",
                    "ControllerPT",
                    "ControllerGain",
                    "ControllerHysteresis",
                    "WattMeter",
                    "PowerFactorMeter",
                    "Switch.Motor"
                };

                // "hyd" and "pneu" each free one prefix, while "et" frees all of the remaining
                // electrical and controller entries.
                if (DomainPaths.ContainsKey("hyd"))
                    additional_licenses.Remove("Hyd.");

                if (DomainPaths.ContainsKey("pneu"))
                    additional_licenses.Remove("Pneu.");

                if (DomainPaths.ContainsKey("et"))
                {
                    additional_licenses.Remove("Semiconductor.");
                    additional_licenses.Remove(".Capacitor");
                    additional_licenses.Remove(".Resistor");
                    additional_licenses.Remove(".Inductor");
                    additional_licenses.Remove(".Transformer");
                    additional_licenses.Remove(".Oscilloscope");
                    additional_licenses.Remove(".ThreePhaseAlternator");
                    additional_licenses.Remove(".CapacitorMotor");
                    additional_licenses.Remove("ET.Actuator.DC_");
                    additional_licenses.Remove("EngineTestBench");
                    additional_licenses.Remove("nousMotor");
                    additional_licenses.Remove("InductionMotor");
                    additional_licenses.Remove("UniversalMotor");
                    additional_licenses.Remove("ControllerLimiter");
                    additional_licenses.Remove("Add3Amplifier");
                    additional_licenses.Remove("ControllerDerivator");
                    additional_licenses.Remove("DifferentialAmplifier");
                    additional_licenses.Remove("ControllerIntegrator");
                    additional_licenses.Remove("ControllerPT");
                    additional_licenses.Remove("ControllerGain");
                    additional_licenses.Remove("ControllerHysteresis");
                    additional_licenses.Remove("WattMeter");
                    additional_licenses.Remove("PowerFactorMeter");
                    additional_licenses.Remove("Switch.Motor");
                }

                // With every extra license present, no check is made at all and nothing is marked.
                if (additional_licenses.Count == 0)
                    return false;

                // note: we need to precalculate the classnames of the components in all the several
                // domains but if we do this all the time, it can be very slow, so we precalculate it
                // if it doesns't exist and then add it to the entire dictionary
                if (allowed_classes == null)
                {
                    // The class set is built only once and reused while allowed_classes is
                    // non-null. Later changes to DomainPaths are not reflected in it.
                    allowed_classes = new Dictionary<string, bool>();
                    foreach (string dom_name in DomainPaths.Keys)
                    {
                        // A domain key is reduced to its upper-cased first letter to match
                        // ComponentTypes domains. Example: "pneu" becomes "P", so every type whose
                        // domains contain "P" adds its class name.
                        var dom = dom_name.Substring(0, 1).ToUpper();
                        if (DomainPaths.ContainsKey(dom_name))
                        {
                            foreach (var c in _f809_.ComponentTypes)
                                if (c.domains.Contains(dom) && !String.IsNullOrEmpty(c._f1239_))
                                    allowed_classes[c._f1239_] = true;
                        }
                    }
                }

                List<FTCircuit> all_circs = new List<FTCircuit>();

                if (path_proj != null)
                    foreach (FTCircuit c in path_proj._f32a9_)
                        all_circs.Add(c);
                else
                    all_circs.Add(active_circ);

                bool ret = true;
                foreach (FTCircuit c in all_circs)
                {
                    // changed starts true and turns false when any component of this circuit is
                    // marked, which triggers a redraw below.
                    bool changed = true;
                    foreach (var comp in c.Components)
                        if (comp._f2633_ != null && !String.IsNullOrEmpty(comp._f2633_.MoName))
                        {
                            // A model class outside every licensed domain is marked. Otherwise the
                            // class is allowed but may still contain a restricted substring.
                            if (!allowed_classes.ContainsKey(comp._f2633_.MoName))
                            {
                                comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.UnlicensedDomainComponent);
                                ret = changed = false;
                            }
                            else
                            {
                                // Example: with no "et" key, a MoName containing ".Resistor"
                                // matches an entry and is marked. The loop stops at the first
                                // match.
                                for (var i = 0; i < additional_licenses.Count; i++)
                                    if (comp._f2633_.MoName.Contains(additional_licenses[i]))
                                    {
                                        comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.UnlicensedDomainComponent);
                                        ret = changed = false;
                                        break;
                                    }
                            }

                            // These two flags are checked only for components that have a model
                            // name. They demand the hydraulic or pneumatic license independently
                            // of the class tests.
                            if (comp._f2a6d_ && !DomainPaths.ContainsKey("hyd"))
                            {
                                comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.UnlicensedDomainComponent);
                                ret = changed = false;
                            }
                            if (comp._f2a6e_ && !DomainPaths.ContainsKey("pneu"))
                            {
                                comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.UnlicensedDomainComponent);
                                ret = changed = false;
                            }
                        }

                    // A marked circuit other than the active one goes through _f555_, while the
                    // active circuit has all its views redrawn.
                    if (!changed)
                        if (c != active_circ)
                            _f555_(c);
                        else
                            InvalidateAllViews(active_circ, false);
                }

                // ret is true only when nothing was marked, so the result is inverted.
                return !ret;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Marks components of type Component that have flag _f2a74_ set but no model name. Same
        /// circuit scope, redraw rule and inverted result as _f150f_.
        /// </summary>
        public bool _f152d_(FTCircuit active_circ)
        {
            try
            {
                var path_proj = _f7d6_(active_circ);

                List<FTCircuit> all_circs = new List<FTCircuit>();

                if (path_proj != null)
                    foreach (FTCircuit c in path_proj._f32a9_)
                        all_circs.Add(c);
                else
                    all_circs.Add(active_circ);

                bool ret = true;
                foreach (FTCircuit c in all_circs)
                {
                    bool changed = true;
                    foreach (var comp in c.Components)
                        if (comp._f2633_ == null || String.IsNullOrEmpty(comp._f2633_.MoName))
                            if (comp._f26c6_ == FTObject.ObjectType.Component && comp._f2a74_)
                            {
                                comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.UnlicensedDomainComponent);
                                ret = changed = false;
                            }

                    if (!changed)
                        if (c != active_circ)
                            _f555_(c);
                        else
                            InvalidateAllViews(active_circ, false);
                }

                return !ret;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Builds a message set limited to _f2671_ and runs FTCircuit._f152e_ with it. Returns true
        /// as soon as one circuit reports true.
        /// </summary>
        public bool _f152e_(FTCircuit active_circ)
        {
            try
            {
                var path_proj = _f7d6_(active_circ);

                var vinfo = new FTCircuit._c11a_();
                // A message is enabled when any of its nonzero masks lies wholly inside the
                // matching _f2671_ mask. Example: mask 0b0110 against 0b1110 gives 0b0110, so it
                // is enabled; mask 0b0001 gives 0, so that part fails.
                foreach (var m in vinfo._f245f_)
                    if (
                        ((int)m._f2444_ != 0 && ((int)m._f2444_ & FTComponent.ComponentGraphics._f2671_) == (int)m._f2444_) ||
                        ((int)m._f2445_ != 0 && ((int)m._f2445_ & FTConnector._c145_._f2671_) == (int)m._f2445_) ||
                        ((int)m._f2446_ != 0 && ((int)m._f2446_ & FTLine._c124_._f2671_) == (int)m._f2446_)
                        )
                        m._f2441_ = true;
                    else
                        m._f2441_ = false;

                if (path_proj != null && path_proj._f32a9_ != null)
                {
                    foreach (FTCircuit c in path_proj._f32a9_)
                    {
                        // In project mode the first circuit that reports true goes through _f555_,
                        // and the remaining circuits are not checked.
                        if (FTCircuit._f152e_(c.Components, c, _f10b3_, c._f1ba5_._f2620_(), path_proj, vinfo))
                        {
                            _f555_(c);
                            return true;
                        }
                    }
                    return false;
                }

                // Without a project only active_circ is checked, and no project is passed.
                return FTCircuit._f152e_(active_circ.Components, active_circ, _f10b3_, active_circ._f1ba5_._f2620_(), null, vinfo);
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Checks a drawing for warnings, shows the warning dialog and applies the user's choice.
        /// Returns false when no warnings were found or on an exception. Returns true when the
        /// dialog was shown or the background run was abandoned, and sets cancelled when the user
        /// closed the dialog with Cancel.
        /// </summary>
        bool _f152f_(FTCircuit circ, bool only_selected_warnings, bool show_no_warning_message, bool only_fatals, out bool cancelled)
        {
            try
            {
                cancelled = false;
                if (circ != null)
                {
                    var path_proj = _f7d6_(circ);
                    // A project with a circuit list switches the size test and the check itself to
                    // cover the whole project.
                    var big_project = path_proj != null && path_proj._f32a9_ != null;

                    // Repaints pending areas before a possibly long synchronous check.
                    this.Update();

                    // Drawings under 500 components check with this message set, and larger ones
                    // in fatal-only mode too. In fatal-only mode, a message stays enabled only when
                    // its component mask overlaps _f2671_. Connector and line masks are ignored
                    // here, unlike in _f152e_.
                    var vinfo = new FTCircuit._c11a_();
                    foreach (var m in vinfo._f245f_) m._f2441_ = true;
                    if (only_fatals)
                    {
                        foreach (var m in vinfo._f245f_)
                            if (((int)m._f2444_ & FTComponent.ComponentGraphics._f2671_) == 0)
                                m._f2441_ = false;
                            else
                                m._f2441_ = true;
                    }

                    // Example: a circuit of 300 components in a project whose _f3297_ returns 700
                    // entries fails the second test and runs on the worker.
                    const int TOL = 500;
                    if (circ.Components.Count < TOL &&
                        (!big_project || path_proj._f32a9_._f3297_().Length < TOL))
                    {
                        FTCircuit._f243f_(circ.Components, circ, _f10b3_, circ._f1ba5_._f2620_(), big_project ? path_proj : null, vinfo, null);
                    }
                    else
                    {
                        // if it is busy we wait until it completes
                        if (_f1247_.IsBusy && !_f149c_(ref _f10dc_))
                        {
                            // allow to cancel the busy thread and close the progress window
                            _f1247_.CancelAsync();

                            // Returns true without counting warnings, and cancelled stays false.
                            return true;
                        }

                        // _f216f_ and _f2171_ bracket the background run; _f2171_ is called
                        // whether or not the wait succeeded.
                        circ._f216f_();
                        // The slots follow the order that _f1505_ reads. Outside fatal-only mode,
                        // a new message set is passed instead of vinfo.
                        _f1247_.RunWorkerAsync(new object[] { circ.Components, circ, circ._f1ba5_._f2620_(), big_project ? path_proj : null, only_fatals ? vinfo : new FTCircuit._c11a_() });
                        // A failed wait stops the worker and returns true, skipping the warning
                        // count.
                        if (!_f149c_(ref _f10dc_))
                        {
                            _f1247_.CancelAsync();
                            circ._f2171_();
                            return true;
                        } else
                        {
                            circ._f2171_();
                        }
                    }

                    // Redraws so the flags set by the check become visible before the counts are
                    // shown.
                    InvalidateAllViews(circ, false);

                    // count the warnings of each kind
                    var show_warnings = false;
                    // Counting uses the persistent message set in _f11e2_, not vinfo. Each message
                    // counts every component, connector and attached line whose flags match its
                    // nonzero mask.
                    foreach (var m in _f11e2_._fc41_._f245f_)
                    {
                        m._f2442_ = 0;
                        foreach (FTComponent comp in circ.Components)
                        {
                            // With only_selected_warnings, messages not enabled keep a count of
                            // zero.
                            if ((!only_selected_warnings || m._f2441_) && (int)m._f2444_ != 0 && comp.GraphProps._f267b_(m._f2444_))
                                m._f2442_++;
                            foreach (FTConnector conn in comp)
                            {
                                if ((!only_selected_warnings || m._f2441_) && (int)m._f2445_ != 0 && conn.GraphProps._f267b_(m._f2445_))
                                    m._f2442_++;
                                if ((!only_selected_warnings || m._f2441_) && (int)m._f2446_ != 0 && conn.line != null && conn.line.GraphProps._f267b_(m._f2446_))
                                    m._f2442_++;
                            }
                        }
                        if (m._f2442_ > 0)
                            show_warnings = true;
                    }
                    if (show_warnings)
                    {
                        // A circuit that is not the active diagram's goes through _f555_ before
                        // the dialog opens.
                        if (circ != _f1202_._f288_)
                            _f555_(circ);

                        var dlg = new _c3b_(_f11e2_._fc41_);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // With _f1118_ set, OK only marks the circuit as changed. Otherwise
                            // the masks of every enabled message are OR-ed together and passed to
                            // _f267e_ on each component, connector and line.
                            if (_f11e2_._f1118_)
                                circ.SetChangedFlag();
                            else
                            {
                                // Example: two enabled messages with component masks 0b0010 and
                                // 0b1000 give bitmask_fix_comp = 0b1010.
                                var bitmask_fix_comp = 0;
                                var bitmask_fix_conn = 0;
                                var bitmask_fix_line = 0;
                                foreach (var m in _f11e2_._fc41_._f245f_)
                                    if (m._f2441_)
                                    {
                                        bitmask_fix_comp |= (int)m._f2444_;
                                        bitmask_fix_conn |= (int)m._f2445_;
                                        bitmask_fix_line |= (int)m._f2446_;
                                    }
                                foreach (FTComponent comp in circ.Components)
                                {
                                    comp.GraphProps._f267e_(bitmask_fix_comp);
                                    foreach (FTConnector conn in comp)
                                    {
                                        conn.GraphProps._f267e_(bitmask_fix_conn);
                                        if (conn.line != null)
                                            conn.line.GraphProps._f267e_(bitmask_fix_line);
                                    }
                                }
                            }
                            InvalidateAllViews(circ, false);
                        }
                        else
                            cancelled = true;

                    }
                    else
                    {
                        // The message box appears only when the caller asked for it, and false is
                        // returned either way.
                        if (show_no_warning_message)
                            MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageNoDrawingWarning"), "FluidSIM",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
            }

            // An exception anywhere reports cancelled and false.
            cancelled = true;
            return false;
        }

        /// <summary>
        /// Checks the active diagram's circuit with every message counted, and reports when there
        /// are no warnings. The result is discarded.
        /// </summary>
        private void _f1534_(object sender, System.EventArgs e)
        {
            if (_f1202_ != null)
            {
                try
                {
                    bool cancel;
                    _f152f_(_f1202_._f288_, false, true, false, out cancel);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Delegates to _f1534_, so both events run the same drawing check.
        /// </summary>
        private void _f1536_(object sender, System.EventArgs e)
        {
            _f1534_(sender, e);
        }
    }
}
