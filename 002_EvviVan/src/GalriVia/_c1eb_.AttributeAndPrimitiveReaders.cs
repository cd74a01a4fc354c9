/*
 * Reads typed values from the attributes and content of the XML element on which the shared reader
 * input is positioned, and builds one graphics layer of a component from a run of child elements.
 * Most helpers take an attribute name and a default. They return the default when the attribute is
 * absent, and often when it is unrecognised or fails to parse; otherwise they map the string to a
 * number, array, colour, enum or flag set. _f379c_ walks the reader element by element and uses
 * these helpers to turn Line, Rectangle, Picture, Circle, sector, Ellipse, Polyline, Dot and Text
 * elements into primitives collected in the shared list _f372a_. It attaches connectors directly
 * to the layer and, at the closing tag, hands the collected primitives to the layer. Attribute
 * reads must happen before any call that consumes element content, because after such a call the
 * element's attributes are no longer available.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GalriVia
{
    public partial class _c1eb_
    {
        //
        // Primitive reading routines
        //

        private _s19_ _f3773_(string internal_name1, double default_value1, string internal_name2, double default_value2)
        {
            // Builds a pair, used below as a width and height, from two separately named
            // attributes; each falls back to its own default through _f376f_. The Rectangle and
            // Picture branches read their size this way.
            return new _s19_(
                _f376f_(internal_name1, default_value1),
                _f376f_(internal_name2, default_value2));
        }

        /// <summary>
        /// Parses a whitespace-separated list of doubles, e.g. "1.5  2\t3" gives {1.5, 2, 3}. The
        /// whole default array is returned when the attribute is missing, holds only spaces or
        /// tabs, or any single token fails to parse, so there is never a partly filled result.
        /// </summary>
        private double[] _f3774_(string internal_name, double[] default_value)
        {
            string value = input.GetAttribute(internal_name);

            try
            {
                if (value != null)
                {
                    // RemoveEmptyEntries lets runs of spaces and tabs act as one separator, so no
                    // empty token reaches double.Parse.
                    string[] split_values = value.Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (split_values.Length > 0)
                    {
                        double[] result = new double[split_values.Length];
                        // Parsing uses the format provider _f3a_, so the decimal separator follows
                        // that setting rather than the current culture.
                        for (int i = 0; i < split_values.Length; i++)
                            result[i] = double.Parse(split_values[i], _f3a_);
                        return result;
                    }
                }
            }
            catch
            {
            }
            return default_value;
        }

        /// <summary>
        /// Returns the raw attribute text, which may be an empty string; only a missing attribute
        /// yields default_value.
        /// </summary>
        private string _f3775_(string internal_name, string default_value)
        {
            string ans = input.GetAttribute(internal_name);
            if (ans != null) return ans;
            return default_value;
        }

        /// <summary>
        /// Unlike the other readers, this takes the element's text content through ReadString,
        /// which advances the reader through that content. Every attribute of the element must
        /// therefore be read before calling it.
        /// </summary>
        private string[] _f3776_(string internal_name, string[] default_value)
        {
            string[] ret = new string[1] { "" };
            string s = input.ReadString();
            if (s != null && s.Length > 0)
            {
                // Splitting on '\n' and '\r' as separate characters means a CR LF line break
                // yields an empty entry between the two lines, e.g. "a\r\nb" gives {"a", "", "b"}.
                ret = s.Split(new char[] { '\n', '\r' });
                return ret;
            }
            // Empty content falls back to default_value, or to an empty array when that is null,
            // so the caller never receives null.
            if (default_value != null) ret = default_value;
            else ret = new string[0];
            return ret;
        }

        /// <summary>
        /// A missing or empty attribute gives default_value. A present but unrecognised value goes
        /// through _f2af8_ and becomes NA rather than the default.
        /// </summary>
        private FTObject._c297_ _f3777_(string internal_name, FTObject._c297_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (string.IsNullOrEmpty(at)) return default_value;
            return _f2af8_(at);
        }

        /// <summary>
        /// The flag is true only when the attribute text, or default_value when the attribute is
        /// missing or empty, exactly equals the constant _f3562_. The comparison is case-sensitive.
        /// </summary>
        public bool _f3778_(string internal_name, string default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (string.IsNullOrEmpty(at)) at = default_value;
            return at == _f3562_;
        }
        /// <summary>
        /// Maps a unit-type string to its enum by exact, case-sensitive comparison with a fixed set
        /// of constants; null and any unmatched text give NA. _f3777_ relies on this mapping for
        /// attribute values.
        /// </summary>
        public static FTObject._c297_ _f2af8_(string value)
        {
            if (value != null)
            {
                if (value == _f352a_) return FTObject._c297_.Pneumatic;
                if (value == _f352b_) return FTObject._c297_.Hydraulic;
                if (value == _f352d_) return FTObject._c297_.Electric;
                if (value == _f352e_) return FTObject._c297_._e1d4_;
                if (value == _f352f_) return FTObject._c297_._e1d7_;
                if (value == _f3530_) return FTObject._c297_.Digital;
                if (value == _f3531_) return FTObject._c297_.Grafcet;
                if (value == _f3532_) return FTObject._c297_.Mechanical;
                if (value == _f3533_) return FTObject._c297_._e1d6_;
                if (value == _f3510_) return FTObject._c297_.Rotational;
                if (value == _f36fc_) return FTObject._c297_.RotationalLabel;
            }
            return FTObject._c297_.NA;
        }

        /// <summary>
        /// Only three designating-system strings are recognised; anything else, including a present
        /// but unknown value, falls back to default_value.
        /// </summary>
        private FTComponent.DesignatingSystem _f3779_(string internal_name, FTComponent.DesignatingSystem default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
            {
                if (at == _f352c_) return FTComponent.DesignatingSystem._e16b_;
                if (at == _f352d_) return FTComponent.DesignatingSystem.Electric;
                if (at == _f3534_) return FTComponent.DesignatingSystem.UserDefined;
            }
            return default_value;
        }

        /// <summary>
        /// Decodes a line-style name into LineStyle by exact match. Unknown or missing values give
        /// default_value, which every caller in this method set passes as STY_STDLINE.
        /// </summary>
        private LineStyle _f377a_(string internal_name, LineStyle default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
            {
                if (at == _f3519_) return LineStyle.STY_STDLINE;
                if (at == _f351a_) return LineStyle.STY_DOT;
                if (at == _f351b_) return LineStyle.STY_DASH;
                if (at == _f351c_) return LineStyle.STY_DASHDOT;
            }
            return default_value;
        }

        /// <summary>
        /// The attribute is an angle in degrees in 45-degree steps, mapped to a compass point, e.g.
        /// "90" gives N and "225" gives SW. Matching is textual, so "360", "45.0" or " 90" are not
        /// recognised and yield default_value.
        /// </summary>
        private FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection _f377b_(string internal_name, FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
            {
                if (at == "0") return FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.E;
                if (at == "45") return FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.NE;
                if (at == "90") return FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.N;
                if (at == "135") return FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.NW;
                if (at == "180") return FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.W;
                if (at == "225") return FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.SW;
                if (at == "270") return FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.S;
                if (at == "315") return FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.SE;
            }
            return default_value;
        }

        /// <summary>
        /// The value is lower-cased before comparison, so the constants _f353b_ and _f3538_ must be
        /// lower case to ever match. Any other present value, including an empty string, maps to
        /// Individual; only a missing attribute returns default_value.
        /// </summary>
        private FTCircuit._f2027_ _f377c_(string internal_name, FTCircuit._f2027_ default_value)
        {
            string v = input.GetAttribute(internal_name);
            if (v != null)
            {
                v = v.ToLower();
                if (v == _f353b_) return FTCircuit._f2027_.All;
                if (v == _f3538_) return FTCircuit._f2027_.None;
                return FTCircuit._f2027_.Individual;
            }
            return default_value;
        }

        /// <summary>
        /// Same scheme as _f377c_: a lower-cased match against two constants, every other present
        /// value means Individual, and default_value is used only when the attribute is absent.
        /// </summary>
        private FTCircuit._f202a_ _f377d_(string internal_name, FTCircuit._f202a_ default_value)
        {
            string v = input.GetAttribute(internal_name);
            if (v != null)
            {
                v = v.ToLower();
                if (v == _f3613_) return FTCircuit._f202a_.Description;
                if (v == _f353a_) return FTCircuit._f202a_._e7e_;
                return FTCircuit._f202a_.Individual;
            }
            return default_value;
        }

        /// <summary>
        /// Compares the attribute with the name of every member of the enum, ignoring case by
        /// lower-casing both sides, so the enum's own member names are the accepted strings. No
        /// match gives default_value.
        /// </summary>
        private FTComponent.ComponentGraphics._f2749_ _f377e_(string internal_name, FTComponent.ComponentGraphics._f2749_ default_value)
        {
            string value = input.GetAttribute(internal_name);
            if (value != null)
            {
                value = value.ToLower();

                Array all_values = Enum.GetValues(typeof(FTComponent.ComponentGraphics._f2749_));
                foreach (FTComponent.ComponentGraphics._f2749_ val in all_values)
                    if (val.ToString().ToLower() == value)
                        return val;
            }
            return default_value;
        }

        /// <summary>
        /// All parsing is left to FTConvert.GetFTUnitLength once the attribute exists;
        /// default_value applies only when the attribute is missing.
        /// </summary>
        private FTUnitLength _f377f_(string internal_name, FTUnitLength default_value)
        {
            string v = input.GetAttribute(internal_name);
            if (v != null)
                return FTConvert.GetFTUnitLength(v);
            return default_value;
        }

        // Special attributes

        private _f25fd_ _f3780_(string internal_name, _f25fd_ default_value)
        {
            // This and the readers that follow up to _f378a_ share one shape: a present attribute
            // is handed to a matching FTConvert routine, and only a missing one yields
            // default_value.
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f300c_(at);
            return default_value;
        }

        private _f2600_ _f3781_(string internal_name, _f2600_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f3048_(at);
            return default_value;
        }

        private _f2601_ _f3782_(string internal_name, _f2601_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f304e_(at);
            return default_value;
        }

        private _f2602_ _f3783_(string internal_name, _f2602_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f3054_(at);
            return default_value;
        }

        private _f2603_ _f3784_(string internal_name, _f2603_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f305a_(at);
            return default_value;
        }

        private _f2608_ _f3785_(string internal_name, _f2608_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f3066_(at);
            return default_value;
        }

        private _f2605_ _f3786_(string internal_name, _f2605_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f306c_(at);
            return default_value;
        }

        private _f2609_ _f3787_(string internal_name, _f2609_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f3084_(at);
            return default_value;
        }

        private _f25fb_ _f3788_(string internal_name, _f25fb_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f3006_(at);
            return default_value;
        }

        private _f2615_ _f3789_(string internal_name, _f2615_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
                return FTConvert._f30c6_(at);
            return default_value;
        }

        /// <summary>
        /// Decodes a line-end cap name; the same constant _f3538_ that means None for the circuit
        /// and repair-mode readers means CAP_NONE here. Unknown text gives default_value.
        /// </summary>
        private _f2e9c_ _f378a_(string internal_name, _f2e9c_ default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
            {
                if (at == _f3538_) return _f2e9c_.CAP_NONE;
                if (at == _f353c_) return _f2e9c_.CAP_ARROW1;
                if (at == _f353d_) return _f2e9c_.CAP_ARROW2;
                if (at == _f353e_) return _f2e9c_.CAP_ARROW3;
                if (at == _f3710_) return _f2e9c_.CAP_ARROW1R;
                if (at == _f3711_) return _f2e9c_.CAP_ARROW2R;
                if (at == _f3712_) return _f2e9c_.CAP_ARROW3R;
                if (at == _f353f_) return _f2e9c_.CAP_BLIND_PLUG0;
                if (at == _f3540_) return _f2e9c_.CAP_BLIND_PLUG1;
                if (at == _f3541_) return _f2e9c_.CAP_BLIND_PLUG2;
            }
            return default_value;
        }

        /// <summary>
        /// Chooses among three Z locations by exact match with three constants; any other value
        /// gives default_value.
        /// </summary>
        private FTComponent.ComponentGraphics.ZLocation _f378b_(string internal_name, FTComponent.ComponentGraphics.ZLocation default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
            {
                if (at == _f369b_) return FTComponent.ComponentGraphics.ZLocation.Foreground;
                if (at == _f369d_) return FTComponent.ComponentGraphics.ZLocation.Symbols;
                if (at == _f369c_) return FTComponent.ComponentGraphics.ZLocation.Background;
            }
            return default_value;
        }

        /// <summary>
        /// Reads an int written in decimal or, with a leading '#', in hexadecimal, e.g. "#FF" gives
        /// 255 and "-12" gives -12. Hex parsing treats up to eight digits as a two's-complement bit
        /// pattern, so "#FFFFFFFF" gives -1.
        /// </summary>
        private int _f378c_(string internal_name, int default_value)
        {
            string value = input.GetAttribute(internal_name);

            try
            {
                if (value != null)
                {
                    int ivalue;
                    if (value.StartsWith("#"))
                        ivalue = int.Parse(value.Substring(1), System.Globalization.NumberStyles.HexNumber);
                    else if (!int.TryParse(value, out ivalue))
                        ivalue = default_value;
                    // A bad or overflowing decimal string is turned into default_value by
                    // TryParse, while a bad hex string throws into the empty catch; both paths end
                    // at default_value.
                    return ivalue;
                }
            }
            catch
            {
            }
            return default_value;
        }

        /// <summary>
        /// Decimal-only int counterpart of _f3774_: tokens are separated by spaces or tabs, and any
        /// failing or overflowing token makes the whole result default_value.
        /// </summary>
        private int[] _f378d_(string internal_name, int[] default_value)
        {
            string value = input.GetAttribute(internal_name);

            try
            {
                if (value != null)
                {
                    string[] split_values = value.Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (split_values.Length > 0)
                    {
                        int[] result = new int[split_values.Length];
                        for (int i = 0; i < split_values.Length; i++)
                            result[i] = int.Parse(split_values[i]);
                        return result;
                    }
                }
            }
            catch
            {
            }
            return default_value;
        }

        /// <summary>
        /// Long version of _f378c_ with the same '#' hex convention. Decimal text goes through
        /// long.Parse here, so its failures also reach the catch and give default_value.
        /// </summary>
        private long _f378e_(string internal_name, long default_value)
        {
            string value = input.GetAttribute(internal_name);

            try
            {
                if (value != null)
                {
                    long lvalue;
                    if (value.StartsWith("#"))
                        lvalue = long.Parse(value.Substring(1), System.Globalization.NumberStyles.HexNumber);
                    else
                        lvalue = long.Parse(value);
                    return lvalue;
                }
            }
            catch
            {
            }
            return default_value;
        }

        /// <summary>
        /// Like _f378d_ but for longs; a single bad token discards the whole list in favour of
        /// default_value.
        /// </summary>
        private long[] _f378f_(string internal_name, long[] default_value)
        {
            string value = input.GetAttribute(internal_name);

            try
            {
                if (value != null)
                {
                    string[] split_values = value.Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (split_values.Length > 0)
                    {
                        long[] result = new long[split_values.Length];
                        for (int i = 0; i < split_values.Length; i++)
                            result[i] = long.Parse(split_values[i]);
                        return result;
                    }
                }
            }
            catch
            {
            }
            return default_value;
        }

        /// <summary>
        /// Decodes a compass direction after upper-casing. Diagonals need only both letters
        /// anywhere in the text, so "ne", "EN" and "North-East" all give NE, and the NE, NW, SE, SW
        /// order makes "NESW" give NE. Single directions need the exact letter, so "North" and "NS"
        /// give default_value.
        /// </summary>
        private _f2e12_ _f3790_(string internal_name, _f2e12_ default_value)
        {
            string value = input.GetAttribute(internal_name);
            if (value != null)
            {
                value = value.ToUpper();
                try
                {
                    if (value.Contains("N") && value.Contains("E")) return _f2e12_.NE;
                    if (value.Contains("N") && value.Contains("W")) return _f2e12_.NW;
                    if (value.Contains("S") && value.Contains("E")) return _f2e12_.SE;
                    if (value.Contains("S") && value.Contains("W")) return _f2e12_.SW;
                    if (value == "N") return _f2e12_.N;
                    if (value == "E") return _f2e12_.E;
                    if (value == "S") return _f2e12_.S;
                    if (value == "W") return _f2e12_.W;
                }
                catch
                {
                }
            }
            return default_value;
        }

        /// <summary>
        /// Returns true only when the attribute equals _f3517_ ignoring case. Any other present
        /// value gives false, not default_value, so a present but misspelt flag reads as false.
        /// </summary>
        private bool _f3791_(string internal_name, bool default_value)
        {
            string value = input.GetAttribute(internal_name);
            if (value != null)
            {
                try
                {
                    return value.ToLowerInvariant() == _f3517_.ToLowerInvariant();
                }
                catch
                {
                }
            }
            return default_value;
        }

        /// <summary>
        /// Builds a colour from a 32-bit integer laid out as 0xAARRGGBB, given in decimal or
        /// '#'-prefixed hex. "#FF0000FF" is opaque blue, while "#FF0000" has alpha 0 and is fully
        /// transparent red; an unparsable value gives default_value.
        /// </summary>
        private System.Drawing.Color _f3792_(string internal_name, System.Drawing.Color default_value)
        {
            string value = input.GetAttribute(internal_name);

            try
            {
                if (value != null)
                {
                    int ivalue;
                    if (value.StartsWith("#"))
                        ivalue = int.Parse(value.Substring(1), System.Globalization.NumberStyles.HexNumber);
                    else
                        ivalue = int.Parse(value);
                    return System.Drawing.Color.FromArgb(ivalue);
                }
            }
            catch
            {
            }
            return default_value;
        }

        /// <summary>
        /// Reads a repair mode from three constants, with _f3538_ again meaning None; unknown
        /// values give default_value.
        /// </summary>
        private _c15a_._c15b_._c15c_.RepairMode _f3795_(string internal_name, _c15a_._c15b_._c15c_.RepairMode default_value)
        {
            string at = input.GetAttribute(internal_name);
            if (at != null)
            {
                if (at == _f3538_) return _c15a_._c15b_._c15c_.RepairMode.None;
                if (at == _f3793_) return _c15a_._c15b_._c15c_.RepairMode._e195_;
                if (at == _f3794_) return _c15a_._c15b_._c15c_.RepairMode._e196_;
            }
            return default_value;
        }

        /// <summary>
        /// Horizontal text justification from three constants; _f3525_ is also the Center word in
        /// _f3797_.
        /// </summary>
        private FTComponent.ComponentGraphics._f273a_ _f3796_(string internal_name, FTComponent.ComponentGraphics._f273a_ default_value)
        {
            string value = input.GetAttribute(internal_name);
            if (value != null)
            {
                if (value == _f3524_) return FTComponent.ComponentGraphics._f273a_.Left;
                if (value == _f3525_) return FTComponent.ComponentGraphics._f273a_.Center;
                if (value == _f3526_) return FTComponent.ComponentGraphics._f273a_.Right;
            }
            return default_value;
        }

        /// <summary>
        /// Vertical text alignment with four values matched exactly; anything else gives
        /// default_value.
        /// </summary>
        private FTComponent.ComponentGraphics._f273b_ _f3797_(string internal_name, FTComponent.ComponentGraphics._f273b_ default_value)
        {
            string value = input.GetAttribute(internal_name);
            if (value != null)
            {
                if (value == _f3527_) return FTComponent.ComponentGraphics._f273b_.Top;
                if (value == _f3525_) return FTComponent.ComponentGraphics._f273b_.Center;
                if (value == _f3528_) return FTComponent.ComponentGraphics._f273b_.Baseline;
                if (value == _f3529_) return FTComponent.ComponentGraphics._f273b_.Bottom;
            }
            return default_value;
        }

        /// <summary>
        /// Attribute wrapper around _f3799_. A missing attribute gives default_value, while a
        /// present one yields at least Regular.
        /// </summary>
        private System.Drawing.FontStyle _f3798_(string internal_name, System.Drawing.FontStyle default_value)
        {
            try
            {
                string value = input.GetAttribute(internal_name);
                if (value != null)
                    return _f3799_(value);
            }
            catch
            {
            }
            return default_value;
        }

        /// <summary>
        /// Splits the text on commas, semicolons, spaces, dots, colons and tabs, and ORs in one
        /// flag per recognised token, starting from Regular. Tokens must equal the constants
        /// exactly, unknown tokens are ignored and repeats are harmless, so naming the bold and
        /// italic constants gives Bold | Italic. A null value makes Split throw, which the catch
        /// turns into Regular.
        /// </summary>
        public static System.Drawing.FontStyle _f3799_(string value)
        {
            System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;
            try
            {
                char[] seps = new char[] { ',', ';', ' ', '.', ':', '\t' };
                string[] strings = value.Split(seps);

                foreach (string s in strings)
                {
                    if (s == _f351e_) fs |= System.Drawing.FontStyle.Bold;
                    if (s == _f351f_) fs |= System.Drawing.FontStyle.Italic;
                    if (s == _f3520_) fs |= System.Drawing.FontStyle.Strikeout;
                    if (s == _f3521_) fs |= System.Drawing.FontStyle.Underline;
                }
            }
            catch
            {
            }
            return fs;
        }

        /// <summary>
        /// Reads a binary payload from the current element. The byte count comes from the _f3682_
        /// attribute and the encoding from _f3577_, which is Base64 (_f3683_) unless given as
        /// BinHex (_f3684_). Both attributes are read before the content call, after which they are
        /// no longer available. Returns null when the count is zero or missing, the encoding is
        /// neither of the two, fewer bytes arrive than announced, or reading throws.
        /// </summary>
        private byte[] _f379b_()
        {
            try
            {
                byte[] pdf = null;
                int pdf_data_size = _f378c_(_f3682_, 0);
                if (pdf_data_size > 0)
                {
                    string encoding = _f3775_(_f3577_, _f3683_);
                    pdf = new byte[pdf_data_size];
                    if (encoding == _f3683_)
                    {
                        // One read of exactly the announced size is required; a shorter read
                        // discards the buffer rather than returning partial data.
                        if (input.ReadElementContentAsBase64(pdf, 0, pdf_data_size) != pdf_data_size)
                            pdf = null;
                    }
                    else if (encoding == _f3684_)
                    {
                        if (input.ReadElementContentAsBinHex(pdf, 0, pdf_data_size) != pdf_data_size)
                            pdf = null;
                    }
                    else
                        pdf = null;
                }

                return pdf;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Reads the child elements of one layer into new_layer, stopping at the first end tag the
        /// loop meets, including one left behind by a child element. Connectors with an
        /// unconnectable reason are appended to _f3851_, picture hrefs are resolved through
        /// _f391d_, and old_designation_mapping, when given, collects connector designations whose
        /// stored older value differs. Always returns true.
        /// </summary>
        private bool _f379c_(FTComponent.ComponentGraphics graphics, FTComponent.ComponentGraphics._c12c_ new_layer,
                            List<_c1eb_._s4e_> _f3851_, Dictionary<string, string> _f391d_,
                            Dictionary<string, string> old_designation_mapping)
        {
            // Maps a Text primitive's internal name to the index it is expected to take in
            // _f372a_, so that after the loop each such text can receive the ID of the connector
            // with the same name.
            Dictionary<string, int> internal_name_mapping = new Dictionary<string, int>();
            // _f372a_ is a field that lives across calls, so it is emptied before collecting this
            // layer's primitives.
            _f372a_.Clear();

            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // A fresh primitive for every element; it is kept only if its kind ends up
                    // other than None (see the check after the branches).
                    FTComponent.ComponentGraphics._c12c_._s23_ list_el = new FTComponent.ComponentGraphics._c12c_._s23_();

                    // The Layer element carries the layer's name, description and reference point;
                    // missing values become an empty string or 0.
                    if (input.Name == _f35f0_) // Layer
                    {
                        if (input.HasAttributes)
                        {
                            new_layer.name = _f3775_(_f35ef_, "");
                            new_layer.description = _f3775_(_f3613_, "");

                            new_layer.reference_x = _f376f_(_f3587_, 0d);
                            new_layer.reference_y = _f376f_(_f3588_, 0d);
                        }
                    }
                    else if (input.Name == _f3542_) // Line
                    {
                        // Attributes
                        double thickness = _f2545_;
                        // Defaults used when the Line element has no attributes at all.
                        Color colour = Color.Black;
                        LineStyle line_style = LineStyle.STY_STDLINE;
                        _f2e9c_ start_cap = _f2e9c_.CAP_NONE;
                        _f2e9c_ end_cap = _f2e9c_.CAP_NONE;
                        bool symbol = false;

                        if (input.HasAttributes)
                        {
                            thickness = _f376f_(_f3548_, _f2545_);
                            colour = _f3792_(_f3549_, Color.Black);
                            line_style = _f377a_(_f3551_, LineStyle.STY_STDLINE);
                            start_cap = _f378a_(_f3552_, _f2e9c_.CAP_NONE);
                            end_cap = _f378a_(_f3553_, _f2e9c_.CAP_NONE);
                            symbol = _f3791_(_f36dd_, false);
                        }

                        // Format change

                        if (!input.IsEmptyElement) // old format
                        {
                            // Element content means the older encoding: one segment stored as
                            // BinHex doubles, 2 points times 2 coordinates times 8 bytes, giving
                            // 32 bytes. _f3882_ is asked for the first num_points values as x and
                            // the next num_points values as y.
                            int num_points = 2;
                            if (num_points > 0)
                            {
                                int length = (num_points * 2) * 8;
                                byte[] points = new byte[length];

                                // A read shorter than the 32 bytes drops the line.
                                if (input.ReadElementContentAsBinHex(points, 0, length) == length)
                                {
                                    double[] x_points = _f3882_(points, num_points, 0);
                                    double[] y_points = _f3882_(points, num_points, num_points);

                                    // A zero-length segment, with both coordinate pairs equal
                                    // under FTCompare._f2c54_, is not added.
                                    if (!FTCompare._f2c54_(x_points[0], x_points[1]) || !FTCompare._f2c54_(y_points[0], y_points[1]))
                                        list_el.AddLine(x_points[0], y_points[0], x_points[1], y_points[1], thickness, colour, line_style, start_cap, end_cap, symbol);
                                }
                            }
                        }
                        else if (input.HasAttributes)
                        {
                            // Newer, attribute-only form. The end point defaults to the start
                            // point, so a Line missing its end attributes becomes zero length and
                            // is skipped.
                            PointD p1 = _f3772_(_f3544_, 0d, _f3545_, 0d);
                            PointD p2 = _f3772_(_f3546_, p1.X, _f3547_, p1.Y);
                            if (!FTCompare._f2c54_(p1, p2))
                                list_el.AddLine(p1, p2, thickness, colour, line_style, start_cap, end_cap, symbol);
                        }
                    }
                    else if (input.Name == _f3554_) // Rectangle
                    {
                        if (input.HasAttributes)
                        {
                            // A Rectangle is added only when FTCompare._f2fe1_ is false for both
                            // width and height; its colours, style and gradient are read only in
                            // that case.
                            PointD p1 = _f3772_(_f3544_, 0d, _f3545_, 0d);
                            _s19_ size = _f3773_(_f3555_, 0d, _f3556_, 0d);

                            if (!FTCompare._f2fe1_(size.Width) && !FTCompare._f2fe1_(size.Height))
                            {
                                Color border_color = _f3792_(_f3549_, Color.Black);
                                Color fill_color = _f3792_(_f3557_, Color.Transparent);
                                // The gradient end colour defaults to the fill colour, so a
                                // rectangle without that attribute has both gradient ends equal.
                                Color gradient_to_color = _f3792_(_f36fd_, fill_color);
                                list_el._f27c9_(p1, size, _f376f_(_f3548_, _f2545_),
                                                    border_color, fill_color, gradient_to_color,
                                                    _f377a_(_f3551_, LineStyle.STY_STDLINE),
                                                    _f377b_(_f36fb_, FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.None));
                            }
                        }
                    }
                    else if (input.Name == _f359d_) // Picture
                    {
                        if (input.HasAttributes)
                        {
                            PointD pos = _f3772_(_f3544_, 0d, _f3545_, 0d);
                            _s19_ size = _f3773_(_f3555_, 0d, _f3556_, 0d);

                            if (!FTCompare._f2fe1_(size.Width) && !FTCompare._f2fe1_(size.Height))
                            {
                                // filename records whether the image came from the direct path
                                // attribute (true) or from an href looked up in _f391d_ (false).
                                bool filename = true;
                                string image_path = _f3775_(_f359e_, "");
                                if (image_path.Length < 1)
                                {
                                    filename = false;
                                    string href = _f3775_(_f367e_, "");
                                    // An empty href, one unknown to _f391d_, or a null dictionary
                                    // leaves image_path empty, and the picture is then dropped.
                                    if (_f391d_ != null && href.Length > 0 && _f391d_.ContainsKey(href))
                                        image_path = _f391d_[href];
                                }

                                if (image_path.Length > 0)
                                    list_el._f27ca_(image_path, pos, size, filename);
                            }
                        }
                    }
                    else if (input.Name == _f355a_) // Circle
                    {
                        if (input.HasAttributes)
                        {
                            PointD pos = _f3772_(_f355c_, 0d, _f355d_, 0d);
                            double radius = _f376f_(_f355e_, 0d);

                            // The circle is kept only when FTCompare._f2fe1_ is false for its
                            // radius; the final flag attribute _f36e4_ defaults to true.
                            if (!FTCompare._f2fe1_(radius))
                                list_el._f27cb_(pos, radius, _f376f_(_f3548_, _f2545_),
                                                 _f3792_(_f3549_, Color.Black),
                                                 _f3792_(_f3557_, Color.Transparent),
                                                 _f377a_(_f3551_, LineStyle.STY_STDLINE),
                                                 _f3791_(_f36e4_, true));
                        }

                    }
                    else if (input.Name == _f355f_) // Circular Sector
                    {
                        if (input.HasAttributes)
                        {
                            PointD pos = _f3772_(_f355c_, 0d, _f355d_, 0d);
                            double radius = _f376f_(_f355e_, 0d);
                            double start_angle = _f376f_(_f3560_, 0d);
                            double end_angle = _f376f_(_f3561_, 0d);
                            while (start_angle > 360d) start_angle -= 360d;
                            while (end_angle > 360d) end_angle -= 360d;

                            // The angles above were reduced by whole turns, e.g. 725 becomes 365
                            // and then 5, while exactly 360 and negative angles stay as read. The
                            // sector is dropped if the radius fails the _f2fe1_ test or the two
                            // angles are equal under _f2c54_.
                            if (!FTCompare._f2fe1_(radius) && !FTCompare._f2c54_(start_angle, end_angle))
                                list_el._f27cd_(pos, radius, start_angle, end_angle, _f376f_(_f3548_, _f2545_),
                                                         _f3792_(_f3549_, Color.Black),
                                                         _f3792_(_f3557_, Color.Transparent),
                                                         _f377a_(_f3551_, LineStyle.STY_STDLINE),
                                                         _f378a_(_f3552_, _f2e9c_.CAP_NONE),
                                                         _f378a_(_f3553_, _f2e9c_.CAP_NONE),
                                                         _f3791_(_f36e4_, true));
                        }
                    }
                    else if (input.Name == _f3562_) // Ellipse
                    {
                        if (input.HasAttributes)
                        {
                            PointD pos = _f3772_(_f355c_, 0d, _f355d_, 0d);
                            double x_radius = _f376f_(_f3563_, 0d);
                            double y_radius = _f376f_(_f3564_, 0d);

                            // Both radii must pass the _f2fe1_ test. _f3565_, the attribute Text
                            // uses for rotation, is read here too and defaults to 0.
                            if (!FTCompare._f2fe1_(x_radius) && !FTCompare._f2fe1_(y_radius))
                                list_el._f27cc_(pos, x_radius, y_radius, _f376f_(_f3565_, 0d), _f376f_(_f3548_, _f2545_),
                                                  _f3792_(_f3549_, Color.Black),
                                                  _f3792_(_f3557_, Color.Transparent),
                                                  _f377a_(_f3551_, LineStyle.STY_STDLINE),
                                                  _f3791_(_f36e4_, true));
                        }
                    }
                    else if (input.Name == _f3566_) // Elliptical Sector
                    {
                        if (input.HasAttributes)
                        {
                            PointD pos = _f3772_(_f355c_, 0d, _f355d_, 0d);
                            double x_radius = _f376f_(_f3563_, 0d);
                            double y_radius = _f376f_(_f3564_, 0d);
                            double start_angle = _f376f_(_f3560_, 0d);
                            double end_angle = _f376f_(_f3561_, 0d);
                            while (start_angle > 360d) start_angle -= 360d;
                            while (end_angle > 360d) end_angle -= 360d;

                            // Same angle reduction as the circular sector; here both radii and the
                            // angle pair must pass before the sector is added.
                            if (!FTCompare._f2fe1_(x_radius) && !FTCompare._f2fe1_(y_radius) && !FTCompare._f2c54_(start_angle, end_angle))
                                list_el._f27ce_(pos, x_radius, y_radius, start_angle, end_angle, _f376f_(_f3565_, 0d), _f376f_(_f3548_, _f2545_),
                                                           _f3792_(_f3549_, Color.Black),
                                                           _f3792_(_f3557_, Color.Transparent),
                                                           _f377a_(_f3551_, LineStyle.STY_STDLINE),
                                                           _f378a_(_f3552_, _f2e9c_.CAP_NONE),
                                                           _f378a_(_f3553_, _f2e9c_.CAP_NONE),
                                                           _f3791_(_f36e4_, true));
                        }
                    }

                    else if (input.Name == _f3567_) // Polyline
                    {
                        if (input.HasAttributes)
                        {
                            // Style values are read first, because the non-empty branch below
                            // consumes the element content, after which attributes are no longer
                            // available.
                            double thickness = _f376f_(_f3548_, _f2545_);
                            Color border_color = _f3792_(_f3549_, Color.Black);
                            Color fill_color = _f3792_(_f3557_, Color.Transparent);
                            LineStyle line_style = _f377a_(_f3551_, LineStyle.STY_STDLINE);
                            _f2e9c_ start_cap = _f378a_(_f3552_, _f2e9c_.CAP_NONE);
                            _f2e9c_ end_cap = _f378a_(_f3553_, _f2e9c_.CAP_NONE);

                            //
                            // Format change
                            //

                            if (!input.IsEmptyElement)
                            {
                                // Older format: the point count comes from _f3618_ and the
                                // coordinates from BinHex content at 16 bytes per point, e.g. 3
                                // points need 48 bytes. A short read, or fewer than two points,
                                // adds nothing.
                                int num_points = _f378c_(_f3618_, 0);
                                if (num_points > 0)
                                {
                                    int length = (num_points * 2) * 8;
                                    byte[] points = new byte[length];

                                    if (input.ReadElementContentAsBinHex(points, 0, length) == length)
                                        if (num_points > 1)
                                        {
                                            double[] x_points = _f3882_(points, num_points, 0);
                                            double[] y_points = _f3882_(points, num_points, num_points);

                                            // Two coincident points are dropped, but three or more
                                            // points are always kept.
                                            if (num_points > 2 || !FTCompare._f2c54_(x_points[0], x_points[1]) || !FTCompare._f2c54_(y_points[0], y_points[1]))
                                                list_el._f27c8_(x_points, y_points, thickness, border_color, fill_color, line_style, start_cap, end_cap);
                                        }
                                }
                            }
                            else
                            {
                                // Split points
                                string s_points = _f3775_(_f3568_, "");
                                // Newer format: points are space-separated "x,y" pairs in one
                                // attribute, e.g. "0,0 10,5 20,0" gives three points. Split uses a
                                // single space without removing empties, so doubled spaces create
                                // extra entries.
                                string[] list_points = s_points.Split(' ');
                                int num_points = list_points.Length;

                                if (num_points > 1)
                                {
                                    try
                                    {
                                        PointD[] points = new PointD[num_points];
                                        for (int i = 0; i < num_points; i++)
                                        {
                                            string[] x_y = list_points[i].Split(',');
                                            // An entry that is not exactly two comma-separated
                                            // parts is not parsed, leaving its slot as created. A
                                            // part that fails double.Parse throws, and the catch
                                            // drops the whole polyline.
                                            if (x_y.Length == 2)
                                            {
                                                points[i].X = double.Parse(x_y[0], _f3a_);
                                                points[i].Y = double.Parse(x_y[1], _f3a_);
                                            }
                                        }

                                        // Same rule as the binary form: two equal points are
                                        // dropped, three or more are kept.
                                        if (num_points > 2 || !FTCompare._f2c54_(points[0], points[1]))
                                            list_el._f27c8_(points, thickness, border_color, fill_color, line_style, start_cap, end_cap);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    else if (input.Name == _f355b_) // Dot
                    {
                        // A Dot takes its position, its colour and an optional string attribute
                        // _f3625_, which stays null when missing.
                        if (input.HasAttributes) list_el._f27cf_(_f3772_(_f3544_, 0d, _f3545_, 0d), _f3792_(_f3549_, Color.Black), _f3775_(_f3625_, null));
                    }
                    else if (input.Name == _f3569_) // Text
                    {
                        if (input.HasAttributes)
                        {
                            // internal mapping for new primitives
                            try
                            {
                                // The try covers only the mapping. A second Text with the same
                                // internal name makes Dictionary.Add throw, so the first keeps the
                                // mapping, and this text is still added below.
                                string internal_name = _f3775_(_f35d5_, "");
                                list_el._f27c1_ = _f3791_(_f36ef_, false);

                                if (internal_name.Length > 0)
                                {
                                    // The index recorded is the list count before this text is
                                    // appended, i.e. the position this text will take in _f372a_
                                    // if it is kept.
                                    int prim_idx = _f372a_.Count;
                                    internal_name_mapping.Add(internal_name, prim_idx);
                                }
                            }
                            catch { }

                            // C# evaluates arguments left to right, so every attribute read here
                            // happens before _f3776_ consumes the element's text content as the
                            // lines of the string.
                            list_el.AddText(_f3772_(_f3544_, 0d, _f3545_, 0d), // Position
                                            _f3775_(_f356b_, _f356c_), // Name
                                            _f3798_(_f3551_, FontStyle.Regular), // Style
                                            _f376f_(_f3556_, 10d), // Size
                                            _f3796_(_f356d_, FTComponent.ComponentGraphics._f273a_.Left), // Justify
                                            _f3797_(_f356e_, FTComponent.ComponentGraphics._f273b_.Center), // Vertical align
                                            _f376f_(_f3565_, 0d), // Rotation
                                            _f376f_(_f356f_, 1d), // Scale x
                                            _f376f_(_f3705_, 1d), // Scale y
                                            _f3792_(_f3549_, Color.Black), // Text colour
                                            _f3792_(_f3557_, Color.Transparent), // Background colour
                                            _f3776_(_f3569_, new string[] { "" }), // String
                                            0);
                        }
                    }
                    else if (input.Name == _f3570_) // Connector
                    {
                        if (input.HasAttributes)
                        {
                            // A connector is built from the unit type and attached straight to
                            // new_layer through AddConnector, leaving list_el as created.
                            FTObject._c297_ unit_type = _f3777_(_f3577_, FTObject._c297_.NA);

                            PointD pos = _f3772_(_f355c_, 0d, _f355d_, 0d);
                            double r = _f376f_(_f355e_, 0d);

                            FTConnector connector = new FTConnector(unit_type);
                            new_layer.AddConnector(connector);
                            connector.GraphProps._f2b0c_ = new PointD(pos.X, pos.Y);
                            // The extent is the circle's bounding square, e.g. a radius of 1.5
                            // gives a 3 by 3 extent.
                            connector.GraphProps.extent = new _s19_(2d * r, 2d * r);

                            // Name, label and designation are only overwritten when their
                            // attribute is present, so the connector's existing values remain
                            // otherwise.
                            string name_at = _f3775_(_f35d0_, null);
                            if (name_at != null) connector.name = name_at;

                            string label_at = _f3775_(_f3585_, null);
                            if (label_at != null) connector.label = label_at;

                            string designation_at = _f3775_(_f35ff_, null);
                            if (designation_at != null) connector.designation = designation_at;

                            // When the file carries an older designation that differs from the
                            // current one, the pair is recorded keyed by the current designation.
                            // With SharedResources._f112b_ set, the connector also takes the older
                            // designation back.
                            if (old_designation_mapping != null)
                            {
                                string old_designation = _f3775_(_f3704_, null);
                                if (!string.IsNullOrEmpty(old_designation) &&
                                    old_designation != connector.designation)
                                {
                                    old_designation_mapping[connector.designation] = old_designation;
                                    if (SharedResources._f112b_) connector.designation = old_designation;
                                }
                            }


                            // A non-empty reason is queued in _f3851_ together with its connector
                            // for the caller.
                            string unconnectable_reason = _f3775_(_f35d4_, "");
                            if (unconnectable_reason != null && unconnectable_reason.Length > 0)
                            {
                                _c1eb_._s4e_ muc = new _c1eb_._s4e_(connector, unconnectable_reason);
                                _f3851_.Add(muc);
                            }

                            // The extra description attribute is only read when _f254a_ equals
                            // "Symbol Editor"; otherwise _f2b19_ is left as it was.
                            if (_f254a_ == "Symbol Editor")
                            {
                                string symbol_e_desc = _f3775_(_f35f6_, null);
                                if (!string.IsNullOrEmpty(symbol_e_desc))
                                {
                                    connector._f2b19_ = new FTConnector._c144_();
                                    connector._f2b19_.primitive_symbolic = symbol_e_desc;
                                }
                            }

                            // For pneumatic connectors _f2b1e_ is the inverse of the _f36f3_ flag,
                            // so a missing attribute, read as true, leaves it false.
                            if (connector._f1d68_ == FTObject._c297_.Pneumatic) connector._f2b1e_ = !_f3791_(_f36f3_, true);
                            connector.GraphProps.visible = _f3791_(_f3630_, true);
                            // Selection is only ever switched on here; a false or missing flag
                            // keeps whatever state the connector already had.
                            if (_f3791_(_f3631_, false)) connector.GraphProps.state = FTConnector._c145_.State.Selected;
                            // With _f371e_ set, the stored ID replaces the current one. The
                            // mapping step after the loop copies these IDs into Text primitives,
                            // so it must run after every connector has been read.
                            if (_f371e_) connector.ID = _f378e_(_f35d1_, connector.ID);
                        }
                    }
                    else _f3873_();


                    // Only primitives whose kind _f27ba_ is not None are collected for the layer.
                    if (list_el._f27ba_ != FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.None) _f372a_.Add(list_el);
                }
                else if (input.NodeType == System.Xml.XmlNodeType.EndElement)
                {
                    // save current layer
                    if (_f372a_.Count > 0) new_layer._f28aa_(_f372a_);

                    // The shared list is emptied after the hand-off to the layer. Because this is
                    // the first end tag met, it closes the layer.
                    _f372a_.Clear();
                    break;
                }
            }

            // Setup prim ids for external/new format (prim)
            if (internal_name_mapping.Count > 0 && new_layer._f2884_ != null)
            {
                // For each connector whose name was recorded by a Text element, the text at that
                // index receives the connector's ID in _fac6_. The index is checked against
                // get_prim_count, and an exception for one connector is swallowed so the rest are
                // still processed.
                foreach (FTConnector connector in new_layer._f2884_)
                {
                    try
                    {
                        if (connector.name != null && internal_name_mapping.ContainsKey(connector.name))
                        {
                            int prim_idx = internal_name_mapping[connector.name];
                            if (prim_idx >= 0 && prim_idx < new_layer.get_prim_count)
                                new_layer._f28a7_[prim_idx]._fac6_ = connector.ID;
                        }
                    }
                    catch { }
                }
            }

            // Reached whenever the loop ends, by an end tag or by the reader running out of nodes;
            // no result other than true is returned.
            return true;
        }
    }
}
