using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
    /// <summary>
    /// A component library of the older format, as _c1eb_._f38cc_ converts it: its classes, each
    /// with child classes and slots; a slot holds a typed value and facets, which are slots too.
    /// </summary>
    public class _c1b2_
    {
        public List<_c1b3_> _f311f_ = new List<_c1b3_>();

        public class _c1b3_
        {
            public string name;

            public List<_c1b3_> _f2d23_;

            public List<_c1b4_> Slot = new List<_c1b4_>();

            /// <summary>
            /// The text value of the slot with this name, or null.
            /// </summary>
            public string _f199f_(string slot_name)
            {
                foreach (_c1b4_ slot in Slot)
                    if (slot.name == slot_name)
                        return slot._f199f_();
                return null;
            }

            public class _c1b4_
            {
                public enum _f310e_
                {
                    Void,
                    INT,
                    FLOAT,
                    BOOLEAN,
                    STRING,
                    SYMBOL
                }

                public string name;

                public _f310e_ type;

                public ArrayList _f2dfc_ = new ArrayList();

                public int _f2dfd_;

                public double _f2dfe_;

                public bool _f2e00_;

                public List<_c1b5_> _f3110_ = new List<_c1b5_>();

                /// <summary>
                /// The first value as text, or null without values.
                /// </summary>
                public string _f199f_()
                {
                    return _f2dfc_.Count > 0 ? _f2dfc_[0] as string : null;
                }

                /// <summary>
                /// The text value of the facet with this name, or null.
                /// </summary>
                public string _f199f_(string facet_name)
                {
                    foreach (_c1b5_ facet in _f3110_)
                        if (facet.name == facet_name)
                            return facet._f199f_();
                    return null;
                }

                /// <summary>
                /// The boolean value of the facet with this name; false without it.
                /// </summary>
                public bool _f19a0_(string facet_name)
                {
                    foreach (_c1b5_ facet in _f3110_)
                        if (facet.name == facet_name)
                            return facet._f2e00_;
                    return false;
                }

                /// <summary>
                /// Whether the slot holds symbols.
                /// </summary>
                public bool _f310f_()
                {
                    return type == _f310e_.SYMBOL;
                }

                public class _c1b5_ : _c1b4_
                {
                }
            }
        }
    }
}
