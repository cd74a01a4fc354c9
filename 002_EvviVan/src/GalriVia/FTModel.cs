/*
 * Moves values between circuit parameters and external I/O (EasyPort boards, OPC items, DDE items
 * and gamepads), and drives component graphics from parameter values. A parameter index is the
 * shared key: it selects the parameter in parameters, its component in parameter_components and
 * its device in the per-kind input and output dictionaries, and most loops walk indexes 1 to
 * parameters.Count. Input methods pull device registers or item text into parameters and report
 * whether anything changed; output methods push one value and report whether a device value
 * changed; reset, close, dispose and deregister methods tear the connections down. Two polling
 * methods use the _f3388_ timestamp to report "still syncing" for up to 500 ms, and the last
 * method starts the background worker under a lock. Most methods swallow exceptions, the bool ones
 * then returning false.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GalriVia
{
    using FTCircuitComp = GalriVia._c166_._c167_;
    using FTParameterDescription = GalriVia._c166_._c167_._c194_;
    using FTParameterInt = GalriVia._c166_._c167_.FTParameterInt;
    using FTParameterReal = GalriVia._c166_._c167_.FTParameterReal;
    using EasyportCircuit = EasyPort.EPInterface.EasyPortDevice;

    public partial class _c1d4_
    {
        /// <summary>
        /// FTModel contains the logic for the fluid circuit simulation as well as
        ///  related features such as EasyPort, OPC and DDE I/O.
        /// </summary>
        public partial class _c1da_ : System.Collections.IEnumerable, IDisposable
        {
            #region Methods

            /// <summary>
            /// Sets or clears one bit of a multi-pin output component's BITMASK_OUT integer from
            /// the int parameter at index i, then copies the low byte of the mask to digital_out1
            /// of the EasyPort module named by the pin's own component. Returns true only when that
            /// module's output byte actually changed. ep receives the output device found through
            /// _f291b_, or stays null when a lookup fails first. An exception is swallowed and
            /// yields false, but ep may already be assigned by then.
            /// </summary>
            bool _f3442_(int i, FTParameterInt param_int, out EasyportCircuit ep)
            {
                bool any_change = false;
                ep = null;
                try
                {
                    // Index i must be registered as one pin of a multi-pin output. The entry gives
                    // the owning component and the bit position, and _f291b_ must map that
                    // component to the parameter index whose EasyPort output is used.
                    if (multi_pin_outputs.ContainsKey(i))
                    {
                        _s43_ mp = multi_pin_outputs[i];
                        FTComponent mp_comp = mp._f33d2_;
                        if (_f291b_.ContainsKey(mp_comp))
                        {
                            int bit = mp.bit;
                            int bitmask, module_no;
                            // The current mask is read from the component, so bits set by earlier
                            // calls for other pins of the same component are kept.
                            if (mp_comp._f2633_._f2a21_("BITMASK_OUT", out bitmask))
                            {
                                FTComponent bit_comp = parameter_components[i];
                                if (bit_comp != null)
                                {
                                    // A module number from relay_mp_module_mapping, keyed by the
                                    // pin component's ID, takes precedence over the pin
                                    // component's own EZP_MOD property.
                                    if (this.relay_mp_module_mapping.ContainsKey(bit_comp.ID))
                                        module_no = this.relay_mp_module_mapping[bit_comp.ID];
                                    else
                                        bit_comp._f2633_._f2a21_("EZP_MOD", out module_no);
                                    // Module numbers read from the mapping or the property are one
                                    // lower than the keys of _modules_used, so EZP_MOD 0 selects
                                    // key 1.
                                    module_no++;

                                    // The device comes from the EasyPort outputs of the index that
                                    // _f291b_ gives for the multi-pin component, not from index i
                                    // itself.
                                    ep = this.parameter_easyport_outputs[_f291b_[mp_comp]];
                                    // Any value above zero sets the bit and zero or less clears
                                    // it. For bit 3, mask 5 (0b0101) becomes 13 (0b1101) when set,
                                    // and 13 goes back to 5 when cleared.
                                    if (param_int._f2de3_ > 0)
                                        bitmask |= (int)Math.Pow(2, bit);
                                    else
                                        bitmask &= ~(int)Math.Pow(2, bit);

                                    // Writing the mask back keeps BITMASK_OUT in step with the bit
                                    // just changed; the next call for another pin of this
                                    // component builds on it.
                                    mp_comp._f2633_._f2a24_("BITMASK_OUT", bitmask);

                                    // Nothing is written when the module is not in _modules_used.
                                    // The byte cast keeps only bits 0 to 7, so a pin at bit 8 or
                                    // higher does not affect the output byte.
                                    if (ep._modules_used.ContainsKey(module_no))
                                        if (ep._modules_used[module_no]._digital_out1._output != (byte)bitmask)
                                        {
                                            // Only the stored output byte changes here; the true
                                            // result and ep let the caller act on the device.
                                            ep._modules_used[module_no]._digital_out1._output = (byte)bitmask;
                                            any_change = true;
                                        }
                                }
                            }
                        }
                    }
                }
                catch { }
                return any_change;
            }

            /// <summary>
            /// Copies the on/off state of the int parameter at index i into the sub-graphs its
            /// component encloses. When the component's _f26e5_ is set and its flags contain
            /// "enclosing", each name in enclosedSubs that exists in grafcet_sub_graphs gets an
            /// ActivatedByStep slot. The slot holds the component's name while the value is above
            /// zero, and an empty string once it is zero or less. Unknown names are skipped and
            /// exceptions are swallowed.
            /// </summary>
            void _f3443_(int i, FTParameterInt param_int)
            {
                try
                {
                    // Indexes without a component leave every sub-graph untouched.
                    if (!parameter_components.ContainsKey(i)) return;

                    FTComponent comp = parameter_components[i];
                    if (comp._f26e5_)
                    {
                        string flags = comp._f2633_._f2a22_("flags");
                        if (!string.IsNullOrEmpty(flags) && flags.Contains("enclosing"))
                        {
                            string enclosed_subs = comp._f2633_._f2a22_("enclosedSubs");
                            if (!string.IsNullOrEmpty(enclosed_subs))
                            {
                                // Commas, spaces and semicolons all separate names and empty
                                // pieces are dropped, so "A, B;C" yields A, B and C.
                                string[] subs_list = enclosed_subs.Split(", ;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                if (subs_list != null && subs_list.Length > 0)
                                {
                                    foreach (string substr in subs_list)
                                        if (grafcet_sub_graphs.ContainsKey(substr))
                                        {
                                            FTComponent bsub = grafcet_sub_graphs[substr];

                                            // On activation the slot dictionary is created if
                                            // needed and the key is added or overwritten. On
                                            // deactivation the key is only blanked, never removed,
                                            // and a sub-graph without slots is left alone.
                                            if (param_int._f2de3_ > 0)
                                            {
                                                if (bsub.Slots == null) bsub.Slots = new Dictionary<string, string>();
                                                string name = comp._f2633_._f2a22_("name");
                                                string parent_subg = comp._f2633_._f2a22_("subGrafcet");
                                                // Inside a parent sub-graph the name gets that
                                                // sub-graph as a prefix, so "S3" in subGrafcet "2"
                                                // is recorded as "G2.S3"; at top level the plain
                                                // name is stored.
                                                if (!string.IsNullOrEmpty(parent_subg))
                                                    name = "G" + parent_subg + "." + name;
                                                if (bsub.Slots.ContainsKey("ActivatedByStep"))
                                                    bsub.Slots["ActivatedByStep"] = name;
                                                else bsub.Slots.Add("ActivatedByStep", name);
                                            }
                                            else
                                                if (bsub.Slots != null && bsub.Slots.ContainsKey("ActivatedByStep"))
                                                    bsub.Slots["ActivatedByStep"] = "";
                                        }
                                }
                            }
                        }
                    }
                }
                catch { }
            }

            /// <summary>
            /// Drives the graphics of the component at index i from parameter i and reports whether
            /// the run should pause. For each layer with animations, every transform bound to this
            /// parameter's name is recomputed, moved connectors drag their connection lines along,
            /// and attached objects are repositioned. Afterwards the class's ValueChanged handlers
            /// run, and any change forces a hover update and calls editValueChanged. The result is
            /// true only for a full-screen editor component whose int "active" parameter equals 3
            /// and whose pause_on_false flag is set. Exceptions yield false.
            /// </summary>
            bool _f3444_(int i, Dictionary<string, _c1dc_> sounds)
            {
                bool pause_run = false;
                try
                {
                    if (parameter_components.ContainsKey(i))
                    {
                        bool any_change = false;
                        FTComponent comp = parameter_components[i];
                        foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
                            if (layer.Animations != null)
                            {
                                // Connector centres are captured by ID before the layer transforms
                                // change, so the loop below can measure how far each connector
                                // moved. If capturing fails, the snapshot is emptied and no
                                // connector on this layer is moved.
                                Dictionary<long, PointD> old_connectors = new Dictionary<long, PointD>();
                                try
                                {
                                    if (layer._f2884_ != null)
                                        foreach (FTConnector con in layer._f2884_) old_connectors.Add(con.ID, con.Center);
                                }
                                catch { old_connectors.Clear(); }
                                // An animation applies only when its bound name equals this
                                // parameter's name. Scale runs linearly from 1 at value 0 to the
                                // multiplier at value 1. With multiplier 0.2 and value 0.5, 1 -
                                // 0.5 * (1 - 0.2) gives 0.6.
                                if (!string.IsNullOrEmpty(layer.Animations.ScaleX._f27b3_)
                                    && layer.Animations.ScaleX._f27b3_ == parameters[i].name)
                                {
                                    double new_sx = 1.0 - (parameters[i].GetMoUnitValue() * (1.0 - layer.Animations.ScaleX.Multiplier));
                                    // The layer is written and a change flagged only when
                                    // FTCompare._f2c54_ reports old and new values as different,
                                    // so repeated calls with the same value leave any_change
                                    // false.
                                    if (!FTCompare._f2c54_(layer._f0_, new_sx))
                                    {
                                        layer._f0_ = new_sx;
                                        any_change = true;
                                    }
                                }
                                if (!string.IsNullOrEmpty(layer.Animations.ScaleY._f27b3_)
                                    && layer.Animations.ScaleY._f27b3_ == parameters[i].name)
                                {
                                    double new_sy = 1.0 - (parameters[i].GetMoUnitValue() * (1.0 - layer.Animations.ScaleY.Multiplier));
                                    if (!FTCompare._f2c54_(layer._f1_, new_sy))
                                    {
                                        layer._f1_ = new_sy;
                                        any_change = true;
                                    }
                                }
                                if (!string.IsNullOrEmpty(layer.Animations.Rotation._f27b3_) 
                                    && layer.Animations.Rotation._f27b3_ == parameters[i].name)
                                {
                                    // Rotation is value times multiplier with no base term, so
                                    // value 0.5 and multiplier 90 give 45, and value 0 gives 0.
                                    double new_rot = parameters[i].GetMoUnitValue() * layer.Animations.Rotation.Multiplier;
                                    if (!FTCompare._f2c54_(layer.rotation, new_rot))
                                    {
                                        layer.rotation = new_rot;
                                        any_change = true;
                                    }
                                }
                                if (!string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_)
                                    && layer.Animations._f27b4_._f27b3_ == parameters[i].name)
                                {
                                    // X and Y offsets follow the same value-times-multiplier rule
                                    // as rotation. When attached objects are placed, they are
                                    // multiplied by the component's _f0_ and _f1_.
                                    double new_xoff = parameters[i].GetMoUnitValue() * layer.Animations._f27b4_.Multiplier;
                                    if (!FTCompare._f2c54_(layer._f3dc_, new_xoff))
                                    {
                                        layer._f3dc_ = new_xoff;
                                        any_change = true;
                                    }
                                }
                                if (!string.IsNullOrEmpty(layer.Animations._f27b5_._f27b3_)
                                    && layer.Animations._f27b5_._f27b3_ == parameters[i].name)
                                {
                                    double new_yoff = parameters[i].GetMoUnitValue() * layer.Animations._f27b5_.Multiplier;
                                    if (!FTCompare._f2c54_(layer._f3dd_, new_yoff))
                                    {
                                        layer._f3dd_ = new_yoff;
                                        any_change = true;
                                    }
                                }
                                // update all moving connectors on this layer
                                try
                                {
                                    // Only connectors present in the snapshot are handled. An
                                    // exception stops the remaining connectors of this layer, but
                                    // not the other layers or the event handlers.
                                    if(layer._f2884_!=null)
                                        foreach (FTConnector con in layer._f2884_)
                                            if (old_connectors.ContainsKey(con.ID))
                                            {
                                                PointD old_pos = old_connectors[con.ID];
                                                if (con.connection != null)
                                                {
                                                    // check which of the connectors is the line originator, use that one to update connection instead
                                                    FTConnector line_con = con;
                                                    // When this connector has no line, or its line has
                                                    // no point data, the line is taken from the
                                                    // connector on the other end of the connection.
                                                    if (line_con.line == null || line_con.line.GraphProps.point == null) if (line_con.connection != null)
                                                            line_con = line_con.connection;
                                                    line_con.line._f26c3_();

                                                    // The connected line moves by the centre's shift, so
                                                    // a centre going from (10, 5) to (12, 5) passes dx 2
                                                    // and dy 0. An unmoved connector causes no move and
                                                    // no redraw.
                                                    if (!FTCompare._f2c54_(con.Center, old_pos))
                                                    {
                                                        line_con._f2b52_(con, con.Center.X - old_pos.X, con.Center.Y - old_pos.Y);
                                                        // redraw to show changes
                                                        line_con.line._f26b0_();
                                                    }
                                                }
                                                if (con._f2b1b_ != null)
                                                {
                                                    // Layer offsets are scaled by the component's _f0_
                                                    // and _f1_ and then rotated by the component's
                                                    // rotation. Offsets (4, 3) with factors 2 and 1 give
                                                    // (8, 3) before rotation.
                                                    PointD transform_to_origin = new PointD(layer._f3dc_ * comp.GraphProps._f0_, layer._f3dd_ * comp.GraphProps._f1_);
                                                    // The origin is reset from _f2720_ before the offset
                                                    // is applied, so the offset does not accumulate over
                                                    // repeated calls.
                                                    con._f2b1b_.GraphProps.origin = con._f2b1b_.GraphProps._f2720_;
                                                    con._f2b1b_.GraphProps.origin.Offset(FTObject.rotatePoint(comp.GraphProps.rotation, transform_to_origin));
                                                }
                                            }
                                }
                                catch { }
                            }
                        // ValueChanged handlers run when they name no variables or list this
                        // parameter's name. Any handler whose Eval reports a change sets
                        // any_change.
                        if (component_class.ContainsKey(comp))
                        {
                            FTCircuitComp bclass = component_class[comp];
                            foreach (FTCircuitComp.FTEventHandler eve in bclass._f2d38_)
                                if (eve.type == FTCircuitComp.FTEventHandler.Type.ValueChanged)
                                    if (eve.vars == null || eve.vars.Contains(parameters[i].name))
                                        if (eve.Eval(true, eve._f2d42_, comp._f2633_.Parameter, comp.GraphProps.center, comp.GraphProps, comp.GraphProps._f0_, comp.GraphProps._f1_, new PointD(), 0, null, sounds, this.local_simulation_options[comp]))
                                            any_change = true;
                        }
                        // Pausing needs the exact int value 3 on the parameter named "active";
                        // other values or a real-typed parameter never pause.
                        if (comp.editor_fullscreen && parameters[i].name == "active" && parameters[i] is FTParameterInt)
                        {
                            FTParameterInt param_int = (FTParameterInt)parameters[i];
                            if (param_int._f2de3_ == 3)
                                if (comp._f2633_._f2a1f_("pause_on_false"))
                                    pause_run = true;
                        }
                        // The hover refresh and editValueChanged run at most once per call,
                        // however many layers or handlers changed.
                        if (any_change)
                        {
                            comp.GraphProps.force_hover_update = GalriVia.FTComponent.ComponentGraphics.forceHover.now;
                            comp.editValueChanged();
                        }
                    }
                }
                catch {
                }
                return pause_run;
            }

            /// <summary>
            /// Passes the GraphProps hash codes of all components registered for parameters to
            /// onProcessExitCommand and returns true. It returns false when building the list or
            /// the call throws. A component registered under several indexes contributes its hash
            /// code once per index.
            /// </summary>
            bool _f3445_()
            {
                try
                {
                    List<long> hashcodes = new List<long>();
                    foreach (FTComponent c in parameter_components.Values)
                        hashcodes.Add(c.GraphProps.GetHashCode());
                    OS.ProcessManagement.onProcessExitCommand(hashcodes);
                    return true;
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Resets gamepad values
            /// </summary>
            /// <returns></returns>
            bool _f3446_()
            {
                // Sends a feedback command with both arguments 0 once to each gamepad device used
                // by a real-valued gamepad output. The device number is the first character of the
                // output's mapping string, so mappings "1A" and "1B" both select device 1. A first
                // character that is not a digit skips the entry. An empty mapping string makes
                // Substring throw and the method return false.
                try
                {
                    // Only the keys matter; the dictionary acts as a set so each device is reset
                    // once.
                    Dictionary<int, int> gamepad_reset = new Dictionary<int, int>();
                    foreach (long id in gamepad_outputs.Keys)
                        if (parameters.ContainsKey(id))
                        {
                            FTParameterDescription param = parameters[id];
                            if (param is FTParameterReal)
                            {
                                {
                                    int dev;
                                    if (int.TryParse(gamepad_outputs[id].Substring(0, 1), out dev))
                                        if (!gamepad_reset.ContainsKey(dev))
                                            gamepad_reset.Add(dev, 0);
                                }
                            }
                        }
                    foreach (int dev in gamepad_reset.Keys)
                    {
                        _c1a1_.SendFeedback(dev, 0, 0);
                    }
                    return true;
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Resets EasyPort board-outputs
            /// </summary>
            /// <returns></returns>
            bool _f3448_()
            {
                // Returns the EasyPort boards to zero output. Every distinct device used by an
                // input or output among indexes 1 to parameters.Count is flushed, has all four
                // outputs of every used module set to zero, and is flushed again. A second pass
                // then polls until each module's digital_out1 reads back 0. The result is false if
                // any device's _busy is false afterwards, or on an exception.
                try
                {
                    bool success = true;
                    // Contains keeps the list free of duplicates, so a device shared by several
                    // parameters, or by an input and an output, is handled once.
                    List<EasyportCircuit> oc = new List<EasyportCircuit>();
                    for (int i = 1; i <= this.parameters.Count; i++)
                    {
                        if (parameter_easyport_inputs.ContainsKey(i))
                        {
                            EasyportCircuit e = parameter_easyport_inputs[i];
                            if (!oc.Contains(e)) oc.Add(e);
                        }
                        if (parameter_easyport_outputs.ContainsKey(i))
                        {
                            EasyportCircuit e = parameter_easyport_outputs[i];
                            if (!oc.Contains(e)) oc.Add(e);
                        }
                    }

                    foreach (EasyportCircuit eio in oc)
                    {
                        eio._queue_output_commands();
                        // Sends while commands remain queued, at most 12 times (sync_cnt 0 to 11),
                        // so a device that keeps queueing cannot hold the loop forever.
                        for (int sync_cnt = 0; eio._queued_commands; sync_cnt++)
                        {
                            eio._SendQueuedCommands();
                            if (sync_cnt > 10)
                                break;
                        }
                        // The first flush sends what was already queued before the outputs are
                        // zeroed; the send below runs only if commands are queued after zeroing.
                        foreach (int module_no in eio._modules_used.Keys)
                        {
                            eio._modules_used[module_no]._digital_out1._output = 0;
                            eio._modules_used[module_no]._digital_out2._output = 0;
                            eio._modules_used[module_no]._analog_out1._output = 0.0;
                            eio._modules_used[module_no]._analog_out2._output = 0.0;
                        }
                        if (eio._queued_commands) eio._SendQueuedCommands();
                    }

                    foreach (EasyportCircuit eio in oc)
                    {
                        // Each module waits up to 11 sleeps of 10 ms, about 110 ms, for
                        // digital_out1's read-back value to become 0, resending queued commands on
                        // each try. After that the loop gives up silently and the result depends
                        // only on _busy.
                        foreach (int module_no in eio._modules_used.Keys)
                        {
                            int wait = 0;
                            while (eio._modules_used[module_no]._digital_out1._current != 0)
                            {
                                if (eio._queued_commands) eio._SendQueuedCommands();
                                if (wait++ > 10) break;
                                System.Threading.Thread.Sleep(10);
                            }
                        }
                        if (!eio._busy)
                            success = false;
                    }

                    return success;
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Disposes the OPC object of every input and output parameter index from 1 to
            /// parameters.Count. The dictionaries keep their entries, and the result is true unless
            /// a Dispose throws.
            /// </summary>
            bool _f3449_()
            {
                try
                {
                    bool success = true;
                    for (int i = 1; i <= this.parameters.Count; i++)
                    {
                        if (parameter_opc_inputs.ContainsKey(i))
                        {
                            cOPCDAReadWrite opc = parameter_opc_inputs[i];
                            opc.Dispose();
                        }
                        if (parameter_opc_outputs.ContainsKey(i))
                        {
                            cOPCDAReadWrite opc = parameter_opc_outputs[i];
                            opc.Dispose();
                        }
                    }
                    return success;
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Deregisters the DDE topic and item of every input and output parameter whose entry
            /// has a Service. The entries stay in the dictionaries, and the result is true unless a
            /// call throws.
            /// </summary>
            bool _f344a_()
            {
                try
                {
                    bool success = true;
                    for (int i = 1; i <= this.parameters.Count; i++)
                    {
                        if (parameter_dde_inputs.ContainsKey(i))
                        {
                            _c1d9_ dde = parameter_dde_inputs[i];
                            if (dde.Service != null) dde.Service.DeregisterItem(dde.Topic, dde.Item);
                        }
                        if (parameter_dde_outputs.ContainsKey(i))
                        {
                            _c1d9_ dde = parameter_dde_outputs[i];
                            if (dde.Service != null) dde.Service.DeregisterItem(dde.Topic, dde.Item);
                        }
                    }
                    return success;
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Closes communications with easyport boards.
            /// </summary>
            /// <returns></returns>
            bool _f344b_()
            {
                // Calls _Close once on each distinct EasyPort device used by inputs or outputs.
                // Every device is tried, a single false from _Close makes the result false, and an
                // exception returns false.
                try
                {
                    bool success = true;
                    List<EasyportCircuit> oc = new List<EasyportCircuit>();
                    for (int i = 1; i <= this.parameters.Count; i++)
                    {
                        if (parameter_easyport_inputs.ContainsKey(i))
                        {
                            EasyportCircuit e = parameter_easyport_inputs[i];
                            if (!oc.Contains(e)) oc.Add(e);
                        }
                        if (parameter_easyport_outputs.ContainsKey(i))
                        {
                            EasyportCircuit e = parameter_easyport_outputs[i];
                            if (!oc.Contains(e)) oc.Add(e);
                        }
                    }
                    foreach (EasyportCircuit eio in oc)
                        if (!eio._Close()) success = false;

                    return success;
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Reports whether an EasyPort input device still has pending waits. It stops at the
            /// first device whose waiting counter is positive, or whose component's module has any
            /// of its four output channels waiting. That device returns true while less than 500 ms
            /// have passed since _f3388_; after that its flags and counter are cleared and the
            /// search continues. At 300 ms the result is true; at 600 ms the flags are reset, and
            /// false follows if no other device waits. Lookup errors reach the caller.
            /// </summary>
            bool _f344e_()
            {
                for (int i = 1; i <= this.parameters.Count; i++)
                    if (parameter_easyport_inputs.ContainsKey(i))
                    {
                        EasyportCircuit eio = parameter_easyport_inputs[i];
                        FTComponent comp = parameter_components[i];
                        if (comp != null)
                        {
                            int module_no = 0;
                            // As elsewhere, the stored zero-based module number is raised by one
                            // to match the keys of _modules_used.
                            comp._f2633_._f2a21_("EZP_MOD", out module_no);
                            module_no = module_no + 1;
                            if (eio.waiting > 0 ||
                                eio._modules_used[module_no]._digital_out1._waiting ||
                                eio._modules_used[module_no]._digital_out2._waiting ||
                                eio._modules_used[module_no]._analog_out1._waiting ||
                                eio._modules_used[module_no]._analog_out2._waiting)
                            {
                                if (DateTime.Now.Subtract(_f3388_).TotalMilliseconds > 500)
                                {
                                    eio._modules_used[module_no]._digital_out1._waiting = eio._modules_used[module_no]._digital_out2._waiting = eio._modules_used[module_no]._analog_out1._waiting = eio._modules_used[module_no]._analog_out2._waiting = false;
                                    eio.waiting = 0;
                                }
                                else return true;
                            }
                        }
                    }
                return false;
            }

            /// <summary>
            /// Waiting for sync between computer and boards
            /// </summary>
            /// <returns></returns>
            bool _f344f_()
            {
                // Returns true while some EasyPort input device has queued commands and less than
                // 500 ms have passed since _f3388_. Past 500 ms, each such device has its queue
                // sent and its waiting counter reset instead, and false comes once no device
                // blocks. No exceptions are caught here.
                for (int i = 1; i <= this.parameters.Count; i++)
                {
                    if (this.parameter_easyport_inputs.ContainsKey(i))
                    {
                        EasyportCircuit eio = this.parameter_easyport_inputs[i];
                        if (eio._queued_commands)
                        {
                            if (DateTime.Now.Subtract(_f3388_).TotalMilliseconds > 500)
                            {
                                eio._SendQueuedCommands();
                                eio.waiting = 0;
                            }
                            else return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Transfers the input registers of the connected EasyPort boards to the circuit parameters:
            /// - byte registers for the bitmask inputs
            /// - analog registers v1 to v4
            /// </summary>
            /// <param name="comi">Communication port to read, or 0 for all</param>
            /// <returns></returns>
            bool _f3450_(long comi, Dictionary<string, _c1dc_> sounds)
            {
                // Pulls EasyPort input registers into parameters for devices on port comi, or for
                // all devices when comi is 0, and returns true if any parameter changed. Each
                // visited component also gets the device's _busy state as "connected" and its port
                // as EZP_COM_AUTO, even when no value changes. An exception ends the pass and
                // returns false. Changes made before the failure stay applied but are not
                // reported.
                try
                {
                    bool any_change = false;
                    for (int i = 1; i <= this.parameters.Count; i++)
                        if (parameter_easyport_inputs.ContainsKey(i))
                        {
                            EasyportCircuit eio = parameter_easyport_inputs[i];
                            if (eio._com_port == comi || comi == 0)
                            {
                                FTParameterDescription param_desc = this.parameters[i];
                                FTComponent comp = parameter_components[i];
                                if (comp != null)
                                {
                                    comp._f2633_._f2a24_("connected", eio._busy);
                                    comp._f2633_._f2a24_("EZP_COM_AUTO", eio._com_port);
                                    int module_no = 0;
                                    comp._f2633_._f2a21_("EZP_MOD", out module_no);
                                    module_no++;

                                    // Int parameters named BITMASK on DDEIn or ET.IO.MultiPin
                                    // components take a byte from digital_in2 when EZP_BYTE is 1,
                                    // and from digital_in1 otherwise. A byte always lies within 0
                                    // to 255, so only the comparison with the current value
                                    // decides whether anything changes.
                                    if (param_desc is FTParameterInt)
                                    {
                                        if (comp._f2633_.MoName.Contains("DDEIn") || comp._f2633_.MoName.Contains("ET.IO.MultiPin"))
                                        {
                                            if (param_desc.name == "BITMASK")
                                            {
                                                FTParameterInt param_int = (FTParameterInt)param_desc;

                                                int byte_val;
                                                if (comp._f2633_._f2a21_("EZP_BYTE", out byte_val) && byte_val == 1)
                                                {
                                                    byte new_value = eio._modules_used[module_no]._digital_in2._Pop();
                                                    if (new_value >= 0 && new_value < 256 && param_int._f2de3_ != (int)new_value)
                                                    {
                                                        param_int._f2de3_ = new_value;
                                                        any_change = true;
                                                    }
                                                }
                                                else
                                                {
                                                    byte new_value = eio._modules_used[module_no]._digital_in1._Pop();
                                                    if (new_value >= 0 && new_value < 256 && param_int._f2de3_ != (int)new_value)
                                                    {
                                                        param_int._f2de3_ = new_value;
                                                        any_change = true;
                                                        // Only a changed byte on the digital_in1 path of a
                                                        // multi-pin component is replayed as switch events;
                                                        // the digital_in2 path never is.
                                                        if (comp._f2633_.MoName.Contains("ET.IO.MultiPin"))
                                                            _f3452_(comp, new_value, sounds);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (param_desc is FTParameterReal)
                                    {
                                        // Real parameters v1 to v4 on FluidsimInAnalog components
                                        // follow analog_feedback1 to analog_feedback4 directly,
                                        // with no scaling. A change above 0.01 is needed: a
                                        // parameter at 2.345 with feedback 2.35 differs by 0.005
                                        // and is left alone.
                                        if (comp._f2633_.MoName.Contains("FluidsimInAnalog"))
                                        {
                                            double epsl = 0.01;//depends on easyport conversion from 0 to 3276.7 in Analog register
                                            FTParameterReal param_real = (FTParameterReal)param_desc;
                                            if (param_real.name == "v1")
                                            {
                                                double new_value = eio._modules_used[module_no]._analog_feedback1._current;
                                                if (Math.Abs(param_real.GetMoUnitValue() - new_value) > epsl) 
                                                {
                                                    param_real.SetValue(new_value);
                                                    any_change = true;
                                                }
                                            }
                                            else if (param_real.name == "v2")
                                            {
                                                double new_value = eio._modules_used[module_no]._analog_feedback2._current;
                                                if (Math.Abs(param_real.GetMoUnitValue() - new_value) > epsl)
                                                {
                                                    param_desc.SetValue(new_value);
                                                    any_change = true;
                                                }
                                            }
                                            else if (param_real.name == "v3")
                                            {
                                                double new_value = eio._modules_used[module_no]._analog_feedback3._current;
                                                if (Math.Abs(param_real.GetMoUnitValue() - new_value) > epsl)
                                                {
                                                    param_desc.SetValue(new_value);
                                                    any_change = true;
                                                }
                                            }
                                            else if (param_real.name == "v4")
                                            {
                                                double new_value = eio._modules_used[module_no]._analog_feedback4._current;
                                                if (Math.Abs(param_real.GetMoUnitValue() - new_value) > epsl)
                                                {
                                                    param_desc.SetValue(new_value);
                                                    any_change = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    return any_change;
                }
                catch { }
                return false;
            }

            /// <summary>
            /// Replays bits 0 to 5 of a multi-pin input byte as mouse events on the switches
            /// registered for each pin label. For bit i with a non-empty labelIi, switches listed
            /// under _f2042_(label) run their MouseDown handlers if the bit is set and MouseUp if
            /// clear. A switch is skipped when it is comp itself or has no component class. For
            /// example, 5 (0b000101) presses pins 0 and 2 and releases pins 1, 3, 4 and 5. Bits 6
            /// and 7 are ignored, and exceptions are swallowed.
            /// </summary>
            void _f3452_(FTComponent comp, byte _new, Dictionary<string, _c1dc_> sounds)
            {
                try
                {
                    if (comp._f2633_.MoName.Contains("ET.IO.MultiPin"))
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            string label = comp._f2633_._f2a22_("labelI" + i.ToString());
                            // Math.Pow(2, i) is the bit's mask: 1, 2, 4, 8, 16 and 32 for pins 0
                            // to 5.
                            int remainder = (int)Math.Pow(2, i);
                            FTCircuitComp.FTEventHandler.Type eve_type = FTCircuitComp.FTEventHandler.Type.MouseDown;
                            if ((remainder & _new) == 0)
                                eve_type = FTCircuitComp.FTEventHandler.Type.MouseUp;
                            if (!string.IsNullOrEmpty(label) && multi_pin_input_switches.ContainsKey(_f2042_(label)))
                            {
                                foreach (FTComponent comp_switch in multi_pin_input_switches[_f2042_(label)])
                                    if (!Object.ReferenceEquals(comp_switch, comp) && component_class.ContainsKey(comp_switch))
                                    {
                                        FTCircuitComp bclass = component_class[comp_switch];
                                        foreach (FTCircuitComp.FTEventHandler eve in bclass._f2d38_)
                                            if (eve.type == eve_type)
                                                if (eve.Eval(true, eve._f2d42_, comp_switch._f2633_.Parameter, new PointD(), comp_switch.GraphProps, comp_switch.GraphProps._f0_, comp_switch.GraphProps._f1_, new PointD(), 0, null, sounds, null))
                                                {
                                                    comp_switch.GraphProps.force_hover_update = GalriVia.FTComponent.ComponentGraphics.forceHover.now;
                                                }
                                    }
                            }
                        }
                    }
                }
                catch { }

            }

            /// <summary>
            /// Pulls OPC input items into parameters and returns true if any changed; each
            /// component's "connected" property mirrors the reader's _f2bda_. BITMASK on DDEIn
            /// components takes the item text parsed as a byte, and text that fails to parse
            /// changes nothing. v1 to v4 on FluidsimInAnalog divide the item's number by 3276, so
            /// 16380 becomes 5.0. range_mode 1 then maps 0..10 to -10..10, turning 5.0 into 0.
            /// Updates need a difference above 0.01, and no exceptions are caught.
            /// </summary>
            bool _f3453_()
            {
                bool any_change = false;
                for (int i = 1; i <= this.parameters.Count; i++)
                    if (parameter_opc_inputs.ContainsKey(i))
                    {
                        cOPCDAReadWrite opc = this.parameter_opc_inputs[i];
                        FTParameterDescription param_desc = this.parameters[i];
                        FTComponent comp = parameter_components[i];
                        if (comp != null)
                        {
                            comp._f2633_._f2a24_("connected", opc._f2bda_);
                            if (param_desc is FTParameterInt)
                            {
                                if (comp._f2633_.MoName.Contains("DDEIn"))
                                {
                                    if (param_desc.name == "BITMASK")
                                    {
                                        FTParameterInt param_int = (FTParameterInt)param_desc;
                                        string bitmask = opc.GetValue(true);
                                        byte new_value;
                                        if (byte.TryParse(bitmask, out new_value) && new_value >= 0 && new_value < 256 && param_int._f2de3_ != (int)new_value)
                                        {
                                            param_int._f2de3_ = new_value;
                                            any_change = true;
                                        }
                                    }
                                }
                            }
                            else if (param_desc is FTParameterReal)
                            {
                                if (comp._f2633_.MoName.Contains("FluidsimInAnalog"))
                                {
                                    double epsl = 0.01;//depends on easyport conversion from 0 to 3276.7 in Analog register
                                    FTParameterReal param_real = (FTParameterReal)param_desc;
                                    if (param_real.name == "v1" || param_real.name == "v2" || param_real.name =="v3" || param_real.name =="v4")
                                    {
                                        string val = opc.GetValue(true);
                                        double new_value;
                                        if (double.TryParse(val, out new_value))
                                        {
                                            new_value = new_value / 3276.0;
                                            int range_mode = 0;
                                            if (comp._f2633_._f2a21_("range_mode", out range_mode) && range_mode == 1)
                                                new_value = new_value * 2.0 - 10.0;
                                            if (Math.Abs(param_real.GetMoUnitValue() - new_value) > epsl)
                                            {
                                                param_real.SetValue(new_value);
                                                any_change = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                return any_change;
            }

            /// <summary>
            /// Mirrors the OPC input pass, but reads each value from dde.GetNextClientData and sets
            /// "connected" from IsConnected. The text "6552" gives 2.0, and with range_mode 1 it
            /// gives -6.0. Unparseable or missing text leaves the parameter unchanged, and no
            /// exceptions are caught here.
            /// </summary>
            bool _f3454_()
            {
                bool any_change = false;
                for (int i = 1; i <= this.parameters.Count; i++)
                    if (parameter_dde_inputs.ContainsKey(i))
                    {
                        _c1d9_ dde = this.parameter_dde_inputs[i];
                        FTParameterDescription param_desc = this.parameters[i];
                        FTComponent comp = parameter_components[i];
                        if (comp != null)
                        {
                            comp._f2633_._f2a24_("connected", dde.IsConnected);
                            if (param_desc is FTParameterInt)
                            {
                                if (comp._f2633_.MoName.Contains("DDEIn"))
                                {
                                    if (param_desc.name == "BITMASK")
                                    {
                                        FTParameterInt param_int = (FTParameterInt)param_desc;
                                        string bitmask = dde.GetNextClientData();
                                        byte new_value;
                                        if (byte.TryParse(bitmask, out new_value) && new_value >= 0 && new_value < 256 && param_int._f2de3_ != (int)new_value)
                                        {
                                            param_int._f2de3_ = new_value;
                                            any_change = true;
                                        }
                                    }
                                }
                            }
                            else if (param_desc is FTParameterReal)
                            {
                                if (comp._f2633_.MoName.Contains("FluidsimInAnalog"))
                                {
                                    double epsl = 0.01;//depends on easyport conversion from 0 to 3276.7 in Analog register
                                    FTParameterReal param_real = (FTParameterReal)param_desc;
                                    if (param_real.name == "v1" || param_real.name == "v2" || param_real.name == "v3" || param_real.name == "v4")
                                    {
                                        string val = dde.GetNextClientData();
                                        double new_value;
                                        if (double.TryParse(val, out new_value))
                                        {
                                            new_value = new_value / 3276.0;
                                            int range_mode = 0;
                                            if (comp._f2633_._f2a21_("range_mode", out range_mode) && range_mode == 1)
                                                new_value = new_value * 2.0 - 10.0;
                                            if (Math.Abs(param_real.GetMoUnitValue() - new_value) > epsl)
                                            {
                                                param_real.SetValue(new_value);
                                                any_change = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                return any_change;
            }

            /// <summary>
            /// Pushes one parameter value to the EasyPort output of index i, first refreshing
            /// "connected" and EZP_COM_AUTO. It returns true only when a stored output value
            /// changed. BITMASK goes to digital_out2 when EZP_BYTE is 1 and to digital_out1
            /// otherwise. v1 and v2 go to analog_out1 and analog_out2 when they differ by more than
            /// 0.1. Other names, or an index without a component, return false.
            /// </summary>
            bool _f3455_(int i, string name, double value)
            {
                if (this.parameter_easyport_outputs.ContainsKey(i))
                {
                    FTComponent comp = this.parameter_components[i];
                    EasyportCircuit eio = this.parameter_easyport_outputs[i];
                    if (comp != null)
                    {
                        comp._f2633_._f2a24_("connected", eio._busy);
                        comp._f2633_._f2a24_("EZP_COM_AUTO", eio._com_port);
                        int module_no = 0;
                        comp._f2633_._f2a21_("EZP_MOD", out module_no);
                        module_no++;
                        if (name == "BITMASK")
                        {
                            // Math.Round rounds halves to even, so 12.6 becomes 13 but 2.5 becomes
                            // 2. Values outside 0..255 after rounding are dropped without a write.
                            int new_value = (int)Math.Round(value);
                            if (new_value >= 0 && new_value < 256)
                            {
                                int r;
                                if (
                                    comp._f2633_._f2a21_("EZP_BYTE", out r) && r == 1
                                )
                                {
                                    if (eio._modules_used[module_no]._digital_out2._output != (byte)new_value)
                                    {
                                        eio._modules_used[module_no]._digital_out2._output = (byte)new_value;
                                        return true;
                                    }
                                }
                                else if (eio._modules_used[module_no]._digital_out1._output != (byte)new_value)
                                {
                                    eio._modules_used[module_no]._digital_out1._output = (byte)new_value;
                                    return true;
                                }
                            }
                        }
                        else if (name == "v1")
                        {
                            // With output 3.0 and value 3.04 the difference is 0.04, so nothing is
                            // written and false is returned.
                            if (Math.Abs(eio._modules_used[module_no]._analog_out1._output - value) > 0.1)
                            {
                                eio._modules_used[module_no]._analog_out1._output = value;
                                return true;
                            }
                        }
                        else if (name == "v2")
                        {
                            if (Math.Abs(eio._modules_used[module_no]._analog_out2._output - value) > 0.1)
                            {
                                eio._modules_used[module_no]._analog_out2._output = value;
                                return true;
                            }
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Writes one parameter value to its OPC output item when it differs from what the item
            /// holds, returning true after a write. BITMASK is written only when the current item
            /// text parses as a byte and differs from the rounded value, so an item holding
            /// unparseable text is never written. v1 and v2 compare against the item read as an
            /// integer count.
            /// </summary>
            bool _f3456_(int i, string name, double value)
            {
                if (parameter_opc_outputs.ContainsKey(i))
                {
                    FTComponent comp = parameter_components[i];
                    cOPCDAReadWrite opc = parameter_opc_outputs[i];
                    if (comp != null)
                    {
                        comp._f2633_._f2a24_("connected", opc._f2bda_);
                        if (name == "BITMASK")
                        {
                            string bitmask = opc.GetValue(true);
                            byte old_value;
                            if (
                                byte.TryParse(bitmask, out old_value)
                            )
                            {
                                int new_value = (int)Math.Round(value);
                                if (new_value >= 0 && new_value < 256)
                                    if (old_value != (byte)new_value)
                                    {
                                        opc.SetValue(new_value.ToString(), true);
                                        return true;
                                    }
                            }
                        }
                        else if (name == "v1" || name == "v2")
                        {
                            string val = opc.GetValue(true);
                            int count;
                            if (int.TryParse(val, out count))
                            {
                                // The count is divided by 3276 and rounded to a whole number
                                // before comparing, so counts 16380 and 17000 both read as 5; with
                                // range_mode 1 that becomes 0.
                                double val_out = Math.Round(count / 3276.0f);
                                int range_mode = 0;
                                if (comp._f2633_._f2a21_("range_mode", out range_mode) && range_mode == 1)
                                    val_out = val_out * 2.0 - 10.0;
                                // Writes only when the read-back differs by more than 0.1.
                                // range_mode 1 maps -10..10 back to 0..10 before scaling, so 0
                                // becomes 5 and then 16380. Without range mode, 5.3 gives 17362.8,
                                // rounded to 17363.
                                if (Math.Abs(val_out - value) > 0.1)
                                {
                                    if (range_mode == 1)
                                        value = value / 2.0 + 5.0;
                                    opc.SetValue(((int)Math.Round(value * 3276.0)).ToString(), true);
                                    return true;
                                }
                            }
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Appends the value to the DDE output item of index i without comparing it to any
            /// earlier value, so every accepted call returns true. BITMASK is rounded and kept only
            /// within 0..255. v1 and v2 are mapped like the OPC output (range_mode 1: value / 2 +
            /// 5) and scaled by 3276, so -2 becomes 4 and then 13104. Other names return false.
            /// </summary>
            bool _f3458_(int i, string name, double value)
            {
                if (parameter_dde_outputs.ContainsKey(i))
                {
                    FTComponent comp = parameter_components[i];
                    _c1d9_ dde = parameter_dde_outputs[i];
                    if (comp != null)
                    {
                        comp._f2633_._f2a24_("connected", dde.IsConnected);
                        if (name == "BITMASK")
                        {
                            int new_value = (int)Math.Round(value);
                            if (new_value >= 0 && new_value < 256)
                            {
                                dde.AppendServerData(new_value.ToString());
                                return true;
                            }
                        }
                        else if (name == "v1" || name == "v2")
                        {
                            int range_mode = 0;
                            comp._f2633_._f2a21_("range_mode", out range_mode);
                            if (range_mode == 1)
                                value = value / 2.0 + 5.0;
                            dde.AppendServerData(((int)Math.Round(value * 3276.0)).ToString());
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Starts the simulation worker for the given time when the circuit is running.
            /// A time of zero restarts the recorded step time.
            /// </summary>
            /// <param name="time"></param>
            /// <returns></returns>
            public bool _f3459_(double time)
            {
                // A time below 1e-05, in effect zero, records the current time in _f3385_, even if
                // the start is refused below.
                if (time < 1e-05)
                    _f3385_ = DateTime.Now;
                // The state check sits outside the lock; any state other than None refuses the
                // start.
                if (_f3384_ != FTCircuit._f2039_.None)
                    return false;

                // Monitor.Enter with a ref flag sets lockTaken only once the lock is held, so the
                // finally block releases it only then.
                bool lockTaken = false;
                try
                {
                    // The _f3390_ object doubles as the lock, so the IsBusy check and
                    // RunWorkerAsync form one step and two callers cannot both start it;
                    // RunWorkerAsync would throw on a busy _f3390_.
                    System.Threading.Monitor.Enter(_f3390_, ref lockTaken);
                    if (_f3390_.IsBusy)
                        return false;

                    // A set _f338e_ refuses the start just like a busy worker.
                    if (_f338e_)
                    {
                        return false;
                    }

                    // This flag is cleared just before the _f3390_ starts so the new run does not
                    // see a value left over from the previous one.
                    _f20aa_ = false;
                    // The time is handed to the worker as its argument; true is returned only when
                    // this line has run.
                    _f3390_.RunWorkerAsync(time);
                }
                finally
                {
                    // The early returns inside the try block also pass through here, so the lock
                    // is released on every path.
                    if (lockTaken) System.Threading.Monitor.Exit(_f3390_);
                }
                return true;
            }
            #endregion
        }
    }
}
