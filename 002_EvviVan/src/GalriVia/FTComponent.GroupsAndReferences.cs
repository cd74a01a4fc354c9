/*
 * Extends the diagram component with group hierarchy, geometric transforms, selection-state
 * propagation, connector-type queries and reference-designation resolution. Group structure comes
 * from the child list _f2a35_ and from GroupParent links, which _f2490_ sets. The ancestor walks,
 * the editability test, moving, rotating and extent recomputation all recurse through these links.
 * Transforms map positions from a reference component's stored pose (_f2720_, _f2731_,
 * _f272e_/_f272f_) to its current one and carry linked text boxes, attribute objects and _f2645_
 * along. Designation lookup first checks the _f2719_ and _f2a86_._f802_ reference chains across
 * circuit and project for revisits, then resolves and formats the parts by designating system.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using GalriVia;
#pragma warning disable CS1570
namespace GalriVia {
	/// <summary>
	/// Modelica component in circuit diagram
	/// </summary>
	public partial class FTComponent : FTObject, IEnumerable
	{
		public bool _f64e_
		{
			// Reads as the inverse of _f2a26_ only while _f2a96_ is set, and as false otherwise.
			// The setter writes _f2a96_ alone, so assigning true can still read back false when
			// _f2a26_ is true.
			get { return _f2a96_ == true? !_f2a26_ : false; }
			set { _f2a96_ = value;}
		}

		public string designation
		{
			get { return _f2632_;}
			set { _f2632_ = value; }
		}

		/// <summary>
		/// returns a list of all sub comps.
		/// </summary>
		/// <returns>list of components</returns>
		public FTCircuit._cee_<FTComponent> _f2ab6_()
		{
			// Builds a flattened pre-order list in which each child comes before its own
			// descendants. For A with children B (holding D) and C, the list is B, D, C. The
			// component itself is not included.
			FTCircuit._cee_<FTComponent> comps =
				new FTCircuit._cee_<FTComponent>();

			// A null child list yields the empty list. Any exception is swallowed, and whatever
			// was collected so far is returned.
			try {
				if (this._f2a35_ == null)
					return comps;
				foreach (FTComponent cmp in this._f2a35_) {
					FTComponent c = cmp;
					comps.Add(c);
					comps.AddRange(cmp._f2ab6_ ());
				}
			} catch {}
			return comps;
		}

		public bool _f2a48_ 	// true if this is a Modelica position sensor
		{
			// Needs both a model name and _f2ade_; if either is null the result is false rather
			// than an exception.
			get { return this._f2633_.MoName == null || this._f2ade_ == null ? false :
				this._f2ade_._fe8a_ == "position-sensor-target"; }
		}
		public bool _f2a49_    // True if Modelica block is a waveform generator
		{
			get { return this._f2633_.MoName == null ? false : this._f2633_.MoName.StartsWith (
				"ET.Source.WaveformGenerator"); }
		}
		public bool _f2a4a_	// True if a Modelica switch which is manual
		{
			// Both substrings must appear in the model name, so a name containing only the
			// SwitchManual part is rejected.
			get { return this._f2633_.MoName == null || !this._f2633_.MoName.Contains ("ET.Switch.") ? false :
				this._f2633_.MoName.Contains ("SwitchManual"); }
		}
		public bool _f89e_
		{
			get { return this._f2633_.MoName == null ? false : this._f2633_.MoName.Contains ("Automotive.Switch.SwitchConfigurable"); }
		}

		public bool _f2a4c_	// True if this is a call out object (eg. nozzle)
		{
			// Going by the code, true whenever a child list exists, even an empty one, and _f2a4b_
			// is false.
			get { return this._f2a35_ ==null ? false : !this._f2a4b_; 
			}
		}
		public bool _f2a4f_		// True if this is a textbox.
		{
			// A missing text box reads as false here and in the next two checks.
			get { return GraphProps.text_box == null ? false : GraphProps.text_box.text_type 
					== FTComponent.ComponentGraphics.FTTextBox.TextType.Normal; }
		}
		public bool _f2a50_		// True if this is a linked textbox (textbox with a link).
		{
			get { return GraphProps.text_box == null ? false : GraphProps.text_box._f278a_ !=null; }
		}
		public bool _f278e_		// True if this is a stick with loose connector(s) for symbol updating.
		{
			get { return GraphProps.text_box == null ? false : GraphProps.text_box.text_type 
					== FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_; }
		}
		/// <summary>
		/// True if this is a Normal or _e15a_ textbox.
		/// </summary>
		public bool _f2a51_
		{
			get {
				if (GraphProps.text_box == null)
					return false;
				// Union of _f2a4f_ and _f278e_: true for Normal or _e15a_ text boxes.
				return 
					GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType.Normal ||
					GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_;
			}
		}

		/// <summary>
		/// Returns the component that starts the group, if this is a group member.
		/// </summary>
		/// <returns></returns>
		public FTComponent _f2a52_()
		{
			// Recurses up the GroupParent links to the topmost ancestor. A component without a
			// parent returns itself.
			if (GroupParent == null)
				return this;
			else
				return GroupParent._f2a52_();
		}

		private FTComponent _f2a53_(FTComponent comp)
		{
			// Carries a candidate upward, and each ancestor whose _f2a4b_ is set replaces it, so
			// the outermost flagged ancestor wins. Example: A (flagged) holds B, which holds C;
			// starting from C, B leaves C as the candidate, then A replaces it, and A is returned.
			// The starting component's own flag is never tested, so with no flagged ancestor the
			// starting component comes back.
			if (GroupParent == null)
				return comp;
			else {
				if (GroupParent._f2a4b_)
					comp = GroupParent;
				return GroupParent._f2a53_(comp);
			}
		}

		/// <summary>
		/// Returns the component that defines the group, if this is a group member.
		/// </summary>
		/// <returns></returns>
		public FTComponent _f2a53_()
		{
			return this._f2a53_(this);
		}

		public bool _f2a54_(FTCircuit._cf0_[] layers)
		{
			// Components without children, or with _f2a4b_ set, count as editable outright.
			// Otherwise the result is true once a nested child reports true, or once a leaf child
			// has a layer in 0–255 whose entry in layers is null or editable. Leaves outside that
			// range are ignored, so layers must hold an entry for every in-range layer its leaves
			// use.
			if (this._f2a35_ != null && this._f2a35_.Count > 0 && !this._f2a4b_) {
				bool editable = false;
				foreach (FTComponent cmp in this._f2a35_) {
					if (cmp._f2a35_ != null && cmp._f2a35_.Count > 0) {
						// A nested child reporting false does not end the scan; the remaining
						// children are still checked.
						if (cmp._f2a54_(layers))
							return true;
					} else {
						int lyr = cmp.GraphProps.layer;
						if (lyr >= 0 && lyr <= 255)
							if (layers[lyr] == null || layers[lyr].editable) {
								editable = true;
								break;
							}
					}
				}
				return editable;
			}
			return true;
		}

		/// <summary>
		/// True if component is a child of a group (_e134_)
		/// </summary>
		public bool _f2a57_
		{
			get {
				// True when any ancestor has _f2a4b_ set, not only the direct parent.
				if (GroupParent == null)
					return false;
				if (GroupParent._f2a4b_)
					return true;
				else
					return GroupParent._f2a57_;
			}
		}
		
		void _f2a58_(FTComponent c, double angle)
		{
			// Places c's center at this center minus the center offset transformed by _f26ca_ with
			// this component's negated rotation, and adds angle to c's rotation. Throughout this
			// file, _f26ca_'s first argument selects the result coordinate: 1 for x, 0 for y.
			double cx = this.GraphProps.origin.X + this.GraphProps.extent.Width / 2;
			double cy = this.GraphProps.origin.Y + this.GraphProps.extent.Height / 2;
			double c_cx = c.GraphProps.origin.X + c.GraphProps.extent.Width / 2;
			double dx = cx - c_cx;
			double c_cy = c.GraphProps.origin.Y + c.GraphProps.extent.Height / 2;
			double dy = cy - c_cy;
			double x = FTObject._f26ca_(1, -this.GraphProps.rotation, dx, dy);
			double y = FTObject._f26ca_(0, -this.GraphProps.rotation, dx, dy);
			c.GraphProps.rotation += angle;
			c.GraphProps.origin.X = cx - x - c.GraphProps.extent.Width / 2;
			c.GraphProps.origin.Y = cy - y - c.GraphProps.extent.Height / 2;
			if (this._f2a35_ != null)
				foreach (FTComponent cc in this._f2a35_) 
					cc._f2a58_(this, angle);
		}


		/// <summary>
		/// Copies properties from comp to this.
		/// </summary>
		public void _f2a5b_(FTComponent comp, 
			double _f443_, double _f444_, double _f44b_, 
			double _f445_, double _f446_, 
			bool scale_object, bool rotate_object)
		{
			// Transforms this component relative to comp rather than copying from it. The vector
			// from this center (taken at the stored origin) to the pivot (_f445_, _f446_) is taken
			// out of comp's stored frame by the inverse _f2731_ rotation and division by
			// _f272e_/_f272f_. It is then put into comp's current frame by multiplication by
			// _f0_/_f1_ and rotation by rotation. Finally the center is placed at the pivot minus
			// that vector.
			double cx = this.GraphProps._f2720_.X + this.GraphProps.extent.Width / 2;
			double dx = _f445_ - cx;
			double cy = this.GraphProps._f2720_.Y + this.GraphProps.extent.Height / 2;
			double dy = _f446_ - cy;

			double x = FTObject._f26ca_(1, -comp.GraphProps._f2731_, dx, dy);
			double y = FTObject._f26ca_(0, -comp.GraphProps._f2731_, dx, dy);
			// These are double divisions, so a zero stored scale on comp gives infinite or NaN
			// offsets instead of an exception.
			double u = x / comp.GraphProps._f272e_;
			double v = y / comp.GraphProps._f272f_;
			// Example: with no rotation, a stored scale of 1 and a current scale of 2, a center 10
			// left of the pivot ends up 20 left of it.
			double sx = u * comp.GraphProps._f0_;
			double sy = v * comp.GraphProps._f1_;
			x = FTObject._f26ca_(1, comp.GraphProps.rotation, sx, sy);
			y = FTObject._f26ca_(0, comp.GraphProps.rotation, sx, sy);

			// Scale and rotation are rebuilt from the stored values plus the increments, never
			// added onto the current ones. Without rotate_object, the summed rotation passes
			// through _f29dd_ first.
			if (scale_object) {
				GraphProps._f0_ = GraphProps._f272e_ * _f443_;
				GraphProps._f1_ = GraphProps._f272f_ * _f444_;
			}
			if (rotate_object)
				GraphProps.rotation = GraphProps._f2731_ + _f44b_;
			else
				GraphProps.rotation = _f29dd_(GraphProps._f2731_ + _f44b_);
			GraphProps.origin.X = _f445_ - x - GraphProps.extent.Width / 2;
			GraphProps.origin.Y = _f446_ - y - GraphProps.extent.Height / 2;
			if (this._f2a35_ != null)
				foreach (FTComponent cc in this._f2a35_) {
					double cccx = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2;
					double cccy = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height / 2;
					// Children are transformed about comp's current center. A child's own scale
					// and rotation change only when it has no _f2a75_ and this is not a
					// cross-reference object.
					bool no_scale = cc._f2a75_ == null && this.is_cross_reference_object == false;
					cc._f2a5b_(comp, _f443_, _f444_, _f44b_, cccx, cccy, no_scale, no_scale);
				}
		}
		
		/// <summary>
		/// Recomputes the extent of a group component from its subcomponents.
		/// </summary>
		public void _f2a61_()
		{
			// Only groups with at least one child are recomputed; anything else is left unchanged.
			if (_f26c6_ == FTObject.ObjectType._e134_ &&
				_f2a35_ != null && _f2a35_.Count > 0) {
				double cx = GraphProps.origin.X + GraphProps.extent.Width / 2;
				double cy = GraphProps.origin.Y + GraphProps.extent.Height /2;
				double rotation = GraphProps.rotation;
				// The extent is measured with the group turned back by its rotation about its
				// center, and the group is turned forward again at the end. Origin and extent
				// therefore describe the unrotated bounds.
				if (!FTCompare._f2c54_(rotation, 0f))
					this._f29de_ (-rotation, cx, cy, true);
				FTComponent.ComponentGraphics._c12c_._c12f_ r = 
					new FTComponent.ComponentGraphics._c12c_._c12f_(true,true,true,
						true,true,true,true);
				RectangleD re = GraphProps.GetRealExtent(r);
				GraphProps.origin = new PointD(re.X, re.Y);
				GraphProps.extent = new _s19_(re.Width, re.Height);

				try {
					if (GraphProps.Layers != null && GraphProps.Layers.Length > 0) {
						_s19_ originalSize = GraphProps._f2721_;
						// Connector positions are rescaled only when neither stored dimension
						// satisfies FTCompare._f2fe1_ and the first layer has connectors. In
						// addition, either the size must have changed or a scale sign must differ
						// from the stored one.
						if (!FTCompare._f2fe1_(originalSize.Width) && !FTCompare._f2fe1_(originalSize.Height) &&
							GraphProps.Layers [0]._f2884_ != null)
							if (! FTCompare._f2c54_ (GraphProps._f2721_, GraphProps.extent) ||
								System.Math.Sign (GraphProps._f0_) != System.Math.Sign (GraphProps._f272e_) ||
								System.Math.Sign (GraphProps._f1_) != System.Math.Sign (GraphProps._f272f_)) {
								foreach (FTConnector conn in GraphProps.Layers [0]._f2884_) {
									// Each position is multiplied by the size ratio and by the
									// product of the current and stored scale signs. A stored
									// width of 40, a new width of 60, _f0_ of -1 and _f272e_ of 1
									// give a factor of 1.5 × -1 × 1 = -1.5.
									conn.GraphProps._f2b0c_.X *= (re.Width / originalSize.Width) * 
										System.Math.Sign (GraphProps._f0_) * System.Math.Sign (GraphProps._f272e_);
									conn.GraphProps._f2b0c_.Y *= (re.Height / originalSize.Height) *
										System.Math.Sign (GraphProps._f1_) * System.Math.Sign (GraphProps._f272f_);
								}
							}
					}
				} catch {}
				// Any failure while rescaling connectors is swallowed, so the rotation is still
				// restored.
				if (!FTCompare._f2c54_(rotation, 0f))
					this._f29de_ (rotation, cx, cy, true);
				// Afterwards the current scale is reset to 1 and the stored size is set to the new
				// extent, so the next call compares against this result.
				GraphProps._f0_ = GraphProps._f1_ = 1d;
				GraphProps._f2721_ = GraphProps.extent;
			}
		}
			
		/// <summary>
		/// Recursive procedure that is used to cascade selection properties to the subobjects.
		/// </summary>
		/// <param name="state">apply this state to each applicable object.</param>
		/// <param name="sel_types">only change state of componens of this type.</param>
		/// <param name="selection_active_layer_only">only apply state to objects on the current layer.</param>
		public void _f2a63_(FTComponent.ComponentGraphics.State state, FTCircuit._f2038_ sel_types, 
			bool selection_active_layer_only, int _f2097_)
		{
			// A component flagged Static is left alone, together with everything below it.
			if ((GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static) == 0) {
				// With the FluidDrawV6 setting on, selecting states are applied only to components
				// passing FTCircuit._f2043_. A group that fails this check stops the cascade, so
				// its children keep their state.
				if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
					if (state == ComponentGraphics.State.Selected || state == ComponentGraphics.State._f6c5_)
						if (!FTCircuit._f2043_(this, sel_types, false, 0))
							return;
				GraphProps.state = state;
				this._f2688_(state, sel_types, selection_active_layer_only, _f2097_);
				// Groups pass the state to their children and tables pass it to _f2a36_. The
				// components in _f2a37_ receive it in every case.
				if (_f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
					foreach (FTComponent comp in this._f2a35_) 
						comp._f2a63_(state, sel_types, selection_active_layer_only, _f2097_);
				} else if (_f26c6_ == FTObject.ObjectType.Table && this._f2a36_ != null)
					this._f2a36_._f2a63_(state, sel_types, selection_active_layer_only, _f2097_);
				if (this._f2a37_ != null) {
					foreach (FTComponent comp in this._f2a37_)
						comp._f2a63_(state, sel_types, selection_active_layer_only, _f2097_);
				}
			}
		}

		/// <summary>
		/// Sets the state of this component and its subobjects.
		/// </summary>
		/// <param name="state">apply this state to each applicable object.</param>
		public void _f24d1_(FTComponent.ComponentGraphics.State state)
		{
			// Unlike _f2a63_, applies no Static or type filter to this component and its
			// subobjects.
			GraphProps.state = state;
			if (_f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
				foreach (FTComponent comp in this._f2a35_)
					comp._f24d1_(state);
			} else if (_f26c6_ == FTObject.ObjectType.Table && this._f2a36_ != null)
				this._f2a36_._f24d1_(state);
			// The _f2a37_ list is skipped for the enum's default state. Otherwise it goes through
			// _f2a63_ with all types, so any Static components in it stay unchanged.
			if (this._f2a37_ != null && state != default(FTComponent.ComponentGraphics.State)) {
				foreach (FTComponent comp in this._f2a37_)
					comp._f2a63_(state, FTCircuit._f2038_.All, false, 0);
			}
		}

		/// <summary>
		/// Transforms the objects linked to this component.
		/// </summary>
		public void _f2a64_(double _f443_, double _f444_, double _f44b_, double _f445_, double _f446_, 
			FTCircuit._cee_<FTComponent> comps)
		{
			// Carries the linked objects along with this component: _f2645_, the Normal or _e15a_
			// text boxes hanging on connectors, and attribute objects. All are transformed with
			// scale_object and rotate_object false, so their scale stays and their rotation goes
			// through _f29dd_.
			if (this._f2645_ != null)
				this._f2645_._f2a5b_(this, _f443_, _f444_, _f44b_, _f445_, _f446_, false, false); 
			foreach (FTConnector conn in this) 
				if (conn._f2b1b_ != null) {
					FTComponent c = conn._f2b1b_;
					if (c._f2a51_)
						c._f2a5b_(this, _f443_, _f444_, _f44b_, _f445_, _f446_, false, false);
				}
			foreach (FTComponent.ComponentAttribute attr in this._f2a76_) 
				if (attr._f2a30_ != null) {
					FTComponent c = attr._f2a30_;
					c._f2a5b_(this, _f443_, _f444_, _f44b_, _f445_, _f446_, false, false);
				}
		}

		// assumes this component is a table.
		public void _f2a65_(double _f44b_, double _f445_, double _f446_)
		{
			if (this._f2a36_ == null)
				return;
			// Resets the table object and each of its _f2a56_ members to the stored rotation,
			// origin and extent before turning. The angle is therefore applied to the stored pose,
			// not added to an earlier call's result.
			this._f2a36_.GraphProps.rotation = this._f2a36_.GraphProps._f2731_;
			foreach (FTComponent cmp in this._f2a36_._f2a56_) {
				cmp.GraphProps.rotation = cmp.GraphProps._f2731_;
				cmp.GraphProps.origin = cmp.GraphProps._f2720_;
				cmp.GraphProps.extent = cmp.GraphProps._f2721_;
			}
			// The table object is turned about (_f445_, _f446_) only when the angle fails the
			// FTCompare._f2fe1_ test.
			if (!FTCompare._f2fe1_(_f44b_))
				this._f2a36_._f29de_(_f44b_, _f445_, _f446_, false);
		}

		// assumes this component is a table
		public void _f2a66_(double _f275b_, double _f275c_)
		{
			if (this._f2a36_ == null)
				return;
			// Members already at the requested scale are skipped and not moved.
			double rot = this.GraphProps.rotation;
			foreach (FTComponent cmp in this._f2a36_._f2a56_)
				if (!FTCompare._f2c54_(_f275b_, cmp.GraphProps._f0_) ||
					!FTCompare._f2c54_(_f275c_, cmp.GraphProps._f1_)) {
					// The new scale keeps the sign of the member's stored scale, so a mirrored
					// member stays mirrored.
					cmp.GraphProps._f0_ = System.Math.Sign(cmp.GraphProps._f272e_) * _f275b_;
					cmp.GraphProps._f1_ = System.Math.Sign(cmp.GraphProps._f272f_) * _f275c_;
					// The member's offset from this table's _f2729_ point is unrotated, scaled and
					// rotated back, then added to this center. With rotation 0, an offset of 10
					// and an x scale of 2 put the member's center 20 right of this center.
					double dx = cmp.GraphProps._f2729_.X - this.GraphProps._f2729_.X;
					double dy = cmp.GraphProps._f2729_.Y - this.GraphProps._f2729_.Y;
					double rx = FTObject._f26ca_ (1, -rot, dx, dy) * _f275b_;
					double ry = FTObject._f26ca_ (0, -rot, dx, dy) * _f275c_;
					cmp.GraphProps.origin.X = this.GraphProps.center.X + 
						FTObject._f26ca_ (1, rot, rx, ry) - cmp.GraphProps.extent.Width / 2;
					cmp.GraphProps.origin.Y = this.GraphProps.center.Y + 
						FTObject._f26ca_(0, rot, rx, ry) - cmp.GraphProps.extent.Height / 2;
					cmp._f20a1_();
				}
			// The table object's extent is recomputed from its members once they have moved.
			this._f2a36_._f2a61_();
		}    
		/// <summary>
		/// Move the local connection points and text.
		/// This assumes the iteration in _f2a68_ does an appropriate subset.
		/// </summary>
		public void _f2a67_(double _f2ac0_, double _f2ac1_)
		{
			// Shifts only the linked objects, not this component. Any exception ends the shift
			// silently and leaves the remaining objects unmoved.
			try {
				foreach (FTConnector conn in this) 
					if (conn._f2b1b_ != null) {
						FTComponent c = conn._f2b1b_;
						c.GraphProps._f2762_(_f2ac0_, _f2ac1_);
					}
				foreach (FTComponent.ComponentAttribute attr in this._f2a76_) 
					if (attr._f2a30_ != null) {
						FTComponent c = attr._f2a30_;
						c.GraphProps._f2762_(_f2ac0_, _f2ac1_);
					}
				if (_f2645_ != null)
					_f2645_.GraphProps._f2762_(_f2ac0_, _f2ac1_);
			} catch {
			}
		}

		public void _f2a68_(double _f3dc_, double _f3dd_)
		{
			this.GraphProps.origin.X += _f3dc_;
			this.GraphProps.origin.Y += _f3dd_;
			_f2a67_(_f3dc_, _f3dd_);
			// Children move too, unless their _f2a75_ is a component inside a _f2a4b_ group, a
			// connector whose component has a GroupParent, or an object of another type. Children
			// with no _f2a75_ always move.
			if (_f2a35_ != null) foreach (FTComponent c in _f2a35_) {
				if (c._f2a75_ == null || (c._f2a75_ is FTComponent && ((FTComponent)c._f2a75_)._f2a57_ == false)
					|| (c._f2a75_ is FTConnector && ((FTConnector)c._f2a75_).component.GroupParent == null))
				c._f2a68_(_f3dc_, _f3dd_);
			}
		}

		/// <summary>
		/// Scales the components local GraphProps.
		/// </summary>
		///
		/// <param name="_f443_">x scale</param>
		/// <param name="_f444_">y scale</param>
		/// <param name="_f44b_">rotation</param>
		public void _f2a58_(double _f443_, double _f444_, double _f44b_, FTCircuit._cee_<FTComponent> comps)
		{
			// The pivot is this component's center at its stored origin. _f2a35_ must be non-null,
			// since the loop below does not check it.
			double cx = this.GraphProps._f2720_.X + this.GraphProps.extent.Width / 2;
			double cy = this.GraphProps._f2720_.Y + this.GraphProps.extent.Height / 2;
			// This component's linked objects are transformed only when _f2a4b_ is set, while each
			// child's linked objects always are.
			if (_f2a4b_) {
				_f2a64_(_f443_, _f444_, _f44b_, cx, cy, comps);
			}
			foreach (FTComponent c in _f2a35_) {
				// Children without _f2a75_ get scaled and rotated themselves. Other children keep
				// their scale and take their rotation through _f29dd_.
				bool no_scale = c._f2a75_ == null;
				c._f2a5b_(this, _f443_, _f444_, _f44b_, cx, cy, no_scale, no_scale);
				c._f2a64_(_f443_, _f444_, _f44b_, cx, cy, comps);
			}
		}

		/// <summary>
		/// True if a visible connector of this component lies on a visible connector of comp.
		/// </summary>
		public bool _f2a6a_(FTComponent comp)
		{
			// Compared only when both components have the same _f2a3b_. Every visible pair is
			// tested, and a distance under 1 from FTCompare._f2fec_ counts as coinciding.
			if (this._f2a3b_ == comp._f2a3b_) {
				foreach (FTConnector conn in this)
					if (conn.GraphProps.visible) {
						foreach (FTConnector other in comp)
							if (other.GraphProps.visible && FTCompare._f2fec_(conn.Origin, other.Origin) < 1d)
								return true;
					}
			}
			return false;
		}

		public bool _f2a6b_ {
			get {
				// A non-group with a positive _f2af0_ tests its own connectors, a group asks each
				// child, and every other case gives false. The following queries share this shape
				// with different _f1d68_ tests.
				if (this._f26c6_ != FTObject.ObjectType._e134_ && this._f2af0_ > 0) {
					foreach (FTConnector conn in  this)
						if (conn._f1d68_ == FTObject._c297_._e1d4_ || conn._f1d68_ == FTObject._c297_._e1d7_)
							return true;
				} else if (this._f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
					foreach (FTComponent c in _f2a35_)
						if (c._f2a6b_)
							return true;
				}
				return false;
			}
		}
		public bool _f2a6c_ {
			get {
				if (this._f26c6_ != FTObject.ObjectType._e134_ && this._f2af0_ > 0) {
					foreach (FTConnector conn in  this)
						if (conn._f1d68_ == FTObject._c297_.RotationalLabel)
							return true;
				} else if (this._f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
					foreach (FTComponent c in _f2a35_)
						if (c._f2a6c_)
							return true;
				}
				return false;
			}
		}
		public bool _f2a6d_ {
			get {
				if (this._f26c6_ != FTObject.ObjectType._e134_ && this._f2af0_ > 0) {
					foreach (FTConnector conn in  this)
						if (conn._f1d68_ == FTObject._c297_.Hydraulic)
							return true;
				} else if (this._f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
					foreach (FTComponent c in _f2a35_)
						if (c._f2a6d_)
							return true;
				}
				return false;
			}
		}
		public bool _f2a6e_ {
			get {
				if (this._f26c6_ != FTObject.ObjectType._e134_ && this._f2af0_ > 0) {
					foreach (FTConnector conn in  this)
						if (conn._f1d68_ == FTObject._c297_.Pneumatic)
							return true;
				} else if (this._f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
					foreach (FTComponent c in _f2a35_)
						if (c._f2a6e_)
							return true;
				}
				return false;
			}
		}
		public bool _f2a6f_ {
			get {
				if (this._f26c6_ != FTObject.ObjectType._e134_ && this._f2af0_ > 0) {
					foreach (FTConnector conn in  this)
						if (conn._f1d68_ == FTObject._c297_.Pneumatic || conn._f1d68_ == FTObject._c297_.Hydraulic)
							return true;
				} else if (this._f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
					foreach (FTComponent c in _f2a35_)
						if (c._f2a6f_)
							return true;
				}
				return false;
			}
		}
		public bool _f2a70_ {
			get {
				// Inverted test: true unless some connector is neither Pneumatic nor Hydraulic. A
				// group without children, or a non-group with _f2af0_ of 0, gives true; one
				// Digital connector anywhere gives false.
				if (this._f26c6_ != FTObject.ObjectType._e134_ && this._f2af0_ > 0) {
					foreach (FTConnector conn in  this)
						if (conn._f1d68_ != FTObject._c297_.Pneumatic && conn._f1d68_ != FTObject._c297_.Hydraulic)
							return false;
				} else if (this._f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
					foreach (FTComponent c in _f2a35_)
						if (c._f2a70_ == false)
							return false;
				}
				return true;
			}
		}
		public bool _f2a71_ {
			get {
				if (this._f26c6_ != FTObject.ObjectType._e134_ && this._f2af0_ > 0) {
					foreach (FTConnector conn in  this)
						if (conn._f1d68_ == FTObject._c297_.Digital)
							return true;
				} else if (this._f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
					foreach (FTComponent c in _f2a35_)
						if (c._f2a71_)
							return true;
				}
				return false;
			}
		}
		public bool _f2a72_ {
			get {
				// An exception here reads as false.
				try {
					if (this._f26c6_ != FTObject.ObjectType._e134_ && this._f2af0_ > 0) {
						foreach (FTConnector conn in  this)
							if (conn._f1d68_ == FTObject._c297_.Grafcet)
								return true;
					} else if (this._f26c6_ == FTObject.ObjectType._e134_ && _f2a35_ != null) {
						foreach (FTComponent c in _f2a35_)
							if (c._f2a72_)
								return true;
					}
				} catch {}
					return false;
			}
		}

		public bool _f2a73_ {
			get {
				try {
					// Any positive _f2af0_ gives true whatever the object type; only groups look
					// at their children.
					if (this._f2af0_ > 0)
						return true;
					else if (this._f26c6_ == FTObject.ObjectType._e134_ && this._f2a35_ != null)
						foreach (FTComponent c in this._f2a35_)
							if (c._f2a73_)
								return true;
				} catch {}
				return false;
			}
		}

		public bool _f2a74_ {
			get {
				try {
					// True once any connector has a connection; an exception reads as false.
					foreach (FTConnector conn in this)
						if (conn.connection != null)
							return true;
				} catch {}
				return false;
			}
		}
		
		/// <summary>
		/// Repopulates geninfo._f271e_ subobjects.
		/// </summary>
		public void _f2490_()
		{
			// Sets each child's GroupParent and _f271f_ back-link, which _f2a52_, _f2a53_ and
			// _f2a57_ walk. A fresh list is built on every call, and non-groups get null.
			if (this._f26c6_ == FTObject.ObjectType._e134_) {
				this.GraphProps._f271e_ = new ArrayList();
				if (this._f2a35_!=null)
				{
					foreach (FTComponent sub in this._f2a35_) 
					{
						this.GraphProps._f271e_.Add(sub.GraphProps);
						sub.GraphProps._f271f_= this.GraphProps;
						sub.GroupParent = this;
					}
				}
			} else
				this.GraphProps._f271e_ = null;
		}

		public IEnumerable<FTComponent.ComponentAttribute> _f2a76_ {
			get
			{
				// Lazy iterator, so the lists are read on every enumeration: the catalogue
				// attributes first, then the component's own, as FTLine's _f2a76_.
				if (DKI != null)
					foreach (FTComponent.ComponentAttribute attr in DKI)
						yield return attr;
				if (_f2ae9_ != null)
					foreach (FTComponent.ComponentAttribute attr in _f2ae9_)
						yield return attr;
			}
		}

		private bool _f2a87_(Dictionary<long, Boolean> visited, FTCircuit ref_circ, FTProject prj)
		{
			try {
				// Follows the _f2a86_._f802_ chain, looking each target up in the current circuit
				// and then in the project, which also supplies the circuit for the next step. True
				// means an ID was reached twice; false means the chain ended or a lookup threw.
				// Example: A points to B and B points to A; visited starts as {A}, B is added, and
				// B's reference to A returns true.
				if (_f2a86_._f802_ > 0) {
					// If we've been back here once before, bail.
					if (visited.ContainsKey(_f2a86_._f802_))
						return true;

					FTCircuit dest_circ = ref_circ;
					FTComponent dest = ref_circ._f3e2_ (_f2a86_._f802_);
					if (dest == null && prj != null)
						dest = prj._f3e2_ (_f2a86_._f802_, out dest_circ);
					if (dest != null) {
						visited.Add(dest.ID, true);
						return dest._f2a87_(visited, dest_circ, prj);
					}
				}
			} catch {}
			return false;
		}

		public bool _f2a87_(FTCircuit ref_circ, FTProject prj)
		{
			// The start ID is seeded so that a component referring to itself reports true at once.
			Dictionary<long, Boolean> visited = new Dictionary<long, bool>();
			visited.Add(this.ID, true);
			return _f2a87_(visited, ref_circ, prj);
		}

		
		private bool _f2a88_(Dictionary<long, Boolean> visited, FTCircuit ref_circ, FTProject prj)
		{
			try {
				// Same walk as the _f802_ variant, following _f2719_ instead.
				if (this._f2719_ > 0) {
					// If we've been back here once before, bail.
					if (visited.ContainsKey(_f2719_))
						return true;

					FTCircuit dest_circ = ref_circ;
					FTComponent dest = ref_circ._f3e2_ (_f2719_);
					if (dest == null && prj != null)
						dest = prj._f3e2_ (_f2719_, out dest_circ);
					if (dest != null) {
						visited.Add(dest.ID, true);
						return dest._f2a88_(visited, dest_circ, prj);
					}
				}
			} catch {}
			return false;
		}

		public bool _f2a88_(FTCircuit ref_circ, FTProject prj)
		{
			Dictionary<long, Boolean> visited = new Dictionary<long, bool>();
			visited.Add(this.ID, true);
			return _f2a88_(visited, ref_circ, prj);
		}

		/// <summary>
		/// Returns true if this component has an invalid node reference.
		/// </summary>
		/// <returns></returns>
		private bool _f2a89_(Dictionary<long, Boolean> visited , FTCircuit ref_circ, FTProject prj)
		{
			try {
					// Follows _f2719_ first and _f2a86_._f802_ second, sharing one visited set, so
					// reaching any component twice counts, not only a true loop. If both
					// references of A point to B, the second branch finds B already visited and
					// returns true.
					if (this._f2719_ > 0) {
						// If we've been back here once before, bail.
						if (visited.ContainsKey(_f2719_))
							return true;

						FTCircuit dest_circ = ref_circ;
						FTComponent dest = ref_circ._f3e2_ (_f2719_);
						if (dest == null && prj != null)
							dest = prj._f3e2_ (_f2719_, out dest_circ);
						if (dest != null) {
							visited.Add(dest.ID, true);
							if (dest._f2a89_ (visited, dest_circ, prj))
								return true;
						}
					}
					if (_f2a86_._f802_ > 0) {
						// If we've been back here once before, bail.
						if (visited.ContainsKey(_f2a86_._f802_))
							return true;

						FTCircuit dest_circ = ref_circ;
						FTComponent dest = ref_circ._f3e2_ (_f2a86_._f802_);
						if (dest == null && prj != null)
							dest = prj._f3e2_ (_f2a86_._f802_, out dest_circ);
						if (dest != null) {
							visited.Add(dest.ID, true);
							if (dest._f2a89_ (visited, dest_circ, prj))
								return true;
						}
					}
			} catch {}
			return false;
		}

		/// <summary>
		/// Returns true if this component has an invalid node reference.
		/// </summary>
		/// <returns></returns>
		public bool _f2a89_(FTCircuit ref_circ, FTProject prj)
		{
			Dictionary<long, Boolean> visited = new Dictionary<long, bool>();
			visited.Add(ID, true);
			return _f2a89_(visited, ref_circ, prj);
		}

		/// <summary>
		/// Gets the a reference designation for this component as an electrical component.
		/// </summary>
		/// <param name="ref_circ"></param>
		/// <returns></returns>
		public string _f2a8a_(FTCircuit ref_circ, FTProject prj)
		{
			// First check if this is a self-reference
			if (_f2a89_(ref_circ, prj))
				return this._f2a86_._f668_;

			// Without _f2a7f_, the circuit's value is returned; with it but without _f2a7c_, the
			// component's own _f668_. Otherwise the referenced component is used (_f2719_
			// preferred, else _f802_), recursing into its circuit while that component also has
			// _f2a7f_. A missing target or the component's own ID falls back to ref_circ, and each
			// recursive call reruns the reference check from its new position.
			try {
				if (_f2a86_._f2a7f_) {
					if (!this._f2a86_._f2a7c_)
						return this._f2a86_._f668_;
					// _f2a7c_ === currently inherited electrical
					long other_ref = (this._f2719_ > 0) ? _f2719_ : this._f2a86_._f802_;
					if (other_ref > 0 && other_ref != ID) {
						FTCircuit _ref_circ = ref_circ;
						FTComponent comp = ref_circ._f3e2_(other_ref);
						if (comp == null && prj != null)
							comp = prj._f3e2_(other_ref, out _ref_circ);
						if (comp != null && comp._f2a86_._f2a7f_)
							return comp._f2a8a_(_ref_circ, prj);
					}
				}
			} catch {}
			return ref_circ._f2143_(prj);
		}

		
		
		/// <summary>
		/// Gets the a reference designation for this component as an electrical component.
		/// </summary>
		/// <param name="ref_circ"></param>
		/// <returns></returns>
		public string _f2a8b_(FTCircuit ref_circ, FTProject prj)
		{
			// First check if this is a self-reference
			if (_f2a89_(ref_circ, prj))
				return this._f2a86_._f66a_;

			// Same resolution as _f2a8a_, for _f66a_: gated by _f2a7e_, falling back to _f2144_.
			try {
				if (_f2a86_._f2a7f_) {
					if (!this._f2a86_._f2a7e_)
						return this._f2a86_._f66a_;
					// _f2a7e_ === currently inherited electrical
					long other_ref = (this._f2719_ > 0) ? _f2719_ : this._f2a86_._f802_;
					if (other_ref > 0 && other_ref != ID) {
						FTCircuit _ref_circ = ref_circ;
						FTComponent comp = ref_circ._f3e2_(other_ref);
						if (comp == null && prj != null)
							comp = prj._f3e2_(other_ref, out _ref_circ);
						if (comp != null && comp._f2a86_._f2a7f_)
							return comp._f2a8b_(_ref_circ, prj);
					}
				}
			} catch {}
			return ref_circ._f2144_(prj);
		}

	
		/// <summary>
		/// Gets the a reference designation for this component as an electrical component.
		/// </summary>
		/// <param name="ref_circ"></param>
		/// <returns></returns>
		public string _f2a8c_(FTCircuit ref_circ, FTProject prj)
		{
			// First check if this is a self-reference
			if (_f2a89_(ref_circ, prj))
				return this._f2a86_._f669_;

			// Same resolution as _f2a8a_, for _f669_: gated by _f2a7d_, falling back to _f2145_.
			try {
				if (_f2a86_._f2a7f_) {
					if (!this._f2a86_._f2a7d_)
						return this._f2a86_._f669_;
					// _f2a7d_ === currently inherited electrical
					long other_ref = (this._f2719_ > 0) ? _f2719_ : this._f2a86_._f802_;
					if (other_ref > 0 && other_ref != ID) {
						FTCircuit _ref_circ = ref_circ;
						FTComponent comp = ref_circ._f3e2_(other_ref);
						if (comp == null && prj != null)
							comp = prj._f3e2_(other_ref, out _ref_circ);
						if (comp != null && comp._f2a86_._f2a7f_)
							return comp._f2a8c_(_ref_circ, prj);
					}
				}
			} catch {}
			return ref_circ._f2145_(prj);
		}
		
		/// <summary>
		/// Returns this source circuits' component designation.
		/// </summary>
		/// <param name="_f241f_">=File setup format</param>
		/// <param name="_f2431_">=true src_circ == disp_circ</param>
		public string _f2a8d_(DesignationFormat _f241f_, bool _f2431_, 
			string _f2a8e_, string src_inherited_circ_id, string src_inherited_loc_id, 
			string _f2a8f_, string disp_inherited_circ_id, string disp_inherited_loc_id)
		{
			// Parts not flagged as inherited are replaced with the component's own values. A
			// non-empty _f2a78_ then clears all three source parts, so it stands alone.
			string id = _f2a86_._f2a78_;
			
			if (!_f2a86_._f2a7c_)
				_f2a8e_ = this._f2a86_._f668_;
			if (!this._f2a86_._f2a7e_) 
				src_inherited_circ_id = this._f2a86_._f66a_;
			if (!this._f2a86_._f2a7d_)
				src_inherited_loc_id = this._f2a86_._f669_;

			
			if (string.IsNullOrEmpty(id) == false) {
				src_inherited_loc_id = null;
				src_inherited_circ_id = null;
				_f2a8e_ = null;
			}

			// When source and display circuit coincide, parts equal to the display's are dropped,
			// and _f2a78_ is dropped too. String equality here compares values, and two nulls
			// match.
			if (_f2431_) {
				if (_f2a8e_ == _f2a8f_)
					_f2a8e_ = null;
				if (src_inherited_circ_id == disp_inherited_circ_id)
					src_inherited_circ_id = null;
				if (src_inherited_loc_id == disp_inherited_loc_id)
					src_inherited_loc_id = null;
				id = null;
			}

			// The format part is chosen by designating system: electric for Electric, fluidic for
			// _e16b_, and _f262f_ for anything else.
			if (_f2a86_.designating_system == FTComponent.DesignatingSystem.Electric)
				return FTComponent._c137_._f2a80_(_f241f_.electric, _f2a8e_, src_inherited_circ_id, id, _f2a86_._f2a79_,
					_f2a86_._f2a7a_, _f2a86_._f2a7b_, src_inherited_loc_id, null);
			else if (_f2a86_.designating_system == FTComponent.DesignatingSystem._e16b_)
				return FTComponent._c137_._f2a80_(_f241f_.fluidic, _f2a8e_, src_inherited_circ_id, id, _f2a86_._f2a79_,
					_f2a86_._f2a7a_, _f2a86_._f2a7b_, src_inherited_loc_id, null);
			else 
				return FTComponent._c137_._f2a80_(_f241f_._f262f_, _f2a8e_, src_inherited_circ_id, id, _f2a86_._f2a79_,
					_f2a86_._f2a7a_, _f2a86_._f2a7b_, src_inherited_loc_id, null);
		}

		public string _f2a8d_(DesignationFormat _f241f_, string ref_desg, string ref_icirc, string ref_iloc)
		{
			// Passes the same values as both source and display. With _f2a86_._f2431_ set, any
			// part still equal to its passed value is dropped, along with _f2a78_.
			return _f2a8d_(_f241f_, _f2a86_._f2431_, ref_desg, ref_icirc, ref_iloc,
				ref_desg, ref_icirc, ref_iloc);
		}

		public string _f2a8d_(bool _f2431_, FTCircuit src_circ, FTCircuit display_circ, FTProject prj, out bool _f652_)
		{
			// Each of the three resolvers runs its own reference walk, while the display values
			// come straight from display_circ without following references.
			DesignationFormat _f241f_ = src_circ._f213d_(prj);
			string ref_desg = this._f2a8a_(src_circ, prj);
			string ref_icirc = this._f2a8b_(src_circ, prj);
			string ref_iloc = this._f2a8c_(src_circ, prj);
			_f652_ = this._f29db_ (_f241f_);
			string disp_desg = display_circ._f2143_(prj);
			string disp_icirc = display_circ._f2144_(prj);
			string disp_iloc = display_circ._f2145_(prj);
			return _f2a8d_(_f241f_, _f2431_, ref_desg, ref_icirc, ref_iloc, disp_desg, disp_icirc, disp_iloc);
		}

		/// <summary>
		/// Renders this component and its subcomponents as a selected preview bitmap.
		/// </summary>
		/// <returns>the bitmap, or null if it could not be rendered</returns>
		public Bitmap GetBitmap(Graphics g, int width, int height, double zoom)
		{
			// Renders from a throwaway circuit built from clones: the copy and, only when this
			// component has children, the copy's descendants, all marked Selected. The extent is
			// computed with _f2891_ also set before drawing, and any failure returns null.
			try {
				Bitmap bitmap = null;
				FTCircuit circ = new FTCircuit((_c166_)null);
				circ._f2024_ = false;
				circ.Components = new FTCircuit._cee_<FTComponent>();
				FTComponent copy = Clone(true, true, true);
				circ.Components.Add(copy);
				if (_f2a35_ != null)
					circ.Components.AddRange(copy._f2ab6_());
				circ.Components = circ.Clone(true, true, true);
				foreach (FTComponent comp in circ.Components)
					comp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
				circ.Components = circ._f21d9_(false, false);
				FTComponent.ComponentGraphics._c12c_._c12f_ r =
					new FTComponent.ComponentGraphics._c12c_._c12f_(true,true,true,
						true,true,true,true);
				r._f2891_ = true;
				circ.GetRealExtent(r);
				bitmap = circ.GetBitmap(g, width, height, zoom, false, 0, null);
				return bitmap;
			} catch {
				return null;
			}
		}
	}
}
#pragma warning restore CS1570
