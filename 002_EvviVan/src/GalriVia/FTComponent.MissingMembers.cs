using System;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    /// <summary>
    /// Members of FTComponent that its other files use and none of them declares, written from
    /// those uses.
    /// </summary>
    public partial class FTComponent : FTObject, System.Collections.IEnumerable
    {
        // The native point buffer of _f295a_/_f2959_ (FTComponent.PointBufferAndTextSize): _f2954_ holds _f2956_
        // doubles (x, y pairs) in a block of _f2955_ doubles, grown by _f2953_ doubles at a time.
        // It starts empty and is shared, as drawing runs on one thread.
        private static IntPtr _f2954_ = IntPtr.Zero;
        private static int _f2955_ = 0;
        private static int _f2953_ = 1024;
        private static int _f2956_ = 0;

        /// <summary>
        /// Enumerates the connectors of every layer, then, for an _e6a_ object, its member
        /// components, as 003's copy of this class does.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            if (GraphProps != null && GraphProps.Layers != null)
                foreach (ComponentGraphics._c12c_ layer in GraphProps.Layers)
                    if (layer != null && layer._f2884_ != null)
                        foreach (FTConnector con in layer._f2884_)
                            if (con != null)
                                yield return con;
            if (_f26c6_ == FTObject.ObjectType._e6a_ && _f2a35_ != null)
                foreach (FTComponent s in _f2a35_)
                    yield return s;
        }

        // Text overloads that FTComponent.LiveOverlays calls: the explicit font size or the alignment without
        // a back colour or with the back colour only, with the defaults of the other _f28e3_ overloads (window back colour,
        // black text, flipped position, no outline, no frame).
        private void _f28e3_(Graphics g, _c14b_ recorder, double zoom, double scale, Point base_offset, string text, PointD offset, ComponentGraphics._f273a_ h_align, ComponentGraphics._f273b_ v_align)
        {
            _f28e3_(g, recorder, zoom, scale, base_offset, text, offset, h_align, v_align, Color.FromKnownColor(KnownColor.Window));
        }

        private void _f28e3_(Graphics g, _c14b_ recorder, double zoom, double scale, double font_size, Point base_offset, string text, PointD offset)
        {
            _f28e3_(g, recorder, zoom, scale, font_size, base_offset, text, offset, ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center);
        }

        private void _f28e3_(Graphics g, _c14b_ recorder, double zoom, double scale, double font_size, Point base_offset, string text, PointD offset, ComponentGraphics._f273a_ h_align, ComponentGraphics._f273b_ v_align)
        {
            _f28e3_(g, recorder, zoom, scale, font_size, base_offset, text, offset, h_align, v_align, Color.FromKnownColor(KnownColor.Window), Color.Black, true, false, false);
        }

        private void _f28e3_(Graphics g, _c14b_ recorder, double zoom, double scale, double font_size, Point base_offset, string text, PointD offset, ComponentGraphics._f273a_ h_align, ComponentGraphics._f273b_ v_align, Color back_color)
        {
            _f28e3_(g, recorder, zoom, scale, font_size, base_offset, text, offset, h_align, v_align, back_color, Color.Black);
        }

        private void _f28e3_(Graphics g, _c14b_ recorder, double zoom, double scale, double font_size, Point base_offset, string text, PointD offset, ComponentGraphics._f273a_ h_align, ComponentGraphics._f273b_ v_align, Color back_color, Color fore_color)
        {
            _f28e3_(g, recorder, zoom, scale, font_size, base_offset, text, offset, h_align, v_align, back_color, fore_color, true, false, false);
        }

        /// <summary>
        /// A black line between two points given as _f28e3_ takes its text offsets: from the
        /// centre, times scale and the component's scales, turned with the component.
        /// </summary>
        private void DrawLine(Graphics g, _c14b_ recorder, double zoom, double scale, PointD p1, PointD p2, Point base_offset)
        {
            PointD org = new PointD(GraphProps.center.X * zoom + base_offset.X, GraphProps.center.Y * zoom + base_offset.Y);
            PointD a = new PointD(org);
            PointD b = new PointD(org);
            a.Offset(p1.X * scale * GraphProps._f0_ * zoom, p1.Y * scale * GraphProps._f1_ * zoom);
            b.Offset(p2.X * scale * GraphProps._f0_ * zoom, p2.Y * scale * GraphProps._f1_ * zoom);
            a.RotateAt(org, GraphProps.rotation);
            b.RotateAt(org, GraphProps.rotation);
            Pen pen = SharedResources._f25d7_(Color.Black, SharedResources._f2545_ * zoom);
            if (recorder != null)
                recorder.AddLine(pen, a._f24e2_(), b._f24e2_());
            else if (g != null)
                g.DrawLine(pen, a._f24e2_(), b._f24e2_());
        }

        public partial class _c143_
        {
            /// <summary>
            /// No connectors and no domain, as the reader creates it.
            /// </summary>
            public _c143_() : this(null, _c297_.NA)
            {
            }
        }

        /// <summary>
        /// The members of this group; empty when it has none.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f2a56_
        {
            get { return _f2a35_ ?? new FTCircuit._cee_<FTComponent>(); }
        }

        public partial class ComponentGraphics
        {
            /// <summary>
            /// The check flags that _f267a_ accepts alone, as FTLine's graphics have them:
            /// DigitalOutputsConnected and DigitalLoop.
            /// </summary>
            public static int _f2671_ = (int)(_f2670_.DigitalOutputsConnected | _f2670_.DigitalLoop);

            /// <summary>
            /// SRTP2 (ftprof2.dll) is tried first; the first failure clears this for good and SRTP
            /// (ftprof.dll) is used from then on.
            /// </summary>
            private static bool _f2758_ = true;

            /// <summary>
            /// The value kept in _f2738_: Normal, _e13d_ (set by FTComponent.SymbolPictureAndCylinder) and _e13e_.
            /// </summary>
            public enum _f2736_
            {
                Normal = 0,
                _e13d_ = 1,
                _e13e_ = 2
            }

            public partial class _c12c_
            {
                public partial struct _s23_
                {
                    // Arrow cap sizes in model units, as 003's copy of this struct has them: the
                    // default head (_f27d0_; over 10 draws no arrow), CAP_ARROW1 length and
                    // half-width, CAP_ARROW2 length, CAP_ARROW3 length and half-width.
                    private static double _f27d0_ = 1.5;
                    private static double _f27d1_ = 5;
                    private static double _f27d2_ = 0.5;
                    private static double _f27d3_ = 6;
                    private static double _f27d4_ = 8;
                    private static double _f27d5_ = 4;

                    /// <summary>
                    /// Offset into a custom dash pattern, in model units; 0 starts the pattern at
                    /// the first point. Files carry no phase, so it stays 0 unless set.
                    /// </summary>
                    public double dash_phase;

                    /// <summary>
                    /// Arcs (round or elliptic) close along the chord when filled; there is no
                    /// pie type among _f27b7_.
                    /// </summary>
                    public bool is_arc { get { return type == _f27b7_.Arc || type == _f27b7_._e160_; } }
                }
            }
        }

        // Overlay switches of _f2911_ (FTComponent.LiveOverlays): each part of the live overlay can be
        // turned off on its own; all are on.
        public static bool DRAW_CAMS = true;
        public static bool DRAW_CAMS_IF_ACTUATED = true;
        public static bool DRAW_PIN_LABEL = true;
        public static bool DRAW_TEXT_GRAPHICS = true;
        public static bool CB_SHOW_WAVE_FORM = true;

        /// <summary>
        /// Cylinders (pneumatic, hydraulic, multi-position), loading units and fluidic muscles:
        /// the components whose piston speed, acceleration and force _f2911_ shows.
        /// </summary>
        private bool display_flow { get { return _f2a41_ || _f2a44_ || _f2a3d_; } }

        /// <summary>
        /// Motors and pumps, which show the same readings as cylinders.
        /// </summary>
        private bool display_flowPumpMotor
        {
            get { return _f2633_.MoName != null && (_f2633_.MoName.Contains("Motor") || _f2633_.MoName.Contains("Pump")); }
        }

        /// <summary>
        /// True when the component type declares the parameter name, so that a value the model
        /// also has may be shown for this component.
        /// </summary>
        private bool _CheckProperty(string name)
        {
            return _f2633_ != null && _f2633_.Parameter != null && _f2633_.Parameter.ContainsKey(name);
        }

        /// <summary>
        /// The fill of active pins and bits in the live overlay: the red of active signals.
        /// </summary>
        private static SolidBrush GetDefaultSolidBrushForFlowAnimation()
        {
            return SharedResources._f374_;
        }

        /// <summary>
        /// The text areas of the symbol in symbol units from its top-left corner. Readings go into
        /// EditableContent, which is the whole symbol.
        /// </summary>
        public class _StrokeTexts
        {
            public RectangleD EditableContent;
        }
        private _StrokeTexts StrokeTexts
        {
            get { return new _StrokeTexts { EditableContent = new RectangleD(0, 0, GraphProps.extent.Width, GraphProps.extent.Height) }; }
        }

        /// <summary>
        /// Runs the component's own draw routine (GraphProps.custom_draw) in place of the live
        /// overlay.
        /// </summary>
        private void Draw_Custom(Graphics g, _c14b_ recorder, double zoom, Point center, bool is_screen, FTCircuit._f2039_ drawing_phase, FTCircuit circ)
        {
            GraphProps.custom_draw(this, g, recorder, zoom, center, is_screen, drawing_phase, circ);
        }
        public delegate void CustomDrawDelegate(FTComponent comp, Graphics g, _c14b_ recorder, double zoom, Point center, bool is_screen, FTCircuit._f2039_ drawing_phase, FTCircuit circ);

        /// <summary>
        /// The comment of the attribute named name_str, as FTLine's _f2669_.
        /// </summary>
        public string _f2669_(string name_str)
        {
            if (_f2ae9_ != null)
                foreach (ComponentAttribute attr in _f2ae9_)
                    if (attr.name == name_str)
                        return attr.comment;
            return null;
        }

        /// <summary>
        /// The component the attribute named name_str displays, as FTLine's _f266a_.
        /// </summary>
        public FTComponent _f266a_(string name_str)
        {
            if (_f2ae9_ != null)
                foreach (ComponentAttribute attr in _f2ae9_)
                    if (attr.name == name_str)
                        return attr._f2a30_;
            return null;
        }

        /// <summary>
        /// The ID of the catalogue or own attribute with this name or id; -1 when there is none.
        /// </summary>
        public long _f266b_(string name_str)
        {
            foreach (ComponentAttribute attr in _f2a76_)
                if (attr.name == name_str || (attr.id != null && attr.id == name_str))
                    return attr.ID;
            return -1;
        }

        /// <summary>
        /// Sorts distance-rule marks along the rule: by left end, then right end, then number.
        /// </summary>
        public class _c131_ : IComparer<_s26_>
        {
            public int Compare(_s26_ a, _s26_ b)
            {
                int c = a.left.CompareTo(b.left);
                if (c == 0) c = a.right.CompareTo(b.right);
                if (c == 0) c = a.number.CompareTo(b.number);
                return c;
            }
        }

        public partial class ComponentGraphics
        {
            /// <summary>
            /// A routine that draws the component in place of its live overlay; none by default.
            /// </summary>
            public CustomDrawDelegate custom_draw;

            /// <summary>
            /// Point lists reused by every drawing call, as drawing runs on one thread.
            /// </summary>
            public class _PointLists
            {
                public List<Point> dp_pt = new List<Point>();
            }
            private static readonly _PointLists _pl = new _PointLists();
            public _PointLists pl { get { return _pl; } }

            public partial class _c12c_
            {
                public partial struct _s23_
                {
                    /// <summary>
                    /// Moves the shape by (dx, dy); true if it has coordinates to move.
                    /// </summary>
                    public bool _f286d_(double dx, double dy)
                    {
                        switch (type)
                        {
                            case _f27b7_.Line:
                                x1 += dx; y1 += dy;
                                x2 += dx; y2 += dy;
                                return true;
                            case _f27b7_._e15e_:
                                for (int i = 0; i < _f27c3_.Length; i++)
                                {
                                    _f27c3_[i] += dx; _f27c4_[i] += dy;
                                }
                                return true;
                            case _f27b7_.None:
                                return false;
                            default:
                                x1 += dx; y1 += dy;
                                return true;
                        }
                    }
                }
            }
        }
    }
    public partial class FTComponent
    {
        /// <summary>
        /// The value text of the model object's parameter with this name, whatever its kind;
        /// null when there is none.
        /// </summary>
        public string GetModelObjectAnyProperty(string name)
        {
            _c166_._c167_._c194_ p = _f2633_ == null ? null : _f2633_._f9bb_(name);
            return p == null ? null : p._f2def_();
        }

        /// <summary>
        /// Set while the component is shown in the full-screen editor; an "active" value of 3
        /// then pauses the simulation (FTModel).
        /// </summary>
        public bool editor_fullscreen;

        /// <summary>
        /// A simulation value of the component changed: its output expressions drive the
        /// animated layers again.
        /// </summary>
        public void editValueChanged()
        {
            _f26f1_(null);
        }

        public partial class ComponentGraphics
        {
            /// <summary>
            /// now: the hover display of the component is refreshed at once, not at the next
            /// mouse move.
            /// </summary>
            public enum forceHover { none, now }
            public forceHover force_hover_update;
        }
    }
}
