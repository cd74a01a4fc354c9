/*
 * Handles clicks and commands on running simulations. Each simulation is found by scanning
 * SimTimer for timers whose Tag is a _c1d4_._c1da_, and that object's _f531_ lists the circuits it
 * drives. _f1664_ is the main entry: it finds the simulation that holds the clicked circuit. It
 * then either records the touch and runs the component's MouseDown/MouseUp handlers through
 * _CheckFTEventHandler, or, with Diagnosis active and _f1202_._f288_ neither Stop nor None, treats
 * the click as a repair of an "error_mode" parameter. Several methods derive the current
 * simulation time as _f203b_ seconds plus the wall-clock time elapsed since _f3388_.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Media;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Threading;
using GalriVia;
using static GalriVia._c1d4_;
using static GalriVia._c166_._c167_;
using GalriVia.OS;
using static GalriVia._c1ca_;
using System.Drawing;
using System.Management;

namespace EvviVan
{
    public partial class _c86_ : Form
    {
        /// <summary>
        /// When _f1202_ exists, has a non-null _f2b1_ and _f2b2_ is above 1, this steps back by
        /// calling _f608_ with _f2b2_ minus one (3 gives 2). Otherwise it falls through to toggling
        /// the state and then calling _f1641_.
        /// </summary>
        private void StepBackOrSimulate_Click(object sender, EventArgs e)
        {
            // Because the test is strictly greater than 1, this path never passes a value below 1
            // to _f608_.
            if (_f1202_ != null && _f1202_._f2b1_ != null && _f1202_._f2b2_ > 1)
            {
                _f1202_._f608_(_f1202_._f2b2_ - 1);
                return;
            }
            // The toggle runs before _f1641_, and both receive the original sender and event
            // arguments.
            toolStripItemToggleState_Click(sender, e);
            _f1641_(sender, e);
        }

        /// <summary>
        /// Flips _f1797_'s check mark and swaps SharedResources._f1110_ to match. Unchecking
        /// replaces that value with "XX", and checking again restores what was there before.
        /// </summary>
        private void toolStripMenuItemRepairModeActive_Click(object sender, EventArgs e)
        {
            _f1797_.Checked = !_f1797_.Checked;
            if (!_f1797_.Checked)
            {
                // The current value is saved before "XX" overwrites it. Without this, a later
                // check could not restore it.
                _f165b_ = SharedResources._f1110_;
                SharedResources._f1110_ = "XX";
            }
            else
                SharedResources._f1110_ = _f165b_;

            // _f1277_ runs after either branch, so it always sees the updated _f1110_.
            _f1277_();
        }

        /// <summary> Returns the simulation data that belongs to the delivered circuit </summary>
        /// <param name="circ"> which circult to check </param>
        /// <returns></returns>
        public GalriVia._c1d4_._c1da_ _f165d_(GalriVia.FTCircuit circ)
        {
            // Returns the first simulation whose _f531_ contains circ. It returns null when no
            // timer matches, or when anything in the scan throws, because the empty catch swallows
            // the exception.
            try
            {
                foreach (System.Windows.Forms.Timer t in SimTimer)
                {
                    // Timers whose Tag is not a simulation object are skipped.
                    if (t.Tag is GalriVia._c1d4_._c1da_)
                    {
                        GalriVia._c1d4_._c1da_ xsimtick = (GalriVia._c1d4_._c1da_)t.Tag;

                        // The first match wins. If a circuit appeared in two simulations, only the
                        // earlier timer's object is returned.
                        if (xsimtick._f531_.Contains(circ))
                            return xsimtick;
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary> Stops the simulation that contains the supplied circuit at the current simulation time </summary>
        /// <param name="circ"></param>
        public void StopSimulationForCircuit(GalriVia.FTCircuit circ)
        {
            // Unlike _f165d_, this loop has no try/catch, so an exception here reaches the caller.
            foreach (System.Windows.Forms.Timer t in SimTimer)
            {
                if (t.Tag is GalriVia._c1d4_._c1da_)
                {
                    GalriVia._c1d4_._c1da_ xsimtick = (GalriVia._c1d4_._c1da_)t.Tag;

                    double helpseconds = xsimtick._f203b_;
                    DateTime dtn = DateTime.Now;
                    TimeSpan ts = dtn.Subtract(xsimtick._f3388_);

                    // Current simulation time in seconds. For example, _f203b_ = 12.5 with 1500 ms
                    // elapsed since _f3388_ gives s = 14.0.
                    double s = helpseconds + (ts.TotalMilliseconds / 1000);


                    // s is computed for every simulation timer but only used for the first one
                    // holding circ. The break ends the scan after that single request.
                    if (xsimtick._f531_.Contains(circ))
                    {
                        xsimtick.RequestUpdate(s); break;
                    }
                }
            }
        }


        /// <summary> This method sets the end time of each simulation. </summary>
        /// <param name="endTime"></param>
        public void StopSimulation(long endTime)
        {
            // Every simulation timer gets the same endTime, whichever circuits it drives.
            foreach (System.Windows.Forms.Timer t in SimTimer)
            {
                if (t.Tag is GalriVia._c1d4_._c1da_)
                {
                    GalriVia._c1d4_._c1da_ xsimtick = (GalriVia._c1d4_._c1da_)t.Tag;

                    xsimtick.RequestUpdate(endTime);
                }
            }
        }

        /// <summary>
        /// Only acts on Distributor or _e133_ components. It copies the int "posNoWanted" value
        /// into "posNo", snapshots each connector's centre, and then shifts the attached line ends
        /// of connectors whose centre no longer matches the snapshot.
        /// </summary>
        private void UpdateDistributorConnections(GalriVia.FTCircuit fTCircuit, FTComponent _compo, GalriVia._c1d4_._c1da_ xsimtick, Dictionary<string, GalriVia._c1d4_._c1da_._c1dc_> sounds)
        {
            try
            {
                if ((_compo._f26c6_ == FTObject.ObjectType.Distributor || _compo._f26c6_ == FTObject.ObjectType._e133_))
                {
                    // Continues only when "posNoWanted" exists and is an FTParameterInt.
                    _c194_ p = _compo._f2633_._f9bb_("posNoWanted");
                    if (p != null && p is FTParameterInt)
                    {
                        _compo._f2633_._f2a24_("posNo", ((FTParameterInt)p)._f2de3_);

                        // Connector handling continues only when _f809_._f2e07_ returns non-null
                        // for this component.
                        var props = _f809_._f2e07_(_compo);
                        if (props != null)
                        {
                            Dictionary<Int64, PointD> gx = new Dictionary<Int64, PointD>();
                            gx.Clear();
                            // Snapshot of connector centres keyed by connector ID. A repeated ID
                            // makes Add throw, and the outer catch then ends the whole update.
                            foreach (FTConnector cx in _compo) gx.Add(cx.ID, cx.Center);

                            // Lines are only moved when IsCompComplete reports the component
                            // complete against the circuit's component list.
                            if (GalriVia._c1d4_.IsCompComplete(_compo, fTCircuit.Components))
                            {
                                foreach (FTConnector cx in _compo)
                                    if (cx.connection != null)
                                    {
                                        // Connectors without a connection are skipped. If this
                                        // side has no line, or its line lacks point data, the
                                        // connected connector on the other side is used instead.
                                        FTConnector px = cx;
                                        if (px.line == null || px.line.GraphProps.point == null)
                                            if (px.connection != null) px = px.connection;

                                        if (gx.ContainsKey(cx.ID))
                                        {
                                            PointD gpx = gx[cx.ID];
                                            // The line's points are saved before moving; its end
                                            // is shifted and its route tidied only when its
                                            // connector actually moved.
                                            px.line._f26c3_();
                                            // _f2c54_ compares each coordinate against the
                                            // snapshot. A difference in X or Y moves the line end
                                            // by the delta, e.g. a centre going from (10,20) to
                                            // (14,20) shifts it by (4,0).
                                            if (!(GalriVia.FTCompare._f2c54_(cx.Center.X, gpx.X) && GalriVia.FTCompare._f2c54_(cx.Center.Y, gpx.Y)))
                                            {
                                                px._f2b52_(cx, cx.Center.X - gpx.X, cx.Center.Y - gpx.Y);
                                                px.line._f26b0_();
                                            }
                                        }
                                    }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Propagates a switch change to other components with a non-null MoName and _f2a4a_ set
        /// whose connected connector has type _e1d4_ and the same non-empty designation. It
        /// searches every circuit of the same simulation.
        /// </summary>
        private void SyncLinkedSwitches(GalriVia.FTCircuit fTCircuit, FTComponent _compo, GalriVia._c1d4_._c1da_ xsimtick, Dictionary<string, GalriVia._c1d4_._c1da_._c1dc_> sounds)
        {
            try
            {
                // Both the source and each linked component must have a non-null MoName and
                // _f2a4a_ true.
                if (_compo._f2633_.MoName != null && _compo._f2a4a_)
                {
                    _c194_ mode = _compo._f2633_._f9bb_("mode");
                    if (mode != null && mode is FTParameterInt)
                    {
                        // wantEqual is true when the source's current mode equals its
                        // int_start_val. Linked components then get their own start value;
                        // otherwise they get the opposite one.
                        bool wantEqual = ((FTParameterInt)mode)._f2de3_ == ((FTParameterInt)mode).int_start_val;
                        FTConnector connStart = _compo.connectedCon();
                        // Without a connected connector of type _e1d4_ with a designation, there
                        // is nothing to match and no component is changed.
                        if (connStart != null && connStart._f1d68_ == FTObject._c297_._e1d4_ && !string.IsNullOrEmpty(connStart.designation))
                        {
                            foreach (FTCircuit c in xsimtick._f531_)
                                foreach (FTComponent compN in c.Components)
                                {
                                    // The source is excluded by reference, so it is never
                                    // re-evaluated through its own link.
                                    if (!object.ReferenceEquals(compN, _compo) && compN._f2633_.MoName != null && compN._f2a4a_)
                                    {
                                        FTConnector connN = compN.connectedCon();
                                        if (connN != null && connN._f1d68_ == FTObject._c297_._e1d4_ && !string.IsNullOrEmpty(connN.designation)
                                            && connStart.designation == connN.designation)
                                        {
                                            _c194_ modeN = compN._f2633_._f9bb_("mode");
                                            // "mode" must be an int parameter, and the _f2a24_
                                            // call with its int_start_val must return non-null. A
                                            // null result leaves this component untouched.
                                            if (modeN != null && modeN is FTParameterInt && compN._f2633_._f2a24_("mode", ((FTParameterInt)modeN).int_start_val) != null)
                                            {
                                                ((FTParameterInt)modeN).pending = true;
                                                // The new value assumes two states, 0 and 1. With
                                                // int_start_val 0 it becomes 0 or 1 - 0 = 1; with 1
                                                // it becomes 1 or 0. pending is set before the value
                                                // changes.
                                                if (wantEqual)
                                                    ((FTParameterInt)modeN)._f2de3_ = ((FTParameterInt)modeN).int_start_val;
                                                else
                                                    ((FTParameterInt)modeN)._f2de3_ = 1 - ((FTParameterInt)modeN).int_start_val;

                                                var props = _f809_._f2e07_(compN);
                                                if (props != null)
                                                {
                                                    // Only ValueChanged handlers run on the linked
                                                    // component. The shared sounds dictionary gathers
                                                    // any sounds they produce for the caller to play.
                                                    foreach (FTEventHandler eh in props._f2d38_)
                                                        if (eh.type == FTEventHandler.Type.ValueChanged)
                                                            _CheckFTEventHandler(eh, compN, sounds);
                                                }
                                            }
                                        }
                                    }
                                }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns the mouse position into the component's local frame and evaluates one handler with
        /// it. It returns true, and marks the component with state _e13e_ and changed, only when
        /// Eval returns true.
        /// </summary>
        private bool _CheckFTEventHandler(FTEventHandler eh, FTComponent _compo, Dictionary<string, GalriVia._c1d4_._c1da_._c1dc_> sounds)
        {
            bool invalidateAll = false;

            System.Drawing.Point p = Cursor.Position;
            // The screen position becomes DrawPanel client coordinates, then the _f2fb_ offset is
            // removed and the result is divided by _f28d_(). For example, client (250,130) with
            // _f2fb_ (50,30) and _f28d_() = 2 gives (100,50).
            p = _f1202_.DrawPanel.PointToClient(p);
            p.X -= _f1202_._f2fb_.X;
            p.Y -= _f1202_._f2fb_.Y;
            double x = p.X / _f1202_._f28d_();
            double y = p.Y / _f1202_._f28d_();
            RectangleD bb = _compo.GraphProps._f2767_();
            // _f3f1_ applies the component's rotation about its bounding-box centre, so handlers
            // receive unrotated coordinates.
            FTConvert._f3f1_(x, y, _compo.GraphProps.rotation, bb.Center, out x, out y);

            if (eh.Eval(true, eh._f2d42_, _compo._f2633_.Parameter, bb.Center, _compo.GraphProps, _compo.GraphProps._f0_, _compo.GraphProps._f1_,
                   new PointD(x, y), 0, null, sounds, null))
            {
                invalidateAll = true;
                _compo.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
                _compo.changed = true;
            }

            return invalidateAll;
        }

        /// <summary> Handles a click on a component or a line of a circuit while its simulation is running </summary>
        /// <param name="fTCircuit"> The circuit that was clicked </param>
        /// <param name="xcomp"> The clicked component </param>
        /// <param name="_line"> The clicked line </param>
        /// <param name="line_segment"> the line segment where the line was clicked </param>
        /// <param name="repairToBeSelected"> the defect that was chosen to be repaired, or -1 </param>
        /// <returns></returns>
        public bool _f1664_(GalriVia.FTCircuit fTCircuit, FTComponent xcomp, GalriVia.FTLine _line, int line_segment, int repairToBeSelected = -1)
        {
            // falseDefect is the return value and is only set in the diagnosis branches. Ordinary
            // clicks therefore return false, as does any exception swallowed by the outer catch.
            bool falseDefect = false;
            try
            {
                bool invalidateAll = false;

                // Modifier keys are read once, before any handler runs, so handlers cannot change
                // which lists the component joins.
                bool shiftDown = (ModifierKeys & Keys.Shift) == Keys.Shift;
                bool ctrlDown = (ModifierKeys & Keys.Control) == Keys.Control;

                // Only the first simulation containing fTCircuit is handled: the break at the end
                // stops the loop. A continue inside skips the rest of the handling for that timer,
                // including invalidation and sound playback.
                foreach (System.Windows.Forms.Timer t in SimTimer)
                {
                    if (t.Tag is GalriVia._c1d4_._c1da_)
                    {
                        GalriVia._c1d4_._c1da_ xsimtick = (GalriVia._c1d4_._c1da_)t.Tag;

                        double helpseconds = xsimtick._f203b_;
                        DateTime dtn = DateTime.Now;
                        TimeSpan ts = dtn.Subtract(xsimtick._f3388_);

                        // Simulation time at the moment of the click, e.g. _f203b_ 4.0 and 250 ms
                        // elapsed give 4.25. It is computed before any handler runs.
                        double helpsecondsX = helpseconds + (ts.TotalMilliseconds / 1000);

                        if (xsimtick._f531_.Contains(fTCircuit))
                        {
                            // Collects sounds from every handler evaluated during this click, so
                            // they are played together once at the end.
                            Dictionary<string, GalriVia._c1d4_._c1da_._c1dc_> sounds = new Dictionary<string, GalriVia._c1d4_._c1da_._c1dc_>();

                            // In diagnosis mode, use the element that owns the clicked object
                            if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && (_f1202_._f288_._f203a_ != FTCircuit._f2039_.Stop && _f1202_._f288_._f203a_ != FTCircuit._f2039_.None))
                            {
                                // The three owner checks run in sequence. A component owner
                                // replaces xcomp first, and that replacement's own owner is then
                                // tested for connector and line. A line owner clears xcomp so the
                                // line branch below handles the click.
                                if (xcomp != null && xcomp._f2a75_ != null && xcomp._f2a75_._f26c6_ == FTObject.ObjectType.Component)
                                    xcomp = (FTComponent)xcomp._f2a75_;
                                if (xcomp != null && xcomp._f2a75_ != null && xcomp._f2a75_._f26c6_ == FTObject.ObjectType.Connector)
                                    xcomp = ((FTConnector)xcomp._f2a75_).component;
                                if (xcomp != null && xcomp._f2a75_ != null && xcomp._f2a75_._f26c6_ == FTObject.ObjectType.Line)
                                {
                                    _line = (FTLine)xcomp._f2a75_;
                                    xcomp = null;
                                }
                            }

                            // Only components with a _f2633_ and state Normal are handled here.
                            // Anything else falls to the line branch.
                            if (xcomp != null && xcomp._f2633_ != null && xcomp.GraphProps.state == FTComponent.ComponentGraphics.State.Normal)
                            {
                                // A component already in _f3380_ only has its first touch time
                                // stored in touch_sticked_objects; later clicks keep that first
                                // time. Its handlers do not run again.
                                if (xsimtick._f3380_.Contains(xcomp))
                                {
                                    if (!xsimtick.touch_sticked_objects.ContainsKey(xcomp))
                                        xsimtick.touch_sticked_objects.Add(xcomp, DateTime.Now);
                                    continue;
                                }
                                else
                                {
                                    // The mere presence of "no_manual_switch" blocks the click,
                                    // whatever its value.
                                    if (xcomp._f2633_._f9bb_("no_manual_switch") != null)
                                        continue;

                                    var props = _f809_._f2e07_(xcomp);

                                    // Error search time?
                                    if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && (_f1202_._f288_._f203a_ != FTCircuit._f2039_.Stop && _f1202_._f288_._f203a_ != FTCircuit._f2039_.None) && xcomp._f26c6_ == FTObject.ObjectType.Component && xsimtick._f337f_ != null)
                                    {
                                        if (xsimtick._f337f_ != null)
                                        {
                                            // With RepairMode.None, a diagnosis click returns true
                                            // at once without marking anything.
                                            if (xsimtick._f337f_._f2c19_ == _c15a_._c15b_._c15c_.RepairMode.None)
                                                return true;

                                            // Without props or an "error_mode" key, the component
                                            // is marked IncorrectDefect. When _f2a21_ cannot read
                                            // the value, nothing happens and falseDefect stays
                                            // false.
                                            if (props != null && xcomp._f2633_.Parameter.ContainsKey("error_mode"))
                                            {
                                                int tag;
                                                if (xcomp._f2633_._f2a21_("error_mode", out tag))
                                                {
                                                    // testValue starts from the stored _f2c1c_ so an
                                                    // unchanged outcome causes no extra repaint below.
                                                    bool testValue = xsimtick._f337f_._f2c1c_;
                                                    if (xsimtick._f337f_._f2c19_ == _c15a_._c15b_._c15c_.RepairMode._e195_)
                                                    {
                                                        // With a chosen defect, the click is accepted when
                                                        // the component's tag equals the choice or it was
                                                        // already repaired with that value. Any other choice
                                                        // marks IncorrectDefect and returns true.
                                                        if (repairToBeSelected >= 0)
                                                        {
                                                            if (tag == repairToBeSelected || xsimtick._f337f_.repaired_comp_IDs.ContainsKey(xcomp.ID) && xsimtick._f337f_.repaired_comp_IDs[xcomp.ID] == repairToBeSelected)
                                                            {
                                                            }
                                                            else
                                                            {
                                                                xcomp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.IncorrectDefect);
                                                                return true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            int[] a = null;
                                                            string[] b = null;
                                                            // With more than one possible "error_mode" value,
                                                            // _f453_ is called with the labels b and values a,
                                                            // and the method returns false without repairing. A
                                                            // failed lookup or a single value falls through to
                                                            // the repair below.
                                                            if (props.GetValueRange("error_mode", ref a, ref b) && a.Length > 1)
                                                            {
                                                                _f1202_._f453_(xcomp, 0, b, a);
                                                                return false;
                                                            }
                                                        }
                                                    }

                                                    // Set before the check, so a component with tag 0
                                                    // that was never repaired returns true after being
                                                    // marked IncorrectDefect.
                                                    falseDefect = true;
                                                    // Repair the defect and check whether any repairable defect remains
                                                    if (tag != 0 || xsimtick._f337f_.repaired_comp_IDs.ContainsKey(xcomp.ID))
                                                    {
                                                        xcomp._f2633_._f2a24_("error_mode", 0);
                                                        xcomp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.Repaired);
                                                        testValue = false;
                                                        invalidateAll = true;
                                                        // Only a nonzero tag is recorded, so clicking an
                                                        // already repaired component (tag 0) keeps the first
                                                        // recorded value. For example, tag 3 stores 3, and a
                                                        // later click leaves it at 3.
                                                        if (tag != 0)
                                                            xsimtick._f337f_.repaired_comp_IDs[xcomp.ID] = tag;
                                                        // Scans every _f2c25_ entry found in objects. Any
                                                        // component or line whose "error_mode" reads nonzero
                                                        // sets testValue and stops the scan; unreadable or
                                                        // zero entries are skipped.
                                                        foreach (_c15a_._c15b_._c15c_._c15d_ rd in xsimtick._f337f_._f2c25_)
                                                            if (xsimtick.objects.ContainsKey(rd.ID))
                                                            {
                                                                FTObject obj = xsimtick.objects[rd.ID];
                                                                if (obj != null)
                                                                {
                                                                    if (obj is FTComponent)
                                                                    {
                                                                        FTComponent oc = (FTComponent)obj;
                                                                        if (!oc._f2633_._f2a21_("error_mode", out tag) || tag == 0)
                                                                            continue;
                                                                        else
                                                                        {
                                                                            testValue = true;
                                                                            break;
                                                                        }
                                                                    }
                                                                    else
                                                                    if (obj is FTLine)
                                                                    {
                                                                        FTLine ol = (FTLine)obj;
                                                                        if (ol._f2633_._f2a21_("error_mode", out tag) && tag != 0)
                                                                        {
                                                                            testValue = true;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        // falseDefect becomes true only when no defect
                                                        // remains. With two defects, repairing the first
                                                        // returns false, and repairing the second returns
                                                        // true.
                                                        falseDefect = !testValue;
                                                    }
                                                    else
                                                        xcomp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.IncorrectDefect);

                                                    // _f2c1c_ is written and all views are repainted
                                                    // only when the result changed.
                                                    if (testValue != xsimtick._f337f_._f2c1c_)
                                                    {
                                                        xsimtick._f337f_._f2c1c_ = testValue;
                                                        InvalidateAllViews(fTCircuit, true);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                xcomp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.IncorrectDefect);
                                                falseDefect = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A plain click adds the component to _f3380_, and Ctrl
                                        // adds it to _f3381_. Shift alone adds it to neither;
                                        // Shift+Ctrl adds it only to _f3381_.
                                        if (!shiftDown && !ctrlDown)
                                            xsimtick._f3380_.Add(xcomp);
                                        if (ctrlDown)
                                            xsimtick._f3381_.Add(xcomp);

                                        if (props != null)
                                        {
                                            // Every MouseDown handler returning true marks a
                                            // change. Linked switches are synced for _f2a4a_
                                            // components. Otherwise, outside Start, a Distributor
                                            // or _e133_ has its connections updated and no further
                                            // MouseDown handlers run.
                                            foreach (FTEventHandler eh in props._f2d38_)
                                                if (eh.type == FTEventHandler.Type.MouseDown)
                                                    if (_CheckFTEventHandler(eh, xcomp, sounds))
                                                    {
                                                        invalidateAll = true;
                                                        if (xcomp._f2a4a_) SyncLinkedSwitches(fTCircuit, xcomp, xsimtick, sounds);
                                                        else
                                                        if (fTCircuit._f203a_ != GalriVia.FTCircuit._f2039_.Start)
                                                            if ((xcomp._f26c6_ == FTObject.ObjectType.Distributor || xcomp._f26c6_ == FTObject.ObjectType._e133_))
                                                            {
                                                                UpdateDistributorConnections(fTCircuit, xcomp, xsimtick, sounds);
                                                                break;
                                                            }
                                                    }

                                            // MouseUp handlers run only when no MouseDown handler
                                            // changed anything and the circuit is not in Start.
                                            if (!invalidateAll && fTCircuit._f203a_ != GalriVia.FTCircuit._f2039_.Start)
                                            {
                                                foreach (FTEventHandler eh in props._f2d38_)
                                                    if (eh.type == FTEventHandler.Type.MouseUp)
                                                        if (_CheckFTEventHandler(eh, xcomp, sounds))
                                                        {
                                                            invalidateAll = true;
                                                            if (xcomp._f2a4a_) SyncLinkedSwitches(fTCircuit, xcomp, xsimtick, sounds);
                                                        }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                              if (_line != null && SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && (_f1202_._f288_._f203a_ != FTCircuit._f2039_.Stop && _f1202_._f288_._f203a_ != FTCircuit._f2039_.None) && xsimtick._f337f_ != null)
                            {
                                // Mirrors the component branch, with some differences. A chosen
                                // defect is accepted only when it equals the line's tag, with no
                                // repaired list consulted. A repair needs a nonzero tag and
                                // records nothing in repaired_comp_IDs. _f2679_ records the
                                // clicked segment with each mark.
                                if (xsimtick._f337f_._f2c19_ == _c15a_._c15b_._c15c_.RepairMode.None)
                                    return true;

                                var props = _f809_._f2e07_(_line);
                                // A line without props, parameters or an "error_mode" key is
                                // marked IncorrectDefect on the clicked segment.
                                if (props != null && _line._f2633_ != null && _line._f2633_.Parameter != null && _line._f2633_.Parameter.ContainsKey("error_mode"))
                                {
                                    int tag;
                                    if (_line._f2633_._f2a21_("error_mode", out tag))
                                    {
                                        bool testValue = xsimtick._f337f_._f2c1c_;
                                        if (xsimtick._f337f_._f2c19_ == _c15a_._c15b_._c15c_.RepairMode._e195_)
                                        {
                                            if (repairToBeSelected >= 0)
                                            {
                                                // Any tag other than the chosen defect marks the
                                                // segment IncorrectDefect and returns true.
                                                if (tag == repairToBeSelected)
                                                {
                                                }
                                                else
                                                {
                                                    _line.GraphProps._f267c_(GalriVia.FTLine._c124_._f2670_.IncorrectDefect); _line.GraphProps._f2679_ = line_segment;
                                                    return true;
                                                }
                                            }
                                            else
                                            {
                                                int[] a = null;
                                                string[] b = null;
                                                if (props.GetValueRange("error_mode", ref a, ref b) && a.Length > 1)
                                                {
                                                    // The selection request carries line_segment so the
                                                    // choice refers to the clicked segment; the method
                                                    // then returns false without repairing.
                                                    _f1202_._f453_(_line, line_segment, b, a);
                                                    return false;
                                                }
                                            }
                                        }

                                        // Repair the defect and check whether any repairable defect remains
                                        if (tag != 0)
                                        {
                                            // The repair clears "error_mode" and marks the segment
                                            // Repaired. testValue is then recomputed from every
                                            // remaining defect object, as in the component branch.
                                            _line._f2633_._f2a24_("error_mode", 0);
                                            _line.GraphProps._f267c_(GalriVia.FTLine._c124_._f2670_.Repaired); _line.GraphProps._f2679_ = line_segment;
                                            testValue = false;
                                            invalidateAll = true;
                                            foreach (_c15a_._c15b_._c15c_._c15d_ rd in xsimtick._f337f_._f2c25_)
                                                if (xsimtick.objects.ContainsKey(rd.ID))
                                                {
                                                    FTObject obj = xsimtick.objects[rd.ID];

                                                    if (obj != null)
                                                    {
                                                        if (obj is FTComponent)
                                                        {
                                                            FTComponent oc = (FTComponent)obj;
                                                            if (!oc._f2633_._f2a21_("error_mode", out tag) || tag == 0)
                                                                continue;
                                                            else
                                                            {
                                                                testValue = true;
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        if (obj is FTLine)
                                                        {
                                                            FTLine ol = (FTLine)obj;
                                                            if (ol._f2633_._f2a21_("error_mode", out tag) && tag != 0)
                                                            {
                                                                testValue = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            // True only when the scan found no remaining nonzero
                                            // "error_mode", i.e. this was the last defect.
                                            falseDefect = !testValue;
                                        }
                                        else
                                        {
                                            // A line with tag 0 is not defective, so the click
                                            // counts as a wrong defect.
                                            _line.GraphProps._f267c_(GalriVia.FTLine._c124_._f2670_.IncorrectDefect); _line.GraphProps._f2679_ = line_segment;
                                            falseDefect = true;
                                        }

                                        // As with components, _f2c1c_ is only written, and views
                                        // repainted, when the result changed.
                                        if (testValue != xsimtick._f337f_._f2c1c_)
                                        {
                                            xsimtick._f337f_._f2c1c_ = testValue;
                                            InvalidateAllViews(fTCircuit, true);
                                        }
                                    }
                                }
                                else
                                {
                                    _line.GraphProps._f267c_(GalriVia.FTLine._c124_._f2670_.IncorrectDefect); _line.GraphProps._f2679_ = line_segment;
                                    falseDefect = true;
                                }
                            }

                            // The touch changed the circuit: stop at the current time when in start state, otherwise start a new cycle
                            if (invalidateAll)
                            {
                                // helpsecondsX was taken before the handlers ran, so the requested
                                // stop time excludes the time they took. Outside Start, only the
                                // _f338e_ flag is set.
                                if (fTCircuit._f203a_ == GalriVia.FTCircuit._f2039_.Start)
                                    xsimtick.RequestUpdate(helpsecondsX);
                                else
                                    xsimtick._f338e_ = true;

                                // Repaints with false after the change. The diagnosis paths
                                // instead passed true when _f2c1c_ changed.
                                InvalidateAllViews(fTCircuit, false);
                            }

                            // "valve.wav" is kept only when the circuit state is _e57_.
                            if (fTCircuit._f203a_ != GalriVia.FTCircuit._f2039_._e57_) sounds.Remove("valve.wav");

                            // If we want to activate the soundplayer, we need sounds
                            if (sounds.Count > 0)
                            {
                                // The whole dictionary goes to _c1ea_._f350b_ in one call.
                                GalriVia.OS._c1ea_._f350b_(sounds);
                            }

                            // Stops after the first simulation that contained the circuit, even if
                            // later timers also list it.
                            break;
                        }
                    }
                }
            }
            catch { }
            // Reached after normal handling or after a swallowed exception, returning whatever
            // falseDefect held at that point.
            return falseDefect;
        }
    }
}
