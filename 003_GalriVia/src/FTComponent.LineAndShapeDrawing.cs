/*
 * Static drawing helpers that draw polylines, line-end caps, rectangles, ellipses and images. Most
 * primitives check _c5b_._f1020_ first: when it is set, the shape goes to it with coordinates
 * truncated to int; otherwise it is drawn on the Graphics. DrawPolyLine carries the point lists
 * through local scale, local rotation, component scale and component rotation, then maps them to
 * screen space. It fills and strokes the result, then passes the screen end points and segment
 * angles to _fb8c_. _fb8c_ builds each cap in its own frame, puts it through the same transform
 * order, and emits it through FillPolygon or DrawLine, so both paths share the same _f1020_
 * routing.
 */
namespace GalriVia
{
	public partial class FTComponent : _c84_, System.Collections.IEnumerable
	{
		public partial class _c87_
		{
			public partial class _c89_
			{
				public partial struct _s1f_
				{
					/// <summary>
					/// Draws one cap at a screen point, either a filled arrow head or a short cross
					/// stroke. Cap geometry starts in a local frame where the line runs along X and
					/// the tip is at the origin. It is rotated by arrow_rot, scaled by l_scale,
					/// rotated by l_rot, scaled by c_scale, rotated by c_rot and then translated to
					/// the point. Caps other than the three arrows and three plugs draw nothing.
					/// The incoming thickness is replaced by the pen width divided by zoom.
					/// </summary>
					public static void _fb8c_(System.Drawing.Graphics e, System.Drawing.Pen ori_pen, System.Drawing.Color color, PointD point, _f17b6_ cap, double c_scale_x, double c_scale_y, double l_scale_x, double l_scale_y, double thickness, double zoom, double arrow_rot, double c_rot, double l_rot, bool reverse, bool free_scale, double cap_size)
					{
						// Without free scaling, both component scales take the larger magnitude
						// and keep their own signs, so the cap is not stretched. For example,
						// scales (2, -0.5) become (2, -2). arrow_rot is adjusted by _cc7_._f18a5_
						// from the original magnitudes before they are replaced.
						if (!free_scale)
						{
							arrow_rot = _cc7_._f18a5_(arrow_rot, System.Math.Abs(c_scale_x), System.Math.Abs(c_scale_y));
							double uniform = System.Math.Max(System.Math.Abs(c_scale_x), System.Math.Abs(c_scale_y));
							c_scale_x = (double)System.Math.Sign(c_scale_x) * uniform;
							c_scale_y = (double)System.Math.Sign(c_scale_y) * uniform;
						}
						double x = point.X;
						double y = point.Y;
						double abs_scale_x = System.Math.Abs(c_scale_x);
						double abs_scale_y = System.Math.Abs(c_scale_y);
						System.Drawing.Pen pen = ori_pen;
						// Any pen whose dash style is not Solid is swapped for a new pen built
						// from its color and width. The plug stroke at the end is drawn with this
						// pen.
						if (pen.DashStyle != System.Drawing.Drawing2D.DashStyle.Solid)
						{
							pen = _c5b_._f1075_(ori_pen.Color, (double)ori_pen.Width);
						}
						thickness = pen.Width / zoom;
						if (cap == _f17b6_.CAP_ARROW1 || cap == _f17b6_.CAP_ARROW2 || cap == _f17b6_.CAP_ARROW3)
						{
							// dir carries zoom into the local lengths and flips the head when
							// reverse is set. The start cap passes reverse, so its head points
							// back along the line.
							double dir_x = zoom;
							double dir_y = zoom;
							if (reverse)
							{
								dir_x = -dir_x;
								dir_y = -dir_y;
							}
							double length = _f1465_;
							double width = _f1465_;
							// A default magnitude above 10 leaves the arrow cap undrawn.
							if (System.Math.Abs(_f1465_) > 10.0)
							{
								return;
							}
							if (cap == _f17b6_.CAP_ARROW1)
							{
								length = _f1466_;
								width = _f1467_;
							}
							if (cap == _f17b6_.CAP_ARROW2)
							{
								length = _f1468_;
							}
							if (cap == _f17b6_.CAP_ARROW3)
							{
								length = _f1469_;
								width = _f146a_;
							}
							// The cap size multiplies the base lengths, and then half the line
							// thickness per axis scale is added. This keeps the head wider than a
							// thick line.
							length *= cap_size;
							width *= cap_size;
							length += thickness / abs_scale_x;
							width += thickness / abs_scale_y;
							// Because thickness is pen width over zoom and dir is ±zoom, this test
							// reduces to pen width divided by each axis scale being at most 1. A
							// width 1 pen at scale 1 gets the pointed triangle. A width 3 pen gets
							// the blunt quadrilateral below.
							if (thickness * System.Math.Abs(dir_x) / abs_scale_x <= 1.0 && thickness * System.Math.Abs(dir_y) / abs_scale_y <= 1.0)
							{
								// Triangle corners: index 0 and index 2 are the two back corners
								// at -length along X and ±width along Y. Index 1 stays at the
								// origin, which is the tip.
								System.Drawing.PointF[] head = new System.Drawing.PointF[4];
								// Rotation is skipped when the angle truncates to zero in
								// hundredths. An angle of 0.004 gives (int)0.4 = 0, so the head
								// stays axis-aligned.
								if ((int)(arrow_rot * 100.0) != 0)
								{
									// _f13d4_ with selector 1 yields the rotated X and with
									// selector 0 the rotated Y of the given point. The same
									// convention holds for every rotation in this file.
									head[0].X = (float)(_c84_._f13d4_(1, arrow_rot, -length * dir_x, -width * dir_y) * l_scale_x);
									head[0].Y = (float)(_c84_._f13d4_(0, arrow_rot, -length * dir_x, -width * dir_y) * l_scale_y);
									head[2].X = (float)(_c84_._f13d4_(1, arrow_rot, -length * dir_x, width * dir_y) * l_scale_x);
									head[2].Y = (float)(_c84_._f13d4_(0, arrow_rot, -length * dir_x, width * dir_y) * l_scale_y);
								}
								else
								{
									head[0].X = (float)(-length * dir_x * l_scale_x);
									head[0].Y = (float)(-width * dir_y * l_scale_y);
									head[2].X = (float)(-length * dir_x * l_scale_x);
									head[2].Y = (float)(width * dir_y * l_scale_y);
								}
								System.Drawing.PointF[] scaled = new System.Drawing.PointF[4];
								if ((int)(l_rot * 100.0) != 0)
								{
									scaled[0].X = (float)(_c84_._f13d4_(1, l_rot, head[0].X, head[0].Y) * c_scale_x);
									scaled[0].Y = (float)(_c84_._f13d4_(0, l_rot, head[0].X, head[0].Y) * c_scale_y);
									scaled[1].X = 0f;
									scaled[1].Y = 0f;
									scaled[2].X = (float)(_c84_._f13d4_(1, l_rot, head[2].X, head[2].Y) * c_scale_x);
									scaled[2].Y = (float)(_c84_._f13d4_(0, l_rot, head[2].X, head[2].Y) * c_scale_y);
								}
								else
								{
									scaled[0].X = (float)(head[0].X * c_scale_x);
									scaled[0].Y = (float)(head[0].Y * c_scale_y);
									scaled[1].X = 0f;
									scaled[1].Y = 0f;
									scaled[2].X = (float)(head[2].X * c_scale_x);
									scaled[2].Y = (float)(head[2].Y * c_scale_y);
								}
								System.Drawing.PointF[] placed = new System.Drawing.PointF[4];
								if ((int)(c_rot * 100.0) != 0)
								{
									placed[0].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled[0].X, scaled[0].Y));
									placed[0].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled[0].X, scaled[0].Y));
									placed[1].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled[1].X, scaled[1].Y));
									placed[1].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled[1].X, scaled[1].Y));
									placed[2].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled[2].X, scaled[2].Y));
									placed[2].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled[2].X, scaled[2].Y));
								}
								else
								{
									placed[0].X = (float)(x + scaled[0].X);
									placed[0].Y = (float)(y + scaled[0].Y);
									placed[1].X = (float)x;
									placed[1].Y = (float)y;
									placed[2].X = (float)(x + scaled[2].X);
									placed[2].Y = (float)(y + scaled[2].Y);
								}
								// Repeating the first corner closes the outline before filling.
								// FillPolygon receives four points for a triangle.
								placed[3] = placed[0];
								System.Drawing.SolidBrush brush = _c5b_._f1078_(color);
								FillPolygon(e, brush, placed);
								return;
							}
							// Outline for a thick line: two back corners plus two tip points,
							// spread ±half the thickness across the line, so the tip is as wide as
							// the stroke. Index 4 later repeats index 0.
							System.Drawing.PointF[] outline = new System.Drawing.PointF[5];
							if ((int)(arrow_rot * 100.0) != 0)
							{
								outline[0].X = (float)(_c84_._f13d4_(1, arrow_rot, -length * dir_x, -width * dir_y) * l_scale_x);
								outline[0].Y = (float)(_c84_._f13d4_(0, arrow_rot, -length * dir_x, -width * dir_y) * l_scale_y);
								outline[1].X = (float)(_c84_._f13d4_(1, arrow_rot, 0.0, -thickness / c_scale_x / 2.0 * dir_y) * l_scale_x);
								outline[1].Y = (float)(_c84_._f13d4_(0, arrow_rot, 0.0, -thickness / c_scale_x / 2.0 * dir_y) * l_scale_y);
								outline[2].X = (float)(_c84_._f13d4_(1, arrow_rot, 0.0, thickness / c_scale_x / 2.0 * dir_y) * l_scale_x);
								outline[2].Y = (float)(_c84_._f13d4_(0, arrow_rot, 0.0, thickness / c_scale_x / 2.0 * dir_y) * l_scale_y);
								outline[3].X = (float)(_c84_._f13d4_(1, arrow_rot, -length * dir_x, width * dir_y) * l_scale_x);
								outline[3].Y = (float)(_c84_._f13d4_(0, arrow_rot, -length * dir_x, width * dir_y) * l_scale_y);
							}
							else
							{
								outline[0].X = (float)(-length * dir_x * l_scale_x);
								outline[0].Y = (float)(-width * dir_y * l_scale_y);
								outline[1].X = 0f;
								// This unrotated branch divides by 1.98, where the rotated branch
								// divides by 2.0. Its tip points therefore sit slightly more than
								// half a thickness from the axis.
								outline[1].Y = (float)(-thickness / c_scale_x / 1.98 * dir_y * l_scale_y);
								outline[2].X = 0f;
								outline[2].Y = (float)(thickness / c_scale_x / 1.98 * dir_y * l_scale_y);
								outline[3].X = (float)(-length * dir_x * l_scale_x);
								outline[3].Y = (float)(width * dir_y * l_scale_y);
							}
							System.Drawing.PointF[] scaled_outline = new System.Drawing.PointF[5];
							if ((int)(l_rot * 100.0) != 0)
							{
								scaled_outline[0].X = (float)(_c84_._f13d4_(1, l_rot, outline[0].X, outline[0].Y) * c_scale_x);
								scaled_outline[0].Y = (float)(_c84_._f13d4_(0, l_rot, outline[0].X, outline[0].Y) * c_scale_y);
								scaled_outline[1].X = (float)(_c84_._f13d4_(1, l_rot, outline[1].X, outline[1].Y) * c_scale_x);
								scaled_outline[1].Y = (float)(_c84_._f13d4_(0, l_rot, outline[1].X, outline[1].Y) * c_scale_y);
								scaled_outline[2].X = (float)(_c84_._f13d4_(1, l_rot, outline[2].X, outline[2].Y) * c_scale_x);
								scaled_outline[2].Y = (float)(_c84_._f13d4_(0, l_rot, outline[2].X, outline[2].Y) * c_scale_y);
								scaled_outline[3].X = (float)(_c84_._f13d4_(1, l_rot, outline[3].X, outline[3].Y) * c_scale_x);
								scaled_outline[3].Y = (float)(_c84_._f13d4_(0, l_rot, outline[3].X, outline[3].Y) * c_scale_y);
							}
							else
							{
								scaled_outline[0].X = (float)(outline[0].X * c_scale_x);
								scaled_outline[0].Y = (float)(outline[0].Y * c_scale_y);
								scaled_outline[1].X = (float)(outline[1].X * c_scale_x);
								scaled_outline[1].Y = (float)(outline[1].Y * c_scale_y);
								scaled_outline[2].X = (float)(outline[2].X * c_scale_x);
								scaled_outline[2].Y = (float)(outline[2].Y * c_scale_y);
								scaled_outline[3].X = (float)(outline[3].X * c_scale_x);
								scaled_outline[3].Y = (float)(outline[3].Y * c_scale_y);
							}
							System.Drawing.PointF[] placed_outline = new System.Drawing.PointF[5];
							if ((int)(c_rot * 100.0) != 0)
							{
								placed_outline[0].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled_outline[0].X, scaled_outline[0].Y));
								placed_outline[0].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled_outline[0].X, scaled_outline[0].Y));
								placed_outline[1].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled_outline[1].X, scaled_outline[1].Y));
								placed_outline[1].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled_outline[1].X, scaled_outline[1].Y));
								placed_outline[2].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled_outline[2].X, scaled_outline[2].Y));
								placed_outline[2].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled_outline[2].X, scaled_outline[2].Y));
								placed_outline[3].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled_outline[3].X, scaled_outline[3].Y));
								placed_outline[3].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled_outline[3].X, scaled_outline[3].Y));
							}
							else
							{
								placed_outline[0].X = (float)(x + scaled_outline[0].X);
								placed_outline[0].Y = (float)(y + scaled_outline[0].Y);
								placed_outline[1].X = (float)(x + scaled_outline[1].X);
								placed_outline[1].Y = (float)(y + scaled_outline[1].Y);
								placed_outline[2].X = (float)(x + scaled_outline[2].X);
								placed_outline[2].Y = (float)(y + scaled_outline[2].Y);
								placed_outline[3].X = (float)(x + scaled_outline[3].X);
								placed_outline[3].Y = (float)(y + scaled_outline[3].Y);
							}
							placed_outline[4] = placed_outline[0];
							System.Drawing.SolidBrush outline_brush = _c5b_._f1078_(color);
							FillPolygon(e, outline_brush, placed_outline);
							return;
						}
						// Plug caps are a straight stroke across the line end. Its half-length is
						// 1.875, 2.5 or 3.75 for plug 0, 1 or 2, multiplied by cap_size and zoom.
						// For example, plug 1 at zoom 1.5 reaches 3.75 on each side before the
						// scales are applied.
						if (cap == _f17b6_.CAP_BLIND_PLUG0 || cap == _f17b6_.CAP_BLIND_PLUG1 || cap == _f17b6_.CAP_BLIND_PLUG2)
						{
							double half = 2.5;
							if (cap == _f17b6_.CAP_BLIND_PLUG0)
							{
								half = 1.875;
							}
							else if (cap == _f17b6_.CAP_BLIND_PLUG2)
							{
								half = 3.75;
							}
							half *= cap_size;
							// When _cc1_._f1854_ holds for _c5b_._f102b_ and 1, half the thickness
							// over the X scale is added to each side.
							if (_cc1_._f1854_(_c5b_._f102b_, 1f))
							{
								half += thickness / abs_scale_x / 2.0;
							}
							System.Drawing.PointF[] plug = new System.Drawing.PointF[2];
							if ((int)(arrow_rot * 100.0) != 0)
							{
								// The stroke lies on the local Y axis through the end point,
								// perpendicular to the line direction, before the transforms run.
								plug[0].X = (float)(_c84_._f13d4_(1, arrow_rot, 0.0, -half * zoom) * l_scale_x);
								plug[0].Y = (float)(_c84_._f13d4_(0, arrow_rot, 0.0, -half * zoom) * l_scale_y);
								plug[1].X = (float)(_c84_._f13d4_(1, arrow_rot, 0.0, half * zoom) * l_scale_x);
								plug[1].Y = (float)(_c84_._f13d4_(0, arrow_rot, 0.0, half * zoom) * l_scale_y);
							}
							else
							{
								plug[0].X = 0f;
								plug[0].Y = (float)(-half * zoom * l_scale_y);
								plug[1].X = 0f;
								plug[1].Y = (float)(half * zoom * l_scale_y);
							}
							System.Drawing.PointF[] scaled_plug = new System.Drawing.PointF[2];
							if ((int)(l_rot * 100.0) != 0)
							{
								scaled_plug[0].X = (float)(_c84_._f13d4_(1, l_rot, plug[0].X, plug[0].Y) * c_scale_x);
								scaled_plug[0].Y = (float)(_c84_._f13d4_(0, l_rot, plug[0].X, plug[0].Y) * c_scale_y);
								scaled_plug[1].X = (float)(_c84_._f13d4_(1, l_rot, plug[1].X, plug[1].Y) * c_scale_x);
								scaled_plug[1].Y = (float)(_c84_._f13d4_(0, l_rot, plug[1].X, plug[1].Y) * c_scale_y);
							}
							else
							{
								scaled_plug[0].X = (float)(plug[0].X * c_scale_x);
								scaled_plug[0].Y = (float)(plug[0].Y * c_scale_y);
								scaled_plug[1].X = (float)(plug[1].X * c_scale_x);
								scaled_plug[1].Y = (float)(plug[1].Y * c_scale_y);
							}
							System.Drawing.PointF[] placed_plug = new System.Drawing.PointF[2];
							if ((int)(c_rot * 100.0) != 0)
							{
								placed_plug[0].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled_plug[0].X, scaled_plug[0].Y));
								placed_plug[0].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled_plug[0].X, scaled_plug[0].Y));
								placed_plug[1].X = (float)(x + _c84_._f13d4_(1, c_rot, scaled_plug[1].X, scaled_plug[1].Y));
								placed_plug[1].Y = (float)(y + _c84_._f13d4_(0, c_rot, scaled_plug[1].X, scaled_plug[1].Y));
							}
							else
							{
								placed_plug[0].X = (float)(x + scaled_plug[0].X);
								placed_plug[0].Y = (float)(y + scaled_plug[0].Y);
								placed_plug[1].X = (float)(x + scaled_plug[1].X);
								placed_plug[1].Y = (float)(y + scaled_plug[1].Y);
							}
							System.Drawing.PointF plug_start = placed_plug[0];
							System.Drawing.PointF plug_end = placed_plug[1];
							DrawLine(e, pen, plug_start, plug_end);
						}
					}

					/// <summary>
					/// Draws a cap with unit scales, no rotations, zoom 1.5 and cap size 1. The
					/// thickness argument of 1.0 is replaced inside by the pen width over 1.5.
					/// </summary>
					public static void _fb8c_(System.Drawing.Graphics e, System.Drawing.Pen pen, System.Drawing.Color color, PointD point, _f17b6_ cap, bool reverse, bool free_scale)
					{
						_fb8c_(e, pen, color, point, cap, 1.0, 1.0, 1.0, 1.0, 1.0, 1.5, 0.0, 0.0, 0.0, reverse, free_scale, 1.0);
					}

					/// <summary>
					/// Line primitive: when _c5b_._f1020_ is set, the coordinates are truncated to
					/// int and forwarded together with the current Graphics transform. Otherwise
					/// the line is drawn directly in float precision.
					/// </summary>
					public static void DrawLine(System.Drawing.Graphics e, System.Drawing.Pen pen, double x1, double y1, double x2, double y2)
					{
						if (_c5b_._f1020_ != null)
						{
							_c5b_._f1020_.AddLine(pen, (int)x1, (int)y1, (int)x2, (int)y2, e.Transform);
						}
						else
						{
							e.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2);
						}
					}

					/// <summary>
					/// Same routing as the double overload, but the forwarded call carries no
					/// Graphics transform.
					/// </summary>
					public static void DrawLine(System.Drawing.Graphics e, System.Drawing.Pen pen, System.Drawing.PointF start, System.Drawing.PointF end)
					{
						if (_c5b_._f1020_ != null)
						{
							_c5b_._f1020_.AddLine(pen, (double)(int)start.X, (double)(int)start.Y, (double)(int)end.X, (double)(int)end.Y);
						}
						else
						{
							e.DrawLine(pen, start, end);
						}
					}

					/// <summary>
					/// PointD variant: the routed branch truncates the coordinates, and the direct
					/// branch converts each point with _fff4_ before drawing.
					/// </summary>
					public static void DrawLine(System.Drawing.Graphics e, System.Drawing.Pen pen, PointD start, PointD end)
					{
						if (_c5b_._f1020_ != null)
						{
							_c5b_._f1020_.AddLine(pen, (double)(int)start.X, (double)(int)start.Y, (double)(int)end.X, (double)(int)end.Y);
						}
						else
						{
							e.DrawLine(pen, start._fff4_(), end._fff4_());
						}
					}

					/// <summary>
					/// Polyline with routing: the point array goes unchanged to _f1020_._f169a_, or
					/// to Graphics.DrawLines.
					/// </summary>
					public static void DrawLines(System.Drawing.Graphics e, System.Drawing.Pen pen, System.Drawing.PointF[] points)
					{
						if (_c5b_._f1020_ != null)
						{
							_c5b_._f1020_._f169a_(pen, points);
						}
						else
						{
							e.DrawLines(pen, points);
						}
					}

					/// <summary>
					/// Converts each PointD to a PointF and always draws on the Graphics, without
					/// checking _f1020_. Graphics.DrawLines needs at least two points.
					/// </summary>
					public static void DrawLines(System.Drawing.Graphics e, System.Drawing.Pen pen, PointD[] pointsd)
					{
						System.Drawing.PointF[] array = new System.Drawing.PointF[pointsd.Length];
						for (int i = 0; i < pointsd.Length; i++)
						{
							array[i].X = (float)pointsd[i].X;
							array[i].Y = (float)pointsd[i].Y;
						}
						e.DrawLines(pen, array);
					}

					/// <summary>
					/// Parallel coordinate arrays: the routed branch forwards both arrays. The
					/// direct branch sizes the point array by x_points, so y_points must be at
					/// least as long.
					/// </summary>
					public static void DrawLines(System.Drawing.Graphics e, System.Drawing.Pen pen, double[] x_points, double[] y_points)
					{
						if (_c5b_._f1020_ != null)
						{
							_c5b_._f1020_._f169a_(pen, x_points, y_points);
							return;
						}
						System.Drawing.PointF[] array = new System.Drawing.PointF[x_points.Length];
						for (int i = 0; i < x_points.Length; i++)
						{
							array[i].X = (float)x_points[i];
							array[i].Y = (float)y_points[i];
						}
						e.DrawLines(pen, array);
					}

					/// <summary>
					/// Filled polygon with routing; the points reach _f169e_ or
					/// Graphics.FillPolygon unchanged.
					/// </summary>
					public static void FillPolygon(System.Drawing.Graphics e, System.Drawing.SolidBrush brush, System.Drawing.PointF[] points)
					{
						if (_c5b_._f1020_ != null)
						{
							_c5b_._f1020_._f169e_(brush, points);
						}
						else
						{
							e.FillPolygon(brush, points);
						}
					}

					/// <summary>
					/// Parallel-array fill, routed like the PointF variant. The loop length comes
					/// from x_points, which is the same length rule as DrawLines.
					/// </summary>
					public static void FillPolygon(System.Drawing.Graphics e, System.Drawing.SolidBrush brush, double[] x_points, double[] y_points)
					{
						if (_c5b_._f1020_ != null)
						{
							_c5b_._f1020_._f169e_(brush, x_points, y_points);
							return;
						}
						System.Drawing.PointF[] array = new System.Drawing.PointF[x_points.Length];
						for (int i = 0; i < x_points.Length; i++)
						{
							array[i].X = (float)x_points[i];
							array[i].Y = (float)y_points[i];
						}
						e.FillPolygon(brush, array);
					}

					/// <summary>
					/// Draws a transformed polyline with an optional background fill and end caps.
					/// The input arrays are cloned, so the caller's coordinates are never changed.
					/// Each transform step is skipped when its value truncates, in hundredths, to
					/// the identity: 100 for scales and 0 for rotations. A scale of 1.004 therefore
					/// counts as 1. Cap angles come from the untransformed input points, so at
					/// least two points are required.
					/// </summary>
					private static void DrawPolyLine(System.Drawing.Graphics g, PointD ori_point, PointD ref_point, PointD layer_ref, double c_scale_x, double c_scale_y, double c_rotation, double zoom, System.Drawing.PointF offset, _c89_._c8a_ options, double l_scale_x, double l_scale_y, double l_rotation, double[] x_points, double[] y_points, System.Drawing.Color color, System.Drawing.Color bg_color, double thickness, LineStyle style, _f17b6_ start_cap, _f17b6_ end_cap)
					{
						double[] xs = (double[])x_points.Clone();
						double[] ys = (double[])y_points.Clone();
						if ((int)(l_scale_x * 100.0) != 100)
						{
							for (int i = 0; i < xs.Length; i++)
							{
								xs[i] *= l_scale_x;
							}
						}
						if ((int)(l_scale_y * 100.0) != 100)
						{
							for (int j = 0; j < ys.Length; j++)
							{
								ys[j] *= l_scale_y;
							}
						}
						if ((int)(l_rotation * 100.0) != 0)
						{
							// The rotation reads from copies, so each new X and Y is computed from
							// the same pre-rotation pair.
							double[] old_xs = (double[])xs.Clone();
							double[] old_ys = (double[])ys.Clone();
							for (int k = 0; k < old_xs.Length; k++)
							{
								xs[k] = _c84_._f13d4_(1, l_rotation, old_xs[k], old_ys[k]);
								ys[k] = _c84_._f13d4_(0, l_rotation, old_xs[k], old_ys[k]);
							}
						}
						// The component scale acts on x plus layer_ref.X, which is the part of the
						// later screen sum apart from ori_point and ref_point. For example, x = 2,
						// layer_ref.X = 3 and scale 2 give 7, because 5 becomes 10 and the offset
						// is taken back out.
						if ((int)(c_scale_x * 100.0) != 100)
						{
							for (int l = 0; l < xs.Length; l++)
							{
								xs[l] = (xs[l] + layer_ref.X) * c_scale_x - layer_ref.X;
							}
						}
						if ((int)(c_scale_y * 100.0) != 100)
						{
							for (int m = 0; m < ys.Length; m++)
							{
								ys[m] = (ys[m] + layer_ref.Y) * c_scale_y - layer_ref.Y;
							}
						}
						// The component rotation turns the same layer_ref-shifted values, around
						// the origin of that shifted frame.
						if ((int)(c_rotation * 100.0) != 0)
						{
							double[] old_xs2 = (double[])xs.Clone();
							double[] old_ys2 = (double[])ys.Clone();
							for (int n = 0; n < old_xs2.Length; n++)
							{
								xs[n] = _c84_._f13d4_(1, c_rotation, old_xs2[n] + layer_ref.X, old_ys2[n] + layer_ref.Y) - layer_ref.X;
								ys[n] = _c84_._f13d4_(0, c_rotation, old_xs2[n] + layer_ref.X, old_ys2[n] + layer_ref.Y) - layer_ref.Y;
							}
						}
						double[] screen_x = new double[xs.Length];
						double[] screen_y = new double[ys.Length];
						for (int p = 0; p < xs.Length; p++)
						{
							// Screen mapping: the local value plus the three reference points,
							// times zoom, plus the pixel offset.
							screen_x[p] = (xs[p] + ori_point.X + ref_point.X + layer_ref.X) * zoom + (double)offset.X;
							screen_y[p] = (ys[p] + ori_point.Y + ref_point.Y + layer_ref.Y) * zoom + (double)offset.Y;
						}
						// The background fills the polygon only when _cc1_._f1857_ does not match
						// it with Transparent and there are more than two points.
						if (!_cc1_._f1857_(bg_color, System.Drawing.Color.Transparent) && xs.Length > 2)
						{
							System.Drawing.SolidBrush brush = _c5b_._f1078_(bg_color);
							FillPolygon(g, brush, screen_x, screen_y);
						}
						// The stroke is skipped when _cc1_._f1857_ matches the background and line
						// colors. The line style is used only when options._f1516_ is set;
						// otherwise the pen is solid.
						if (!_cc1_._f1857_(bg_color, color))
						{
							System.Drawing.Pen pen = _c5b_._f1075_(zoom, color, thickness, options._f1516_ ? style : LineStyle.STY_SOLID);
							DrawLines(g, pen, screen_x, screen_y);
							// For dashed lines, every segment also gets a short extra stroke
							// ending at its far vertex. It uses the transformed, pre-screen
							// coordinates and the same pen.
							if (style == LineStyle.STY_DASH)
							{
								for (int q = 1; q < xs.Length; q++)
								{
									double from_x = xs[q - 1];
									double to_x = xs[q];
									double from_y = ys[q - 1];
									double to_y = ys[q];
									DrawSegmentTail(g, ref ori_point, ref ref_point, ref layer_ref, zoom, ref offset, pen, from_x, from_y, to_x, to_y);
								}
							}
						}
						// Caps are drawn only when options._f1517_ is set and at least one end has
						// a cap.
						if (options._f1517_ && (start_cap != _f17b6_.CAP_NONE || end_cap != _f17b6_.CAP_NONE))
						{
							System.Drawing.Pen cap_pen = _c5b_._f1075_(zoom, color, thickness, options._f1516_ ? style : LineStyle.STY_SOLID);
							int last = xs.Length - 1;
							double start_x = screen_x[0];
							double start_y = screen_y[0];
							double end_angle;
							// When _cc1_._f1854_ holds for the last two X values, the end angle is
							// -90 for a downward run in Y and 90 otherwise. Otherwise it is the
							// negated atan2 in degrees. For example, (0,0) to (10,10) gives -45.
							if (_cc1_._f1854_(x_points[last - 1], x_points[last]))
							{
								end_angle = (y_points[last - 1] < y_points[last]) ? -90 : 90;
							}
							else
							{
								end_angle = -System.Math.Atan2(y_points[last] - y_points[last - 1], x_points[last] - x_points[last - 1]) * 180.0 / System.Math.PI;
							}
							double start_angle;
							if (_cc1_._f1854_(x_points[0], x_points[1]))
							{
								start_angle = (y_points[0] < y_points[1]) ? -90 : 90;
							}
							else
							{
								start_angle = -System.Math.Atan2(y_points[1] - y_points[0], x_points[1] - x_points[0]) * 180.0 / System.Math.PI;
							}
							if (start_cap != _f17b6_.CAP_NONE)
							{
								// The start cap is drawn reversed at the first screen point.
								// options._f151c_ selects free scaling and options._f1098_ gives
								// the cap size.
								_fb8c_(g, cap_pen, color, new PointD(start_x, start_y), start_cap, c_scale_x, c_scale_y, l_scale_x, l_scale_y, options._f1515_ ? System.Math.Max(0.0, thickness / zoom) : 0.0, zoom, start_angle, c_rotation, l_rotation, true, options._f151c_, options._f1098_);
							}
							if (end_cap != _f17b6_.CAP_NONE)
							{
								// The end cap is drawn at the last screen point, not reversed,
								// with the angle of the final segment.
								_fb8c_(g, cap_pen, color, new PointD(screen_x[last], screen_y[ys.Length - 1]), end_cap, c_scale_x, c_scale_y, l_scale_x, l_scale_y, options._f1515_ ? System.Math.Max(0.0, thickness / zoom) : 0.0, zoom, end_angle, c_rotation, l_rotation, false, options._f151c_, options._f1098_);
							}
						}
					}

					/// <summary>
					/// Strokes the final 3 local units of one segment, ending at (to_x, to_y),
					/// after mapping both ends to screen space like DrawPolyLine does. Nothing is
					/// drawn unless _cc1_._f185b_ of the two points exceeds 3. The ref parameters
					/// are only read.
					/// </summary>
					private static void DrawSegmentTail(System.Drawing.Graphics g, ref PointD ori_point, ref PointD ref_point, ref PointD layer_ref, double zoom, ref System.Drawing.PointF offset, System.Drawing.Pen pen, double from_x, double from_y, double to_x, double to_y)
					{
						if (_cc1_._f185b_(new PointD(from_x, from_y), new PointD(to_x, to_y)) > 3.0)
						{
							double tail_x;
							double tail_y;
							// When _cc1_._f1854_ holds for the two X values, the tail start is 3
							// units back along Y, toward from_y.
							if (_cc1_._f1854_(to_x, from_x))
							{
								tail_x = to_x;
								tail_y = to_y + ((from_y < to_y) ? (-3) : 3);
							}
							else if (!_cc1_._f1854_(to_y, from_y))
							{
								// For a general slope m, the X step sqrt(9 / (1 + m²)) makes the
								// step along the line exactly 3. With m = 1, the step is about
								// 2.121 in both X and Y, giving a length of 3.
								double slope = (to_y - from_y) / (to_x - from_x);
								if (from_x < to_x)
								{
									tail_x = to_x - System.Math.Sqrt(9.0 / (1.0 + slope * slope));
								}
								else
								{
									tail_x = to_x + System.Math.Sqrt(9.0 / (1.0 + slope * slope));
								}
								tail_y = to_y + slope * (tail_x - to_x);
							}
							else
							{
								// Remaining case, where the Y values match: the tail start is 3
								// units back along X, toward from_x.
								tail_x = to_x + ((from_x < to_x) ? (-3) : 3);
								tail_y = to_y;
							}
							DrawLine(g, pen, (tail_x + ori_point.X + ref_point.X + layer_ref.X) * zoom + (double)offset.X, (tail_y + ori_point.Y + ref_point.Y + layer_ref.Y) * zoom + (double)offset.Y, (to_x + ori_point.X + ref_point.X + layer_ref.X) * zoom + (double)offset.X, (to_y + ori_point.Y + ref_point.Y + layer_ref.Y) * zoom + (double)offset.Y);
						}
					}

					/// <summary>
					/// A negative width or height is folded into the origin. For example, x = 10
					/// and width = -4 become x = 6 and width = 4. The file is loaded on every call
					/// and disposed after drawing. Any load or draw exception is reported through
					/// _cc4_.Error and nothing is drawn.
					/// </summary>
					public static void DrawImage(System.Drawing.Graphics e, double x, double y, double width, double height, string file)
					{
						if (width < 0.0)
						{
							x += width;
							width = 0.0 - width;
						}
						if (height < 0.0)
						{
							y += height;
							height = 0.0 - height;
						}
						try
						{
							using (System.Drawing.Image image = System.Drawing.Image.FromFile(file))
							{
								e.DrawImage(image, (float)x, (float)y, (float)width, (float)height);
							}
						}
						catch
						{
							_cc4_.Error("e.DrawImage");
						}
					}

					/// <summary>
					/// Negative extents are folded the same way. On the routed path, widths or
					/// heights between 0 and 1 are raised to 1, and the corners (x, y, x+width,
					/// y+height) are passed truncated. For example, x = 2.7 and width 0.4 give
					/// corners 2 and 3. Direct drawing reports exceptions through _cc4_.Error.
					/// </summary>
					public static void DrawRectangle(System.Drawing.Graphics e, System.Drawing.Pen pen, double x, double y, double width, double height)
					{
						if (width < 0.0)
						{
							x += width;
							width = 0.0 - width;
						}
						if (height < 0.0)
						{
							y += height;
							height = 0.0 - height;
						}
						if (_c5b_._f1020_ != null)
						{
							if (width > 0.0 && width < 1.0)
							{
								width = 1.0;
							}
							if (height > 0.0 && height < 1.0)
							{
								height = 1.0;
							}
							_c5b_._f1020_._f145e_(pen, (int)x, (int)y, (int)(x + width), (int)(y + height));
						}
						else
						{
							try
							{
								e.DrawRectangle(pen, (float)x, (float)y, (float)width, (float)height);
							}
							catch
							{
								_cc4_.Error("e.DrawRectangle");
							}
						}
					}

					/// <summary>
					/// Forwards the rectangle's position and size to the double overload.
					/// </summary>
					public static void DrawRectangle(System.Drawing.Graphics e, System.Drawing.Pen pen, _se_ rect)
					{
						DrawRectangle(e, pen, rect.X, rect.Y, rect.Width, rect.Height);
					}

					/// <summary>
					/// Follows the DrawRectangle rules, except that the routed call also carries
					/// the current Graphics transform.
					/// </summary>
					public static void FillRectangle(System.Drawing.Graphics e, System.Drawing.SolidBrush brush, double x, double y, double width, double height)
					{
						if (width < 0.0)
						{
							x += width;
							width = 0.0 - width;
						}
						if (height < 0.0)
						{
							y += height;
							height = 0.0 - height;
						}
						if (_c5b_._f1020_ != null)
						{
							if (width > 0.0 && width < 1.0)
							{
								width = 1.0;
							}
							if (height > 0.0 && height < 1.0)
							{
								height = 1.0;
							}
							_c5b_._f1020_._f169d_(brush, (int)x, (int)y, (int)(x + width), (int)(y + height), e.Transform);
						}
						else
						{
							try
							{
								e.FillRectangle(brush, (float)x, (float)y, (float)width, (float)height);
							}
							catch
							{
								_cc4_.Error("e.FillRectangle");
							}
						}
					}

					/// <summary>
					/// Does nothing while _f101d_ is set. The routed call multiplies x and y by 0.0
					/// in its last two arguments, so it passes width and height rather than far
					/// corners as DrawRectangle does. Direct drawing reports exceptions through
					/// _cc4_.Error.
					/// </summary>
					public static void DrawEllipse(System.Drawing.Graphics e, System.Drawing.Pen pen, double x, double y, double width, double height)
					{
						if (!_f101d_)
						{
							if (width < 0.0)
							{
								x += width;
								width = 0.0 - width;
							}
							if (height < 0.0)
							{
								y += height;
								height = 0.0 - height;
							}
							if (_c5b_._f1020_ != null)
							{
								if (width > 0.0 && width < 1.0)
								{
									width = 1.0;
								}
								if (height > 0.0 && height < 1.0)
								{
									height = 1.0;
								}
								_c5b_._f1020_._f1461_(pen, (int)x, (int)y, (int)(x * 0.0 + width), (int)(y * 0.0 + height));
							}
							else
							{
								try
								{
									e.DrawEllipse(pen, (float)x, (float)y, (float)width, (float)height);
								}
								catch
								{
									_cc4_.Error("e.DrawEllipse");
								}
							}
						}
					}

					/// <summary>
					/// Outlines an axis-aligned ellipse centered at (x, y) with radii rx and ry. It
					/// uses _c5b_._f1029_ equal angular steps and draws directly on the Graphics,
					/// never through _f1020_. For example, 36 segments give 10 degree steps. The
					/// last point repeats the first to close the outline. Nothing is drawn while
					/// _f101d_ is set.
					/// </summary>
					public static void DrawEllipse(System.Drawing.Graphics e, System.Drawing.Pen pen, double x, double y, double rx, double ry, double c_rot, double l_rot, double c_scal_x, double c_scal_y, double l_scal_x, double l_scal_y)
					{
						if (_f101d_)
						{
							return;
						}
						int segments = _c5b_._f1029_;
						double step = 6.283185307179586 / (double)segments;
						System.Drawing.PointF[] array = new System.Drawing.PointF[segments + 1];
						double angle = 0.0;
						for (int i = 0; i < segments; i++)
						{
							array[i].X = (float)(x + rx * System.Math.Cos(angle));
							array[i].Y = (float)(y + ry * System.Math.Sin(angle));
							angle += step;
						}
						array[segments] = array[0];
						try
						{
							e.DrawLines(pen, array);
						}
						catch
						{
							_cc4_.Error("e.DrawLines");
						}
					}

					/// <summary>
					/// Filled counterpart of the first DrawEllipse. It has the same _f101d_ guard,
					/// negative-extent folding, minimum extent of 1 and width-height arguments on
					/// the routed path.
					/// </summary>
					public static void FillEllipse(System.Drawing.Graphics e, System.Drawing.SolidBrush brush, double x, double y, double width, double height)
					{
						if (!_f101d_)
						{
							if (width < 0.0)
							{
								x += width;
								width = 0.0 - width;
							}
							if (height < 0.0)
							{
								y += height;
								height = 0.0 - height;
							}
							if (_c5b_._f1020_ != null)
							{
								if (width > 0.0 && width < 1.0)
								{
									width = 1.0;
								}
								if (height > 0.0 && height < 1.0)
								{
									height = 1.0;
								}
								_c5b_._f1020_._f169f_(brush, (int)x, (int)y, (int)(x * 0.0 + width), (int)(y * 0.0 + height));
							}
							else
							{
								try
								{
									e.FillEllipse(brush, (float)x, (float)y, (float)width, (float)height);
								}
								catch
								{
									_cc4_.Error("e.FillEllipse");
								}
							}
						}
					}
				}
			}
		}
	}
}
