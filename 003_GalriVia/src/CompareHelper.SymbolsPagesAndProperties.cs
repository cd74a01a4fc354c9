using System;
using System.Drawing;

namespace GalriVia
{
    public static partial class FTCompare
    {
        /// <summary>
        /// Two symbol item lists are equal when both are null, or have the same length and
        /// _f2fd5_ holds for every pair.
        /// </summary>
        public static bool _f2fd6_(FTComponent.ComponentGraphics._c12c_._s23_[] first, FTComponent.ComponentGraphics._c12c_._s23_[] second)
        {
            // The reference check also covers both arrays being null.
            if (first == second)
                return true;
            if (first == null || second == null || first.Length != second.Length)
                return false;
            for (int i = 0; i < first.Length; i++)
            {
                if (!_f2fd5_(first[i], second[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// _f27ba_ must match exactly. Every other field only needs to agree within the 0.0001
        /// tolerance of _f2c54_.
        /// </summary>
        public static bool _f2fd5_(FTComponent.ComponentGraphics._c12c_._s23_ first, FTComponent.ComponentGraphics._c12c_._s23_ second)
        {
            if (first._f27ba_ != second._f27ba_)
                return false;

            if (!_f2c54_(first.x1, second.x1))
                return false;
            if (!_f2c54_(first.x2, second.x2))
                return false;
            if (!_f2c54_(first.y1, second.y1))
                return false;
            if (!_f2c54_(first.y2, second.y2))
                return false;
            if (!_f2c54_(first.r1, second.r1))
                return false;
            if (!_f2c54_(first._f27b0_, second._f27b0_))
                return false;
            if (!_f2c54_(first.w, second.w))
                return false;
            if (!_f2c54_(first.h, second.h))
                return false;
            if (!_f2c54_(first._f21bf_, second._f21bf_))
                return false;
            if (!_f2c54_(first.end, second.end))
                return false;
            if (!_f2c54_(first._f27be_, second._f27be_))
                return false;
            if (!_f2c54_(first._f5dc_, second._f5dc_))
                return false;
            if (!_f2c54_(first._f5eb_, second._f5eb_))
                return false;
            return true;
        }

        /// <summary>
        /// An array is compared only when it is present on both sides. If it is null on either
        /// side, it does not affect the result. Any exception gives false.
        /// </summary>
        public static bool _f2fd7_(PageDivisionData pd1, PageDivisionData pd2)
        {
            try
            {
                if (pd1._f1ec3_ != pd2._f1ec3_)
                    return false;

                // _f25e2_ and _f25e0_ must match exactly. _f25e1_ and _f25df_ only need to agree
                // within the tolerance of _f2c54_. For example, [1, 2] against null leaves the
                // result unchanged.
                if (pd1._f25e2_ != null && pd2._f25e2_ != null)
                {
                    if (pd1._f25e2_.Length != pd2._f25e2_.Length)
                        return false;
                    for (int i = 0; i < pd1._f25e2_.Length; i++)
                    {
                        if (pd1._f25e2_[i] != pd2._f25e2_[i])
                            return false;
                    }
                }

                if (pd1._f25e0_ != null && pd2._f25e0_ != null)
                {
                    if (pd1._f25e0_.Length != pd2._f25e0_.Length)
                        return false;
                    for (int i = 0; i < pd1._f25e0_.Length; i++)
                    {
                        if (pd1._f25e0_[i] != pd2._f25e0_[i])
                            return false;
                    }
                }

                if (pd1._f25e1_ != null && pd2._f25e1_ != null)
                {
                    if (pd1._f25e1_.Length != pd2._f25e1_.Length)
                        return false;
                    for (int i = 0; i < pd1._f25e1_.Length; i++)
                    {
                        if (!_f2c54_(pd1._f25e1_[i], pd2._f25e1_[i]))
                            return false;
                    }
                }

                if (pd1._f25df_ != null && pd2._f25df_ != null)
                {
                    if (pd1._f25df_.Length != pd2._f25df_.Length)
                        return false;
                    for (int i = 0; i < pd1._f25df_.Length; i++)
                    {
                        if (!_f2c54_(pd1._f25df_[i], pd2._f25df_[i]))
                            return false;
                    }
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        public static bool EqualExportConfigurations(ExportConfiguration first, ExportConfiguration second)
        {
            // The reference check also covers both being null. A null first with a non-null second
            // throws.
            if (first == second)
                return true;
            return first.Equals(second);
        }

        public static bool _f2fe6_(FTCircuit._c100_ pl1, FTCircuit._c100_ pl2)
        {
            // The checks stop at the first difference. The first three fields go through _f2fe3_,
            // and the rest use the plain operators.
            if (!_f2fe3_(pl1._f1b2b_, pl2._f1b2b_)) return false;
            if (!_f2fe3_(pl1.header_bg_color, pl2.header_bg_color)) return false;
            if (!_f2fe3_(pl1._fae1_, pl2._fae1_)) return false;
            if (pl1._f20f4_ != pl2._f20f4_) return false;
            if (pl1._f1b2a_ != pl2._f1b2a_) return false;
            if (pl1._f1b29_ != pl2._f1b29_) return false;
            if (pl1._f20ef_ != pl2._f20ef_) return false;
            if (pl1._f20b3_ != pl2._f20b3_) return false;
            if (pl1.font_name != pl2.font_name) return false;
            if (pl1._fadf_ != pl2._fadf_) return false;
            if (pl1._fae0_ != pl2._fae0_) return false;
            // These casts compare references, so separate objects with the same contents count as
            // different.
            if ((object)pl1._f20f0_ != (object)pl2._f20f0_) return false;
            if ((object)pl1._f20b5_ != (object)pl2._f20b5_) return false;
            if (pl1._f1b2e_ != pl2._f1b2e_) return false;
            if ((object)pl1.parts_list_column_width != (object)pl2.parts_list_column_width) return false;
            if (pl1._f1b2d_ != pl2._f1b2d_) return false;
            if (pl1._f20f5_ != pl2._f20f5_) return false;
            if (pl1._f20f2_ != pl2._f20f2_) return false;
            if (pl1._f20f3_ != pl2._f20f3_) return false;
            if (pl1._f519_ != pl2._f519_) return false;
            if (pl1._f518_ != pl2._f518_) return false;
            if (pl1._f1b2f_ != pl2._f1b2f_) return false;
            return true;
        }

        /// <summary>
        /// Only the properties listed on first are looked up on second. Properties that exist only
        /// on second are not checked.
        /// </summary>
        public static bool _f2feb_(FTComponent first, FTComponent second)
        {
            // _f2aea_ and DKI._f2aad_ must match before any attribute is looked up.
            if (first._f2aea_ != second._f2aea_ || first.DKI._f2aad_ != second.DKI._f2aad_)
                return false;

            if (first._f2ae9_ != null)
            {
                foreach (FTComponent.ComponentAttribute p in first._f2ae9_)
                {
                    // Attributes on first are looked up by name, and DKI attributes by id. If
                    // first has A=1 and second has A=1 and B=2, the result is still true.
                    if (second.GetAttributeValue(p.name) != p.value)
                        return false;
                }
            }
            if (first.DKI._f2aae_ != null)
            {
                foreach (FTComponent.ComponentAttribute p in first.DKI._f2aae_)
                {
                    if (second.DKI.GetAttributeValue(p.id) != p.value)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// As _f2feb_, checked from both sides.
        /// </summary>
        public static bool _f2fea_(FTComponent first, FTComponent second)
        {
            // The && skips the reverse check when the first check already fails. The reverse check
            // is what looks up second's extra attributes on first.
            return _f2feb_(first, second) && _f2feb_(second, first);
        }
    }
}
