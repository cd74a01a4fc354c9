using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    public class _c84_
    {
        public class _c85_
        {
            public long _f13d1_;

            public string text;

            public _c85_(long id, string txt)
            {
                this._f13d1_ = id;
                this.text = txt;
            }

            public override string ToString()
            {
                return this.text;
            }
        }

        public class _c86_ : Hashtable
        {
            /// <summary>
            /// Add appends to a list per key instead of rejecting a duplicate key, so one key
            /// collects many _c85_ entries. A value that is not a _c85_ throws
            /// InvalidCastException.
            /// </summary>
            public override void Add(object key, object value)
            {
                List<_c84_._c85_> list = (List<_c84_._c85_>)this[key];
                if (list == null)
                {
                    list = new List<_c84_._c85_>();
                    base.Add(key, list);
                }
                list.Add((_c84_._c85_)value);
            }

            /// <summary>
            /// ContainsKey is disabled: it reports an error and always returns false. Use the
            /// indexer, which returns null for a missing key.
            /// </summary>
            public override bool ContainsKey(object key)
            {
                _cc4_.Error("ContainsKey");
                return false;
            }
        }

        public enum _f13cd_
        {
            _e66_,
            _cfc_,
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
            Table
        }

        public enum _f13ce_
        {
            _e66_,
            Pneumatic,
            Hydraulic,
            Electric,
            Digital,
            Mechanical,
            _e73_,
            _e74_,
            _e75_,
            _e76_
        }

        public long ID;

        public _c84_ _f13ca_;

        private string label;

        public string _f13cc_;

        public _c84_._f13cd_ _f13cf_;

        public string _f2d5_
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

        public bool _f13d0_
        {
            get
            {
                return this._f13cf_ == _c84_._f13cd_._e6e_ || this._f13cf_ == _c84_._f13cd_._e6f_;
            }
        }

        /// <summary>
        /// Only type _e67_ has interface symbol names. Every other type, and Mechanical-free kinds
        /// such as _e66_, returns null.
        /// </summary>
        public static string _f13d2_(_c84_._f13cd_ type, _c84_._f13ce_ con_type)
        {
            if (type == _c84_._f13cd_._e67_)
            {
                _c84_._f13ce_ kind = con_type;
                switch (kind)
                {
                    case _c84_._f13ce_.Digital:
                        return "Digital.MultiPin";
                    case _c84_._f13ce_.Electric:
                        return "ET.Interface.MultiPin";
                    case _c84_._f13ce_.Pneumatic:
                        return "Pneu.Interface.MultiPin";
                    case _c84_._f13ce_.Hydraulic:
                        return "Hyd.Interface.MultiPin";
                    case _c84_._f13ce_.Mechanical:
                        return "Mech.Interface.MultiPin";
                }
            }
            return null;
        }

        /// <summary>
        /// Mech.Interface.MultiPin is not listed here, so that name maps to _cfc_ and does not
        /// round-trip with _f13d2_.
        /// </summary>
        public static _c84_._f13cd_ _f13d3_(string name)
        {
            if (name != null)
            {
                switch (name)
                {
                    case "Digital.MultiPin":
                    case "ET.Interface.MultiPin":
                    case "Pneu.Interface.MultiPin":
                    case "Hyd.Interface.MultiPin":
                        return _c84_._f13cd_._e67_;
                }
            }
            return _c84_._f13cd_._cfc_;
        }

        /// <summary>
        /// Rotates (x, y) by angle in degrees and returns X when which is 1, otherwise Y. The angle
        /// is scaled by 1000 and truncated, so exact multiples of 90 take the exact branches and
        /// avoid sin/cos rounding; for example, 90 maps (1,0) to (0,-1).
        /// </summary>
        public static double _f13d4_(int which, double angle, double x, double y)
        {
            // Angles such as 89.9999 truncate to 89999 and use the trigonometric path. Multiples
            // such as 450 are not in the table and also fall through to it.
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

        public static PointD _f13d6_(double angle, PointD p)
        {
            return new PointD(_c84_._f13d4_(1, angle, p.X, p.Y), _c84_._f13d4_(0, angle, p.X, p.Y));
        }

        /// <summary>
        /// Returns the four corners rotated about the rectangle center, in the order top-left,
        /// bottom-left, bottom-right, top-right of the unrotated rectangle.
        /// </summary>
        public static PointD[] _f13d7_(_se_ rect, double angle)
        {
            double num = rect.X + rect.Width / 2.0;
            double num2 = rect.Y + rect.Height / 2.0;
            double num3 = rect.X - num;
            double num4 = num3 + rect.Width;
            double num5 = rect.Y - num2;
            double num6 = num5 + rect.Height;
            return new PointD[]
            {
                new PointD(_c84_._f13d4_(1, angle, num3, num5) + num, _c84_._f13d4_(0, angle, num3, num5) + num2),
                new PointD(_c84_._f13d4_(1, angle, num3, num6) + num, _c84_._f13d4_(0, angle, num3, num6) + num2),
                new PointD(_c84_._f13d4_(1, angle, num4, num6) + num, _c84_._f13d4_(0, angle, num4, num6) + num2),
                new PointD(_c84_._f13d4_(1, angle, num4, num5) + num, _c84_._f13d4_(0, angle, num4, num5) + num2)
            };
        }

        public static Point[] _f13d7_(Rectangle rect, double angle)
        {
            double num = (double)rect.X + (double)rect.Width / 2.0;
            double num2 = (double)rect.Y + (double)rect.Height / 2.0;
            double num3 = (double)rect.X - num;
            double num4 = num3 + (double)rect.Width;
            double num5 = (double)rect.Y - num2;
            double num6 = num5 + (double)rect.Height;
            // The casts to int truncate toward zero and do not round, so corners can shift by up
            // to one pixel.
            return new Point[]
            {
                new Point((int)(_c84_._f13d4_(1, angle, num3, num5) + num), (int)(_c84_._f13d4_(0, angle, num3, num5) + num2)),
                new Point((int)(_c84_._f13d4_(1, angle, num3, num6) + num), (int)(_c84_._f13d4_(0, angle, num3, num6) + num2)),
                new Point((int)(_c84_._f13d4_(1, angle, num4, num6) + num), (int)(_c84_._f13d4_(0, angle, num4, num6) + num2)),
                new Point((int)(_c84_._f13d4_(1, angle, num4, num5) + num), (int)(_c84_._f13d4_(0, angle, num4, num5) + num2))
            };
        }

        public _c84_()
        {
            this.ID = _c5b_._f1067_;
        }

        ~_c84_()
        {
        }
    }
}
