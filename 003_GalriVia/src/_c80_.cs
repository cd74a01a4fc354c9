/*
 * Models a connection line between two connectors as a polyline whose points are stored relative
 * to its start connector, with its own parameter list, a drawing state and a saved snapshot of
 * earlier points. Geometry helpers turn relative points into absolute ones by adding the connector
 * origin and, for most of them, half the connector extent. The route can be scaled, rotated, drawn
 * and hit-tested, and _f13a9_ normalizes it into axis-aligned segments. Split operations cut the
 * point list at a segment, rewire the connector pairs and hand the tail points to a new line owned
 * by another connector. _f13c9_ copies the current points into the saved array, and _f13c8_,
 * _f13a3_ and the _f139b_ family read that copy back.
 */
using System;

namespace GalriVia {
	/// <summary>
	/// Holds the route in _f138f_.point relative to connector, and reaches its far end through
	/// connector.connection.
	/// </summary>
	public class _c80_ : _c84_, System.Collections.IEnumerable {
		public bool _f34e_;
		/// <summary>
		/// The constructor fills this with "?" plus the ID, so the getter only composes a name from
		/// the connectors after this is set to null.
		/// </summary>
		private string designation_value;

		/// <summary>
		/// Parameters owned by the line itself; _f137a_ creates the list lazily, and _f15bd_ lists
		/// these after the entries of _f1368_.
		/// </summary>
		public System.Collections.Generic.List<FTComponent._c90_> _f160a_;

		public FTComponent._c9b_ _f1368_;

		/// <summary>
		/// Its selection state follows the line in _f1390_, and _f667_ moves its position past this
		/// component's bounds.
		/// </summary>
		public FTComponent _f1369_;

		public class _c81_ {
			public bool _fede_;
			public string _f136a_;
			public long _f136b_;
			public string _f136c_;
			public string _f136d_;
			public long[] _f136e_;
			public string _f136f_;
			public long _f1370_;
			public string _f1371_;
			public string _f1372_;
			public long[] _f1373_;

			public int position;

			/// <summary>
			/// Both long arrays are copied so the clone and the original can change them
			/// independently; MemberwiseClone copies the other fields as they are.
			/// </summary>
			public _c80_._c81_ Clone() {
				_c80_._c81_ a = (_c80_._c81_)MemberwiseClone();
				if (_f136e_ != null)
					a._f136e_ = (long[])_f136e_.Clone();
				if (_f1373_ != null)
					a._f1373_ = (long[])_f1373_.Clone();
				return a;
			}
		}
		public _c81_ _f1374_ = new _c81_();

		public class _c82_ {
			public _c80_._c82_.State _f137e_;
			public _c80_._c82_.State _f1380_;

			public enum State {
				Normal,
				Selected,
				_f38f_,
				_f38e_
			}

			/// <summary>
			/// Bend points relative to the start connector; _f1382_ is a snapshot written by
			/// _f13c9_ and read back by _f13c8_.
			/// </summary>
			public System.Collections.Generic.List<PointD> point;
			public PointD[] _f1382_;

			public State state {
				get {
					return _f137e_;
				}
				// Changing the state clears the overlay index, so Draw stops painting the extra
				// segment overlay until _f843_ is set again.
				set {
					_f137e_ = value;
					_f843_ = -1;
				}
			}
			/// <summary>
			/// Index of the segment that Draw overlays; only values from 1 to point.Count-1 are
			/// painted, and -1 turns the overlay off.
			/// </summary>
			public int _f843_ = -1;
			public int _f137f_ = -1;

			/// <summary>
			/// The point list is copied so route edits on one line do not reach the other, and the
			/// snapshot is dropped, so the clone needs _f13c9_ before snapshot readers such as
			/// _f139b_ can use it.
			/// </summary>
			public _c80_._c82_ Clone() {
				_c80_._c82_ a = (_c80_._c82_)MemberwiseClone();
				if (point != null)
					a.point = new System.Collections.Generic.List<PointD>(point);
				a._f1382_ = null;
				return a;
			}

			public int layer = 1;
			public LineStyle style = LineStyle.STY_STDLINE;
			public System.Drawing.Color color = System.Drawing.Color.Black;
			public double thickness = _c5b_._f102f_;

			private int flags;

			/// <summary>
			/// True only if every bit of the given flag is set; for None the mask is zero, so the
			/// test is true whatever flags hold.
			/// </summary>
			public bool _f1384_(_c80_._c82_._f1381_ state) {
				return (flags & (int)state) == (int)state;
			}
			/// <summary>
			/// True if any one of the given flags is set; an empty array gives false.
			/// </summary>
			public bool _f1384_(_c80_._c82_._f1381_[] states) {
				foreach (var state in states) {
					if (_f1384_(state))
						return true;
				}
				return false;
			}
			public void _f1385_(_c80_._c82_._f1381_ state) {
				flags |= (int)state;
			}
			public void _f1386_(_c80_._c82_._f1381_ state) {
				flags &= ~(int)state;
			}
			public void _f1387_() {
				flags = 0;
			}

			/// <summary>
			/// Bit values that combine in flags through _f1385_ and are cleared with _f1386_ or
			/// _f1387_.
			/// </summary>
			public enum _f1381_ {
				None = 0x00,
				CompIntersect = 0x01,
				ConIntersect = 0x02,
				_f185e_ = 0x04,
				AnimatedHighlighted = 0x08
			}
		}
		public _c82_ _f138f_ = new _c82_();

		public class _c83_ {
			public bool _f138d_;

			public enum _f138c_ {
				_e65_,
				_f1374_
			}
			/// <summary>
			/// Derived from level: a level of 1 or more gives _e65_, and 0 or less gives _f1374_.
			/// </summary>
			public _c80_._c83_._f138c_ type {
				get {
					if (level >= 1)
						return _c80_._c83_._f138c_._e65_;
					return _c80_._c83_._f138c_._f1374_;
				}
			}

			public int level = 1;

			public _c83_ Clone() {
				_c80_._c83_ a = (_c80_._c83_)MemberwiseClone();
				return a;
			}
		}

		public _c80_._c83_ _f138e_;

		public _c9c_ connector;

