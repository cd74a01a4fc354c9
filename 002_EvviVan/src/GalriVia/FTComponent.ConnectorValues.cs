/*
 * Draws a component's operating values as text labels beside its connectors, and supplies the
 * geometry and polyline helpers used to draw its symbol. paint_numbers makes three independent
 * passes over the component's connectors: fluid pressure and flow, electrical voltage and current,
 * and digital Hi/Lo. Each pass is gated by a display mode in SharedResources. Each label's number
 * is formatted by operating_value_to_string and drawn through _f28e3_. The remaining helpers map
 * local points through GraphProps (scale, zoom, translation by pt, rotation about the centre),
 * merge collinear points to shorten polylines, and draw into the _c14b_ when one is given and into
 * the Graphics otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Globalization;
using System.Windows.Forms;


using static GalriVia._c166_._c167_;
using FTParameter = GalriVia._c166_._c167_._c194_;
namespace GalriVia
{
    public partial class FTComponent : FTObject, IEnumerable
    {
        #region Public Methods

        /// <summary>
        /// Each pass stacks its labels vertically from the connector centre, so one connector can
        /// show two labels (p and q, or U and I). A pass whose mode is None draws nothing. Under
        /// Individual mode, a connector shows the first label only when _f2b09_ is set and the
        /// second only when _f2b0a_ is set.
        /// </summary>
        public void paint_numbers(Graphics g, _c14b_ bgraph, double zoom, Point pt)
        {

            NumberFormatInfo nfi = SharedResources._f3a_;

            #region Paint 'p' and 'q' values on hydraulic and pneumatic connectors
            // The fluid pass runs when either the pressure mode or the flow mode is not None. Each
            // quantity is then checked again against its own mode inside the loop.
            if (SharedResources._f255e_ != FTCircuit._f2027_.None || SharedResources._f255d_ != FTCircuit._f2027_.None)
            {
                // oz damps the label scale when zooming in. Below 1 it follows zoom; above 1 it
                // grows at half the rate, so zoom 3 gives oz 2.0 and an 8 * oz = 16 font.
                double oz = (zoom < 1.0) ? zoom : 1.0 + (zoom - 1.0) / 2;
                foreach (FTConnector c in this)
                {
                    // Exceptions thrown while inspecting the connection are swallowed, and the
                    // connector is then labelled as if no skip test had applied.
                    try
                    {
                        // Avoids two labels at one joint. The label is skipped when the partner
                        // connector has parameters, is not on a Ground component, this connector's
                        // Y is at least the partner's Y, and _f2fec_ of the two centres is below
                        // 48.
                        if (c.connection != null && c.connection.Parameter != null
                        && c.connection.component._f26c6_ != ObjectType.Ground)
                            if (c.Center.Y >= c.connection.Center.Y && FTCompare._f2fec_(c.Center, c.connection.Center) < 48) continue;

                        // Only this fluid pass also skips unconnected connectors when the
                        // component's own _f2633_.Parameter is null.
                        if (c.connection == null && _f2633_.Parameter == null) continue;
                    }
                    catch { }

                    if (c._f1d68_ == _c297_.Hydraulic || c._f1d68_ == _c297_.Pneumatic)
                    {
                        // hydr selects the pressure conversion and the flow parameter's name and
                        // unit set.
                        bool hydr = (c._f1d68_ == _c297_.Hydraulic);

                        // The background is the system window colour at alpha 192 of 255, so the
                        // drawing stays faintly visible behind the text.
                        Color backColor = Color.FromArgb(192, Color.FromKnownColor(KnownColor.Window));
                        if (c.Parameter != null)
                        {
                            // Labels lean away from the component. A connector right of
                            // GraphProps.center aligns Right, and one with a larger Y than the
                            // centre aligns Top.
                            ComponentGraphics._f273a_ alx = c.Center.X > GraphProps.center.X ? ComponentGraphics._f273a_.Right : ComponentGraphics._f273a_.Left;
                            ComponentGraphics._f273b_ aly = c.Center.Y > GraphProps.center.Y ? ComponentGraphics._f273b_.Top : ComponentGraphics._f273b_.Bottom;

                            // dist is the step between stacked labels in model units: positive
                            // with Top alignment, negative otherwise, divided by zoom. Example:
                            // zoom 2 gives oz 1.5 and dist = 1.5 * 12 / 2 = 9.
                            double dist = oz * ((aly == ComponentGraphics._f273b_.Top) ? 12 : -12) / zoom;
                            // y is only advanced after a label is actually drawn, so a lone flow
                            // label sits at the connector centre.
                            double y = c.Center.Y;

                            foreach (FTParameter p in c.Parameter)
                            {
                                // Print pressure values
                                if (SharedResources._f255e_ == FTCircuit._f2027_.All || (SharedResources._f255e_ == FTCircuit._f2027_.Individual && c._f2b09_))
                                if (p is FTParameterReal && p.name == "p")
                                {
                                    // Pressure takes three steps: the raw value from
                                    // GetMoUnitValue, then Convert_Pa_unit with the hydraulic
                                    // flag, then a division by 10, then conversion to the unit
                                    // selected in _f2565_.
                                    double val = ((FTParameterReal)p).GetMoUnitValue();
                                    val = FTConvert.Convert_Pa_unit(val, hydr) / 1E1;
                                    val = FTConvert.convertMoToSelectedUnit(val, SharedResources._f2565_);
                                    string sval = operating_value_to_string(val);

                                    // The unit suffix is appended only when _f2570_ is set;
                                    // otherwise the label is just the prefix and the number, such
                                    // as "p=12.3".
                                    string u = SharedResources._f2570_ ? " " + FTConvert._f3037_(SharedResources._f2565_) : "";

                                    PointD dblc = new PointD(c.Center.X, y);
                                    _f28e3_(g, bgraph, zoom, 1.00,
                                    (8.0 * oz), pt, "p" + sval + u,
                                    dblc, alx, aly, backColor, Color.Black);

                                    y += dist;
                                }
                                
                                // Print mass-/volume flow rate values
                                if (SharedResources._f255d_ == FTCircuit._f2027_.All || (SharedResources._f255d_ == FTCircuit._f2027_.Individual && c._f2b0a_))
                                if (p is FTParameterReal && p.name == (hydr ? "q" : "m_dot"))
                                {
                                    // Hydraulic flow reads parameter "q" in unit _f2567_, and
                                    // pneumatic flow reads "m_dot" in unit _f2566_. Both are
                                    // labelled with the prefix "q".
                                    var selUnit = (hydr) ? SharedResources._f2567_ : SharedResources._f2566_;
                                    string unit = FTConvert._f303d_(selUnit);
                                    double val = ((FTParameterReal)p).GetValue(unit);

                                    string sval = operating_value_to_string(val);

                                    PointD dblc = new PointD(c.Center.X, y);
                                    string u = SharedResources._f2570_ ? " " + unit : "";
                                    _f28e3_(g, bgraph, zoom, 1.00,
                                    (8.0 * oz), pt, "q" + sval + u,
                                    dblc, alx, aly, backColor, Color.Black);

                                    y += dist;
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region Paint 'U' and 'I' values on electrical connectors
            // The electrical pass runs when the voltage or current mode is not None. Unlike the
            // fluid pass, it does not skip unconnected connectors.
            if (SharedResources._f255f_ != FTCircuit._f2027_.None || SharedResources._f2560_ != FTCircuit._f2027_.None)
            {
                double oz = (zoom < 1.0) ? zoom : 1.0 + (zoom - 1.0) / 2;
                foreach (FTConnector c in this)
                {
                    try
                    {
                        if (c.connection != null && c.connection.Parameter != null
                        && c.connection.component._f26c6_ != ObjectType.Ground)
                            if (c.Center.Y >= c.connection.Center.Y && FTCompare._f2fec_(c.Center, c.connection.Center) < 48) continue;
                    }
                    catch { }

                    if (c._f1d68_ == _c297_.Electric)
                    {
                        // cn supplies the values, while c still supplies the label position and
                        // alignment. On a Terminal component with a connection, the values come
                        // from the partner connector.
                        FTConnector cn = c;
                        double i_factor = 1.0;
                        if (_f26c6_ == ObjectType.Terminal && c.connection != null)
                        {
                            cn = c.connection;
                            // The current read from the partner connector is negated, so a reading
                            // of 2 on the partner is shown as -2 here.
                            i_factor = -1.0;
                        }
                        Color backColor = Color.FromArgb(192, Color.FromKnownColor(KnownColor.Window));
                        // A connector whose value source has no parameters gets no label.
                        if (cn.Parameter != null)
                        {
                            ComponentGraphics._f273a_ alx = c.Center.X > GraphProps.center.X ? ComponentGraphics._f273a_.Right : ComponentGraphics._f273a_.Left;
                            ComponentGraphics._f273b_ aly = c.Center.Y > GraphProps.center.Y ? ComponentGraphics._f273b_.Top : ComponentGraphics._f273b_.Bottom;

                            double dist = oz * ((aly == ComponentGraphics._f273b_.Top) ? 12 : -12) / zoom;
                            double y = c.Center.Y;

                            foreach (FTParameter p in cn.Parameter)
                            {
                                // Print voltage values
                                if (SharedResources._f255f_ == FTCircuit._f2027_.All || (SharedResources._f255f_ == FTCircuit._f2027_.Individual && c._f2b09_))
                                if (p is FTParameterReal && p.name == "v")
                                {
                                    // Voltage is stored under the name "v" but labelled with the
                                    // prefix "U", in the unit chosen by default_U_unit.
                                    string unit = FTConvert._f304f_(SharedResources.default_U_unit);
                                    double val = ((FTParameterReal)p).GetValue(unit);
                                    string sval = operating_value_to_string(val);

                                    string u = SharedResources._f2570_ ? " " + unit : "";

                                    PointD dblc = new PointD(c.Center.X, y);
                                    _f28e3_(g, bgraph, zoom, 1.00,
                                    (8.0 * oz), pt, "U" + sval + u,
                                    dblc, alx, aly, backColor, Color.Black);

                                    y += dist;
                                }
                                
                                // Print current flow values
                                if (SharedResources._f2560_ == FTCircuit._f2027_.All || (SharedResources._f2560_ == FTCircuit._f2027_.Individual && c._f2b0a_))
                                if (p is FTParameterReal && p.name == "i")
                                {
                                    string unit = FTConvert._f3049_(SharedResources.default_I_unit);
                                    // i_factor is 1 except in the Terminal case, where it flips
                                    // the sign.
                                    double val = ((FTParameterReal)p).GetValue(unit) * i_factor;
                                    string sval = operating_value_to_string(val);

                                    PointD dblc = new PointD(c.Center.X, y);
                                    string u = SharedResources._f2570_ ? " " + unit : "";
                                    _f28e3_(g, bgraph, zoom, 1.00,
                                    (8.0 * oz), pt, "I" + sval + u,
                                    dblc, alx, aly, backColor, Color.Black);

                                    y += dist;
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region Paint 'L' and 'H' values on digital connectors
            // The digital pass is gated by a single mode, and only _f2b09_ matters under
            // Individual mode.
            if (SharedResources._f2561_ != FTCircuit._f2027_.None)
            {
                double oz = (zoom < 1.0) ? zoom : 1.0 + (zoom - 1.0) / 2;
                foreach (FTConnector c in this)
                {
                    try
                    {
                        if (c.connection != null && c.connection.Parameter != null
                        && c.connection.component._f26c6_ != ObjectType.Ground)
                            if (c.Center.Y >= c.connection.Center.Y && FTCompare._f2fec_(c.Center, c.connection.Center) < 48) continue;
                    }
                    catch { }

                    if (c._f1d68_ == _c297_.Digital)
                    {
                        FTConnector cn = c;
                        // The Terminal redirection works as in the electrical pass, but without
                        // any sign change.
                        if (_f26c6_ == ObjectType.Terminal && c.connection != null) cn = c.connection;
                        Color backColor = Color.FromArgb(192, Color.FromKnownColor(KnownColor.Window));
                        if (cn.Parameter != null)
                        {
                            ComponentGraphics._f273a_ alx = c.Center.X > GraphProps.center.X ? ComponentGraphics._f273a_.Right : ComponentGraphics._f273a_.Left;
                            ComponentGraphics._f273b_ aly = c.Center.Y > GraphProps.center.Y ? ComponentGraphics._f273b_.Top : ComponentGraphics._f273b_.Bottom;

                            // y is never advanced here, because each digital connector is expected
                            // to show at most one "Value" label.
                            double y = c.Center.Y;

                            foreach (FTParameter p in cn.Parameter)
                            {
                                if (SharedResources._f2561_ == FTCircuit._f2027_.All || (SharedResources._f2561_ == FTCircuit._f2027_.Individual && c._f2b09_))
                                if (p is _c19a_ && p.name == "Value")
                                {
                                    // The label is the text "Hi" or "Lo" from IsSet, with no
                                    // number and no unit.
                                    string unit = ((_c19a_)p).IsSet() ? "Hi" : "Lo";

                                    PointD dblc = new PointD(c.Center.X, y);
                                    _f28e3_(g, bgraph, zoom, 1.00,
                                    (8.0 * oz), pt, unit,
                                    dblc, alx, aly, backColor, Color.Black);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns "=" followed by a number rounded more coarsely as its magnitude grows, or
        /// "&gt;0"/"&lt;0" with no "=" for tiny nonzero values. Every branch except the last
        /// formats with SharedResources._f3a_. The last branch uses the current culture and then
        /// swaps commas for dots. Any exception yields an empty string.
        /// </summary>
        private static string operating_value_to_string(double val)
        {
            NumberFormatInfo uic;
            string s;
            try
            {
                uic = SharedResources._f3a_;
                s = "=";
                // The tiers are: magnitude strictly between 1e-7 and 1e-4 gives a sign only
                // (0.00005 → ">0"); below 0.001, five decimals with G7 (0 → "=0"); below 1, three
                // decimals with G5 (0.5678 → "=0.568"); val < 100 or magnitude above 1e10, G3
                // (47.891 → "=47.9", -1234.5 → "=-1.23E+03"); otherwise one decimal (1234.56 →
                // "=1234.6").
                if (Math.Abs(val) < 0.0001 && Math.Abs(val) > 1E-7) s = (val > 0) ? ">0" : "<0";
                else
                if (Math.Abs(val) < 0.001) s += string.Format(uic, "{0:G7}", Math.Round(val, 5));
                else
                if (Math.Abs(val) < 1.0) s += string.Format(uic, "{0:G5}", Math.Round(val, 3));
                else
                if (val < 100.0 || Math.Abs(val) > 1E10) s += string.Format(uic, "{0:G3}", Math.Round(val, 2));
                else s += Math.Round(val, 1).ToString().Replace(",", ".");
            }
            catch
            {
                return "";
            }
            return s;
        }

        /// <summary>
        /// Draws two centred lines of attribute text, a first line at p1 and a second at p2, on a
        /// transparent background with font 8 * zoom. OPCMode is checked first, then DDEMode;
        /// otherwise the EZP settings are shown. Any exception abandons the remaining text
        /// silently.
        /// </summary>
        private void PrintAttribute(Graphics g, _c14b_ bgraph, double zoom, double font_size, PointD p1, PointD p2, Point pt)
        {
            try
            {
                if (_f2633_._f2a1f_("OPCMode"))
                {
                    string opc_server = _f2633_._f2a22_("OPC_SERVER");
                    // Each key is tried plain, then with a "1" suffix. The first line falls back
                    // to a fixed word, while the second line is simply omitted when both keys are
                    // empty.
                    if (string.IsNullOrEmpty(opc_server)) opc_server = _f2633_._f2a22_("OPC_SERVER1");
                    if (string.IsNullOrEmpty(opc_server)) opc_server = "OPC";
                    _f28e3_(g, bgraph, zoom, font_size, 8.0 * zoom, pt, opc_server, p1,
                    ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center,
                    Color.Transparent, Color.Black, false, false, false);
                    string opc_item = _f2633_._f2a22_("OPC_ITEM");
                    if (string.IsNullOrEmpty(opc_item)) opc_item = _f2633_._f2a22_("OPC_ITEM1");
                    if (!string.IsNullOrEmpty(opc_item))
                        _f28e3_(g, bgraph, zoom, font_size, 8.0 * zoom, pt, opc_item, p2,
                        ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center,
                        Color.Transparent, Color.Black, false, false, false);
                }
                else
	            if (_f2633_._f2a1f_("DDEMode"))
                {
                    string dde_topic = _f2633_._f2a22_("DDE_TOPIC");
                    if (string.IsNullOrEmpty(dde_topic)) dde_topic = _f2633_._f2a22_("DDE_TOPIC1");
                    if (string.IsNullOrEmpty(dde_topic)) dde_topic = "DDE";
                    // A non-empty shared prefix is joined to the topic with "::".
                    if (!string.IsNullOrEmpty(SharedResources.dde_prefix)) dde_topic = SharedResources.dde_prefix + "::" + dde_topic;
                    _f28e3_(g, bgraph, zoom, font_size, 8.0 * zoom, pt, dde_topic, p1,
                    ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center,
                    Color.Transparent, Color.Black, false, false, false);
                    string dde_name = _f2633_._f2a22_("DDE_NAME");
                    if (string.IsNullOrEmpty(dde_name)) dde_name = _f2633_._f2a22_("DDE_NAME1");
                    if (!string.IsNullOrEmpty(dde_name))
                        _f28e3_(g, bgraph, zoom, font_size, 8.0 * zoom, pt, dde_name, p2,
                        ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center,
                        Color.Transparent, Color.Black, false, false, false);
                }
                else
                {
                    Int32 port, auto;
                    // The port line is drawn only when both EZP_COM and EZP_COM_AUTO can be read.
                    if (_f2633_._f2a21_("EZP_COM", out port) && _f2633_._f2a21_("EZP_COM_AUTO", out auto))
                    {
                        // Ports below 256 get "COM ", others "DEV ". A port below 1 switches to
                        // the automatic value: port 0 with auto 3 shows "COM 3 (Auto)", and with
                        // auto 0 just "Auto".
                        string s = (port < 256 ? "COM " : "DEV ") + port.ToString();
                        if (port < 1) s = (auto > 0 ? ((auto < 256 ? "COM " : "DEV ") + auto.ToString() + " (Auto)") : "Auto");
                        _f28e3_(g, bgraph, zoom, font_size, 8.0 * zoom, pt, s, p1,
                        ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center,
                        Color.Transparent, Color.Black, false, false, false);
                    }

                    Int32 mod;
                    if (_f2633_._f2a21_("EZP_MOD", out mod))
                    {
                        // Module and port are stored zero-based but shown one-based: EZP_MOD 0 and
                        // EZP_BYTE 2 show "Module 1  -  Port 3". Without EZP_BYTE the text ends in
                        // "Analog".
                        mod++;
                        string s = "Module " + mod.ToString();
                        Int32 bit;
                        if (_f2633_._f2a21_("EZP_BYTE", out bit))
                        {
                            bit++;
                            s += "  -  Port " + bit.ToString();
                        }
                        else s += "  -  Analog";
                        _f28e3_(g, bgraph, zoom, font_size, 8.0 * zoom, pt, s, p2,
                        ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center,
                        Color.Transparent, Color.Black, false, false, false);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Creates a new brush on each call, so disposing it is up to the caller. The colour falls
        /// back to red when the key for the current connected state cannot be read.
        /// </summary>
        private SolidBrush ValueBrush()
        {
            bool conn = _f2633_._f2a1f_("connected");
            Color col = Color.Red;
            Int32 val;
            // The stored integer packs red in the low byte, green in the next and blue in the
            // third, so 0x00FF00 gives pure green. Any top byte is ignored and alpha stays 255.
            if (_f2633_._f2a21_(conn ? "connected_col" : "disconnected_col", out val)) 
                col = Color.FromArgb((int)(val & 0x000000FF), (int)((val & 0x0000FF00) >> 8), (int)((val & 0x00FF0000) >> 16));
            return new SolidBrush(col);
        }

        /// <summary>
        /// Returns the four corners of a box for slot bit, in the order outer-left +y, left -y,
        /// right -y, right +y. The box is placed around the centre of the rectangle from _f2768_.
        /// Every local offset goes through _f26cc_ with GraphProps.rotation before it is added. If
        /// anything throws, the unset corners stay at (0,0).
        /// </summary>
        public PointF[] GetBoundsToCenter_X(
        int bit, double y_factor, double amplitude, double font_size, double zoom, 
        double xs, double ys, bool pos_neg)
        {
            PointF[] pp = new PointF[4];
            try
            {
                // Before scaling, with amplitude 1 and _f0_ 1, xi = 6 and xo = 6, which gives a
                // 12-unit wide box around c. A larger amplitude widens only its right side.
                double xi = 6.0 * GraphProps._f0_;
                double xo = 12.0 * amplitude * GraphProps._f0_ - xi;
                double yi = 6.0 * GraphProps._f1_;

                yi *= zoom * font_size;
                xi *= zoom * font_size;
                xo *= zoom * font_size;

                // The anchor is the integer centre of the _f2768_ rectangle, because the integer
                // division truncates odd widths and heights.
                Rectangle ext = GraphProps._f2768_(xs, ys, font_size);
                PointD cpoint = new PointD(ext.Left + ext.Width / 2, ext.Top + ext.Height / 2);

                PointD[] cpts = new PointD[4];
                cpts[0] = cpts[1] = cpts[2] = cpts[3] = cpoint;

                // The slot offset is 18 units per bit, starting at -63: bit 0 gives -63, and bit 4
                // gives 9, before scaling by font_size, _f0_ and zoom.
                double c = 18 * bit - 72 + 9;

                c *= font_size * GraphProps._f0_ * zoom;

                // With pos_neg, the slot shifts 9 units further right (bit 4 gives 18), and the
                // right edge becomes 12 * amplitude - 15 instead of 12 * amplitude - 6.
                if (pos_neg)
                {
                    c = (18 * bit - 72 + 18) * font_size * GraphProps._f0_ * zoom;
                    xo = (12.0 * amplitude * GraphProps._f0_ - 15.0 * GraphProps._f0_) * zoom * font_size;
                }

                // f is the vertical offset of the box centre: 15 units per y_factor, scaled like
                // yi.
                double f = 15.0 * y_factor * font_size;
                f *= GraphProps._f1_ * zoom;

                // With pos_neg, the left edge lies exactly at c rather than at c - xi.
                if (pos_neg)
                {
                    cpts[0].Offset(_f26cc_(this.GraphProps.rotation, new PointD(c, yi + f)));
                    cpts[1].Offset(_f26cc_(this.GraphProps.rotation, new PointD(c, (-yi) + f)));
                }
                else
                {
                    cpts[0].Offset(_f26cc_(this.GraphProps.rotation, new PointD(-xi + c, yi + f)));
                    cpts[1].Offset(_f26cc_(this.GraphProps.rotation, new PointD(-xi + c, (-yi) + f)));
                }
                cpts[2].Offset(_f26cc_(this.GraphProps.rotation, new PointD(xo + c, (-yi) + f)));
                cpts[3].Offset(_f26cc_(this.GraphProps.rotation, new PointD(xo + c, yi + f)));

                pp[0] = cpts[0].ToFloat();
                pp[1] = cpts[1].ToFloat();
                pp[2] = cpts[2].ToFloat();
                pp[3] = cpts[3].ToFloat();
            }
            catch { }
            return pp;
        }

        /// <summary>
        /// Divides the GraphProps extent into dim2 + 1 slots of width l, measured in unzoomed
        /// units, and returns the rotated box for slot bit in the same corner order as the overload
        /// above.
        /// </summary>
        public PointF[] GetBoundsToCenter_X(
        int dim2, int bit, double y_factor, double amplitude, double font_size, double zoom,
        double xs, double ys)
        {
            PointF[] pp = new PointF[4];
            try
            {
                double xw = GraphProps.extent.Height / zoom;
                double xh = GraphProps.extent.Width / zoom;
                // Example: an extent width of 80 at zoom 1 with dim2 = 3 gives l = 20.
                double l = xh / (dim2 + 1);
                // The vertical unit is the extent height divided by 3.7 and rounded, so a height
                // of 74 gives 20.
                double xs2 = Math.Round(xw / 3.7);

                // Half-sizes follow the slot width: for l = 20, xi = yi + 2 ≈ 8.67 before the
                // _f0_/_f1_ and zoom * font_size scaling.
                double xi = (l / 3.0 + 2.0) * GraphProps._f0_;
                double xo = (l / 3.0 + 2.0) * 2.0 * amplitude * GraphProps._f0_ - xi;
                double yi = l / 3.0 * GraphProps._f1_;

                yi *= zoom * font_size;
                xi *= zoom * font_size;
                xo *= zoom * font_size;

                Rectangle ext = GraphProps._f2768_(xs, ys, font_size);
                PointD cpoint = new PointD(ext.Left + ext.Width / 2, ext.Top + ext.Height / 2);

                PointD[] cpts = new PointD[4];
                cpts[0] = cpts[1] = cpts[2] = cpts[3] = cpoint;

                // Example: with l = 20 and dim2 = 3, the centres fall at -10, 10 and 30 for bits
                // 0, 1 and 2.
                double c = l * bit - (double)(dim2 * l / 2) + l;
                c *= font_size * GraphProps._f0_ * zoom;

                double f = xs2 * y_factor * font_size;
                f *= GraphProps._f1_ * zoom;

                cpts[0].Offset(_f26cc_(this.GraphProps.rotation, new PointD(-xi + c, yi + f)));
                cpts[1].Offset(_f26cc_(this.GraphProps.rotation, new PointD(-xi + c, (-yi) + f)));
                cpts[2].Offset(_f26cc_(this.GraphProps.rotation, new PointD(xo + c, (-yi) + f)));
                cpts[3].Offset(_f26cc_(this.GraphProps.rotation, new PointD(xo + c, yi + f)));

                pp[0] = cpts[0].ToFloat();
                pp[1] = cpts[1].ToFloat();
                pp[2] = cpts[2].ToFloat();
                pp[3] = cpts[3].ToFloat();

            }
            catch { }
            return pp;
        }

        /// <summary>
        /// Returns a single rotated point offset from the _f2768_ centre, or (0,0) if anything
        /// throws.
        /// </summary>
        public PointF GetBoundsToCenter_X(
        int dim2, int bit, double no, double font_size, double zoom,
        double xs, double ys)
        {
            PointF p = new PointF();
            try
            {

                double xi = 6.0 * GraphProps._f0_;
                double xo = 12.0 * GraphProps._f0_ - xi;
                double yi = 6.0 * GraphProps._f1_;

                yi *= zoom * font_size;
                xi *= zoom * font_size;
                xo *= zoom * font_size;

                Rectangle ext = GraphProps._f2768_(xs, ys, font_size);
                PointD cpoint = new PointD(ext.Left + ext.Width / 2, ext.Top + ext.Height / 2);

                PointD pt = cpoint;

                // The horizontal offset is 34 units per step of no.
                double c = 34.0 * no * font_size * GraphProps._f0_ * zoom;

                // The vertical offset is 32 units per bit, with a start that depends on dim2: dim2
                // = 2 puts bit 0 at 8 and bit 1 at 40.
                double f = 32 * bit - dim2 * 18 + 44;
                f *= font_size * GraphProps._f1_ * zoom;

                pt.Offset(_f26cc_(this.GraphProps.rotation, new PointD(c, f)));

                p = pt.ToFloat();
            }
            catch { }
            return p;
        }

        #endregion

        #region Private Helper Methods
        /// <summary>
        /// Returns false as soon as a flagged attribute matches name and has a non-null _f2a30_
        /// whose GraphProps.visible is true. It returns true otherwise, including when _f2ae9_ is
        /// null.
        /// </summary>
        private bool HasNoVisibleConnection(string name)
        {
            bool rc = true;
            if (_f2ae9_ != null)
                foreach (ComponentAttribute attrib in _f2ae9_)
                    if (attrib._f2a31_)
                    {
                        // Flagged attribute names must be at least as long as
                        // FTConst.cn_entry_name, because Substring throws otherwise and nothing
                        // here catches it.
                        string aname = attrib.name.Substring(FTConst.cn_entry_name.Length);
                        
                        if (aname == name && attrib._f2a30_ != null)
                            if (attrib._f2a30_.GraphProps.visible)
                            {
                                rc = false;
                                break;
                            }
                    }
            return rc;
        }

        /// <summary>
        /// Draws one segment given in local coordinates. Each end is scaled by _f0_/_f1_ about
        /// GraphProps.center, zoomed, shifted by pt, and rotated about the shifted centre.
        /// </summary>
        private void _f2945_(
		    Graphics g, _c14b_ bgraph, double zoom, Point pt, 
    	    Pen pen,
		    double x1, double y1, double x2, double y2)
        {
            try
            {
                double rad = GraphProps.rotation;
                double dx = GraphProps.center.X * zoom;
                double dy = GraphProps.center.Y * zoom;

                double zx = GraphProps._f0_;
                double zy = GraphProps._f1_;
                double itx = pt.X;
                double ity = pt.Y;

                PointD pcenter = new PointD(dx + itx, dy + ity);

                // porg = centre * zoom * (1 - scale) keeps the centre fixed under scaling. With
                // centre X 100, zoom 1 and _f0_ 2, porg.X = -100, so x 100 maps back to 100.
                PointD porg = new PointD(dx - dx * zx, dy - dy * zy);

                PointD p1 = new PointD(porg.X + x1 * zoom * zx + itx, porg.Y + y1 * zoom * zy + ity);
                PointD p2 = new PointD(porg.X + x2 * zoom * zx + itx, porg.Y + y2 * zoom * zy + ity);
                p1.RotateAt(pcenter, rad);
                p2.RotateAt(pcenter, rad);
                if (bgraph != null) bgraph.AddLine(pen, p1.ToFloat(), p2.ToFloat());
                else g.DrawLine(pen, p1.ToFloat(), p2.ToFloat());
            }
            catch { }
        }

        /// <summary>
        /// The points are used as already scaled. They are only shifted by pt and rotated, skipping
        /// rotation when _f2fe1_ holds for the angle. They are drawn only into bgraph; with a null
        /// bgraph the buffer is filled but nothing is drawn.
        /// </summary>
        private Point[] DrawPointList(
            Graphics g, _c14b_ bgraph, double zoom, Point pt, 
            Pen pen, List<PointF> points, Point[] buffer)
        {
            try
            {
                double rad = GraphProps.rotation;

                double dx = GraphProps.center.X * zoom;
                double dy = GraphProps.center.Y * zoom;

                double itx = pt.X;
                double ity = pt.Y;

                PointD pcenter = new PointD(dx + itx, dy + ity);

                // The caller's buffer is reused when its length matches and replaced otherwise, so
                // callers must keep the returned array to benefit from reuse.
                if (buffer.Length != (points.Count)) buffer = new Point[points.Count];

                int j = 0;
                foreach (PointF p1 in points)
                {
                    PointD p = new PointD((double)(p1.X + itx), (double)(p1.Y + ity));
                    if (!FTCompare._f2fe1_(rad)) p.RotateAt(pcenter, rad);
                    buffer[j++] = p.ToInt();
                }

                if (bgraph != null) bgraph._f2b86_(pen, buffer);
            }
            catch { }

            return buffer;
        }

        /// <summary>
        /// Appends p to the list, unless p repeats the last point or the last point can be replaced
        /// by p. Merging needs at least three points already in the list, and any exception simply
        /// appends p.
        /// </summary>
        private static void AddElement(List<Point> points, Point p)
        {
            double ds = 0.25;
            try
            {
                int c = points.Count;
                // Example of the vertical rule: with (0,0), (0,5) and (0,10) stored, p = (0,20)
                // continues the run in the same direction and replaces (0,10).
                if (c > 0 && points[c - 1] == p) return;
                if (c > 2)
                {
                    PointF lxye = (PointF)points[c - 1];
                    PointF sxys = (PointF)points[c - 2];
                    if (Math.Abs(sxys.X - lxye.X) < ds && Math.Abs(lxye.X - p.X) < ds)
                    {
                        if (sxys.Y <= lxye.Y && lxye.Y <= p.Y) { points[c - 1] = p; return; }
                        else
                        if (sxys.Y >= lxye.Y && lxye.Y >= p.Y) { points[c - 1] = p; return; }
                    }
                    if (Math.Abs(sxys.Y - lxye.Y) < ds && Math.Abs(lxye.Y - p.Y) < ds)
                    {
                        if (sxys.X <= lxye.X && lxye.X <= p.X) { points[c - 1] = p; return; }
                        else
                        if (sxys.X >= lxye.X && lxye.X >= p.X) { points[c - 1] = p; return; }
                    }

                    // The general test projects the last point onto the line from the second-last
                    // point to p. It merges when the deviation times dx is under 0.25. For (0,0),
                    // (5,1), (10,0) that product is 10, so p is appended.
                    double dx = p.X - sxys.X;
                    if (Math.Abs(dx) > 0.0001)
                    {
                        double dy = p.Y - sxys.Y;
                        double m = dy / dx;
                        double l = lxye.X - sxys.X;
                        double lp = sxys.Y + m * l;
                        if (Math.Abs((lp - lxye.Y) * dx) < ds) { points[c - 1] = p; return; }
                    }
                }
            }
            catch { }
            points.Add(p);
        }

        /// <summary>
        /// Thins integer points by collinearity, carrying state between calls in history, npt and
        /// qp. Every append resets npt and qp. A near-vertical run that reverses direction falls
        /// straight through to the append.
        /// </summary>
        private void AddSimplifiedPoint(List<Point> points, Point p, Point[] history, 
        ref int npt, ref double qp)
        {
            try
            {
                int sc = points.Count;
                if (sc > 2)
                {
                    // Coordinates are integers, so an X difference below 0.4 means equal X.
                    float dsT = 0.4f;
                    Point lxye = points[sc - 1];
                    Point sxys = points[sc - 2];

                    if (Math.Abs(sxys.X - lxye.X) < dsT && Math.Abs(lxye.X - p.X) < dsT)
                    {
                        if ((sxys.Y <= lxye.Y && lxye.Y <= p.Y) || (sxys.Y >= lxye.Y && lxye.Y >= p.Y))
                        {
                            points[sc - 1] = p;
                            npt = 0;
                            qp = 0.0;
                            return;
                        }
                    }
                    else
                    if (npt < (history.Length - 1))
                    {
                        history[npt] = lxye; 
                        npt++;

                        bool colinear = false;
                        double dy = (double)p.Y - (double)sxys.Y;
                        double dx = (double)p.X - (double)sxys.X;
                        double m = dy / dx;

                        for (int i = 0; i < npt; i++)
                        {
                            double py = (double)history[i].Y;
                            // A point lying between the end Ys has its deviation divided by
                            // max(|m|/2, 1), which tolerates more on steep lines. With m = 6, a
                            // deviation of 1.0 becomes 0.33, which is under 0.4.
                            double l = (sxys.Y <= py && py <= p.Y || sxys.Y >= py && py >= p.Y)
                            ? Math.Max(Math.Abs(m / 2.0), 1.0) : 1.0;
                            double y1 = (double)history[i].X - (double)sxys.X;
                            double yp = (double)sxys.Y + m * y1;
                            double pr = (yp - py) / l;
                            // Despite its name, colinear becomes true when some remembered point
                            // deviates too far. That forces p to be appended as a new vertex.
                            if (Math.Abs(pr) > dsT) { colinear = true; break; }
                        }

                        if (!colinear)
                        {
                            points[sc - 1] = p;
                            return;
                        }
                    }
                    else
                    {
                        // Once history is full, only the last point is tested, and each
                        // replacement adds its deviation to qp. Merging stops once the running
                        // total reaches 0.4.
                        double dy = (double)p.Y - (double)sxys.Y;
                        double dx = (double)p.X - (double)sxys.X;
                        double m = dy / dx;
                        double l = (sxys.Y <= lxye.Y && lxye.Y <= p.Y || sxys.Y >= lxye.Y && lxye.Y >= p.Y)
                        ? Math.Max(Math.Abs(m / 2.0), 1.0) : 1.0;
                        double y1 = (double)lxye.X - (double)sxys.X;
                        double yp = (double)sxys.Y + m * y1;
                        double pr = Math.Abs(yp - lxye.Y) / l;
                        if (qp + pr < dsT)
                        {
                            points[sc - 1] = p;

                            qp += pr;
                            return;
                        }
                    }
                }
            }
            catch { }
            points.Add(p);
            npt = 0; qp = (double)0;
        }

        /// <summary>
        /// Draws polyline pd after adding draw_offset to each X. Points are scaled about the extent
        /// centre, zoomed, shifted by pt and rotated about GraphProps.center. Barrier rectangles
        /// are then filled over the line when at least two points remain.
        /// </summary>
        private void _f294d_(Graphics g, _c14b_ bgraph, double zoom, double draw_offset,
        List<RectangleD> barriers, Point pt, Pen pen, List<PointD> pd)
        {
            try
            {
                double rad = GraphProps.rotation;
                double dorgx = GraphProps.origin.X * zoom;
                double dorgy = GraphProps.origin.Y * zoom;
                double extx = GraphProps.extent.Width * zoom;
                double exty = GraphProps.extent.Height * zoom;

                double dx = GraphProps.center.X * zoom;
                double dy = GraphProps.center.Y * zoom;

                double zx = GraphProps._f0_;
                double zy = GraphProps._f1_;

                double itx = pt.X;
                double ity = pt.Y;

                PointD pcenter = new PointD(dx + itx, dy + ity);

                PointD porg = new PointD(dorgx + extx / 2.0 - extx / 2.0 * zx, dorgy + exty / 2.0 - exty / 2.0 * zy);

                // The point list belongs to GraphProps.pl and is cleared and refilled on every
                // call, so its contents are valid only until the next call.
                List<Point> lp = GraphProps.pl.dp_pt;
                lp.Clear();

                double offs = porg.X + itx;
                double zoomx = zoom * zx;
                double offs2 = porg.Y + ity;
                double zoomy = zoom * zy;

                // The sentinel means the first rotated point is kept unless it lands exactly on
                // (-1000,-1000).
                Point plast = new Point(-1000, -1000); 
                // Unrotated paths are thinned with AddSimplifiedPoint and a 10-slot history.
                // Rotated paths only drop consecutive duplicate pixels.
                if (FTCompare._f2fe1_(rad))
                {
                    Point[] history = new Point[10];
                    int npt = 0;
                    double qp = 0;

                    foreach (PointD p in pd) AddSimplifiedPoint(lp, new PointD(offs + (p.X + draw_offset) * zoomx, offs2 + p.Y * zoomy).ToInt(), history, ref npt, ref qp);
                }
                else
                {
                    foreach (PointD p in pd)
                    {
                        PointD f = new PointD(offs + (p.X + draw_offset) * zoomx, offs2 + p.Y * zoomy);
                        f.RotateAt(pcenter, rad);
                        Point fi = f.ToInt();
                        if (fi != plast) { lp.Add(fi); plast = fi; }
                    }
                }

                if (lp.Count > 1)
                {
                    Point[] cpline = lp.ToArray();
                    if (bgraph != null) bgraph._f2b86_(pen, cpline);
                    else g.DrawLines(pen, cpline);

                    // Each barrier gets the same scale and offset as the path, plus 1 in width and
                    // height. It is filled dark grey into bgraph or light grey onto g, and drawn
                    // as a rotated polygon when the angle is not zero.
                    foreach (RectangleD p in barriers)
                    {
                        PointD p1 = new PointD(offs + (p.X + draw_offset) * zoomx, offs2 + p.Y * zoomy);
                        PointD p2 = new PointD(offs + (p.X + p.Width + draw_offset) * zoomx, offs2 + (p.Y + p.Height) * zoomy);

                        RectangleD brect = new RectangleD(p1.X, p1.Y, p2.X - p1.X + 1.0, p2.Y - p1.Y + 1.0);
                        if (FTCompare._f2fe1_(rad))
                        {
                            if (bgraph != null) bgraph._f2b8e_(SharedResources._f25d9_(Color.DarkGray), brect.ToRectangle());
                            else g.FillRectangle(SharedResources._f25d9_(Color.LightGray), brect.ToRectangle());
                        }
                        else
                        {
                            Point[] points = FTObject.PointRotate(brect.ToRectangle(), pcenter.ToInt(), rad);
                            if (bgraph != null) bgraph._f2b92_(SharedResources._f25d9_(Color.DarkGray), points);
                            else g.FillPolygon(SharedResources._f25d9_(Color.LightGray), points);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds a double-precision point with the matching rules of FTCompare._f2c54_. The first
        /// point is always added, and a point matching the last one is dropped.
        /// </summary>
        private void _f2951_(List<PointD> list, PointD p)
        {
            int c = list.Count;
            if (c < 1) { list.Add(p); return; }
            if (FTCompare._f2c54_(list[c - 1], p)) return;

            // With at least three points, a p whose Y matches the last two Ys replaces the last
            // point, whichever way X moves.
            if (c > 2)
            if (FTCompare._f2c54_(list[c - 1].Y, p.Y))
            if (FTCompare._f2c54_(list[c - 2].Y, p.Y))
            {
                list[c - 1] = p;
                return;
            }

            // Otherwise p is tested against the line through the last two points, with a 0.0001
            // tolerance on deviation times dx. When _f2fe1_ holds for that segment's dx, the test
            // is skipped and p is appended.
            if (c > 2)
            {
                double dx = list[c - 1].X - list[c - 2].X;
                if (!FTCompare._f2fe1_(dx))
                {
                    double dy = list[c - 1].Y - list[c - 2].Y;
                    double m = dy / dx;
                    double l = p.X - list[c - 2].X;
                    double yp = list[c - 2].Y + m * l;
                    if (Math.Abs((yp - p.Y) * dx) < 0.0001) 
                    { list[c - 1] = p; return; }
                }
            }

            list.Add(p);
        }
        #endregion
    }
}
