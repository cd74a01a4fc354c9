/*
 * Nested helper types of FTComponent for a component's model data, symbols, menus, attributes and
 * designators. _c132_ finds model parameters in its Parameter dictionary by key or by _f13b9_,
 * reads and writes them through typed accessors, and uses those accessors to pick a model type and
 * build a colon-separated parameter string for whichever model flag is set. _c133_ turns a masked,
 * gzip-compressed byte block or an embedded string into NUL-separated text fields.
 * ComponentAttribute copies and pastes attribute rows of a DataGridView as tab-separated clipboard
 * text. _c137_ fills a bracketed designator format with its parts, and also turns that format into
 * a regular expression to split a typed designator back into those parts.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using GalriVia;


using static GalriVia._c166_._c167_;
using FTParameter = GalriVia._c166_._c167_._c194_;
namespace GalriVia
{
    public partial class FTComponent : FTObject, IEnumerable
    {
        /// <summary>
        /// Configurations of MOBatch, including ModelicaUnit (MoUnit) and its parameters
        /// </summary>
        public partial class _c132_
        {
            public bool _f920_ = true;

            public bool _f29f5_ = true;

            /// <summary>
            /// Builds nine colon-separated values with the connection type first, read through
            /// _f2a15_, but only while _f2a13_ is set. It returns an empty string when the flag is
            /// off, when a value cannot be read, or when any exception is thrown. String.Format
            /// uses the current culture, so the decimal separator of the numbers follows it.
            /// </summary>
            string FormatUnitParams()
            {
                try
                {
                    if (_f2a13_)
                    {
                        double Pn_kw = 0, nr_rpm = 0, cosphi_N = 0, U_an_V = 0, I_an_A = 0, Hz = 0, U_exn_V = 0, I_exn_A = 0;
                        int connection_type;
                        // The string is returned only when _f2a15_ reports success; otherwise
                        // control falls through to the empty result.
                        if (_f2a15_(out Pn_kw, out nr_rpm, out cosphi_N, out U_an_V, out I_an_A, out Hz, out U_exn_V, out I_exn_A, out connection_type))
                            return String.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}",
                                connection_type, Pn_kw, nr_rpm, cosphi_N, U_an_V, I_an_A, Hz, U_exn_V, I_exn_A);
                    }
                }
                catch
                {
                }
                return "";
            }

            /// <summary>
            /// False when MoName is null; otherwise true only for names starting with this exact
            /// prefix.
            /// </summary>
            public bool _f2a17_
            {
                get
                {
                    return (MoName != null) && MoName.StartsWith("ET.Actuator.ThreePhaseSynchronousMotor");
                }
            }
            /// <summary>
            /// Reads the "params-calculation" parameter as an int for the synchronous-motor model;
            /// 1 is the fallback both when _f2a17_ is false and when the parameter is missing or
            /// unreadable.
            /// </summary>
            int SynchronousMotorModelType
            {
                get
                {
                    int val = 1;
                    if (_f2a17_)
                    {
                        // _f2a21_ accepts an int parameter or a string parameter whose text is
                        // found in its mo_value_mapping, so a mapped choice also yields a number
                        // here.
                        if (_f2a21_("params-calculation", out val))
                            return val;
                    }
                    return 1;
                }
                set
                {
                    // The write goes through only when the parameter already reads as an int, so a
                    // missing or unmapped parameter is never created and the value is dropped
                    // silently. Because value is an int, the int overload of _f2a24_ is used.
                    int val;
                    if (_f2a17_)
                        if (_f2a21_("params-calculation", out val)) _f2a24_("params-calculation", value);
                }
            }
            /// <summary>
            /// Reads connectionType and then nine real parameters in a fixed order, returning true
            /// only when all ten are found. The &amp;&amp; chain short-circuits, so the first
            /// missing parameter stops every later read.
            /// </summary>
            public bool _f2a19_(out double P_out_ref, out double rpm_ref, out double cos_phi_ref, out double U_a_ref, out double i_a_ref, out double freq, out double U_f_max, out double i_f_max, out double IfN_Ifmax, out int connectionType)
            {
                // Pre-zeroing keeps the outputs defined for the reads that the short-circuit
                // skips.
                P_out_ref = rpm_ref = cos_phi_ref = U_a_ref = i_a_ref = freq = U_f_max = i_f_max = IfN_Ifmax = 0;
                bool ret = _f2a21_("connectionType", out connectionType);
                ret = ret && _f2a20_("P_out_ref", out P_out_ref);
                ret = ret && _f2a20_("rpm_ref", out rpm_ref);
                ret = ret && _f2a20_("cos_phi_ref", out cos_phi_ref);
                ret = ret && _f2a20_("U_a_ref", out U_a_ref);
                ret = ret && _f2a20_("i_a_ref", out i_a_ref);
                ret = ret && _f2a20_("freq", out freq);
                ret = ret && _f2a20_("U_f_max", out U_f_max);
                ret = ret && _f2a20_("i_f_max", out i_f_max);
                ret = ret && _f2a20_("IfN_Ifmax", out IfN_Ifmax);
                return ret;
            }
            /// <summary>
            /// Same as FormatUnitParams but for the synchronous motor, with ten fields: connection
            /// type first and IfN_Ifmax last. It returns an empty string when _f2a17_ is false, a
            /// read fails, or an exception is thrown.
            /// </summary>
            string FormatSynchronousMotorParams()
            {
                try
                {
                    if (_f2a17_)
                    {
                        // Pn_kw, nr_rpm, cosphi_N, U_an_V, I_an_A, Hz, U_exn_V, I_exn_A, Ifn_Ifmax
                        double Pn_kw, nr_rpm, cosphi_N, U_an_V, I_an_A, Hz, U_exn_V, I_exn_A, Ifn_Ifmax;
                        int connection_type;
                        // The ten values are formatted only when _f2a19_ found every parameter.
                        if (_f2a19_(out Pn_kw, out nr_rpm, out cosphi_N, out U_an_V, out I_an_A, out Hz, out U_exn_V, out I_exn_A, out Ifn_Ifmax, out connection_type))
                            return String.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}:{9}",
                                connection_type, Pn_kw, nr_rpm, cosphi_N, U_an_V, I_an_A, Hz, U_exn_V, I_exn_A, Ifn_Ifmax);
                    }
                }
                catch
                {
                }
                return "";
            }

            /// <summary>
            /// Returns the parameter string for the first model flag that is true, tested in a
            /// fixed order. If more than one flag were true, the earlier test wins, so this order
            /// has to match the getter and setter of _f2a1c_ below.
            /// </summary>
            public String _f2a1b_()
            {
                if (_f29fb_)
                    return _f29fe_();
                else if (_f29ff_)
                    return _f2a02_();
                else if (_f2a13_)
                    return FormatUnitParams();
                else if (_f2a17_)
                    return FormatSynchronousMotorParams();
                else if (_f2a03_)
                    return _f2a06_();
                else if (_f2a07_)
                    return _f2a0a_();
                else if (_f2a0f_)
                    return _f2a12_();
                else if (_f2a0b_)
                    return _f2a0e_();

                // No flag set gives an empty string.
                return String.Empty;
            }

            /// <summary>
            /// Model type of the unit
            /// </summary>
            public int _f2a1c_
            {
                get
                {
                    // Uses the same flag precedence as _f2a1b_; when no flag is set, the model
                    // type defaults to 1.
                    if (_f29fb_)
                        return _f29fc_;
                    else if (_f29ff_)
                        return _f2a00_;
                    else if (_f2a13_)
                        return _f2a14_;
                    else if (_f2a17_)
                        return SynchronousMotorModelType;
                    else if (_f2a03_)
                        return _f2a04_;
                    else if (_f2a07_)
                        return _f2a08_;
                    else if (_f2a0f_)
                        return _f2a10_;
                    else if (_f2a0b_)
                        return _f2a0c_;
                    return 1;
                }
                set
                {
                    // Writes to the field of the first true flag only; when no flag is true, the
                    // assignment is ignored.
                    if (_f29fb_)
                    {
                        _f29fc_ = value;
                        return;
                    }
                    else if (_f29ff_)
                    {
                        _f2a00_ = value;
                        return;
                    }
                    else if (_f2a13_)
                    {
                        _f2a14_ = value;
                        return;
                    }
                    else if (_f2a17_)
                    {
                        SynchronousMotorModelType = value;
                        return;
                    }
                    else if (_f2a03_)
                    {
                        _f2a04_ = value;
                        return;
                    }
                    else if (_f2a07_)
                    {
                        _f2a08_ = value;
                        return;
                    }
                    else if (_f2a0f_)
                    {
                        _f2a10_ = value;
                        return;
                    }
                    else if (_f2a0b_)
                        _f2a0c_ = value;
                }
            }

            /// <summary>
            /// Just mirrors _f2a03_.
            /// </summary>
            public bool _f2a1d_
            {
                get
                {
                    return _f2a03_;
                }
            }

            /// <summary>
            /// Searching a parameter with its name in the parameter dictionary
            /// </summary>
            /// <param name="name">the name of parameter</param>
            /// <returns>the parameter</returns>
            public FTParameter _f9bb_(string name)
            {
                // Tries the dictionary key first and then scans values for a matching _f13b9_, so
                // a name can hit either the key or that secondary name. The first match in
                // enumeration order wins. It returns null for a null dictionary, no match, or an
                // exception.
                try
                {
                    if (Parameter != null)
                    {
                        if (Parameter.ContainsKey(name)) return Parameter[name];
                        // Reached when the name is not a key: a linear scan on _f13b9_.
                        foreach (FTParameter p in Parameter.Values)
                            if (p._f13b9_ == name)
                                return p;
                    }
                }
                catch
                {
                }
                return null;
            }

            /// <summary>
            /// Unlike _f9bb_, this matches only on _f13b9_ and ignores dictionary keys.
            /// </summary>
            public FTParameter _f2a1e_(string paramKey)
            {
                try
                {
                    if (Parameter != null)
                        foreach (FTParameter p in Parameter.Values)
                            if (p._f13b9_ == paramKey)
                                return p;
                }
                catch
                {
                }
                return null;
            }
            /// <summary>
            /// Returns _f2de2_ of a _c19a_ parameter; a missing parameter and one of another type
            /// both give false, so those cases cannot be told apart from a stored false.
            /// </summary>
            public bool _f2a1f_(string name)
            {
                FTParameter p = _f9bb_(name);
                if (p != null && p is _c19a_)
                    return ((_c19a_)p)._f2de2_;
                return false;
            }
            /// <summary>
            /// Returns the value from GetMoUnitValue for an FTParameterReal. A missing or non-real
            /// parameter sets val to 0.0 and returns false.
            /// </summary>
            public bool _f2a20_(string name, out double val)
            {
                FTParameter p = _f9bb_(name);
                if (p != null && p is FTParameterReal)
                {
                    val = ((FTParameterReal)p).GetMoUnitValue();
                    return true;
                }
                val = 0.0;
                return false;
            }
            /// <summary>
            /// Resolves an int from an FTParameterInt directly, or from a _c199_ by looking its
            /// text up in mo_value_mapping. For example, text "x" mapped to 2 yields val 2 and
            /// true. Empty text, a null mapping, an unmapped text or any other type give val 0 and
            /// false.
            /// </summary>
            public bool _f2a21_(string name, out int val)
            {
                FTParameter p = _f9bb_(name);
                if (p != null)
                    if (p is FTParameterInt)
                    {
                        val = ((FTParameterInt)p)._f2de3_;
                        return true;
                    }
                    else
                        if (p is _c199_)
                    {
                        string strVal = ((_c199_)p)._f2df7_;
                        if ((!String.IsNullOrEmpty(strVal)) && (p.mo_value_mapping != null) && (p.mo_value_mapping.ContainsKey(strVal)))
                        {
                            val = p.mo_value_mapping[strVal];
                            return true;
                        }
                    }
                val = 0;
                return false;
            }
            /// <summary>
            /// Returns the raw text of a _c199_ parameter, or null for a missing parameter or one
            /// of another type.
            /// </summary>
            public string _f2a22_(string name)
            {
                FTParameter p = _f9bb_(name);
                if (p != null)
                    if (p is _c199_)
                    {
                        string strVal = ((_c199_)p)._f2df7_;
                        return strVal;
                    }
                return null;
            }

            /// <summary>
            /// Sets the _f2d84_ flag to val on the parameter found by key and, if it is real,
            /// applies newValue through _f2dec_ and returns it. If the key hit is not real, its
            /// flag is still changed and the scan by _f13b9_ runs. That scan sets the flag on each
            /// matching parameter it passes until it finds a real one, and the call returns null
            /// when none is real.
            /// </summary>
            public FTParameterReal _f2a23_(string name, bool val, double newValue)
            {
                if (Parameter != null)
                {
                    if (Parameter.ContainsKey(name))
                    {
                        FTParameter p = Parameter[name];
                        p._f2d84_ = val;
                        if (p is FTParameterReal)
                        {
                            FTParameterReal rp = (FTParameterReal)p;
                            rp._f2dec_(newValue);
                            return rp;
                        }
                    }
                    foreach (FTParameter p in Parameter.Values)
                        if (p._f13b9_ == name)
                        {
                            p._f2d84_ = val;
                            if (p is FTParameterReal)
                            {
                                FTParameterReal rp = (FTParameterReal)p;
                                rp._f2dec_(newValue);
                                return rp;
                            }
                        }
                }
                return null;
            }
            /// <summary>
            /// Bool overload: only a _c19a_ parameter takes the value. A key hit of another type
            /// falls through to the _f13b9_ scan. It returns the changed parameter or null.
            /// </summary>
            public FTParameter _f2a24_(string name, bool val)
            {
                if (Parameter != null)
                {
                    if (Parameter.ContainsKey(name))
                    {
                        FTParameter p = Parameter[name];
                        if (p is _c19a_)
                        {
                            p.SetValue(val);
                            return p;
                        }
                    }
                    foreach (FTParameter p in Parameter.Values)
                        if ((p._f13b9_ == name) && (p is _c19a_))
                        {
                            p.SetValue(val);
                            return p;
                        }
                }
                return null;
            }
            /// <summary>
            /// Int overload: an FTParameterInt or FTParameterReal takes the value, found by key or
            /// by _f13b9_. It returns null when neither lookup yields one of these types.
            /// </summary>
            public FTParameter _f2a24_(string name, int val)
            {
                if (Parameter != null)
                {
                    if (Parameter.ContainsKey(name))
                    {
                        FTParameter p = Parameter[name];
                        if ((p is FTParameterInt) || (p is FTParameterReal))
                        {
                            p.SetValue(val, "");
                            return p;
                        }
                    }
                    foreach (FTParameter p in Parameter.Values)
                        if (p._f13b9_ == name)
                            if ((p is FTParameterInt) || (p is FTParameterReal))
                            {
                                p.SetValue(val, "");
                                return p;
                            }
                }
                return null;
            }
            /// <summary>
            /// Double overload, matching the same parameter types as the int overload; what an
            /// FTParameterInt does with a fractional value is left to its SetValue.
            /// </summary>
            public FTParameter _f2a24_(string name, double val)
            {
                if (Parameter != null)
                {
                    if (Parameter.ContainsKey(name))
                    {
                        FTParameter p = Parameter[name];
                        if ((p is FTParameterInt) || (p is FTParameterReal))
                        {
                            p.SetValue(val, "");
                            return p;
                        }
                    }
                    foreach (FTParameter p in Parameter.Values)
                        if (p._f13b9_ == name)
                            if ((p is FTParameterInt) || (p is FTParameterReal))
                            {
                                p.SetValue(val, "");
                                return p;
                            }
                }
                return null;
            }
            /// <summary>
            /// String overload: only a _c199_ parameter takes the text, found by key first and then
            /// by _f13b9_. It returns null otherwise.
            /// </summary>
            public FTParameter _f2a24_(string name, string val)
            {
                if (Parameter != null)
                {
                    if (Parameter.ContainsKey(name))
                    {
                        FTParameter p = Parameter[name];
                        if (p is _c199_)
                        {
                            p.SetValue(val, "");
                            return p;
                        }
                    }
                    foreach (FTParameter p in Parameter.Values)
                        if ((p._f13b9_ == name) && (p is _c199_))
                        {
                            p.SetValue(val, "");
                            return p;
                        }

                }
                return null;
            }


            /// <summary>
            /// One ET component data block, which contains model type ("mo_name"), the parameters of component
            /// model and state variabes.
            /// </summary>
            public class _c133_
            {
                /// <summary>
                /// Stays 0 unless a constructor parsed the data successfully.
                /// </summary>
                public int version;

                public string _f29f6_;
                public string _f29f7_;//mo name
                public string _f29f8_;

                /// <summary>
                /// Constructor for version 3.0 or higher
                /// </summary>
                /// <param name="ori_bytes">Encoded Model Data</param>
                /// <param name="v">version</param>
                public _c133_(byte[] ori_bytes, int v)
                {
                    // Undoes a position-dependent XOR mask, gunzips the result and splits the
                    // UTF-8 text on NUL characters. The first two fields are required, and a third
                    // is optional. An array shorter than nine bytes or a bad gzip stream ends in
                    // the catch, which resets the fields.
                    try
                    {
                        // Works on a copy so the caller's array is not changed by the unmasking.
                        byte[] bytes = (byte[])ori_bytes.Clone();
                        int iOriLen = bytes.Length;
                        // The first three masks come from the total length modulo 255. For a
                        // 300-byte array they are 300%255=45, 600%255=90 and 900%255=135. Bytes 5
                        // to 7 are left as they are.
                        bytes[0] ^= (byte)(iOriLen % 0xFF);
                        bytes[1] ^= (byte)(iOriLen * 2 % 0xFF);
                        bytes[2] ^= (byte)(iOriLen * 3 % 0xFF);
                        bytes[3] ^= 0x7D;
                        bytes[4] ^= 0xC8;
                        bytes[8] ^= 0x58;
                        // From index 9 on, each byte's mask is length*index modulo 255. For length
                        // 300 and index 10 that gives 3000%255=195.
                        for (int i = 9; i < iOriLen; i++)
                            bytes[i] ^= (byte)(iOriLen * i % 0xFF);

                        using (MemoryStream ms = new MemoryStream(bytes))
                        using (GZipStream gs = new GZipStream(ms, CompressionMode.Decompress, false))
                        {
                            StringBuilder sb = new StringBuilder();
                            int count;
                            byte[] buf = new byte[1000];
                            // A stateful Decoder carries a UTF-8 sequence split across two
                            // 1000-byte reads over to the next call. Passing flush=true on the
                            // final zero-length read emits any remaining bytes.
                            Decoder dec = Encoding.UTF8.GetDecoder();
                            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buf.Length)];
                            while (true)
                            {
                                count = gs.Read(buf, 0, buf.Length);
                                int n = dec.GetChars(buf, 0, count, chars, 0, count == 0);
                                sb.Append(chars, 0, n);
                                if (count == 0) break;
                            }

                            string[] f;
                            f = sb.ToString().Split("\0".ToCharArray());
                            // Fewer than two fields leave version 0 and binary null without an
                            // exception, so callers can detect a failed parse from those values.
                            if (f.Length > 1)
                            {
                                _f29f6_ = f[0];
                                _f29f7_ = f[1];
                                version = v;
                                // Keeps the still-masked input bytes, not the decoded text.
                                binary = ori_bytes;
                            }
                            if (f.Length > 2)
                                _f29f8_ = f[2];
                        }
                    }
                    catch
                    {
                        version = 0;
                        _f29f6_ = _f29f7_ = null;
                        binary = null;
                    }
                }

                /// <summary>
                /// Constructor for embedded model data
                /// </summary>
                /// <param name="embed_str">Embedded Model Data String</param>
                public _c133_(string embed_str)
                {
                    // Parses a NUL-separated string that must have exactly three fields: a version
                    // number, _f29f6_ and _f29f7_. Any other field count leaves the defaults. A
                    // non-numeric version goes to the catch. binary is never set here.
                    try
                    {
                        if (!String.IsNullOrEmpty(embed_str))
                        {
                            string[] f = embed_str.Split("\0".ToCharArray());
                            if (f.Length == 3)
                            {
                                version = Int32.Parse(f[0]);
                                _f29f6_ = f[1];
                                _f29f7_ = f[2];
                            }
                        }
                    }
                    catch
                    {
                        version = 0;
                        _f29f6_ = _f29f7_ = null;
                    }
                }
                /// <summary>
                /// Set only by the byte-array constructor after a successful parse.
                /// </summary>
                public byte[] binary;
            }
        }

        /// <summary>
        /// Component symbol information - includes symbol details, component extends and orientation specification
        /// </summary>
        public class _c134_
        {
            public string _fe8a_;
            public bool _f2a25_ = false;
            public bool _f2a26_;
            /// <summary>
            /// True only when the shared symbol specification table has an entry for the
            /// upper-cased _fe8a_ and that entry's _f2e14_ is not null. A null name, missing table,
            /// missing entry or exception gives false.
            /// </summary>
            public bool _f2a27_
            {
                get
                {
                    try
                    {
                        if (_fe8a_ != null && SharedResources.SymbolSpecification != null && SharedResources.SymbolSpecification.ContainsKey(_fe8a_.ToUpper()))
                        {
                            var spec = SharedResources.SymbolSpecification[_fe8a_.ToUpper()];
                            if (spec._f2e14_ != null)
                                return true;
                            else
                                return false;
                        }
                    }
                    catch { }
                    return false;
                }
            }
            /// <summary>
            /// True when _f2a25_ is set or the symbol name is exactly "solenoid-coil", compared
            /// case-sensitively.
            /// </summary>
            public bool _f2a28_
            {
                get
                {
                    try
                    {
                        return _f2a25_ || (_fe8a_ != null && _fe8a_ == "solenoid-coil");
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            /// <summary>
            /// Shallow copy; because every field is a value or a string, the copy shares nothing
            /// that can be changed in place.
            /// </summary>
            public _c134_ Clone()
            {
                return (_c134_)this.MemberwiseClone();
            }
        }

        /// <summary>
        /// Container for menu item of context menu
        /// </summary>
        public class _c135_
        {
            public _f2a29_ _f2a2b_;//menu group for separation line bar
            public _f2a2a_ _fe81_;//menu item type
            public string obj;
            public enum _f2a29_ : int
            {
                None = 0,
                _e161_,
                _e162_,
                _e163_,
                _e164_,
                _e165_
            }
            public enum _f2a2a_ : int
            {
                None = 0,
                _e166_,
                _e167_,
                _e168_,
                _e169_,
                _e16a_//Tool Tip
            }
            /// <summary>
            /// The argument order (group, object, item type) differs from the field order.
            /// </summary>
            public _c135_(_f2a29_ t, string o, _f2a2a_ a)
            {
                this._f2a2b_ = t;
                this._fe81_ = a;
                this.obj = o;
            }
            /// <summary>
            /// Gives the context-menu label for the item type; None gives an empty string.
            /// </summary>
            public override string ToString()
            {
                switch (_fe81_)
                {
                    case _f2a2a_._e166_:
                        return "Goto Object";
                    case _f2a2a_._e167_:
                        return "Goto Page";
                    case _f2a2a_._e168_:
                        return "Object Properties...";
                    case _f2a2a_._e169_:
                        return "Page Properties...";
                    case _f2a2a_._e16a_:
                        return "Display Tool Tip";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// The autonumber information container
        /// </summary>
        public class _c136_
        {
            /// <summary>
            /// Plain data holder with no behavior of its own.
            /// </summary>
            public int count;
            public string sym_name;
            public string _f2a2c_;
        }

        /// <summary>
        /// Customized property attribute
        /// </summary>
        public class ComponentAttribute
        {
            public bool _f2a31_;

            /// <summary>
            /// Only the four-argument constructor sets the id; it stays null otherwise, and
            /// ToString then falls back to name and value.
            /// </summary>
            private string _id;
            public string id
            {
                get
                {
                    return _id;
                }
            }

            public string name;

            public string _f2a2d_;

            public string _f2a2e_;

            public string _f2a2f_;

            public string value;

            public string comment;

            public bool inherited;

            public FTComponent _f2a30_;

            /// <summary>
            /// Hanlder to specific attribute pass to inherited components
            /// </summary>
            public ComponentAttribute _f26c4_;

            /// <summary>
            /// Example: with no id, name "U" and value "230" display as "U = 230".
            /// </summary>
            public override string ToString()
            {
                if (String.IsNullOrEmpty(id))
                    return name + " = " + value;
                else
                    return id;
            }

            /// <summary>
            /// True only when both name and comment are non-null, name starts with FTConst._f2f67_
            /// and comment starts with FTConst._f2f68_.
            /// </summary>
            public bool _f2a32_
            {
                get
                {
                    if ((name != null) && (comment != null) && (name.StartsWith(FTConst._f2f67_)))
                        return comment.StartsWith(FTConst._f2f68_);
                    return false;
                }
            }

            /// <summary>
            /// A shallow copy, so _f2a30_ and the strings are shared with the original. With new_id
            /// the copy gets a fresh ID from SharedResources._f25c1_, otherwise both keep the same
            /// ID. Original and copy are then linked to each other through _f26c4_, and any earlier
            /// link on the original is overwritten.
            /// </summary>
            public ComponentAttribute Clone(bool new_id)
            {
                ComponentAttribute a = (ComponentAttribute)MemberwiseClone();
                if (new_id)
                    a.ID = SharedResources._f25c1_;
                _f26c4_ = a;
                a._f26c4_ = this;
                return a;
            }

            public ComponentAttribute(string name_str, string value_str, string comment_str)
            {
                name = name_str;
                value = value_str;
                comment = comment_str;
            }

            public ComponentAttribute(string id_str, string name_str, string value_str, string comment_str)
            {
                _id = id_str;
                name = name_str;
                value = value_str;
                comment = comment_str;
            }

            /// <summary>
            /// The initializer runs for every new instance, so each attribute takes whatever
            /// SharedResources._f25c1_ returns at construction.
            /// </summary>
            public long ID = SharedResources._f25c1_;

            /// <summary>
            /// Registers the attribute under ID and its owner under -ID in the same table, so the
            /// owner can be found from the attribute's ID. The two keys differ only when ID is
            /// nonzero; with 0 the owner entry replaces the attribute. The other overloads do the
            /// same for lines, tree nodes and circuits.
            /// </summary>
            public void _f2133_(Hashtable table, FTComponent containing_comp)
            {
                table[ID] = this;
                table[-ID] = containing_comp;
            }
            public void _f2133_(Hashtable table, FTLine containing_line)
            {
                table[ID] = this;
                table[-ID] = containing_line;
            }
            public void _f2133_(Hashtable table, FTTreeNode containing_node)
            {
                table[ID] = this;
                table[-ID] = containing_node;
            }
            public void _f2133_(Hashtable table, FTCircuit containing_circ)
            {
                table[ID] = this;
                table[-ID] = containing_circ;
            }

            /// <summary>
            /// Copies the selected attribute rows as tab-separated text and, with do_cut, then
            /// removes them. Any exception is swallowed, so a failed clipboard call leaves the grid
            /// unchanged.
            /// </summary>
            public static void _f2a33_(DataGridView dataGridAttribs, bool do_copy, bool do_cut)
            {
                try
                {
                    if (do_copy)
                    {
                        // Rows are stored by their grid index, so the text comes out in grid order
                        // rather than in the order the rows were selected.
                        var allAttribRows = new String[dataGridAttribs.RowCount, dataGridAttribs.ColumnCount];
                        StringBuilder sb = new StringBuilder();
                        foreach (DataGridViewRow r in dataGridAttribs.SelectedRows)
                            if ((r.Tag != null) && (r.Tag is FTComponent.ComponentAttribute))
                            {
                                FTComponent.ComponentAttribute attr = (FTComponent.ComponentAttribute)r.Tag;
                                for (int i = 0; i < r.Cells.Count; i++)
                                {
                                    DataGridViewCell c = r.Cells[i];
                                    // A read-only first column stands for the attribute itself, so
                                    // its id (or its name when id is null) is copied instead of
                                    // the displayed cell value.
                                    if ((i == 0) && c.ReadOnly)
                                    {
                                        if (attr.id != null)
                                            allAttribRows[r.Index, i] = attr.id;
                                        else
                                            allAttribRows[r.Index, i] = attr.name;
                                    }
                                    else if (c.Value != null)
                                        if ((c.Tag != null) && (c.Tag is string))
                                            allAttribRows[r.Index, i] = c.Tag.ToString();
                                        else
                                            allAttribRows[r.Index, i] = c.Value.ToString();
                                }
                            }
                        // A row is written when any column has text; empty cells are written as
                        // empty fields.
                        for (int r = 0; r < dataGridAttribs.RowCount; r++)
                        {
                            bool write = false;
                            for (int c = 0; c < dataGridAttribs.ColumnCount; c++)
                                if (allAttribRows[r, c] != null)
                                {
                                    write = true;
                                    break;
                                }
                            if (write)
                            {
                                // Every column gets a trailing tab, even the last. A row "U",
                                // "230", "" in a three-column grid is written as "U\t230\t\t" plus
                                // NewLine, and the paste code allows for that extra field.
                                for (int c = 0; c < dataGridAttribs.ColumnCount; c++)
                                {
                                    if (allAttribRows[r, c] != null)
                                        sb.Append(allAttribRows[r, c]);
                                    sb.Append("\t");
                                }
                                sb.Append(Environment.NewLine);
                            }
                        }
                        if (sb.Length > 0)
                        {
                            DataObject dataObj = new DataObject();
                            dataObj.SetText(sb.ToString());
                            // SetDataObject with copy=true leaves the text on the clipboard after
                            // the application exits.
                            Clipboard.Clear();
                            Clipboard.SetDataObject(dataObj, true);
                        }
                    }
                    if (do_cut && (dataGridAttribs.SelectedRows.Count > 0))
                    {
                        // The selection is copied to an array first, because removing rows while
                        // enumerating SelectedRows would change that collection during the loop.
                        // The new-row placeholder cannot be removed, so it is skipped.
                        var rows = new DataGridViewRow[dataGridAttribs.SelectedRows.Count];
                        dataGridAttribs.SelectedRows.CopyTo(rows, 0);
                        foreach (DataGridViewRow r in rows)
                            if (!r.IsNewRow)
                                dataGridAttribs.Rows.Remove(r);
                    }

                }
                catch
                {
                }
            }
            /// <summary>
            /// Pastes tab-separated clipboard lines into the grid. A line whose first field matches
            /// a row's first cell updates the first such row, and any other line is added as a new
            /// row. Lines with fewer than two fields are ignored, and exceptions are swallowed.
            /// </summary>
            public static void _f2a34_(DataGridView dataGridAttribs)
            {
                try
                {
                    if (Clipboard.ContainsText())
                    {
                        // A grid with fewer than four columns has no check-box column. Its third
                        // column takes clipboard field 2.
                        bool no_scale = dataGridAttribs.ColumnCount < 4;
                        var s = Clipboard.GetText();
                        if (s.Length > 0)
                        {
                            // Empty lines are dropped, and leading tabs are trimmed off each line
                            // before it is split.
                            var lines = s.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (var l in lines)
                            {
                                string tl = l.TrimStart('\t');
                                var cl = tl.Split('\t');
                                if (cl.Length > 1)
                                {
                                    bool found = false;
                                    foreach (DataGridViewRow row in dataGridAttribs.Rows)
                                        if (row.Cells[0].Value is string)
                                        {
                                            string nm = row.Cells[0].Value.ToString();
                                            if (cl[0] == nm)
                                            {
                                                found = true;
                                                row.Cells[1].Value = cl[1];
                                                // Field 2 is used in a three-column grid only when
                                                // there are at least four fields. Copied text always
                                                // ends with a trailing tab, so "U\t230\tV\t" splits
                                                // into four fields and "V" is written to column 2.
                                                if (cl.Length <= 2)
                                                    break;
                                                if (no_scale)
                                                {
                                                    if (cl.Length <= 3) break;
                                                    row.Cells[2].Value = cl[2];
                                                    break;
                                                }
                                                // In a four-column grid, field 2 sets the check box
                                                // only for "true" or "false" in any letter case;
                                                // other text leaves the box unchanged. Field 3 goes
                                                // to column 3 when present.
                                                if (cl[2].ToLower() == "true")
                                                    row.Cells[2].Value = true;
                                                else if (cl[2].ToLower() == "false")
                                                    row.Cells[2].Value = false;
                                                if (cl.Length <= 3) break;
                                                row.Cells[3].Value = cl[3];
                                                break;
                                            }
                                        }
                                    if (!found)
                                    {
                                        var row = new DataGridViewRow();

                                        // The new row's Tag is a fresh attribute with the pasted
                                        // name and empty value and comment.
                                        row.Tag = new FTComponent.ComponentAttribute(cl[0], "", "");

                                        if (no_scale)
                                        {
                                            DataGridViewCell[] Cells = {
                                                            new DataGridViewTextBoxCell(),
                                                            new DataGridViewTextBoxCell(),
                                                            new DataGridViewTextBoxCell() };
                                            row.Cells.AddRange(Cells);
                                            Cells[0].Tag = cl[0];
                                            Cells[0].Value = cl[0];
                                            Cells[1].Tag = cl[1];
                                            Cells[1].Value = cl[1];
                                            // Uses the same four-field test as for existing rows,
                                            // because of the trailing tab that copying adds.
                                            if (cl.Length > 3)
                                                Cells[2].Value = cl[2];
                                        }
                                        else
                                        {
                                            DataGridViewCell[] Cells = {
                                                        new DataGridViewTextBoxCell(),
                                                        new DataGridViewTextBoxCell(),
                                                        new DataGridViewCheckBoxCell(false),
                                                        new DataGridViewTextBoxCell() };
                                            row.Cells.AddRange(Cells);
                                            Cells[0].Tag = cl[0];
                                            Cells[0].Value = cl[0];
                                            Cells[1].Tag = cl[1];
                                            Cells[1].Value = cl[1];
                                            if (cl.Length > 2)
                                            {
                                                // Here only the exact text "True" ticks the box, as
                                                // produced by Boolean.ToString when a check-box cell
                                                // is copied; unlike updated rows, "true" in lower
                                                // case is not recognized.
                                                if (cl[2] == "True")
                                                    Cells[2].Value = true;
                                                if (cl.Length > 3)
                                                    Cells[3].Value = cl[3];
                                            }
                                        }
                                        dataGridAttribs.Rows.Add(row);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// designating system container
        /// </summary>
        public partial class _c137_
        {
            /// <summary>
            /// _c137_ keeps the parts of a designator: _f668_ is used for %IN%, _f66a_ for %CT%,
            /// _f2a7a_ for %CM%, _f669_ for %LC% and _f2a78_ as a text prefix, per the _f2a80_
            /// overload below.
            /// </summary>
            public long _f802_;
            public string _f2a77_;
            public string _f668_;
            public string _f66a_;
            public string _f2a78_;
            public string _f2a7a_;
            public string _f669_;
            public bool _f2a7e_;
            public bool _f2a7f_;

            /// <summary>
            /// The result is a shallow MemberwiseClone; every field is a value or a string, so
            /// changes to the copy do not reach the original.
            /// </summary>
            public _c137_ Clone()
            {
                _c137_ copy = new _c137_();
                copy = (_c137_)MemberwiseClone();
                return copy;
            }

            /// <summary>
            /// Each bracket group [pre%XX%post] is replaced by pre+value+post, or removed whole
            /// when that value is null or empty. Groups cannot nest, because the patterns exclude
            /// brackets. Example: "[=%IN%][+%LC%][-%CM%]" with IN "A1", LC empty, CM "K1" and both
            /// CM delimiters "\x0" gives "=A1-K1". An empty format or an exception returns cm_id,
            /// or "&lt;?&gt;" when cm_id is also empty.
            /// </summary>
            public static String _f2a80_(String format, String in_id, String ct_id, string prefix,
                String cm_pre, String cm_id, String cm_post, String lc_id, String cn_id = null)
            {
                try
                {
                    if (format != null && format.Length > 0)
                    {
                        if (in_id == null || in_id.Length < 1)
                            format = Regex.Replace(format, @"\[[^\[\]]*?%IN%[^\[\]]*?\]", "");
                        else
                            format = Regex.Replace(format, @"\[(?<pre>[^\[\]]*?)%IN%(?<post>[^\[\]]*?)\]", "${pre}" + in_id + "${post}");

                        if (ct_id == null || ct_id.Length < 1)
                            format = Regex.Replace(format, @"\[[^\[\]]*?%CT%[^\[\]]*?\]", "");
                        else
                            format = Regex.Replace(format, @"\[(?<pre>[^\[\]]*?)%CT%(?<post>[^\[\]]*?)\]", "${pre}" + ct_id + "${post}");

                        // A cm_pre or cm_post of "\x0" keeps the bracket's own text on that side;
                        // any other value replaces it. The parser below passes "\x0" so the
                        // format's own delimiters stay in its pattern.
                        if (cm_id == null || cm_id.Length < 1)
                            format = Regex.Replace(format, @"\[[^\[\]]*?%CM%[^\[\]]*?\]", "");
                        else
                            format = Regex.Replace(format, @"\[(?<pre>[^\[\]]*?)%CM%(?<post>[^\[\]]*?)\]",
                                (cm_pre == "\x0" ? "${pre}" : cm_pre) + cm_id + (cm_post == "\x0" ? "${post}" : cm_post));

                        if (lc_id == null || lc_id.Length < 1)
                            format = Regex.Replace(format, @"\[[^\[\]]*?%LC%[^\[\]]*?\]", "");
                        else
                            format = Regex.Replace(format, @"\[(?<pre>[^\[\]]*?)%LC%(?<post>[^\[\]]*?)\]", "${pre}" + lc_id + "${post}");

                        if (cn_id == null || cn_id.Length < 1)
                            format = Regex.Replace(format, @"\[[^\[\]]*?%CN%[^\[\]]*?\]", "");
                        else
                            format = Regex.Replace(format, @"\[(?<pre>[^\[\]]*?)%CN%(?<post>[^\[\]]*?)\]", "${pre}" + cn_id + "${post}");

                        // The prefix is put in front after its tabs and NUL characters are
                        // removed. It is added after all replacements, so placeholders inside the
                        // prefix are not expanded.
                        if (!String.IsNullOrEmpty(prefix))
                            format = prefix.Replace("\t", "").Replace("\x0", "") + format;

                        return format;
                    }
                }
                catch
                {
                }
                if (cm_id != null && cm_id.Length >= 1)
                    return cm_id;
                else
                    return "<?>";
            }
            /// <summary>
            /// Fills the format from a designator's stored parts; CN is always left empty, so any
            /// %CN% group is removed.
            /// </summary>
            public static String _f2a80_(String format, _c137_ d)
            {
                return _f2a80_(format, d._f668_, d._f66a_, d._f2a78_, d._f2a79_, d._f2a7a_, d._f2a7b_, d._f669_, null);
            }

            /// <summary>
            /// Determines the number, CM, prefix, postfix and LC
            /// </summary>
            /// <param name="new_value">the new value of circuit designator</param>
            /// <param name="prj">the FTProject</param>
            /// <param name="circ">the FTCircuit</param>
            /// <param name="ori_dsg">the original FTComponent._c137_ with the original attribute values</param>
            /// <param name="set_to_default">true: set to default value.</param>
            /// <returns>the new FTComponent._c137_ with the new attribute values</returns>
            public static _c137_ _f2a81_(string new_value, FTProject prj, FTCircuit circ, _c137_ ori_dsg, bool set_to_default)
            {
                // Splits a designator the user typed into its parts, using the circuit's format
                // for the original designating system. The format is turned into a regular
                // expression with named groups in, ct, cm and lc. The method returns null when the
                // format has no %CM% or an exception is thrown. It also returns null when the text
                // does not match, unless set_to_default is true.
                try
                {
                    var original_designator_format = circ._f213b_(prj, ori_dsg.designating_system);
                    if (original_designator_format != null && original_designator_format.Contains("%CM%"))
                    {
                        var result = ori_dsg.Clone();
                        string pattern;
                        try
                        {
                            // Remove bad part of the pattern
                            var parts = original_designator_format.Split("]".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length > 0)
                            {
                                StringBuilder sb = new StringBuilder();
                                foreach (var s in parts)
                                {
                                    // del1 is the text before the first two-letter placeholder and
                                    // del2 the text after it. A part whose delimiters do not both
                                    // occur in new_value is dropped, and an empty delimiter always
                                    // counts as present. For new_value "=A1-K3", "[=%IN%" and
                                    // "[-%CM%" are both kept, but "[+%LC%" is dropped.
                                    var groups = Regex.Match(Regex.Escape(s.TrimStart('[')), @"^(?<del1>.*?)%..%(?<del2>.*?)$");
                                    var del1 = Regex.Unescape(groups.Groups["del1"].Value);
                                    var del2 = Regex.Unescape(groups.Groups["del2"].Value);
                                    if (new_value.Contains(Regex.Unescape(del1)) && new_value.Contains(Regex.Unescape(del2)))
                                        sb.Append(s + "]");
                                }
                                // When every part is dropped the format becomes empty, and the
                                // pattern then cannot hold a cm group, so the match fails.
                                original_designator_format = sb.ToString();
                            }
                        }
                        catch
                        {
                        }

                        //Change to C# regular expression
                        pattern = _f2a80_(Regex.Escape(original_designator_format).Replace(@"\[", "[").Replace(@"\]", "]"),
                             @"(?<in>.*?)", @"(?<ct>.*?)", null, "\x0", @"(?<cm>.*?)", "\x0", @"(?<lc>.*?)", null);

                        // From the front
                        // Modify pattern if there exists sequencial number between pattern, e.g. '][%IN%%CT%%CM%%LC%]'
                        if (pattern.Contains(")("))
                            pattern = pattern.Replace(@"(?<ct>.*?)", @"(?<ct>\d*?)");

                        //If there is anything prepended, then remove that apparent part (which equals user sets text prefix)
                        var groups2 = Regex.Match(pattern, @"^(?<del>[^\(].*?)\(.*?\)");
                        if (groups2.Length > 0)
                        {
                            var del = groups2.Groups["del"].Value;
                            if (!new_value.Contains(Regex.Unescape(del)))
                                pattern = Regex.Replace(pattern, @"^" + Regex.Escape(del), "");
                        }
                        // When the text between the first group and the cm group is absent from
                        // new_value, everything up to and including it is removed, so the first
                        // group is removed with it.
                        var groups3 = Regex.Match(pattern, @"^.*?\)(?<del>.+?)\(.*?cm.*?\)");
                        if (groups3.Length > 0)
                        {
                            var del = groups3.Groups["del"].Value;
                            if (!new_value.Contains(Regex.Unescape(del)))
                                pattern = Regex.Replace(pattern, @"^.*?\)" + Regex.Escape(del), "");
                        }
                        // From the back
                        var groups4 = Regex.Match(pattern, @"\(.*?cm.*?\)(?<del>.+?)\(.*?$");
                        if (groups4.Length > 0)
                        {
                            var del = groups4.Groups["del"].Value;
                            if (!new_value.Contains(Regex.Unescape(del)))
                                pattern = Regex.Replace(pattern, Regex.Escape(del) + @"\(.*?$", "");
                        }

                        // Anchor the pattern after all alternations are done
                        pattern = "^" + pattern + "$";

                        //Match the new designator with the pattern
                        var group5 = Regex.Match(new_value, pattern, RegexOptions.ExplicitCapture | RegexOptions.RightToLeft);
                        if ((group5.Value == new_value) && (group5.Groups["cm"].Length > 0))
                        {
                            // These are the values the circuit would supply when the matching flag
                            // is set. They are used to tell whether a captured part still equals
                            // that value.
                            string in_val = result._f2a7c_ ? circ._f2143_(prj) : result._f668_;
                            string ct_val = result._f2a7e_ ? circ._f2144_(prj) : result._f66a_;
                            string lc_val = result._f2a7d_ ? circ._f2145_(prj) : result._f669_;

                            if (pattern.Contains("<in>"))
                            {
                                var str = group5.Groups["in"].Value;
                                if (!String.IsNullOrEmpty(str))
                                {
                                    // A captured part that differs from the circuit-supplied value
                                    // clears the flag, so the typed text is used from now on. An
                                    // empty capture leaves both the flag and the stored value
                                    // unchanged.
                                    if (result._f2a7c_ && str != in_val)
                                        result._f2a7c_ = false;
                                    result._f668_ = str;
                                }
                            }
                            if (pattern.Contains("<lc>"))
                            {
                                var str = group5.Groups["lc"].Value;
                                if (!String.IsNullOrEmpty(str))
                                {
                                    if (result._f2a7d_ && str != lc_val)
                                        result._f2a7d_ = false;
                                    result._f669_ = str;
                                }
                            }
                            if (pattern.Contains("<ct>"))
                            {
                                var str = group5.Groups["ct"].Value;
                                if (!String.IsNullOrEmpty(str))
                                {
                                    if (result._f2a7e_ && str != ct_val)
                                        result._f2a7e_ = false;
                                    result._f66a_ = str;
                                }
                            }
                            // The cm part is always taken from the match, because the check above
                            // has already made sure it is non-empty.
                            if (pattern.Contains("<cm>"))
                                result._f2a7a_ = group5.Groups["cm"].Value;
                        }
                        else
                        {
                            // Without a match, set_to_default keeps the other parts and stores the
                            // whole typed text as the cm part.
                            if (!set_to_default)
                                return null;
                            result._f2a7a_ = new_value;
                        }
                        return result;
                    }

                }
                catch { }
                return null;
            }
        }
    }
}
