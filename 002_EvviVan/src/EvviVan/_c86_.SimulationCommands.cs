/*
 * Runs the simulation commands of the main form: start, resume, run, step, stop, reset and
 * advance. A start first runs a memory check that may release parameter bitmaps. It then relinks
 * parts and bitmaps, checks the drawing, and builds a simulation object, optionally loaded with
 * diagnosis errors. That object goes into the Tag of a 25 ms WinForms Timer kept in SimTimer. The
 * other commands find their simulation by scanning SimTimer for the Timer whose simulation
 * contains the active circuit. While that Timer is enabled, stop, run and reset only record a
 * request in _f3384_, and once it is stopped they act directly; circuits flagged WBT_SWF_FILE are
 * driven through methods on _f1202_ instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;
using FTDomainTools;
using System.IO;
using System.Diagnostics;
using EasyPort;

namespace EvviVan
{
    public partial class _c86_ : Form
    {
        #region Methods
        /// <summary>
        /// Starts a simulation for _f1202_._f288_ when that circuit is in state None, resumes it
        /// when it is in _e57_, and does nothing in any other state. Every failure returns silently
        /// or after a message box, and the outer catch swallows any exception. Callers such as
        /// _f1655_, _f1657_ and _f1658_ can therefore only tell that a start happened by checking
        /// whether the circuit state left None afterwards.
        /// </summary>
        private void _f1641_(object sender, EventArgs e)
        {
            try
            {
                if (SharedResources._f2554_)
                {
                    // When SharedResources._f2554_ is set, each of _f1286_, _f1287_ and _f1288_ is
                    // passed to _f137b_, which also adds to numRunning. Any true result, a count
                    // above 1, or all three fields being null blocks the start.
                    int numRunning = 0;
                    if (_f1286_ != null && _f137b_(_f1286_, ref numRunning)) return;
                    if (_f1287_ != null && _f137b_(_f1287_, ref numRunning)) return;
                    if (_f1288_ != null && _f137b_(_f1288_, ref numRunning)) return;
                    if (numRunning > 1) return;
                    if (_f1286_ == null && _f1287_ == null && _f1288_ == null) return;
                }
                if (_f1202_ != null && _f1202_._f288_ != null)
                {
                    // _f1212_ runs on every call that has a circuit, before the branch on the file
                    // flag and the circuit state.
                    _f1212_(_f1202_);

                    // Bitwise flag test: WBT_SWF_FILE circuits are never simulated here. When
                    // _f361_ reports Stop or _e57_ and _f363_ returns true, only _f121a_ is
                    // called.
                    if ((_f1202_._f288_._f1ba5_._f261b_ & _f2616_.WBT_SWF_FILE) != 0)
                    {
                        Didactic._fbbb_ whiteBoardDesignerAppState = _f1202_._f361_();
                        if ((whiteBoardDesignerAppState == Didactic._fbbb_.Stop || whiteBoardDesignerAppState == Didactic._fbbb_._e57_) && _f1202_._f363_()) _f121a_();
                    }
                    else
                    {
                        //Simulation started
                        if (_f1202_._f288_._f203a_ == FTCircuit._f2039_.None)
                        {
                            // The memory check runs before any linking. _f164f_ may dispose
                            // parameter bitmaps of circuits in state None, this one included, and
                            // the bitmap linking below runs after it.
                            if (!_f164f_(_f1202_._f288_))
                            {
                                // Replacing ". " with a newline puts each sentence of the
                                // translated text on its own line of the box.
                                MessageBox.Show(SharedResources.TransProg("~MessageLowMemorySimulationNotStarted").Replace(". ", "\n"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // compat.kb in the _f2592_ folder is reloaded only when its last write
                            // time is later than that of the loaded _f809_. A missing, older or
                            // equally old file keeps the current _f809_.
                            string extFile = Path.Combine(SharedResources._f2592_, "compat.kb");
                            if (File.Exists(extFile)) if (File.GetLastWriteTime(extFile).CompareTo(_f809_.LastWriteTime) > 0)
                                {
                                    _c1eb_ projExt = new _c1eb_(null);
                                    _f809_ = projExt._f3914_(extFile);
                                    _f809_._f17bc_ = _f17bc_; //Also propagate extension parts
                                }
                            // _f7d6_ may return null, and then the circuit is simulated alone.
                            // Otherwise every circuit in simProj._f32a9_ takes part, so later
                            // steps repeat their work for each of them.
                            FTProject simProj = _f7d6_(_f1202_._f288_);
                            _f164d_(_f1202_._f288_); //Terminate pending bitmaps generation
                            if (simProj != null && simProj._f32a9_ != null) //Terminate pending bitmaps generation
                                foreach (FTCircuit circ in simProj._f32a9_)
                                    if (circ != _f1202_._f288_) _f164d_(circ);
                            // A project is prepared by one call to _f147e_. A lone circuit instead
                            // goes through the two static FTCircuit passes, with null for the
                            // project and the callbacks.
                            if (simProj != null) _f147e_(simProj);
                            else
                            {
                                FTCircuit._f2496_(_f1202_._f288_.Components, _f1202_._f288_._f1ddc_, null);
                                bool linkResult = false;
                                FTCircuit._f23f5_(_f1202_._f288_.Components, _f1202_._f288_, simProj, null, null, ref linkResult, null);
                            }
                            // areBitmapsStillMissing is shared by all _f23f0_ calls. Once one
                            // circuit leaves it true, the remaining project circuits are skipped
                            // and the background worker below takes over.
                            bool areBitmapsStillMissing = false;
                            int bitmapCount = 0;
                            FTCircuit._f23f0_(_f1202_._f288_.Components, _f1202_._f288_, ref bitmapCount, 30.0, true, ref areBitmapsStillMissing, true, false, null); //Link bitmaps
                            if (!areBitmapsStillMissing && simProj != null && simProj._f32a9_ != null) //Link bitmaps for all other circuits in the simulated projects
                            {
                                foreach (FTCircuit circ in simProj._f32a9_)
                                    if (circ != _f1202_._f288_)
                                    {
                                        FTCircuit._f23f0_(circ.Components, circ, ref bitmapCount, 30.0, true, ref areBitmapsStillMissing, true, false, null);
                                        if (areBitmapsStillMissing) break;
                                    }
                            }
                            // Missing bitmaps go to the _f1249_ worker as an object array of
                            // components, circuit and project. _f149c_ on _f10dc_ decides whether
                            // to go on: it is checked before launching when the worker is already
                            // busy, and again after launching. A false result cancels the worker
                            // and abandons the start.
                            if (areBitmapsStillMissing)
                            {
                                if (_f1249_.IsBusy && !_f149c_(ref _f10dc_))
                                {
                                    _f1249_.CancelAsync();
                                    return;
                                }
                                _f1249_.RunWorkerAsync(new object[] { _f1202_._f288_.Components, _f1202_._f288_,simProj });
                                if (!_f149c_(ref _f10dc_))
                                {
                                    _f1249_.CancelAsync();
                                    return;
                                }
                            }
                            // The checks run in a fixed order, each refusal showing its own
                            // message: unlicensed technology (_f150f_), then unsupported
                            // components (_f152d_), then drawing errors (_f152e_).
                            if (_f150f_(_f1202_._f288_))
                                MessageBox.Show(SharedResources.TransProg("~MessageUnlicensedTechSimulationNotStarted"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else if (_f152d_(_f1202_._f288_))
                                MessageBox.Show(SharedResources.TransProg("~MessageUnsupportedComponentsSimulationNotStarted"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                if (_f152e_(_f1202_._f288_))
                                {
                                    MessageBox.Show(SharedResources.TransProg("~MessageDrawingErrorSimulationNotStarted"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // After a drawing error, _f152f_ runs with its fourth argument
                                    // true, first on this circuit and then on the other project
                                    // circuits. It stops at the first that reports a zero-length
                                    // case, and the simulation is not started on this path.
                                    bool isZeroLengthFound;
                                    _f152f_(_f1202_._f288_, false, false, true,out isZeroLengthFound);
                                    FTCircuit ch = _f1202_._f288_;
                                    if (!isZeroLengthFound && simProj != null && simProj._f32a9_ != null)
                                        foreach (FTCircuit c in simProj._f32a9_)
                                            if (c != ch)
                                            {
                                                _f152f_(c, false, false, true, out isZeroLengthFound);
                                                if (isZeroLengthFound) break;
                                            }
                                }
                                else
                                {
                                    bool isZeroLengthFound;
                                    // Here _f152f_ runs with its first argument true, and its
                                    // result counts as a merge error. Results are ORed over the
                                    // project's circuits, and the scan stops early once a
                                    // zero-length case is reported.
                                    bool hasMergeError = _f152f_(_f1202_._f288_, true, false, false, out isZeroLengthFound);
                                    FTCircuit ch = _f1202_._f288_;
                                    if (!isZeroLengthFound && simProj != null && simProj._f32a9_ != null)
                                        foreach (FTCircuit c in simProj._f32a9_)
                                            if (c != ch)
                                            {
                                                if (_f152f_(c, true, false, false, out isZeroLengthFound)) hasMergeError = true;
                                                if (isZeroLengthFound) break;
                                            }

                                    // A zero-length case blocks the start without asking. Merge
                                    // errors alone only ask the user, and the start goes on with
                                    // Yes. Short-circuit evaluation shows the dialog only when
                                    // hasMergeError is true.
                                    if (!isZeroLengthFound && (!hasMergeError || MessageBox.Show(SharedResources.TransProg("~QuestionDrawingWarningsStartSimulationAnyway"), "FluidSIM",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                                    {
                                        // The structure data comes from the project's circuit list
                                        // when there is one, otherwise from _f1e91_ on the single
                                        // circuit.
                                        _c1d4_._c1d5_ strucComponents = (simProj != null && simProj._f32a9_ != null) ? simProj._f32a9_._f3269_ : _f1202_._f288_._f1e91_(null);

                                        // The Timer is created here but only wired up and started
                                        // at the very end, after StartSimulation succeeded and the
                                        // oscilloscope dialogs are bound. _f165e_ is handed to the
                                        // simulation as its SimStateChangedDelegate.
                                        Timer circuitTimer = new Timer();
                                        _c1d4_._c1da_ sim = (simProj != null) ?
                                            new _c1d4_._c1da_(simProj, _f809_, _f10b3_, new _c1d4_._c1da_.SimStateChangedDelegate(_f165e_)) :
                                            new _c1d4_._c1da_(_f1202_._f288_, _f809_, _f10b3_, new _c1d4_._c1da_.SimStateChangedDelegate(_f165e_));
                                        
                                        // The simulation gets a clone of strucComponents. _f3345_
                                        // is set on that clone only when _f3348_ is set, using
                                        // SelectUpperBound with 0.000001 and 0.001.
                                        sim._f3387_ = strucComponents.Clone();
                                        if (strucComponents._f3348_) sim._f3387_._f3345_ = sim.SelectUpperBound(0.000001, 0.001);

                                        //Fault diagnosis: read in error components and activate them
                                        if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
                                        {
                                            try
                                            {
                                                // The error set is read through _f16e9_ for the
                                                // first circuit of the simulation only. _f2c1c_
                                                // starts false and repaired_comp_IDs is emptied;
                                                // _f2c1c_ becomes true once at least one listed
                                                // error has been applied.
                                                _c15a_._c15b_._c15c_ errCampaign = _f16e9_(sim._f531_[0]);
                                                if (errCampaign != null)
                                                {
                                                    sim._f337f_ = errCampaign;
                                                    errCampaign._f2c1c_ = false;
                                                    errCampaign.repaired_comp_IDs.Clear();
                                                    // Each error is matched against sim.objects by ID.
                                                    // Unknown IDs, null objects, and objects that are
                                                    // neither FTComponent nor FTLine are skipped. An
                                                    // exception for one error is swallowed, so the
                                                    // remaining errors are still tried.
                                                    foreach (_c15a_._c15b_._c15c_._c15d_ err in errCampaign._f2c25_)
                                                    {
                                                        try
                                                        {
                                                            if (sim.objects.ContainsKey(err.ID))
                                                            {
                                                                FTObject fo = sim.objects[err.ID];
                                                                if (fo != null)
                                                                {
                                                                    if (fo is FTComponent)
                                                                    {
                                                                        FTComponent fc = (FTComponent)fo;
                                                                        // The error counts only when setting error_mode to
                                                                        // _f2c23_ returns non-null, and only then are its
                                                                        // extra parameters copied, converted by type. Real
                                                                        // and integer parameters go through GetMoUnitValue,
                                                                        // _c19a_ through _f2de2_ and _c199_ through _f2def_;
                                                                        // any other type is ignored.
                                                                        if (fc._f2633_._f2a24_("error_mode", err._f2c23_) != null)
                                                                        {
                                                                            if (err._f3924_ != null && err._f3924_.Count > 0)
                                                                            {
                                                                                foreach (_c166_._c167_._c194_ p in err._f3924_.Values)
                                                                                {
                                                                                    if (p is _c166_._c167_.FTParameterReal)
                                                                                        fc._f2633_._f2a24_(p.name, p.GetMoUnitValue());
                                                                                    if (p is _c166_._c167_.FTParameterInt)
                                                                                        fc._f2633_._f2a24_(p.name, p.GetMoUnitValue());
                                                                                    if (p is _c166_._c167_._c19a_)
                                                                                        fc._f2633_._f2a24_(p.name, ((_c166_._c167_._c19a_)p)._f2de2_);
                                                                                    if (p is _c166_._c167_._c199_)
                                                                                        fc._f2633_._f2a24_(p.name, p._f2def_());
                                                                                }
                                                                            }
                                                                            // Set for every applied error, so it stays false
                                                                            // only when none of the listed errors could be
                                                                            // placed.
                                                                            errCampaign._f2c1c_ = true;
                                                                        }
                                                                    }
                                                                    if (fo is FTLine)
                                                                    {
                                                                        FTLine fl = (FTLine)fo;
                                                                        // Same handling as for components above, applied to
                                                                        // lines through their own _f2633_.
                                                                        if (fl._f2633_._f2a24_("error_mode", err._f2c23_) != null)
                                                                        {
                                                                            if (err._f3924_ != null && err._f3924_.Count > 0)
                                                                            {
                                                                                foreach (_c166_._c167_._c194_ p in err._f3924_.Values)
                                                                                {
                                                                                    if (p is _c166_._c167_.FTParameterReal)
                                                                                        fl._f2633_._f2a24_(p.name, p.GetMoUnitValue());
                                                                                    if (p is _c166_._c167_.FTParameterInt)
                                                                                        fl._f2633_._f2a24_(p.name, p.GetMoUnitValue());
                                                                                    if (p is _c166_._c167_._c19a_)
                                                                                        fl._f2633_._f2a24_(p.name, ((_c166_._c167_._c19a_)p)._f2de2_);
                                                                                    if (p is _c166_._c167_._c199_)
                                                                                        fl._f2633_._f2a24_(p.name, p._f2def_());
                                                                                }
                                                                            }
                                                                            errCampaign._f2c1c_ = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                }                                               
                                            }
                                            catch {}
                                        }
                                       
                                        // All EasyPorts are closed only when no other simulation
                                        // Timer exists, so a simulation that is already running
                                        // keeps its ports.
                                        if (SimTimer.Count < 1) EasyPort.EPInterface.CloseAllEasyPorts();
                                        Dictionary<long, bool> blockedParts;
                                        int validDeviceInitRes = 0;
                                        // Holding Shift while the command fires sets
                                        // restoreEnssPumps for StartSimulation.
                                        bool restoreEnssPumps = (ModifierKeys & Keys.Shift) == Keys.Shift;
                                        // StartSimulation returns 0 on success. -7 gets its own
                                        // message, and any other non-zero value a generic warning,
                                        // after which the simulation is aborted. The last argument
                                        // is the milliseconds elapsed since _f10cd_ divided by
                                        // 2574.
                                        if ((validDeviceInitRes = sim.StartSimulation(out blockedParts, restoreEnssPumps, DateTime.Now.Subtract(_f10cd_).TotalMilliseconds / 2574)) != 0)
                                        {
                                            _f121a_();
                                            if (validDeviceInitRes == -7) MessageBox.Show("DLL Version mismatch.", "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            else MessageBox.Show(SharedResources.TransProg("~MessageSimulationError"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            sim.AbortSimulation();
                                            _f121a_();
                                            return;
                                        }
                                        // Blocked parts do not fail the start by themselves,
                                        // because the user may continue anyway. Declining aborts
                                        // the simulation and highlights each blocked ID in every
                                        // simulated circuit where _f3e2_ finds it.
                                        if (blockedParts.Count > 0)
                                        {
                                            if (MessageBox.Show(SharedResources.TransProg("~MessageWarningUnableToInitEasyPort").Replace(". ", "." + Environment.NewLine), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                            {
                                                _f121a_();
                                                sim.AbortSimulation();
                                                foreach (long id in blockedParts.Keys)
                                                {
                                                    foreach (FTCircuit cc in sim._f531_)
                                                    {
                                                        FTComponent fc = cc._f3e2_(id);
                                                        if (fc != null) fc.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);                                                        
                                                    }
                                                }
                                                _f121a_();
                                                return;
                                            }                                            
                                        }
                                        // Each _c17_ entry in _f10b2_ whose circuit belongs to
                                        // this simulation gets _f2ab_(true) and _f2a9_(true).
                                        // _f1654_ calls both with false when the simulation is
                                        // torn down.
                                        foreach (FTCircuit circ in sim._f531_)
                                        {
                                            foreach (_c17_ v in _f10b2_)
                                                if (v._f288_ == circ)
                                                {
                                                    v._f2ab_(true);
                                                    v._f2a9_(true);
                                                }                                            
                                        }
                                        // Open oscilloscope dialogs in _f10f1_ are bound to the
                                        // new simulation through their stored _f5d_ ID. A dialog
                                        // whose ID matches no component in any simulated circuit
                                        // stays unbound.
                                        foreach (Form f in _f10f1_)
                                        {
                                            long id = 0;
                                            if (f is OscilloscopePopUpDlg)
                                            {
                                                id = ((OscilloscopePopUpDlg)f)._f5d_;
                                                foreach (FTCircuit cc in sim._f531_)
                                                {
                                                    FTComponent scope = cc._f3e2_(id);
                                                    // The single-channel case searches every circuit
                                                    // and binds the first scope found.
                                                    if (scope == null) continue;
                                                    ((OscilloscopePopUpDlg)f)._f19d5_(sim, _f166f_(scope));
                                                    break;
                                                }
                                            }
                                            if (f is Oscilloscope2ChPopUpDlg)
                                            {
                                                id = ((Oscilloscope2ChPopUpDlg)f)._f5d_;
                                                FTComponent scope = null;
                                                foreach (FTCircuit cc in sim._f531_)
                                                {
                                                    scope = cc._f3e2_(id);
                                                    if (scope != null) break;
                                                }
                                                if (scope != null) {
                                                    string addName = "";
                                                    FTComponent addVis = null;
                                                    // _f166c_ is asked for channel 2 and returns an ID,
                                                    // filling addVis through the ref argument. Only a
                                                    // positive ID with a non-null designation appends "
                                                    // / " plus that designation to the title. For
                                                    // example, a component designated A turns the title
                                                    // into the _f166f_ text followed by " / A".
                                                    long addId = _f166c_(sim, scope, 2, ref addVis);
                                                    if (addId > 0 && addVis != null && addVis.designation != null) addName = " / " + addVis.designation;
                                                    ((Oscilloscope2ChPopUpDlg)f)._f19d5_(sim, _f166f_(scope) + addName, addId, addVis);
                                                } 
                                            }
                                            if (f is Oscilloscope4ChPopUpDlg)
                                            {
                                                id = ((Oscilloscope4ChPopUpDlg)f)._f5d_;
                                                FTComponent scope = null;
                                                foreach (FTCircuit cc in sim._f531_)
                                                {
                                                    scope = cc._f3e2_(id);
                                                    if (scope != null) break;
                                                }
                                                if (scope != null)
                                                {
                                                    string addName = "";
                                                    FTComponent addVis = null;
                                                    long addId = _f166c_(sim, scope, 2, ref addVis);
                                                    if (addId > 0 && addVis != null && addVis.designation != null) addName = " / " + addVis.designation;
                                                    string addName3 = "";
                                                    FTComponent addVis3 = null;
                                                    // Channels 3 and 4 follow the same rule, so the
                                                    // title gets one suffix per channel that resolves,
                                                    // in channel order.
                                                    long addId3 = _f166c_(sim, scope, 3, ref addVis3);
                                                    if (addId3 > 0 && addVis3 != null && addVis3.designation != null) addName3 = " / " + addVis3.designation;
                                                    string addName4 = "";
                                                    FTComponent addVis4 = null;
                                                    long addId4 = _f166c_(sim, scope, 4, ref addVis4);
                                                    if (addId4 > 0 && addVis4 != null && addVis4.designation != null) addName4 = " / " + addVis4.designation;

                                                    ((Oscilloscope4ChPopUpDlg)f)._f19d5_(sim, _f166f_(scope) + addName + addName3 + addName4, addId, addVis, addId3, addVis3, addId4, addVis4);
                                                }                                                                                                   
                                            }
                                        }

                                        //Start simulation
                                        circuitTimer.Tag = sim;
                                        // The Tag is what every other command searches for, so
                                        // stop, run and reset can reach this simulation only once
                                        // the Timer is in SimTimer. An interval of 25 ms allows up
                                        // to 40 SimulationTimerTick calls per second.
                                        circuitTimer.Tick += new EventHandler(SimulationTimerTick);
                                        circuitTimer.Interval = 25;
                                        circuitTimer.Start();
                                        SimTimer.Add(circuitTimer);
                                        _f121a_();
                                        UpdateSimulationTime(sim);                                        
                                    }
                                }
                            }

                        }
                        else if (_f1202_._f288_._f203a_ == FTCircuit._f2039_._e57_)
                        {
                            // Resume path: the Timer whose simulation contains the active circuit
                            // is restarted. If no Timer matches, nothing happens.
                            foreach (Timer d in SimTimer)
                                if (d.Tag is _c1d4_._c1da_)
                                {
                                    _c1d4_._c1da_ s = (_c1d4_._c1da_)d.Tag;
                                    if (s._f531_.Contains(_f1202_._f288_))
                                    {
                                        bool hadOtherSleepingCircs = false;
                                        // When _f338e_ is set, RequestUpdate is called with
                                        // _f338b_ before resuming. Every simulated circuit is then
                                        // passed to _f1668_ after the Timer restarts.
                                        if (s._f338e_)
                                        {
                                            hadOtherSleepingCircs = true;
                                            s.RequestUpdate(s._f338b_);
                                        }
                                        foreach (FTCircuit circ in s._f531_)
                                            circ._f203a_ = FTCircuit._f2039_.Start;
                                        // _f3385_ is moved back by _f203b_ divided by _f3346_,
                                        // read as seconds and cast to whole milliseconds. For
                                        // example, _f203b_ = 6 and _f3346_ = 2 give 3 s, so
                                        // _f3385_ becomes now minus 3000 ms.
                                        s._f3385_ = DateTime.Now.Subtract(new TimeSpan(0, 0, 0, 0, (int)(s._f203b_ / s._f3387_._f3346_ * 1000)));
                                        d.Start();
                                        _f121a_();
                                        if (hadOtherSleepingCircs)
                                            foreach (FTCircuit circ in s._f531_) _f1668_(circ, null);
                                        break;
                                    }
                                }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Cancels bitmap work tied to one circuit. bw1 is paired with worker _f16fc_ and bw2 with
        /// _f16fb_. Each is cancelled only when its _f124a_ refers to circ and the worker is busy,
        /// with _f124f_ set to 1 before CancelAsync; exceptions are swallowed.
        /// </summary>
        private void _f164d_(FTCircuit circ)
        {
            try
            {
                if (bw1._f124a_ != null && bw1._f124a_._f288_ == circ && _f16fc_.IsBusy) { bw1._f124f_ = 1; _f16fc_.CancelAsync(); }
                if (bw2._f124a_ != null && bw2._f124a_._f288_ == circ && _f16fb_.IsBusy) { bw2._f124f_ = 1; _f16fb_.CancelAsync(); }
            }
            catch { }
        }
        /// <summary>
        /// Same cancellation as _f164d_ for both workers, without the circuit filter.
        /// </summary>
        private void _f164e_()
        {
            try
            {
                if (_f16fc_.IsBusy) { bw1._f124f_ = 1; _f16fc_.CancelAsync(); }
                if (_f16fb_.IsBusy) { bw2._f124f_ = 1; _f16fb_.CancelAsync(); }
            }
            catch { }
        }

        /// <summary>
        /// Decides whether there is enough memory to start sim_circ, freeing parameter bitmaps
        /// along the way. It returns true at once when the _c1ad_._f30e0_ value exceeds three times
        /// private memory. Otherwise it disposes bitmaps that no circuit outside the simulation
        /// still shows and tests again with a lower bar; any exception yields false.
        /// </summary>
        private bool _f164f_(FTCircuit sim_circ)
        {
            try
            {
                // The collection runs first, so the first memory reading is taken after it.
                GC.Collect();
                FTProject currSim = _f7d6_(sim_circ);
                List<long> currSimCircs = new List<long>();
                // The protected set is every circuit of the project when _f20b8_ finds sim_circ in
                // the project's list, otherwise only sim_circ. It stores IDs, so the checks below
                // compare IDs, not references.
                if (currSim != null && currSim._f32a9_ != null && currSim._f32a9_._f20b8_(sim_circ))
                    foreach (FTCircuit c in currSim._f32a9_) currSimCircs.Add(c.ID);
                else currSimCircs.Add(sim_circ.ID);

                //Check memory status 
                Process currProc = Process.GetCurrentProcess();
                long procMem = currProc.PrivateMemorySize64;
                long pageMem = _c1ad_._f30e0_();
                // For example, 400 MB of private memory and a helper value of 1500 MB give 1200 <
                // 1500, so the start is allowed without freeing anything.
                if (3 * procMem < pageMem) return true;

                // Candidates are the project's circuits plus the circuit of each _c17_ entry in
                // _f10b2_, without duplicates. Each addition is wrapped so that one failing entry
                // does not end the collection.
                List<FTCircuit> allLoadedCircs = new List<FTCircuit>(); //Collect all potentially used circuits
                if (currSim != null && currSim._f32a9_ != null)
                {
                    try
                    {
                        foreach (FTCircuit circ in currSim._f32a9_) allLoadedCircs.Add(circ);
                    }
                    catch { }
                }
                if (_f10b2_ != null)
                {
                    foreach (_c17_ frm in _f10b2_)
                    {
                        try
                        {
                            if (frm._f288_ != null && !allLoadedCircs.Contains(frm._f288_)) allLoadedCircs.Add(frm._f288_);
                        }
                        catch { }
                    }
                }
                //copy all currently used bitmaps
                Dictionary<GalriVia._c166_._c167_._c194_._c196_, bool> usedBmps = new Dictionary<_c166_._c167_._c194_._c196_, bool>();
                // Bitmaps referenced by active graphic entries of circuits outside the simulated
                // set are recorded in usedBmps. Neither cleanup below disposes them.
                foreach (FTCircuit circ in allLoadedCircs)
                    if (!currSimCircs.Contains(circ.ID))
                    {
                        foreach (FTComponent comp in circ.Components)
                            if (comp.GraphProps._e13b_ != null)
                            {
                                foreach (FTCircuit._cfa_._cfb_ gr in comp.GraphProps._e13b_.components)
                                    if (gr._f20c6_ != null)
                                    {
                                        foreach (FTCircuit._cfa_._cfb_._cfc_ ggr in gr._f20c6_)
                                            if (ggr != null && ggr.active && ggr._f20b9_ != null)
                                                usedBmps[ggr._f20b9_] = true;
                                    }
                            }
                    }


                //Cautious bitmap cleanup - for all invisible OpenCircuits / Didactics
                foreach (FTCircuit circ in allLoadedCircs)
                    if (circ._f203a_ == FTCircuit._f2039_.None)
                    {
                        // Only circuits in state None are cleaned; when called from _f1641_, this
                        // includes sim_circ itself. The parameter's reference is cleared before
                        // Dispose, so the parameter never keeps a disposed bitmap.
                        foreach (FTComponent comp in circ.Components)
                            if (comp._f2633_ != null && comp._f2633_.Parameter != null)
                            {
                                foreach (GalriVia._c166_._c167_._c194_ par in comp._f2633_.Parameter.Values)
                                    if (par._f20b9_ != null && !usedBmps.ContainsKey(par._f20b9_))
                                    {
                                        GalriVia._c166_._c167_._c194_._c196_ bmp = par._f20b9_;
                                        par._f20b9_ = null;
                                        bmp.Dispose();
                                    }
                            }
                    }

                //Re-check memory status
                procMem = currProc.PrivateMemorySize64;
                pageMem = _c1ad_._f30e0_();

                // The same cleanup runs over the shared GlobalAllParameters table under a lock on
                // it. Entries are gathered in delParams and removed after the loop, because a
                // dictionary cannot change while its keys are being enumerated.
                lock (_c166_._c167_.GlobalAllParameters)
                {
                    try
                    {
                        List<GalriVia._c166_._c167_._c194_> delParams = new List<_c166_._c167_._c194_>();
                        foreach (GalriVia._c166_._c167_._c194_ par in _c166_._c167_.GlobalAllParameters.Keys)
                            if (par._f20b9_ != null && !usedBmps.ContainsKey(par._f20b9_))
                            {
                                GalriVia._c166_._c167_._c194_._c196_ bmp = par._f20b9_;
                                par._f20b9_ = null;
                                bmp.Dispose();
                                delParams.Add(par);
                            }
                        foreach (GalriVia._c166_._c167_._c194_ par in delParams)
                            _c166_._c167_.GlobalAllParameters.Remove(par);
                    }
                    catch { }
                }

                //Re-check memory status
                procMem = currProc.PrivateMemorySize64;
                // Only the readings taken after both cleanups decide the result. For example, 300
                // MB of private memory passes the second test when the helper reports more than
                // 450 MB.
                pageMem = _c1ad_._f30e0_();

                // Start is allowed when private memory is below 200000000 bytes, or when the
                // helper's value is more than 1.5 times private memory. Any exception counts as
                // not enough memory.
                if (procMem < 200000000 || 1.5 * procMem < pageMem) return true;
            }
            catch { }
            // Reached when both tests fail or when anything above threw.
            return false;
        }

        /// <summary>
        /// For WBT_SWF_FILE circuits, _f365_ is tried only from the _e56_ or _e57_ app state, and
        /// _f121a_ runs only when it succeeds. For other circuits, one that is not in state None is
        /// handed to _f1654_.
        /// </summary>
        private void _f1653_(object sender, EventArgs e)
        {
            if (_f1202_ != null && _f1202_._f288_ != null)
            {
                if ((_f1202_._f288_._f1ba5_._f261b_ & _f2616_.WBT_SWF_FILE) != 0)
                {
                    Didactic._fbbb_ whiteBoardDesignerAppState = _f1202_._f361_();
                    if ((whiteBoardDesignerAppState != Didactic._fbbb_._e56_
                        && whiteBoardDesignerAppState != Didactic._fbbb_._e57_)
                        || !_f1202_._f365_()) return;
                    _f121a_();
                }
                else if (_f1202_._f288_._f203a_ != FTCircuit._f2039_.None)
                    _f1654_(_f1202_._f288_);
            }
        }

        /// <summary>
        /// Stops the simulation containing _ffde_, which covers every circuit simulated with it.
        /// While its Timer is enabled, it only records Stop in _f3384_, calls CancelAsync and
        /// returns, skipping the SimTimer check and _f121a_ at the end. Otherwise it tears the
        /// simulation down at once.
        /// </summary>
        public void _f1654_(FTCircuit _ffde_)
        {
            foreach (Timer d in SimTimer)
                if (d.Tag is _c1d4_._c1da_)
                {
                    _c1d4_._c1da_ s = (_c1d4_._c1da_)d.Tag;
                    if (s._f531_.Contains(_ffde_))
                    {
                        if (d.Enabled)
                        {
                            s._f3384_ = FTCircuit._f2039_.Stop;
                            s.CancelAsync();
                            return;
                        }
                        else
                        {
                            // Teardown order: the simulation is aborted and detached from the
                            // Timer before the Timer is stopped, removed and disposed. Removing
                            // from SimTimer inside the foreach works only because the loop breaks
                            // right after, before the enumerator advances again.
                            s.AbortSimulation();
                            d.Tag = null;
                            d.Stop();
                            SimTimer.Remove(d);
                            d.Dispose();
                            // Each circuit of the simulation is reset through FTCircuit._f744_
                            // with its project and _f809_, and its views are invalidated. The
                            // status text returns to edit mode when it is the active circuit.
                            foreach (FTCircuit circ in s._f531_)
                            {
                                foreach (_c17_ v in _f10b2_)
                                    if (v._f288_ == circ)
                                    {
                                        v._f2ab_(false);
                                        v._f2a9_(false);
                                    }
                                FTCircuit._f744_(circ, _f7d6_(circ), _f809_);
                                InvalidateAllViews(circ, false);
                                if (_f1202_ != null && _f1202_._f288_ == circ) _f1354_(SharedResources.TransProg("~StatusEditMode"));
                            }
                            UpdateSimulationTime(s);
                            // s is disposed last, after UpdateSimulationTime has used it.
                            s.Dispose();
                        }
                        break;
                    }
                }
            // _c1a1_._f2e67_ runs only once no simulation Timer remains.
            if (SimTimer.Count < 1)
                _c1a1_._f2e67_();
            _f121a_();
        }

        /// <summary>
        /// For a circuit in Start, Step or _e9e_, it requests _e57_ or calls _f3430_, depending on
        /// whether the Timer is enabled. An _e57_ circuit is resumed through _f1641_, and a circuit
        /// in None is started and then given _f3430_ right away.
        /// </summary>
        private void _f1655_(object sender, EventArgs e)
        {
            if (_f1202_ != null && _f1202_._f288_ != null)
            {
                // From the _e56_ or Stop app state, _f364_ is called and _f121a_ follows only on
                // success; from _e57_, _f363_ is used instead. The method always returns here, so
                // the circuit states below are never checked for these files.
                if ((_f1202_._f288_._f1ba5_._f261b_ & _f2616_.WBT_SWF_FILE) != 0)
                {
                    Didactic._fbbb_ whiteBoardDesignerAppState = _f1202_._f361_();
                    if (whiteBoardDesignerAppState == Didactic._fbbb_._e56_
                        || whiteBoardDesignerAppState == Didactic._fbbb_.Stop)
                    {
                        if (!_f1202_._f364_()) return;
                        _f121a_();
                    }
                    else if (whiteBoardDesignerAppState == Didactic._fbbb_._e57_ && _f1202_._f363_()) _f121a_();
                    return;
                }

                if (_f1202_._f288_._f203a_ == FTCircuit._f2039_.Start || _f1202_._f288_._f203a_ == FTCircuit._f2039_.Step || _f1202_._f288_._f203a_ == FTCircuit._f2039_._e9e_)
                {
                    foreach (Timer d in SimTimer)
                        if (d.Tag is  _c1d4_._c1da_)
                        {
                            _c1d4_._c1da_ s = (_c1d4_._c1da_)d.Tag;
                            if (s._f531_.Contains(_f1202_._f288_))
                            {
                                // An enabled Timer only gets _e57_ recorded in _f3384_, and the
                                // method returns without _f121a_. A stopped Timer gets _f3430_ at
                                // once, followed by view invalidation and a time update.
                                if (d.Enabled)
                                {
                                    s._f3384_ = FTCircuit._f2039_._e57_;
                                    return;
                                }
                                else
                                {
                                    s._f3430_();
                                    foreach (FTCircuit circ in s._f531_) InvalidateAllViews(circ, false);
                                    UpdateSimulationTime(s);
                                }
                                break;
                            }
                        }
                    _f121a_();
                }
                else if (_f1202_._f288_._f203a_ == FTCircuit._f2039_._e57_)
                    _f1641_(sender, e);
                else if (_f1202_._f288_._f203a_ == FTCircuit._f2039_.None)
                {
                    // _f1641_ reports nothing, so a successful start is detected by the state
                    // leaving None. Only then is the new simulation, whose Timer must already be
                    // enabled, looked up and given _f3430_.
                    _f1641_(sender, e);
                    if (_f1202_._f288_._f203a_ != FTCircuit._f2039_.None)
                    {
                        foreach (Timer d in SimTimer)
                            if (d.Tag is  _c1d4_._c1da_)
                            {
                                _c1d4_._c1da_ s = (_c1d4_._c1da_)d.Tag;
                                if (s._f531_.Contains(_f1202_._f288_) && d.Enabled)
                                {
                                    s._f3430_();
                                    UpdateSimulationTime(s);
                                    break;
                                }
                            }
                        _f121a_();
                    }
                }
            }
        }

        /// <summary>
        /// When _f1202_._f2b1_ is set and _f2b2_ is above 1, only _f608_(1) is called. Otherwise,
        /// for a circuit not in None, an enabled Timer gets Reset recorded in _f3384_. With the
        /// Timer stopped, an _e57_ circuit is stopped and passed to _f1655_, and a Start circuit is
        /// stopped and started again.
        /// </summary>
        private void _f1656_(object sender, EventArgs e)
        {
            if (_f1202_ != null)
            {
                if (_f1202_._f2b1_ != null && _f1202_._f2b2_ > 1) _f1202_._f608_(1);
                else if (_f1202_._f288_._f203a_ != FTCircuit._f2039_.None)
                {
                    foreach (Timer d in SimTimer)
                        if (d.Tag is  _c1d4_._c1da_)
                        {
                            _c1d4_._c1da_ s = (_c1d4_._c1da_)d.Tag;
                            if (s._f531_.Contains(_f1202_._f288_))
                            {
                                if (d.Enabled)
                                {
                                    s._f3384_ = FTCircuit._f2039_.Reset;
                                }
                                else if (_f1202_._f288_._f203a_ == FTCircuit._f2039_._e57_)
                                {
                                    // _f1653_ tears the simulation down and removes its Timer from
                                    // SimTimer, which the enclosing loop survives only because it
                                    // breaks right after. _f1655_ then acts on whatever state the
                                    // stop left.
                                    _f1653_(sender, e);
                                    _f1655_(sender, e);
                                }
                                else if(_f1202_._f288_._f203a_ == FTCircuit._f2039_.Start)
                                {
                                    _f1653_(sender, e);
                                    _f1641_(sender, e);
                                }
                                break;
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Puts the active circuit into Step, either directly from Start or _e9e_, or after _f1641_
        /// has started a None circuit or resumed an _e57_ one. In those cases Step is set only if
        /// the state is no longer None, and a circuit already in Step is left unchanged.
        /// </summary>
        private void _f1657_(object sender, EventArgs e)
        {
            if (_f1202_ != null && _f1202_._f288_ != null)
            {
                if ((_f1202_._f288_._f1ba5_._f261b_ & _f2616_.WBT_SWF_FILE) != 0)
                {
                    Didactic._fbbb_ whiteBoardDesignerAppState = _f1202_._f361_();
                    if (whiteBoardDesignerAppState == Didactic._fbbb_._e56_
                        || whiteBoardDesignerAppState == Didactic._fbbb_.Stop)
                    {
                        if (!_f1202_._f364_()) return;
                        _f121a_();
                    }
                    else if (whiteBoardDesignerAppState == Didactic._fbbb_._e57_ && _f1202_._f363_()) _f121a_();
                    return;
                }

                if (_f1202_._f288_._f203a_ == FTCircuit._f2039_.Start || _f1202_._f288_._f203a_ == FTCircuit._f2039_._e9e_)
                {
                    _f1202_._f288_._f203a_ = FTCircuit._f2039_.Step;
                    _f121a_();
                }
                else if (_f1202_._f288_._f203a_ == FTCircuit._f2039_.None)
                {
                    _f1641_(sender, e);
                    if (_f1202_._f288_._f203a_ != FTCircuit._f2039_.None)
                        _f1202_._f288_._f203a_ = FTCircuit._f2039_.Step;
                }
                else if (_f1202_._f288_._f203a_ == FTCircuit._f2039_._e57_)
                {
                    _f1641_(sender, e);
                    if (_f1202_._f288_._f203a_ != FTCircuit._f2039_.None)
                        _f1202_._f288_._f203a_ = FTCircuit._f2039_.Step;
                }
            }            
        }

        /// <summary>
        /// Same pattern as _f1657_ with _e9e_ as the target state. Only Start switches directly; a
        /// circuit in Step or _e9e_ is left alone.
        /// </summary>
        private void _f1658_(object sender, EventArgs e)
        {
            if (_f1202_ != null && _f1202_._f288_ != null)
            {
                if ((_f1202_._f288_._f1ba5_._f261b_ & _f2616_.WBT_SWF_FILE) != 0)
                {
                    Didactic._fbbb_ whiteBoardDesignerAppState = _f1202_._f361_();
                    if (whiteBoardDesignerAppState == Didactic._fbbb_._e56_
                        || whiteBoardDesignerAppState == Didactic._fbbb_.Stop)
                    {
                        if (!_f1202_._f364_()) return;
                        _f121a_();
                    }
                    else if (whiteBoardDesignerAppState == Didactic._fbbb_._e57_ && _f1202_._f363_()) _f121a_();
                    return;
                }

                if (_f1202_._f288_._f203a_ == FTCircuit._f2039_.Start)
                {
                    _f1202_._f288_._f203a_ = FTCircuit._f2039_._e9e_;
                    _f121a_();
                }
                else if (_f1202_._f288_._f203a_ == FTCircuit._f2039_.None)
                {
                    _f1641_(sender, e);
                    if (_f1202_._f288_._f203a_ != FTCircuit._f2039_.None)
                        _f1202_._f288_._f203a_ = FTCircuit._f2039_._e9e_;
                }
                else if (_f1202_._f288_._f203a_ == FTCircuit._f2039_._e57_)
                {
                    _f1641_(sender, e);
                    if (_f1202_._f288_._f203a_ != FTCircuit._f2039_.None)
                        _f1202_._f288_._f203a_ = FTCircuit._f2039_._e9e_;
                }
            }
        }

        /// <summary>
        /// Advances _f1202_ with _f608_ while _f2b2_ is below the last index of _f2b1_. At the end,
        /// or without _f2b1_, it stops and then starts the simulation again. For example, with five
        /// entries, _f2b2_ = 3 leads to _f608_(4), and _f2b2_ = 4 triggers the restart.
        /// </summary>
        private void _f1659_(object sender, EventArgs e)
        {
            if (_f1202_ != null && _f1202_._f2b1_ != null && _f1202_._f2b2_ < _f1202_._f2b1_.Length - 1) _f1202_._f608_(_f1202_._f2b2_ + 1);
            else
            {
                _f1653_(sender, e);
                _f1641_(sender, e);
            }
        }
        #endregion//Methods
    }
}
