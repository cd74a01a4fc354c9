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
                if (pd1._f1082_ != pd2._f1082_)
                    return false;

                if (pd1._f1081_ != null && pd2._f1081_ != null)
                {
                    if (pd1._f1081_.Length != pd2._f1081_.Length)
                        return false;
                    for (int i = 0; i < pd1._f1081_.Length; i++)
                    {
                        if (pd1._f1081_[i] != pd2._f1081_[i])
                            return false;
                    }
                }

                if (pd1._f107f_ != null && pd2._f107f_ != null)
                {
                    if (pd1._f107f_.Length != pd2._f107f_.Length)
                        return false;
                    for (int i = 0; i < pd1._f107f_.Length; i++)
                    {
                        if (pd1._f107f_[i] != pd2._f107f_[i])
                            return false;
                    }
                }

                if (pd1._f1080_ != null && pd2._f1080_ != null)
                {
                    if (pd1._f1080_.Length != pd2._f1080_.Length)
                        return false;
                    for (int i = 0; i < pd1._f1080_.Length; i++)
                    {
                        if (!_f2c54_(pd1._f1080_[i], pd2._f1080_[i]))
                            return false;
                    }
                }

                if (pd1._f107e_ != null && pd2._f107e_ != null)
                {
                    if (pd1._f107e_.Length != pd2._f107e_.Length)
                        return false;
                    for (int i = 0; i < pd1._f107e_.Length; i++)
                    {
                        if (!_f2c54_(pd1._f107e_[i], pd2._f107e_[i]))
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
            if (!_f2fe3_(pl1._fd7a_, pl2._fd7a_)) return false;
            if (!_f2fe3_(pl1._fef0_, pl2._fef0_)) return false;
            if (!_f2fe3_(pl1._f67b_, pl2._f67b_)) return false;
            if (pl1._f1166_ != pl2._f1166_) return false;
            if (pl1._fd79_ != pl2._fd79_) return false;
            if (pl1._fd78_ != pl2._fd78_) return false;
            if (pl1._f1162_ != pl2._f1162_) return false;
            if (pl1._f1159_ != pl2._f1159_) return false;
            if (pl1.font_name != pl2.font_name) return false;
            if (pl1._f679_ != pl2._f679_) return false;
            if (pl1._f67a_ != pl2._f67a_) return false;
            // These casts compare references, so separate objects with the same contents count as
            // different.
            if ((object)pl1._f1163_ != (object)pl2._f1163_) return false;
            if ((object)pl1._f115a_ != (object)pl2._f115a_) return false;
            if (pl1._fd7d_ != pl2._fd7d_) return false;
            if ((object)pl1.parts_list_column_width != (object)pl2.parts_list_column_width) return false;
            if (pl1._fd7c_ != pl2._fd7c_) return false;
            if (pl1._f1167_ != pl2._f1167_) return false;
            if (pl1._f1164_ != pl2._f1164_) return false;
            if (pl1._f1165_ != pl2._f1165_) return false;
            if (pl1._f67e_ != pl2._f67e_) return false;
            if (pl1._f67d_ != pl2._f67d_) return false;
            if (pl1._fd7e_ != pl2._fd7e_) return false;
            return true;
        }

        /// <summary>
        /// Only the properties listed on first are looked up on second. Properties that exist only
        /// on second are not checked.
        /// </summary>
        public static bool _f2feb_(FTComponent first, FTComponent second)
        {
            if (first._f160b_ != second._f160b_ || first._f1368_._f15f3_ != second._f1368_._f15f3_)
                return false;

            if (first._f160a_ != null)
            {
                foreach (FTComponent._c90_ p in first._f160a_)
                {
                    if (second._f10bb_(p.name) != p.value)
                        return false;
                }
            }
            if (first._f1368_._f15f4_ != null)
            {
                foreach (FTComponent._c90_ p in first._f1368_._f15f4_)
                {
                    if (second._f1368_._f10bb_(p.id) != p.value)
                        return false;
                }
            }

            return true;
        }
    }
}
