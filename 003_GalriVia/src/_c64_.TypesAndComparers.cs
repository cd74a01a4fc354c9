/*
 * Holds nested settings, records, enums and comparers used by _c64_. _c70_ is a settings object.
 * Its _f116d_ gathers attribute names from one component or from the project's components, filters
 * and dedupes them, and brackets them with _cbf_ marker entries. It can reorder them through
 * _f1173_, and it drops plain entries that duplicate a translated "~" entry. _f1176_ folds
 * component _f1196_ values into one number by XOR, under the same mode that _f116d_ reads. The
 * comparers order _c9c_ items by rounded center, _se_ rectangles by one edge, string[] rows by one
 * column and _c80_ items by their extents, while the remaining types only carry data or flags.
 */
using System;

namespace GalriVia
{
    public partial class _c64_
    {
        public partial class _c70_
        {
            /// <summary>
            /// Mode read from _f1159_: _e59_ uses only the given component, _e5a_ uses every
            /// project component, and _e5b_ uses only those that pass _f10c8_ (in _f116d_) or whose
            /// _f10c0_ index is in _f115a_ (in _f1176_).
            /// </summary>
            public enum _f1158_
            {
                _e59_ = 0,
                _e5a_ = 1,
                _e5b_ = 2
            }

            /// <summary>
            /// Filter read from _f1162_: _e5c_ keeps every attribute and makes _f1173_ append the
            /// names it did not order; ListSelectedAttribs keeps only attributes for which _f116b_
            /// accepts the text or the _f1144_.
            /// </summary>
            public enum _f1161_
            {
                _e5c_ = 0,
                ListSelectedAttribs = 1
            }

            public string font_name = "Arial";

            public double _f679_ = 10d;

            public System.Drawing.Color _f67b_ = System.Drawing.Color.Black;

            public System.Drawing.Color _fd7a_ = System.Drawing.Color.Black;

            public System.Drawing.Color _fef0_ = System.Drawing.Color.LightGray;

            public bool _fd7c_ = true;

            public long _f1168_ = -1L;

