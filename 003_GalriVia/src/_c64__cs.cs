/*
 * Defines the nested helper types of the partial class _c64_ and methods that work on its
 * component list _f30a_. The helper types are a list that carries a double, font and style records
 * whose Clone methods copy nested lists, name-filter objects and small structs pairing wires with
 * meta data. Most methods walk _f30a_ and return selected components that pass a filter, and each
 * caps the result at max entries when max is above zero. One method builds a new component with
 * four connectors and adds it to _f30a_. Two methods read rows of a DataGridView back into an
 * object's attribute list. For each attribute, they create, show, hide or remove a Text component
 * in _f30a_ that is linked to it through _f1595_ and owned by the object through _f15bc_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace GalriVia
{
    public partial class _c64_
    {
        #region definition of nested classes

        /// <summary>
        /// List&lt;T&gt; that also carries the double _f1098_, which defaults to 1.0; the selection
        /// queries below pass the owner's _f1098_ into each result list they build.
        /// </summary>
        public class _c65_<T> : List<T>
        {
            public double _f1098_ = 1.0;

            public _c65_(int capacity, double bs)
                : base(capacity)
            {
                // Capacity goes to List<T> for preallocation only; the list still starts empty.
                this._f1098_ = bs;
            }

            public _c65_()
                : base()
            {
            }

            public _c65_(IEnumerable<T> collection)
                : base(collection)
            {
                // The value is copied only when the source is an _c65_<FTComponent>; any other
                // source, including an _c65_ of another element type, leaves the default 1.0.
                if (collection is _c64_._c65_<FTComponent>)
                {
                    this._f1098_ = (collection as _c64_._c65_<FTComponent>)._f1098_;
                }
            }

            /// <summary>
            /// Declared with new rather than override, so a call made through a List&lt;T&gt;
            /// reference goes straight to List&lt;T&gt;.Remove; either way the result is the base
            /// result.
            /// </summary>
            public new bool Remove(T item)
            {
                return base.Remove(item);
            }
        }

        /// <summary>
        /// Plain record of display settings; _f1018_ starts at -1 and color starts Transparent
        /// until a caller sets them.
        /// </summary>
        public class _c66_
        {
            public string description;

            public LineStyle _f82a_ = LineStyle.STY_STDLINE;

            public double _f1018_ = -1;

            public System.Drawing.Color color = System.Drawing.Color.Transparent;

            public bool visible = true;

            public bool editable = true;

            public _c66_()
            {
            }
        }

        /// <summary>
        /// Orders _c64_ instances by their ToString text, ignoring case; a null argument throws
        /// when ToString is called on it.
        /// </summary>
        public class _c67_ : System.Collections.Generic.IComparer<_c64_>
        {
            public int Compare(_c64_ a, _c64_ b)
            {
                return string.Compare(a.ToString(), b.ToString(), true);
            }
        }

        /// <summary>
        /// Named record that holds an array of _c69_ entries and a second string; ToString returns
        /// description, so lists and combo boxes show that text.
        /// </summary>
        public class _c68_
        {
            public string description = "";

            public _c69_[] _f113c_;

            public string _f1138_ = "";

            public _c68_(string descr)
            {
                this.description = descr;
            }

            public override string ToString()
            {
                return description;
            }

            public _c68_ Clone()
            {
                // MemberwiseClone shares the array with the original, so it is replaced below by a
                // new array of cloned entries; changing an entry of the clone then leaves the
                // original untouched.
                _c68_ result = (_c68_)this.MemberwiseClone();
                if (this._f113c_ != null)
                {
                    _c69_[] lst = new _c69_[this._f113c_.Length];

                    for (int i = 0; i < this._f113c_.Length; i++)
                    {
                        lst[i] = this._f113c_[i].Clone();
                    }

                    result._f113c_ = lst;
                }

                return result;
            }

            /// <summary>
            /// Entry with a string, five doubles (one of them rotation) and a Hashtable; Clone
            /// gives each copy its own table.
            /// </summary>
            public class _c69_
            {
                public string _f1139_;

                public double _f18f_;

                public double _f190_;

                public double rotation;

                public double _f1bd_;

                public double _f1c5_;

                public Hashtable _f113a_;

                public _c69_ Clone()
                {
                    _c69_ result = (_c69_)this.MemberwiseClone();

                    if (this._f113a_ != null)
                    {
                        // The foreach casts each key to string, so a table with a non-string key
                        // throws here; values are copied by reference, not cloned.
                        Hashtable temp = new Hashtable(this._f113a_.Count);

                        foreach (string key in this._f113a_.Keys)
                        {
                            temp.Add(key, this._f113a_[key]);
                        }

                        result._f113a_ = temp;
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Drawing record pairing two rectangles with a component state, a bitmap and a visibility
        /// flag that starts true.
        /// </summary>
        public class _c6a_
        {
            public Rectangle draw_rect;

            public Rectangle _f1141_;

            public FTComponent._c87_.State state;

            public Bitmap bmp;

            public bool visible = true;

            public _c6a_()
            {
            }
        }

        /// <summary>
        /// line meta data and wires combined to a struct
        /// </summary>
        public struct _s18_
        {
            public bool _f1146_;

            public _c64_._s17_[] _f1147_;

            public _c64_._s16_[] lines;

            /// <summary>
            /// Returns true when any entry's text or _f1144_ equals text under ordinal string
            /// equality; a null list, or one with no match, gives false.
            /// </summary>
            static public bool _f1148_(List<_c64_._s17_> _f1147_, string text)
            {
                if (_f1147_ != null)
                {
                    foreach (_c64_._s17_ r in _f1147_)
                    {
                        if (r.text == text)
                        {
                            return true;
                        }

                        if (r._f1144_ == text)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// polyline meta data and wires combined to a struct
        /// </summary>
        public struct _s1b_
        {
            public bool _f1146_;

            public _c64_._s1a_[] _f1147_;

            public _c64_._s19_[] lines;

            /// <summary>
            /// Same lookup as in _s18_, but over _s1a_ entries: a match on either text or _f1144_
            /// returns true, and a null list returns false.
            /// </summary>
            static public bool _f1148_(List<_c64_._s1a_> _f1147_, string text)
            {
                if (_f1147_ != null)
                {
                    foreach (_c64_._s1a_ r in _f1147_)
                    {
                        if (r.text == text)
                        {
                            return true;
                        }

                        if (r._f1144_ == text)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        public struct _s1c_
        {
            /// <summary>
            /// Pairs a _c80_ with an int index; both are set only through the constructor or by
            /// direct field writes.
            /// </summary>
            public _c80_ line;

            public int _fb7_;

            public _s1c_(_c80_ l, int index)
            {
                this.line = l;
                this._fb7_ = index;
            }
        }

        /// <summary>
        /// Font and colour settings keyed by a string and a long; every field is a value type or a
        /// string, so the shallow MemberwiseClone gives a fully independent copy.
        /// </summary>
        public class _c6b_
        {
            public string _f1153_;

            public long _f1154_;

            public string font_name = "Arial";

            public double _f679_ = 10;

            public System.Drawing.FontStyle _f67a_;

            public System.Drawing.Color _f67b_ = System.Drawing.Color.Black;

            public System.Drawing.Color _fd7a_ = System.Drawing.Color.Black;

            public System.Drawing.Color _fef0_ = System.Drawing.Color.LightGray;

            public double _fd78_;

            public double _fd79_;

            public bool _f67d_;

            public bool _f67e_;

            public bool _fd7c_ = true;

            public int _fd7e_;

            public int _f1155_;

            public _c6b_ Clone()
            {
                _c6b_ result = (_c6b_)this.MemberwiseClone();

                return result;
            }
        }

        /// <summary>
        /// Same field layout and defaults as _c6b_; Clone is again a shallow copy, which is enough
        /// because no field refers to a mutable object.
        /// </summary>
        public class _c6c_
        {
            public string _f1156_;

            public long _f1157_;

            public string font_name = "Arial";

            public double _f679_ = 10;

            public System.Drawing.FontStyle _f67a_;

            public System.Drawing.Color _f67b_ = System.Drawing.Color.Black;

            public System.Drawing.Color _fd7a_ = System.Drawing.Color.Black;

            public System.Drawing.Color _fef0_ = System.Drawing.Color.LightGray;

            public double _fd78_;

            public double _fd79_;

            public bool _f67d_;

            public bool _f67e_;

            public bool _fd7c_ = true;

            public int _fd7e_;

            public int _f1155_;

            public _c6c_ Clone()
            {
                _c6c_ result = (_c6c_)this.MemberwiseClone();

                return result;
            }
        }

        public class _c6d_
        {
            /// <summary>
            /// Mode value from the nested enum; nothing in this class reads it.
            /// </summary>
            public _f1158_ _f1159_;
            /// <summary>
            /// Name list used as a filter; null is treated as an empty list by every method here.
            /// </summary>
            public List<string> _f115a_;

            public _c6d_ Clone()
            {
                _c6d_ result = (_c6d_)this.MemberwiseClone();
                if (this._f115a_ != null)
                {
                    // Gives the clone its own list so that adding or clearing names on one copy
                    // does not affect the other.
                    result._f115a_ = new List<string>(this._f115a_);
                }
                return result;
            }

            public void _f115b_()
            {
                if (this._f115a_ != null)
                {
                    this._f115a_.Clear();
                }
            }

            /// <summary>
            /// Returns 0 when the list was never created instead of throwing.
            /// </summary>
            public int _f115c_()
            {
                if (this._f115a_ != null)
                {
                    return this._f115a_.Count;
                }

                return 0;
            }

            public bool _f10c8_(string name)
            {
                if (this._f115a_ == null)
                {
                    return false;
                }

                if (this._f115a_.Contains(name))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Resolves circ to a name through prj._f10da_._f10c0_ and tests that name against the
            /// list; a null list, project or resolver gives false before any lookup.
            /// </summary>
            public bool _f10c8_(_c64_ circ, _c63_ prj)
            {
                if (this._f115a_ == null)
                {
                    return false;
                }

                if ((prj == null) || (prj._f10da_ == null))
                {
                    return false;
                }

                string name = prj._f10da_._f10c0_(circ);
                if (this._f115a_.Contains(name))
                {
                    return true;
                }

                return false;
            }

            public enum _f1158_
            {
                /// <summary>
                /// Three modes with explicit values 0, 1 and 2.
                /// </summary>
                _e59_ = 0, _e5a_ = 1, _e5b_ = 2
            }
        }

        /// <summary>
        /// Font and colour settings that also own a _c6d_ name filter, created non-null by default.
        /// </summary>
        public class _c6e_
        {
            public string font_name = "Arial";

            public double _f679_ = 10;

            public System.Drawing.FontStyle _f67a_;

            public System.Drawing.Color _f67b_ = System.Drawing.Color.Black;

            public System.Drawing.Color _fd7a_ = System.Drawing.Color.Black;

            public System.Drawing.Color _fef0_ = System.Drawing.Color.LightGray;

            public double _fd78_;

            public double _fd79_;

            public bool _f67d_;

            public bool _f67e_;

            public bool _fd7c_ = true;

            public int _fd7e_;

            public int _f1155_;

            public _c6d_ _f115d_ = new _c6d_();

            public _c6e_ Clone()
            {
                _c6e_ result = (_c6e_)this.MemberwiseClone();

                if (this._f115d_ != null)
                {
                    // The filter is cloned so the copy gets its own name list; all other fields
                    // are value types or strings.
                    result._f115d_ = this._f115d_.Clone();
                }

                return result;
            }
        }

        /// <summary>
        /// Smaller font record whose size defaults to 8 instead of 10; the shallow Clone is again
        /// fully independent.
        /// </summary>
        public class _c6f_
        {
            public string _f115e_;

            public long _f115f_;

            public string font_name = "Arial";

            public double _f679_ = 8;

            public System.Drawing.FontStyle _f67a_;

            public System.Drawing.Color _f67b_ = System.Drawing.Color.Black;

            public System.Drawing.Color _f67c_ = System.Drawing.Color.Black;

            public bool _f67d_;

            public bool _f67e_;

            public _c6f_ Clone()
            {
                _c6f_ result = (_c6f_)this.MemberwiseClone();

                return result;
            }
        }

        public partial class _c70_
        {
            /// <summary>
            /// Filter settings with two independent name lists (_f115a_ and _f1163_), a map of
            /// column widths and several font flags.
            /// </summary>
            public _f1158_ _f1159_;
            public _f1161_ _f1162_;
            public List<string> _f115a_;
            public List<string> _f1163_;
            public Dictionary<string, int> parts_list_column_width;

            public string _f1164_;
            public bool _f1165_;

            public System.Drawing.FontStyle _f67a_;

            public double _fd78_;

            public double _fd79_;

            public string[] _fd7d_;

            public bool _f67d_;

            public bool _f67e_;

            public bool _f1166_;

            public bool _f1167_;

            public int _fd7e_;

            public int _f1155_;

            public _c70_ Clone()
            {
                // Only the two string lists are copied below; parts_list_column_width and the
                // _fd7d_ array stay shared by reference between the original and the clone.
                _c70_ result = (_c70_)this.MemberwiseClone();

                if (this._f1163_ != null)
                {
                    result._f1163_ = new List<string>(this._f1163_);
                }

                if (this._f115a_ != null)
                {
                    result._f115a_ = new List<string>(this._f115a_);
                }

                return result;
            }

            /// <summary>
            /// Count of _f115a_, or 0 when that list is null.
            /// </summary>
            public int _f115c_()
            {
                if (this._f115a_ != null)
                {
                    return this._f115a_.Count;
                }

                return 0;
            }

            /// <summary>
            /// Count of _f1163_, or 0 when that list is null.
            /// </summary>
            public int _f1169_()
            {
                if (this._f1163_ != null)
                {
                    return this._f1163_.Count;
                }

                return 0;
            }

            /// <summary>
            /// Number of stored column widths, or 0 when the map is null.
            /// </summary>
            public int _f116a_()
            {
                if (this.parts_list_column_width != null)
                {
                    return this.parts_list_column_width.Count;
                }

                return 0;
            }

            public bool _f10c8_(string name)
            {
                if (this._f115a_ == null)
                {
                    return false;
                }

                if (this._f115a_.Contains(name))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Same lookup as in _c6d_: circ is resolved to a name through the project's _f10da_,
            /// and a null list, project or resolver yields false.
            /// </summary>
            public bool _f10c8_(_c64_ circ, _c63_ prj)
            {
                if (this._f115a_ == null)
                {
                    return false;
                }

                if ((prj == null) || (prj._f10da_ == null))
                {
                    return false;
                }

                string name = prj._f10da_._f10c0_(circ);
                if (this._f115a_.Contains(name))
                {
                    return true;
                }

                return false;
            }

            public void _f115b_()
            {
                if (this._f115a_ != null)
                {
                    this._f115a_.Clear();
                }
            }

            /// <summary>
            /// Membership test against the second list _f1163_, not _f115a_; a null list gives
            /// false.
            /// </summary>
            public bool _f116b_(string name)
            {
                if (this._f1163_ == null)
                {
                    return false;
                }

                if (this._f1163_.Contains(name))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Clears _f1163_ in place; a null list is left null.
            /// </summary>
            public void _f116c_()
            {
                if (this._f1163_ != null)
                {
                    this._f1163_.Clear();
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns, as an untyped ArrayList, the selected components whose _f1592_ collection
        /// exists and has at least one entry.
        /// </summary>
        public ArrayList _f135a_()
        {
            ArrayList result = new ArrayList(_f30a_.Count);
            foreach (FTComponent cmp in _f30a_)
            {
                if ((cmp._f138f_.state == FTComponent._c87_.State.Selected) && (cmp._f1592_ != null) && (cmp._f1592_.Count > 0))
                {
                    result.Add(cmp);
                }
            }

            return result;
        }

        /// <summary>
        /// Collects selected components that have a _f1562_ record with _f143a_ set; the max
        /// argument caps the count only when it is above zero.
        /// </summary>
        public _c65_<FTComponent> _f135b_(int max, bool only_if_owner_is_not_selected)
        {
            _c65_<FTComponent> result = new _c65_<FTComponent>(_f30a_.Count, this._f1098_);

            foreach (FTComponent cmp in _f30a_)
            {
                try
                {
                    // A component whose test throws is skipped by the empty catch below, so one
                    // broken entry does not stop the scan.
                    if ((cmp._f138f_.state == FTComponent._c87_.State.Selected) && (cmp._f138f_._f1562_ != null) && (cmp._f138f_._f1562_._f143a_))
                    {
                        bool add = true;

                        // skip items whose owning connector belongs to a selected component
                        if (only_if_owner_is_not_selected && (cmp._f15bc_ != null) && (cmp._f15bc_ is _c9c_))
                        {
                            // Only owners of type _c9c_ are checked; a component owned by any
                            // other kind of object is still added when the flag is set.
                            _c9c_ comp = (_c9c_)cmp._f15bc_;
                            if ((comp.component != null) && (comp.component._f138f_.state == FTComponent._c87_.State.Selected))
                            {
                                add = false;
                            }
                        }

                        if (add)
                        {
                            result.Add(cmp);

                            // Example: with max 1 the method returns right after the first match;
                            // with max 0 or -1 it scans the whole list.
                            if ((max > 0) && (result.Count >= max))
                            {
                                return result;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Selected components with no _f1599_ reference, in the order they appear in _f30a_.
        /// </summary>
        public _c65_<FTComponent> _f135c_(int max)
        {
            _c65_<FTComponent> result = new _c65_<FTComponent>(_f30a_.Count, this._f1098_);

            foreach (FTComponent cmp in _f30a_)
            {
                if ((cmp._f1599_ == null) && (cmp._f138f_.state == FTComponent._c87_.State.Selected))
                {
                    result.Add(cmp);

                    if ((max > 0) && (result.Count >= max))
                    {
                        return result;
                    }
                }
            }

            return result;
        }

        public _c65_<FTComponent> _f135c_()
        {
            // -1 turns off the cap, because the limit check only applies when max is above zero.
            return _f135c_(-1);
        }

        // Helper function: pass the selection state of each component on to its children
        public void _f135d_()
        {
            // Only components of kind _e6a_ pass their state to their _f1598_ children, and Table
            // components pass it to _f159a_; other kinds are left unchanged.
            FTComponent._c87_.State state;
            foreach (FTComponent elm in _f30a_)
            {
                state = elm._f138f_.state;

                if ((elm._f13cf_ == _c84_._f13cd_._e6a_) && (elm._f1598_ != null))
                {
                    foreach (FTComponent child in elm._f1598_)
                    {
                        child._f135d_(state);
                    }
                }
                else if ((elm._f13cf_ == _c84_._f13cd_.Table) && (elm._f159a_ != null))
                {
                    elm._f159a_._f135d_(state);
                }
            }
        }

        /// <summary>
        /// Selected components of kind _e6a_ that have at least one _f1598_ child, no _f1599_
        /// reference and _f159f_ cleared.
        /// </summary>
        public _c65_<FTComponent> _f135e_(int max)
        {
            _c65_<FTComponent> result = new _c65_<FTComponent>(_f30a_.Count, this._f1098_);

            foreach (FTComponent cmp in _f30a_)
            {
                if (!cmp._f159f_ && (cmp._f1599_ == null) && (cmp._f1598_ != null) && (cmp._f1598_.Count > 0) && (cmp._f138f_.state == FTComponent._c87_.State.Selected)
                    && (cmp._f13cf_ == _c84_._f13cd_._e6a_))
                {
                    result.Add(cmp);

                    if ((max > 0) && (result.Count >= max))
                    {
                        return result;
                    }
                }
            }

            return result;
        }

        public _c65_<FTComponent> _f135e_()
        {
            return _f135e_(-1);
        }

        /// <summary>
        /// Selected components, excluding those with _f15a7_ set, whose owner in _f15bc_ is not
        /// itself selected. This keeps the result to the top-most selected items in an owner chain.
        /// </summary>
        public _c65_<FTComponent> _f135f_(int max)
        {
            _c65_<FTComponent> result = new _c65_<FTComponent>(_f30a_.Count, this._f1098_);

            foreach (FTComponent cmp in _f30a_)
            {
                try
                {
                    if ((cmp._f138f_.state == FTComponent._c87_.State.Selected))
                    {
                        if (!cmp._f15a7_)
                        {
                            bool add = false;
                            // An owner that is neither FTComponent nor _c9c_ leaves add false, so
                            // such components are never returned.
                            if (cmp._f15bc_ == null)
                            {
                                add = true;
                            }
                            else if ((cmp._f15bc_ as FTComponent) != null)
                            {
                                if ((cmp._f15bc_ as FTComponent)._f138f_.state != FTComponent._c87_.State.Selected)
                                {
                                    add = true;
                                }
                            }
                            else if ((cmp._f15bc_ as _c9c_) != null)
                            {
                                // A _c9c_ owner must be unselected itself, and so must the
                                // component it belongs to. Example: a label owned by connector K
                                // of selected part P is left out, so only P is returned. If
                                // K.component is null, the access throws, the catch skips the
                                // item, and it is not returned.
                                if (((cmp._f15bc_ as _c9c_)._f138f_.state != _c9c_._c9e_.State.Selected) && 
                                    ((cmp._f15bc_ as _c9c_).component._f138f_.state != FTComponent._c87_.State.Selected))
                                {
                                    add = true;
                                }
                            }

                            if (add)
                            {
                                result.Add(cmp);
                                if ((max > 0) && (result.Count >= max))
                                {
                                    return result;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Same owner rules as _f135f_, but selection is read from cmp._f15a2_() instead of cmp,
        /// and there is no _f15a7_ check.
        /// </summary>
        public _c65_<FTComponent> _f1360_(int max)
        {
            _c65_<FTComponent> result = new _c65_<FTComponent>(_f30a_.Count, this._f1098_);

            foreach (FTComponent cmp in _f30a_)
            {
                try
                {
                    if ((cmp._f15a2_()._f138f_.state == FTComponent._c87_.State.Selected))
                    {
                        bool add = false;
                        if (cmp._f15bc_ == null)
                        {
                            add = true;
                        }
                        else if ((cmp._f15bc_ as FTComponent) != null)
                        {
                            if ((cmp._f15bc_ as FTComponent)._f138f_.state != FTComponent._c87_.State.Selected)
                            {
                                add = true;
                            }
                        }
                        else if ((cmp._f15bc_ as _c9c_) != null)
                        {
                            if (((cmp._f15bc_ as _c9c_)._f138f_.state != _c9c_._c9e_.State.Selected) && ((cmp._f15bc_ as _c9c_).component._f138f_.state != FTComponent._c87_.State.Selected))
                            {
                                add = true;
                            }
                        }

                        if (add)
                        {
                            result.Add(cmp);
                            if ((max > 0) && (result.Count >= max))
                            {
                                return result;
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Selected components that have no owner, are not Tables, have no _f1599_ reference and
        /// have _f159f_ cleared; labels created by the attribute methods below have an owner and
        /// are never returned here.
        /// </summary>
        public _c65_<FTComponent> _f1361_(int max)
        {
            _c65_<FTComponent> result = new _c65_<FTComponent>(_f30a_.Count, this._f1098_);

            foreach (FTComponent cmp in _f30a_)
            {
                if ((cmp._f15bc_ == null) && (cmp._f13cf_ != _c84_._f13cd_.Table) && (cmp._f1599_ == null) && !cmp._f159f_ && (cmp._f138f_.state == FTComponent._c87_.State.Selected))
                {
                    result.Add(cmp);

                    if ((max > 0) && (result.Count >= max))
                    {
                        return result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Like _f1361_, except that a Table is accepted even when it has an owner, because the
        /// owner test is ORed with the Table kind.
        /// </summary>
        public _c65_<FTComponent> _f1362_(int max)
        {
            _c65_<FTComponent> result = new _c65_<FTComponent>(_f30a_.Count, this._f1098_);

            foreach (FTComponent cmp in _f30a_)
            {
                if ((cmp._f15bc_ == null) || (cmp._f13cf_ == _c84_._f13cd_.Table))
                {
                    if ((cmp._f1599_ == null) && !cmp._f159f_ && (cmp._f138f_.state == FTComponent._c87_.State.Selected))
                    {
                        result.Add(cmp);

                        if ((max > 0) && (result.Count >= max))
                        {
                            return result;
                        }
                    }
                }
            }

            return result;
        }

        public _c65_<FTComponent> _f1362_()
        {
            return _f1362_(-1);
        }

        /// <summary>
        /// Builds a new component of kind _e67_ centred on (cx, cy), adds it to _f30a_ and attaches
        /// four connectors of type con_type to its first layer.
        /// </summary>
        public FTComponent _f1363_(_c84_._f13ce_ con_type, double cx, double cy, FTComponent._c87_._f13f2_ style, bool _f13da_)
        {
            FTComponent result = new FTComponent(_c84_._f13cd_._e67_);
            result._f138f_._f89c_ = style;

            if (_f13da_)
            {
                result._f137a_(_cbf_._f1829_, "", "");
                result._f13da_ = true;
            }

            // The name comes from the component kind and connector type together, so different
            // connector types get different names.
            result._f1606_.MoName = _c84_._f13d2_(result._f13cf_, con_type);
            result._f34e_ = false;

            // The component is added to the list before its geometry and connectors are set; the
            // same object is returned, so later changes show up in _f30a_.
            _f30a_.Add(result);

            // The 12 by 12 box is offset by half its size so it is centred on the point: cx = 100,
            // cy = 50 gives origin (94, 44), spanning 94 to 106 and 44 to 56.
            result._f138f_.origin = new PointD(cx - 6.0, cy - 6.0);
            result._f138f_.extent = new _sd_(12.0, 12.0);

            _c9c_ conn0 = new _c9c_(con_type);
            _c9c_ conn1 = new _c9c_(con_type);
            _c9c_ conn2 = new _c9c_(con_type);
            _c9c_ conn3 = new _c9c_(con_type);

            // Guarantees at least one layer exists, so the Layers[0] index used below does not
            // fail on a fresh component.
            if (result._f138f_.Layers.Length < 1)
            {
                result._f138f_._f1404_("connectors");
            }

            result._f152f_(result._f138f_.Layers[0], conn0);
            result._f152f_(result._f138f_.Layers[0], conn1);
            result._f152f_(result._f138f_.Layers[0], conn2);
            result._f152f_(result._f138f_.Layers[0], conn3);

            // Gate mappings are assigned only when _f4a4_ is set; otherwise the connectors keep
            // whatever mapping their constructor gives them.
            if (this._f4a4_ != null)
            {
                conn0.MoGateMapping = _f11be_(con_type, 0);
                conn1.MoGateMapping = _f11be_(con_type, 1);
                conn2.MoGateMapping = _f11be_(con_type, 2);
                conn3.MoGateMapping = _f11be_(con_type, 3);
            }

            // All four connectors get offset (0, 0) and a 10 by 10 extent; they differ only in the
            // gate mapping index 0 to 3.
            conn0._f138f_._f1623_ = conn1._f138f_._f1623_ = conn2._f138f_._f1623_ = conn3._f138f_._f1623_ = new PointD(0, 0);
            conn0._f138f_.extent = conn1._f138f_.extent = conn2._f138f_.extent = conn3._f138f_.extent = new _sd_(10.0, 10.0);

            return result;
        }

        public FTComponent _f1363_(_c84_._f13ce_ con_type, PointD center, FTComponent._c87_._f13f2_ style, bool _f13da_)
        {
            // Unpacks the point into the coordinate overload; a null center throws before anything
            // is created if PointD is a reference type.
            return _f1363_(con_type, center.X, center.Y, style, _f13da_);
        }

        /// <summary>
        /// Linear search that returns the first attribute whose name matches with ordinal equality;
        /// a null or empty array, no match or any exception gives null.
        /// </summary>
        private FTComponent._c90_ FindAttributeByName(string name, FTComponent._c90_[] list)
        {
            try
            {
                if ((list != null) && (list.Length > 0))
                {
                    foreach (FTComponent._c90_ a in list)
                    {
                        if (a.name == name)
                        {
                            return a;
                        }
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the attribute list _f160a_ of a FTComponent or _c80_ from the grid rows and
        /// keeps each attribute's label component in _f30a_ in step with its visibility checkbox.
        /// _f843_ is passed to _c80_._f667_ to place new labels, and _f8fa_ is their font size.
        /// </summary>
        public void _f1364_(_c84_ obj, System.Windows.Forms.DataGridView _f599_, int _f843_, double _f8fa_)
        {
            if ((obj == null) || (_f599_ == null) || (_f599_.Rows == null))
            {
                return;
            }

            FTComponent src = null;
            _c80_ src2 = null;
            List<FTComponent._c90_> lines = null;
            int my_layer = 0;
            string my_designation = null;
            
            if (obj is FTComponent)
            {
                src = (FTComponent)obj;
                lines = src._f160a_;
                my_designation = src.designation;
                my_layer = src._f138f_.layer;
            }
            else if (obj is _c80_)
            {
                src2 = (_c80_)obj;
                lines = src2._f160a_;
                my_designation = src2.designation;
                my_layer = src2._f138f_.layer;
            }
            else
            {
                _cc4_.Error("Unsupported object type");
                return;
            }

            // The old entries are copied before Clear so that they can still be matched by name
            // and checked for deletion after the list is emptied; the same list object is then
            // refilled.
            FTComponent._c90_[] old_lines = null;
            if (lines == null)
            {
                lines = new List<FTComponent._c90_>(_f599_.Rows.Count);
            }
            else
            {
                old_lines = lines.ToArray();
                lines.Clear();
            }

            // IDs that survive into the new list; they stop two rows from taking over the same old
            // ID, and they decide which old labels are deleted at the end.
            List<long> ids = new List<long>(_f599_.Rows.Count);
                        
            // Rows whose first cell is empty, such as the grid's new-row placeholder, are skipped;
            // their old attributes therefore drop out, and those attributes' labels are removed
            // below.
            foreach (DataGridViewRow row in _f599_.Rows)
            {
                try
                {
                    if (row.Cells[0].Value != null)
                    {
                        string name = row.Cells[0].Value.ToString();
                        // A string Tag on the name cell overrides the shown text, and a read-only
                        // name cell with an attached attribute overrides both with the stored
                        // name.
                        if ((row.Cells[0].Tag != null) && (row.Cells[0].Tag is string))
                        {
                            name = (string)row.Cells[0].Tag;
                        }
                        FTComponent._c90_ att = (FTComponent._c90_)row.Tag;

                        if (row.Cells[0].ReadOnly && (att != null))
                        {
                            name = att.name;
                        }

                        string value = (row.Cells[1].Value == null) ? "" : row.Cells[1].Value.ToString();
                        if ((row.Cells[1].Tag != null) && (row.Cells[1].Tag is string))
                        {
                            value = (string)row.Cells[1].Tag;
                        }

                        bool isVisible = false;
                        string pos = "";

                        // The grid has two layouts: with a checkbox in column 2, that column is
                        // visibility and column 3 is position; otherwise column 2 is position and
                        // visibility stays false.
                        if (row.Cells[2] is System.Windows.Forms.DataGridViewCheckBoxCell)
                        {
                            // A non-bool value in the checkbox cell throws on the cast, and the
                            // catch below drops the whole row.
                            isVisible = ((row.Cells[2].Value != null) && ((bool)row.Cells[2].Value == true));
                            pos = (row.Cells[3].Value == null) ? "" : row.Cells[3].Value.ToString();
                        }
                        else
                        {
                            pos = (row.Cells[2].Value == null) ? "" : row.Cells[2].Value.ToString();
                        }

                        FTComponent._c90_ att2 = new FTComponent._c90_(name, value, pos);

                        // The ID is taken from the row's own attribute when there is one;
                        // otherwise it is taken from an old attribute with the same name that no
                        // earlier row has claimed. Example: if two untagged rows are both named R,
                        // only the first inherits the old ID.
                        if (att != null)
                        {
                            att2.ID = att.ID;
                        }
                        else
                        {
                            att = this.FindAttributeByName(name, old_lines);
                            if (att != null && !ids.Contains(att.ID))
                            {
                                att2.ID = att.ID;
                            }
                        }

                        // The ID is recorded even when it is newly assigned, so later rows cannot
                        // reuse it through the name lookup.
                        ids.Add(att2.ID);

                        bool create_new_comp = false;
                        if (att != null)
                        {
                            if (isVisible)
                            {
                                if (att._f1595_ != null)
                                {
                                    // The label is found again by ID in the document rather than
                                    // used directly; if it is no longer there, a new one is made
                                    // instead.
                                    FTComponent tee = this._f1a4_(att._f1595_.ID);
                                    if (tee != null)
                                    {
                                        tee._f138f_.visible = true;
                                        att2._f1595_ = tee;

                                        // Only the text and the ID link of an existing label are
                                        // refreshed; its position and font are left as they are.
                                        tee._f138f_._f1562_._f142b_ = new string[] { my_designation + "." + name };
                                        tee._f138f_._f1562_._f142d_ = new long[] { att2.ID };
                                    }
                                    else
                                    {
                                        create_new_comp = true;
                                    }
                                }
                                else
                                {
                                    create_new_comp = true;
                                }
                            }
                            else
                            {
                                if (att._f1595_ != null)
                                {
                                    // A hidden attribute keeps its label and only marks it
                                    // invisible, so showing it again brings back the same label at
                                    // its old position.
                                    FTComponent tee = this._f1a4_(att._f1595_.ID);
                                    if (tee != null)
                                    {
                                        att2._f1595_ = tee;
                                        tee._f138f_.visible = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (isVisible)
                            {
                                create_new_comp = true;
                            }
                        }
                        
                        if (create_new_comp)
                        {
                            // New labels are Text components, 10 by 10, placed at the point the
                            // owner's _f667_ gives, with text designation.name.
                            FTComponent tee = new FTComponent(_c84_._f13cd_.Text);
                            if (src2 != null)
                            {
                                FTComponent._c87_._f13ee_ ph;
                                tee._f138f_.origin = src2._f667_(out ph, _f843_);
                            }
                            else if (src != null)
                            {
                                tee._f138f_.origin = src._f667_();
                            }

                            tee._f138f_.extent.Width = 10;
                            tee._f138f_.extent.Height = 10;
                            // With _f1140_ set the label goes on the owner's layer; otherwise it
                            // goes on the layer stored in _f113f_.
                            tee._f138f_.layer = (this._f1140_) ? my_layer : this._f113f_;
                            tee._f138f_._f1562_ = new FTComponent._c87_._c88_(
                                    new string[] { my_designation + "." + name },
                                      "Arial",
                                     _f8fa_,
                                     System.Drawing.FontStyle.Regular,
                                     0,
                                     System.Drawing.Color.Black,
                                     FTComponent._c87_._f13ee_.Center,
                                     FTComponent._c87_._f13ef_.Top,
                                     FTComponent._c87_._c88_._f1433_._e81_);
                            tee._f138f_._f1562_._f142d_ = new long[] { att2.ID };

                            this._f30a_.Add(tee);

                            att2._f1595_ = tee;
                            // Setting the owner links the label back to the object; the owner
                            // checks in _f135f_, _f1360_ and _f1361_ rely on this link.
                            tee._f15bc_ = obj;
                        }
                        
                        // Rows that throw before this point are not added, so a failing row
                        // removes its attribute from the list.
                        lines.Add(att2);
                    }

                }
                catch
                {
                }
            }

            // Needed when the object had no list at the start, because the fresh list created
            // above is only attached here.
            if (src != null)
            {
                src._f160a_ = lines;
            }
            else
            {
                if (src2 != null)
                {
                    src2._f160a_ = lines;
                }
            }

            // delete old lines/comps
            try
            {
                // Only labels whose attribute ID did not survive are removed from _f30a_; the
                // attributes themselves are already gone because the list was rebuilt.
                if (old_lines != null)
                {
                    foreach (FTComponent._c90_ old_att in old_lines)
                    {
                        if (!ids.Contains(old_att.ID))
                        {
                            if (old_att._f1595_ != null)
                            {
                                this._f30a_.Remove(old_att._f1595_);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Like _f1364_, but works on the keyed attribute collection _f1368_: existing attributes
        /// are looked up by the string id held in each row's Tag, and any not listed in the grid
        /// are removed afterwards.
        /// </summary>
        public void _f1366_(_c84_ obj, System.Windows.Forms.DataGridView _f597_, int _f843_, double _f8fa_)
        {
            if ((obj == null) || (_f597_ == null) || (_f597_.Rows == null))
            {
                return;
            }

            FTComponent src = null;
            _c80_ src2 = null;
            FTComponent._c9b_ attribs = null;
            int my_layer = 0;
            string my_designation = null;

            if (obj is FTComponent)
            {
                src = (FTComponent)obj;
                attribs = src._f1368_;
                my_designation = src.designation;
                my_layer = src._f138f_.layer;
            }
            else if (obj is _c80_)
            {
                src2 = (_c80_)obj;
                attribs = src2._f1368_;
                my_designation = src2.designation;
                my_layer = src2._f138f_.layer;
            }
            else
            {
                _cc4_.Error("Unsupported object type");
                return;
            }

            List<string> attrib_names = new List<string>(_f597_.Rows.Count);
                        
            foreach (DataGridViewRow row in _f597_.Rows)
            {
                try
                {
                    if (row.Cells[0].Value != null)
                    {
                        string name = row.Cells[0].Value.ToString();

                        // The row's Tag must be a _c90_; a null or wrong Tag throws and the row is
                        // skipped before its id is recorded, so that attribute is removed at the
                        // end.
                        string id = ((FTComponent._c90_)(row.Tag)).id;
                        // The id is recorded before the lookup and the visibility read, so a row
                        // that fails after this point still keeps its attribute from being
                        // deleted.
                        attrib_names.Add(id);

                        FTComponent._c90_ att = attribs._f15f9_(id);
                        if (att == null)
                        {
                            _cc4_.Error("old_attrib == null");
                            // Falls back to calling _f15f8_ with the row name after logging that
                            // the id lookup failed.
                            att = attribs._f15f8_(name);
                        }

                        // A grid with two or fewer columns has no checkbox, so every label is
                        // treated as hidden.
                        bool isVisible = (row.Cells.Count > 2) && (row.Cells[2].Value != null) && ((bool)row.Cells[2].Value == true);
                        bool create_new_comp = false;
                        if (att != null)
                        {
                            if (isVisible)
                            {
                                if (att._f1595_ != null)
                                {
                                    FTComponent tee = this._f1a4_(att._f1595_.ID);
                                    if (tee != null)
                                    {
                                        tee._f138f_.visible = true;
                                        
                                        // Label text prefers the attribute id; an empty id falls
                                        // back to the name and logs an error.
                                        if ((id != null) && (id.Length > 0))
                                        {
                                            tee._f138f_._f1562_._f142b_ = new string[] { my_designation + "." + id };
                                        }
                                        else
                                        {
                                            _cc4_.Error("new");
                                            tee._f138f_._f1562_._f142b_ = new string[] { my_designation + "." + name };
                                        }
                                    }
                                    else
                                    {
                                        create_new_comp = true;
                                    }
                                }
                                else
                                {
                                    create_new_comp = true;
                                }
                            }
                            else
                            {
                                if (att._f1595_ != null)
                                {
                                    FTComponent tee = this._f1a4_(att._f1595_.ID);
                                    if (tee != null)
                                    {
                                        tee._f138f_.visible = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (isVisible)
                            {
                                create_new_comp = true;
                            }
                        }

                        if (create_new_comp)
                        {
                            // New labels use the same placement, size and layer rules as in
                            // _f1364_.
                            FTComponent tee = new FTComponent(_c84_._f13cd_.Text);

                            if (src2 != null)
                            {
                                FTComponent._c87_._f13ee_ ph;
                                tee._f138f_.origin = src2._f667_(out ph, _f843_);
                            }
                            else if (src != null)
                            {
                                tee._f138f_.origin = src._f667_();
                            }

                            tee._f138f_.extent.Width = 10;
                            tee._f138f_.extent.Height = 10;
                            tee._f138f_.layer = (this._f1140_) ? my_layer : this._f113f_;
                            
                            if ((id != null) && (id.Length > 0))
                            {
                                tee._f138f_._f1562_ = new FTComponent._c87_._c88_(
                                    new string[] { my_designation + "." + id },
                                      "Arial",
                                     _f8fa_,
                                     System.Drawing.FontStyle.Regular,
                                     0,
                                     System.Drawing.Color.Black,
                                     FTComponent._c87_._f13ee_.Center,
                                     FTComponent._c87_._f13ef_.Top,
                                     FTComponent._c87_._c88_._f1433_._e81_);
                            }
                            else
                            {
                                _cc4_.Error("new");
                                tee._f138f_._f1562_ = new FTComponent._c87_._c88_(
                                    new string[] { my_designation + "." + name },
                                      "Arial",
                                     _f8fa_,
                                     System.Drawing.FontStyle.Regular,
                                     0,
                                     System.Drawing.Color.Black,
                                     FTComponent._c87_._f13ee_.Center,
                                     FTComponent._c87_._f13ef_.Top,
                                     FTComponent._c87_._c88_._f1433_._e81_);
                            }

                            // The label is added to the document before being linked to the
                            // attribute and to its owner object.
                            this._f30a_.Add(tee);

                            att._f1595_ = tee;
                            tee._f15bc_ = obj;
                        }
                    }
                }
                catch
                {
                }
            }

            try
            {
                // Ids to remove are collected first and removed after the loop, so the collection
                // is not changed while it is being enumerated.
                List<string> rem = new List<string>(attribs._f15f3_);
                
                foreach (FTComponent._c90_ old_att in attribs)
                {
                    if (!attrib_names.Contains(old_att.id))
                    {
                        rem.Add(old_att.id);

                        // A removed attribute's label is also removed from _f30a_, so no orphan
                        // labels are left in the document.
                        if (old_att._f1595_ != null)
                        {
                            this._f30a_.Remove(old_att._f1595_);
                        }
                    }
                }

                foreach (string att_name in rem)
                {
                    // A null attribute collection makes every row fail and this block throw; both
                    // are absorbed by the empty catches, leaving the object unchanged.
                    attribs._f15f7_(att_name);
                }
            }
            catch
            {
            }
        }
    }
}
