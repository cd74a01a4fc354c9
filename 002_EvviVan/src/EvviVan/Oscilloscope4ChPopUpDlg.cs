/*
 * Shows up to four simulated signal traces in a pop-up oscilloscope window and stores its settings
 * in parameters of circuit components. The constructor keeps the parameter objects and their
 * names. Oscilloscope_Load reads the stored scales, offsets, trigger, colors and modes into fields
 * and controls, then starts timerRefresh. Each tick repaints pnlScope, whose Paint handler runs
 * ComputeChannel per channel: it samples the history, finds the trigger, optionally fits the
 * scales, and maps samples to simplified screen points before drawing traces, combined modes, grid
 * and labels. Property setters write each changed value back to its parameter, and UpdateControls
 * mirrors the fields into the wheels while updating_controls suppresses their repaints.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using GalriVia;
using static GalriVia._c166_._c167_;

namespace EvviVan {
	public partial class Oscilloscope4ChPopUpDlg : Form {
		/// <summary>
		/// Fixed en-US number format, so every label uses '.' as the decimal separator whatever the
		/// user's culture is.
		/// </summary>
		private static NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;

		public const bool ch3_reserved=false;
		public const bool ch4_reserved=false;

		/// <summary>
		/// Per-channel log-scale flags. When one is set, that scale wheel runs on the range 0..29
		/// and values snap through RoundScale; ToggleLogScale flips them.
		/// </summary>
		private bool ch1_log_scale;
		private bool ch2_log_scale;
		private bool ch3_log_scale;
		private bool ch4_log_scale;

		/// <summary>
		/// Screen point that Oscilloscope_Load places the window next to.
		/// </summary>
		private Point popup_location;
		/// <summary>
		/// The form adds itself to parent_window._f10f1_ in the constructor and removes itself in
		/// Oscilloscope_FormClosed.
		/// </summary>
		private _c86_ parent_window;
		private GalriVia.FTCircuit circ;
		private GalriVia._c1d4_._c1da_ sim_state;
		/// <summary>
		/// When true, AddPoint appends every point unchanged and skips simplification.
		/// </summary>
		private bool test;

		/// <summary>
		/// Which single traces Paint draws. Only channel 1 starts on, matching cbModeCh1, the only
		/// mode box the designer checks.
		/// </summary>
		private bool draw_ch1=true;
		private bool draw_ch2;
		private bool draw_ch3;
		private bool draw_ch4;
		/// <summary>
		/// A set flag makes ComputeChannel multiply that channel's samples by -1.
		/// </summary>
		private bool invert_ch2;
		private bool invert_ch3;
		private bool invert_ch4;

		/// <summary>
		/// Id of the first component; _f19d5_ uses it to look the component up again in circ.
		/// </summary>
		private long comp_id;
		/// <summary>
		/// Channel 1 signal and the shared display settings. The matching name_* fields keep the
		/// parameter names so _f19d5_ can fetch fresh objects by name.
		/// </summary>
		private FTParameterReal param;
		private FTParameterReal v0_ch1;
		private FTParameterReal par_x_offset;
		private FTParameterReal par_y_offset1;
		private FTParameterReal par_scale_x;
		private FTParameterReal par_scale_y1;
		private FTParameterReal par_trigger_level;
		private FTParameterInt par_trigger_mode;
		private FTParameterInt par_col1;
		private FTParameterInt par_col2;
		private FTParameterInt par_col3;
		private FTParameterInt par_col4;
		private FTParameterInt par_col_add;
		private FTParameterInt par_col_xy;
		private FTParameterInt par_col_xyz;
		private _c19a_ par_trigger_ch1;
		private _c19a_ par_draw_ch1;
		private _c19a_ par_draw_ch2;
		private _c19a_ par_draw_ch3;
		private _c19a_ par_draw_ch4;
		private _c19a_ par_draw_add;
		private _c19a_ par_draw_xy;
		private _c19a_ par_draw_xyz;
		private _c19a_ par_invert_ch2;
		private _c19a_ par_invert_ch3;
		private _c19a_ par_invert_ch4;
		/// <summary>
		/// Parameter names taken in the constructor and used for lookups in _f19d5_.
		/// </summary>
		private string name_param;
		private string name_x_offset;
		private string name_y_offset1;
		private string name_scale_x;
		private string name_scale_y1;
		private string name_trigger_level;
		private string name_trigger_mode;
		private string name_trigger_ch1;
		private string name_draw_ch1;
		private string name_draw_ch2;
		private string name_draw_ch3;
		private string name_draw_ch4;
		private string name_draw_add;
		private string name_draw_xy;
		private string name_draw_xyz;
		private string name_invert_ch2;
		private string name_invert_ch3;
		private string name_invert_ch4;

		/// <summary>
		/// Channel 2 state. The parameters stay null when no second signal is bound, and every
		/// setter and Load step checks for that.
		/// </summary>
		private long comp_id2;
		private FTParameterReal param2;
		private FTParameterReal v0_ch2;
		private FTParameterReal par_y_offset2;
		private FTParameterReal par_scale_y2;
		private _c19a_ par_trigger_ch2;
		private string name_param2;
		private string name_y_offset2;
		private string name_scale_y2;
		private string name_trigger_ch2;

		private long comp_id3;
		private FTParameterReal param3;
		private FTParameterReal v0_ch3;
		private FTParameterReal par_y_offset3;
		private FTParameterReal par_scale_y3;
		private string name_param3;
		private string name_y_offset3;
		private string name_scale_y3;

		private long comp_id4;
		private FTParameterReal param4;
		private FTParameterReal v0_ch4;
		private FTParameterReal par_y_offset4;
		private FTParameterReal par_scale_y4;
		private string name_param4;
		private string name_y_offset4;
		private string name_scale_y4;

		/// <summary>
		/// Cached copies of parameter values. The property setters below update the cache and the
		/// parameter together.
		/// </summary>
		private double trigger_level_value;
		private double x_offset_value;
		private double y_offset1_value;
		private double y_offset2_value;
		private bool trigger_ch2_value;
		private double y_offset3_value;
		private double y_offset4_value;
		/// <summary>
		/// Vertical full-scale in volts, spread over 10 divisions, so 10 shows as 1 V/DIV.
		/// </summary>
		private double scale_y1_value=10;
		private bool trigger_rising_value=true;
		private bool trigger_ch1_value=true;
		private double scale_y2_value=10;
		private double scale_y3_value=10;
		private double scale_y4_value=10;

		/// <summary>
		/// Set while UpdateControls writes wheel values. The wheel handlers still update their
		/// fields then, but skip the forced repaint.
		/// </summary>
		private bool updating_controls;
		/// <summary>
		/// True between mouse down and mouse up on the scope. Paint then draws a red rubber band
		/// and MouseMove shows relative readings.
		/// </summary>
		private bool selecting;

		/// <summary>
		/// Upper bound for time_scale in ComputeChannel, and the reference value for the time-scale
		/// wheel mapping.
		/// </summary>
		private double max_time_scale=1;
		private DisplayMode mode=DisplayMode.Individual;

		/// <summary>
		/// Defaults only; Oscilloscope_Load replaces them from the color parameters.
		/// </summary>
		private Color color_ch1=Color.White;
		private Color color_ch2=Color.LimeGreen;
		private Color color_ch3=Color.Yellow;
		private Color color_ch4=Color.Blue;
		private Color color_add=Color.Red;
		private Color color_xy=Color.Orange;
		private Color color_xyz=Color.Cyan;

		/// <summary>
		/// auto_trigger asks the next first-channel pass to pick a trigger level, auto_time to fit
		/// the time scale, and each auto_chN to fit that channel's vertical range. ComputeChannel
		/// clears each flag once it has used it.
		/// </summary>
		private bool triggered=true;
		private bool auto_trigger=true;
		private bool auto_time=true;
		private bool auto_ch1=true;
		private bool auto_ch2=true;
		private bool auto_ch3=true;
		private bool auto_ch4=true;
		private Point mouse_pos=new Point();
		private Point mouse_down_pos=new Point();
		/// <summary>
		/// Allows extra retries on the very first computation, for an empty window or more than 200
		/// direction changes. It is cleared after the first pass that reaches screen mapping.
		/// </summary>
		private bool first_run=true;
		
		/// <summary>
		/// Rebinds the parameter objects. Channel 1's parameters are fetched by stored name from
		/// the component circ._f3e2_ finds for comp_id; channels 2 to 4 take theirs from the given
		/// components. The work sits between circ._f216f_ and circ._f2171_; the catch is empty, so
		/// _f2171_ still runs after a failure.
		/// </summary>
		public void _f19d5_(GalriVia._c1d4_._c1da_ sim, string title, long id2, GalriVia.FTComponent c2, long id3, GalriVia.FTComponent c3, long id4, GalriVia.FTComponent c4){
			sim_state=sim;

			circ._f216f_();
			try{
				// If no component is found, the channel 1 parameters keep their previous objects.
				GalriVia.FTComponent comp=circ._f3e2_(comp_id);
				if(comp!=null){
					param=(FTParameterReal)comp._f2633_._f9bb_(name_param);
					
					v0_ch1=(FTParameterReal)comp._f2633_._f9bb_("vn");
					
					par_x_offset=(FTParameterReal)comp._f2633_._f9bb_(name_x_offset);
					
					par_y_offset1=(FTParameterReal)comp._f2633_._f9bb_(name_y_offset1);
					
					par_scale_x=(FTParameterReal)comp._f2633_._f9bb_(name_scale_x);
					
					par_scale_y1=(FTParameterReal)comp._f2633_._f9bb_(name_scale_y1);
					
					par_trigger_level=(FTParameterReal)comp._f2633_._f9bb_(name_trigger_level);
					
					par_trigger_mode=(FTParameterInt)comp._f2633_._f9bb_(name_trigger_mode);

					par_trigger_ch1=(_c19a_)comp._f2633_._f9bb_(name_trigger_ch1);
					
					par_draw_ch1=(_c19a_)comp._f2633_._f9bb_(name_draw_ch1);
					
					par_draw_ch2=(_c19a_)comp._f2633_._f9bb_(name_draw_ch2);
					
					par_draw_add=(_c19a_)comp._f2633_._f9bb_(name_draw_add);
					
					par_draw_xy=(_c19a_)comp._f2633_._f9bb_(name_draw_xy);
					
					par_draw_xyz=(_c19a_)comp._f2633_._f9bb_(name_draw_xyz);
					
					par_invert_ch2=(_c19a_)comp._f2633_._f9bb_(name_invert_ch2);
				}
				// The id is stored even when c2 is null.
				comp_id2=id2;
				GalriVia.FTComponent comp2=c2;
				if(comp2!=null){
					param2=(FTParameterReal)comp2._f2633_._f9bb_(name_param2);

					v0_ch2=(FTParameterReal)comp2._f2633_._f9bb_("vn");
					
					par_y_offset2=(FTParameterReal)comp._f2633_._f9bb_(name_y_offset2);
					
					par_scale_y2=(FTParameterReal)comp._f2633_._f9bb_(name_scale_y2);
					
					par_trigger_ch2=(_c19a_)comp._f2633_._f9bb_(name_trigger_ch2);
				}
				else{
					// No second signal: its parameters are nulled and its point lists emptied, so
					// Paint has nothing left to draw for channel 2.
					param2=null;
					par_y_offset2=null;
					par_scale_y2=null;
					par_trigger_ch2=null;
					
					points_ch2.Clear();
					screen_ch2.Clear();
				}
				comp_id3=id3;
				GalriVia.FTComponent comp3=c3;
				if(comp3!=null){
					param3=(FTParameterReal)comp3._f2633_._f9bb_(name_param3);

					v0_ch3=(FTParameterReal)comp3._f2633_._f9bb_("vn");
					
					par_y_offset3=(FTParameterReal)comp._f2633_._f9bb_(name_y_offset3);
					
					par_scale_y3=(FTParameterReal)comp._f2633_._f9bb_(name_scale_y3);
				}
				else{
					param3=null;
					par_y_offset3=null;
					par_scale_y3=null;
					
					points_ch3.Clear();
					screen_ch3.Clear();
				}
				comp_id4=id4;
				GalriVia.FTComponent comp4=c4;
				if(comp4!=null){
					param4=(FTParameterReal)comp4._f2633_._f9bb_(name_param4);

					v0_ch4=(FTParameterReal)comp4._f2633_._f9bb_("vn");
					
					par_y_offset4=(FTParameterReal)comp._f2633_._f9bb_(name_y_offset4);
					
					par_scale_y4=(FTParameterReal)comp._f2633_._f9bb_(name_scale_y4);
				}
				else{
					param4=null;
					par_y_offset4=null;
					par_scale_y4=null;
					
					points_ch4.Clear();
					screen_ch4.Clear();
				}
				
				this.Text=title;
			}
			catch{
			}

			circ._f2171_();
		}

		public Oscilloscope4ChPopUpDlg(
			string title,
			long id, long id2, long id3, long id4,
			_c86_ parent_wnd,
			GalriVia._c1d4_._c1da_ sim,
			GalriVia.FTCircuit ref_circ,
			FTParameterReal p,
			FTParameterReal p2, FTParameterReal p3, FTParameterReal p4,
			FTParameterReal v01, FTParameterReal v02, FTParameterReal v03, FTParameterReal v04,
			FTParameterReal px, FTParameterReal py,
			FTParameterReal sx, FTParameterReal sy, FTParameterReal tr, FTParameterInt trm, _c19a_ tra,
			FTParameterReal py2, FTParameterReal py3, FTParameterReal py4,
			FTParameterReal sy2, FTParameterReal sy3, FTParameterReal sy4, _c19a_ tra2,
			FTParameterInt col1, FTParameterInt col2, FTParameterInt col3, FTParameterInt col4, FTParameterInt col_add, FTParameterInt col_xy, FTParameterInt col_xyz,
			_c19a_ draw_ch1, _c19a_ draw_ch2, _c19a_ draw_ch3, _c19a_ draw_ch4,
			_c19a_ draw_add, _c19a_ draw_xy, _c19a_ draw_xyz,
			_c19a_ invert_ch2, _c19a_ invert_ch3, _c19a_ invert_ch4,
			Point location){
			// InitializeComponent must run first, because everything below reads or registers the
			// created controls.
			InitializeComponent();

			// Called once the controls exist.
			SharedResources.TranslateControls(this);

			popup_location=location;
			parent_window=parent_wnd;
			circ=ref_circ;
			sim_state=sim;
			
			param=p;
			v0_ch1=v01;
			par_scale_x=sx;
			par_scale_y1=sy;
			par_x_offset=px;
			par_y_offset1=py;
			par_trigger_level=tr;
			par_trigger_mode=trm;
			par_trigger_ch1=tra;
			
			// The names are read from these arguments without null checks, so p, px, py, sx, sy,
			// tr, trm, tra and every draw_/invert_ argument must be non-null. The same holds below
			// for py2 to py4, sy2 to sy4 and tra2.
			name_param=p.name;
			par_draw_ch1=draw_ch1;
			par_draw_ch2=draw_ch2;
			par_draw_ch3=draw_ch3;
			par_draw_ch4=draw_ch4;
			par_draw_add=draw_add;
			par_draw_xy=draw_xy;
			par_draw_xyz=draw_xyz;
			par_invert_ch2=invert_ch2;
			par_invert_ch3=invert_ch3;
			par_invert_ch4=invert_ch4;
			name_x_offset=px.name;
			name_y_offset1=py.name;
			name_scale_x=sx.name;
			name_scale_y1=sy.name;
			name_trigger_level=tr.name;
			name_trigger_mode=trm.name;
			name_trigger_ch1=tra.name;
			par_col1=col1;
			par_col2=col2;
			par_col3=col3;
			par_col4=col4;
			par_col_add=col_add;
			par_col_xy=col_xy;
			par_col_xyz=col_xyz;
			name_draw_ch1=draw_ch1.name;
			name_draw_ch2=draw_ch2.name;
			name_draw_ch3=draw_ch3.name;
			name_draw_ch4=draw_ch4.name;
			name_draw_add=draw_add.name;
			name_draw_xy=draw_xy.name;
			name_draw_xyz=draw_xyz.name;
			name_invert_ch2=invert_ch2.name;
			name_invert_ch3=invert_ch3.name;
			name_invert_ch4=invert_ch4.name;
			
			comp_id=id;
			
			// Channel 2 is bound only when all four of its objects are present. Otherwise comp_id2
			// stays 0 and its fields stay null.
			if(p2!=null && py2!=null && sy2!=null && tra2!=null){
				par_trigger_ch2=tra2;
				param2=p2;
				v0_ch2=v02;
				par_scale_y2=sy2;
				par_y_offset2=py2;
				comp_id2=id2;
			}
			name_param2=p.name;
			name_y_offset2=py2.name;
			name_scale_y2=sy2.name;
			name_trigger_ch2=tra2.name;

			if(p3!=null && py3!=null && sy3!=null){
				param3=p3;
				v0_ch3=v03;
				par_scale_y3=sy3;
				par_y_offset3=py3;
				comp_id3=id3;
			}
			name_param3=p.name;
			name_y_offset3=py3.name;
			name_scale_y3=sy3.name;

			if(p4!=null && py4!=null && sy4!=null){
				param4=p4;
				v0_ch4=v04;
				par_scale_y4=sy4;
				par_y_offset4=py4;
				comp_id4=id4;
			}
			name_param4=p.name;
			name_y_offset4=py4.name;
			name_scale_y4=sy4.name;

			this.Text=title;

			// Registration that Oscilloscope_FormClosed undoes.
			parent_window._f10f1_.Add(this);
		}
		public long _f5d_=>comp_id;
		public long Id2=>comp_id2;
		public long Id3=>comp_id3;
		public long Id4=>comp_id4;
		
		////////////////////////////////////////////////////////////////////////////////

		private double time_scale{
			// Visible screen width in seconds: the grid has 12 columns, so one division is
			// time_scale/12.
			get{
				return time_scale_value;
			}
			set{
				// Rounds up to a whole number of power-of-ten steps per division. For 0.05:
				// 0.05/12 = 0.00417, magnitude 0.001, steps = ceil(4.17) = 5, result 5*0.001*12 =
				// 0.06.
				double magnitude=Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(value*0.9999999)/12)));
				double steps=Math.Ceiling(value/12/magnitude);
				time_scale_value=steps*magnitude*12;
				// Large values jump to 1.2 s (0.1 s/DIV). For example, 1 gives 9*0.01*12 = 1.08,
				// which is replaced by 1.2.
				if(time_scale_value>=1.07999) time_scale_value=1.2;
				par_scale_x.SetValue(time_scale_value, "s");
			}
		}
		private double trigger_level{
			get{
				return trigger_level_value;
			}
			set{
				// Keeps two decimals, so 0.456 V becomes 0.46 V.
				trigger_level_value=Math.Round(value, 2);
				par_trigger_level.SetValue(trigger_level_value, "V");
			}
		}
		private double x_offset{
			get{
				return x_offset_value;
			}
			set{
				x_offset_value=value;
				par_x_offset.SetValue(x_offset_value, "s");
			}
		}
		private double y_offset1{
			get{
				return y_offset1_value;
			}
			set{
				y_offset1_value=value;
				par_y_offset1.SetValue(y_offset1_value, "V");
			}
		}
		private bool trigger_rising{
			get{
				return trigger_rising_value;
			}
			set{
				trigger_rising_value=value;
				// Stores 0 for rising and 1 for falling; Oscilloscope_Load reads _f2de3_==0 back
				// as rising.
				par_trigger_mode.SetValue(trigger_rising_value ? 0 : 1, (string)null);
			}
		}
		private bool trigger_ch1{
			get{
				return trigger_ch1_value;
			}
			set{
				trigger_ch1_value=value;
				par_trigger_ch1.SetValue(trigger_ch1_value);
			}
		}
		private double scale_y2{
			get{
				return scale_y2_value;
			}
			set{
				// Rounds only when the value changes. On the linear scale it rounds up to 0.1 V
				// (3.21 becomes 3.3); on the log scale it snaps through RoundScale. The cache is
				// updated even without a channel 2 parameter.
				if(scale_y2_value!=value){
					if(ch2_log_scale) scale_y2_value=RoundScale(value);
					else scale_y2_value=Math.Ceiling(value*10)/10;
					
					if(par_scale_y2!=null) par_scale_y2.SetValue(scale_y2_value, "V");
				}
			}
		}
		private double y_offset2{
			get{
				return y_offset2_value;
			}
			set{
				// Without a channel 2 parameter the write is ignored and the cached offset keeps
				// its old value.
				if(par_y_offset2!=null){
					y_offset2_value=value;
					par_y_offset2.SetValue(y_offset2_value, "V");
				}
			}
		}
		private bool trigger_ch2{
			get{
				return trigger_ch2_value;
			}
			set{
				// Ignored when channel 2 has no trigger parameter, so trigger_ch2 stays false.
				if(par_trigger_ch2!=null){
					trigger_ch2_value=value;
					par_trigger_ch2.SetValue(trigger_ch2_value);
				}
			}
		}
		private double scale_y3{
			get{
				return scale_y3_value;
			}
			set{
				// Same rounding rules as scale_y2, for channel 3.
				if(scale_y3_value!=value){
					if(ch3_log_scale) scale_y3_value=RoundScale(value);
					else scale_y3_value=Math.Ceiling(value*10)/10;
					
					if(par_scale_y3!=null) par_scale_y3.SetValue(scale_y3_value, "V");
				}
			}
		}
		private double y_offset3{
			get{
				return y_offset3_value;
			}
			set{
				if(par_y_offset3!=null){
					y_offset3_value=value;
					par_y_offset3.SetValue(y_offset3_value, "V");
				}
			}
		}
		private double scale_y4{
			get{
				return scale_y4_value;
			}
			set{
				// Same rounding rules as scale_y2, for channel 4.
				if(scale_y4_value!=value){
					if(ch4_log_scale) scale_y4_value=RoundScale(value);
					else scale_y4_value=Math.Ceiling(value*10)/10;
					
					if(par_scale_y4!=null) par_scale_y4.SetValue(scale_y4_value, "V");
				}
			}
		}
		private double y_offset4{
			get{
				return y_offset4_value;
			}
			set{
				if(par_y_offset4!=null){
					y_offset4_value=value;
					par_y_offset4.SetValue(y_offset4_value, "V");
				}
			}
		}
		
		////////////////////////////////////////////////////////////////////////////////
		
		private int margin_y=3;
		
		/// <summary>
		/// Runs once when the form loads: it positions the window, records the control-panel
		/// height, loads all stored settings through the setters (which round and write them back),
		/// then starts the refresh timer. If anything throws, the remaining steps, including the
		/// timer start, are skipped.
		/// </summary>
		private void Oscilloscope_Load(object sender, EventArgs e){
			try{
				if(ch1_log_scale) swCh1Scale.Maximum=29;
				if(ch2_log_scale) swCh2Scale.Maximum=29;
				if(ch3_log_scale) swCh3Scale.Maximum=29;
				if(ch4_log_scale) swCh4Scale.Maximum=29;
				Point loc=new Point();
				// Centres the window horizontally on popup_location and opens it 32 px below when
				// it fits in the working-area height, otherwise 32 px above; the top is clamped to
				// 0.
				if(popup_location.Y+Height+32<Screen.GetWorkingArea(popup_location).Height)
					loc=new Point(popup_location.X-Size.Width/2, popup_location.Y+32);
				else
					loc=new Point(popup_location.X-Size.Width/2, popup_location.Y-Height-32);
				if(loc.Y<0) loc.Y=0;
				Location=loc;

				// Height from the control groups' top margin down to the client bottom: 614-326+3
				// = 291 with the designer layout. cbShowControlPanel_CheckedChanged adds or
				// removes it.
				panel_height=this.ClientRectangle.Height-gbCh1Vertical.Top+gbCh1Vertical.Margin.Top;
				full_min_size=this.MinimumSize;

				scale_y1=par_scale_y1.GetValue("V");
				// The time_scale setter rounds the stored value, for example 0.05 s becomes 0.06
				// s, and writes it back.
				time_scale=par_scale_x.GetValue("s");
				trigger_level=par_trigger_level.GetValue("V");
				x_offset=par_x_offset.GetValue("s");
				y_offset1=par_y_offset1.GetValue("V");
				trigger_rising=par_trigger_mode._f2de3_==0;
				trigger_ch1=par_trigger_ch1._f2de2_;

				rbTriggerRising.Checked=trigger_rising;
				rbTriggerFalling.Checked=!trigger_rising;

				// Turns off automatic time and vertical fitting so the stored settings show as
				// saved; auto_trigger stays on.
				auto_time=auto_ch1=auto_ch2=auto_ch3=auto_ch4=false;

				// The color parameters hold ints that SetColorCh* pack as R | G<<8 | B<<16.
				lnColorCh1.color=color_ch1=_c1a4_._f2ea3_(par_col1._f2de3_);
				lnColorCh2.color=color_ch2=_c1a4_._f2ea3_(par_col2._f2de3_);
				lnColorCh3.color=color_ch3=_c1a4_._f2ea3_(par_col3._f2de3_);
				lnColorCh4.color=color_ch4=_c1a4_._f2ea3_(par_col4._f2de3_);
				lnColorAdd.color=color_add=_c1a4_._f2ea3_(par_col_add._f2de3_);
				lnColorXY.color=color_xy=_c1a4_._f2ea3_(par_col_xy._f2de3_);
				lnColorXYZ.color=color_xyz=_c1a4_._f2ea3_(par_col_xyz._f2de3_);

				// Edits in each line control are passed to the matching SetColor method, which
				// saves them.
				lnColorCh1._f39ec_=new LineCtrls.LineEditCtrl.ColorCallBackDelegate(SetColorCh1);
				lnColorCh2._f39ec_=new LineCtrls.LineEditCtrl.ColorCallBackDelegate(SetColorCh2);
				lnColorCh3._f39ec_=new LineCtrls.LineEditCtrl.ColorCallBackDelegate(SetColorCh3);
				lnColorCh4._f39ec_=new LineCtrls.LineEditCtrl.ColorCallBackDelegate(SetColorCh4);
				lnColorAdd._f39ec_=new LineCtrls.LineEditCtrl.ColorCallBackDelegate(SetColorAdd);
				lnColorXY._f39ec_=new LineCtrls.LineEditCtrl.ColorCallBackDelegate(SetColorXY);
				lnColorXYZ._f39ec_=new LineCtrls.LineEditCtrl.ColorCallBackDelegate(SetColorXYZ);

				// Channel 2 values are loaded only when all three of its parameters exist.
				if(par_scale_y2!=null && par_y_offset2!=null && par_trigger_ch2!=null){
					scale_y2=par_scale_y2.GetValue("V");
					y_offset2=par_y_offset2.GetValue("V");
					trigger_ch2=par_trigger_ch2._f2de2_;
				}

				if(par_scale_y3!=null && par_y_offset3!=null){
					scale_y3=par_scale_y3.GetValue("V");
					y_offset3=par_y_offset3.GetValue("V");
				}

				if(par_scale_y4!=null && par_y_offset4!=null){
					scale_y4=par_scale_y4.GetValue("V");
					y_offset4=par_y_offset4.GetValue("V");
				}

				// Setting Checked raises the CheckedChanged handlers, which update the trigger
				// fields and uncheck the other box. The channel 2 box is checked only when channel
				// 1 is not, so at most one stays on.
				cbTriggerCh1.Checked=trigger_ch1;
				cbTriggerCh2.Checked=!trigger_ch1 && trigger_ch2;
				cbModeCh1.Checked=par_draw_ch1._f2de2_;
				// Each mode box's handler sets mode and unchecks conflicting boxes, so the last
				// one applied wins. With both draw_ch1 and draw_xy stored true, the XY handler
				// unchecks CH1 and leaves mode XY.
				if(param2!=null){
					cbModeCh2.Checked=par_draw_ch2._f2de2_;
					cbModeAdd.Checked=par_draw_add._f2de2_;
					cbModeXY.Checked=par_draw_xy._f2de2_;
					// XYZ needs a third channel for depth.
					if(param3!=null)
						cbModeXYZ.Checked=par_draw_xyz._f2de2_;
					cbInvertCh2.Checked=par_invert_ch2._f2de2_;
				}
				if(param3!=null){
					cbModeCh3.Checked=par_draw_ch3._f2de2_;
					cbInvertCh3.Checked=par_invert_ch3._f2de2_;
				}
				if(param4!=null){
					cbModeCh4.Checked=par_draw_ch4._f2de2_;
					cbInvertCh4.Checked=par_invert_ch4._f2de2_;
				}
				
				UpdateControls();
				UpdateColorIndicators();

				// The designer sets no Interval, so the Forms timer default of 100 ms applies.
				timerRefresh.Start();

			}
			catch{
			}
		}
		/// <summary>
		/// Stops an unfinished rubber-band selection when the window loses focus with the mouse
		/// still held.
		/// </summary>
		private void Oscilloscope_Deactivate(object sender, EventArgs e){
			selecting=false;
		}
    
		////////////////////////////////////////////////////////////////////////////////
		
		private List<PointD> points_ch1=new List<PointD>();
		private List<PointF> screen_ch1=new List<PointF>();

		private List<PointD> points_ch2=new List<PointD>();
		private List<PointD> points_ch3=new List<PointD>();
		private List<PointD> points_ch4=new List<PointD>();
		private List<PointF> screen_ch2=new List<PointF>();
		private List<PointF> screen_ch3=new List<PointF>();
		private List<PointF> screen_ch4=new List<PointF>();
		/// <summary>
		/// Merged trace for Add and XY modes, rebuilt on every paint.
		/// </summary>
		private List<PointF> screen_combined=new List<PointF>();
		/// <summary>
		/// XYZ mode: paired channel 1/2 points, then subdivided segments with channel 3 as depth.
		/// </summary>
		private List<Point3F> xyz_points=new List<Point3F>();
		private List<Point3F> xyz_segments=new List<Point3F>();

		/// <summary>
		/// Samples one channel and builds its screen polyline. t_start below -10 marks the first
		/// channel of a paint; that call fits time, picks the trigger and writes the window start
		/// back through ref, and later channels reuse it. range and offset are the vertical scale
		/// and offset, updated when auto_adjust is set. Each pass of the loop requests samples from
		/// FTCircuit._cfa_._f20e4_ over [t_start - x_offset*100, t_start + 3*time_scale] at step
		/// dt, and it also returns the sample minimum and maximum.
		/// </summary>
		private void ComputeChannel(FTParameterReal param, FTParameterReal v0, List<PointD> points, List<PointF> screen, int w, int h, bool trigger_enabled, bool invert, ref double t_start, ref double range, ref double offset, ref bool auto_adjust){
			try{
				double sign=invert?-1:1;
        
				// Without a signal the lists are left as they are.
				if(param!=null && param._f20b9_!=null){
					bool is_first=t_start<-10;

					if(is_first && auto_time){
						// An automatic first fit starts from min(sim_state._f203b_, 0.01) s, the
						// same value that anchors t_start below.
						time_scale=Math.Min(sim_state._f203b_, 0.01);
						x_offset=0;
					}

					int attempts=0;
					double dt, y_min, y_max, direction;
					bool adjusted=false;

					while(true){
						// Gives up after 101 passes; screen keeps its previous contents.
						if(attempts++>100) return;
        
						points.Clear();

						if(is_first){
							// The window starts three screen widths before sim_state._f203b_,
							// never below 0, and time_scale is clamped to [0.00001,
							// max_time_scale].
							t_start=sim_state._f203b_-3*time_scale;
							if(t_start<0) t_start=0;

							time_scale=Math.Min(time_scale, max_time_scale);
							time_scale=Math.Max(time_scale, 0.00001);
						}
						// Ten samples per pixel: time_scale 0.06 on a 600 px panel gives dt =
						// 0.06/10/600 = 0.00001 s.
						dt=time_scale/10/w;
						FTCircuit._cfa_._f20e4_(points, param._f20b9_, t_start-0-x_offset*100, t_start+3*time_scale, dt, out y_min, out y_max);
        
						// A span under 0.1 V is widened to include 0, so a later fit has a usable
						// range: 2.00..2.05 becomes 0..2.05.
						if(Math.Abs(y_max-y_min)<0.1)
							if(y_max>0 && y_min>0) y_min=0;
							else if(y_max<0 && y_min<0) y_max=0;
        
						// First run with no samples at a wide scale: halve time_scale (cap 0.1)
						// and try again.
						if(is_first && first_run && points.Count<1 && time_scale>0.01){
							auto_time=true;
							time_scale=Math.Min(0.1, time_scale/2);
							continue;
						}

						// No samples: return with points empty; the screen list keeps the last
						// frame.
						if(points.Count<=0){
							points.Clear();
							return;
						}

						screen.Clear();

						triggered=trigger_enabled;

						direction=trigger_rising ? 1 : -1;
							
						// With nothing to fit, the loop ends at once and adjusted stays false.
						if(!auto_trigger && !auto_time && !auto_adjust) break;
								
						// Too few samples on the first channel: double the time scale up to
						// max_time_scale and retry.
						if(is_first && points.Count<10){
							if(time_scale<max_time_scale/2) time_scale*=2;
							else time_scale=max_time_scale;
							if(time_scale<1) auto_time=true;
							continue;
						}

						// Scans newest to oldest inside one screen width, counting direction
						// changes bigger than range/1000. t_second takes the time of the second
						// change and t_first the time of the seventh, or the last seen if there
						// are fewer; their span sets the time scale below.
						int crossings=0;
						int edge=+1;
									
						double t_first=t_start;
						double t_second=t_start;
									
						// For an inverted channel the bounds are negated and swapped to match the
						// flipped trace.
						if(sign<0){
							double tmp=y_min;
							y_min=-y_max;
							y_max=-tmp;
						}
									
						double last_y=y_min;
						bool retry=false;

						for(int k=points.Count-1; k>=0; k--){
							PointD p=points[k];
							if(p.X>=t_start && p.X<=t_start+time_scale){
								if(Math.Abs(last_y-p.Y)>range/1000){
									if(Math.Sign(last_y-p.Y*sign)!=edge){
										if(crossings==1) t_second=p.X;
										crossings++;
										edge=-edge;
										if(crossings<8) t_first=p.X;
													
										// More than 200 changes on the first run: the scale is too
										// wide, so halve it and restart.
										if(is_first && first_run && crossings>200){
											auto_time=true;
											time_scale=Math.Min(0.1, time_scale/2);
											retry=true;
											break;
										}
									}
									last_y=p.Y*sign;
								}
							}
						}
						if(retry) continue;
									
						// Runs once per request. A flat signal, when _f2c54_ reports true for
						// y_min and y_max, disables the trigger. A level outside [y_min, y_max]
						// moves to the midpoint: 0..5 V with level 6 gives 2.5 V.
						if(is_first && auto_trigger){
							auto_trigger=false;

							if(FTCompare._f2c54_(y_min, y_max)) triggered=false;
							else if(y_min>=trigger_level || y_max<=trigger_level) trigger_level=(y_max+y_min)/2;
						}

						// Only the first channel with auto_time set goes on to fit the time scale;
						// all other cases stop here with adjusted set.
						if(!is_first || !auto_time){
							adjusted=true;
							break;
						}
									
						auto_time=false;
									
						x_offset=0;
									
						double old_scale=time_scale;
						if(t_second-t_first>0.000001)
							time_scale=Math.Pow(10, (float)Math.Log10(Math.Abs(t_second-t_first)));
						// Fewer than five changes below 1 s: the old scale is doubled instead, and
						// auto_time stays on while the old scale is under 1, so the loop tries
						// again.
						if(crossings<5 && time_scale<1){
							if(old_scale<max_time_scale/2) time_scale=old_scale*2;
							else time_scale=max_time_scale;
							if(old_scale<1) auto_time=true;
						}
						else
							UpdateControls();
					}

					// Vertical fit: range is the sample span and offset centres it. For a span
					// that contains 0 it shifts by the v0 value and takes a symmetric range: -1..3
					// V with v0 = 0 gives range 6 and offset 0. Add mode doubles the range and
					// applies it to both channels.
					if(adjusted){
						if(auto_adjust){
							auto_adjust=false;

							range=y_max-y_min;
							offset=-(y_max+y_min)/2;

							if(y_min<=0 && y_max>=0){
								double v0_value=v0.GetMoUnitValue();
								y_min+=v0_value;
								y_max+=v0_value;

								range=2*Math.Max(y_max, -y_min);
								offset=v0_value;
							}
									
							if(mode==DisplayMode.Add && param2!=null){
								range=range*2;

								scale_y1=scale_y2=range;
							}
						}

						UpdateControls();
					}

					// Trigger search on the first channel. It finds the first sample pair after
					// t_start that crosses trigger_level in the chosen direction and interpolates
					// the crossing time. For prev (1.0 ms, 0.8 V), p (1.1 ms, 1.2 V) and level 1.0
					// rising: dydt = 4000 V/s, so t_start = 1.0 ms + 0.2/4000 s = 1.05 ms.
					bool found=!triggered;
							
					if(is_first && triggered){
						PointD prev=points[0];
						if(prev.X-dt<=t_start+2*time_scale){
							foreach(PointD p in points){
								if(p.X>=t_start && prev.Y*sign*direction<trigger_level*direction && p.Y*sign*direction>=trigger_level*direction){
									found=true;
									double y1=prev.Y*sign;
									double y2=p.Y *sign;
									double x1=prev.X;
									double x2=p.X;
									double dydt=(y1-y2)/(x1-x2);
									t_start=(trigger_level-y1)/dydt+x1;
									break;
								}
								prev=p;
							}
						}
					}

					if(!found){
						// No trigger found: show the latest screen width, ending one dt after the
						// last sample.
						if(is_first) t_start=points[points.Count-1].X-time_scale+dt;
					}

					first_run=false;

					// Maps each sample to pixels: x = (t - t_start + x_offset)*w/time_scale and y
					// = h/2 - (v*sign + offset)*h/range + margin_y, both rounded to 0.1 px. With h
					// 256, range 10 and offset 0, 2.5 V lands at y = 128-64+3 = 67.
					PointF[] buffer=new PointF[10];
					int buffered=0;
					double error_sum=0;

					// X = -10000 means no pending point. A point left of the panel waits here, so
					// the next visible point can clip the segment at x = 0.
					PointF pending=new PointF(-10000, 0);

					foreach(PointD p in points){
						PointF pt=new PointF(
							(float)Math.Round((p.X-t_start+x_offset)*w/time_scale, 1),
							(float)Math.Round(h/2-(p.Y*sign+offset)*(h/1/range), 1)
							+margin_y);
						if(pt.X>0){
							if(pending.X>-10000){
								if(pending.X<pt.X){
									double dydx=(pending.Y-pt.Y)/(pending.X-pt.X);
									pending=new PointD(0, pending.Y+dydx*(0-pending.X))._f24e2_();
								}
								
								// Individual mode simplifies through AddPoint; the other modes
								// keep every point for the merges in Paint.
								if(mode==DisplayMode.Individual)
									AddPoint(screen, pending, buffer, ref buffered, ref error_sum);
								else
									screen.Add(pending);
								
								pending=new PointF(-10000, 0);
							}

							// The first point beyond the right edge is clipped to x = w by
							// interpolation, added, and ends the loop.
							if(pt.X>w && screen.Count>0){
								PointF last=screen[screen.Count-1];
								PointF end=pt;
								if(last.X<end.X){
									double dydx=(last.Y-end.Y)/(last.X-end.X);
									end=new PointD(w, last.Y+dydx*(w-last.X))._f24e2_();
								}
								
								if(mode==DisplayMode.Individual)
									AddPoint(screen, end, buffer, ref buffered, ref error_sum);
								else
									screen.Add(end);

								break;
							}
							
							if(mode==DisplayMode.Individual)
								AddPoint(screen, pt, buffer, ref buffered, ref error_sum);
							else
								screen.Add(pt);
							
							if(pt.X>=w) break;
						}
						else{
							pending=pt;
						}
					}

					if(is_first)
						pnlTriggerState.BackColor=(found && triggered) ? Color.LightGreen : Color.FromKnownColor(KnownColor.ControlDark);
				}
			}
			catch{
				points.Clear();
			}
		}
		
		/// <summary>
		/// Works on local copies of the scale and offset, then stores them through the setters,
		/// which round and persist them. Returns whether either one changed so Paint can refresh
		/// the wheels. Channel 1 is never inverted.
		/// </summary>
		private bool ComputeCh1(int w, int h, ref double t_start){
			double scale=scale_y1;
			double offset=y_offset1;
			
			ComputeChannel(param, v0_ch1, points_ch1, screen_ch1, w, h, trigger_ch1, false, ref t_start, ref scale, ref offset, ref auto_ch1);

			bool changed=(scale_y1!=scale || y_offset1!=offset);
			scale_y1=scale;
			y_offset1=offset;
			
			return changed;
		}
		/// <summary>
		/// Same as ComputeCh1 for channel 2, which may be inverted and may be the trigger source.
		/// </summary>
		private bool ComputeCh2(int w, int h, ref double t_start){
			double scale=scale_y2;
			double offset=y_offset2;
			
			ComputeChannel(param2, v0_ch2, points_ch2, screen_ch2, w, h, trigger_ch2, invert_ch2, ref t_start, ref scale, ref offset, ref auto_ch2);

			bool changed=(scale_y2!=scale || y_offset2!=offset);
			scale_y2=scale;
			y_offset2=offset;
			
			return changed;
		}
		/// <summary>
		/// Same pattern for channel 3, which never triggers.
		/// </summary>
		private bool ComputeCh3(int w, int h, ref double t_start){
			double scale=scale_y3;
			double offset=y_offset3;
			
			ComputeChannel(param3, v0_ch3, points_ch3, screen_ch3, w, h, false, invert_ch3, ref t_start, ref scale, ref offset, ref auto_ch3);

			bool changed=(scale_y3!=scale || y_offset3!=offset);
			scale_y3=scale;
			y_offset3=offset;
			
			return changed;
		}
		/// <summary>
		/// Same pattern for channel 4, which never triggers.
		/// </summary>
		private bool ComputeCh4(int w, int h, ref double t_start){
			double scale=scale_y4;
			double offset=y_offset4;
			
			ComputeChannel(param4, v0_ch4, points_ch4, screen_ch4, w, h, false, invert_ch4, ref t_start, ref scale, ref offset, ref auto_ch4);

			bool changed=(scale_y4!=scale || y_offset4!=offset);
			scale_y4=scale;
			y_offset4=offset;
			
			return changed;
		}
		
		/// <summary>
		/// Draws a triangle at the pixel row where 0 V of a trace sits, using the same mapping as
		/// ComputeChannel. Its tip reaches 2*d right of -marker_x, and each call pushes the next
		/// marker 4 px times the DPI scale further left.
		/// </summary>
		private void DrawOffsetMarker(System.Drawing.Graphics g, double offset, double range, ref int marker_x, Color col){
			double dpi_scl=SharedResources.dpi_scale;
			
			int d=(int)Math.Round(12*dpi_scl);
			
			Rectangle rect=pnlScope.ClientRectangle;

			int h=rect.Height-2*margin_y;

			int y=(int)Math.Round(Math.Round(h/2-offset*(h/1/range), 1)+margin_y);

			g.FillPolygon(SharedResources._f25d9_(col),
				new Point[]{
					new Point(-marker_x,			y-d),
					new Point(-marker_x,			y+d),
					new Point(-marker_x+2*d,	y)}
				);
			marker_x+=(int)Math.Round(4*dpi_scl);
		}

		/// <summary>
		/// Recomputes every channel and draws the frame. t_start starts at -100, which marks the
		/// first ComputeCh call as the trigger and time-fit pass.
		/// </summary>
		private void pnlScope_Paint(object sender, PaintEventArgs e){
			try{
				double dpi_scl=SharedResources.dpi_scale;
				
				int w=pnlScope.ClientRectangle.Width;
				int h=pnlScope.ClientRectangle.Height-2*margin_y;

				int marker_x=0;

				double t_start=-100;
				bool changed=false;

				double v0_y1=0;
				double v0_y2=0;
				double v0_y3=0;
				double v0_y4=0;

				// The trigger source runs first so its t_start aligns all the other channels.
				if(trigger_ch2){
					if(ComputeCh2(w, h, ref t_start)) changed=true;
					if(ComputeCh1(w, h, ref t_start)) changed=true;
				}
				else{
					if(ComputeCh1(w, h, ref t_start)) changed=true;
					if(ComputeCh2(w, h, ref t_start)) changed=true;
				}
				if(ComputeCh3(w, h, ref t_start)) changed=true;
				if(ComputeCh4(w, h, ref t_start)) changed=true;
				// Any auto-fitted scale or offset is copied back to the wheels.
				if(changed) UpdateControls();

				// Channel 1 is drawn in Individual mode when enabled, or in Add mode when there is
				// no channel 2. Lists of 10000 points or more are skipped. Each trace is drawn
				// three times, 5 px at half brightness, 3 px at two thirds, then a default pen,
				// which gives a glow.
				if((mode==DisplayMode.Individual && draw_ch1)
					|| (mode==DisplayMode.Add && param2==null))
					if(screen_ch1.Count>1 && screen_ch1.Count<10000)
						try{
							e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
							Color col=lnColorCh1.color;
							Pen pen=SharedResources._f25d7_(Color.FromArgb(255, col.R/2, col.G/2, col.B/2), 5*dpi_scl);
								e.Graphics.DrawLines(pen, screen_ch1.ToArray());
							pen=SharedResources._f25d7_(Color.FromArgb(255, col.R*2/3, col.G*2/3, col.B*2/3), 3*dpi_scl);
								e.Graphics.DrawLines(pen, screen_ch1.ToArray());
							pen=SharedResources._f25d7_(col);
								e.Graphics.DrawLines(pen, screen_ch1.ToArray());
							// Read for the position label drawn below.
							v0_y1=v0_ch1.GetValue("V");
							DrawOffsetMarker(e.Graphics, y_offset1, scale_y1, ref marker_x, col);
						}
						catch{
						}

				if(mode==DisplayMode.Individual && draw_ch2)
					if(screen_ch2.Count>1 && screen_ch2.Count<10000)
						try{
							e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
							Color col=lnColorCh2.color;
							Pen pen=SharedResources._f25d7_(Color.FromArgb(255, col.R/2, col.G/2, col.B/2), 5*dpi_scl);
								e.Graphics.DrawLines(pen, screen_ch2.ToArray());
							pen=SharedResources._f25d7_(Color.FromArgb(255, col.R*2/3, col.G*2/3, col.B*2/3), 3*dpi_scl);
								e.Graphics.DrawLines(pen, screen_ch2.ToArray());
							pen=SharedResources._f25d7_(col);
								e.Graphics.DrawLines(pen, screen_ch2.ToArray());
							v0_y2=v0_ch2.GetValue("V");
							DrawOffsetMarker(e.Graphics, y_offset2, scale_y2, ref marker_x, col);
						}
						catch{
						}

				// Channel 3 is shown in every mode except XYZ, where it supplies depth.
				if(mode==DisplayMode.Individual || mode==DisplayMode.Add || mode==DisplayMode.XY)
					if(draw_ch3)
						if(screen_ch3.Count>1 && screen_ch3.Count<10000)
							try{
								e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
								Color col=lnColorCh3.color;
								Pen pen=SharedResources._f25d7_(Color.FromArgb(255, col.R/2, col.G/2, col.B/2), 5*dpi_scl);
									e.Graphics.DrawLines(pen, screen_ch3.ToArray());
								pen=SharedResources._f25d7_(Color.FromArgb(255, col.R*2/3, col.G*2/3, col.B*2/3), 3*dpi_scl);
									e.Graphics.DrawLines(pen, screen_ch3.ToArray());
								pen=SharedResources._f25d7_(col);
									e.Graphics.DrawLines(pen, screen_ch3.ToArray());
								v0_y3=v0_ch3.GetValue("V");
								DrawOffsetMarker(e.Graphics, y_offset3, scale_y3, ref marker_x, col);
							}
							catch{
							}

				// Channel 4 is drawn in any mode when enabled.
				if(draw_ch4)
					if(screen_ch4.Count>1 && screen_ch4.Count<10000)
						try{
							e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
							Color col=lnColorCh4.color;
							Pen pen=SharedResources._f25d7_(Color.FromArgb(255, col.R/2, col.G/2, col.B/2), 5*dpi_scl);
								e.Graphics.DrawLines(pen, screen_ch4.ToArray());
							pen=SharedResources._f25d7_(Color.FromArgb(255, col.R*2/3, col.G*2/3, col.B*2/3), 3*dpi_scl);
								e.Graphics.DrawLines(pen, screen_ch4.ToArray());
							pen=SharedResources._f25d7_(col);
								e.Graphics.DrawLines(pen, screen_ch4.ToArray());
							v0_y4=v0_ch4.GetValue("V");
							DrawOffsetMarker(e.Graphics, y_offset4, scale_y4, ref marker_x, col);
						}
						catch{
						}

				// Add mode merges channel 1 and 2 screen points by x and adds their pixel
				// displacements from the centre line. With h 200 and margin 3, y1 = 53 (50 above)
				// and y2 = 83 (20 above) give 100-50-20+3 = 33, which is 70 above the centre at
				// 103.
				if(mode==DisplayMode.Add)
					if(screen_ch1.Count>1 && screen_ch1.Count<100000)
						if(screen_ch2.Count>1 && screen_ch2.Count<100000){

							PointF[] buffer=new PointF[10];
							int buffered=0;
							double error_sum=0;

							screen_combined.Clear();

							int i=0;
							int j=0;
	
							while(i<screen_ch1.Count && j<screen_ch2.Count){
								try{
									if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001){
										AddPoint(screen_combined,
											new PointF(
												screen_ch1[i].X,
												h/2-(h/2-screen_ch1[i++].Y+margin_y)-(h/2-screen_ch2[j++].Y+margin_y)+margin_y),
											buffer, ref buffered, ref error_sum);
									}
									else if(screen_ch1[i].X>screen_ch2[j].X){
										int k=i;

										while(i>0 && screen_ch1[i=i-1].X>screen_ch2[j].X) ;
	
										if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001) continue;

										if(i>=0 && k<screen_ch1.Count){
											if(screen_ch2[j].X>=screen_ch1[i].X){
												double y1;
												if(Math.Abs(screen_ch1[k].Y-screen_ch1[i].Y)<0.00000001)
													y1=screen_ch1[i].Y;
												else{
													double dydx=(screen_ch1[k].Y-screen_ch1[i].Y)/(screen_ch1[k].X-screen_ch1[i].X);
													double ya=screen_ch1[i].Y+dydx*(screen_ch2[j].X-screen_ch1[i].X);
													double yb=screen_ch1[k].Y-dydx*(screen_ch1[k].X-screen_ch2[j].X);
													y1=(ya+yb)/2;
												}
												AddPoint(screen_combined,
													new PointF(
														screen_ch2[j].X,
														(float)(h/2-(h/2-y1+margin_y)-(h/2-screen_ch2[j].Y+margin_y))+margin_y),
													buffer, ref buffered, ref error_sum);
											}
										}
										
										j++;
										i=k;
									}
									else{
										int k=j;
										
										while(j>0 && screen_ch1[i].X<screen_ch2[j=j-1].X) ;
										
										if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001) continue;

										if(j>=0 && k<screen_ch2.Count){
											if(screen_ch1[i].X>=screen_ch2[j].X){
												double y2;
												if(Math.Abs(screen_ch2[k].Y-screen_ch2[j].Y)<0.00000001)
													y2=screen_ch2[j].Y;
												else{
													double dydx=(screen_ch2[k].Y-screen_ch2[j].Y)/(screen_ch2[k].X-screen_ch2[j].X);
													double ya=screen_ch2[j].Y+dydx*(screen_ch1[i].X-screen_ch2[j].X);
													double yb=screen_ch2[k].Y-dydx*(screen_ch2[k].X-screen_ch1[i].X);
													y2=(ya+yb)/2;
												}
												AddPoint(screen_combined,
													new PointF(
														screen_ch1[i].X,
														(float)(h/2-(h/2-screen_ch1[i].Y+margin_y)-(h/2-y2+margin_y))+margin_y),
													buffer, ref buffered, ref error_sum);
											}
										}
										
										i++;
										j=k;
									}
								}
								catch{
								}
							}
							
							if(screen_combined.Count>1 && screen_combined.Count<10000)
								try{
									PointF[] pts=screen_combined.ToArray();
									e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
									Color col=lnColorAdd.color;
									Pen pen=SharedResources._f25d7_(Color.FromArgb(255, col.R/2, col.G/2, col.B/2), 5*dpi_scl);
										e.Graphics.DrawLines(pen, pts);
									pen=SharedResources._f25d7_(Color.FromArgb(255, col.R*2/3, col.G*2/3, col.B*2/3), 3*dpi_scl);
										e.Graphics.DrawLines(pen, pts);
									pen=SharedResources._f25d7_(col);
										e.Graphics.DrawLines(pen, pts);
									// The Add trace is marked using channel 1's offset and scale.
									DrawOffsetMarker(e.Graphics, y_offset1, scale_y1, ref marker_x, col);
								}
								catch{
								}
						}
				
				// XY mode takes x from channel 1's displacement times w*(10/12)/h plus w/2, and y
				// from channel 2's pixel row. With w 600, h 200 and displacement 50:
				// 50*600*10/12/200+300 = 425. Points are paired by x the same way as in Add.
				if(mode==DisplayMode.XY)
					if(screen_ch1.Count>1 && screen_ch1.Count<100000)
						if(screen_ch2.Count>1 && screen_ch2.Count<100000){

							PointF[] buffer=new PointF[10];
							int buffered=0;
							double error_sum=0;

							screen_combined.Clear();

							int i=0;
							int j=0;
	
							while(i<screen_ch1.Count && j<screen_ch2.Count){
								try{
									if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001){
										AddPoint(screen_combined,
											new PointF((h/2-screen_ch1[i++].Y+margin_y)*w*10f/12f/h+w/2,	screen_ch2[j++].Y),
											buffer, ref buffered, ref error_sum);
									}
									else if(screen_ch1[i].X>screen_ch2[j].X){
										int k=i;
	
										while(i>0 && screen_ch1[i=i-1].X>screen_ch2[j].X) ;
	
										if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001) continue;

										if(i>=0 && k<screen_ch1.Count){
											if(screen_ch2[j].X>=screen_ch1[i].X){
												double y1;
												if(Math.Abs(screen_ch1[k].Y-screen_ch1[i].Y)<0.00000001)
													y1=screen_ch1[i].Y;
												else{
													double dydx=(screen_ch1[k].Y-screen_ch1[i].Y)/(screen_ch1[k].X-screen_ch1[i].X);
													double ya=screen_ch1[i].Y+dydx*(screen_ch2[j].X-screen_ch1[i].X);
													double yb=screen_ch1[k].Y-dydx*(screen_ch1[k].X-screen_ch2[j].X);
													y1=(ya+yb)/2;
												}
												AddPoint(screen_combined,
													new PointF(
														(h/2-(float)y1+margin_y)*w*10f/12f/h+w/2,
														screen_ch2[j].Y),
													buffer, ref buffered, ref error_sum);
											}
										}
										
										j++;
										i=k;
									}
									else{
										int k=j;
										
										while(j>0 && screen_ch1[i].X<screen_ch2[j=j-1].X) ;
										
										if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001) continue;

										if(j>=0 && k<screen_ch2.Count){
											if(screen_ch1[i].X>=screen_ch2[j].X){
												double y2;
												if(Math.Abs(screen_ch2[k].Y-screen_ch2[j].Y)<0.00000001)
													y2=screen_ch2[j].Y;
												else{
													double dydx=(screen_ch2[k].Y-screen_ch2[j].Y)/(screen_ch2[k].X-screen_ch2[j].X);
													double ya=screen_ch2[j].Y+dydx*(screen_ch1[i].X-screen_ch2[j].X);
													double yb=screen_ch2[k].Y-dydx*(screen_ch2[k].X-screen_ch1[i].X);
													y2=(ya+yb)/2;
												}
												AddPoint(screen_combined,
													new PointF(
														(h/2-screen_ch1[i].Y+margin_y)*w*10f/12f/h+w/2,
														(float)y2),
													buffer, ref buffered, ref error_sum);
											}
										}
										
										i++;
										j=k;
									}
								}
								catch{
								}
							}
							
							if(screen_combined.Count>1 && screen_combined.Count<10000)
								try{
									PointF[] pts=screen_combined.ToArray();
									e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
									Color col=lnColorXY.color;
									Pen pen=SharedResources._f25d7_(Color.FromArgb(255, col.R/2, col.G/2, col.B/2), 5*dpi_scl);
										e.Graphics.DrawLines(pen, pts);
									pen=SharedResources._f25d7_(Color.FromArgb(255, col.R*2/3, col.G*2/3, col.B*2/3), 3*dpi_scl);
										e.Graphics.DrawLines(pen, pts);
									pen=SharedResources._f25d7_(col);
										e.Graphics.DrawLines(pen, pts);
								}
								catch{
								}
						}
						
				// XYZ pairs channels 1 and 2 as in XY, keeping each point's time x as Z. Each
				// segment is cut into about one step per 6 px of Z, and channel 3's y interpolated
				// at that Z becomes the depth. The channel 3 search resumes from the last match
				// instead of restarting.
				if(mode==DisplayMode.XYZ)
					if(screen_ch1.Count>1 && screen_ch1.Count<100000)
						if(screen_ch2.Count>1 && screen_ch2.Count<100000)
							if(screen_ch3.Count>1 && screen_ch3.Count<100000){
								BuildXYZPoints(w, h, margin_y, screen_ch1, screen_ch2, xyz_points);
								if(xyz_points.Count>0){
									xyz_segments.Clear();
									try{
										int v=0;
										for(int i=0; i<xyz_points.Count-1; i++){
											double z1=xyz_points[i].Z;
											double z2=xyz_points[i+1].Z;
											int n=(int)(z2-z1)/6+1;
											double dzdn=(z2-z1)/n;
											int step=0;
											for(double z=z1; z<xyz_points[i+1].Z; z+=dzdn, step++){
												PointF a0=xyz_points[i].XY;
												PointF a1=xyz_points[i+1].XY;
												float x1=(float)(a0.X+step*(a1.X-a0.X)/n);
												float y1=(float)(a0.Y+step*(a1.Y-a0.Y)/n);
												for(; v<screen_ch3.Count-1; v++){
													double v0=screen_ch3[v+0].X;
													double v1=screen_ch3[v+1].X;
													if(v0<=z && v1>=z){
														float v2=screen_ch3[v+0].Y;
														float v3=screen_ch3[v+1].Y;
														if(Math.Abs(v0-v1)<0.5 || Math.Abs(v2-v3)<0.5)
															xyz_segments.Add(new Point3F(x1, y1, (v2+v3)/2));
														else{
															double dVdD=(v2-v3)/(v0-v1);
															double V01=v2+(z-v0)*dVdD;
															xyz_segments.Add(new Point3F(x1, y1, (float)V01));
														}
														break;
													}
												}
											}
										}
									}
									catch{
									}
								}

								xyz_points.Clear();

								if(xyz_segments.Count>1 && xyz_segments.Count<10000)
									try{
										e.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
										Color col=lnColorXYZ.color;
										Point3F prev=xyz_segments[0];
										Dictionary<int, Pen> pens=new Dictionary<int, Pen>();
										Pen pen=null;

										for(int i=1; i<xyz_segments.Count; i++){
											Point3F cur=xyz_segments[i];

											// Depth sets opacity, 128+127*depth/h clamped to
											// 0..255, and pen width (a/40 in integer steps, times
											// DPI): depth 100 with h 200 gives a = 191 and width
											// 4. Pens are cached per alpha and disposed after
											// drawing.
											int a=(int)(128.0+127.0*(cur.Z+prev.Z)/2/h);
											if(a<0) a=0;
											if(a>255) a=255;
											if(pens.ContainsKey(a))
												pen=pens[a];
											else{
												Color z=Color.FromArgb(a, col);
												Pen p=new Pen(z, (float)((int)(a/40*dpi_scl)));
												pens[a]=pen=p;
											}
											
											e.Graphics.DrawLine(pen, prev.XY, cur.XY);

											prev=cur;
										}
										
										foreach(Pen p in pens.Values) p.Dispose();
									}
									catch{
									}
							}

				// Grid of 12 columns by 10 rows, with five fine ticks per division on the centre
				// lines. time_ticks stores each column's time for pnlTimeAxis_Paint.
				Pen ln_grd=SharedResources._f25d7_(Color.DarkGray);
	
				time_ticks=new double[11];
				for(int i=0; i<11; i++){
					int x=(i+1)*w/12;
					e.Graphics.DrawLine(ln_grd, x, 0, x, h+2*margin_y);
					if(i==5) for(int j=0; j<50; j++){
						int y=(j+1)*h/10/5+margin_y;
						e.Graphics.DrawLine(ln_grd, x-4, y, x+4, y);
					}
					time_ticks[i]=time_scale*(i+1)/12;
				}
	
				for(int i=0; i<11; i++){
					int y=i*h/10+margin_y;
					e.Graphics.DrawLine(ln_grd, 0, y, w, y);
					if(i==5) for(int j=0; j<60; j++){
						int x=(j+1)*w/12/5;
						e.Graphics.DrawLine(ln_grd, x, y-4, x, y+4);
					}
				}

				// Full widths under 0.1 s are labelled in ms per division: 0.06 gives 5 ms/DIV.
				if(time_scale<0.1)	tbTimeScale.Text=string.Format(nfi, "{0:G4}", time_scale*1000/12)+" ms/DIV";
				else						tbTimeScale.Text=string.Format(nfi, "{0:G4}", time_scale/12)+" s/DIV";

				lblTimePosition.Text=string.Format(nfi, "{0:G3}", Math.Round(x_offset, 6))+" s";
				
				// Each division is a tenth of the vertical full scale.
				tbCh1Scale.Text=string.Format(nfi, "{0:G4}", scale_y1/10)+" V/DIV";
				tbCh2Scale.Text=string.Format(nfi, "{0:G4}", scale_y2/10)+" V/DIV";
				tbCh3Scale.Text=string.Format(nfi, "{0:G4}", scale_y3/10)+" V/DIV";
				tbCh4Scale.Text=string.Format(nfi, "{0:G4}", scale_y4/10)+" V/DIV";

				// Position relative to the channel's v0 value; the label is blank when there is no
				// v0 parameter.
				lblCh1Position.Text=v0_ch1==null ? "" : string.Format(nfi, "{0:G3}", Math.Round(y_offset1-v0_y1, 6))+" V";
				lblCh2Position.Text=v0_ch2==null ? "" : string.Format(nfi, "{0:G3}", Math.Round(y_offset2-v0_y2, 6))+" V";
				lblCh3Position.Text=v0_ch3==null ? "" : string.Format(nfi, "{0:G3}", Math.Round(y_offset3-v0_y3, 6))+" V";
				lblCh4Position.Text=v0_ch4==null ? "" : string.Format(nfi, "{0:G3}", Math.Round(y_offset4-v0_y4, 6))+" V";

				tbTriggerLevel.Text=string.Format(nfi, "{0:G4}", trigger_level)+" V";

				if(selecting){
					Rectangle rb=Rectangle.FromLTRB(
						Math.Min(mouse_down_pos.X, mouse_pos.X), Math.Min(mouse_down_pos.Y, mouse_pos.Y),
						Math.Max(mouse_down_pos.X, mouse_pos.X), Math.Max(mouse_down_pos.Y, mouse_pos.Y));
					e.Graphics.DrawRectangle(Pens.Red, rb);
				}

				// Redraws the axis now that time_ticks holds this frame's values.
				pnlTimeAxis.Invalidate();
				pnlTimeAxis.Update();
			}
			catch{
			}
		}
		
		/// <summary>
		/// Pairs channel 1 and 2 screen points by x, as in XY mode, and stores the time x as Z
		/// through the 3D AddPoint. Returns xyz_points, or null if setup throws. Paint reads the
		/// filled list instead of the return value.
		/// </summary>
		private static List<Point3F> BuildXYZPoints(int w, int h, int margin_y, List<PointF> screen_ch1, List<PointF> screen_ch2, List<Point3F> xyz_points){
			try{
				PointF[] buffer=new PointF[10];
				int buffered=0;
				double error_sum=0;

				xyz_points.Clear();

				int i=0;
				int j=0;

				while(i<screen_ch1.Count && j<screen_ch2.Count){
					try{
						if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001)
							AddPoint(xyz_points,
								new PointF(
									(h/2-screen_ch1[i++].Y+margin_y)*w*10f/12f/h+w/2,
									screen_ch2[j++].Y),
								screen_ch1[i-1].X,
								buffer, ref buffered, ref error_sum);
						else if(screen_ch1[i].X>screen_ch2[j].X){
							int k=i;
	
							while(i>0 && screen_ch1[i=i-1].X>screen_ch2[j].X) ;
	
							if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001) continue;

							if(i>=0 && k<screen_ch1.Count && screen_ch2[j].X>=screen_ch1[i].X){
								double y1;
								if(Math.Abs(screen_ch1[k].Y-screen_ch1[i].Y)<0.00000001)
									y1=screen_ch1[i].Y;
								else{
									double dydx=(screen_ch1[k].Y-screen_ch1[i].Y)/(screen_ch1[k].X-screen_ch1[i].X);
									double ya=screen_ch1[i].Y+dydx*(screen_ch2[j].X-screen_ch1[i].X);
									double yb=screen_ch1[k].Y-dydx*(screen_ch1[k].X-screen_ch2[j].X);
									y1=(ya+yb)/2;
								}
								AddPoint(xyz_points,
									new PointF(
										(h/2-(float)y1+margin_y)*w*10f/12f/h+w/2,
										screen_ch2[j].Y),
									screen_ch2[j].X,
									buffer, ref buffered, ref error_sum);
							}
							
							j++;
							i=k;
						}
						else{
							int k=j;
							
							while(j>0 && screen_ch1[i].X<screen_ch2[j=j-1].X) ;
							
							if(Math.Abs(screen_ch1[i].X-screen_ch2[j].X)<0.00000001) continue;

							if(j>=0 && k<screen_ch2.Count && screen_ch1[i].X>=screen_ch2[j].X){
								double y2;
								if(Math.Abs(screen_ch2[k].Y-screen_ch2[j].Y)<0.00000001)
									y2=screen_ch2[j].Y;
								else{
									double dydx=(screen_ch2[k].Y-screen_ch2[j].Y)/(screen_ch2[k].X-screen_ch2[j].X);
									double ya=screen_ch2[j].Y+dydx*(screen_ch1[i].X-screen_ch2[j].X);
									double yb=screen_ch2[k].Y-dydx*(screen_ch2[k].X-screen_ch1[i].X);
									y2=(ya+yb)/2;
								}
								AddPoint(xyz_points,
									new PointF(
										(h/2-screen_ch1[i].Y+margin_y)*w*10f/12f/h+w/2,
										(float)y2),
									screen_ch1[i].X,
									buffer, ref buffered, ref error_sum);
							}
							
							i++;
							j=k;
						}
					}
					catch{
					}
				}
				return xyz_points;
			}
			catch{
			}
			return null;
		}

		/// <summary>
		/// Adds p or replaces the last point when the last three are nearly collinear within 0.25
		/// px: on a vertical or horizontal run that keeps its direction, or when the middle point
		/// lies within tolerance of the line prev→p (the error is scaled by dx). Only applies once
		/// more than two points exist.
		/// </summary>
		private static void AddSimplified(List<PointF> points, PointF p){
			float tolerance=0.25f;

			try{
				int n=points.Count;
				
				if(n>2){
					PointF last=points[n-1];
					PointF prev=points[n-2];
					if(Math.Abs(prev.X-last.X)<tolerance && Math.Abs(last.X-p.X)<tolerance){
						if(prev.Y<=last.Y && last.Y<=p.Y){ points[n-1]=p; return; }
						else if(prev.Y>=last.Y && last.Y>=p.Y){ points[n-1]=p; return; }
					}
					
					if(Math.Abs(prev.Y-last.Y)<tolerance && Math.Abs(last.Y-p.Y)<tolerance){
						if(prev.X<=last.X && last.X<=p.X){ points[n-1]=p; return; }
						else if(prev.X>=last.X && last.X>=p.X){ points[n-1]=p; return; }
					}

					double dx=p.X-prev.X;
					
					if(Math.Abs(dx)>0.0001){
						double dy=p.Y-prev.Y;
						double slope=dy/dx;
						double dx_last=last.X-prev.X;
						double y_expected=prev.Y+slope*dx_last;
						if(Math.Abs((y_expected-last.Y)*dx)<tolerance){ 
							points[n-1]=p;
							return;
						}
					}
				}
			}
			catch{
			}

			points.Add(p);
		}
		/// <summary>
		/// Streaming polyline simplifier that needs more than two points already present. A nearly
		/// vertical run (x within 0.4 px) that keeps its direction replaces the last point.
		/// Otherwise up to nine dropped points are buffered, and the last point is replaced while
		/// none of them deviates more than 0.4 px from the line prev→p. Once the buffer is full,
		/// deviations add into error_sum until it reaches 0.4. Appending resets the buffer and the
		/// error.
		/// </summary>
		private void AddPoint(List<PointF> points, PointF p, PointF[] buffer, ref int buffered, ref double error_sum){
			if(test){
				points.Add(p);
				return;
			}
			try{
				int n=points.Count;
				
				if(n>2){
					float tolerance=0.4f;

					PointF last=points[n-1];
					PointF prev=points[n-2];
					if(Math.Abs(prev.X-last.X)<tolerance && Math.Abs(last.X-p.X)<tolerance){
						if((prev.Y<=last.Y && last.Y<=p.Y) || (prev.Y>=last.Y && last.Y>=p.Y)){
							points[n-1]=p;
							buffered=0;
							error_sum=0;
							return;
						}
					}
					else if(buffered<buffer.Length-1){
						buffer[buffered++]=last;

						bool deviates=false;
						double dy=p.Y-prev.Y;
						double dx=p.X-prev.X;
						double slope=dy/dx;
						for(int i=0; i<buffered; i++){
							double yi=buffer[i].Y;
							// Points between prev and p get leeway on steep lines: the weight is
							// max(|slope|/2, 1). For prev (0,0), p (2,2) and last (1,1.3), the
							// deviation is 0.3 with weight 1, so last is replaced.
							double weight=
								(prev.Y<=yi && yi<=p.Y) || (prev.Y>=yi && yi>=p.Y)?
								Math.Max(Math.Abs(slope/2), 1) : 1;

							double dxi=buffer[i].X-prev.X;
							double y_expected=prev.Y+slope*dxi;
							double deviation=(y_expected-yi)/weight;
							
							if(Math.Abs(deviation)>tolerance){
								deviates=true;
								break;
							}
						}

						if(!deviates){
							points[n-1]=p;
							return;
						}
					}
					else{
						double dy=p.Y-prev.Y;
						double dx=p.X-prev.X;
						double slope=dy/dx;
						double weight=
							(prev.Y<=last.Y && last.Y<=p.Y) || (prev.Y>=last.Y && last.Y>=p.Y)?
							Math.Max(Math.Abs(slope/2), 1) : 1;

						double dx_last=last.X-prev.X;
						double y_expected=prev.Y+slope*dx_last;
						double deviation=Math.Abs(y_expected-last.Y)/weight;
						if(error_sum+deviation<tolerance){
							points[n-1]=p;
							error_sum+=deviation;
							return;
						}
					}
				}
			}
			catch{
			}

			// Also reached when an exception is caught, so the point is never lost.
			points.Add(p);
			buffered=0;
			error_sum=0;
		}
		/// <summary>
		/// Same simplifier for XYZ points; a replaced or added point takes the new z.
		/// </summary>
		private static void AddPoint(List<Point3F> points, PointF p, float z, PointF[] buffer, ref int buffered, ref double error_sum){
			try{
				int n=points.Count;
				
				if(n>2){
					float tolerance=0.4f;

					Point3F last=points[n-1];
					Point3F prev=points[n-2];
					if(Math.Abs(prev.X-last.X)<tolerance && Math.Abs(last.X-p.X)<tolerance){
						if((prev.Y<=last.Y && last.Y<=p.Y) || (prev.Y>=last.Y && last.Y>=p.Y)){
							points[n-1]=new Point3F(p, z);
							buffered=0;
							error_sum=0;
							return;
						}
					}
					else if(buffered<buffer.Length-1){
						buffer[buffered++]=last.XY;

						bool deviates=false;
						double dy=p.Y-prev.Y;
						double dx=p.X-prev.X;
						double slope=dy/dx;
						for(int i=0; i<buffered; i++){
							double yi=buffer[i].Y;
							double weight=
								(prev.Y<=yi && yi<=p.Y) || (prev.Y>=yi && yi>=p.Y)?
								Math.Max(Math.Abs(slope/2), 1) : 1;

							double dxi=buffer[i].X-prev.X;
							double y_expected=prev.Y+slope*dxi;
							double deviation=(y_expected-yi)/weight;
							
							if(Math.Abs(deviation)>tolerance){
								deviates=true;
								break;
							}
						}

						if(!deviates){
							points[n-1]=new Point3F(p, z);
							return;
						}
					}
					else{
						double dy=p.Y-prev.Y;
						double dx=p.X-prev.X;
						double slope=dy/dx;
						double weight=
							(prev.Y<=last.Y && last.Y<=p.Y) || (prev.Y>=last.Y && last.Y>=p.Y)?
							Math.Max(Math.Abs(slope/2), 1) : 1;

						double dx_last=last.X-prev.X;
						double y_expected=prev.Y+slope*dx_last;
						double deviation=Math.Abs(y_expected-last.Y)/weight;
						if(error_sum+deviation<tolerance){
							points[n-1]=new Point3F(p, z);
							error_sum+=deviation;
							return;
						}
					}
				}
			}
			catch{
			}

			points.Add(new Point3F(p, z));
			buffered=0;
			error_sum=0;
		}
		
		/// <summary>
		/// Redraws the whole form after the scope panel changes size.
		/// </summary>
		private void pnlScope_Resize(object sender, EventArgs e){
			this.Invalidate();
		}
		
		/// <summary>
		/// Forces an immediate scope repaint, which recomputes every channel from the latest
		/// samples.
		/// </summary>
		private void timerRefresh_Tick(object sender, EventArgs e){
			pnlScope.Invalidate();
			pnlScope.Update();
		}
		
		////////////////////////////////////////////////////////////////////////////////
		
		double[] time_ticks;
		/// <summary>
		/// Starting full-screen width in seconds, before Load applies the stored value.
		/// </summary>
		double time_scale_value=0.1;
		
		/// <summary>
		/// Copies the fields into the wheels. Each Value write raises ValueChanged, which runs the
		/// setters again, while updating_controls blocks their repaints. Time wheel =
		/// -log10(time_scale/max)*10/max: 0.01 s gives 20. A linear scale wheel is scale*5 (10 V
		/// gives 50); a log one is log10(scale*5)*7+1 (10 V gives 12.89). Position wheels hold
		/// percent of screen width for time and tenths of a volt for channels.
		/// </summary>
		private void UpdateControls(){
			updating_controls=true;
			
			try{
				swTimeScale.Value=-Math.Log10(Math.Abs(time_scale/max_time_scale))*10/max_time_scale;
				
				if(ch1_log_scale) swCh1Scale.Value = Math.Log10(scale_y1*scale_factor)*7+1;
				else			swCh1Scale.Value = scale_y1*scale_factor;
				
				if(ch2_log_scale) swCh2Scale.Value = Math.Log10(scale_y2*scale_factor)*7+1;
				else			swCh2Scale.Value = scale_y2*scale_factor;
				
				if(ch3_log_scale) swCh3Scale.Value = Math.Log10(scale_y3*scale_factor)*7+1;
				else			swCh3Scale.Value = scale_y3*scale_factor;
				
				if(ch4_log_scale) swCh4Scale.Value = Math.Log10(scale_y4*scale_factor)*7+1;
				else			swCh4Scale.Value = scale_y4*scale_factor;
				
				swTimePosition.Value = x_offset/time_scale*100;
				
				swCh1Position.Value = y_offset1*10;
				swCh2Position.Value = y_offset2*10;
				swCh3Position.Value = y_offset3*10;
				swCh4Position.Value = y_offset4*10;

				swTriggerLevel.Value = trigger_level*scale_factor;
			}
			catch{
			}
			
			updating_controls=false;
		}

		private void swTimeScale_ValueChanged(object sender, EventArgs e){
			try{
				// Inverse of the UpdateControls mapping, so wheel 20 gives 10^-2 = 0.01 s, which
				// the setter then rounds. The position wheel is recomputed so x_offset keeps its
				// value in seconds.
				time_scale=Math.Pow(10, -(swTimeScale.Value/10*max_time_scale))*max_time_scale;
				
				swTimePosition.Value = x_offset/time_scale*100;

				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}

		/// <summary>
		/// Same rounding as scale_y2, but the channel 1 parameter must exist.
		/// </summary>
		double scale_y1{
			get{
				return scale_y1_value;
			}
			set{
				if(scale_y1_value!=value){
					if(ch1_log_scale) scale_y1_value=RoundScale(value);
					else scale_y1_value=Math.Ceiling(value*10)/10;
					
					par_scale_y1.SetValue(scale_y1_value, "V");
				}
			}
		}
		/// <summary>
		/// Wheel units per volt for the scale and trigger wheels.
		/// </summary>
		static double scale_factor=5;

		/// <summary>
		/// Snaps up to the next value in a list of per-division steps times 10. The 0.9999999
		/// factor keeps exact steps in place: 7 stays 7, while 7.2 becomes 8. Values above 4000
		/// come back only multiplied by the factor.
		/// </summary>
		private static double RoundScale(double value){
			double result=value*0.9999999;
			try{
				double[] steps=new double[]{
					400,350,333,300,250,225,200,150,125,120,110,
					100,90,80,75,70,60,50,40,30,25,24,20,18,16,15,14,
					12,10,7.5,6,5,4,3,2.5,2,1.5,1,0.9,0.8,0.7,0.6,0.5,
					0.4,0.3,0.25,0.2,0.1,0.09,0.08,0.07,0.06,0.05,0.04,
					0.03,0.02,0.01};
				
				Array.Reverse(steps);
				
				foreach(double d in steps)
					if(result<d*10){
						result=d*10;
						break;
					}
			}
			catch{
			}
			
			return result;
		}
		
		private void swCh1Position_ValueChanged(object sender, EventArgs e){
			try{
				// Tenths of a volt: wheel 25 gives 2.5 V.
				y_offset1=swCh1Position.Value/10;

				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}
		private void swCh2Position_ValueChanged(object sender, EventArgs e){
			try{
				y_offset2=swCh2Position.Value/10;

				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}
		
		private void swCh3Position_ValueChanged(object sender, EventArgs e){
			try{
				y_offset3=swCh3Position.Value/10;
				
				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}
		private void swCh4Position_ValueChanged(object sender, EventArgs e){
			try{
				y_offset4=swCh4Position.Value/10;
				
				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}
		
		private void swTriggerLevel_ValueChanged(object sender, EventArgs e){
			try{
				// Wheel 12 gives 12/5 = 2.4 V, which the setter then rounds to two decimals.
				trigger_level=swTriggerLevel.Value/scale_factor;

				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}
		
		/// <summary>
		/// If neither trigger box is on, channel 2 is chosen only in Individual mode while channel
		/// 2 is shown and channel 1 is not; otherwise channel 1. The next paint then recentres the
		/// level.
		/// </summary>
		private void btnTriggerAuto_Click(object sender, EventArgs e){
			try{
				if(!cbTriggerCh1.Checked)
					if(!cbTriggerCh2.Checked || param2==null)
						if(mode!=DisplayMode.Individual
							|| !draw_ch2 || draw_ch1)
							cbTriggerCh1.Checked=true;
						else
							cbTriggerCh2.Checked=true;

				auto_trigger=true;
			}
			catch{
			}
		}

		/// <summary>
		/// The next paint refits the time scale.
		/// </summary>
		private void btnHorizontalAuto_Click(object sender, EventArgs e){
			auto_time=true;
		}
		
		/// <summary>
		/// A plain click switches to log scale if the channel is linear; a Ctrl-click switches back
		/// to linear. After a switch the wheels are refreshed, and the next paint fits the vertical
		/// range.
		/// </summary>
		private void btnCh1Auto_Click(object sender, EventArgs e){
			if(ToggleLogScale(swCh1Scale, ref ch1_log_scale))
				UpdateControls();

			auto_ch1=true;
		}
		private void btnCh2Auto_Click(object sender, EventArgs e){
			if(ToggleLogScale(swCh2Scale, ref ch2_log_scale))
				UpdateControls();

			auto_ch2=true;
		}
		private void btnCh3Auto_Click(object sender, EventArgs e){
			if(ToggleLogScale(swCh3Scale, ref ch3_log_scale))
				UpdateControls();

			auto_ch3=true;
		}
		private void btnCh4Auto_Click(object sender, EventArgs e){
			if(ToggleLogScale(swCh4Scale, ref ch4_log_scale))
				UpdateControls();

			auto_ch4=true;
		}

		private void swTimePosition_ValueChanged(object sender, EventArgs e){
			try{
				// Percent of screen width: wheel 50 with time_scale 0.06 gives 0.03 s.
				x_offset=time_scale/100*swTimePosition.Value;
				
				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}

		/// <summary>
		/// Only Ctrl with no other modifier selects linear (Maximum 10000); any other state selects
		/// log (Maximum 29). Returns true only when the mode actually changed.
		/// </summary>
		private static bool ToggleLogScale(SteeringWheelCtrl._c279_ wheel, ref bool log_scale){
			if(Control.ModifierKeys==Keys.Control)
				if(log_scale){
					log_scale=false;
					wheel.Maximum=10000;

					return true;
				}

			if(Control.ModifierKeys!=Keys.Control)
				if(!log_scale){
					log_scale=true;
					wheel.Maximum=29;

					return true;
				}

			return false;
		}
		
		private void swCh1Scale_ValueChanged(object sender, EventArgs e){
			try{
				// Only while the wheel has focus: turning it then also runs ToggleLogScale, so a
				// plain turn switches to log scale and a Ctrl turn to linear.
				if(swCh1Scale.Focused && ToggleLogScale(swCh1Scale, ref ch1_log_scale))
					UpdateControls();

				// Log mapping: wheel 15 gives 10^(14/7)/5 = 20 V.
				if(ch1_log_scale) scale_y1=Math.Pow(10, (swCh1Scale.Value-1)/7)/scale_factor;
				else			scale_y1=swCh1Scale.Value/scale_factor;
				
				// Add mode keeps both scales equal.
				if(mode==DisplayMode.Add)
					scale_y2=scale_y1;
			
				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}

		private void swCh2Scale_ValueChanged(object sender, EventArgs e){
			try{
				if(swCh2Scale.Focused && ToggleLogScale(swCh2Scale, ref ch2_log_scale))
					UpdateControls();

				if(ch2_log_scale) scale_y2=Math.Pow(10, (swCh2Scale.Value-1)/7)/scale_factor;
				else			scale_y2=swCh2Scale.Value/scale_factor;

				if(mode==DisplayMode.Add && param2!=null)
					scale_y1=scale_y2;
			
				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}
		
		private void swCh3Scale_ValueChanged(object sender, EventArgs e){
			try{
				if(swCh3Scale.Focused && ToggleLogScale(swCh3Scale, ref ch3_log_scale))
					UpdateControls();

				if(ch3_log_scale) scale_y3=Math.Pow(10, (swCh3Scale.Value-1)/7)/scale_factor;
				else				scale_y3=swCh3Scale.Value/scale_factor;

				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}
		private void swCh4Scale_ValueChanged(object sender, EventArgs e){
			try{
				if(swCh4Scale.Focused && ToggleLogScale(swCh4Scale, ref ch4_log_scale))
					UpdateControls();

				if(ch4_log_scale) scale_y4=Math.Pow(10, (swCh4Scale.Value-1)/7)/scale_factor;
				else				scale_y4=swCh4Scale.Value/scale_factor;

				if(!updating_controls){
					pnlScope.Invalidate();
					pnlScope.Update();
				}
			}
			catch{
			}
		}

		////////////////////////////////////////////////////////////////////////////////
		
		private int panel_height;
		private Size full_min_size;

		/// <summary>
		/// Hides or shows every control group and resizes the window by panel_height, then lays out
		/// the checkbox, cursor box, scope and axis to match. The Visible test stops the same
		/// change from being applied twice. While hidden, the minimum size drops to 250x150.
		/// </summary>
		private void cbShowControlPanel_CheckedChanged(object sender, EventArgs e){
			try{
				if(cbShowControlPanel.Checked){
					if(!gbCh1Vertical.Visible){
						// The window grows first, so gbCh1Vertical (anchored to the bottom) has
						// moved before the layout below reads its Top.
						this.Height+=panel_height;
						this.MinimumSize=full_min_size;
						
						cbShowControlPanel.Top=gbCh1Vertical.Top-gbCh1Vertical.Margin.Top-cbShowControlPanel.Height-cbShowControlPanel.Margin.Bottom;
						tbCursor.Top=cbShowControlPanel.Bottom-tbCursor.Height;
						pnlScope.Height=cbShowControlPanel.Top-pnlTimeAxis.Margin.Bottom-pnlScope.Top-pnlScope.Margin.Bottom-pnlTimeAxis.Height-pnlTimeAxis.Margin.Top-pnlTimeAxis.Margin.Bottom;
						pnlTimeAxis.Top=pnlScope.Bottom+pnlTimeAxis.Margin.Top+pnlScope.Margin.Bottom;

						gbCh1Vertical.Visible=true;
						gbHorizontal.Visible=true;
						gbTrigger.Visible=true;
						gbMode.Visible=true;
						gbCh2Vertical.Visible=true;
						gbCh3Vertical.Visible=true;
						gbCh4Vertical.Visible=true;
					}
				}
				else if(gbCh1Vertical.Visible){
					this.MinimumSize=new Size(250, 150);
					this.Height-=panel_height;
					
					gbCh1Vertical.Visible=false;
					gbHorizontal.Visible=false;
					gbTrigger.Visible=false;
					gbMode.Visible=false;
					gbCh2Vertical.Visible=false;
					gbCh3Vertical.Visible=false;
					gbCh4Vertical.Visible=false;
					
					cbShowControlPanel.Top=this.ClientRectangle.Height-cbShowControlPanel.Height-cbShowControlPanel.Margin.Bottom;
					tbCursor.Top=cbShowControlPanel.Bottom-tbCursor.Height;
					pnlScope.Height=cbShowControlPanel.Top-pnlTimeAxis.Margin.Bottom-pnlScope.Top-pnlScope.Margin.Bottom-pnlTimeAxis.Height-pnlTimeAxis.Margin.Top-pnlTimeAxis.Margin.Bottom;
					pnlTimeAxis.Top=pnlScope.Bottom+pnlTimeAxis.Margin.Top+pnlScope.Margin.Bottom;
				}
			}
			catch{
			}
		}

		////////////////////////////////////////////////////////////////////////////////
		
		private void pnlTimeAxis_Paint(object sender, PaintEventArgs e){
			// Writes the time_ticks labels under the grid lines; narrow panels label only every
			// k-th tick, so 350 px labels ticks 0, 3, 6 and 9. Uses ms under 0.1 s, the same
			// threshold as tbTimeScale.
			try{
				if(time_ticks!=null){
					StringFormat fmt=new StringFormat();
					fmt.Alignment=StringAlignment.Center;
					fmt.LineAlignment=StringAlignment.Center;
          
					Font font=this.Font;
					
					int w=pnlTimeAxis.ClientRectangle.Width;
					int h=pnlTimeAxis.ClientRectangle.Height;
					
					int k=1;
					if(w<800) k=2;
					if(w<400) k=3;
					if(w<200) k=4;
					if(w<150) k=5;
					if(w<100) k=6;
					
					bool use_ms=time_scale<0.1;
					
					double m=use_ms ? 1000 : 1;

					for(int i=0; i<11; i++) if(i%k==0){
						int x=(i+1)*w/12;
						e.Graphics.DrawString(
							string.Format(nfi, "{0:G4}", time_ticks[i]*m),	font, Brushes.White, x, h/2, fmt);
					}

					fmt.Alignment=StringAlignment.Far;
					e.Graphics.DrawString(use_ms ? "ms" : "s", font, Brushes.White, w-4, h/2, fmt);
				}
			}
			catch{
			}
		}

		/// <summary>
		/// Removes the form from the parent's list it joined in the constructor.
		/// </summary>
		private void Oscilloscope_FormClosed(object sender, FormClosedEventArgs e){
			parent_window._f10f1_.Remove(this);
		}
		
		private void pnlScope_MouseLeave(object sender, EventArgs e){
			tbCursor.Text="";
		}
		/// <summary>
		/// Shows the values under the cursor and repaints so the rubber band follows the mouse. XY
		/// mode gives channel 1 volts from x and channel 2 volts from y. Individual mode gives the
		/// time and each shown channel's voltage. Other modes give the time and channel 1's
		/// voltage. While dragging, the values at mouse-down are subtracted and the text starts
		/// with "rel. ". With w 600 and time_scale 0.06, x 300 reads 0.03 s.
		/// </summary>
		private void pnlScope_MouseMove(object sender, MouseEventArgs e){
			try{
				int w=pnlScope.ClientRectangle.Width;
				int h=pnlScope.ClientRectangle.Height-2*margin_y;

				if(mode==DisplayMode.XY){
					double dx=(e.Location.X-w/2)*scale_y1/w*12/10-y_offset1;
					double dy=((h/2)-e.Location.Y+margin_y)*scale_y2/h-y_offset2;
					string st="";
					if(selecting){
						double xd=(mouse_down_pos.X-w/2)*scale_y1/w*12/10-y_offset1;
						double yd=(h/2-mouse_down_pos.Y)*scale_y2/h-y_offset2;
						dx-=xd;
						dy-=yd;
						st="rel. ";
					}
					tbCursor.Text=string.Format(nfi, st+"{0:G4} V / {1:G4} V", dx, dy);
				}
				else if(mode==DisplayMode.Individual){
					double dx=e.Location.X*time_scale/w;
					double dy=((h/2)-e.Location.Y+margin_y)*scale_y1/h-y_offset1;
					double dy2=((h/2)-e.Location.Y+margin_y)*scale_y2/h-y_offset2;
					double dy3=((h/2)-e.Location.Y+margin_y)*scale_y3/h-y_offset3;
					double dy4=((h/2)-e.Location.Y+margin_y)*scale_y4/h-y_offset4;
					string st="";
					if(selecting){
						double xd=mouse_down_pos.X*time_scale/w;
						dx-=xd;
						double yd=(h/2-mouse_down_pos.Y)*scale_y2/h-y_offset2;
						dy2-=yd;
						double yd3=(h/2-mouse_down_pos.Y)*scale_y3/h-y_offset3;
						dy3-=yd3;
						double yd4=(h/2-mouse_down_pos.Y)*scale_y4/h-y_offset4;
						dy4-=yd4;
						st="rel. ";
					}
					StringBuilder sb=new StringBuilder(string.Format(nfi, st+"{0:G4} s", dx));
					if(draw_ch1) sb.Append(string.Format(nfi, " / {0:G4} V", dy));
					if(draw_ch2) sb.Append(string.Format(nfi, " / {0:G4} V", dy2));
					if(draw_ch3) sb.Append(string.Format(nfi, " / {0:G4} V", dy3));
					if(draw_ch4) sb.Append(string.Format(nfi, " / {0:G4} V", dy4));
					tbCursor.Text=sb.ToString();
				}
				else{
					double dx=e.Location.X*time_scale/w;
					double dy=((h/2)-e.Location.Y+margin_y)*scale_y1/h-y_offset1;
					string st="";
					if(selecting){
						double xd=mouse_down_pos.X*time_scale/w;
						double yd=(h/2-mouse_down_pos.Y+margin_y)*scale_y1/h-y_offset1;
						dx-=xd;
						dy-=yd;
						st="rel. ";
					}
					tbCursor.Text=string.Format(nfi, st+"{0:G4} s / {1:G4} V", dx, dy);
				}

			}
			catch{
				tbCursor.Text="";
			}
			
			mouse_pos=e.Location;
			
			pnlScope.Invalidate();
			pnlScope.Update();
		}
		private void pnlScope_MouseDown(object sender, MouseEventArgs e){
			mouse_down_pos=e.Location;
			selecting=true;
		}
		private void pnlScope_MouseUp(object sender, MouseEventArgs e){
			selecting=false;
		}
		
		////////////////////////////////////////////////////////////////////////////////
		
		private void rbTrigger_CheckedChanged(object sender, EventArgs e){
			// Both radio buttons share this handler, and it stores whether the rising edge is
			// selected.
			trigger_rising=rbTriggerRising.Checked;
		}
		/// <summary>
		/// The two trigger boxes exclude each other, though both may be off.
		/// </summary>
		private void cbTriggerCh1_CheckedChanged(object sender, EventArgs e){
			trigger_ch1=cbTriggerCh1.Checked;
			if(cbTriggerCh1.Checked) cbTriggerCh2.Checked=false;
		}
		private void cbTriggerCh2_CheckedChanged(object sender, EventArgs e){
			trigger_ch2=cbTriggerCh2.Checked;
			if(cbTriggerCh2.Checked) cbTriggerCh1.Checked=false;
		}

		/// <summary>
		/// Checking CH1 or CH2 returns to Individual mode and unchecks every combined mode;
		/// unchecking only hides the trace. The state is saved to the parameter either way.
		/// </summary>
		private void cbModeCh1_CheckedChanged(object sender, EventArgs e){
			par_draw_ch1._f2de2_=cbModeCh1.Checked;
			if(cbModeCh1.Checked){
				mode=DisplayMode.Individual;
				draw_ch1=true;
				cbModeAdd.Checked=cbModeXY.Checked=cbModeXYZ.Checked=cbModeXYZ.Checked=false;
			}
			else
				draw_ch1=false;
			pnlScope.Invalidate();
			pnlScope.Update();
			
			UpdateColorIndicators();
		}
		private void cbModeCh2_CheckedChanged(object sender, EventArgs e){
			par_draw_ch2._f2de2_=cbModeCh2.Checked;
			if(cbModeCh2.Checked){
				mode=DisplayMode.Individual;
				draw_ch2=true;
				cbModeAdd.Checked=cbModeXY.Checked=cbModeXYZ.Checked=cbModeXYZ.Checked=false;
			}
			else
				draw_ch2=false;
			pnlScope.Invalidate();
			pnlScope.Update();

			UpdateColorIndicators();
		}
		private void cbModeCh3_CheckedChanged(object sender, EventArgs e){
			par_draw_ch3._f2de2_=cbModeCh3.Checked;
			// Checking CH3 leaves only XYZ mode, because channel 3 can overlay Add and XY.
			if(cbModeCh3.Checked){
				if(mode==DisplayMode.XYZ)
					mode=DisplayMode.Individual;
				draw_ch3=true;
				cbModeXYZ.Checked=false;
			}
			else
				draw_ch3=false;
			pnlScope.Invalidate();
			pnlScope.Update();

			UpdateColorIndicators();
		}
		private void cbModeCh4_CheckedChanged(object sender, EventArgs e){
			par_draw_ch4._f2de2_=cbModeCh4.Checked;
			// Channel 4 is independent of every mode.
			if(cbModeCh4.Checked)
				draw_ch4=true;
			else
				draw_ch4=false;
			pnlScope.Invalidate();
			pnlScope.Update();

			UpdateColorIndicators();
		}

		private void cbModeAdd_CheckedChanged(object sender, EventArgs e){
			par_draw_add._f2de2_=cbModeAdd.Checked;
			// Add mode sets both scales to the larger one and unchecks the other trace modes (CH3
			// and CH4 stay). Unchecking returns to Individual only when no other combined mode is
			// on.
			if(cbModeAdd.Checked){
				mode=DisplayMode.Add;
				
				if(param2!=null)
					scale_y1=scale_y2=Math.Max(scale_y1, scale_y2);
				
				cbModeCh1.Checked=cbModeCh2.Checked=cbModeXY.Checked=cbModeXYZ.Checked=false;

				UpdateControls();
			}
			else if(!cbModeXY.Checked && !cbModeXYZ.Checked)
				mode=DisplayMode.Individual;
			
			pnlScope.Invalidate();
			pnlScope.Update();

			UpdateColorIndicators();
		}
		private void cbModeXY_CheckedChanged(object sender, EventArgs e){
			par_draw_xy._f2de2_=cbModeXY.Checked;
			// XY unchecks CH1, CH2, Add and XYZ; unchecking returns to Individual unless Add or
			// XYZ is on.
			if(cbModeXY.Checked){
				mode=DisplayMode.XY;
				cbModeCh1.Checked=cbModeCh2.Checked=cbModeAdd.Checked=cbModeXYZ.Checked=false;
			}
			else if(!cbModeAdd.Checked && !cbModeXYZ.Checked)
				mode=DisplayMode.Individual;
				
			pnlScope.Invalidate();
			pnlScope.Update();
			
			UpdateColorIndicators();
		}

		private void cbModeXYZ_CheckedChanged(object sender, EventArgs e){
			par_draw_xyz._f2de2_=cbModeXYZ.Checked;
			// XYZ unchecks every other mode box except CH4.
			if(cbModeXYZ.Checked){
				mode=DisplayMode.XYZ;
				cbModeCh1.Checked=cbModeCh2.Checked=cbModeCh3.Checked=cbModeAdd.Checked=cbModeXY.Checked=false;
			}
			else if(!cbModeAdd.Checked && !cbModeXY.Checked)
				mode=DisplayMode.Individual;
				
			pnlScope.Invalidate();
			pnlScope.Update();

			UpdateColorIndicators();
		}
		
		/// <summary>
		/// All three invert boxes share this handler, which reads all of them each time.
		/// </summary>
		private void cbInvert_CheckedChanged(object sender, EventArgs e){
			invert_ch2=cbInvertCh2.Checked;
			par_invert_ch2._f2de2_=invert_ch2;

			invert_ch3=cbInvertCh3.Checked;
			par_invert_ch3._f2de2_=invert_ch3;

			invert_ch4=cbInvertCh4.Checked;
			par_invert_ch4._f2de2_=invert_ch4;

			pnlScope.Invalidate();
			pnlScope.Update();
		}
		
		////////////////////////////////////////////////////////////////////////////////
		
		private void UpdateColorIndicators(){
			if(mode==DisplayMode.Add) pnlCh1Color.BackColor=lnColorAdd.color;
			else if(mode==DisplayMode.XY) pnlCh1Color.BackColor=lnColorXY.color;
			else if(mode==DisplayMode.XYZ) pnlCh1Color.BackColor=lnColorXYZ.color;
			else pnlCh1Color.BackColor=lnColorCh1.color;
			if(mode==DisplayMode.Add) pnlCh2Color.BackColor=lnColorAdd.color;
			else if(mode==DisplayMode.XY) pnlCh2Color.BackColor=lnColorXY.color;
			else if(mode==DisplayMode.XYZ) pnlCh2Color.BackColor=lnColorXYZ.color;
			else pnlCh2Color.BackColor=lnColorCh2.color;
			if(mode==DisplayMode.XYZ) pnlCh3Color.BackColor=lnColorXYZ.color;
			else pnlCh3Color.BackColor=lnColorCh3.color;
			pnlCh4Color.BackColor=lnColorCh4.color;
		}
		
		/// <summary>
		/// Saves the color as R | G&lt;&lt;8 | B&lt;&lt;16, so (255,128,0) is stored as 33023.
		/// Paint reads the line control's color rather than color_ch1.
		/// </summary>
		public void SetColorCh1(Color col){
			try{
				color_ch1=col;
				int n=col.R|col.G<<8|col.B<<16;
				par_col1._f2de3_=n;
				UpdateColorIndicators();
			}
			catch{
			}
		}
		public void SetColorCh2(Color col){
			try{
				color_ch2=col;
				int n=col.R|col.G<<8|col.B<<16;
				par_col2._f2de3_=n;
				UpdateColorIndicators();
			}
			catch{
			}
		}
		public void SetColorCh3(Color col){
			try{
				color_ch3=col;
				int n=col.R|col.G<<8|col.B<<16;
				par_col3._f2de3_=n;
				UpdateColorIndicators();
			}
			catch{
			}
		}
		public void SetColorCh4(Color col){
			try{
				color_ch4=col;
				int n=col.R|col.G<<8|col.B<<16;
				par_col4._f2de3_=n;
				UpdateColorIndicators();
			}
			catch{
			}
		}
		public void SetColorAdd(Color col){
			try{
				color_add=col;
				int n=col.R|col.G<<8|col.B<<16;
				par_col_add._f2de3_=n;
				UpdateColorIndicators();
			}
			catch{
			}
		}
		public void SetColorXY(Color col){
			try{
				color_xy=col;
				int n=col.R|col.G<<8|col.B<<16;
				par_col_xy._f2de3_=n;
				UpdateColorIndicators();
			}
			catch{
			}
		}
		public void SetColorXYZ(Color col){
			try{
				color_xyz=col;
				int n=col.R|col.G<<8|col.B<<16;
				par_col_xyz._f2de3_=n;
				UpdateColorIndicators();
			}
			catch{
			}
		}

		////////////////////////////////////////////////////////////////////////////////

		public class Point3F {
			private PointF xy;
			private float z;

			public float X=>xy.X;
			public float Y=>xy.Y;
			public PointF XY=>xy;
			public PointF XZ=>new PointF(xy.X, z);
			public float Z=>z;

			public Point3F(float x, float y, float _z){
				xy=new PointF(x, y);
				z=_z;
			}
			public Point3F(PointF _xy, float _z){
				xy=_xy;
				z=_z;
			}
		}

		/// <summary>
		/// Paint draws for Individual, Add, XY and XYZ.
		/// </summary>
		private enum DisplayMode {
			None,
			Individual,
			Add,
			Sub,
			XY,
			XYZ
		}
	}
}
