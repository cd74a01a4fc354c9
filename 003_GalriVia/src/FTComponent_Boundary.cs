/*
 * Finds candidate points on a boundary shape near a query point, such as segment midpoints,
 * rectangle centre and edge midpoints, ellipse centre, axis ends and bounding corners, and tangent
 * points drawn from a source point. Each method undoes the view rotation about pref plus the
 * offset, and for most shape types also the shape's own rotation _f1457_, then works in the
 * unrotated frame. The FTRectOptions flags decide whether rotation, resize and offset apply at
 * all. Candidates are appended to commitEdge, and closePoint reports one that lies within dist.
 * Axis ends and tangent points are kept only when CheckBoundary returns the same point it was
 * given. SolveNewton is a separate Newton iteration for a quartic.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace GalriVia
{
	public partial class FTComponent
	{
		public partial class FTData
		{
			public partial class FTRect
			{
				public partial struct FTRectBoundary
				{
					/// <summary>
					/// Returns true with closePoint set when a characteristic point of this
					/// boundary lies strictly closer than dist to point; otherwise returns false
					/// with closePoint set to default. The points tested depend on type: a segment
					/// midpoint for lines, the centre and four edge midpoints for Rectangle, Oval
					/// and Text, and the centre and four axis ends for the circular types. Any
					/// other type falls through to false without adding anything to commitEdge.
					/// </summary>
					public bool IsCloseTo(PointD point, PointD pref, double rotation,
						double xoffset, double yoffset,
						double resizeX, double resizeY,
						bool check_outside,
						out PointD closePoint, List<PointD> commitEdge, int index, double dist,
						FTComponent.FTData.FTRect.FTRectOptions options)
					{
						double x = point.X;
						double y = point.Y;
						double cx = pref.X;
						double cy = pref.Y;
						// A cleared option neutralises its input: rotation becomes 0, resize
						// factors become 1 and offsets become 0. For example, with applyResize
						// false, resizeX = 3 still gives xsize = 1.
						double angle = options.applyRotation ? rotation : 0.0;
						double xsize = options.applyResize ? resizeX : 1.0;
						double ysize = options.applyResize ? resizeY : 1.0;
						double xoff = options.applyOffset ? xoffset : 0.0;
						double yoff = options.applyOffset ? yoffset : 0.0;
						
						PointD space;
						PointD crossSpace;
						
						double xpos, ypos, xsize2, ysize2;
						double crossX, crossY;
						double xmin, xmax, ymin, ymax;
						
						bool result;
						bool found;
						int n;
						
						double xcurs, ycurs, xposed, yposed;
						
						switch (type)
						{
							case FTRectBoundaryType.Line:
							case FTRectBoundaryType.BrokenLine:
								
								// point proj
								if ((int)(angle * 100) != 0)
								{
									// Rotates the query point by -angle about (cx + xoff, cy +
									// yoff) so the test runs in the unrotated frame. The first
									// argument of RotateCoordinate chooses the component returned:
									// 1 feeds x and 0 feeds y. Angles whose value times 100
									// truncates to 0, such as 0.009, are treated as no rotation.
									xcurs = GraphicEx.RotateCoordinate(1, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cx + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cy + yoff;
									x = xcurs;
									y = ycurs;
								}
								// A broken line takes its segment from consecutive entries index -
								// 1 and index of _f1458_ and _f1459_, so index must be at least 1
								// and less than both array lengths.
								if (type == FTRectBoundaryType.BrokenLine)
								{
									x1 = _f1458_[index - 1];
									y1 = _f1459_[index - 1];
									x2 = _f1458_[index];
									y2 = _f1459_[index];
								}
								
								// Endpoints are scaled about pref and then shifted. For example,
								// cx = 100, x1 = 10, xsize = 2 and xoff = 5 give xpos = 125.
								xpos = cx + x1 * xsize + xoff;
								ypos = cy + y1 * ysize + yoff;
								
								crossX = cx + x2 * xsize + xoff;
								crossY = cy + y2 * ysize + yoff;
								
								// The segment values copied into x1, y1, x2 and y2 above are reset
								// to zero here after use.
								if (type == FTRectBoundaryType.BrokenLine)
									x1 = y1 = x2 = y2 = 0;
								
								// The midpoint is added to commitEdge before the distance test, so
								// it is recorded whether or not it ends up close enough.
								xmin = (xpos + crossX) / 2.0;
								ymin = (ypos + crossY) / 2.0;
								commitEdge.Add(new PointD(xmin, ymin));
								// The test is strict, so a point exactly dist away does not count.
								// Only the view rotation has been removed from the query point
								// here, not _f1457_.
								if (MathEx.Distance(new PointD(x, y), new PointD(xmin, ymin)) < dist)
								{
									closePoint = new PointD(xmin, ymin);
									return true;
								}
								break;
								
							case FTRectBoundaryType.Rectangle:
							case FTRectBoundaryType.Oval:
							case FTRectBoundaryType.Text:
								
								// The view rotation about pref is undone first. The shape's own
								// rotation _f1457_ about its pivot (_f31f_, _f32e_) is undone
								// after that, which reverses the order in which they were applied.
								if ((int)(angle * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cx + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cy + yoff;
									x = xcurs;
									y = ycurs;
								}
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -_f1457_, (x - cx - _f31f_ - xoff), (y - cy - _f32e_ - yoff))
										+ cx + _f31f_ + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -_f1457_, (x - cx - _f31f_ - xoff), (y - cy - _f32e_ - yoff))
										+ cy + _f32e_ + yoff;
									x = xcurs;
									y = ycurs;
								}

								// Here xsize2 and ysize2 are far-edge coordinates, not sizes. For
								// example, xpos = 120, w = 20 and xsize = 2 give xsize2 = 160 and
								// a horizontal midpoint of 140.
								xpos = cx + x1 * xsize + xoff;
								ypos = cy + y1 * ysize + yoff;
								xsize2 = xpos + w * xsize;
								ysize2 = ypos + h * ysize;
								
								// The scaled pivot around which candidates are rotated by _f1457_
								// for commitEdge and for the returned closePoint.
								crossX = cx + _f31f_ * xsize + xoff;
								crossY = cy + _f32e_ * ysize + yoff;
								
								closePoint = default(PointD);
								
								space = new PointD(x, y);
								result = false;
								
								// The first candidate is the centre of the box. The same
								// rotate-then-add, test-unrotated pattern is repeated for the four
								// edge midpoints that follow.
								xmin = (xpos + xsize2) / 2.0;
								ymin = (ypos + ysize2) / 2.0;
								// commitEdge receives the candidate rotated by _f1457_ about the
								// pivot. The distance test uses the unrotated candidate, because
								// space was also taken out of that rotation.
								if ((int)(_f1457_ * 100) != 0)
								{
									xmax = GraphicEx.RotateCoordinate(1, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									ymax = GraphicEx.RotateCoordinate(0, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									
									commitEdge.Add(new PointD(xmax + crossX, ymax + crossY));
								}
								else
								{
									commitEdge.Add(new PointD(xmin, ymin));
								}
								// When several candidates are within dist, each later one
								// overwrites closePoint, so the result is the last match in this
								// order, not the nearest.
								if (MathEx.Distance(space, new PointD(xmin, ymin)) < dist)
								{
									closePoint = new PointD(xmin, ymin);
									result = true;
								}
								
								// Midpoint of the edge at ypos.
								xmin = (xpos + xsize2) / 2.0;
								ymin = ypos;
								if ((int)(_f1457_ * 100) != 0)
								{
									xmax = GraphicEx.RotateCoordinate(1, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									ymax = GraphicEx.RotateCoordinate(0, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									
									commitEdge.Add(new PointD(xmax + crossX, ymax + crossY));
								}
								else
								{
									commitEdge.Add(new PointD(xmin, ymin));
								}
								if (MathEx.Distance(space, new PointD(xmin, ymin)) < dist)
								{
									closePoint = new PointD(xmin, ymin);
									result = true;
								}
								
								// Midpoint of the edge at ysize2.
								xmin = (xpos + xsize2) / 2.0;
								ymin = ysize2;
								if ((int)(_f1457_ * 100) != 0)
								{
									xmax = GraphicEx.RotateCoordinate(1, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									ymax = GraphicEx.RotateCoordinate(0, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									
									commitEdge.Add(new PointD(xmax + crossX, ymax + crossY));
								}
								else
								{
									commitEdge.Add(new PointD(xmin, ymin));
								}
								if (MathEx.Distance(space, new PointD(xmin, ymin)) < dist)
								{
									closePoint = new PointD(xmin, ymin);
									result = true;
								}
								
								// Midpoint of the edge at xpos.
								xmin = xpos;
								ymin = (ypos + ysize2) / 2.0;
								if ((int)(_f1457_ * 100) != 0)
								{
									xmax = GraphicEx.RotateCoordinate(1, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									ymax = GraphicEx.RotateCoordinate(0, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									
									commitEdge.Add(new PointD(xmax + crossX, ymax + crossY));
								}
								else
								{
									commitEdge.Add(new PointD(xmin, ymin));
								}
								if (MathEx.Distance(space, new PointD(xmin, ymin)) < dist)
								{
									closePoint = new PointD(xmin, ymin);
									result = true;
								}
								
								// Midpoint of the edge at xsize2.
								xmin = xsize2;
								ymin = (ypos + ysize2) / 2.0;
								if ((int)(_f1457_ * 100) != 0)
								{
									xmax = GraphicEx.RotateCoordinate(1, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									ymax = GraphicEx.RotateCoordinate(0, _f1457_,
										(xmin - crossX),
										(ymin - crossY));
									
									commitEdge.Add(new PointD(xmax + crossX, ymax + crossY));
								}
								else
								{
									commitEdge.Add(new PointD(xmin, ymin));
								}
								if (MathEx.Distance(space, new PointD(xmin, ymin)) < dist)
								{
									closePoint = new PointD(xmin, ymin);
									result = true;
								}
								
								// closePoint is still in the unrotated frame, so it is turned by
								// _f1457_ about the pivot before it is returned, matching the
								// points stored in commitEdge.
								if (result)
								{
									//point
									xposed = closePoint.X - crossX;
									yposed = closePoint.Y - crossY;
									if ((int)(_f1457_ * 100) != 0)
									{
										xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
											xposed,
											yposed);
										ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
											xposed,
											yposed);
										xposed = xcurs;
										yposed = ycurs;
									}
									closePoint = new PointD(xposed + crossX, yposed + crossY);
									return true;
								}
								break;
								
							// For the circular types, (xpos, ypos) is the centre, and the shape
							// rotation is undone about cx + x1 + xoff, cy + y1 + yoff.
							case FTRectBoundaryType.Circle:
							case FTRectBoundaryType.Arc:
							case FTRectBoundaryType.Ellipse:
							case FTRectBoundaryType.Sector:
								
								if ((int)(angle * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cx + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cy + yoff;
									x = xcurs;
									y = ycurs;
								}
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -_f1457_, (x - cx - x1 - xoff), (y - cy - y1 - yoff))
										+ cx + x1 + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -_f1457_, (x - cx - x1 - xoff), (y - cy - y1 - yoff))
										+ cy + y1 + yoff;
									x = xcurs;
									y = ycurs;
								}

								xpos = cx + x1 * xsize + xoff;
								ypos = cy + y1 * ysize + yoff;
								// The semi-axes along x and y in the unrotated frame. Circle uses
								// the same code path, so its y extent comes from _f1456_.
								xsize2 = r1 * xsize;
								ysize2 = _f1456_ * ysize;
								space = new PointD(x, y);
								xmin = 0;
								ymin = 0;
								result = false;
								
								// The centre is always added to commitEdge. If it is within dist,
								// the result offset stays (0, 0).
								commitEdge.Add(new PointD(xpos, ypos));
								if (MathEx.Distance(space, new PointD(xpos, ypos)) < dist)
								{
									xmin = 0;
									ymin = 0;
									result = true;
								}
								
								// Axis end at -xsize2 on x, rotated by _f1457_ into the shape's
								// orientation and then made absolute by adding the centre.
								crossX = -xsize2;
								crossY = 0;
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
										crossX,
										crossY);
									ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
										crossX,
										crossY);
									crossX = xcurs;
									crossY = ycurs;
								}
								crossSpace = new PointD(crossX + xpos, crossY + ypos);
								// The axis end is kept only if CheckBoundary succeeds and hands
								// back an equal point. This call overwrites closePoint, which is
								// why the final value is rebuilt from xmin and ymin below.
								if (CheckBoundary(crossSpace, pref, rotation,
									xoffset, yoffset, resizeX, resizeY, check_outside,
									out closePoint, out found, out n, dist,
									options) && MathEx.IsEqual(closePoint, crossSpace))
								{
									commitEdge.Add(crossSpace);
									if (MathEx.Distance(point, crossSpace) < dist)
									{
										xmin = crossX;
										ymin = crossY;
										result = true;
									}
								}
								
								// Axis end at +xsize2 on x.
								crossX = xsize2;
								crossY = 0;
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
										crossX,
										crossY);
									ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
										crossX,
										crossY);
									crossX = xcurs;
									crossY = ycurs;
								}
								crossSpace = new PointD(crossX + xpos, crossY + ypos);
								if (CheckBoundary(crossSpace, pref, rotation,
									xoffset, yoffset, resizeX, resizeY, check_outside,
									out closePoint, out found, out n, dist,
									options) && MathEx.IsEqual(closePoint, crossSpace))
								{
									commitEdge.Add(crossSpace);
									if (MathEx.Distance(point, crossSpace) < dist)
									{
										xmin = crossX;
										ymin = crossY;
										result = true;
									}
								}
								
								// Axis ends at -ysize2 and then +ysize2 on y, handled like the x
								// ends.
								crossX = 0;
								crossY = -ysize2;
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
										crossX,
										crossY);
									ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
										crossX,
										crossY);
									crossX = xcurs;
									crossY = ycurs;
								}
								crossSpace = new PointD(crossX + xpos, crossY + ypos);
								if (CheckBoundary(crossSpace, pref, rotation,
									xoffset, yoffset, resizeX, resizeY, check_outside,
									out closePoint, out found, out n, dist,
									options) && MathEx.IsEqual(closePoint, crossSpace))
								{
									commitEdge.Add(crossSpace);
									if (MathEx.Distance(point, crossSpace) < dist)
									{
										xmin = crossX;
										ymin = crossY;
										result = true;
									}
								}
								
								crossX = 0;
								crossY = ysize2;
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
										crossX,
										crossY);
									ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
										crossX,
										crossY);
									crossX = xcurs;
									crossY = ycurs;
								}
								crossSpace = new PointD(crossX + xpos, crossY + ypos);
								if (CheckBoundary(crossSpace, pref, rotation,
									xoffset, yoffset, resizeX, resizeY, check_outside,
									out closePoint, out found, out n, dist,
									options) && MathEx.IsEqual(closePoint, crossSpace))
								{
									commitEdge.Add(crossSpace);
									if (MathEx.Distance(point, crossSpace) < dist)
									{
										xmin = crossX;
										ymin = crossY;
										result = true;
									}
								}

								// xmin and ymin hold the rotated offset of the last matching
								// candidate, so adding the centre gives an absolute point.
								if (result)
								{
									closePoint = new PointD(xmin + xpos, ymin + ypos);
									return true;
								}
								break;
							default: break;
						}
						// Every path that finds no candidate reaches this point and returns
						// default(PointD) with false.
						closePoint = default(PointD);
						return false;
					}
					/// <summary>
					/// Variant without check_outside that only handles the circular types. It tests
					/// the four corners of the box (±xsize2, ±ysize2) around the centre and returns
					/// false for every other type.
					/// </summary>
					public bool IsCloseTo(PointD point, PointD pref, double rotation,
						double xoffset, double yoffset,
						double resizeX, double resizeY,
						out PointD closePoint, List<PointD> commitEdge, int index, double dist,
						FTComponent.FTData.FTRect.FTRectOptions options)
					{
						double x = point.X;
						double y = point.Y;
						double cx = pref.X;
						double cy = pref.Y;
						double angle = options.applyRotation ? rotation : 0.0;
						double xsize = options.applyResize ? resizeX : 1.0;
						double ysize = options.applyResize ? resizeY : 1.0;
						double xoff = options.applyOffset ? xoffset : 0.0;
						double yoff = options.applyOffset ? yoffset : 0.0;
						
						double xpos, ypos, xsize2, ysize2;
						double crossX, crossY;
						double xcurs, ycurs;
						double xmin, ymin;
						bool result;
						
						switch (type)
						{
							case FTRectBoundaryType.Circle:
							case FTRectBoundaryType.Arc:
							case FTRectBoundaryType.Ellipse:
							case FTRectBoundaryType.Sector:
								
								if ((int)(angle * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cx + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cy + yoff;
									x = xcurs;
									y = ycurs;
								}
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -_f1457_, (x - cx - x1 - xoff), (y - cy - y1 - yoff))
										+ cx + x1 + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -_f1457_, (x - cx - x1 - xoff), (y - cy - y1 - yoff))
										+ cy + y1 + yoff;
									x = xcurs;
									y = ycurs;
								}

								// Centre and semi-axes are derived as in the first overload.
								xpos = cx + x1 * xsize + xoff;
								ypos = cy + y1 * ysize + yoff;
								xsize2 = r1 * xsize;
								ysize2 = _f1456_ * ysize;
								xmin = 0;
								ymin = 0;
								result = false;
								
								// Corner (+xsize2, +ysize2). Its rotated offset goes to commitEdge
								// and becomes the result if it matches; the other three corners
								// repeat this with the signs flipped.
								crossX = xsize2;
								crossY = ysize2;
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
										crossX,
										crossY);
									ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
										crossX,
										crossY);
									crossX = xcurs;
									crossY = ycurs;
								}
								// Each corner is added to commitEdge unconditionally, before its
								// distance test.
								commitEdge.Add(new PointD(xpos + crossX, ypos + crossY));
								if (MathEx.Distance(point, new PointD(xpos + xsize2, ypos + ysize2)) < dist)
								{
									xmin = crossX;
									ymin = crossY;
									result = true;
								}
								
								crossX = xsize2;
								crossY = -ysize2;
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
										crossX,
										crossY);
									ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
										crossX,
										crossY);
									crossX = xcurs;
									crossY = ycurs;
								}
								commitEdge.Add(new PointD(xpos + crossX, ypos + crossY));
								// Corner (+xsize2, -ysize2).
								if (MathEx.Distance(point, new PointD(xpos + xsize2, ypos - ysize2)) < dist)
								{
									xmin = crossX;
									ymin = crossY;
									result = true;
								}
								
								crossX = -xsize2;
								crossY = ysize2;
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
										crossX,
										crossY);
									ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
										crossX,
										crossY);
									crossX = xcurs;
									crossY = ycurs;
								}
								commitEdge.Add(new PointD(xpos + crossX, ypos + crossY));
								// Corner (-xsize2, +ysize2).
								if (MathEx.Distance(point, new PointD(xpos - xsize2, ypos + ysize2)) < dist)
								{
									xmin = crossX;
									ymin = crossY;
									result = true;
								}
								
								crossX = -xsize2;
								crossY = -ysize2;
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, _f1457_,
										crossX,
										crossY);
									ycurs = GraphicEx.RotateCoordinate(0, _f1457_,
										crossX,
										crossY);
									crossX = xcurs;
									crossY = ycurs;
								}
								commitEdge.Add(new PointD(xpos + crossX, ypos + crossY));
								// Corner (-xsize2, -ysize2).
								if (MathEx.Distance(point, new PointD(xpos - xsize2, ypos - ysize2)) < dist)
								{
									xmin = crossX;
									ymin = crossY;
									result = true;
								}

								// With several corners in range, the last one tested wins.
								if (result)
								{
									closePoint = new PointD(xmin + xpos, ymin + ypos);
									return true;
								}
								break;
							default: break;
						}
						closePoint = default(PointD);
						return false;
					}
					/// <summary>
					/// Computes the two points where lines from source touch the circle or ellipse.
					/// Each is added to commitEdge if CheckBoundary confirms it, and the one nearer
					/// to point is returned. Returns false when source is at the centre, when it
					/// lies inside the shape (negative discriminant), or when the type is not one
					/// of the four handled.
					/// </summary>
					public bool IsTangentCloseTo(PointD point, PointD source, PointD pref, double rotation,
						double xoffset, double yoffset,
						double resizeX, double resizeY,
						bool check_outside,
						out PointD closePoint, List<PointD> commitEdge, int index, double dist,
						FTComponent.FTData.FTRect.FTRectOptions options)
					{
						double x = point.X;
						double y = point.Y;
						double cx = pref.X;
						double cy = pref.Y;
						double angle = options.applyRotation ? rotation : 0.0;
						double xsize = options.applyResize ? resizeX : 1.0;
						double ysize = options.applyResize ? resizeY : 1.0;
						double xoff = options.applyOffset ? xoffset : 0.0;
						double yoff = options.applyOffset ? yoffset : 0.0;
						
						double xpos, ypos, xsize2, ysize2;
						double crossX, crossY;
						double xcurs, ycurs;
						PointD space;
						PointD crossSpace;
						bool found;
						int n;
						
						switch (type)
						{
							case FTRectBoundaryType.Circle:
							case FTRectBoundaryType.Arc:
								
								// Only the view rotation is removed for Circle and Arc. A circle's
								// tangent points do not depend on its own rotation, and xsize2
								// alone serves as the radius.
								if ((int)(angle * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cx + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cy + yoff;
									x = xcurs;
									y = ycurs;
								}

								xpos = cx + x1 * xsize + xoff;
								ypos = cy + y1 * ysize + yoff;
								xsize2 = r1 * xsize;
								
								// Source relative to the centre, S = (crossX, crossY). Tangent
								// points P on a circle of radius r satisfy P·S = r².
								space = new PointD(source.X - xpos, source.Y - ypos);
								crossX = space.X;
								crossY = space.Y;
								
								// When S lies on the horizontal axis, the polar line is the
								// vertical x = r²/Sx, which is solved directly. A source at the
								// centre itself (both components zero) yields nothing.
								if (MathEx.IsEqual(crossY, 0f))
								{
									if (!MathEx.IsEqual(crossX, 0f))
									{
										double temp1;
										double temp2;
										double temp3;
										double yt;
										
										// Example: r = 3 and S = (5, 0) give temp1 = 1.8, temp2 =
										// 9 - 3.24 = 5.76 and a square root of 2.4, so the tangent
										// points are (1.8, ±2.4) relative to the centre.
										temp1 = xsize2 * xsize2 / crossX;
										temp2 = (xsize2 * xsize2) - (temp1 * temp1);
										
										// temp2 is negative when |Sx| < r, meaning the source lies
										// inside the circle and there is no tangent.
										if (temp2 >= 0)
										{
											temp3 = MathEx.IsEqual(temp2, 0f) ? 0d :
												(Math.Sqrt(temp2));
											
											yt = temp3;
											temp3 = -temp3;

											// Both tangent points go to commitEdge only if
											// CheckBoundary returns them unchanged. The returned
											// point is chosen regardless of that check.
											crossSpace = new PointD(temp1 + xpos, yt + ypos);
											if (CheckBoundary(crossSpace, pref, rotation,
												xoffset, yoffset, resizeX, resizeY, check_outside,
												out closePoint, out found, out n, dist,
												options) && MathEx.IsEqual(closePoint, crossSpace))
											{
												commitEdge.Add(crossSpace);
											}

											crossSpace = new PointD(temp1 + xpos, temp3 + ypos);
											if (CheckBoundary(crossSpace, pref, rotation,
												xoffset, yoffset, resizeX, resizeY, check_outside,
												out closePoint, out found, out n, dist,
												options) && MathEx.IsEqual(closePoint, crossSpace))
											{
												commitEdge.Add(crossSpace);
											}
											
											// Keeps the tangent point nearer to the un-rotated
											// query point; on a tie the +sqrt point is kept.
											if (MathEx.Distance(new PointD(x, y), new PointD(temp1 + xpos, temp3 + ypos))
												< MathEx.Distance(new PointD(x, y), new PointD(temp1 + xpos, yt + ypos)))
												yt = temp3;
											
											closePoint = new PointD(temp1 + xpos, yt + ypos);
											return true;
										}
									}
								}
								else
								{
									double temp1;
									double temp3;
									double px;
									double py;
									double px1;
									double py1;
									
									// The discriminant equals Sy²·(|S|² - r²). It is negative
									// exactly when the source is inside the circle.
									temp1 = -xsize2 * xsize2 * crossY * crossY + crossY * crossY
										* crossY * crossY + crossX * crossX * crossY * crossY;
									
									if (temp1 >= 0)
									{
										temp3 = MathEx.IsEqual(temp1, 0f) ? 0d :
											(2 * Math.Sqrt(temp1));
										
										// The two tangent x values are (r²·Sx ∓ r·|Sy|·sqrt(|S|² -
										// r²)) / |S|². Example: r = 5 and S = (0, 10) give temp1 =
										// 7500 and px = ∓4.33.
										px = xsize2 * (2 * crossX * xsize2 - temp3)
											/ (2 * (crossY * crossY + crossX * crossX));
										// y follows from the polar line P·S = r². For the example
										// above, py = 25 / 10 = 2.5, and (±4.33, 2.5) lies on the
										// circle.
										py = (xsize2 * xsize2 - px * crossX) / crossY;
										
										px1 = xsize2 * (2 * crossX * xsize2 + temp3)
											/ (2 * (crossY * crossY + crossX * crossX));
										py1 = (xsize2 * xsize2 - px1 * crossX) / crossY;

										crossSpace = new PointD(px + xpos, py + ypos);
										if (CheckBoundary(crossSpace, pref, rotation,
											xoffset, yoffset, resizeX, resizeY, check_outside,
											out closePoint, out found, out n, dist,
											options) && MathEx.IsEqual(closePoint, crossSpace))
										{
											commitEdge.Add(crossSpace);
										}

										crossSpace = new PointD(px1 + xpos, py1 + ypos);
										if (CheckBoundary(crossSpace, pref, rotation,
											xoffset, yoffset, resizeX, resizeY, check_outside,
											out closePoint, out found, out n, dist,
											options) && MathEx.IsEqual(closePoint, crossSpace))
										{
											commitEdge.Add(crossSpace);
										}

										if (MathEx.Distance(new PointD(x, y), new PointD(px1 + xpos, py1 + ypos))
											< MathEx.Distance(new PointD(x, y), new PointD(px + xpos, py + ypos)))
										{
											px = px1;
											py = py1;
										}
										closePoint = new PointD(px + xpos, py + ypos);
										return true;
									}
								}
								break;
							// For Ellipse and Sector, both the query point and source are taken
							// out of the shape rotation _f1457_ about the centre, so the tangent
							// is solved against an axis-aligned ellipse with semi-axes xsize2 and
							// ysize2.
							case FTRectBoundaryType.Ellipse:
							case FTRectBoundaryType.Sector:
								
								if ((int)(angle * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cx + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -angle, (x - cx - xoff), (y - cy - yoff))
										+ cy + yoff;
									x = xcurs;
									y = ycurs;
								}
								if ((int)(_f1457_ * 100) != 0)
								{
									xcurs = GraphicEx.RotateCoordinate(1, -_f1457_, (x - cx - x1 - xoff), (y - cy - y1 - yoff))
										+ cx + x1 + xoff;
									ycurs = GraphicEx.RotateCoordinate(0, -_f1457_, (x - cx - x1 - xoff), (y - cy - y1 - yoff))
										+ cy + y1 + yoff;
									x = xcurs;
									y = ycurs;
									crossX = GraphicEx.RotateCoordinate(1, -_f1457_, (source.X - cx - x1 - xoff), (source.Y - cy - y1 - yoff))
										+ cx + x1 + xoff;
									crossY = GraphicEx.RotateCoordinate(0, -_f1457_, (source.X - cx - x1 - xoff), (source.Y - cy - y1 - yoff))
										+ cy + y1 + yoff;
									source.X = crossX;
									source.Y = crossY;
								}

								xpos = cx + x1 * xsize + xoff;
								ypos = cy + y1 * ysize + yoff;
								xsize2 = r1 * xsize;
								ysize2 = _f1456_ * ysize;
								
								// S is source relative to the centre in the unrotated frame.
								space = new PointD(source.X - xpos, source.Y - ypos);
								crossX = space.X;
								crossY = space.Y;

								{
									if (MathEx.IsEqual(crossY, 0f))
									{
										if (!MathEx.IsEqual(crossX, 0f))
										{
											double temp1;
											double temp3;
											double px, px1;
											double py, py1;
											
											// With Sy ≈ 0, the polar line x·Sx/a² = 1 gives x =
											// a²/Sx. Example: a = 4, b = 2 and S = (8, 0) give px
											// = 2, temp1 = 48 and temp3 = 2·6.928 / 8 = 1.732, so
											// the points are (2, ±1.732).
											px = xsize2 * xsize2 / crossX;
											temp1 = -xsize2 * xsize2 + crossX * crossX;
											
											// A negative temp1 means |Sx| < a, so the source lies
											// inside the ellipse along its axis.
											if (temp1 >= 0)
											{
												temp3 = MathEx.IsEqual(temp1, 0f) ? 0d :
													(ysize2 * Math.Sqrt(temp1) / crossX);
												
												py = temp3;
												px1 = px;
												py1 = -temp3;
												
												double tx;
												double ty;
												
												tx = px;
												ty = py;
												// Candidates are turned back by _f1457_ before the
												// CheckBoundary test, so commitEdge holds points in
												// the shape's actual orientation.
												if ((int)(_f1457_ * 100) != 0)
												{
													xcurs = GraphicEx.RotateCoordinate(1, _f1457_, tx, ty);
													ycurs = GraphicEx.RotateCoordinate(0, _f1457_, tx, ty);
													tx = xcurs;
													ty = ycurs;
												}

												crossSpace = new PointD(tx + xpos, ty + ypos);
												if (CheckBoundary(crossSpace, pref, rotation,
													xoffset, yoffset, resizeX, resizeY, check_outside,
													out closePoint, out found, out n, dist,
													options) && MathEx.IsEqual(closePoint, crossSpace))
												{
													commitEdge.Add(crossSpace);
												}
												
												tx = px1;
												ty = py1;
												if ((int)(_f1457_ * 100) != 0)
												{
													xcurs = GraphicEx.RotateCoordinate(1, _f1457_, tx, ty);
													ycurs = GraphicEx.RotateCoordinate(0, _f1457_, tx, ty);
													tx = xcurs;
													ty = ycurs;
												}
												
												crossSpace = new PointD(tx + xpos, ty + ypos);
												if (CheckBoundary(crossSpace, pref, rotation,
													xoffset, yoffset, resizeX, resizeY, check_outside,
													out closePoint, out found, out n, dist,
													options) && MathEx.IsEqual(closePoint, crossSpace))
												{
													commitEdge.Add(crossSpace);
												}

												// The nearer of the two is chosen in the unrotated
												// frame, where px1 equals px. The winner is rotated
												// back by _f1457_ before it is returned.
												if (MathEx.Distance(new PointD(x, y), new PointD(px + xpos, py1 + ypos))
													< MathEx.Distance(new PointD(x, y), new PointD(px + xpos, py + ypos)))
												{
													py = py1;
												}
												
												if ((int)(_f1457_ * 100) != 0)
												{
													xcurs = GraphicEx.RotateCoordinate(1, _f1457_, px, py);
													ycurs = GraphicEx.RotateCoordinate(0, _f1457_, px, py);
													px = xcurs;
													py = ycurs;
												}
												
												closePoint = new PointD(px + xpos, py + ypos);
												return true;
											}
										}
									}
									else
									{
										double temp1;
										double temp3;
										double px, px1;
										double py, py1;
										
										// The discriminant is Sy²·(a²·Sy² + b²·Sx² - a²·b²), with
										// a = xsize2 and b = ysize2. It is negative when the
										// source lies inside the ellipse.
										temp1 = -xsize2 * xsize2 * crossY * crossY * ysize2 * ysize2
											+ xsize2 * xsize2 * crossY * crossY * crossY * crossY
											+ ysize2 * ysize2 * crossX * crossX * crossY * crossY;
										
										if (temp1 >= 0)
										{
											temp3 = MathEx.IsEqual(temp1, 0f) ? 0d :
												(2d * Math.Sqrt(temp1));
											
											// Solves the polar line x·Sx/a² + y·Sy/b² = 1 together
											// with the ellipse equation for x. The two roots
											// differ only in the sign of temp3.
											px = (xsize2 * xsize2 * (2 * ysize2 * ysize2 * crossX - temp3))
												/ (2 * (xsize2 * xsize2 * crossY * crossY + ysize2 * ysize2 * crossX * crossX));
											// y comes from the polar line for each root. The
											// division by crossY is valid because this branch has
											// Sy not equal to zero.
											py = ysize2 * ysize2 * (1 - (px * crossX) / (xsize2 * xsize2)) / crossY;
											px1 = (xsize2 * xsize2 * (2 * ysize2 * ysize2 * crossX + temp3))
												/ (2 * (xsize2 * xsize2 * crossY * crossY + ysize2 * ysize2 * crossX * crossX));
											py1 = ysize2 * ysize2 * (1 - (px1 * crossX) / (xsize2 * xsize2)) / crossY;
											
											double tx;
											double ty;
											
											tx = px;
											ty = py;
											if ((int)(_f1457_ * 100) != 0)
											{
												xcurs = GraphicEx.RotateCoordinate(1, _f1457_, tx, ty);
												ycurs = GraphicEx.RotateCoordinate(0, _f1457_, tx, ty);
												tx = xcurs;
												ty = ycurs;
											}

											crossSpace = new PointD(tx + xpos, ty + ypos);
											if (CheckBoundary(crossSpace, pref, rotation,
												xoffset, yoffset, resizeX, resizeY, check_outside,
												out closePoint, out found, out n, dist,
												options) && MathEx.IsEqual(closePoint, crossSpace))
											{
												commitEdge.Add(crossSpace);
											}
											
											tx = px1;
											ty = py1;
											if ((int)(_f1457_ * 100) != 0)
											{
												xcurs = GraphicEx.RotateCoordinate(1, _f1457_, tx, ty);
												ycurs = GraphicEx.RotateCoordinate(0, _f1457_, tx, ty);
												tx = xcurs;
												ty = ycurs;
											}
											
											crossSpace = new PointD(tx + xpos, ty + ypos);
											if (CheckBoundary(crossSpace, pref, rotation,
												xoffset, yoffset, resizeX, resizeY, check_outside,
												out closePoint, out found, out n, dist,
												options) && MathEx.IsEqual(closePoint, crossSpace))
											{
												commitEdge.Add(crossSpace);
											}

											// Picks the root nearer to the query point in the
											// unrotated frame. On a tie, the first root is kept.
											if (MathEx.Distance(new PointD(x, y), new PointD(px1 + xpos, py1 + ypos))
												< MathEx.Distance(new PointD(x, y), new PointD(px + xpos, py + ypos)))
											{
												px = px1;
												py = py1;
											}
											
											// Turns the chosen point back into the shape's
											// orientation to match the entries in commitEdge.
											if ((int)(_f1457_ * 100) != 0)
											{
												xcurs = GraphicEx.RotateCoordinate(1, _f1457_, px, py);
												ycurs = GraphicEx.RotateCoordinate(0, _f1457_, px, py);
												px = xcurs;
												py = ycurs;
											}

											closePoint = new PointD(px + xpos, py + ypos);
											return true;
										}
									}
								}
								break;
							default: break;
						}
						closePoint = default(PointD);
						return false;
					}
					/// <summary>
					/// Newton iteration for a root of f·x⁴ + g·x³ + h·x² + a·x + b, starting from
					/// x. On input, counter is the iteration limit. When the residual falls below
					/// dist, counter becomes the index of the iteration that stopped; otherwise it
					/// is left unchanged.
					/// </summary>
					double SolveNewton(double x, double f, double g, double h, double a, double b, double relax, ref int counter, double dist)
					{
						// Coefficients of the derivative 4f·x³ + 3g·x² + 2h·x + a.
						double d1 = 4.0 * f;
						double d2 = 3.0 * g;
						double d3 = 2.0 * h;
						double d5;
						
						for (int i = 0; i < counter; ++i)
						{
							// Polynomial value evaluated by Horner's rule.
							d5 = x * (x * (x * (f * x + g) + h) + a) + b;
							// Example: with f = g = h = 0, a = 1, b = -2 and relax = 1, starting
							// at x = 0, step 0 moves x to 2. Step 1 then has residual 0, so it
							// stops with counter = 1.
							if (Math.Abs(d5) < dist)
							{
								counter = i;
								break;
							}
							// relax scales each Newton step. A value of 1 gives the plain step,
							// and smaller values shorten it.
							x -= relax * d5 / (x * (x * (d1 * x + d2) + d3) + a);
						}
						return x;
					}
				};
			}
		}
	}
}
