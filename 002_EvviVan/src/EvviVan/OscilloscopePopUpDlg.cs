/*
 * Shows a live oscilloscope-style plot of one real parameter's sampled values, with rotary wheels
 * for time scale, volt scale, offsets and trigger level. The constructor stores the parameter
 * objects and their names and registers the form in the parent window's list. Load positions the
 * form, pushes the parameter values through the rounding properties and starts the timer. Each
 * tick repaints screenPanel, whose Paint handler samples the data, auto-adjusts ranges, finds a
 * trigger crossing, draws the trace and grid, and fills tickTimes for timeAxisPanel_Paint. The
 * property setters write every change back to its parameter, and updatingControls stops wheel
 * handlers from repainting while UpdateWheels syncs them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using EvviVan.Properties;
using GalriVia;

namespace EvviVan
{
    public class OscilloscopePopUpDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Exposes componentId, the key that _f19d5_ uses to find the component in the circuit
        /// again.
        /// </summary>
        public long _f5d_ { get { return this.componentId; } }
        /// <summary>
        /// Rebinds the dialog to a new data source and title, then re-fetches each parameter from
        /// the component by the names captured in the constructor. If no component is found, the
        /// old parameter objects are kept but the title still changes.
        /// </summary>
        public void _f19d5_(GalriVia._c1d4_._c1da_ source, string title)
        {
            this.dataSource = source;
            // _f216f_ and _f2171_ bracket the lookup. The empty catch lets _f2171_ run even when a
            // lookup or cast below throws.
            circ._f216f_();
            try
            {
                GalriVia.FTComponent comp = circ._f3e2_(this.componentId);
                if (comp != null)
                {

                    // These are direct casts, so a name that maps to another parameter type
                    // throws. The remaining assignments and the title change are then skipped.
                    param = (GalriVia._c166_._c167_.FTParameterReal)comp._f2633_._f9bb_(paramName);
                    paramOffsetX = (GalriVia._c166_._c167_.FTParameterReal)comp._f2633_._f9bb_(offsetXName);
                    paramOffsetY = (GalriVia._c166_._c167_.FTParameterReal)comp._f2633_._f9bb_(offsetYName);
                    paramScaleX = (GalriVia._c166_._c167_.FTParameterReal)comp._f2633_._f9bb_(scaleXName);
                    paramScaleY = (GalriVia._c166_._c167_.FTParameterReal)comp._f2633_._f9bb_(scaleYName);
                    paramTriggerLevel = (GalriVia._c166_._c167_.FTParameterReal)comp._f2633_._f9bb_(triggerLevelName);
                    paramTriggerMode = (GalriVia._c166_._c167_.FTParameterInt)comp._f2633_._f9bb_(triggerModeName);
                    paramTriggerActive = (GalriVia._c166_._c167_._c19a_)comp._f2633_._f9bb_(triggerActiveName);
                }
                this.Text = title;
            }
            catch { }
            circ._f2171_();
        }
        /// <summary>
        /// Assigned last in the constructor and never changed afterwards.
        /// </summary>
        long componentId = 0;
        /// <summary>
        /// Refilled on every paint pass. It is replaced by a fresh empty list when no samples come
        /// back.
        /// </summary>
        List<PointD> points = new List<PointD>();
        /// <summary>
        /// Screen coordinates of the trace, rebuilt from points on every pass.
        /// </summary>
        List<PointF> polyline = new List<PointF>();
        /// <summary>
        /// Time of each of the 11 vertical grid lines, measured from the left edge. It stays null
        /// until screenPanel has painted once, and timeAxisPanel_Paint draws nothing until then.
        /// </summary>
        double[] tickTimes = null;

        /// <summary>
        /// The setter rounds up so each of the 12 divisions is a whole multiple of a power of ten.
        /// For 0.05, 0.05/12 = 0.00417, so x = 0.001 and p = ceil(4.17) = 5, giving 0.06 s (5
        /// ms/DIV). The rounded value is written to paramScaleX in seconds.
        /// </summary>
        double timeRange
        {
            get { return this.timeRangeValue; }
            set
            {
                double x = System.Math.Pow(10, System.Math.Floor(System.Math.Log10(System.Math.Abs(value) / 12)));
                double p = System.Math.Ceiling(value / 12 / x);
                this.timeRangeValue = p * x * 12;
                this.paramScaleX.SetValue(this.timeRangeValue, "s");
            }
        }
        double timeRangeValue = 0.1;

        /// <summary>
        /// The setter rounds up to the next 0.1 V, so 2.34 becomes 2.4, and writes the result to
        /// paramScaleY.
        /// </summary>
        double voltRange
        {
            get { return this.voltRangeValue; }
            set
            {
                this.voltRangeValue = System.Math.Ceiling(value * 10) / 10;
                this.paramScaleY.SetValue(this.voltRangeValue, "V");
            }
        }
        double voltRangeValue = 10;

        /// <summary>
        /// Rounds with Ceiling, so values move toward positive: -0.35 becomes ceil(-3.5)/10 = -0.3.
        /// </summary>
        double triggerLevel
        {
            get { return triggerLevelValue; }
            set
            {
                triggerLevelValue = System.Math.Ceiling(value * 10) / 10;
                this.paramTriggerLevel.SetValue(this.triggerLevelValue, "V");
            }
        }
        double triggerLevelValue = 0;


        /// <summary>
        /// Unlike the scale properties, the offsets are stored unrounded before being written back
        /// to their parameters.
        /// </summary>
        double x_offset
        {
            get { return this.xOffsetValue; }
            set
            {
                this.xOffsetValue = value;
                this.paramOffsetX.SetValue(this.xOffsetValue, "s");
            }
        }
        double xOffsetValue = 0;

        double y_offset
        {
            get { return this.yOffsetValue; }
            set
            {
                this.yOffsetValue = value;
                this.paramOffsetY.SetValue(this.yOffsetValue, "V");
            }
        }
        double yOffsetValue = 0;

        /// <summary>
        /// Rising maps to mode 0 and falling to mode 1. Load reads the mode back by comparing it
        /// with 0.
        /// </summary>
        bool risingEdge
        {
            get { return this.risingEdgeValue; }
            set
            {
                this.risingEdgeValue = value;
                this.paramTriggerMode.SetValue(this.risingEdgeValue ? 0 : 1, null);
            }
        }
        bool risingEdgeValue = true;

        bool trigger_active
        {
            get { return this.triggerActiveValue; }
            set
            {
                this.triggerActiveValue = value;
                this.paramTriggerActive.SetValue(this.triggerActiveValue);
            }
        }
        bool triggerActiveValue = true;

        /// <summary>
        /// A per-pass copy of trigger_active. The auto trigger step can clear it for a flat trace,
        /// but only until the next pass copies it again.
        /// </summary>
        bool triggerEnabled = true;
        /// <summary>
        /// These three flags are one-shot requests that the paint loop consumes. Load clears
        /// autoTime and autoVertical so loaded settings survive, while autoTrigger stays set for
        /// the first paint.
        /// </summary>
        bool autoTrigger = true;
        bool autoTime = true;
        bool autoVertical = true;
        /// <summary>
        /// Set while UpdateWheels writes wheel values. Handlers that run meanwhile still apply
        /// their values but skip the repaint.
        /// </summary>
        bool updatingControls = false;
        /// <summary>
        /// Saved in Load and used by showControlPanelCheck_CheckedChanged to restore the full
        /// layout.
        /// </summary>
        System.Drawing.Size fullMinimumSize;
        int controlPanelHeight;
        System.Drawing.Point anchorLocation;
        _c86_ parentWindow;

        GalriVia.FTCircuit circ;
        GalriVia._c166_._c167_.FTParameterReal param, paramOffsetX, paramOffsetY, paramScaleX, paramScaleY, paramTriggerLevel;
        GalriVia._c166_._c167_.FTParameterInt paramTriggerMode;
        GalriVia._c166_._c167_._c19a_ paramTriggerActive;

        GalriVia._c1d4_._c1da_ dataSource;
        /// <summary>
        /// Names captured at construction so _f19d5_ can look the same parameters up again.
        /// </summary>
        string paramName = null, offsetXName = null, offsetYName = null;
        string scaleXName = null, scaleYName = null, triggerLevelName = null;
        string triggerModeName = null, triggerActiveName = null;

        /// <summary>
        /// Fixed en-US formatting keeps a dot as the decimal separator in every readout, whatever
        /// the UI culture.
        /// </summary>
        static System.Globalization.NumberFormatInfo numberFormat = new CultureInfo("en-US", false).NumberFormat;

        System.Drawing.Point mouseLocation = new System.Drawing.Point();
        System.Drawing.Point dragStart = new System.Drawing.Point();
        bool isDragging = false;
        /// <summary>
        /// Stays true until a trace is first drawn. Until then, the paint loop may shrink the time
        /// range to search for a visible signal.
        /// </summary>
        bool firstPaint = true;

        /// <summary>
        /// Reads .name from every parameter argument, so none of them may be null. It adds the form
        /// to parentWindow._f10f1_, and FormClosed removes it again.
        /// </summary>
        public OscilloscopePopUpDlg(string title,
long id, _c86_ parent_wnd,
            GalriVia._c1d4_._c1da_ source,
            GalriVia.FTCircuit ref_circ,
            GalriVia._c166_._c167_.FTParameterReal p,
            GalriVia._c166_._c167_.FTParameterReal px,
            GalriVia._c166_._c167_.FTParameterReal py,
            GalriVia._c166_._c167_.FTParameterReal sx,
            GalriVia._c166_._c167_.FTParameterReal sy,
            GalriVia._c166_._c167_.FTParameterReal tr,
            GalriVia._c166_._c167_.FTParameterInt trm,
            GalriVia._c166_._c167_._c19a_ tra,
            System.Drawing.Point location)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls being translated already exist.
            GalriVia.SharedResources.TranslateControls(this);
            anchorLocation = location;
            parentWindow = parent_wnd;
            circ = ref_circ;
            dataSource = source;
            param = p;
            paramScaleX = sx;
            paramScaleY = sy;
            paramOffsetX = px;
            paramOffsetY = py;
            paramTriggerLevel = tr;
            paramTriggerMode = trm;
            paramTriggerActive = tra;
            paramName = p.name;
            offsetXName = px.name;
            offsetYName = py.name;
            scaleXName = sx.name;
            scaleYName = sy.name;
            triggerLevelName = tr.name;
            triggerModeName = trm.name;
            triggerActiveName = tra.name;
            this.Text = title;
            parentWindow._f10f1_.Add(this);
            this.componentId = id;
        }

        private void OscilloscopePopUpDlg_Load(object sender, System.EventArgs e)
        {
            try
            {
                Point location;
                location = new Point();
                // Centres the form horizontally on the anchor and places it 32 px below, or above
                // when it would not fit. For anchor Y 900, height 450 and a working-area height of
                // 1040: 900 + 450 + 32 = 1382 is too much, so Y becomes 900 - 450 - 32 = 418.
                if (this.anchorLocation.Y + this.Height + 32 < Screen.GetWorkingArea(this.anchorLocation).Height) location = new Point(this.anchorLocation.X - Size.Width / 2, this.anchorLocation.Y + 32);
                else location = new Point(this.anchorLocation.X - Size.Width / 2, this.anchorLocation.Y - this.Height - 32);
                if (location.Y < 0) location.Y = 0;
                this.Location = location;
                // Height from the top of the control groups to the bottom of the client area. With
                // the designer sizes this is 524 - 244 + 3 = 283.
                this.controlPanelHeight = this.ClientRectangle.Height - this.verticalGroup.Top + this.verticalGroup.Margin.Top;
                this.fullMinimumSize = this.MinimumSize;
                // Going through the setters rounds the stored values and writes them back to the
                // parameters, so a stored time scale of 0.05 s becomes 0.06 s.
                voltRange = this.paramScaleY.GetValue("V");
                timeRange = this.paramScaleX.GetValue("s");
                triggerLevel = this.paramTriggerLevel.GetValue("V");
                this.x_offset = this.paramOffsetX.GetValue("s");
                y_offset = this.paramOffsetY.GetValue("V");
                this.risingEdge = (this.paramTriggerMode._f2de3_ == 0);
                this.trigger_active = this.paramTriggerActive._f2de2_;
                // Setting these fires the edge and on/off handlers, which write the same values
                // again.
                risingEdgeRadio.Checked = risingEdge;
                fallingEdgeRadio.Checked = !risingEdge;
                triggerOnOffCheck.Checked = trigger_active;
                // Cleared so the first paint keeps the loaded scales. Only the trigger level is
                // auto-adjusted at start.
                autoTime = false;
                autoVertical = false;
                UpdateWheels();
                // The designer sets no Interval, so the WinForms default tick interval applies. An
                // exception above skips this call, leaving repaints to resize, mouse and wheel
                // events.
                this.refreshTimer.Start();
            }
            catch { }
        }

        /// <summary>
        /// Clears the drag so a mouse release outside the form cannot leave the selection rectangle
        /// drawn.
        /// </summary>
        private void OscilloscopePopUpDlg_Deactivate(object sender, System.EventArgs e)
        {
            this.isDragging = false;
        }

        private void screenPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                int width = this.screenPanel.ClientRectangle.Width, height = this.screenPanel.ClientRectangle.Height;
                // The trace is drawn only when param._f20b9_ is set. The grid and scale texts
                // below are drawn either way.
                if (this.param._f20b9_ != null)
                {
                    // Auto time starts from the smaller of _f203b_ and 0.01 s with no offset. The
                    // loop then widens or narrows that range.
                    if (autoTime)
                    {
                        this.timeRange = Math.Min(this.dataSource._f203b_, 0.01);
                        this.x_offset = 0;
                    }
                    // Each pass of the loop may change timeRange and sample again. It exits
                    // through noData, through the no-auto break, or through the vertical-adjust
                    // break.
                    int attempts = 0;
                    bool noData = false, adjustVertical = false;
                    double interval_start = 0, step = 0, minY = 0, maxY = 0, sign = 1;
                    PointF pre_last_pt = new PointF(-1000, 0), last_pt = new PointF(-1000, 0);
                    while (true)
                    {
                        // Allows 101 passes. Past that the method returns without drawing the grid
                        // or labels.
                        if (attempts++ > 100)
                            return;
                        points.Clear();
                        // Samples three ranges back from _f203b_, clamped so the window never
                        // starts before 0.
                        interval_start = this.dataSource._f203b_ - 3 * this.timeRange;
                        if (interval_start < 0)
                            interval_start = 0;

                        // Because the setter rounds up, these clamps actually give 1.08 s (9 ×
                        // 0.01 × 12) and 1.08e-5 s (9 × 1e-7 × 12).
                        timeRange = Math.Min(timeRange, 1);
                        timeRange = Math.Max(timeRange, 0.00001);

                        // Ten samples per pixel. With 0.06 s across 341 px, step is about 1.76e-5
                        // s.
                        step = timeRange / 10 / width;

                        // Fills points and minY/maxY over the window at this step. A positive
                        // x_offset extends the start back by 100 times the offset; a negative one
                        // does not.
                        GalriVia.FTCircuit._cfa_._f20e4_(points, param._f20b9_, interval_start - 0 - Math.Max(0, this.x_offset) * 100, interval_start + 3 * timeRange, step, out minY, out maxY);

                        // Before anything has been drawn, an empty result with a range above 0.01
                        // s halves the range (capped at 0.1 s) and samples again.
                        if (firstPaint && points.Count < 1 && timeRange > 0.01)
                        {
                            autoTime = true;
                            timeRange = Math.Min(0.1, timeRange / 2);
                            continue;
                        }
                        if (points.Count <= 0)
                        {
                            noData = true;
                            break;
                        }

                        polyline.Clear();
                        pre_last_pt = new PointF(-1000, 0);
                        last_pt = new PointF(-1000, 0);
                        triggerEnabled = trigger_active;
                        sign = risingEdge ? 1 : -1;

                        // With nothing to auto-adjust, the loop exits with adjustVertical false
                        // and the trace is drawn with the current settings.
                        if (!autoTrigger && !autoTime && !autoVertical)
                            break;

                        // Fewer than 10 samples doubles the range, up to 1 s, and re-arms auto
                        // time below 1 s so the next pass adjusts again.
                        if (points.Count < 10)
                        {
                            if (timeRange < 0.5) timeRange *= 2;
                            else timeRange = 1;
                            if (timeRange < 1) autoTime = true;
                        }
                        else
                        {
                            // Walks from the last sample backward, over only the first timeRange
                            // of the window, counting each change in the sign of lastY - pt.Y.
                            // Equal neighbours give a sign of 0, which never matches dirc, so flat
                            // stretches count as changes too.
                            int dir = 0, dirc = 1;
                            double ps = interval_start, minx = interval_start;
                            double lastY = minY;
                            bool restart = false;
                            for (int i = points.Count - 1; i >= 0; i--)
                            {
                                PointD pt = points[i];
                                if (pt.X >= interval_start && pt.X <= interval_start + timeRange)
                                {
                                    if (pt.Y < minY) minY = pt.Y;
                                    if (pt.Y > maxY) maxY = pt.Y;
                                    if (Math.Sign(lastY - pt.Y) != dirc)
                                    {
                                        // minx is the X of the second change and ps the X of the
                                        // seventh. minx - ps therefore spans five reversals.
                                        if (dir == 1) minx = pt.X;
                                        dir++;
                                        dirc = -dirc;
                                        if (dir < 8) ps = pt.X;
                                        // More than 1000 changes on the first paint means the
                                        // range is too wide, so it is halved and the window
                                        // sampled again.
                                        if (firstPaint && dir > 1000)
                                        {
                                            autoTime = true;
                                            timeRange = Math.Min(0.1, timeRange / 2);
                                            restart = true;
                                            break;
                                        }
                                    }
                                    lastY = pt.Y;

                                }
                            }
                            if (restart)
                                continue;

                            // One-shot: when FTCompare._f2c54_(minY, maxY) holds, triggering is
                            // switched off for this pass. Otherwise a level outside the swing
                            // moves to its midpoint, so 0..5 V with a level of 6 V gives 2.5 V.
                            if (autoTrigger)
                            {
                                autoTrigger = false;
                                if (GalriVia.FTCompare._f2c54_(minY, maxY)) triggerEnabled = false;
                                else if (minY >= triggerLevel || maxY <= triggerLevel) triggerLevel = (maxY + minY) / 2;
                            }

                            // Without auto time, the next step is the vertical adjustment, so the
                            // loop ends here.
                            if (!autoTime)
                            {
                                adjustVertical = true;
                                break;
                            }
                            else autoTime = false;


                            this.x_offset = 0;
                            double prev_dt = timeRange;
                            // Pow of Log10 returns the span itself, and the timeRange setter does
                            // the rounding. A span of 0.0037 s gives 0.0037/12 = 3.08e-4, so x =
                            // 1e-4 and p = 4, for 4.8 ms.
                            if (minx - ps > 0.000001)
                                timeRange = Math.Pow(10, (float)Math.Log10(Math.Abs(minx - ps)));

                            // Fewer than five changes shows too few reversals, so the range is
                            // doubled from its previous value and auto time re-armed below 1 s.
                            // Otherwise the new range is kept, and the next pass leaves through
                            // the vertical-adjust exit.
                            if (dir < 5 && timeRange < 1)
                            {
                                if (prev_dt < 0.5) timeRange = prev_dt * 2;
                                else timeRange = 1;
                                if (prev_dt < 1) autoTime = true;
                            }
                            else
                            {
                                UpdateWheels();
                            }
                        }
                    }

                    // With no samples, only the grid and texts are drawn.
                    if (noData)
                        points = new List<PointD>();
                    else
                    {
                        if (adjustVertical)
                        {
                            if (autoVertical)
                            {
                                autoVertical = false;
                                // Fits the full swing and centres it. For example, 0..5 V gives a
                                // 5 V range and an offset of -2.5 V. A flat trace keeps the
                                // current range.
                                if (maxY > minY) voltRange = maxY - minY;
                                y_offset = -(maxY + minY) / 2;
                            }


                            // Syncs the wheels with any ranges the loop changed.
                            UpdateWheels();
                        }


                        // With triggering off, trigger starts true, so the window start computed
                        // in the loop is kept.
                        bool trigger = !triggerEnabled;
                        if (triggerEnabled)
                        {
                            PointD ppt = points[0];
                            // Searches only when the first sample lies no later than two ranges
                            // into the window, leaving room for a full range after the crossing.
                            if (ppt.X - step <= interval_start + 2 * timeRange)
                                foreach (PointD pt in points)
                                {
                                    // Multiplying by sign turns a falling edge into a rising test.
                                    // With level 2, a previous value of 3 gives -3 < -2 and a
                                    // current value of 1 gives -1 >= -2, which is a falling
                                    // crossing.
                                    if (pt.X >= interval_start && ppt.Y * sign < triggerLevel * sign && pt.Y * sign >= triggerLevel * sign)
                                    {
                                        trigger = true;
                                        double fxa, fxb, fxa2, fxb2, df, nx;
                                        fxa = ppt.Y;
                                        fxb = pt.Y;
                                        fxa2 = ppt.X;
                                        fxb2 = pt.X;
                                        // Linear interpolation of the crossing time. From (1.0 ms,
                                        // 0 V) to (1.1 ms, 2 V) with a 1 V level: df = 20 V/ms and
                                        // nx = 1/20 + 1.0 = 1.05 ms.
                                        df = (fxa - fxb) / (fxa2 - fxb2);
                                        nx = (triggerLevel - fxa) / df + fxa2;

                                        interval_start = nx;
                                        break;
                                    }
                                    ppt = pt;
                                }
                        }
                        // Without a crossing, the window ends at the last sample, so the newest
                        // data sits at the right edge.
                        if (!trigger) interval_start = points[points.Count - 1].X - timeRange + step;

                        // Maps time to pixels as (X - start + x_offset) × width / timeRange and
                        // volts to pixels as height/2 - (Y + y_offset) × height / voltRange, both
                        // rounded to 0.1 px. height/2 is integer division, so a height of 179
                        // centres at 89.
                        double x_scale = width;
                        double y_scale = height / voltRange;
                        // Cleared here so later paints no longer run the first-paint range
                        // searches.
                        firstPaint = false;
                        foreach (PointD pt in points)
                        {
                            if (pre_last_pt.X >= width)
                                break;
                            PointF new_pt = new PointF((float)Math.Round((pt.X - interval_start + this.x_offset) * x_scale / timeRange, 1),
                                (float)Math.Round((height / 2) - (pt.Y + y_offset) * y_scale, 1));
                            // Each point is added one step late, as pre_last_pt, so its neighbours
                            // on both sides can be checked first.
                            if (new_pt != pre_last_pt)
                            {

                                // The -1000 sentinel keeps the first point out. A middle point
                                // within 0.1 px of last_pt's X that lies between its neighbours
                                // vertically is dropped, as is any point sharing an exact X with
                                // both neighbours.
                                bool add = pre_last_pt.X > -1000;
                                if (last_pt.X > 0 && pre_last_pt.X > 0)
                                    if (Math.Abs(last_pt.X - pre_last_pt.X) < 0.1 &&
                                        Math.Abs(pre_last_pt.X - pre_last_pt.X) < 0.1
                                        && last_pt.Y < pre_last_pt.Y && pre_last_pt.Y < new_pt.Y)
                                        add = false;
                                    else if (Math.Abs(last_pt.X - pre_last_pt.X) < 0.1 &&
                                        Math.Abs(pre_last_pt.X - pre_last_pt.X) < 0.1
                                        && last_pt.Y > pre_last_pt.Y && pre_last_pt.Y > new_pt.Y)
                                        add = false;
                                    else if (new_pt.X == pre_last_pt.X && new_pt.X == last_pt.X) add = false;

                                // Points at X <= 0 are never added, so the trace starts at its
                                // first point inside the panel.
                                if (add && new_pt.X > 0)
                                    polyline.Add(pre_last_pt);
                                last_pt = pre_last_pt;
                                pre_last_pt = new_pt;
                            }
                        }
                        // Flushes the last pending point, which the loop never adds itself.
                        if (pre_last_pt.X >= 0 && last_pt.X < width)
                            polyline.Add(pre_last_pt);

                        // Green only when a real crossing was found while triggering was enabled.
                        this.triggerIndicator.BackColor = trigger && triggerEnabled ? Color.LightGreen : Color.FromKnownColor(KnownColor.ControlDark);

                        // Needs at least two points for DrawLines. Gray, light gray and white pens
                        // are drawn over each other in that order.
                        if (polyline.Count > 1 && polyline.Count < 10000)
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                            Pen pshadow = SharedResources._f25d7_(Color.Gray, 5);
                            e.Graphics.DrawLines(pshadow, polyline.ToArray());
                            Pen p1 = SharedResources._f25d7_(Color.LightGray, 3);
                            e.Graphics.DrawLines(p1, polyline.ToArray());
                            Pen p2 = SharedResources._f25d7_(Color.White);
                            e.Graphics.DrawLines(p2, polyline.ToArray());
                        }
                    }
                }

                // Draws 11 vertical lines at twelfths of the width and 9 horizontal lines at
                // tenths of the height. The centre lines carry minor ticks every fifth of a
                // division. At width 345, the first line is at x = 28.
                Pen grid = SharedResources._f25d7_(Color.DarkGray);
                tickTimes = new double[11];
                for (int i = 0; i < 11; i++)
                {
                    int x = (i + 1) * width / 12;
                    e.Graphics.DrawLine(grid, x, 0, x, height);
                    if (i == 5)
                        for (int j = 0; j < 50; j++)
                        {
                            int yy = (j + 1) * height / 10 / 5;
                            e.Graphics.DrawLine(grid, x - 4, yy, x + 4, yy);
                        }
                    // Relative to the left edge only. x_offset is not added to these labels.
                    tickTimes[i] = (this.timeRange * (i + 1) / 12);
                }

                for (int i = 0; i < 9; i++)
                {
                    int y = (i + 1) * height / 10;
                    e.Graphics.DrawLine(grid, 0, y, width, y);
                    if (i == 4)
                        for (int j = 0; j < 12 * 5; j++)
                        {
                            int xx = (j + 1) * width / 12 / 5;
                            e.Graphics.DrawLine(grid, xx, y - 4, xx, y + 4);
                        }
                }




                // Switches to milliseconds below 0.1 s, so 0.06 s reads "5 ms/DIV".
                if (this.timeRange < 0.1)
                    timeScaleText.Text = string.Format(numberFormat, "{0:G4}", timeRange * 1000 / 12) + " ms/DIV";
                else timeScaleText.Text = string.Format(numberFormat, "{0:G4}", timeRange / 12) + " s/DIV";

                // The height spans 10 divisions, so 10 V reads "1 V/DIV".
                voltScaleText.Text = string.Format(numberFormat, "{0:G4}", this.voltRange / 10) + " V/DIV";
                triggerLevelText.Text = string.Format(numberFormat, "{0:G4}", triggerLevel) + " V";

                if (isDragging)
                {
                    // Normalises the corners so a drag in any direction gives a valid rectangle.
                    Rectangle rect = Rectangle.FromLTRB(Math.Min(this.dragStart.X, this.mouseLocation.X), Math.Min(this.dragStart.Y, this.mouseLocation.Y),
                        Math.Max(this.dragStart.X, this.mouseLocation.X), Math.Max(this.dragStart.Y, this.mouseLocation.Y));
                    e.Graphics.DrawRectangle(Pens.Red, rect);
                }
                // Repaints the axis immediately so its labels use this paint's tickTimes.
                this.timeAxisPanel.Invalidate();
                this.timeAxisPanel.Update();

            }
            catch { }
        }

        private void screenPanel_Resize(object sender, System.EventArgs e)
        {
            // Invalidates the whole form so screenPanel and the axis are redrawn at the new size.
            this.Invalidate();
        }

        private void refreshTimer_Tick(object sender, System.EventArgs e)
        {
            this.screenPanel.Invalidate();
            // Update paints synchronously instead of waiting for the message queue.
            this.screenPanel.Update();
        }

        private void UpdateWheels()
        {
            this.updatingControls = true;
            try
            {
                // Wheel units are inverses of the handler mappings: a 0.06 s range gives 12.2, 10
                // V gives 100, and x_offset becomes a percentage of the range. An exception skips
                // the remaining assignments, and the flag is still cleared.
                this.timeScaleWheel.Value = -Math.Log10(Math.Abs(timeRange)) * 10;
                this.voltScaleWheel.Value = this.voltRange * 10;
                this.xPositionWheel.Value = x_offset / timeRange * 100;
                this.yPositionWheel.Value = this.y_offset * 10;
                this.triggerLevelWheel.Value = this.triggerLevel * 10;
            }
            catch { }
            this.updatingControls = false;
        }

        private void timeScaleWheel_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A wheel range of 0..50 gives 1 s down to 1e-5 s before rounding. Wheel 13 gives
                // 10^-1.3 = 0.0501, which the setter rounds to 0.06 s.
                this.timeRange = Math.Pow(10, -(float)(timeScaleWheel.Value / 10));
                // Rescales the position wheel so the time offset stays the same percentage of the
                // new range.
                this.xPositionWheel.Value = x_offset / (timeRange) * 100;
                if (!this.updatingControls)
                {
                    this.screenPanel.Invalidate();
                    this.screenPanel.Update();
                }
            }
            catch { }
        }

        private void yPositionWheel_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Wheel tenths map to volts, so -1000..1000 gives -100..100 V.
                y_offset = this.yPositionWheel.Value / 10;
                if (!this.updatingControls)
                {
                    this.screenPanel.Invalidate();
                    this.screenPanel.Update();
                }
            }
            catch { }
        }

        private void triggerLevelWheel_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The setter then rounds the level up to the next 0.1 V.
                this.triggerLevel = this.triggerLevelWheel.Value / 10;
                if (!this.updatingControls)
                {
                    this.screenPanel.Invalidate();
                    this.screenPanel.Update();
                }
            }
            catch { }
        }

        private void triggerAutoButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Checking On/Off also sets trigger_active through its handler. The level is
                // picked on the next paint that reaches the auto trigger step.
                this.triggerOnOffCheck.Checked = true;
                this.autoTrigger = true;
            }
            catch { }
        }

        private void horizontalAutoButton_Click(object sender, System.EventArgs e)
        {
            // Consumed by the next paint's loop.
            this.autoTime = true;
        }
        private void verticalAutoButton_Click(object sender, System.EventArgs e)
        {
            this.autoVertical = true;
        }

        private void xPositionWheel_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Wheel value as a percentage of the range: 50 at 0.06 s gives 0.03 s.
                this.x_offset = this.timeRange / 100 * this.xPositionWheel.Value;
                if (!this.updatingControls)
                {
                    this.screenPanel.Invalidate();
                    this.screenPanel.Update();
                }
            }
            catch { }
        }

        private void voltScaleWheel_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The wheel's 1..1000 maps to 0.1..100 V over the full height.
                this.voltRange = this.voltScaleWheel.Value / 10;
                if (!this.updatingControls)
                {
                    this.screenPanel.Invalidate();
                    this.screenPanel.Update();
                }
            }
            catch { }
        }

        /// <summary>
        /// Checking the Visible state first means repeated events cannot resize twice. Controls are
        /// repositioned from the bottom up: checkbox, cursor text, screen, then axis.
        /// </summary>
        private void showControlPanelCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (showControlPanelCheck.Checked)
                {
                    if (!verticalGroup.Visible)
                    {

                        // Height grows before MinimumSize is restored, so the larger minimum does
                        // not clamp the form first.
                        this.Height += controlPanelHeight;
                        this.MinimumSize = fullMinimumSize;
                        showControlPanelCheck.Top = verticalGroup.Top - verticalGroup.Margin.Top - showControlPanelCheck.Height - showControlPanelCheck.Margin.Bottom;
                        cursorText.Top = showControlPanelCheck.Bottom - cursorText.Height;
                        screenPanel.Height = showControlPanelCheck.Top - timeAxisPanel.Margin.Bottom - screenPanel.Top - screenPanel.Margin.Bottom - timeAxisPanel.Height - timeAxisPanel.Margin.Top - timeAxisPanel.Margin.Bottom;
                        timeAxisPanel.Top = screenPanel.Bottom + timeAxisPanel.Margin.Top + screenPanel.Margin.Bottom;
                        verticalGroup.Visible = true;
                        horizontalGroup.Visible = true;
                        triggerGroup.Visible = true;
                    }
                }
                else if (verticalGroup.Visible)
                {
                    // The minimum is lowered before shrinking so the reduced height is not clamped
                    // back.
                    this.MinimumSize = new Size(250, 150);
                    this.Height -= controlPanelHeight;
                    verticalGroup.Visible = false;
                    horizontalGroup.Visible = false;
                    triggerGroup.Visible = false;
                    showControlPanelCheck.Top = ClientRectangle.Height - showControlPanelCheck.Height - showControlPanelCheck.Margin.Bottom;
                    cursorText.Top = showControlPanelCheck.Bottom - cursorText.Height;
                    screenPanel.Height = showControlPanelCheck.Top - timeAxisPanel.Margin.Bottom - screenPanel.Top - screenPanel.Margin.Bottom - timeAxisPanel.Height - timeAxisPanel.Margin.Top - timeAxisPanel.Margin.Bottom;
                    timeAxisPanel.Top = screenPanel.Bottom + timeAxisPanel.Margin.Top + screenPanel.Margin.Bottom;
                }
            }
            catch { }
        }

        private void timeAxisPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                if (this.tickTimes != null)
                {
                    StringFormat fmt = new StringFormat();
                    fmt.Alignment = StringAlignment.Center;
                    fmt.LineAlignment = StringAlignment.Center;
                    Font font = this.Font;
                    int width = this.timeAxisPanel.ClientRectangle.Width, height = this.timeAxisPanel.ClientRectangle.Height;
                    // Label thinning by width: at 345 px, dx is 3, so labels appear at indices 0,
                    // 3, 6 and 9.
                    int dx = 1;
                    if (width < 800) dx = 2;
                    if (width < 400) dx = 3;
                    if (width < 200) dx = 4;
                    if (width < 150) dx = 5;
                    if (width < 100) dx = 6;

                    bool isms = this.timeRange < 0.1;
                    double scale = isms ? 1000 : 1;
                    for (int i = 0; i < 11; i++)
                    {
                        if (i % dx == 0)
                        {
                            // Same positions as the grid lines in screenPanel_Paint. The two
                            // panels share the same designer width and horizontal anchors.
                            int x = (i + 1) * width / 12;
                            e.Graphics.DrawString(string.Format(numberFormat, "{0:G4}", this.tickTimes[i] * scale), font, Brushes.White, x, height / 2, fmt);
                        }
                    }

                    fmt.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(isms ? "ms" : "s", font, Brushes.White, width - 4, height / 2, fmt);
                }
            }
            catch { }

        }

        private void OscilloscopePopUpDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Undoes the registration made in the constructor.
            parentWindow._f10f1_.Remove(this);
        }

        private void screenPanel_MouseLeave(object sender, System.EventArgs e)
        {
            this.cursorText.Text = "";
        }

        private void screenPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int width = this.screenPanel.ClientRectangle.Width, height = this.screenPanel.ClientRectangle.Height;
                // Cursor time from the left edge and volts from the centre minus y_offset. Height
                // 179, Y 44 and 10 V give (89 - 44) × 10 / 179 = 2.51 V before the offset.
                double x = e.Location.X * this.timeRange / width;
                double y = (height / 2 - e.Location.Y) * this.voltRange / height - this.y_offset;
                string p = "";
                if (isDragging)
                {
                    // While dragging, the readout is relative to the drag start and prefixed with
                    // "rel. ".
                    double ox = this.dragStart.X * timeRange / width;
                    double oy = (height / 2 - this.dragStart.Y) * voltRange / height - this.y_offset;
                    x -= ox; y -= oy;
                    p = "rel. ";
                }
                cursorText.Text = string.Format(numberFormat, p + "{0:G4} s / {1:G4} V", x, y);
            }
            catch { cursorText.Text = ""; }

            // Stored even when the readout fails, so the drag rectangle still follows the mouse.
            this.mouseLocation = e.Location;
            this.screenPanel.Invalidate();
            this.screenPanel.Update();

        }

        private void screenPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.dragStart = e.Location;
            this.isDragging = true;
        }

        private void screenPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.isDragging = false;
        }

        private void edgeRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radios share this handler and read the rising radio. It runs once for each
            // radio when the edge changes, writing the same value twice.
            risingEdge = this.risingEdgeRadio.Checked;
        }

        private void triggerOnOffCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            // Paint copies this into triggerEnabled at the start of each pass.
            trigger_active = this.triggerOnOffCheck.Checked;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private _c20_._c15_ screenPanel;
        private SteeringWheelCtrl._c279_ timeScaleWheel;
        private System.Windows.Forms.GroupBox horizontalGroup;
        private System.Windows.Forms.GroupBox verticalGroup;
        private SteeringWheelCtrl._c279_ yPositionWheel;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.Button verticalAutoButton;
        private System.Windows.Forms.Button triggerAutoButton;
        private System.Windows.Forms.Button horizontalAutoButton;
        private System.Windows.Forms.GroupBox triggerGroup;
        private SteeringWheelCtrl._c279_ voltScaleWheel;
        private SteeringWheelCtrl._c279_ xPositionWheel;
        private SteeringWheelCtrl._c279_ triggerLevelWheel;
        private System.Windows.Forms.Panel triggerIndicator;
        private System.Windows.Forms.CheckBox triggerOnOffCheck;
        private System.Windows.Forms.GroupBox verticalPositionGroup;
        private System.Windows.Forms.CheckBox showControlPanelCheck;
        private System.Windows.Forms.GroupBox horizontalPositionGroup;
        private System.Windows.Forms.GroupBox horizontalScaleGroup;
        private System.Windows.Forms.GroupBox verticalScaleGroup;
        private System.Windows.Forms.GroupBox triggerLevelGroup;
        private _c20_._c15_ timeAxisPanel;
        private System.Windows.Forms.TextBox timeScaleText;
        private System.Windows.Forms.TextBox voltScaleText;
        private System.Windows.Forms.TextBox triggerLevelText;
        private System.Windows.Forms.RadioButton fallingEdgeRadio;
        private System.Windows.Forms.RadioButton risingEdgeRadio;
        private System.Windows.Forms.TextBox cursorText;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wheel limits set here bound the handler mappings: time scale 0..50, volt scale 1..1000,
        /// and position and level -1000..1000.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.screenPanel = new _c20_._c15_();
            this.timeScaleWheel = new SteeringWheelCtrl._c279_();
            this.horizontalGroup = new System.Windows.Forms.GroupBox();
            this.horizontalScaleGroup = new System.Windows.Forms.GroupBox();
            this.timeScaleText = new System.Windows.Forms.TextBox();
            this.horizontalPositionGroup = new System.Windows.Forms.GroupBox();
            this.xPositionWheel = new SteeringWheelCtrl._c279_();
            this.horizontalAutoButton = new System.Windows.Forms.Button();
            this.verticalGroup = new System.Windows.Forms.GroupBox();
            this.verticalScaleGroup = new System.Windows.Forms.GroupBox();
            this.voltScaleText = new System.Windows.Forms.TextBox();
            this.voltScaleWheel = new SteeringWheelCtrl._c279_();
            this.verticalPositionGroup = new System.Windows.Forms.GroupBox();
            this.yPositionWheel = new SteeringWheelCtrl._c279_();
            this.verticalAutoButton = new System.Windows.Forms.Button();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.triggerAutoButton = new System.Windows.Forms.Button();
            this.triggerGroup = new System.Windows.Forms.GroupBox();
            this.fallingEdgeRadio = new System.Windows.Forms.RadioButton();
            this.risingEdgeRadio = new System.Windows.Forms.RadioButton();
            this.triggerLevelGroup = new System.Windows.Forms.GroupBox();
            this.triggerLevelText = new System.Windows.Forms.TextBox();
            this.triggerLevelWheel = new SteeringWheelCtrl._c279_();
            this.triggerIndicator = new System.Windows.Forms.Panel();
            this.triggerOnOffCheck = new System.Windows.Forms.CheckBox();
            this.showControlPanelCheck = new System.Windows.Forms.CheckBox();
            this.timeAxisPanel = new _c20_._c15_();
            this.cursorText = new System.Windows.Forms.TextBox();
            this.horizontalGroup.SuspendLayout();
            this.horizontalScaleGroup.SuspendLayout();
            this.horizontalPositionGroup.SuspendLayout();
            this.verticalGroup.SuspendLayout();
            this.verticalScaleGroup.SuspendLayout();
            this.verticalPositionGroup.SuspendLayout();
            this.triggerGroup.SuspendLayout();
            this.triggerLevelGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // screenPanel
            // 
            this.screenPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.screenPanel.BackColor = System.Drawing.Color.Black;
            this.screenPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.screenPanel.Cursor = System.Windows.Forms.Cursors.Cross;
            this.screenPanel.ForeColor = System.Drawing.Color.White;
            this.screenPanel.Location = new System.Drawing.Point(9, 12);
            this.screenPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.screenPanel.Name = "_f1a4d_";
            this.screenPanel.Size = new System.Drawing.Size(345, 183);
            this.screenPanel.TabIndex = 0;
            this.screenPanel.MouseLeave += new System.EventHandler(this.screenPanel_MouseLeave);
            screenPanel.Paint += screenPanel_Paint;
            this.screenPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.screenPanel_MouseMove);
            this.screenPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.screenPanel_MouseDown);
            screenPanel.Resize += screenPanel_Resize;
            this.screenPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.screenPanel_MouseUp);
            // 
            // timeScaleWheel
            // 
            this.timeScaleWheel._f43cc_ = false;
            this.timeScaleWheel.Debug = false;
            this.timeScaleWheel._f43cd_ = false;
            this.timeScaleWheel._f43ca_ = System.Drawing.Color.Black;
            this.timeScaleWheel.Location = new System.Drawing.Point(9, 45);
            this.timeScaleWheel.Maximum = ((double)(50));
            this.timeScaleWheel.Minimum = ((double)(0));
            this.timeScaleWheel.Name = "_f1a52_";
            this.timeScaleWheel.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.timeScaleWheel._f43cb_ = 0;
            this.timeScaleWheel.Size = new System.Drawing.Size(80, 80);
            this.timeScaleWheel.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.timeScaleWheel.TabIndex = 0;
            this.timeScaleWheel.Value = ((double)(0));
            this.timeScaleWheel._f43ce_ = 0;
            this.timeScaleWheel.ValueChanged += new System.EventHandler(this.timeScaleWheel_ValueChanged);
            // 
            // horizontalGroup
            // 
            this.horizontalGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.horizontalGroup.Controls.Add(this.horizontalScaleGroup);
            this.horizontalGroup.Controls.Add(this.horizontalPositionGroup);
            this.horizontalGroup.Controls.Add(this.horizontalAutoButton);
            this.horizontalGroup.Location = new System.Drawing.Point(126, 244);
            this.horizontalGroup.Name = "_f1a54_";
            this.horizontalGroup.Size = new System.Drawing.Size(111, 268);
            this.horizontalGroup.TabIndex = 3;
            this.horizontalGroup.TabStop = false;
            this.horizontalGroup.Text = "Horizontal";
            // 
            // horizontalScaleGroup
            // 
            this.horizontalScaleGroup.Controls.Add(this.timeScaleText);
            this.horizontalScaleGroup.Controls.Add(this.timeScaleWheel);
            this.horizontalScaleGroup.Location = new System.Drawing.Point(6, 102);
            this.horizontalScaleGroup.Name = "_fa1f_";
            this.horizontalScaleGroup.Size = new System.Drawing.Size(99, 131);
            this.horizontalScaleGroup.TabIndex = 1;
            this.horizontalScaleGroup.TabStop = false;
            this.horizontalScaleGroup.Text = "Scale";
            // 
            // timeScaleText
            // 
            this.timeScaleText.Location = new System.Drawing.Point(6, 19);
            this.timeScaleText.Name = "_f6a1_";
            this.timeScaleText.ReadOnly = true;
            this.timeScaleText.Size = new System.Drawing.Size(87, 20);
            this.timeScaleText.TabIndex = 2;
            this.timeScaleText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // horizontalPositionGroup
            // 
            this.horizontalPositionGroup.Controls.Add(this.xPositionWheel);
            this.horizontalPositionGroup.Location = new System.Drawing.Point(6, 19);
            this.horizontalPositionGroup.Name = "_f9f6_";
            this.horizontalPositionGroup.Size = new System.Drawing.Size(99, 77);
            this.horizontalPositionGroup.TabIndex = 0;
            this.horizontalPositionGroup.TabStop = false;
            this.horizontalPositionGroup.Text = "Position";
            // 
            // xPositionWheel
            // 
            this.xPositionWheel._f43cc_ = false;
            this.xPositionWheel.Debug = false;
            this.xPositionWheel._f43cd_ = false;
            this.xPositionWheel._f43ca_ = System.Drawing.Color.Black;
            this.xPositionWheel.Location = new System.Drawing.Point(19, 15);
            this.xPositionWheel.Maximum = ((double)(1000));
            this.xPositionWheel.Minimum = ((double)(-1000));
            this.xPositionWheel.Name = "_f1a53_";
            this.xPositionWheel.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.xPositionWheel._f43cb_ = 0;
            this.xPositionWheel.Size = new System.Drawing.Size(60, 60);
            this.xPositionWheel.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.xPositionWheel.TabIndex = 0;
            this.xPositionWheel.Value = ((double)(0));
            this.xPositionWheel._f43ce_ = 0;
            this.xPositionWheel.ValueChanged += new System.EventHandler(this.xPositionWheel_ValueChanged);
            // 
            // horizontalAutoButton
            // 
            this.horizontalAutoButton.Location = new System.Drawing.Point(6, 239);
            this.horizontalAutoButton.Name = "_f1a55_";
            this.horizontalAutoButton.Size = new System.Drawing.Size(99, 23);
            this.horizontalAutoButton.TabIndex = 2;
            this.horizontalAutoButton.Text = "Auto Adjust";
            this.horizontalAutoButton.UseVisualStyleBackColor = true;
            this.horizontalAutoButton.Click += new System.EventHandler(this.horizontalAutoButton_Click);
            // 
            // verticalGroup
            // 
            this.verticalGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.verticalGroup.Controls.Add(this.verticalScaleGroup);
            this.verticalGroup.Controls.Add(this.verticalPositionGroup);
            this.verticalGroup.Controls.Add(this.verticalAutoButton);
            this.verticalGroup.Location = new System.Drawing.Point(9, 244);
            this.verticalGroup.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.verticalGroup.Name = "_f1aee_";
            this.verticalGroup.Size = new System.Drawing.Size(111, 268);
            this.verticalGroup.TabIndex = 2;
            this.verticalGroup.TabStop = false;
            this.verticalGroup.Text = "Vertical";
            // 
            // verticalScaleGroup
            // 
            this.verticalScaleGroup.Controls.Add(this.voltScaleText);
            this.verticalScaleGroup.Controls.Add(this.voltScaleWheel);
            this.verticalScaleGroup.Location = new System.Drawing.Point(6, 102);
            this.verticalScaleGroup.Name = "_f9f2_";
            this.verticalScaleGroup.Size = new System.Drawing.Size(99, 131);
            this.verticalScaleGroup.TabIndex = 1;
            this.verticalScaleGroup.TabStop = false;
            this.verticalScaleGroup.Text = "Scale";
            // 
            // voltScaleText
            // 
            this.voltScaleText.Location = new System.Drawing.Point(6, 19);
            this.voltScaleText.Name = "_f6a2_";
            this.voltScaleText.ReadOnly = true;
            this.voltScaleText.Size = new System.Drawing.Size(87, 20);
            this.voltScaleText.TabIndex = 1;
            this.voltScaleText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // voltScaleWheel
            // 
            this.voltScaleWheel._f43cc_ = false;
            this.voltScaleWheel.Debug = false;
            this.voltScaleWheel._f43cd_ = false;
            this.voltScaleWheel._f43ca_ = System.Drawing.Color.Black;
            this.voltScaleWheel.Location = new System.Drawing.Point(9, 45);
            this.voltScaleWheel.Maximum = ((double)(1000));
            this.voltScaleWheel.Minimum = ((double)(1));
            this.voltScaleWheel.Name = "_f1a57_";
            this.voltScaleWheel.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.voltScaleWheel._f43cb_ = 0;
            this.voltScaleWheel.Size = new System.Drawing.Size(80, 80);
            this.voltScaleWheel.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.voltScaleWheel.TabIndex = 0;
            this.voltScaleWheel.Value = ((double)(1));
            this.voltScaleWheel._f43ce_ = 0;
            this.voltScaleWheel.ValueChanged += new System.EventHandler(this.voltScaleWheel_ValueChanged);
            // 
            // verticalPositionGroup
            // 
            this.verticalPositionGroup.Controls.Add(this.yPositionWheel);
            this.verticalPositionGroup.Location = new System.Drawing.Point(6, 19);
            this.verticalPositionGroup.Name = "_f6af_";
            this.verticalPositionGroup.Size = new System.Drawing.Size(99, 77);
            this.verticalPositionGroup.TabIndex = 0;
            this.verticalPositionGroup.TabStop = false;
            this.verticalPositionGroup.Text = "Position";
            // 
            // yPositionWheel
            // 
            this.yPositionWheel._f43cc_ = false;
            this.yPositionWheel.Debug = false;
            this.yPositionWheel._f43cd_ = false;
            this.yPositionWheel._f43ca_ = System.Drawing.Color.Black;
            this.yPositionWheel.Location = new System.Drawing.Point(19, 15);
            this.yPositionWheel.Maximum = ((double)(1000));
            this.yPositionWheel.Minimum = ((double)(-1000));
            this.yPositionWheel.Name = "_f1a51_";
            this.yPositionWheel.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.yPositionWheel._f43cb_ = 0;
            this.yPositionWheel.Size = new System.Drawing.Size(60, 60);
            this.yPositionWheel.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.yPositionWheel.TabIndex = 0;
            this.yPositionWheel.Value = ((double)(0));
            this.yPositionWheel._f43ce_ = 0;
            this.yPositionWheel.ValueChanged += new System.EventHandler(this.yPositionWheel_ValueChanged);
            // 
            // verticalAutoButton
            // 
            this.verticalAutoButton.Location = new System.Drawing.Point(6, 239);
            this.verticalAutoButton.Name = "_f1a50_";
            this.verticalAutoButton.Size = new System.Drawing.Size(99, 23);
            this.verticalAutoButton.TabIndex = 2;
            this.verticalAutoButton.Text = "Auto Adjust";
            this.verticalAutoButton.UseVisualStyleBackColor = true;
            this.verticalAutoButton.Click += new System.EventHandler(this.verticalAutoButton_Click);
            // 
            // refreshTimer
            // 
            refreshTimer.Tick += refreshTimer_Tick;
            // 
            // triggerAutoButton
            // 
            this.triggerAutoButton.Location = new System.Drawing.Point(6, 239);
            this.triggerAutoButton.Name = "_f1a4b_";
            this.triggerAutoButton.Size = new System.Drawing.Size(99, 23);
            this.triggerAutoButton.TabIndex = 3;
            this.triggerAutoButton.Text = "Auto Adjust";
            this.triggerAutoButton.UseVisualStyleBackColor = true;
            this.triggerAutoButton.Click += new System.EventHandler(this.triggerAutoButton_Click);
            // 
            // triggerGroup
            // 
            this.triggerGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.triggerGroup.Controls.Add(this.fallingEdgeRadio);
            this.triggerGroup.Controls.Add(this.risingEdgeRadio);
            this.triggerGroup.Controls.Add(this.triggerLevelGroup);
            this.triggerGroup.Controls.Add(this.triggerIndicator);
            this.triggerGroup.Controls.Add(this.triggerAutoButton);
            this.triggerGroup.Controls.Add(this.triggerOnOffCheck);
            this.triggerGroup.Location = new System.Drawing.Point(243, 244);
            this.triggerGroup.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.triggerGroup.Name = "_f1a47_";
            this.triggerGroup.Size = new System.Drawing.Size(111, 268);
            this.triggerGroup.TabIndex = 4;
            this.triggerGroup.TabStop = false;
            this.triggerGroup.Text = "Trigger";
            // 
            // fallingEdgeRadio
            // 
            this.fallingEdgeRadio.Appearance = System.Windows.Forms.Appearance.Button;
            this.fallingEdgeRadio.Image = Resources.falling;
            this.fallingEdgeRadio.Location = new System.Drawing.Point(57, 42);
            this.fallingEdgeRadio.Name = "_f1a45_";
            this.fallingEdgeRadio.Size = new System.Drawing.Size(42, 24);
            this.fallingEdgeRadio.TabIndex = 5;
            this.fallingEdgeRadio.UseVisualStyleBackColor = true;
            this.fallingEdgeRadio.CheckedChanged += new System.EventHandler(this.edgeRadio_CheckedChanged);
            // 
            // risingEdgeRadio
            // 
            this.risingEdgeRadio.Appearance = System.Windows.Forms.Appearance.Button;
            this.risingEdgeRadio.Checked = true;
            this.risingEdgeRadio.Image = Resources.rising;
            this.risingEdgeRadio.Location = new System.Drawing.Point(12, 42);
            this.risingEdgeRadio.Name = "_f1a46_";
            this.risingEdgeRadio.Size = new System.Drawing.Size(42, 24);
            this.risingEdgeRadio.TabIndex = 4;
            this.risingEdgeRadio.TabStop = true;
            this.risingEdgeRadio.UseVisualStyleBackColor = true;
            this.risingEdgeRadio.CheckedChanged += new System.EventHandler(this.edgeRadio_CheckedChanged);
            // 
            // triggerLevelGroup
            // 
            this.triggerLevelGroup.Controls.Add(this.triggerLevelText);
            this.triggerLevelGroup.Controls.Add(this.triggerLevelWheel);
            this.triggerLevelGroup.Location = new System.Drawing.Point(6, 102);
            this.triggerLevelGroup.Name = "_faf0_";
            this.triggerLevelGroup.Size = new System.Drawing.Size(99, 131);
            this.triggerLevelGroup.TabIndex = 0;
            this.triggerLevelGroup.TabStop = false;
            this.triggerLevelGroup.Text = "Level";
            // 
            // triggerLevelText
            // 
            this.triggerLevelText.Location = new System.Drawing.Point(6, 19);
            this.triggerLevelText.Name = "_f1a48_";
            this.triggerLevelText.ReadOnly = true;
            this.triggerLevelText.Size = new System.Drawing.Size(87, 20);
            this.triggerLevelText.TabIndex = 3;
            this.triggerLevelText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // triggerLevelWheel
            // 
            this.triggerLevelWheel._f43cc_ = false;
            this.triggerLevelWheel.Debug = false;
            this.triggerLevelWheel._f43cd_ = false;
            this.triggerLevelWheel._f43ca_ = System.Drawing.Color.Black;
            this.triggerLevelWheel.Location = new System.Drawing.Point(9, 45);
            this.triggerLevelWheel.Maximum = ((double)(1000));
            this.triggerLevelWheel.Minimum = ((double)(-1000));
            this.triggerLevelWheel.Name = "_f1a49_";
            this.triggerLevelWheel.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.triggerLevelWheel._f43cb_ = 0;
            this.triggerLevelWheel.Size = new System.Drawing.Size(80, 80);
            this.triggerLevelWheel.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.triggerLevelWheel.TabIndex = 0;
            this.triggerLevelWheel.Value = ((double)(0));
            this.triggerLevelWheel._f43ce_ = 0;
            this.triggerLevelWheel.ValueChanged += new System.EventHandler(this.triggerLevelWheel_ValueChanged);
            // 
            // triggerIndicator
            // 
            this.triggerIndicator.BackColor = System.Drawing.SystemColors.ControlDark;
            this.triggerIndicator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.triggerIndicator.Location = new System.Drawing.Point(38, 19);
            this.triggerIndicator.Name = "_f1a4a_";
            this.triggerIndicator.Size = new System.Drawing.Size(34, 17);
            this.triggerIndicator.TabIndex = 1;
            // 
            // triggerOnOffCheck
            // 
            this.triggerOnOffCheck.Appearance = System.Windows.Forms.Appearance.Button;
            this.triggerOnOffCheck.AutoSize = true;
            this.triggerOnOffCheck.Checked = true;
            this.triggerOnOffCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.triggerOnOffCheck.Location = new System.Drawing.Point(27, 73);
            this.triggerOnOffCheck.Name = "_f1aef_";
            this.triggerOnOffCheck.Size = new System.Drawing.Size(56, 23);
            this.triggerOnOffCheck.TabIndex = 2;
            this.triggerOnOffCheck.Text = "On / Off";
            this.triggerOnOffCheck.UseVisualStyleBackColor = true;
            this.triggerOnOffCheck.CheckedChanged += new System.EventHandler(this.triggerOnOffCheck_CheckedChanged);
            // 
            // showControlPanelCheck
            // 
            this.showControlPanelCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.showControlPanelCheck.AutoSize = true;
            this.showControlPanelCheck.Checked = true;
            this.showControlPanelCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showControlPanelCheck.Location = new System.Drawing.Point(9, 221);
            this.showControlPanelCheck.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.showControlPanelCheck.Name = "_f1a4f_";
            this.showControlPanelCheck.Size = new System.Drawing.Size(151, 17);
            this.showControlPanelCheck.TabIndex = 1;
            this.showControlPanelCheck.Text = "~OptionShowControlPanel";
            this.showControlPanelCheck.UseVisualStyleBackColor = true;
            this.showControlPanelCheck.CheckedChanged += new System.EventHandler(this.showControlPanelCheck_CheckedChanged);
            // 
            // timeAxisPanel
            // 
            this.timeAxisPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeAxisPanel.BackColor = System.Drawing.Color.Black;
            this.timeAxisPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.timeAxisPanel.Location = new System.Drawing.Point(9, 195);
            this.timeAxisPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.timeAxisPanel.Name = "_f1a4e_";
            this.timeAxisPanel.Size = new System.Drawing.Size(345, 20);
            this.timeAxisPanel.TabIndex = 5;
            this.timeAxisPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.timeAxisPanel_Paint);
            // 
            // cursorText
            // 
            this.cursorText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cursorText.Location = new System.Drawing.Point(199, 218);
            this.cursorText.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cursorText.Name = "_f1a58_";
            this.cursorText.ReadOnly = true;
            this.cursorText.Size = new System.Drawing.Size(155, 20);
            this.cursorText.TabIndex = 6;
            this.cursorText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // OscilloscopePopUpDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 524);
            this.Controls.Add(this.cursorText);
            this.Controls.Add(this.timeAxisPanel);
            this.Controls.Add(this.showControlPanelCheck);
            this.Controls.Add(this.triggerGroup);
            this.Controls.Add(this.horizontalGroup);
            this.Controls.Add(this.verticalGroup);
            this.Controls.Add(this.screenPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(371, 450);
            this.Name = "OscilloscopePopUpDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OscilloscopePopUpDlg";
            this.Deactivate += new System.EventHandler(this.OscilloscopePopUpDlg_Deactivate);
            this.Load += new System.EventHandler(this.OscilloscopePopUpDlg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OscilloscopePopUpDlg_FormClosed);
            this.horizontalGroup.ResumeLayout(false);
            this.horizontalScaleGroup.ResumeLayout(false);
            this.horizontalScaleGroup.PerformLayout();
            this.horizontalPositionGroup.ResumeLayout(false);
            this.verticalGroup.ResumeLayout(false);
            this.verticalScaleGroup.ResumeLayout(false);
            this.verticalScaleGroup.PerformLayout();
            this.verticalPositionGroup.ResumeLayout(false);
            this.triggerGroup.ResumeLayout(false);
            this.triggerGroup.PerformLayout();
            this.triggerLevelGroup.ResumeLayout(false);
            this.triggerLevelGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
