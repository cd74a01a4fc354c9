/*
 * Turns the output of a simulation step into parameter values and on-screen state. _f23b8_ pulls
 * sample blocks from one of two solver calls and writes the history of each block into real
 * parameters. It then applies each block's last sample to every bound parameter and collects the
 * EasyPort, OPC and DDE devices that need output. After the loop it applies grafcet switch modes,
 * writes EasyPort and gamepad outputs and shows the collected messages. Last, it redraws all
 * components while holding SharedResources._f253a_, calling _f3434_ on each one to set flow
 * markers and line style, thickness and colour from connector parameters. _f3441_ supplies the
 * grafcet step with other components that carry the same designation.
 */
using GalriVia;using System;using System.Collections.Generic;using System.ComponentModel;using System.Drawing;using System.Linq;using System.Threading;
namespace GalriVia {
public partial class _c1d4_ {
    public partial class _c1da_ : System.Collections.IEnumerable,System.IDisposable {
        /// <summary>
        /// Sets the direction markers of comp's connectors and the look of their lines from the
        /// connectors' current parameter values; elapsed_time, in seconds, drives the line
        /// animation value _f2672_. Components without an entry in local_simulation_options are
        /// left alone. A first pass handles flow quantities (m_dot, q, i, w) and sets direction and
        /// animation. A second pass handles pressure, voltage, torque and digital values and can
        /// overwrite thickness and colour set by the first. Any exception is swallowed, so a
        /// failure part-way leaves some connectors updated and others not.
        /// </summary>
        private void _f3434_(FTComponent comp,double elapsed_time) {
            try {
                // Leaves every connector untouched when the Diagnosis feature check passes and
                // _f337f_ exists with _f2c18_ set.
                if(SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && _f337f_!=null && _f337f_._f2c18_) return;
                if(local_simulation_options.ContainsKey(comp)) {
                    _c1d5_ sim_option = local_simulation_options[comp];
                    foreach(FTConnector connector in comp)
                        if(connector.connection!=null) {
                            // sign_factor records which end owns the drawn line. It is +1 when
                            // this connector carries the line and -1 when the line hangs on the
                            // connected connector. It only changes the sign of the animation
                            // value, not the direction markers.
                            FTLine line = connector.line; FTConnector connector2 = connector; double sign_factor = 1.0;
                            if(line==null) { sign_factor = -1.0; line = connector.connection.line; }
                            if(line!=null) {
                                double sign_factor2 = 1.0;
                                // For _e133_ and Terminal components, values are read from the
                                // opposite connector, whose quantities count the other way round.
                                // A sign_factor2 of -1 turns them back to this connector's point
                                // of view.
                                if(comp._f26c6_==FTObject.ObjectType._e133_ || comp._f26c6_==FTObject.ObjectType.Terminal) { connector2 = connector.connection; sign_factor2 = -1.0; }
                                if(connector2._f1d68_==FTObject._c297_.Pneumatic) {
                                    if(connector2.Parameter!=null) foreach(_c166_._c167_._c194_ para in connector2.Parameter)
                                        if(para is _c166_._c167_.FTParameterReal && para.name=="m_dot") {
                                            // Mass flow is read in g/s, rounded to 3 decimals and
                                            // then signed. The two ends always get opposite
                                            // markers, and a positive value means In on this
                                            // connector. Example: 0.25 g/s gives In here and Out
                                            // on the partner, while 0.05 lies inside the ±0.1 dead
                                            // band and sets both ends to None.
                                            double val = Math.Round(((_c166_._c167_.FTParameterReal)para).GetValue("g/s"),3); val *= sign_factor2;
                                            if(val>0.1) { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.In; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.Out; }
                                            else if(val<-0.1) { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.Out; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.In; }
                                            else { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.None; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.None; }
                                            // The line is animated only when
                                            // SharedResources._f256e_ is set and a direction
                                            // exists. The value grows linearly with elapsed_time,
                                            // and its sign follows the flow and which end owns the
                                            // line. Example: elapsed 2 s, val -0.5 and sign_factor
                                            // -1 give 2*30*(-1)*(-1) = 60. Otherwise the line goes
                                            // back to a plain style with 0.
                                            if(SharedResources._f256e_ && connector.GraphProps._f2b0f_!=FTConnector._c145_._f2b0e_.None) { line.GraphProps.style=LineStyle.STY_DOT; line.GraphProps._f2672_=(float)(elapsed_time*30*Math.Sign(val)*sign_factor); }
                                            else { line.GraphProps.style=LineStyle.STY_STDLINE; line.GraphProps._f2672_=0; }
                                        }
                                } else if(connector2._f1d68_==FTObject._c297_.Hydraulic) {
                                    if(connector2.Parameter!=null) foreach(_c166_._c167_._c194_ para in connector2.Parameter)
                                        if(para is _c166_._c167_.FTParameterReal && para.name=="q") {
                                            // Hydraulic volume flow is read in l/min with a dead
                                            // band of ±0.01, and the markers and animation follow
                                            // the same rules as the pneumatic case.
                                            double val = Math.Round(((_c166_._c167_.FTParameterReal)para).GetValue("l/min"),3); val *= sign_factor2;
                                            if(val>0.01) { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.In; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.Out; }
                                            else if(val<-0.01) { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.Out; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.In; }
                                            else { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.None; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.None; }
                                            if(SharedResources._f256e_ && connector.GraphProps._f2b0f_!=FTConnector._c145_._f2b0e_.None) { line.GraphProps.style=LineStyle.STY_DOT; line.GraphProps._f2672_=(float)(elapsed_time*30*Math.Sign(val)*sign_factor); }
                                            else { line.GraphProps.style=LineStyle.STY_STDLINE; line.GraphProps._f2672_=0; }
                                        }
                                } else if(connector2._f1d68_==FTObject._c297_.Electric) {
                                    if(connector2.Parameter!=null) foreach(_c166_._c167_._c194_ para in connector2.Parameter)
                                        if(para is _c166_._c167_.FTParameterReal && para.name=="i") {
                                            // Current is read in model units and rounded to 7
                                            // decimals, so small currents still pass the ±0.0001
                                            // dead band. Example: 0.00005 gives None, and 0.0002
                                            // gives In.
                                            double val = Math.Round(((_c166_._c167_.FTParameterReal)para).GetMoUnitValue(),7); val *= sign_factor2;
                                            if(val>0.0001) { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.In; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.Out; }
                                            else if(val<-0.0001) { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.Out; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.In; }
                                            else { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.None; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.None; }
                                            // When _f3351_ is off, current sets the line look.
                                            // Above 0.09 gives thickness 5 and above 0.0001 gives
                                            // thickness 3, both in _f3350_; anything else gives
                                            // thickness 1 in _f334f_. Example: 0.05 gives 3. When
                                            // _f3351_ is on, the voltage rule of the second pass
                                            // applies instead.
                                            if(!sim_option._f3351_) {
                                                // Picks whichever end owns the line, as the
                                                // sign_factor choice does above. Both the line and
                                                // the connection must exist before anything is
                                                // drawn.
                                                FTConnector connector3 = connector; if(connector.line==null) connector3 = connector.connection;
                                                if(connector3.line!=null && connector3.connection!=null)
                                                    if(Math.Abs(val)>0.0001) { if(Math.Abs(val)>0.09) connector3.line.GraphProps.thickness=5; else connector3.line.GraphProps.thickness=3; connector3.line.GraphProps.color=sim_option._f3350_; }
                                                    else { connector3.line.GraphProps.thickness=1; connector3.line.GraphProps.color=sim_option._f334f_; }
                                            }
                                            if(SharedResources._f256e_ && connector.GraphProps._f2b0f_!=FTConnector._c145_._f2b0e_.None) { line.GraphProps.style=LineStyle.STY_DOT; line.GraphProps._f2672_=(float)(elapsed_time*30*Math.Sign(val)*sign_factor); }
                                            else { line.GraphProps.style=LineStyle.STY_STDLINE; line.GraphProps._f2672_=0; }
                                        }
                                } else if(connector2._f1d68_==FTObject._c297_.Rotational && connector2.Parameter!=null) {
                                    foreach(_c166_._c167_._c194_ para in connector2.Parameter)
                                        if(para is _c166_._c167_.FTParameterReal && para.name=="w") {
                                            // Angular speed w is rounded to 3 decimals. Its sign
                                            // is adjusted on the next line before the ±0.01 dead
                                            // band is applied.
                                            double val = Math.Round(((_c166_._c167_.FTParameterReal)para).GetMoUnitValue(),3);
                                            // && binds tighter than ||, so the sign flips when the
                                            // side that owns the line is not a component whose
                                            // MoName contains "Motor". That side is this component
                                            // when it carries the line, and the connected
                                            // component otherwise. Motor-owned lines keep the
                                            // value's own sign.
                                            if(!comp._f2633_.MoName.Contains("Motor") && connector.line!=null || !connector.connection.component._f2633_.MoName.Contains("Motor") && connector.line==null) sign_factor2=-sign_factor2; val*=sign_factor2;
                                            if(val>0.01) { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.In; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.Out; }
                                            else if(val<-0.01) { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.Out; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.In; }
                                            else { connector.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.None; connector.connection.GraphProps._f2b0f_=FTConnector._c145_._f2b0e_.None; }
                                            // Rotating shafts use a diagonal pattern in black and
                                            // a faster rate, 250 per second instead of 30. Still
                                            // shafts return to a plain dark grey line with 0.
                                            if(SharedResources._f256e_ && connector.GraphProps._f2b0f_!=FTConnector._c145_._f2b0e_.None) { line.GraphProps.style=LineStyle.STY_DIAGONAL; line.GraphProps.color=Color.Black; line.GraphProps._f2672_=(float)(elapsed_time*250*Math.Sign(val)*sign_factor); }
                                            else { line.GraphProps.style=LineStyle.STY_STDLINE; line.GraphProps.color=Color.DarkGray; line.GraphProps._f2672_=0; }
                                        }
                                }
                            }
                        }
                    // The second pass covers only connectors that own a line and have a
                    // connection. Terminals read from their partner here as in the first pass, but
                    // _e133_ components do not.
                    foreach(FTConnector connector in comp)
                        if(connector.line!=null && connector.connection!=null) {
                            FTConnector connector2 = connector; if(comp._f26c6_==FTObject.ObjectType.Terminal && connector.connection!=null) connector2 = connector.connection;
                            if(connector2.Parameter!=null) foreach(_c166_._c167_._c194_ para in connector2.Parameter)
                                if(para is _c166_._c167_.FTParameterReal) {
                                    // Each real parameter is taken in model units and rounded to 3
                                    // decimals. For rotational lines, "tau" on this side and on
                                    // the partner are combined as half their difference, or half
                                    // their sum when the line has reverseRotationDirection.
                                    // Magnitudes below 1 count as 1, and the thickness is
                                    // min(|torque|,5)+2, always between 3 and 7. Example: partner
                                    // 4, own -2, not reversed gives (4+2)/2 = 3 and thickness 5.
                                    double val = Math.Round(((_c166_._c167_.FTParameterReal)para).GetMoUnitValue(),3);
                                    if(connector2._f1d68_==FTObject._c297_.Pneumatic) {
                                        // Pressure "p" is turned into colour and thickness by
                                        // _f3460_ for pneumatic lines and by _f3461_ for hydraulic
                                        // ones, both given sim_option.
                                        if(para.name=="p" && connector.line!=null && connector.connection!=null) { Color linecolor; double linethickness; _f3460_(sim_option,val,out linecolor,out linethickness); connector.line.GraphProps.thickness=linethickness; connector.line.GraphProps.color=linecolor; }
                                    } else if(connector2._f1d68_==FTObject._c297_.Hydraulic) {
                                        if(para.name=="p") { if(connector.line!=null && connector.connection!=null) { Color linecolor; double linethickness; _f3461_(sim_option,val,out linecolor,out linethickness); connector.line.GraphProps.thickness=linethickness; connector.line.GraphProps.color=linecolor; } }
                                        else if(para.name=="q") { }
                                    } else if(connector2._f1d68_==FTObject._c297_.Electric) {
                                        // A line flagged _e9f_, which _f23b8_ sets while a
                                        // parameter in parameter_i_connectors is out of range, is
                                        // drawn at thickness 7 in SharedResources._f2533_.Color
                                        // and the voltage rule is skipped. In voltage mode
                                        // (_f3351_ set), |v| above 11.9 gives 5, above 4.9 gives
                                        // 3, and any other non-zero value gives 1, all in _f3350_.
                                        // Example: 24 gives 5, 5 gives 3 and 3.3 gives 1; values
                                        // at or near zero get thickness 1 in _f334f_.
                                        if(connector.line.GraphProps._f267b_(FTLine._c124_._f2670_._e9f_)) { connector.line.GraphProps.thickness=7; connector.line.GraphProps.color=SharedResources._f2533_.Color; }
                                        else if(sim_option._f3351_)
                                            if(para.name=="v" && connector.line!=null && connector.connection!=null)
                                                if(Math.Abs(val)>0.0001) { if(Math.Abs(val)>11.9) connector.line.GraphProps.thickness=5; else if(Math.Abs(val)>4.9) connector.line.GraphProps.thickness=3; else connector.line.GraphProps.thickness=1; connector.line.GraphProps.color=sim_option._f3350_; }
                                                else { connector.line.GraphProps.thickness=1; connector.line.GraphProps.color=sim_option._f334f_; }
                                    } else if(connector2._f1d68_==FTObject._c297_.Rotational && connector.line!=null && connector.connection!=null)
                                        if(para.name=="tau") { double axial_torque=connector.connection._f9bb_("tau").GetMoUnitValue(); axial_torque=Math.Round(axial_torque,3); double mech_torque =!connector.line._f2633_._f2a1f_("reverseRotationDirection")? (axial_torque-val)/2:(axial_torque+val)/2; if(Math.Abs(mech_torque)<1) mech_torque=1; connector.line.GraphProps.thickness=(Math.Min(Math.Abs(mech_torque),5))+2; }
                                } else if(para is _c166_._c167_._c19a_) {
                                    // The digital check tests this connector's own type, not
                                    // connector2's. A true "Value" draws the line in _f3353_ and a
                                    // false one in _f3352_, both at thickness 3.
                                    if(connector._f1d68_==FTObject._c297_.Digital) {
                                        bool val = ((_c166_._c167_._c19a_)para)._f2de2_;
                                        if(para.name=="Value")
                                            if(connector.line!=null && connector.connection!=null)
                                                if(val) { connector.line.GraphProps.thickness=3; connector.line.GraphProps.color=sim_option._f3353_; }
                                                else { connector.line.GraphProps.thickness=3; connector.line.GraphProps.color=sim_option._f3352_; }
                                    }
                                }
                        }
                }
            } catch {}
        }
        /// <summary>
        /// Advances the simulation results up to t_next and returns the time actually reached. It
        /// returns -1 when _f344f_ is true. It returns t_next, with the state set to Error, when
        /// the solver reports an error. It returns _f203b_ when any exception escapes. Solver
        /// blocks are fetched in a loop limited to 250 ms of wall-clock time. After the loop come,
        /// in order, the grafcet modes, EasyPort writes, gamepad outputs, the message display and
        /// the component redraw.
        /// </summary>
        public double _f23b8_(double t_next) {
            try {
                // When _f344f_ is true nothing is fetched or drawn.
                if(_f344f_()) return -1;
                // messages gathers entries from _f3444_ and the grafcet handlers and is shown once
                // near the end. The three *_updates_processed dictionaries are used as sets, so
                // each device appears at most once.
                Dictionary<string,_c1dc_> messages=new Dictionary<string,_c1dc_>();
                Dictionary<EasyPort.EPInterface.EasyPortDevice,bool> easyport_updates_processed=new Dictionary<EasyPort.EPInterface.EasyPortDevice,bool>();
                Dictionary<cOPCDAReadWrite,bool> opc_updates_processed=new Dictionary<cOPCDAReadWrite,bool>();
                Dictionary<_c1d9_,bool> dde_updates_processed=new Dictionary<_c1d9_,bool>();
                // switched_by_grafcet maps components to the mode value they should take. It is
                // filled by _f3441_ during the loop and applied only after the loop ends.
                Dictionary<FTComponent,int> switched_by_grafcet=new Dictionary<FTComponent,int>();
                double _t_next_;
                _t_next_=_f203b_;
                messages.Clear();
                easyport_updates_processed.Clear();
                opc_updates_processed.Clear();
                // Starts the wall-clock measurement that caps the fetch loop at 250 ms.
                DateTime diagram_start=DateTime.Now; //Start Diagramm-Zeichnungsmessung
                DateTime diagram_end;
                do {
                    // value_count starts at _f3394_, the number of sample slots, and is passed by
                    // ref to _f337c_. The getOutput path does not receive it, so there it stays at
                    // _f3394_.
                    int value_count=_f3394_;
                    _t_next_=t_next;
                    int _t_next__data_length=0;
                    _f336a_ ret;
                    double final_time=_t_next_;
                    // _f3399_ chooses the source. Both calls fill _f3424_, _f3425_, _f3426_ and
                    // _f3427_ and set _t_next_ to the time reached. _f3424_ is then read as the
                    // binding table, _f3426_ as double samples and _f3425_ as int samples.
                    if(_f3399_) ret=_f337c_(_f28ff_,final_time,ref value_count,out _t_next_,out _t_next__data_length,ref _f3424_,ref _f3425_,ref _f3426_,ref _f3427_,_f3362_,_f3363_,_f3364_,_f3365_,_f3366_,_f3367_);
                    else ret=getOutput(_f3375_,_t_next_,out _t_next_,out _t_next__data_length,ref _f3424_,ref _f3425_,ref _f3426_,ref _f3427_);
                    if(ret!=_f336a_.NO_ERROR) { //Fehler
                        // On error the method returns the requested t_next rather than the time
                        // reached, and skips every later step, including the redraw.
                        _f3384_=FTCircuit._f2039_.Error; return t_next;
                    } //if
                    // A non-zero data length sets _f338c_, and this method never resets it.
                    if(_t_next__data_length!=0) _f338c_=true;
                    // These are the strides per sample slot. Each of the _f3394_ slots spans
                    // Length/_f3394_ entries, so sample s starts at s*stride. Example: 400 doubles
                    // and _f3394_ = 100 give a stride of 4, so sample 3 starts at index 12. Entry
                    // 0 of each double block holds the sample time.
                    int value_data_count_int=_f3426_.Length/_f3394_;
                    int value_data_count_bool=_f3425_.Length/_f3394_;
                    // The step size _f3395_ is worked out here. With more than two samples, it is
                    // the span from the first sample time to _t_next_ split over value_count-1
                    // intervals. Example: 5 samples, the first at 0.6 and _t_next_ = 1.0 give 0.1.
                    // Otherwise it is the first sample time minus _f203b_.
                    if(value_count>2) _f3395_=(_t_next_-_f3426_[0])/(value_count-1);
                    else _f3395_=_f3426_[0]-_f203b_;
                    // History pass. _f3424_ is read as pairs (data_index, value_index); a negative
                    // data_index means the value must be negated, and 0 means the entry is
                    // unbound. Every sample except the last is written as a time-value pair into
                    // real Output or State parameters in the double region.
                    if(value_count>1) {
                        int i=0;
                        while(i<_f3424_.Length) {
                            int data_index=_f3424_[i++];
                            int value_index=_f3424_[i++];
                            double vvv=1;
                            if(data_index<0) { data_index=-data_index; vvv=-1; }
                            if(data_index>0) {
                                _c166_._c167_._c194_ parameter=parameters[data_index];
                                // Skips EasyPort inputs, and skips real parameters whose _f20b9_
                                // is null or whose _f2dea_ is non-zero. _f20b9_ also serves as the
                                // lock object while their history is written.
                                if(!parameter_easyport_inputs.ContainsKey(Math.Abs(data_index)))
                                    if(parameter._f2d7d_==_c166_._c167_._c194_._f2d7c_.Output || parameter._f2d7d_==_c166_._c167_._c194_._f2d7c_.State)
                                        if(value_index>=0 && value_index<_f342a_)
                                            if(parameter is _c166_._c167_.FTParameterReal && parameter._f20b9_!=null) {
                                                _c166_._c167_.FTParameterReal param_real=parameter as _c166_._c167_.FTParameterReal;
                                                if(param_real._f2dea_==0) {
                                                    bool lockTaken=false;
                                                    try {
                                                        Monitor.Enter(param_real._f20b9_,ref lockTaken);
                                                        for(int value_data_index=0; value_data_index<value_count-1; value_data_index++) {
                                                            if(_f3384_==FTCircuit._f2039_.Stop) break;
                                                            int k=value_data_index*value_data_count_int;
                                                            _t_next_=_f3426_[k];
                                                            // Samples 0, 1000, 2000 and so on go through
                                                            // _f2ddb_, and all others through _f2ddc_ with
                                                            // false. The Stop check runs before each sample, so
                                                            // a stop can cut a block off part-way.
                                                            if(value_data_index%1000==0) param_real._f2ddb_(_t_next_,_f3426_[value_index+k]*vvv); else param_real._f2ddc_(_t_next_,_f3426_[value_index+k]*vvv,false);
                                                        } //for
                                                    } finally { if(lockTaken) Monitor.Exit(param_real._f20b9_); }
                                                } //if
                                            } //if
                            } //if DataIndex==0
                        } //while
                    } //if value_count>1
                    // Stopping here means the last sample of this block is never applied, and
                    // post-processing starts at once.
                    if(_f3384_==FTCircuit._f2039_.Stop) break; //Abbruch wenn gestoppt
                    // Runs only for the final sample, value_count-1, so current values show the
                    // newest solver time. k1 and k2 are that sample's offsets in the double and
                    // int arrays. With value_count 0 the index becomes -1 and the array access
                    // throws, which the outer catch turns into a return of _f203b_.
                    for(int value_index=value_count-1; value_index<value_count; value_index++) {
                        int i=0;
                        int k1=value_index*value_data_count_int, k2=value_index*value_data_count_bool; _t_next_=_f3426_[k1];
                        while(i<_f3424_.Length) {
                            int data_index=_f3424_[i++];
                            int value_index2=_f3424_[i++];
                            double vvv=1; if(data_index<0) { data_index=-data_index; vvv=-1; } //Richtung
                            if(data_index>0) { //Variable an Datenindex gebunden und Variable?
                                _c166_._c167_._c194_ parameter=parameters[data_index];
                                //Diagramme mit besonderem Updatemechanismus
                                if(_f338e_ && parameter._f2d7d_==_c166_._c167_._c194_._f2d7c_.State) {
                                } else {
                                    // _e1a7_ parameters only refresh at the sample time. They are
                                    // neither Output nor State, so nothing further happens to
                                    // them.
                                    if(parameter._f2d7d_==_c166_._c167_._c194_._f2d7c_._e1a7_) parameter.RefreshValue(_t_next_);
                                    //EasyPort
                                    if(parameter_easyport_inputs.ContainsKey(Math.Abs(data_index))) { //..falls es EasyPort-Input beinhaltet
                                        //nichts tun, da Ausgabe bereits erfolgte
                                    } else {
                                        if(parameter._f2d7d_==_c166_._c167_._c194_._f2d7c_.Output || parameter._f2d7d_==_c166_._c167_._c194_._f2d7c_.State) { //nur Output oder State
                                            if(value_index2>=0) { //Variable an Value-Index gebunden
                                                // Value indexes below _f342a_ address the double
                                                // array. Indexes from _f342a_ up address the int
                                                // array at value_index2-_f342a_+k2. Example: _f342a_
                                                // = 8, value_index2 = 10 and k2 = 6 read _f3425_[8].
                                                if(value_index2<_f342a_) { //Anfang double-Daten
                                                    if(parameter is _c166_._c167_.FTParameterReal) { //Zeige Parameter ist double
                                                        _c166_._c167_.FTParameterReal param=parameter as _c166_._c167_.FTParameterReal;
                                                        double valuedata=_f3426_[value_index2+k1]*vvv;
                                                        // With _f3383_ set, parameters whose names start
                                                        // with "PIC_" skip SetValue and the range check;
                                                        // only _f3444_ runs. As in every _f3444_ call here,
                                                        // a true result puts the state into _e57_.
                                                        if(_f3383_ && parameter.name.StartsWith("PIC_")) { //Statistikparameter im Stresstest
                                                            if(_f3444_(data_index,messages)) _f3384_=FTCircuit._f2039_._e57_; //Übertragung der Parameterdaten auf Komponenten
                                                        } else if(param.SetValue(_t_next_,valuedata) || shortcut_connector_duration.ContainsKey(data_index)) {
                                                            if(parameter_i_connectors.ContainsKey(data_index)) {
                                                                FTConnector connector=parameter_i_connectors[data_index];
                                                                //Kurzschluss Bauteil ungültige Daten
                                                                if(valuedata>parameter.GetMoUnitMaxValue() || valuedata<parameter.GetMoUnitMinValue()) {
                                                                    connector.component.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_._e9f_);
                                                                    if(connector.line!=null) connector.line.GraphProps._f267c_(FTLine._c124_._f2670_._e9f_);
                                                                    else if(connector.connection!=null && connector.connection.line!=null) connector.connection.line.GraphProps._f267c_(FTLine._c124_._f2670_._e9f_);
                                                                    if(!shortcut_connector_duration.ContainsKey(data_index)) shortcut_connector_duration.Add(data_index,_f203b_);
                                                                    else if(_f203b_-shortcut_connector_duration[data_index]>0.1 && _f337f_==null) _f3384_=FTCircuit._f2039_._e9f_;
                                                                } else { //reset
                                                                    // Back in range, the timer entry is removed and the
                                                                    // flags on the component and line are cleared with
                                                                    // _f267f_.
                                                                    if(shortcut_connector_duration.ContainsKey(data_index)) shortcut_connector_duration.Remove(data_index);
                                                                    connector.component.GraphProps._f267f_();
                                                                    if(connector.line!=null) connector.line.GraphProps._f267f_();
                                                                    else if(connector.connection!=null && connector.connection.line!=null) connector.connection.line.GraphProps._f267f_();
                                                                } //if
                                                            } //if
                                                            if(_f3444_(data_index,messages)) _f3384_=FTCircuit._f2039_._e57_; //Übertragung der Parameterdaten auf Komponenten
                                                        } //if
                                                        //EasyPort Output
                                                        if(_f3455_(data_index,parameter.name,param.GetMoUnitValue())) {
                                                            EasyPort.EPInterface.EasyPortDevice easyport_output=parameter_easyport_outputs[data_index];
                                                            // Many parameters can map to one EasyPort, OPC or
                                                            // DDE output object. The dictionaries collect each
                                                            // object only once; an EasyPort gets a single write
                                                            // after the loop, OPC and DDE were written by the call.
                                                            if(!easyport_updates_processed.ContainsKey(easyport_output)) easyport_updates_processed.Add(easyport_output,true); //Sicherheitsabfrage sind evtl. auch zwei EasyPort-Outputs vorhanden
                                                        } else if(_f3456_(data_index,parameter.name,param.GetMoUnitValue())) { //OPC Output
                                                            cOPCDAReadWrite opc=parameter_opc_outputs[data_index];
                                                            if(!opc_updates_processed.ContainsKey(opc)) opc_updates_processed.Add(opc,true);
                                                        } else if(_f3458_(data_index,parameter.name,param.GetMoUnitValue())) { //DDE Output
                                                            _c1d9_ dde=parameter_dde_outputs[data_index];
                                                            if(!dde_updates_processed.ContainsKey(dde)) dde_updates_processed.Add(dde,true);
                                                        } //EasyPort Output
                                                    } else if(parameter is _c166_._c167_._c199_) {
                                                        _c166_._c167_._c199_ param=parameter as _c166_._c167_._c199_;
                                                        // _c199_ values are rounded to an int without
                                                        // applying the vvv sign.
                                                        int valuedata=(int)Math.Round(_f3426_[value_index2+k1]);
                                                        if(param.SetValue(_t_next_,valuedata) && _f3444_(data_index,messages)) _f3384_=FTCircuit._f2039_._e57_; //Übertragung der Parameterdaten auf Komponenten
                                                    } else if(parameter is _c166_._c167_.FTParameterInt) { //Zeige Parameter ist int
                                                        _c166_._c167_.FTParameterInt param=parameter as _c166_._c167_.FTParameterInt;
                                                        // Math.Round rounds halves to the even neighbour, so
                                                        // 2.5 becomes 2 and 3.5 becomes 4. Here the sign vvv
                                                        // is applied before rounding.
                                                        int valuedata=(int)Math.Round(_f3426_[value_index2+k1]*vvv); //WICHTIG: Int Parameter wird gerundet
                                                        if(param.SetValue(_t_next_,valuedata)) { //true:Wert geändert
                                                            // A changed "mode" is first queued through _f3441_
                                                            // for other switches with the same designation, and
                                                            // then passed on through _f3444_.
                                                            _f3441_(switched_by_grafcet,data_index,param); //Set the grafcet property for manual switches after recalculation
                                                            if(_f3444_(data_index,messages)) _f3384_=FTCircuit._f2039_._e57_; //Übertragung der Parameterdaten auf Komponenten
                                                        } //if
                                                        //EasyPort Output (moduliert wie Wert an Variable der besonderen Parameter)
                                                        if(_f3455_(data_index,parameter.name,param._f2de3_)) {
                                                            EasyPort.EPInterface.EasyPortDevice easyport_output=parameter_easyport_outputs[data_index];
                                                            if(!easyport_updates_processed.ContainsKey(easyport_output)) easyport_updates_processed.Add(easyport_output,true); //Sicherheitsabfrage sind evtl. auch zwei EasyPort-Outputs vorhanden
                                                        } else if(_f3456_(data_index,parameter.name,param._f2de3_)) { //OPC Output
                                                            cOPCDAReadWrite opc=parameter_opc_outputs[data_index];
                                                            if(!opc_updates_processed.ContainsKey(opc)) opc_updates_processed.Add(opc,true);
                                                        } else if(_f3458_(data_index,parameter.name,param._f2de3_)) { //DDE Output
                                                            _c1d9_ dde=parameter_dde_outputs[data_index];
                                                            if(!dde_updates_processed.ContainsKey(dde)) dde_updates_processed.Add(dde,true);
                                                        } //EasyPort Output
                                                        //Rotationsantriebe
                                                        EasyPort.EPInterface.EasyPortDevice rotational_output;
                                                        // _f3442_ may name an EasyPort device for a
                                                        // rotational drive, which is then written after the
                                                        // loop. _f3443_ runs on every pass, whether or not
                                                        // the value changed.
                                                        if(_f3442_(data_index,param,out rotational_output)) { //Rotationsantriebe
                                                            if(!easyport_updates_processed.ContainsKey(rotational_output)) easyport_updates_processed.Add(rotational_output,true);
                                                        }
                                                        //EasyPort rotational aktualisieren
                                                        _f3443_(data_index,param);
                                                    } else if(parameter is _c166_._c167_._c19a_) { //Bool-Parameterdaten
                                                        _c166_._c167_._c19a_ param=parameter as _c166_._c167_._c19a_;
                                                        // A bool is set from a double as the negation of
                                                        // FTCompare._f2fe1_ applied to the sample, with no
                                                        // vvv sign.
                                                        if(param.SetValue(_t_next_,!FTCompare._f2fe1_(_f3426_[value_index2+k1]))) {
                                                            if(_f3444_(data_index,messages)) _f3384_=FTCircuit._f2039_._e57_; //Übertragung der Parameterdaten auf Komponenten
                                                        }
                                                    } //if
                                                } else if(parameter is _c166_._c167_.FTParameterInt) { //Ende double-Daten, nun int-Daten
                                                    _c166_._c167_.FTParameterInt param=parameter as _c166_._c167_.FTParameterInt;
                                                    // Int-region values are taken as stored, with no
                                                    // rounding and no vvv sign.
                                                    int valuedata=_f3425_[value_index2+k2-_f342a_]; //normale Integer-Parameter
                                                    if(param.SetValue(_t_next_,valuedata)) { //true:Wert geändert
                                                        _f3441_(switched_by_grafcet,data_index,param); //Set the grafcet property for manual switches after recalculation
                                                        if(_f3444_(data_index,messages)) _f3384_=FTCircuit._f2039_._e57_; //Übertragung der Parameterdaten auf Komponenten
                                                    } //if
                                                    //EasyPort Output (moduliert wie Wert an Variable der besonderen Parameter)
                                                    if(_f3455_(data_index,parameter.name,param._f2de3_)) { //EasyPort Output
                                                        EasyPort.EPInterface.EasyPortDevice easyport_output=parameter_easyport_outputs[data_index];
                                                        if(!easyport_updates_processed.ContainsKey(easyport_output)) easyport_updates_processed.Add(easyport_output,true); //Sicherheitsabfrage sind evtl. auch zwei EasyPort-Outputs vorhanden
                                                    } else if(_f3456_(data_index,parameter.name,param._f2de3_)) { //OPC Output
                                                        cOPCDAReadWrite opc=parameter_opc_outputs[data_index];
                                                        if(!opc_updates_processed.ContainsKey(opc)) opc_updates_processed.Add(opc,true);
                                                    } else if(_f3458_(data_index,parameter.name,param._f2de3_)) { //DDE Output
                                                        _c1d9_ dde=parameter_dde_outputs[data_index];
                                                        if(!dde_updates_processed.ContainsKey(dde)) dde_updates_processed.Add(dde,true);
                                                    } //EasyPort Output
                                                    //Rotationsantriebe
                                                    EasyPort.EPInterface.EasyPortDevice rotational_output;
                                                    if(_f3442_(data_index,param,out rotational_output)) { //Rotationsantriebe
                                                        if(!easyport_updates_processed.ContainsKey(rotational_output)) easyport_updates_processed.Add(rotational_output,true);
                                                    }
                                                    //EasyPort rotational aktualisieren
                                                    _f3443_(data_index,param);
                                                } else if(parameter is _c166_._c167_._c19a_) { //Bool-Eingang kommt bereits als int
                                                    _c166_._c167_._c19a_ param=parameter as _c166_._c167_._c19a_;
                                                    // A bool taken from the int region is true for any
                                                    // non-zero value, so -1 and 5 both count as true.
                                                    if(param.SetValue(_t_next_,!(_f3425_[value_index2+k2-_f342a_]==0))) { //true:Wert geändert
                                                        if(_f3444_(data_index,messages)) _f3384_=FTCircuit._f2039_._e57_; //Übertragung der Parameterdaten auf Komponenten
                                                    } //if
                                                } //if
                                            } else { //Ende value_index an Daten gebunden, nun value_index an Variable gebunden
                                                // A negative value_index2 marks a block entry. Its
                                                // magnitude is the start index, and one more table
                                                // slot gives the count, so this entry uses three
                                                // slots instead of two. Example: (5, -3, 4) feeds 4
                                                // values starting at index 3 of this sample.
                                                value_index2=-value_index2; //Richtung ermitteln
                                                int value_data_count=_f3424_[i++]; //Anzahl Daten
                                                if(value_index2<_f342a_) {
                                                    if(parameter is _c166_._c167_.FTParameterReal) { //Zeige Parameter ist double
                                                        _c166_._c167_.FTParameterReal param=parameter as _c166_._c167_.FTParameterReal;
                                                        // SetValue is called once for each consecutive
                                                        // double, with no time argument, no vvv sign, no
                                                        // change test and no _f3444_ call.
                                                        for(int value_data_index=0; value_data_index<value_data_count; value_data_index++) param.SetValue(_f3426_[value_index2+k1+value_data_index]);
                                                    }
                                                } else if(parameter is _c166_._c167_.FTParameterInt) { //Zeige Parameter ist int
                                                    _c166_._c167_.FTParameterInt param=parameter as _c166_._c167_.FTParameterInt;
                                                    // The int variant assigns _f2de3_ once for each
                                                    // consecutive int, using a long counter.
                                                    for(long l=0; l<value_data_count; l++) param._f2de3_=_f3425_[value_index2+k2-_f342a_+l];
                                                }
                                            } //if value_data_count
                                        } //nur Output oder State...
                                    } //falls es EasyPort-Input beinhaltet...
                                } //if
                            } //if mit gültigen Daten
                        } //while
                    } //for value-index
                    // The loop repeats only while all three conditions hold: the time reached is
                    // below t_next, it is less than 0.1 beyond _f203b_, and the state equals
                    // Error. Any other case ends it, as does the 250 ms wall-clock limit.
                    if(!(_t_next_<t_next) || !(_t_next_-_f203b_<0.1) || _f3384_!=FTCircuit._f2039_.Error) break; //bisher jeden Timer-Aufruf max 0.1sec simuliert
                    diagram_end=DateTime.Now; //Ende Messung
                } while((diagram_end.Subtract(diagram_start)).TotalMilliseconds<250); //max. 250ms Simulationszeit
                #region Schalter im Grafcet switchen
                // For each queued component, its "mode" parameter is set at time 0 to the queued
                // value. On a change, the ValueChanged handlers of its class are evaluated. A
                // handler returning true sets _f2738_ to _e13e_, calls _f20a1_ and sets _f338e_.
                // An exception ends only this section.
                try {
                    foreach(FTComponent comp in switched_by_grafcet.Keys) { //Switches might no be in the diagram, but a switch must exist!
                        _c166_._c167_._c194_ grafcet_param=comp._f2633_._f9bb_("mode");
                        if(grafcet_param!=null) {
                            int mode=switched_by_grafcet[comp];
                            if(grafcet_param.SetValue(0d,mode)) {
                                if(component_class.ContainsKey(comp)) { //Zusätzliche Event handler aufrufen!
                                    _c166_._c167_ _class=component_class[comp];
                                    foreach(_c166_._c167_.FTEventHandler event_handler in _class._f2d38_) {
                                        if(event_handler.type==_c166_._c167_.FTEventHandler.Type.ValueChanged) {
                                            _c166_._c167_.FTEventHandler handler=event_handler;
                                            bool _compare_result_=true;
                                            List<_c166_._c167_.FTEventHandler._c170_> conditions=event_handler._f2d42_;
                                            Dictionary<string,_c166_._c167_._c194_> comp_parameters=comp._f2633_.Parameter;
                                            // Eval receives default PointD values, 0, null, the
                                            // shared messages dictionary and the component's
                                            // simulation options. The indexer throws for a
                                            // component without options, which ends the grafcet
                                            // section.
                                            if(handler.Eval(_compare_result_,conditions,comp_parameters,new PointD(),comp.GraphProps,comp.GraphProps._f0_,comp.GraphProps._f1_,new PointD(),0,null,messages,local_simulation_options[comp])) {
                                                comp.GraphProps._f2738_=FTComponent.ComponentGraphics._f2736_._e13e_;
                                                comp._f20a1_();
                                                _f338e_=true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                } catch {}
                #endregion
                //EasyPort-Output darf hier nur geschrieben werden, wenn es *nicht* auch ein Input ist!
                #region EasyPort outputs
                foreach(EasyPort.EPInterface.EasyPortDevice easyport_output in easyport_updates_processed.Keys)
                    if(easyport_output._queue_output_commands()) easyport_output._queue_data();
                #endregion
                #region gamepad outputs
                try {
                    Dictionary<int,int> pads=new Dictionary<int,int>();
                    foreach(long id in gamepad_outputs.Keys) if(parameters.ContainsKey(id))
                        if(parameters[id] is _c166_._c167_.FTParameterReal) {
                            // Scales the value to a whole number out of 10000 of the parameter's
                            // maximum. Example: 3 with a maximum of 6 gives 5000.
                            _c166_._c167_.FTParameterReal param=parameters[id] as _c166_._c167_.FTParameterReal; double value=param.GetMoUnitValue(); value=System.Math.Round(value*10000/param.GetMoUnitMaxValue()); //Sollwert (transformiert in ganze [0..10000] Zahl
                            // The first character of the mapping string is the controller number,
                            // and mappings without a leading digit are skipped. When several
                            // parameters share a controller, the largest value wins. An empty
                            // string makes Substring throw and ends the gamepad section.
                            if(int.TryParse(gamepad_outputs[id].Substring(0,1),out int controller))
                                if(pads.ContainsKey(controller)) pads[controller]=Math.Max(pads[controller],(int)value); else pads.Add(controller,(int)value); //wert
                        } //if
                    // Each controller gets one call, with the same value passed in both arguments.
                    foreach(int uid in pads.Keys) _c1a1_._f2e6c_(uid,pads[uid],pads[uid]);
                } catch { }
                #endregion
                #region Messageliste anzeigen
                // The message list is shown only when at least one entry was collected.
                if(messages.Count>0) GalriVia.OS._c1ea_._f350b_(messages);
                #endregion
                #region Zeichnung der Komponenten
                // Redrawing happens while SharedResources._f253a_ is held. The finally releases it
                // even when an exception leaves the block.
                bool lockTaken1=false;
                try {
                    Monitor.Enter(SharedResources._f253a_,ref lockTaken1);
                    Dictionary<long,PointD> previous_pos_connectors=new Dictionary<long,PointD>();
                    // The outer loop runs exactly once.
                    for(int i=0; i<1; i++)
                        foreach(GalriVia.FTCircuit Circuit in _f531_) {
                            foreach(FTComponent c in Circuit.Components) {
                                #region Ansteuerung Semirotaryactuator
                                // Components with these MoName values get their own update with
                                // the circuit's _f1ddc_ before the general redraw of _f3434_
                                // below.
                                if(!string.IsNullOrEmpty(c._f2633_.MoName)) {
                                    if(c._f2633_.MoName=="Pneu.Actuator.SemiRotaryMotor2") _f3462_(c,Circuit._f1ddc_);
                                    if(c._f2633_.MoName=="Pneu.Proportional.MPYE") _f3471_(c,Circuit._f1ddc_);
                                }
                                //Ansteuerung Cylinders
                                if(c.DKI.sym_name!=null) { //hat Sinnbildnamen
                                    if(c.DKI.sym_name=="CONFCYL") _f346f_(c,Circuit._f1ddc_);
                                    else if(c.DKI.sym_name=="CONFDV") {
                                        // Connector centres are stored by ID before _f3470_ may
                                        // move them. IDs must be unique within the component,
                                        // because Dictionary.Add throws on a duplicate and the
                                        // outer catch then returns _f203b_.
                                        previous_pos_connectors.Clear();
                                        foreach(FTConnector connector in c) previous_pos_connectors.Add(connector.ID,connector.Center);
                                        if(_f3470_(c,Circuit._f1ddc_)) //set orientation
                                            foreach(FTConnector connector in c)
                                                if(connector.connection!=null) {
                                                    FTConnector connector2=connector;
                                                    // Uses the partner end when this connector has no
                                                    // line or its line has no point data.
                                                    if(connector2.line==null || connector2.line.GraphProps.point==null) if(connector2.connection!=null) connector2=connector2.connection;
                                                    //correct orientation
                                                    if(previous_pos_connectors.ContainsKey(connector.ID)) {
                                                        PointD oldpos=previous_pos_connectors[connector.ID];
                                                        connector2.line._f26c3_();
                                                        // _f26c3_ runs for every stored connector. Only a
                                                        // connector that moved has its line end shifted by
                                                        // the change, after which _f26b0_ is called.
                                                        // Example: (10,20) moving to (10,35) gives a shift
                                                        // of (0,15).
                                                        if(!FTCompare._f2c54_(connector.Center,oldpos)) {
                                                            connector2._f2b52_(connector,connector.Center.X-oldpos.X,connector.Center.Y-oldpos.Y);
                                                            connector2.line._f26b0_();
                                                        }
                                                    } //if
                                                } //foreach connectors are connected...
                                    } //if Sinnbildnamen=
                                } //if sinnbildnamen!=null
                                #endregion
                                // Passes the seconds since _f3385_ to drive the line animation.
                                // Example: 1500 ms gives 1.5.
                                _f3434_(c,(DateTime.Now.Subtract(_f3385_)).TotalMilliseconds/1000);
                            } //foreach
                        } //foreach
                } finally { if(lockTaken1) Monitor.Exit(SharedResources._f253a_); }
                #endregion
                // Returns the time of the last sample applied in the fetch loop.
                return _t_next_; //Zeit, bis zu der berechnet wurde
            } catch { }
            return _f203b_;
        }
        /// <summary>
        /// Queues a mode value for every other manual switch that shares the designation of the
        /// switched component. It acts only for a "mode" parameter whose _f2d7e_ is "state", and
        /// only when the source component has _f2a4a_ set and a non-null _f2afd_(). Targets are
        /// looked up under _f2042_(designation). The source itself, components without _f2a4a_ and
        /// components already queued are skipped, so the first value wins within one _f23b8_ call.
        /// Example: S1 switched to 2 queues 2 for its two namesakes, and a later change to 3 in the
        /// same call does not replace it.
        /// </summary>
        private void _f3441_(Dictionary<FTComponent,int> switched_by_grafcet,int data_index,_c166_._c167_.FTParameterInt param_int) {
            if(param_int.name=="mode" && param_int._f2d7e_=="state") { //Grafcet property for manual switches / elements without a reporting character
                FTComponent comp1=parameter_components[data_index]; //We need component for designation, because grafcet must be applied to all manual switches with the same designation (although there are no connection lines between them...)
                if(comp1._f2a4a_ && comp1._f2afd_()!=null) {
                    string bmk=comp1._f2afd_().designation;
                    if(!string.IsNullOrEmpty(bmk) && manual_switch_label_comps.ContainsKey(_f2042_(bmk)))
                        foreach(FTComponent comp in manual_switch_label_comps[_f2042_(bmk)])
                            if(!ReferenceEquals(comp,comp1) && comp._f2a4a_ && !switched_by_grafcet.ContainsKey(comp)) switched_by_grafcet.Add(comp,param_int._f2de3_);
                } //if
            } //if
        }
    } //class FTSimulationMonitorCore
} //class FTSimulation
}