		/// <summary>
		/// Joins "component.connector" for both ends with "_", using the connector designation when
		/// it is non-empty and MoGateMapping otherwise, and caches the result; e.g. K1 with A1 and
		/// X2 with mapping 3 give "K1.A1_X2.3". Without a connection it returns null and caches
		/// nothing.
		/// </summary>
		public string designation {
			get {
				if (designation_value != null)
					return designation_value;
				if (connector != null && connector.connection != null) {
					var con1 = connector;
					var con2 = con1.connection;
					string s1 = null;
					string s2 = null;
					var comp1 = con1.component;
					var comp2 = con2.component;
					if (con1.designation != null && con1.designation.Length > 0)
						s1 = comp1.designation + "." + con1.designation;
					else
						s1 = comp1.designation + "." + con1.MoGateMapping;
					if (con2.designation != null && con2.designation.Length > 0)
						s2 = comp2.designation + "." + con2.designation;
					else
						s2 = comp2.designation + "." + con2.MoGateMapping;
					return designation_value = s1 + "_" + s2;
				}
				return null;
			}
			set {
				designation_value = value;
			}
		}

		/// <summary>
		/// Registers the line under its ID and the containing circuit under the negated ID, then
		/// lets each parameter register itself with this line as owner; Hashtable.Add throws when a
		/// key is already present.
		/// </summary>
		public void _f109e_(System.Collections.Hashtable table, _c64_ containing_circ) {
			table.Add(ID, this);
			table.Add(-ID, containing_circ);
			foreach (var attr in _f15bd_)
				attr._f109e_(table, this);
		}

