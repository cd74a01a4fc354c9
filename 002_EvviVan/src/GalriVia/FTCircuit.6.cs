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
        private void AddEdgePoint(FTComponent comp, double x, double y, double cdx, double cdy, double ang,
                                ArrayList x_pts, ArrayList y_pts,
                                ref double xp, ref double yp, ref double fx, ref double fy)
        {
            // Zoom is applied before rotation, so a non-uniform zoom stretches along the
            // component's own axes. The cdx/cdy offsets are added after rotation, in drawing
            // space.
            double tmp_x = x * comp.GraphProps.zoom_factor_x;
            double tmp_y = y * comp.GraphProps.zoom_factor_y;
            double x_new = FTObject.Rotate(FTObject.XY.X, comp.GraphProps.rotation, tmp_x, tmp_y);
            double y_new = FTObject.Rotate(FTObject.XY.Y, comp.GraphProps.rotation, tmp_x, tmp_y);
            PointD edge_point = comp.GraphProps.origin + new SizeD((comp.GraphProps.extent.Width / 2.0) + cdx + x_new, (comp.GraphProps.extent.Height / 2.0) + cdy + y_new);

            // The created flag from the delegated call is not passed back to the caller.
            bool created = false;
            AddEdgePoint(edge_point, ang, ref fx, ref fy, ref xp, ref yp, ref created);
        }

        private void AddEdgePoint(FTComponent comp, double x, double y, double cdx, double cdy, PointD edge_point,
                                ArrayList x_pts, ArrayList y_pts,
                                ref double xp, ref double yp, ref double fx, ref double fy)
        {
            double tmp_x = x * comp.GraphProps.zoom_factor_x;
            double tmp_y = y * comp.GraphProps.zoom_factor_y;
            double x_new = FTObject.Rotate(FTObject.XY.X, comp.GraphProps.rotation, tmp_x, tmp_y);
            double y_new = FTObject.Rotate(FTObject.XY.Y, comp.GraphProps.rotation, tmp_x, tmp_y);
            // Same transform as the overload above. Here the target point is passed on instead of
            // an angle.
            PointD ep = comp.GraphProps.origin + new SizeD((comp.GraphProps.extent.Width / 2.0) + cdx + x_new, (comp.GraphProps.extent.Height / 2.0) + cdy + y_new);

            bool created = false;
            AddEdgePoint(ep, edge_point, ref fx, ref fy, ref xp, ref yp, ref created);
        }

        // convert x,y positions (in form component space) to global coords
        public static PointD ConvertPosition(FTComponent comp, double x, double y, double xy_offset)
        {
            double rx = x * comp.GraphProps.zoom_factor_x;
            double ry = y * comp.GraphProps.zoom_factor_y;

            double x_new = FTObject.Rotate(FTObject.XY.X, comp.GraphProps.rotation, rx, ry);
            double y_new = FTObject.Rotate(FTObject.XY.Y, comp.GraphProps.rotation, rx, ry);
            // Adding half the extent moves the component-centred coordinate to the origin corner,
            // and xy_offset shifts both axes equally. Example: extent 40x20, zoom 1, rotation 0,
            // input (-20,-10), offset -5 gives origin + (-5,-5).
            PointD global_pos = comp.GraphProps.origin + new SizeD(
                (comp.GraphProps.extent.Width / 2.0) + x_new + xy_offset, 
                (comp.GraphProps.extent.Height / 2.0) + y_new + xy_offset);

            return global_pos;
        }

        // add position
        private void AddStaticCompPosition(FTComponent comp, double x, double y, Dictionary<int, bool> xht, Dictionary<int, bool> yht, Dictionary<PointD, bool> static_comp_points)
        {
            // conv to global
            PointD p = ConvertPosition(comp, (double)x, (double)y, -5);// decrease by 5
            
            // keep tmp
            if (static_comp_points.ContainsKey(p)) return;
            // Points are deduplicated by exact PointD key before their coordinates reach the x/y
            // tables. Repeated vertices, like shared polyline ends, are stored once.
            static_comp_points.Add(p, true);

            // split x,y
            int nx = (int)(p.X * 10000);
            int ny = (int)(p.Y * 10000);
            // The x and y tables are filled separately because many distinct points share one x or
            // one y. Each table keeps every coordinate once, whatever point it came from.
            if (!xht.ContainsKey(nx)) xht.Add(nx, true);
            if (!yht.ContainsKey(ny)) yht.Add(ny, true);
        }


        // add segment
        private void AddSegment(FTComponent c, double x1, double y1, double x2, double y2, List<FTComponent.ComponentGraphics.Layer.Primitive> segments)
        {
            FTComponent.ComponentGraphics.Layer.Primitive line = default(FTComponent.ComponentGraphics.Layer.Primitive);

            // convert to global space
            PointD p = ConvertPosition(c, (double)x1, (double)y1, -5);// decrease by 5
            // Both ends get the same -5 offset as the snap points, so segments and snap points
            // share one coordinate frame.
            PointD q = ConvertPosition(c, (double)x2, (double)y2, -5);// decrease by 5

            // create new line
            line.AddLine(p, q, 1, Color.Black, LineStyle.STY_STDLINE, CapStyle.CAP_NONE, CapStyle.CAP_NONE);

            // add
            segments.Add(line);
        }

        // check each component and store the 
        // edge lists of each one in the edge lists structure
        private void FindIntersectAndEdgePointsInComp(FindIntersectionMode mode, Dictionary<int, bool> xhashtable, Dictionary<int, bool> yhashtable, Dictionary<PointD, bool> static_comp_points, List<FTComponent.ComponentGraphics.Layer.Primitive> segments, FTComponent c, FTComponent.ComponentGraphics.Layer l, FTComponent.ComponentGraphics.Layer.Primitive prim)
        {
            // check that object type is valid
            if (c.object_type == FTObject.ObjectType.Text || c.GraphProps.text_box != null)
            {
                // collect points for bounding region
                if ((mode & FindIntersectionMode.EndPoint) != 0)
                {
                    // handle rotated extents
                    AddStaticCompPosition(c, -c.GraphProps.extent.Width / 2.0, -c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                    // The four corners are given in component-centred coordinates, ±half the
                    // extent. Rotation is applied by ConvertPosition, so these follow a rotated
                    // text box.
                    AddStaticCompPosition(c, c.GraphProps.extent.Width / 2.0, c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                    AddStaticCompPosition(c, -c.GraphProps.extent.Width / 2.0, c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                    AddStaticCompPosition(c, c.GraphProps.extent.Width / 2.0, -c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                }
                if ((mode & FindIntersectionMode.MidPoint) != 0)
                {
                    // The midpoints of the left, right, bottom and top edges of the extent.
                    AddStaticCompPosition(c, -c.GraphProps.extent.Width / 2.0, 0, xhashtable, yhashtable, static_comp_points);
                    AddStaticCompPosition(c, c.GraphProps.extent.Width / 2.0, 0, xhashtable, yhashtable, static_comp_points);

                    AddStaticCompPosition(c, 0, c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                    AddStaticCompPosition(c, 0, -c.GraphProps.extent.Height / 2.0, xhashtable, yhashtable, static_comp_points);
                }
                if ((mode & FindIntersectionMode.Center) != 0)
                    AddStaticCompPosition(c, 0, 0, xhashtable, yhashtable, static_comp_points);
            }
            else
            {
                double x1 = prim.x1;
                double y1 = prim.y1;
                double x2 = prim.x2;
                double y2 = prim.y2;
                // The layer reference offset moves the primitive's stored coordinates into
                // component space. It is applied before any branch below uses x1..y2.
                if (l != null)
                {
                    x1 = x1 + l.reference_x;
                    y1 = y1 + l.reference_y;
                    x2 = x2 + l.reference_x;
                    y2 = y2 + l.reference_y;
                }

                switch (prim.primitive_type)
                {
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Line:
                        {
                            // line segment
                            if ((mode & FindIntersectionMode.Intersection) != 0)
                            {
                                AddSegment(c, x1, y1, x2, y2, segments);
                            }
                            if ((mode & FindIntersectionMode.EndPoint) != 0)
                            {
                                AddStaticCompPosition(c, x1, y1, xhashtable, yhashtable, static_comp_points);
                                AddStaticCompPosition(c, x2, y2, xhashtable, yhashtable, static_comp_points);
                            }
                            // A straight segment's centre is its midpoint, so either mode adds the
                            // same point.
                            if ((mode & (FindIntersectionMode.MidPoint | FindIntersectionMode.Center)) != 0)
                            {
                                AddStaticCompPosition(c, (x1 + x2) / 2, (y1 + y2) / 2, xhashtable, yhashtable, static_comp_points);
                            }
                        }
                        break;
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Polyline:
                        {
                            // A polyline with missing arrays or fewer than two points adds
                            // nothing. poly_y must be at least as long as poly_x, since only
                            // poly_x sets the count.
                            if (prim.poly_x == null || prim.poly_y == null) return;
                            int points = prim.poly_x.Length;
                            if (points <= 1) return;
                            for (int i = 0; i < points - 1; i++)
                            {
                                double X1 = prim.poly_x[i];
                                double Y1 = prim.poly_y[i];
                                double X2 = prim.poly_x[i + 1];
                                double Y2 = prim.poly_y[i + 1];
                                if ((mode & FindIntersectionMode.Intersection) != 0)
                                {
                                    AddSegment(c, X1, Y1, X2, Y2, segments);
                                }
                                if ((mode & FindIntersectionMode.EndPoint) != 0)
                                {
                                    // Interior vertices are reached twice, as the end of one edge
                                    // and the start of the next. AddStaticCompPosition keeps only
                                    // one copy.
                                    AddStaticCompPosition(c, X1, Y1, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, X2, Y2, xhashtable, yhashtable, static_comp_points);
                                }
                                if ((mode & (FindIntersectionMode.MidPoint | FindIntersectionMode.Center)) != 0)
                                {
                                    AddStaticCompPosition(c, (X1 + X2) / 2, (Y1 + Y2) / 2, xhashtable, yhashtable, static_comp_points);
                                }
                            }
                        }
                        break;
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Circle:
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Arc:
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Ellipse:
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Earc:
                        {
                            // For round primitives x1,y1 is the centre, so the centre snap point
                            // uses it directly.
                            if ((mode & FindIntersectionMode.Center) != 0)
                                AddStaticCompPosition(c, (double)x1, (double)y1, xhashtable, yhashtable, static_comp_points);

                            if ((mode & FindIntersectionMode.EndPoint) != 0)
                            {
                                PointD cp = ConvertPosition(c, x1, y1, -5);
                                // End points are added only for a partial arc. A span of 360 or
                                // equal start and end angles is a full shape and has no ends.
                                if (!FTCompare.IsEqual(prim.end - prim.start, 360))
                                    if (!FTCompare.IsEqual(prim.end, prim.start))
                                    {
                                        // The circle or ellipse formula is chosen by the radii
                                        // after zoom. A circle drawn with unequal x and y zoom is
                                        // therefore treated as an ellipse.
                                        if (FTCompare.IsEqual(prim.r1 * c.GraphProps.zoom_factor_x, prim.r2 * c.GraphProps.zoom_factor_y))
                                        {
                                            PointD ps = prim.CirclePointFromAngle(prim.start, 1.0, 1.0);
                                            PointD pe = prim.CirclePointFromAngle(prim.end, 1.0, 1.0);
                                            AddStaticCompPosition(c, x1 + ps.X, y1 + ps.Y, xhashtable, yhashtable, static_comp_points);
                                            AddStaticCompPosition(c, x1 + pe.X, y1 + pe.Y, xhashtable, yhashtable, static_comp_points);
                                        }
                                        else
                                        {
                                            PointD ps = prim.EllipsePointFromAngle(prim.start, 1.0, 1.0, true);
                                            PointD pe = prim.EllipsePointFromAngle(prim.end, 1.0, 1.0, true);
                                            AddStaticCompPosition(c, x1 + ps.X, y1 + ps.Y, xhashtable, yhashtable, static_comp_points);
                                            AddStaticCompPosition(c, x1 + pe.X, y1 + pe.Y, xhashtable, yhashtable, static_comp_points);
                                        }
                                    }
                            }
                            if ((mode & FindIntersectionMode.MidPoint) != 0)
                            {
                                // The four quadrant points use r1 horizontally and r2 vertically
                                // in component space. ConvertPosition applies zoom and rotation
                                // afterwards.
                                AddStaticCompPosition(c, (double)x1 + prim.r1, (double)y1, xhashtable, yhashtable, static_comp_points);
                                AddStaticCompPosition(c, (double)x1 - prim.r1, (double)y1, xhashtable, yhashtable, static_comp_points);
                                AddStaticCompPosition(c, (double)x1, (double)y1 + prim.r2, xhashtable, yhashtable, static_comp_points);
                                AddStaticCompPosition(c, (double)x1, (double)y1 - prim.r2, xhashtable, yhashtable, static_comp_points);
                            }
                            if ((mode & FindIntersectionMode.Intersection) != 0)
                            {
                                FTComponent.ComponentGraphics.Layer.Primitive line = default(FTComponent.ComponentGraphics.Layer.Primitive);
                                PointD p = ConvertPosition(c, x1, y1, -5);
                                // This uses the same full-shape rule as the end points: a 360 span
                                // or equal angles gives a closed circle or ellipse instead of an
                                // arc.
                                if (FTCompare.IsEqual(prim.r1 * c.GraphProps.zoom_factor_x, prim.r2 * c.GraphProps.zoom_factor_y))
                                {
                                    if (FTCompare.IsEqual(prim.end - prim.start, 360) == true || FTCompare.IsEqual(prim.end, prim.start) == true)
                                        line.AddCircle(p, prim.r1 * c.GraphProps.zoom_factor_x, 1, Color.Black, Color.Black, LineStyle.STY_STDLINE, true);// closed circle                            
                                    else
                                        line.AddArc(p, prim.r1 * c.GraphProps.zoom_factor_x, prim.start, prim.end, 1, Color.Black, Color.Black, LineStyle.STY_STDLINE, CapStyle.CAP_NONE, CapStyle.CAP_NONE, true);
                                }
                                else
                                {
                                    // The ellipse tilt is the primitive's own angle plus the
                                    // component rotation, so the shape stays aligned with the
                                    // drawn part.
                                    if (FTCompare.IsEqual(prim.end - prim.start, 360) == true || FTCompare.IsEqual(prim.end, prim.start) == true)
                                        line.AddEllipse(p, prim.r1 * c.GraphProps.zoom_factor_x, prim.r2 * c.GraphProps.zoom_factor_y,
                                            prim.angle + c.GraphProps.rotation,
                                            1, Color.Black, Color.Black, LineStyle.STY_STDLINE, true);// closed ellipse                                
                                    else
                                    {
                                        // The angles are converted with the magnitudes of the zoom
                                        // factors. The signs of the zoom factors reach only the
                                        // radii passed below.
                                        double startAngle = solver_maths.Angle(prim.start, Math.Abs(c.GraphProps.zoom_factor_x), Math.Abs(c.GraphProps.zoom_factor_y));
                                        double endAngle = solver_maths.Angle(prim.end, Math.Abs(c.GraphProps.zoom_factor_x), Math.Abs(c.GraphProps.zoom_factor_y));
                                        line.AddEllipseArc(p, prim.r1 * c.GraphProps.zoom_factor_x, prim.r2 * c.GraphProps.zoom_factor_y, startAngle, endAngle, prim.angle + c.GraphProps.rotation, 1, Color.Black, Color.Black, LineStyle.STY_STDLINE, CapStyle.CAP_NONE, CapStyle.CAP_NONE, true);
                                    }
                                }
                                segments.Add(line);
                            }
                        }
                        break;
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Rectangle:
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Text:
                        {
                            {
                                if ((mode & FindIntersectionMode.Intersection) != 0)
                                {
                                    // The rectangle is emitted as four edges in order around its
                                    // outline: left, top or bottom, right, then back. x1,y1 and
                                    // x2,y2 are opposite corners.
                                    AddSegment(c, x1, y1, x1, y2, segments);
                                    AddSegment(c, x1, y2, x2, y2, segments);
                                    AddSegment(c, x2, y2, x2, y1, segments);
                                    AddSegment(c, x2, y1, x1, y1, segments);
                                }
                                if ((mode & FindIntersectionMode.EndPoint) != 0)
                                {
                                    AddStaticCompPosition(c, x1, y1, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x2, y2, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x1, y2, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x2, y1, xhashtable, yhashtable, static_comp_points);
                                }
                                if ((mode & FindIntersectionMode.MidPoint) != 0)
                                {
                                    // These are the edge midpoints, one on each side, in order
                                    // around the rectangle.
                                    AddStaticCompPosition(c, (x1 + x2) / 2, y1, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x2, (y1 + y2) / 2, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, (x1 + x2) / 2, y2, xhashtable, yhashtable, static_comp_points);
                                    AddStaticCompPosition(c, x1, (y1 + y2) / 2, xhashtable, yhashtable, static_comp_points);
                                }
                                if ((mode & FindIntersectionMode.Center) != 0)
                                    AddStaticCompPosition(c, (x1 + x2) / 2, (y1 + y2) / 2, xhashtable, yhashtable, static_comp_points);
                            }
                        }
                        break;
                    // Images add no snap points and no intersection shapes.
                    case FTComponent.ComponentGraphics.Layer.Primitive.PrimitiveType.Image:
                        break;
                }
            }
        }

    }
}