            /// <summary>
            /// Builds the attribute-name list and returns through components the components it read
            /// from. Each attribute contributes its _f1144_ if set, else its text, and the
            /// hashtable remembers both strings. Example: a first attribute with _f1144_ "~a" and
            /// text "A" adds "~a"; a later attribute with only text "A" then finds "A" in the
            /// hashtable and adds nothing.
            /// </summary>
            public System.Collections.Generic.List<string> _f116d_(_c64_ component, _c63_ project, string lang, out System.Collections.Generic.List<_c64_> components)
            {
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                // Capacity is the project's component count when there is one, else 1; it only
                // presizes the list.
                components = new System.Collections.Generic.List<_c64_>((project == null || project._f10da_ == null) ? 1 : project._f10da_._f1094_.Count);
                // Project-wide collection needs mode _e5a_ or _e5b_ and a project with a component
                // set; otherwise, including when project is null, only the passed component is
                // read.
                bool flag = (_f1159_ == _c64_._c70_._f1158_._e5a_ || _f1159_ == _c64_._c70_._f1158_._e5b_) && project != null && project._f10da_ != null;
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                if (flag)
                {
                    foreach (_c64_ current in project._f10da_)
                    {
                        // Under _e5a_ every component qualifies, and under _e5b_ _f10c8_ decides;
                        // a component with a null attribute array is skipped and not returned in
                        // components.
                        if ((_f1159_ == _c64_._c70_._f1158_._e5a_ || _f10c8_(current, project)) && current._f118c_._f1147_ != null)
                        {
                            components.Add(current);
                            _c64_._s17_[] attribs = current._f118c_._f1147_;
                            for (int i = 0; i < attribs.Length; i++)
                            {
                                _c64_._s17_ attr = attribs[i];
                                if (_f1162_ == _c64_._c70_._f1161_._e5c_ || this._f116b_(attr.text) || this._f116b_(attr._f1144_))
                                {
                                    string item = (attr._f1144_ != null) ? attr._f1144_ : attr.text;
                                    // Both checks are needed: list holds the chosen names, while
                                    // hashtable also holds the text of attributes whose _f1144_
                                    // was chosen instead.
                                    if (!list.Contains(item) && !hashtable.ContainsKey(item))
                                    {
                                        list.Add(item);
                                        if (attr._f1144_ != null)
                                        {
                                            hashtable[attr._f1144_] = true;
                                        }
                                        hashtable[attr.text] = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (component._f118c_._f1147_ != null)
                {
                    // On this path component is dereferenced directly, so it must be non-null
                    // whenever the project path is not taken.
                    components.Add(component);
                    _c64_._s17_[] attribs2 = component._f118c_._f1147_;
                    for (int i = 0; i < attribs2.Length; i++)
                    {
                        _c64_._s17_ attr2 = attribs2[i];
                        if (_f1162_ == _c64_._c70_._f1161_._e5c_ || this._f116b_(attr2.text) || this._f116b_(attr2._f1144_))
                        {
                            string item2 = (attr2._f1144_ != null) ? attr2._f1144_ : attr2.text;
                            if (!list.Contains(item2) && !hashtable.ContainsKey(item2))
                            {
                                list.Add(item2);
                                if (attr2._f1144_ != null)
                                {
                                    hashtable[attr2._f1144_] = true;
                                }
                                hashtable[attr2.text] = true;
                            }
                        }
                    }
                }
                // Markers are added when _f1169_() is positive or the filter is _e5c_: _f1817_
                // goes first and _f1815_ last; with _f1166_ set, _f1816_ is inserted ahead of
                // _f1817_, otherwise a collected copy of it is removed (List.Remove drops only the
                // first occurrence).
                if (this._f1169_() > 0 || _f1162_ == _c64_._c70_._f1161_._e5c_)
                {
                    list.Insert(0, _cbf_._f1817_);
                    list.Add(_cbf_._f1815_);
                    if (this._f1166_)
                    {
                        list.Insert(0, _cbf_._f1816_);
                    }
                    else if (list.Contains(_cbf_._f1816_))
                    {
                        list.Remove(_cbf_._f1816_);
                    }
                }
                if (this._f1169_() > 0)
                {
                    // _f1173_ moves the names it orders out of the current list; with filter
                    // _e5c_, the names it did not order stay after the ordered ones.
                    list = this._f1173_(list, lang, _f1162_ == _c64_._c70_._f1161_._e5c_);
                }
                // Each "~" entry is translated with _c5b_._f105f_. When the translation differs
                // and was recorded in the hashtable, the plain translation is queued for removal,
                // so only the "~" form remains. Removal runs in a second loop because removing
                // from list while enumerating it throws.
                System.Collections.Generic.List<string> list2 = new System.Collections.Generic.List<string>(list.Count);
                foreach (string current2 in list)
                {
                    if (current2.StartsWith("~"))
                    {
                        string text = _c5b_._f105f_(current2, lang);
                        if (text != current2 && hashtable.ContainsKey(text))
                        {
                            list2.Add(text);
                        }
                    }
                }
                foreach (string current3 in list2)
                {
                    list.Remove(current3);
                }
                return list;
            }

            /// <summary>
            /// Returns the names of items in the order given by _f1163_: each entry of _f1163_ is
            /// moved out of items as it is, or, when absent, its _c5b_._f105f_ translation for lang
            /// is moved instead. With list_all, the leftover items follow in their original order;
            /// items is modified in place. Example: _f1163_ = [B, A] and items = [A, B, C] give [B,
            /// A], or [B, A, C] with list_all.
            /// </summary>
            public System.Collections.Generic.List<string> _f1173_(System.Collections.Generic.List<string> items, string lang, bool list_all)
            {
                // With no order list set, the result is null, not the input.
                if (this._f1163_ == null || this._f1163_.Count <= 0)
                {
                    return null;
                }
                System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>(items.Count);
                foreach (string current in this._f1163_)
                {
                    if (items.Contains(current))
                    {
                        items.Remove(current);
                        list.Add(current);
                    }
                    else
                    {
                        string text = _c5b_._f105f_(current, lang);
                        if (items.Contains(text))
                        {
                            list.Add(text);
                            items.Remove(text);
                        }
                    }
                }
                if (list_all)
                {
                    list.AddRange(items);
                }
                return list;
            }

            /// <summary>
            /// Combines _f1196_ values. Mode _e59_ returns the component's own value; otherwise
            /// every project component (_e5a_), or only those whose _f10c0_ index is in _f115a_,
            /// are XORed together. Example: 5 and 3 give 6. XOR ignores order, and a value XORed
            /// twice cancels. Without project components, the result is 0.
            /// </summary>
            public long _f1176_(_c64_ component, _c63_ prj)
            {
                if (_f1159_ == _c64_._c70_._f1158_._e59_)
                {
                    return component._f1196_;
                }
                if (prj != null && prj._f10da_ != null)
                {
                    long num = 0L;
                    foreach (_c64_ current in prj._f10da_)
                    {
                        if (_f1159_ == _c64_._c70_._f1158_._e5a_ || (_f115a_ != null && _f115a_.Contains(prj._f10da_._f10c0_(current))))
                        {
                            num ^= current._f1196_;
                        }
                    }
                    return num;
                }
                return 0L;
            }
        }

        public class _c71_
        {
            public _c64_._c65_<FTComponent> _f11b7_;

            public string _f11b8_;

            public _c60_ _f11b9_;

            public int _f275_ = -1;

            public double _fa03_ = 1d;

            public _c71_(_c64_._c65_<FTComponent> comps, string description, _c63_ prj, int level, double scale)
            {
                this._f11b7_ = comps;
                this._f11b8_ = description;
                // A null project leaves _f11b9_ null rather than throwing.
                this._f11b9_ = ((prj != null) ? prj._f10da_ : null);
                this._f275_ = level;
                this._fa03_ = scale;
            }
        }

        private class _c72_
        {
            public _c64_._c65_<FTComponent> _f1205_;

            public double _f1098_ = 1d;

            public _c72_(_c64_._c65_<FTComponent> comps, double scale)
            {
                this._f1205_ = comps;
                this._f1098_ = scale;
            }
        }

        private struct _s1d_
        {
            public bool _f11ae_;

            public _c64_._c65_<FTComponent> _f30a_;

            public _c63_ _f11af_;

            public double _f1098_;

            public string _f970_;

            public string _f971_;

            public string _f11b0_;
        }

        public enum _f1113_
        {
            None,
            _e51_,
            All
        }

        /// <summary>
        /// Values are powers of two so they combine: EndPoint | Center is 10, and None (0) means no
        /// flag.
        /// </summary>
        [Flags]
        public enum _f1117_
        {
            None = 0,
            Grid = 1,
            EndPoint = 2,
            MidPoint = 4,
            Center = 8,
            Intersection = 16,
            Connector = 32
        }

        public enum _f118f_
        {
            Circuit = 0,
            _e5f_ = 1
        }

        /// <summary>
        /// Orders string[] rows by the cell at idx, optionally passing both cells through
        /// _cc3_._f188c_ first; descending swaps the arguments instead of negating the result.
        /// string.Compare uses the current culture, and a row with idx+1 or fewer cells throws
        /// IndexOutOfRangeException.
        /// </summary>
        public class _c73_ : System.Collections.Generic.IComparer<string[]>
        {
            private int idx;

            private bool descending;

            private bool normalize;

            public _c73_(int index, bool descending, bool normalize)
            {
                this.idx = index;
                this.descending = descending;
                this.normalize = normalize;
            }

            public int Compare(string[] x, string[] y)
            {
                string text = x[idx];
                string text2 = y[idx];
                if (normalize)
                {
                    text = _cc3_._f188c_(text);
                    text2 = _cc3_._f188c_(text2);
                }
                if (descending)
                {
                    return string.Compare(text2, text);
                }
                return string.Compare(text, text2);
            }
        }

        public class _c74_
        {
            public int level;

            public System.Collections.Hashtable _f123b_ = new System.Collections.Hashtable();

            /// <summary>
            /// Smallest key in _f123b_, searched from 100000, so an empty table, or one whose keys
            /// are all 100000 or more, yields 100000. Every key must be a boxed int or the foreach
            /// cast throws.
            /// </summary>
            public int _f123c_
            {
                get
                {
                    int num = 100000;
                    foreach (int num2 in this._f123b_.Keys)
                    {
                        if (num2 < num)
                        {
                            num = num2;
                        }
                    }
                    return num;
                }
            }

            /// <summary>
            /// Largest key, searched from 0, so an empty table or one with only negative keys
            /// yields 0.
            /// </summary>
            public int _f123e_
            {
                get
                {
                    int num = 0;
                    foreach (int num2 in this._f123b_.Keys)
                    {
                        if (num2 > num)
                        {
                            num = num2;
                        }
                    }
                    return num;
                }
            }
        }

        public struct _s16_
        {
            public _c84_ _f1143_;

            public string[] columns;
        }

        /// <summary>
        /// Attribute record read by _f116d_; a non-null _f1144_ is the name listed in place of
        /// text.
        /// </summary>
        public struct _s17_
        {
            public string text;

            public string _f1144_;

            public bool _f1145_;
        }

        /// <summary>
        /// Orders _c9c_ items top to bottom by the rounded difference of center Y, then by X.
        /// Example: Y 10.2 against 10.6 differs by -0.4, which rounds to 0, so X decides.
        /// Math.Round rounds halves to even, so a difference of exactly 0.5 also counts as equal.
        /// </summary>
        public class _c75_ : System.Collections.Generic.IComparer<_c9c_>
        {
            public int Compare(_c9c_ c1, _c9c_ c2)
            {
                int num = (int)System.Math.Round(c1.Center.Y - c2.Center.Y);
                if (num != 0)
                {
                    return num;
                }
                return (int)System.Math.Round(c1.Center.X - c2.Center.X);
            }
        }

        /// <summary>
        /// Same ordering as _c75_: Y first, then X.
        /// </summary>
        public class _c76_ : System.Collections.Generic.IComparer<_c9c_>
        {
            public int Compare(_c9c_ c1, _c9c_ c2)
            {
                int num = (int)System.Math.Round(c1.Center.Y - c2.Center.Y);
                if (num != 0)
                {
                    return num;
                }
                return (int)System.Math.Round(c1.Center.X - c2.Center.X);
            }
        }

        /// <summary>
        /// Orders by the rounded X difference only, so centers under half a unit apart compare
        /// equal.
        /// </summary>
        public class _c77_ : System.Collections.Generic.IComparer<_c9c_>
        {
            public int Compare(_c9c_ c1, _c9c_ c2)
            {
                return (int)System.Math.Round(c1.Center.X - c2.Center.X);
            }
        }

        /// <summary>
        /// Like _c77_ but on Y.
        /// </summary>
        public class _c78_ : System.Collections.Generic.IComparer<_c9c_>
        {
            public int Compare(_c9c_ c1, _c9c_ c2)
            {
                return (int)System.Math.Round(c1.Center.Y - c2.Center.Y);
            }
        }

        /// <summary>
        /// Ascending by Left edge, rounded to an int.
        /// </summary>
        public class _c79_ : System.Collections.Generic.IComparer<_se_>
        {
            public int Compare(_se_ r1, _se_ r2)
            {
                return (int)System.Math.Round(r1.Left - r2.Left);
            }
        }

        /// <summary>
        /// Descending by Right edge: r2 comes first in the subtraction, so the rectangle further
        /// right sorts first.
        /// </summary>
        public class _c7a_ : System.Collections.Generic.IComparer<_se_>
        {
            public int Compare(_se_ r1, _se_ r2)
            {
                return (int)System.Math.Round(r2.Right - r1.Right);
            }
        }

        /// <summary>
        /// Ascending by Top edge.
        /// </summary>
        public class _c7b_ : System.Collections.Generic.IComparer<_se_>
        {
            public int Compare(_se_ r1, _se_ r2)
            {
                return (int)System.Math.Round(r1.Top - r2.Top);
            }
        }

        /// <summary>
        /// Descending by Bottom edge, with the arguments reversed as in _c7a_.
        /// </summary>
        public class _c7c_ : System.Collections.Generic.IComparer<_se_>
        {
            public int Compare(_se_ r1, _se_ r2)
            {
                return (int)System.Math.Round(r2.Bottom - r1.Bottom);
            }
        }

        /// <summary>
        /// Compares two _c80_ items by the span of their points along Y when horizontal, else along
        /// X. For each item it finds the minimum and maximum over the points from _f1398_, for
        /// indexes below _f138f_.point.Count. It returns the rounded difference of the two minima
        /// or of the two maxima, whichever is smaller in magnitude.
        /// </summary>
        public class _c7d_ : System.Collections.Generic.IComparer<_c80_>
        {
            private bool horizontal;

            public _c7d_(bool hor)
            {
                this.horizontal = hor;
            }

            /// <summary>
            /// The first argument is bound to l2, so results are first minus second. Example,
            /// horizontal: first spans Y 10..50 and second 12..80; minima differ by -2 and maxima
            /// by -30, so -2 is returned and the first sorts earlier.
            /// </summary>
            public int Compare(_c80_ l2, _c80_ l1)
            {
                if (this.horizontal)
                {
                    double y = l1._f1398_(0).Y;
                    double num = l1._f1398_(0).Y;
                    for (int i = 1; i < l1._f138f_.point.Count; i++)
                    {
                        PointD pointD = l1._f1398_(i);
                        if (pointD.Y < y)
                        {
                            y = pointD.Y;
                        }
                        if (pointD.Y > num)
                        {
                            num = pointD.Y;
                        }
                    }
                    double y2 = l2._f1398_(0).Y;
                    double num2 = l2._f1398_(0).Y;
                    for (int i = 1; i < l2._f138f_.point.Count; i++)
                    {
                        PointD pointD = l2._f1398_(i);
                        if (pointD.Y < y2)
                        {
                            y2 = pointD.Y;
                        }
                        if (pointD.Y > num2)
                        {
                            num2 = pointD.Y;
                        }
                    }
                    double num3 = y2 - y;
                    double num4 = num2 - num;
                    // On equal magnitudes the comparison is not strictly smaller, so the maxima
                    // difference is used.
                    double num5 = (System.Math.Abs(num3) < System.Math.Abs(num4)) ? num3 : num4;
                    return (int)System.Math.Round(num5);
                }
                double x = l1._f1398_(0).X;
                double num6 = l1._f1398_(0).X;
                for (int j = 1; j < l1._f138f_.point.Count; j++)
                {
                    PointD pointD2 = l1._f1398_(j);
                    if (pointD2.X < x)
                    {
                        x = pointD2.X;
                    }
                    if (pointD2.X > num6)
                    {
                        num6 = pointD2.X;
                    }
                }
                double x2 = l2._f1398_(0).X;
                double x3 = l2._f1398_(0).X;
                for (int j = 1; j < l2._f138f_.point.Count; j++)
                {
                    PointD pointD2 = l2._f1398_(j);
                    if (pointD2.X < x2)
                    {
                        x2 = pointD2.X;
                    }
                    if (pointD2.X > x3)
                    {
                        x3 = pointD2.X;
                    }
                }
                double num7 = x2 - x;
                double num8 = x3 - num6;
                double num9 = (System.Math.Abs(num7) < System.Math.Abs(num8)) ? num7 : num8;
                return (int)System.Math.Round(num9);
            }
        }

        /// <summary>
        /// Every flag starts true except _f12f2_, which defaults to false.
        /// </summary>
        public class _c7e_
        {
            public bool _f12ec_ = true;

            public bool _f12ed_ = true;

            public bool _f12ee_ = true;

            public bool _f12ef_ = true;

            public bool _f12f0_ = true;

            public bool _f12f1_ = true;

            public bool _f12f2_;

            public bool _f12f3_ = true;

            public bool _f12f4_ = true;

            public bool _f12f5_ = true;

            public bool _f12f6_ = true;
        }

        public class _c7f_
        {
            public _c9c_ con;

            public double _f184_;

            public _c7f_(_c9c_ c, double d)
            {
                con = c;
                _f184_ = d;
            }
        }

        public struct _s19_
        {
            public _c80_ _f1149_;

            public string[] columns;
        }

        public struct _s1a_
        {
            public string text;

            public string _f1144_;

            public bool _f1145_;
        }
    }
}
