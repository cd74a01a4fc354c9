/*
 * Renders a two-channel oscilloscope pop-up for a running simulation and keeps its settings in
 * circuit parameter objects. A timer forces a synchronous repaint of the screen. Each paint runs
 * UpdateCh1 and UpdateCh2, trigger source first, and both share one start time. Each delegates to
 * ComputeTrace, which fetches samples, honours one-shot auto-adjust requests, finds the trigger
 * crossing and maps samples to a reduced pixel polyline through AddPoint. The paint then draws the
 * traces for the current mode, merging both channels for Add and XY, and draws the grid, scale
 * texts and time labels. Property setters write every change back to its parameter; UpdateControls
 * pushes values to the wheels under the updatingControls flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace EvviVan
{
    public partial class Oscilloscope2ChPopUpDlg : Form
    {
        /// <summary>
        /// Selects which traces screen_Paint draws. The mode checkbox handlers set it: Ch1Ch2 when
        /// both channel boxes are checked, None when no box is checked. Add and XY each exclude
        /// every other mode.
        /// </summary>
        private enum DisplayMode
        {
            None,
            Ch1,
            Ch2,
            Ch1Ch2,
            Add,
            XY
        }

        /// <summary>
        /// Pixels of padding above and below the plotting area. Paint code takes 2 * gridMargin off
        /// the usable height and adds gridMargin back to every Y coordinate.
        /// </summary>
        private int gridMargin = 3;
        /// <summary>
        /// Upper bound in seconds for the full-screen time window while following. It is also the
        /// base of the logarithmic time-scale wheel mapping.
        /// </summary>
        private double maxTimeBase = 1.0;
        /// <summary>
        /// Starts as Ch1, which matches chkModeCh1 being checked by default in the designer.
        /// </summary>
        private DisplayMode displayMode = DisplayMode.Ch1;

        /// <summary>
        /// Default colours. Load overwrites them from the colour parameters, and painting reads
        /// colours from the colour editor controls rather than from these fields.
        /// </summary>
        private Color color_ch1 = Color.White;
        private Color color_ch2 = Color.LimeGreen;
        private Color color_add = Color.Red;
        private Color color_xy = Color.Orange;

        /// <summary>
        /// Invariant en-US formatting, so every readout uses a dot as the decimal separator
        /// whatever the user's culture.
        /// </summary>
        private static System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Raw (time, value) samples fetched for channel 1 on each paint. ch1Trace below holds the
        /// same data mapped to screen pixels.
        /// </summary>
        private List<GalriVia.PointD> ch1Samples = new List<GalriVia.PointD>();
        private List<PointF> ch1Trace = new List<PointF>();
        private List<GalriVia.PointD> ch2Samples = new List<GalriVia.PointD>();
        private List<PointF> ch2Trace = new List<PointF>();
        /// <summary>
        /// Scratch polyline reused by both the Add sum and the XY plot. It is cleared before each
        /// use.
        /// </summary>
        private List<PointF> combinedTrace = new List<PointF>();
        /// <summary>
        /// Eleven grid-line time values filled by screen_Paint and read by timeAxis_Paint. The axis
        /// draws nothing while this is still null.
        /// </summary>
        private double[] timeLabels;
        /// <summary>
        /// Seconds covered by the full screen width, which has 12 divisions.
        /// </summary>
        private double timeBase = 0.1;
        /// <summary>
        /// Multiplier between a volt range and the linear scale-wheel value: 10 V maps to 100.
        /// </summary>
        private static double scaleFactor = 10;
        /// <summary>
        /// Volts spanned by the full screen height, which has 10 divisions.
        /// </summary>
        private double ch1Range = 10.0;


        /// <summary>
        /// Exposes componentId, and _f19cc_ below exposes componentId2, so callers can match this
        /// window to its components.
        /// </summary>
        public long _f5d_ { get { return componentId; } }
        public long _f19cc_ { get { return componentId2; } }

        /// <summary>
        /// Rebinds the dialog after the circuit changes. It looks up the component by componentId
        /// and fetches every channel-1 parameter again by its stored name. It takes the second
        /// signal from c2, and clears all channel-2 references and buffers when c2 is null, which
        /// leaves nothing to draw for channel 2. The title is updated last.
        /// </summary>
        public void _f19d5_(GalriVia._c1d4_._c1da_ state, string title, long id2, GalriVia.FTComponent c2)
        {
            simState = state;
            // The lookups are bracketed by circ._f216f_ and circ._f2171_. The empty catch lets the
            // closing call still run when a lookup or cast throws.
            circ._f216f_();
            try
            {
                GalriVia.FTComponent c = circ._f3e2_(componentId);
                if (c != null)
                {
                    param = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_(paramName);
                    hPosParam = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_(hPosName);
                    vPosParam = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_(vPosName);
                    timeBaseParam = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_(timeBaseName);
                    voltRangeParam = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_(voltRangeName);
                    triggerLevelParam = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_(triggerLevelName);
                    triggerEdgeParam = (GalriVia._c166_._c167_.FTParameterInt)c._f2633_._f9bb_(triggerEdgeName);
                    triggerCh1Param = (GalriVia._c166_._c167_._c19a_)c._f2633_._f9bb_(triggerCh1Name);
                    drawCh1Param = (GalriVia._c166_._c167_._c19a_)c._f2633_._f9bb_(drawCh1Name);
                    drawCh2Param = (GalriVia._c166_._c167_._c19a_)c._f2633_._f9bb_(drawCh2Name);
                    drawAddParam = (GalriVia._c166_._c167_._c19a_)c._f2633_._f9bb_(drawAddName);
                    drawXYParam = (GalriVia._c166_._c167_._c19a_)c._f2633_._f9bb_(drawXYName);
                    invertCh2Param = (GalriVia._c166_._c167_._c19a_)c._f2633_._f9bb_(invertCh2Name);
                }
                componentId2 = id2;
                GalriVia.FTComponent c_ = c2;
                if (c_ != null)
                {
                    param2 = (GalriVia._c166_._c167_.FTParameterReal)c_._f2633_._f9bb_(param2Name);
                    // Only the channel-2 signal comes from c2. Its vertical position, range and
                    // trigger flag are read from the first component's parameter set.
                    ch2VPosParam = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_(ch2VPosName);
                    ch2VoltRangeParam = (GalriVia._c166_._c167_.FTParameterReal)c._f2633_._f9bb_(ch2VoltRangeName);
                    triggerCh2Param = (GalriVia._c166_._c167_._c19a_)c._f2633_._f9bb_(triggerCh2Name);
                }
                else
                {
                    param2 = null;
                    ch2VPosParam = null;
                    ch2VoltRangeParam = null;
                    triggerCh2Param = null;
                    ch2Samples.Clear();
                    ch2Trace.Clear();
                }
                Text = title;
            }
            catch { }
            circ._f2171_();
        }

        /// <summary>
        /// Full-screen time span. The setter rounds it up so each of the 12 divisions is a whole
        /// multiple of a power of ten, then persists it in seconds.
        /// </summary>
        private double TimeBase
        {
            get
            {
                return timeBase;
            }
            set
            {
                // Worked example: value 0.05 gives 0.05 / 12 ≈ 0.00417. The decade is 0.001, steps
                // is ceil(4.17) = 5, and timeBase becomes 5 * 0.001 * 12 = 0.06 s, or 5 ms per
                // division.
                double magnitude = Math.Pow(10.0, Math.Floor(Math.Log10(Math.Abs(value * 0.9999999) / 12.0)));
                double steps = Math.Ceiling(value / 12.0 / magnitude);
                timeBase = steps * magnitude * 12.0;
                timeBaseParam.SetValue(timeBase, "s");
            }
        }

        /// <summary>
        /// Chooses how the scale wheels map to volts. Log mode snaps ranges to 1-2-5 steps and caps
        /// the wheel at 10; linear mode uses range * scaleFactor directly.
        /// </summary>
        bool ch1LogScale;
        bool ch2LogScale;

        /// <summary>
        /// Channel-1 full-screen volt span. The setter acts only when the new value differs from
        /// the stored one, so it also skips rounding and persisting when a value equal to the
        /// current one is assigned.
        /// </summary>
        private double Ch1Range
        {
            get
            {
                return ch1Range;
            }
            set
            {
                if (ch1Range != value)
                {
                    // Log mode snaps up to a 1-2-5 step. Linear mode rounds up to 0.1 V: for
                    // example 3.21 becomes ceil(32.1) / 10 = 3.3.
                    if (ch1LogScale) ch1Range = RoundToStep(value);
                    else ch1Range = Math.Ceiling(value * 10.0) / 10.0;
                    voltRangeParam.SetValue(ch1Range, "V");
                }
            }
        }

        /// <summary>
        /// Snaps a value to a 1, 2 or 5 multiple of a power of ten and keeps its sign. The 0.98
        /// tolerance lets values up to about 2% above a step fall back to that step.
        /// </summary>
        private static double RoundToStep(double value)
        {
            double result = value * 0.9999999;
            try
            {
                int[] iarr = { 1, 2, 5 };
                // Trace for 3.3: sc starts at 1; 1 and 2 are below 3.3 * 0.98 and 5 is not, so the
                // result is 5. For 5.1, 5 >= 4.998 holds, so the result is 5. For 0.99 the decade
                // 0.1 fails and the next decade gives 1.
                double sc = Math.Sign(result) * Math.Pow(10.0, Math.Floor(Math.Log10(Math.Abs(result))));
                double scm = 10.0;
                bool fend = false;
                while (!fend)
                {
                    foreach (int i in iarr)
                        if (Math.Abs(sc * i) >= Math.Abs(result) * 0.98)
                        {
                            result = sc * i;
                            fend = true;
                            break;
                        }
                    // Moves to the next decade when no multiplier in this decade reached the
                    // value.
                    sc *= scm;
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Trigger threshold in volts. The setter rounds it to 0.01 V before persisting it.
        /// </summary>
        private double triggerLevel;
        private double TriggerLevel
        {
            get
            {
                return triggerLevel;
            }
            set
            {
                triggerLevel = Math.Round(value, 2);
                triggerLevelParam.SetValue(triggerLevel, "V");
            }
        }


        /// <summary>
        /// Horizontal shift in seconds. ComputeTrace adds it to each sample time before mapping to
        /// pixels, and UpdateControls shows it as a percentage of TimeBase.
        /// </summary>
        private double timeOffset;
        private double x_offset
        {
            get
            {
                return timeOffset;
            }
            set
            {
                timeOffset = value;
                hPosParam.SetValue(timeOffset, "s");
            }
        }

        /// <summary>
        /// Channel-1 vertical offset in volts. It is added to each sample value before scaling.
        /// </summary>
        private double ch1Offset;
        private double Ch1Offset
        {
            get
            {
                return ch1Offset;
            }
            set
            {
                ch1Offset = value;
                vPosParam.SetValue(ch1Offset, "V");
            }
        }

        /// <summary>
        /// Trigger edge direction. The parameter stores 0 for rising and 1 for falling.
        /// </summary>
        private bool risingEdge = true;
        private bool RisingEdge // positive or negative edge trigger
        {
            get
            {
                return risingEdge;
            }
            set
            {
                risingEdge = value;
                triggerEdgeParam.SetValue(risingEdge ? 0 : 1, null);
            }
        }

        /// <summary>
        /// Whether channel 1 feeds the trigger search. It is passed to ComputeTrace as
        /// trigger_active.
        /// </summary>
        private bool triggerOnCh1 = true;
        private bool TriggerOnCh1 //trigger from ch1
        {
            get
            {
                return triggerOnCh1;
            }
            set
            {
                triggerOnCh1 = value;
                triggerCh1Param.SetValue(triggerOnCh1);
            }
        }

        /// <summary>
        /// Like Ch1Range, but writes are ignored when no channel-2 range parameter exists, so the
        /// value then stays at its 10 V default.
        /// </summary>
        private double ch2Range = 10.0;
        private double Ch2Range
        {
            get
            {
                return ch2Range;
            }
            set
            {
                if (ch2VoltRangeParam != null && ch2Range != value)
                {
                    if (ch2LogScale) ch2Range = RoundToStep(value);
                    else ch2Range = Math.Ceiling(value * 10.0) / 10.0;
                    ch2VoltRangeParam.SetValue(ch2Range, "V");
                }
            }
        }

        /// <summary>
        /// Ignored without a channel-2 position parameter, in which case the offset stays 0.
        /// </summary>
        private double ch2Offset;
        private double Ch2Offset //ch2 vertical posn
        {
            get
            {
                return ch2Offset;
            }
            set
            {
                if (ch2VPosParam != null)
                {
                    ch2Offset = value;
                    ch2VPosParam.SetValue(ch2Offset, "V");
                }
            }
        }

        /// <summary>
        /// Stays false when there is no channel-2 trigger parameter, even if its checkbox gets
        /// checked.
        /// </summary>
        private bool triggerOnCh2;
        private bool TriggerOnCh2
        {
            get
            {
                return triggerOnCh2;
            }
            set
            {
                if (triggerCh2Param != null)
                {
                    triggerOnCh2 = value;
                    triggerCh2Param.SetValue(triggerOnCh2);
                }
            }
        }

        /// <summary>
        /// Copied from trigger_active on each ComputeTrace pass. The auto trigger clears it when
        /// the signal is flat.
        /// </summary>
        private bool triggerEnabled = true;
        /// <summary>
        /// One-shot requests consumed by ComputeTrace and set again by the Auto Adjust buttons.
        /// Only adjustTrigger is still true after Load, so the first draw centres the trigger level
        /// but keeps the stored scales.
        /// </summary>
        private bool adjustTrigger = true;
        private bool adjustHorizontal = true;
        private bool adjustCh1 = true;
        private bool adjustCh2 = true;
        /// <summary>
        /// True while UpdateControls assigns wheel values. The wheel handlers then skip their
        /// forced repaint.
        /// </summary>
        private bool updatingControls;
        /// <summary>
        /// Captured in Load so chkShowPanel can restore the minimum size and height when the
        /// control panel is shown again.
        /// </summary>
        private Size fullMinimumSize;
        private int panelHeight;
        /// <summary>
        /// Mouse state for the rubber-band rectangle drawn in screen_Paint and for the relative
        /// cursor readout.
        /// </summary>
        private System.Drawing.Point mousePosition = new Point();
        private System.Drawing.Point dragStart = new Point();
        private bool dragging;
        /// <summary>
        /// Allows the extra timebase-halving retries only until the first trace has been computed.
        /// </summary>
        private bool firstDraw = true;
        /// <summary>
        /// Screen point the window is placed against in Load.
        /// </summary>
        private System.Drawing.Point anchorLocation;
        /// <summary>
        /// Owner window. This dialog adds itself to the owner's _f10f1_ collection on construction
        /// and removes itself on close.
        /// </summary>
        private _c86_ parentWindow;
        private GalriVia.FTCircuit circ;
        private GalriVia._c1d4_._c1da_ simState;
        /// <summary>
        /// When true, ComputeTrace negates channel-2 samples and swaps their reported minimum and
        /// maximum.
        /// </summary>
        private bool invert_ch2;
        /// <summary>
        /// When true, AddPoint appends every point without reduction.
        /// </summary>
        private bool test = false;

        /// <summary>
        /// Each parameter is paired with its name so that _f19d5_ can fetch it again by name after
        /// a rebind.
        /// </summary>
        private long componentId;
        private GalriVia._c166_._c167_.FTParameterReal param;
        private string paramName;
        private GalriVia._c166_._c167_.FTParameterReal hPosParam;
        private string hPosName;
        private GalriVia._c166_._c167_.FTParameterReal vPosParam;
        private string vPosName;
        private GalriVia._c166_._c167_.FTParameterReal timeBaseParam;
        private string timeBaseName;
        private GalriVia._c166_._c167_.FTParameterReal voltRangeParam;
        private string voltRangeName;
        private GalriVia._c166_._c167_.FTParameterReal triggerLevelParam;
        private string triggerLevelName;
        private GalriVia._c166_._c167_.FTParameterInt triggerEdgeParam;
        private string triggerEdgeName;
        private GalriVia._c166_._c167_._c19a_ triggerCh1Param;
        private string triggerCh1Name;
        private GalriVia._c166_._c167_._c19a_ drawCh1Param;
        private string drawCh1Name;
        private GalriVia._c166_._c167_._c19a_ drawCh2Param;
        private string drawCh2Name;
        private GalriVia._c166_._c167_._c19a_ drawAddParam;
        private string drawAddName;
        private GalriVia._c166_._c167_._c19a_ drawXYParam;
        private string drawXYName;
        private GalriVia._c166_._c167_._c19a_ invertCh2Param;
        private string invertCh2Name;
        /// <summary>
        /// Colour parameters hold colours packed as R | G &lt;&lt; 8 | B &lt;&lt; 16. _f19d5_ does
        /// not fetch them again.
        /// </summary>
        private GalriVia._c166_._c167_.FTParameterInt colorCh1Param;
        private GalriVia._c166_._c167_.FTParameterInt colorCh2Param;
        private GalriVia._c166_._c167_.FTParameterInt colorAddParam;
        private GalriVia._c166_._c167_.FTParameterInt colorXYParam;

        /// <summary>
        /// All channel-2 references are null when the component has no second signal. The property
        /// setters and paint checks test them before use.
        /// </summary>
        private long componentId2;
        private GalriVia._c166_._c167_.FTParameterReal param2;
        private GalriVia._c166_._c167_.FTParameterReal ch2VPosParam;
        private GalriVia._c166_._c167_.FTParameterReal ch2VoltRangeParam;
        private GalriVia._c166_._c167_._c19a_ triggerCh2Param;
        private string param2Name;
        private string ch2VPosName;
        private string ch2VoltRangeName;
        private string triggerCh2Name;


        /// <summary>
        /// Stores every parameter and its name. The channel-1 parameters must be non-null because
        /// their names are read directly. Channel-2 references are kept only when p2, py2, sy2 and
        /// tra2 are all present, but their names are saved through null-conditional access in any
        /// case.
        /// </summary>
        public Oscilloscope2ChPopUpDlg(string title, long id, long id2, _c86_ parent_wnd,
                GalriVia._c1d4_._c1da_ state,
                GalriVia.FTCircuit ref_circ,
                GalriVia._c166_._c167_.FTParameterReal p, GalriVia._c166_._c167_.FTParameterReal p2, GalriVia._c166_._c167_.FTParameterReal px, GalriVia._c166_._c167_.FTParameterReal py, GalriVia._c166_._c167_.FTParameterReal sx, GalriVia._c166_._c167_.FTParameterReal sy, GalriVia._c166_._c167_.FTParameterReal tr, GalriVia._c166_._c167_.FTParameterInt trm, GalriVia._c166_._c167_._c19a_ tra, GalriVia._c166_._c167_.FTParameterReal py2, GalriVia._c166_._c167_.FTParameterReal sy2, GalriVia._c166_._c167_._c19a_ tra2,
                GalriVia._c166_._c167_.FTParameterInt col1, GalriVia._c166_._c167_.FTParameterInt col2, GalriVia._c166_._c167_.FTParameterInt col_add, GalriVia._c166_._c167_.FTParameterInt col_xy,
                GalriVia._c166_._c167_._c19a_ draw_ch1, GalriVia._c166_._c167_._c19a_ draw_ch2, GalriVia._c166_._c167_._c19a_ draw_add, GalriVia._c166_._c167_._c19a_ draw_xy, GalriVia._c166_._c167_._c19a_ invert_ch2, Point location)
        {
            InitializeComponent();
            GalriVia.SharedResources.TranslateControls(this);
            anchorLocation = location;
            parentWindow = parent_wnd;
            circ = ref_circ;
            simState = state;
            param = p;
            timeBaseParam = sx;
            voltRangeParam = sy;
            hPosParam = px;
            vPosParam = py;
            triggerLevelParam = tr;
            triggerEdgeParam = trm;
            triggerCh1Param = tra;
            paramName = p.name;
            drawCh1Param = draw_ch1;
            drawCh2Param = draw_ch2;
            drawAddParam = draw_add;
            drawXYParam = draw_xy;
            invertCh2Param = invert_ch2;
            hPosName = px.name;
            vPosName = py.name;
            timeBaseName = sx.name;
            voltRangeName = sy.name;
            triggerLevelName = tr.name;
            triggerEdgeName = trm.name;
            triggerCh1Name = tra.name;
            colorCh1Param = col1;
            colorCh2Param = col2;
            colorAddParam = col_add;
            colorXYParam = col_xy;
            drawCh1Name = draw_ch1.name;
            drawCh2Name = draw_ch2.name;
            drawAddName = draw_add.name;
            drawXYName = draw_xy.name;
            invertCh2Name = invert_ch2.name;
            componentId = id;

            if (p2 != null && py2 != null && sy2 != null && tra2 != null)
            {
                triggerCh2Param = tra2;
                param2 = p2;
                ch2VoltRangeParam = sy2;
                ch2VPosParam = py2;
                componentId2 = id2;
            }

            param2Name = p2?.name;
            ch2VPosName = py2?.name;
            ch2VoltRangeName = sy2?.name;
            triggerCh2Name = tra2?.name;

            Text = title;
            // Registration with the owner is paired with the removal in the FormClosed handler.
            parentWindow._f10f1_.Add(this);
        }

        /// <summary>
        /// Positions the window, records layout metrics and loads stored settings through the
        /// property setters, which write them straight back. It then restores colours, trigger and
        /// mode checkboxes, syncs the wheels and starts the repaint timer. Any exception leaves the
        /// timer stopped, so the screen does not refresh periodically.
        /// </summary>
        private void Oscilloscope2ChPopUpDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // Log mode caps the scale wheels at 10 before any value is assigned to them.
                if (ch1LogScale) wheelCh1Scale.Maximum = 10;
                if (ch2LogScale) wheelCh2Scale.Maximum = 10;
                System.Drawing.Point position = new System.Drawing.Point();
                // Places the window 32 px below the anchor, centred horizontally, when it fits
                // inside the working-area height; otherwise 32 px above it.
                if (anchorLocation.Y + Height + 32 < Screen.GetWorkingArea(anchorLocation).Height) position = new System.Drawing.Point(anchorLocation.X - Size.Width / 2, anchorLocation.Y + 32);
                else position = new System.Drawing.Point(anchorLocation.X - Size.Width / 2, anchorLocation.Y - Height - 32);
                if (position.Y < 0) position.Y = 0;
                Location = position;
                // Height of the control panel from the top of the channel groups, margin included,
                // to the bottom of the client area. chkShowPanel adds or removes exactly this
                // amount.
                panelHeight = ClientRectangle.Height - grpCh1.Top + grpCh1.Margin.Top;
                fullMinimumSize = MinimumSize;
                // Ch1Range skips persisting when the stored range equals the 10 V field default.
                Ch1Range = voltRangeParam.GetValue("V");
                TimeBase = timeBaseParam.GetValue("s");
                TriggerLevel = triggerLevelParam.GetValue("V");
                x_offset = hPosParam.GetValue("s");
                Ch1Offset = vPosParam.GetValue("V");
                RisingEdge = triggerEdgeParam._f2de3_ == 0;
                TriggerOnCh1 = triggerCh1Param._f2de2_;
                rbRising.Checked = RisingEdge;
                rbFalling.Checked = !RisingEdge;
                // Only the trigger stays on automatic for the first draw. Time base and channel
                // scales keep their stored values.
                adjustHorizontal = adjustCh1 = adjustCh2 = false;
                // Each stored colour integer is converted by _f2ea3_ and shown both in the editor
                // control and in the field.
                colorCh1.color = color_ch1 = GalriVia._c1a4_._f2ea3_(colorCh1Param._f2de3_);
                colorCh2.color = color_ch2 = GalriVia._c1a4_._f2ea3_(colorCh2Param._f2de3_);
                colorAdd.color = color_add = GalriVia._c1a4_._f2ea3_(colorAddParam._f2de3_);
                colorXY.color = color_xy = GalriVia._c1a4_._f2ea3_(colorXYParam._f2de3_);
                // Edits made in the colour editors come back through these callbacks, which
                // persist them.
                colorCh1._f39ec_ = _f1a41_;
                colorCh2._f39ec_ = _f1a42_;
                colorAdd._f39ec_ = _f1a43_;
                colorXY._f39ec_ = _f1a44_;
                // Channel-2 settings are loaded only when all three channel-2 parameters exist.
                if (ch2VoltRangeParam != null && ch2VPosParam != null && triggerCh2Param != null)
                {
                    Ch2Range = ch2VoltRangeParam.GetValue("V");
                    Ch2Offset = ch2VPosParam.GetValue("V");
                    TriggerOnCh2 = triggerCh2Param._f2de2_;
                }
                // These assignments fire the checkbox handlers, which write the flags back. They
                // come after the properties are loaded so the handlers see the stored values.
                // Channel 1 wins when both trigger flags were stored as true.
                chkTriggerCh1.Checked = TriggerOnCh1;
                chkTriggerCh2.Checked = !TriggerOnCh1 && TriggerOnCh2;
                chkModeCh1.Checked = drawCh1Param._f2de2_;
                // The Ch2, Add, XY and invert boxes are restored only when a second signal exists;
                // otherwise they keep their designer defaults.
                if (param2 != null)
                {
                    chkModeCh2.Checked = drawCh2Param._f2de2_;
                    chkModeAdd.Checked = drawAddParam._f2de2_;
                    chkModeXY.Checked = drawXYParam._f2de2_;
                    chkInvertCh2.Checked = invertCh2Param._f2de2_;
                }
                UpdateControls();
                // The Windows Forms timer uses its default 100 ms interval, because the designer
                // sets none.
                timer.Start();
            }
            catch { }
        }

        /// <summary>
        /// Ends any drag when focus leaves, so a MouseUp delivered elsewhere cannot leave the
        /// rubber band stuck on screen.
        /// </summary>
        private void Oscilloscope2ChPopUpDlg_Deactivate(object sender, EventArgs e)
        {
            dragging = false;
        }

        /// <summary>
        /// Builds one channel's pixel trace. A startTime below -10 means follow mode, where this
        /// channel picks the window and searches for the trigger. Otherwise it reuses the start
        /// time another channel already set. A retry loop re-fetches samples while auto-adjusting
        /// the timebase and trigger. After the loop it autoscales range and offset through the ref
        /// arguments, finds the trigger crossing and maps the samples to pixels with clipping and
        /// reduction.
        /// </summary>
        private void ComputeTrace(GalriVia._c166_._c167_.FTParameterReal param, List<GalriVia.PointD> points, List<PointF> trace, int w, int h, bool trigger_active, bool invert, ref double startTime, ref double range, ref double offset, ref bool autoScale)
        {
            try
            {
                double mult = invert ? -1 : 1;
                // Nothing is computed when the parameter or its _f20b9_ data is null.
                if (param != null && param._f20b9_ != null)
                {
                    // The caller passes -100 for the first channel. After that pass startTime
                    // holds a real time, so the second channel follows the first channel's window.
                    bool follow = startTime < -10;
                    if (follow && adjustHorizontal)
                    {
                        // A horizontal auto-adjust starts from the smaller of simState._f203b_ and
                        // 0.01 s, with the shift reset.
                        TimeBase = Math.Min(simState._f203b_, 0.01);
                        x_offset = 0;
                    }
                    int z = 0;
                    double error_limit = 0, m2 = 0, m1 = 0, pushfir = 1;
                    bool skipScaling = false;
                    while (true)
                    {
                        // Gives up after 101 passes and leaves this channel's trace unchanged.
                        if (z++ > 100) return;
                        points.Clear();
                        if (follow)
                        {
                            // The window ends at simState._f203b_ and reaches three timebases
                            // back, but never before zero.
                            startTime = simState._f203b_ - 3 * TimeBase;
                            if (startTime < 0) startTime = 0;
                            // Clamps the timebase to [0.00001, maxTimeBase]. Because the setter
                            // rounds up, the lower end becomes 9 * 1e-7 * 12 = 1.08e-5 s.
                            TimeBase = Math.Min(TimeBase, maxTimeBase);
                            TimeBase = Math.Max(TimeBase, 0.00001);
                        }
                        // Fetch tolerance of a tenth of a pixel's time: TimeBase 0.06 s at w = 528
                        // gives about 1.1e-5 s.
                        error_limit = TimeBase / 10 / w;
                        // A positive shift extends the fetch 100 times further back, so the
                        // shifted trace still has data on its left. The code treats m2 as the
                        // lowest value and m1 as the highest value in the fetch.
                        GalriVia.FTCircuit._cfa_._f20e4_(points, param._f20b9_, startTime - 0 - Math.Max(0, x_offset) * 100, startTime + 3 * TimeBase,
                            error_limit, out m2, out m1);
                        // On the very first draw an empty fetch halves the timebase, capped at 0.1
                        // s, and tries again.
                        if (follow && firstDraw && points.Count < 1 && TimeBase > 0.01)
                        {
                            adjustHorizontal = true;
                            TimeBase = Math.Min(0.1, TimeBase / 2);
                            continue;
                        }
                        else if (points.Count <= 0) { points.Clear(); return; }

                        trace.Clear();
                        triggerEnabled = trigger_active;
                        // +1 for rising and -1 for falling. Both sides of the crossing test are
                        // multiplied by it, so one comparison serves both edges.
                        pushfir = RisingEdge ? 1 : -1;
                        // With no adjustment pending, the edge analysis and the scaling are both
                        // skipped.
                        if (!adjustTrigger && !adjustHorizontal && !autoScale)
                        {
                            skipScaling = true;
                            break;
                        }
                        // Too few samples to judge: double the timebase, or jump to maxTimeBase,
                        // and retry. Horizontal adjusting stays armed while the timebase is under
                        // 1 s.
                        if (follow && points.Count < 10)
                        {
                            if (TimeBase < maxTimeBase / 2) TimeBase *= 2;
                            else TimeBase = maxTimeBase;
                            if (TimeBase < 1.0) adjustHorizontal = true;
                            continue;
                        }
                        // Walks samples from newest to oldest within the first TimeBase after
                        // startTime. It counts changes of direction and ignores steps smaller than
                        // range / 1000; pync holds the direction expected next.
                        int count = 0,
                            pync = 1;
                        double earlyEdge = startTime, recentEdge = startTime;
                        if (mult < 0)
                        {
                            double mtmp = m2;
                            m2 = -m1;
                            m1 = -mtmp;
                        }
                        // The first in-window sample registers as a change because lastY starts at
                        // the minimum. recentEdge therefore lands on the first real turning point
                        // and earlyEdge on the sixth.
                        double lastY = m2;
                        bool restart = false;
                        for (int i = points.Count - 1; i >= 0; i--)
                        {
                            GalriVia.PointD pt = points[i];
                            if (pt.X >= startTime && pt.X <= startTime + TimeBase && Math.Abs(lastY - pt.Y) > range / 1000)
                            {
                                if (Math.Sign(lastY - pt.Y * mult) != pync)
                                {
                                    if (count == 1) recentEdge = pt.X;
                                    count++;
                                    pync = -pync;
                                    if (count < 8) earlyEdge = pt.X;
                                    // More than 200 turning points on the first draw means the
                                    // window is too dense. Halve the timebase, capped at 0.1 s,
                                    // and restart the pass.
                                    if (follow && firstDraw && count > 200)
                                    {
                                        adjustHorizontal = true;
                                        TimeBase = Math.Min(0.1, TimeBase / 2);
                                        restart = true;
                                        break;
                                    }
                                }
                                lastY = pt.Y * mult;
                            }
                        }
                        if (restart) continue;
                        // Example: with a signal between -1 V and 3 V and the level at 5 V, the
                        // level is reset to 1 V. A flat signal disables the trigger for this pass
                        // instead.
                        if (follow && adjustTrigger) // center the trigger level on the signal
                        {
                            adjustTrigger = false;
                            if (GalriVia.FTCompare._f2c54_(m2, m1)) triggerEnabled = false;
                            else if (m2 >= TriggerLevel || m1 <= TriggerLevel) // trigger level outside the signal range
                                TriggerLevel = (m2 + m1) / 2;
                        }
                        // Only follow mode with a pending horizontal request continues to the
                        // timebase estimate; every other case leaves the loop here.
                        if (!follow || !adjustHorizontal) break;
                        adjustHorizontal = false;
                        x_offset = 0;
                        double oldTimeBase = TimeBase;
                        //seek edge trigger or start point for each period
                        if (recentEdge - earlyEdge > 0.000001) TimeBase = Math.Pow(10, (float)Math.Log10(Math.Abs(recentEdge - earlyEdge)));
                        // Fewer than five turning points means no usable periodic edges. Double
                        // the old timebase, or cap it, and stay in the loop for another fetch at
                        // the new timebase.
                        if (count < 5 && TimeBase < 1)  // NO edge(s) detected
                        {
                            if (oldTimeBase < maxTimeBase / 2) TimeBase = oldTimeBase * 2;
                            else TimeBase = maxTimeBase;
                            if (oldTimeBase < 1.0) adjustHorizontal = true;
                        }
                        else UpdateControls();
                    }

                    if (!skipScaling)
                    {
                        //complete visible trace, trigger & autoscale
                        if (autoScale)
                        {
                            // autoScale is adjustCh1 or adjustCh2 passed by reference, so clearing
                            // it consumes the Auto Adjust request.
                            autoScale = false;
                            // Autoscale makes range the full span and offset the negated midpoint,
                            // which centres the signal; a flat trace keeps the current range. In
                            // Add mode both channels take twice the range so the sum fits.
                            if (m1 > m2) range = m1 - m2;
                            // Example: minimum -1 V and maximum 3 V give range 4 and offset -1, so
                            // the midpoint value of 1 V maps to the vertical centre.
                            offset = -(m1 + m2) / 2;
                            // UpdateCh1 or UpdateCh2 writes this range back again after the call
                            // returns.
                            if (displayMode == DisplayMode.Add && param2 != null)
                            {
                                range = range * 2;
                                Ch1Range = Ch2Range = range;
                            }
                        }
                        UpdateControls();  // must follow the autoscale of the range
                    }

                    //edge trigger [optimized]
                    bool triggered = !triggerEnabled;
                    // Scans forward for the first sample pair after startTime that crosses the
                    // level in the chosen direction. The search runs only when the earliest sample
                    // lies within two timebases of startTime.
                    if (follow && triggerEnabled)
                    {
                        GalriVia.PointD lastp = points[0], t;
                        if (lastp.X - error_limit <= startTime + 2 * TimeBase)
                            foreach (GalriVia.PointD xyp in points)
                            {
                                if (xyp.X >= startTime && lastp.Y * mult * pushfir < TriggerLevel * pushfir && xyp.Y * mult * pushfir >= TriggerLevel * pushfir)
                                {
                                    triggered = true;
                                    double m1c = lastp.Y * mult,
                                           m2c = xyp.Y * mult;
                                    t = lastp;
                                    // Linear interpolation of the crossing time. For example,
                                    // (1.000 s, 0 V) to (1.001 s, 2 V) has slope 2000 V/s, so a 1
                                    // V level gives startTime = 1.0005 s.
                                    double st = t.X, fi = xyp.X, xdy = (m1c - m2c) / (st - fi);
                                    startTime = (TriggerLevel - m1c) / xdy + st;
                                    break;
                                }
                                lastp = xyp;
                            }
                    }
                    // Free-running fallback: the window is placed so the newest sample lands at
                    // the right edge.
                    if (!triggered)
                    {
                        if (follow) startTime = points[points.Count - 1].X - TimeBase + error_limit;
                    }
                    firstDraw = false;

                    // Reduction state for AddPoint, which starts fresh for every trace.
                    PointF[] recent = new PointF[10];
                    int lscnt = 0;
                    double lsm = 0;
                    // The sentinel X of -10000 means no off-screen point is being held for
                    // left-edge clipping.
                    PointF tpt1 = new PointF(-10000, 0);
                    foreach (GalriVia.PointD tpt2 in points)
                    {
                        // Example: w = 528 and TimeBase = 0.06 put a sample 0.03 s after start at
                        // x = 264. h = 252 with range 10 and offset 0 puts 2.5 V at y = 126 - 63 +
                        // 3 = 66. Both coordinates are rounded to 0.1 px.
                        PointF p = new PointF((float)Math.Round((tpt2.X - startTime + x_offset) * w / TimeBase, 1),
                                   (float)Math.Round(h / 2 - (tpt2.Y * mult + offset) * (h / 1 / range), 1) + gridMargin);
                        if (p.X > 0)
                        {
                            if (tpt1.X > -10000)
                            {
                                // The held off-screen point is moved along the segment to X = 0,
                                // so the line starts exactly at the left edge.
                                if (tpt1.X < p.X)
                                {
                                    double mdp = (tpt1.Y - p.Y) / (tpt1.X - p.X);
                                    tpt1 = new GalriVia.PointD(0, tpt1.Y + mdp * (0 - tpt1.X))._f24e2_();
                                }
                                // Add and XY keep every point, because those traces are merged by
                                // X later and reduced only afterwards.
                                if (displayMode != DisplayMode.Add && displayMode != DisplayMode.XY) AddPoint(trace, tpt1, recent, ref lscnt, ref lsm);
                                else trace.Add(tpt1);
                                tpt1 = new PointF(-10000, 0);
                            }
                            // The first point beyond the right edge is interpolated to X = w,
                            // added, and ends the mapping.
                            if (p.X > w && trace.Count > 0)
                            {
                                PointF pp = trace[trace.Count - 1], cp = p;
                                if (pp.X < cp.X)
                                {
                                    double mdp = (pp.Y - cp.Y) / (pp.X - cp.X);
                                    cp = new GalriVia.PointD(w, pp.Y + mdp * (w - pp.X))._f24e2_();
                                }
                                if (displayMode != DisplayMode.Add && displayMode != DisplayMode.XY) AddPoint(trace, cp, recent, ref lscnt, ref lsm);
                                else trace.Add(cp);
                                break;
                            }
                            if (displayMode != DisplayMode.Add && displayMode != DisplayMode.XY) AddPoint(trace, p, recent, ref lscnt, ref lsm);
                            else trace.Add(p);
                            if (p.X >= w) break;
                        }
                        else
                            tpt1 = p;
                    }
                    // The trigger lamp turns green only when a crossing was found with triggering
                    // enabled, and only the follow pass updates it.
                    if (follow) pnlTriggerState.BackColor = triggered && triggerEnabled ? Color.LightGreen : Color.FromKnownColor(KnownColor.ControlDark);
                }
            }
            catch { points.Clear(); }
        }

        /// <summary>
        /// Passes copies of range and offset so an autoscale can change them. It reports whether
        /// they changed, then stores them through the setters, which round and persist. adjustCh1
        /// goes by reference so the request is consumed.
        /// </summary>
        private bool UpdateCh1(int w, int h, ref double startTime)
        {
            double range = Ch1Range;
            double offset = Ch1Offset;
            ComputeTrace(param, ch1Samples, ch1Trace, w, h, TriggerOnCh1, false, ref startTime, ref range, ref offset, ref adjustCh1);
            bool changed = Ch1Range != range || Ch1Offset != offset;
            Ch1Range = range;
            Ch1Offset = offset;
            return changed;
        }

        /// <summary>
        /// Same as UpdateCh1 for channel 2. Without channel-2 parameters the setters ignore the
        /// stored values, so the comparison can keep reporting a change.
        /// </summary>
        private bool UpdateCh2(int w, int h, ref double startTime)
        {
            double range = Ch2Range;
            double offset = Ch2Offset;

            ComputeTrace(param2, ch2Samples, ch2Trace, w, h, TriggerOnCh2, invert_ch2, ref startTime, ref range, ref offset, ref adjustCh2);

            bool changed = Ch2Range != range || Ch2Offset != offset;
            Ch2Range = range;
            Ch2Offset = offset;
            return changed;
        }

        /// <summary>
        /// Runs on every timer tick. It computes both traces, draws the ones the mode selects,
        /// overlays the grid, updates the scale texts and repaints the time axis. Exceptions are
        /// swallowed so a bad frame never breaks the window.
        /// </summary>
        private void screen_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int w = screen.ClientRectangle.Width,
                    h = screen.ClientRectangle.Height - 2 * gridMargin;
                // Sentinel that puts the first channel computed into follow mode.
                double startTime = -100.0;
                bool flag = false;
                // The trigger-source channel is computed first, so its crossing time fixes the
                // window for the other channel.
                if (TriggerOnCh2) // ch2 is trigger source
                {
                    if (UpdateCh2(w, h, ref startTime)) flag = true;
                    if (UpdateCh1(w, h, ref startTime)) flag = true;
                }
                else
                {
                    if (UpdateCh1(w, h, ref startTime)) flag = true;
                    if (UpdateCh2(w, h, ref startTime)) flag = true;
                }
                if (flag) UpdateControls();
                switch (displayMode)
                {
                    case DisplayMode.Ch1:
                    case DisplayMode.Ch1Ch2:
                    // Add mode without a second signal has nothing to sum, so it draws channel 1
                    // alone.
                    case DisplayMode.Add when param2 == null:
                        // Traces with fewer than two points cannot form a line, and very large
                        // traces are skipped.
                        if (ch1Trace.Count > 1 && ch1Trace.Count < 10000)
                        {
                            try
                            {
                                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                                Color c = colorCh1.color;
                                // Layered glow: a 5 px pen at half brightness, a 3 px pen at
                                // two-thirds, then a pen from _f25d7_ with the full colour alone.
                                Pen p = GalriVia.SharedResources._f25d7_(Color.FromArgb(255, c.R / 2, c.G / 2, c.B / 2), 5);
                                e.Graphics.DrawLines(p, ch1Trace.ToArray());
                                Pen p1 = GalriVia.SharedResources._f25d7_(Color.FromArgb(255, c.R * 2 / 3, c.G * 2 / 3, c.B * 2 / 3), 3);
                                e.Graphics.DrawLines(p1, ch1Trace.ToArray());
                                Pen p2 = GalriVia.SharedResources._f25d7_(c);
                                e.Graphics.DrawLines(p2, ch1Trace.ToArray());
                            }
                            catch { }
                        }
                        break;
                }
                if (displayMode == DisplayMode.Ch2 || displayMode == DisplayMode.Ch1Ch2)
                    if (ch2Trace.Count > 1 && ch2Trace.Count < 10000)
                    {
                        try
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                            Color c = colorCh2.color;
                            Pen p = GalriVia.SharedResources._f25d7_(Color.FromArgb(255, c.R / 2, c.G / 2, c.B / 2), 5);
                            e.Graphics.DrawLines(p, ch2Trace.ToArray());
                            Pen p1 = GalriVia.SharedResources._f25d7_(Color.FromArgb(255, c.R * 2 / 3, c.G * 2 / 3, c.B * 2 / 3), 3);
                            e.Graphics.DrawLines(p1, ch2Trace.ToArray());
                            Pen p2 = GalriVia.SharedResources._f25d7_(c);
                            e.Graphics.DrawLines(p2, ch2Trace.ToArray());
                        }
                        catch { }
                    }
                // Merges the two traces by X using two indices. Equal X values are summed
                // directly; otherwise the channel that lags is interpolated at the other's X.
                if (displayMode == DisplayMode.Add && ch1Trace.Count > 1 && ch1Trace.Count < 100000 && ch2Trace.Count > 1 && ch2Trace.Count < 100000)
                {
                    PointF[] tparr = new PointF[10];
                    int recentCount = 0;
                    double deviation = 0;
                    combinedTrace.Clear();
                    int index_ch1 = 0,
                        index_ch2 = 0;
                    while (index_ch1 < ch1Trace.Count && index_ch2 < ch2Trace.Count)
                        try
                        {
                            // Sum in pixel space. Heights above centre are added, then turned back
                            // into Y. Example with h = 252: ch1 at Y = 66 is 63 px up and ch2 at Y
                            // = 100 is 29 px up, so the sum lands at 126 - 92 + 3 = 37.
                            if (Math.Abs(ch1Trace[index_ch1].X - ch2Trace[index_ch2].X) < 0.00000001)
                                AddPoint(combinedTrace, new PointF(ch1Trace[index_ch1].X, (float)(h / 2 - (h / 2 - ch1Trace[index_ch1++].Y + gridMargin) - (h / 2 - ch2Trace[index_ch2++].Y + gridMargin)) + gridMargin), tparr, ref recentCount, ref deviation);
                            else if (ch1Trace[index_ch1].X > ch2Trace[index_ch2].X)
                            {
                                // Steps channel 1 back to its last point not after channel 2's
                                // point, interpolates between that point and tind1, then restores
                                // the index.
                                int tind1 = index_ch1;
                                while (index_ch1 > 0 && ch1Trace[index_ch1 = index_ch1 - 1].X > ch2Trace[index_ch2].X) ;
                                // An exact X match found while stepping back is handled by the
                                // equal-X branch on the next pass.
                                if (Math.Abs(ch1Trace[index_ch1].X - ch2Trace[index_ch2].X) < 0.00000001) continue;
                                if (index_ch1 >= 0 && tind1 < ch1Trace.Count && ch2Trace[index_ch2].X >= ch1Trace[index_ch1].X)
                                {
                                    double actc;
                                    if (Math.Abs(ch1Trace[tind1].Y - ch1Trace[index_ch1].Y) < 0.00000001) actc = ch1Trace[index_ch1].Y;
                                    else
                                    {
                                        double dvd = (ch1Trace[tind1].Y - ch1Trace[index_ch1].Y) / (ch1Trace[tind1].X - ch1Trace[index_ch1].X);
                                        double c1 = ch1Trace[index_ch1].Y + dvd * (ch2Trace[index_ch2].X - ch1Trace[index_ch1].X);
                                        double c2 = ch1Trace[tind1].Y - dvd * (ch1Trace[tind1].X - ch2Trace[index_ch2].X);
                                        // Averages the interpolated value taken from each end of
                                        // the segment.
                                        actc = (c1 + c2) / 2;
                                    }
                                    AddPoint(combinedTrace, new PointF(ch2Trace[index_ch2].X, (float)(h / 2 - (h / 2 - actc + gridMargin) - (h / 2 - ch2Trace[index_ch2].Y + gridMargin)) + gridMargin), tparr, ref recentCount, ref deviation);
                                }
                                index_ch2++;
                                index_ch1 = tind1;
                            }
                            else
                            {
                                // Mirror case: channel 2 is stepped back and interpolated at
                                // channel 1's X.
                                int tind2 = index_ch2;
                                while (index_ch2 > 0 && ch1Trace[index_ch1].X < ch2Trace[index_ch2 = index_ch2 - 1].X) ;
                                if (Math.Abs(ch1Trace[index_ch1].X - ch2Trace[index_ch2].X) < 0.00000001) continue;
                                if (index_ch2 >= 0 && tind2 < ch2Trace.Count && ch1Trace[index_ch1].X >= ch2Trace[index_ch2].X)
                                {
                                    double actc;
                                    if (Math.Abs(ch2Trace[tind2].Y - ch2Trace[index_ch2].Y) < 0.00000001) actc = ch2Trace[index_ch2].Y;
                                    else
                                    {
                                        double dvd = (ch2Trace[tind2].Y - ch2Trace[index_ch2].Y) / (ch2Trace[tind2].X - ch2Trace[index_ch2].X);
                                        double c1 = ch2Trace[index_ch2].Y + dvd * (ch1Trace[index_ch1].X - ch2Trace[index_ch2].X);
                                        double c2 = ch2Trace[tind2].Y - dvd * (ch2Trace[tind2].X - ch1Trace[index_ch1].X);
                                        actc = (c1 + c2) / 2;
                                    }
                                    AddPoint(combinedTrace, new PointF(ch1Trace[index_ch1].X, (float)(h / 2 - (h / 2 - ch1Trace[index_ch1].Y + gridMargin) - (h / 2 - actc + gridMargin)) + gridMargin), tparr, ref recentCount, ref deviation);
                                }
                                index_ch1++;
                                index_ch2 = tind2;
                            }
                        }
                        catch { }
                    if (combinedTrace.Count > 1 && combinedTrace.Count < 10000)
                    {
                        try
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                            Color c = colorAdd.color;
                            Pen p = GalriVia.SharedResources._f25d7_(Color.FromArgb(255, c.R / 2, c.G / 2, c.B / 2), 5);
                            e.Graphics.DrawLines(p, combinedTrace.ToArray());
                            Pen p1 = GalriVia.SharedResources._f25d7_(Color.FromArgb(255, c.R * 2 / 3, c.G * 2 / 3, c.B * 2 / 3), 3);
                            e.Graphics.DrawLines(p1, combinedTrace.ToArray());
                            Pen p2 = GalriVia.SharedResources._f25d7_(c);
                            e.Graphics.DrawLines(p2, combinedTrace.ToArray());
                        }
                        catch { }
                    }
                }
                // XY plot: channel 1's height above centre becomes the horizontal position, and
                // channel 2's Y is kept as is.
                if (displayMode == DisplayMode.XY && ch1Trace.Count > 1 && ch1Trace.Count < 100000 && ch2Trace.Count > 1 && ch2Trace.Count < 100000)
                {
                    PointF[] tparr = new PointF[10];
                    int recentCount = 0;
                    double deviation = 0;
                    combinedTrace.Clear();
                    int index_ch1 = 0,
                        index_ch2 = 0;
                    while (index_ch1 < ch1Trace.Count && index_ch2 < ch2Trace.Count)
                        try
                        {
                            if (Math.Abs(ch1Trace[index_ch1].X - ch2Trace[index_ch2].X) < 0.00000001)
                                AddPoint(combinedTrace, new PointF((float)((h / 2 - ch1Trace[index_ch1++].Y + gridMargin) * w * 10f / 12f / h + w / 2), ch2Trace[index_ch2++].Y), tparr, ref recentCount, ref deviation);
                            else if (ch1Trace[index_ch1].X > ch2Trace[index_ch2].X)
                            {
                                int tind1 = index_ch1;
                                while (index_ch1 > 0 && ch1Trace[index_ch1 = index_ch1 - 1].X > ch2Trace[index_ch2].X) ;
                                if (Math.Abs(ch1Trace[index_ch1].X - ch2Trace[index_ch2].X) < 0.00000001) continue;
                                if (index_ch1 >= 0 && tind1 < ch1Trace.Count && ch2Trace[index_ch2].X >= ch1Trace[index_ch1].X)
                                {
                                    double actc;
                                    if (Math.Abs(ch1Trace[tind1].Y - ch1Trace[index_ch1].Y) < 0.00000001) actc = ch1Trace[index_ch1].Y;
                                    else
                                    {
                                        double dvd = (ch1Trace[tind1].Y - ch1Trace[index_ch1].Y) / (ch1Trace[tind1].X - ch1Trace[index_ch1].X);
                                        double c1 = ch1Trace[index_ch1].Y + dvd * (ch2Trace[index_ch2].X - ch1Trace[index_ch1].X);
                                        double c2 = ch1Trace[tind1].Y - dvd * (ch1Trace[tind1].X - ch2Trace[index_ch2].X);
                                        actc = (c1 + c2) / 2;
                                    }
                                    AddPoint(combinedTrace, new PointF((float)((h / 2 - actc + gridMargin) * w * 10f / 12f / h + w / 2), ch2Trace[index_ch2].Y), tparr, ref recentCount, ref deviation);
                                }
                                index_ch2++;
                                index_ch1 = tind1;
                            }
                            else
                            {
                                int tind2 = index_ch2;
                                while (index_ch2 > 0 && ch1Trace[index_ch1].X < ch2Trace[index_ch2 = index_ch2 - 1].X) ;
                                if (Math.Abs(ch1Trace[index_ch1].X - ch2Trace[index_ch2].X) < 0.00000001) continue;
                                if (index_ch2 >= 0 && tind2 < ch2Trace.Count && ch1Trace[index_ch1].X >= ch2Trace[index_ch2].X)
                                {
                                    double actc;
                                    if (Math.Abs(ch2Trace[tind2].Y - ch2Trace[index_ch2].Y) < 0.00000001) actc = ch2Trace[index_ch2].Y;
                                    else
                                    {
                                        double dvd = (ch2Trace[tind2].Y - ch2Trace[index_ch2].Y) / (ch2Trace[tind2].X - ch2Trace[index_ch2].X);
                                        double c1 = ch2Trace[index_ch2].Y + dvd * (ch1Trace[index_ch1].X - ch2Trace[index_ch2].X);
                                        double c2 = ch2Trace[tind2].Y - dvd * (ch2Trace[tind2].X - ch1Trace[index_ch1].X);
                                        actc = (c1 + c2) / 2;
                                    }
                                    AddPoint(combinedTrace, new PointF((float)((h / 2 - ch1Trace[index_ch1].Y + gridMargin) * w * 10f / 12f / h + w / 2), (float)actc), tparr, ref recentCount, ref deviation);
                                }
                                index_ch1++;
                                index_ch2 = tind2;
                            }
                        }
                        catch { }
                    if (combinedTrace.Count > 1 && combinedTrace.Count < 10000)
                    {
                        try
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                            Color c = colorXY.color;
                            Pen p = GalriVia.SharedResources._f25d7_(Color.FromArgb(255, c.R / 2, c.G / 2, c.B / 2), 5);
                            e.Graphics.DrawLines(p, combinedTrace.ToArray());
                            Pen p1 = GalriVia.SharedResources._f25d7_(Color.FromArgb(255, c.R * 2 / 3, c.G * 2 / 3, c.B * 2 / 3), 3);
                            e.Graphics.DrawLines(p1, combinedTrace.ToArray());
                            Pen p2 = GalriVia.SharedResources._f25d7_(c);
                            e.Graphics.DrawLines(p2, combinedTrace.ToArray());
                        }
                        catch { }
                    }
                }
                // Vertical grid lines at 1/12 steps of the width. The centre line, at index 5,
                // gets 50 minor ticks of h / 50.
                Pen gridPen = GalriVia.SharedResources._f25d7_(Color.DarkGray);
                timeLabels = new double[11];
                for (int i = 0; i < 11; i++)
                {
                    int pos = (i + 1) * w / 12;
                    e.Graphics.DrawLine(gridPen, pos, 0, pos, h + 2 * gridMargin);
                    if (i == 5)
                        for (int j = 0; j < 50; j++)
                        {
                            int pos2 = (j + 1) * h / 10 / 5 + gridMargin;
                            e.Graphics.DrawLine(gridPen, pos - 4, pos2, pos + 4, pos2);
                        }
                    // Example: TimeBase 0.06 gives labels of 0.005, 0.01 and so on up to 0.055 s,
                    // measured from the window start.
                    timeLabels[i] = TimeBase * (i + 1) / 12;
                }
                for (int i = 0; i < 11; i++)
                {
                    // Horizontal grid lines at h / 10 steps. The middle one gets 60 minor ticks of
                    // w / 60.
                    int pos = i * h / 10 + gridMargin;
                    e.Graphics.DrawLine(gridPen, 0, pos, w, pos);
                    if (i == 5)
                        for (int j = 0; j < 60; j++)
                        {
                            int pos2 = (j + 1) * w / 12 / 5;
                            e.Graphics.DrawLine(gridPen, pos2, pos - 4, pos2, pos + 4);
                        }
                }
                // Per-division time: for example 0.06 / 12 * 1000 = 5 ms/DIV. Millisecond units
                // are used below 0.1 s.
                if (TimeBase < 0.1) txtTimeScale.Text = string.Format(numberFormat, "{0:G4}", TimeBase * 1000 / 12) + " ms/DIV";
                else txtTimeScale.Text = string.Format(numberFormat, "{0:G4}", TimeBase / 12) + " s/DIV";
                // Ten vertical divisions, so a 10 V range shows 1 V/DIV.
                txtCh1Scale.Text = string.Format(numberFormat, "{0:G4}", Ch1Range / 10) + " V/DIV";
                txtCh2Scale.Text = string.Format(numberFormat, "{0:G4}", Ch2Range / 10) + " V/DIV";
                txtTriggerLevel.Text = string.Format(numberFormat, "{0:G4}", TriggerLevel) + " V";
                if (dragging)
                {
                    Rectangle rc = Rectangle.FromLTRB(Math.Min(dragStart.X, mousePosition.X), Math.Min(dragStart.Y, mousePosition.Y),
                                                Math.Max(dragStart.X, mousePosition.X), Math.Max(dragStart.Y, mousePosition.Y));
                    e.Graphics.DrawRectangle(Pens.Red, rc);
                }
                // Time-axis labels depend on timeLabels computed above, so the axis repaints after
                // them.
                timeAxis.Invalidate();
                timeAxis.Update();
            }
            catch { }
        }

        /// <summary>
        /// Replaces the last point instead of appending when the last three points are within 0.25
        /// px horizontally and monotonic in Y. It also replaces when they are within 0.25 px
        /// vertically and monotonic in X, or when the middle point lies on the line from the
        /// earlier point to p. It needs more than two points.
        /// </summary>
        private static void AddPointSimple(List<PointF> points, PointF p)
        {
            float threshold = 0.25f;
            try
            {
                int maxInd = points.Count;
                if (maxInd > 2)
                {
                    PointF lastp = points[maxInd - 1], lastp2 = points[maxInd - 2];
                    if (Math.Abs(lastp2.X - lastp.X) < threshold && Math.Abs(lastp.X - p.X) < threshold)
                    {
                        if (lastp2.Y <= lastp.Y && lastp.Y <= p.Y || lastp2.Y >= lastp.Y && lastp.Y >= p.Y)
                        {
                            points[maxInd - 1] = p;
                            return;
                        }
                    }
                    if (Math.Abs(lastp2.Y - lastp.Y) < threshold && Math.Abs(lastp.Y - p.Y) < threshold)
                    {
                        if (lastp2.X <= lastp.X && lastp.X <= p.X || lastp2.X >= lastp.X && lastp.X >= p.X)
                        {
                            points[maxInd - 1] = p;
                            return;
                        }
                    }
                    double dx1 = p.X - lastp2.X;
                    if (Math.Abs(dx1) > 0.0001)
                    {
                        double dy1 = p.Y - lastp2.Y, drt = dy1 / dx1, dx2 = lastp.X - lastp2.X, vy2 = lastp2.Y + drt * dx2;
                        // Vertical miss of the middle point, scaled by the horizontal span of the
                        // outer points.
                        if (Math.Abs((vy2 - lastp.Y) * dx1) < threshold)
                        {
                            points[maxInd - 1] = p;
                            return;
                        }
                    }
                }
            }
            catch { }
            points.Add(p);
        }

        /// <summary>
        /// Appends p while reducing nearly redundant points. Near-vertical monotonic runs collapse
        /// into their end point. Otherwise it replaces the last point while every dropped point
        /// stays within 0.4 px of the new line, up to nine dropped points. After that it draws on
        /// an accumulated deviation budget. Each real append resets the state.
        /// </summary>
        private void AddPoint(List<PointF> points, PointF p, PointF[] recent, ref int recentCount, ref double deviation)
        {
            if (test)
            {
                points.Add(p);
                return;
            }
            try
            {
                int maxInd = points.Count;
                if (maxInd > 2)
                {
                    float threshold = 0.4f;
                    PointF lastp = points[maxInd - 1], lastp2 = points[maxInd - 2];
                    if (Math.Abs(lastp2.X - lastp.X) < threshold && Math.Abs(lastp.X - p.X) < threshold)
                    {
                        if (lastp2.Y <= lastp.Y && lastp.Y <= p.Y || lastp2.Y >= lastp.Y && lastp.Y >= p.Y)
                        {
                            points[maxInd - 1] = p;
                            recentCount = 0;
                            deviation = 0;
                            return;
                        }
                    }
                    else
                    {
                        // Records the point about to be replaced, so every point dropped since the
                        // last append is checked against the new line.
                        if (recentCount < recent.Length - 1)
                        {
                            recent[recentCount] = lastp;
                            recentCount++;
                            bool flag = false;
                            double dy1 = p.Y - lastp2.Y, dx1 = p.X - lastp2.X, drt = dy1 / dx1;
                            for (int i = 0; i < recentCount; i++)
                            {
                                double yvl = recent[i].Y;
                                double hh;
                                // For a dropped point lying between the endpoints' Y values, the
                                // error is divided by max(|slope| / 2, 1). At slope 10 a 1.5 px
                                // miss counts as 0.3 and is accepted.
                                if ((lastp2.Y <= yvl && yvl <= p.Y || lastp2.Y >= yvl && yvl >= p.Y)) hh = Math.Max(Math.Abs(drt / 2), 1);
                                else hh = 1;
                                double dx2 = recent[i].X - lastp2.X, vy2 = lastp2.Y + drt * dx2;
                                double dy = (vy2 - yvl) / hh;
                                if (Math.Abs(dy) > threshold) { flag = true; break; }
                            }
                            if (!flag)
                            {
                                points[maxInd - 1] = p;
                                return;
                            }
                        }
                        else
                        {
                            double dy1 = p.Y - lastp2.Y, dx1 = p.X - lastp2.X, drt = dy1 / dx1;
                            double hh;
                            if (lastp2.Y <= lastp.Y && lastp.Y <= p.Y || lastp2.Y >= lastp.Y && lastp.Y >= p.Y)
                                hh = Math.Max(Math.Abs(drt / 2), 1);
                            else
                                hh = 1;
                            double dx2 = lastp.X - lastp2.X, vy2 = lastp2.Y + drt * dx2;
                            double dy = Math.Abs(vy2 - lastp.Y) / hh;
                            if (deviation + dy < threshold)
                            {
                                points[maxInd - 1] = p;
                                deviation += dy;
                                return;
                            }
                        }
                    }
                }
            }
            catch { }
            // A real append resets the dropped-point buffer and the deviation budget.
            points.Add(p);
            recentCount = 0;
            deviation = 0;
        }

        /// <summary>
        /// Invalidates the form; the timer redraws the screen on its next tick.
        /// </summary>
        private void screen_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Invalidate followed by Update paints synchronously, so each tick recomputes and draws
        /// the traces.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            screen.Invalidate();
            screen.Update();
        }

        /// <summary>
        /// Sets each wheel from its property, the inverse of the wheel handlers. Example: TimeBase
        /// 0.06 with maxTimeBase 1 gives -log10(0.06) * 10 ≈ 12.2. A 10 V range reads 100 in linear
        /// mode and log10(100) * 3 + 1 = 7 in log mode. Positions scale by 10, and the time
        /// position is shown as a percentage of TimeBase.
        /// </summary>
        private void UpdateControls()
        {
            updatingControls = true;
            try
            {
                wheelTimeScale.Value = -Math.Log10(Math.Abs(TimeBase / maxTimeBase)) * 10.0 / maxTimeBase;
                if (ch1LogScale) wheelCh1Scale.Value = Math.Log10(Ch1Range * scaleFactor) * 3 + 1;
                else wheelCh1Scale.Value = Ch1Range * scaleFactor;
                if (ch2LogScale) wheelCh2Scale.Value = Math.Log10(Ch2Range * scaleFactor) * 3 + 1;
                else wheelCh2Scale.Value = Ch2Range * scaleFactor;
                wheelTimePos.Value = x_offset / TimeBase * 100;
                wheelCh1Pos.Value = Ch1Offset * 10.0;
                wheelCh2Pos.Value = Ch2Offset * 10.0;
                wheelTriggerLevel.Value = TriggerLevel * 10.0;
            }
            catch { }
            updatingControls = false;
        }

        private void wheelTimeScale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Inverse of the wheel mapping: 12.2 gives 10^-1.22 ≈ 0.06 s, and the wheel
                // maximum of 50 gives 1e-5 s before rounding.
                TimeBase = Math.Pow(10, -(wheelTimeScale.Value / 10.0 * maxTimeBase)) * maxTimeBase;
                // Re-expresses the unchanged shift as a percentage of the new timebase.
                wheelTimePos.Value = x_offset / TimeBase * 100;
                if (!updatingControls)
                {
                    screen.Invalidate();
                    screen.Update();
                }
            }
            catch { }
        }

        private void wheelCh1Pos_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Wheel units are tenths of a volt, so the ±1000 wheel range covers ±100 V.
                Ch1Offset = wheelCh1Pos.Value / 10.0;
                if (!updatingControls)
                {
                    screen.Invalidate();
                    screen.Update();
                }
            }
            catch { }
        }

        private void wheelCh2Pos_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Ch2Offset = wheelCh2Pos.Value / 10.0;
                if (!updatingControls)
                {
                    screen.Invalidate();
                    screen.Update();
                }
            }
            catch { }
        }

        private void wheelTriggerLevel_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                TriggerLevel = wheelTriggerLevel.Value / 10.0;
                if (!updatingControls)
                {
                    screen.Invalidate();
                    screen.Update();
                }
            }
            catch { }
        }

        /// <summary>
        /// If neither trigger box is checked, or only CH2 is checked but there is no second signal,
        /// picks CH1 unless the display shows only CH2. It then requests a one-shot trigger
        /// re-centre.
        /// </summary>
        private void btnTriggerAuto_Click(object sender, EventArgs e)
        {
            try
            {
                if (!chkTriggerCh1.Checked)
                    if (!chkTriggerCh2.Checked || param2 == null)
                        if (!(displayMode == DisplayMode.Ch2)) chkTriggerCh1.Checked = true;
                        else chkTriggerCh2.Checked = true;
                adjustTrigger = true;
            }
            catch { }
        }

        private void btnHorizontalAuto_Click(object sender, EventArgs e)
        {
            adjustHorizontal = true;
        }

        /// <summary>
        /// Ctrl with Auto Adjust switches a log wheel to linear; Auto Adjust without Ctrl switches
        /// a linear wheel to log. In both cases the next paint autoscales the channel.
        /// </summary>
        private void btnCh1Auto_Click(object sender, EventArgs e)
        {
            if (UpdateScaleMode(wheelCh1Scale, ref ch1LogScale)) UpdateControls();
            adjustCh1 = true;
        }

        private void btnCh2Auto_Click(object sender, EventArgs e)
        {
            if (UpdateScaleMode(wheelCh2Scale, ref ch2LogScale)) UpdateControls();
            adjustCh2 = true;
        }

        private void wheelTimePos_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                x_offset = TimeBase / 100 * wheelTimePos.Value;

                if (!updatingControls)
                {
                    screen.Invalidate();
                    screen.Update();
                }
            }
            catch { }
        }

        /// <summary>
        /// Switches to linear, with a wheel maximum of 10000, only when Ctrl alone is held and the
        /// mode is log. Switches to log, with a maximum of 10, when Ctrl alone is not held and the
        /// mode is linear. Returns true only on a switch, so callers resync the wheels.
        /// </summary>
        private static bool UpdateScaleMode(SteeringWheelCtrl._c279_ wheel, ref bool logScale)
        {
            if (Control.ModifierKeys == Keys.Control)
                if (logScale)
                {
                    logScale = false;
                    wheel.Maximum = 10000;
                    return true;
                }
            if (Control.ModifierKeys != Keys.Control && !logScale)
            {
                logScale = true;
                wheel.Maximum = 10;
                return true;
            }
            return false;
        }

        private void wheelCh1Scale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Modifier keys are consulted only while the wheel has focus. Assignments made by
                // UpdateControls while it is unfocused leave the mode alone.
                if (wheelCh1Scale.Focused && UpdateScaleMode(wheelCh1Scale, ref ch1LogScale)) UpdateControls();
                // Log mapping: wheel value 7 gives 10^((7 - 1) / 3) / 10 = 10 V. Linear mapping:
                // 100 gives 10 V.
                if (ch1LogScale) Ch1Range = Math.Pow(10, (wheelCh1Scale.Value - 1.0) / 3.0) / scaleFactor;
                else Ch1Range = wheelCh1Scale.Value / scaleFactor;
                // In Add mode channel 2 follows channel 1, so both traces share one scale for the
                // pixel-space sum.
                if (displayMode == DisplayMode.Add) Ch2Range = Ch1Range;
                if (!updatingControls)
                {
                    screen.Invalidate();
                    screen.Update();
                }
            }
            catch { }
        }

        private void wheelCh2Scale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wheelCh2Scale.Focused && UpdateScaleMode(wheelCh2Scale, ref ch2LogScale)) UpdateControls();
                if (ch2LogScale) Ch2Range = Math.Pow(10, (wheelCh2Scale.Value - 1.0) / 3.0) / scaleFactor;
                else Ch2Range = wheelCh2Scale.Value / scaleFactor;
                if (displayMode == DisplayMode.Add && param2 != null) Ch1Range = Ch2Range;
                if (!updatingControls)
                {
                    screen.Invalidate();
                    screen.Update();
                }
            }
            catch { }
        }

        /// <summary>
        /// Hides or shows all five control groups and shrinks or grows the form by panelHeight. It
        /// then re-lays out the checkbox, cursor readout, screen and time axis so the screen fills
        /// the freed space. While hidden the minimum size drops to 250 by 150.
        /// </summary>
        private void chkShowPanel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkShowPanel.Checked)
                {
                    if (!grpCh1.Visible)
                    {
                        Height = Height + panelHeight;
                        MinimumSize = fullMinimumSize;
                        chkShowPanel.Top = grpCh1.Top - grpCh1.Margin.Top - chkShowPanel.Height - chkShowPanel.Margin.Bottom;
                        txtCursor.Top = chkShowPanel.Bottom - txtCursor.Height;
                        // Screen height is the space above the checkbox, minus the time axis
                        // height and the surrounding margins.
                        screen.Height = 0 + chkShowPanel.Top - timeAxis.Margin.Bottom - screen.Top - screen.Margin.Bottom - timeAxis.Height - timeAxis.Margin.Top - timeAxis.Margin.Bottom;
                        timeAxis.Top = screen.Bottom + timeAxis.Margin.Top + screen.Margin.Bottom;
                        grpCh1.Visible = grpHorizontal.Visible = grpTrigger.Visible = grpMode.Visible = grpCh2.Visible = true;
                    }
                }
                else
                {
                    if (grpCh1.Visible)
                    {
                        MinimumSize = new Size(250, 150);
                        Height = Height - panelHeight;
                        grpCh1.Visible = grpHorizontal.Visible = grpTrigger.Visible = grpMode.Visible = grpCh2.Visible = false;
                        chkShowPanel.Top = ClientRectangle.Height - chkShowPanel.Height - chkShowPanel.Margin.Bottom;
                        txtCursor.Top = chkShowPanel.Bottom - txtCursor.Height;
                        screen.Height = chkShowPanel.Top - timeAxis.Margin.Bottom - screen.Top - screen.Margin.Bottom - timeAxis.Height - timeAxis.Margin.Top - timeAxis.Margin.Bottom;
                        timeAxis.Top = screen.Bottom + timeAxis.Margin.Top + screen.Margin.Bottom;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws labels under the grid lines, skipping more of them as the axis narrows. At w =
        /// 528, hv is 2, so indices 0, 2 and so on up to 10 are labelled. The unit text at the
        /// right edge matches the millisecond switch below 0.1 s.
        /// </summary>
        private void timeAxis_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (timeLabels != null)
                {
                    StringFormat sttmp = new StringFormat();
                    sttmp.Alignment = StringAlignment.Center;
                    sttmp.LineAlignment = StringAlignment.Center;
                    Font f = Font;
                    int w = timeAxis.ClientRectangle.Width,
                        h = timeAxis.ClientRectangle.Height;
                    int hv = 1;
                    if (w < 800) hv = 2;
                    if (w < 400) hv = 3;
                    if (w < 200) hv = 4;
                    if (w < 150) hv = 5;
                    if (w < 100) hv = 6;
                    bool fl = TimeBase < 0.1;
                    double ml = fl ? 1000 : 1;
                    for (int i = 0; i < 11; i++)
                        if (i % hv == 0)
                        {
                            int pos = (i + 1) * w / 12;
                            e.Graphics.DrawString(string.Format(numberFormat, "{0:G4}", timeLabels[i] * ml), f, Brushes.White, pos, h / 2, sttmp);
                        }
                    sttmp.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(fl ? "ms" : "s", f, Brushes.White, w - 4, h / 2, sttmp);
                }
            }
            catch { }
        }

        private void Oscilloscope2ChPopUpDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            parentWindow._f10f1_.Remove(this);
        }

        private void screen_MouseLeave(object sender, EventArgs e)
        {
            txtCursor.Text = "";
        }

        /// <summary>
        /// Shows cursor coordinates: time as X * TimeBase / w from the window start, and volts as
        /// height above centre * range / h minus the offset. Example with h = 252, range 10 and
        /// offset 0: Y = 66 reads 2.5 V. While dragging, values are shown relative to the drag
        /// start with a "rel." prefix.
        /// </summary>
        private void screen_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int w = screen.ClientRectangle.Width,
                    h = screen.ClientRectangle.Height - 2 * gridMargin;
                if (displayMode == DisplayMode.XY)
                {
                    // In XY mode the horizontal position is read back through the same
                    // 10-of-12-divisions scaling used when plotting channel 1.
                    double fc = (e.Location.X - w / 2) * Ch1Range / w * 12.0 / 10 - Ch1Offset;
                    double fc2 = (h / 2 - e.Location.Y + gridMargin) * Ch2Range / h - Ch2Offset;
                    string ext = "";
                    if (dragging)
                    {
                        double fc31 = (dragStart.X - w / 2) * Ch1Range / w * 12.0 / 10 - Ch1Offset;
                        double fc32 = (h / 2 - dragStart.Y + gridMargin) * Ch2Range / h - Ch2Offset;
                        fc -= fc31;
                        fc2 -= fc32;
                        ext = "rel. ";
                    }
                    txtCursor.Text = string.Format(numberFormat, ext + "{0:G4} V / {1:G4} V", fc, fc2);
                }
                else if (displayMode == DisplayMode.Ch2)
                {
                    double fc = e.Location.X * TimeBase / w;
                    double fc2 = (h / 2 - e.Location.Y + gridMargin) * Ch2Range / h - Ch2Offset;
                    string ext = "";
                    if (dragging)
                    {
                        double fc31 = dragStart.X * TimeBase / w;
                        double fc32 = (h / 2 - dragStart.Y + gridMargin) * Ch2Range / h - Ch2Offset;
                        fc -= fc31;
                        fc2 -= fc32;
                        ext = "rel. ";
                    }
                    txtCursor.Text = string.Format(numberFormat, ext + "{0:G4} s / {1:G4} V", fc, fc2);
                }
                else if (displayMode == DisplayMode.Ch1Ch2)
                {
                    double fc = e.Location.X * TimeBase / w;
                    double fcc = (h / 2 - e.Location.Y + gridMargin) * Ch1Range / h - Ch1Offset;
                    double fc2 = (h / 2 - e.Location.Y + gridMargin) * Ch2Range / h - Ch2Offset;
                    string ext = "";
                    if (dragging)
                    {
                        double fc31 = dragStart.X * TimeBase / w;
                        double fc3c = (h / 2 - dragStart.Y + gridMargin) * Ch1Range / h - Ch1Offset;
                        double fc32 = (h / 2 - dragStart.Y + gridMargin) * Ch2Range / h - Ch2Offset;
                        fc -= fc31;
                        fcc -= fc3c;
                        fc2 -= fc32;
                        ext = "rel. ";
                    }
                    txtCursor.Text = string.Format(numberFormat, ext + "{0:G4} s / {1:G4} V / {2:G4} V", fc, fcc, fc2);
                }
                else
                {
                    double fc = e.Location.X * TimeBase / w;
                    double fc2 = (h / 2 - e.Location.Y + gridMargin) * Ch1Range / h - Ch1Offset;
                    string ext = "";
                    if (dragging)
                    {
                        double fc31 = dragStart.X * TimeBase / w;
                        double fc32 = (h / 2 - dragStart.Y + gridMargin) * Ch1Range / h - Ch1Offset;
                        fc -= fc31;
                        fc2 -= fc32;
                        ext = "rel. ";
                    }
                    txtCursor.Text = string.Format(numberFormat, ext + "{0:G4} s / {1:G4} V", fc, fc2);
                }
            }
            catch { txtCursor.Text = ""; }
            mousePosition = e.Location;
            // Repaints on every move so the drag rectangle follows the mouse.
            screen.Invalidate();
            screen.Update();
        }

        private void screen_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = e.Location;
            dragging = true;
        }

        private void screen_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        /// <summary>
        /// Both radio buttons share this handler, so it runs twice per switch; rbRising decides the
        /// final value.
        /// </summary>
        private void rbEdge_CheckedChanged(object sender, EventArgs e)
        {
            RisingEdge = rbRising.Checked;
        }

        /// <summary>
        /// The trigger sources exclude each other: checking one unchecks the other, whose handler
        /// then clears its flag. Both boxes may end up unchecked, which leaves triggering off.
        /// </summary>
        private void chkTriggerCh1_CheckedChanged(object sender, EventArgs e)
        {
            TriggerOnCh1 = chkTriggerCh1.Checked;
            if (chkTriggerCh1.Checked) chkTriggerCh2.Checked = false;
        }

        private void chkTriggerCh2_CheckedChanged(object sender, EventArgs e)
        {
            TriggerOnCh2 = chkTriggerCh2.Checked;
            if (chkTriggerCh2.Checked) chkTriggerCh1.Checked = false;
        }

        /// <summary>
        /// Persists the flag and derives the display mode. Checking CH1 clears ADD and XY, and
        /// their handlers keep the mode because CH1 is still checked. For example, CH1 plus CH2
        /// gives Ch1Ch2.
        /// </summary>
        private void chkModeCh1_CheckedChanged(object sender, EventArgs e)
        {
            drawCh1Param._f2de2_ = chkModeCh1.Checked;
            if (chkModeCh1.Checked)
            {
                if (chkModeCh2.Checked) displayMode = DisplayMode.Ch1Ch2;
                else displayMode = DisplayMode.Ch1;
                chkModeAdd.Checked = chkModeXY.Checked = false;
            }
            else if (chkModeCh2.Checked && !chkModeAdd.Checked && !chkModeXY.Checked)
                displayMode = DisplayMode.Ch2;
            else if (!chkModeCh1.Checked && !chkModeCh2.Checked && !chkModeAdd.Checked && !chkModeXY.Checked)
                displayMode = DisplayMode.None;
            screen.Invalidate();
            screen.Update();
        }

        private void chkModeCh2_CheckedChanged(object sender, EventArgs e)
        {
            drawCh2Param._f2de2_ = chkModeCh2.Checked;
            if (chkModeCh2.Checked)
            {
                if (chkModeCh1.Checked) displayMode = DisplayMode.Ch1Ch2;
                else displayMode = DisplayMode.Ch2;
                chkModeAdd.Checked = chkModeXY.Checked = false;
            }
            else if (chkModeCh1.Checked && !chkModeAdd.Checked && !chkModeXY.Checked)
                displayMode = DisplayMode.Ch1;
            else if (!chkModeCh1.Checked && !chkModeCh2.Checked && !chkModeAdd.Checked && !chkModeXY.Checked)
                displayMode = DisplayMode.None;
            screen.Invalidate();
            screen.Update();
        }

        /// <summary>
        /// Add equalises both ranges to the larger one, for example 2 V and 5 V both become 5 V, so
        /// the summed trace uses one scale.
        /// </summary>
        private void chkModeAdd_CheckedChanged(object sender, EventArgs e)
        {
            drawAddParam._f2de2_ = chkModeAdd.Checked;
            if (chkModeAdd.Checked)
            {
                displayMode = DisplayMode.Add;
                if (param2 != null) Ch1Range = Ch2Range = Math.Max(Ch1Range, Ch2Range);
                chkModeCh1.Checked = chkModeCh2.Checked = chkModeXY.Checked = false;
                UpdateControls();
            }
            else if (!chkModeCh1.Checked && !chkModeCh2.Checked && !chkModeAdd.Checked && !chkModeXY.Checked)
                displayMode = DisplayMode.None;
            screen.Invalidate();
            screen.Update();
        }

        /// <summary>
        /// XY excludes every other mode; unchecking the others runs their handlers, which leave the
        /// mode at XY.
        /// </summary>
        private void chkModeXY_CheckedChanged(object sender, EventArgs e)
        {
            drawXYParam._f2de2_ = chkModeXY.Checked;
            if (chkModeXY.Checked)
            {
                displayMode = DisplayMode.XY;
                chkModeCh1.Checked = chkModeCh2.Checked = chkModeAdd.Checked = false;
            }
            else if (!chkModeCh1.Checked && !chkModeCh2.Checked && !chkModeAdd.Checked && !chkModeXY.Checked)
                displayMode = DisplayMode.None;
            screen.Invalidate();
            screen.Update();
        }

        /// <summary>
        /// Persists the inversion and redraws at once; ComputeTrace applies it to channel 2 on the
        /// next pass.
        /// </summary>
        private void chkInvertCh2_CheckedChanged(object sender, EventArgs e)
        {
            invert_ch2 = chkInvertCh2.Checked;
            invertCh2Param._f2de2_ = invert_ch2;
            screen.Invalidate();
            screen.Update();
        }

        /// <summary>
        /// Packs the colour as R | G &lt;&lt; 8 | B &lt;&lt; 16 and drops alpha. LimeGreen (50,
        /// 205, 50) becomes 50 + 52480 + 3276800 = 3329330.
        /// </summary>
        public void _f1a41_(Color col)
        {
            try
            {
                color_ch1 = col;
                int color = col.R | (col.G << 8) | (col.B << 16);
                colorCh1Param._f2de3_ = color;
            }
            catch { }
        }

        /// <summary>
        /// Same packing as _f1a41_, stored in the channel-2 colour parameter.
        /// </summary>
        public void _f1a42_(Color col)
        {
            try
            {
                color_ch2 = col;
                int color = col.R | (col.G << 8) | (col.B << 16);
                colorCh2Param._f2de3_ = color;
            }
            catch { }
        }

        /// <summary>
        /// Same packing, stored in the Add trace's colour parameter.
        /// </summary>
        public void _f1a43_(Color col)
        {
            try
            {
                color_add = col;
                int color = col.R | (col.G << 8) | (col.B << 16);
                colorAddParam._f2de3_ = color;
            }
            catch { }
        }

        /// <summary>
        /// Same packing, stored in the XY trace's colour parameter.
        /// </summary>
        public void _f1a44_(Color col)
        {
            try
            {
                color_xy = col;
                int color = col.R | (col.G << 8) | (col.B << 16);
                colorXYParam._f2de3_ = color;
            }
            catch { }
        }
    }
}
