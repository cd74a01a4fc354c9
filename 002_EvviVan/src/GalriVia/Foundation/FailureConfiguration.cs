using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    /// <summary>
    /// Lock and failure settings of a circuit (FTCircuit._f2033_), read and written by _c1eb_.
    /// </summary>
    public class _c15a_
    {
        public class _c15b_
        {
            public string Password;
            public bool ReadOnly;
            /// <summary>False locks the circuit against changes.</summary>
            public bool _f2c26_ = true;
            /// <summary>Title of the failure configuration in use.</summary>
            public string _f17e1_;
            /// <summary>The failure configurations.</summary>
            public List<_c15c_> _f2c27_ = new List<_c15c_>();
            /// <summary>A choice that may be "no failure": several failure configurations, or none (a circuit without any simulates as it is).</summary>
            public bool multiple => _f2c27_.Count != 1;

            /// <summary>A copy with its own list of failure configurations.</summary>
            public _c15b_ Clone()
            {
                _c15b_ copy = (_c15b_)MemberwiseClone();
                copy._f2c27_ = new List<_c15c_>(_f2c27_);
                return copy;
            }

            /// <summary>
            /// The failure configuration with the given title, or null.
            /// </summary>
            public _c15c_ _f2c28_(string title)
            {
                foreach (_c15c_ page in _f2c27_)
                    if (page.Title == title)
                        return page;
                return null;
            }

            /// <summary>A failure configuration: which elements fail and how they are repaired.</summary>
            public class _c15c_
            {
                public enum RepairMode
                {
                    None,
                    _e195_,
                    _e196_
                }

                public string Title;
                public string _f2c17_;
                public string Comment;
                public bool Visible = true;
                public bool _f2c18_ = true;
                public Color _f2c1a_;
                public Color _f2c1b_;
                public RepairMode _f2c19_;
                /// <summary>True once the failure is found: the view then takes _f2c1a_, else _f2c1b_.</summary>
                public bool _f2c1c_;
                /// <summary>-1 when not set.</summary>
                public int _f2c1e_ = -1;
                public int _f2c1f_ = -1;
                /// <summary>Elements repaired during the diagnosis run: ID and the failure they had.</summary>
                public Dictionary<long, int> repaired_comp_IDs = new Dictionary<long, int>();
                /// <summary>The failing elements.</summary>
                public List<_c15d_> _f2c25_ = new List<_c15d_>();

                public _c15c_(string title)
                {
                    Title = title;
                }

                /// <summary>A copy with its own lists of failing and repaired elements.</summary>
                public _c15c_ Clone()
                {
                    _c15c_ copy = (_c15c_)MemberwiseClone();
                    copy._f2c25_ = new List<_c15d_>(_f2c25_);
                    copy.repaired_comp_IDs = new Dictionary<long, int>(repaired_comp_IDs);
                    return copy;
                }

                /// <summary>A failing element (component or line) and the values it fails with.</summary>
                public class _c15d_
                {
                    public long ID;
                    public int _f2c23_;
                    public string Designation;
                    public string Description;
                    /// <summary>Model name of the element.</summary>
                    public string _f1239_;
                    /// <summary>Saved parameter values, or null.</summary>
                    public List<_c15e_> _f2c24_;
                    /// <summary>Failure parameters by name, or null.</summary>
                    public Dictionary<string, _c166_._c167_._c194_> _f3924_;

                    /// <summary>A saved parameter value.</summary>
                    public class _c15e_
                    {
                        public string ident;
                        public string value;
                        public string unit;

                        public _c15e_(string ident, string value, string unit)
                        {
                            this.ident = ident;
                            this.value = value;
                            this.unit = unit;
                        }
                    }
                }
            }
        }
    }
}
