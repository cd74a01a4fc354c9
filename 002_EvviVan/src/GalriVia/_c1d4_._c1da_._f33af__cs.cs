/*
 * Tears down the running simulation and puts each circuit back into its pre-simulation state.
 * Edits made while the simulation ran are carried over onto that restored state. Any debug log is
 * first written to log.txt, the simulation handles are released and reset to -1, and the
 * pending-update flag that RequestUpdate sets is cleared. For each circuit in _f531_ the method
 * snapshots, from the simulation-time component list, adjustable parameter values, _f20b9_
 * objects, _e9f_ graphic states, _e13b_ numbers and virtual measuring instrument positions. It
 * then swaps in original_circ_comps[circ] and reapplies those snapshots. Resulting edits are
 * recorded through _f220a_ under action names, and every exception is swallowed so teardown never
 * throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using EasyPort;

namespace GalriVia
{
    public partial class _c1d4_
    {
        public partial class _c1da_ : IEnumerable, IDisposable
        {
            public void AbortSimulation()
            {
                // Keyed by "componentID.paramName" and cleared at the start of each circuit.
                Dictionary<string, _c166_._c167_._c194_._c196_> visual_parameters = new Dictionary<string, _c166_._c167_._c194_._c196_>();

                // Abort current simulation
                //
                try
                {
                    // The log object doubles as the lock, and nulling it after the write makes
                    // later aborts skip this block; any I/O failure is swallowed so teardown still
                    // proceeds.
                    if( EasyPort.EPInterface._debug_log != null )
                    {
                        lock( EasyPort.EPInterface._debug_log )
                        {
                            // Write log file
                            string log_path = Path.Combine( SharedResources._f257e_, "log.txt" );
                            File.WriteAllText( log_path, EasyPort.EPInterface._debug_log.ToString() );
                            EasyPort.EPInterface._debug_log = null;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // _f3399_ chooses between two teardown paths. Only the first has its own try,
                    // so a failure in stopSimulation5 or deleteInstance5 still reaches the reset
                    // below. A failure in deleteInstance or deleteClass jumps to the outer catch
                    // and skips the circuit restore entirely.
                    if( _f3399_ )
                    {
                        try
                        {
                            _c1d4_.stopSimulation5( _f28ff_, 3 );
                            _c1d4_.deleteInstance5( _f28ff_ );
                            _c1d4_.deleteWorkingSpace( _f3341_ );
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        _c1d4_.deleteInstance( _f3375_ );
                        _c1d4_.deleteClass( _f3398_ );
                    }
                    // All four handles are reset whichever branch ran, so -1 marks "no handle" for
                    // the next start.
                    _f3375_ = _f3398_ = _f28ff_ = _f3341_ = -1;

                    // _f338e_ is the deferred-update flag that RequestUpdate sets while _f3390_ is
                    // busy; clearing it drops any pending update.
                    _f338e_ = false;
                    _f20aa_ = false;

                    _f3449_();
                    _f344a_();
                    _f344b_();
                    _f3446_();

                    _f3448_();

                    foreach( FTCircuit circ in _f531_ )
                    {
                        // _f216f_ here and _f2171_ at the loop end bracket all per-circuit work;
                        // _f2171_ runs even when the inner try fails.
                        circ._f216f_();
                        visual_parameters.Clear();
                        bool changed = false;
                        circ._f203a_ = FTCircuit._f2039_.None;

                        // new_viins collects instruments that exist now but not before the
                        // simulation, and delete_viins holds IDs of pre-simulation instruments no
                        // longer present. Both are applied after the list swap.
                        List<FTComponent> new_viins = new List<FTComponent>();
                        List<long> delete_viins = new List<long>();

                        try
                        {
                            // Save current assigned numbers
                            //
                            Dictionary<long, FTCircuit._cfa_> comp_num = new Dictionary<long, FTCircuit._cfa_>();
                            // Captured from the simulation-time list before the swap. Add throws
                            // on a duplicate ID, which aborts the rest of this circuit's restore
                            // through the inner catch.
                            foreach( FTComponent c in circ.Components )
                                if( c._f26c6_ == FTObject.ObjectType._e13b_ && c.GraphProps._e13b_ != null )
                                    comp_num.Add( c.ID, c.GraphProps._e13b_ );

                            // Keys are "ID.name", e.g. parameter p on component 42 gives "42.p".
                            // Real parameters are kept only for slider and scope popups, while int
                            // and _c19a_ parameters are also kept for radio-button and combo-box.
                            Dictionary<string, _c166_._c167_.FTParameterReal> comp_params_real = new Dictionary<string, _c166_._c167_.FTParameterReal>();
                            Dictionary<string, _c166_._c167_.FTParameterInt> comp_params_int = new Dictionary<string, _c166_._c167_.FTParameterInt>();
                            Dictionary<string, _c166_._c167_._c19a_> comp_params_combo = new Dictionary<string, _c166_._c167_._c19a_>();

                            foreach( FTComponent c in circ.Components )
                                if( c._f2633_ != null && c._f2633_.Parameter != null )
                                {
                                    foreach( _c166_._c167_._c194_ param in c._f2633_.Parameter.Values )
                                    {
                                        if( param.popup != null && (param.popup == "slider" || param.popup == "scope") )
                                            if( param is _c166_._c167_.FTParameterReal )
                                                comp_params_real.Add( c.ID.ToString() + "." + param.name, (_c166_._c167_.FTParameterReal)param );
                                        if( param.popup != null && (param.popup == "slider" || param.popup == "scope"
                                                                     || param.popup == "radio-button" || param.popup == "combo-box") )
                                            if( param is _c166_._c167_.FTParameterInt )
                                                comp_params_int.Add( c.ID.ToString() + "." + param.name, (_c166_._c167_.FTParameterInt)param );

                                        if( param.popup != null && (param.popup == "slider" || param.popup == "scope"
                                                                     || param.popup == "radio-button" || param.popup == "combo-box") )
                                            if( param is _c166_._c167_._c19a_ )
                                                comp_params_combo.Add( c.ID.ToString() + "." + param.name, (_c166_._c167_._c19a_)param );

                                        // Unlike the three maps above, this captures every
                                        // parameter with a non-null _f20b9_, whatever its popup.
                                        if( param._f20b9_ != null )
                                            visual_parameters.Add( (c.ID.ToString() + "." + param.name), param._f20b9_ );
                                    }
                                }

                            Dictionary<long, FTComponent.ComponentGraphics._f2670_> visual_components = new Dictionary<long, FTComponent.ComponentGraphics._f2670_>();
                            Dictionary<long, FTLine._c124_._f2670_> visual_lines = new Dictionary<long, FTLine._c124_._f2670_>();

                            // Lines use the indexer rather than Add because a line joining two
                            // _e9f_ components is reached from both ends.
                            foreach( FTComponent c in circ.Components )
                                if( c.GraphProps._f267b_( FTComponent.ComponentGraphics._f2670_._e9f_ ) )
                                {
                                    visual_components.Add( c.ID, FTComponent.ComponentGraphics._f2670_._e9f_ );

                                    foreach( FTConnector con in c )
                                        if( con.line != null && con.line.GraphProps._f267b_( FTLine._c124_._f2670_._e9f_ ) )
                                            visual_lines[con.line.ID] = FTLine._c124_._f2670_._e9f_;
                                }

                            Dictionary<long, PointD> visual_vi_points = new Dictionary<long, PointD>();
                            Dictionary<long, FTComponent._c143_> visual_vi_number = new Dictionary<long, FTComponent._c143_>();
                            try
                            {
                                // Instrument tracking runs only when the Diagnosis feature is
                                // reported; a failure here just leaves the instrument maps
                                // partially filled.
                                if( SharedResources._f2517_( SharedResources._f2511_.Diagnosis ) )
                                {
                                    // Remember center position and computed number of virtual measuring instrument labels
                                    //
                                    Dictionary<long, FTComponent> comp_list = new Dictionary<long, FTComponent>();
                                    // circ._f3e2_ still searches the simulation-time list here, so
                                    // a pre-simulation instrument missing from it was removed
                                    // during the simulation and is queued for removal again.
                                    foreach( FTComponent c in original_circ_comps[circ] )
                                        if( c._f26c6_ == FTObject.ObjectType._e13c_ )
                                        {
                                            comp_list[c.ID] = c;
                                            if( circ._f3e2_( c.ID ) == null )
                                                delete_viins.Add( c.ID );
                                        }

                                    foreach( FTComponent c in circ.Components )
                                        if( c._f26c6_ == FTObject.ObjectType._e13c_ )
                                            if( comp_list.ContainsKey( c.ID ) )
                                            {
                                                FTComponent comp = comp_list[c.ID];
                                                // Only centers and numbers that differ from the
                                                // saved instrument are recorded, so unchanged
                                                // instruments do not set the changed flag later.
                                                if( !FTCompare._f2c54_( comp.GraphProps.center, c.GraphProps.center ) )
                                                    visual_vi_points[c.ID] = c.GraphProps.center;
                                                if( !FTCompare._f2fd3_( comp._e13c_, c._e13c_ ) )
                                                    visual_vi_number[c.ID] = c._e13c_;
                                            }
                                            else
                                                new_viins.Add( c );
                                }
                            }
                            catch
                            {
                            }

                            // From here on, circ.Components is the pre-simulation list; everything
                            // above read the simulation-time list. A circuit missing from
                            // original_circ_comps throws into the inner catch.
                            circ.Components = original_circ_comps[circ];
                            foreach( FTComponent c in circ.Components )
                            {
                                if( c._f26c6_ == FTObject.ObjectType._e13b_ && comp_num.ContainsKey( c.ID ) )
                                {
                                    // Reattaches the number object captured before the swap and
                                    // refreshes it with the current time _f203b_.
                                    c.GraphProps._e13b_ = comp_num[c.ID];
                                    c.GraphProps._e13b_._f20d8_( _f203b_, true );
                                }
                            }

                            // _f21d5_ is called before each group of edits to the restored list;
                            // the same call precedes the inserts and removals further down.
                            circ._f21d5_();
                            foreach( FTComponent c in circ.Components )
                            {
                                if( visual_vi_points.ContainsKey( c.ID ) )
                                {
                                    c.GraphProps.origin = visual_vi_points[c.ID];
                                    // The stored value is a center, so half the extent is
                                    // subtracted: center (100,50) with extent 20x10 gives origin
                                    // (90,45).
                                    c.GraphProps.origin.Offset( -c.GraphProps.extent.Width / 2, -c.GraphProps.extent.Height / 2 );
                                    changed = true;
                                }
                                if( visual_vi_number.ContainsKey( c.ID ) )
                                {
                                    // Cloned so the restored component does not share the number
                                    // object with the discarded simulation-time component.
                                    c._e13c_ = visual_vi_number[c.ID].Clone();
                                    changed = true;
                                }
                            }

                            foreach( FTComponent c in circ.Components )
                                if( c._f2633_ != null && c._f2633_.Parameter != null )
                                {
                                    foreach( _c166_._c167_._c194_ param in c._f2633_.Parameter.Values )
                                    {
                                        string name = c.ID.ToString() + "." + param.name;
                                        if( param.popup != null && (param.popup == "slider" || param.popup == "scope") )
                                            if( param is _c166_._c167_.FTParameterReal )
                                                if( comp_params_real.ContainsKey( name ) )
                                                {
                                                    _c166_._c167_.FTParameterReal prev_param = comp_params_real[name];
                                                    string unit = prev_param.unit.GetUnitString();
                                                    // Value and slider bounds are read and written in
                                                    // the previous parameter's unit string, so no unit
                                                    // conversion is lost; changed is set only when a
                                                    // setter reports a change.
                                                    if( param.SetValue( prev_param.GetValue( unit ), unit ) )
                                                        changed = true;
                                                    if( param.SetSliderMinValue( prev_param.GetSliderMinValue( unit ), unit ) )
                                                        changed = true;
                                                    if( param.SetSliderMaxValue( prev_param.GetSliderMaxValue( unit ), unit ) )
                                                        changed = true;
                                                }
                                        if( param.popup != null && (param.popup == "slider" || param.popup == "scope"
                                                                     || param.popup == "radio-button" || param.popup == "combo-box") )
                                            if( param is _c166_._c167_.FTParameterInt )
                                                if( comp_params_int.ContainsKey( name ) )
                                                {
                                                    _c166_._c167_.FTParameterInt prev_param = comp_params_int[name];
                                                    // Int parameters carry over only their value, not
                                                    // slider bounds.
                                                    if( param.SetValue( prev_param.GetValue( prev_param.unit.GetUnitString() ), prev_param.unit.GetUnitString() ) )
                                                        changed = true;
                                                }
                                        if( param.popup != null && (param.popup == "slider" || param.popup == "scope"
                                                                    || param.popup == "radio-button" || param.popup == "combo-box") )
                                            if( param is _c166_._c167_._c19a_ )
                                                if( comp_params_combo.ContainsKey( name ) )
                                                {
                                                    _c166_._c167_._c19a_ prev_param = comp_params_combo[name];
                                                    // Combo-type parameters carry over _f2de2_ directly,
                                                    // and only a differing value counts as a change.
                                                    if( ((_c166_._c167_._c19a_)param)._f2de2_ != prev_param._f2de2_ )
                                                    {
                                                        ((_c166_._c167_._c19a_)param)._f2de2_ = prev_param._f2de2_;
                                                        changed = true;
                                                    }
                                                }
                                        if( visual_parameters.ContainsKey( name ) )
                                        {
                                            _c166_._c167_._c194_._c196_ pv = visual_parameters[name];
                                            // The _f20b9_ object is moved onto the restored
                                            // parameter; this does not affect the changed flag.
                                            param._f20b9_ = pv;
                                        }
                                    }
                                }

                            foreach( FTComponent c in circ.Components )
                                if( visual_components.ContainsKey( c.ID ) )
                                {
                                    // Reapplies the _e9f_ state captured earlier to the component
                                    // and to each attached line that had it.
                                    c.GraphProps._f267c_( visual_components[c.ID] );
                                    foreach( FTConnector con in c )
                                        if( con.line != null && visual_lines.ContainsKey( con.line.ID ) )
                                            con.line.GraphProps._f267c_( visual_lines[con.line.ID] );
                                }
                        }
                        catch
                        {
                        }

                        // Any carried-over value is recorded as one "~ActionEditProperties"
                        // action. Otherwise _f220c_ runs, and the _f20b9_ objects are attached
                        // again afterwards so they are present on the parameters reachable after
                        // that call.
                        if( changed )
                            circ._f220a_( "~ActionEditProperties", true );
                        else
                        {
                            circ._f220c_();
                            foreach( FTComponent c in circ.Components )
                                if( c._f2633_ != null && c._f2633_.Parameter != null )
                                {
                                    foreach( _c166_._c167_._c194_ param in c._f2633_.Parameter.Values )
                                    {
                                        string name = c.ID.ToString() + "." + param.name;
                                        if( visual_parameters.ContainsKey( name ) )
                                        {
                                            _c166_._c167_._c194_._c196_ pv = visual_parameters[name];
                                            param._f20b9_ = pv;
                                        }
                                    }
                                }
                        }

                        // Instruments created during the simulation are appended to the restored
                        // list and recorded as an insert action.
                        if( new_viins.Count > 0 )
                        {
                            circ._f21d5_();
                            circ.Components.AddRange( new_viins );
                            circ._f220a_( "~ActionInsertVirtualMeasuringInstrument", true );
                        }

                        if( delete_viins.Count > 0 )
                        {
                            circ._f21d5_();
                            // Each queued ID is looked up again and removed only if found, so IDs
                            // already gone are skipped.
                            foreach( long id in delete_viins )
                            {
                                FTComponent comp = circ._f3e2_( id );
                                if( comp != null )
                                    circ.Components.Remove( comp );
                            }
                            circ._f220a_( "~ActionDeleteVirtualMeasuringInstrument", true );
                        }

                        circ.SetChangedFlag();
                        circ._f2171_();
                    }
                }
                catch
                {
                }
            }
        }
    }

}
