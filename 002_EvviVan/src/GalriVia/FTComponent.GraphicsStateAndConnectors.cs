/*
 * Stores the drawing state of a component and offers ways to look up its connectors.
 * ComponentGraphics holds the position, extent, scale, rotation, layers and a bit-flag state word.
 * _f272a_ saves a copy of the geometry, layer reference points and connector-line state, and
 * _f272b_ puts the geometry back afterwards. _f2759_ and _f275d_ recompute the bounds of a text
 * box, using native SRTP routines or rotation helpers, and write the result into origin and
 * extent. The FTComponent methods further down walk the component's own enumerator (foreach over
 * this). They filter connectors by gate-mapping tokens, identifier, a layer-qualified name or the
 * _f2b19_ marker.
 */
namespace GalriVia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class FTComponent : FTObject, System.Collections.IEnumerable
    {
        #region G/S Accessor
        /// <summary>
        /// One static block of unmanaged memory, allocated once when the type initializes and
        /// shared by every FTComponent instance. The GC does not track AllocHGlobal memory.
        /// </summary>
        static IntPtr Scan_Connector_List_Data = System.Runtime.InteropServices.Marshal.AllocHGlobal(80000);
        /// <summary>
        /// The 80000-byte block divided by this count of 10000 gives 8 bytes per slot.
        /// </summary>
        static int Scan_Connector_List_Buffer_Count = 10000;
        /// <summary>
        /// Number of slots in use. It is static, so all components share it, and it starts at zero.
        /// </summary>
        static int Scan_Connector_List_Count = 0;
        /// <summary>
        /// Starts as null and is shared by all instances.
        /// </summary>
        static FTDomainTools._c209_ _f29e3_ = null;
        #endregion

        #region Graphics structures

        public partial class ComponentGraphics
        {
            #region Constants
            public const double _f271c_ = 0.01; //  Minimum coefficient (minification factor) for the symbol
            public const double _f271d_ = 100.0; // Maximum coefficient (magnification factor) for the symbol
            public const int _f2735_ = 18;
            #endregion
            public ArrayList _f271e_; // display lists
            /// <summary>
            /// Link that _f2728_ follows upward. A null value ends the chain.
            /// </summary>
            public FTComponent.ComponentGraphics _f271f_;
            public PointD origin;

            public PointD _f2720_; // original position, used for reference after transformation
            public _s19_ extent;
            
            public _s19_ _f2721_; // original extent, used for reference after transformation
            public List<FTComponent.ComponentGraphics._c12c_> animation_layers; // layer for animation used by the animation monitor
            public FTComponent.ComponentGraphics._c129_[] _f2727_;
            /// <summary>
            /// Both coordinates start at the lowest finite double (negative Double.MaxValue), not
            /// at zero.
            /// </summary>
            public PointD _f2722_ = new PointD((double)-1.7976931348623157E+308, (double)-1.7976931348623157E+308);
            /// <summary>
            /// Horizontal scale factor, passed to SRTP as scaleX and saved as _f272e_ by _f272a_.
            /// It defaults to 1.
            /// </summary>
            public double _f0_ = 1;
            /// <summary>
            /// Vertical scale factor, passed to SRTP as scaleY and saved as _f272f_. It defaults to
            /// 1.
            /// </summary>
            public double _f1_ = 1;
            private RectangleD _f272c_;
            public FTCircuit._cfa_ _e13b_;
            public List<string> _f272d_;
            public double _f272e_ = 1; // original width coeff, used for reference after transformation
            public double _f272f_ = 1; // original height coeff, used for reference after transformation
            /// <summary>
            /// _f2730_ normalizes this angle on a 360 period, and _f2759_ passes it to SRTP as rot.
            /// </summary>
            public double rotation;
            public Color color = Color.Transparent;
            public bool visible = true;
            public double _f2731_;
            public bool _f2732_ = true;
            public bool _f2733_;
            public bool _f2734_;
            public FTComponent.ComponentGraphics.ZLocation _f2746_ = FTComponent.ComponentGraphics.ZLocation.Symbols;
            public int layer = 1;
            public bool _f1120_;
            public FTComponent.ComponentGraphics.State state;
            /// <summary>
            /// Copy of state taken by _f272a_. _f272b_ does not copy it back.
            /// </summary>
            public FTComponent.ComponentGraphics.State _f266f_;
            /// <summary>
            /// Backing field for _f2738_. Write through that property so the per-layer reaction
            /// runs.
            /// </summary>
            private FTComponent.ComponentGraphics._f2736_ _f2737_;
            public int _f2739_;
            public FTComponent.ComponentGraphics._f273c_ _f2747_;
            /// <summary>
            /// Created on demand by the _f273d_ setter and by the four double setters that follow.
            /// </summary>
            public FTComponent.ComponentGraphics._c12b_ _f2748_;
            public ADJUSTMENTTYPE dock;
            public int snap_left;
            public int snap_top;
            public int snap_right;
            public int snap_bottom;
            public FTComponent.ComponentGraphics._f2749_ _f1100_;
            /// <summary>
            /// Bit-flag word read and changed by the state-management methods below.
            /// </summary>
            private int _f2677_;
            /// <summary>
            /// The constructor sets this to an empty array, so foreach in _f272a_ and _f272b_ works
            /// on a new instance. Assigning null here would make those loops throw.
            /// </summary>
            public FTComponent.ComponentGraphics._c12c_[] Layers;
            public FTComponent.ComponentGraphics.FTTextBox text_box;
            /// <summary>
            /// A value of -1 or any non-positive value means no expiry. _f267f_ compares it against
            /// DateTime.Now.Ticks only when it is positive, so it must be a local-time tick count.
            /// </summary>
            public long _f2678_ = -1L;

            /// <summary>
            /// The RectangleD result is marshalled by value, so its memory layout has to match the
            /// struct the native routine returns.
            /// </summary>
            [DllImport("ftprof.dll", EntryPoint = "SRTP", CallingConvention=CallingConvention.Cdecl)]
            extern public static RectangleD SRTP(double x, double y, double w, double h, double scaleX, double scaleY, double rot, double tx, double ty, double tw, double th, int adjh, int adjv);
            /// <summary>
            /// Same signature from a second library. _f2759_ prefers it while _f2758_ is true and
            /// falls back to SRTP after any exception.
            /// </summary>
            [DllImport("ftprof2.dll", EntryPoint = "SRTP", CallingConvention = CallingConvention.Cdecl)]
            extern public static RectangleD SRTP2(double x, double y, double w, double h, double scaleX, double scaleY, double rot, double tx, double ty, double tw, double th, int adjh, int adjv);

            /// <summary>
            /// Recursively follows _f271f_ and returns the last node, whose _f271f_ is null. A
            /// cycle in the chain would recurse until the stack overflows.
            /// </summary>
            public FTComponent.ComponentGraphics _f2728_()
            {
                if (_f271f_ == null)
                {
                    return this;
                }
                return _f271f_._f2728_();
            }


            /// <summary>
            /// Uses the current geometry. Example: origin (10,20) and extent 40x30 give (30,35).
            /// </summary>
            public PointD center
            {
                get
                {
                    return new PointD(origin.X + extent.Width / 2, origin.Y + extent.Height / 2);
                }
            }

            public double bottom
            {
                get
                {
                    return origin.Y + extent.Height;
                }
            }

            public double right
            {
                get
                {
                    return origin.X + extent.Width;
                }
            }

            /// <summary>
            /// Same centre formula applied to the saved _f2720_ and _f2721_, so it reflects the
            /// copy taken by the last _f272a_ call.
            /// </summary>
            public PointD _f2729_
            {
                get
                {
                    return new PointD(this._f2720_.X + this._f2721_.Width / 2.0, this._f2720_.Y + this._f2721_.Height / 2.0);
                }
            }

            /// <summary>
            /// Maps rotation into the range 0 to 360, both ends included. Example: -90 becomes 270,
            /// 720 becomes 360, and -360 becomes 0.
            /// </summary>
            public double _f2730_
            {
                get
                {
                    double num;
                    double num2;
                    double num3;
                    num = rotation;
                    num2 = num;
                    while (num2 < 0.0)
                    {
                        num2 = num2 + 360.0;
                    }
                    num3 = num2;
                    while (num3 > 360.0)
                    {
                        num3 = num3 - 360.0;
                    }
                    return num3;
                }
            }

            /// <summary>
            /// Call this before a move or transform so that _f272b_ has values to restore. It saves
            /// geometry, rotation and state, then each layer's reference point, then the state of
            /// every connector and its line.
            /// </summary>
            public void _f272a_()
            {
                _f2720_ = origin;
                _f2721_ = extent;
                _f272e_ = _f0_;
                _f272f_ = _f1_;
                _f266f_ = state;
                _f2731_ = rotation;
                // A null Layers array makes this foreach throw.
                foreach (FTComponent.ComponentGraphics._c12c_ componentLayer in Layers)
                {
                    componentLayer._f2886_ = componentLayer.reference_x;
                    componentLayer.reference_y_before_move = componentLayer.reference_y;
                    // A layer without connectors only gets its reference point saved.
                    if (componentLayer._f2884_ == null)
                    {
                        continue;
                    }
                    FTConnector[] fTConnectorArray1 = componentLayer._f2884_;
                    for (int i = 0; i < fTConnectorArray1.Length; i++)
                    {
                        FTConnector fTConnector = fTConnectorArray1[i];
                        fTConnector.GraphProps._f266f_ = fTConnector.GraphProps.state;
                        // Line state is saved, and _f26c3_ called, only for a connector whose line
                        // exists and whose point is non-null.
                        if (fTConnector.line != null && !(fTConnector.line.GraphProps.point == null))
                        {
                            fTConnector.line.GraphProps._f266e_ = fTConnector.line.GraphProps._f104b_;
                            fTConnector.line.GraphProps._f266f_ = fTConnector.line.GraphProps.state;
                            fTConnector.line._f26c3_();
                        }
                    }
                }
            }

            /// <summary>
            /// Reverses _f272a_ for geometry, rotation, layer reference points and connector lines.
            /// It leaves state and the connectors' own state unchanged.
            /// </summary>
            public void _f272b_()
            {
                extent = _f2721_;
                origin = _f2720_;
                _f0_ = _f272e_;
                _f1_ = _f272f_;
                rotation = _f2731_;
                foreach (FTComponent.ComponentGraphics._c12c_ componentLayer in Layers)
                {
                    componentLayer.reference_x = componentLayer._f2886_;
                    componentLayer.reference_y = componentLayer.reference_y_before_move;
                    if (componentLayer._f2884_ != null)
                    {
                        FTConnector[] fTConnectorArray1 = componentLayer._f2884_;
                        for (int i = 0; i < fTConnectorArray1.Length; i++)
                        {
                            FTConnector fTConnector = fTConnectorArray1[i];
                            if (fTConnector.line != null && !(fTConnector.line.GraphProps.point == null))
                            {
                                fTConnector.line._f26c2_();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// The setter does nothing when the value is unchanged. When the new value is _e13e_,
            /// it calls _f277e_ on every layer, so setting _e13e_ twice triggers the layers only
            /// once.
            /// </summary>
            public FTComponent.ComponentGraphics._f2736_ _f2738_
            {
                get
                {
                    return this._f2737_;
                }
                set
                {
                    if (this._f2737_ != value)
                    {
                        this._f2737_ = value;
                        if (this._f2737_ == FTComponent.ComponentGraphics._f2736_._e13e_)
                        {
                            if (Layers != null && Layers.Length > 0)
                            {
                                FTComponent.ComponentGraphics._c12c_[] layers = this.Layers;
                                for (int i = 0; i < layers.Length; i++)
                                {
                                    layers[i]._f277e_();
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// The getter returns false while _f2748_ is absent. The setter creates _f2748_ even
            /// when the value is false.
            /// </summary>
            public bool _f273d_
            {
                get
                {
                    if (_f2748_ != null)
                    {
                        return this._f2748_._f273d_;
                    }
                    return false;
                }
                set
                {
                    if (this._f2748_ == null)
                    {
                        this._f2748_ = new FTComponent.ComponentGraphics._c12b_();
                    }
                    this._f2748_._f273d_ = value;
                }
            }

            /// <summary>
            /// The getter returns 0 while _f2748_ is absent. The setter ignores 0, so 0 never
            /// allocates _f2748_, and once a non-zero value is stored this property cannot set it
            /// back to 0.
            /// </summary>
            public double _f2742_
            {
                get
                {
                    if (_f2748_ == null)
                    {
                        return 0;
                    }
                    return _f2748_._f273e_;
                }
                set
                {
                    if (value != 0)
                    {
                        if (this._f2748_ == null)
                        {
                            this._f2748_ = new FTComponent.ComponentGraphics._c12b_();
                        }
                        this._f2748_._f273e_ = value;
                    }
                }
            }

            /// <summary>
            /// Same pattern for _f273f_: returns 0 when absent and ignores writes of 0.
            /// </summary>
            public double _f2743_
            {
                get
                {
                    if (_f2748_ == null)
                    {
                        return 0;
                    }
                    return _f2748_._f273f_;
                }
                set
                {
                    if (value != 0)
                    {
                        if (this._f2748_ == null)
                        {
                            this._f2748_ = new FTComponent.ComponentGraphics._c12b_();
                        }
                        this._f2748_._f273f_ = value;
                    }
                }
            }

            /// <summary>
            /// Same pattern for _f2740_: returns 0 when absent and ignores writes of 0.
            /// </summary>
            public double _f2744_
            {
                get
                {
                    if (_f2748_ == null)
                    {
                        return 0;
                    }
                    return _f2748_._f2740_;
                }
                set
                {
                    if (value != 0)
                    {
                        if (this._f2748_ == null)
                        {
                            this._f2748_ = new FTComponent.ComponentGraphics._c12b_();
                        }
                        this._f2748_._f2740_ = value;
                    }
                }
            }

            /// <summary>
            /// Same pattern for _f2741_: returns 0 when absent and ignores writes of 0.
            /// </summary>
            public double _f2745_
            {
                get
                {
                    if (_f2748_ == null)
                    {
                        return 0;
                    }
                    return _f2748_._f2741_;
                }
                set
                {
                    if (value != 0)
                    {
                        if (this._f2748_ == null)
                        {
                            this._f2748_ = new FTComponent.ComponentGraphics._c12b_();
                        }
                        this._f2748_._f2741_ = value;
                    }
                }
            }

            /// <summary>
            /// Does a linear, case-sensitive match of the name against each single FontStyle
            /// member. Unknown or combined text such as "Bold, Italic" falls back to Regular.
            /// </summary>
            public static System.Drawing.FontStyle _f274a_(string styleName)
            {
                foreach (System.Drawing.FontStyle fontStyle in Enum.GetValues(typeof(System.Drawing.FontStyle)))
                {
                    if (fontStyle.ToString() == styleName)
                    {
                        return fontStyle;
                    }
                }
                return FontStyle.Regular;
            }

            /// <summary>
            /// Matches the exact member name of _f273a_ and returns None when nothing matches.
            /// </summary>
            public static _f273a_ _f274b_(string adj_str)
            {
                foreach (_f273a_ horizontal in Enum.GetValues(typeof(_f273a_)))
                {
                    if (horizontal.ToString() == adj_str)
                    {
                        return horizontal;
                    }
                }
                return _f273a_.None;
            }

            /// <summary>
            /// Matches the exact member name of _f273b_ and returns None when nothing matches.
            /// </summary>
            public static _f273b_ _f274c_(string adj_str)
            {
                foreach (_f273b_ vertical in Enum.GetValues(typeof(_f273b_)))
                {
                    if (vertical.ToString() == adj_str)
                    {
                        return vertical;
                    }
                }
                return _f273b_.None;
            }

            /// <summary>
            /// Only ADJ_LEFT and ADJ_RIGHT change the result. Every other value, including vertical
            /// ones, yields Center.
            /// </summary>
            private static ComponentGraphics._f273a_ _f274d_(ADJUSTMENTTYPE adj)
            {
                ComponentGraphics._f273a_ horizontal = ComponentGraphics._f273a_.Center;
                if (adj == ADJUSTMENTTYPE.ADJ_LEFT)
                {
                    horizontal = ComponentGraphics._f273a_.Left;
                }
                if (adj == ADJUSTMENTTYPE.ADJ_RIGHT)
                {
                    horizontal = ComponentGraphics._f273a_.Right;
                }
                if (adj == ADJUSTMENTTYPE.ADJ_CENTER)
                {
                    horizontal = ComponentGraphics._f273a_.Center;
                }
                return horizontal;
            }

            /// <summary>
            /// Only ADJ_TOP, ADJ_BASELINE and ADJ_BOTTOM change the result. ADJ_CENTER and every
            /// other value yield Center.
            /// </summary>
            private static _f273b_ _f274e_(ADJUSTMENTTYPE adj)
            {
                _f273b_ vertical = _f273b_.Center;
                if (adj == ADJUSTMENTTYPE.ADJ_TOP)
                {
                    vertical = _f273b_.Top;
                }
                if (adj == ADJUSTMENTTYPE.ADJ_BASELINE)
                {
                    vertical = _f273b_.Baseline;
                }
                if (adj == ADJUSTMENTTYPE.ADJ_BOTTOM)
                {
                    vertical = _f273b_.Bottom;
                }
                return vertical;
            }

            /// <summary>
            /// Returns the current bounds when there is no text box. Otherwise, when _f277c_ is set
            /// or _f2780_ is null, it computes a text rectangle from origin, turns the alignment
            /// into -1, 0 or 1 codes and transforms it with SRTP. The result is written back into
            /// origin and extent. Any exception returns the current bounds, and origin and extent
            /// stay unchanged.
            /// </summary>
            public RectangleD _f2759_()
            {
                RectangleD rectangleD;
                if (text_box == null)
                {
                    return new RectangleD(origin, extent);
                }
                try
                {
                    if (text_box._f277c_ || text_box._f2780_ == null)
                    {
                        RectangleD rectangleD1 = text_box._f279a_(origin);
                        // Horizontal code: Left is -1, Right is 1, and any other value is 0.
                        int num = 0;
                        if (text_box._f278c_ == ComponentGraphics._f273a_.Left)
                        {
                            num = -1;
                        }
                        if (text_box._f278c_ == ComponentGraphics._f273a_.Right)
                        {
                            num = 1;
                        }
                        // Vertical code: Top is -1, Bottom is 1, and Baseline or Center is 0.
                        int num1 = 0;
                        if (text_box._f278d_ == ComponentGraphics._f273b_.Top)
                        {
                            num1 = -1;
                        }
                        if (text_box._f278d_ == ComponentGraphics._f273b_.Bottom)
                        {
                            num1 = 1;
                        }
                        try
                        {
                            // Tries the second library while _f2758_ holds. A failure clears
                            // _f2758_, so later calls go straight to SRTP. If SRTP also throws,
                            // the outer catch returns the old bounds.
                            if (_f2758_)
                            {
                                rectangleD1 = ComponentGraphics.SRTP2(origin.X, origin.Y, extent.Width, extent.Height, _f0_, _f1_, rotation, rectangleD1.Left, rectangleD1.Top, rectangleD1.Width, rectangleD1.Height, num, num1);
                            }
                            else
                            {
                                rectangleD1 = ComponentGraphics.SRTP(origin.X, origin.Y, extent.Width, extent.Height, _f0_, _f1_, rotation, rectangleD1.Left, rectangleD1.Top, rectangleD1.Width, rectangleD1.Height, num, num1);
                            }
                        }
                        catch
                        {
                            _f2758_ = false;
                            rectangleD1 = ComponentGraphics.SRTP(origin.X, origin.Y, extent.Width, extent.Height, _f0_, _f1_, rotation, rectangleD1.Left, rectangleD1.Top, rectangleD1.Width, rectangleD1.Height, num, num1);
                        }
                        // Overwrites the geometry, so each call starts from the rectangle the
                        // previous call produced.
                        origin.X = rectangleD1.Left;
                        origin.Y = rectangleD1.Top;
                        extent.Width = rectangleD1.Width;
                        extent.Height = rectangleD1.Height;
                        rectangleD = rectangleD1;
                    }
                    else
                    {
                        rectangleD = new RectangleD(origin, extent);
                    }
                }
                catch
                {
                    return new RectangleD(origin, extent);
                }
                return rectangleD;
            }

            /// <summary>
            /// Moves origin so that text_rect lines up with the current box on the chosen edges,
            /// then resizes extent to the text. The _f519_ flags select bottom rather than top
            /// alignment, and the _f518_ flags select right rather than left. Any exception during
            /// those checks, including a null text_box, counts as false. The method changes origin
            /// and extent in place.
            /// </summary>
            public RectangleD _f275d_(RectangleD text_rect)
            {
                double num = _f0_;
                double num1 = _f1_;
                double x = origin.X;
                double y = origin.Y;
                double num2 = x + extent.Width / 2;
                double y1 = y + extent.Height / 2;
                double x1 = x + text_rect.Width / 2;
                double num3 = y + text_rect.Height / 2;
                double num4 = 0;
                double num5 = 0;
                bool flag = false;
                try
                {
                    if (text_box.TerminalAssignmentDiagram != null && text_box.TerminalAssignmentDiagram._f519_)
                    {
                        flag = true;
                    }
                    else if (text_box.CableList != null && text_box.CableList._f519_)
                    {
                        flag = true;
                    }
                    else if (text_box.CableMap != null && text_box.CableMap._f519_)
                    {
                        flag = true;
                    }
                    else if (text_box.SwitchingElementsTable != null && text_box.SwitchingElementsTable._f519_)
                    {
                        flag = true;
                    }
                    else if (text_box.ConnectionList != null && text_box.ConnectionList._f519_)
                    {
                        flag = true;
                    }
                    else if (text_box._f2789_ != null && text_box._f2789_._f519_)
                    {
                        flag = true;
                    }
                    else if (text_box._f2788_ != null && text_box._f2788_._f519_)
                    {
                        flag = true;
                    }
                }
                catch
                {
                    flag = false;
                }
                if (flag)
                {
                    // The y term appears in both num4 and num5, so it cancels in the num5 - num4
                    // shift applied to origin.Y.
                    num4 = y + y1 + extent.Height / 2 * num1;
                    num5 = y + num3 + text_rect.Height / 2 * num1;
                }
                else
                {
                    num4 = y + y1 - extent.Height / 2 * num1;
                    num5 = y + num3 - text_rect.Height / 2 * num1;
                }
                double boxLeft = 0;
                double textLeft = 0;
                bool alignRight = false;
                try
                {
                    if (text_box.TerminalAssignmentDiagram != null && text_box.TerminalAssignmentDiagram._f518_)
                    {
                        alignRight = true;
                    }
                    else if (text_box.CableList != null && text_box.CableList._f518_)
                    {
                        alignRight = true;
                    }
                    else if (text_box.CableMap != null && text_box.CableMap._f518_)
                    {
                        alignRight = true;
                    }
                    else if (text_box.SwitchingElementsTable != null && text_box.SwitchingElementsTable._f518_)
                    {
                        alignRight = true;
                    }
                    else if (text_box.ConnectionList != null && text_box.ConnectionList._f518_)
                    {
                        alignRight = true;
                    }
                    else if (text_box._f2789_ != null && text_box._f2789_._f518_)
                    {
                        alignRight = true;
                    }
                    else if (text_box._f2788_ != null && text_box._f2788_._f518_)
                    {
                        alignRight = true;
                    }
                }
                catch
                {
                    alignRight = false;
                }
                if (alignRight)
                {
                    // Example in the direct branch with x=0, a 100-wide box, 60-wide text and
                    // scale 1: boxLeft is 100 and textLeft is 60. origin.X then moves by +40, so
                    // the text's right edge lands at 100. Without alignRight both values are 0 and
                    // origin.X stays where it is.
                    boxLeft = x + num2 + extent.Width / 2 * num;
                    textLeft = x + x1 + text_rect.Width / 2 * num;
                }
                else
                {
                    boxLeft = x + num2 - extent.Width / 2 * num;
                    textLeft = x + x1 - text_rect.Width / 2 * num;
                }
                // When this test holds, the offsets shift origin directly. Otherwise each anchor
                // is first rotated around its own centre with FTObject._f26ca_, component 1 for x
                // and 0 for y.
                if (FTCompare._f2fe1_(rotation))
                {
                    origin.X = origin.X - (textLeft - boxLeft);
                    origin.Y = origin.Y - (num5 - num4);
                }
                else
                {
                    double num6 = FTObject._f26ca_(1, rotation, boxLeft - num2, num4 - y1) + num2;
                    double num7 = FTObject._f26ca_(0, rotation, boxLeft - num2, num4 - y1) + y1;
                    double num8 = FTObject._f26ca_(1, rotation, textLeft - x1, num5 - num3) + x1;
                    double num9 = FTObject._f26ca_(0, rotation, textLeft - x1, num5 - num3) + num3;
                    origin.X = origin.X - (num8 - num6);
                    origin.Y = origin.Y - (num9 - num7);
                }
                // The box takes the text's size, and the returned rectangle reflects the moved
                // origin.
                extent.Width = text_rect.Width;
                extent.Height = text_rect.Height;
                return new RectangleD(origin, extent);
            }

            public ComponentGraphics()
            {
                Layers = new FTComponent.ComponentGraphics._c12c_[0];
            }

            #region Functions for state management
            /// <summary>
            /// True only when some flag is set and every set flag lies inside the _f2671_ mask.
            /// Example: with mask 0110, flags 0100 give true, 0101 give false and 0 gives false.
            /// </summary>
            public bool _f267a_
            {
                get
                {
                    if (this._f2677_ == 0)
                    {
                        return false;
                    }
                    return (this._f2677_ & FTComponent.ComponentGraphics._f2671_) == this._f2677_;
                }
            }

            /// <summary>
            /// True when all bits of state are set. A state whose value is 0 always returns true.
            /// </summary>
            public bool _f267b_(FTComponent.ComponentGraphics._f2670_ state)
            {
                return (this._f2677_ & (int)state) == (int)state;
            }

            /// <summary>
            /// True when any listed state matches. An empty array returns false.
            /// </summary>
            public bool _f267b_(FTComponent.ComponentGraphics._f2670_[] states)
            {
                FTComponent.ComponentGraphics._f2670_[] array = states;
                bool result;
                for (int i = 0; i < array.Length; i++)
                {
                    FTComponent.ComponentGraphics._f2670_ state = array[i];
                    if (this._f267b_(state))
                    {
                        result = true;
                        return result;
                    }
                }
                result = false;
                return result;
            }

            public void _f267c_(FTComponent.ComponentGraphics._f2670_ state)
            {
                this._f2677_ |= (int)state;
            }

            /// <summary>
            /// A zero expiryTicks leaves both the expiry and the flags unchanged. There is a single
            /// expiry field, so a later call replaces the earlier deadline for every flag.
            /// </summary>
            public void _f267c_(FTComponent.ComponentGraphics._f2670_ state, long expiryTicks)
            {
                if (expiryTicks != 0)
                {
                    this._f2678_ = expiryTicks;
                    this._f2677_ |= (int)state;
                }
            }

            public void _f267d_(FTComponent.ComponentGraphics._f2670_ state)
            {
                this._f2677_ &= ~(int)state;
            }

            /// <summary>
            /// Keeps only the bits that are also set in mask.
            /// </summary>
            public void _f267e_(int mask)
            {
                this._f2677_ &= mask;
            }

            /// <summary>
            /// Once a positive expiry has passed, this clears every flag and resets the expiry to
            /// -1. Otherwise the XOR clears each set bit that the constant also has set and keeps
            /// all other bits, which is the same as ANDing with the constant's complement.
            /// </summary>
            public void _f267f_()
            {
                if (this._f2678_ > 0L && System.DateTime.Now.Ticks > this._f2678_)
                {
                    this._f2678_ = -1L;
                    this._f2677_ = 0;
                    return;
                }
                this._f2677_ ^= (this._f2677_ & -12713985);
            }

            /// <summary>
            /// Appends by copying into an array one element longer, so each call costs O(n).
            /// Duplicate names are accepted, and the new layer is returned for the caller to fill.
            /// </summary>
            public FTComponent.ComponentGraphics._c12c_ _f275e_(string name)
            {
                FTComponent.ComponentGraphics._c12c_ newLayer = new FTComponent.ComponentGraphics._c12c_();
                newLayer.name = name;
                if (this.Layers == null)
                {
                    this.Layers = new FTComponent.ComponentGraphics._c12c_[1];
                    this.Layers[0] = newLayer;
                }
                else
                {
                    FTComponent.ComponentGraphics._c12c_[] array = new FTComponent.ComponentGraphics._c12c_[this.Layers.Length + 1];
                    this.Layers.CopyTo(array, 0);
                    this.Layers = array;
                    this.Layers[this.Layers.Length - 1] = newLayer;
                }
                return newLayer;
            }
            #endregion
        }

        public class _c128_
        {
            public long _f26f9_;
            public double _f26fa_;
            public FTComponent[] rulers;
        }
        #endregion

        /// <summary>
        /// Identifies the connectors that share a gate mapping group with the given connector
        /// </summary>
        /// <param name="gal_cons">Text containing gate mapping descriptions</param>
        /// <returns>List of matched connectors</returns>
        public List<FTConnector> _f2af7_(FTConnector con, List<string> gal_cons)
        {
            // Works only when con has a gate mapping and belongs to this component; otherwise the
            // result is an empty list. A null gal_cons defers to _f2af6_. The first string whose
            // space- or tab-separated tokens contain con's mapping decides the group. Example: "A1
            // B1" with con mapped to B1 returns every connected connector mapped to A1 or B1,
            // including con itself if it is connected.
            if (con.MoGateMapping != null && con.component == this)
            {
                if (gal_cons == null) return _f2af6_();
                foreach (string str in gal_cons)
                {
                    List<string> general_mapping_tokens = new List<string>(str.Split(" \t".ToCharArray()));
                    if (general_mapping_tokens.Contains(con.MoGateMapping))
                    {
                        var cons = new List<FTConnector>();
                        foreach (FTConnector con2 in this)
                        {
                            try
                            {
                                // Connectors with no connection or no mapping are skipped even
                                // when they are in the group.
                                if (con2.connection != null && con2.MoGateMapping != null && general_mapping_tokens.Contains(con2.MoGateMapping)) cons.Add(con2);
                            }
                            catch
                            {
                                throw;
                            }
                        }
                        return cons;
                    }
                }
            }
            return new List<FTConnector>();
        }
        /// <summary>
        /// Получить значение типа выходов для данного класса:
        /// </summary>
        public FTObject._c297_ _f2af8_()
        {
            // Returns the value of the first enumerated connector only. A component without
            // connectors gives NA.
            foreach (FTConnector fTConnector in this)
            {
                return fTConnector._f1d68_;
            }
            return FTObject._c297_.NA;
        }

        /// <summary>
        /// Returns the connectors sorted with FTCircuit._c110_. When normal_position is true,
        /// rotation and both scale factors are set to 0 and 1 while the list is built and sorted,
        /// then restored. Any exception is swallowed, and the list gathered so far, possibly
        /// unsorted, is returned.
        /// </summary>
        public FTConnector[] _f2af9_(bool list_also_virtual_inherited_cons, bool normal_position)
        {
            double savedRotation = GraphProps.rotation;
            double temp_C_02 = GraphProps._f0_;
            double temp_C_03 = GraphProps._f1_;
            if (normal_position)
            {
                GraphProps.rotation = 0;
                GraphProps._f0_ = GraphProps._f1_ = 1;
            }
            List<FTConnector> temp_a = new List<FTConnector>();
            try
            {
                foreach (FTConnector temp_a_2 in this)
                {
                    if (list_also_virtual_inherited_cons == true)
                        temp_a.Add(temp_a_2);
                    else
                    {
                        // Without list_also_virtual_inherited_cons, only connectors whose _f2b19_
                        // is null or has _f2b01_ false are included. This is the opposite of the
                        // test used by _f2afd_.
                        if (temp_a_2._f2b19_ == null || temp_a_2._f2b19_._f2b01_ == false)
                        {
                            temp_a.Add(temp_a_2);
                        }
                    }
                }
                temp_a.Sort(new FTCircuit._c110_());

            }
            catch
            {
            }
            // Restoration happens outside the try, so it runs even after an exception.
            if (normal_position)
            {
                GraphProps.rotation = savedRotation;
                GraphProps._f0_ = temp_C_02;
                GraphProps._f1_ = temp_C_03;
            }
            return temp_a.ToArray();
        }

        public FTConnector _f2afa_(string name)
        {
            // The name must be exactly "layer.connector", for example "L1.X3". No dot or more than
            // one dot returns null. The first match in layer order wins.
            string[] temp_a = name.Split(new char[] { '.' });
            if (temp_a.Length == 2)
            {
                string str1 = temp_a[0];
                string str2 = temp_a[1];
                foreach (ComponentGraphics._c12c_ fTComponentLayer in GraphProps.Layers)
                {
                    if (fTComponentLayer._f2884_ != null)
                    {
                        if (fTComponentLayer.name == str1)
                        {
                            foreach (FTConnector fTConnector in fTComponentLayer._f2884_)
                            {
                                if (fTConnector.name == str2)
                                {
                                    return fTConnector;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Получить конектор по идентификатору
        /// </summary>
        /// <param name="con_ident">Название входа</param>
        /// <returns>FTConnector with appropriate _f2b21_ property</returns>
        public FTConnector _f2afc_(string con_ident)
        {
            // Ordinal string equality. A null con_ident matches the first connector whose _f2b21_
            // is null.
            foreach (FTConnector fTConnector in this)
            {
                if (fTConnector._f2b21_ == con_ident)
                {
                    return fTConnector;
                }
            }
            return null;
        }

        public FTConnector _f2afd_()
        {
            // Returns the first connector whose _f2b19_ has _f2b01_ set, or null when there is
            // none.
            foreach (FTConnector value in this)
            {
                if (value._f2b19_ != null && value._f2b19_._f2b01_) return value;
            }
            return null;
        }
        /// <summary>
        /// Получить список конекторов, помеченных как панельные
        /// </summary>
        /// <returns>плоский список конекторов, содержащих _f2b19_</returns>
        public List<FTConnector> _f2afe_()
        {
            // Collects connectors whose _f2b19_ has a non-null _f8e2_ or has _f2b01_ set. The
            // result is empty, not null, when nothing qualifies.
            List<FTConnector> temp_a = new List<FTConnector>();
            foreach (FTConnector fTConnector in this)
            {
                if (fTConnector._f2b19_ != null)
                {
                    if (fTConnector._f2b19_._f8e2_ != null || fTConnector._f2b19_._f2b01_)
                    {
                        temp_a.Add(fTConnector);
                    }
                }
            }
            return temp_a;
        }
        /// <summary>
        /// Check for panel connectors on this components
        /// </summary>
        public bool _f2aff_()
        {
            // Applies the same test as _f2afe_ but stops at the first hit, so it equals
            // _f2afe_().Count > 0.
            foreach (FTConnector fTConnector in this)
            {
                if (fTConnector._f2b19_ != null)
                {
                    if (fTConnector._f2b19_._f8e2_ != null || fTConnector._f2b19_._f2b01_)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// получить первый вход в обработку (для LayoutSpace и Access_Containment)
        /// </summary>
        public FTConnector _f2b00_()
        {
            // Looks up the fixed identifier through _f2afc_ only when _f26ee_ is set. It returns
            // null otherwise or when no connector carries that identifier.
            if (_f26ee_)
            {
                return _f2afc_("GC_T_A");
            }
            return null;
        }
    }
}
