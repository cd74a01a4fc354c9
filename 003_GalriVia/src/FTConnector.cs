/*
 * Keeps a component's connection point and the orthogonal lines drawn between such points. Origin
 * turns the relative position in GraphProps through layer and component scale and rotation into
 * absolute coordinates; DetermineDirection picks the side of the symbol the point sits on, and
 * DetermineFreeBorders finds the sides that still have no line. The long Connect overload builds a
 * bent route from the two chosen sides, links both connectors and scores the route with
 * _RetakeDistances. Above a score of 40000 it rebuilds the route as a detour and hands it to
 * _f2b70_, which sorts the obstacle rectangles into an 8x8 grid and runs the recursive
 * AvoidObstacles search. Other members move line ends, find coinciding connectors, place terminals
 * and draw markers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia 
{
	/// <summary>
	/// Receives a text to show as status; _f2b70_ passes it the route score it settled on.
	/// </summary>
	public delegate void SetStatusTextDelegate(string text);

	// connector(virtual connection) of component
	public partial class FTConnector : FTObject
	{
		/// <summary>
		/// Distance below which two connector origins count as the same place. _f2b25_ compares
		/// against it, while the other position checks in this class write the literal 1d.
		/// </summary>
		public const double SameOriginTolerance = 1d;

		/// <summary>
		/// _f2b16_ allows an exhaust on the connector itself only when this equals
		/// _c297_.Pneumatic.
		/// </summary>
		public _c297_ _f1d68_; // type as specified in circuit editor
		/// <summary>
		/// Data declared for the connector in the macro, if any; Clone gives the copy its own
		/// instance.
		/// </summary>
		public _c144_ _f2b19_;
		/// <summary>
		/// Line drawn from this connector. Connect sets it only on the connector that starts the
		/// link, so the far end reaches the same line through connection.line, as _f2b2a_ does.
		/// </summary>
		public FTLine line;
		/// <summary>
		/// Peer connector at the other end. Connect sets it on both sides and _f2b41_ clears it on
		/// both sides.
		/// </summary>
		public FTConnector connection;
		/// <summary>
		/// Owning component; Origin, Center and DetermineDirection read its graphics and throw
		/// while it is null.
		/// </summary>
		public FTComponent component;
		public FTComponent parent_component;
		/// <summary>
		/// The connector counts as free in _f2b24_ only while this is PosCalc.None.
		/// </summary>
		public PosCalc calc;
		/// <summary>
		/// Supplies the layer rotation, scale and reference point that CalcAbsolutePosition applies
		/// before the component transform.
		/// </summary>
		public FTComponent.ComponentGraphics._c12c_ layer;
		public string name;
		public string label;
		public string designation;
		/// <summary>
		/// Overrides designation in EffectiveDesignation while it is non-null.
		/// </summary>
		private string fake_designation;
		public string _f2b21_;
		// gate name of the connector in the simulation model (e.g. "GC_T_A", "SEL", "PL")
		public string MoGateMapping;
		public FTComponent _f2b1b_;
		public _f2b1c_ _f2b1d_;
		/// <summary>
		/// Set by _f2b16_ and cleared by _f2b18_.
		/// </summary>
		public bool _f2b1e_;
		// the circuit window starts and ends connection lines only on such a connector
		public bool _f2b06_ = true;
		public bool _f2b09_;
		public bool _f2b0a_;
		public bool _f2b0b_;
		public bool _f2b23_;
		public List<FTComponent.ComponentAttribute> _f2ae9_;
		/// <summary>
		/// Searched by name through _f9bb_.
		/// </summary>
		public _c166_._c167_._c194_[] Parameter;
		// terminal of a terminal strip the pin is wired to; null when none is assigned
		public Terminal terminal;

		public class Terminal
		{
			// the terminal belongs to the device's own resources
			public bool internal_resources;
		}

		/// <summary>
		/// Exhaust drawn on the connector itself (_f2b1e_). It is possible on a visible, open
		/// pneumatic connector of a component; check_only only asks, otherwise the flag is set.
		/// </summary>
		public bool _f2b16_(double unit, bool check_only)
		{
			// All four conditions must hold: pneumatic type, no peer, an owning component and
			// visible graphics.
			bool possible = _f1d68_ == _c297_.Pneumatic && connection == null && component != null && GraphProps.visible;
			if (possible && !check_only)
				_f2b1e_ = true;
			return possible;
		}

		// takes the connector's own exhaust off again
		public void _f2b18_()
		{
			_f2b1e_ = false;
		}

		// brings connector data of older files up to date; the tree holds no rule for it, so it
		// keeps the data as read
		public void _f2b26_()
		{
		}

		// fitting plugged into the connector (blind plug, silencers, exhaust)
		public enum _f2b1c_
		{
			None,
			_e18f_,
			_e190_,
			_e191_,
			Silencer,
			_e192_,
			_e193_,
			_e194_,
		}

		// contains information about connectors that have explicitly been declared in the macro
		public class _c144_
		{
			public string name;
			public string description;
			public bool editable;
			public bool unknown_connector;
			public long x;
			public long y;
			public long angle;
			public string user_type;
			public bool _f2b01_;
			public long _f2b02_;
			public long _f2b03_;
			public bool _f2b04_;
			public bool _f2b05_;
			public long _f82_;
			public string _f85_;
			public string _f8e2_;
			public bool _f2431_;
			public string primitive_symbolic;

			/// <summary>
			/// Every field is a string, bool or long, so the shallow copy already stands apart from
			/// the original.
			/// </summary>
			public _c144_ Clone()
			{
				var o = (_c144_)MemberwiseClone();
				return o;
			}

			public bool visible = true;
			public bool enabled = true;
		}

		// preferred dock position
		public enum Pos
		{	
			Left,
			Right,
			Top,
			Bottom,
			Center,
			Flagged,
			Mirrored,
		}

		public enum PosCalc
		{
			None,
			MoveTransition,
			CheckNumberDifferences,
			Realign,
			Locked,
		}

		/// <summary>
		/// Graphic state of one connector: relative position, extent, layer, selection state and a
		/// bit set of extra flags kept in pstate through the methods below.
		/// </summary>
		public class _c145_
		{
			// relative position of the connector to its origin
			public PointD _f2b0c_;
			public PointD _f2b0d_;
			public _f2b0e_ _f2b0f_;
			public _s19_ extent; // size of outer rect
			public int Layer;
			public State state, _f266f_;

			int pstate; // combination of _f2670_ flags
			/// <summary>
			/// True only when every bit of state is set, so _f2670_.None (0) always gives true.
			/// Example: pstate 0x201 with 0x200 gives true; with 0x300 the masked value is 0x200,
			/// not 0x300, so false.
			/// </summary>
			public bool _f267b_(_f2670_ state)
			{
				return (pstate & (int)state) == (int)state;
			}
			/// <summary>
			/// True when any one of the given flags is fully set; an empty array gives false.
			/// </summary>
			public bool _f267b_(_f2670_[] states)
			{
				foreach (_f2670_ state in states)
				{
					if (_f267b_(state))
					{
						return true;
					}
				}
				return false;
			}
			/// <summary>
			/// Adds the bits of state and leaves all other bits as they are.
			/// </summary>
			public void _f267c_(_f2670_ state)
			{
				pstate |= (int)state;
			}
			/// <summary>
			/// Removes only the bits of state.
			/// </summary>
			public void _f267d_(_f2670_ state)
			{
				pstate &= ~(int)state;
			}
			public void _f267f_()
			{
				pstate = 0;
			}
			/// <summary>
			/// Keeps only the bits also set in mask; a mask of 0 clears everything.
			/// </summary>
			public void _f267e_(int mask)
			{
				pstate &= mask;
			}
			// flags that can be repaired automatically; none for connectors
			public static int _f2671_ = 0;
			/// <summary>
			/// While _f2671_ stays 0, a non-zero pstate masked with it gives 0, which never equals
			/// pstate, so this reads false in every case.
			/// </summary>
			public bool _f267a_
			{
				get
				{
					// An empty state counts as false, otherwise every set flag must lie in the mask.
					if (pstate == 0)
						return false;
					return (pstate & _f2671_) == pstate;
				}
			}
			/// <summary>
			/// Shallow copy; pstate, the state fields and the PointD fields are copied by value.
			/// </summary>
			public _c145_ Clone()
			{
				return (_c145_)this.MemberwiseClone();
			}

			public bool visible = true;

			public _c145_()
			{
			}

			public enum State
			{
				Normal,
				Selected,
				DefaultSelected,
				Focused,
			}

			// additional states
			public enum _f2670_
			{
				None = 0,
				Open = 1, // not connected to anything
				ConIntersect = 2, // connector is at the same location as another connector
				Flagged = 4, // used to mark connectors in macros that don't know about all types of connectors
				DoubleIds = 8, // connector may represent multiple symbols in the database
				_f2fef_ = 0x10,
				AnimatedHighlighted = 0x20,
				GrafcetConnection = 0x40,
				IncompatibleConnection = 0x80,
				OpenDigital = 0x100,
				OpenElectric = 0x200,
				OpenHydraulic = 0x400,
				OpenPneumatic = 0x800,
			}

			// direction of flow through the connector
			public enum _f2b0e_
			{
				None,
				In,
				Out,
			}
		}

		/// <summary>
		/// Registers the connector under its ID and its containing circuit under -ID, then lets the
		/// attached line register itself. Hashtable.Add throws on a key already present, so each ID
		/// may enter only once; with ID 0 both entries would use the same key and the second Add
		/// throws.
		/// </summary>
		public void _f2133_(Hashtable ids, FTCircuit containing_circ)
		{
			ids.Add(ID, this);
			ids.Add(-ID, containing_circ);
			if (line != null)
			{
				line._f2133_(ids, containing_circ);
			}
		}

		public void SelectObject()
		{
			// Only the selection state changes; the flag bits in pstate stay as they are.
			GraphProps.state = _c145_.State.Selected;
		}

		/// <summary>
		/// Reads fake_designation when it is set and designation otherwise; assigning null falls
		/// back to the real designation.
		/// </summary>
		public string EffectiveDesignation
		{
			get
			{
				if (fake_designation == null)
				{
					return designation;
				}
				return fake_designation;
			}
			set
			{
				fake_designation = value;
			}
		}

		/// <summary>
		/// Made with every connector; Clone gives each copy its own instance.
		/// </summary>
		public _c145_ GraphProps = new _c145_();

		/// <summary>
		/// The 10x10 extent fits the 5-unit offsets used throughout the class to go between a
		/// connector rectangle's corner and its centre.
		/// </summary>
		public FTConnector(_c297_ type)
		{
			_f26c6_ = ObjectType.Connector;
			_f1d68_ = type;
			GraphProps.extent = new _s19_(10, 10);
		}

		/// <summary>
		/// Checked on drop_con by the long Connect overload and by the short one when check_gate is
		/// set.
		/// </summary>
		public bool _f2b24_
		{
			get
			{
				// only consider free connectors (not connected to a line) and those that are visible
				return	this.connection == null &&
						calc == PosCalc.None &&
						GraphProps.visible;
			}
		}
		// returns a list of all connectors that are at the same origin the connector
		public List<FTConnector> _f2b28_(FTCircuit._cee_<FTComponent> comps)
		{
			// Connectors of this connector's own component are skipped. The result is null, not an
			// empty list, when nothing lies within 1 unit, which is what _f2a6a_ and _f2b2d_ test
			// for. Origin is recomputed for this connector on every comparison.
			List<FTConnector> cons_at_same_position = null;
			foreach (FTComponent comp in comps)
			{
				if (comp != component)
				{
					// check if other gate connectors contain the same gate
					foreach (FTConnector other_con in (IEnumerable)comp)
					{
						if (FTCompare._f2fec_(this.Origin, other_con.Origin) < 1d)
						{
							if (cons_at_same_position == null)
							{
								cons_at_same_position = new List<FTConnector>();
							}
							cons_at_same_position.Add(other_con);
						}
					}
				}
			}
			return cons_at_same_position;
		}
		// as above, with the owners and origins of all connectors worked out beforehand
		public List<FTConnector> _f2b28_(Dictionary<FTConnector, FTComponent> owners, Dictionary<FTConnector, PointD> origins)
		{
			// Same search without walking components. owners maps every candidate connector to its
			// component, and origins must hold this connector and every key of owners or the
			// lookup throws KeyNotFoundException. Entries owned by this.component are skipped,
			// which also skips this connector when it is listed.
			List<FTConnector> cons_at_same_position = null;
			PointD origin = origins[this];
			foreach (KeyValuePair<FTConnector, FTComponent> other in owners)
			{
				if (other.Value != component && FTCompare._f2fec_(origin, origins[other.Key]) < 1d)
				{
					if (cons_at_same_position == null)
					{
						cons_at_same_position = new List<FTConnector>();
					}
					cons_at_same_position.Add(other.Key);
				}
			}
			return cons_at_same_position;
		}
		/// <summary>
		/// Finds the component whose connector sits on this free connector, using the precomputed
		/// maps. It answers only when exactly one foreign connector coincides, both components have
		/// the same GroupParent and that group has no parent of its own; in every other case, two
		/// ungrouped components included, it returns null.
		/// </summary>
		public FTComponent _f2b2d_(Dictionary<FTConnector, FTComponent> owners, Dictionary<FTConnector, PointD> origins)
		{
			if (this.connection != null)
			{
				return null;
			}
			List<FTConnector> equiv_cons = _f2b28_(owners, origins);
			if (equiv_cons == null || equiv_cons.Count != 1)
			{
				return null;
			}
			FTComponent other_comp = owners[equiv_cons[0]];
			if (other_comp.GroupParent != this.component.GroupParent)
			{
				return null;
			}
			// Counts the group ancestors of the other component; exactly 1 means it sits in a
			// top-level group.
			int parent_count = 0;
			for (FTComponent group = other_comp.GroupParent; group != null; group = group.GroupParent)
				parent_count++;
			if (parent_count != 1)
			{
				return null;
			}
			return other_comp;
		}
		// true when a connector of another component lies on this one
		public bool _f2a6a_(FTCircuit._cee_<FTComponent> comps)
		{
			return _f2b28_(comps) != null;
		}
		/// <summary>
		/// Returns the first parameter whose name matches exactly, or null when none matches or
		/// Parameter is null.
		/// </summary>
		public _c166_._c167_._c194_ _f9bb_(string name)
		{
			if (Parameter != null)
				foreach (_c166_._c167_._c194_ param in Parameter)
					if (param.name == name)
						return param;
			return null;
		}
		/// <summary>
		/// True when the two origins lie less than 1 unit apart by FTCompare._f2fec_; both
		/// connectors need a component and a layer.
		/// </summary>
		public bool CompareConnector(FTConnector other_con)
		{
			return FTCompare._f2fec_(this.Origin, other_con.Origin) < 1d;
		}
		/// <summary>
		/// Returns a point showing which way the attached line leaves the component. With a line of
		/// its own it takes point 1, or point 2 when point 1 lies on the component centre and a
		/// third point exists; otherwise it takes the second-to-last point of the peer's line, or
		/// the one before when that lies on the centre. Any exception falls back to the centre.
		/// </summary>
		public PointD _f2b2a_()
		{
			try
			{
				// find relevant direction point of connected gate line
				if (this.connection == null)
				{
					// for open lines, return the center of the component
					return this.component.GraphProps.center;
				}
				else
				{
					PointD rel_point;
					if (this.line != null)
					{
						rel_point = this.line._f2691_(1);
						if (FTCompare._f2c54_(this.component.GraphProps.center, rel_point) && this.line.GraphProps.point.Count > 2)
						{
							rel_point = this.line._f2691_(2);
						}
					}
					else
					{
						// Index of the last point of the peer's line, which ends at this
						// connector, so the points before it show the approach.
						int cpoints = this.connection.line.GraphProps.point.Count - 1;
						rel_point = this.connection.line._f2691_(cpoints - 1);
						if (FTCompare._f2c54_(this.component.GraphProps.center, rel_point) && cpoints > 1)
						{
							rel_point = this.connection.line._f2691_(cpoints - 2);
						}
					}
					return rel_point;
				}
			}
			catch
			{
			}
			return this.component.GraphProps.center;
		}
		/// <summary>
		/// Turns the point from _f2b2a_ into a side code by comparing rounded coordinates with the
		/// rounded component centre, x before y. Example: centre (100, 50) and point (100, 80) give
		/// 2. A point that rounds onto the centre, an unconnected connector or an exception give 5.
		/// </summary>
		public int _f2b2c_()
		{
			try
			{
				if (this.connection == null)
				{
					//center
					return 5;
				}
				else
				{
					int comp_center_x = (int)Math.Round(this.component.GraphProps.center.X);
					int comp_center_y = (int)Math.Round(this.component.GraphProps.center.Y);
					PointD p = this._f2b2a_();
					int rel_x = (int)Math.Round(p.X);
					int rel_y = (int)Math.Round(p.Y);
					if (rel_x < comp_center_x) //left
						return 4;
					if (rel_x > comp_center_x) //right
						return 6;
					if (rel_y < comp_center_y) //up
						return 8;
					if (rel_y > comp_center_y) //down
						return 2;
				}
			}
			catch
			{
			}
			return 5;
		}
		/// <summary>
		/// Same test as the overload above, but finds the coinciding connector by walking
		/// component_list and takes its owner from the connector's component field.
		/// </summary>
		public FTComponent _f2b2d_(FTCircuit._cee_<FTComponent> component_list)
		{
			if (this.connection != null)
			{
				return null;
			}

			List<FTConnector> equiv_cons = _f2b28_(component_list);
			if (equiv_cons == null || equiv_cons.Count != 1)
			{
				// only consider connectors that are at the same position as exactly one other/real connector
				return null;
			}
			FTConnector cons_ins = equiv_cons[0];
			if (cons_ins.component.GroupParent != this.component.GroupParent)
			{
				// must belong to the same group
				return null;
			}
			int parent_count = 0;
			for (FTComponent group = cons_ins.component.GroupParent; group != null; group = group.GroupParent)
				parent_count++;
			if (parent_count != 1)
			{
				return null;
			}
			return cons_ins.component;
		}

		// connects this connector to the free connector of comp that lies on the same position
		public void _f2b25_(FTComponent comp, FTCircuit._cee_<FTComponent> comps)
		{
			// Links to the first unconnected connector of comp within SameOriginTolerance with a
			// two-point line and stops there. Connect itself refuses when this connector already
			// has a peer, because check_free is true.
			foreach (FTConnector con in comp)
			{
				if (con.connection == null && FTCompare._f2fec_(this.Origin, con.Origin) < SameOriginTolerance)
				{
					Connect(con, new PointD[] { this.Origin, con.Origin }, true, false);
					return;
				}
			}
		}

		/// <summary>
		/// Places the terminal component term at this connector of its symbol. It turns term by an
		/// angle chosen from pos and the side of term's reference connector, gives it the symbol's
		/// scale, moves it so that connector lands here and adds it to new_comps. Symbol and
		/// terminal then share one group; when the symbol has none, a new group component is made,
		/// added to new_comps and given the symbol first.
		/// </summary>
		public void _f2b2f_(FTCircuit._cee_<FTComponent> new_comps, FTComponent term, Pos pos)
		{
			FTComponent comp = this.component; // the symbol component
			double rot = comp.GraphProps.rotation;
			Pos term_side = pos;
			FTConnector term_connector = term._f2af3_();
			// Side of the reference connector in term's unrotated, unscaled frame. The table below
			// adds an angle for each pair to the symbol's rotation, without reducing it modulo
			// 360. Example: pos Top with the connector on term's Top adds 180; on its Bottom adds
			// 0.
			Pos current_symbol_connector_side = term_connector._f2b40_(false);
			if (term_side == Pos.Top)
			{
				if (current_symbol_connector_side == Pos.Top)
					rot += 180;
				else if (current_symbol_connector_side == Pos.Left)
					rot += 90;
				else if (current_symbol_connector_side == Pos.Right)
					rot += 270;
				else
					rot += 0;
			}
			else if (term_side == Pos.Left)
			{
				if (current_symbol_connector_side == Pos.Top)
					rot += 270;
				else if (current_symbol_connector_side == Pos.Left)
					rot += 180;
				else if (current_symbol_connector_side == Pos.Right)
					rot += 0;
				else
					rot += 90;
			}
			else if (term_side == Pos.Right)
			{
				if (current_symbol_connector_side == Pos.Top)
					rot += 90;
				else if (current_symbol_connector_side == Pos.Left)
					rot += 0;
				else if (current_symbol_connector_side == Pos.Right)
					rot += 180;
				else
					rot += 270;
			}
			else // Pos.Bottom
			{
				if (current_symbol_connector_side == Pos.Top)
					rot += 0;
				else if (current_symbol_connector_side == Pos.Left)
					rot += 270;
				else if (current_symbol_connector_side == Pos.Right)
					rot += 90;
				else
					rot += 180;
			}

			if (term_connector != null)
			{
				// Offset of the reference connector, scaled by the symbol's scale and turned by
				// rot; selector 1 gives the x part and 0 the y part, as in CalcAbsolutePosition.
				PointD pt = term_connector.GraphProps._f2b0c_;
				double width = pt.X * comp.GraphProps._f0_; // can be negative
				double height = pt.Y * comp.GraphProps._f1_; // can be negative;
				double buf_x = _f26ca_(1, rot, width, height);
				double buf_y = _f26ca_(0, rot, width, height);
				// term takes the symbol's scale, so the offset computed with that scale holds for
				// term as well.
				term.GraphProps._f0_ = comp.GraphProps._f0_;
				term.GraphProps._f1_ = comp.GraphProps._f1_;
				// place the terminal so that its reference connector lies on this connector
				term.GraphProps.origin = this.Origin +
						new _s19_(-buf_x - term.GraphProps.extent.Width / 2 + 5, -buf_y - term.GraphProps.extent.Height / 2 + 5);
			}

			term.GraphProps.rotation = rot;
			new_comps.Add(term);

			// The terminal always joins the symbol's group, which is created here when missing.
			FTComponent parent_comp = comp.GroupParent;
			if (parent_comp == null)
			{
				parent_comp = new FTComponent(ObjectType._e134_);
				parent_comp.GraphProps.layer = comp.GraphProps.layer;
				new_comps.Add(parent_comp);
				comp.GroupParent = parent_comp;
				parent_comp._f2a35_ = new FTCircuit._cee_<FTComponent>(2, new_comps._f1ddc_);
				parent_comp._f2a35_.Add(comp);
			}
			term.GroupParent = parent_comp;
			parent_comp._f2a35_.Add(term);
			parent_comp._f2a61_();
		}
		
		/// <summary>
		/// Draws a T-shaped mark at the connector's centre in device coordinates: a stem 5 units
		/// long and a crossbar 8 units wide at its end, both multiplied by scale. The end points
		/// turn about the centre; _f24e3_ also takes onc and omc, and RotateAt is used only when
		/// both are 1 and _f2fe1_ holds for rotation.
		/// </summary>
		public void DrawCrossMarker(Graphics g, Pen pen, double rotation, double onc, double omc, double scale, PointF shift)
		{
			double x, y;
			// Origin is the connector rectangle's corner, so adding 5 gives its centre before
			// scale and shift map it to the device.
			x = (this.Origin.X + 5) * scale + shift.X;
			y = (this.Origin.Y + 5) * scale + shift.Y;

			//generate points of marker
			PointD p1, p2, p3, p4;
			p1 = new PointD(x, y);
			p2 = new PointD(x, y + 5 * scale);
			p3 = new PointD(x - 4 * scale, y + 5 * scale);
			p4 = new PointD(x + 4 * scale, y + 5 * scale);
			//Rotation
			if (!FTCompare._f2fe1_(rotation) || !FTCompare._f2c54_(onc, 1.0) || !FTCompare._f2c54_(omc, 1.0))
			{
				p2._f24e3_(p1, rotation, onc, omc);
				p3._f24e3_(p1, rotation, onc, omc);
				p4._f24e3_(p1, rotation, onc, omc);
			}
			else
			{
				p2.RotateAt(p1, rotation); 
				p3.RotateAt(p1, rotation); 
				p4.RotateAt(p1, rotation);
			}
			g.DrawLine(pen, p1._f24e2_(), p2._f24e2_());
			g.DrawLine(pen, p3._f24e2_(), p4._f24e2_());
		}
		/// <summary>
		/// Draws a triangle: a base 10 units wide through the centre and a tip 8 units along the
		/// unrotated +y direction, scaled and turned the same way as the cross marker.
		/// </summary>
		public void DrawArrowMarker(Graphics g, Pen pen, double rotation, double onc, double omc, double scale, PointF shift)
		{
			double x, y;
			x = (this.Origin.X + 5) * scale + shift.X;
			y = (this.Origin.Y + 5) * scale + shift.Y;

			//generate points of marker
			PointD p1, p2, p3, p4;
			p1 = new PointD(x, y);
			p2 = new PointD(x - 5 * scale, y);
			p3 = new PointD(x + 5 * scale, y);
			p4 = new PointD(x, y + 8 * scale);
			if (!FTCompare._f2fe1_(rotation) || !FTCompare._f2c54_(onc, 1.0) || !FTCompare._f2c54_(omc, 1.0))
			{
				p2._f24e3_(p1, rotation, onc, omc);
				p3._f24e3_(p1, rotation, onc, omc);
				p4._f24e3_(p1, rotation, onc, omc);
			}
			else
			{
				p2.RotateAt(p1, rotation); 
				p3.RotateAt(p1, rotation);
				p4.RotateAt(p1, rotation); 
			}
			g.DrawLine(pen, p2._f24e2_(), p3._f24e2_());
			g.DrawLine(pen, p3._f24e2_(), p4._f24e2_());
			g.DrawLine(pen, p4._f24e2_(), p2._f24e2_());
		}
		/// <summary>
		/// Draws an outlined bar 6 wide and 12 long below the centre, three short ticks inside it
		/// at 3, 6 and 9 units alternating right, left, right, and a small V whose arms meet 14.5
		/// units from the centre. All points turn about the centre as in the other markers.
		/// </summary>
		public void DrawNegatedArrowMarker(Graphics g, Pen pen, double rotation, double onc, double omc, double scale, PointF shift)
		{
			double x, y;
			x = (this.Origin.X + 5) * scale + shift.X;
			y = (this.Origin.Y + 5) * scale + shift.Y;

			//generate points of marker
			PointD p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13;
			p1 = new PointD(x, y);
			p2 = new PointD(x - 3 * scale, y);
			p3 = new PointD(x + 3 * scale, y);
			p4 = new PointD(x - 3 * scale, y + 12 * scale);
			p5 = new PointD(x + 3 * scale, y + 12 * scale);
			p6 = new PointD(x, y + 3 * scale);
			p7 = new PointD(x + 3 * scale, y + 3 * scale);
			p8 = new PointD(x - 3 * scale, y + 6 * scale);
			p9 = new PointD(x, y + 6 * scale);
			p10 = new PointD(x, y + 9 * scale);
			p11 = new PointD(x + 3 * scale, y + 9 * scale);
			p12 = new PointD(x - 1.5 * scale, y + 12 * scale);
			p13 = new PointD(x + 1.5 * scale, y + 12 * scale);
			PointD p14;
			p14 = new PointD(x, y + 14.5 * scale);
			if (!FTCompare._f2fe1_(rotation) || !FTCompare._f2c54_(onc, 1.0) || !FTCompare._f2c54_(omc, 1.0))
			{
				p2._f24e3_(p1, rotation, onc, omc);
				p3._f24e3_(p1, rotation, onc, omc);
				p4._f24e3_(p1, rotation, onc, omc);
				p5._f24e3_(p1, rotation, onc, omc);
				p6._f24e3_(p1, rotation, onc, omc);
				p7._f24e3_(p1, rotation, onc, omc);
				p8._f24e3_(p1, rotation, onc, omc);
				p9._f24e3_(p1, rotation, onc, omc);
				p10._f24e3_(p1, rotation, onc, omc);
				p11._f24e3_(p1, rotation, onc, omc);
				p12._f24e3_(p1, rotation, onc, omc);
				p13._f24e3_(p1, rotation, onc, omc);
				p14._f24e3_(p1, rotation, onc, omc);
			}
			else
			{
				p2.RotateAt(p1, rotation);
				p3.RotateAt(p1, rotation);
				p4.RotateAt(p1, rotation);
				p5.RotateAt(p1, rotation);
				p6.RotateAt(p1, rotation);
				p7.RotateAt(p1, rotation);
				p8.RotateAt(p1, rotation);
				p9.RotateAt(p1, rotation);
				p10.RotateAt(p1, rotation);
				p11.RotateAt(p1, rotation);
				p12.RotateAt(p1, rotation);
				p13.RotateAt(p1, rotation);
				p14.RotateAt(p1, rotation);
			}
			g.DrawLine(pen, p2._f24e2_(), p3._f24e2_());
			g.DrawLine(pen, p2._f24e2_(), p4._f24e2_());
			g.DrawLine(pen, p3._f24e2_(), p5._f24e2_());
			g.DrawLine(pen, p4._f24e2_(), p5._f24e2_());
			g.DrawLine(pen, p6._f24e2_(), p7._f24e2_());
			g.DrawLine(pen, p8._f24e2_(), p9._f24e2_());
			g.DrawLine(pen, p10._f24e2_(), p11._f24e2_());
			g.DrawLine(pen, p12._f24e2_(), p14._f24e2_());
			g.DrawLine(pen, p13._f24e2_(), p14._f24e2_());
		}

		public void Draw(Graphics g, double scale, PointF shift)
		{
		}

		/// <summary>
		/// The clone shares no links. The two objects point at each other through _f26c4_ so
		/// references can be remapped.
		/// </summary>
		public FTConnector Clone(bool new_id)
		{
			// create flat copy
			FTConnector o = (FTConnector)this.MemberwiseClone();
			// Without new_id the copy keeps the original ID, so both would collide in an ID table
			// such as the one _f2133_ fills.
			if (new_id)
				o.ID = SharedResources._f25c1_;

			//  create deep copies
			o.GraphProps = this.GraphProps.Clone();
			if (this._f2b19_ != null)
			{
				o._f2b19_ = this._f2b19_.Clone();
			}
			// The original's _f26c4_ is overwritten on each call, so it names only the most recent
			// clone.
			_f26c4_ = o;
			o._f26c4_ = this;

			// set other references to null
			o.line = null;
			// With line, connection, component and layer cleared, the copy cannot compute Origin
			// until the caller gives it a component and a layer.
			o.connection = null;
			o.component = null;
			o.layer = null;

			return o;
		}

		#region Helper functions
		/// <summary>
		/// Maps the relative position to absolute coordinates in two stages: scale by the layer
		/// scale, turn by l_rot and add the layer reference point, then scale by the component
		/// scale and turn by comp_rotation. The result is placed about the centre of comp_bounds
		/// and moved back 5 units to the connector rectangle's corner. Example: when newX and newY
		/// both come out 0, bounds (100, 200, 40, 20) give (115, 205).
		/// </summary>
		public PointD CalcAbsolutePosition(double comp_rotation, double l_rot, double comp_scale_x, double comp_scale_y, double l_scale_x, double l_scale_y, double l_ref_x, double l_ref_y, RectangleD comp_bounds)
		{
			double x = GraphProps._f2b0c_.X * l_scale_x;
			double y = GraphProps._f2b0c_.Y * l_scale_y;
			double buf_x = _f26ca_(1, l_rot, x, y);
			double buf_y = _f26ca_(0, l_rot, x, y);

			double scaledXOffset = (buf_x + l_ref_x) * comp_scale_x;
			double scaledYOffset = (buf_y + l_ref_y) * comp_scale_y;

			double newX = _f26ca_(1, comp_rotation, scaledXOffset, scaledYOffset);
			double newY = _f26ca_(0, comp_rotation, scaledXOffset, scaledYOffset);

			return new PointD(comp_bounds.X + comp_bounds.Width / 2 + newX - 5, comp_bounds.Y + comp_bounds.Height / 2 + newY - 5);
		}
		public PointD Origin
		{
			get
			{
				// Reads component, layer and the component's current bounds on every access, so
				// each read redoes the full transform; it throws while component or layer is null.
				return CalcAbsolutePosition(component.GraphProps.rotation, layer.rotation, component.GraphProps._f0_, component.GraphProps._f1_, layer._f0_, layer._f1_, layer.reference_x, layer.reference_y, component.GraphProps._f2767_());
			}
		}
		public PointD Center
		{
			get
			{
				PointD p = CalcAbsolutePosition(component.GraphProps.rotation, layer.rotation, component.GraphProps._f0_, component.GraphProps._f1_, layer._f0_, layer._f1_, layer.reference_x, layer.reference_y, component.GraphProps._f2767_());
				// Moves from the rectangle corner to its middle; with the default 10x10 extent
				// that is the same +5 used elsewhere.
				p.Offset(GraphProps.extent.Width / 2, GraphProps.extent.Height / 2);
				return p;
			}
		}
		public PointD _f2b37_
		{
			get
			{
				// Same transform fed from a second set of component values, layer._f2886_ and
				// layer.reference_y_before_move, with bounds from _f2769_(0, 0, 1).
				return CalcAbsolutePosition(component.GraphProps._f2731_, layer.rotation, component.GraphProps._f272e_, component.GraphProps._f272f_, layer._f0_, layer._f1_, layer._f2886_, layer.reference_y_before_move, component.GraphProps._f2769_(0, 0, 1));
			}
		}
		#endregion

		/// <summary>
		/// Picks the edge that the connector's centre is nearest to, measured on the component or,
		/// with consider_macro_parent and a group present, on the component _f2a52_ returns. Line
		/// ends and triconnectors always give Center, and with exact_edge a centre more than 5
		/// units from every edge gives Center too; otherwise only Left, Right, Top or Bottom come
		/// back, never Flagged or Mirrored.
		/// </summary>
		public Pos DetermineDirection(bool exact_edge, bool consider_macro_parent)
		{
			if (component._f26c6_ == ObjectType.LineEnd ||
				component._f26c6_ == ObjectType.Triconnector)
				return Pos.Center;

			RectangleD parent_rect = component.GraphProps.GetRealExtent();
			PointD origin = Origin;

			// When determining the dock of a virtual connector the outer boundaries of the macro parent
			// are used rather than the boundaries of the symbol.
			origin.Offset(new PointD(5, 5)); // the rectangle of an FTComponent starts at its centre

			if (consider_macro_parent && component.GroupParent != null)
			{
				FTComponent macro_parent = component._f2a52_();
				parent_rect = macro_parent.GraphProps.GetRealExtent();
			}

			// Distances from the centre to the left, right, top and bottom edges.
			double size_x1 = Math.Abs(origin.X - parent_rect.Left);
			double size_x2 = Math.Abs(parent_rect.Left + parent_rect.Width - origin.X);
			double size_y1 = Math.Abs(origin.Y - parent_rect.Top);
			double size_y2 = Math.Abs(parent_rect.Top + parent_rect.Height - origin.Y);

			if (exact_edge)
			{
				if (size_x1 > 5 && size_x2 > 5 && size_y1 > 5 && size_y2 > 5)
				{
					//connector inside parent
					return Pos.Center;
				}
			}

			// The smaller of the nearest horizontal and nearest vertical distance decides the
			// axis, and a tie goes to top/bottom because the test is strict. Example: rect (0, 0,
			// 100, 60) and centre (95, 30) give 95, 5, 30, 30; 5 < 30 picks the x axis and, as 95
			// is not below 5, Right.
			bool left = size_x1 < size_x2;
			bool right = !left;
			bool top = size_y1 < size_y2;
			if (Math.Min(size_x1, size_x2) < Math.Min(size_y1, size_y2))
			{
				top = false;
			}
			else
			{
				left = right = false;
			}

			if (left) return Pos.Left;
			if (right) return Pos.Right;
			if (top) return Pos.Top;
			return Pos.Bottom;
		}
		/// <summary>
		/// exact_edge is off, so only line ends and triconnectors give Center here; Connect relies
		/// on that.
		/// </summary>
		public Pos _f2b38_() //for dock_preference
		{
			return DetermineDirection(false, true);
		}
		/// <summary>
		/// Side in the component's unrotated, unscaled frame: rotation and scale are set to 0 and 1
		/// for the call and put back afterwards, so the component is briefly changed.
		/// </summary>
		public Pos _f2b40_(bool consider_macro_parent)
		{
			double rot = component.GraphProps.rotation;
			double scale_x =  component.GraphProps._f0_;
			double scale_y = component.GraphProps._f1_;
			component.GraphProps.rotation = 0;
			component.GraphProps._f0_ = 1;
			component.GraphProps._f1_ = 1;
			Pos dir = DetermineDirection(false, consider_macro_parent);
			component.GraphProps.rotation = rot;
			component.GraphProps._f0_ = scale_x;
			component.GraphProps._f1_ = scale_y;
			return dir;
		}
		// disconnect connector from component
		public bool _f2b41_()
		{
			// Clears the link and the line reference on both sides; returns false when there was
			// no peer.
			if (connection != null)
			{
				connection.line = null;
				connection.connection = null;
				connection = null;
				line = null;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Works out which sides of this connector's component already carry a line. Each connector
		/// of the component counts: a line it owns blocks the side its first segment leaves
		/// towards, and a line arriving from a peer blocks the side its last segment comes in from.
		/// Connectors without a line of at least two points at either end block nothing.
		/// </summary>
		private void DetermineFreeBorders(out bool top_is_free, out bool bottom_is_free, out bool left_is_free, out bool right_is_free)
		{
			top_is_free = true;
			bottom_is_free = true;
			left_is_free = true;
			right_is_free = true;
			FTComponent component = this.component;
			foreach (FTConnector con in (IEnumerable)component)
			{
				if (con.line != null && con.line.GraphProps.point != null && con.line.GraphProps.point.Count > 1)
				{
					// Equal x for the first two points means the line starts vertically; a smaller
					// y at the second point means it leaves upwards.
					if (FTCompare._f2c54_(con.line.Point(0).X, con.line.Point(1).X))
					{
						// "vertical"
						if (con.line.Point(0).Y > con.line.Point(1).Y)
						{
							top_is_free = false;
						}
						else
						{
							bottom_is_free = false;
						}
					}
					else
					{
						// "horizontal"
						if (con.line.Point(0).X > con.line.Point(1).X)
						{
							left_is_free = false;
						}
						else
						{
							right_is_free = false;
						}
					}
				}
				else
				{
					// for mixed gates, the connector that is connected may be on the other component
					FTConnector other_con = con.connection;
					if (other_con != null && other_con.line != null && other_con.line.GraphProps.point != null && other_con.line.GraphProps.point.Count > 1)
					{
						// The peer's line ends here, so its last segment is examined: when it runs
						// downwards into the connector (y grows) it comes from above and blocks
						// the top.
						if (FTCompare._f2c54_(other_con.line.Point(other_con.line.GraphProps.point.Count - 1).X, other_con.line.Point(other_con.line.GraphProps.point.Count - 2).X))
						{
							// "vertical"
							if (other_con.line.Point(other_con.line.GraphProps.point.Count - 2).Y < other_con.line.Point(other_con.line.GraphProps.point.Count - 1).Y)
							{
								top_is_free = false;
							}
							else
							{
								bottom_is_free = false;
							}
						}
						else
						{
							// "horizontal"
							if (other_con.line.Point(other_con.line.GraphProps.point.Count - 2).X < other_con.line.Point(other_con.line.GraphProps.point.Count - 1).X)
							{
								left_is_free = false;
							}
							else
							{
								right_is_free = false;
							}
						}
					}		
				}
			}
		}

		// connect connector with drop_con
		public bool Connect(SetStatusTextDelegate set_status_text_method, FTCircuit circ, FTConnector drop_con, bool drop_preview, FTLine drop_line, int sindex1, FTLine drop_line_con, int sindex2, Color color, double thickness, LineStyle style, _f2e9c_ cap_start, _f2e9c_ cap_end, int layer, double extra_dist_grid)
		{
			// true when the direct route is too poor and a detour is drawn instead
			bool use_detour = false;
			// Draws a new orthogonal line from this connector to drop_con and links the pair. It
			// picks one side for each end, builds the route from a fixed pattern for that pair of
			// sides, scores it with _RetakeDistances against the rectangles from circ._f24b2_, and
			// above 40000 rebuilds it once with detour bends and passes it to _f2b70_. It acts
			// only when this connector has no peer, drop_con is another connector and drop_con
			// passes _f2b24_.
			if (extra_dist_grid > 24)
			{
				// Stub lengths above 24 units are cut to 24.
				extra_dist_grid = 24;
			}
			if (this.connection == null &&
				drop_con != null && 
				this != drop_con && 
				drop_con._f2b24_)
			{
				FTComponent comp1 = this.component;
				FTComponent comp2 = drop_con.component;
				// Both sides come from _f2b38_, so a side is Center only for a line end or a
				// triconnector. Those get their free sides from existing lines; any other
				// connector is free only on its own side.
				Pos dir1 = _f2b38_();
				Pos dir2 = drop_con._f2b38_();

				bool my_UP_is_free = true;
				bool my_DOWN_is_free = true;
				bool my_LEFT_is_free = true;
				bool my_RIGHT_is_free = true;

				bool other_con_UP_is_free = true;
				bool other_con_DOWN_is_free = true;
				bool other_con_LEFT_is_free = true;
				bool other_con_RIGHT_is_free = true;

				if (dir1 == Pos.Center)
				{
					this.DetermineFreeBorders(out my_UP_is_free, out my_DOWN_is_free, out my_LEFT_is_free, out my_RIGHT_is_free);
				}
				else
				{
					if (dir1 == Pos.Left)
					{
						my_RIGHT_is_free = my_DOWN_is_free = my_UP_is_free = false;
					}
					if (dir1 == Pos.Right)
					{
						my_LEFT_is_free = my_DOWN_is_free = my_UP_is_free = false;
					}
					if (dir1 == Pos.Top)
					{
						my_RIGHT_is_free = my_DOWN_is_free = my_LEFT_is_free = false;
					}
					if (dir1 == Pos.Bottom)
					{
						my_RIGHT_is_free = my_LEFT_is_free = my_UP_is_free = false;
					}
				}
				if (dir2 == Pos.Center)
				{
					drop_con.DetermineFreeBorders(out other_con_UP_is_free, out other_con_DOWN_is_free, out other_con_LEFT_is_free, out other_con_RIGHT_is_free);
				}
				else
				{
					if (dir2 == Pos.Left)
					{
						other_con_RIGHT_is_free = other_con_DOWN_is_free = other_con_UP_is_free = false;
					}
					if (dir2 == Pos.Right)
					{
						other_con_LEFT_is_free = other_con_DOWN_is_free = other_con_UP_is_free = false;
					}
					if (dir2 == Pos.Top)
					{
						other_con_RIGHT_is_free = other_con_DOWN_is_free = other_con_LEFT_is_free = false;
					}
					if (dir2 == Pos.Bottom)
					{
						other_con_RIGHT_is_free = other_con_LEFT_is_free = other_con_UP_is_free = false;
					}
				}
				// An existing line passed in as drop_line blocks both sides along the axis of the
				// segment ending at sindex1: a vertical segment blocks up and down, any other
				// blocks left and right. sindex1 must be at least 1 so that the previous point
				// exists.
				if (drop_line != null && sindex1 > 0) // is there an existing connection at all
				{
					PointD ppd = drop_line.Point(sindex1);
					if (FTCompare._f2c54_(ppd.X, drop_line.Point(sindex1 - 1).X)) // end lies on a vertical segment
					{
						my_UP_is_free = my_DOWN_is_free = false;
					}
					else
					{
						my_LEFT_is_free = my_RIGHT_is_free = false;
					}
				}
				// Same rule for the drop side, using drop_line_con and sindex2.
				if (drop_line_con != null && sindex2 > 0) // is there an existing connection at all
				{
					PointD ppd = drop_line_con.Point(sindex2);
					if (FTCompare._f2c54_(ppd.X, drop_line_con.Point(sindex2 - 1).X)) // end lies on a vertical segment
					{
						other_con_UP_is_free = other_con_DOWN_is_free = false;
					}
					else
					{
						other_con_LEFT_is_free = other_con_RIGHT_is_free = false;
					}
				}

				// A centre connector turns to face the other end when that end's side points
				// towards it and its own matching side is free. Example: drop_con on Bottom and
				// this connector lower on the sheet (larger y) make this one Top.
				if (dir1 == Pos.Center)
				{
					if (dir2 == Pos.Bottom)
					{
						if (this.Origin.Y > drop_con.Origin.Y)
						{
							if (my_UP_is_free)
							{
								dir1 = Pos.Top;
							}
						}
					}
					if (dir2 == Pos.Top)
					{
						if (this.Origin.Y < drop_con.Origin.Y)
						{
							if (my_DOWN_is_free)
							{
								dir1 = Pos.Bottom;
							}
						}
					}
					if (dir2 == Pos.Left)
					{
						if (this.Origin.X > drop_con.Origin.X)
						{
							if (my_RIGHT_is_free)
							{
								dir1 = Pos.Right;
							}
						}
					}
					if (dir2 == Pos.Right)
					{
						if (this.Origin.X < drop_con.Origin.X)
						{
							if (my_LEFT_is_free)
							{
								dir1 = Pos.Left;
							}
						}
					}
				}
				// Mirror rule for a centre drop connector, read against dir1 as it may have just
				// been changed.
				if (dir2 == Pos.Center)
				{
					if (dir1 == Pos.Bottom)
					{
						if (this.Origin.Y < drop_con.Origin.Y)
						{
							if (other_con_UP_is_free)
							{
								dir2 = Pos.Top;
							}
						}
					}
					if (dir1 == Pos.Top)
					{
						if (this.Origin.Y > drop_con.Origin.Y)
						{
							if (other_con_DOWN_is_free)
							{
								dir2 = Pos.Bottom;
							}
						}
					}
					if (dir1 == Pos.Left)
					{
						if (this.Origin.X < drop_con.Origin.X)
						{
							if (other_con_RIGHT_is_free)
							{
								dir2 = Pos.Right;
							}
						}
					}
					if (dir1 == Pos.Right)
					{
						if (this.Origin.X > drop_con.Origin.X)
						{
							if (other_con_LEFT_is_free)
							{
								dir2 = Pos.Left;
							}
						}
					}
				}

				// prefer the sides that face each other, depending on the relative position of the components
				if (comp1.GraphProps.origin.X < comp2.GraphProps.origin.X && my_RIGHT_is_free && other_con_LEFT_is_free)
				{
					dir1 = Pos.Right;
					dir2 = Pos.Left;
				}
				// These tests compare component origins, not connector origins, and run in order,
				// so each later match overwrites the sides set before and the diagonal pairs near
				// the end win over the straight ones. A match needs both named sides free, so a
				// connector free only on its own side keeps that side.
				if (comp1.GraphProps.origin.X > comp2.GraphProps.origin.X && my_LEFT_is_free && other_con_RIGHT_is_free)
				{
					dir1 = Pos.Left;
					dir2 = Pos.Right;
				}
				if (comp1.GraphProps.origin.Y < comp2.GraphProps.origin.Y && my_DOWN_is_free && other_con_UP_is_free)
				{
					dir1 = Pos.Bottom;
					dir2 = Pos.Top;
				}
				if (comp1.GraphProps.origin.Y > comp2.GraphProps.origin.Y && my_UP_is_free && other_con_DOWN_is_free)
				{
					dir1 = Pos.Top;
					dir2 = Pos.Bottom;
				}
				if (comp1.GraphProps.origin.X < comp2.GraphProps.origin.X && comp1.GraphProps.origin.Y < comp2.GraphProps.origin.Y && my_RIGHT_is_free && other_con_UP_is_free)
				{
					dir1 = Pos.Right;
					dir2 = Pos.Top;
				}
				if (comp1.GraphProps.origin.X < comp2.GraphProps.origin.X && comp1.GraphProps.origin.Y < comp2.GraphProps.origin.Y && my_DOWN_is_free && other_con_LEFT_is_free)
				{
					dir1 = Pos.Bottom;
					dir2 = Pos.Left;
				}
				if (comp1.GraphProps.origin.X < comp2.GraphProps.origin.X && comp1.GraphProps.origin.Y > comp2.GraphProps.origin.Y && my_RIGHT_is_free && other_con_DOWN_is_free)
				{
					dir1 = Pos.Right;
					dir2 = Pos.Bottom;
				}
				if (comp1.GraphProps.origin.X < comp2.GraphProps.origin.X && comp1.GraphProps.origin.Y > comp2.GraphProps.origin.Y && my_UP_is_free && other_con_LEFT_is_free)
				{
					dir1 = Pos.Top;
					dir2 = Pos.Left;
				}
				if (comp1.GraphProps.origin.X > comp2.GraphProps.origin.X && comp1.GraphProps.origin.Y < comp2.GraphProps.origin.Y && my_LEFT_is_free && other_con_UP_is_free)
				{
					dir1 = Pos.Left;
					dir2 = Pos.Top;
				}
				if (comp1.GraphProps.origin.X > comp2.GraphProps.origin.X && comp1.GraphProps.origin.Y < comp2.GraphProps.origin.Y && my_DOWN_is_free && other_con_RIGHT_is_free)
				{
					dir1 = Pos.Bottom;
					dir2 = Pos.Right;
				}
				if (comp1.GraphProps.origin.X > comp2.GraphProps.origin.X && comp1.GraphProps.origin.Y > comp2.GraphProps.origin.Y && my_LEFT_is_free && other_con_DOWN_is_free)
				{
					dir1 = Pos.Left;
					dir2 = Pos.Bottom;
				}
				if (comp1.GraphProps.origin.X > comp2.GraphProps.origin.X && comp1.GraphProps.origin.Y > comp2.GraphProps.origin.Y && my_UP_is_free && other_con_RIGHT_is_free)
				{
					dir1 = Pos.Top;
					dir2 = Pos.Right;
				}

				// still undecided: take any free side
				if (dir1 == Pos.Center)
				{
					// Later tests overwrite earlier ones, so the pick order is Bottom, Top, Right,
					// Left; with no free side the direction stays Center and routing falls through
					// to the generic patterns at the end.
					if (my_LEFT_is_free) dir1 = Pos.Left;
					if (my_RIGHT_is_free) dir1 = Pos.Right;
					if (my_UP_is_free) dir1 = Pos.Top;
					if (my_DOWN_is_free) dir1 = Pos.Bottom;
				}
				if (dir2 == Pos.Center)
				{
					if (other_con_LEFT_is_free) dir2 = Pos.Left;
					if (other_con_RIGHT_is_free) dir2 = Pos.Right;
					if (other_con_UP_is_free) dir2 = Pos.Top;
					if (other_con_DOWN_is_free) dir2 = Pos.Bottom;
				}

				List<RectangleD> aux_rects = null;
				// Runs at most twice: the first pass builds the direct route, and only a score
				// above 40000 starts a second pass with use_detour set, which always ends the
				// loop.
				while (true)
				{
					// A fresh line replaces this.line on each pass. All points are relative to
					// this connector, so every pattern starts at (0, 0) and ends at (x2 - x1, y2 -
					// y1).
					FTLine new_line = new FTLine();
					new_line.GraphProps.color = color;
					new_line.GraphProps.thickness = thickness;
					new_line.GraphProps.style = style;
					new_line.GraphProps.layer = layer;
					new_line.GraphProps._f2675_ = cap_start;
					new_line.GraphProps._f2676_ = cap_end;
					this.line = new_line;
					new_line.connector = this;

					double x1 = this.Origin.X;
					double y1 = this.Origin.Y;
					double x2 = drop_con.Origin.X;
					double y2 = drop_con.Origin.Y;

					// A triconnector target outside a drop preview gets a single bend, leaving
					// along the axis of dir1: (0, 0), then (0, dy) or (dx, 0), then (dx, dy).
					if (drop_con.component._f26c6_ == ObjectType.Triconnector && drop_preview == false)
					{
						new_line.GraphProps.point = new List<PointD>(4);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (dir1 == Pos.Top || dir1 == Pos.Bottom)
						{
							new_line.GraphProps.point.Add(new PointD(0, y2 - y1));
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(x2 - x1, 0));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if ((dir1 == Pos.Bottom && dir2 == Pos.Top && this.Origin.Y < drop_con.Origin.Y)
						|| (dir1 == Pos.Top && dir2 == Pos.Bottom && this.Origin.Y > drop_con.Origin.Y)
						|| (dir1 == Pos.Right && dir2 == Pos.Left && this.Origin.X > drop_con.Origin.X)
						|| (dir1 == Pos.Left && dir2 == Pos.Right && this.Origin.X < drop_con.Origin.X))
					{
						// Sides on one axis: vertical pairs facing each other, or horizontal pairs
						// pointing away from each other. A horizontal dir1 first adds a stub of
						// extra_dist_grid, the route crosses at half the y difference, and a Left
						// or Right dir2 adds the same stub before the target. Example: Bottom to
						// Top with dx 40, dy 100 gives (0,0), (0,50), (40,50), (40,100).
						new_line.GraphProps.point = new List<PointD>(6);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						double extra_dist = 0d;
						if (dir1 == Pos.Left)
						{
							extra_dist = -extra_dist_grid;
						}
						if (dir1 == Pos.Right)
						{
							extra_dist = extra_dist_grid;
						}
						if (extra_dist != 0)
						{
							new_line.GraphProps.point.Add(new PointD(extra_dist, 0));
						}
						// Detour form for the vertical pairs: step out by extra_dist_grid, cross
						// over at half the x distance, and come in extra_dist_grid before the
						// target.
						if (extra_dist == 0 && use_detour)
						{
							double extra_y = (dir1 == Pos.Bottom ? extra_dist_grid : -extra_dist_grid);
							new_line.GraphProps.point.Add(new PointD(0, extra_y));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, extra_y));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, (y2 - y1) - extra_y));
							new_line.GraphProps.point.Add(new PointD(x2 - x1, (y2 - y1) - extra_y));
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(extra_dist, (y2 - y1) / 2));
							extra_dist = x2 - x1;
							if (dir2 == Pos.Left)
							{
								extra_dist = x2 - x1 - extra_dist_grid;
							}
							if (dir2 == Pos.Right)
							{
								extra_dist = x2 - x1 + extra_dist_grid;
							}
							new_line.GraphProps.point.Add(new PointD(extra_dist, (y2 - y1) / 2));
							if (extra_dist != (x2 - x1))
							{
								new_line.GraphProps.point.Add(new PointD(extra_dist, y2 - y1));
							}
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if ((dir1 == Pos.Right && dir2 == Pos.Left && this.Origin.X < drop_con.Origin.X)
						|| (dir1 == Pos.Left && dir2 == Pos.Right && this.Origin.X > drop_con.Origin.X)
						|| (dir1 == Pos.Bottom && dir2 == Pos.Top && this.Origin.Y > drop_con.Origin.Y)
						|| (dir1 == Pos.Top && dir2 == Pos.Bottom && this.Origin.Y < drop_con.Origin.Y))
					{
						// Mirror of the block above with the axes swapped: horizontal pairs facing
						// each other or vertical pairs pointing away from each other, crossing
						// over at half the x distance.
						new_line.GraphProps.point = new List<PointD>(6);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						double extra_dist = 0d;
						if (dir1 == Pos.Top)
						{
							extra_dist = -extra_dist_grid;
						}
						if (dir1 == Pos.Bottom)
						{
							extra_dist = extra_dist_grid;
						}
						if (extra_dist != 0)
						{
							new_line.GraphProps.point.Add(new PointD(0, extra_dist));
						}
						if (extra_dist == 0 && use_detour)
						{
							double extra_x = (dir1 == Pos.Right ? extra_dist_grid : -extra_dist_grid);
							new_line.GraphProps.point.Add(new PointD(extra_x, 0));
							new_line.GraphProps.point.Add(new PointD(extra_x, (y2 - y1) / 2));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) - extra_x, (y2 - y1) / 2));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) - extra_x, y2 - y1));
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, extra_dist));
							extra_dist = y2 - y1;
							if (dir2 == Pos.Top)
							{
								extra_dist = y2 - y1 - extra_dist_grid;
							}
							if (dir2 == Pos.Bottom)
							{
								extra_dist = y2 - y1 + extra_dist_grid;
							}
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, extra_dist));
							if (extra_dist != (y2 - y1))
							{
								new_line.GraphProps.point.Add(new PointD(x2 - x1, extra_dist));
							}
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if ((dir1 == Pos.Top && dir2 == Pos.Left && this.Origin.Y > drop_con.Origin.Y && this.Origin.X < drop_con.Origin.X)
						|| (dir1 == Pos.Top && dir2 == Pos.Right && this.Origin.Y > drop_con.Origin.Y && this.Origin.X > drop_con.Origin.X)
						|| (dir1 == Pos.Bottom && dir2 == Pos.Left && this.Origin.Y < drop_con.Origin.Y && this.Origin.X < drop_con.Origin.X)
						|| (dir1 == Pos.Bottom && dir2 == Pos.Right && this.Origin.Y < drop_con.Origin.Y && this.Origin.X > drop_con.Origin.X))
					{
						// One bend when dir1 is Top or Bottom and the target lies where both sides
						// allow a direct corner: along y first, then along x. The detour splits
						// the corner into a staircase through the half-way point.
						new_line.GraphProps.point = new List<PointD>(5);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (use_detour)
						{
							new_line.GraphProps.point.Add(new PointD(0, (y2 - y1) / 2));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, (y2 - y1) / 2));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, y2 - y1));
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(0, y2 - y1));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if ((dir1 == Pos.Left && dir2 == Pos.Top && this.Origin.Y < drop_con.Origin.Y && this.Origin.X > drop_con.Origin.X)
						|| (dir1 == Pos.Right && dir2 == Pos.Top && this.Origin.Y < drop_con.Origin.Y && this.Origin.X < drop_con.Origin.X)
						|| (dir1 == Pos.Left && dir2 == Pos.Bottom && this.Origin.Y > drop_con.Origin.Y && this.Origin.X > drop_con.Origin.X)
						|| (dir1 == Pos.Right && dir2 == Pos.Bottom && this.Origin.Y > drop_con.Origin.Y && this.Origin.X < drop_con.Origin.X))
					{
						// Same with dir1 Left or Right: along x first, then along y.
						new_line.GraphProps.point = new List<PointD>(4);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (use_detour)
						{
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, 0));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, (y2 - y1) / 2));
							new_line.GraphProps.point.Add(new PointD(x2 - x1, (y2 - y1) / 2));
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(x2 - x1, 0));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if (dir1 == Pos.Left && dir2 == Pos.Left)
					{
						// Both ends on the left: the vertical run lies extra_dist_grid left of
						// whichever connector is further left. Example: grid 20 and dx -30 give
						// Math.Min(-50, -20) = -50, which is 20 units left of the target.
						new_line.GraphProps.point = new List<PointD>(4);
						double extra = -extra_dist_grid;
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (use_detour)
						{
							new_line.GraphProps.point.Add(new PointD(Math.Min((x2 - x1) / 2 + extra, extra), 0));
							new_line.GraphProps.point.Add(new PointD(Math.Min((x2 - x1) / 2 + extra, extra), (y2 - y1) / 2));
							if (this.Origin.X > drop_con.Origin.X)
							{
								new_line.GraphProps.point.Add(new PointD(Math.Min(x2 - x1 + extra, extra), (y2 - y1) / 2));
								new_line.GraphProps.point.Add(new PointD(Math.Min(x2 - x1 + extra, extra), y2 - y1));
							}
							else
							{
								new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2 + extra, (y2 - y1) / 2));
								new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2 + extra, y2 - y1));
							}
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(Math.Min(x2 - x1 + extra, extra), 0));
							new_line.GraphProps.point.Add(new PointD(Math.Min(x2 - x1 + extra, extra), y2 - y1));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if (dir1 == Pos.Right && dir2 == Pos.Right)
					{
						// Both ends on the right: the vertical run lies extra_dist_grid right of
						// whichever connector is further right.
						new_line.GraphProps.point = new List<PointD>(6);
						double extra = extra_dist_grid;
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (use_detour)
						{
							new_line.GraphProps.point.Add(new PointD(Math.Max((x2 - x1) / 2 + extra, extra), 0));
							new_line.GraphProps.point.Add(new PointD(Math.Max((x2 - x1) / 2 + extra, extra), (y2 - y1) / 2));
							if (this.Origin.X < drop_con.Origin.X)
							{
								new_line.GraphProps.point.Add(new PointD(Math.Max(x2 - x1 + extra, extra), (y2 - y1) / 2));
								new_line.GraphProps.point.Add(new PointD(Math.Max(x2 - x1 + extra, extra), y2 - y1));
							}
							else
							{
								new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2 + extra, (y2 - y1) / 2));
								new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2 + extra, y2 - y1));
							}
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(Math.Max(x2 - x1 + extra, extra), 0));
							new_line.GraphProps.point.Add(new PointD(Math.Max(x2 - x1 + extra, extra), y2 - y1));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if (dir1 == Pos.Top && dir2 == Pos.Top)
					{
						// Both ends on top: the horizontal run lies extra_dist_grid above the
						// higher of the two.
						new_line.GraphProps.point = new List<PointD>(4);
						double extra = -extra_dist_grid;
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (use_detour)
						{
							new_line.GraphProps.point.Add(new PointD(0, Math.Min((y2 - y1) / 2 + extra, extra)));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, Math.Min((y2 - y1) / 2 + extra, extra)));
							if (this.Origin.Y > drop_con.Origin.Y)
							{
								new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, Math.Min(y2 - y1 + extra, extra)));
								new_line.GraphProps.point.Add(new PointD(x2 - x1, Math.Min(y2 - y1 + extra, extra)));
							}
							else
							{
								new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, (y2 - y1) / 2 + extra));
								new_line.GraphProps.point.Add(new PointD(x2 - x1, (y2 - y1) / 2 + extra));
							}
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(0, Math.Min(y2 - y1 + extra, extra)));
							new_line.GraphProps.point.Add(new PointD(x2 - x1, Math.Min(y2 - y1 + extra, extra)));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if (dir1 == Pos.Bottom && dir2 == Pos.Bottom)
					{
						// Both ends at the bottom: the horizontal run lies extra_dist_grid below
						// the lower of the two.
						new_line.GraphProps.point = new List<PointD>(4);
						double extra = extra_dist_grid;
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (use_detour)
						{
							new_line.GraphProps.point.Add(new PointD(0, Math.Max((y2 - y1) / 2 + extra, extra)));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, Math.Max((y2 - y1) / 2 + extra, extra)));
							if (this.Origin.Y < drop_con.Origin.Y)
							{
								new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, Math.Max(y2 - y1 + extra, extra)));
								new_line.GraphProps.point.Add(new PointD(x2 - x1, Math.Max(y2 - y1 + extra, extra)));
							}
							else
							{
								new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, (y2 - y1) / 2 + extra));
								new_line.GraphProps.point.Add(new PointD(x2 - x1, (y2 - y1) / 2 + extra));
							}
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(0, Math.Max(y2 - y1 + extra, extra)));
							new_line.GraphProps.point.Add(new PointD(x2 - x1, Math.Max(y2 - y1 + extra, extra)));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if ((dir1 == Pos.Left && (dir2 == Pos.Top || dir2 == Pos.Bottom) && this.Origin.X < drop_con.Origin.X)
						|| (dir1 == Pos.Right && (dir2 == Pos.Top || dir2 == Pos.Bottom) && this.Origin.X > drop_con.Origin.X)
						|| ((dir1 == Pos.Right || dir1 == Pos.Left) && dir2 == Pos.Top && this.Origin.Y > drop_con.Origin.Y)
						|| ((dir1 == Pos.Right || dir1 == Pos.Left) && dir2 == Pos.Bottom && this.Origin.Y < drop_con.Origin.Y))
					{
						// Horizontal start and vertical end where a plain corner would run
						// backwards: stub out along x, run along y to extra_dist_grid beyond the
						// target on its side, cross along x and come in. Example: dir1 Left, dir2
						// Top, grid 20, dx 50, dy 80 give (0,0), (-20,0), (-20,60), (50,60),
						// (50,80).
						double extra_dist_buf_x = (dir1 == Pos.Left ? -extra_dist_grid : extra_dist_grid);
						double extra_dist_buf_y = (dir2 == Pos.Top ? -extra_dist_grid : extra_dist_grid);
						new_line.GraphProps.point = new List<PointD>(4);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						new_line.GraphProps.point.Add(new PointD(extra_dist_buf_x, 0));
						new_line.GraphProps.point.Add(new PointD(extra_dist_buf_x, (y2 - y1) + extra_dist_buf_y));
						new_line.GraphProps.point.Add(new PointD(x2 - x1, (y2 - y1) + extra_dist_buf_y));
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if (((dir1 == Pos.Top || dir1 == Pos.Bottom) && dir2 == Pos.Left && this.Origin.X > drop_con.Origin.X)
						|| ((dir1 == Pos.Top || dir1 == Pos.Bottom) && dir2 == Pos.Right && this.Origin.X < drop_con.Origin.X)
						|| ((dir2 == Pos.Right || dir2 == Pos.Left) && dir1 == Pos.Top && this.Origin.Y < drop_con.Origin.Y)
						|| ((dir2 == Pos.Right || dir2 == Pos.Left) && dir1 == Pos.Bottom && this.Origin.Y > drop_con.Origin.Y))
					{
						// Vertical start and horizontal end in the same situation: stub along y,
						// run along x to extra_dist_grid beyond the target, then along y to its
						// height and along x into it.
						double extra_dist_buf_y = (dir1 == Pos.Top ? -extra_dist_grid : extra_dist_grid);
						double extra_dist_buf_x = (dir2 == Pos.Left ? -extra_dist_grid : extra_dist_grid);
						new_line.GraphProps.point = new List<PointD>(4);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						new_line.GraphProps.point.Add(new PointD(0, extra_dist_buf_y));
						new_line.GraphProps.point.Add(new PointD((x2 - x1) + extra_dist_buf_x, extra_dist_buf_y));
						new_line.GraphProps.point.Add(new PointD((x2 - x1) + extra_dist_buf_x, y2 - y1));
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else if (!FTCompare._f2c54_(x1, x2))
					{
						// Fallback for different x: a vertical Z crossing at half the height,
						// except that a Top start with the target below first goes up by
						// extra_dist_grid.
						new_line.GraphProps.point = new List<PointD>(4);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (dir1 == Pos.Top && y2 > y1)
						{
							new_line.GraphProps.point.Add(new PointD(0, -extra_dist_grid));
							new_line.GraphProps.point.Add(new PointD(x2 - x1, -extra_dist_grid));
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD(0, (y2 - y1) / 2));
							new_line.GraphProps.point.Add(new PointD(x2 - x1, (y2 - y1) / 2));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}
					else
					{
						// Fallback for equal x: a horizontal jog at half the x distance, or a step
						// of extra_dist_grid to the left for a Left start while x2 is still
						// greater than x1.
						new_line.GraphProps.point = new List<PointD>(4);
						new_line.GraphProps.point.Add(new PointD(0, 0));
						if (dir1 == Pos.Left && x2 > x1)
						{
							new_line.GraphProps.point.Add(new PointD(-extra_dist_grid, 0));
							new_line.GraphProps.point.Add(new PointD(-extra_dist_grid, y2 - y1));
						}
						else
						{
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, 0));
							new_line.GraphProps.point.Add(new PointD((x2 - x1) / 2, y2 - y1));
						}
						new_line.GraphProps.point.Add(new PointD(x2 - x1, y2 - y1));
					}

					//finish processing
					this.connection = drop_con;
					// The links are set on every pass; the second pass only replaces the line and
					// sets the same links again.
					drop_con.connection = this;
					if (comp1._f26c6_ == ObjectType.LineEnd && comp2._f26c6_ == ObjectType.LineEnd)
					{ 
						new_line._f26b0_();
					}
					// Obstacle rectangles for this connector as circ._f24b2_ returns them; the
					// list from the last pass is the one _f2b70_ searches around.
					aux_rects = circ._f24b2_(this, true, false, 0);

					if (use_detour)
					{
						break;
					}
					// the line points are relative to the connector, which lies 5 units off its rectangle origin
					PointD origin = Origin;
					// The score is the route length plus 1000 for each unit run inside a
					// rectangle. Example: a 200-unit route crossing 30 units of one rectangle
					// scores 30200 and stays direct; crossing 40 units scores 40200 and brings on
					// the detour.
					if (!(_RetakeDistances(new_line.GraphProps.point, new PointD(origin.X + 5, origin.Y + 5), aux_rects) > 40000))
					{
						break;
					}
					use_detour = true;
				}

				// After a detour the bends are pushed around the obstacles, and the status
				// delegate may receive the resulting score.
				if (use_detour)
				{
					this._f2b70_(set_status_text_method, aux_rects);
				}
			}
			// Reached whether or not a line was made; callers see the outcome in connection and
			// line.
			return true;
		}
		/// <summary>
		/// Links to drop_con with the given points and returns the new line, or null when a check
		/// fails or either connector has no component. check_free demands that this connector has
		/// no peer and check_gate that drop_con passes _f2b24_; neither looks at an existing line,
		/// which is replaced.
		/// </summary>
		public FTLine Connect(FTConnector drop_con, PointD[] points, bool check_free, bool check_gate)
		{
			if ((!check_free || this.connection == null) &&
				drop_con != null &&
				this != drop_con &&
				(!check_gate || drop_con._f2b24_))
			{
				FTComponent comp1 = this.component;
				FTComponent comp2 = drop_con.component;
				if (comp1 != null && comp2 != null)
				{
					line = new FTLine();
					line.connector = this;
					if (points != null)
					{
						// The array is copied into a new list, so later changes to points do not
						// reach the line.
						line.GraphProps.point = new List<PointD>(points);
					}
					connection = drop_con;
					drop_con.connection = this;

					return line;
				}
			}
			return null;
		}
		/// <summary>
		/// Keeps the line orthogonal after one end moved by (dx, dy). When c_gate is this connector
		/// the start moved; the points are relative to it, so the others shift the opposite way to
		/// stay in place, except those before the first segment crossing the moved axis, which
		/// follow the start. Otherwise the far end moved and the points from the last crossing
		/// segment on follow it. With no such segment a jog is inserted in the first segment.
		/// Exceptions are swallowed.
		/// </summary>
		public void _f2b52_(FTConnector c_gate, double dx, double dy)
		{
			try
			{
				List<PointD> l = this.line.GraphProps.point;
				int np = l.Count;
				int ap = this.line.GraphProps._f2674_.Length;
				if (np >= 2)
				{
					// Works on a copy of GraphProps._f2674_ and writes the result into
					// GraphProps.point; ap counts _f2674_ while np counts point.
					PointD[] pp_ = (PointD[])line.GraphProps._f2674_.Clone();
					double p1x = pp_[0].X;
					double p1y = pp_[0].Y;
					double p2x = pp_[1].X;
					double p2y = pp_[1].Y;
					double p3x = pp_[ap - 1].X;
					double p3y = pp_[ap - 1].Y;
					double p4x = pp_[ap - 2].X;
					double p4y = pp_[ap - 2].Y;

					// A segment counts as vertical when its y span is larger than its x span.
					bool vertical_first_line = Math.Abs(p1y - p2y) > Math.Abs(p1x - p2x);
					bool vertical_last_line = Math.Abs(p3y - p4y) > Math.Abs(p3x - p4x);
					if (object.ReferenceEquals(c_gate, this))
					{
						if (vertical_first_line)
						{
							if (dy != 0)
							{
								// Taking dy off every point after the start keeps their absolute
								// places while the start moves.
								for (int i = 1; i < ap; i++)
								{
									pp_[i].Y -= dy;
								}
							}
							if (dx != 0)
							{
								// From the first horizontal segment on, points take -dx and stay
								// put; the vertical run before it moves with the start and stays
								// vertical.
								bool has_moved = false;
								for (int i = 1; i < ap; i++)
								{
									if (FTCompare._f2c54_(pp_[i - 1].Y, pp_[i].Y))
									{
										has_moved = true;
									}
									if (has_moved)
									{
										pp_[i].X -= dx;
									}
								}
								if (!has_moved)
								{
									// No horizontal segment: a jog is inserted at the middle of
									// the first segment, making the line two points longer.
									// Example: (0,0), (0,100) with dx 30 becomes (0,0), (0,50),
									// (-30,50), (-30,100).
									double fy = (pp_[0].Y + pp_[1].Y) / 2;
									PointD p_1_1 = new PointD(pp_[0].X, fy);
									PointD p_1_2 = new PointD(pp_[1].X - dx, fy);
									PointD[] pp_new = new PointD[ap + 2];
									pp_new[0] = pp_[0];
									pp_new[1] = p_1_1;
									pp_new[2] = p_1_2;
									for (int i = 1; i < ap; i++)
									{
										pp_new[i + 2].X = pp_[i].X - dx;
										pp_new[i + 2].Y = pp_[i].Y;
									}
									l.Clear();
									l.AddRange(pp_new);
									return;
								}
							}
						}
						else
						{
							// Horizontal first segment: the same steps with the axes swapped.
							if (dx != 0)
							{
								for (int i = 1; i < ap; i++)
								{
									pp_[i].X -= dx;
								}
							}
							if (dy != 0)
							{
								bool has_moved = false;
								for (int i = 1; i < ap; i++)
								{
									if (FTCompare._f2c54_(pp_[i - 1].X, pp_[i].X))
									{
										has_moved = true;
									}
									if (has_moved)
									{
										pp_[i].Y -= dy;
									}
								}
								if (!has_moved)
								{
									double fx = (pp_[0].X + pp_[1].X) / 2;
									PointD p_1_1 = new PointD(fx, pp_[0].Y);
									PointD p_1_2 = new PointD(fx, pp_[1].Y - dy);
									PointD[] pp_new = new PointD[ap + 2];
									pp_new[0] = pp_[0];
									pp_new[1] = p_1_1;
									pp_new[2] = p_1_2;
									for (int i = 1; i < ap; i++)
									{
										pp_new[i + 2].X = pp_[i].X;
										pp_new[i + 2].Y = pp_[i].Y - dy;
									}
									l.Clear();
									l.AddRange(pp_new);

									return;
								}
							}
						}
						l.Clear();
						l.AddRange(pp_);
					}
					else
					{
						if (vertical_last_line)
						{
							// Only the last point follows dy, so the final vertical segment grows
							// or shrinks.
							if (dy != 0)
							{
								pp_[ap - 1].Y += dy;
							}
							if (dx != 0)
							{
								bool has_moved = false;
								// Searches from the end for the last horizontal segment; model is
								// its end index, and every point from there to the end takes +dx.
								int model = -1;
								for (int i = ap - 1; i > 0; i--)
								{
									if (FTCompare._f2c54_(pp_[i - 1].Y, pp_[i].Y))
									{
										has_moved = true;
										model = i;
										break;
									}
								}
								if (has_moved)
								{
									for (int i = ap - 1; i >= model; i--)
									{
										pp_[i].X += dx;
									}
								}

								if (!has_moved)
								{
									// Without one, the jog is still placed in the first segment
									// and every point after the start takes +dx.
									double fy = (pp_[0].Y + pp_[1].Y) / 2;
									PointD p_1_1 = new PointD(pp_[0].X, fy);
									PointD p_1_2 = new PointD(pp_[1].X + dx, fy);
									PointD[] pp_new = new PointD[ap + 2];
									pp_new[0] = pp_[0];
									pp_new[1] = p_1_1;
									pp_new[2] = p_1_2;
									for (int i = 1; i < ap; i++)
									{
										pp_new[i + 2].X = pp_[i].X + dx;
										pp_new[i + 2].Y = pp_[i].Y;
									}
									l.Clear();
									l.AddRange(pp_new);

									return;
								}
							}
						}
						else
						{
							// Mirror for a horizontal last segment.
							if (dx != 0)
							{
								pp_[ap - 1].X += dx;
							}
							if (dy != 0)
							{
								bool has_moved = false;
								int model = -1;
								for (int i = ap - 1; i > 0; i--)
								{
									if (FTCompare._f2c54_(pp_[i - 1].X, pp_[i].X))
									{
										has_moved = true;
										model = i;
										break;
									}
								}
								if (has_moved)
								{
									for (int i = ap - 1; i >= model; i--)
									{
										pp_[i].Y += dy;
									}
								}
								if (!has_moved)
								{
									double fx = (pp_[0].X + pp_[1].X) / 2;
									PointD p_1_1 = new PointD(fx, pp_[0].Y);
									PointD p_1_2 = new PointD(fx, pp_[1].Y + dy);
									PointD[] pp_new = new PointD[ap + 2];
									pp_new[0] = pp_[0];
									pp_new[1] = p_1_1;
									pp_new[2] = p_1_2;
									for (int i = 1; i < ap; i++)
									{
										pp_new[i + 2].X = pp_[i].X;
										pp_new[i + 2].Y = pp_[i].Y + dy;
									}
									l.Clear();
									l.AddRange(pp_new);

									return;
								}
							}
						}
						l.Clear();
						l.AddRange(pp_);
					}

				}
			}
			catch
			{
			}
		}

		//free functions
		public static void DrawLines(Graphics e, Pen pen, PointD[] pointsd)
		{
			// Narrows each coordinate to float for GDI+; Graphics.DrawLines needs at least two
			// points.
			PointF[] Pe = new PointF[pointsd.Length];
			for (int i = 0; i < pointsd.Length; i++)
			{
				Pe[i].X = (float)pointsd[i].X;
				Pe[i].Y = (float)pointsd[i].Y;
			}
			
			e.DrawLines(pen, Pe);
		}
		public static void DrawRectangles(Graphics e, Pen pen, RectangleD[] rects)
		{
			// Same narrowing to float for rectangles.
			var rectsf = new RectangleF[rects.Length];
			for (int i = 0; i < rectsf.Length; i++)
			{
				rectsf[i] = new RectangleF((float)rects[i].X, (float)rects[i].Y, (float)rects[i].Width, (float)rects[i].Height);
			}
			e.DrawRectangles(pen, rectsf);
		}
		/// <summary>
		/// Per-point hash that mixes in the index so equal points at different places differ; the
		/// truncated coordinates are shifted by i. Example: (5, 2) at index 1 gives 10 ^ (4 + 2) =
		/// 12. Coordinates truncate toward zero, so points within the same whole unit share a hash.
		/// </summary>
		private static int _hash(double x, double y, int i)
		{
			return ((int)x << i) ^ (((int)y << i) + i + 1);
		}
		/// <summary>
		/// XOR of the per-point hashes. As XOR undoes itself, the _HASH helpers get the hash after
		/// a move by XORing out the old point's hash and XORing in the new one.
		/// </summary>
		private unsafe static int _calc_array_hash(PointD* darray, int len)
		{
			int hash = 0;
			for (int i = 0; i < len; i++)
			{
				hash ^= _hash(darray[i].X, darray[i].Y, i);
			}
			return hash;
		}
		/// <summary>
		/// Score of one segment: its length along its own axis plus 1000 times its run inside each
		/// rectangle.
		/// </summary>
		private unsafe static double _RetakeDistances(_s17_ segment, RectangleD* rects, int rect_count)
		{
			// Equal y counts the x span, anything else the y span, so a slanted segment scores
			// only its vertical part.
			bool horizontal_direction = FTCompare._f2c54_(segment.p1.Y, segment.p2.Y);
			double cumulated_dist = !horizontal_direction
				? Math.Abs(segment.p1.Y - segment.p2.Y)
				: Math.Abs(segment.p1.X - segment.p2.X);

			for (int i = 0; i < rect_count; i++)
			{
				RectangleD rect = rects[i];
				cumulated_dist += IntersectsWith(rect, segment) * 1000;
			}
			return cumulated_dist;
		}
		/// <summary>
		/// Score of a whole point array, the sum of its segments' scores; AvoidObstacles compares
		/// layouts by this value.
		/// </summary>
		private unsafe static double _RetakeDistances(PointD* p_array, int array_len, RectangleD* rects, int rect_count)
		{
			double x1, y1;

			double cumulated_dist = 0;
			x1 = p_array[0].X;
			y1 = p_array[0].Y;
			for (int o = 1; o < array_len; o++)
			{
				double x2 = p_array[o].X;
				double y2 = p_array[o].Y;
				_s17_ l1 = new _s17_(new PointD(x1, y1), new PointD(x2, y2));
				bool horizontal_direction = FTCompare._f2c54_(y1, y2);
				double distance_diff_between_arraypoints = horizontal_direction
					? Math.Abs(x1 - x2) : Math.Abs(y1 - y2);
				cumulated_dist += distance_diff_between_arraypoints;
				for (int i = 0; i < rect_count; i++)
				{
					RectangleD rect = rects[i];
					cumulated_dist += IntersectsWith(rect, l1) * 1000;
				}
				x1 = x2;
				y1 = y2;
			}
			return cumulated_dist;
		}
		/// <summary>
		/// List form used by Connect; offset turns the relative line points into absolute ones
		/// before they are measured against the rectangles.
		/// </summary>
		private static double _RetakeDistances(List<PointD> p_array, PointD offset, List<RectangleD> rects)
		{
			double x1, y1;

			double cumulated_dist = 0;
			x1 = offset.X + p_array[0].X;
			y1 = offset.Y + p_array[0].Y;
			for (int o = 1; o < p_array.Count; o++)
			{
				double x2 = offset.X + p_array[o].X;
				double y2 = offset.Y + p_array[o].Y;
				_s17_ l1 = new _s17_(new PointD(x1, y1), new PointD(x2, y2));
				bool horizontal_direction = FTCompare._f2c54_(y1, y2);
				double distance_diff_between_arraypoints = horizontal_direction
					? Math.Abs(x1 - x2) : Math.Abs(y1 - y2);
				cumulated_dist += distance_diff_between_arraypoints;
				for (int i = 0; i < rects.Count; i++)
				{
					RectangleD rect = rects[i];
					cumulated_dist += IntersectsWith(rect, l1) * 1000;
				}
				x1 = x2;
				y1 = y2;
			}
			return cumulated_dist;
		}
		/// <summary>
		/// Point-in-rectangle test with all four edges counted as inside.
		/// </summary>
		private static bool Contains(RectangleD rect, double x, double y)
		{
			//one comparison to the right side of the rectangle and one to the left
			if (x  < rect.X ||
				x > rect.X + rect.Width)
			{
				return false;
			}
			//one comparison to the top of the rectangle and one to the bottom
			if (y < rect.Y ||
				y > (rect.Y + rect.Height))
			{
				return false;
			}
			return true;
		}
		// length of the part of the segment that runs through the rectangle
		private static double IntersectsWith(RectangleD rect, _s17_ l)
		{
			return IntersectsWith(rect, l.p1.X, l.p1.Y, l.p2.X, l.p2.Y);
		}
		// length of the part of the segment that runs through the rectangle
		private static double IntersectsWith(RectangleD rect, double x1, double y1, double x2, double y2)
		{
			// A segment must lie strictly between the rectangle's side lines to count, so one
			// running along an edge gives 0. A segment spanning the whole rectangle gives its size
			// minus 5, and a zero-length segment strictly inside gives 1. Example: rectangle y 10
			// to 50 and a vertical segment from y 0 to 30 inside its x range give 30 - 10 = 20.
			if (FTCompare._f2c54_(x1, x2))
			{
				// "vertical case"
				if (FTCompare._f2c54_(y1, y2) &&
					x1 > rect.X && x1 < rect.X + rect.Width &&
					y1 > rect.Y && y1 < rect.Y + rect.Height)
				{
					return 1;
				}
				if (x1 > rect.X && x1 < rect.X + rect.Width)
				{
					double small_y = Math.Min(y1, y2);
					double large_y = Math.Max(y1, y2);
					if (large_y <= rect.Y || small_y >= rect.Y + rect.Height)
					{
						return 0;
					}
					if (small_y <= rect.Y && large_y >= rect.Y + rect.Height)
					{
						return rect.Height - 5;
					}
					if (small_y <= rect.Y && large_y >= rect.Y)
					{
						return large_y - rect.Y;
					}
					if (small_y <= rect.Y + rect.Height && large_y >= rect.Y + rect.Height)
					{
						return rect.Y + rect.Height - small_y;
					}
					return large_y - small_y;
				}
			}
			else
			{
				// "horizontal case"
				if (FTCompare._f2c54_(x1, x2) &&
					x1 > rect.X && x1 < rect.X + rect.Width &&
					y1 > rect.Y && y1 < rect.Y + rect.Height)
				{
					return 1;
				}
				if (y1 > rect.Y && y1 < rect.Y + rect.Height)
				{
					double small_x = Math.Min(x1, x2);
					double large_x = Math.Max(x1, x2);
					if (large_x <= rect.X || small_x >= rect.X + rect.Width)
					{
						return 0;
					}
					if (small_x <= rect.X && large_x >= rect.X + rect.Width)
					{
						return rect.Width - 5;
					}
					if (small_x <= rect.X && large_x >= rect.X)
					{
						return large_x - rect.X;
					}
					if (small_x <= rect.X + rect.Width && large_x >= rect.X + rect.Width)
					{
						return rect.X + rect.Width - small_x;
					}
					return large_x - small_x;
				}
			}
			return 0;
		}
		/// <summary>
		/// Moves x left past rectangles containing (x, y), landing 8 units left of each. rects must
		/// be sorted by descending left edge; the bisection moves low past leading rectangles whose
		/// left edge lies right of x, then one pass from low to the end applies the jump for each
		/// containing rectangle in sorted order.
		/// </summary>
		private unsafe static double _ApproachLeftFrom(RectangleD* rects, int rect_count, double x, double y)
		{
			int low = 0;
			int high = rect_count - 1;
			while (high - low > 1)
			{
				int mid = (low + high) / 2;
				if (rects[low].X > x && rects[mid].X > x)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
			}
			bool moved = true;
			while (moved)
			{
				moved = false;
				for (int i = low; i < rect_count; i++)
				{
					RectangleD rect1 = rects[i];
					if (Contains(rect1, x, y))
					{
						x = rect1.X - 8;
					}
				}
			}
			return x;
		}
		/// <summary>
		/// Moves x right, to 8 units beyond the right edge of each containing rectangle. rects come
		/// sorted by ascending right edge, and the bisection tests their left edges against x.
		/// </summary>
		private unsafe static double _ApproachRightFrom(RectangleD* rects, int rect_count, double x, double y)
		{
			int low = 0;
			int high = rect_count - 1;
			while (high - low > 1)
			{
				int mid = (low + high) / 2;
				if (rects[low].X < x && rects[mid].X < x)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
			}
			bool moved = true;
			while (moved)
			{
				moved = false;
				for (int i = low; i < rect_count; i++)
				{
					RectangleD rect1 = rects[i];
					if (Contains(rect1, x, y))
					{
						x = rect1.X + rect1.Width + 8;
					}
				}
			}
			return x;
		}
		/// <summary>
		/// Moves y upward, to 8 units above each containing rectangle; rects come sorted by
		/// descending top edge.
		/// </summary>
		private unsafe static double _ApproachTopFrom(RectangleD* rects, int rect_count, double x, double y)
		{
			int low = 0;
			int high = rect_count - 1;
			while (high - low > 1)
			{
				int mid = (low + high) / 2;
				if (rects[low].Y > y && rects[mid].Y > y)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
			}
			bool moved = true;
			while (moved)
			{
				moved = false;
				for (int i = low; i < rect_count; i++)
				{
					RectangleD rect1 = rects[i];
					if (Contains(rect1, x, y))
					{
						y = rect1.Y - 8;
					}
				}
			}
			return y;
		}
		/// <summary>
		/// Moves y downward, to 8 units below each containing rectangle; rects come sorted by
		/// ascending bottom edge.
		/// </summary>
		private unsafe static double _ApproachBottomFrom(RectangleD* rects, int rect_count, double x, double y)
		{
			int low = 0;
			int high = rect_count - 1;
			while (high - low > 1)
			{
				int mid = (low + high) / 2;
				if (rects[low].Y < y && rects[mid].Y < y)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
			}
			bool moved = true;
			while (moved)
			{
				moved = false;
				for (int i = low; i < rect_count; i++)
				{
					RectangleD rect1 = rects[i];
					if (Contains(rect1, x, y))
					{
						y = rect1.Y + rect1.Height + 8;
					}
				}
			}
			return y;
		}
		/// <summary>
		/// Segment form: x moves left of each rectangle that the vertical segment at x from y1 to
		/// y2 runs through by more than 5 units, so a brush of 5 or less does not count.
		/// </summary>
		private unsafe static double _ApproachLeftFrom(RectangleD* rects, int rect_count, double x, double y1, double y2)
		{
			int low = 0;
			int high = rect_count - 1;
			while (high - low > 1)
			{
				int mid = (low + high) / 2;
				if (rects[low].X > x && rects[mid].X > x)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
			}
			bool moved = true;
			while (moved)
			{
				moved = false;
				for (int i = low; i < rect_count; i++)
				{
					RectangleD rect1 = rects[i];
					if (IntersectsWith(rect1, x, y1, x, y2) > 5)
					{
						x = rect1.X - 8;
					}
				}
			}
			return x;
		}
		/// <summary>
		/// Right-hand counterpart for a vertical segment.
		/// </summary>
		private unsafe static double _ApproachRightFrom(RectangleD* rects, int rect_count, double x, double y1, double y2)
		{
			int low = 0;
			int high = rect_count - 1;
			while (high - low > 1)
			{
				int mid = (low + high) / 2;
				if (rects[low].X < x && rects[mid].X < x)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
			}
			bool moved = true;
			while (moved)
			{
				moved = false;
				for (int i = low; i < rect_count; i++)
				{
					RectangleD rect1 = rects[i];
					if (IntersectsWith(rect1, x, y1, x, y2) > 5)
					{
						x = rect1.X + rect1.Width + 8;
					}
				}
			}
			return x;
		}
		/// <summary>
		/// Upward counterpart for a horizontal segment from x1 to x2 at y.
		/// </summary>
		private unsafe static double _ApproachTopFrom(RectangleD* rects, int rect_count, double x1, double x2, double y)
		{
			int low = 0;
			int high = rect_count - 1;
			while (high - low > 1)
			{
				int mid = (low + high) / 2;
				if (rects[low].Y > y && rects[mid].Y > y)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
			}
			bool moved = true;
			while (moved)
			{
				moved = false;
				for (int i = low; i < rect_count; i++)
				{
					RectangleD rect1 = rects[i];
					if (IntersectsWith(rect1, x1, y, x2, y) > 5)
					{
						y = rect1.Y - 8;
					}
				}
			}
			return y;
		}
		/// <summary>
		/// Downward counterpart for a horizontal segment.
		/// </summary>
		private unsafe static double _ApproachBottomFrom(RectangleD* rects, int rect_count, double x1, double x2, double y)
		{
			int low = 0;
			int high = rect_count - 1;
			while (high - low > 1)
			{
				int mid = (low + high) / 2;
				if (rects[low].Y < y && rects[mid].Y < y)
				{
					low = mid;
				}
				else
				{
					high = mid;
				}
			}
			bool moved = true;
			while (moved)
			{
				moved = false;
				for (int i = low; i < rect_count; i++)
				{
					RectangleD rect1 = rects[i];
					if (IntersectsWith(rect1, x1, y, x2, y) > 5)
					{
						y = rect1.Y + rect1.Height + 8;
					}
				}
			}
			return y;
		}
		
		// moves the x coordinate of the current point
		private unsafe static double _UpdateVerticalPointAndAssignNeighbours(PointD* p_array, RectangleD* rects, int rect_count, double val_before_move, int i, double new_x_coordinate)
		{
			// Incremental rescoring: subtract the scores of the two segments touching point i,
			// move its x, add their new scores. Needs 1 <= i <= length - 2; the move stays in
			// p_array and the caller undoes it.
			double cumulated_dist = val_before_move - _RetakeDistances(new _s17_(p_array[i], p_array[i - 1]), rects, rect_count) - _RetakeDistances(new _s17_(p_array[i], p_array[i + 1]), rects, rect_count);
			p_array[i].X = new_x_coordinate;
			cumulated_dist += _RetakeDistances(new _s17_(p_array[i], p_array[i - 1]), rects, rect_count) + _RetakeDistances(new _s17_(p_array[i], p_array[i + 1]), rects, rect_count);
			return cumulated_dist;
		}
		/// <summary>
		/// Swaps the old point's hash for the new one, giving the array's hash as it would be after
		/// the move without changing the array.
		/// </summary>
		private unsafe static int _UpdateVerticalPointAndAssignNeighbours_HASH(PointD* p_array, int i, double new_x_coordinate, int hash_before_move)
		{
			hash_before_move ^= _hash(p_array[i].X, p_array[i].Y, i);
			hash_before_move ^= _hash(new_x_coordinate, p_array[i].Y, i);
			return hash_before_move;
		}
		// moves the y coordinate of the current point
		private unsafe static double _UpdateHorizontalPointAndAssignNeighbours(PointD* p_array, RectangleD* rects, int rect_count, double val_before_move, int i, double new_y_coordinate)
		{
			// Same rescoring for a move of point i along y.
			double cumulated_dist = val_before_move - _RetakeDistances(new _s17_(p_array[i], p_array[i - 1]), rects, rect_count) - _RetakeDistances(new _s17_(p_array[i], p_array[i + 1]), rects, rect_count);
			p_array[i].Y = new_y_coordinate;
			cumulated_dist += _RetakeDistances(new _s17_(p_array[i], p_array[i - 1]), rects, rect_count) + _RetakeDistances(new _s17_(p_array[i], p_array[i + 1]), rects, rect_count);
			return cumulated_dist;
		}
		/// <summary>
		/// Hash of the array after moving point i to the new y.
		/// </summary>
		private unsafe static int _UpdateHorizontalPointAndAssignNeighbours_HASH(PointD* p_array, int i, double new_y_coordinate, int hash_before_move)
		{
			hash_before_move ^= _hash(p_array[i].X, p_array[i].Y, i);
			hash_before_move ^= _hash(p_array[i].X, new_y_coordinate, i);
			return hash_before_move;
		}
		// moves the x coordinate of the current point and its left neighbour
		private unsafe static double _UpdateVerticalPointAndItsLeftNeighbour(PointD* p_array, RectangleD* rects, int rect_count, double val_before_move, int i, double new_x_coordinate)
		{
			// Moves points i and i - 1 together to the new x, rescoring the three segments
			// touching them; needs i >= 2 so that point i - 2 exists, which the caller's i > 1
			// tests ensure.
			double cumulated_dist = val_before_move - _RetakeDistances(new _s17_(p_array[i], p_array[i - 1]), rects, rect_count) - _RetakeDistances(new _s17_(p_array[i - 1], p_array[i - 2]), rects, rect_count) - _RetakeDistances(new _s17_(p_array[i], p_array[i + 1]), rects, rect_count);
			p_array[i].X = p_array[i - 1].X = new_x_coordinate;
			cumulated_dist += _RetakeDistances(new _s17_(p_array[i], p_array[i - 1]), rects, rect_count) + _RetakeDistances(new _s17_(p_array[i - 1], p_array[i - 2]), rects, rect_count) + _RetakeDistances(new _s17_(p_array[i], p_array[i + 1]), rects, rect_count);
			return cumulated_dist;
		}
		/// <summary>
		/// Hash update for both moved points.
		/// </summary>
		private unsafe static int _UpdateVerticalPointAndItsLeftNeighbour_HASH(PointD* p_array, int i, double new_x_coordinate, int hash_before_move)
		{
			hash_before_move ^= _hash(p_array[i].X, p_array[i].Y, i);
			hash_before_move ^= _hash(p_array[i - 1].X, p_array[i - 1].Y, i - 1);
			hash_before_move ^= _hash(new_x_coordinate, p_array[i].Y, i);
			hash_before_move ^= _hash(new_x_coordinate, p_array[i - 1].Y, i - 1);
			return hash_before_move;
		}
		// moves the y coordinate of the current point and its left neighbour
		private unsafe static double _UpdateHorizontalPointAndItsLeftNeighbour(PointD* p_array, RectangleD* rects, int rect_count, double val_before_move, int i, double new_y_coordinate)
		{
			// Same for a shared y move of points i and i - 1.
			double cumulated_dist = val_before_move - _RetakeDistances(new _s17_(p_array[i], p_array[i - 1]), rects, rect_count) - _RetakeDistances(new _s17_(p_array[i - 1], p_array[i - 2]), rects, rect_count) - _RetakeDistances(new _s17_(p_array[i], p_array[i + 1]), rects, rect_count);
			p_array[i].Y = p_array[i - 1].Y = new_y_coordinate;
			cumulated_dist += _RetakeDistances(new _s17_(p_array[i], p_array[i - 1]), rects, rect_count) + _RetakeDistances(new _s17_(p_array[i - 1], p_array[i - 2]), rects, rect_count) + _RetakeDistances(new _s17_(p_array[i], p_array[i + 1]), rects, rect_count);
			return cumulated_dist;
		}
		private unsafe static int _UpdateHorizontalPointAndItsLeftNeighbour_HASH(PointD* p_array, int i, double new_y_coordinate, int hash_before_move)
		{
			hash_before_move ^= _hash(p_array[i].X, p_array[i].Y, i);
			hash_before_move ^= _hash(p_array[i - 1].X, p_array[i - 1].Y, i - 1);
			hash_before_move ^= _hash(p_array[i].X, new_y_coordinate, i);
			hash_before_move ^= _hash(p_array[i - 1].X, new_y_coordinate, i - 1);
			return hash_before_move;
		}
		
		// flags the cells of the 8x8 grid that the line may intersect
		private unsafe static void _FlagCellsIntersectingWith(_s17_ line, RectangleD** rect_grid, bool* rects_flag)
		{
			// The grid covers 10000 by 10000 with 8 cells per axis, each 1250 wide and widened by
			// 2 on every side; cells are numbered x * 8 + y, as _f2b70_ fills them. Only non-empty
			// cells get flagged, and rects_flag must hold 64 entries.
			int width = 10000, height = 10000;
			int pointer = 0;
			for (int x = 0; x < 8; x++)
			{
				for (int y = 0; y < 8; y++)
				{
					if (rect_grid[pointer] != null)
					{
						// Example: cell x 1, y 2 spans 1248 to 2502 in x and 2498 to 3752 in y.
						RectangleD rect = new RectangleD(x * width / 8 - 2, y * height / 8 - 2, width / 8 + 4, height / 8 + 4);
						if (IntersectsWith(rect, line) > 0)
						{
							rects_flag[pointer] = true;
						}
					}
					pointer++;
				}
			}
		}
		/// <summary>
		/// Depth-first search for a point layout with a lower score. p_array is the working state,
		/// changed in place and restored after each trial; val_before_move and hash_before_move are
		/// its score and hash, and tree remembers end states so they are not finished twice. The
		/// best end state found goes into best_res and p_best_points. Returns a value below 1 when
		/// such a score was reached, 1000000 past the depth limit, the end score at the end, and
		/// best_res otherwise.
		/// </summary>
		private unsafe static double AvoidObstacles(PointD* p_array, int array_len, int start, RectangleD* rects, int rect_count, int rek, DistanceCache tree, bool try_swap, ref double best_res, PointD* p_best_points, double val_before_move, int hash_before_move, RectangleD** rect_grid, RectangleD* sorted_rects_left, RectangleD* sorted_rects_right, int lr_rect_count, RectangleD* sorted_rects_top, RectangleD* sorted_rects_bottom, int tb_rect_count)
		{
			// if the move was fully successful stop 
			if (val_before_move < 1)
			{
				return val_before_move;
			}
			// Depth counts recursive calls; past 10 the branch is dropped and reports 1000000.
			if (rek > 10)
			{
				// recursion too deep, discard the result
				return 1000000;
			}
			// No interior point is left after start, so the state is a finished candidate.
			if (array_len - start < 2)
			{
				// val_before_move is at least 1 here, so the stored value marks the slot as used.
				if (!tree.ContainsKey(hash_before_move))
				{
					tree.Add(hash_before_move, val_before_move);
				}
				if (val_before_move < best_res)
				{
					best_res = val_before_move;
					for (int i = 0; i < array_len; i++)
					{
						p_best_points[i] = p_array[i];
					}
				}
				return val_before_move;
			}

			// checks if we can go on from the new array state
			if (!tree.ContainsKey(hash_before_move) &&
				AvoidObstacles(
					p_array, array_len, start + 1, rects, rect_count,
					rek + 1, tree, true, ref best_res, p_best_points,
					val_before_move, hash_before_move,
					rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count,
					sorted_rects_top, sorted_rects_bottom, tb_rect_count) < 1)
			{
				// A state one step further that reaches a score below 1 ends the whole search at
				// once.
				return 0;
			}

			int j = 0;
			// Each interior point i is tried with the segment from point i - 1 to point i as the
			// one to clear; point 0 and the last point are never moved.
			for (int i = start; i < array_len - 1; i++)
			{
				PointD p1;
				// For i equal to 1 there is no point i - 2, so p1 stays default and the tests on
				// it below are forced false.
				if (i <= 1)
				{
					p1 = default(PointD);
				}
				else
				{
					p1 = p_array[i - 2];
				}

				PointD p2 = p_array[i - 1];
				PointD p3 = p_array[i];
				PointD p4 = p_array[i + 1];
				// Exact equality decides orientation here, unlike the tolerant FTCompare tests
				// elsewhere.
				bool p1_p2_horizontal = i > 1 ? p2.Y == p1.Y : false;
				bool p1_p2_vertical = i > 1 ? p2.X == p1.X : false;
				bool p2_p3_horizontal = p3.Y == p2.Y;
				bool p2_p3_vertical = p3.X == p2.X;
				bool p3_p4_horizontal = p3.Y == p4.Y;
				bool p3_p4_vertical = p3.X == p4.X;

				_s17_ xl_2 = new _s17_(p3, p2);

				// test it with other lines to find free places to move stuff to
				bool* rects_flag = stackalloc bool[64];
				// Only grid cells that the segment passes are scanned for rectangles.
				_FlagCellsIntersectingWith(xl_2, rect_grid, rects_flag);

				int pointer = -1;
				for (int x = 0; x < 8; x++)
				{
					for (int y = 0; y < 8; y++)
					{
						if (rects_flag[++pointer])
						{
							RectangleD* rp = rect_grid[pointer];
							for (int v = 0; ; )
							{
								// Each cell array ends with a default RectangleD sentinel. A real
								// rectangle at 0,0 with zero height would also end the cell early.
								RectangleD rect1 = rp[v++];
								// an empty rect terminates the cell
								if (rect1.X == 0 && rect1.Y == 0 && rect1.Height == 0)
								{
									break;
								}
								// For each rectangle the segment actually enters, up to four moves
								// are tried, each followed by a recursive search from i + 1 and
								// then undone.
								if (IntersectsWith(rect1, xl_2) > 0)
								{
									// Horizontal segment: when the next one is horizontal too, the
									// x of point i moves to the left or right of the rectangle;
									// when it sits between two vertical segments, the whole
									// segment moves up or down together with point i - 1.
									if (p2_p3_horizontal)
									{
										if (p3_p4_horizontal)
										{
											// try to shift to the left
											double new_pos = _ApproachLeftFrom(sorted_rects_left, lr_rect_count, rect1.X - 8, p3.Y) - j;
											int hash = _UpdateVerticalPointAndAssignNeighbours_HASH(p_array, i, new_pos, hash_before_move);
											if (!tree.ContainsKey(hash))
											{
												double res = _UpdateVerticalPointAndAssignNeighbours(p_array, rects, rect_count, val_before_move, i, new_pos);
												AvoidObstacles(p_array, array_len, i + 1, rects, rect_count, rek + 1, tree, true, ref best_res, p_best_points, res, hash, rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count, sorted_rects_top, sorted_rects_bottom, tb_rect_count);
												// Undoes the trial move; p3 is a copy of the point
												// taken before it.
												p_array[i].X = p3.X;
											}
											// try to shift to the right
											new_pos = _ApproachRightFrom(sorted_rects_right, lr_rect_count, rect1.X + rect1.Width + 8, p3.Y) + j;
											hash = _UpdateVerticalPointAndAssignNeighbours_HASH(p_array, i, new_pos, hash_before_move);
											if (!tree.ContainsKey(hash))
											{
												double res = _UpdateVerticalPointAndAssignNeighbours(p_array, rects, rect_count, val_before_move, i, new_pos);
												AvoidObstacles(p_array, array_len, i + 1, rects, rect_count, rek + 1, tree, true, ref best_res, p_best_points, res, hash, rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count, sorted_rects_top, sorted_rects_bottom, tb_rect_count);
												p_array[i].X = p3.X;
											}
										}
										if (i > 1)
										{
											if (p1_p2_vertical)
											{
												if (p3_p4_vertical)
												{
													// try to shift up
													double new_pos = _ApproachTopFrom(sorted_rects_top, tb_rect_count, p3.X, p2.X, rect1.Y - 8) - j;
													int hash = _UpdateHorizontalPointAndItsLeftNeighbour_HASH(p_array, i, new_pos, hash_before_move);
													if (!tree.ContainsKey(hash))
													{
														double res = _UpdateHorizontalPointAndItsLeftNeighbour(p_array, rects, rect_count, val_before_move, i, new_pos);
														AvoidObstacles(p_array, array_len, i + 1, rects, rect_count, rek + 1, tree, true, ref best_res, p_best_points, res, hash, rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count, sorted_rects_top, sorted_rects_bottom, tb_rect_count);
														// p2 and p3 share one y because their segment is
														// horizontal, so p3.Y restores both points.
														p_array[i].Y = p_array[i - 1].Y = p3.Y;
													}
													// try to shift down
													new_pos = _ApproachBottomFrom(sorted_rects_bottom, tb_rect_count, p3.X, p2.X, rect1.Y + rect1.Height + 8) + j;
													hash = _UpdateHorizontalPointAndItsLeftNeighbour_HASH(p_array, i, new_pos, hash_before_move);
													if (!tree.ContainsKey(hash))
													{
														double res = _UpdateHorizontalPointAndItsLeftNeighbour(p_array, rects, rect_count, val_before_move, i, new_pos);
														AvoidObstacles(p_array, array_len, i + 1, rects, rect_count, rek + 1, tree, true, ref best_res, p_best_points, res, hash, rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count, sorted_rects_top, sorted_rects_bottom, tb_rect_count);
														p_array[i].Y = p_array[i - 1].Y = p3.Y;
													}
												}
											}
										}
									}

									// Vertical segment: the same moves with the axes swapped.
									if (p2_p3_vertical)
									{
										if (p3_p4_vertical)
										{
											// try to shift up
											double new_pos = _ApproachTopFrom(sorted_rects_top, tb_rect_count, p3.X, rect1.Y - 8) - j;
											int hash = _UpdateHorizontalPointAndAssignNeighbours_HASH(p_array, i, new_pos, hash_before_move);
											if (!tree.ContainsKey(hash))
											{
												double res = _UpdateHorizontalPointAndAssignNeighbours(p_array, rects, rect_count, val_before_move, i, new_pos);
												AvoidObstacles(p_array, array_len, i + 1, rects, rect_count, rek + 1, tree, true, ref best_res, p_best_points, res, hash, rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count, sorted_rects_top, sorted_rects_bottom, tb_rect_count);
												p_array[i].Y = p3.Y;
											}
											// try to shift down
											new_pos = _ApproachBottomFrom(sorted_rects_bottom, tb_rect_count, p3.X, rect1.Y + rect1.Height + 8) + j;
											hash = _UpdateHorizontalPointAndAssignNeighbours_HASH(p_array, i, new_pos, hash_before_move);
											if (!tree.ContainsKey(hash))
											{
												double res = _UpdateHorizontalPointAndAssignNeighbours(p_array, rects, rect_count, val_before_move, i, new_pos);
												AvoidObstacles(p_array, array_len, i + 1, rects, rect_count, rek + 1, tree, true, ref best_res, p_best_points, res, hash, rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count, sorted_rects_top, sorted_rects_bottom, tb_rect_count);
												p_array[i].Y = p3.Y;
											}
										}
										if (i > 1)
										{
											if (p1_p2_horizontal)
											{
												if (p3_p4_horizontal)
												{
													// try to shift to the left
													double new_pos = _ApproachLeftFrom(sorted_rects_left, lr_rect_count, rect1.X - 8, p2.Y, p3.Y) - j;
													int hash = _UpdateVerticalPointAndItsLeftNeighbour_HASH(p_array, i, new_pos, hash_before_move);
													if (!tree.ContainsKey(hash))
													{
														double res = _UpdateVerticalPointAndItsLeftNeighbour(p_array, rects, rect_count, val_before_move, i, new_pos);
														AvoidObstacles(p_array, array_len, i + 1, rects, rect_count, rek + 1, tree, true, ref best_res, p_best_points, res, hash, rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count, sorted_rects_top, sorted_rects_bottom, tb_rect_count);
														// p2.X equals p3.X on a vertical segment, so p3.X
														// restores both points.
														p_array[i].X = p_array[i - 1].X = p3.X;
													}
													// try to shift to the right
													new_pos = _ApproachRightFrom(sorted_rects_right, lr_rect_count, rect1.X + rect1.Width + 8, p2.Y, p3.Y) + j;
													hash = _UpdateVerticalPointAndItsLeftNeighbour_HASH(p_array, i, new_pos, hash_before_move);
													if (!tree.ContainsKey(hash))
													{
														double res = _UpdateVerticalPointAndItsLeftNeighbour(p_array, rects, rect_count, val_before_move, i, new_pos);
														AvoidObstacles(p_array, array_len, i + 1, rects, rect_count, rek + 1, tree, true, ref best_res, p_best_points, res, hash, rect_grid, sorted_rects_left, sorted_rects_right, lr_rect_count, sorted_rects_top, sorted_rects_bottom, tb_rect_count);
														p_array[i].X = p_array[i - 1].X = p3.X;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return best_res;
		}
		/// <summary>
		/// Pushes the bends of this connector's line around the rectangles in _ins and writes the
		/// best layout found back into the line. It splits and sorts the rectangles for the four
		/// move directions, buckets them into the 8x8 grid, converts the line to absolute points
		/// and runs AvoidObstacles from point 1. Returns false only when an exception was caught.
		/// </summary>
		public unsafe bool _f2b70_(SetStatusTextDelegate set_status_text_method, List<RectangleD> _ins)
		{
			try
			{
				List<RectangleD> _va = new List<RectangleD>(_ins.Count); // rects relevant for moving left/right
				List<RectangleD> _ho = new List<RectangleD>(_ins.Count); // rects relevant for moving up/down
				foreach (RectangleD rect in _ins)
				{
					// Rectangles 5 units high or less stay out of the left/right lists and those 5
					// wide or less out of the up/down lists, matching the more-than-5 overlap the
					// segment helpers require.
					if (rect.Height > 5)
					{
						_va.Add(rect);
					}
					if (rect.Width > 5)
					{
						_ho.Add(rect);
					}
				}
				var _inv = new List<RectangleD>(_va);
				var _inh = new List<RectangleD>(_ho);
				_va.Sort(new DescendingLeftComparer());
				_inv.Sort(new AscendingRightComparer());
				_ho.Sort(new DescendingTopComparer());
				_inh.Sort(new AscendingBottomComparer());
				RectangleD[] sorted_left = _va.ToArray();
				RectangleD[] sorted_right = _inv.ToArray();
				RectangleD[] sorted_top = _ho.ToArray();
				RectangleD[] sorted_bottom = _inh.ToArray();
				// 10000 slots; hashes are folded into them by absolute value modulo 10000.
				DistanceCache cache = new DistanceCache(10000);
				FTLine conn_line = line;

				PointD origin = Origin;
				// Adding Origin + 5 makes the relative line points absolute; the same offset is
				// taken off again when writing back.
				double offset_x = origin.X + 5;
				double offset_y = Origin.Y + 5;

				// distribute the rects on a sparse 8x8 grid
				int width = 10000, height = 10000;
				List<RectangleD>[] rects_grid = new List<RectangleD>[64];
				for (int x = 0; x < 8; x++)
				{
					for (int y = 0; y < 8; y++)
					{
						// Same cell layout as _FlagCellsIntersectingWith; a rectangle touching
						// several cells is listed in each of them.
						RectangleD cell_dim = new RectangleD(x * width / 8 - 2, y * height / 8 - 2, width / 8 + 4, height / 8 + 4);
						foreach (RectangleD rect in _ins)
						{
							if (rect.IntersectsWith(cell_dim))
							{
								// Cells are filled as x*8 + y, the order in which the search
								// reads them.
								if (rects_grid[x * 8 + y] == null)
								{
									rects_grid[x * 8 + y] = new List<RectangleD>();
								}
								rects_grid[x * 8 + y].Add(rect);
							}
						}
					}
				}

				double result = 0;
				int ll = conn_line.GraphProps.point.Count;
				int ll_lo = 0;
				PointD[] pp = new PointD[ll];
				foreach (PointD p in conn_line.GraphProps.point)
				{
					pp[ll_lo++] = new PointD(p.X + offset_x, p.Y + offset_y);
				}
				int line_length = pp.Length;
				PointD[] pointd_array_1 = new PointD[line_length];
				RectangleD[] ins_array_2_base = _ins.ToArray();
				fixed (PointD* p_array_input = pp, p_array_result = pointd_array_1)
				{
					int hash1 = _calc_array_hash(p_array_input, line_length);
					fixed (RectangleD* ins_array_2 = ins_array_2_base, p_left = sorted_left, p_right = sorted_right, p_top = sorted_top, p_bottom = sorted_bottom)
					{
						// Starting score; it also seeds best_res, and p_array_result starts as a
						// copy of the input so an unimproved search writes the original points
						// back.
						double d1 = _RetakeDistances(p_array_input, line_length, ins_array_2, ins_array_2_base.Length);
						double best_res = d1;
						for (int j = 0; j < line_length; j++)
						{
							p_array_result[j] = p_array_input[j];
						}
						// The cell arrays are stackalloc'd in this frame, so rect_grid and the
						// fixed pointers are valid only inside these blocks, where AvoidObstacles
						// runs to completion.
						RectangleD** rect_grid = stackalloc RectangleD*[64];
						for (int cell = 0; cell < 64; cell++)
						{
							if (rects_grid[cell] != null)
							{
								// an empty rect terminates the cell
								rects_grid[cell].Add(default(RectangleD));
								RectangleD* cell_rects = stackalloc RectangleD[rects_grid[cell].Count];
								for (int k = 0; k < rects_grid[cell].Count; k++)
								{
									cell_rects[k] = rects_grid[cell][k];
								}
								rect_grid[cell] = cell_rects;
							}
						}
						// The search starts at point 1 with depth 0.
						result = AvoidObstacles(p_array_input, line_length, 1, ins_array_2, ins_array_2_base.Length,
							0, cache, true, ref best_res, p_array_result, d1, hash1,
							rect_grid, p_left, p_right, sorted_left.Length,
							p_top, p_bottom, sorted_top.Length);
					}
				}
				// A result of 0 leaves the stored points as they were. A null delegate throws
				// before the points are cleared, so the catch returns false with the line
				// unchanged.
				if (result > 0)
				{
					set_status_text_method(result.ToString());
					conn_line.GraphProps.point.Clear();
					for (int o = 0; o < pp.Length; o++)
					{
						conn_line.GraphProps.point.Add(new PointD(pointd_array_1[o].X - offset_x, pointd_array_1[o].Y - offset_y));
					}
				}
				return true;
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Fixed-size table keyed by hash slot: a key counts as present when its slot holds a
		/// non-zero value, so storing 0 leaves it absent and keys that fold to the same slot share
		/// it. Example: with 10000 slots, keys 12 and 10012 both use slot 12.
		/// </summary>
		public class DistanceCache
		{
			double[] table;
			int len = 10000;

			public DistanceCache(int l)
			{
				len = l;
				table = new double[len];
			}
			public bool ContainsKey(int k)
			{
				return table[Math.Abs(k) % len] != 0d;
			}
			public void Add(int k, double v)
			{
				table[Math.Abs(k) % len] = v;
			}
		}
		/// <summary>
		/// Sorts by left edge, largest first. The difference is truncated to int, so left edges
		/// less than 1 apart compare equal, as 3.7 and 3.2 do.
		/// </summary>
		public class DescendingLeftComparer : IComparer<RectangleD>
		{
			public int Compare(RectangleD a, RectangleD b)
			{
				return -(int)(a.X - b.X);
			}
		}
		/// <summary>
		/// Sorts by right edge, smallest first, with the same truncation.
		/// </summary>
		public class AscendingRightComparer : IComparer<RectangleD>
		{
			public int Compare(RectangleD a, RectangleD b)
			{
				return (int)(a.X + a.Width - b.X - b.Width);
			}
		}
		/// <summary>
		/// Sorts by top edge, largest first, with the same truncation.
		/// </summary>
		public class DescendingTopComparer : IComparer<RectangleD>
		{
			public int Compare(RectangleD a, RectangleD b)
			{
				return -(int)(a.Y - b.Y);
			}
		}
		/// <summary>
		/// Sorts by bottom edge, smallest first, with the same truncation.
		/// </summary>
		public class AscendingBottomComparer : IComparer<RectangleD>
		{
			public int Compare(RectangleD a, RectangleD b)
			{
				return (int)(a.Y + a.Height - b.Y - b.Height);
			}
		}
	}
}
