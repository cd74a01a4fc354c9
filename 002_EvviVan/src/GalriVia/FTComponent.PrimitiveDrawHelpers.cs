/*
 * Draws primitive shapes and text onto a GDI+ Graphics: polylines with fills, dashed segment ends
 * and caps, rectangles, gradients, ellipses, pies, arcs, images and strings. Most of the helpers
 * first turn a negative width or height into a positive one by moving the origin. The rectangle
 * and ellipse helpers then either pass integer coordinates to SharedResources._f252d_ when it is
 * set, or call the matching Graphics method inside a try that swallows exceptions. DrawPolyLine
 * transforms local points through line scale, line rotation, component scale and component
 * rotation about the pivot, then maps them to screen with zoom and offset; DrawSegmentEnd reuses
 * that mapping. DrawString uses _f27e8_ to measure per-character widths and a scale ratio, then
 * _f27ee_ to place the text whole or one character at a time. Several methods return at once when
 * _f2524_ is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GalriVia
{
	public partial class FTComponent : FTObject, System.Collections.IEnumerable  {
        public partial class ComponentGraphics
        {
            public partial class _c12c_
            {
                public partial struct _s23_
                {
                    /// <summary>
                    /// Renders a polyline given as parallel local coordinate arrays. It applies
                    /// line scale, line rotation, component scale and component rotation in that
                    /// order, maps the points to screen, fills when a fill color is given, strokes,
                    /// adds dash segment ends and draws end caps. pointsX and pointsY must have the
                    /// same length, and the cap step reads indices 0, 1, last and last-1, so it
                    /// needs at least two points.
                    /// </summary>
                    private static void DrawPolyLine(Graphics g, PointD ori_point, PointD ref_point, PointD pivot, double compScaleX, double compScaleY, double c_rotation, double zoom,
                        PointF offset, _c12f_ options, double lineScaleX, double lineScaleY, double lineRotation, double[] pointsX, double[] pointsY,
                        System.Drawing.Color color, System.Drawing.Color fillColor, double thickness, LineStyle style, _f2e9c_ startCap, _f2e9c_ endCap, double dashPhase)
                    {
                        // The working copies leave the caller's arrays unchanged; the cap angles
                        // later read the untouched pointsX and pointsY.
                        double[] xs = (double[])pointsX.Clone();
                        double[] ys = (double[])pointsY.Clone();

                        // Scaling runs only when (int)(lineScaleX * _f271d_) differs from 100. The
                        // cast truncates, so nearby scale values that truncate to 100 also skip
                        // the multiply.
                        if ((int)(lineScaleX * _f271d_) != 100)
                        {
                            for (int i = 0; i < xs.Length; i++) xs[i] *= lineScaleX;
                        }
                        if ((int)(lineScaleY * _f271d_) != 100)
                        {
                            for (int i = 0; i < ys.Length; i++) ys[i] *= lineScaleY;
                        }

                        // The same truncating test, against 0, decides whether the line rotation
                        // is applied.
                        if ((int)(lineRotation * _f271d_) != 0)
                        {
                            // The copies are needed because xs[i] is overwritten before ys[i] is
                            // computed; without them the y result would use the already rotated x.
                            double[] tx = (double[])xs.Clone();
                            double[] ty = (double[])ys.Clone();

                            for (int i = 0; i < tx.Length; i++)
                            {
                                // _f26ca_ is called with selector 1 for the new x and selector 0
                                // for the new y, both from the same unrotated pair.
                                xs[i] = FTObject._f26ca_(1, lineRotation, tx[i], ty[i]);
                                ys[i] = FTObject._f26ca_(0, lineRotation, tx[i], ty[i]);
                            }
                        }

                        // Component scaling works about the point ori_point + ref_point that the
                        // screen mapping later adds: add pivot, scale, subtract pivot. Example: x
                        // 10, pivot 5, scale 2 gives 15 * 2 - 5 = 25, and the screen step adds
                        // pivot back, so the offset from that base point goes from 15 to 30.
                        if ((int)(compScaleX * _f271d_) != 100)
                        {
                            for (int i = 0; i < xs.Length; i++)
                                xs[i] = (xs[i] + pivot.X) * compScaleX - pivot.X;
                        }
                        if ((int)(compScaleY * _f271d_) != 100)
                        {
                            for (int i = 0; i < ys.Length; i++)
                                ys[i] = (ys[i] + pivot.Y) * compScaleY - pivot.Y;
                        }

                        // Component rotation uses the same shift by pivot, so the points turn
                        // about that same base point; again the unrotated copies feed both
                        // coordinates.
                        if ((int)(c_rotation * _f271d_) != 0)
                        {
                            double[] tx = (double[])xs.Clone();
                            double[] ty = (double[])ys.Clone();

                            for (int i = 0; i < tx.Length; i++)
                            {
                                xs[i] = FTObject._f26ca_(1, c_rotation, tx[i] + pivot.X, ty[i] + pivot.Y) - pivot.X;
                                ys[i] = FTObject._f26ca_(0, c_rotation, tx[i] + pivot.X, ty[i] + pivot.Y) - pivot.Y;
                            }
                        }

                        // Screen coordinates are kept in separate arrays because xs and ys must
                        // stay in local units for DrawSegmentEnd.
                        double[] screenX = new double[xs.Length];
                        double[] screenY = new double[ys.Length];
                        for (int i = 0; i < xs.Length; i++)
                        {
                            // Local to screen mapping: add ori_point, ref_point and pivot,
                            // multiply by zoom, then add the pixel offset. DrawSegmentEnd repeats
                            // this formula, so a change here must be made there as well.
                            screenX[i] = (xs[i] + ori_point.X + ref_point.X + pivot.X) * zoom + offset.X;
                            screenY[i] = (ys[i] + ori_point.Y + ref_point.Y + pivot.Y) * zoom + offset.Y;
                        }


                        // The fill needs at least three points and a fillColor that _f2fe3_ does
                        // not match to Transparent.
                        if (!FTCompare._f2fe3_(fillColor, Color.Transparent) && xs.Length > 2)
                        {
                            System.Drawing.SolidBrush fillBrush = SharedResources._f25d9_(fillColor);
                            FillPolygon(g, fillBrush, screenX, screenY);
                        }
                        // The stroke runs when fill and line colors differ per _f2fe3_ or
                        // thickness is positive; a zero-thickness line whose color matches the
                        // fill shows only as the fill.
                        if (!FTCompare._f2fe3_(fillColor, color) || thickness > 0)
                        {
                            // The requested style is honored only when options._f2894_ is set;
                            // otherwise a continuous pen is requested.
                            Pen pen = SharedResources._f25d7_(zoom, color, thickness, options._f2894_ ? style : LineStyle.STY_CONTINUOUS);
                            // Dash phase only matters for custom dash patterns; a phase of 0
                            // leaves DashOffset as it is.
                            if (pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Custom && dashPhase != 0)
                            {
                                // patternLength is the sum of the pen's DashPattern entries, each
                                // cast to float first.
                                double patternLength = 0;
                                foreach (double d in pen.DashPattern)
                                {
                                    float f = (float)d;
                                    patternLength += f;
                                }
                                // The offset wraps into one pattern length. Example: pattern {3,
                                // 1} sums to 4, and dashPhase * options._f203b_ = 10 gives 10 % 4
                                // = 2.
                                double dashOffset = (float)(dashPhase * options._f203b_) % patternLength;

                                // If setting DashOffset fails, the error is ignored and the line
                                // is drawn without the phase.
                                try { pen.DashOffset = (float)dashOffset; } catch { }
                            }
                            try
                            {
                                // DrawLines joins screenX/screenY as consecutive points; any
                                // exception it raises is discarded.
                                DrawLines(g, pen, screenX, screenY);
                            }
                            catch
                            {
                            }
                            try
                            {
                                // DashOffset goes back to 0 after drawing so the pen object leaves
                                // this call without this line's phase.
                                if (pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Custom) pen.DashOffset = 0;
                            }
                            catch { }
                            // This test uses style itself, not the options-filtered style, so
                            // STY_DASH lines get segment ends even when the pen was requested as
                            // continuous.
                            if (style == LineStyle.STY_DASH)
                            {
                                // Each consecutive pair of local points is one segment;
                                // DrawSegmentEnd draws its last 3 local units with the same pen.
                                for (int i = 1; i < xs.Length; i++)
                                {
                                    double fromX = xs[i - 1];
                                    double toX = xs[i];
                                    double fromY = ys[i - 1];
                                    double toY = ys[i];
                                    DrawSegmentEnd(g, ref ori_point, ref ref_point, ref pivot, zoom, ref offset, pen, fromX, fromY, toX, toY);
                                }
                            }
                        }

                        // End caps are drawn only when options._f2895_ is set and at least one cap
                        // is not CAP_NONE.
                        if (options._f2895_)
                        {
                            if (startCap != _f2e9c_.CAP_NONE || endCap != _f2e9c_.CAP_NONE)
                            {
                                // A second pen is requested with the same zoom, color, thickness
                                // and style filter as the stroke pen.
                                Pen pen = SharedResources._f25d7_(zoom, color, thickness, options._f2894_ ? style : LineStyle.STY_CONTINUOUS);

                                // Cap positions come from the transformed screen points; endY
                                // indexes by ys.Length - 1, which equals last because xs and ys
                                // have equal length.
                                int last = xs.Length - 1;
                                double startX = screenX[0];
                                double startY = screenY[0];
                                double endX = screenX[last];
                                double endY = screenY[ys.Length - 1];

                                // The end angle, in degrees, is the direction of the final segment
                                // in the untransformed points, negated. Example: (0,0) to (10,10)
                                // gives atan2(10,10) = 45, so -45. When _f2c54_ finds the two x
                                // values equal, it is set directly to -90 if y increases and to 90
                                // otherwise.
                                double endAngle = 0;
                                if (FTCompare._f2c54_(pointsX[last - 1], pointsX[last]))
                                    endAngle = pointsY[last - 1] < pointsY[last] ? -90 : 90;
                                else
                                    endAngle = -Math.Atan2(pointsY[last] - pointsY[last - 1], pointsX[last] - pointsX[last - 1]) * 180.0 / Math.PI;

                                // The start angle follows the same rule for the first segment,
                                // from point 0 toward point 1.
                                double startAngle = 0;
                                if (FTCompare._f2c54_(pointsX[0], pointsX[1]))
                                    startAngle = pointsY[0] < pointsY[1] ? -90 : 90;
                                else
                                    startAngle = -Math.Atan2(pointsY[1] - pointsY[0], pointsX[1] - pointsX[0]) * 180.0 / Math.PI;

                                // The caps receive the line scales and the zoom unchanged; both
                                // rotations are passed separately to _f15c5_.
                                double capScaleX = lineScaleX;
                                double capScaleY = lineScaleY;
                                double capZoom = zoom;

                                // The thickness argument is thickness / zoom clamped at 0 when
                                // options._f2893_ is set, otherwise 0. The boolean true marks this
                                // as the start cap; the end cap call passes false.
                                if (startCap != _f2e9c_.CAP_NONE)
                                    _f15c5_(g, pen, color, new PointD(startX, startY), startCap,
                                        compScaleX, compScaleY, capScaleX, capScaleY, options._f2893_ ? Math.Max(0, thickness / capZoom) : 0, capZoom,
                                        startAngle, c_rotation, lineRotation, true, options._f289a_, options._f1ddc_);
                                if (endCap != _f2e9c_.CAP_NONE)
                                    _f15c5_(g, pen, color, new PointD(endX, endY), endCap,
                                        compScaleX, compScaleY, capScaleX, capScaleY, options._f2893_ ? Math.Max(0, thickness / capZoom) : 0, capZoom,
                                        endAngle, c_rotation, lineRotation, false, options._f289a_, options._f1ddc_);
                            }
                        }
                    }

                    /// <summary>
                    /// Draws the last 3 local units of one segment, from a point 3 units back along
                    /// it to its end, using the same local-to-screen mapping as DrawPolyLine. The
                    /// ref parameters are only read.
                    /// </summary>
                    private static void DrawSegmentEnd(Graphics g, ref PointD ori_point, ref PointD ref_point, ref PointD pivot, double zoom, ref PointF offset, Pen pen, double fromX, double fromY, double toX, double toY)
                    {
                        // Segments whose endpoints give _f2fec_ of 3 or less get no end piece.
                        if (FTCompare._f2fec_(new PointD(fromX, fromY), new PointD(toX, toY)) <= 3)
                            return;

                        double startX, startY;
                        // For a vertical segment (x values equal per _f2c54_), the start point
                        // sits 3 units back along y, toward fromY.
                        if (FTCompare._f2c54_(toX, fromX))
                        {
                            startX = toX;
                            startY = toY + (fromY < toY ? -3 : 3);
                        }
                        else
                            if (!FTCompare._f2c54_(toY, fromY))
                            {
                                // For a sloped segment, dx = sqrt(9 / (1 + slope²)) makes the
                                // piece exactly 3 long. Example: (0,0) to (4,3), slope 0.75, dx =
                                // sqrt(9 / 1.5625) = 2.4, start (1.6, 1.2), and the distance to
                                // (4,3) is sqrt(2.4² + 1.8²) = 3.
                                double slope = (toY - fromY) / (toX - fromX);
                                if (fromX < toX) startX = toX - Math.Sqrt(3 * 3 / (1 + slope * slope));
                                else startX = toX + Math.Sqrt(3 * 3 / (1 + slope * slope));
                                startY = toY + slope * (startX - toX);
                            }
                            else
                            {
                                // For a horizontal segment, the start is 3 units back along x,
                                // toward fromX.
                                startX = toX + (fromX < toX ? -3 : 3);
                                startY = toY;
                            }

                        // Both points go through the same mapping as screenX/screenY, so the piece
                        // lies on the drawn segment.
                        DrawLine(g, pen, (startX + ori_point.X + ref_point.X + pivot.X) * zoom + offset.X, (startY + ori_point.Y + ref_point.Y + pivot.Y) * zoom + offset.Y,
                            (toX + ori_point.X + ref_point.X + pivot.X) * zoom + offset.X, (toY + ori_point.Y + ref_point.Y + pivot.Y) * zoom + offset.Y);

                        return;
                    }

                    /// <summary>
                    /// Draws an image file scaled into a rectangle. A negative size is made
                    /// positive by moving the origin, so the same area is covered. Example: x 50,
                    /// width -20 becomes x 30, width 20.
                    /// </summary>
                    public static void DrawImage(Graphics e, double x, double y, double width, double height, string file)
                    {
                        if (width < 0)
                        {
                            x += width;
                            width = -width;
                        }
                        if (height < 0)
                        {
                            y += height;
                            height = -height;
                        }

                        try
                        {
                            // The file is loaded on every call and disposed right after drawing. A
                            // missing or unreadable file, or a draw failure, is ignored and
                            // nothing is drawn.
                            using (Image image = Image.FromFile(file))
                                e.DrawImage(image, (float)x, (float)y, (float)width, (float)height);
                        }
                        catch
                        {
                        }
                    }

                    /// <summary>
                    /// Outlines a rectangle after normalizing negative sizes.
                    /// </summary>
                    public static void DrawRectangle(Graphics e, System.Drawing.Pen pen, double x, double y, double width, double height)
                    {
                        if (width < 0)
                        {
                            x += width;
                            width = -width;
                        }
                        if (height < 0)
                        {
                            y += height;
                            height = -height;
                        }

                        // With SharedResources._f252d_ set, the rectangle goes there as rounded
                        // left, top, right and bottom integers. Positive sizes below 1 are raised
                        // to 1 first. Example: x 0.4, width 0.3 becomes width 1, giving left 0 and
                        // right round(1.4) = 1.
                        if (SharedResources._f252d_ != null)
                        {
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;
                            SharedResources._f252d_._f27c9_(pen, (int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(x + width), (int)Math.Round(y + height));
                        }
                        else
                            try
                            {
                                // This path rounds the position and the size separately, not the
                                // right and bottom edges, so the two paths can differ by a pixel.
                                e.DrawRectangle(pen, (float)Math.Round(x) + 0, (float)Math.Round(y) + 0, (float)(Math.Round(width) + 0), (float)(Math.Round(height) + 0));
                            }
                            catch
                            {
                            }
                    }

                    /// <summary>
                    /// Overload that unpacks a RectangleD into the numeric form.
                    /// </summary>
                    public static void DrawRectangle(Graphics e, System.Drawing.Pen pen, RectangleD rect)
                    {
                        DrawRectangle(e, pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }

                    /// <summary>
                    /// Overload that unpacks a RectangleD for fills, using Left and Top.
                    /// </summary>
                    public static void FillRectangle(Graphics e, System.Drawing.SolidBrush _f3a0_, RectangleD r)
                    {
                        FillRectangle(e, _f3a0_, r.Left, r.Top, r.Width, r.Height);
                    }
                    /// <summary>
                    /// Fills a rectangle; negative sizes are normalized first.
                    /// </summary>
                    public static void FillRectangle(Graphics e, System.Drawing.SolidBrush _f3a0_, double x, double y, double width, double height)
                    {
                        if (width < 0) { x += width; width = -width; }
                        if (height < 0) { y += height; height = -height; }

                        // Forwarded fills also carry e.Transform, so _f252d_._f2b8e_ receives the
                        // current Graphics transform along with the rounded corners.
                        if (SharedResources._f252d_ != null)
                        {
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;
                            SharedResources._f252d_._f2b8e_(_f3a0_, (int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(x + width), (int)Math.Round(y + height), e.Transform);
                        }
                        else
                            try
                            {
                                // This path fills with unrounded float values, unlike the
                                // DrawRectangle path.
                                e.FillRectangle(_f3a0_, (float)x, (float)y, (float)width, (float)height);
                            }
                            catch
                            {
                            }
                    }

                    /// <summary>
                    /// Fills a rectangle with a two-color linear gradient in the given
                    /// LinearGradientMode, normalizing negative sizes first.
                    /// </summary>
                    public static void _f27e6_(Graphics e, Color fill_col1, Color fill_col2, LinearGradientMode mode, double x, double y, double width, double height)
                    {
                        if (width < 0) { x += width; width = -width; }
                        if (height < 0) { y += height; height = -height; }

                        if (SharedResources._f252d_ != null)
                        {
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;
                            // Forwarded the same way as FillRectangle, with both colors and the
                            // mode.
                            SharedResources._f252d_._f2b8c_(fill_col1, fill_col2, mode, (int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(x + width), (int)Math.Round(y + height), e.Transform);
                        }
                        else
                            try
                            {
                                // Here every size below 1, including 0, becomes 1.
                                // LinearGradientBrush throws on a rectangle with zero width or
                                // height, and that exception would otherwise be swallowed with
                                // nothing drawn.
                                if (width < 1) width = 1;
                                if (height < 1) height = 1;

                                // The brush is built on bounds converted by ToRectangle, while the
                                // fill uses the float values.
                                RectangleD bounds = new RectangleD(x, y, width, height);
                                using (System.Drawing.Drawing2D.LinearGradientBrush brush = 
                                    new System.Drawing.Drawing2D.LinearGradientBrush(bounds.ToRectangle(), fill_col1, fill_col2, mode))
                                    e.FillRectangle(brush, (float)x, (float)y, (float)width, (float)height);
                            }
                            catch
                            {
                            }
                    }

                    /// <summary>
                    /// Fills a polygon with a two-color gradient at an angle of -(rotation + p_rot)
                    /// degrees, spread over the polygon's axis-aligned bounding box.
                    /// </summary>
                    public static void _f27e7_(Graphics e, Color fill_col1, Color fill_col2,
                        PointF[] points,
                        double p_rot, double rotation)
                    {
                        try{
                            // The minimums start at float.MaxValue and the maximums at
                            // float.MinValue, so the first point sets all four.
                            float minx = float.MaxValue;
                            float miny = float.MaxValue;
							float maxx = float.MinValue;
                            float maxy = float.MinValue;
							PointD[] pts = new PointD[points.Length];
							int index = 0;
                            foreach(PointF p in points) {
								pts[index++] = new PointD(p);
								if(p.X < minx) minx = p.X;
								if(p.Y < miny) miny = p.Y;
								if(p.X > maxx) maxx = p.X;
								if(p.Y > maxy) maxy = p.Y;
							}
						    // The bounds come from the extreme coordinates. Example: points (2,5),
						    // (8,1), (4,9) give x 2, y 1, width 6, height 8.
						    RectangleD bounds = new RectangleD(minx, miny, maxx - minx, maxy - miny);
							rotation += p_rot;
	
							// With _f252d_ set, the points, bounds and negated angle go to
							// _f2b90_; otherwise a GDI+ LinearGradientBrush at that angle fills
							// the polygon. Any exception is swallowed.
							if(SharedResources._f252d_ != null) {
								SharedResources._f252d_._f2b90_(fill_col1, fill_col2, points, bounds, -rotation);
							}
							else
								using(System.Drawing.Drawing2D.LinearGradientBrush brush = 
                                    new System.Drawing.Drawing2D.LinearGradientBrush(bounds.ToRectangle(), 
                                          fill_col1, fill_col2, (float)-rotation))
									e.FillPolygon(brush, points);
						}
						catch
						{
						}
                    }

                    /// <summary>
                    /// Outlines the ellipse inside a bounding box after normalizing negative sizes;
                    /// it returns at once when _f2524_ is set.
                    /// </summary>
                    public static void DrawEllipse(Graphics e, System.Drawing.Pen pen, double x, double y, double width, double height)
                    {
                        if (_f2524_) return;

                        if (width < 0)
                        {
                            x += width;
                            width = -width;
                        }
                        if (height < 0)
                        {
                            y += height;
                            height = -height;
                        }

                        if (SharedResources._f252d_ != null)
                        {
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;
                            // x * 0 + width reduces to width, so unlike the rectangle calls,
                            // _f27cc_ receives the size rather than the right and bottom edges.
                            // Sub-1 sizes are still raised to 1 first.
                            SharedResources._f252d_._f27cc_(pen, (int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(x * 0 + width), (int)Math.Round(y * 0 + height));
                        }
                        else
                            try
                            {
                                e.DrawEllipse(pen, (float)x, (float)y, (float)width, (float)height);
                            }
                            catch
                            {
                            }
                    }

                    /// <summary>
                    /// Draws an ellipse as a closed polyline centered on (x, y) with radii rx and
                    /// ry, using SharedResources._f253c_ segments.
                    /// </summary>
                    public static void DrawEllipse(Graphics e, System.Drawing.Pen pen, double x, double y, double rx, double ry, double _f860_, double l_rot, double c_scal_x, double c_scal_y, double l_scal_x, double l_scal_y)
                    {
                        if (_f2524_) return;

                        int segments = SharedResources._f253c_;
                        // The points sit at equal angle steps. Example: 4 segments give 90° steps
                        // and the points (x+rx, y), (x, y+ry), (x-rx, y), (x, y-ry).
                        double angle_step = 2 * Math.PI / segments;
                        // One extra slot holds a copy of the first point so DrawLines closes the
                        // outline.
                        PointF[] points = new PointF[segments + 1];

                        double angle = 0;
                        for (int i = 0; i < segments; i++)
                        {
                            points[i].X = (float)(x + rx * Math.Cos(angle));
                            points[i].Y = (float)(y + ry * Math.Sin(angle));
                            angle += angle_step;
                        }
                        points[segments] = points[0];

                        try
                        {
                            e.DrawLines(pen, points);
                        }
                        catch
                        {
                        }
                    }

                    /// <summary>
                    /// Fills the ellipse inside a bounding box. Negative sizes are normalized and
                    /// sub-1 sizes raised to 1 on the forwarded path, which again receives width
                    /// and height rather than edges.
                    /// </summary>
                    public static void FillEllipse(Graphics e, System.Drawing.SolidBrush _f3a0_, double x, double y, double width, double height)
                    {
                        if (_f2524_) return;

                        if (width < 0) { x += width; width = -width; }
                        if (height < 0) { y += height; height = -height; }

                        if (SharedResources._f252d_ != null)
                        {
                            if (width > 0 && width < 1) width = 1;
                            if (height > 0 && height < 1) height = 1;
                            SharedResources._f252d_._f2b95_(_f3a0_, (int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(x * 0 + width), (int)Math.Round(y * 0 + height));
                        }
                        else
                            try
                            {
                                e.FillEllipse(_f3a0_, (float)x, (float)y, (float)width, (float)height);
                            }
                            catch
                            {
                            }
                    }

                    /// <summary>
                    /// Fills a pie slice, passing _f3da5_ and _f3da6_ to Graphics.FillPie as start
                    /// and sweep angles in degrees. Start values of 360 or more are first reduced
                    /// below 360.
                    /// </summary>
                    public static void FillPie(Graphics e, System.Drawing.Brush _f3a0_, double x, double y, double width, double height, double _f3da5_, double _f3da6_)
                    {
                        if (_f2524_) return;

                        while (_f3da5_ >= 360) _f3da5_ -= 360;
                        // A negative width mirrors the slice left to right: the box is normalized,
                        // the sweep reverses and the start becomes 180 minus the start. Example:
                        // start 30, sweep 60 becomes start 150, sweep -60, covering 90 to 150, the
                        // mirror of 30 to 90.
                        if (width < 0)
                        {
                            x += width;
                            width = -width;
                            _f3da6_ = -_f3da6_;
                            _f3da5_ = 180 - _f3da5_;
                            while (_f3da5_ < 0) _f3da5_ += 360;
                        }
                        // A negative height mirrors top to bottom: the sweep reverses again and
                        // the start becomes 360 minus the start, wrapped back to 0 or above. With
                        // both sizes negative, both flips apply and the sweep sign returns to its
                        // original.
                        if (height < 0)
                        {
                            y += height;
                            height = -height;
                            _f3da6_ = -_f3da6_;
                            _f3da5_ = 360 - _f3da5_;
                            while (_f3da5_ < 0) _f3da5_ += 360;
                        }

                        try
                        {
                            e.FillPie(_f3a0_, (float)x, (float)y, (float)width, (float)height, (float)_f3da5_, (float)_f3da6_);
                        }
                        catch
                        {
                        }
                    }

	                /// <summary>
	                /// Outlines an arc with the same angle reduction and mirroring rules as
	                /// FillPie.
	                /// </summary>
	                public static void DrawArc(Graphics e, System.Drawing.Pen pen, double x, double y, double width, double height, double _f3da5_, double _f3da6_)
                    {
                        if (_f2524_) return;

                        while (_f3da5_ >= 360) _f3da5_ -= 360;
                        if (width < 0)
                        {
                            x += width;
                            width = -width;
                            _f3da6_ = -_f3da6_;
                            _f3da5_ = 180 - _f3da5_;
                            while (_f3da5_ < 0) _f3da5_ += 360;
                        }
                        if (height < 0)
                        {
                            y += height;
                            height = -height;
                            _f3da6_ = -_f3da6_;
                            _f3da5_ = 360 - _f3da5_;
                            while (_f3da5_ < 0) _f3da5_ += 360;
                        }

                        try
                        {
                            e.DrawArc(pen, (float)x, (float)y, (float)width, (float)height, (float)_f3da5_, (float)_f3da6_);
                        }
                        catch
                        {
                        }
                    }

                    /// <summary>
                    /// Measures text for per-character placement and returns a horizontal scale
                    /// ratio. A character's advance is taken as half the difference between
                    /// measuring it four times and twice, which cancels the fixed padding
                    /// MeasureString adds. Example: twice 30, four times 50 gives 10. The outer
                    /// edge character is measured alone instead, and that width pw is left out of
                    /// the ratio.
                    /// </summary>
                    private static double _f27e8_(Graphics e, double w, _f273a_ alignment,
                        string text, 
                        System.Drawing.Font drawFont, System.Drawing.StringFormat stringFormat, 
                        System.Drawing.SizeF layoutSize, double hScale, out double[] charWidths)
                    {
                        int length = text.Length;

                        double width = 0;
                        double pw = 0;

                        charWidths = new double[length];

                        // calculate the total width of the text
                        // based on drawing each character twice as drawing with more than one space should be the right scale
                        int first = 0;
                        int end = length - 1;
                        // Which indices get the doubled measurement depends on alignment: Left
                        // covers 0 to length-2, Right 1 to length-1, Center every index.
                        if (alignment == _f273a_.Right) { first++; end++; }
                        else if (alignment == _f273a_.Center) end++;
                        for (int i = first; i < end; i++)
                        {
                            string ch = text.Substring(i, 1);
                            string twice = ch + ch;
                            string fourTimes = twice + twice;
                            System.Drawing.SizeF twiceSize = e.MeasureString(twice, drawFont, layoutSize, stringFormat);
                            System.Drawing.SizeF fourTimesSize = e.MeasureString(fourTimes, drawFont, layoutSize, stringFormat);
                            double charWidth = (fourTimesSize.Width - twiceSize.Width) / 2;
                            width += charWidth;
                            charWidths[i] = charWidth;
                        }

                        System.Drawing.SizeF size;
                        try
                        {
                            // Left measures the last character alone and stores that width; Right
                            // does the same for the first character.
                            if (alignment == _f273a_.Left)
                            {
                                size = e.MeasureString(text.Substring(length - 1, 1), drawFont, layoutSize, stringFormat);
                                pw = charWidths[length - 1] = size.Width;
                            }
                            else
                                if (alignment == _f273a_.Right)
                            {
                                size = e.MeasureString(text.Substring(0, 1), drawFont, layoutSize, stringFormat);
                                pw = charWidths[0] = size.Width;
                            }
                            else
                            {
                                // Center measures both end characters alone. It removes half of
                                // their doubled widths from the total, uses the mean of their
                                // single widths as pw, and moves each end's entry halfway toward
                                // its single width. The length > 1 test keeps a one-character
                                // string from adjusting the same entry twice.
                                size = e.MeasureString(text.Substring(0, 1), drawFont, layoutSize, stringFormat);
                                double firstWidth = size.Width;
                                size = e.MeasureString(text.Substring(length - 1, 1), drawFont, layoutSize, stringFormat);
                                double lastWidth = size.Width;
                                width -= (charWidths[0] + charWidths[length - 1]) / 2;
                                pw = (firstWidth + lastWidth) / 2;
                                charWidths[0] += (firstWidth - charWidths[0]) / 2;
                                if (length > 1) charWidths[length - 1] += (lastWidth - charWidths[length - 1]) / 2;
                            }
                        }
                        catch
                        {
                            // Empty text ends here, because Substring throws, leaving pw 0.
                            pw = 0;
                        }
                        width += pw;

                        // innerWidth is the sum of the doubled measurements after the center
                        // adjustment.
                        double innerWidth = width - pw;
                        // When _f2fe1_ reports innerWidth as zero, |hScale| is returned instead of
                        // dividing.
                        if (FTCompare._f2fe1_(innerWidth))
                            return Math.Abs(hScale);

                        // The result is the target width less pw, over the measured inner width,
                        // divided by |hScale|. Example: w 100, pw 12, inner 80, hScale 1 gives 88
                        // / 80 = 1.1.
                        return (Math.Abs(w) - pw) / innerWidth / Math.Abs(hScale);
                    }

                    /// <summary>
                    /// Draws text at (x1, y1), either whole or one character at a time, using the
                    /// charWidths from _f27e8_ and spreading the gap between measured and target
                    /// width evenly. Exceptions, including those from empty text, are discarded.
                    /// </summary>
                    private static void _f27ee_(Graphics e, System.Drawing.SolidBrush brush, 
                        double x1, double y1, double w, _f273a_ alignment, string text, 
                        System.Drawing.Font drawFont, System.Drawing.StringFormat stringFormat, double[] charWidths, 
                        double scale)
                    {
                        try
                        {
                            // Fonts smaller than 0.1 draw nothing.
                            if (drawFont.Size < 0.1) return;
                            int length = text.Length;

                            double x = x1;
                            double width = charWidths[0];
                            for (int i = 1; i < length; i++) width += charWidths[i];

                            // d_adjust shares the excess width over length + 1 gaps and is
                            // subtracted from each advance. Example: widths summing to 110, w 100
                            // and 9 characters give 10 / 10 = 1 per step.
                            double d_adjust = (width - w) / (length + 1);

                            // When the total correction is under one unit, or the text has any
                            // right-to-left character, the string is drawn in a single call with
                            // no per-character placement.
                            if (Math.Abs(d_adjust * length) < 1 || text.IsAnyCharacterRightToLeft())
                            {
                                // Each draw goes to _f252d_.AddText with the current transform
                                // when that object is set, otherwise to Graphics.DrawString.
                                if (SharedResources._f252d_ != null)
                                    SharedResources._f252d_.AddText(text, drawFont, brush,
                                        (float)x, (float)y1,
                                        stringFormat, e.Transform);
                                else
                                    e.DrawString(text, drawFont, brush, (float)x, (float)y1, stringFormat);
                            }
                            else
                                if (alignment == _f273a_.Left)
                                {
                                    for (int i = 0; i < length; i++)
                                    {
                                        if (SharedResources._f252d_ != null)
                                            SharedResources._f252d_.AddText(text.Substring(i, 1), drawFont, brush,
                                                (float)x, (float)y1,
                                                stringFormat, e.Transform);
                                        else
                                            e.DrawString(text.Substring(i, 1), drawFont, brush, (float)x, (float)y1, stringFormat);
                                        // Left alignment walks forward from x1.
                                        x += charWidths[i] - d_adjust;
                                    }
                                }
                                else
                                    if (alignment == _f273a_.Right)
                                    {
                                        // Right alignment starts at x1 with the last character and
                                        // steps left.
                                        for (int i = length - 1; i >= 0; i--)
                                        {
                                            if (SharedResources._f252d_ != null)
                                                SharedResources._f252d_.AddText(text.Substring(i, 1), drawFont, brush,
                                                    (float)x, (float)y1,
                                                    stringFormat, e.Transform);
                                            else
                                                e.DrawString(text.Substring(i, 1), drawFont, brush, (float)x, (float)y1, stringFormat);
                                            x -= charWidths[i] - d_adjust;
                                        }
                                    }
                                    else
                                    {
                                        // Center alignment moves the start left by half the scaled
                                        // total width, less half the first character's scaled
                                        // width. It then advances center to center by the mean of
                                        // neighboring widths minus d_adjust. scale is used only
                                        // here.
                                        x -= Math.Abs(width * scale) / 2 - charWidths[0] / 2 * scale;
                                        for (int i = 0; i < length; i++)
                                        {
                                            if (SharedResources._f252d_ != null)
                                                SharedResources._f252d_.AddText(text.Substring(i, 1), drawFont, brush,
                                                    (float)x, (float)y1,
                                                    stringFormat, e.Transform);
                                            else
                                                e.DrawString(text.Substring(i, 1), drawFont, brush, (float)x, (float)y1, stringFormat);
                                            if (i < length - 1)
                                                x += (charWidths[i] + charWidths[i + 1]) / 2 - d_adjust;
                                        }
                                    }
                        }
                        catch
                        {
                        }
                    }

                    /// <summary>
                    /// Draws text for a box of w by h at (x1, y1), with the alignment enums mapped
                    /// onto a StringFormat. Box text is shrunk or cut with "..." until it fits.
                    /// Other text is placed per character by _f27e8_ and _f27ee_, under a transform
                    /// that handles sign flips and SharedResources._f253f_ spacing. Every exception
                    /// is swallowed.
                    /// </summary>
                    public static void DrawString(Graphics e, System.Drawing.Drawing2D.Matrix myMatrix, System.Drawing.SolidBrush _f3a0_,
                        double x1, double y1, 
                        double w, double h, string font_name, double height, _f273a_ _f278c_, _f273b_ _f278d_, System.Drawing.FontStyle attribs, string text, bool is_boxtext, bool ldots)
                    {
                        if (_f2524_) return;

                        // A zero height, width or box height per _f2c54_, or null text, draws
                        // nothing.
                        if (FTCompare._f2c54_(height, 0) || FTCompare._f2c54_(w, 0) || FTCompare._f2c54_(h, 0)) return;
                        if (text == null) return;

                        float vScale = 1;
                        // A negative height means flipped text: the font uses the positive size,
                        // and vScale -1 mirrors the text vertically through the transform below.
                        if (height < 0)
                        {
                            height = -height;
                            vScale = -1;
                        }

                        try
                        {
                            // The font comes from SharedResources._f25d3_ at the requested height;
                            // a new StringFormat is made on each call.
                            System.Drawing.Font drawFont = SharedResources._f25d3_(e, font_name, height, attribs);
                            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();

                            // right to left (عربى / עברית)
                            if (text.IsAnyCharacterRightToLeft())
                                stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;

                            // Values other than Left/Right, or Top/Bottom, map to Center.
                            if (_f278c_ == _f273a_.Left) stringFormat.Alignment = System.Drawing.StringAlignment.Near;
                            else if (_f278c_ == _f273a_.Right) stringFormat.Alignment = System.Drawing.StringAlignment.Far;
                            else stringFormat.Alignment = System.Drawing.StringAlignment.Center;

                            if (_f278d_ == _f273b_.Top) stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
                            else if (_f278d_ == _f273b_.Bottom) stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
                            else stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;

                            // Box text fits by a loop. Without ldots, the font drops by 0.5 per
                            // pass until the text fits both w and h, or the font size is 0.5 or
                            // less. With ldots, text that is too tall shrinks the font the same
                            // way, and text that is too wide loses its last four characters, which
                            // are replaced by "...".
                            if (is_boxtext)
                            {
                                double f = drawFont.Size;
                                // The layout area is ten times the box, so wrapping during
                                // measurement happens at ten times the box width.
                                System.Drawing.SizeF layoutSize = new System.Drawing.SizeF((float)Math.Abs(w) * 10, (float)Math.Abs(h) * 10);
                                while (true)
                                {
                                    System.Drawing.SizeF textSize = e.MeasureString(text, drawFont, layoutSize, stringFormat);
                                    if (ldots == false)
                                    {
                                        if (textSize.Width <= w && textSize.Height <= h || drawFont.Size <= 0.5)
                                            break;

                                        f -= 0.5;
                                        drawFont = SharedResources._f25d3_(e, font_name, f, attribs);
                                    }
                                    else
                                    {
                                        if (textSize.Height > h)
                                        {
                                            if (drawFont.Size <= 0.5)
                                                break;

                                            f -= 0.5;
                                            drawFont = SharedResources._f25d3_(e, font_name, f, attribs);
                                        }
                                        else
                                        {
                                            if (text == null || text.Length < 4 || !(textSize.Width > w))
                                                break;

                                            // Each pass removes one net character. Example:
                                            // "ABCDEFGH" becomes "ABCD...", then "ABC...",
                                            // "AB...", "A...", "...", and then stops because fewer
                                            // than four characters remain.
                                            text = text.Remove(text.Length - 4) + "...";
                                        }
                                    }
                                }
                                // Box text is drawn in the rounded rectangle with the final font
                                // and text, directly on Graphics and not through _f252d_.
                                e.DrawString(text, drawFont, _f3a0_,
                                    new System.Drawing.Rectangle((int)Math.Round(x1), (int)Math.Round(y1), (int)Math.Round(w), (int)Math.Round(h)), stringFormat);
                            }
                            else
                            {
                                // Trailing spaces are measured, so a doubled space in _f27e8_ gets
                                // a nonzero width.
                                stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                                System.Drawing.SizeF layoutSize = new System.Drawing.SizeF((float)Math.Abs(w) * 10, (float)Math.Abs(h) * 10);
                                // This measurement ignores layoutSize and stringFormat; only its
                                // sign relative to w is used.
                                System.Drawing.SizeF textSize = e.MeasureString(text, drawFont);
                                System.Drawing.Drawing2D.GraphicsState savedState = null;
                                bool ownsMatrix = false;

                                // i_hscale is the sign of w over the measured width, ±1, times
                                // SharedResources._f253f_ when that differs from 1.
                                double i_hscale = Math.Sign(w / textSize.Width);
                                // graphic spacing
                                if (!FTCompare._f2c54_(SharedResources._f253f_, 1))
                                    i_hscale *= SharedResources._f253f_;

                                // A transform is built only when the horizontal scale or vScale is
                                // not 1. A clone of myMatrix is used when one is given; otherwise
                                // a new identity matrix is used, and only then is the Graphics
                                // state saved.
                                if (!FTCompare._f2c54_(i_hscale, 1) || !FTCompare._f2c54_(vScale, 1))
                                {
                                    System.Drawing.Drawing2D.Matrix matrix;
                                    if (myMatrix == null)
                                    {
                                        matrix = new System.Drawing.Drawing2D.Matrix();
                                        ownsMatrix = true;
                                    }
                                    else
                                        matrix = myMatrix.Clone();

                                    i_hscale = Math.Sign(w / textSize.Width);
                                    // graphic spacing
                                    if (!FTCompare._f2c54_(SharedResources._f253f_, 1))
                                        i_hscale *= SharedResources._f253f_;

                                    matrix.Translate((float)x1, (float)y1, System.Drawing.Drawing2D.MatrixOrder.Prepend);
                                    // Why?: if textSize.Width > w then i_hscale < 0 and x1,y1 represent the right of the text not the left.
                                    // we scale from here also so x1,y1 will be fixed.
                                    matrix.Scale((float)i_hscale, vScale, MatrixOrder.Prepend);
                                    matrix.Translate((float)-x1, (float)-y1, System.Drawing.Drawing2D.MatrixOrder.Prepend);

                                    if (ownsMatrix) savedState = e.Save();
                                    // Assigning e.Transform replaces the current transform. With a
                                    // new matrix, any transform already on e is dropped until the
                                    // finally block restores the saved state.
                                    e.Transform = matrix;
                                }
                                try
                                {
                                    double[] charWidths;
                                    // Per-character widths and the fit ratio are measured after
                                    // the transform is in place.
                                    double scale = _f27e8_(e, w, _f278c_, text, drawFont, stringFormat, layoutSize, i_hscale, out charWidths);

                                    // graphic spacing
                                    // text will not fit so scale it down a bit in a fixed centered way
                                    if (!FTCompare._f2c54_(SharedResources._f253f_, 1))
                                    {
                                        // With spacing active, w and every char width are divided
                                        // by _f253f_ because the transform already stretches x by
                                        // that factor. Example: _f253f_ 2 turns w 100 into 50
                                        // local units, drawn 100 wide. A fixed 0.9 replaces the
                                        // measured scale.
                                        w /= SharedResources._f253f_;
                                        for (int index = 0; index < charWidths.Length; index++)
                                            charWidths[index] /= SharedResources._f253f_;

                                        _f27ee_(e, _f3a0_, x1, y1, w, _f278c_, text, drawFont, stringFormat, charWidths, 0.9);
                                    }
                                    else
                                        _f27ee_(e, _f3a0_, x1, y1, w, _f278c_, text, drawFont, stringFormat, charWidths, scale);
                                }
                                finally
                                {
                                    // Restores the saved state when a new matrix was used.
                                    // Otherwise it sets myMatrix as the transform whenever
                                    // myMatrix is non-null, even when no transform was built.
                                    if (savedState != null) e.Restore(savedState);
                                    else if (myMatrix != null) e.Transform = myMatrix;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
	}
}
