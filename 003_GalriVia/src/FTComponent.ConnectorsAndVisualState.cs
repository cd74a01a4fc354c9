using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalriVia
{
	public partial class FTComponent : _c84_, IEnumerable
	{
		/// <summary>
		/// Propagates the state to the mother component, the menu connector components and the
		/// components hung off each connector; sub components of a subcircuit are not reached.
		/// </summary>
		public void _f1390_(_c87_.State new_state)
		{
			_f138f_.state = new_state;
			if (_f1369_ != null)
				_f1369_._f15b3_(new_state);
			foreach (_c90_ menuCon in _f15bd_)
				if (menuCon._f1595_ != null)
					menuCon._f1595_._f138f_.state = new_state;
			foreach (_c9c_ con in this)
				if (con._f1625_ != null)
					con._f1625_._f15b3_(new_state);
		}
		/// <summary>
		/// Returns all components that are visually represented at the level of this component.
		/// This includes the mother component in subcircuits!
		/// Does not include subcomponents in subcircuits. (See also _f1611_ for that.)
		/// </summary>
		/// <returns>A list of the components.</returns>
		public _c64_._c65_<FTComponent> _f1610_()
		{
			_c64_._c65_<FTComponent> sum = new _c64_._c65_<FTComponent>();
			if (_f1369_ != null)
				sum.Add(_f1369_);
			foreach (_c90_ menuCon in _f15bd_)
				if (menuCon._f1595_ != null)
					sum.Add(menuCon._f1595_);
			foreach (_c9c_ con in this)
				if (con._f1625_ != null)
					sum.Add(con._f1625_);
			return sum;
		}
		/// <summary>
		/// Returns the whole tree down from this component. Including the mother component
		/// in subcircuits.
		/// </summary>
		/// <returns>A list of all components that are visually represented.</returns>
		public _c64_._c65_<FTComponent> _f1611_()
		{
			_c64_._c65_<FTComponent> sum = new _c64_._c65_<FTComponent>();
			if (_f1369_ != null)
				sum.Add(_f1369_);
			foreach (_c90_ menuCon in _f15bd_)
				if (menuCon._f1595_ != null)
					sum.Add(menuCon._f1595_);
			foreach (_c9c_ con in this)
				if (con._f1625_ != null)
					sum.Add(con._f1625_);
			if (_f1598_ != null)
			{
				foreach (FTComponent comp in _f1598_)
					sum.AddRange(comp._f1611_());
			}
			return sum;
		}

		/// <summary>
		/// Makes a clone of the current FTComponent.
		/// </summary>
		/// <param name="copy_primitives">If true, the layout data gets copied.</param>
		/// <param name="new_id">If true, the new component gets a new id.</param>
		/// <param name="copy_params">If true, the parameters also get copied. Hence you can do a complete deep copy of an FTComponent.</param>
		/// <returns>The new FTComponent.</returns>
		public FTComponent Clone(bool copy_primitives, bool new_id, bool copy_params)
		{
			// A shallow copy: every field not replaced below stays shared with the original,
			// including everything under copy_params when it is false.
			FTComponent component = (FTComponent) MemberwiseClone();
			if (new_id)
				component.ID = _c5b_._f1067_;
			component._f15cf_ = _f15cf_.Clone();
			component._f138f_ = _f138f_.Clone(copy_primitives, new_id);
			if (copy_params)
			{
				component._f1368_ = _f1368_.Clone(new_id);
				component._f1606_ = _f1606_.Clone();
				if (_e68_ != null)
					component._e68_ = _e68_.Clone();
				if (_e69_ != null)
					component._e69_ = _e69_.Clone();
				if (_e70_ != null)
					component._e70_ = _e70_.Clone();
				if (_e6f_ != null)
					component._e6f_ = _e6f_.Clone();
				if (_f160a_ != null)
				{
					component._f160a_ = new List<_c90_>(_f160a_.Count);

					foreach (_c90_ menuCon in _f160a_)
						component._f160a_.Add(menuCon.Clone(new_id));
				}
				if (_f1607_ != null) // remodeling parameters
					component._f1607_ = _f1607_.Clone();
			}
			// Links the clone and this component to each other in _f13ca_, overwriting any earlier
			// link this component held.
			_f13ca_ = component;
			component._f13ca_ = this;

			// MemberwiseClone shares references, so connectors reached through the clone are
			// repointed to it; the same objects may also be reached from the original, which is
			// why the layer data is cloned first.
			foreach (_c9c_ come in component)
				come.component = component;

			return component;
		}
		/// <summary>
		/// Returns the count of connectors (including inherited ones from the symbol level).
		/// </summary>
		/// <value>An int specifying the count.</value>
		public int _f1612_
		{
			get
			{
				int i = 0;
				foreach (_c9c_ several in this)
					i++;
				return i;
			}
		}

		/// <summary>
		/// Attaches the connector to the given layer only if that layer belongs to this visual; any
		/// exception yields false.
		/// </summary>
		public bool _f152f_(_c87_._c89_ layer, _c9c_ con)
		{
			try
			{
				foreach (_c87_._c89_ layer_tmp in _f138f_.Layers)
					if (layer_tmp == layer)
						if (layer._f152f_(con))
						{
							con.component = this;
							return true;
						}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Removes the connector from its layer's array, clearing the peer's back link first; an
		/// empty result array is set to null rather than a zero-length array.
		/// </summary>
		public bool _f1613_(_c9c_ con)
		{
			try
			{
				_c87_._c89_ layer = con.layer;
				if (con.connection != null)
					con.connection.connection = null;
				if (layer._f150a_ != null)
				{
					ArrayList list = new ArrayList(layer._f150a_.Length);
					list.AddRange(layer._f150a_);

					list.Remove(con);

					if (list.Count == 0)
						layer._f150a_ = null;
					else
					{
						layer._f150a_ = new _c9c_[list.Count];
						list.CopyTo(layer._f150a_);
					}
					list = null;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the first connector flagged as special output, or null if no such connector
		/// is found.
		/// </summary>
		/// <returns>The special connector or null.</returns>
		public _c9c_ _f1615_()
		{
			foreach (_c9c_ come in this)
				if (come._f162b_)
					return come;
			return null;
		}
		/// <summary>
		/// Returns all connectors flagged as special output.
		/// </summary>
		/// <returns>The list of special connectors.</returns>
		public List<_c9c_> _f1616_()
		{
			List<_c9c_> list = new List<_c9c_>();
			foreach (_c9c_ come in this)
				if (come._f162b_)
					list.Add(come);
			return list;
		}
		/// <summary>
		/// Returns all connected inputs and outputs of this component.
		/// </summary>
		/// <returns>The list of connected connectors.</returns>
		public List<_c9c_> _f1617_()
		{
			List<_c9c_> list = new List<_c9c_>();
			foreach (_c9c_ come in this)
				if (come.connection != null)
					list.Add(come);
			return list;
		}
		/// <summary>
		/// Returns the connectors sorted with the _c64_._c75_ comparer. When normal_position is
		/// true, sorting happens at rotation 0 and scale 1 so the order does not depend on how the
		/// symbol is currently turned or flipped.
		/// </summary>
		public _c9c_[] _f1618_(bool list_also_virtual_inherited_cons, bool normal_position)
		{
			// first remember the old position...
			double rotation = _f138f_.rotation;
			double scale_x = _f138f_._f18f_;
			double scale_y = _f138f_._f190_;
			if (normal_position)
			{
				_f138f_.rotation = 0;
				_f138f_._f18f_ = _f138f_._f190_ = 1; // reset all and sort by normal position.
			}

			List<_c9c_> list = new List<_c9c_>();
			// A failure while listing or sorting is swallowed so the saved rotation and scale are
			// always restored below; the result may then be partial or unsorted.
			try
			{
				foreach (_c9c_ come in this)
					if (list_also_virtual_inherited_cons || come._f1624_ == null || !come._f1624_._f161f_) // list them or only list those which are not virtual inherited
						list.Add(come);
				list.Sort(new _c64_._c75_());
			}
			catch
			{
			}

			if (normal_position) // ...and restore
			{
				_f138f_.rotation = rotation;
				_f138f_._f18f_ = scale_x;
				_f138f_._f190_ = scale_y;
			}

			return list.ToArray();
		}

		/// <summary>
		/// Returns the connector with the given name in the form "layer.connector",
		/// or null if there is no such connector.
		/// </summary>
		/// <param name="name">The name of the connector.</param>
		/// <returns>The connector or null.</returns>
		public _c9c_ _f1619_(string name)
		{
			string[] names = name.Split('.');
			if (names.Length == 2)
			{
				string layer_name = names[0];
				string con_name = names[1];
				foreach (_c87_._c89_ layer in _f138f_.Layers)
				{
					if (layer._f150a_ == null)
						continue;
					if (layer.name != layer_name)
						continue;
					foreach (_c9c_ con in layer._f150a_)
						if (con.name == con_name)
							return con;
				}
			}
			return null;
		}

        /// <summary>
        /// Returns a connector with MoGateMapping == _f161b_ or null if not found.
        /// </summary>
        /// <param name="_f161b_">The mo gate mapping to find in a connector as string.</param>
        /// <returns>The found connector or null.</returns>
        public _c9c_ _f161c_(string _f161b_)
		{
			foreach (_c9c_ con in this)
				if (con.MoGateMapping == _f161b_)
					return con;
			return null;
		}

        /// <summary>
        /// Returns the virtual connector (a connector where _f1624_ != null and _f1624_._f161f_ is set) or null if not found.
        /// </summary>
        /// <returns>The connector or null.</returns>
        public _c9c_ _f161d_()
		{
			foreach (_c9c_ con in this)
				if (con._f1624_ != null && con._f1624_._f161f_)
					return con;
			return null;
		}

		#region nested class _c87_ (visual)
		public partial class _c87_
		{
			public const int _f13eb_ = 18;
			/// <summary>
			/// A subvisual is actually accessed by its islands.
			/// </summary>
			public ArrayList _f13db_; // list of type '_c87_'.
			public _c87_ _f13dc_;
			public PointD origin; // top left corner of frame.
			public PointD _f13dd_; // backup of origin for moving.
			public _sd_ extent; // width and height of frame.
			public _sd_ _f13de_; // backup of extent for resizing.
			private _se_ _f13e3_; // update rectangle
			public ArrayList _f13e4_;
			public double rotation; // zero means no rotation.
			// tmp
			public double _f13e7_; // for resizing, rotating, and moving, this holds the tmp rotation (never saved)
			// end tmp
			public double _f18f_ = 1; // for flipping (and overall xscaling).
			public double _f190_ = 1; // for flipping (and overall yscaling).
			public double _f13e5_ = 1; // backup for flipping restoring when move/resize reset
			public double _f13e6_ = 1; // backup for flipping restoring when move/resize reset
			public bool _f13e8_;
			public bool ver_flipped; // for vertical flipping.
			public bool _f13ea_;
			public State state;
			public State _f1380_;
			public Color color = Color.Transparent; // fill color
			// visibility flags
			public bool visible = true;
			public bool _f13e9_ = true;
			public bool _f13ec_;
			public int _f13ed_;
			// layer
			public int layer = 1;
			public _f13f2_ _f89c_;
			public _f13f0_ _f13f1_ = _f13f0_.Symbols;
			private int _f1383_ = 0; // temporary visual states for e.g. hilight, flipped, masked, etc.

			public _c89_[] Layers; // the body of the visual (a visual may consist of more than one layer).
			public FTComponent._c87_._c88_ _f1562_; // the text part (null == no text)
			/// <summary>
			/// Walks up the _f13dc_ chain to the topmost visual; a cycle in that chain would
			/// recurse without end.
			/// </summary>
			public FTComponent._c87_ _f13df_()
			{
				if (_f13dc_ == null)
					return this;
				return _f13dc_._f13df_();
			}
			public PointD center
			{
				get
				{
					return new PointD(origin.X + extent.Width / 2, origin.Y + extent.Height / 2);
				}
			}
			// for dynamic move/reloc
			public PointD _f13e0_
			{
				get
				{
					return new PointD(_f13dd_.X + _f13de_.Width / 2, _f13dd_.Y + _f13de_.Height / 2);
				}
			}
			/// <summary>
			/// Snapshots origin, extent, flip scales, state, rotation and layer references before
			/// an interactive move, resize or rotate, so _f13e2_ can undo it; both must cover the
			/// same fields.
			/// </summary>
			public void _f13e1_()
			{
				_f13dd_ = origin;
				_f13de_ = extent;
				// flip backup
				_f13e5_ = _f18f_;
				_f13e6_ = _f190_;
				_f1380_ = state;
				_f13e7_ = rotation;
				foreach (_c89_ layer in Layers)
				{
					layer._f150c_ = layer.reference_x; // remember reference_x
					layer.reference_y_before_move = layer.reference_y;
					if (layer._f150a_ != null)
					{
						foreach (_c9c_ c in layer._f150a_)
						{
							c._f138f_._f1380_ = c._f138f_.state;
							if (c.line != null && c.line._f138f_.point != null) // check if its a complete line
							{
								c.line._f138f_._f137f_ = c.line._f138f_._f843_;
								c.line._f138f_._f1380_ = c.line._f138f_.state;
								// Caches cos and sin of a complete line now so dragging does not
								// recompute them per step.
								c.line._f13c9_(); // get cos and sin to save computing time later
							}
						}
					}
				}
			}
			
			/// <summary>
			/// Restores everything saved by _f13e1_; it is only meaningful after that has been
			/// called at least once.
			/// </summary>
			public void _f13e2_()
			{
				extent = _f13de_;
				origin = _f13dd_;
				// restore flip states
				_f18f_ = _f13e5_;
				_f190_ = _f13e6_;
				// and rotation
				rotation = _f13e7_;
				foreach (_c89_ layer in Layers)
				{
					layer.reference_x = layer._f150c_;
					layer.reference_y = layer.reference_y_before_move;
					if (layer._f150a_ != null)
						foreach (_c9c_ c in layer._f150a_)
							if (c.line != null && c.line._f138f_.point != null) // check if its a complete line
								c.line._f13c8_(); // restore cos and sin.
				}
			}

			/// <summary>
			/// Matches the enum name exactly and case-sensitively; an unknown string falls back to
			/// Regular, and a combined style string such as "Bold, Italic" never matches.
			/// </summary>
			public static FontStyle _f13f3_(string font_str)
			{
				foreach (FontStyle style in Enum.GetValues(typeof(FontStyle)))
					if (style.ToString() == font_str)
						return style;
				return FontStyle.Regular;
			}

			public static _f13ee_ _f13f4_(string adj_str)
			{
				foreach (_f13ee_ adj in Enum.GetValues(typeof(_f13ee_)))
					if (adj.ToString() == adj_str)
						return adj;
				return _f13ee_.None;
			}

			public static _f13ef_ _f13f5_(string adj_str)
			{
				foreach (_f13ef_ adj in Enum.GetValues(typeof(_f13ef_)))
					if (adj.ToString() == adj_str)
						return adj;
				return _f13ef_.None;
			}

			/// <summary>
			/// ADJ_TOP and other values without a horizontal meaning map to Center.
			/// </summary>
			private static _f13ee_ _f13f6_(_f17b7_ adj)
			{
				_f13ee_ result = _f13ee_.Center;
				if (adj == _f17b7_.ADJ_LEFT)
					result = _f13ee_.Left;
				if (adj == _f17b7_.ADJ_RIGHT)
					result = _f13ee_.Right;
				if (adj == _f17b7_.ADJ_CENTER)
					result = _f13ee_.Center;
				return result;
			}

			private static _f13ef_ _f13f7_(_f17b7_ adj)
			{
				_f13ef_ result = _f13ef_.Center;
				if (adj == _f17b7_.ADJ_TOP)
					result = _f13ef_.Top;
				if (adj == _f17b7_.ADJ_BASELINE)
					result = _f13ef_.Baseline;
				if (adj == _f17b7_.ADJ_BOTTOM)
					result = _f13ef_.Bottom;
				return result;
			}

			/// <summary>
			/// Retrieves the extents (origin+extent) of the visual. For visuals with a text part
			/// the origin is compensated by the text alignment and the extent is taken from the text.
			/// </summary>
			/// <returns>A _se_ object.</returns>
			public _se_ _f13f8_()
			{
				if (_f1562_ == null) // fast version
					return new _se_(origin, extent);
				else
				{
					try
					{
						PointD org = origin;
						double scaleX = _f18f_;
						double scaleY = _f190_;
						// get the base visuals' center
						double cx = origin.X;
						double cy = origin.Y;
						double cx_c = cx + extent.Width / 2;
						double cy_c = cy + extent.Height / 2;
                        // get the text visuals' center.
						_se_ tmp = _f1562_._f143d_(org);
						double tx_c = cx + tmp.Width / 2;
						double ty_c = cy + tmp.Height / 2;
						// calculate new text position
						// compensate height
						double ty_n = 0, ty_i = 0; // new text y position
						// Text alignment decides which point of the frame (n) and of the text box
						// (i) must coincide; with Baseline or None both stay 0 on that axis.
						if (_f1562_._f1432_ == FTComponent._c87_._f13ef_.Center)
						{
							ty_n = cy_c;
							ty_i = ty_c;
						}
						else if (_f1562_._f1432_ == FTComponent._c87_._f13ef_.Top)
						{
							ty_n = cy + cy_c - extent.Height / 2 * scaleY;
							ty_i = cy + ty_c - tmp.Height / 2 * scaleY;
						}
						else if (_f1562_._f1432_ == FTComponent._c87_._f13ef_.Bottom)
						{
							ty_n = (cy) + cy_c + extent.Height / 2 * scaleY;
							ty_i = (cy) + ty_c + tmp.Height / 2 * scaleY;
						}
						double tx_n = 0, tx_i = 0;
						if (_f1562_._f1431_ == FTComponent._c87_._f13ee_.Center)
						{
							tx_n = cx_c;
							tx_i = tx_c;
						}
						else if (_f1562_._f1431_ == FTComponent._c87_._f13ee_.Right)
						{
							tx_n = (cx) + cx_c + extent.Width / 2 * scaleX;
							tx_i = (cx) + tx_c + tmp.Width / 2 * scaleX;
						}
						else if (_f1562_._f1431_ == FTComponent._c87_._f13ee_.Left)
						{
							tx_n = (cx) + cx_c - extent.Width / 2 * scaleX;
							tx_i = (cx) + tx_c - tmp.Width  / 2 * scaleX;
						}
						// Without rotation the origin simply shifts by the difference between the
						// aligned text point and the aligned frame point; otherwise both points
						// are rotated about their own centers before the difference is taken.
						if (_cc1_._f1855_(rotation))
						{
							origin.X -= tx_i - tx_n;
							origin.Y -= ty_i - ty_n;
						}
						else
						{
							double x0 = _c84_._f13d4_(1, rotation, tx_n - cx_c, ty_n - cy_c) + cx_c;
							double y0 = _c84_._f13d4_(0, rotation, tx_n - cx_c, ty_n - cy_c) + cy_c;
							double x1 = _c84_._f13d4_(1, rotation, tx_i - tx_c, ty_i - ty_c) + tx_c;
							double y1 = _c84_._f13d4_(0, rotation, tx_i - tx_c, ty_i - ty_c) + ty_c;
							origin.X -= x1 - x0;
							origin.Y -= y1 - y0;
						}
						// From here on the visual's extent is the text's extent, not the original
						// frame's.
						extent.Height = tmp.Height; // store text extents into visual
						extent.Width = tmp.Width;
					}
					catch
					{
					}
					return new _se_(origin, extent);
				}
			}
			/// <summary>
			/// Compensates the origin of the visual for the given text extent and stores
			/// that extent into the visual.
			/// </summary>
			/// <param name="_f362_">The text extent.</param>
			/// <returns>A _se_ object.</returns>
			public _se_ _f1403_(_se_ _f362_)
			{
				// compensate base visual extent (for visuals with texts)
				double scaleX = _f18f_;
				double scaleY = _f190_;
				// get the base visuals' center
				double cx = origin.X;
				double cy = origin.Y;
				double cx_c = cx + extent.Width / 2;
				double cy_c = cy + extent.Height / 2;
				// get the text visuals' center.
				double tx_c = cx + _f362_.Width / 2;
				double ty_c = cy + _f362_.Height / 2;
				// calculate new text position
				// compensate height
				double ty_n = 0, ty_i = 0; // new text y position
				bool above_below = false;
				try
				{
					// Any exception while checking the tables, for example _f1562_ being null,
					// falls back to top alignment.
					if (_f1562_._f142e_ != null && _f1562_._f142e_._f67e_)
						above_below = true;
					else if (_f1562_._f1430_ != null && _f1562_._f1430_._f67e_)
						above_below = true;
					else if (_f1562_._f142f_ != null && _f1562_._f142f_._f67e_)
						above_below = true;
					else if (_f1562_.SwitchingElementsTable != null && _f1562_.SwitchingElementsTable._f67e_)
						above_below = true;
				}
				catch
				{
					above_below = false;
				}
				// A set _f67e_ flag on any attached table aligns the text at the bottom instead of
				// the top; _f67d_ does the same for right instead of left.
				if (above_below) // swapped
				{
					ty_n = (cy) + cy_c + extent.Height / 2 * scaleY;
					ty_i = (cy) + ty_c + _f362_.Height / 2 * scaleY;
				}
				else
				{
					ty_n = (cy) + cy_c - extent.Height / 2 * scaleY;
					ty_i = (cy) + ty_c - _f362_.Height / 2 * scaleY;
				}

				double tx_n = 0, tx_i = 0;
				bool left_right = false;
				try
				{
					if (_f1562_._f142e_ != null && _f1562_._f142e_._f67d_)
						left_right = true;
					else if (_f1562_._f1430_ != null && _f1562_._f1430_._f67d_)
						left_right = true;
					else if (_f1562_._f142f_ != null && _f1562_._f142f_._f67d_)
						left_right = true;
					else if (_f1562_.SwitchingElementsTable != null && _f1562_.SwitchingElementsTable._f67d_)
						left_right = true;
				}
				catch
				{
					left_right = false;
				}
				if (left_right) // swapped
				{
					tx_n = (cx) + cx_c + extent.Width / 2 * scaleX;
					tx_i = (cx) + tx_c + _f362_.Width / 2 * scaleX;
				}
				else
				{
					tx_n = (cx) + cx_c - extent.Width / 2 * scaleX;
					tx_i = (cx) + tx_c - _f362_.Width / 2 * scaleX;
				}
				if (_cc1_._f1855_(rotation))
				{
					origin.X -= tx_i - tx_n;
					origin.Y -= ty_i - ty_n;
				}
				else
				{
					double x0 = _c84_._f13d4_(1, rotation, tx_n - cx_c, ty_n - cy_c) + cx_c;
					double y0 = _c84_._f13d4_(0, rotation, tx_n - cx_c, ty_n - cy_c) + cy_c;
					double x1 = _c84_._f13d4_(1, rotation, tx_i - tx_c, ty_i - ty_c) + tx_c;
					double y1 = _c84_._f13d4_(0, rotation, tx_i - tx_c, ty_i - ty_c) + ty_c;
					origin.X -= x1 - x0;
					origin.Y -= y1 - y0;
				}
				extent.Width = _f362_.Width; // store text extents into visual
				extent.Height  = _f362_.Height;

				return new _se_(origin, extent);
			}

			/// <summary>
			/// True only when all bits of the given state are set; the array overload is true when
			/// any one state matches.
			/// </summary>
			public bool _f1384_(_f1381_ state)
			{
				return (_f1383_ & (int) state) == (int) state;
			}
			public bool _f1384_(_f1381_[] states)
			{
				foreach (_f1381_ state in states)
					if (_f1384_(state))
						return true;
				return false;
			}
			public void _f1385_(_f1381_ state)
			{
				_f1383_ |= (int) state;
			}
			public void _f1386_(_f1381_ state)
			{
				_f1383_ &= ~(int) state;
			}
			/// <summary>
			/// Clears every temporary visual state at once.
			/// </summary>
			public void _f1387_()
			{
				_f1383_ = 0;
			}

			public _c87_()
			{
				Layers = new _c89_[0];
			}
			public _c89_ _f1404_(string name)
			{
				_c89_ layer = new _c89_();
				layer.name = name;
				if (Layers == null)
				{
					Layers = new _c89_[1];
					Layers[0] = layer;
				}
				else
				{
					_c89_[] tmp = new _c89_[Layers.Length + 1];
					Layers.CopyTo(tmp, 0);
					Layers = tmp;
					Layers[Layers.Length - 1] = layer;
				}
				return layer;
			}
			/// <summary>
			/// Scales layers, text and the frame by the same factor; the backups are scaled too so
			/// a later restore stays consistent, but the flip and rotation values are not touched.
			/// </summary>
			public void _f1405_(double scale, bool scale_font_size)
			{

				if (Layers != null)
				{
					foreach (_c89_ layer in Layers)
						layer._f1533_(scale); // prim type specific scaling
				}

				if (_f1562_ != null)
				{
					if (scale_font_size)
						_f1562_.height *= scale; // really scale font					
					_f1562_._f1426_();
				}

				origin.X *= scale;
				origin.Y *= scale;
				extent.Width *= scale;
				extent.Height *= scale;
				_f13de_ = extent; // update backups
				_f13dd_.X *= scale;
				_f13dd_.Y *= scale;
			}

			/// <summary>
			/// Moves this visual and, recursively, every sub visual by the same offset; layer
			/// primitives are not moved here.
			/// </summary>
			public void _f1406_(double _f1bd_, double _f1c5_)
			{
				origin.X += _f1bd_;
				origin.Y += _f1c5_;
				if (_f13db_ != null) // recurse to all sub visuals
					foreach (_c87_ sub in _f13db_)
						sub._f1406_(_f1bd_, _f1c5_);
			}
			/// <summary>
			/// Layer names match ignoring case, unlike connector names.
			/// </summary>
			public _c89_ _f1407_(string name)
			{
				if (Layers != null)
					foreach (_c89_ layer in Layers)
						if (layer.name.Equals(name, StringComparison.OrdinalIgnoreCase))
							return layer;
				return null;
			}
			/// <summary>
			/// Removes only the first layer equal to del_layer; returns false when it is not found.
			/// </summary>
			public bool _f1408_(_c89_ del_layer)
			{
				if (Layers != null)
				{
					int del_i = -1;
					for (int i = 0; i < Layers.Length; i++)
						if (Layers[i].Equals(del_layer))
						{
							del_i = i;
							break;
						}
					if (del_i >= 0) // delete that layer
					{
						_c89_[] new_layers = new _c89_[Layers.Length - 1];
						int cp = 0;
						for (int i = 0; i < Layers.Length; i++)
						{
							if (i == del_i)
								continue;
							new_layers[cp++] = Layers[i];
						}
						Layers = new_layers;
						return true;
					}
				}
				return false;
			}
			/// <summary>
			/// Does nothing for text visuals. With flip_y the y values are mirrored about 0 and
			/// then shifted down by the offset, for example y1 = 3 and offset 5 gives -8.
			/// </summary>
			public void _f140a_(double _f1bd_, double _f1c5_, bool flip_y)
			{
				if (_f1562_ != null)
					return;
				_c89_._s1f_[] prim2;
				foreach (_c89_ layer in Layers)
				{
					prim2 = new _c89_._s1f_[layer._f1523_];
					int cp = 0; // temp counter
					foreach (_c89_._s1f_ prim in layer._f1525_)
					{
						prim2[cp] = prim.Clone();

						switch (prim._f1455_)
						{
							case _c89_._s1f_._f144e_.Line:
								prim2[cp].x1 += _f1bd_;
								if (flip_y)
									prim2[cp].y1 = -prim2[cp].y1 - _f1c5_;
								else
									prim2[cp].y1 += _f1c5_;
								prim2[cp].x2 += _f1bd_;
								if (flip_y)
									prim2[cp].y2 = -prim2[cp].y2 - _f1c5_;
								else
									prim2[cp].y2 += _f1c5_;
								break;
							case _c89_._s1f_._f144e_.Text:
								prim2[cp].x1 += _f1bd_;
								if (flip_y)
								{
									// A flipped text keeps its box in place by subtracting its
									// height, and swaps top and bottom alignment to match.
									prim2[cp].y1 = -prim2[cp].y1 -
										prim2[cp].h - _f1c5_;
									if (prim2[cp]._f1432_ == FTComponent._c87_._f13ef_.Top)
										prim2[cp]._f1432_ = FTComponent._c87_._f13ef_.Bottom;
									else if (prim2[cp]._f1432_ == FTComponent._c87_._f13ef_.Bottom)
										prim2[cp]._f1432_ = FTComponent._c87_._f13ef_.Top;
								}
								else
									prim2[cp].y1 += _f1c5_;
								break;
							case _c89_._s1f_._f144e_.Rectangle:
							case _c89_._s1f_._f144e_._e83_:
							case _c89_._s1f_._f144e_.Circle:
							case _c89_._s1f_._f144e_.Arc:
							case _c89_._s1f_._f144e_.Ellipse:
							case _c89_._s1f_._f144e_._e84_:
							case _c89_._s1f_._f144e_.Marker:
								// same as origins
								prim2[cp].x1 += _f1bd_;
								if (flip_y)
									prim2[cp].y1 = -prim2[cp].y1 - _f1c5_;
								else
									prim2[cp].y1 += _f1c5_;
								break;
							case _c89_._s1f_._f144e_._e82_:
								for (int i = 0; i < prim2[cp]._f1458_.Length; i++)
								{
									prim2[cp]._f1458_[i] += _f1bd_;
									if (flip_y)
										prim2[cp]._f1459_[i] = -prim2[cp]._f1459_[i] - _f1c5_;
									else
										prim2[cp]._f1459_[i] += _f1c5_;
								}
								break;
							default:
								_cc4_.Error("prim_type");
								break;
						}
						// prim2 is sized by _f1523_, so the primitive count must match the number
						// enumerated from _f1525_.
						cp++; // don't forget to update new counter.
					}
					layer._f1526_(); // re-calc min and max
					layer._f152a_(prim2);
				}// foreach layer
			}
			/// <summary>
			/// With both scales equal to 1 the frame is returned directly; otherwise a flipped or
			/// scaled frame shrinks around its center, for example width 10 at scale 0.5 gives
			/// width 5 offset by 2.5.
			/// </summary>
			public _se_ _f140b_(double _f1bd_, double _f1c5_, double _f9f_)
			{
				if (_cc1_._f1854_(_f18f_, 1) && _cc1_._f1854_(_f190_, 1))
					// retrieve the extents of the visual. The given scale and offsets are taken into account.
					return new _se_(origin.X * _f9f_ + _f1bd_, origin.Y * _f9f_ + _f1c5_,
						extent.Width * _f9f_, extent.Height * _f9f_); // fast version
				else // consider flipping
				{
					double scaleX = Math.Abs(_f18f_);
					double scaleY = Math.Abs(_f190_);
					return new _se_((origin.X + (extent.Width - extent.Width * scaleX) / 2) * _f9f_ + _f1bd_,
						(origin.Y + (extent.Height - extent.Height * scaleY) / 2) * _f9f_ + _f1c5_,
						extent.Width * scaleX * _f9f_, extent.Height * scaleY * _f9f_);
				}
			}

			public _se_ _f140b_()
			{
				return _f140b_(0, 0, 1);
			}
			public Rectangle _f140c_(double _f1bd_, double _f1c5_, double _f9f_)
			{
				_se_ ex = _f140b_(_f1bd_, _f1c5_, _f9f_);
				// after the extents have been calculated the resulting points are rounded
				return new Rectangle(
					(int) Math.Round(ex.Left),
					(int) Math.Round(ex.Top),
					(int) Math.Round(ex.Width),
					(int) Math.Round(ex.Height));
			}
			public Rectangle _f140c_()
			{
				return _f140c_(0, 0, 1);
			}
			/// <summary>
			/// Same as _f140b_ but on the backed-up frame and flip scales taken before a move or
			/// resize.
			/// </summary>
			public _se_ _f140d_(double _f1bd_, double _f1c5_, double _f9f_)
			{
				if (_cc1_._f1854_(_f13e5_, 1) && _cc1_._f1854_(_f13e6_, 1))
					// retrieve the backed up extents of the visual. The given scale and offsets are taken into account.
					return new _se_(_f13dd_.X * _f9f_ + _f1bd_, _f13dd_.Y * _f9f_ + _f1c5_,
						_f13de_.Width * _f9f_, _f13de_.Height * _f9f_); // fast version
				else // consider flipping
				{
					double scaleX = Math.Abs(_f13e5_);
					double scaleY = Math.Abs(_f13e6_);
					return new _se_((_f13dd_.X + (_f13de_.Width - _f13de_.Width * scaleX) / 2) * _f9f_ + _f1bd_,
						(_f13dd_.Y + (_f13de_.Height - _f13de_.Height * scaleY) / 2) * _f9f_ + _f1c5_,
						_f13de_.Width * scaleX * _f9f_, _f13de_.Height * scaleY * _f9f_);
				}
			}

			/// <summary>
			/// Recomputes the update rectangle with all primitive kinds included and stores it
			/// before returning it.
			/// </summary>
			public _se_ _f140e_()
			{
				_c89_._c8a_ state = new _c89_._c8a_(true, true, true, true, true, true, true);
				_f13e3_ = _f11d2_(state);
				return _f13e3_;
			}

			public _se_ _f140e_(double _f1bd_, double _f1c5_, double _f9f_)
			{
				_c89_._c8a_ state = new _c89_._c8a_(true, true, true, true, true, true, true);
				// full area update
				_se_ ext = _f140e_();
				return new _se_(
					ext.Left * _f9f_ + _f1bd_,
					ext.Top * _f9f_ + _f1c5_,
					ext.Width * _f9f_,
					ext.Height * _f9f_);
			}

			public Rectangle _f140f_(Graphics g)
			{
				return _f140e_()._ffff_();
			}

			public Rectangle _f140f_(double _f1bd_, double _f1c5_, double _f9f_)
			{
				return _f140e_(_f1bd_, _f1c5_, _f9f_)._ffff_();
			}
			// misc
			/// <summary>
			/// Sets the given rect as update rectangle.
			/// </summary>
			/// <param name="rect">The rectangle to set as update rectangle.</param>
			public void _f1410_(_se_ rect)
			{
				_f13e3_ = rect;
			}

			/// <summary>
			/// Recomputes the frame from the layer contents while keeping the drawn position fixed
			/// on screen, for any rotation and flip.
			/// </summary>
			public void _f1411_()
			{
				try
				{
					// need to do everything at rot=0 and scale=1, because a possible non-zero rotation
					// would rotate the corners of the visual around its center, and recalculation of the center
					// shouldn't move the visual.
					double rot = rotation, scale_x = _f18f_, scale_y = _f190_; // save & clear
					// Rotation and both scale factors are cleared before recomputing and restored
					// right after; the catch below swallows any exception, and if one is thrown
					// before the restore the visual keeps rotation 0 and scale 1.
					rotation = 0;
					_f18f_ = 1;
					_f190_ = 1;
					foreach (_c89_ layer in Layers)
						layer._f1426_();
					_se_ ex = _f11d2_();
					_f18f_ = scale_x;
					_f190_ = scale_y;
					rotation = rot; // restore
					double left = origin.X - ex.X, right = left + extent.Width - ex.Width;
					double top = origin.Y - ex.Y, bottom = top + extent.Height - ex.Height;
					// Each axis anchors on the side whose edge moved least; for example left = 0
					// and right = 4 gives xdir = -1, so the left edge stays fixed and the frame
					// grows or shrinks to the right.
					double xdir = Math.Abs(left) < Math.Abs(right) ? -1 : 1, ydir = Math.Abs(top) < Math.Abs(bottom) ? -1 : 1;
					double anchoredX = center.X + xdir * extent.Width / 2 * _f18f_;
					double anchoredY = center.Y + ydir * extent.Height / 2 * _f190_;
					double delatx = anchoredX - (ex.X + ex.Width / 2 + xdir * ex.Width / 2 * _f18f_);
					double delaty = anchoredY - (ex.Y + ex.Height / 2 + ydir * ex.Height / 2 * _f190_);
					PointD cb4 = center;
					extent = ex._fffd_;
					// The corrective offset is the midpoint of the left/right and top/bottom gaps
					// between the old origin and the recomputed unrotated extents, so the drawn
					// content stays put while the frame is rebuilt around it.
					Layers[0]._f14f3_((left + right) / 2, (top + bottom) / 2); // the 2 corrective offsets from rot0 are added to the reference position
					origin = new PointD(ex.X + delatx, ex.Y + delaty);
					// With a non-zero rotation the visual turns about its center, so a changed
					// center would shift the drawn result; the origin is offset by how the center
					// difference rotates, to cancel that shift.
					if (!_cc1_._f1855_(rotation) && !_cc1_._f1854_(cb4, center))
						// need to offset by the difference of rotating by cb4 and center.
					{
						double diffx = center.X - cb4.X, diffy = center.Y - cb4.Y;
						double rcx = _c84_._f13d4_(1, rotation, diffx, diffy);
						double rcy = _c84_._f13d4_(0, rotation, diffx, diffy);
						origin.Offset(-diffx + rcx, -diffy + rcy);
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// Use this method to set visual primitives. Watch out as the internal reference to the
			/// passed array is set, so do not reuse/temper with after call (do cloning then...)
			/// </summary>
			/// <param name="_f1542_">The array of visual primitives to set.</param>
			/// <param name="num">The layer to set the array in.</param>
			/// <param name="add_count">Number of valid elements in _f1542_ -- may be less that the array dimension.</param>
			/// <returns>True on success.</returns>
			public bool _f152a_(_c89_._s1f_[] _f1542_, int num, int add_count)
			{
				// Grows the layer array so index num exists; a layer that already holds primitives
				// is refused with an error rather than overwritten.
				if (Layers == null)
					Layers = new _c89_[num + 1];
				if (Layers.Length < num + 1) // out of boundaries?
				{
					_c89_[] newlayers = new _c89_[num + 1];
					Layers.CopyTo(newlayers, 0);
					Layers = newlayers;
				}
				if (Layers[num] == null) // new layer
					Layers[num] = new _c89_();
				if (Layers[num]._f1523_ > 0) // already had layer defined though
				{
					_cc4_.Error("layer[num].get_count > 0");
					return false;
				}
				if (Layers[num].name == null)
					Layers[num].name = "default";
				// The passed array is kept by reference, not copied.
				if (_f1542_.Length == add_count) // array holds exactly add_count items
				{
					return Layers[num]._f1529_(_f1542_);
				}
				return Layers[num]._f1529_(_f1542_, add_count);
			}
			public bool _f152a_(_c89_._s1f_[] _f1542_, int num)
			{
				return _f152a_(_f1542_, num, _f1542_.Length);
			}
		}
		#endregion nested class _c87_
	}
}
