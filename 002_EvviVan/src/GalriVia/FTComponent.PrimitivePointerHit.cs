/*
 * Tests a point against one primitive shape and snaps it to the shape's outline, for circles,
 * arcs, ellipses, rectangles, text, markers, lines and the segment type _e15e_, which is built
 * from the arrays _f27c3_ and _f27c4_. Both methods place the shape at pref plus its stored
 * coordinates times the scale, plus the offset. The options flags _f2897_, _f2896_ and _f2898_
 * decide whether rotation, scale and offset count at all. The component angle is taken out of the
 * tested point rather than applied to the shape. _f2841_ succeeds only within tolerance of the
 * outline and reports hit_point, onshape and a segment index; GetYPoint always snaps to the
 * outline with no tolerance test. For _e15e_, both methods borrow the struct fields x1, y1, x2 and
 * y2 as scratch space and leave them at zero.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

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
					/// Returns true with hit_point set when point lies within tolerance of this
					/// shape's outline; otherwise it returns false with hit_point at default. When
					/// check_outside is true, the projections of lines, circles and ellipses are
					/// not limited to the segment or arc span, so points past an end can still hit.
					/// onshape is rewritten by the line, circle and ellipse branches. index becomes
					/// the matching segment for lines and _e15e_, and is 0 when no other branch
					/// sets it.
					/// </summary>
					public bool _f2841_(PointD point, PointD pref, double rotation, double offsetX, double offsetY, double scaleX, double scaleY, bool check_outside, out PointD hit_point, out bool onshape, out int index, double tolerance, _c12f_ options)
					{
						double px = point.X;
						double py = point.Y;
						double refX = pref.X;
						double refY = pref.Y;
						onshape = false;
						index = 0;
						// Each transform is replaced by its neutral value when its options flag is
						// off: angle 0, scale 1, offset 0. The rest of the method then treats the
						// missing transform as absent.
						double angle = options._f2897_ ? rotation : 0.0;
						double sx = options._f2896_ ? scaleX : 1.0;
						double sy = options._f2896_ ? scaleY : 1.0;
						double ox = options._f2898_ ? offsetX : 0.0;
						double oy = options._f2898_ ? offsetY : 0.0;
						switch (type)
						{
							case _f27b7_.Marker:
							{
								// The tested point is mapped through _f26ca_ with the negated
								// angle, using (refX+ox, refY+oy) as pivot; selector 1 gives X and
								// selector 0 gives Y. The step is skipped when angle times _f271d_
								// truncates to zero.
								if ((int)(angle * _f271d_) != 0)
								{
									double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
									double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
									px = rotatedX;
									py = rotatedY;
								}
								// Marker position example: refX=10, x1=5, sx=2, ox=1 gives
								// markerX=21. A marker hits only when FTCompare._f2fec_ between
								// the point and that position is below tolerance; onshape and
								// index are left at false and 0.
								double markerX = refX + x1 * sx + ox;
								double markerY = refY + y1 * sy + oy;
								if (FTCompare._f2fec_(new PointD(px, py), new PointD(markerX, markerY)) < tolerance)
								{
									hit_point = new PointD(markerX, markerY);
									return true;
								}
								break;
							}
							case _f27b7_.Line:
							case _f27b7_._e15e_:
							{
								if ((int)(angle * _f271d_) != 0)
								{
									double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
									double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
									px = rotatedX;
									py = rotatedY;
								}
								// Segments run from vertex index-1 to vertex index, so index
								// starts at 1. A plain Line makes a single pass using x1..y2
								// directly.
								index = 1;
								int bestIndex = 0;
								PointD bestPoint = default(PointD);
								// The starting best distance is twice the tolerance, and only a
								// result below the tolerance is accepted after the loop. So the
								// closest segment wins, not the first segment that matches.
								double bestDistance = 2.0 * tolerance;
								while (true)
								{
									onshape = false;
									// For _e15e_, the current segment's endpoints are copied into
									// the fields x1..y2. This lets the same placement code below
									// serve both shape kinds.
									if (type == _f27b7_._e15e_)
									{
										x1 = _f27c3_[index - 1];
										y1 = _f27c4_[index - 1];
										x2 = _f27c3_[index];
										y2 = _f27c4_[index];
									}
									double ax = refX + x1 * sx + ox;
									double ay = refY + y1 * sy + oy;
									double bx = refX + x2 * sx + ox;
									double by = refY + y2 * sy + oy;
									// The borrowed fields are cleared straight after use, so for
									// _e15e_ they never carry a segment between calls or passes.
									if (type == _f27b7_._e15e_)
									{
										x1 = y1 = x2 = y2 = 0.0;
									}
									// onshape marks that the point falls inside the segment's
									// bounding box grown by tolerance on every side. Without
									// check_outside, points outside that box are not measured.
									if (px >= Math.Min(ax, bx) - tolerance && px <= Math.Max(ax, bx) + tolerance && py >= Math.Min(ay, by) - tolerance && py <= Math.Max(ay, by) + tolerance)
									{
										onshape = true;
									}
									if (onshape || check_outside)
									{
										// Vertical and horizontal segments are handled first and
										// return at once with the point moved onto the segment's x
										// or y. This also keeps the slope divisions below from
										// dividing by zero.
										if (FTCompare._f2c54_(ax, bx))
										{
											if (FTCompare._f2fe2_(px, ax, tolerance))
											{
												hit_point = new PointD(ax, py);
												return true;
											}
										}
										else if (FTCompare._f2c54_(ay, by))
										{
											if (FTCompare._f2fe2_(py, ay, tolerance))
											{
												hit_point = new PointD(px, ay);
												return true;
											}
										}
										else if (FTCompare._f2fe2_(py, ay + (px - ax) * (by - ay) / (bx - ax), tolerance) || FTCompare._f2fe2_(px, ax + (py - ay) * (bx - ax) / (by - ay), tolerance))
										{
											// The foot of the perpendicular comes from
											// intersecting y = slope*x + intercept with the normal
											// through the point. Example: a=(0,0), b=(10,10),
											// point (6,5) gives slope 1, intercept 0,
											// normalIntercept 11, footX 5.5, footY 5.5, distance
											// about 0.71.
											double slope = (by - ay) / (bx - ax);
											double intercept = ay - slope * ax;
											double normalIntercept = py + 1.0 / slope * px;
											double footX = (normalIntercept - intercept) / (slope + 1.0 / slope);
											// Without check_outside, the foot is clamped to the
											// segment's x range, so points beyond an end measure
											// to that end's x instead of the infinite line.
											if (!check_outside)
											{
												if (footX < Math.Min(ax, bx))
												{
													footX = Math.Min(ax, bx);
												}
												if (footX > Math.Max(ax, bx))
												{
													footX = Math.Max(ax, bx);
												}
											}
											double footY = intercept + slope * footX;
											double distance = FTCompare._f2fec_(new PointD(px, py), new PointD(footX, footY));
											if (distance < bestDistance)
											{
												bestPoint = new PointD(footX, footY);
												bestIndex = index;
												bestDistance = distance;
											}
										}
									}
									if (type == _f27b7_.Line)
									{
										break;
									}
									// Pre-increment advances to the next segment; the loop ends
									// after the last vertex, _f27c3_.Length-1.
									if (type == _f27b7_._e15e_ && ++index >= _f27c3_.Length)
									{
										break;
									}
								}
								// On success, index is overwritten with the segment that gave the
								// smallest distance, not the last one tried.
								if (bestDistance < tolerance)
								{
									hit_point = bestPoint;
									index = bestIndex;
									return true;
								}
								break;
							}
							case _f27b7_.Rectangle:
							case _f27b7_._e15f_:
							case _f27b7_.Text:
							{
								// The component angle is taken out first, then the shape's own
								// angle _f27be_. The two use different pivots, so their order
								// changes the result.
								if ((int)(angle * _f271d_) != 0)
								{
									double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
									double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
									px = rotatedX;
									py = rotatedY;
								}
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									double rotatedX = _f26ca_(1, -_f27be_, px - refX - _f5dc_ * sx - ox, py - refY - _f5eb_ * sy - oy) + refX + _f5dc_ * sx + ox;
									double rotatedY = _f26ca_(0, -_f27be_, px - refX - _f5dc_ * sx - ox, py - refY - _f5eb_ * sy - oy) + refY + _f5eb_ * sy + oy;
									px = rotatedX;
									py = rotatedY;
								}
								// Edges come from the corner x1, y1 and the size w, h, both
								// scaled. The center _f5dc_, _f5eb_ is the pivot for the shape's
								// own angle and for mapping the hit back.
								double left = refX + x1 * sx + ox;
								double top = refY + y1 * sy + oy;
								double right = left + w * sx;
								double bottom = top + h * sy;
								double centerX = refX + _f5dc_ * sx + ox;
								double centerY = refY + _f5eb_ * sy + oy;
								bool found = false;
								hit_point = default(PointD);
								// Edges are tried in a fixed order: top, bottom, left, right, then
								// the center point, then the inside of a Text box. The first match
								// decides the hit.
								if (FTCompare._f2fe2_(py, top, tolerance) && px >= left - tolerance && px <= right + tolerance)
								{
									// A point that sits exactly on a vertical side while inside
									// the box is kept as is. Otherwise y snaps to the nearer of
									// top and bottom. Example: left 0, right 10, top 0, bottom 5,
									// point (4, 0.3) gives (4, 0).
									if ((FTCompare._f2c54_(px, left) || FTCompare._f2c54_(px, right)) && py >= top && py <= bottom)
									{
										hit_point = new PointD(px, py);
									}
									else
									{
										hit_point = new PointD(px, Math.Abs(py - top) < Math.Abs(py - bottom) ? top : bottom);
									}
									found = true;
								}
								else if (FTCompare._f2fe2_(py, bottom, tolerance) && px >= left - tolerance && px <= right + tolerance)
								{
									if ((FTCompare._f2c54_(px, left) || FTCompare._f2c54_(px, right)) && py >= top && py <= bottom)
									{
										hit_point = new PointD(px, py);
									}
									else
									{
										hit_point = new PointD(px, Math.Abs(py - top) < Math.Abs(py - bottom) ? top : bottom);
									}
									found = true;
								}
								else if (FTCompare._f2fe2_(px, left, tolerance) && py >= top - tolerance && py <= bottom + tolerance)
								{
									if ((FTCompare._f2c54_(py, top) || FTCompare._f2c54_(py, bottom)) && px >= left && px <= right)
									{
										hit_point = new PointD(px, py);
									}
									else
									{
										hit_point = new PointD(Math.Abs(px - left) < Math.Abs(px - right) ? left : right, py);
									}
									found = true;
								}
								else if (FTCompare._f2fe2_(px, right, tolerance) && py >= top - tolerance && py <= bottom + tolerance)
								{
									if ((FTCompare._f2c54_(py, top) || FTCompare._f2c54_(py, bottom)) && px >= left && px <= right)
									{
										hit_point = new PointD(px, py);
									}
									else
									{
										hit_point = new PointD(Math.Abs(px - left) < Math.Abs(px - right) ? left : right, py);
									}
									found = true;
								}
								else if (FTCompare._f2fe2_(px, (left + right) / 2.0, tolerance) && FTCompare._f2fe2_(py, (top + bottom) / 2.0, tolerance))
								{
									// Near the center point the hit snaps to the box center, so a
									// shape can be picked by its middle as well as its edges.
									hit_point = new PointD((left + right) / 2.0, (top + bottom) / 2.0);
									found = true;
								}
								else if (type == _f27b7_.Text && new RectangleD(left, top, right - left, bottom - top).Contains(new PointD(px, py)))
								{
									// Only Text accepts any point inside its box, and returns the
									// box center for it.
									hit_point = new PointD((left + right) / 2.0, (top + bottom) / 2.0);
									found = true;
								}
								if (found)
								{
									// The hit is expressed relative to the center and mapped
									// through _f26ca_ with the positive _f27be_, reversing the
									// earlier step. The component angle taken out at the start is
									// not reapplied here.
									double dx = hit_point.X - centerX;
									double dy = hit_point.Y - centerY;
									if ((int)(_f27be_ * _f271d_) != 0)
									{
										double rotatedX = _f26ca_(1, _f27be_, dx, dy);
										double rotatedY = _f26ca_(0, _f27be_, dx, dy);
										dx = rotatedX;
										dy = rotatedY;
									}
									hit_point = new PointD(dx + centerX, dy + centerY);
									return true;
								}
								break;
							}
							case _f27b7_.Circle:
							case _f27b7_.Arc:
							{
								if ((int)(angle * _f271d_) != 0)
								{
									double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
									double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
									px = rotatedX;
									py = rotatedY;
								}
								// The radius uses only sx, so a circle or arc does not stretch
								// with scaleY.
								double centerX = refX + x1 * sx + ox;
								double centerY = refY + y1 * sy + oy;
								double radius = r1 * sx;
								// The distance from the point to the center must be within
								// tolerance of the radius before any angle test.
								if (FTCompare._f2fe2_(FTCompare._f2fec_(new PointD(px, py), new PointD(centerX, centerY)), radius, tolerance))
								{
									double startAngle = _f21bf_;
									double endAngle = end;
									// The angle is negated, so screen y growing downward still
									// yields counter-clockwise degrees. A point straight above the
									// center gives atan2 = -90, so pointAngle = 90.
									double pointAngle = -Math.Atan2(py - centerY, px - centerX) * 180.0 / Math.PI;
									if (type == _f27b7_.Circle)
									{
										onshape = true;
									}
									else
									{
										// Start, end and point angles are moved into 0..360; an
										// end of exactly 0 becomes 360. The second clause of the
										// test below covers spans that wrap past 0, where start >
										// end. The same tolerance value also serves as a margin in
										// degrees.
										if (startAngle < 0.0)
										{
											startAngle += 360.0;
										}
										if (endAngle <= 0.0)
										{
											endAngle += 360.0;
										}
										if (pointAngle < 0.0)
										{
											pointAngle += 360.0;
										}
										if ((pointAngle >= startAngle - tolerance && pointAngle <= endAngle + tolerance) || (startAngle > endAngle && (pointAngle >= startAngle - tolerance || pointAngle <= endAngle + tolerance)))
										{
											onshape = true;
										}
									}
									if (onshape || check_outside)
									{
										double dx;
										double dy;
										// The hit is the point's ray from the center cut at the
										// radius. Points exactly above, below, left or right of
										// the center are handled on their own to avoid an infinite
										// slope.
										if (FTCompare._f2c54_(px, centerX))
										{
											dx = 0.0;
											dy = py < centerY ? -radius : radius;
										}
										else if (FTCompare._f2c54_(py, centerY))
										{
											dx = px < centerX ? -radius : radius;
											dy = 0.0;
										}
										else
										{
											// r/sqrt(1+m²) and m*r/sqrt(1+m²) are written as
											// (1/(1+m²))*sqrt(r²(1+m²)). Example: r=5, point
											// offset (3,3) gives m=1 and dx=dy of about 3.54. The
											// sign is flipped for points left of the center.
											double slope = (py - centerY) / (px - centerX);
											dx = 1.0 / (1.0 + slope * slope) * Math.Sqrt(radius * radius * (1.0 + slope * slope));
											dy = slope / (1.0 + slope * slope) * Math.Sqrt(radius * radius * (1.0 + slope * slope));
											if (px < centerX)
											{
												dx = -dx;
												dy = -dy;
											}
										}
										// On an arc, a point outside the angular span without
										// check_outside snaps to the nearer arc end instead of the
										// ray's cut. The second condition repeats the span test,
										// covering spans that wrap past 0.
										if (!check_outside && type != _f27b7_.Circle && (pointAngle < startAngle || pointAngle > endAngle) && (startAngle <= endAngle || (pointAngle < startAngle && pointAngle > endAngle)))
										{
											// End offsets use cos and negated sin of the raw
											// _f21bf_ and end, matching the negated-angle
											// convention above.
											double startX = Math.Cos(_f21bf_ * Math.PI / 180.0) * radius;
											double startY = -Math.Sin(_f21bf_ * Math.PI / 180.0) * radius;
											double endX = Math.Cos(end * Math.PI / 180.0) * radius;
											double endY = -Math.Sin(end * Math.PI / 180.0) * radius;
											if (FTCompare._f2fec_(new PointD(startX + centerX, startY + centerY), new PointD(px, py)) < FTCompare._f2fec_(new PointD(endX + centerX, endY + centerY), new PointD(px, py)))
											{
												dx = startX;
												dy = startY;
											}
											else
											{
												dx = endX;
												dy = endY;
											}
										}
										hit_point = new PointD(dx + centerX, dy + centerY);
										return true;
									}
								}
								// With check_outside, the four corners of the bounding square are
								// tried in order, and the first one within tolerance on both axes
								// is returned.
								if (check_outside)
								{
									if (FTCompare._f2fe2_(px, centerX + radius, tolerance) && FTCompare._f2fe2_(py, centerY + radius, tolerance))
									{
										hit_point = new PointD(centerX + radius, centerY + radius);
										return true;
									}
									if (FTCompare._f2fe2_(px, centerX - radius, tolerance) && FTCompare._f2fe2_(py, centerY + radius, tolerance))
									{
										hit_point = new PointD(centerX - radius, centerY + radius);
										return true;
									}
									if (FTCompare._f2fe2_(px, centerX + radius, tolerance) && FTCompare._f2fe2_(py, centerY - radius, tolerance))
									{
										hit_point = new PointD(centerX + radius, centerY - radius);
										return true;
									}
									if (FTCompare._f2fe2_(px, centerX - radius, tolerance) && FTCompare._f2fe2_(py, centerY - radius, tolerance))
									{
										hit_point = new PointD(centerX - radius, centerY - radius);
										return true;
									}
								}
								break;
							}
							case _f27b7_.Ellipse:
							case _f27b7_._e160_:
							{
								if ((int)(angle * _f271d_) != 0)
								{
									double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
									double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
									px = rotatedX;
									py = rotatedY;
								}
								// The ellipse's own angle _f27be_ is taken out about the ellipse
								// center (x1, y1), after the component angle.
								if ((int)(_f27be_ * _f271d_) != 0)
								{
									double rotatedX = _f26ca_(1, -_f27be_, px - refX - x1 * sx - ox, py - refY - y1 * sy - oy) + refX + x1 * sx + ox;
									double rotatedY = _f26ca_(0, -_f27be_, px - refX - x1 * sx - ox, py - refY - y1 * sy - oy) + refY + y1 * sy + oy;
									px = rotatedX;
									py = rotatedY;
								}
								double centerX = refX + x1 * sx + ox;
								double centerY = refY + y1 * sy + oy;
								double radiusX = r1 * sx;
								double radiusY = _f27b0_ * sy;
								// The foci lie on the longer axis at distance sqrt(a²-b²) from the
								// center. Example: radiusX 5, radiusY 3 gives foci at centerX±4.
								double focalDistance = radiusX >= radiusY ? Math.Sqrt(radiusX * radiusX - radiusY * radiusY) : Math.Sqrt(radiusY * radiusY - radiusX * radiusX);
								double focus1X = radiusX >= radiusY ? centerX - focalDistance : centerX;
								double focus2X = radiusX >= radiusY ? centerX + focalDistance : centerX;
								double focus1Y = radiusX >= radiusY ? centerY : centerY - focalDistance;
								double focus2Y = radiusX >= radiusY ? centerY : centerY + focalDistance;
								// A point is on the ellipse when its distances to the two foci add
								// up to the major diameter; the point (centerX+5, centerY) gives
								// 9+1=10. The comparison allows tolerance.
								if (FTCompare._f2fe2_(2.0 * Math.Max(radiusX, radiusY), FTCompare._f2fec_(new PointD(px, py), new PointD(focus1X, focus1Y)) + FTCompare._f2fec_(new PointD(px, py), new PointD(focus2X, focus2Y)), tolerance))
								{
									double startAngle = _f21bf_;
									double endAngle = end;
									double pointAngle = -Math.Atan2(py - centerY, px - centerX) * 180.0 / Math.PI;
									if (type == _f27b7_.Ellipse)
									{
										onshape = true;
									}
									else
									{
										if (startAngle < 0.0)
										{
											startAngle += 360.0;
										}
										if (endAngle <= 0.0)
										{
											endAngle += 360.0;
										}
										if (pointAngle < 0.0)
										{
											pointAngle += 360.0;
										}
										if ((pointAngle >= startAngle - tolerance && pointAngle <= endAngle + tolerance) || (startAngle > endAngle && (pointAngle >= startAngle - tolerance || pointAngle <= endAngle + tolerance)))
										{
											onshape = true;
										}
									}
									if (onshape || check_outside)
									{
										double dx;
										double dy;
										if (FTCompare._f2c54_(px, centerX))
										{
											dx = 0.0;
											dy = py < centerY ? -radiusY : radiusY;
										}
										else if (FTCompare._f2c54_(py, centerY))
										{
											dx = px < centerX ? -radiusX : radiusX;
											dy = 0.0;
										}
										else
										{
											double slope = (py - centerY) / (px - centerX);
											// Cutting the ray y=m·x with the ellipse gives x =
											// ab/sqrt(b²+a²m²), here written with a division and a
											// sqrt. dy is m times dx.
											dx = radiusX * radiusY / (radiusY * radiusY + radiusX * radiusX * slope * slope) * Math.Sqrt(radiusX * radiusX * slope * slope + radiusY * radiusY);
											dy = radiusX * radiusY * slope / (radiusY * radiusY + radiusX * radiusX * slope * slope) * Math.Sqrt(radiusX * radiusX * slope * slope + radiusY * radiusY);
											if (px < centerX)
											{
												dx = -dx;
												dy = -dy;
											}
										}
										if (!check_outside && type != _f27b7_.Ellipse && (pointAngle < startAngle || pointAngle > endAngle) && (startAngle <= endAngle || (pointAngle < startAngle && pointAngle > endAngle)))
										{
											// Arc end offsets come from _f2827_ with the scale and
											// are added to the center, as in the circle branch.
											PointD startPoint = _f2827_(_f21bf_, sx, sy, false);
											double startX = startPoint.X;
											double startY = startPoint.Y;
											PointD endPoint = _f2827_(end, sx, sy, false);
											double endX = endPoint.X;
											double endY = endPoint.Y;
											if (FTCompare._f2fec_(new PointD(startX + centerX, startY + centerY), new PointD(px, py)) < FTCompare._f2fec_(new PointD(endX + centerX, endY + centerY), new PointD(px, py)))
											{
												dx = startX;
												dy = startY;
											}
											else
											{
												dx = endX;
												dy = endY;
											}
										}
										// The offset is mapped back with the positive _f27be_
										// before the center is added, so the hit follows the
										// ellipse's own angle.
										if ((int)(_f27be_ * _f271d_) != 0)
										{
											double rotatedX = _f26ca_(1, _f27be_, dx, dy);
											double rotatedY = _f26ca_(0, _f27be_, dx, dy);
											dx = rotatedX;
											dy = rotatedY;
										}
										hit_point = new PointD(dx + centerX, dy + centerY);
										return true;
									}
								}
								if (check_outside)
								{
									if (FTCompare._f2fe2_(px, centerX + radiusX, tolerance) && FTCompare._f2fe2_(py, centerY + radiusY, tolerance))
									{
										hit_point = new PointD(centerX + radiusX, centerY + radiusY);
										return true;
									}
									if (FTCompare._f2fe2_(px, centerX - radiusX, tolerance) && FTCompare._f2fe2_(py, centerY + radiusY, tolerance))
									{
										hit_point = new PointD(centerX - radiusX, centerY + radiusY);
										return true;
									}
									if (FTCompare._f2fe2_(px, centerX + radiusX, tolerance) && FTCompare._f2fe2_(py, centerY - radiusY, tolerance))
									{
										hit_point = new PointD(centerX + radiusX, centerY - radiusY);
										return true;
									}
									if (FTCompare._f2fe2_(px, centerX - radiusX, tolerance) && FTCompare._f2fe2_(py, centerY - radiusY, tolerance))
									{
										hit_point = new PointD(centerX - radiusX, centerY - radiusY);
										return true;
									}
								}
								break;
							}
						}
						// Every branch that finds no hit ends here with false and a default point.
						hit_point = default(PointD);
						return false;
					}

					/// <summary>
					/// Snaps point to the nearest place on the outline found by each shape's own
					/// rule, with no tolerance test. It returns false only for an _e15e_ index
					/// outside 1..Length-1, a shape type with no case, or any exception inside the
					/// body. index chooses the _e15e_ segment from vertex index-1 to index.
					/// </summary>
					public bool GetYPoint(PointD point, PointD pref, double rotation, double offsetX, double offsetY, double scaleX, double scaleY, bool check_outside, out PointD hit_point, int index, _c12f_ options)
					{
						// Any exception is swallowed, and the method falls through to return false
						// with a default point.
						try
						{
							double px = point.X;
							double py = point.Y;
							double refX = pref.X;
							double refY = pref.Y;
							double angle = options._f2897_ ? rotation : 0.0;
							double sx = options._f2896_ ? scaleX : 1.0;
							double sy = options._f2896_ ? scaleY : 1.0;
							double ox = options._f2898_ ? offsetX : 0.0;
							double oy = options._f2898_ ? offsetY : 0.0;
							switch (type)
							{
								case _f27b7_.Line:
								case _f27b7_._e15e_:
								{
									// The index is checked before the arrays are read, so a bad
									// segment number returns false instead of throwing.
									if (type == _f27b7_._e15e_ && (index < 1 || index >= _f27c3_.Length))
									{
										hit_point = default(PointD);
										return false;
									}
									if ((int)(angle * _f271d_) != 0)
									{
										double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
										double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
										px = rotatedX;
										py = rotatedY;
									}
									if (type == _f27b7_._e15e_)
									{
										x1 = _f27c3_[index - 1];
										y1 = _f27c4_[index - 1];
										x2 = _f27c3_[index];
										y2 = _f27c4_[index];
									}
									double ax = refX + x1 * sx + ox;
									double ay = refY + y1 * sy + oy;
									double bx = refX + x2 * sx + ox;
									double by = refY + y2 * sy + oy;
									if (type == _f27b7_._e15e_)
									{
										x1 = y1 = x2 = y2 = 0.0;
									}
									// The endpoints are ordered by x, so clamping px between ax
									// and bx works whichever way the segment was drawn.
									if (ax > bx)
									{
										double swap = ax;
										ax = bx;
										bx = swap;
										swap = ay;
										ay = by;
										by = swap;
									}
									// The hit keeps the point's clamped x and takes y from the
									// line there, a vertical drop rather than a perpendicular
									// foot. Example: a=(0,0), b=(10,5), point (4,9) gives (4,2).
									double hitX;
									if (px <= ax)
									{
										hitX = ax;
									}
									else if (px >= bx)
									{
										hitX = bx;
									}
									else
									{
										hitX = px;
									}
									double hitY;
									// A vertical segment has no slope, so y is clamped into the
									// segment's y range instead.
									if (FTCompare._f2c54_(ax, bx))
									{
										hitX = ax;
										if (py <= Math.Min(ay, by))
										{
											hitY = Math.Min(ay, by);
										}
										else if (py >= Math.Max(ay, by))
										{
											hitY = Math.Max(ay, by);
										}
										else
										{
											hitY = py;
										}
									}
									else
									{
										double slope = (by - ay) / (bx - ax);
										double intercept = ay - slope * ax;
										hitY = intercept + slope * hitX;
									}
									hit_point = new PointD(hitX, hitY);
									return true;
								}
								case _f27b7_.Rectangle:
								case _f27b7_._e15f_:
								case _f27b7_.Text:
								{
									// Only the component angle is taken out here; the shape angle
									// _f27be_ is not used for rectangles and text in this method.
									if ((int)(angle * _f271d_) != 0)
									{
										double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
										double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
										px = rotatedX;
										py = rotatedY;
									}
									double left = refX + x1 * sx + ox;
									double top = refY + y1 * sy + oy;
									double right = left + w * sx;
									double bottom = top + h * sy;
									double hitX;
									if (px <= left)
									{
										hitX = left;
									}
									else if (px >= right)
									{
										hitX = right;
									}
									else
									{
										hitX = px;
									}
									double hitY;
									// x is clamped into the box first. If it landed on a side, y
									// is clamped; otherwise the nearer of top and bottom wins.
									// Example: box 0..10 by 0..5, point (-2,3) gives (0,3), and
									// point (4,1) gives (4,0).
									if (FTCompare._f2c54_(hitX, left))
									{
										hitX = left;
										if (py <= top)
										{
											hitY = top;
										}
										else if (py >= bottom)
										{
											hitY = bottom;
										}
										else
										{
											hitY = py;
										}
									}
									else if (FTCompare._f2c54_(hitX, right))
									{
										hitX = right;
										if (py <= top)
										{
											hitY = top;
										}
										else if (py >= bottom)
										{
											hitY = bottom;
										}
										else
										{
											hitY = py;
										}
									}
									else if (FTCompare._f2fec_(new PointD(px, py), new PointD(hitX, top)) < FTCompare._f2fec_(new PointD(px, py), new PointD(hitX, bottom)))
									{
										hitY = top;
									}
									else
									{
										hitY = bottom;
									}
									hit_point = new PointD(hitX, hitY);
									return true;
								}
								case _f27b7_.Circle:
								case _f27b7_.Arc:
								{
									if ((int)(angle * _f271d_) != 0)
									{
										double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
										double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
										px = rotatedX;
										py = rotatedY;
									}
									double centerX = refX + x1 * sx + ox;
									double centerY = refY + y1 * sy + oy;
									double radius = r1 * sx;
									double dx;
									double dy;
									// Points beyond the left or right of the circle snap to the
									// side extremes (±r, 0). Points in between keep their x offset
									// and get y from sqrt(r²-dx²).
									if (FTCompare._f2c54_(px, centerX))
									{
										dx = 0.0;
										dy = py < centerY ? -radius : radius;
									}
									else if (px <= centerX - radius)
									{
										dx = -radius;
										dy = 0.0;
									}
									else if (px >= centerX + radius)
									{
										dx = radius;
										dy = 0.0;
									}
									else
									{
										dx = px - centerX;
										dy = Math.Sqrt(radius * radius * (1.0 - dx * dx / (radius * radius)));
										double upperX = dx - px + centerX;
										double upperY = dy - py + centerY;
										double lowerX = dx - px + centerX;
										double lowerY = -dy - py + centerY;
										// The sign of dy is flipped when the _f2fec_ comparison
										// favours the lower candidate over the upper one.
										if (FTCompare._f2fec_(new PointD(lowerX + centerX, lowerY + centerY), new PointD(px, py)) < FTCompare._f2fec_(new PointD(upperX + centerX, upperY + centerY), new PointD(px, py)))
										{
											dy = -dy;
										}
									}
									hit_point = new PointD(dx + centerX, dy + centerY);
									return true;
								}
								case _f27b7_.Ellipse:
								case _f27b7_._e160_:
								{
									if ((int)(angle * _f271d_) != 0)
									{
										double rotatedX = _f26ca_(1, -angle, px - refX - ox, py - refY - oy) + refX + ox;
										double rotatedY = _f26ca_(0, -angle, px - refX - ox, py - refY - oy) + refY + oy;
										px = rotatedX;
										py = rotatedY;
									}
									if ((int)(_f27be_ * _f271d_) != 0)
									{
										double rotatedX = _f26ca_(1, -_f27be_, px - refX - x1 * sx - ox, py - refY - y1 * sy - oy) + refX + x1 * sx + ox;
										double rotatedY = _f26ca_(0, -_f27be_, px - refX - x1 * sx - ox, py - refY - y1 * sy - oy) + refY + y1 * sy + oy;
										px = rotatedX;
										py = rotatedY;
									}
									double centerX = refX + x1 * sx + ox;
									double centerY = refY + y1 * sy + oy;
									double radiusX = r1 * sx;
									double radiusY = _f27b0_ * sy;
									double dx;
									double dy;
									// As with the circle, points outside the ellipse's x range
									// snap to (±radiusX, 0), and a point on the vertical center
									// line snaps straight up or down.
									if (FTCompare._f2c54_(px, centerX))
									{
										dx = 0.0;
										dy = py < centerY ? -radiusY : radiusY;
									}
									else if (px <= centerX - radiusX)
									{
										dx = -radiusX;
										dy = 0.0;
									}
									else if (px >= centerX + radiusX)
									{
										dx = radiusX;
										dy = 0.0;
									}
									else
									{
										// dx is refined by a damped Newton search. Each pass uses
										// a forward difference over step 0.001 and moves dx by
										// half the computed correction. Candidates are mapped with
										// _f27be_ and measured against the caller's point
										// (point.X, point.Y).
										double step = 0.001;
										dx = px - centerX;
										int iterations = 0;
										do
										{
											dy = Math.Sqrt(radiusY * radiusY * (1.0 - dx * dx / (radiusX * radiusX)));
											double offsetUpperX = _f26ca_(1, _f27be_, dx, dy) - point.X + centerX;
											double offsetUpperY = _f26ca_(0, _f27be_, dx, dy) - point.Y + centerY;
											double offsetLowerX = _f26ca_(1, _f27be_, dx, -dy) - point.X + centerX;
											double offsetLowerY = _f26ca_(0, _f27be_, dx, -dy) - point.Y + centerY;
											// Of the upper and lower ellipse points for this dx,
											// the one that _f2fec_ places closer is kept, and dy
											// takes its sign.
											if (FTCompare._f2fec_(new PointD(offsetLowerX + centerX, offsetLowerY + centerY), point) < FTCompare._f2fec_(new PointD(offsetUpperX + centerX, offsetUpperY + centerY), point))
											{
												offsetUpperX = offsetLowerX;
												dy = -dy;
											}
											// The search stops once the kept candidate's x offset
											// from the point is below 1e-8.
											if (Math.Abs(offsetUpperX) < 1E-08)
											{
												break;
											}
											// If the probe step or the updated dx reaches the x
											// radius, the result is pinned to the side extreme
											// (±radiusX, 0), so the sqrt never gets a negative
											// argument.
											double nextX = dx + step;
											if (Math.Abs(nextX) >= Math.Abs(radiusX))
											{
												dx = Math.Sign(dx) * Math.Abs(radiusX);
												dy = 0.0;
												break;
											}
											double nextY = Math.Sqrt(radiusY * radiusY * (1.0 - nextX * nextX / (radiusX * radiusX)));
											double nextUpperX = _f26ca_(1, _f27be_, nextX, nextY) - point.X + centerX;
											double nextUpperY = _f26ca_(0, _f27be_, nextX, nextY) - point.Y + centerY;
											double nextLowerX = _f26ca_(1, _f27be_, nextX, -nextY) - point.X + centerX;
											double nextLowerY = _f26ca_(0, _f27be_, nextX, -nextY) - point.Y + centerY;
											if (FTCompare._f2fec_(new PointD(nextLowerX + centerX, nextLowerY + centerY), point) < FTCompare._f2fec_(new PointD(nextUpperX + centerX, nextUpperY + centerY), point))
											{
												nextUpperX = nextLowerX;
											}
											// The forward-difference slope divides the x offset,
											// and the correction is halved to damp overshoot. The
											// loop runs at most 102 passes.
											dx -= offsetUpperX / ((nextUpperX - offsetUpperX) / step) / 2.0;
											if (Math.Abs(dx) >= Math.Abs(radiusX))
											{
												dx = Math.Sign(dx) * Math.Abs(radiusX);
												dy = 0.0;
												break;
											}
										}
										while (iterations++ <= 100);
									}
									// The shape angle is put back on the final offset before the
									// center is added, as in the hit test.
									if ((int)(_f27be_ * _f271d_) != 0)
									{
										double rotatedX = _f26ca_(1, _f27be_, dx, dy);
										double rotatedY = _f26ca_(0, _f27be_, dx, dy);
										dx = rotatedX;
										dy = rotatedY;
									}
									hit_point = new PointD(dx + centerX, dy + centerY);
									return true;
								}
							}
						}
						catch
						{
						}
						// Reached after an exception or a shape type with no case; the caller gets
						// false and a default point.
						hit_point = default(PointD);
						return false;
					}
				}
			}
		}
	}
}
