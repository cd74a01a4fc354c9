/*
 * Collects snap geometry from drawn components. Coordinates given relative to a component's centre
 * are scaled by GraphProps._f0_ and _f1_, rotated through FTObject._f26ca_, and placed from the
 * component's origin plus half its extent. _f21be_ walks one primitive, or a text object's box,
 * and reads the _f2037_ flags in mode. It feeds AddStaticCompPosition with endpoints, midpoints
 * and centres, and feeds AddSegment or direct shape builders with outlines for intersection tests.
 * AddStaticCompPosition keeps exact points in one dictionary and their X and Y, quantised to
 * ten-thousandths, in two others, so callers share these three collections across many calls. The
 * two private helpers at the top map one local point the same way and hand it to SnapToGrid or
 * SnapToPoint, which write the ref outputs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace GalriVia
{
    public partial class FTCircuit
    {
        // add edge point to list
        private void _f21b8_(FTComponent comp, double x, double y, double cdx, double cdy, double ang,
                                ArrayList x_pts, ArrayList y_pts,
                                ref double xp, ref double yp, ref double fx, ref double fy)
        {
            // Local coordinates are first multiplied by the component's per-axis factors _f0_ and
            // _f1_, so x=4, y=2 with factors 2 and 3 becomes (8, 6) before rotation.
            double tmp_x = x * comp.GraphProps._f0_;
            double tmp_y = y * comp.GraphProps._f1_;
            // _f26ca_ is called with selector 1 for the X result and 0 for the Y result of
            // rotating by GraphProps.rotation; both calls take the same unrotated inputs, so
            // neither result feeds the other.
            double x_new = FTObject._f26ca_(1, comp.GraphProps.rotation, tmp_x, tmp_y);
            double y_new = FTObject._f26ca_(0, comp.GraphProps.rotation, tmp_x, tmp_y);
            // The coordinates are relative to the component centre, so half the extent is added to
            // reach it from origin; cdx and cdy shift the point further along each axis.
            PointD edge_point = comp.GraphProps.origin + new _s19_((comp.GraphProps.extent.Width / 2.0) + cdx + x_new, (comp.GraphProps.extent.Height / 2.0) + cdy + y_new);

            // SnapToGrid writes fx, fy, xp and yp for the edge point at angle ang; the created
            // flag it sets stays local and is not returned to the caller.
            bool created = false;
            SnapToGrid(edge_point, ang, ref fx, ref fy, ref xp, ref yp, ref created);
        }

        private void _f21b7_(FTComponent comp, double x, double y, double cdx, double cdy, PointD edge_point,
                                ArrayList x_pts, ArrayList y_pts,
                                ref double xp, ref double yp, ref double fx, ref double fy)
        {
            // The mapping matches _f21b8_ step for step; only the snap target differs.
            double tmp_x = x * comp.GraphProps._f0_;
            double tmp_y = y * comp.GraphProps._f1_;
            double x_new = FTObject._f26ca_(1, comp.GraphProps.rotation, tmp_x, tmp_y);
            double y_new = FTObject._f26ca_(0, comp.GraphProps.rotation, tmp_x, tmp_y);
            PointD ep = comp.GraphProps.origin + new _s19_((comp.GraphProps.extent.Width / 2.0) + cdx + x_new, (comp.GraphProps.extent.Height / 2.0) + cdy + y_new);

            bool created = false;
            // SnapToPoint relates the mapped point ep to the given edge_point rather than to the
            // grid, answering through the same ref outputs.
            SnapToPoint(ep, edge_point, ref fx, ref fy, ref xp, ref yp, ref created);
        }

        // convert x,y positions (in form component space) to global coords
        public static PointD _f21b9_(FTComponent comp, double x, double y, double xy_offset)
        {
            // Per-axis factors are applied before rotation, so a non-uniform factor stretches the
            // shape along its own axes rather than along the global ones.
            double rx = x * comp.GraphProps._f0_;
            double ry = y * comp.GraphProps._f1_;

            // Both rotated components are computed from the same scaled pair rx, ry.
            double x_new = FTObject._f26ca_(1, comp.GraphProps.rotation, rx, ry);
            double y_new = FTObject._f26ca_(0, comp.GraphProps.rotation, rx, ry);
            // xy_offset is added equally to both axes after rotation, so it moves the point
            // diagonally in global space whatever the component's rotation; every caller in this
            // file passes -5.
            PointD global_pos = comp.GraphProps.origin + new _s19_(
                (comp.GraphProps.extent.Width / 2.0) + x_new + xy_offset, 
                (comp.GraphProps.extent.Height / 2.0) + y_new + xy_offset);

            return global_pos;
        }

        // add position
        private void AddStaticCompPosition(FTComponent comp, double x, double y, Dictionary<int, bool> xht, Dictionary<int, bool> yht, Dictionary<PointD, bool> static_comp_points)
        {
            // conv to global
            PointD p = _f21b9_(comp, (double)x, (double)y, -5);// decrease by 5
            
            // keep tmp
            if (static_comp_points.ContainsKey(p)) return;
            // Exact duplicates stop here, so the quantised X and Y entries below are considered
            // only for points not already in static_comp_points.
            static_comp_points.Add(p, true);

            // split x,y
            int nx = (int)(p.X * 10000);
            // Scaling by 10000 and casting to int truncates toward zero: X = 12.34567 gives key
            // 123456 and X = -0.00005 gives 0, so values closer than 0.0001 on one axis can share
            // a key.
            int ny = (int)(p.Y * 10000);
            // X and Y go into separate sets, so these hold the distinct axis values of all
            // collected points rather than the points themselves; a value shared by several points
            // is stored once.
            if (!xht.ContainsKey(nx)) xht.Add(nx, true);
            if (!yht.ContainsKey(ny)) yht.Add(ny, true);
        }


        // add segment
        private void AddSegment(FTComponent c, double x1, double y1, double x2, double y2, List<FTComponent.ComponentGraphics._c12c_._s23_> segments)
        {
            // The struct starts from its default value and AddLine fills it as a width-1 black
            // standard line with no end caps.
            FTComponent.ComponentGraphics._c12c_._s23_ line = default(FTComponent.ComponentGraphics._c12c_._s23_);

            // convert to global space
            PointD p = _f21b9_(c, (double)x1, (double)y1, -5);// decrease by 5
            // Both ends use the same -5 offset as AddStaticCompPosition, so segments and snap
            // points share one coordinate frame.
            PointD q = _f21b9_(c, (double)x2, (double)y2, -5);// decrease by 5

            // create new line
            line.AddLine(p, q, 1, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);

            // add
            segments.Add(line);
        }

        // check each component and store the 
        // edge lists of each one in the edge lists structure
        private void _f21be_(_f2037_ mode, Dictionary<int, bool> xhashtable, Dictionary<int, bool> yhashtable, Dictionary<PointD, bool> static_comp_points, List<FTComponent.ComponentGraphics._c12c_._s23_> segments, FTComponent c, FTComponent.ComponentGraphics._c12c_ l, FTComponent.ComponentGraphics._c12c_._s23_ prim)
        {
            // check that object type is valid
            if (c._f26c6_ == FTObject.ObjectType.Text || c.GraphProps.text_box != null)
            {
                // collect points for bounding region
                if ((mode & _f2037_.EndPoint) != 0)
                {
                    // handle rotated extents
                    AddStaticCompPosition(c, -c.GraphProps.extent.Width / 2.0, -c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                    // The four corners are given in component-centred coordinates, ±half the
                    // extent. Rotation is applied by _f21b9_, so these follow a rotated
                    // text box.
                    AddStaticCompPosition(c, c.GraphProps.extent.Width / 2.0, c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                    AddStaticCompPosition(c, -c.GraphProps.extent.Width / 2.0, c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                    AddStaticCompPosition(c, c.GraphProps.extent.Width / 2.0, -c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                }
                // MidPoint adds the middle of each side: left and right at y=0, top and bottom at
                // x=0 in component-centred coordinates.
                if ((mode & _f2037_.MidPoint) != 0)
                {
                    AddStaticCompPosition(c, -c.GraphProps.extent.Width / 2.0, 0, xhashtable, yhashtable, static_comp_points);
                    AddStaticCompPosition(c, c.GraphProps.extent.Width / 2.0, 0, xhashtable, yhashtable, static_comp_points);

                    AddStaticCompPosition(c, 0, c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                    AddStaticCompPosition(c, 0, -c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                }
                // Center adds (0, 0), which maps to origin plus half the extent plus the -5
                // offset.
                if ((mode & _f2037_.Center) != 0)
                    AddStaticCompPosition(c, 0, 0, xhashtable, yhashtable, static_comp_points);
            }
            else
            {
                // Primitive coordinates are local to l when l is given, so its reference point is
                // added to both ends before any mapping; with l null they are used as stored.
                double x1 = prim.x1;
                double y1 = prim.y1;
                double x2 = prim.x2;
                double y2 = prim.y2;
                if (l != null)
                {
                    x1 = x1 + l.reference_x;
                    y1 = y1 + l.reference_y;
                    x2 = x2 + l.reference_x;
                    y2 = y2 + l.reference_y;
                }

                // The cases read x1, y1, x2, y2 differently: ends of a line, the centre in x1, y1
                // for round shapes, or opposite corners for rectangles.
                switch (prim._f27ba_)
                {
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line:
                        {
                            // line segment
                            if ((mode & _f2037_.Intersection) != 0)
                            {
                                // The segment gets the same -5 global mapping as the points,
                                // through AddSegment.
                                AddSegment(c, x1, y1, x2, y2, segments);
                            }
                            if ((mode & _f2037_.EndPoint) != 0)
                            {
                                AddStaticCompPosition(c, x1, y1, xhashtable, yhashtable, static_comp_points);
                                AddStaticCompPosition(c, x2, y2, xhashtable, yhashtable, static_comp_points);
                            }
                            // Either MidPoint or Center alone yields the segment's middle; a line
                            // has no separate centre.
                            if ((mode & (_f2037_.MidPoint | _f2037_.Center)) != 0)
                            {
                                AddStaticCompPosition(c, (x1 + x2) / 2, (y1 + y2) / 2, xhashtable, yhashtable, static_comp_points);
                            }
                        }
                        break;
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_:
                        {
                            // Without both coordinate arrays, or with fewer than two points, there
                            // is nothing to join and the method returns; nothing follows the
                            // switch, so no other work is skipped.
                            if (prim._f27c3_ == null || prim._f27c4_ == null) return;
                            // The count comes from _f27c3_ alone; _f27c4_ is indexed with the same
                            // i, so it must have at least as many entries.
                            int points = prim._f27c3_.Length;
                            if (points <= 1) return;
                            // Each consecutive pair is handled like a Line primitive: with points
                            // = 4 the loop runs for i = 0, 1, 2 and yields three segments. Shared
                            // interior vertices are offered twice, but the dictionary check keeps
                            // one copy.
                            for (int i = 0; i < points - 1; i++)
                            {
                                double X1 = prim._f27c3_[i];
                                double Y1 = prim._f27c4_[i];
                                double X2 = prim._f27c3_[i + 1];
                                double Y2 = prim._f27c4_[i + 1];
                                if (l != null)
                                {
                                    X1 += l.reference_x;
                                    Y1 += l.reference_y;
                                    X2 += l.reference_x;
                                    Y2 += l.reference_y;
                                }
                                if ((mode & _f2037_.Intersection) != 0)
                                {
                                    AddSegment(c, X1, Y1, X2, Y2, segments);
                                }
                                if ((mode & _f2037_.EndPoint) != 0)
                                {
                                    AddStaticCompPosition(c, X1, Y1, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, X2, Y2, xhashtable, yhashtable, static_comp_points);
                                }
                                if ((mode & (_f2037_.MidPoint | _f2037_.Center)) != 0)
                                {
                                    AddStaticCompPosition(c, (X1 + X2) / 2, (Y1 + Y2) / 2, xhashtable, yhashtable, static_comp_points);
                                }
                            }
                        }
                        break;
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Circle:
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Arc:
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Ellipse:
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e160_:
                        {
                            // For these shapes x1, y1 is the centre, so Center adds it directly.
                            if ((mode & _f2037_.Center) != 0)
                                AddStaticCompPosition(c, (double)x1, (double)y1, xhashtable, yhashtable, static_comp_points);

                            if ((mode & _f2037_.EndPoint) != 0)
                            {
                                PointD cp = _f21b9_(c, x1, y1, -5);
                                // Start and end points are added only when _f2c54_ matches neither
                                // the sweep (end minus _f21bf_) with 360 nor end with _f21bf_; a
                                // matching outline is treated as closed and has no ends.
                                if (!FTCompare._f2c54_(prim.end - prim._f21bf_, 360))
                                    if (!FTCompare._f2c54_(prim.end, prim._f21bf_))
                                    {
                                        // The scaled radii r1 times _f0_ and _f27b0_ times _f1_
                                        // are compared to choose _f2830_ or _f2827_ for locating
                                        // the ends; either way the returned offsets are added to
                                        // the centre in component space.
                                        if (FTCompare._f2c54_(prim.r1 * c.GraphProps._f0_, prim._f27b0_ * c.GraphProps._f1_))
                                        {
                                            PointD ps = prim._f2830_(prim._f21bf_, 1.0, 1.0);
                                            PointD pe = prim._f2830_(prim.end, 1.0, 1.0);
                                            AddStaticCompPosition(c, x1 + ps.X, y1 + ps.Y, xhashtable, yhashtable, static_comp_points);
                                            AddStaticCompPosition(c, x1 + pe.X, y1 + pe.Y, xhashtable, yhashtable, static_comp_points);
                                        }
                                        else
                                        {
                                            PointD ps = prim._f2827_(prim._f21bf_, 1.0, 1.0, true);
                                            PointD pe = prim._f2827_(prim.end, 1.0, 1.0, true);
                                            AddStaticCompPosition(c, x1 + ps.X, y1 + ps.Y, xhashtable, yhashtable, static_comp_points);
                                            AddStaticCompPosition(c, x1 + pe.X, y1 + pe.Y, xhashtable, yhashtable, static_comp_points);
                                        }
                                    }
                            }
                            // Only r1 and _f27b0_ set the quadrant offsets here; the start and end
                            // angles are not consulted, so open arcs still get all four points.
                            if ((mode & _f2037_.MidPoint) != 0)
                            {
                                // The four quadrant points use r1 horizontally and r2 vertically
                                // in component space. _f21b9_ applies zoom and rotation
                                // afterwards.
                                AddStaticCompPosition(c, (double)x1 + prim.r1, (double)y1, xhashtable, yhashtable, static_comp_points);
                                AddStaticCompPosition(c, (double)x1 - prim.r1, (double)y1, xhashtable, yhashtable, static_comp_points);
                                AddStaticCompPosition(c, (double)x1, (double)y1 + prim._f27b0_, xhashtable, yhashtable, static_comp_points);
                                AddStaticCompPosition(c, (double)x1, (double)y1 - prim._f27b0_, xhashtable, yhashtable, static_comp_points);
                            }
                            if ((mode & _f2037_.Intersection) != 0)
                            {
                                // For intersections the shape is built straight in global space
                                // around the mapped centre p, with radii multiplied by the
                                // per-axis factors, instead of through AddSegment.
                                FTComponent.ComponentGraphics._c12c_._s23_ line = default(FTComponent.ComponentGraphics._c12c_._s23_);
                                PointD p = _f21b9_(c, x1, y1, -5);
                                // Matching scaled radii give a circle or circular arc built from
                                // r1 alone; otherwise an ellipse uses both radii, turned by the
                                // primitive's _f27be_ plus the component rotation.
                                if (FTCompare._f2c54_(prim.r1 * c.GraphProps._f0_, prim._f27b0_ * c.GraphProps._f1_))
                                {
                                    // The closed test is the same one used for end points above,
                                    // so an outline either gets end snap points or is built
                                    // closed, never both.
                                    if (FTCompare._f2c54_(prim.end - prim._f21bf_, 360) == true || FTCompare._f2c54_(prim.end, prim._f21bf_) == true)
                                        line._f27cb_(p, prim.r1 * c.GraphProps._f0_, 1, Color.Black, Color.Black, LineStyle.STY_STDLINE, true);// closed circle                            
                                    else
                                        line._f27cd_(p, prim.r1 * c.GraphProps._f0_, prim._f21bf_, prim.end, 1, Color.Black, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE, true);
                                }
                                else
                                {
                                    if (FTCompare._f2c54_(prim.end - prim._f21bf_, 360) == true || FTCompare._f2c54_(prim.end, prim._f21bf_) == true)
                                        line._f27cc_(p, prim.r1 * c.GraphProps._f0_, prim._f27b0_ * c.GraphProps._f1_,
                                            prim._f27be_ + c.GraphProps.rotation,
                                            1, Color.Black, Color.Black, LineStyle.STY_STDLINE, true);// closed ellipse                                
                                    else
                                    {
                                        // For the elliptic arc, start and end angles pass through
                                        // _c1b1_._f310c_ with the absolute axis factors before
                                        // use; the circular arc above takes _f21bf_ and end
                                        // unchanged.
                                        double startAngle = _c1b1_._f310c_(prim._f21bf_, Math.Abs(c.GraphProps._f0_), Math.Abs(c.GraphProps._f1_));
                                        double endAngle = _c1b1_._f310c_(prim.end, Math.Abs(c.GraphProps._f0_), Math.Abs(c.GraphProps._f1_));
                                        line._f27ce_(p, prim.r1 * c.GraphProps._f0_, prim._f27b0_ * c.GraphProps._f1_, startAngle, endAngle, prim._f27be_ + c.GraphProps.rotation, 1, Color.Black, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE, true);
                                    }
                                }
                                // Exactly one shape is added, whichever branch built it.
                                segments.Add(line);
                            }
                        }
                        break;
                    // Rectangles and Text primitives are boxes with corners (x1, y1) and (x2, y2)
                    // in component space; rotation is applied per point later by _f21b9_, so the
                    // edges stay joined after rotation.
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Rectangle:
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text:
                        {
                            {
                                if ((mode & _f2037_.Intersection) != 0)
                                {
                                    // The edges run from (x1, y1) to (x1, y2) to (x2, y2) to (x2,
                                    // y1) and back to (x1, y1), closing the outline.
                                    AddSegment(c, x1, y1, x1, y2, segments);
                                    AddSegment(c, x1, y2, x2, y2, segments);
                                    AddSegment(c, x2, y2, x2, y1, segments);
                                    AddSegment(c, x2, y1, x1, y1, segments);
                                }
                                if ((mode & _f2037_.EndPoint) != 0)
                                {
                                    AddStaticCompPosition(c, x1, y1, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x2, y2, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x1, y2, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x2, y1, xhashtable, yhashtable, static_comp_points);
                                }
                                if ((mode & _f2037_.MidPoint) != 0)
                                {
                                    // Side midpoints: for corners (0, 0) and (10, 4) these are (5,
                                    // 0), (10, 2), (5, 4) and (0, 2).
                                    AddStaticCompPosition(c, (x1 + x2) / 2, y1, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x2, (y1 + y2) / 2, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, (x1 + x2) / 2, y2, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x1, (y1 + y2) / 2, xhashtable, yhashtable, static_comp_points);
                                }
                                // Center uses the mean of both corners, the same point as the
                                // middle of either diagonal.
                                if ((mode & _f2037_.Center) != 0)
                                    AddStaticCompPosition(c, (x1 + x2) / 2, (y1 + y2) / 2, xhashtable, yhashtable, static_comp_points);
                            }
                        }
                        break;
                    // _e15f_ primitives add no points and no segments.
                    case FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15f_:
                        break;
                }
            }
        }

    }
}
