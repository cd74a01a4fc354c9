/*
 * Holds a circuit's components in _f30a_ together with per-circuit settings. Most settings return
 * the circuit's own value when set; otherwise they ask the project for the parent item found by
 * _f10d6_, and then fall back to a default. The designation update reads these settings once
 * before its loop. It rebuilds each enabled component's designation from a pattern, its own
 * attributes and an optional parent prefix, then copies the result to flagged terminals. Line
 * methods look up segments of connection lines to insert, move or remove in-line components and to
 * reroute lines after a move, with removal and moving done under lock(this); text updating
 * translates "~" keys and fills part attributes for a language.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
	/// <summary>
	/// Circuit containing components with their connections.
	/// </summary>
	public partial class _c64_
	{
		private const int _f113e_ = 256;
		/// <summary>
		/// Initial capacity of the Hashtable built by the parameterless _f109e_(); it only sizes
		/// the table, which still grows beyond it.
		/// </summary>
		private const int _f1184_ = 1000;
		/// <summary>
		/// Checksum over protected parts of the circuit.
		/// </summary>
		public long _f110e_;

		/// <summary>
		/// Position index for first indexed component.
		/// </summary>
		public string _f110f_;

		/// <summary>
		/// Picture to be inserted above (or instead of) the symbol.
		/// </summary>
		public string _f1110_;

		public bool _f1111_;

		public bool _f1112_;

		public bool _f10dc_;

		public bool _f1116_;
		/// <summary>
		/// True while _f8a3_ is null, which makes _f119c_ take its value from the project parent or
		/// the default. Setting true clears _f8a3_; setting false leaves it unchanged, so the value
		/// stays inherited until _f8a3_ is assigned.
		/// </summary>
		public bool _f10ae_
		{
			get
			{
				return _f8a3_ == null;
			}
			set
			{
				if (value)
					_f8a3_ = null;
			}
		}

		/// <summary>
		/// Own value returned by _f119c_ when not null; null means the value is inherited, see
		/// _f10ae_.
		/// </summary>
		public string _f8a3_;
		public void _f1118_()
		{
		}

		/// <summary>
		/// Markings to customize schematic generation display.
		/// </summary>
		public string _f109a_;

		/// <summary>
		/// Own value returned by _f11a5_; null lets _f11a5_ fall back to the project parent, and
		/// _f112d_ uses that result as the default for components flagged with _f15c5_.
		/// </summary>
		public string _f109b_;

        public List<_c64_._c68_> _f113d_;

        public bool _f973_;

        public int _f1160_;

		public string file_name;

		public long _f1185_;

		public long _f1186_;

		/// <summary>
		/// Backing value of description; null or empty makes description fall back to the file
		/// name.
		/// </summary>
		private string _f1187_;
		/// <summary>
		/// Schematic description.
		/// </summary>
		public string description
		{
			get
			{
				if (this._f1187_ != null && this._f1187_.Length > 0) return this._f1187_;
				// For a file_name of "pump.ct" this yields "pump"; if file_name is also null the
				// result is null.
				return Path.GetFileNameWithoutExtension(this.file_name);
			}
			set
			{
				this._f1187_ = value;
			}
		}
		public bool _f1188_;
        /// <summary>
        /// Removes every terminal whose _febf_ is Mechanical from each component of the circuit.
        /// </summary>
        public void _f111d_()
        {
			List<_c9c_> components;
			foreach (FTComponent comp in this._f30a_)
			{
				// Terminals are gathered into a fresh list per component first, so _f1613_ does
				// not change the component while it is still being enumerated.
				components = new List<_c9c_>();
				foreach (_c9c_ term in comp)
				{
					if (term._febf_ == _c84_._f13ce_.Mechanical) components.Add(term);
				}
				foreach (_c9c_ term in components) // remove the mechanical terminals
				{
					term.component._f1613_(term);
				}
			}
		}
		public int _f111f_()
		{
			int num = 0;
			return num;
		}

		/// <summary>
		/// Gathers the selected components (_f159d_) that either have at least two entries in
		/// _f1598_ or a non-null _f138f_._f1562_; a selected component with neither is reported
		/// through _cc4_.Error and left out. Returns null, not an empty array, when nothing
		/// qualifies or an exception is thrown, so callers have to test for null.
		/// </summary>
		public FTComponent[] _f940_()
		{
            _c64_._c65_<FTComponent> selected;
            try
			{
				selected = new _c64_._c65_<FTComponent>();
				foreach (FTComponent c in this._f30a_)
				{
					if (c._f159d_)
					{
						if (c._f1598_ != null && c._f1598_.Count >= 2)
						{
							selected.Add(c);
						}
						else if (c._f138f_._f1562_ != null)
						{
							selected.Add(c);
						}
						else
						{
							_cc4_.Error("_f159d_");
						}
					}
				}
				if (selected.Count > 0)
				{
					return selected.ToArray();
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Return array of all selected components on circuit that have the given label.
		/// </summary>
		public FTComponent[] _f940_(string label)
		{
            _c64_._c65_<FTComponent> selected;
            try
			{
				selected = new _c64_._c65_<FTComponent>();
				foreach (FTComponent c in this._f30a_)
				{
					// Same filter as the parameterless overload, plus an exact, case-sensitive
					// match of _f13d8_ against label; a null label matches components whose
					// _f13d8_ is null.
					if (c._f159d_ && c._f13d8_ == label)
					{
						if (c._f1598_ != null && c._f1598_.Count >= 2)
						{
							selected.Add(c);
						}
						else if (c._f138f_._f1562_ != null)
						{
							selected.Add(c);
						}
						else
						{
							_cc4_.Error("_f159d_");
						}
					}
				}
				if (selected.Count > 0)
				{
					return selected.ToArray();
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Find a location below the component that does not overlap other components.
		/// </summary>
		public static PointD _f1124_(_c64_._c65_<FTComponent> comps, FTComponent c, double x_start, double y_start, double x_gap, double y_gap, int columns, int rows)
		{
            _se_ free;
            {
                // Starts with a 100 by 30 box centred under the component, y_gap below its bounds;
                // each obstacle it overlaps pushes its top down to that obstacle's bottom plus
                // y_gap. Example: a bounds bottom of 100 and y_gap 10 give top 110, and an
                // overlapping component with bottom 150 then moves the top to 160.
                _se_ bounds = c._f138f_._f11d2_();
                double x = bounds.X + bounds.Width / 2.0;
                double top = bounds.Bottom + y_gap;
                double width = 100.0;
                double height = 30.0;
                double max_move = 200.0; // maximum move
                free = new _se_(x - width / 2.0, top, width, height);
                foreach (FTComponent other in comps)
                {
                    // Table components are not treated as obstacles, and neither are their line
                    // segments.
                    if (other._f13cf_ != _c84_._f13cd_.Table)
                    {
                        _se_ other_bounds = other._f138f_._f11d2_();
                        if (free.IntersectsWith(other_bounds) && other_bounds.Bottom + y_gap > free.Top)
                        {
                            free.Top = other_bounds.Bottom + y_gap;
                        }
                        foreach (_c9c_ term in other)
                        {
                            if (term.line != null)
                            {
                                PointD origin = term.Origin;
                                for (int i = 1; i < term.line._f138f_.point.Count; i++)
                                {
                                    PointD p1 = term.line.Point(i - 1);
                                    PointD p2 = term.line.Point(i);
                                    // Segment points are relative to the terminal origin; the box
                                    // is shifted by 5 on both axes and given 1 extra width and
                                    // height, so a purely horizontal or vertical segment still has
                                    // area for IntersectsWith.
                                    _se_ segment = new _se_(origin.X + Math.Min(p1.X, p2.X) + 5.0, origin.Y + Math.Min(p1.Y, p2.Y) + 5.0, Math.Abs(p2.X - p1.X) + 1.0, Math.Abs(p2.Y - p1.Y) + 1.0);
                                    if (free.IntersectsWith(segment) && segment.Bottom + y_gap > free.Top)
                                    {
                                        free.Top = segment.Bottom + y_gap;
                                    }
                                }
                            }
                        }
                    }
                }
                // The push-down is capped at max_move: with top 110, Top never exceeds 310, even
                // if that spot still overlaps. The returned X is always the component's horizontal
                // centre.
                if (free.Top > top + max_move)
                {
                    free.Top = top + max_move;
                }
                return new PointD(x, free.Top);
            }
        }
		/// <summary>
		/// Lists the designations of _e69_ components. They come from the project's _f10da_ via
		/// _f10c3_ when _f10c8_ accepts this circuit, and from the circuit itself otherwise. Each
		/// non-null designation is appended to the caller's list without a duplicate check, but
		/// selected is compared with the designation computed by _f15d4_, not the raw one. The
		/// result counts only entries appended in this call, starting at 0, and the last match
		/// wins; -1 means no match or a swallowed exception, after which designations may be partly
		/// filled.
		/// </summary>
		public static int _f1129_(_c63_ prj, _c64_ circ, string selected, List<string> designations)
		{
			int result = -1;
			try
			{
				_c64_._c65_<FTComponent> terminals = new _c64_._c65_<FTComponent>();
				if (prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(circ))
				{
					FTComponent[] array = prj._f10da_._f10c3_();
					if (array != null)
					{
						terminals.AddRange(array);
					}
				}
				else
				{
					foreach (FTComponent component in circ._f30a_)
					{
						if (component._f13cf_ == _c84_._f13cd_._e69_)
						{
							terminals.Add(component);
						}
					}
				}
				int i = 0;
				foreach (FTComponent terminal in terminals)
				{
					string designation = terminal.designation;
					if (designation != null)
					{
						designations.Add(designation);
						bool alias;
						// alias is required by the call but not read here.
						designation = terminal._f15d4_(true, circ, circ, prj, out alias);
						if (selected == designation)
						{
							result = i;
						}
						i++;
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Uses the same source selection as _f1129_, but for _e70_ components via _f10c4_, and
		/// compares selected with the raw designation. Duplicate designations are appended once,
		/// tracked in the dictionary, so the index counts distinct entries: designations B, B, C
		/// with selected C give the list B, C and result 1. There is no try/catch, so exceptions
		/// reach the caller.
		/// </summary>
		public static int _f112c_(_c63_ prj, _c64_ circ, string selected, List<string> designations)
		{
			int result = -1;
            _c64_._c65_<FTComponent> candidates = new _c64_._c65_<FTComponent>();
			if (prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(circ))
			{
				FTComponent[] array = prj._f10da_._f10c4_();
				if (array != null)
				{
					candidates.AddRange(array);
				}
			}
			else
			{
				foreach (FTComponent c in circ._f30a_)
				{
					if (c._f13cf_ == _c84_._f13cd_._e70_)
					{
						candidates.Add(c);
					}
				}
			}
			int i = 0;
			Dictionary<string, bool> dictionary = new Dictionary<string, bool>(candidates.Count);
			foreach (FTComponent candidate in candidates)
			{
				string designation = candidate.designation;
				if (designation != null && !dictionary.ContainsKey(designation))
				{
					designations.Add(designation);
					if (selected == designation)
					{
						result = i;
					}
					i++;
					dictionary.Add(designation, true);
				}
			}
			return result;
		}

		/// <summary>
		/// Update the designation of all components using their attributes and the project parameters.
		/// </summary>
		public static _c64_._c65_<FTComponent> _f112d_(_c64_._c65_<FTComponent> comps, _c64_ circ, _c63_ prj, out bool changed, BackgroundWorker worker)
        {
			string default_exchange;
			string default_mark;
			string default_uc;
			changed = false;
			try
            {
                // Circuit-level format and defaults are read once before the loop, each with the
                // project-parent fallback of _f119f_ and _f11a3_ to _f11a5_.
                DesignationFormat format = circ._f119f_(prj);
                default_exchange = circ._f11a3_(prj);
				default_mark = circ._f11a4_(prj);
				default_uc = circ._f11a5_(prj);
				string parent_prefix;
				foreach (FTComponent component in comps)
				{
					// Only components with _f15cf_._f15c8_ set and _f158b_ clear get a new
					// designation, but every component still reaches the terminal loop below.
					if (component._f15cf_._f15c8_ && !component._f158b_)
					{
						// Cancelling returns null instead of comps, and components handled before
						// the cancel keep their new designations.
						if (worker != null && worker.CancellationPending)
						{
							return null;
						}
						parent_prefix = null;
						string comp_exchange = default_exchange;
						string comp_mark = default_mark;
						string comp_uc = default_uc;
						// A parent is looked up when _f49f_ is positive and _f15d0_ returns false.
						// It is searched in this circuit first and then across the project, which
						// also reports parent_circ for resolving the parent's own values.
						if (component._f15cf_._f49f_ > 0 && !component._f15d0_(circ, prj))
						{
							_c64_ parent_circ = circ;
							FTComponent parent = circ._f1a4_(component._f15cf_._f49f_);
							if (parent == null)
							{
								parent = prj._f1a4_(component._f15cf_._f49f_, out parent_circ);
							}
							if (parent != null && parent._f15cf_._f15c8_)
							{
								if (parent._f15cf_._f15c0_ != null)
								{
									// The prefix is the parent's own prefix, a tab, and its
									// _f15c1_, position and _f15c3_ when it has a position. A
									// parent without a prefix contributes its designation plus a
									// tab, so "A1" gives A1 followed by a tab.
									parent_prefix = parent._f15cf_._f15c0_ + "\t";
									if (parent._f15cf_._f15c2_ != null)
									{
										parent_prefix += parent._f15cf_._f15c1_ + parent._f15cf_._f15c2_ + parent._f15cf_._f15c3_;
									}
								}
								else
								{
									parent_prefix = parent.designation + "\t";
								}
								if (component._f15cf_._f15c4_)
								{
									// This sets only this component's value, so later components
									// in the loop still see the circuit's value.
									comp_exchange = parent._f15d1_(parent_circ, prj);
								}
								if (component._f15cf_._f15c6_)
								{
									comp_mark = parent._f15d2_(parent_circ, prj);
								}
								if (component._f15cf_._f15c5_)
								{
									comp_uc = parent._f15d3_(parent_circ, prj);
								}
							}
							// Also set to null when no enabled parent is found, so a prefix stored
							// by an earlier run does not remain.
							component._f15cf_._f15c0_ = parent_prefix;
						}
						else
						{
							component._f15cf_._f15c0_ = null;
						}
						// Fluidic is the fallback pattern; Electric uses electric and _e90_ uses
						// _f110d_.
						string pattern = format.fluidic;
						if (component._f15cf_._f15c7_ == FTComponent._f15be_.Electric)
						{
							pattern = format.electric;
						}
						else if (component._f15cf_._f15c7_ == FTComponent._f15be_._e90_)
						{
							pattern = format._f110d_;
						}
						// Each flag chooses between the inherited value (the parent's, or the
						// circuit default) and the component's own attribute.
						string exchange = (component._f15cf_._f15c4_ ? comp_exchange : component._f15cf_._f109a_);
						string mark = (component._f15cf_._f15c6_ ? comp_mark : component._f15cf_._f109c_);
						string prefix = component._f15cf_._f15c0_;
						string position = component._f15cf_._f15c2_;
						string uc = (component._f15cf_._f15c5_ ? comp_uc : component._f15cf_._f109b_);
						// With a parent prefix, exchange, mark and uc are dropped, so the pattern
						// is filled only from the prefix, _f15c1_, position and _f15c3_.
						if (prefix != null)
						{
							uc = null;
							mark = null;
							exchange = null;
						}
						string new_designation = FTComponent._c91_._f15c9_(pattern, exchange, mark, prefix, component._f15cf_._f15c1_, position, component._f15cf_._f15c3_, uc, null);
						// changed is set only when the text differs, so a rerun with unchanged
						// inputs reports false.
						if (new_designation != component.designation)
						{
							component.designation = new_designation;
							changed = true;
						}
					}
					// Terminals whose _f1624_._f161f_ is set carry the component's designation;
					// this runs for every component in comps, including those skipped above.
					foreach (_c9c_ term in component)
					{
						if (term._f1624_ != null && term._f1624_._f161f_ && term.designation != component.designation)
						{
							term.designation = component.designation;
							changed = true;
						}
					}
				}
			}
			catch
			{
			}
			// Any exception ends the loop silently; comps is then returned with the updates made
			// so far, and changed already reflects them.
			return comps;
        }

		/// <summary>
		/// Update the designation of all components.
		/// </summary>
		/// <returns>True if some designations changed.</returns>
		public bool _f10f9_(_c63_ prj)
		{
			bool result = false;
			// _f11c2_ and _f11c4_ bracket the update, and because the update's exceptions are
			// swallowed, _f11c4_ runs whenever _f11c2_ has returned.
			this._f11c2_();
			try
			{
				// No worker is passed, so the update cannot be cancelled; result receives the
				// changed flag.
				_c64_._f112d_(this._f30a_, this, prj, out result, null);
			}
			catch
			{
			}
			this._f11c4_();
			return result;
		}

		public override string ToString()
		{
			return this.description;
		}

		/// <summary>
		/// Update the corner point at single terminal connectors to the terminal.
		/// </summary>
		public void _f114a_()
		{
			foreach (FTComponent component in this._f30a_)
			{
				component._f114a_();
			}
		}

		/// <summary>
		/// Check whether two coordinates are equal within 0.1.
		/// </summary>
		private bool _f114b_(double x, double y)
		{
			return Math.Abs(x - y) < 0.1;
		}

		/// <summary>
		/// Inserts selected components into connection lines that pass through two of their
		/// terminals and returns true if at least one insertion happened; the drawing parameters
		/// are forwarded to _f13c2_.
		/// </summary>
		public bool _f114c_(Color color, double thickness, LineStyle style)
		{
			bool result = false;
			try
			{
				// Maps every segment of every connected line, keyed by the value from _f139a_, to
				// its line and segment index; the key type's equality decides whether identical
				// segments share one entry.
				Hashtable hashtable = new Hashtable(this._f30a_.Count);
				foreach (FTComponent component in this._f30a_)
				{
					foreach (_c9c_ term in component)
					{
						if (term.connection != null && term.line != null && term.line._f138f_.point != null)
						{
							for (int i = 1; i < term.line._f138f_.point.Count; i++)
							{
								hashtable[term.line._f139a_(i)] = new _s1c_(term.line, i);
							}
						}
					}
				}
				foreach (FTComponent component2 in this._f30a_)
				{
					if (component2._f138f_.state != FTComponent._c87_.State.Selected)
					{
						continue;
					}
					// Pass 0 groups terminals by rounded X (vertically aligned pairs) and pass 1
					// by rounded Y (horizontally aligned pairs); only groups with exactly two
					// terminals are tried.
					for (int i = 0; i < 2; i++)
					{
						List<_c9c_> list = component2._f1616_();
						Dictionary<int, List<_c9c_>> dictionary = new Dictionary<int, List<_c9c_>>();
						foreach (_c9c_ item in list)
						{
							// Math.Round rounds halves to even, so X values 49.6, 50.4 and 50.5
							// all give key 50 and share a group.
							int key = (int)Math.Round(((i == 0) ? item.Center.X : item.Center.Y));
							if (!dictionary.ContainsKey(key))
							{
								dictionary[key] = new List<_c9c_>(2);
							}
							dictionary[key].Add(item);
						}
						foreach (List<_c9c_> pair in dictionary.Values)
						{
							if (pair.Count != 2)
							{
								continue;
							}
							_c9c_ first = pair[0];
							_c9c_ second = pair[1];
							PointD center = first.Center;
							PointD center2 = second.Center;
							_s1c_ first_segment = default(_s1c_);
							_s1c_ second_segment = default(_s1c_);
							foreach (_sc_ segment in hashtable.Keys)
							{
								// A horizontal segment (_fff0_ true) matches when its Y is within
								// 0.1 of the terminal centre and the centre X lies inside its X
								// range; a vertical one matches likewise with the axes swapped.
								// Example: centres (50,10) and (50,40) both match a vertical
								// segment at X 50.05 running from Y 0 to 60.
								if ((segment._fff0_ && this._f114b_(segment._f168_.Y, center.Y) && center.X >= Math.Min(segment._f168_.X, segment._f169_.X) && center.X <= Math.Max(segment._f168_.X, segment._f169_.X)) || (!segment._fff0_ && this._f114b_(segment._f168_.X, center.X) && center.Y >= Math.Min(segment._f168_.Y, segment._f169_.Y) && center.Y <= Math.Max(segment._f168_.Y, segment._f169_.Y)))
								{
									first_segment = (_s1c_)hashtable[segment];
								}
								if ((segment._fff0_ && this._f114b_(segment._f168_.Y, center2.Y) && center2.X >= Math.Min(segment._f168_.X, segment._f169_.X) && center2.X <= Math.Max(segment._f168_.X, segment._f169_.X)) || (!segment._fff0_ && this._f114b_(segment._f168_.X, center2.X) && center2.Y >= Math.Min(segment._f168_.Y, segment._f169_.Y) && center2.Y <= Math.Max(segment._f168_.Y, segment._f169_.Y)))
								{
									second_segment = (_s1c_)hashtable[segment];
								}
								// The found segments persist across the key loop, so the two
								// terminals may match different segments of the same line. A line
								// belonging to the component itself is skipped, and after one
								// insertion the key loop stops for this pair.
								if (first_segment.line != null && second_segment.line != null && first_segment.line == second_segment.line && first_segment.line.connector.component != component2)
								{
									first_segment.line._f13c2_(this, component2, first, second, first_segment._fb7_, second_segment._fb7_, color, thickness, style);
									result = true;
									break;
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			return result;
		}
        /// <summary>
        /// Remove terminal if the components to the left and right at the center line are the same (or null).
        /// </summary>
        public bool _f1151_(FTComponent term)
		{
			try
			{
				List<_c9c_> terminals;
				// lock(this) serialises this removal with _f1152_, which locks the circuit too.
				lock (this)
				{
					if (this._f30a_.Contains(term))
					{
						terminals = term._f1617_();
						// Only a component with exactly two terminals from _f1617_ is considered,
						// and _f1350_ decides whether it can go.
						if (terminals.Count == 2)
						{
							_c9c_ first = terminals[0];
							_c9c_ second = terminals[1];
							if (this._f1350_(term, first, second))
							{
                                // Components returned by _f1611_ are removed before the component
                                // itself; false is returned when any condition fails or an
                                // exception occurs.
                                _c64_._c65_<FTComponent> attached = term._f1611_();
								foreach (FTComponent item in attached)
								{
									this._f30a_.Remove(item);
								}
								this._f30a_.Remove(term);
								return true;
							}
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}
        /// <summary>
        /// Move terminal based on the absolute coordinates and a line endpoint.
        /// </summary>
        public bool _f1152_(FTComponent terminal, PointD new_center, _c80_ line, int index)
		{
			_sc_ segment;
			List<_c9c_> terminals;
			_c9c_ term1;
			_c9c_ term2;
			try
			{
				lock (this)
				{
					segment = line._f139a_(index);
					// Only a horizontal segment at index qualifies.
					if (!segment._fff0_)
					{
						return false;
					}
					if (this._f30a_.Contains(terminal))
					{
						terminals = terminal._f1617_();
						if (terminals.Count > 1)
						{
							term1 = null;
							term2 = null;
							foreach (_c9c_ term in terminals)
							{
								// The two terminals are chosen by _f162f_ returning 4 and 6; if
								// several return the same value, the last one wins.
								if (term._f162f_() == 4)
								{
									term1 = term;
								}
								else if (term._f162f_() == 6)
								{
									term2 = term;
								}
							}
							if (term1 != null && term2 != null && this._f1350_(terminal, term1, term2))
							{
								// The origin is placed so the component's centre lands on
								// new_center: an extent of 20 by 10 and new_center (100, 50) give
								// origin (90, 45).
								terminal._f138f_.origin = new PointD(new_center.X - terminal._f138f_.extent.Width / 2.0, new_center.Y - terminal._f138f_.extent.Height / 2.0);
								#region Update lines
								// Lines are refreshed before the insertion, whether the terminal
								// owns the line or its connected terminal does.
								foreach (_c9c_ term in terminals)
								{
									if (term.line != null)
									{
										term.line._f13a9_();
									}
									else if (term.connection != null && term.connection.line != null)
									{
										term.connection.line._f13a9_();
									}
								}
								#endregion
								// Both terminals use the same segment index, and the line keeps
								// its own colour, thickness and style.
								return line._f13c2_(this, terminal, term1, term2, index, index, line._f138f_.color, line._f138f_.thickness, line._f138f_.style);
							}
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Return version of circuit description including reference designator, if any.
		/// </summary>
		public string _f10e1_
		{
			get
			{
				string str = description;
				// With _f118a_ "=A1" and description "Pump" the result is "=A1  Pump", with two
				// spaces between.
				if (!string.IsNullOrEmpty(_f118a_))
				{
					str = _f118a_ + "  " + description;
				}
				return str;
			}
		}

		/// <summary>
		/// File passwords are not saved.
		/// </summary>
		public string password;

		public string _f118b_;

		/// <summary>
		/// Component collection; many methods iterate it without a null check, while _f1098_
		/// tolerates null.
		/// </summary>
		public _c64_._c65_<FTComponent> _f30a_;

		public _c64_._s18_ _f118c_;

		public _c64_._s1b_ _f118d_;

		public _c64_._f118f_ _f1190_;

		public List<FTComponent._c90_> _f160a_;

		private bool _f1192_;

		private bool _f1193_;

		private bool _f1194_;

		public bool _f1195_;

		public long _f1196_;

		public string _f8a6_;

		public string _f8a8_;

		public string _f8a7_;
		/// <summary>
		/// Basic unit in millimeters.
		/// </summary>
		public double _f1098_
		{
			get
			{
				if (_f30a_ == null)
					return 1;
				return _f30a_._f1098_;
			}
			set
			{
				if (_f30a_ != null) _f30a_._f1098_ = value;
			}
		}

		public _f10fb_ _f1099_;

		private _c64_._s1d_[] _f11b1_;

		private int _f275_;

		public _cb3_ _f4a4_;

		private _c64_._c72_ pending_undo_data;

		/// <summary>
		/// Register this circuit, its items and its components by ID.
		/// </summary>
		public void _f109e_(Hashtable map)
		{
			map.Add(ID, this);
			if (_f160a_ != null)
			{
				foreach (FTComponent._c90_ item in _f160a_)
				{
					item._f109e_(map, this);
				}
			}
			if (_f30a_ != null)
			{
				foreach (FTComponent component in _f30a_)
				{
					component._f109e_(map, this);
				}
			}
		}

		/// <summary>
		/// Return a map of this circuit, its items and its components by ID.
		/// </summary>
		public Hashtable _f109e_()
		{
			Hashtable map = new Hashtable(_f1184_);
			_f109e_(map);
			return map;
		}

		/// <summary>
		/// Reroute the lines attached to the terminals of the component and its sub-components.
		/// </summary>
		public void _f1197_(ArrayList dirty, SetStatusTextDelegate set_status, FTComponent comp)
		{
			// Additions stop once dirty holds 200 or more entries; a single _f13a2_ call may still
			// push it past that.
			if (dirty != null && dirty.Count < 200)
			{
				// Regions of the lines before rerouting are collected here and the rerouting pass
				// adds them afterwards, so dirty covers both positions.
				foreach (_c9c_ term in comp)
				{
					if (dirty.Count < 200 && term.connection != null && term.line != null && term.line._f138f_.point != null)
					{
						term.line._f13a2_(dirty);
					}
				}
			}
			foreach (_c9c_ term in comp)
			{
				if (term.line != null && term.connection != null && term.line._f138f_.point != null)
				{
					PointD offset = term._f163a_;
					_c9c_ other = term.connection;
					// Terminals with a line but no connection are skipped.
					PointD other_offset = other._f163a_;
					PointD end = term.line._f138f_.point[term.line._f138f_.point.Count - 1];
					// dx and dy are the difference between the two terminals' origins, each
					// corrected by its _f163a_. With term.Origin (100,50) and offset (2,0), and
					// other.Origin (80,50) with offset (0,0), dx is 18 and dy is 0.
					double dx = -offset.X + term.Origin.X - (other.Origin.X - other_offset.X);
					double dy = -offset.Y + term.Origin.Y - (other.Origin.Y - other_offset.Y);
					// The last line point is relative to the owning terminal, so it is offset by
					// term.Origin before being compared with the connected terminal's origin;
					// _f1655_ is called only when _cc1_._f1854_ returns false for them.
					end.Offset(term.Origin);
					if (!_cc1_._f1854_(end, other.Origin))
					{
						term._f1655_(term, dx, dy);
					}
				}
			}
			// The second pass handles lines owned by the connected terminal, using the same dx and
			// dy formula but comparing that line's end with this terminal's origin.
			foreach (_c9c_ term in comp)
			{
				_c9c_ other = term.connection;
				if (other != null && other.line != null && other.line._f138f_.point != null)
				{
					PointD offset = term._f163a_;
					PointD other_offset = other._f163a_;
					PointD end = other.line._f138f_.point[other.line._f138f_.point.Count - 1];
					double dx = -offset.X + term.Origin.X - (other.Origin.X - other_offset.X);
					double dy = -offset.Y + term.Origin.Y - (other.Origin.Y - other_offset.Y);
					end.Offset(other.Origin);
					if (!_cc1_._f1854_(end, term.Origin))
					{
						other._f1655_(term, dx, dy);
					}
				}
			}
			// Each owned line is refreshed, rerouted by _f1676_ around the obstacles from _f133e_,
			// and refreshed again before its new region goes into dirty.
			foreach (_c9c_ term in comp)
			{
				if (term.connection != null && term.line != null && term.line._f138f_.point != null)
				{
					term.line._f13a9_();
					List<_se_> obstacles = _f133e_(term, false);
					term._f1676_(set_status, obstacles);
					term.line._f13a9_();
					if (dirty != null && dirty.Count < 200)
					{
						term.line._f13a2_(dirty);
					}
				}
			}
			// Sub-components in _f1598_ are handled recursively with the same dirty list and
			// status callback.
			if (comp._f1598_ != null && comp._f1598_.Count > 0)
			{
				foreach (FTComponent child in comp._f1598_)
				{
					_f1197_(dirty, set_status, child);
				}
			}
		}

		/// <summary>
		/// Returns _f8a3_ when it is set; otherwise the project parent's _f10af_, or _c5b_._f8a3_
		/// when there is no project, no _f10da_ or no parent.
		/// </summary>
		public string _f119c_(_c63_ prj)
		{
			if (!_f10ae_)
			{
				return _f8a3_;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return _c5b_._f8a3_;
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return _c5b_._f8a3_;
			}
			return parent._f10af_;
		}

		/// <summary>
		/// Return the designation pattern for the given system.
		/// </summary>
		public string _f119d_(_c63_ prj, FTComponent._f15be_ system)
		{
			// _e8f_ gives fluidic and Electric gives electric, and any other system gets _f110d_;
			// _f112d_ instead uses fluidic for everything but Electric and _e90_.
			DesignationFormat format = _f119f_(prj);
			if (system == FTComponent._f15be_._e8f_)
			{
				return format.fluidic;
			}
			if (system == FTComponent._f15be_.Electric)
			{
				return format.electric;
			}
			return format._f110d_;
		}

		public _c60_ _f119e_(_c63_ prj)
		{
			// Only an inheriting format yields a parent result, via _f10b7_; otherwise, and
			// without a project or parent, the result is null.
			if (!_f10b0_.inherit)
			{
				return null;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return null;
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return null;
			}
			return parent._f10b7_();
		}

		/// <summary>
		/// Return the designation format of this circuit or the inherited one.
		/// </summary>
		public DesignationFormat _f119f_(_c63_ prj)
		{
			// A non-inheriting format is returned as this circuit's own. Otherwise the parent's
			// _f10b1_ is used, and without a project or parent a new DesignationFormat(true) is
			// created on each call.
			if (!_f10b0_.inherit)
			{
				return _f10b0_;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return new DesignationFormat(true);
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return new DesignationFormat(true);
			}
			return parent._f10b1_;
		}

		/// <summary>
		/// Tries its own _f8a8_ first, then the parent's _f10b4_(), then _c5b_._f1048_ when the
		/// project or parent is missing; _f11a1_ and _f11a2_ follow the same order for _f8a7_ and
		/// _f8a6_.
		/// </summary>
		public string _f11a0_(_c63_ prj)
		{
			if (_f8a8_ != null)
			{
				return _f8a8_;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return _c5b_._f1048_;
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return _c5b_._f1048_;
			}
			return parent._f10b4_();
		}

		public string _f11a1_(_c63_ prj)
		{
			if (_f8a7_ != null)
			{
				return _f8a7_;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return _c5b_._f1047_;
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return _c5b_._f1047_;
			}
			return parent._f10b5_();
		}

		public string _f11a2_(_c63_ prj)
		{
			if (_f8a6_ != null)
			{
				return _f8a6_;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return _c5b_._f1046_;
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return _c5b_._f1046_;
			}
			return parent._f10b6_();
		}

		/// <summary>
		/// Works like _f11a0_ for _f109a_ via _f10b8_, but the fallback without a project or parent
		/// is null; _f11a4_ and _f11a5_ do the same for _f109c_ and _f109b_.
		/// </summary>
		public string _f11a3_(_c63_ prj)
		{
			if (_f109a_ != null)
			{
				return _f109a_;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return null;
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return null;
			}
			return parent._f10b8_();
		}

		public string _f11a4_(_c63_ prj)
		{
			if (_f109c_ != null)
			{
				return _f109c_;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return null;
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return null;
			}
			return parent._f10b9_();
		}

		public string _f11a5_(_c63_ prj)
		{
			if (_f109b_ != null)
			{
				return _f109b_;
			}
			if (prj == null || prj._f10da_ == null)
			{
				return null;
			}
			_c60_ parent = prj._f10da_._f10d6_(this);
			if (parent == null)
			{
				return null;
			}
			return parent._f10ba_();
		}

		/// <summary>
		/// Scales every component by the new unit over the old one and refreshes its
		/// single-terminal corner points; an old unit of 5 and a new one of 2.5 give scale 0.5.
		/// Returns false and changes nothing when comps is null or _cc1_._f1854_ reports the units
		/// as equal.
		/// </summary>
		public static bool _f11a6_(_c64_._c65_<FTComponent> comps, double new_basic_unit, double old_basic_unit_x)
		{
			if (comps != null && !_cc1_._f1854_(new_basic_unit, old_basic_unit_x))
			{
				double scale = new_basic_unit / old_basic_unit_x;
				foreach (FTComponent component in comps)
				{
					component._f138f_._f1405_(scale, false);
					component._f114a_();
				}
				return true;
			}
			return false;
		}

		public bool _f11a6_(double new_basic_unit)
		{
            if (!_cc1_._f1854_(new_basic_unit, _f1098_))
			{
				// Components are scaled with the current unit before _f1098_ is overwritten;
				// swapping these steps would compare the new unit with itself and leave the
				// components unscaled.
				if (_f30a_ != null)
				{
					_c64_._f11a6_(_f30a_, new_basic_unit, _f1098_);
				}
				_f1098_ = new_basic_unit;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Update texts from parts list using given language.
		/// </summary>
		public void _f3af_(List<_cda_._cdd_> _f7c0_, string lang)
		{
			if (_f7c0_ != null)
			{
				// The change result is discarded; _f10c1_ runs whenever a parts list is given.
				_c64_._f11a7_(this._f30a_, _f7c0_, lang, null);
				_f10c1_();
			}
		}

		/// <summary>
		/// Update texts from parts list using given language.
		/// </summary>
		public static bool _f11a7_(_c64_._c65_<FTComponent> comps, List<_cda_._cdd_> _f7c0_, string lang, BackgroundWorker worker)
		{
			if (_f7c0_ == null || _f7c0_.Count < 1 || string.IsNullOrEmpty(lang))
			{
				return false;
			}
			bool result = false;
			try
			{
				// Parts are indexed by _f1b2c_; a repeated key is reported and the first part is
				// kept.
				Dictionary<string, _cda_._cdd_> dictionary = new Dictionary<string, _cda_._cdd_>(_f7c0_.Count);
				foreach (_cda_._cdd_ part in _f7c0_)
				{
					if (!dictionary.ContainsKey(part._f1b2c_))
					{
						dictionary.Add(part._f1b2c_, part);
					}
					else
					{
						_cc4_.Error("map.ContainsKey(_f6ef_._f1b2c_)");
					}
				}
				foreach (FTComponent comp in comps)
				{
					// Cancelling returns false even if some components were already changed.
					if (worker != null && worker.CancellationPending)
					{
						return false;
					}
					if (comp._f1368_.description != null)
					{
						comp._f1368_.description = _c5b_._f105f_(comp._f1368_.description.Trim(), lang);
					}
					if (comp._f1368_.part_nr != null && comp._f1368_.part_nr.Length > 0)
					{
						if (dictionary.ContainsKey(comp._f1368_.part_nr))
						{
							// A clone taken before the edits lets _cc1_._f185a_ compare the old
							// and new state to decide result.
							FTComponent original = comp.Clone(false, false, true);
							// With _f9e5_ null, attributes are written with values from the part
							// and translated labels. Otherwise _f15f6_ receives only each key and
							// its translated label, so no part values are passed. The _f1818_
							// attribute is touched only if the component already has it.
							if (comp._f1368_._f9e5_ == null)
							{
								_cda_._cdd_ part = dictionary[comp._f1368_.part_nr];
								comp._f1368_._f15f5_(_cbf_._f1808_, _c5b_._f105f_(_cbf_._f1808_, lang), part._f1b2c_, "");
								comp._f1368_._f15f5_(_cbf_._f1807_, _c5b_._f105f_(_cbf_._f1807_, lang), part.sym, "");
								if (comp._f1368_.GetAttribute(_cbf_._f1818_) != null)
								{
									comp._f1368_._f15f5_(_cbf_._f1818_, _c5b_._f105f_(_cbf_._f1818_, lang), _cc2_.Price(part._f1b2e_, _c5b_._f105f_("~DKIOnRequest", lang)), "");
								}
								comp._f1368_._f15f5_(_cbf_._f180a_, _c5b_._f105f_(_cbf_._f180a_, lang), part.type, "");
								comp._f1368_._f15f5_(_cbf_._f180e_, _c5b_._f105f_(_cbf_._f180e_, lang), part._faef_.ToString(), "");
								comp._f1368_._f15f5_(_cbf_._f180f_, _c5b_._f105f_(_cbf_._f180f_, lang), part._faec_, "");
								comp._f1368_._f15f5_(_cbf_._f1810_, _c5b_._f105f_(_cbf_._f1810_, lang), part._faed_, "");
								comp._f1368_._f15f5_(_cbf_._f1811_, _c5b_._f105f_(_cbf_._f1811_, lang), part._faee_, "");
							}
							else
							{
								comp._f1368_._f15f6_(_cbf_._f1808_, _c5b_._f105f_(_cbf_._f1808_, lang));
								comp._f1368_._f15f6_(_cbf_._f1807_, _c5b_._f105f_(_cbf_._f1807_, lang));
								if (comp._f1368_.GetAttribute(_cbf_._f1818_) != null)
								{
									comp._f1368_._f15f6_(_cbf_._f1818_, _c5b_._f105f_(_cbf_._f1818_, lang));
								}
								comp._f1368_._f15f6_(_cbf_._f180a_, _c5b_._f105f_(_cbf_._f180a_, lang));
								comp._f1368_._f15f6_(_cbf_._f180e_, _c5b_._f105f_(_cbf_._f180e_, lang));
								comp._f1368_._f15f6_(_cbf_._f180f_, _c5b_._f105f_(_cbf_._f180f_, lang));
								comp._f1368_._f15f6_(_cbf_._f1810_, _c5b_._f105f_(_cbf_._f1810_, lang));
								comp._f1368_._f15f6_(_cbf_._f1811_, _c5b_._f105f_(_cbf_._f1811_, lang));
							}
							if (!_cc1_._f185a_(comp, original))
							{
								result = true;
							}
						}
						else
						{
							_cc4_.Error("!map.ContainsKey(comp._f1368_.part_nr)");
						}
					}
				}
			}
			catch
			{
			}
			try
			{
				foreach (FTComponent component in comps)
				{
					// In the second pass, only layer-0 components are translated, and only if
					// their _f1562_ is not flagged _f1435_ and the first text in _f1232_ or
					// _f1428_ starts with "~".
					if (component._f138f_.layer != 0 || component._f138f_._f1562_ == null || component._f138f_._f1562_._f1435_ || ((component._f138f_._f1562_._f1232_ == null || component._f138f_._f1562_._f1232_.Length <= 0 || !component._f138f_._f1562_._f1232_[0].StartsWith("~")) && (component._f138f_._f1562_._f1428_ == null || component._f138f_._f1562_._f1428_.Length <= 0 || !component._f138f_._f1562_._f1428_[0].StartsWith("~"))))
					{
						continue;
					}
					// _f1428_ keeps the untranslated keys and is copied from _f1232_ when missing.
					// Storing the keys lets a later call in another language translate from them
					// rather than from text that is already translated. Example: keys "~Label" and
					// "P1" give a translated first text and "P1" unchanged.
					string[] keys = component._f138f_._f1562_._f1428_;
					if (keys == null)
					{
						keys = (string[])component._f138f_._f1562_._f1232_.Clone();
					}
					string[] texts = new string[keys.Length];
					bool changed = false;
					for (int i = 0; i < keys.Length; i++)
					{
						string key = keys[i];
						if (key == null)
						{
							key = "";
						}
						string translated = key;
						if (translated.StartsWith("~"))
						{
							translated = _c5b_._f105f_(translated, lang);
						}
						texts[i] = translated;
						if (component._f138f_._f1562_._f1232_[i] != translated)
						{
							changed = true;
						}
					}
					// Texts and keys are stored, and _f13f8_ is called when _f1424_ is set, only
					// if at least one text differs.
					if (changed)
					{
						component._f138f_._f1562_._f1232_ = texts;
						component._f138f_._f1562_._f1428_ = keys;
						result = true;
						if (component._f138f_._f1562_._f1424_)
						{
							component._f138f_._f13f8_();
						}
					}
				}
			}
			catch
			{
			}
			return result;
		}

        public int _f11b4_
        {
            get
            {
                return this._f275_;
            }
        }

        public int _f11b5_
        {
            get
            {
                return this._f11b3_;
            }
        }
    }
}
