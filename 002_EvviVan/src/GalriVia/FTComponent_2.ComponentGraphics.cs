/*
 * Drawing, extent, transform and hit-testing methods of ComponentGraphics._c12c_. They work over
 * its array _f2882_ of _s23_ entries and its FTConnector collection _f2884_. Draw gives each entry
 * a temporary colour, fill and thickness, draws it with the group's reference point, scale and
 * rotation, then puts the entry's own values back; it also sets up and draws through _f33e_
 * depending on SharedResources.PDF. GetRealExtent caches a union rectangle in extent, valid while
 * _f2889_ is true and the rotation and scale match _f288a_.._f288c_; the scale, rotate and move
 * methods change geometry and clear _f2889_. The hit tests query each entry through _f2841_ and
 * GetYPoint with offset o plus the reference point, and return an empty _s23_ or list on a miss.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace GalriVia
{
	public partial class FTComponent : FTObject
	{
		#region componentgraphics

		public partial class ComponentGraphics
		{
			public partial class _c12c_
			{
				/// <summary>
				/// Returns whether _f2882_ exists, not whether every entry drew; a failed entry
				/// only shows up as _f33e_.zoom being set to 0 when PDF is zero.
				/// </summary>
				public bool Draw(Graphics g, PointD ori_point, PointD ref_point, double c_scale_x, double c_scale_y, double c_rotation, double zoom, PointF offset, _c12f_ options, Color color)
				{
					if (_f2882_ != null)
					{
						// Every entry drawn below sees this flag, taken from whether Hatching is
						// present.
						options._f28a2_ = (Hatching != null);

						// When _f277f_ returns true for this zoom, scale and rotation, the whole
						// per-entry pass is skipped and only the _f33e_.Draw further down can run.
						if (!_f277f_(zoom, c_scale_x, c_scale_y, c_rotation))
						{
							if (_f33e_ != null)
							{
								// Resets _f33e_ and records the placement it was built for; the
								// reference is in screen pixels, truncated, e.g. ori_point (10,4),
								// zoom 2, offset (5,0) gives (25,8).
								_f33e_.Clear(true);

								_f33e_.reference_x = (int)(ori_point.X * zoom + offset.X);
								_f33e_.reference_y = (int)(ori_point.Y * zoom + offset.Y);
								_f33e_._f2b85_ = _f0_;
								_f33e_.l_scale_y = _f1_;
								_f33e_._f861_ = c_scale_x;
								_f33e_._f862_ = c_scale_y;
								_f33e_.l_rot = rotation;
								_f33e_._f860_ = c_rotation;
								_f33e_.color = color;
								_f33e_.zoom = zoom;
							}

							// With PDF zero, _f252d_ points at _f33e_ only when _f2525_ is set,
							// otherwise null; it is nulled again after the loop.
							if (SharedResources.PDF.ToInt32() == 0) SharedResources._f252d_ = (SharedResources._f2525_ ? _f33e_ : null);

							bool success = true;
							double thickness = options._f289e_;
							// A non-transparent options._f10fb_ replaces the colour passed in, for
							// all entries.
							if (!FTCompare._f2fe3_(options._f10fb_, Color.Transparent)) color = options._f10fb_;

							for (int n = 0; n < _f2882_.Length; n++)
							{
								bool prim_succ = false;

								// Marker entries go through only when options._f2899_ is set. The
								// else below belongs to the inner if, so a skipped marker is not
								// drawn at all and prim_succ stays false.
								if (options._f2899_ || _f2882_[n]._f27ba_ != _c12c_._s23_._f27b7_.Marker)
									if (!FTCompare._f2fe3_(color, System.Drawing.Color.Transparent) || (thickness >= 0)  || options._f36c_)
									{
										Color old_color = _f2882_[n].color;
										Color old_fill_color = _f2882_[n]._f20c7_;
										Color new_color = old_color;
										Color new_fill_color = old_fill_color;

										// _f36c_ turns black stroke and fill into white before the
										// override colour is weighed.
										if (options._f36c_)
										{
											if (FTCompare._f2fe3_(old_color, System.Drawing.Color.Black)) new_color = System.Drawing.Color.White;
											if (FTCompare._f2fe3_(old_fill_color, System.Drawing.Color.Black)) new_fill_color = System.Drawing.Color.White;
										}							

										// The entry keeps new_color when either the override or
										// its own stroke is transparent, e.g. override red on
										// black gives red, while a transparent override with
										// _f36c_ on black gives white.
										_f2882_[n].color = (FTCompare._f2fe3_(color, Color.Transparent) || FTCompare._f2fe3_(old_color, Color.Transparent)) ? new_color : color;
										// The fill keeps its own (possibly swapped) value when
										// that fill or the override is transparent, so unfilled
										// entries stay unfilled.
										_f2882_[n]._f20c7_ = (FTCompare._f2fe3_(new_fill_color, Color.Transparent) || FTCompare._f2fe3_(color, Color.Transparent)) ? new_fill_color : color;
										double oldt = _f2882_[n].thickness;
										// A negative thickness means the entry keeps its own
										// thickness.
										_f2882_[n].thickness = thickness >= 0 ? thickness : oldt;

										// With _f2898_ set, the reference point handed to the
										// entry includes the _f3dc_/_f3dd_ offset.
										if (options._f2898_)  prim_succ = _f2882_[n].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point, new PointD(reference_x + _f3dc_, reference_y + _f3dd_), c_scale_x, _f0_, c_scale_y, _f1_, c_rotation, rotation, zoom, offset, options);
										else prim_succ = _f2882_[n].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point, new PointD(reference_x, reference_y), c_scale_x, _f0_, c_scale_y, _f1_, c_rotation, rotation, zoom, offset, options);

										// Restoring here keeps the overrides from leaking into
										// later draws, extents or hit tests on the same entry.
										_f2882_[n].color = old_color;
										_f2882_[n]._f20c7_ = old_fill_color;
										_f2882_[n].thickness = oldt;
									}
								else 
									{
										if (options._f2898_)  prim_succ = _f2882_[n].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point, new PointD(reference_x + _f3dc_, reference_y + _f3dd_), c_scale_x, _f0_, c_scale_y, _f1_, c_rotation, rotation, zoom, offset, options);
										else prim_succ = _f2882_[n].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point, new PointD(reference_x, reference_y), c_scale_x, _f0_, c_scale_y, _f1_, c_rotation, rotation, zoom, offset, options);
									}								
								// One failed entry marks the whole pass unsuccessful, but the loop
								// still draws the rest.
								if (!prim_succ) success = false;
							}

							// With PDF zero, failure zeroes _f33e_.zoom and _f252d_ is released;
							// otherwise whatever _f252d_ holds is drawn at (0,0) with an empty
							// clip and then cleared with false.
							if (SharedResources.PDF.ToInt32() == 0)
							{
								if (!success && _f33e_ != null) _f33e_.zoom = 0;
								SharedResources._f252d_ = null;
							}
							else
							{
								if (SharedResources._f252d_ != null)
								{
									SharedResources._f252d_.Draw(g, 0, 0, new RectangleD());
									SharedResources._f252d_.Clear(false);
								}
							}
						}

						// Runs also when the per-entry pass was skipped above, so _f33e_ is drawn
						// at the current origin either way.
						if (_f33e_ != null && SharedResources.PDF.ToInt32() == 0)
						{
							RectangleD clip = new RectangleD();

							// A clip is built only when _f36b_ has positive size. Example: _f36b_
							// (2,3,10,5), zero ori and ref, reference_x 4, scale 1, zoom 2, no
							// offset gives location (12,6), size 20x10, then (11,5) 22x12 after
							// the one-pixel inflate.
							if (_f36b_.Width > 0 && _f36b_.Height > 0)
							{
								clip = _f36b_;
								clip.Location = new PointD((ori_point.X + ref_point.X + reference_x * c_scale_x + clip.X * c_scale_x) * zoom + offset.X, (ori_point.Y + ref_point.Y + reference_y * c_scale_y + clip.Y * c_scale_y) * zoom + offset.Y);
								clip.Width *= c_scale_x * zoom;
								clip.Height *= c_scale_y * zoom;
								clip.Inflate(1, 1);
							}

							_f33e_.Draw(g, (int)(ori_point.X * zoom + offset.X), (int)(ori_point.Y * zoom + offset.Y), clip);
						}
					}
					return _f2882_ != null;
				}

				/// <summary>
				/// Forwards one given entry, composing the group's transform with the caller's:
				/// scales multiply, rotations add and ref_point is shifted by the reference point.
				/// It always returns true.
				/// </summary>
				public bool Draw(Graphics g, _s23_ prim, PointD ori_point, PointD ref_point, double c_scale_x, double c_scale_y, double c_rotation, double zoom, PointF offset, _c12f_ options)
				{
					if (options._f2898_) prim.Draw(g, new PointD(ori_point.X + _f3dc_, ori_point.Y + _f3dd_), new PointD(ref_point.X + reference_x, ref_point.Y + reference_y), c_scale_x * _f0_, c_scale_y * _f1_, c_rotation + rotation, zoom, offset, options);
					else prim.Draw(g, new PointD(ori_point.X, ori_point.Y), new PointD(ref_point.X + reference_x, ref_point.Y + reference_y), c_scale_x * _f0_, c_scale_y * _f1_, c_rotation + rotation, zoom, offset, options);
					
					return true;
				}

				/// <summary>
				/// Rotation and scale count only when options._f2897_ and _f2896_ are set. The
				/// cached rectangle is reused while those values match the last call, and the
				/// reference point plus _f3dc_/_f3dd_ is added afresh on every call.
				/// </summary>
				public RectangleD GetRealExtent(_c12f_ options)
				{
					double rot = options._f2897_ ? rotation : 0;
					double scale_x = options._f2896_ ? _f0_ : 1.0;
					double scale_y = options._f2896_ ? _f1_ : 1.0;

					// A change in rotation or scale since the cache was filled forces a recompute.
					if (rot != _f288a_ || scale_x != _f288b_ || scale_y != _f288c_) _f2889_ = false;					

					if (!_f2889_)
					{
						// The 1e12 sentinels let the first included rectangle set all four bounds.
						double Left = 1e12, Top = 1e12, Right = -1e12, Bottom = -1e12;

						if (_f2882_ != null)
						{
							// An entry counts when SharedResources._f253e_ is set, or when its
							// _fac6_ is below 1 and _f27c1_ is false. If entries exist but none
							// count and no connectors are added, the sentinels remain and the
							// width comes out negative.
							for (int i = 0; i < get_prim_count; i++)
								if (SharedResources._f253e_ || (_f2882_[i]._fac6_ < 1 && !_f2882_[i]._f27c1_))
								{
									RectangleD r = _f2882_[i].GetRealExtent(rot, scale_x, scale_y, Hatching != null);
									Left = Math.Min(Left, r.Left);
									Top = Math.Min(Top, r.Top);
									Right = Math.Max(Right, r.Right);
									Bottom = Math.Max(Bottom, r.Bottom);
								}
						}

						// With options._f288f_ the union is clamped to _f36b_ on each side.
						if (options._f288f_ && _f36b_.Width > 0 && _f36b_.Height > 0)
						{
							if (Left < _f36b_.Left) Left = _f36b_.Left;
							if (Right > _f36b_.Right) Right = _f36b_.Right;
							if (Top < _f36b_.Top) Top = _f36b_.Top;
							if (Bottom > _f36b_.Bottom) Bottom = _f36b_.Bottom;
						}

						// Connectors are added only when _f253d_ is set or there are no entries;
						// each contributes a 10x10 box, e.g. _f2b0c_ at (20,30) spans 15..25 by
						// 25..35.
						if (SharedResources._f253d_ || _f2882_ == null)
							if (_f2884_ != null)
							{
								foreach (FTConnector c in _f2884_)
								{
									Left = Math.Min(Left, c.GraphProps._f2b0c_.X - 5);
									Top = Math.Min(Top, c.GraphProps._f2b0c_.Y - 5);
									Right = Math.Max(Right, c.GraphProps._f2b0c_.X + 5);
									Bottom = Math.Max(Bottom, c.GraphProps._f2b0c_.Y + 5);
								}
							}

						// With neither entries nor connectors the extent is an empty rectangle at
						// the origin.
						if (_f2882_ == null && _f2884_ == null)
						{
							Bottom = Top = Right = Left = 0;
						}

						_f2889_ = true;
						_f288a_ = rot;
						_f288b_ = scale_x;
						_f288c_ = scale_y;

						extent = new RectangleD(Left, Top, Right - Left, Bottom - Top);
					}

					return new RectangleD(extent.X + reference_x + _f3dc_, extent.Y + reference_y + _f3dd_, extent.Width, extent.Height);
				}

				/// <summary>
				/// Uses all seven option flags set, so rotation, scale, offset and clamping all
				/// apply.
				/// </summary>
				public RectangleD GetRealExtent()
				{
					_c12f_ options = new _c12f_(true, true, true, true, true, true, true);
					return GetRealExtent(options);
				}

				/// <summary>
				/// Uniform scale of the whole group: reference point, _f2886_,
				/// reference_y_before_move, each entry, both connector points and, on request,
				/// connector lines. A scale equal to 1 changes nothing and returns false; otherwise
				/// it returns whether there are entries.
				/// </summary>
				public bool _f28b3_(double scale, bool scale_line_segments)
				{
					if (FTCompare._f2c54_(scale, 1.0f)) return false;

					reference_x *= scale;
					reference_y *= scale;
					_f2886_ *= scale;
					reference_y_before_move *= scale;

					for (int i = 0; i < get_prim_count; i++)
						_f2882_[i]._f286c_(scale);

					if (_f2884_ != null)
					{
						foreach (FTConnector c in _f2884_)
						{
							c.GraphProps._f2b0c_.X *= scale;
							c.GraphProps._f2b0c_.Y *= scale;
							c.GraphProps._f2b0d_.X *= scale;
							c.GraphProps._f2b0d_.Y *= scale;
							
							if (c.line != null)
							{
								if (scale_line_segments && c.line != null) c.line._f2696_(scale);
							}
						}
					}

					_f2889_ = false;

					return get_prim_count > 0;
				}

				/// <summary>
				/// Per-axis scale; unlike the uniform version it touches the reference point only
				/// when scale_reference is set, and only _f2b0c_ of each connector, leaving _f2886_
				/// and _f2b0d_ as they are.
				/// </summary>
				public bool _f28b3_(double scale_x, double scale_y, bool scale_reference, bool scale_line_segments)
				{
					// Returns false unchanged only when both factors equal 1.
					if (FTCompare._f2c54_(scale_x, 1.0f) && FTCompare._f2c54_(scale_y, 1.0f)) return false;

					if (scale_reference)
					{
						reference_x *= scale_x;
						reference_y *= scale_y;
					}

					for (int i = 0; i < get_prim_count; i++)
						_f2882_[i]._f286c_(scale_x, scale_y);

					if (_f2884_ != null)
					{
						foreach (FTConnector c in _f2884_)
						{
							c.GraphProps._f2b0c_.X *= scale_x;
							c.GraphProps._f2b0c_.Y *= scale_y;
							if (scale_line_segments && c.line != null) c.line._f2696_(scale_x, scale_y);
						}
					}

					_f2889_ = false;

					return get_prim_count > 0;
				}

				/// <summary>
				/// Rotates the entries and connector points; 0 or 360 degrees is a no-op that
				/// returns false.
				/// </summary>
				public bool _f28b4_(double rotation)
				{
					if (FTCompare._f2c54_(rotation, 0.0f) || FTCompare._f2c54_(rotation, 360.0f)) return false;

					for (int i = 0; i < get_prim_count; i++)
						_f2882_[i]._f2868_(rotation);

					if (_f2884_ != null)
					{
						foreach (FTConnector c in _f2884_)
						{
							// Both coordinates are computed from the unrotated point before either
							// is written back, so y is not computed from an already rotated x.
							double rotated_x = FTObject._f26ca_(1, rotation, c.GraphProps._f2b0c_.X, c.GraphProps._f2b0c_.Y);
							double rotated_y = FTObject._f26ca_(0, rotation, c.GraphProps._f2b0c_.X, c.GraphProps._f2b0c_.Y);
							c.GraphProps._f2b0c_.X = rotated_x;
							c.GraphProps._f2b0c_.Y = rotated_y;
						}
					}

					_f2889_ = false;

					return get_prim_count > 0;
				}

				/// <summary>
				/// Shifts every entry and connector point by (dx,dy) with no shortcut for a zero
				/// move, and returns whether there are entries.
				/// </summary>
				public bool _f286d_(double dx, double dy)
				{
					for (int i = 0; i < get_prim_count; i++)
						_f2882_[i]._f286d_(dx, dy);

					if (_f2884_ != null)
					{
						foreach (FTConnector c in _f2884_)
						{
							c.GraphProps._f2b0c_ += new _s19_(dx, dy);
						}
					}

					_f2889_ = false;

					return get_prim_count > 0;
				}

				/// <summary>
				/// Returns the first connector whose _f1d68_ equals type, or null; any exception
				/// during the search also yields null.
				/// </summary>
				public FTConnector _f28b5_(FTObject._c297_ type)
				{
					try
					{
						if (_f2884_ != null)
						{
							foreach (FTConnector c in _f2884_)
								if (c._f1d68_ == type) return c;
						}
					}
					catch
					{
					}
					
					return null;
				}

				/// <summary>
				/// Returns the first connector whose extent centre, taken from its Origin, lies
				/// within tolerance of point. On a miss, hit_point is left at the last connector's
				/// centre, or stays empty when there are none.
				/// </summary>
				public FTConnector _f3f8_(PointD point, PointD o, out PointD hit_point, double tolerance, _c12f_ options)
				{
					hit_point = new PointD();

					FTConnector ret = null;

					if (_f2884_ != null && visible)
					{
						double rot = rotation;
						double old_scale_x = _f0_;
						double old_scale_y = _f1_;
						double old_offset_x = _f3dc_;
						double old_offset_y = _f3dd_;

						// Offset, rotation and scale are cleared per the option flags only for the
						// duration of the loop, and the saved values are written back afterwards.
						if (!options._f2898_) _f3dc_ = _f3dd_ = 0;
						if (!options._f2897_) rotation = 0;
						if (!options._f2896_) _f0_ = _f1_ = 1.0;

						foreach (FTConnector c in _f2884_)
						{						
							hit_point = new PointD(c.Origin.X + c.GraphProps.extent.Width / 2, c.Origin.Y + c.GraphProps.extent.Height / 2);
							if (FTCompare._f2fe2_(hit_point, point, tolerance))
							{
								ret = c;
								break;
							}
						}

						rotation = rot;
						_f0_ = old_scale_x;
						_f1_ = old_scale_y;
						_f3dc_ = old_offset_x;
						_f3dd_ = old_offset_y;
					}

					return ret;
				}

				/// <summary>
				/// Collects every connector whose extent centre lies inside rect, edges included,
				/// with the same temporary transform reset as the single-point test.
				/// </summary>
				public List<FTConnector> _f28bb_(RectangleD rect, PointD o, _c12f_ options)
				{
					List<FTConnector> ret = new List<FTConnector>();

					if (_f2884_ != null && visible)
					{
						double rot = rotation;
						double old_scale_x = _f0_;
						double old_scale_y = _f1_;
						double old_offset_x = _f3dc_;
						double old_offset_y = _f3dd_;

						if (!options._f2898_) _f3dc_ = _f3dd_ = 0;
						if (!options._f2897_) rotation = 0;
						if (!options._f2896_) _f0_ = _f1_ = 1.0;

						foreach (FTConnector c in _f2884_)
						{
							PointD hit_point = new PointD(c.Origin.X + c.GraphProps.extent.Width / 2, c.Origin.Y + c.GraphProps.extent.Height / 2);
							if (hit_point.X >= rect.X && hit_point.X <= rect.X + rect.Width && hit_point.Y >= rect.Y && hit_point.Y <= rect.Y + rect.Height) ret.Add(c);										
						}

						rotation = rot;
						_f0_ = old_scale_x;
						_f1_ = old_scale_y;
						_f3dc_ = old_offset_x;
						_f3dd_ = old_offset_y;
					}

					return ret;
				}

				/// <summary>
				/// Returns the first entry, in array order, that _f2831_ reports as touched by
				/// line, or an empty _s23_ with empty hit_point and index 0.
				/// </summary>
				public _s23_ _f2765_(_s17_ line, PointD o, out PointD hit_point, out int index, bool allow_line_crossing, int max_allowed_poly_intersections, double tolerance, _c12f_ options)
				{
					if (_f2882_ != null && visible)
					{
						PointD offset = new PointD(o.X + reference_x, o.Y + reference_y);

						foreach (_s23_ c in _f2882_)
						{
							if (c._f2831_(line, offset, rotation, _f3dc_, _f3dd_, _f0_, _f1_, out hit_point, out index, allow_line_crossing, max_allowed_poly_intersections, tolerance, options))
								return c;
						}
					}

					hit_point = new PointD();
					index = 0;
					return new _s23_();
				}

				/// <summary>
				/// Tests only the given entry rather than the whole array, but with the same group
				/// offset and transform.
				/// </summary>
				public _s23_ _f28bc_(_s23_ prim, PointD point, PointD o, out PointD hit_point, out int index, double tolerance, _c12f_ options)
				{
					bool on_border = false;
					if (_f2882_ != null && visible && prim._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out on_border, out index, tolerance, options)) return prim;

					hit_point = new PointD();
					index = 0;
					return new _s23_();
				}

				/// <summary>
				/// Returns the first entry hit in array order, not the nearest one.
				/// </summary>
				public _s23_ _f2765_(PointD point, PointD o, out PointD hit_point, out int index, double tolerance, _c12f_ options)
				{
					if (_f2882_ != null && visible)
					{
						foreach (_s23_ c in _f2882_)
						{
							bool on_border = false;

							if (c._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out on_border, out index, tolerance, options))
								return c;
						}
					}

					hit_point = new PointD();
					index = 0;
					return new _s23_();
				}

				/// <summary>
				/// Returns the hit closest to point by _f2fec_ distance. Hits 1e7 or more away are
				/// ignored, and with no hit the result is an empty _s23_ with an empty hit_point.
				/// </summary>
				public _s23_ _f2765_(PointD point, PointD o, bool consider_bounding_box, out PointD hit_point, double tolerance, _c12f_ options)
				{
					int index = 0;

					if (_f2882_ != null && visible)
					{
						PointD best_hp = new PointD();
						double min_dist = 1e7;
						_s23_ best_prim = new _s23_();

						foreach (_s23_ c in _f2882_)
						{
							bool on_border = false;
							if (c._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, consider_bounding_box, out hit_point, out on_border, out index, tolerance, options))
							{
								double d = FTCompare._f2fec_(point, hit_point);
								if (d < min_dist)
								{
									min_dist = d;
									best_prim = c;
									best_hp = hit_point;
								}
							}
						}

						hit_point = best_hp;
						return best_prim;
					}

					hit_point = new PointD();
					return new _s23_();
				}

				/// <summary>
				/// Selects entries whose extent, taken without rotation and at scale 1, intersects
				/// rect.
				/// </summary>
				public List<_s23_> _f28bd_(Graphics g, RectangleD rect, PointD o, _c12f_ options)
				{
					List<_s23_> ret = new List<_s23_>();

					if (_f2882_ != null && visible)
					{
						foreach (_s23_ c in _f2882_)
						{
							RectangleD r = c.GetRealExtent(0, 1, 1, Hatching != null);
							if (rect.IntersectsWith(new RectangleD(r.X + _f3dc_ * 0, r.Y + _f3dd_ * 0, r.Width, r.Height)))
								ret.Add(c);
						}
					}

					return ret;
				}

				/// <summary>
				/// Looks for intersections of two non-Text entries near point. Each hit pair is
				/// refined iteratively, and the pair whose intersection is closest to point (within
				/// tolerance) is returned, with hit_point set there. Each improvement is appended
				/// to intersection_points, so the last added point is the best one.
				/// </summary>
				public List<_s23_> _f28be_(PointD point, PointD o, out PointD hit_point, List<PointD> intersection_points, double tolerance, _c12f_ options)
				{
					int index = 0;
					int index2 = 0;

					if (_f2882_ != null && visible)
					{
						PointD next_point = new PointD();
						double min_dist = tolerance;
						List<_s23_> ret = new List<_s23_>(2);

						for (int i = 0; i < _f2882_.Length; i++)
						{
							_s23_ p1 = _f2882_[i];
							bool on_border = false;

							if (p1._f27ba_ == _s23_._f27b7_.Text) continue;

							if (p1._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out on_border, out index, tolerance, options))
							{
								PointD current_hp = hit_point;

								for (int j = i + 1; j < _f2882_.Length; j++)
								{
									hit_point = current_hp;

									_s23_ p2 = _f2882_[j];

									if (p2._f27ba_ == _s23_._f27b7_.Text) continue;

									PointD other_point = new PointD(point.X, point.Y);

									// p2 must also be hit at p1's hit point; an entry equal to p1
									// is skipped.
									if (p1.Equals(p2) || !p2._f2841_(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out other_point, out on_border, out index2, tolerance, options)) continue;

									// Two lines with the same direction angle are skipped, since
									// their gap has no slope to iterate on.
									if (p1._f27ba_ == _s23_._f27b7_.Line && p1._f27ba_ == p2._f27ba_)
									{
										double a1 = Math.Atan2(p1.y1 - p1.y2, p1.x1 - p1.x2);
										double a2 = Math.Atan2(p2.y1 - p2.y2, p2.x1 - p2.x2);

										if (FTCompare._f2c54_(a1, a2)) continue;
									}

									double d = FTCompare._f2fec_(hit_point, other_point);
									double x = hit_point.X;
									double y1 = hit_point.Y, y2 = other_point.Y;
									double y_old_1a = hit_point.Y;
									double y_old_2a = other_point.Y;
									double y_old_1b = hit_point.Y;
									double y_old_2b = other_point.Y;

									PointD pyp1 = hit_point;
									PointD pyp2 = hit_point;
									PointD pyp3 = hit_point;

									// Each round reads both entries' y at x, measures the gap on
									// each side at x plus or minus delta_x, and takes a halved
									// Newton step, e.g. gap 0.4 and gap slope 0.8 move x by 0.25.
									double delta_x = 0.001;

									int epsilon_increase = 0, safety_count = 0;

									while (true)
									{
										pyp1.X = x;
										pyp1.Y = y1;

										other_point.X = pyp1.X;

										p2.GetYPoint(other_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, index2, options);

										y1 = hit_point.Y;

										pyp1.Y = y2;
										p1.GetYPoint(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out other_point, index, options);

										y2 = other_point.Y;
										pyp1.X = other_point.X;

										// If the two lookups return different x values, it retries
										// once from other_point's x and gives up if they still
										// differ.
										if (!FTCompare._f2c54_(hit_point.X, other_point.X))
										{
											pyp1.X = other_point.X;
											p2.GetYPoint(other_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, index2, options);

											if (!FTCompare._f2c54_(hit_point.X, other_point.X))
											{
												break;
											}

											y1 = hit_point.Y;
											pyp1.X = other_point.X = hit_point.X;
										}

										double delta = hit_point.Y - other_point.Y;
										double current_dist = FTCompare._f2fec_(hit_point, other_point);

										// Stops when both points coincide, or when they are within
										// tolerance but farther from point than the best match so
										// far.
										if (FTCompare._f2c54_(hit_point, other_point) || (current_dist < tolerance && FTCompare._f2fec_(point, hit_point) > min_dist))
										{
											break;
										}
										
										pyp1.X += delta_x;
										pyp1.Y = y_old_1a;
										other_point.X = pyp1.X;

										p2.GetYPoint(other_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out pyp2, index2, options);

										y_old_1a = pyp2.Y;
										pyp1.Y = y_old_2a;
										hit_point.X = pyp1.X;
																	
										p1.GetYPoint(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out pyp3, index, options);
										
										y_old_2a = pyp3.Y;

										double delta_y_a = pyp2.Y - pyp3.Y;

										pyp1.X -= 2 * delta_x;
										pyp1.Y = y_old_1b;
										other_point.X = pyp1.X;

										p2.GetYPoint(other_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out pyp2, index2, options);

										y_old_1b = pyp2.Y;
										pyp1.Y = y_old_2b;
										hit_point.X = pyp1.X;

										p1.GetYPoint(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out pyp3, index, options);
										
										y_old_2b = pyp3.Y;

										double delta_y_c = pyp2.Y - pyp3.Y;

										// A gap slope of nearly zero would make the step below
										// divide by almost nothing, so the loop stops instead.
										if (Math.Abs(delta_y_a - delta_y_c) < 1e-8) break;

										pyp1.X += delta_x;

										// After the +delta_x, -2*delta_x and +delta_x moves,
										// pyp1.X is back at the centre sample, so the step is
										// taken from there.
										x = pyp1.X - (delta) / ((delta_y_a - delta_y_c) / (2 * delta_x)) / 2;

										// Rounds where the distance did not shrink are counted;
										// more than 10 of them, or more than 100 rounds in all,
										// end the loop.
										if (current_dist >= d) epsilon_increase++;

										if (epsilon_increase > 10) break;
										if (safety_count++ > 100) break;

										d = current_dist;
									}

									// Projects once more and keeps the result only if each entry
									// still contains its point and the two points coincide.
									p2.GetYPoint(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out other_point, index2, options);
									p1.GetYPoint(other_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, index, options);

									if (p2._f2841_(other_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out other_point, out on_border, out index, tolerance, options) &&
										p1._f2841_(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out on_border, out index, tolerance, options) &&
										FTCompare._f2c54_(hit_point, other_point))
									{
										// A probe shifted by _f271c_ in x is projected through
										// both entries. The candidate is accepted when the probe
										// returns onto the hit point or the two probe results
										// differ.
										PointD tp = new PointD(hit_point.X + _f271c_, hit_point.Y);
										PointD tp2 = new PointD(tp);

										p2.GetYPoint(tp, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out tp2, index2, options);
										p1.GetYPoint(tp2, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out tp, index, options);																		

										if (FTCompare._f2c54_(tp, hit_point) || FTCompare._f2c54_(tp2, hit_point) || !FTCompare._f2c54_(tp, tp2))
										{
											double cd = FTCompare._f2fec_(point, hit_point);
											// Since min_dist starts at tolerance, only
											// intersections closer than tolerance, each closer
											// than the last, are kept.
											if (cd < min_dist)
											{
												min_dist = cd;
												ret.Clear();
												ret.Add(p1);
												ret.Add(p2);
												next_point = other_point;
												intersection_points.Add(next_point);
											}
										}
									}							
								}
							}
						}

						if (ret.Count > 1)
						{
							hit_point = next_point;
							return ret;
						}
					}

					hit_point = new PointD();
					return new List<_s23_>();
				}

				/// <summary>
				/// For each entry hit near point, _f2853_ refines hit_point and may add to
				/// intersection_points. The single entry with the closest refined point within
				/// tolerance is returned, otherwise an empty list.
				/// </summary>
				public List<_s23_> _f28cb_(PointD point, PointD o, out PointD hit_point, List<PointD> intersection_points, double tolerance, _c12f_ options)
				{
					int index = 0;

					if (_f2882_ != null && visible)
					{
						PointD next_point = new PointD();
						double min_dist = tolerance;
						List<_s23_> ret = new List<_s23_>(2);

						for (int i = 0; i < _f2882_.Length; i++)
						{
							_s23_ p1 = _f2882_[i];
							bool on_border = false;

							if (p1._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out on_border, out index, tolerance, options))
							{							
								p1._f2853_(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, intersection_points, index, tolerance, options);

								double d = FTCompare._f2fec_(point, hit_point);

								if (d < min_dist)
								{
									min_dist = d;
									ret.Clear();
									ret.Add(p1);								
									next_point = hit_point;
								}
							}
						}

						if (ret.Count > 0)
						{
							hit_point = next_point;
							return ret;
						}
					}

					hit_point = new PointD();
					return new List<_s23_>();
				}

				/// <summary>
				/// Considers entries that are hit, plus every entry whose kind is not _e15e_ even
				/// without a hit. _f2855_ then moves the point, and the closest result within
				/// tolerance wins.
				/// </summary>
				public List<_s23_> _f28cc_(PointD point, PointD o, out PointD hit_point, double tolerance, _c12f_ options)
				{
					int index = 0;

					if (_f2882_ != null && visible)
					{
						PointD next_point = new PointD();
						double min_dist = tolerance;
						List<_s23_> ret = new List<_s23_>(2);

						for (int i = 0; i < _f2882_.Length; i++)
						{
							_s23_ p1 = _f2882_[i];
							bool on_border = false;
							bool hit;
								
							if ((hit = p1._f2841_(point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, false, out hit_point, out on_border, out index, tolerance, options)) || p1._f27ba_ != _s23_._f27b7_._e15e_)
							{
								// A non-hit entry starts from the query point itself, since
								// _f2841_ left no usable hit point.
								if (!hit) hit_point = point;

								p1._f2855_(hit_point, new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f3dc_, _f3dd_, _f0_, _f1_, out hit_point, tolerance, options);
								
								double d = FTCompare._f2fec_(point, hit_point);

								if (d < min_dist)
								{
									min_dist = d;
									ret.Clear();
									ret.Add(p1);
									next_point = hit_point;
								}
							}
						}

						if (ret.Count > 0)
						{
							hit_point = next_point;
							return ret;
						}
					}

					hit_point = new PointD();
					return new List<_s23_>();
				}
			}
		}

		#endregion
	}
}