		/// <summary>
		/// New lines start as the Line kind, with a new _f1368_ container and a provisional "?"
		/// designation.
		/// </summary>
		public _c80_():
			base() {
			designation_value = "?" + ID;
			_f13cf_ = _c84_._f13cd_.Line;
			_f1368_ = new FTComponent._c9b_();
		}
		public bool _f1375_ {
			get {
				return connector != null && connector._febf_ == _c84_._f13ce_.Electric;
			}
		}
		public bool _f1376_ {
			get {
				return connector != null && connector._febf_ == _c84_._f13ce_.Pneumatic;
			}
		}
		public bool _f1377_ {
			get {
				return connector != null && connector._febf_ == _c84_._f13ce_.Hydraulic;
			}
		}
		public bool _f1378_ {
			get {
				return connector != null && connector._febf_ == _c84_._f13ce_.Digital;
			}
		}
		/// <summary>
		/// Fills _f1368_ from item, storing each value under its key with a name localized for
		/// lang. Optional values are added only when present, the count only when _fae6_ is false,
		/// and the price only when with_price is set. If no _f9e5_ came with the item, a fixed
		/// value is stored in the line's own list under _f1805_.
		/// </summary>
		public void _f1379_(_cda_._cdd_ item, string lang, bool with_price) {
			_f1368_._f9e5_ = item._f15f1_;
			_f1368_.part_nr = item._f1b2c_;
			_f1368_._f137a_(_cbf_._f1808_, _c5b_._f105f_(_cbf_._f1808_, lang), item._f1b2c_, "");
			// _f6f0_ is recorded only when it holds exactly one entry.
			if (item._f6f0_ != null && item._f6f0_.Count == 1)
				_f1368_._f137a_(_cbf_._f1809_, _c5b_._f105f_(_cbf_._f1809_, lang), item._f6f0_[0].ToString(), "");
			if (!item._fae6_)
				_f1368_._f137a_("~DKIAmountOfItems", _c5b_._f105f_("~DKIAmountOfItems", lang), item.count.ToString(), "");
			if (item._fae4_ != null && item._fae4_.Length > 0)
				_f1368_._f137a_(_cbf_._f1812_, _c5b_._f105f_(_cbf_._f1812_, lang), item._fae4_, "");
			if (with_price)
				_f1368_._f137a_(_cbf_._f1818_, _c5b_._f105f_(_cbf_._f1818_, lang), _cc2_.Price(item._f1b2e_, _c5b_._f105f_("~DKIOnRequest", lang)), "");
			_f1368_._f137a_(_cbf_._f180a_, _c5b_._f105f_(_cbf_._f180a_, lang), item.type, "");
			_f1368_._f137a_(_cbf_._f180e_, _c5b_._f105f_(_cbf_._f180e_, lang), item._faef_.ToString(), "");
			_f1368_._f137a_(_cbf_._f180f_, _c5b_._f105f_(_cbf_._f180f_, lang), item._faec_, "");
			_f1368_._f137a_(_cbf_._f1810_, _c5b_._f105f_(_cbf_._f1810_, lang), item._faed_, "");
			_f1368_._f137a_(_cbf_._f1811_, _c5b_._f105f_(_cbf_._f1811_, lang), item._faee_, "");
			if (item._f801_ != null && item._f801_.Length > 0)
				_f1368_._f137a_(_cbf_._f1814_, _c5b_._f105f_(_cbf_._f1814_, lang), item._f801_, "");
			if (_f1368_._f9e5_ == null)
				_f137a_(_cbf_._f1805_, "Zallevia", "");
		}
		/// <summary>
		/// Works as an upsert by exact name: the first entry with that name gets the new value and
		/// comment and is returned; otherwise a new entry is appended.
		/// </summary>
		public FTComponent._c90_ _f137a_(string name_str, string value_str, string comment_str) {
			if (_f160a_ == null)
				_f160a_ = new System.Collections.Generic.List<FTComponent._c90_>(1);
			else {
				foreach (var comp_par in _f160a_) {
					if (comp_par.name == name_str) {
						comp_par.value = value_str;
						comp_par.comment = comment_str;
						return comp_par;
					}
				}
			}
			var r = new FTComponent._c90_(name_str, value_str, comment_str);
			_f160a_.Add(r);
			return r;
		}
		/// <summary>
		/// Removes only the first match; returning right after Remove stops the foreach before it
		/// can continue over the changed list.
		/// </summary>
		public bool _f137b_(string name_str) {
			if (_f160a_ != null) {
				foreach (var comp_par in _f160a_) {
					if (comp_par.name == name_str) {
						_f160a_.Remove(comp_par);
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Returns the value of the first matching entry in the line's own list, or null; entries
		/// of _f1368_ are not searched.
		/// </summary>
		public string _f10bb_(string name_str) {
			if (_f160a_ != null) {
				foreach (var comp_par in _f160a_)
					if (comp_par.name == name_str)
						return comp_par.value;
			}
			return null;
		}
		/// <summary>
		/// Same search as _f10bb_, but returns the comment.
		/// </summary>
		public string _f137c_(string name_str) {
			if (_f160a_ != null) {
				foreach (var comp_par in _f160a_)
					if (comp_par.name == name_str)
						return comp_par.comment;
			}
			return null;
		}
		/// <summary>
		/// Returns the component attached to the first matching entry, or null.
		/// </summary>
		public FTComponent _f137d_(string name_str) {
			if (_f160a_ != null) {
				foreach (var comp_par in _f160a_)
					if (comp_par.name == name_str)
						return comp_par._f1595_;
			}
			return null;
		}
		/// <summary>
		/// Yields _f1368_'s parameters first and then the line's own, so a name present in both
		/// appears twice.
		/// </summary>
		public System.Collections.Generic.IEnumerable<FTComponent._c90_> _f15bd_ {
			get {
				if (_f1368_ != null) {
					foreach (FTComponent._c90_ a_par in _f1368_) {
						yield return a_par;
					}
				}
				if (_f160a_ != null) {
					foreach (var atr in _f160a_)
						yield return atr;
				}
			}
		}

		/// <summary>
		/// Starting from a segment that touches a junction-type component (_e67_), selects that
		/// component and follows straight-through lines to further junctions recursively. The start
		/// component is checked only for segment 1 and the far component only for the last segment,
		/// and each centre must lie less than 4 units from the segment start on the cross axis;
		/// e.g. start y 100 and centre y 102.5 match. tri_done records visited components, true
		/// when selected and false when reached at a bend, so each is handled once. Returns the
		/// first selected component, or null when nothing matches or any step throws.
		/// </summary>
		public FTComponent _f1388_(int line_segment, System.Collections.Generic.Dictionary<FTComponent, bool> tri_done) {
			try {
				var seg = _f139a_(line_segment);
				bool segment_horiz = seg._fff0_;
				System.Collections.Generic.List<_c9c_> sel_trilines = new System.Collections.Generic.List<_c9c_>(2);
				if (connector.component._f13cf_ == _c84_._f13cd_._e67_ && line_segment == 1
					&& !tri_done.ContainsKey(connector.component)) {
					if (segment_horiz && System.Math.Abs(connector.component._f138f_.center.Y - _f1399_(line_segment - 1).Y) < 4)
						sel_trilines.Add(connector);
					else if (!segment_horiz && System.Math.Abs(connector.component._f138f_.center.X - _f1399_(line_segment - 1).X) < 4)
						sel_trilines.Add(connector);
				}
				if (connector.connection.component._f13cf_ == _c84_._f13cd_._e67_ && line_segment == _f138f_.point.Count - 1
					&& !tri_done.ContainsKey(connector.connection.component)) {
					if (segment_horiz && System.Math.Abs(connector.connection.component._f138f_.center.Y - _f1399_(line_segment - 1).Y) < 4)
						sel_trilines.Add(connector.connection);
					else if (!segment_horiz && System.Math.Abs(connector.connection.component._f138f_.center.X - _f1399_(line_segment - 1).X) < 4)
						sel_trilines.Add(connector.connection);
				}
				if (sel_trilines.Count > 0) {
					foreach (_c9c_ con_tri in sel_trilines) {
						FTComponent s = con_tri.component;
						s._f138f_.state = FTComponent._c87_.State.Selected;
						if (tri_done.ContainsKey(s))
							tri_done[s] = true;
						else
							tri_done.Add(s, true);
						// For each other connector of the junction that leads to an unvisited
						// junction, the next line is that connector's own line, entered at segment
						// 1, or else the neighbour's line, entered at its last segment.
						foreach (_c9c_ tri_con in s) {
							if (tri_con.connection != null && tri_con.connection.component._f13cf_ == _c84_._f13cd_._e67_
								&& !tri_done.ContainsKey(tri_con.connection.component)) {
								var con_pt = new _sc_();
								int con_pt_ind = 0;
								var con_line = tri_con.line;
								if (con_line != null) con_pt = con_line._f139a_(con_pt_ind = 1);
								if (con_line == null) {
									con_line = tri_con.connection.line;
									con_pt = con_line._f139a_(con_pt_ind = con_line._f138f_.point.Count - 1);
								}
								if (con_line != null && con_line != this) {
									bool con_horiz = con_pt._fff0_;
									// Only a continuation with the same orientation is followed;
									// at a bend the neighbour is marked false, so it is not
									// entered later.
									if (segment_horiz == con_horiz)
										con_line._f1388_(con_pt_ind, tri_done);
									else
										tri_done.Add(tri_con.connection.component, false);
								}
							}
						}
					}
					return sel_trilines[0].component;
				}
			} catch {
			}
			return null;
		}

		/// <summary>
		/// _f1369_ and every parameter component become Selected when the line is Selected, and
		/// Normal for any other state.
		/// </summary>
		public void _f1390_(_c80_._c82_.State new_state) {
			_f138f_.state = new_state;
			FTComponent._c87_.State new_comp_state;
			if (new_state == _c80_._c82_.State.Selected)
				new_comp_state = FTComponent._c87_.State.Selected;
			else
				new_comp_state = FTComponent._c87_.State.Normal;
			if (_f1369_ != null)
				_f1369_._f138f_.state = new_comp_state;
			foreach (var par_comp in _f15bd_) {
				if (par_comp._f1595_ != null)
					par_comp._f1595_._f138f_.state = new_comp_state;
			}
		}

		/// <summary>
		/// Finds a position beside the given segment, or beside the longest segment when the index
		/// lies outside 1..point.Count-1, starting at the segment midpoint. When _fff1_ holds, the
		/// point moves 10 right and adj becomes Left; otherwise it moves 10 down. E.g. a segment
		/// from (0,0) to (100,0) gives (50,10) and a probe box at (0,10) of size 100 by 30. Without
		/// a segment of positive length, the connector origin is returned.
		/// </summary>
		public PointD _f667_(out FTComponent._c87_._f13ee_ adj, int segment_index) {
			_sc_ seg = new _sc_();
			double seg_len = -1;
			adj = FTComponent._c87_._f13ee_.Center;
			if (segment_index > 0 && segment_index < _f138f_.point.Count) {
				seg = _f139a_(segment_index);
				seg_len = seg.Length;
			} else {
				for (int i = 1; i < _f138f_.point.Count; ++i) {
					var seg0 = _f139a_(i);
					if (seg_len < 0 || seg0.Length > seg_len) {
						seg_len = seg0.Length;
						seg = seg0;
					}
				}
			}
			double sym_x = connector.Origin.X;
			double sym_y = connector.Origin.Y;
			if (seg_len > 0) {
				sym_x = (seg._f168_.X + seg._f169_.X) / 2;
				sym_y = (seg._f168_.Y + seg._f169_.Y) / 2;
				if (seg._fff1_) {
					adj = FTComponent._c87_._f13ee_.Left;
					sym_x += 10;
				} else
					sym_y += 10;
				// check if there are other symbols in that place
				bool moved = false;
				// Each collision moves the point 10 below the symbol and forces another full pass,
				// because the move can create an overlap with a symbol already checked.
				while (!moved) {
					moved = true;
					if (_f1369_ != null) {
						var sym = _f1369_._f138f_._f11d2_();
						if (sym.IntersectsWith(new _se_(sym_x - 50, sym_y, 100, 30))) {
							sym_y = sym.Y + sym.Height + 10;
							moved = false;
						}
					}
					foreach (var par in _f15bd_) {
						if (par._f1595_ != null) {
							var sym = par._f1595_._f138f_._f11d2_();
							if (sym.IntersectsWith(new _se_(sym_x - 50, sym_y, 100, 30))) {
								sym_y = sym.Y + sym.Height + 10;
								moved = false;
							}
						}
					}
				}
			}
			return new PointD(sym_x, sym_y);
		}
		public void _f1392_() {
			_f138f_.state = _c80_._c82_.State.Selected;
		}
		/// <summary>
		/// Segments come from the relative points, so n points give n-1 segments and fewer than two
		/// give none.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			if (_f138f_.point != null && _f138f_.point.Count > 1) {
				for (int i = 1; i < _f138f_.point.Count; ++i) {
					PointD p1 = Point(i - 1);
					PointD p2 = Point(i);
					yield return new _sc_(p1, p2);
				}
			}
		}

		/// <summary>
		/// Returns the point as stored; _f1398_, _f1399_ and _f139b_ give absolute forms.
		/// </summary>
		public PointD Point(int index) {
			return _f138f_.point[index];
		}
		public PointD _f1393_(int index) {
			return _f138f_._f1382_[index];
		}
		/// <summary>
		/// Converts the snapshot to absolute coordinates through _f139b_; _f1382_ must exist.
		/// </summary>
		public PointD[] _f1394_() {
			PointD[] pt = new PointD[_f138f_._f1382_.Length];
			for (int i = 0; i < pt.Length; ++i)
				pt[i] = _f139b_(i);
			return pt;
		}

		/// <summary>
		/// Returns the segment nearest obj_center. When the centre lies within the span of a _fff1_
		/// or _fff0_ segment, _cc1_._f185b_ measures to the segment itself; otherwise the nearer
		/// endpoint counts, and on a tie the earlier segment is kept. A null, empty or one-point
		/// array, or an exception, yields a default _sc_.
		/// </summary>
		public static _sc_ _f1396_(PointD obj_center, PointD[] points) {
			try {
				if (points != null && points.Length > 0) {
					var seg = new _sc_();
					double seg_dist = -1;
					for (int i = 1; i < points.Length; ++i) {
						PointD p0 = points[i - 1];
						PointD p1 = points[i];
						_sc_ seg0 = new _sc_(p0, p1);
						double seg0_dist;
						if (seg0._fff1_ && obj_center.Y >= Math.Min(p0.Y, p1.Y) && obj_center.Y <= Math.Max(p0.Y, p1.Y))
							seg0_dist = _cc1_._f185b_(obj_center, seg0);
						else if (seg0._fff0_ && obj_center.X >= Math.Min(p0.X, p1.X) && obj_center.X <= Math.Max(p0.X, p1.X))
							seg0_dist = _cc1_._f185b_(obj_center, seg0);
						else
							seg0_dist = Math.Min(_cc1_._f185b_(p0, obj_center), _cc1_._f185b_(p1, obj_center));
						if (seg_dist < 0 || seg0_dist < seg_dist) {
							seg_dist = seg0_dist;
							seg = seg0;
						}
					}
					return seg;
				}
			} catch {
			}
			return new _sc_();
		}
		/// <summary>
		/// Absolute position from the connector origin only, without the half-extent offset.
		/// </summary>
		public PointD _f1398_(int index) {
			PointD p = _f138f_.point[index];
			p.Offset(connector.Origin);
			return p;
		}
		/// <summary>
		/// Measures from the connector origin plus half its extent; e.g. origin (100,50), extent 10
		/// by 10 and point (20,0) give (125,55).
		/// </summary>
		public PointD _f1399_(int index) {
			PointD p = _f138f_.point[index];
			p.Offset(connector.Origin);
			p.Offset(connector._f138f_.extent.Width / 2, connector._f138f_.extent.Height / 2);
			return p;
		}
		/// <summary>
		/// Returns the segment that ends at point index, so valid indices run from 1 to
		/// point.Count-1.
		/// </summary>
		public _sc_ _f139a_(int index) {
			PointD p0 = _f1399_(index - 1);
			PointD p1 = _f1399_(index);
			return new _sc_(p0, p1);
		}
		/// <summary>
		/// Works like _f1399_ but on the snapshot, and uses connector._f163a_ as the base instead
		/// of Origin.
		/// </summary>
		public PointD _f139b_(int index) {
			PointD p = _f138f_._f1382_[index];
			p.Offset(connector._f163a_);
			p.Offset(connector._f138f_.extent.Width / 2, connector._f138f_.extent.Height / 2);
			return p;
		}
		/// <summary>
		/// True when there is no snapshot or when any saved segment has both ends at x under
		/// _cc1_._f1854_; _f139d_ makes the same test on y.
		/// </summary>
		public bool _f139c_(double x) {
			if (_f138f_._f1382_ == null)
				return true;
			for (int index = 1; index < _f138f_._f1382_.Length; ++index) {
				PointD p1 = _f139b_(index - 1);
				PointD p2 = _f139b_(index);
				if (_cc1_._f1854_(x, p1.X) && _cc1_._f1854_(x, p2.X))
					return true;
			}
			return false;
		}
		public bool _f139d_(double y) {
			if (_f138f_._f1382_ == null)
				return true;
			for (int index = 1; index < _f138f_._f1382_.Length; ++index) {
				PointD p1 = _f139b_(index - 1);
				PointD p2 = _f139b_(index);
				if (_cc1_._f1854_(y, p1.Y) && _cc1_._f1854_(y, p2.Y))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Multiplies every relative point, so the route scales about the start connector; a new
		/// list replaces the old one.
		/// </summary>
		public void _f139e_(double scale_x, double scale_y) {
			var p_par = new System.Collections.Generic.List<PointD>(_f138f_.point.Count);
			foreach (var p in _f138f_.point)
				p_par.Add(new PointD(p.X * scale_x, p.Y * scale_y));
			_f138f_.point = p_par;
		}
		/// <summary>
		/// Uniform form of the overload above.
		/// </summary>
		public void _f139e_(double scale) {
			_f139e_(scale, scale);
		}

		/// <summary>
		/// Gives the same result as _f139e_ with separate factors.
		/// </summary>
		public void _f13a0_(double factor_x, double factor_y) {
			var p_par = new System.Collections.Generic.List<PointD>(_f138f_.point.Count);
			foreach (var p in _f138f_.point) {
				p_par.Add(new PointD(p.X * factor_x, p.Y * factor_y));
			}
			_f138f_.point = p_par;
		}

		/// <summary>
		/// Rotates each relative point about the connector by deg, taking the new x from
		/// _c84_._f13d4_ with selector 1 and the new y with selector 0.
		/// </summary>
		public void _f13a1_(double deg) {
			var p_par = new System.Collections.Generic.List<PointD>(_f138f_.point.Count);
			foreach (var p in _f138f_.point) {
				double x = _c84_._f13d4_(1, deg, p.X, p.Y);
				double y = _c84_._f13d4_(0, deg, p.X, p.Y);
				p_par.Add(new PointD(x, y));
			}
			_f138f_.point = p_par;
		}
		/// <summary>
		/// Clones the geometry, parameters and nested settings so the two lines can change apart,
		/// and takes a fresh ID when new_id is set. connector is cleared, so the copy must be
		/// attached before any absolute-coordinate helper runs on it. _f13ca_ then links the two
		/// lines to each other, replacing this line's previous link.
		/// </summary>
		public _c80_ Clone(bool new_id) {
			_c80_ a = (_c80_)MemberwiseClone();
			if (new_id)
				a.ID = _c5b_._f1067_;
			a._f138f_ = _f138f_.Clone();
			a._f1368_ = _f1368_.Clone(new_id);
			if (_f160a_ != null) {
				a._f160a_ = new System.Collections.Generic.List<FTComponent._c90_>(_f160a_.Count);
				foreach (var att in _f160a_)
					a._f160a_.Add(att.Clone(new_id));
			}
			a.connector = null;
			if (_f138e_ != null)
				a._f138e_ = _f138e_.Clone();
			if (_f1374_ != null)
				a._f1374_ = _f1374_.Clone();
			_f13ca_ = a;
			a._f13ca_ = this;
			return a;
		}

		/// <summary>
		/// Adds one hit rectangle per segment, widened by 2 on every side, based at the connector
		/// origin plus 5; e.g. origin (100,50) and segment (0,0)-(0,20) give a rectangle at
		/// (103,53) of size 4 by 24.
		/// </summary>
		public void _f13a2_(System.Collections.ArrayList rects) {
			if (rects == null)
				return;
			double x = connector.Origin.X + 5;
			double y = connector.Origin.Y + 5;
			for (int index = 1; index < _f138f_.point.Count; ++index) {
				PointD p1 = Point(index - 1);
				PointD p2 = Point(index);
				double xx = Math.Min(p1.X, p2.X);
				double yy = Math.Min(p1.Y, p2.Y);
				double width = Math.Abs(p1.X - p2.X);
				double height = Math.Abs(p1.Y - p2.Y);
				rects.Add(new _se_(x + xx - 2, y + yy - 2, width + 4, height + 4));
			}
		}

		/// <summary>
		/// True when the route differs from the snapshot in length or in any point under
		/// _cc1_._f1854_.
		/// </summary>
		public bool _f13a3_() {
			if (_f138f_.point.Count != _f138f_._f1382_.Length)
				return true;
			for (int i = 0; i < _f138f_._f1382_.Length; ++i)
				if (!_cc1_._f1854_(Point(i), _f138f_._f1382_[i]))
					return true;
			return false;
		}
		/// <summary>
		/// True when the first pair forms a vertical segment, the second forms a horizontal one,
		/// and they meet within 8 units. The vertical X must fall inside the horizontal X range,
		/// and the horizontal Y inside the vertical Y range, each range widened by the tolerance
		/// and taken in either point order.
		/// </summary>
		private bool SegmentsTouch(PointD vert1, PointD vert2, PointD horiz1, PointD horiz2) {
			double tolerance = 8;
			if (!_cc1_._f1854_(vert1.X, vert2.X) || !_cc1_._f1854_(horiz1.Y, horiz2.Y))
				return false;
			if (!(horiz1.X - tolerance <= vert1.X && horiz2.X >= vert1.X - tolerance
				|| horiz1.X >= vert1.X - tolerance && horiz2.X - tolerance <= vert1.X))
				return false;
			if (!(vert1.Y - tolerance <= horiz1.Y && vert2.Y >= horiz1.Y - tolerance
				|| vert1.Y >= horiz1.Y - tolerance && vert2.Y - tolerance <= horiz1.Y))
				return false;
			return true;
		}
		/// <summary>
		/// Maps each relative point to pixels as (offset + p) * scale * zoom + shift; e.g. offset
		/// 10, X 20, scale 1, zoom 2 and shift 5 give 65. Draws through _c5b_._f1020_ when it is
		/// set, and on g otherwise. Returns true in every case.
		/// </summary>
		public bool Draw(System.Drawing.Graphics g, System.Drawing.Pen pen, _sd_ offset, double scale_x, double scale_y, double zoom, System.Drawing.SizeF shift, int highlight_segment, System.Drawing.SolidBrush fill_brush) {
			// Highlighting applies only to an existing segment index from 1 to point.Count-1; any
			// other value becomes -1.
			if (highlight_segment <= 0 || highlight_segment >= _f138f_.point.Count)
				highlight_segment = -1;
			System.Drawing.Point[] points = new System.Drawing.Point[_f138f_.point.Count];
			int pi = 0;
			foreach (var pp in _f138f_.point)
				points[pi++] = new System.Drawing.Point((int)((offset.Width + pp.X) * scale_x * zoom + shift.Width),
														(int)((offset.Height + pp.Y) * scale_y * zoom + shift.Height));
			if (points.Length > 1)  {
				// With a highlighted segment, the whole line uses _c5b_._f155_ instead of pen, and
				// the segment itself is drawn again at the end.
				if (_c5b_._f1020_ != null)
					_c5b_._f1020_._f169a_(highlight_segment > 0 ? _c5b_._f155_ : pen, points);
				else
				g.DrawLines(highlight_segment > 0 ? _c5b_._f155_ : pen, points);

				if (fill_brush != null) {
					// One rectangle per segment, grown by rr on each side; thickness 1 and zoom 2
					// give rr = 1 + 2 = 3. The array has one slot more than there are segments,
					// and the last slot stays an empty rectangle.
					var rects = new System.Drawing.Rectangle[_f138f_.point.Count];
					int rr = (int)(_f138f_.thickness * zoom / 2) + 2;
					for (pi = 1; pi < _f138f_.point.Count; ++pi) {
						var pp1 = Point(pi - 1);
						var pp2 = Point(pi);
						double x = Math.Min(pp1.X, pp2.X);
						double y = Math.Min(pp1.Y, pp2.Y);
						double width = Math.Abs(pp1.X - pp2.X);
						double height = Math.Abs(pp1.Y - pp2.Y);
						rects[pi - 1] = new System.Drawing.Rectangle((int)((offset.Width + x) * scale_x * zoom + shift.Width) - rr,
																	 (int)((offset.Height + y) * scale_y * zoom + shift.Height) - rr,
																	 (int)(width * scale_x * zoom) + rr * 2,
																	 (int)(height * scale_y * zoom) + rr * 2);
					}
					if (_c5b_._f1020_ != null) {
						foreach (var rect in rects)
							_c5b_._f1020_._f169d_(fill_brush, rect);
					} else
						g.FillRectangles(fill_brush, rects);
					// Paints a translucent blue box over the segment chosen by _f843_, using the
					// same padding.
					if (_f138f_._f843_ > 0 && _f138f_._f843_ < _f138f_.point.Count) {
						fill_brush = _c5b_._f1078_(System.Drawing.Color.FromArgb(120, 50, 105, 200));
						System.Drawing.Rectangle recta = new System.Drawing.Rectangle();
						var pp1 = Point(_f138f_._f843_ - 1);
						var pp2 = Point(_f138f_._f843_);
						double x = Math.Min(pp1.X, pp2.X);
						double y = Math.Min(pp1.Y, pp2.Y);
						double width = Math.Abs(pp1.X - pp2.X);
						double height = Math.Abs(pp1.Y - pp2.Y);
						recta = new System.Drawing.Rectangle((int)((offset.Width + x) * scale_x * zoom + shift.Width) - rr,
																	 (int)((offset.Height + y) * scale_y * zoom + shift.Height) - rr,
																	 (int)(width * scale_x * zoom) + rr * 2,
																	 (int)(height * scale_y * zoom) + rr * 2);
						if (_c5b_._f1020_ != null)
							_c5b_._f1020_._f169d_(fill_brush, recta);
						else
							g.FillRectangle(fill_brush, recta);
					}
				}
				// The highlighted segment is drawn last with _c5b_._f1024_, so it sits on top of
				// the fill.
				if (highlight_segment > 0) {
					if (_c5b_._f1020_ != null)
						_c5b_._f1020_.AddLine(_c5b_._f1024_, points[highlight_segment - 1], points[highlight_segment]);
					else {
						try {
							g.DrawLine(_c5b_._f1024_, points[highlight_segment - 1], points[highlight_segment]);
						} catch {
						}
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Normalizes the route in repeated passes until a pass changes nothing: segments become
		/// axis-aligned, the end is extended to the connected connector, collinear points are
		/// dropped, and loops between touching segments are cut out. Returns true if any pass
		/// changed the points; an exception ends the work and returns false, keeping whatever
		/// points were already written.
		/// </summary>
		public bool _f13a9_() {
			bool changed = false;
			try {
				bool extended;
				bool collapsed;
				bool joined;
				do {
					extended = false;
					var points0 = new System.Collections.Generic.List<PointD>(_f138f_.point.Count); // first step
					{
						points0.Add(_f138f_.point[0]);
						// Each next point is snapped to the previous, already snapped point along
						// the axis with the smaller difference; e.g. (0,0) followed by (3,40)
						// gives (0,40).
						for(int i = 0; i < _f138f_.point.Count - 1; ++i) {
							var current = points0[i];
							var next = Point(i + 1);
							if(current.X != next.X && current.Y != next.Y)
							{
								if (Math.Abs(current.X - next.X) < Math.Abs(current.Y - next.Y))
									next.X = current.X;
								else
									next.Y = current.Y;
							}
							points0.Add(next);
						}
						var last_point = points0[points0.Count - 1];
						// If the route does not end at the centre of the connected connector, two
						// points are added, relative to this connector's centre: one vertical leg
						// to the target Y, then one horizontal leg to the target X.
						if(connector.connection != null && !_cc1_._f1854_(connector.Center + new _sd_(last_point), connector.connection.Center)) {
							double new_y = connector.connection.Center.Y - connector.Center.Y;
							points0.Add(new PointD(last_point.X, new_y));
							points0.Add(new PointD(connector.connection.Center.X - connector.Center.X, new_y));
							changed = extended = true;
						}
					}

					_f138f_.point = points0; // set bend points
					// collapsing unnecessary points -> the result can be different from expected
					points0 = new System.Collections.Generic.List<PointD>(_f138f_.point.Count); // second step
					{
						points0.Add(_f138f_.point[0]);
						PointD current = Point(0);
						collapsed = false;
						// An interior point is kept only when the last kept point, this point and
						// the next point are neither all on one X nor all on one Y; the first and
						// last points stay.
						for (int i = 1; i < _f138f_.point.Count - 1; ++i) {
							var point = Point(i);
							var next = Point(i + 1);
							// if a pair of neighboring coordinate points lies on the same line
							if (!_cc1_._f1854_(current.X, point.X)
								|| !_cc1_._f1854_(point.X, next.X)
							) {
								if (!_cc1_._f1854_(current.Y, point.Y)
									|| !_cc1_._f1854_(point.Y, next.Y)
								) {
									points0.Add(current = point);
								}
							}
						}
						points0.Add(_f138f_.point[_f138f_.point.Count - 1]);
						if (_f138f_.point.Count != points0.Count)
							changed = collapsed = true;
						_f138f_.point = points0; // set bend points
					}
					// connecting bend points, which lie on the same line
					joined = false;
					// When two non-adjacent segments touch, points i to j-1 are replaced by their
					// crossing point, taking X from the vertical segment and Y from the horizontal
					// one. E.g. points a,b,c,d,e where a-b touches d-e become a,corner,e.
					for (int i = 1; i < _f138f_.point.Count; ++i) {
						for (int j = i + 2; j < _f138f_.point.Count; ++j) {
							var p1 = Point(i - 1);
							var p2 = Point(i);
							var p3 = Point(j - 1);
							var p4 = Point(j);
							if (SegmentsTouch(p1, p2, p3, p4)) {
								var p5 = new PointD(p1.X, p3.Y);
								_f138f_.point.RemoveRange(i, j - i);
								_f138f_.point.Insert(i, p5);
								changed = joined = true;
							} else if (SegmentsTouch(p3, p4, p1, p2)) {
								var p5 = new PointD(p3.X, p1.Y);
								_f138f_.point.RemoveRange(i, j - i);
								_f138f_.point.Insert(i, p5);
								changed = joined = true;
							}
						}
					}

					// _f163b_ runs on both connectors after each pass while the line is connected.
					if (connector.connection != null) {
						connector._f163b_();
						connector.connection._f163b_();
					}
				} while (collapsed || joined || extended);
			} catch {
				changed = false;
			}
			return changed;
		}

		/// <summary>
		/// Splits the line at the segment ending at segment_index by inserting a new 12 by 12
		/// junction (_e67_) with four connectors. This line keeps the points before the cut and
		/// ends at pcon1 while being linked to pcon2. A new line from pcon3 carries the remaining
		/// points to the old far end and is linked to it. The kind comes from the start connector,
		/// or from the far connector when that is 0. Returns the junction, or null if any step
		/// throws.
		/// </summary>
		public FTComponent _f13b7_(_c64_ circuit, int segment_index, double x, double y, System.Drawing.Color color, double thickness, LineStyle style, FTComponent._c87_._f13f2_ jump_kind) {
			// jump_kind is reset here, so _f89c_ is always Normal whatever the caller passes.
			jump_kind = FTComponent._c87_._f13f2_.Normal;
			try {
				var p1 = Point(segment_index - 1);
				var p2 = Point(segment_index);
				bool vertical = _cc1_._f1854_(p1.X, p2.X);
				var con1 = connector;
				var con2 = con1.connection;
				var kind = con1._febf_;
				if (kind == 0)
					kind = con2._febf_;
				var j1 = new FTComponent(_c84_._f13cd_._e67_);
				j1._f1606_.MoName = _c84_._f13d2_(j1._f13cf_, kind);
				j1._f34e_ = false;
				circuit._f30a_.Add(j1);
				// Along the segment, the box is centred on the given coordinate by subtracting
				// half of its 12 units. Across it, the origin is the segment's absolute coordinate
				// minus 1.
				if (vertical)
					j1._f138f_.origin = new PointD(con1.Origin.X - 1 + p1.X, y - 6);
				else
					j1._f138f_.origin = new PointD(x - 6, con1.Origin.Y - 1 + p1.Y);
				j1._f138f_.extent = new _sd_(12, 12);
				var pcon1 = new _c9c_(kind);
				var pcon2 = new _c9c_(kind);
				var pcon3 = new _c9c_(kind);
				var pcon4 = new _c9c_(kind);
				if (j1._f138f_.Layers.Length < 1)
					j1._f138f_._f1404_("connectors");
				j1._f152f_(j1._f138f_.Layers[0], pcon1);
				j1._f152f_(j1._f138f_.Layers[0], pcon2);
				j1._f152f_(j1._f138f_.Layers[0], pcon3);
				j1._f152f_(j1._f138f_.Layers[0], pcon4);
				// Gate mappings 0 to 3 are assigned only when the circuit has _f4a4_.
				if (circuit._f4a4_ != null) {
					pcon1.MoGateMapping = circuit._f11be_(kind, 0);
					pcon2.MoGateMapping = circuit._f11be_(kind, 1);
					pcon3.MoGateMapping = circuit._f11be_(kind, 2);
					pcon4.MoGateMapping = circuit._f11be_(kind, 3);
				}
				pcon1._f138f_._f1623_ = pcon2._f138f_._f1623_ = pcon3._f138f_._f1623_ = pcon4._f138f_._f1623_ = new PointD(0, 0);
				pcon1._f138f_.extent = pcon2._f138f_.extent = pcon3._f138f_.extent = pcon4._f138f_.extent = new _sd_(10, 10);
				var old_points = new PointD[_f138f_.point.Count];
				_f138f_.point.CopyTo(old_points);
				//remove points on the right side of the first jump connector
				_f138f_.point.RemoveRange(segment_index, _f138f_.point.Count - segment_index);
				// The truncated route now ends at pcon1, stored relative to con1 like every other
				// point.
				_f138f_.point.Add(new PointD(pcon1.Origin.X - con1.Origin.X, pcon1.Origin.Y - con1.Origin.Y));
				con1.connection = pcon2;
				pcon2.connection = con1;
				pcon3.line = new _c80_();
				pcon3.line.connector = pcon3;
				pcon3.line._f138f_.point = new System.Collections.Generic.List<PointD>(old_points.Length - segment_index + 1);
				pcon3.line._f138f_.point.Add(new PointD(0, 0));
				pcon3.line._f138f_.color = _f138f_.color;
				pcon3.line._f138f_.thickness = _f138f_.thickness;
				pcon3.line._f138f_.style = _f138f_.style;
				if (_f138e_ != null)
					pcon3.line._f138e_ = _f138e_.Clone();
				// Tail points are shifted by the difference between the two start connectors, so
				// they keep their absolute positions once they are relative to pcon3.
				double xx = con1.Origin.X - pcon3.Origin.X;
				double yy = con1.Origin.Y - pcon3.Origin.Y;
				for (int index = segment_index; index < old_points.Length; ++index) {
					pcon3.line._f138f_.point.Add(new PointD(old_points[index].X + xx, old_points[index].Y + yy));
				}
				con2.connection = pcon3;
				pcon3.connection = con2;
				j1._f138f_._f89c_ = jump_kind;

				// The new line inherits the designation unless it is empty or still a provisional
				// "?" name.
				if (!string.IsNullOrEmpty(designation) && !designation.StartsWith("?"))
					pcon3.line.designation = designation;
				return j1;
			} catch {
			}
			return null;
		}
		/// <summary>
		/// Routes this line through con1 and con2: the part before segment_index1 now ends at con1,
		/// and a new line from con2 takes the points after segment_index2 to the old far end.
		/// Indices are put in ascending order, and the connectors are swapped along with them. They
		/// are swapped again when the first segment runs against the connector order on the shared
		/// axis, so the line enters at the connector it reaches first. Both halves are normalized
		/// and snapshotted; the result is false if any step throws.
		/// </summary>
		public bool _f13c2_(_c64_ circuit, FTComponent comp, _c9c_ con1, _c9c_ con2, int segment_index1, int segment_index2, System.Drawing.Color color, double thickness, LineStyle style) {
			try {
				if (segment_index1 > segment_index2) {
					int tmp = segment_index1;
					segment_index1 = segment_index2;
					segment_index2 = tmp;
					var con10 = con1;
					con1 = con2;
					con2 = con10;
				}
				var p1 = Point(segment_index1 - 1);
				var p2 = Point(segment_index1);
				bool vertical1 = _cc1_._f1854_(p1.X, p2.X);
				var p3 = Point(segment_index2 - 1);
				var p4 = Point(segment_index2);
				bool vertical2 = _cc1_._f1854_(p3.X, p4.X);
				if (vertical1 && vertical2
					&& ((p1.Y > p2.Y && con1.Origin.Y < con2.Origin.Y)
					|| (p1.Y < p2.Y && con1.Origin.Y > con2.Origin.Y))) {
					var con10 = con1;
					con1 = con2;
					con2 = con10;
				} else if (!vertical1 && !vertical2
						   && ((p1.X > p2.X && con1.Origin.X < con2.Origin.X)
							   || (p1.X < p2.X && con1.Origin.X > con2.Origin.X))) {
					var con10 = con1;
					con1 = con2;
					con2 = con10;
				}
				// con3 is this line's start connector and con4 its far end; con4 is later
				// reattached to con2.
				var con3 = connector;
				var con4 = con3.connection;
				var old_points = new PointD[_f138f_.point.Count];
				_f138f_.point.CopyTo(old_points);
				_f138f_.point.RemoveRange(segment_index1, _f138f_.point.Count - segment_index1);
				_f138f_.point.Add(new PointD(con1.Origin.X - con3.Origin.X, con1.Origin.Y - con3.Origin.Y));
				con3.connection = con1;
				con1.connection = con3;
				// _f13a9_ runs before _f13c9_ so the snapshot holds the normalized route.
				_f13a9_();
				_f13c9_();
				con2.line = new _c80_();
				con2.line.connector = con2;
				con2.line._f138f_.point = new System.Collections.Generic.List<PointD>(old_points.Length - segment_index2 + 1);
				con2.line._f138f_.point.Add(new PointD(0, 0));
				con2.line._f138f_.color = _f138f_.color;
				con2.line._f138f_.thickness = _f138f_.thickness;
				con2.line._f138f_.style = _f138f_.style;
				// This shift keeps the tail points at their absolute positions once they are
				// relative to con2.
				double xx = con3.Origin.X - con2.Origin.X;
				double yy = con3.Origin.Y - con2.Origin.Y;
				for (int index = segment_index2; index < old_points.Length; ++index) {
					con2.line._f138f_.point.Add(new PointD(old_points[index].X + xx, old_points[index].Y + yy));
				}
				con4.connection = con2;
				con2.connection = con4;
				con2.line._f13a9_();
				con2.line._f13c9_();

				return true;
			} catch {
			}
			return false;
		}
		/// <summary>
		/// Restores the route from the snapshot; returns false when there is no snapshot.
		/// </summary>
		public bool _f13c8_() {
			if (_f138f_._f1382_ != null) {
				_f138f_.point.Clear();
				_f138f_.point.AddRange(_f138f_._f1382_);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Stores the route in the snapshot, reusing the array when the length matches; returns
		/// false when there is no point list.
		/// </summary>
		public bool _f13c9_() {
			if (_f138f_.point != null) {
				if (_f138f_._f1382_ == null || _f138f_._f1382_.Length != _f138f_.point.Count)
					_f138f_._f1382_ = new PointD[_f138f_.point.Count];
				_f138f_.point.CopyTo(_f138f_._f1382_);
				return true;
			}
			return false;
		}
	}
}
