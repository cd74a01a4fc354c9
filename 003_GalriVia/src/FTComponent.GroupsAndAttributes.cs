/*
 * Handles grouped symbols, their placeholders and their name/value attributes. Transforms work
 * outward from a moving component. Each child and attached placeholder gets a new origin, scale
 * and rotation about the mover's center, computed from the values held in _f13dd_, _f13de_,
 * _f13e5_, _f13e6_ and _f13e7_ next to the current ones, and recursing through the child list
 * _f1598_. The designation getters follow the _f49f_ owner chain through circuit and project,
 * using a visited dictionary to stop on cycles, and the result is formatted by the component's
 * _f15c7_ kind. The attribute list _f160a_ is created on first write and searched by exact name.
 * The dimension methods read tilde-named entries, turn a measured length or arc sweep into text,
 * and store it on an attached text component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GalriVia
{
	public partial class FTComponent : _c84_, IEnumerable
	{            
		/// <summary>
		/// Plain wrapper over _f1367_; _f160e_ uses this value as the prefix of the dimension text
		/// it creates.
		/// </summary>
		public string designation
		{
			set { _f1367_ = value; }
			get { return _f1367_; }
		}

        /// <summary>
        /// Repositions this component while comp is transformed about (center_x, center_y). The
        /// offset from this component's stored center to that point is passed through _f13d4_ with
        /// comp's negated _f13e7_. It is divided by comp's _f13e5_/_f13e6_, multiplied by its
        /// current _f18f_/_f190_, and passed through _f13d4_ again with comp's rotation. The origin
        /// is then set so this center lies at the given point minus that offset.
        /// </summary>
        public void _f15ab_(FTComponent comp, double scale_x, double scale_y, double angle,
			double center_x, double center_y, bool scale_object, bool rotate_object)
        { // component comp is moving: Scale, rotate and move this component
			double xs = _f138f_._f13dd_.X+_f138f_.extent.Width/2;
			double dx = center_x-xs;
			double ys = _f138f_._f13dd_.Y+_f138f_.extent.Height/2;
			double dy = center_y-ys;				
			double rx = _f13d4_(1,-comp._f138f_._f13e7_,dx,dy);
			double ry = _f13d4_(0,-comp._f138f_._f13e7_,dx,dy);			
			// Only the change of scale is applied. For example, with _f13e5_ = 1, _f18f_ = 2, no
			// rotation and dx = 10 (this component 10 units left of the center), rx becomes 20 and
			// the component ends 20 units left of the center.
			double ux = rx/comp._f138f_._f13e5_;
			double uy = ry/comp._f138f_._f13e6_;				
			double sx = ux*comp._f138f_._f18f_;
			double sy = uy*comp._f138f_._f190_;				
			rx = _f13d4_(1,comp._f138f_.rotation,sx,sy);
			ry = _f13d4_(0,comp._f138f_.rotation,sx,sy);
			if (scale_object)
			{	_f138f_._f18f_ = _f138f_._f13e5_*scale_x;
				_f138f_._f190_ = _f138f_._f13e6_*scale_y;
			}
			// A true rotate_object adds angle to _f13e7_ directly; otherwise the sum is passed
			// through _f157d_ first.
			if (rotate_object)
			{	_f138f_.rotation = _f138f_._f13e7_+angle;
			} else
			{	_f138f_.rotation = _f157d_(_f138f_._f13e7_+angle);
			}
			// The origin is the corner, so half the extent is subtracted to put the component's
			// center at the computed point.
			_f138f_.origin.X = (center_x-rx)-_f138f_.extent.Width/2;
			_f138f_.origin.Y = (center_y-ry)-_f138f_.extent.Height/2;
			// compute center of comp afterwards
			if (_f1598_ != null)
				foreach (FTComponent child in _f1598_)
				{	double comp_x = comp._f138f_.origin.X+comp._f138f_.extent.Width/2;
					double comp_y = comp._f138f_.origin.Y+comp._f138f_.extent.Height/2;
					// A child with _f15bc_ set, or any child while _f159d_ is true, is only moved;
					// its own scale and rotation stay as they are. The child is placed about
					// comp's current center, read after comp's origin has been updated.
					bool transform = (child._f15bc_ == null && !_f159d_);
					child._f15ab_(comp,scale_x,scale_y,angle,comp_x,comp_y,transform,transform);
				}
		}

		// rotate this symbol and all its points
		public void _f15b1_()
		{	if (_f13cf_ == _c84_._f13cd_._e6a_ && _f1598_ != null && _f1598_.Count > 0)
			{	double center_x = _f138f_.origin.X+_f138f_.extent.Width/2;
				// Runs only for a group with at least one child. The rotation is undone about the
				// center, the bounds are taken from _f11d2_ with all seven flags on, and origin
				// and extent are replaced by them. The rotation is then reapplied about the same
				// center, so the fit is made in unrotated space.
				double center_y = _f138f_.origin.Y+_f138f_.extent.Height/2;
				double rotation = _f138f_.rotation;
				if (!_cc1_._f1854_(rotation,0.0F))
				{	_f157e_(-rotation,center_x,center_y,true);
				}
				FTComponent._c87_._c89_._c8a_ flags = new FTComponent._c87_._c89_._c8a_(true,true,true,true,true,true,true);
				_se_ bounds = _f138f_._f11d2_(flags);
				_f138f_.origin = new PointD(bounds.X,bounds.Y);
				_f138f_.extent = new _sd_(bounds.Width,bounds.Height);
				// update width and height of all corresponding points
				try
				{	if (_f138f_.Layers != null && _f138f_.Layers.Length > 0)
					{	_sd_ old_extent = _f138f_._f13de_;
						// Each point offset _f1623_ in the first layer is scaled by the ratio of
						// new to old extent; for example, an old width of 40 and a new width of 60
						// multiply every X by 1.5. This is skipped when _f1855_ holds for either
						// old dimension or when _f1854_ finds the extents equal. Any exception
						// here is swallowed.
						if (!_cc1_._f1855_(old_extent.Width) && !_cc1_._f1855_(old_extent.Height)
							&& _f138f_.Layers[0]._f150a_ != null && !_cc1_._f1854_(_f138f_._f13de_,_f138f_.extent))
						{	foreach (_c9c_ point in _f138f_.Layers[0]._f150a_)
							{	point._f138f_._f1623_.X *= bounds.Width/old_extent.Width;
								point._f138f_._f1623_.Y *= bounds.Height/old_extent.Height;
							}
						}
					}
				}
				catch {}
				if (!_cc1_._f1854_(rotation,0.0F))
				{	_f157e_(rotation,center_x,center_y,true);
				}
				// Scale resets to 1 and _f13de_ takes the fitted extent, so later transforms start
				// from the new size.
				_f138f_._f18f_ = _f138f_._f190_ = 1;
				_f138f_._f13de_ = _f138f_.extent;
			}
		}

		/// <summary>
		/// Sets the state and passes it to _f1390_. It then repeats this on every child of a group,
		/// or on the _f159a_ component of a Table, recursing to any depth.
		/// </summary>
		public void _f15b3_(FTComponent._c87_.State state)
		{	_f138f_.state = state;
			_f1390_(state);
			if (_f13cf_ == _c84_._f13cd_._e6a_ && _f1598_ != null)
			{	foreach (FTComponent child in _f1598_)
				{	child._f15b3_(state);
				}
			}
			if (_f13cf_ == _c84_._f13cd_.Table && _f159a_ != null)
			{	_f159a_._f15b3_(state);
			}
		}

		/// <summary>
		/// Same propagation as _f15b3_ without the _f1390_ call.
		/// </summary>
		public void _f135d_(FTComponent._c87_.State state)
		{	_f138f_.state = state;
			if (_f13cf_ == _c84_._f13cd_._e6a_ && _f1598_ != null)
			{	foreach (FTComponent child in _f1598_)
				{	child._f135d_(state);
				}
			}
			if (_f13cf_ == _c84_._f13cd_.Table && _f159a_ != null)
			{	_f159a_._f135d_(state);
			}
		}

		// parameters are all parameters of the comp that is moving or scaling or rotating
		public void _f15b4_(double scale_x, double scale_y, double angle,
			double center_x, double center_y, _c64_._c65_<FTComponent> comps)
        {        	
        	// Moves what is attached to this component by calling _f15ab_ with this as the moving
        	// comp and with scale and rotation changes off. The order is _f1369_, then point
        	// placeholders whose _f15a1_ is true, then the placeholder of each attribute yielded
        	// by _f15bd_.
        	if (_f1369_ != null)
			{	_f1369_._f15ab_(this,scale_x,scale_y,angle,center_x,center_y,false,false);
			}
			foreach (_c9c_ point in this)
			{	if (point._f1625_ != null)
				{	FTComponent placeholder = point._f1625_;
					if (placeholder._f15a1_)
					{	placeholder._f15ab_(this,scale_x,scale_y,angle,center_x,center_y,false,false);
					}
				}
			}
			foreach (FTComponent._c90_ att in _f15bd_)
			{	if (att._f1595_ != null)
				{	FTComponent placeholder = att._f1595_;
					placeholder._f15ab_(this,scale_x,scale_y,angle,center_x,center_y,false,false);
				}
			}
        }

		/// <summary>
		/// Does nothing without _f159a_. Otherwise it restores rotation on _f159a_, and rotation,
		/// origin and extent on each of its _f15a6_ children, from their stored values, then
		/// rotates _f159a_ about the center. Each call therefore applies angle to the stored state,
		/// not on top of the previous call.
		/// </summary>
		public void _f15b5_(
			double angle, double center_x, double center_y)
        {	if (_f159a_ == null) return;
            _f159a_._f138f_.rotation = _f159a_._f138f_._f13e7_;
        	foreach (FTComponent child in _f159a_._f15a6_)
            {	child._f138f_.rotation = child._f138f_._f13e7_;
				child._f138f_.origin = child._f138f_._f13dd_;
				child._f138f_.extent = child._f138f_._f13de_;
            }            
			// A rotation step is skipped when _f1855_ holds for the angle.
			if (!_cc1_._f1855_(angle))
			{	_f159a_._f157e_(angle,center_x,center_y,false);
			}
        }

		/// <summary>
		/// Does nothing without _f159a_. For each _f15a6_ child whose scales differ from the
		/// requested ones, it sets new scales and moves the child's center. The offset between the
		/// _f13e0_ points is turned by -rotation, scaled, turned back by rotation and added to this
		/// component's center. Moved children get _f114a_, and _f159a_ is refitted with _f15b1_ at
		/// the end.
		/// </summary>
		public void _f15b6_(
			double scale_x, double scale_y)
        {	if (_f159a_ == null) return;
	        double rotation = _f138f_.rotation;
			foreach (FTComponent child in _f159a_._f15a6_)
			{	if (!_cc1_._f1854_(scale_x,child._f138f_._f18f_) || !_cc1_._f1854_(scale_y,child._f138f_._f190_))
				{	child._f138f_._f18f_ = System.Math.Sign(child._f138f_._f13e5_)*scale_x;
					child._f138f_._f190_ = System.Math.Sign(child._f138f_._f13e6_)*scale_y;
					double dx = child._f138f_._f13e0_.X-_f138f_._f13e0_.X;
					double dy = child._f138f_._f13e0_.Y-_f138f_._f13e0_.Y;
					double rx = _f13d4_(1,-rotation,dx,dy)*scale_x;
					double ry = _f13d4_(0,-rotation,dx,dy)*scale_y;
					child._f138f_.origin.X = _f138f_.center.X+_f13d4_(1,rotation,rx,ry)-child._f138f_.extent.Width/2;
					child._f138f_.origin.Y = _f138f_.center.Y+_f13d4_(0,rotation,rx,ry)-child._f138f_.extent.Height/2;
					child._f114a_();
				}
			}            
        	_f159a_._f15b1_();
        }

		// moves all placeholders (symbols and annotations)
		public void _f15b7_(double dx,double dy)
        {	foreach (_c9c_ point in this)
			{	if (point._f1625_ != null)
				{	FTComponent placeholder = point._f1625_;
					// Unlike _f15b4_, _f15a1_ is not checked here. Every point placeholder and
					// every attribute placeholder is shifted by the same dx, dy.
					placeholder._f138f_._f1406_(dx,dy);
				}
			}
			foreach (FTComponent._c90_ att in _f15bd_)
			{	if (att._f1595_ != null)
				{	FTComponent placeholder = att._f1595_;
					placeholder._f138f_._f1406_(dx,dy);
				}
			}
        }
        
		/// <summary>
		/// Transforms a group about its center, which is the stored origin _f13dd_ plus half the
		/// current extent. When _f159b_ is true, this component's own attachments move first. Each
		/// direct child is then transformed, with scale and rotation changed only when it has no
		/// _f15bc_, and the child's attachments follow through its own _f15b4_.
		/// </summary>
		public void _f15a8_(double scale_x, double scale_y, double angle, _c64_._c65_<FTComponent> comps)
		{
			double center_x = _f138f_._f13dd_.X+_f138f_.extent.Width/2;
			double center_y = _f138f_._f13dd_.Y+_f138f_.extent.Height/2;
			if (_f159b_)
            {	_f15b4_(scale_x,scale_y,angle,center_x,center_y,comps);
            }
			// A component without a child list has no children to transform.
			if (_f1598_ != null)
			foreach (FTComponent child in _f1598_)
			{	bool transform = (child._f15bc_ == null);
				child._f15ab_(this,scale_x,scale_y,angle,center_x,center_y,transform,transform);
				child._f15b4_(scale_x,scale_y,angle,center_x,center_y,comps);
			}
		}
        
		/// <summary>
		/// Only visible points take part, and "same point" means a _f185b_ result below 1. Every
		/// pair is compared, so the cost is the product of the two point counts.
		/// </summary>
		public bool _f15b9_(FTComponent comp) // checks if either this or comp have attachment points at the same point
		{    foreach (_c9c_ point in this)
				if (point._f138f_.visible)
					foreach (_c9c_ other in comp)
						if (other._f138f_.visible && _cc1_._f185b_(point.Origin,other.Origin) < 1)
							return true;
			return false;
		}



		/// <summary>
		/// For a non-group with _f1612_ above zero, this is true when any enumerated point has
		/// _febf_ equal to _e73_. For a group, it is true when any child reports true, recursing
		/// through nested groups. Everything else gives false.
		/// </summary>
		public bool _f15ba_
		{	get
			{	if (_f13cf_ != _c84_._f13cd_._e6a_ && _f1612_ > 0)
				{	foreach (_c9c_ point in this)
						if (point._febf_ == _c84_._f13ce_._e73_)
							return true;
				} else
				    if (_f13cf_ == _c84_._f13cd_._e6a_ && _f1598_ != null)
				    {	foreach (FTComponent comp in _f1598_)
				    		if (comp._f15ba_)
				    			return true;
				    }
				return false;
			}
		}

		/// <summary>
		/// Like _f15ba_, but a non-group with _f1612_ above zero counts without any point test.
		/// </summary>
		public bool _f15bb_
		{	get
			{	if (_f13cf_ != _c84_._f13cd_._e6a_ && _f1612_ > 0)
				{	return true;
				} else
				    if (_f13cf_ == _c84_._f13cd_._e6a_ && _f1598_ != null)
				    {	foreach (FTComponent comp in _f1598_)
				    		if (comp._f15bb_)
				    			return true;
				    }
				return false;
			}
		}

		/// <summary>
		/// For a group, it rebuilds _f13db_ as a new list of each child's _f138f_ and points each
		/// child's _f13dc_ and _f1599_ back to this. Any other type gets a null _f13db_.
		/// Grandchildren are not visited, so nested groups need their own call.
		/// </summary>
		public void _f131a_()
		{
			if (_f13cf_ == _c84_._f13cd_._e6a_)
			{	_f138f_._f13db_ = new ArrayList();
				if (_f1598_ != null)
					foreach (FTComponent child in _f1598_)
					{	_f138f_._f13db_.Add(child._f138f_);
						child._f138f_._f13dc_ = _f138f_;
						child._f1599_ = this;
					}
			} else
			{	_f138f_._f13db_ = null;
			}
		}

		/// <summary>
		/// An iterator: it first yields entries of _f1607_._f15e0_ whose ix has the 2 bit set (ix 3
		/// or 6 pass, 1 or 4 do not), then every entry of _f160a_. The sources are read during
		/// enumeration, not when the property is read.
		/// </summary>
		public IEnumerable<FTComponent._c90_> _f15bd_
        {	
        	get
            {	if (_f1607_ != null && _f1607_._f15e0_ != null)
		            foreach (FTComponent._c90_ att in _f1607_._f15e0_)
		                if ((att.ix & 2) == 2)
		                    yield return att;
                if (_f160a_ != null)
		            foreach (FTComponent._c90_ att in _f160a_)
		                yield return att;
            }
        }

		/// <summary>
		/// Follows the _f49f_ owner reference, looking in circ first and then in prj, which also
		/// returns the owner's circuit. It returns true as soon as an id already in visited is met.
		/// It returns false when _f49f_ is not positive, when no owner is found, or when an
		/// exception occurs. Each owner's ID is recorded before recursing.
		/// </summary>
		public bool _f15d0_(Dictionary<long,bool> visited, _c64_ circ, _c63_ prj)
		{	try
		    {	if (_f15cf_._f49f_ > 0)
		        {   if (visited.ContainsKey(_f15cf_._f49f_))
		                return true;
		            _c64_ owner_circ = circ;
		            FTComponent src_owner_comp = circ._f1a4_(_f15cf_._f49f_);
		            if (src_owner_comp == null && prj != null)
		                src_owner_comp = prj._f1a4_(_f15cf_._f49f_,out owner_circ);
		            if (src_owner_comp != null)
		            {   visited.Add(src_owner_comp.ID,true);                        
						return src_owner_comp._f15d0_(visited,owner_circ,prj);
					}
		        }
		    } catch {}
		    return false;
		}
		/// <summary>
		/// Seeding visited with this ID makes a chain that leads back here report true.
		/// </summary>
		public bool _f15d0_(_c64_ circ, _c63_ prj)
		{	Dictionary<long,bool> visited = new Dictionary<long,bool>();
		    visited.Add(ID,true);
		    return _f15d0_(visited,circ,prj);
		}

		/// <summary>
		/// Resolves the _f109a_ value. On a cycle, or when _f15c8_ is set but _f15c4_ is not, the
		/// local value wins. With both set and _f49f_ naming another component whose _f15c8_ is
		/// set, that owner's result is used, searched in its own circuit. Every other case,
		/// including any exception, falls back to the circuit's _f11a3_ value.
		/// </summary>
		public string _f15d1_(_c64_ circ, _c63_ prj)
		{	if (_f15d0_(circ, prj))
				return _f15cf_._f109a_;
			try
			{	if (_f15cf_._f15c8_)
				{	if (!_f15cf_._f15c4_)
						return _f15cf_._f109a_;
					if (_f15cf_._f49f_ > 0 && _f15cf_._f49f_ != ID)
					{	_c64_ owner_sym_circ = circ;
						FTComponent owner_sym_comp = circ._f1a4_(_f15cf_._f49f_);
						// With prj null and no owner in circ, this call throws, and the catch
						// leads to the circuit value.
						if (owner_sym_comp == null) owner_sym_comp = prj._f1a4_(_f15cf_._f49f_,out owner_sym_circ);
	                    if (owner_sym_comp != null && owner_sym_comp._f15cf_._f15c8_)
						    return owner_sym_comp._f15d1_(owner_sym_circ,prj);
					}
				}
			} catch {}
		    return circ._f11a3_(prj);
		}
		/// <summary>
		/// Same chain as _f15d1_, using _f15c6_, _f109c_ and the circuit's _f11a4_.
		/// </summary>
		public string _f15d2_(_c64_ circ, _c63_ prj)
		{	if (_f15d0_(circ, prj))
				return _f15cf_._f109c_;
			try
			{	if (_f15cf_._f15c8_)
				{   if (!_f15cf_._f15c6_)
						return _f15cf_._f109c_;
					if (_f15cf_._f49f_ > 0 && _f15cf_._f49f_ != ID)
					{	_c64_ owner_sym_circ = circ;
						FTComponent owner_sym_comp = circ._f1a4_(_f15cf_._f49f_);
						if (owner_sym_comp == null) owner_sym_comp = prj._f1a4_(_f15cf_._f49f_,out owner_sym_circ);
	                    if (owner_sym_comp != null && owner_sym_comp._f15cf_._f15c8_)
						    return owner_sym_comp._f15d2_(owner_sym_circ,prj);
					}
				}
			} catch {}
		    return circ._f11a4_(prj);
		}
		/// <summary>
		/// Same chain as _f15d1_, using _f15c5_, _f109b_ and the circuit's _f11a5_.
		/// </summary>
		public string _f15d3_(_c64_ circ, _c63_ prj)
		{	if (_f15d0_(circ, prj))
				return _f15cf_._f109b_;
			try
			{	if (_f15cf_._f15c8_)
				{	if (!_f15cf_._f15c5_)
						return _f15cf_._f109b_;
					if (_f15cf_._f49f_ > 0 && _f15cf_._f49f_ != ID)
					{	_c64_ owner_sym_circ = circ;
						FTComponent owner_sym_comp = circ._f1a4_(_f15cf_._f49f_);
						if (owner_sym_comp == null) owner_sym_comp = prj._f1a4_(_f15cf_._f49f_,out owner_sym_circ);
	                    if (owner_sym_comp != null && owner_sym_comp._f15cf_._f15c8_)
						    return owner_sym_comp._f15d3_(owner_sym_circ,prj);
					}
				}
			} catch {}	
		    return circ._f11a5_(prj);
		}

		/// <summary>
		/// Each source id whose flag (_f15c4_, _f15c6_, _f15c5_) is off is replaced by the local
		/// value, and a non-empty explicit id _f15c0_ clears all three. In relative mode, ids equal
		/// to the display ones are dropped and the explicit id is cleared as well. With both an
		/// explicit id and relative mode, none of the four reaches _f15c9_. The format part is
		/// picked by _f15c7_: electric, fluidic, or otherwise _f110d_.
		/// </summary>
		public string _f15d4_(DesignationFormat fmt, bool relative, string src_designation_id, string src_inherited_circ_id, string src_inherited_loc_id, 
			string disp_designation_id, string disp_inherited_circ_id, string disp_inherited_loc_id)
		{	string explicit_id = _f15cf_._f15c0_;
		    if (!_f15cf_._f15c4_) src_designation_id = _f15cf_._f109a_; // no designation
		    if (!_f15cf_._f15c6_) src_inherited_circ_id = _f15cf_._f109c_; // no inherited
		    if (!_f15cf_._f15c5_) src_inherited_loc_id = _f15cf_._f109b_; // no inherited			
			if (!string.IsNullOrEmpty(explicit_id))
			{	src_inherited_loc_id = null;
				src_inherited_circ_id = null;
				src_designation_id = null;
			}
		    if (relative)
		    {	if (src_designation_id == disp_designation_id) src_designation_id = null;
		        if (src_inherited_circ_id == disp_inherited_circ_id) src_inherited_circ_id = null;
		        if (src_inherited_loc_id == disp_inherited_loc_id) src_inherited_loc_id = null;
		        explicit_id = null;
		    }
			if (_f15cf_._f15c7_ == _f15be_.Electric)
			{	return FTComponent._c91_._f15c9_(fmt.electric, src_designation_id,src_inherited_circ_id,
					explicit_id,_f15cf_._f15c1_,_f15cf_._f15c2_,_f15cf_._f15c3_,src_inherited_loc_id,null);
			} else if (_f15cf_._f15c7_ == _f15be_._e8f_)
			{	return FTComponent._c91_._f15c9_(fmt.fluidic, src_designation_id,src_inherited_circ_id,
					explicit_id,_f15cf_._f15c1_,_f15cf_._f15c2_,_f15cf_._f15c3_,src_inherited_loc_id,null);
			} else
			{	return FTComponent._c91_._f15c9_(fmt._f110d_,src_designation_id,src_inherited_circ_id,
					explicit_id,_f15cf_._f15c1_,_f15cf_._f15c2_,_f15cf_._f15c3_,src_inherited_loc_id,null);
			}
		}
		/// <summary>
		/// Uses _f12d9_ as the relative flag and passes the same ids as source and display. In
		/// relative mode they all match and drop out, except an id whose flag is off, which is
		/// replaced by its local value first.
		/// </summary>
		public string _f15d4_(DesignationFormat fmt, string designation_id, string circ_id, string loc_id)		
		{	return _f15d4_(fmt,_f15cf_._f12d9_,designation_id,circ_id,loc_id,designation_id,circ_id,loc_id);
		}

		/// <summary>
		/// The format comes from the source circuit and the source ids from the owner chain. The
		/// display ids come straight from display_circ, and format_flag reports _f157b_ for the
		/// format.
		/// </summary>
		public string _f15d4_(bool relative, _c64_ src_circ, _c64_ display_circ, _c63_ prj, out bool format_flag)
		{	DesignationFormat fmt = src_circ._f119f_(prj);
		    string src_designation_id = _f15d1_(src_circ,prj);
			string src_inherited_circ_id = _f15d2_(src_circ,prj);
			string src_inherited_loc_id = _f15d3_(src_circ,prj);
		    format_flag = _f157b_(fmt);
		    string disp_designation_id = display_circ._f11a3_(prj);
			string disp_inherited_circ_id = display_circ._f11a4_(prj);
			string disp_inherited_loc_id = display_circ._f11a5_(prj);
		    return _f15d4_(fmt,relative,src_designation_id,src_inherited_circ_id,src_inherited_loc_id,disp_designation_id,disp_inherited_circ_id,disp_inherited_loc_id);
		}


		/// <summary>
		/// Depth first: each child's clone is followed by the clones of its descendants, so
		/// children A (with child A1) and B give A, A1, B. An exception ends the walk and returns
		/// what was gathered.
		/// </summary>
		public _c64_._c65_<FTComponent> _f15fc_() // returns a list of all sub- symbols and annotations of this symbol
		{	_c64_._c65_<FTComponent> list = new _c64_._c65_<FTComponent>();
			try
			{	if (_f1598_ != null)
					foreach (FTComponent child in _f1598_)
					{	list.Add(child.Clone(true,true,true));
						list.AddRange(child._f15fc_());
					}
			} catch {}
			return list;
		}

		// draws the symbol into a bitmap
		public Bitmap _ff7d_(Graphics g, int width, int height, double zoom)
		{
			// Builds a new circuit holding this component itself plus clones of all descendants.
			// It runs _f11d2_ with every flag and _f1514_ set, and lets the circuit draw. Any
			// exception gives null.
			try
			{	Bitmap bitmap = null;
				_c64_ circ = new _c64_(null);
				circ._f30a_ = new _c64_._c65_<FTComponent>();
				circ._f30a_.Add(this);
				if (_f1598_ != null) circ._f30a_.AddRange(_f15fc_());
				FTComponent._c87_._c89_._c8a_ flags = new FTComponent._c87_._c89_._c8a_(true,true,true,true,true,true,true);
				flags._f1514_ = true;
				circ._f11d2_(flags);
				bitmap = circ._ff7d_(g,width,height,zoom,false,0,null);
				return bitmap;
			} catch {}
			return null;
		}

		/// <summary>
		/// Only direct children are yielded after the points; nested children are not.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{	foreach (_c9c_ point in _f13c7_) // provide an enumerator for attachment points
				yield return point;
            if (_f13cf_ == _c84_._f13cd_._e6a_ && _f1598_ != null)
                foreach (FTComponent s in _f1598_) // provide an enumerator for symbols
                    yield return s;
		}

		/// <summary>
		/// When real_extent is false and ~DimensionValue exists, that stored text is parsed.
		/// Otherwise the length is the width times |_f18f_|. When the first layer has more than two
		/// shapes and shape 2 is a Rectangle, it is instead the scaled distance between the end
		/// points of shape 0.
		/// </summary>
		public double _f15fd_(bool real_extent, _f10fb_ unit)
		{	_f10bb_("~DimensionUnit");
		    string value_str = (real_extent ? null : _f10bb_("~DimensionValue"));
		    if (value_str == null)
		    {	double length =_f138f_.extent.Width * Math.Abs(_f138f_._f18f_);
		        if (_f138f_.Layers != null && _f138f_.Layers.Length > 0 && _f138f_.Layers[0]._f1523_ > 2)
		        {	FTComponent._c87_._c89_._s1f_ shape = _f138f_.Layers[0]._f1525_[2];
		            if (shape._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Rectangle)
		            {	double scale_x = Math.Abs(_f138f_._f18f_), scale_y = Math.Abs(_f138f_._f190_);
		                FTComponent._c87_._c89_._s1f_ first_shape = _f138f_.Layers[0]._f1525_[0];
		                length = _cc1_._f185b_(new PointD(first_shape.x1*scale_x,first_shape.y1*scale_y),new PointD(first_shape.x2*scale_x,first_shape.y2*scale_y));
		            }
		        }
		        // Converts from drawing units: _e49_ divides by 101.6, _e47_ multiplies by 0.025
		        // and Millimeter by 0.25, so a length of 40 gives 10 mm. Any other unit reports an
		        // error and keeps the raw length.
		        if (unit == _f10fb_._e49_)
		        {	length /= 101.6;
		        } else if (unit == _f10fb_._e47_)
		        {	length *= 0.025;
		        } else if (unit == _f10fb_.Millimeter)
		        {	length *= 0.25;
		        } else
		        {	_cc4_.Error("UnitLength");
		        }
		        // The computed length goes through the same text parse as a stored value;
		        // replacing commas lets text written with a decimal comma parse.
		        value_str = length.ToString();
		    }
		    double result = 0;
		    // An empty string, or a failed parse, gives 0.
		    try
		    {	if (value_str.Length > 0)
		        {	result = Double.Parse(value_str.Replace(',','.'),_c5b_._f40_);
		        }
		    } catch {}
		    return result;
		}

		public double _f15fd_(bool real_extent, _f10fc_ unit)
		{	_f10bb_("~DimensionUnit");
		    string value_str = (real_extent ? null : _f10bb_("~DimensionValue"));
		    // Measures the sweep of arc shape 2 from start and end angles taken at the absolute
		    // scales. A negative difference wraps by 360, so start 300 and end 30 give 90. Degree
		    // keeps the value, _e4d_ multiplies by the constant shown (90 becomes about 1.5708),
		    // and other units report an error.
		    if (value_str == null && _f138f_.Layers != null && _f138f_.Layers.Length > 0 && _f138f_.Layers[0]._f1523_ > 2)
		    {	FTComponent._c87_._c89_._s1f_ shape = _f138f_.Layers[0]._f1525_[2];
		        double scale_x = Math.Abs(_f138f_._f18f_), scale_y = Math.Abs(_f138f_._f190_);
				double start_angle = _cc7_._f18a5_(shape._ffef_,scale_x*1.0,scale_y*1.0);
				double end_angle = _cc7_._f18a5_(shape.end,scale_x*1.0,scale_y*1.0);
		        double angle = end_angle-start_angle;
		        if (angle < 0) angle = 360+angle;
		        if (unit == _f10fc_.Degree)
		        {
		        } else if (unit == _f10fc_._e4d_)
		        {	angle *= 0.017453292519943295;
		        } else
		        {	_cc4_.Error("UnitAngular");
		        }
		        value_str = angle.ToString();
		    }
		    double result = 0;
		    // When no value is stored and the layer check fails, value_str stays null. The
		    // exception from Length is caught and 0 is returned.
		    try
		    {	if (value_str.Length > 0)
		        {	result = Double.Parse(value_str.Replace(',','.'),_c5b_._f40_);
		        }
		    } catch {}
		    return result;
		}

		/// <summary>
		/// The length test runs first and selects the length overload; _f1871_ selects the angle
		/// overload. Any other string reports an error and returns 0.
		/// </summary>
		public double _f15fd_(bool real_extent, string unit_str)
		{   if (_cc3_._f1878_(unit_str))
		    	return _f15fd_(real_extent,_cc3_._f1879_(unit_str));
		    if (_cc3_._f1871_(unit_str))
		    	return _f15fd_(real_extent,_cc3_._f1873_(unit_str));
	        _cc4_.Error("Unit");
	        return 0;
		}
	
		/// <summary>
		/// The value from _f15fd_ is multiplied by ~DimensionScale and printed with
		/// ~DimensionDecimals digits, so 12.345 with 2 decimals prints as 12.35. ~ShowUnit appends
		/// a space and the unit. A unit of neither kind stores "?". A missing or unparsable scale
		/// throws and also stores "?". With update_dim_text, the attached text's lines are replaced
		/// by this one text.
		/// </summary>
		public void _f1600_(bool update_dim_text)
		{	string text = "?";
		    try
		    {	double scale = Double.Parse(_f10bb_("~DimensionScale").Replace(',','.'),_c5b_._f40_);
		        string decimals = _f10bb_("~DimensionDecimals");
		        string unit = _f10bb_("~DimensionUnit");
		        if (_cc3_._f1878_(unit))
		        	text = string.Format("{0:F"+decimals+"}", // format this value
		            	_f15fd_(false,_cc3_._f1879_(unit))*scale,0);
                else if (_cc3_._f1871_(unit))
		        	text = string.Format("{0:F"+decimals+"}", // format this value
		            	_f15fd_(false,_cc3_._f1873_(unit))*scale,0);
		        if (_f10bb_("~ShowUnit") != null)
		        {	text += (" "+unit);
		        }
		        _f137a_("~DimensionValueString",text,"");
		    } catch
		    {	_f137a_("~DimensionValueString",text = "?","");
		    }
		    if (update_dim_text)
		    {	FTComponent text_comp = _f137d_("~DimensionValueString");
		        if (text_comp != null && text_comp._f138f_._f1562_ != null)
				{	text_comp._f138f_._f1562_._f1232_ = new string[]{text};
				}
		    }
		}



		/// <summary>
		/// Finds comp's page cell. The horizontal anchor is its center, or for text its left or
		/// right edge according to alignment. The first interval [_f1080_[i-1], _f1080_[i]]
		/// containing the anchor gives _f1081_[i-1], so with bounds 0, 100, 200 an x of 100 falls
		/// in the first interval. Rows work the same way with the vertical alignment. Unmatched
		/// parts stay empty, and the result is column, tab, row.
		/// </summary>
		public static string _f1602_(FTComponent comp, _c5e_ divider)
		{	string column = "";
		    string row = "";
			if (divider != null)
		    {	try
		        {	double origin_x = comp._f138f_.origin.X+comp._f138f_.extent.Width/2;
		            if (comp._f13cf_ == _c84_._f13cd_.Text)
		            {   if (comp._f138f_._f1562_._f1431_ == FTComponent._c87_._f13ee_.Left)
		                    origin_x = comp._f138f_.origin.X;
		                else if (comp._f138f_._f1562_._f1431_ == FTComponent._c87_._f13ee_.Right)
                            origin_x = comp._f138f_.origin.X+comp._f138f_.extent.Width;
		            }
		        	for (int i = 1; i < divider._f1080_.Length; i++)
		        	{	if (origin_x >= divider._f1080_[i-1] && origin_x <= divider._f1080_[i])
							{	column = divider._f1081_[i-1];
								break;
							}
		        	}
		        } catch {}
		        try
		        {	double origin_y = comp._f138f_.origin.Y+comp._f138f_.extent.Height/2;
		            if (comp._f13cf_ == _c84_._f13cd_.Text)
		            {
		                if (comp._f138f_._f1562_._f1432_ == FTComponent._c87_._f13ef_.Top)
		                    origin_y = comp._f138f_.origin.Y;
		                else if (comp._f138f_._f1562_._f1432_ == FTComponent._c87_._f13ef_.Bottom)
		                    origin_y = comp._f138f_.origin.Y+comp._f138f_.extent.Height;
		            }
		        	for (int i = 1; i < divider._f107e_.Length; i++)
		        	{	if (origin_y >= divider._f107e_[i-1] && origin_y <= divider._f107e_[i])
							{	row = divider._f107f_[i-1];
								break;
							}
		        		}
		        } catch {}
		    }
			return column+"\t"+row;
		}

		/// <summary>
		/// Stores the cell text in _f2d5_ and returns true only when it was null or has changed.
		/// </summary>
		public bool _f1605_(_c5e_ page_division, string description)
		{	string position = _f1602_(this,page_division);
			if (_f2d5_ == null || _f2d5_ != position)
			{	_f2d5_ = position;
				return true;
			}
			return false;
		}



		/// <summary>
		/// The getter gives false while _f1607_ is null; the setter creates _f1607_ on first write,
		/// even when writing false.
		/// </summary>
		public bool _f158b_
		{
			get { return _f1607_ != null && _f1607_._f158b_; }
			set
			{	if (_f1607_ == null) _f1607_ = new _c8d_();
				_f1607_._f158b_ = value;
			}
		}

		public int _f160b_ { get { return (_f160a_ != null ? _f160a_.Count : 0); } }

		/// <summary>
		/// Matches names exactly and case-sensitively, and only the first match is updated. The
		/// list starts with capacity 1 on first use.
		/// </summary>
		public FTComponent._c90_ _f137a_(string name_str, string value_str, string comment)
		{	// try to find entry with this name, otherwise add new entry
			if (_f160a_ == null)
			{	_f160a_ = new List<_c90_>(1);
			} else
			{	foreach (FTComponent._c90_ att in _f160a_)
					if (att.name == name_str)
					{	att.value = value_str; // update value and comment of existing entry
						att.comment = comment;
						return att;
					}
			}
			_c90_ entry = new _c90_(name_str, value_str, comment);
			_f160a_.Add(entry);
			return entry;
		}

		/// <summary>
		/// Same as the three-argument form, also setting _f1594_ on both paths.
		/// </summary>
		public FTComponent._c90_ _f137a_(string name_str, string value_str, string comment, string translation)
		{	// try to find entry with this name, otherwise add new entry
			if (_f160a_ == null)
			{	_f160a_ = new List<_c90_>(1);
			} else
			{	foreach (FTComponent._c90_ att in _f160a_)
					if (att.name == name_str)
					{	att.value = value_str; // update value and comment of existing entry
						att.comment = comment;
						att._f1594_ = translation;
						return att;
					}
			}
			_c90_ entry = new _c90_(name_str, value_str, comment);
			entry._f1594_ = translation;
			_f160a_.Add(entry);
			return entry;
		}

		/// <summary>
		/// Returns the first match's value. Null means absent, and callers such as _f15fd_ treat it
		/// as unset.
		/// </summary>
		public string _f10bb_(string name_str)
		{	if (_f160a_ != null)
				foreach (FTComponent._c90_ att in _f160a_)
					if (att.name == name_str) return att.value;
			return null;
		}
		/// <summary>
		/// Same lookup as _f10bb_, returning the comment.
		/// </summary>
		public string _f137c_(string name_str)
		{	if (_f160a_ != null)
				foreach (FTComponent._c90_ att in _f160a_)
					if (att.name == name_str) return att.comment;
			return null;
		}

		/// <summary>
		/// Same lookup as _f10bb_, returning the attached placeholder, which _f160d_ sets.
		/// </summary>
		public FTComponent _f137d_(string name_str)
		{	if (_f160a_ != null)
				foreach (FTComponent._c90_ att in _f160a_)
					if (att.name == name_str) return att._f1595_;
			return null;
		}

		/// <summary>
		/// Searches the wider _f15bd_ set, including filtered _f1607_ entries, and also matches a
		/// non-null id. It returns the first match's ID, or -1.
		/// </summary>
		public long _f160c_(string name_str)
		{	foreach (FTComponent._c90_ att in _f15bd_)
				if (att.name == name_str || (att.id != null && att.id == name_str))
				{	return att.ID;
				}
			return -1; // not found
		}
		/// <summary>
		/// Nothing happens when no entry has this name, so the entry must exist first. Setting
		/// _f15bc_ also makes _f15a8_ and _f15ab_ move this text without scaling or rotating it.
		/// </summary>
		public void _f160d_(string name_str, FTComponent text_comp)
		{	if (_f160a_ != null)
				foreach (FTComponent._c90_ att in _f160a_)
					if (att.name == name_str)
				    {   att._f1595_ = text_comp;
				        text_comp._f15bc_ = this; // required, since parent may be null (in containers)
				        break;
				    }
		}

		// adds a text as value annotation
		public FTComponent _f160e_(double font_size)
		{	FTComponent self = this;
			// An existing value text is returned as is, so repeated calls never attach a second
			// one.
			FTComponent text_comp = self._f137d_("~DimensionValueString");
		    if (text_comp != null) return text_comp;
			double center_x = self._f138f_.origin.X+self._f138f_.extent.Width/2;
			double center_y = self._f138f_.origin.Y+self._f138f_.extent.Height/2;
			// dir starts from the sign of the vertical scale and decides which side the text goes
			// to.
			double dir = Math.Sign(self._f138f_._f190_),offset_x = 0,offset_y = 0;
			// For a Line, the text is offset vertically by y1, and dir flips when y1 is negative.
			// For an arc, the midpoint angle adds 360 when start is not below end, so start 300
			// and end 60 give (300+60+360)/2 = 360. The text is then placed at that arc point plus
			// the shape's start.
			if (self._f138f_.Layers != null && self._f138f_.Layers.Length > 0 && self._f138f_.Layers[0]._f1525_.Length > 2)
			{	FTComponent._c87_._c89_._s1f_[] shapes = self._f138f_.Layers[0]._f1525_;
				// shapes[2] is read only when the first layer holds at least three shapes.
				if (shapes[2]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Line)
				{	offset_y = shapes[2].y1*dir;
					if (shapes.Length > 2 && shapes[2].y1 < 0) dir *= -1;
				} else
				{	double mid_angle = shapes[2]._ffef_ < shapes[2].end ?
		            	shapes[2]._ffef_+shapes[2].end : shapes[2]._ffef_+shapes[2].end+360;
		            mid_angle = mid_angle/2;
		            PointD p = shapes[2]._f14b4_(mid_angle,1,1);
		            offset_y = (p.Y+shapes[2].y1)*dir;
		            dir *= Math.Sign(offset_y*dir);
					offset_x = p.X+shapes[2].x1;
				}
			}
			text_comp = new FTComponent(_c84_._f13cd_.Text);
			FTComponent._c87_._f13ee_ hor = FTComponent._c87_._f13ee_.Center;
			FTComponent._c87_._f13ef_ ver = FTComponent._c87_._f13ef_.Center;
			// The origin is the center plus offset, plus two thirds of the font size times dir,
			// minus font_size/2.6. With font 12 and dir 1, Y gains 8 and loses about 4.6.
			text_comp._f138f_.origin = new PointD(center_x+offset_x,center_y+offset_y+font_size*2/3*dir-font_size/2.6);
			text_comp._f138f_.extent.Width = 10;
			text_comp._f138f_.extent.Height = 10;
			text_comp._f138f_.layer = self._f138f_.layer;
			text_comp._f138f_._f1562_ = new FTComponent._c87_._c88_(
				new string[]{self.designation+".~DimensionValueString"},
				"Arial",
				font_size,FontStyle.Regular,0.0,Color.Black,
				hor,ver,FTComponent._c87_._c88_._f1433_._e81_);
			// The text is linked back through _f160d_, then turned with the dimension's rotation
			// about its center, unscaled.
			self._f160d_("~DimensionValueString",text_comp);
			text_comp._f157e_(self._f138f_.rotation,center_x,center_y,false);
			return text_comp;
		}
		/// <summary>
		/// The return right after Remove stops the foreach from continuing over the changed list.
		/// Only the first match is removed.
		/// </summary>
		public bool _f137b_(string name_str)
		{	if (_f160a_ != null)
				foreach (FTComponent._c90_ att in _f160a_)
					if (att.name == name_str)
				    {   _f160a_.Remove(att);
                         return true;
				    }
			return false;
		}
	}
}
