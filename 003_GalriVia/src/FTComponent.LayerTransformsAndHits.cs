/*
 * Keeps the bounding box for one group of primitives and markers, applies scale, rotation and
 * translation to that group, and hit-tests or snaps a point or rectangle against its contents.
 * Every hit test works in group space. It passes o shifted by reference_x and reference_y, plus
 * the current rotation, offsets and scales, to each primitive's own test (_f14b5_) and projection
 * (_f14cc_). The nearest-snap methods share one pattern: a hit test, then a refinement that moves
 * the snap point, then the candidate closest to the query point within tolerance wins. Transforms
 * clear the cache flag _f150f_, so the next _f11d2_ call rebuilds the extent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace GalriVia
{
	public partial class FTComponent : _c84_, IEnumerable
	{
		public partial class _c87_
		{
			public partial class _c89_
			{
				/// <summary>
				/// Returns the group's bounding box at its placed position. Rotation and scale come
				/// from options, and fall back to 0 and 1 when disabled. The box of the contents is
				/// cached in extent and rebuilt only when _f150f_ is false or the three inputs
				/// differ from those stored in _f1510_ to _f1512_. The reference point and offset
				/// are added on every call, so moving them never needs a cache reset.
				/// </summary>
				public _se_ _f11d2_(_c8a_ options)
				{
					double angle = options._f1519_ ? rotation : 0;
					double scaleX = options._f1518_ ? _f18f_ : 1;
					double scaleY = options._f1518_ ? _f190_ : 1;

					if (angle != _f1510_ || scaleX != _f1511_ || scaleY != _f1512_)
						_f150f_ = false;
					if (!_f150f_)
					{
						// The ±1e12 starting values are chosen so that the first box folded in
						// replaces them.
						double minX = 1e+12, minY = 1e+12,
							maxX = -1e+12, maxY = -1e+12;
						if (_f1508_ != null)
						{
							for (int i = 0; i < _f1523_; i++)
							{
								// Each primitive reports its own box for the chosen angle and
								// scales, and the extent is the union of those boxes.
								_se_ box = _f1508_[i]._f11d2_(angle,
									scaleX, scaleY);
								minX = System.Math.Min(minX, box.X);
								minY = System.Math.Min(minY, box.Y);
								maxX = System.Math.Max(maxX, box.X + box.Width);
								maxY = System.Math.Max(maxY, box.Y + box.Height);
							}
						}
						// Markers count toward the extent when the global flag _c5b_._f102a_ is
						// set or there are no primitives. Each marker adds a 10-by-10 square
						// centred on its position. For example, a marker at (20, 30) widens the
						// box to at least (15, 25)-(25, 35).
						if ((_c5b_._f102a_) || (_f1508_ == null))
						{
							if (_f150a_ != null)
							{
								foreach (_c9c_ marker in _f150a_)
								{
									minX = System.Math.Min(minX,
										marker._f138f_._f1623_.X - 5);
									minY = System.Math.Min(minY,
										marker._f138f_._f1623_.Y - 5);
									maxX = System.Math.Max(maxX,
										marker._f138f_._f1623_.X + 5);
									maxY = System.Math.Max(maxY,
										marker._f138f_._f1623_.Y + 5);
								}
							}
						}
						// With neither primitives nor markers, the extent becomes a zero box at
						// the origin instead of keeping the starting values.
						if (_f1508_ == null && _f150a_ == null)
							maxY = minY = maxX = minX = 0;
						// Stores the parameters the cache was built for, so the comparison on
						// entry can detect a later change.
						_f150f_ = true;
						_f1510_ = angle;
						_f1511_ = scaleX;
						_f1512_ = scaleY;
						extent = new _se_(minX,
							minY, maxX - minX, maxY - minY);
					}
					// extent is relative to the group, and the placed box adds the reference point
					// and offset. For example, extent at (2, 3) with reference (10, 0) and offset
					// (1, 1) gives a box at (13, 4).
					return new _se_(
						extent.X + reference_x + _f1bd_,
						extent.Y + reference_y + _f1c5_,
						extent.Width, extent.Height);
				}

				/// <summary>
				/// Builds all seven options as true, so rotation and scale are always applied. This
				/// differs from the static _f1522_, whose last flag is false.
				/// </summary>
				public _se_ _f11d2_()
				{
					_c8a_ defaultOptions = new _c8a_(true, true, true, true,
						true, true, true);
					return _f11d2_(defaultOptions);
				}

				/// <summary>
				/// Scales uniformly about the group origin by multiplying the reference point,
				/// every primitive, and every marker position and its line (if any). Returns true
				/// only when at least one primitive exists, so markers alone give false. Clears the
				/// extent cache.
				/// </summary>
				public bool _f1533_(double scale)
				{
					reference_x *= scale;
					reference_y *= scale;
					for (int i = 0; i < _f1523_; i++)
					{
						_f1508_[i]._f14f2_(scale);
					}
					if (_f150a_ != null)
					{
						foreach (_c9c_ marker in _f150a_)
						{
							marker._f138f_._f1623_.X *= scale;
							marker._f138f_._f1623_.Y *= scale;
							if (marker.line != null)
								marker.line._f139e_(scale);
						}
					}
					_f150f_ = false;
					return _f1523_ > 0;
				}

				/// <summary>
				/// Same as the uniform version, but X components are multiplied by scaleX and Y
				/// components by scaleY.
				/// </summary>
				public bool _f1533_(double scaleX, double scaleY)
				{
					reference_x *= scaleX;
					reference_y *= scaleY;
					for (int i = 0; i < _f1523_; i++)
					{
						_f1508_[i]._f14f2_(scaleX, scaleY);
					}
					if (_f150a_ != null)
					{
						foreach (_c9c_ marker in _f150a_)
						{
							marker._f138f_._f1623_.X *= scaleX;
							marker._f138f_._f1623_.Y *= scaleY;
							if (marker.line != null)
								marker.line._f139e_(scaleX, scaleY);
						}
					}
					_f150f_ = false;
					return _f1523_ > 0;
				}

				/// <summary>
				/// Rotates primitives and marker positions by rotation. Unlike scaling, the
				/// reference point is left where it is. Returns whether any primitive exists.
				/// </summary>
				public bool _f1534_(double rotation)
				{
					for (int i = 0; i < _f1523_; i++)
					{
						_f1508_[i]._f14ee_(rotation);
					}
					if (_f150a_ != null)
					{
						double newX, newY;
						foreach (_c9c_ marker in _f150a_)
						{
							// Both new coordinates are computed from the old X and Y before either
							// is written back. Writing X first would feed the rotated X into the Y
							// computation. _f13d4_ is called with 1 for the new X and 0 for the
							// new Y.
							newX = _c84_._f13d4_(1, rotation, marker._f138f_._f1623_.X,
								marker._f138f_._f1623_.Y);
							newY = _c84_._f13d4_(0, rotation, marker._f138f_._f1623_.X,
								marker._f138f_._f1623_.Y);
							marker._f138f_._f1623_.X = newX;
							marker._f138f_._f1623_.Y = newY;
						}
					}
					_f150f_ = false;
					return _f1523_ > 0;
				}

				/// <summary>
				/// Moves primitives and markers by (dx, dy) but leaves the reference point alone.
				/// Returns whether any primitive exists and clears the extent cache.
				/// </summary>
				public bool _f14f3_(double dx, double dy)
				{
					for (int i = 0; i < _f1523_; i++)
					{
						_f1508_[i]._f14f3_(dx, dy);
					}
					if (_f150a_ != null)
					{
						foreach (_c9c_ marker in _f150a_)
						{
							marker._f138f_._f1623_ += new _sd_(dx, dy);
						}
					}
					_f150f_ = false;
					return _f1523_ > 0;
				}

				/// <summary>
				/// Returns the first marker whose centre (origin plus half its extent) is within
				/// tolerance of point, or null. o is not read. When markers exist but none matches,
				/// snapPoint holds the centre of the last marker tested rather than (0, 0).
				/// </summary>
				public _c9c_ _f1b3_(PointD point, PointD o,
							out PointD snapPoint, double tolerance, _c8a_ options)
				{

					snapPoint = new PointD(0, 0);
					_c9c_ found = null;
					if (_f150a_ != null && visible)
					{
						// Rotation, scales and offsets are overwritten to match options while the
						// markers are tested, and the saved values are restored once the loop
						// ends.
						double savedRotation = rotation,
							savedScaleX = _f18f_, savedScaleY = _f190_,
							savedOffsetX = _f1bd_, savedOffsetY = _f1c5_;
						// With _f151a_ off the offsets become zero, with _f1519_ off rotation is
						// dropped, and with _f1518_ off both scales become 1.
						if (!options._f151a_)
							_f1bd_ = _f1c5_ = 0;
						if (!options._f1519_)
							rotation = 0;
						if (!options._f1518_)
							_f18f_ = _f190_ = 1;
						foreach (_c9c_ marker in _f150a_)
						{
							snapPoint = new PointD(
								marker.Origin.X + marker._f138f_.extent.Width / 2,
								marker.Origin.Y + marker._f138f_.extent.Height / 2);
							if (_cc1_._f1856_(snapPoint, point, tolerance))
							{
								found = marker;
								break;
							}
						}
						rotation = savedRotation;
						_f18f_ = savedScaleX;
						_f190_ = savedScaleY;
						_f1bd_ = savedOffsetX;
						_f1c5_ = savedOffsetY;

					}
					return found;
				}

				/// <summary>
				/// Collects markers whose centre lies inside rect, edges included, so a centre
				/// exactly at rect.X + rect.Width counts. Uses the same temporary field override as
				/// _f1b3_. Returns an empty list when the group is hidden or has no markers.
				/// </summary>
				public ArrayList _f153a_(_se_ rect, PointD o, _c8a_ options)
				{

					ArrayList result = new ArrayList();
					if (_f150a_ != null && visible)
					{
						double savedRotation = rotation,
							savedScaleX = _f18f_, savedScaleY = _f190_,
							savedOffsetX = _f1bd_, savedOffsetY = _f1c5_;
						if (!options._f151a_)
							_f1bd_ = _f1c5_ = 0;
						if (!options._f1519_)
							rotation = 0;
						if (!options._f1518_)
							_f18f_ = _f190_ = 1;
						foreach (_c9c_ marker in _f150a_)
						{
							PointD origin = marker.Origin;
							PointD center = new PointD(
								origin.X + marker._f138f_.extent.Width / 2,
								marker.Origin.Y + marker._f138f_.extent.Height / 2);
							if (center.X >= rect.X
								&& center.X <= rect.X + rect.Width
								&& center.Y >= rect.Y
								&& center.Y <= rect.Y + rect.Height)
							{
								result.Add(marker);
							}
						}
						rotation = savedRotation;
						_f18f_ = savedScaleX;
						_f190_ = savedScaleY;
						_f1bd_ = savedOffsetX;
						_f1c5_ = savedOffsetY;
					}
					return result;
				}

				/// <summary>
				/// Tests only prim against point in group space. On a hit it returns prim with the
				/// snap point and index filled in; otherwise it returns a default value, (0, 0) and
				/// index 0.
				/// </summary>
				public _c87_._c89_._s1f_ _f153b_(_c87_._c89_._s1f_ prim,
							PointD point, PointD o, out PointD snapPoint, out int index,
							double tolerance, _c8a_ options)
				{

					bool inside;
					if (_f1508_ != null
						&& visible
						&& prim._f14b5_(point, new PointD(o.X + reference_x, o.Y + reference_y),
							rotation, _f1bd_, _f1c5_, _f18f_, _f190_, false,
							out snapPoint, out inside, out index, tolerance, options))
					{
						return prim;
					}
					snapPoint = new PointD(0, 0);
					index = 0;
					return default(_c87_._c89_._s1f_);
				}

				/// <summary>
				/// Returns the first primitive in array order that is hit, not the nearest one.
				/// </summary>
				public _c87_._c89_._s1f_ _f1409_(PointD point, PointD o,
							out PointD snapPoint, out int index, double tolerance, _c8a_ options)
				{

					bool inside;
					if (_f1508_ != null && visible)
					{
						foreach (_c87_._c89_._s1f_ primitive in _f1508_)
						{

							if (primitive._f14b5_(point, new PointD(o.X + reference_x, o.Y + reference_y),
								rotation, _f1bd_, _f1c5_, _f18f_, _f190_, false,
								out snapPoint, out inside, out index, tolerance, options))
							{

								return primitive;
							}
						}
					}
					snapPoint = new PointD(0, 0);
					index = 0;
					return default(_c87_._c89_._s1f_);
				}

				/// <summary>
				/// Tests every primitive and keeps the hit whose snap point is closest to point.
				/// The starting distance of 1e7 lets almost any hit qualify. When primitives exist
				/// but none is hit, the result is a newly constructed empty value and snapPoint is
				/// (0, 0).
				/// </summary>
				public _c87_._c89_._s1f_ _f1409_(PointD point, PointD o, bool consider_bounding_box,
							out PointD snapPoint, double tolerance, _c8a_ options)
				{

					int index = 0;
					if (_f1508_ != null && visible)
					{
						PointD bestPoint = new PointD(0, 0);
						double bestDistance = 1e7;
						_c87_._c89_._s1f_ best = new _c87_._c89_._s1f_();
						bool inside;
						foreach (_c87_._c89_._s1f_ primitive in _f1508_)
						{
							if (primitive._f14b5_(point,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
								_f1c5_, _f18f_, _f190_, consider_bounding_box, out snapPoint,
								out inside, out index, tolerance, options))
							{

								double distance = _cc1_._f185b_(point, snapPoint);
								if (distance < bestDistance)
								{
									bestDistance = distance;
									best = primitive;
									bestPoint = snapPoint;
								}
							}
						}
						snapPoint = bestPoint;
						return best;
					}
					snapPoint = new PointD(0, 0);
					return default(_c87_._c89_._s1f_);
				}

				/// <summary>
				/// Selects shapes whose rotated, scaled box, moved by the reference point and offset, intersects rect;
				/// the g and o parameters are not used.
				/// </summary>
				public ArrayList _f153d_(System.Drawing.Graphics g, _se_ rect,
							PointD o, _c8a_ options)
				{

					ArrayList result = new ArrayList();
					if (_f1508_ != null && visible)
					{
						_se_ box;
						foreach (_c87_._c89_._s1f_ primitive in _f1508_)
						{
							// Unlike _f11d2_, this box always uses the current rotation and
							// scales, whatever options says.
							box = primitive._f11d2_(rotation, _f18f_, _f190_);
							if (rect.IntersectsWith(
								new _se_(
									box.X + reference_x + _f1bd_,
									box.Y + reference_y + _f1c5_,
									box.Width, box.Height)))
							{

								result.Add(primitive);
							}
						}
					}
					return result;
				}

				// returns the two intersecting primitives
				public ArrayList _f153e_(PointD point, PointD o,
							out PointD snapPoint, List<PointD> pts, double tolerance, _c8a_ options)
				{

					// Finds where two non-text primitives cross near point. For each pair with i <
					// j, the first must be hit at point and the second at the first's snap point.
					// A damped Newton search then drives the vertical gap between them to zero.
					// firstIndex and secondIndex carry the index each hit test reported into the
					// later projection calls.
					int firstIndex = 0, secondIndex = 0;
					if (_f1508_ != null && visible)
					{
						PointD bestPoint = new PointD();

						// Because bestDistance starts at tolerance, an intersection is kept only
						// when it lies closer than tolerance to point.
						double bestDistance = tolerance;
						ArrayList best = new ArrayList(2);

						for (int i = 0; i < _f1508_.Length; i++)
						{
							_c87_._c89_._s1f_ first = _f1508_[i];
							bool inside;
							if (first._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Text
								|| !first._f14b5_(point,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
								_f1c5_, _f18f_, _f190_, false, out snapPoint, out inside,
								out firstIndex, tolerance, options))
								continue;
							// firstHit is restored before each inner pass because the previous
							// pair's search overwrites snapPoint.
							PointD firstHit = snapPoint;

							for (int j = i + 1; j < _f1508_.Length; j++)
							{
								snapPoint = firstHit;
								_c87_._c89_._s1f_ second = _f1508_[j];

								if (second._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Text)
									continue;
								PointD other = point;
								if (first.Equals(second) || !second._f14b5_(snapPoint,
									new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
									_f1c5_, _f18f_, _f190_, false, out other, out inside, out secondIndex,
									tolerance, options))
									continue;
								// parallel lines are skipped
								if (first._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Line
									&& first._f1455_ == second._f1455_
									&& _cc1_._f1854_(System.Math.Atan2(first.y1 - first.y2,
										first.x1 - first.x2),
										System.Math.Atan2(second.y1 - second.y2,
										second.x1 - second.x2)))
									continue;
								double lastDistance = _cc1_._f185b_(snapPoint, other);
								double x = snapPoint.X;

								PointD probe = snapPoint;
								PointD onSecond = snapPoint, onFirst = snapPoint;

								// step is the half-width of the central difference that estimates
								// how fast the gap changes. stalled counts passes whose distance
								// did not shrink and is never reset, and iterations caps the loop
								// at about 100 passes.
								double step = 0.001;
								int stalled = 0, iterations = 0;
								double gap, distance, slopeRight, slopeLeft;
								while (true)
								{
									// Projects the probe onto the second primitive and that point
									// onto the first, so other lies on the first primitive near
									// the second's point.
									probe.X = x;
									other.X = probe.X;
									second._f14cc_(other,
										new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
										_f1c5_, _f18f_, _f190_, false, out snapPoint, secondIndex,
										options);
									first._f14cc_(snapPoint,
										new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
										_f1c5_, _f18f_, _f190_, false, out other, firstIndex, options);
									probe.X = other.X;
									// compare intersections
									if (!_cc1_._f1854_(snapPoint.X, other.X))
									{
										// (try to) move closer to intersections
										second._f14cc_(other, new PointD(o.X + reference_x, o.Y + reference_y),
											rotation, _f1bd_, _f1c5_, _f18f_, _f190_, false, out snapPoint,
											secondIndex, options);
										if (!_cc1_._f1854_(snapPoint.X, other.X))
											break;
										// If a second projection still leaves different X values,
										// the search for this pair stops. Otherwise both points
										// are aligned to one X, so the gap below is purely
										// vertical.
										probe.X = other.X = snapPoint.X;
									}

									// gap is the second primitive's Y minus the first's at the
									// shared X. The loop ends when the points coincide, or when
									// they are within tolerance but already farther from point
									// than the best intersection so far.
									gap = snapPoint.Y - other.Y;
									distance = _cc1_._f185b_(snapPoint, other);
									if (_cc1_._f1854_(snapPoint, other)
										|| (distance < tolerance && _cc1_._f185b_(point, snapPoint) > bestDistance))
										break;
									// Evaluates the gap at the probe plus step and minus step;
									// their difference over 2 * step estimates the gap's
									// derivative.
									probe.X += step;
									other.X = probe.X;
									second._f14cc_(other,
										new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
										_f1c5_, _f18f_, _f190_, false, out onSecond, secondIndex, options);
									snapPoint.X = probe.X;
									first._f14cc_(snapPoint,
										new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
										_f1c5_, _f18f_, _f190_, false, out onFirst, firstIndex, options);
									slopeRight = onSecond.Y - onFirst.Y;
									probe.X -= 2 * step;
									other.X = probe.X;
									second._f14cc_(other,
										new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
										_f1c5_, _f18f_, _f190_, false, out onSecond, secondIndex, options);
									snapPoint.X = probe.X;
									first._f14cc_(snapPoint,
										new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
										_f1c5_, _f18f_, _f190_, false, out onFirst, firstIndex, options);
									slopeLeft = onSecond.Y - onFirst.Y;
									// A near-zero derivative means the primitives run parallel
									// here, and a Newton step would divide by almost zero.
									if (System.Math.Abs(slopeRight - slopeLeft) < 0.00000001)
										break;
									probe.X += step;
									// Takes half a Newton step. For example, a gap of 0.4 with
									// gaps of 0.6 and 0.2 at ±0.001 gives a derivative of 200, so
									// x moves 0.4 / 200 / 2 = 0.001 to the left of the probe.
									x = probe.X - gap / ((slopeRight - slopeLeft) / (2 * step)) / 2.0;
									if (distance >= lastDistance)
										stalled++;
									if (stalled > 10)
										break;
									if (iterations++ > 100)
										break;
									// distance is compared with this on the next pass to count
									// stalls.
									lastDistance = distance;
								}
								// This final projection pair leaves other on the second primitive
								// and snapPoint on the first, both near the converged x.
								second._f14cc_(snapPoint,
									new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
									_f1c5_, _f18f_, _f190_, false, out other, secondIndex, options);
								first._f14cc_(other,
									new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
									_f1c5_, _f18f_, _f190_, false, out snapPoint, firstIndex, options);
								// check if points are really close to eachother and
								// if indeed they are - check if they are not just numerical artifacts
								PointD checkA, checkB;
								// The candidate is accepted only if both points still pass their
								// hit tests and coincide.
								if (second._f14b5_(other, new PointD(o.X + reference_x, o.Y + reference_y),
									rotation, _f1bd_, _f1c5_, _f18f_, _f190_, false,
									out other, out inside, out firstIndex, tolerance, options)
									&& first._f14b5_(snapPoint, new PointD(o.X + reference_x, o.Y + reference_y),
									rotation, _f1bd_, _f1c5_, _f18f_, _f190_, false,
									out snapPoint, out inside, out firstIndex, tolerance, options)
									&& _cc1_._f1854_(snapPoint, other))
								{

									// A probe 0.01 to the right is projected onto both primitives.
									// If it lands on one common point away from snapPoint, the
									// primitives overlap along a stretch rather than cross, and
									// the candidate is dropped.
									checkA = new PointD(snapPoint.X + 0.01,
										snapPoint.Y);
									second._f14cc_(checkA,
										new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
										_f1c5_, _f18f_, _f190_, false, out checkB, secondIndex, options);
									first._f14cc_(checkB,
										new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
										_f1c5_, _f18f_, _f190_, false, out checkA, firstIndex, options);
									if (_cc1_._f1854_(checkA, snapPoint) || _cc1_._f1854_(checkB, snapPoint)
										|| !_cc1_._f1854_(checkA, checkB))
									{

										double pointDistance = _cc1_._f185b_(point, snapPoint);
										if (pointDistance < bestDistance)
										{
											bestDistance = pointDistance;
											best.Clear();
											best.Add(first);
											best.Add(second);
											bestPoint = other;
											// pts receives every candidate that improved the best
											// distance, not only the final one.
											pts.Add(bestPoint);
										}
									}
								}
							}
						}
						// A pair is returned only when one was found; otherwise the result is an
						// empty list and (0, 0).
						if (best.Count > 1)
						{
							snapPoint = bestPoint;
							return best;
						}
					}
					snapPoint = new PointD(0, 0);
					return new ArrayList();
				}

				// returns providing one primitive
				public ArrayList _f1554_(PointD point, PointD o,
							out PointD snapPoint, List<PointD> pts, double tolerance, _c8a_ options)
				{

					// Finds the nearest snap on a single primitive. Each hit is refined by the
					// primitive's _f14d3_, which may add to pts, and the refined point closest to
					// point within tolerance wins.
					int index = 0;
					if (_f1508_ != null && visible)
					{
						PointD bestPoint = new PointD();

						double bestDistance = tolerance;
						ArrayList best = new ArrayList(2);

						for (int i = 0; i < _f1508_.Length; i++)
						{
							_c87_._c89_._s1f_ primitive = _f1508_[i];
							bool inside;
							if (!primitive._f14b5_(point, new PointD(
								o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
								_f1c5_, _f18f_, _f190_, false, out snapPoint, out inside, out index, tolerance, options))
								continue;
							primitive._f14d3_(snapPoint,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation,
								_f1bd_, _f1c5_, _f18f_, _f190_, false, out snapPoint, pts, index,
								tolerance, options);
							double distance = _cc1_._f185b_(point, snapPoint);
							if (distance < bestDistance)
							{
								bestDistance = distance;
								best.Clear();
								best.Add(primitive);
								bestPoint = snapPoint;
							}
						}
						if (best.Count > 0)
						{
							snapPoint = bestPoint;
							return best;
						}
					}
					snapPoint = new PointD(0, 0);
					return new ArrayList();
				}

				public ArrayList _f1556_(PointD point, PointD o,
							out PointD snapPoint, double tolerance, _c8a_ options)
				{

					// Uses the same nearest-within-tolerance selection, with _f14d4_ as the
					// refinement and no point list.
					int index = 0;
					if (_f1508_ != null && visible)
					{
						PointD bestPoint = new PointD();

						double bestDistance = tolerance;
						ArrayList best = new ArrayList(2);

						for (int i = 0; i < _f1508_.Length; i++)
						{
							_c87_._c89_._s1f_ primitive = _f1508_[i];
							bool inside;
							bool hit = primitive._f14b5_(point, new PointD(
								o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
								_f1c5_, _f18f_, _f190_, false, out snapPoint, out inside, out index,
								tolerance, options);
							// Primitives of kind _e82_ must be hit to take part. Other kinds are
							// refined from the raw query point even when the hit test fails, so a
							// miss can still give a snap within tolerance.
							if (!hit && (primitive._f1455_ == _c87_._c89_._s1f_._f144e_._e82_))
								continue;
							if (!hit)
								snapPoint = point;
							primitive._f14d4_(snapPoint,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation,
								_f1bd_, _f1c5_, _f18f_, _f190_, out snapPoint,
								tolerance, options);

							double distance = _cc1_._f185b_(point, snapPoint);
							if (distance < bestDistance)
							{
								bestDistance = distance;
								best.Clear();
								best.Add(primitive);
								bestPoint = snapPoint;
							}
						}
						if (best.Count > 0)
						{
							snapPoint = bestPoint;
							return best;
						}
					}
					snapPoint = new PointD(0, 0);
					return new ArrayList();
				}

				public ArrayList _f1557_(PointD point, PointD o,
							out PointD snapPoint, List<PointD> pts, double tolerance, _c8a_ options)
				{

					// Same selection as _f1556_, but _f14d5_ also reports candidate points for
					// each primitive, and these are gathered into pts.
					int index = 0;
					if (_f1508_ != null && visible)
					{
						List<PointD> primitivePoints = new List<PointD>();
						List<PointD> collectedPoints = new List<PointD>();
						bool hasPoints = false;
						PointD bestPoint = new PointD();

						double bestDistance = tolerance;
						ArrayList best = new ArrayList(2);

						for (int i = 0; i < _f1508_.Length; i++)
						{
							// The per-primitive list is cleared first, so only the current
							// primitive's points are gathered below.
							primitivePoints.Clear();
							_c87_._c89_._s1f_ primitive = _f1508_[i];
							bool inside;
							bool hit = primitive._f14b5_(point, new PointD(
								o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
								_f1c5_, _f18f_, _f190_, false, out snapPoint, out inside, out index, tolerance, options);
							if (!hit && (primitive._f1455_ == _c87_._c89_._s1f_._f144e_._e82_))
								continue;
							if (!hit)
								snapPoint = point;
							primitive._f14d5_(snapPoint,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation,
								_f1bd_, _f1c5_, _f18f_, _f190_, false, out snapPoint, primitivePoints,
								index, tolerance, options);

							// Until some primitive wins, bestDistance stays at tolerance and the
							// points of every hit primitive pile up. Once one wins, only its
							// points are kept, and later hits add nothing unless they also win. A
							// hit that wins is cleared and re-added below, so its points appear
							// once.
							if (hit && (bestDistance >= tolerance))
							{
								collectedPoints.AddRange(primitivePoints);
								hasPoints = true;
							}

							double distance = _cc1_._f185b_(point, snapPoint);
							if (distance < bestDistance)
							{
								collectedPoints.Clear();
								collectedPoints.AddRange(primitivePoints);
								hasPoints = true;
								bestDistance = distance;
								best.Clear();
								best.Add(primitive);
								bestPoint = snapPoint;
							}
						}
						// pts is only appended to, never cleared, so anything the caller put there
						// earlier stays.
						if (hasPoints)
						{
							pts.AddRange(collectedPoints);
						}
						if (best.Count > 0)
						{
							snapPoint = bestPoint;
							return best;
						}
					}
					snapPoint = new PointD(0, 0);
					return new ArrayList();
				}

				public ArrayList _f155c_(PointD point, PointD o,
							out PointD snapPoint, List<PointD> pts, double tolerance, _c8a_ options)
				{

					// Same scheme as _f1557_, but the hit test considers the bounding box (passes
					// true) and refinement uses _f14d9_.
					int index = 0;
					if (_f1508_ != null && visible)
					{
						List<PointD> markers_pts = new List<PointD>();
						List<PointD> collectedPoints = new List<PointD>();
						bool hasPoints = false;
						PointD bestPoint = new PointD();

						double bestDistance = tolerance;
						ArrayList best = new ArrayList(2);

						for (int i = 0; i < _f1508_.Length; i++)
						{
							markers_pts.Clear();
							_c87_._c89_._s1f_ primitive = _f1508_[i];
							bool inside;
							bool hit = primitive._f14b5_(point,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation, _f1bd_,
								_f1c5_, _f18f_, _f190_, true, out snapPoint, out inside,
								out index, tolerance, options);
							if (!hit && (primitive._f1455_ == _c87_._c89_._s1f_._f144e_._e82_))
								continue;
							if (!hit)
								snapPoint = point;
							primitive._f14d9_(snapPoint,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation,
								_f1bd_, _f1c5_, _f18f_, _f190_, out snapPoint, markers_pts,
								index, tolerance, options);

							if (hit && (bestDistance >= tolerance))
							{
								collectedPoints.AddRange(markers_pts);
								hasPoints = true;
							}

							double distance = _cc1_._f185b_(point, snapPoint);
							if (distance < bestDistance)
							{
								collectedPoints.Clear();
								collectedPoints.AddRange(markers_pts);
								hasPoints = true;
								bestDistance = distance;
								best.Clear();
								best.Add(primitive);
								bestPoint = snapPoint;
							}
						}
						if (hasPoints)
						{
							pts.AddRange(collectedPoints);
						}
						if (best.Count > 0)
						{
							snapPoint = bestPoint;
							return best;
						}
					}
					snapPoint = new PointD(0, 0);
					return new ArrayList();
				}

				public ArrayList _f155d_(PointD point, PointD fromPoint, PointD o,
							out PointD snapPoint, List<PointD> pts, double tolerance, _c8a_ options)
				{

					// Snaps relative to fromPoint through _f14da_. A refined point counts only if
					// the primitive still hits it and that hit's own snap coincides with it, which
					// discards results that drifted off the primitive.
					int index = 0;
					if (_f1508_ != null && visible)
					{
						PointD bestPoint = new PointD();

						double bestDistance = tolerance;
						ArrayList best = new ArrayList(2);

						for (int i = 0; i < _f1508_.Length; i++)
						{
							_c87_._c89_._s1f_ primitive = _f1508_[i];
							bool inside;
							if (!primitive._f14b5_(point, new PointD(o.X + reference_x,
								o.Y + reference_y), rotation, _f1bd_, _f1c5_, _f18f_,
								_f190_, false, out snapPoint, out inside, out index,
								tolerance, options))
								continue;
							primitive._f14da_(snapPoint, fromPoint,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation,
								_f1bd_, _f1c5_, _f18f_, _f190_, false, out snapPoint, pts, index,
								tolerance, options);
							PointD checkPoint;
							if (primitive._f14b5_(snapPoint, new PointD(o.X + reference_x, o.Y + reference_y),
								rotation, _f1bd_, _f1c5_, _f18f_, _f190_, false,
								out checkPoint, out inside, out index, tolerance, options)
								&& _cc1_._f1854_(snapPoint, checkPoint))
							{
								double distance = _cc1_._f185b_(point, snapPoint);
								if (distance < bestDistance)
								{
									bestDistance = distance;
									best.Clear();
									best.Add(primitive);
									bestPoint = snapPoint;
								}
							}
						}
						if (best.Count > 0)
						{
							snapPoint = bestPoint;
							return best;
						}
					}
					snapPoint = new PointD(0, 0);
					return new ArrayList();
				}

				public ArrayList _f155e_(PointD point, PointD fromPoint, PointD o,
							out PointD snapPoint, List<PointD> pts, double tolerance, _c8a_ options)
				{

					// Same validation and selection as _f155d_, with _f14e3_ as the refinement.
					int index = 0;
					if (_f1508_ != null && visible)
					{
						PointD bestPoint = new PointD();

						double bestDistance = tolerance;
						ArrayList best = new ArrayList(2);

						for (int i = 0; i < _f1508_.Length; i++)
						{
							_c87_._c89_._s1f_ primitive = _f1508_[i];
							bool inside;
							if (!primitive._f14b5_(point, new PointD(o.X + reference_x,
								o.Y + reference_y), rotation, _f1bd_, _f1c5_, _f18f_,
								_f190_, false, out snapPoint, out inside, out index,
								tolerance, options))
								continue;
							primitive._f14e3_(snapPoint, fromPoint,
								new PointD(o.X + reference_x, o.Y + reference_y), rotation,
								_f1bd_, _f1c5_, _f18f_, _f190_, false, out snapPoint, pts, index,
								tolerance, options);
							PointD checkPoint;
							if (primitive._f14b5_(snapPoint, new PointD(o.X + reference_x, o.Y + reference_y),
								rotation, _f1bd_, _f1c5_, _f18f_, _f190_, false,
								out checkPoint, out inside, out index, tolerance, options)
								&& _cc1_._f1854_(snapPoint, checkPoint))
							{
								double distance = _cc1_._f185b_(point, snapPoint);
								if (distance < bestDistance)
								{
									bestDistance = distance;
									best.Clear();
									best.Add(primitive);
									bestPoint = snapPoint;
								}
							}
						}
						if (best.Count > 0)
						{
							snapPoint = bestPoint;
							return best;
						}
					}
					snapPoint = new PointD(0, 0);
					return new ArrayList();
				}

				/// <summary>
				/// Removes the first element equal to primitive by rebuilding the array without it,
				/// then calls _f1526_ before handing the new array to _f1529_. If primitive is
				/// absent the contents stay the same. The result is true even when there are no
				/// primitives.
				/// </summary>
				public bool _f155f_(_c87_._c89_._s1f_ primitive)
				{
					if (_f1508_ != null)
					{
						ArrayList remaining =
							new ArrayList(_f1523_);
						remaining.AddRange(_f1508_);
						remaining.Remove(primitive);
						_c87_._c89_._s1f_[] result = new _c87_._c89_._s1f_[remaining.Count];
						remaining.CopyTo(result);
						_f1526_();
						_f1529_(result);
					}
					return true;
				}

				/// <summary>
				/// Each entry in primitives removes one equal element, so a value listed twice
				/// removes two matching elements if present.
				/// </summary>
				public bool _f1561_(ArrayList primitives)
				{
					if (_f1508_ != null)
					{
						ArrayList remaining = new ArrayList(_f1523_);
						remaining.AddRange(_f1508_);
						foreach (_c87_._c89_._s1f_ item in primitives)
						{
							remaining.Remove(item);
						}
						_c87_._c89_._s1f_[] result = new _c87_._c89_._s1f_[remaining.Count];
						remaining.CopyTo(result);
						_f1526_();
						_f1529_(result);
					}
					return true;
				}
				/// <summary>
				/// Same as the ArrayList overload, for a typed list.
				/// </summary>
				public bool _f1561_(List<_c87_._c89_._s1f_> primitives)
				{
					if (_f1508_ != null)
					{
						ArrayList remaining = new ArrayList(_f1523_);
						remaining.AddRange(_f1508_);
						foreach (_c87_._c89_._s1f_ item in primitives)
						{
							remaining.Remove(item);
						}
						_c87_._c89_._s1f_[] result = new _c87_._c89_._s1f_[remaining.Count];
						remaining.CopyTo(result);
						_f1526_();
						_f1529_(result);
					}
					return true;
				}
				/// <summary>
				/// Created only if the static flag _c5b_._f101e_ is set when this object is
				/// constructed; null otherwise.
				/// </summary>
				private _ca4_ _f1423_ = (_c5b_._f101e_) ? (new _ca4_()) : null;
				private double _f150d_ = 1;
				private double my_scale_y = 1;
				/// <summary>
				/// These are the scales the cached extent was computed for, starting at 1 to match
				/// an unscaled group.
				/// </summary>
				private double _f1511_ = 1;
				private double _f1512_ = 1;
				/// <summary>
				/// Shared option set with the last of its seven flags off, unlike the all-true set
				/// built by the parameterless _f11d2_.
				/// </summary>
				public static _c8a_ _f1522_ = new _c8a_(true, true, true, true,
					true, true, false);

				/// <summary>
				/// When false, every hit test and selection here returns an empty or default
				/// result. The bounding box and the transforms ignore this flag.
				/// </summary>
				public bool visible = true;

			}
		}
	}

}
