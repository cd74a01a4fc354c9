using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace GalriVia
{
    public partial class FTCircuit
    {
        #region Zaehllistenkopfeintraege
        public partial class _cf8_
        {
            public string font_name = "Arial";

            public double _fadf_ = 10;

            public Color _fae1_ = Color.Black, _f1b2b_ = Color.Black;

            public Color header_bg_color = Color.LightGray;

            public bool _f1b2d_ = true;
        }
        #endregion

        #region List filter
        /// <summary>
        /// Which circuit pages a list covers: _e9f_ only its own page, otherwise all pages or the
        /// pages named in _f20b5_ (IDs in _f20b4_).
        /// </summary>
        public class _cf9_
        {
            public enum _f20b2_
            {
                _e9f_,
                _ea0_,
                _ea1_,
                _ea2_
            }

            public _f20b2_ _f20b3_;

            public List<long> _f20b4_;

            public List<string> _f20b5_;

            /// <summary>The lists are copied so the clone can be edited on its own.</summary>
            public _cf9_ Clone()
            {
                _cf9_ result = (_cf9_)MemberwiseClone();
                if (_f20b4_ != null) result._f20b4_ = new List<long>(_f20b4_);
                if (_f20b5_ != null) result._f20b5_ = new List<string>(_f20b5_);
                return result;
            }

            public void _f20b6_()
            {
                if (_f20b4_ != null) _f20b4_.Clear();
                if (_f20b5_ != null) _f20b5_.Clear();
            }

            /// <summary>Number of selected page names; 0 for no list.</summary>
            public int _f20b7_()
            {
                return _f20b5_ != null ? _f20b5_.Count : 0;
            }

            /// <summary>
            /// True when the page is selected by its ID or by the name the project tree gives it.
            /// </summary>
            public bool _f20b8_(FTCircuit circ, FTProject prj)
            {
                if (circ == null) return false;
                if (_f20b4_ != null && _f20b4_.Contains(circ.ID)) return true;
                if (_f20b5_ == null || prj == null || prj._f32a9_ == null) return false;
                return _f20b5_.Contains(prj._f32a9_._f3292_(circ));
            }
        }
        #endregion

        #region Kabelliste
        public class _cfd_
        {
            public _cf9_ _f20eb_ = new _cf9_();

            public string font_name = "Arial";

            public System.Drawing.FontStyle _fae0_;

            public double _fadf_ = 10;

            public double _f1b29_, _f1b2a_;

            public Color _fae1_ = Color.Black, _f1b2b_ = Color.Black;

            public bool _f518_, _f519_;

            public Color header_bg_color = Color.LightGray;

            public int _f1b2f_, _f20ac_;

            public bool _f1b2d_ = true;

            public _cfd_ Clone()
            {
                _cfd_ result = (_cfd_)MemberwiseClone();
                if (_f20eb_ != null) result._f20eb_ = _f20eb_.Clone();
                return result;
            }
        }
        #endregion

        #region Verbindungsliste
        public class _cfe_
        {
            public _cf9_ _f20ec_ = new _cf9_();

            public string template;

            public string font_name = "Arial";

            public System.Drawing.FontStyle _fae0_;

            public double _fadf_ = 10;

            public double _f1b29_, _f1b2a_;

            public Color _fae1_ = Color.Black, _f1b2b_ = Color.Black;

            public bool _f518_, _f519_;

            public Color header_bg_color = Color.LightGray;

            public int _f1b2f_, _f20ac_;

            public bool _f1b2d_ = true;

            public _cfe_ Clone()
            {
                _cfe_ result = (_cfe_)MemberwiseClone();
                if (_f20ec_ != null) result._f20ec_ = _f20ec_.Clone();
                return result;
            }
        }
        #endregion

        #region Schaltelementetabelle
        /// <summary>Text style of the switching elements table, with a default size of 8.</summary>
        public class _cff_
        {
            public string font_name = "Arial";

            public double _fadf_ = 8;

            public System.Drawing.FontStyle _fae0_;

            public Color _fae1_ = Color.Black, _fae2_ = Color.Black;

            public bool _f518_, _f519_;

            public _cff_ Clone()
            {
                return (_cff_)MemberwiseClone();
            }
        }
        #endregion

        #region Stueckliste
        /// <summary>Parts list: page filter, listed attributes, grouping and text style.</summary>
        public partial class _c100_ : _cf9_
        {
            public enum _f20ee_
            {
                _ea3_,
                ListSelectedAttribs,
                ListNothing
            }

            public _f20ee_ _f20ef_;

            public List<string> _f20f0_;

            public Dictionary<string, int> parts_list_column_width;

            public string _f20f2_;

            public bool _f20f3_, _f20f4_, _f20f5_, _f20f6_;

            public bool user_attribs_override_catalog_data = true;

            public string font_name = "Arial";

            public System.Drawing.FontStyle _fae0_;

            public double _fadf_ = 10;

            public double _f1b29_, _f1b2a_;

            public Color _fae1_ = Color.Black, _f1b2b_ = Color.Black;

            public Color header_bg_color = Color.LightGray;

            public string[] _f1b2e_;

            public bool _f518_, _f519_;

            public bool _f1b2d_ = true;

            public int _f1b2f_, _f20ac_;

            /// <summary>The attribute and page lists are copied so the clone can be edited on its own.</summary>
            public new _c100_ Clone()
            {
                _c100_ result = (_c100_)base.Clone();
                if (_f20f0_ != null) result._f20f0_ = new List<string>(_f20f0_);
                if (parts_list_column_width != null) result.parts_list_column_width = new Dictionary<string, int>(parts_list_column_width);
                return result;
            }

            /// <summary>Column widths of the last filled list.</summary>
            public int[] _f20f1_;

            public int _f20f8_()
            {
                return _f20f0_ != null ? _f20f0_.Count : 0;
            }

            /// <summary>True when the list shows the attribute, under its name or its translation in lang.</summary>
            public bool _f20fa_(string name, string lang)
            {
                return _f20f0_ != null && (_f20f0_.Contains(name) || _f20f0_.Contains(SharedResources._f25b8_(name, lang)));
            }

            /// <summary>
            /// The attribute names the list shows and, in components, the pages it covers: the own
            /// page, or with a project every page (_ea0_, _ea1_) or the selected pages (_ea2_). The
            /// names are the columns of each page's attribute table (_f2121_, made by _f248a_). The
            /// row number comes first and _f2f8b_ last; selected attributes are ordered as in
            /// _f20f0_, the others follow only when all attributes are listed.
            /// </summary>
            public List<string> _f20fc_(FTCircuit circuit, FTProject project, string lang, out List<FTCircuit> components)
            {
                List<string> list = new List<string>();
                components = new List<FTCircuit>();
                bool projectWide = _f20b3_ != _f20b2_._e9f_ && project != null && project._f32a9_ != null;
                Hashtable seen = new Hashtable();
                Func<string, bool> selected = name => _f20f0_ != null && name != null && _f20f0_.Contains(name);
                IEnumerable circuits = projectWide ? (IEnumerable)project._f32a9_ : new FTCircuit[] { circuit };
                foreach (FTCircuit current in circuits)
                {
                    if (projectWide && _f20b3_ == _f20b2_._ea2_ && !_f20b8_(current, project)) continue;
                    if (current._f2121_._f209e_ == null) continue;
                    components.Add(current);
                    foreach (_s10_ attr in current._f2121_._f209e_)
                    {
                        if (_f20ef_ != _f20ee_._ea3_ && !selected(attr.text) && !selected(attr._f91d_)) continue;
                        // _f91d_, when present, is the display key; the text is the fallback.
                        string item = attr._f91d_ ?? attr.text;
                        if (item == null || list.Contains(item) || seen.ContainsKey(item)) continue;
                        list.Add(item);
                        if (attr._f91d_ != null) seen[attr._f91d_] = true;
                        if (attr.text != null) seen[attr.text] = true;
                    }
                }
                if (_f20f8_() > 0 || _f20ef_ == _f20ee_._ea3_)
                {
                    list.Insert(0, FTConst._f2f95_);
                    list.Add(FTConst._f2f8b_);
                }
                if (_f20f8_() > 0)
                {
                    // Selected attributes come first in their order, matched directly or by
                    // translation; the rest follows only when all attributes are listed.
                    List<string> ordered = new List<string>(list.Count);
                    foreach (string name in _f20f0_)
                    {
                        string match = list.Contains(name) ? name : SharedResources._f25b8_(name, lang);
                        if (list.Contains(match))
                        {
                            list.Remove(match);
                            ordered.Add(match);
                        }
                    }
                    if (_f20ef_ == _f20ee_._ea3_) ordered.AddRange(list);
                    list = ordered;
                }
                // A "~" entry whose translation is also listed keeps only the "~" form.
                foreach (string name in list.ToArray())
                    if (name != null && name.StartsWith("~"))
                    {
                        string text = SharedResources._f25b8_(name, lang);
                        if (text != name && seen.ContainsKey(text)) list.Remove(text);
                    }
                return list;
            }

            public int _f20f9_()
            {
                return parts_list_column_width != null ? parts_list_column_width.Count : 0;
            }
        }
        #endregion

        #region Storage level
        /// <summary>The components of one stored level with description, project, level index and scale.</summary>
        public class _c101_
        {
            public _cee_<FTComponent> Components;

            public string description;

            public FTProject _f214f_;

            public int level = -1;

            public double _f1ddc_ = 1.0;

            public _c101_(_cee_<FTComponent> comps, string description, FTProject prj, int level, double scale)
            {
                Components = comps;
                this.description = description;
                _f214f_ = prj;
                this.level = level;
                _f1ddc_ = scale;
            }
        }

        /// <summary>Components and scale kept for one pending undo step.</summary>
        private class _c102_
        {
            public _cee_<FTComponent> _f21d4_;

            public double _f1ddc_ = 1.0;

            public _c102_(_cee_<FTComponent> comps, double scale)
            {
                _f21d4_ = comps;
                _f1ddc_ = scale;
            }
        }
        #endregion

        #region Comparator
        /// <summary>
        /// Sorts table rows by one column, optionally descending; with normalize, digit runs are
        /// compared by value, so "X2" comes before "X10".
        /// </summary>
        public class _c103_ : IComparer<string[]>
        {
            private int idx;

            private bool descending;

            private bool normalize;

            public _c103_(int index, bool descending, bool normalize)
            {
                idx = index;
                this.descending = descending;
                this.normalize = normalize;
            }

            public int Compare(string[] x, string[] y)
            {
                string a = x[idx];
                string b = y[idx];
                if (normalize)
                {
                    a = _f21d5_(a);
                    b = _f21d5_(b);
                }
                return descending ? string.Compare(b, a) : string.Compare(a, b);
            }

            private static string _f21d5_(string s)
            {
                return s == null ? null : Regex.Replace(s, "[0-9]+", m => m.Value.PadLeft(10, '0'));
            }
        }

        /// <summary>Sorts ranges by their left end.</summary>
        public class _c104_ : IComparer<_s18_>
        {
            public int Compare(_s18_ a, _s18_ b)
            {
                return a.Left.CompareTo(b.Left);
            }
        }

        /// <summary>
        /// Plug link group of one level: the positions it links (keys of _f2239_), with the lowest
        /// (_f223a_) and highest (_f2064_) position.
        /// </summary>
        public class _c105_
        {
            public int level;

            public Hashtable _f2239_ = new Hashtable();

            /// <summary>Smallest position, 100000 for an empty group.</summary>
            public int _f223a_
            {
                get
                {
                    int num = 100000;
                    foreach (int key in _f2239_.Keys)
                        if (key < num) num = key;
                    return num;
                }
            }

            /// <summary>Largest position, 0 for an empty group.</summary>
            public int _f2064_
            {
                get
                {
                    int num = 0;
                    foreach (int key in _f2239_.Keys)
                        if (key > num) num = key;
                    return num;
                }
            }
        }

        /// <summary>Sorts tab separated lines by one field.</summary>
        public class _c106_ : IComparer<string>
        {
            private int idx;

            public _c106_(int index)
            {
                idx = index;
            }

            public int Compare(string x, string y)
            {
                string[] a = x.Split('\t');
                string[] b = y.Split('\t');
                return string.Compare(a.Length > idx ? a[idx] : a[0], b.Length > idx ? b[idx] : b[0]);
            }
        }
        #endregion

        #region State diagram
        /// <summary>
        /// State diagram: the displayed components (components) with one curve per parameter
        /// (_cfb_._f20c6_), the time window and the cached scaling of the last drawing.
        /// </summary>
        public class _cfa_
        {
            public Color color = Color.Blue;

            public Color _f20c7_ = Color.Transparent;

            public double start, end = 100;

            /// <summary>Window width in follow mode (_f20ca_), its end snapped to _f20c9_.</summary>
            public double _f20c8_ = 10, _f20c9_;

            public bool _f20ca_;

            public string _f20cb_;

            public double _f20cd_ = 0.01;

            public bool _f20cf_, _f175_, _f20d0_;

            public bool _f20d1_ = true, _f20d2_ = true;

            /// <summary>Cache of the last drawing: time, end, zoom and scale factors.</summary>
            public DateTime _f20d4_;

            public double _f20d5_, zoom, _f0_, _f1_;

            public long _f20d6_ = -1;

            public List<_cfb_> components = new List<_cfb_>();

            public _cfa_ Clone()
            {
                _cfa_ result = (_cfa_)MemberwiseClone();
                if (components != null)
                {
                    result.components = new List<_cfb_>(components.Count);
                    foreach (_cfb_ c in components)
                        result.components.Add(c?.Clone());
                }
                return result;
            }

            /// <summary>
            /// Adds an entry for comp with one inactive curve per model parameter when addParams is
            /// set; returns null when comp is already listed.
            /// </summary>
            public _cfb_ _f20d7_(FTComponent comp, bool addParams)
            {
                if (comp == null) return null;
                if (components == null) components = new List<_cfb_>();
                foreach (_cfb_ c in components)
                    if (c._f5a_ == comp.ID) return null;
                _cfb_ entry = new _cfb_();
                entry._f5a_ = comp.ID;
                entry.designation = comp.designation;
                entry.description = comp.DKI != null ? comp.DKI.description : null;
                List<_cfb_._cfc_> curves = new List<_cfb_._cfc_>();
                if (addParams && comp._f2633_ != null && comp._f2633_.Parameter != null)
                    foreach (_c166_._c167_._c194_ p in comp._f2633_.Parameter.Values)
                    {
                        _cfb_._cfc_ curve = new _cfb_._cfc_();
                        curve._fe8d_ = p.name;
                        curve.display_name = p.display_name;
                        curve.param = p;
                        curve.active = false;
                        curves.Add(curve);
                    }
                entry._f20c6_ = curves.ToArray();
                components.Add(entry);
                return entry;
            }

            /// <summary>
            /// Adds the course of series from t_start to t_end to points (time, value): the
            /// compressed intervals (fitted curves sampled every dt, raw samples as stored) and then
            /// the samples not yet compressed. Gives the value range of the added points
            /// (MaxValue/MinValue if none).
            /// </summary>
            public static void _f20e4_(List<PointD> points, _c166_._c167_._c194_._c196_ series, double t_start, double t_end, double dt, out double y_min, out double y_max)
            {
                y_min = double.MaxValue;
                y_max = double.MinValue;
                if (series == null) return;
                int first = points.Count;
                Stored(series, t_start, t_end, dt, points);
                for (int i = 0; i < series.Count; i++)
                    if (series.t(i) >= t_start && series.t(i) <= t_end) points.Add(new PointD(series.t(i), series.v(i)));
                for (int i = first; i < points.Count; i++)
                {
                    if (points[i].Y < y_min) y_min = points[i].Y;
                    if (points[i].Y > y_max) y_max = points[i].Y;
                }
            }

            // the compressed part of a series: per stored interval its sub-intervals, each either a
            // polynomial over (t - interval start) * intervals per second or interleaved (t, v) pairs
            private static unsafe void Stored(_c166_._c167_._c194_._c196_ series, double t_start, double t_end, double dt, List<PointD> points)
            {
                _c166_._c167_._c194_._c196_._c197_ store = series.store;
                // the same lock as Reduce, Resample and Free, so no interval is freed while read
                lock (SharedResources._f2573_)
                for (int i = 0; i < store.listCount; i++)
                {
                    IntPtr* list = (IntPtr*)store.list.ToPointer();
                    _c166_._c167_._c194_._c196_._s33_* interval = (_c166_._c167_._c194_._c196_._s33_*)list[i].ToPointer();
                    if (interval->_f2db9_ < 1) continue;
                    _c166_._c167_._c194_._c196_._s33_._s34_* subs = (_c166_._c167_._c194_._c196_._s33_._s34_*)interval->_f2db8_.ToPointer();
                    for (int k = 0; k < interval->_f2db9_; k++)
                    {
                        _c166_._c167_._c194_._c196_._s33_._s34_ sub = subs[k];
                        if (sub._f2db6_ < 2) continue;
                        if (sub._f2db7_)
                        {
                            double start = (double)i / series._f2d95_;
                            for (double x = Math.Max(sub._f502_, t_start); x <= Math.Min(sub._f38a_, t_end); x += dt)
                                points.Add(new PointD(x, _c166_._c167_._c194_._c196_._f2dc6_((x - start) * series._f2d95_, sub._f2db5_, sub._f2db6_)));
                        }
                        else
                        {
                            double* pp = (double*)sub._f2db5_.ToPointer();
                            for (int j = 0; j + 1 < sub._f2db6_; j += 2)
                                if (pp[j] >= t_start && pp[j] <= t_end) points.Add(new PointD(pp[j], pp[j + 1]));
                        }
                    }
                }
            }

            /// <summary>
            /// The value of series at time t: val1 from the left and val2 from the right, which
            /// differ where the curve jumps at t (two samples at t). Between samples the course is
            /// linear. NaN outside the recorded time.
            /// </summary>
            public static void GetValue(out double val1, out double val2, _c166_._c167_._c194_._c196_ series, double t)
            {
                val1 = val2 = double.NaN;
                if (series == null) return;
                List<PointD> course = new List<PointD>();
                double y_min, y_max;
                double slot = 1.0 / series._f2d95_;
                _f20e4_(course, series, t - slot, t + slot, slot / 100, out y_min, out y_max);
                if (course.Count < 1 || t < course[0].X || t > course[course.Count - 1].X) return;
                int i = 0;
                while (course[i].X < t) i++;
                if (course[i].X > t)
                {
                    PointD a = course[i - 1], b = course[i];
                    val1 = val2 = a.Y + (b.Y - a.Y) * (t - a.X) / (b.X - a.X);
                    return;
                }
                // samples at t itself: the first is the value from the left, the last from the right
                val1 = course[i].Y;
                while (i + 1 < course.Count && course[i + 1].X == t) i++;
                val2 = course[i].Y;
            }

            /// <summary>
            /// Drops the cached scaling so that the next drawing rebuilds the curves, always when
            /// reset is set, otherwise once the time has passed the cached end.
            /// </summary>
            public void _f20d8_(double time, bool reset)
            {
                if (reset || time > _f20d5_)
                    _f20d5_ = 0;
            }

            /// <summary>One displayed component: its ID, path, designation and curves.</summary>
            public class _cfb_
            {
                public string _fca9_;

                public long _f5a_;

                public string designation, description;

                public _cfc_[] _f20c6_;

                public _cfb_ Clone()
                {
                    _cfb_ result = (_cfb_)MemberwiseClone();
                    if (_f20c6_ != null)
                    {
                        result._f20c6_ = new _cfc_[_f20c6_.Length];
                        for (int i = 0; i < _f20c6_.Length; i++)
                            result._f20c6_[i] = _f20c6_[i]?.Clone();
                    }
                    return result;
                }

                /// <summary>
                /// One curve: parameter name (_fe8d_), texts, unit (_f20ba_), scale (_f20bb_) and
                /// offset (_f20bc_), line style and the points and bounds of the last drawing.
                /// </summary>
                public class _cfc_
                {
                    public string _fe8d_, display_name, _f1e00_, _f20ba_;

                    public double _f20bb_ = 1, _f20bc_;

                    public bool active = true;

                    public Color color = Color.Black;

                    public double thickness;

                    public LineStyle style = LineStyle.STY_STDLINE;

                    public _c166_._c167_._c194_ param;

                    public _c166_._c167_._c194_._c196_ _f20b9_;

                    public List<PointD> _f20bd_ = new List<PointD>();

                    public List<RectangleD> _f20be_ = new List<RectangleD>();

                    public RectangleD _f20bf_;

                    public double _f20c0_, _f20c1_, _f20c2_, _f20c3_, _f20c4_;

                    public _cfc_ Clone()
                    {
                        _cfc_ result = (_cfc_)MemberwiseClone();
                        result._f20bd_ = new List<PointD>(_f20bd_);
                        result._f20be_ = new List<RectangleD>(_f20be_);
                        return result;
                    }
                }
            }
        }
        #endregion

        #region Range
        public struct _s18_
        {
            public double Left, Right;

            public _s18_(double left, double right)
            {
                Left = left;
                Right = right;
            }
        }
        #endregion
    }
}
