/*
 * Models one schematic component: its connectors, graphics layers, model parameters, grouping
 * links and a native measuring interface. Boolean predicates classify it by object type, model
 * name and visibility. Other methods act on the connection graph: one joins two wires that meet at
 * this component into a single line between their far ends, and one recursively pushes this
 * component's orientation style to connected or pin-sharing parts, marking each other circuit it
 * touches exactly once through a shared dictionary. The rest evaluate output-parameter expressions
 * into layer animation values, count position layers into model parameters, and build label,
 * bracket and arrow shapes into a graphics layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace GalriVia
{
    public partial class FTComponent : FTObject, System.Collections.IEnumerable
    {
        private const int MAX_NUM_LEVEL2_PIN_ITEMS = 10000;

        public bool _f26d0_;
        /// <summary>
        /// Thin wrapper over the public field; the designation setter sets it to true, but nothing
        /// here resets it to false.
        /// </summary>
        public bool changed
        {
            get { return _f26d0_; }
            set { _f26d0_ = value; }
        }
        private string designation_;

        /// <summary>
        /// The setter raises the changed flag only when the new string differs from the stored one,
        /// so assigning an equal value leaves the flag untouched.
        /// </summary>
        public string _f56b_
        {
            get { return designation_; }
            set {
                if (designation_ != value) {
                    changed = true;
                    designation_ = value;
                }
            }
        }
        private bool _f2a96_ = true;
        public string _f26e1_;
        public bool _f26e2_;
        public bool _f26e3_;
        public _c128_ _f26fb_;
        public long _f2719_;
        public string _f271a_;
        public List<_c135_> _f392e_ = null;

        public FTCircuit._cee_<FTComponent> _f2a35_ = null;
        public FTComponent GroupParent = null;
        public FTComponent _f2a36_;
        public FTCircuit._cee_<FTComponent> _f2a37_ = null;
        public long _f2a38_;
        public List<FTComponent> _f2a39_ = null;
        private FTComponent _f2a3a_;
        public bool _f2a4b_ = false;
        public bool is_cross_reference_object = false;
        public bool _f2a4d_ = false;
        public bool _f2a4e_ = false;
        public FTObject _f2a75_ = null;
        public _c137_ _f2a86_ = new _c137_();
        public ComponentGraphics GraphProps = new ComponentGraphics();
        public _c132_ _f2633_ = new _c132_();
        private string _f2632_;
        /// <summary>
        /// Builds an identifier from "O" plus the ID, then an underscore and a name with '.' and
        /// '+' replaced by '_'. _f26c5_ is preferred, MoName is the fallback, and the bare "O" + ID
        /// is used when both are empty; e.g. ID 12 with only MoName "ET.Relay.K1" gives
        /// "O12_ET_Relay_K1".
        /// </summary>
        public string _f2631_
        {
            get {
                if (!string.IsNullOrEmpty(_f26c5_))
                    return "O" + ID.ToString() + "_" + _f26c5_.Replace(".", "_").Replace("+", "_");
                else if (!string.IsNullOrEmpty(_f2633_.MoName))
                    return "O" + ID.ToString() + "_" + _f2633_.MoName.Replace(".", "_").Replace("+", "_");
                return "O" + ID.ToString();
            }
        }
        public _c143_ _e13c_ = new _c143_();
        public _c134_ _f2ade_ = null;
        public Dictionary<string, string> Slots;
        public _c142_ DKI = null;
        public _c13a_ Terminal = null;
        public _c13b_ TerminalStrip = null;
        public _f2e12_ _f2ae6_ = _f2e12_.NW;
        public _c140_ _e139_ = null;
        public _c138_ _f2ae7_ = null;
        public _c13e_ Cable = null;
        public _c13d_ _f2ae8_ = null;
        public List<ComponentAttribute> _f2ae9_;
        public FTComponent _f2645_;
        public List<FTComponent> _f2aeb_ = null;

        /// <summary>
        /// Native entry point called with the C calling convention, so the managed signature must
        /// match the export exactly in count and types of parameters.
        /// </summary>
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern Int32 initMeasuringInstrument(Int32 _f28ff_, Int32 _f2900_, Int32 _f2901_, Double _f2902_, Int32 _f2903_, Int32 _f2904_, Int32 _f2905_, Int32 _f2906_, Int32 _f2907_, Int32 _f2908_);

        /// <summary>
        /// The returned double is meaningful only when the native side leaves the out flag
        /// indicating success; failure is reported through that flag, not through the return value.
        /// </summary>
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern double getMeasuringInstrumentValue(Int32 _f28ff_, Int32 _f2900_, out Int32 failed);

        /// <summary>
        /// The placeholder designation starts with "?", which the wire-joining method treats as an
        /// unset name when picking which line's designation to keep.
        /// </summary>
        public FTComponent(FTObject.ObjectType _f1838_)
        {
            _f26c6_ = _f1838_;
            designation = "?" + ID.ToString();
            DKI = new _c142_();
        }
        /// <summary>
        /// When logo_box is given, this component records it and adds itself to logo_box's child
        /// list, creating the list on first use and skipping a duplicate entry; a null logo_box
        /// behaves like the first constructor.
        /// </summary>
        public FTComponent(FTObject.ObjectType _f1838_, FTComponent logo_box)
        {
            _f26c6_ = _f1838_;
            designation = "?" + ID.ToString();
            DKI = new _c142_();
            if (logo_box != null)
            {
                _f2a3b_ = logo_box;
                if (logo_box._f2a39_ == null)
                    logo_box._f2a39_ = new List<FTComponent>();
                if (!logo_box._f2a39_.Contains(this))
                    logo_box._f2a39_.Add(this);
            }
        }
        /// <summary>
        /// True only when the component is visible, on a layer above zero, not flagged by _f2a4e_
        /// or _f2a57_, not a cross-reference copy, has no _f2a75_ owner, and is a Component or Text
        /// (or has _f2a4b_ set). The next three predicates all require this one.
        /// </summary>
        public bool _f26d2_
        {
            get {
                if (GraphProps.visible && GraphProps.layer > 0 && !_f2a4e_ &&
                    ((_f26c6_ == FTObject.ObjectType.Component || _f2a4b_ || _f26c6_ == FTObject.ObjectType.Text) && !is_cross_reference_object && !_f2a57_)
                    && (_f2a75_ == null))
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Requires _f2719_ below 1 and, when _f2a86_._f2a7f_ is set, _f802_ below 1 as well; so it
        /// can never be true together with the next predicate, which needs _f2719_ above 0.
        /// </summary>
        public bool _f26d3_
        {
            get {
                if (_f26d2_ && (_f2719_ < 1)) {
                    if (_f2a86_._f2a7f_)
                        return _f2a86_._f802_ < 1;
                    return true;
                }
                return false;
            }
        }
        public bool _f26d4_
        {
            get {
                if (_f26d2_ && _f2718_)
                    return _f2719_ > 0;
                return false;
            }
        }
        /// <summary>
        /// With _f2a7f_ set this is the counterpart of the earlier predicate: _f802_ above 0 here,
        /// below 1 there, so at most one of the two holds.
        /// </summary>
        public bool _f26d5_
        {
            get {
                if (_f26d2_ && _f2a86_._f2a7f_)
                    return _f2a86_._f802_ > 0;
                return false;
            }
        }
        /// <summary>
        /// Adds obj to _f2a37_, creating the list with obj as its first item if needed and never
        /// adding it twice; obj always gets this ID in _f2a38_, even when it was already listed.
        /// </summary>
        public void _f26d6_(FTComponent obj)
        {
            if (_f2a37_ == null)
                _f2a37_ = new FTCircuit._cee_<FTComponent> { obj };
            else
            {
                if (!_f2a37_.Contains(obj))
                    _f2a37_.Add(obj);
            }
            obj._f2a38_ = ID;
        }
        /// <summary>
        /// Only components whose first connector is Electric can qualify. Relay-like models and
        /// terminals qualify at once; otherwise connectors are scanned for direction codes 8 (top)
        /// and 2 (bottom), and both together qualify. Any exception yields false.
        /// </summary>
        public bool _f26d7_(bool _f2221_)
        {
            try {
                FTComponent comp = this;
                bool result = false;
                List<FTConnector> list = comp._f2af6_();
                if ((list != null) && (list.Count > 0) && (list[0]._f1d68_ == FTObject._c297_.Electric)) {
                    if (((comp._f2ade_ != null) && comp._f2ade_._f2a27_)
                        || ((comp._f2633_ != null) && (comp._f2633_.MoName != null) && comp._f2633_.MoName.StartsWith("ET.Relay.")))
                        result = true;
                    else if (comp._f26c6_ == ObjectType.Terminal)
                        result = true;
                    else {
                        bool has_con_type8 = false;
                        bool has_con_type2 = false;
                        foreach (FTConnector item in list) {
                            if (item._f2b2c_() == 8)
                                has_con_type8 = true;
                            if (item._f2b2c_() == 2)
                                has_con_type2 = true;
                            // For an _e133_ object one side is enough: a bottom connector when the
                            // flag is false, a top one when it is true; e.g. flag false and
                            // directions [4, 2] returns true at the second connector.
                            if (comp._f26c6_ == ObjectType._e133_) {
                                if ((!_f2221_ && (has_con_type2 == true))
                                    || (_f2221_ && (has_con_type8 == true))) {
                                    result = true;
                                    break;
                                }
                            }
                            if (has_con_type8 && has_con_type2) {
                                result = true;
                                break;
                            }
                        }
                    }
                }
                return result;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Collects this component's _f2a52_() result, always added first even if already present,
        /// plus that of every unowned circuit component whose centre X lies strictly between this
        /// component's left edge and left edge plus width; Y is not checked. Returns true even when
        /// an exception stops the scan early, keeping what was gathered.
        /// </summary>
        public bool _f26da_(FTCircuit circ, List<FTComponent> comps)
        {
            comps.Add(_f2a52_());
            try {
                foreach (FTComponent comp in circ.Components)
                {
                    if (comp._f2a75_ == null)
                    {
                        if (comp.GraphProps.center.X > this.GraphProps.origin.X)
                        {
                            if (comp.GraphProps.center.X < this.GraphProps.origin.X + this.GraphProps.extent.Width)
                            {
                                if (!comps.Contains(comp._f2a52_()))
                                    comps.Add(comp._f2a52_());
                            }
                        }
                    }
                }
            }
            catch { }
            return true;
        }
        /// <summary>
        /// Replaces the two lines that meet this component at con1 and con2 with one line running
        /// between their far ends conC and conD, which become connected to each other. Returns
        /// false, changing nothing, when either far end is missing or neither connector of a pair
        /// owns a line with points.
        /// </summary>
        public bool _f24c5_(FTConnector con1, FTConnector con2)
        {
            bool reverse1 = false;
            bool reverse2 = false;

            FTConnector conA = null;
            FTConnector conB = null;
            string literal = null;

            FTConnector conC = con1.connection;
            FTConnector conD = con2.connection;

            // On each side the line may be owned by this component's connector or by the far one;
            // the reverse flags record which, because that decides the direction in which its
            // points are copied.
            if ((conC != null) && (conD != null))
            {
                if ((con1.line != null) && (con1.line.GraphProps.point != null))
                {
                    conA = con1;
                    reverse1 = true;
                }
                else if ((conC.line != null) && (conC.line.GraphProps.point != null))
                    conA = conC;

                if (conA == null)
                    return false;
                literal = conA.line.designation;

                if ((con2.line != null) && (con2.line.GraphProps.point != null))
                    conB = con2;
                else if ((conD.line != null) && (conD.line.GraphProps.point != null))
                {
                    conB = conD;
                    reverse2 = true;
                }

                if (conB == null)
                    return false;
                // Line A's designation is kept unless it is empty or still a "?" placeholder, in
                // which case line B's is used.
                if (string.IsNullOrEmpty(literal) || literal.StartsWith("?"))
                    literal = conB.line.designation;

                FTLine lineA = conA.line;
                FTLine lineB = conB.line;
                // Style values are captured from line A now because both old lines are detached
                // before the new one is styled.
                Color tmp_color = lineA.GraphProps.color;
                double tmp_thickness = lineA.GraphProps.thickness;
                LineStyle tmp_style = lineA.GraphProps.style;
                int tmp_layer = lineA.GraphProps.layer;

                if ((lineA != null) && (lineA.GraphProps.point != null) && (lineB != null) && (lineB.GraphProps.point != null))
                {
                    // Line points are offset by their owning connector's origin, then shifted by
                    // conC's origin so every point of the merged line is relative to conC, the new
                    // owner.
                    List<PointD> list_of_points = new List<PointD>(lineA.GraphProps.point.Count + lineB.GraphProps.point.Count);
                    double x = conC.Origin.X;
                    double y = conC.Origin.Y;
                    double xc = conA.Origin.X;
                    double yc = conA.Origin.Y;

                    foreach (PointD pP in lineA.GraphProps.point) {
                        list_of_points.Add(new PointD(pP.X + xc - x, pP.Y + yc - y));
                    }

                    // Reversing line A when con1 owns it makes its last point, stp1, the end where
                    // line B's chosen end is joined on.
                    if (reverse1)
                        list_of_points.Reverse();

                    PointD stp1 = list_of_points[list_of_points.Count - 1];
                    // Line B's joining point is its last point when conD owns it and its first
                    // point otherwise, converted into conC's frame like the other points.
                    PointD stp2 = reverse2 ? lineB.GraphProps.point[lineB.GraphProps.point.Count - 1] : lineB.GraphProps.point[0];
                    stp2.Offset(conB.Origin);
                    stp2.Offset(-x, -y);
                    // When the two joining points differ in both X and Y a corner point keeps the
                    // path axis-aligned. If A's last segment is vertical the corner keeps its X;
                    // e.g. previous (0,0), stp1 (0,10), stp2 (5,20) adds (0,20).
                    if (!FTCompare._f2c54_(stp1.X, stp2.X) && !FTCompare._f2c54_(stp1.Y, stp2.Y)) {
                        if (list_of_points.Count > 1) {
                            if (FTCompare._f2c54_(list_of_points[list_of_points.Count - 2].X, stp1.X))
                                list_of_points.Add(new PointD(stp1.X, stp2.Y));
                            else
                                list_of_points.Add(new PointD(stp2.X, stp1.Y));
                        }
                        else {
                            list_of_points.Add(new PointD(stp2.X, stp1.Y));
                        }
                    }

                    double xb = conB.Origin.X;
                    double yb = conB.Origin.Y;

                    foreach (PointD pP in lineB.GraphProps.point) {
                        list_of_points.Add(new PointD(pP.X + xb - x, pP.Y + yb - y));
                    }
                    // Only the block of points just copied from line B is reversed, so line A's
                    // part keeps its order.
                    if (reverse2)
                        list_of_points.Reverse(list_of_points.Count - lineB.GraphProps.point.Count, lineB.GraphProps.point.Count);

                    // Both old lines are dropped from all four connectors and con1 and con2 lose
                    // their links, leaving this component's two connectors unconnected and conC as
                    // the sole owner of the new line.
                    con1.connection = null;
                    con2.connection = null;
                    con1.line = null;
                    con2.line = null;
                    conC.line = null;
                    conD.line = null;

                    conC.line = new FTLine();
                    conC.line.designation = literal;
                    conC.line.GraphProps.point = list_of_points;
                    conC.line.connector = conC;

                    conC.connection = conD;
                    conD.connection = conC;

                    // _f26b0_ runs before line A's colour, thickness, style and layer are written
                    // back, so those captured values take precedence over anything it sets.
                    conC.line._f26b0_();
                    conC.line.GraphProps.color = tmp_color;
                    conC.line.GraphProps.thickness = tmp_thickness;
                    conC.line.GraphProps.style = tmp_style;
                    conC.line.GraphProps.layer = tmp_layer;

                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns do_lock unchanged, so callers can pass "value differs" and use the result to
        /// decide whether to apply the change. When true and comp belongs to another circuit of the
        /// project, that circuit is marked changed once, tracked through the shared dictionary;
        /// exceptions still return do_lock.
        /// </summary>
        private bool _f26db_(bool do_lock, FTComponent comp, Dictionary<FTCircuit, bool> _f17d7_, FTCircuit circ, FTProject prj)
        {
            try {
                if (do_lock && !circ.Components.Contains(comp) && (prj != null)) {
                    FTCircuit comp_circuit;
                    if ((prj._f3e2_(comp.ID, out comp_circuit) != null) && (comp_circuit != null) && (comp_circuit != circ)) {
                        if (!_f17d7_.ContainsKey(comp_circuit)) {
                            _f17d7_[comp_circuit] = true;
                            comp_circuit._f216f_();
                            comp_circuit.SetChangedFlag();
                            comp_circuit._f2174_ = true;
                        }
                    }
                }
            }
            catch { }
            return do_lock;
        }
        /// <summary>
        /// Handles one direction code: acts only when con faces line_dir. If this component's style
        /// matches the first given style, the line is reversed when the far connector owns it; if
        /// it matches the second, when con owns it. E.g. con facing 4 with style INTL and the line
        /// owned by coni sets the reverse flag to true.
        /// </summary>
        private void _f26dc_(Dictionary<FTCircuit, bool> _f17d7_, FTCircuit circ, FTProject prj, FTConnector con, FTConnector con2, FTConnector line_con, int line_dir, ComponentGraphics._f2749_ _f1f57_, ComponentGraphics._f2749_ tri_style_r)
        {
            try {
                if (con._f2b2c_() == line_dir) {
                    if (GraphProps._f1100_ == _f1f57_) {
                        bool line_reverse = (con2 == line_con) ? true : false;
                        if (line_con.line._f2657_) {
                            // The result of _f26db_ is not used here, so the flag is always
                            // written; the call only marks the wire's circuit when the value
                            // actually changes.
                            _f26db_(line_con.line.GraphProps._f266d_ == line_reverse ? false : true, line_con.component, _f17d7_, circ, prj);
                            line_con.line.GraphProps._f266d_ = line_reverse;
                        }
                        else {
                            _f26db_(line_con.line.Wire._f1d88_ == line_reverse ? false : true, line_con.component, _f17d7_, circ, prj);
                            line_con.line.Wire._f1d88_ = line_reverse;
                        }
                    }

                    if (GraphProps._f1100_ == tri_style_r) {
                        bool line_reverse = (con == line_con) ? true : false;
                        if (line_con.line._f2657_) {
                            _f26db_(line_con.line.GraphProps._f266d_ == line_reverse ? false : true, line_con.component, _f17d7_, circ, prj);
                            line_con.line.GraphProps._f266d_ = line_reverse;
                        }
                        else {
                            _f26db_(line_con.line.Wire._f1d88_ == line_reverse ? false : true, line_con.component, _f17d7_, circ, prj);
                            line_con.line.Wire._f1d88_ = line_reverse;
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Recursively spreads this component's orientation style (INTL/INTR/INTT/INTB) to
        /// neighbours on the same axis, first through direct connections and then through
        /// components in all_pots sharing the same pin identifier. visited_pots stops cycles;
        /// exceptions silently end the current level.
        /// </summary>
        public void _f26dd_(FTComponent[] all_pots, Dictionary<FTComponent, bool> visited_pots, Dictionary<FTCircuit, bool> _f17d7_, FTCircuit circ, FTProject prj)
        {
            try {
                if (visited_pots.ContainsKey(this))
                    return;

                // Marked before any recursion so a loop in the connection graph returns here
                // instead of recursing forever.
                visited_pots[this] = true;

                if (_f26e3_) {
                    foreach (FTConnector con in this) {
                        if (con.connection != null) {
                            FTConnector coni = con.connection;
                            // The connector that owns the line is preferred on this side,
                            // otherwise the far one, because wire direction flags live on the line
                            // object.
                            FTConnector line_con = ((con.line != null) ? (con) : coni);

                            if (line_con.line != null) {
                                // left
                                _f26dc_(_f17d7_, circ, prj, con, coni, line_con, 4, ComponentGraphics._f2749_.INTL, ComponentGraphics._f2749_.INTR);
                                // right
                                _f26dc_(_f17d7_, circ, prj, con, coni, line_con, 6, ComponentGraphics._f2749_.INTR, ComponentGraphics._f2749_.INTL);
                                // top
                                _f26dc_(_f17d7_, circ, prj, con, coni, line_con, 8, ComponentGraphics._f2749_.INTT, ComponentGraphics._f2749_.INTB);
                                // bottom
                                _f26dc_(_f17d7_, circ, prj, con, coni, line_con, 2, ComponentGraphics._f2749_.INTB, ComponentGraphics._f2749_.INTT);

                                // Style is copied only between the same axis: left/right to
                                // left/right, top/bottom to top/bottom; a vertical neighbour of a
                                // horizontal one is left alone.
                                bool same_flag = false;
                                if ((GraphProps._f1100_ == ComponentGraphics._f2749_.INTL) || (GraphProps._f1100_ == ComponentGraphics._f2749_.INTR)) {
                                    if ((coni.component.GraphProps._f1100_ == ComponentGraphics._f2749_.INTL) || (coni.component.GraphProps._f1100_ == ComponentGraphics._f2749_.INTR))
                                        same_flag = true;
                                }
                                else if ((GraphProps._f1100_ == ComponentGraphics._f2749_.INTT) || (GraphProps._f1100_ == ComponentGraphics._f2749_.INTB)) {
                                    if ((coni.component.GraphProps._f1100_ == ComponentGraphics._f2749_.INTT) || (coni.component.GraphProps._f1100_ == ComponentGraphics._f2749_.INTB))
                                        same_flag = true;
                                }
                                if (same_flag) {
                                    // The neighbour's style is overwritten even if it was already
                                    // visited; in that case the recursive call returns at once.
                                    if (_f26db_(coni.component.GraphProps._f1100_ == GraphProps._f1100_ ? false : true, coni.component, _f17d7_, circ, prj)) {
                                        coni.component.GraphProps._f1100_ = GraphProps._f1100_;
                                        coni.component._f26dd_(all_pots, visited_pots, _f17d7_, circ, prj);
                                        circ.SetChangedFlag();
                                    }
                                }
                            }
                        }
                    }

                    if ((GraphProps._f1100_ == ComponentGraphics._f2749_.INTL) || (GraphProps._f1100_ == ComponentGraphics._f2749_.INTR)
                        || (GraphProps._f1100_ == ComponentGraphics._f2749_.INTT) || (GraphProps._f1100_ == ComponentGraphics._f2749_.INTB))
                    {
                        // Second phase: components in all_pots with the same non-empty pin
                        // identifier count as linked even without a wire and get the same
                        // axis-checked style copy, though unlike the first phase the current
                        // circuit is not flagged changed.
                        string outer_pin_id = _f2669_(FTConst._f2fab_);
                        if (!string.IsNullOrEmpty(outer_pin_id)) {
                            foreach (FTComponent comp_pot in all_pots) {
                                if ((comp_pot != this) && (outer_pin_id == comp_pot._f2669_(FTConst._f2fab_))) {
                                    bool same_flag = false;
                                    if ((GraphProps._f1100_ == ComponentGraphics._f2749_.INTL) || (GraphProps._f1100_ == ComponentGraphics._f2749_.INTR)) {
                                        if ((comp_pot.GraphProps._f1100_ == ComponentGraphics._f2749_.INTL) || (comp_pot.GraphProps._f1100_ == ComponentGraphics._f2749_.INTR))
                                            same_flag = true;
                                    }
                                    else if ((GraphProps._f1100_ == ComponentGraphics._f2749_.INTT) || (GraphProps._f1100_ == ComponentGraphics._f2749_.INTB)) {
                                        if ((comp_pot.GraphProps._f1100_ == ComponentGraphics._f2749_.INTT) || (comp_pot.GraphProps._f1100_ == ComponentGraphics._f2749_.INTB))
                                            same_flag = true;
                                    }
                                    if (same_flag) {
                                        if (_f26db_(comp_pot.GraphProps._f1100_ == GraphProps._f1100_ ? false : true, comp_pot, _f17d7_, circ, prj)) {
                                            comp_pot.GraphProps._f1100_ = GraphProps._f1100_;
                                            comp_pot._f26dd_(all_pots, visited_pots, _f17d7_, circ, prj);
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
        /// Maps a handful of object types to a fixed key string; any other type returns null.
        /// </summary>
        public string _f26e0_() {
            FTComponent comp = this;
            if (comp._f26c6_ == FTObject.ObjectType.Table)
                return "compTerminalDiagram";
            if (comp._f26c6_ == FTObject.ObjectType._e13b_)
                return "compSimDiagram";
            if (comp._f26c6_ == FTObject.ObjectType.FunctionalDiagram)
                return "compFunctionalDiagram";
            if (comp._f26c6_ == FTObject.ObjectType._ea6_)
                return "compPartsList";
            if (comp._f26c6_ == FTObject.ObjectType._e135_)
                return "compRectangle";
            if (comp._f26c6_ == FTObject.ObjectType._e137_)
                return "compEllipse";
            if (comp._f26c6_ == FTObject.ObjectType.Bitmap)
                return "compBitmap";
            if (comp._f26c6_ == FTObject.ObjectType._e136_)
                return "dlg-polyline";
            return null;
        }
        /// <summary>
        /// These model-name predicates compare _f2633_.MoName with an exact name or prefix and are
        /// false when the name is null; _f2633_ itself is read without a null check.
        /// </summary>
        public bool _f37f_ { get { return _f2633_.MoName != null && _f2633_.MoName == "Digital.Logo.Logobox"; } }
        public bool _f380_ { get { return _f2633_.MoName != null && _f2633_.MoName.StartsWith("Grafcet.GrafcetPLC_"); } }
        public bool _f26e4_ { get { return _f2633_.MoName != null && _f2633_.MoName.StartsWith("ET.PLC.GrafcetIO_"); } }
        public bool _f26e5_ { get { return _f2633_.MoName != null && _f2633_.MoName.StartsWith("Grafcet."); } }
        public bool _f26e6_ { get { return _f26ec_ || _f26ee_; } }
        /// <summary>
        /// Widens the step-or-transition test above by also accepting a sync rule.
        /// </summary>
        public bool _f26e7_ { get { return _f26ec_ || _f26ee_ || _f26ef_; } }
        public bool _f26e8_ { get { return _f2633_.MoName != null && _f2633_.MoName.StartsWith("ET.Sensor.Oscilloscope"); } }
        /// <summary>
        /// True when any connector is joined to a component whose model is "Grafcet.Action"; an
        /// exception during the scan gives false.
        /// </summary>
        public bool _f26e9_ {
            get {
                try {
                    foreach (FTConnector con in this) {
                        if (con.connection != null && con.connection.component != null && con.connection.component._f26ed_)
                            return true;
                    }
                }
                catch { }
                return false;
            }
        }
        /// <summary>
        /// Delegates to the text box only when _f2a36_ is set; otherwise false.
        /// </summary>
        public bool _f26ea_ {
            get {
                if ((_f2a36_ != null) && (GraphProps.text_box != null))
                    return GraphProps.text_box._f26ea_;
                return false;
            }
        }
        /// <summary>
        /// Same Grafcet prefix test as above, but excludes objects of type _e133_.
        /// </summary>
        public bool _f26eb_ { get { return _f26c6_ != FTObject.ObjectType._e133_ && _f2633_.MoName != null && _f2633_.MoName.StartsWith("Grafcet."); } }
        public bool _f26ec_ { get { return _f2633_.MoName != null && _f2633_.MoName == "Grafcet.Step"; } }
        public bool _f26ed_ { get { return _f2633_.MoName != null && _f2633_.MoName == "Grafcet.Action"; } }
        public bool _f26ee_ { get { return _f2633_.MoName != null && _f2633_.MoName == "Grafcet.Transition"; } }
        public bool _f26ef_ { get { return _f2633_.MoName != null && _f2633_.MoName == "Grafcet.SyncRule"; } }
        public bool _f26f0_ { get { return _f2633_.MoName != null && _f2633_.MoName == "Grafcet.SubGrafcet"; } }
        /// <summary>
        /// Evaluates each output parameter's expression and drives layer animations with the
        /// result. Returns true if any animation value changed by more than the comparison
        /// tolerance, false otherwise or on an exception.
        /// </summary>
        public bool _f26f1_(GetParamValueDelegate GetValue)
        {
            try {
                bool updated = false;
                if ((_f2633_ != null) && (_f2633_.MoName != null) && (_f2633_.Parameter != null)) {
                    // The token-to-value table is shared across all parameters in one call, so
                    // each name is resolved only once.
                    Dictionary<string, string> vars = new Dictionary<string, string>();
                    foreach (_c166_._c167_._c194_ par in _f2633_.Parameter.Values) {
                        if ((par._f2d7d_ == _c166_._c167_._c194_._f2d7c_.Output) && (par._f2d81_ != null)) {
                            string[] tokens = par._f2d81_.Split("+-*/ ()\t".ToCharArray());
                            if ((tokens != null) && (tokens.Length > 0)) {
                                foreach (string tok in tokens) {
                                    if (!vars.ContainsKey(tok)) {
                                        // A supplied delegate replaces the model's own parameter
                                        // lookup entirely; names that neither source resolves stay
                                        // in the expression as written.
                                        if (GetValue != null) {
                                            string v = GetValue(this, tok);
                                            if (v != null)
                                                vars.Add(tok, v);
                                        }
                                        else {
                                            _c166_._c167_._c194_ op = _f2633_._f9bb_(tok);
                                            if (op != null)
                                                vars.Add(tok, op._f2def_());
                                        }
                                    }
                                }
                            }
                            string s = par._f2d81_;
                            // Each whole token is replaced, so a name that is part of a longer
                            // name leaves the longer one as it is.
                            s = System.Text.RegularExpressions.Regex.Replace(s, @"[^+\-*/ ()\t]+", m => vars.ContainsKey(m.Value) ? vars[m.Value] : m.Value);

                            double d;
                            // Nothing is updated when the substituted expression fails to
                            // evaluate.
                            if (_c1a9_.Eval(s, out d)) {
                                foreach (ComponentGraphics._c12c_ layer in GraphProps.Layers) {
                                    if (layer.Animations != null) {
                                        if (!string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_) && (layer.Animations._f27b4_._f27b3_ == par.name)) {
                                            // The first animation is bound by parameter name and
                                            // scales the result linearly: d = 2 with Multiplier 45
                                            // gives 90.
                                            double new_value = d * layer.Animations._f27b4_.Multiplier;
                                            if (!FTCompare._f2c54_(layer._f3dc_, new_value)) {
                                                layer._f3dc_ = new_value;
                                                updated = true;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(layer.Animations.ScaleX._f27b3_) && (layer.Animations.ScaleX._f27b3_ == par.name)) {
                                            // Scale is interpolated from 1 toward Multiplier: with
                                            // Multiplier 0.5, d = 0 gives 1.0 and d = 1 gives 0.5.
                                            double new_value = 1.0 - d * (1.0 - layer.Animations.ScaleX.Multiplier);
                                            if (!FTCompare._f2c54_(layer._f0_, new_value)) {
                                                layer._f0_ = new_value;
                                                updated = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return updated;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// When any of the four flags is set, returns the lower-cased names of visible layers
        /// joined by "_" in layer order, e.g. "Base" and "On" give "base_on"; an empty string if
        /// none are visible, null if no flag is set.
        /// </summary>
        public string _f26f4_() {
            if (_f2a45_ || _f2a46_ || _f2a40_ || _f2a43_) {
                List<string> list = new List<string>();
                foreach (ComponentGraphics._c12c_ glayer in GraphProps.Layers) {
                    if (glayer.visible)
                        list.Add(glayer.name.ToLower());
                }
                string[] lst = list.ToArray();
                string sb = string.Join("_", lst);
                return sb;
            }
            return null;
        }
        /// <summary>
        /// True if the component, any of its connectors, or any connector's line has _f267a_ set.
        /// </summary>
        public bool _f26f7_ {
            get {
                try {
                    if (GraphProps._f267a_)
                        return true;
                    foreach (FTConnector con in this) {
                        if (con.GraphProps._f267a_)
                            return true;
                        if ((con.line != null) && con.line.GraphProps._f267a_)
                            return true;
                    }
                }
                catch { }
                return false;
            }
        }
        /// <summary>
        /// True as soon as one connector reports _f2b1e_.
        /// </summary>
        public bool _f26f8_ {
            get {
                try {
                    foreach (FTConnector con in this) {
                        if (con._f2b1e_) return true;
                    }
                }
                catch { }
                return false;
            }
        }
        /// <summary>
        /// Finds which position layer lines up with the "CON"+prefix layer and stores the result in
        /// model parameters. E.g. prefix 1, CON1 at x 30, layers B1_a at 10, B1_b at 30, B1_c at 50
        /// give posNo 2 and posNoMax 3.
        /// </summary>
        public int _f26fc_() {
            int n = 0;
            if (GraphProps.Layers != null) {
                Dictionary<string, int> table = _c1d4_.GetVPos(this);
                if (table != null) {
                    int prefix = table["Prefix"];
                    string suffix = prefix.ToString();
                    // Stays 0 when no matching CON layer exists, so position layers are then
                    // compared against x 0.
                    double sum3_x = 0;
                    foreach (ComponentGraphics._c12c_ layer in GraphProps.Layers) {
                        if (layer.name.Equals("CON" + suffix)) {
                            sum3_x = layer.reference_x;
                            break;
                        }
                    }
                    string target = "B" + suffix + "_";
                    // Position layers are numbered from 1 in array order; if several lie within
                    // 2.0 of the reference, the last one wins.
                    int num_con = 1;
                    foreach (ComponentGraphics._c12c_ layer in GraphProps.Layers) {
                        if (layer.name.StartsWith(target)) {
                            if (Math.Abs(layer.reference_x - sum3_x) < 2.0) {
                                n = num_con;
                                int tmp;
                                // posNoInit follows the found position unless posNoActuated exists
                                // and is non-zero; posNo is always updated.
                                if (!_f2633_._f2a21_("posNoActuated", out tmp) || (tmp == 0))
                                    _f2633_._f2a24_("posNoInit", n);
                                _f2633_._f2a24_("posNo", n);
                            }
                            ++num_con;
                        }
                    }
                    // Written even when nothing matched, in which case the method returns 0 and
                    // posNo is left unchanged.
                    _f2633_._f2a24_("posNoMax", num_con - 1);
                }
            }
            return n;
        }
        /// <summary>
        /// Builds a label, an optional frame, a vertical line or filled rectangle, and an optional
        /// arrow, then compares them with this component's layer _f2ec7_. Returns true only when
        /// they differ and _f124c_ is false; with _f124c_ true it writes them into c's layer and
        /// returns false.
        /// </summary>
        bool _f26ff_(FTComponent c, bool _f5b5_, int _f2ec7_, double l_pos, double r_pos, string label, int dir_arrow, bool _f124c_, bool _f2717_, bool _f2716_, ADJUSTMENTTYPE _f278c_, string font)
        {
            try {
                // Vertical sizes come from this component's height, while horizontal positions are
                // centred using c's width.
                double h = this.GraphProps.extent.Height;
                // left position
                double l_x = l_pos - c.GraphProps.extent.Width / 2.0;
                // right position
                double r_x = r_pos - c.GraphProps.extent.Width / 2.0;
                // y_position
                double y_pos = _f2717_ ? -h / 8.0 : -h / 5.0;
                double half_arrow_offset = 0;
                // Shifts the label 4 units to match left or right text alignment; centred text
                // gets no shift.
                if (_f278c_ == ADJUSTMENTTYPE.ADJ_LEFT)
                    half_arrow_offset = -4.0;
                else if (_f278c_ == ADJUSTMENTTYPE.ADJ_RIGHT)
                    half_arrow_offset = 4.0;

                double _f29b8_ = 0.0;
                double label_size = h / 30.0;
                double label_offset = -h / 45.0;
                // Example: h = 100 with _f2717_ false gives y_pos -20, label size about 3.33, and
                // the bar running from y 20 down to about 43.33; with _f2717_ and _f2716_ true,
                // y_pos becomes about -41.94 and the extra length about 27.22.
                if (_f2717_) {
                    label_size = h / 45.0;
                    label_offset = 2.0 * label_size;
                    if (_f2716_) {
                        y_pos *= 3.0;
                        _f29b8_ = h * 1.0 / 4.0 + 1.0 * label_size;
                        y_pos -= 2.0 * label_size;
                    }
                    else {
                        y_pos += 1.0 * label_size;
                        _f29b8_ -= 2.0 * label_size;
                    }
                }
                else
                    _f29b8_ = 1.0 * label_size;

                ComponentGraphics._c12c_._s23_ new_point = new ComponentGraphics._c12c_._s23_();
                ComponentGraphics._c12c_._s23_ backlit = new ComponentGraphics._c12c_._s23_();
                List<ComponentGraphics._c12c_._s23_> point_list = new List<ComponentGraphics._c12c_._s23_>();
                // The text is added first because the frame below reads its width, backlit.w,
                // after AddText.
                backlit.AddText(new PointD(l_x + half_arrow_offset + System.Math.Abs(r_pos - l_pos) / 2.0,
                    y_pos + label_offset + h / 5.0),
                    font, FontStyle.Regular, 8.0,
                    _f278c_, ADJUSTMENTTYPE.ADJ_CENTER, 0.0,
                    Color.Black, Color.Transparent, new string[] { label });
                point_list.Add(backlit);

                // The frame is one unit narrower than the text and 12 high, shifted by half the
                // text width for left or right alignment.
                if (_f5b5_) {
                    ComponentGraphics._c12c_._s23_ frame = new ComponentGraphics._c12c_._s23_();
                    double t_x = 0;
                    if (_f278c_ == ADJUSTMENTTYPE.ADJ_LEFT)
                        t_x = (backlit.w / 2.0 + half_arrow_offset);
                    else if (_f278c_ == ADJUSTMENTTYPE.ADJ_RIGHT)
                        t_x = (-backlit.w / 2.0 + half_arrow_offset);
                    frame._f27c9_(new PointD(
                            l_x + t_x + System.Math.Abs(r_pos - l_pos) / 2.0 - backlit.w / 2.0 + 1.0,
                            y_pos + label_offset + 1.0 + h / 5.0 - 7.0),
                            new _s19_(backlit.w + 1.0 - 2.0, 12),
                            SharedResources._f2545_,
                            Color.Black, Color.Transparent, LineStyle.STY_STDLINE);

                    point_list.Add(frame);
                }

                // Equal positions, within tolerance, draw a single vertical line; otherwise a
                // filled rectangle spans from l_pos to r_pos.
                if (FTCompare._f2c54_(l_pos, r_pos))
                    new_point.AddLine(l_x, y_pos + h * 2.0 / 5.0,
                            l_x, y_pos + h * 3.0 / 5.0 + _f29b8_,
                            SharedResources._f2545_,
                            Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                else
                    new_point._f27c9_(new PointD(l_x, y_pos + h * 2.0 / 5.0),
                            new _s19_(System.Math.Abs(r_pos - l_pos), h / 5.0 + _f29b8_),
                            SharedResources._f2545_, Color.Black, Color.Black, LineStyle.STY_STDLINE);

                point_list.Add(new_point);

                // A positive direction draws a line of length 2h/5 ending at the left edge with
                // the arrowhead there; a negative one starts at the right position and points back
                // to it; zero draws no arrow.
                if (dir_arrow != 0) {
                    ComponentGraphics._c12c_._s23_ arrow = new ComponentGraphics._c12c_._s23_();
                    if (dir_arrow > 0) {
                        arrow.AddLine(
                            l_x - h * 2.0 / 5.0, y_pos + h / 2.0,
                            l_x, y_pos + h / 2.0,
                            SharedResources._f2545_,
                            Color.Black,
                            LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_ARROW2);
                    }
                    else {
                        arrow.AddLine(
                            r_x, y_pos + h / 2.0,
                            r_x + h * 2.0 / 5.0, y_pos + h / 2.0,
                            SharedResources._f2545_,
                            Color.Black,
                            LineStyle.STY_STDLINE, _f2e9c_.CAP_ARROW2, _f2e9c_.CAP_NONE);
                    }
                    point_list.Add(arrow);
                }

                // Layer content order is label, frame, bar, arrow; the comparison depends on that
                // order.
                ComponentGraphics._c12c_._s23_[] newPts = point_list.ToArray();
                // A missing layer array or an index beyond its end counts as a difference.
                if ((GraphProps.Layers == null) || (GraphProps.Layers.Length <= _f2ec7_) || !FTCompare._f2fd6_(newPts, GraphProps.Layers[_f2ec7_]._f28a7_)) {
                    if (!_f124c_) return true;
                    c.GraphProps._f28aa_(newPts, _f2ec7_);
                }
            }
            catch { }
            return false;
        }
    }
}
