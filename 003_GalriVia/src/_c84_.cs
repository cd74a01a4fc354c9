/*
 * Declares FTObject's identity fields, two enumerations of kinds, a small id and text pair, and a
 * Hashtable that groups such pairs under one key. Static helpers map between an object type with a
 * _c297_ kind and interface symbol names, in both directions. _f26ca_ rotates a point by an angle
 * in degrees and returns one coordinate. _f26cc_ and both _f26ce_ overloads build on it, rotating
 * a point about the origin or a rectangle's four corners about its center.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    public partial class FTObject
    {
        public class _c126_
        {
            public long _f4fc_;

            public string text;

            public _c126_(long id, string txt)
            {
                this._f4fc_ = id;
                this.text = txt;
            }

            /// <summary>
            /// ToString returns only text, so the id is not part of the shown string.
            /// </summary>
            public override string ToString()
            {
                return this.text;
            }
        }

        public class _c127_ : Hashtable
        {
            /// <summary>
            /// Add appends to a list per key instead of rejecting a duplicate key, so one key
            /// collects many _c126_ entries. A value that is not a _c126_ throws
            /// InvalidCastException.
            /// </summary>
            public override void Add(object key, object value)
            {
                // Hashtable's indexer returns null for a missing key, which starts a new list.
                // base.Add stores that list without re-entering this override, so each key's value
                // is then a List<_c126_>.
                List<FTObject._c126_> list = (List<FTObject._c126_>)this[key];
                if (list == null)
                {
                    list = new List<FTObject._c126_>();
                    base.Add(key, list);
                }
                list.Add((FTObject._c126_)value);
            }

            public override bool ContainsKey(object key)
            {
                System.Diagnostics.Debug.Assert(false, "ContainsKey");
                return false;
            }
        }

        public enum ObjectType
        {
            NA,
            Component,
            Line,
            Connector,
            _e67_,
            _e68_,
            _e69_,
            _e5f_,
            _e6a_,
            LineEnd,
            Text,
            _e6b_,
            _e6c_,
            _e6d_,
            _e6e_,
            _e6f_,
            _e70_,
            _e71_,
            Bitmap,
            _e72_,
            Table,
            Terminal,
            TerminalStrip,
            Cable,
            FunctionalDiagram,
            Distributor,
            Group,
            Circle,
            Triconnector,
            Frame,
            Comp,
            Wire,
            TerminalGroup,
            Rectangle,
            PixParts,
            None,
            LightBarrier,
            Label,
            Harness,
            ElectricTerminal,
            Arrow,
            Ground,
            _e133_,
            _e134_,
            _e135_,
            _e136_,
            _e137_,
            _e138_,
            _e139_,
            _e13a_,
            _e13b_,
            _e13c_,
            _ea6_,
            _f2aa0_
        }

        public enum _c297_
        {
            NA,
            Pneumatic,
            Hydraulic,
            Electric,
            Digital,
            Mechanical,
            _e73_,
            _e74_,
            _e75_,
            _e76_,
            Grafcet,
            Rotational,
            RotationalLabel,
            Unspecified,
            None,
            _e16b_,
            _e1d4_,
            _e1d6_,
            _e1d7_
        }

        public long ID;

        public FTObject _f26c4_;

        private string label;

        public string _f26c5_;

        public FTObject.ObjectType _f26c6_;

        public string _f56b_
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }

        public bool _f26c7_
        {
            get
            {
                // True only for types _e6e_ and _e6f_.
                return this._f26c6_ == FTObject.ObjectType._e6e_ || this._f26c6_ == FTObject.ObjectType._e6f_;
            }
        }

        /// <summary>
        /// Only type _e67_ has interface symbol names. Every other type, and Mechanical-free kinds
        /// such as NA, returns null.
        /// </summary>
        public static string _f26c8_(FTObject.ObjectType type, FTObject._c297_ con_type)
        {
            if (type == FTObject.ObjectType._e67_)
            {
                FTObject._c297_ kind = con_type;
                // Each name returned here is one that _f26c9_ maps back to _e67_, so the two
                // round-trip for these five kinds.
                switch (kind)
                {
                    case FTObject._c297_.Digital:
                        return "Digital.MultiPin";
                    case FTObject._c297_.Electric:
                        return "ET.Interface.MultiPin";
                    case FTObject._c297_.Pneumatic:
                        return "Pneu.Interface.MultiPin";
                    case FTObject._c297_.Hydraulic:
                        return "Hyd.Interface.MultiPin";
                    case FTObject._c297_.Mechanical:
                        return "Mech.Interface.MultiPin";
                }
            }
            return null;
        }

        /// <summary>
        /// The interface symbol names of _f26c8_ map back to _e67_; any other name maps to
        /// Component.
        /// </summary>
        public static FTObject.ObjectType _f26c9_(string name)
        {
            if (name != null)
            {
                switch (name)
                {
                    case "Digital.MultiPin":
                    case "ET.Interface.MultiPin":
                    case "Pneu.Interface.MultiPin":
                    case "Hyd.Interface.MultiPin":
                    case "Mech.Interface.MultiPin":
                        return FTObject.ObjectType._e67_;
                }
            }
            return FTObject.ObjectType.Component;
        }

        /// <summary>
        /// Rotates (x, y) by angle degrees and returns one coordinate: which 1 gives x·cos + y·sin,
        /// and any other value gives −x·sin + y·cos. Multiples of 90 are answered exactly by the
        /// switch, avoiding the small residue left by sin and cos in double, since cos(90°) is not
        /// exactly 0 there.
        /// </summary>
        public static double _f26ca_(int which, double angle, double x, double y)
        {
            // The angle is scaled by 1000 and truncated, so 90.0004 still counts as 90 and −0.0009
            // as 0. Only 0, ±90, ±180, ±270 and 360 take the exact path; others such as 450 or
            // −360 use trig.
            int num = (int)(angle * 1000.0);
            switch (num)
            {
                case 0:
                case 360000:
                    if (which != 1)
                    {
                        return y;
                    }
                    return x;
                // Example at 90: (3, 5) gives x' = 5 and y' = −3, matching sin 1 and cos 0 in the
                // general formula.
                case 90000:
                case -270000:
                    if (which != 1)
                    {
                        return -x;
                    }
                    return y;
                case 180000:
                case -180000:
                    if (which != 1)
                    {
                        return -y;
                    }
                    return -x;
                case 270000:
                case -90000:
                    if (which != 1)
                    {
                        return x;
                    }
                    return -y;
            }
            double num2 = Math.Sin(angle * 3.1415926535897931 / 180.0);
            double num3 = Math.Cos(angle * 3.1415926535897931 / 180.0);
            if (which == 1)
            {
                return x * num3 + y * num2;
            }
            return -x * num2 + y * num3;
        }

        /// <summary>
        /// Rotates p about the origin, calling _f26ca_ once per coordinate.
        /// </summary>
        public static PointD _f26cc_(double angle, PointD p)
        {
            return new PointD(FTObject._f26ca_(1, angle, p.X, p.Y), FTObject._f26ca_(0, angle, p.X, p.Y));
        }

        /// <summary>
        /// Shifts the corners so the center is the origin, rotates them and shifts them back.
        /// Before rotation the order is (min X, min Y), (min X, max Y), (max X, max Y), (max X, min
        /// Y). Example: X 0, Y 0, width 4, height 2 at 90 degrees has center (2, 1); the first
        /// corner, offset (−2, −1), becomes (−1, 2) and then (1, 3).
        /// </summary>
        public static PointD[] _f26ce_(RectangleD rect, double angle)
        {
            double num = rect.X + rect.Width / 2.0;
            double num2 = rect.Y + rect.Height / 2.0;
            double num3 = rect.X - num;
            double num4 = num3 + rect.Width;
            double num5 = rect.Y - num2;
            double num6 = num5 + rect.Height;
            return new PointD[]
            {
                new PointD(FTObject._f26ca_(1, angle, num3, num5) + num, FTObject._f26ca_(0, angle, num3, num5) + num2),
                new PointD(FTObject._f26ca_(1, angle, num3, num6) + num, FTObject._f26ca_(0, angle, num3, num6) + num2),
                new PointD(FTObject._f26ca_(1, angle, num4, num6) + num, FTObject._f26ca_(0, angle, num4, num6) + num2),
                new PointD(FTObject._f26ca_(1, angle, num4, num5) + num, FTObject._f26ca_(0, angle, num4, num5) + num2)
            };
        }

        /// <summary>
        /// Integer form of the same rotation: each coordinate is computed in double and cast to
        /// int, which truncates toward zero, so 2.9 becomes 2 and −0.5 becomes 0.
        /// </summary>
        public static Point[] _f26ce_(Rectangle rect, double angle)
        {
            double num = (double)rect.X + (double)rect.Width / 2.0;
            double num2 = (double)rect.Y + (double)rect.Height / 2.0;
            double num3 = (double)rect.X - num;
            double num4 = num3 + (double)rect.Width;
            double num5 = (double)rect.Y - num2;
            double num6 = num5 + (double)rect.Height;
            return new Point[]
            {
                new Point((int)(FTObject._f26ca_(1, angle, num3, num5) + num), (int)(FTObject._f26ca_(0, angle, num3, num5) + num2)),
                new Point((int)(FTObject._f26ca_(1, angle, num3, num6) + num), (int)(FTObject._f26ca_(0, angle, num3, num6) + num2)),
                new Point((int)(FTObject._f26ca_(1, angle, num4, num6) + num), (int)(FTObject._f26ca_(0, angle, num4, num6) + num2)),
                new Point((int)(FTObject._f26ca_(1, angle, num4, num5) + num), (int)(FTObject._f26ca_(0, angle, num4, num5) + num2))
            };
        }

    }
}
