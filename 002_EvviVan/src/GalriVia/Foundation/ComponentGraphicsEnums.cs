/*
 * Holds the enums and drawing-options class nested in FTComponent.ComponentGraphics: text
 * alignment, interpolation type, the kind of a symbol item and the switches for drawing symbol
 * items. The item kind decides how _f286d_ moves an item and whether is_arc counts it as an arc.
 * The _f28e3_ text overloads take the two alignment enums and pass Center for both when the caller
 * gives none.
 */
using System.Collections;
using System.Drawing;

namespace GalriVia
{
    public partial class FTComponent
    {
        public partial class ComponentGraphics
        {
            /// <summary>
            /// Horizontal symbol text (label) alignment
            /// </summary>
            public enum _f273a_
            {
                /// <summary>
                /// None is 0, so an alignment field that is never set reads as None, not as the
                /// Center the shorter _f28e3_ overloads pass.
                /// </summary>
                None = 0,
                Left = 1,
                Right = 2,
                Center = 3
            }

            /// <summary>
            /// Vertical symbol text (label) alignment
            /// </summary>
            public enum _f273b_
            {
                /// <summary>
                /// As with the horizontal alignment, 0 is None, while the shorter _f28e3_ overloads
                /// pass Center.
                /// </summary>
                None = 0,
                Top = 1,
                Bottom = 2,
                Center = 3,
                Baseline = 4
            }

            /// <summary>
            /// interpolation type
            /// </summary>
            public enum _f2749_
            {
                /// <summary>
                /// Normal is 0 and so the value of an unset field; every member has its number
                /// written out, so reordering the list keeps each value.
                /// </summary>
                Normal = 0,
                Undefined = 1,
                Small = 2,
                None = 3,
                INTL = 4,
                INTR = 5,
                INTT = 6,
                INTB = 7,
                BRS = 8,
                BRN = 9,
                BRE = 10,
                BRW = 11,
                SNW = 12,
                SNE = 13,
                SWE = 14,
                SEW = 15,
                NSW = 16,
                NSE = 17,
                NWE = 18,
                NEW = 19,
                WES = 20,
                WEN = 21,
                WSN = 22,
                WNS = 23,
                EWS = 24,
                EWN = 25,
                ESN = 26,
                ENS = 27,
                Circle = 28
            }

            public partial class _c12c_
            {
                public partial struct _s23_
                {
                    /// <summary>
                    /// kind of a symbol item
                    /// </summary>
                    public enum _f27b7_
                    {
                        /// <summary>
                        /// _f286d_ leaves a None item in place and returns false.
                        /// </summary>
                        None = 0,
                        /// <summary>
                        /// _f286d_ shifts both ends of a Line, (x1, y1) and (x2, y2).
                        /// </summary>
                        Line = 1,
                        /// <summary>
                        /// _e15e_ items keep their points in the _f27c3_ and _f27c4_ arrays, which
                        /// _f286d_ shifts one by one; kinds without their own case there move only
                        /// (x1, y1).
                        /// </summary>
                        _e15e_ = 2,
                        Rectangle = 3,
                        _e15f_ = 4,
                        Circle = 5,
                        /// <summary>
                        /// is_arc is true for Arc and _e160_ only, so when filled these close along
                        /// the chord.
                        /// </summary>
                        Arc = 6,
                        Ellipse = 7,
                        _e160_ = 8,
                        Text = 9,
                        Marker = 10
                    }
                }

                /// <summary>
                /// Drawing options for symbol items
                /// </summary>
                public class _c12f_
                {
                    public bool _f2891_;
                    public bool _f2892_;
                    public bool _f2899_;
                    public bool _f289b_;
                    public bool _f289c_;
                    public Hashtable _f2092_;
                    public Hashtable _f289d_;
                    public bool _f36c_;
                    /// <summary>
                    /// The class's single constructor overwrites these six defaults with its
                    /// arguments, so their initial true values never survive; fields it does not
                    /// set keep their initialisers.
                    /// </summary>
                    public bool _f2893_ = true;
                    public bool _f2894_ = true;
                    public bool _f2895_ = true;
                    public bool _f2896_ = true;
                    public bool _f2897_ = true;
                    public bool _f2898_ = true;
                    public bool _f289a_ = true;
                    public double _f289e_ = -1;
                    public double _f1ddc_ = 1;
                    public Color _f10fb_ = Color.Transparent;
                    public bool _f289f_ = true;
                    public bool _f288f_;
                    public bool _f2890_;
                    public bool _f28a0_ = true;
                    public bool _f28a1_;
                    public bool _f28a2_;
                    public bool _f28a3_ = true;
                    public double _f203b_ = 1;
                    public bool enable_min_width;

                    /// <summary>
                    /// Constructs drawing options
                    /// </summary>
                    public _c12f_(bool _f82b_, bool _f82a_, bool line_caps, bool scale, bool rotation, bool offset, bool offscreen_context)
                    {
                        // The first six arguments go in order to _f2893_ through _f2898_;
                        // offscreen_context goes to _f289b_.
                        _f2893_ = _f82b_;
                        _f2894_ = _f82a_;
                        _f2895_ = line_caps;
                        _f2896_ = scale;
                        _f2897_ = rotation;
                        _f2898_ = offset;
                        _f289b_ = offscreen_context;
                    }
                }
            }
        }
    }
}
