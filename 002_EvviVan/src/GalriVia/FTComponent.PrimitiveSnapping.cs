/*
 * Finds characteristic points of one primitive held in _s23_ (segment ends and midpoints,
 * rectangle corners and edge midpoints, arc ends, marker position, and an ellipse's centre, axis
 * points and bounding-box corners) and tests a cursor point against them. The primitive is placed
 * by pref, rotation, offset and scale. Each method first drops rotation, scale or offset when the
 * matching options flag (_f2897_, _f2896_, _f2898_) is off. It then turns the cursor back by rotat
 * and, for some types, by the primitive's own angle _f27be_, builds candidates in that unturned
 * frame, and appends their turned forms to the caller's points list. The chosen candidate comes
 * back through hit_point. On a miss the result is false and hit_point is a default-constructed
 * PointD. For _e15e_, the segment methods briefly overwrite the struct's x1..y2 fields.
 */
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
	public partial class FTComponent : FTObject, IEnumerable
	{
		public partial class ComponentGraphics
		{
			public partial class _c12c_
			{
				public partial struct _s23_
				{
					/// <summary>
					/// Returns end or corner candidates. Line and _e15e_ always return true with
					/// the end that _f2fec_ ranks nearer, and Rectangle, _e15f_ and Text always
					/// return true with the nearest corner, with no tolerance test in either case.
					/// Arc and _e160_ return true only when the nearer end is under tolerance. Any
					/// other type returns false. Candidates are appended to points, which is never
					/// cleared here.
					/// </summary>
					public bool _f2856_(PointD point, PointD pref, double rotation, double offx, double offy, double scalx, double scaly, bool check_outside, out PointD hit_point, List<PointD> points, int index, double tolerance, _c12f_ options)
					{
						double px = point.X;
						double py = point.Y;
						double ot_x = pref.X;
						double ot_y = pref.Y;
						double rotat = options._f2897_ ? rotation : 0;
						double _scalx = options._f2896_ ? scalx : 1;
						double _scaly = options._f2896_ ? scaly : 1;
						double _offx = options._f2898_ ? offx : 0;
						double _offy = options._f2898_ ? offy : 0;
						switch (type)
						{
							case _f27b7_.Line:
							case _f27b7_._e15e_:
								// For _e15e_, index picks the segment from vertex index-1 to
								// vertex index, so it must lie in 1.._f27c3_.Length-1. With four
								// vertices the valid indices are 1, 2 and 3. Outside that range
								// the method returns false before anything is added to points.
								if ((type == _f27b7_._e15e_) && ((index < 1) || (index >= this._f27c3_.Length))) { hit_point = new PointD(); return false; }
								// Turns the cursor back by -rotat about (ot_x+_offx, ot_y+_offy)
								// so it can be compared with unrotated geometry. A product with
								// _f271d_ that truncates to 0 counts as no rotation. Selector 1 yields
								// x and 0 yields y.
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								// The segment's ends are written into this struct's own x1..y2 so
								// that the Line arithmetic below serves both types.
								if (type == _f27b7_._e15e_)
								{
									x1 = this._f27c3_[index - 1];
									y1 = this._f27c4_[index - 1];
									x2 = this._f27c3_[index];
									y2 = this._f27c4_[index];
								}
								var px1 = ot_x + x1 * _scalx + _offx;
								var py1 = ot_y + y1 * _scaly + _offy;
								var px2 = ot_x + x2 * _scalx + _offx;
								var py2 = ot_y + y2 * _scaly + _offy;
								// The fields are zeroed after use, so for _e15e_ they read 0 once
								// the call is over rather than keeping the segment's ends.
								if (type == _f27b7_._e15e_)
								{
									x1 = y1 = x2 = y2 = 0;
								}
								// Orders the ends by x, so points always receives the left end
								// first whatever the stored order. Ends (50,0) and (10,5) are
								// added as (10,5), then (50,0).
								if (px1 > px2)
								{
									var buf = px1;
									px1 = px2;
									px2 = buf;
									buf = py1;
									py1 = py2;
									py2 = buf;
								}
								double hit_x, hit_y;
								// Because the test is a strict <, a tie selects the second
								// (right-hand) end.
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(px1, py1)) < FTCompare._f2fec_(new PointD(px, py), new PointD(px2, py2)))
								{
									hit_x = px1;
									hit_y = py1;
								}
								else
								{
									hit_x = px2;
									hit_y = py2;
								}
								points.Add(new PointD(px1, py1));
								points.Add(new PointD(px2, py2));
								hit_point = new PointD(hit_x, hit_y);
								return true;
							case _f27b7_.Rectangle:
							case _f27b7_._e15f_:
							case _f27b7_.Text:
								// Two steps in this order: first undo rotat about (ot+off), then
								// undo _f27be_ about (ot+_f5dc_+off, ot+_f5eb_+off).
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -_f27be_, px - ot_x - _f5dc_ - _offx, py - ot_y - _f5eb_ - _offy) + ot_x + _f5dc_ + _offx;
									double p1y = _f26ca_(0, -_f27be_, px - ot_x - _f5dc_ - _offx, py - ot_y - _f5eb_ - _offy) + ot_y + _f5eb_ + _offy;
									px = p1x;
									py = p1y;
								}
								// These are the corners in the unturned frame. With ot=(0,0), no
								// offset, scale 1, x1=10, y1=20, w=30, h=40, they are (10,20),
								// (40,60), (10,60) and (40,20).
								var rx1 = ot_x + x1 * _scalx + _offx;
								var ry1 = ot_y + y1 * _scaly + _offy;
								var rx2 = rx1 + w * _scalx;
								var ry2 = ry1 + h * _scaly;
								var imagew = ot_x + _f5dc_ * _scalx + _offx;
								var imageh = ot_y + _f5eb_ * _scaly + _offy;
								double hx, hy;
								hx = rx1; hy = ry1;
								// variant records which corner wins, tested in the order
								// (rx1,ry1), (rx2,ry2), (rx1,ry2), (rx2,ry1). The strict < keeps
								// the earlier corner on a tie. The choice is made in the unturned
								// frame, the same frame as the un-turned cursor.
								int variant = 1;
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(rx2, ry2)) < FTCompare._f2fec_(new PointD(px, py), new PointD(hx, hy)))
								{
									hx = rx2;
									hy = ry2;
									variant = 2;
								}
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(rx1, ry2)) < FTCompare._f2fec_(new PointD(px, py), new PointD(hx, hy)))
								{
									hx = rx1;
									hy = ry2;
									variant = 3;
								}
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(rx2, ry1)) < FTCompare._f2fec_(new PointD(px, py), new PointD(hx, hy)))
								{
									hx = rx2;
									hy = ry1;
									variant = 4;
								}
								// prect holds the other diagonal, (rx1,ry2) and (rx2,ry1), so that
								// all four corners can be turned together.
								double prect_x1 = rx1, prect_y1 = ry2, prect_x2 = rx2, prect_y2 = ry1;
								// Turns all four corners forward by _f27be_ about (imagew,
								// imageh), so points and hit_point are in the drawn frame. This is
								// the inverse of the cursor un-turning above.
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									var temp_x = _f26ca_(1, _f27be_, rx1 - imagew, ry1 - imageh);
									var temp_y = _f26ca_(0, _f27be_, rx1 - imagew, ry1 - imageh);
									rx1 = temp_x + imagew;
									ry1 = temp_y + imageh;
									temp_x = _f26ca_(1, _f27be_, rx2 - imagew, ry2 - imageh);
									temp_y = _f26ca_(0, _f27be_, rx2 - imagew, ry2 - imageh);
									rx2 = temp_x + imagew;
									ry2 = temp_y + imageh;
									temp_x = _f26ca_(1, _f27be_, prect_x1 - imagew, prect_y1 - imageh);
									temp_y = _f26ca_(0, _f27be_, prect_x1 - imagew, prect_y1 - imageh);
									prect_x1 = temp_x + imagew;
									prect_y1 = temp_y + imageh;
									temp_x = _f26ca_(1, _f27be_, prect_x2 - imagew, prect_y2 - imageh);
									temp_y = _f26ca_(0, _f27be_, prect_x2 - imagew, prect_y2 - imageh);
									prect_x2 = temp_x + imagew;
									prect_y2 = temp_y + imageh;
								}
								// The corners are appended in a fixed order, one diagonal and then
								// the other. Variants 1 to 4 refer to them in this same order.
								points.Add(new PointD(rx1, ry1));
								points.Add(new PointD(rx2, ry2));
								points.Add(new PointD(prect_x1, prect_y1));
								points.Add(new PointD(prect_x2, prect_y2));
								// Swaps the unturned winner for its turned counterpart. Without
								// this step the returned point would not match any entry in points
								// when _f27be_ is non-zero.
								if (variant == 1)
								{
									hx = rx1; hy = ry1;
								}
								else if (variant == 2)
								{
									hx = rx2; hy = ry2;
								}
								else if (variant == 3)
								{
									hx = prect_x1; hy = prect_y1;
								}
								else if (variant == 4)
								{
									hx = prect_x2; hy = prect_y2;
								}
								hit_point = new PointD(hx, hy);
								return true;
							case _f27b7_.Arc:
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								// (cx, cy) is the scaled, offset centre. The ends come from
								// _f2830_ as offsets that are then moved by the centre.
								var cx = ot_x + x1 * _scalx + _offx;
								var cy = ot_y + y1 * _scaly + _offy;
								var p_start = _f2830_(_f21bf_, _scalx, _scaly);
								p_start.X += cx;
								p_start.Y += cy;
								var p_end = _f2830_(end, _scalx, _scaly);
								p_end.X += cx;
								p_end.Y += cy;
								points.Add(p_start);
								points.Add(p_end);
								// The nearer end is kept in p_start, and a tie keeps the start.
								// Both ends have already been added to points, even when the
								// tolerance test that follows fails and the method returns false.
								if (FTCompare._f2fec_(new PointD(px, py), p_end) < FTCompare._f2fec_(new PointD(px, py), p_start)) p_start = p_end;
								if (FTCompare._f2fec_(new PointD(px, py), p_start) < tolerance)
								{
									double hitx = p_start.X;
									double hity = p_start.Y;
									hit_point = new PointD(hitx, hity);
									return true;
								}
								break;
							case _f27b7_._e160_:
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								// For _e160_, the cursor is un-turned about ot+x1+off, the
								// unscaled centre, rather than about the image pivot used for
								// rectangles.
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -_f27be_, px - ot_x - x1 - _offx, py - ot_y - y1 - _offy) + ot_x + x1 + _offx;
									double p1y = _f26ca_(0, -_f27be_, px - ot_x - x1 - _offx, py - ot_y - y1 - _offy) + ot_y + y1 + _offy;
									px = p1x;
									py = p1y;
								}
								var ex = ot_x + x1 * _scalx + _offx;
								var ey = ot_y + y1 * _scaly + _offy;
								// e_start and e_end are offsets from the centre. Their turned
								// copies (sx,sy) and (fx,fy) go to points and hit_point, while the
								// unturned offsets are compared with the un-turned cursor.
								var e_start = _f2827_(_f21bf_, _scalx, _scaly, false);
								var e_end = _f2827_(end, _scalx, _scaly, false);
								double sx = e_start.X, sy = e_start.Y;
								double fx = e_end.X, fy = e_end.Y;
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									var temp_sx = _f26ca_(1, _f27be_, sx, sy);
									var temp_sy = _f26ca_(0, _f27be_, sx, sy);
									sx = temp_sx;
									sy = temp_sy;
									var temp_fx = _f26ca_(1, _f27be_, fx, fy);
									var temp_fy = _f26ca_(0, _f27be_, fx, fy);
									fx = temp_fx;
									fy = temp_fy;
								}
								points.Add(new PointD(sx + ex, sy + ey));
								points.Add(new PointD(fx + ex, fy + ey));
								// When the far end is nearer, both the unturned start and the
								// turned start are switched to it, so the pair compared and the
								// pair returned stay matched.
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(e_end.X + ex, e_end.Y + ey)) < FTCompare._f2fec_(new PointD(px, py), new PointD(e_start.X + ex, e_start.Y + ey)))
								{
									e_start = e_end;
									sx = fx;
									sy = fy;
								}
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(e_start.X + ex, e_start.Y + ey)) < tolerance)
								{
									hit_point = new PointD(sx + ex, sy + ey);
									return true;
								}
								break;
							default: break;
						}
						// Reached by Arc and _e160_ misses and by every type without a case.
						hit_point = new PointD(); return false;
					}

					/// <summary>
					/// Only a Marker can match. Its position is a hit when it lies under tolerance
					/// from the un-turned cursor. Other types return false, and nothing is
					/// collected into a list.
					/// </summary>
					public bool _f2855_(PointD point, PointD pref, double rotation, double offx, double offy, double scalx, double scaly, out PointD hit_point, double tolerance, _c12f_ options)
					{
						double px = point.X;
						double py = point.Y;
						double ot_x = pref.X;
						double ot_y = pref.Y;
						double rotat = options._f2897_ ? rotation : 0;
						double _scalx = options._f2896_ ? scalx : 1;
						double _scaly = options._f2896_ ? scaly : 1;
						double _offx = options._f2898_ ? offx : 0;
						double _offy = options._f2898_ ? offy : 0;
						switch (type)
						{
							case _f27b7_.Marker:
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								// The returned position is the marker's scaled, offset point, left
								// in the unturned frame where the comparison was made.
								var cx = ot_x + x1 * _scalx + _offx;
								var cy = ot_y + y1 * _scaly + _offy;
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(cx, cy)) < tolerance)
								{
									hit_point = new PointD(cx, cy);
									return true;
								}
								break;
						}
						hit_point = new PointD(); return false;
					}

					/// <summary>
					/// Returns midpoint and centre candidates. Every candidate of a type is
					/// appended and tested with no early exit, so the last one under tolerance is
					/// the one returned.
					/// </summary>
					public bool _f2853_(PointD point, PointD pref, double rotation, double offx, double offy, double scalx, double scaly, bool check_outside, out PointD hit_point, List<PointD> points, int index, double tolerance, _c12f_ options)
					{
						double px = point.X;
						double py = point.Y;
						double ot_x = pref.X;
						double ot_y = pref.Y;
						double rotat = options._f2897_ ? rotation : 0;
						double _scalx = options._f2896_ ? scalx : 1;
						double _scaly = options._f2896_ ? scaly : 1;
						double _offx = options._f2898_ ? offx : 0;
						double _offy = options._f2898_ ? offy : 0;
						switch (type)
						{
							case _f27b7_.Line:
							case _f27b7_._e15e_:
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								// As in _f2856_, the segment runs from vertex index-1 to index. No
								// range check is made here, so callers must keep index within
								// 1.._f27c3_.Length-1. The fields are zeroed again afterwards.
								if (type == _f27b7_._e15e_)
								{
									x1 = this._f27c3_[index - 1];
									y1 = this._f27c4_[index - 1];
									x2 = this._f27c3_[index];
									y2 = this._f27c4_[index];
								}
								var px1 = ot_x + x1 * _scalx + _offx;
								var py1 = ot_y + y1 * _scaly + _offy;
								var px2 = ot_x + x2 * _scalx + _offx;
								var py2 = ot_y + y2 * _scaly + _offy;
								if (type == _f27b7_._e15e_)
								{
									x1 = y1 = x2 = y2 = 0;
								}
								// Ends (10,20) and (30,60) give the midpoint (20,40). It is
								// appended and returned without applying rotat.
								double pc_x = (px1 + px2) / 2;
								double pc_y = (py1 + py2) / 2;
								points.Add(new PointD(pc_x, pc_y));
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(pc_x, pc_y)) < tolerance)
								{
									hit_point = new PointD(pc_x, pc_y);
									return true;
								}
								break;
							case _f27b7_.Rectangle:
							case _f27b7_._e15f_:
							case _f27b7_.Text:
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -_f27be_, px - ot_x - _f5dc_ - _offx, py - ot_y - _f5eb_ - _offy) + ot_x + _f5dc_ + _offx;
									double p1y = _f26ca_(0, -_f27be_, px - ot_x - _f5dc_ - _offx, py - ot_y - _f5eb_ - _offy) + ot_y + _f5eb_ + _offy;
									px = p1x;
									py = p1y;
								}
								var rx1 = ot_x + x1 * _scalx + _offx;
								var ry1 = ot_y + y1 * _scaly + _offy;
								var rx2 = rx1 + w * _scalx;
								var ry2 = ry1 + h * _scaly;
								var imagew = ot_x + _f5dc_ * _scalx + _offx;
								var imageh = ot_y + _f5eb_ * _scaly + _offy;
								// There are five candidates: the centre, then the middles of the
								// ry1 edge, ry2 edge, rx1 edge and rx2 edge. For the rectangle
								// 10,20,30,40 these are (25,40), (25,20), (25,60), (10,40) and
								// (40,40). Each is appended in turned form but tested unturned,
								// and a later match overwrites an earlier one.
								PointD hit_p = new PointD();
								var p = new PointD(px, py);
								bool isneed = false;
								var v = new PointD((rx1 + rx2) / 2, (ry1 + ry2) / 2);
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									var true_v_x = _f26ca_(1, this._f27be_, v.X - imagew, v.Y - imageh);
									var true_v_y = _f26ca_(0, this._f27be_, v.X - imagew, v.Y - imageh);
									points.Add(new PointD(true_v_x + imagew, true_v_y + imageh));
								}
								else points.Add(v);
								if (FTCompare._f2fec_(p, v) < tolerance)
								{ hit_p = v; isneed = true; }
								v = new PointD((rx1 + rx2) / 2, ry1);
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									var true_v_x = _f26ca_(1, this._f27be_, v.X - imagew, v.Y - imageh);
									var true_v_y = _f26ca_(0, this._f27be_, v.X - imagew, v.Y - imageh);
									points.Add(new PointD(true_v_x + imagew, true_v_y + imageh));
								}
								else points.Add(v);
								if (FTCompare._f2fec_(p, v) < tolerance)
								{ hit_p = v; isneed = true; }
								v = new PointD((rx1 + rx2) / 2, ry2);
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									var true_v_x = _f26ca_(1, this._f27be_, v.X - imagew, v.Y - imageh);
									var true_v_y = _f26ca_(0, this._f27be_, v.X - imagew, v.Y - imageh);
									points.Add(new PointD(true_v_x + imagew, true_v_y + imageh));
								}
								else points.Add(v);
								if (FTCompare._f2fec_(p, v) < tolerance)
								{ hit_p = v; isneed = true; }
								v = new PointD(rx1, (ry1 + ry2) / 2);
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									var true_v_x = _f26ca_(1, this._f27be_, v.X - imagew, v.Y - imageh);
									var true_v_y = _f26ca_(0, this._f27be_, v.X - imagew, v.Y - imageh);
									points.Add(new PointD(true_v_x + imagew, true_v_y + imageh));
								}
								else points.Add(v);
								if (FTCompare._f2fec_(p, v) < tolerance)
								{ hit_p = v; isneed = true; }
								v = new PointD(rx2, (ry1 + ry2) / 2);
								if ((int)(this._f27be_ * _f271d_) != 0)
								{
									var true_v_x = _f26ca_(1, this._f27be_, v.X - imagew, v.Y - imageh);
									var true_v_y = _f26ca_(0, this._f27be_, v.X - imagew, v.Y - imageh);
									points.Add(new PointD(true_v_x + imagew, true_v_y + imageh));
								}
								else points.Add(v);
								if (FTCompare._f2fec_(p, v) < tolerance)
								{ hit_p = v; isneed = true; }
								// hit_p is still unturned, so it is turned forward about the image
								// pivot to match the entry appended to points.
								if (isneed)
								{
									var hit_x = hit_p.X - imagew;
									var hit_y = hit_p.Y - imageh;
									if ((int)(this._f27be_ * _f271d_) != 0)
									{
										var hx3 = _f26ca_(1, this._f27be_, hit_x, hit_y);
										var hy3 = _f26ca_(0, this._f27be_, hit_x, hit_y);
										hit_x = hx3;
										hit_y = hy3;
									}
									hit_point = new PointD(hit_x + imagew, hit_y + imageh);
									return true;
								}
								break;
							case _f27b7_.Circle:
							case _f27b7_.Arc:
							case _f27b7_.Ellipse:
							case _f27b7_._e160_:
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -_f27be_, px - ot_x - x1 - _offx, py - ot_y - y1 - _offy) + ot_x + x1 + _offx;
									double p1y = _f26ca_(0, -_f27be_, px - ot_x - x1 - _offx, py - ot_y - y1 - _offy) + ot_y + y1 + _offy;
									px = p1x;
									py = p1y;
								}
								// (ex, ey) is the centre. The radii scale separately, so r1=5 and
								// _f27b0_=3 at scale (2,1) give r1e=10 and r2e=3.
								var ex = ot_x + x1 * _scalx + _offx;
								var ey = ot_y + y1 * _scaly + _offy;
								var r1e = this.r1 * _scalx;
								var r2e = this._f27b0_ * _scaly;
								var pe = new PointD(px, py);
								double hpx, hpy;
								bool isneed_e = false;
								double hpx1, hpy1;
								hpx1 = 0; hpy1 = 0;
								// The centre is always appended and tested against the un-turned
								// cursor pe. A zero offset makes the result the centre itself.
								points.Add(new PointD(ex, ey));
								if (FTCompare._f2fec_(pe, new PointD(ex, ey)) < tolerance)
								{
									hpx1 = 0;
									hpy1 = 0;
									isneed_e = true;
								}
								// The four axis points are (-r1e,0), (r1e,0), (0,-r2e) and (0,r2e)
								// relative to the centre. Each is turned by _f27be_ before being
								// made absolute.
								hpx = -r1e;
								hpy = 0;
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									var _hpx = _f26ca_(1, _f27be_, hpx, hpy);
									var _hpy = _f26ca_(0, _f27be_, hpx, hpy);
									hpx = _hpx;
									hpy = _hpy;
								}
								var p1 = new PointD(hpx + ex, hpy + ey);
								bool otr_;
								int in_index_;
								// An axis point is kept only if _f2841_, given it as the point
								// with the same transform and options, returns true and reports a
								// hit point equal to p1 under _f2c54_. Otherwise the point is
								// neither appended nor testable. Each call overwrites hit_point,
								// so its final value is set only at the returns below.
								if (_f2841_(p1, pref, rotation, offx, offy, scalx, scaly, check_outside, out hit_point, out otr_, out in_index_, tolerance, options) && FTCompare._f2c54_(hit_point, p1))
								{
									points.Add(p1);
									// This test uses point as passed, whereas the centre test used
									// the un-turned pe.
									if (FTCompare._f2fec_(point, p1) < tolerance)
									{
										hpx1 = hpx;
										hpy1 = hpy;
										isneed_e = true;
									}
								}
								hpx = r1e;
								hpy = 0;
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									var _hpx = _f26ca_(1, _f27be_, hpx, hpy);
									var _hpy = _f26ca_(0, _f27be_, hpx, hpy);
									hpx = _hpx;
									hpy = _hpy;
								}
								p1 = new PointD(hpx + ex, hpy + ey);
								if (_f2841_(p1, pref, rotation, offx, offy, scalx, scaly, check_outside, out hit_point, out otr_, out in_index_, tolerance, options) && FTCompare._f2c54_(hit_point, p1))
								{
									points.Add(p1);
									if (FTCompare._f2fec_(point, p1) < tolerance)
									{
										hpx1 = hpx;
										hpy1 = hpy;
										isneed_e = true;
									}
								}
								hpx = 0;
								hpy = -r2e;
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									var _hpx = _f26ca_(1, _f27be_, hpx, hpy);
									var _hpy = _f26ca_(0, _f27be_, hpx, hpy);
									hpx = _hpx;
									hpy = _hpy;
								}
								p1 = new PointD(hpx + ex, hpy + ey);
								if (_f2841_(p1, pref, rotation, offx, offy, scalx, scaly, check_outside, out hit_point, out otr_, out in_index_, tolerance, options) && FTCompare._f2c54_(hit_point, p1))
								{
									points.Add(p1);
									if (FTCompare._f2fec_(point, p1) < tolerance)
									{
										hpx1 = hpx;
										hpy1 = hpy;
										isneed_e = true;
									}
								}
								hpx = 0;
								hpy = r2e;
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									var _hpx = _f26ca_(1, _f27be_, hpx, hpy);
									var _hpy = _f26ca_(0, _f27be_, hpx, hpy);
									hpx = _hpx;
									hpy = _hpy;
								}
								p1 = new PointD(hpx + ex, hpy + ey);
								if (_f2841_(p1, pref, rotation, offx, offy, scalx, scaly, check_outside, out hit_point, out otr_, out in_index_, tolerance, options) && FTCompare._f2c54_(hit_point, p1))
								{
									points.Add(p1);
									if (FTCompare._f2fec_(point, p1) < tolerance)
									{
										hpx1 = hpx;
										hpy1 = hpy;
										isneed_e = true;
									}
								}
								// The last qualifying candidate wins. If the centre and (r1e,0)
								// both qualify, the axis point is returned.
								if (isneed_e)
								{
									hit_point = new PointD(hpx1 + ex, hpy1 + ey);
									return true;
								}
								break;
							default: break;
						}
						hit_point = new PointD(); return false;
					}

					/// <summary>
					/// Returns the four corners of the box spanned by the radii, for Circle, Arc,
					/// Ellipse and _e160_. Each corner is appended, and the last one under
					/// tolerance from point is returned.
					/// </summary>
					public bool _f2859_(PointD point, PointD pref, double rotation, double offx, double offy, double scalx, double scaly, out PointD hit_point, List<PointD> points, int index, double tolerance, _c12f_ options)
					{
						double px = point.X;
						double py = point.Y;
						double ot_x = pref.X;
						double ot_y = pref.Y;
						double rotat = options._f2897_ ? rotation : 0;
						double _scalx = options._f2896_ ? scalx : 1;
						double _scaly = options._f2896_ ? scaly : 1;
						double _offx = options._f2898_ ? offx : 0;
						double _offy = options._f2898_ ? offy : 0;
						switch (type)
						{
							case _f27b7_.Circle:
							case _f27b7_.Arc:
							case _f27b7_.Ellipse:
							case _f27b7_._e160_:
								if ((int)(rotat * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_x + _offx;
									double p1y = _f26ca_(0, -rotat, px - ot_x - _offx, py - ot_y - _offy) + ot_y + _offy;
									px = p1x;
									py = p1y;
								}
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									double p1x = _f26ca_(1, -_f27be_, px - ot_x - x1 - _offx, py - ot_y - y1 - _offy) + ot_x + x1 + _offx;
									double p1y = _f26ca_(0, -_f27be_, px - ot_x - x1 - _offx, py - ot_y - y1 - _offy) + ot_y + y1 + _offy;
									px = p1x;
									py = p1y;
								}
								var ex = ot_x + x1 * _scalx + _offx;
								var ey = ot_y + y1 * _scaly + _offy;
								var r1e = this.r1 * _scalx;
								var r2e = this._f27b0_ * _scaly;
								double hpx, hpy;
								double hpx1, hpy1;
								hpx1 = 0; hpy1 = 0;
								bool isneed = false;
								// With the centre at (100,50), r1e=10, r2e=3 and no _f27be_, the
								// corners are (110,53), (110,47), (90,53) and (90,47), in that
								// order.
								hpx = r1e; hpy = r2e;
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									var hpx2 = _f26ca_(1, _f27be_, hpx, hpy);
									var hpy2 = _f26ca_(0, _f27be_, hpx, hpy);
									hpx = hpx2;
									hpy = hpy2;
								}
								points.Add(new PointD(ex + hpx, ey + hpy));
								// The test compares the turned corner, as stored and returned,
								// with point as passed.
								if (FTCompare._f2fec_(point, new PointD(ex + hpx, ey + hpy)) < tolerance)
								{
									hpx1 = hpx;
									hpy1 = hpy;
									isneed = true;
								}
								hpx = r1e; hpy = -r2e;
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									var hpx2 = _f26ca_(1, _f27be_, hpx, hpy);
									var hpy2 = _f26ca_(0, _f27be_, hpx, hpy);
									hpx = hpx2;
									hpy = hpy2;
								}
								points.Add(new PointD(ex + hpx, ey + hpy));
								if (FTCompare._f2fec_(point, new PointD(ex + hpx, ey + hpy)) < tolerance)
								{
									hpx1 = hpx;
									hpy1 = hpy;
									isneed = true;
								}
								hpx = -r1e; hpy = r2e;
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									var hpx2 = _f26ca_(1, _f27be_, hpx, hpy);
									var hpy2 = _f26ca_(0, _f27be_, hpx, hpy);
									hpx = hpx2;
									hpy = hpy2;
								}
								points.Add(new PointD(ex + hpx, ey + hpy));
								if (FTCompare._f2fec_(point, new PointD(ex + hpx, ey + hpy)) < tolerance)
								{
									hpx1 = hpx;
									hpy1 = hpy;
									isneed = true;
								}
								hpx = -r1e; hpy = -r2e;
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									var hpx2 = _f26ca_(1, _f27be_, hpx, hpy);
									var hpy2 = _f26ca_(0, _f27be_, hpx, hpy);
									hpx = hpx2;
									hpy = hpy2;
								}
								points.Add(new PointD(ex + hpx, ey + hpy));
								if (FTCompare._f2fec_(point, new PointD(ex + hpx, ey + hpy)) < tolerance)
								{
									hpx1 = hpx;
									hpy1 = hpy;
									isneed = true;
								}
								// Corners are checked in the order (+,+), (+,-), (-,+), (-,-), so
								// when several lie under tolerance the last of them is returned.
								if (isneed)
								{
									hit_point = new PointD(hpx1 + ex, hpy1 + ey);
									return true;
								}
								break;
							default: break;
						}
						hit_point = new PointD(); return false;
					}
				}
			}
		}
	}
}
