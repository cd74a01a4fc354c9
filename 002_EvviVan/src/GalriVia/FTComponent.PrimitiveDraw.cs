/*
 * Renders one stored drawing primitive onto a GDI+ surface, choosing the geometry by its type:
 * marker, line, polyline, rectangle, image, ellipse or circle, arc, and text. Each shape first
 * applies its own scale and rotation. It then applies a second scale and rotation taken about the
 * negated shadow offset. Finally it maps model units to pixels by adding the origin, reference and
 * shadow offsets, multiplying by zoom and adding the zoom centre. Pens and brushes come from
 * SharedResources, curves are sampled into point arrays for DrawPolyLine, and images are composed
 * in a temporary bitmap first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace GalriVia
{
	public partial class FTComponent : FTObject, System.Collections.IEnumerable
	{
		public partial class ComponentGraphics
		{
			public partial class _c12c_
			{
				public partial struct _s23_
				{
					/// <summary>
					/// Returns true when the shape was handled. It returns false for an unknown
					/// type, a degenerate arc, unusable text data, the large-image shortcut, or any
					/// exception caught by the outer handler. The zoom and rotation arguments are
					/// applied in a fixed order, and option flags decide which of them reach the
					/// shape.
					/// </summary>
					public bool Draw(Graphics g, PointD ori_point, PointD ref_point, PointD shadow_offset, double d_zoom, double m_zoom, double v_zoom, double u_zoom, double c_rotation, double rotation, double zoom, PointF zoom_center, _c12f_ options)
					{
						try
						{
							// Object scale and object rotation take effect only when the matching
							// option flags are set. Otherwise they fall back to the neutral values
							// 1 and 0, so that stage leaves the shape unscaled and unrotated.
							double _zoom_x = options._f2896_ ? m_zoom : 1;
							double _zoom_y = options._f2896_ ? u_zoom : 1;
							double _rotation = options._f2897_ ? rotation : 0;
							double _thickness = this.thickness;
							// With enable_min_width, the stored thickness is raised to
							// SharedResources.min_pen_width before zooming, so very thin strokes
							// keep a visible width.
							if (options.enable_min_width && _thickness < SharedResources.min_pen_width) _thickness = SharedResources.min_pen_width;
							// The pixel line width is thickness times zoom, or 0 when option
							// _f2893_ is off, and Math.Max clamps a negative stored thickness to
							// 0. Example: thickness 0.5 at zoom 4 gives a 2-pixel pen.
							double _line_thickness = Math.Max(0, options._f2893_ ? _thickness * zoom : 0);
							switch (type)
							{
								// A marker is an X centred on (x1, y1). The point goes through
								// object scale, then object rotation about the model origin, then
								// d_zoom/v_zoom and c_rotation about the point -shadow_offset, and
								// finally the pixel mapping.
								case _f27b7_.Marker:
									double mx = this.x1;
									double my = this.y1;

									// Each scale or rotation step is skipped when its factor,
									// multiplied by _f271d_ and truncated to int, equals the
									// neutral value tested here.
									if ((int)(_zoom_x * _f271d_) != 100) mx = mx * _zoom_x;
									if ((int)(_zoom_y * _f271d_) != 100) my = my * _zoom_y;

									if ((int)(_rotation * _f271d_) != 0)
									{
										// The old x and y are kept so the second RotateCoordinate
										// call still sees the unrotated x. Here 1 selects the new
										// x and 0 the new y.
										double tempx0 = mx;
										double tempy0 = my;
										mx = FTObject.RotateCoordinate(1, _rotation, tempx0, tempy0);
										my = FTObject.RotateCoordinate(0, _rotation, tempx0, tempy0);
									}

									// Scaling about -shadow_offset adds the offset, scales the
									// sum, and removes the offset again. Example: mx 10, shadow X
									// 2 and d_zoom 2 give (10+2)*2-2 = 22.
									if ((int)(d_zoom * _f271d_) != 100) mx = (mx + shadow_offset.X) * d_zoom - shadow_offset.X;
									if ((int)(v_zoom * _f271d_) != 100) my = (my + shadow_offset.Y) * v_zoom - shadow_offset.Y;

									if ((int)(c_rotation * _f271d_) != 0)
									{
										double tempx0 = mx;
										double tempy0 = my;
										mx = FTObject.RotateCoordinate(1, c_rotation, tempx0 + shadow_offset.X, tempy0 + shadow_offset.Y) - shadow_offset.X;
										my = FTObject.RotateCoordinate(0, c_rotation, tempx0 + shadow_offset.X, tempy0 + shadow_offset.Y) - shadow_offset.Y;
									}

									// The marker pen is requested with thickness 0 and a solid
									// style, so the marker's look ignores the shape's own
									// thickness and dash setting.
									Pen shape = SharedResources._f25d7_(zoom, color, 0, LineStyle.STY_STDLINE);
									// The arms reach 4/zoom model units each way, which becomes 4
									// pixels after the later multiplication by zoom. The X
									// therefore stays 8 pixels wide at every zoom; for example,
									// zoom 2 gives ±2 units, which times 2 is ±4 pixels.
									double nm_x2 = mx + 4 / zoom;
									double nm_y2 = my + 4 / zoom;
									mx = mx - 4 / zoom;
									my = my - 4 / zoom;
									// Two diagonals are drawn: first corner to opposite corner,
									// then the crossing pair, each mapped with (value + ori + ref
									// + shadow) * zoom + zoom_center.
									DrawLine(g, shape, (mx + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X, (my + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y, (nm_x2 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X, (nm_y2 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
									DrawLine(g, shape, (mx + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X, (nm_y2 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y, (nm_x2 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X, (my + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
									return true;

								// A line sends both endpoints through the same chain as the
								// marker. It then draws with the shape's pen, an optional dash
								// phase, dash end handling and end caps.
								case _f27b7_.Line:
									double line_x1 = x1;
									double line_y1 = y1;
									double line_x2 = x2;
									double line_y2 = y2;

									if ((int)(_zoom_x * _f271d_) != 100)
									{
										line_x1 = line_x1 * _zoom_x;
										line_x2 = line_x2 * _zoom_x;
									}
									if ((int)(_zoom_y * _f271d_) != 100)
									{
										line_y1 = line_y1 * _zoom_y;
										line_y2 = line_y2 * _zoom_y;
									}

									if ((int)(_rotation * _f271d_) != 0)
									{
										double tempx0 = line_x1;
										double tempy0 = line_y1;
										double tempx1 = line_x2;
										double tempy1 = line_y2;
										line_x1 = FTObject.RotateCoordinate(1, _rotation, tempx0, tempy0);
										line_y1 = FTObject.RotateCoordinate(0, _rotation, tempx0, tempy0);
										line_x2 = FTObject.RotateCoordinate(1, _rotation, tempx1, tempy1);
										line_y2 = FTObject.RotateCoordinate(0, _rotation, tempx1, tempy1);
									}

									if ((int)(d_zoom * _f271d_) != 100)
									{
										line_x1 = (line_x1 + shadow_offset.X) * d_zoom - shadow_offset.X;
										line_x2 = (line_x2 + shadow_offset.X) * d_zoom - shadow_offset.X;
									}

									if ((int)(v_zoom * _f271d_) != 100)
									{
										line_y1 = (line_y1 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
										line_y2 = (line_y2 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
									}

									if ((int)(c_rotation * _f271d_) != 0)
									{
										double tempx0 = line_x1;
										double tempy0 = line_y1;
										double tempx1 = line_x2;
										double tempy1 = line_y2;
										line_x1 = FTObject.RotateCoordinate(1, c_rotation, tempx0 + shadow_offset.X, tempy0 + shadow_offset.Y) - shadow_offset.X;
										line_y1 = FTObject.RotateCoordinate(0, c_rotation, tempx0 + shadow_offset.X, tempy0 + shadow_offset.Y) - shadow_offset.Y;
										line_x2 = FTObject.RotateCoordinate(1, c_rotation, tempx1 + shadow_offset.X, tempy1 + shadow_offset.Y) - shadow_offset.X;
										line_y2 = FTObject.RotateCoordinate(0, c_rotation, tempx1 + shadow_offset.X, tempy1 + shadow_offset.Y) - shadow_offset.Y;
									}

									// The stored line style is used only when option _f2894_ is
									// set; otherwise the pen is solid.
									Pen lpen = SharedResources._f25d7_(zoom, color, _line_thickness, options._f2894_ ? this.style : LineStyle.STY_STDLINE);
									// For a custom dash pattern, the phase is wrapped to one
									// pattern length. Example: pattern {3, 1} sums to 4, so a
									// scaled phase of 10 becomes an offset of 2.
									if (lpen.DashStyle == DashStyle.Custom && dash_phase != 0)
									{
										double sum = 0.0;
										foreach (float p in lpen.DashPattern) { float f = (float)p; sum += f; };
										double f_phase = ((float)(dash_phase * options._f203b_)) % sum;
										// Setting DashOffset can throw. Any failure is swallowed,
										// and the line is drawn with whatever offset the pen
										// already holds.
										try { lpen.DashOffset = ((float)f_phase); }
										catch { };
									}

									// The pixel endpoints are kept in locals because the cap
									// drawing below places the caps at these same points.
									double lxi = (line_x1 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X;
									double lyi = (line_y1 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y;
									double lxf = (line_x2 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X;
									double lyf = (line_y2 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y;
									try
									{
										DrawLine(g, lpen, lxi, lyi, lxf, lyf);
									}
									catch { };
									// The offset is set back to 0 after drawing, so the next user
									// of this pen object starts from no offset.
									try { if (lpen.DashStyle == DashStyle.Custom)lpen.DashOffset = 0f; }
									catch { };

									// With STY_DASH, DrawSegmentEnd receives the model endpoints
									// and the same pen, after the main line is drawn.
									if (this.style == LineStyle.STY_DASH) DrawSegmentEnd(g, ref ori_point, ref ref_point, ref shadow_offset, zoom, ref zoom_center, lpen, line_x1, line_y1, line_x2, line_y2);

									if (options._f2895_)
										if (this._f2675_ != _f2e9c_.CAP_NONE || this._f2676_ != _f2e9c_.CAP_NONE)
										{
											// The cap angle comes from the stored, untransformed
											// endpoints, in degrees and negated. When x1 and x2
											// compare equal, it is fixed at -90 for y1 < y2 and 90
											// otherwise. Otherwise, for example, (0,0) to (10,10)
											// gives -45.
											double _angle_rot = 0.0;
											if (FTCompare._f2c54_(x1, x2))
												_angle_rot = y1 < y2 ? -90.0 : 90.0;
											else
												_angle_rot = -Math.Atan2(y2 - y1, x2 - x1) * 180.0 / Math.PI;

											double _pzx = _zoom_x;
											double _pzy = _zoom_y;
											double _pzr = zoom;

											// The start cap goes at the first pixel endpoint with
											// the flag true, and the end cap at the second with
											// false. Both get the raw stored thickness clamped to
											// 0, not the zoomed width, plus all scale and rotation
											// factors.
											if (this._f2675_ != _f2e9c_.CAP_NONE)
												_f15c5_(g, lpen, color, new PointD(lxi, lyi), this._f2675_, d_zoom, v_zoom, _pzx, _pzy, options._f2893_ ? Math.Max(0.0, thickness) : 0.0, _pzr, _angle_rot, c_rotation, _rotation, true, options._f289a_, options._f1ddc_);
											if (this._f2676_ != _f2e9c_.CAP_NONE)
												_f15c5_(g, lpen, color, new PointD(lxf, lyf), this._f2676_, d_zoom, v_zoom, _pzx, _pzy, options._f2893_ ? Math.Max(0.0, thickness) : 0.0, _pzr, _angle_rot, c_rotation, _rotation, false, options._f289a_, options._f1ddc_);
										}
									return true;
								case _f27b7_._e15e_:
									// Polylines pass their stored coordinate arrays and styling
									// straight to DrawPolyLine, which applies the transform chain
									// itself.
									DrawPolyLine(g, ori_point, ref_point, shadow_offset, d_zoom, v_zoom, c_rotation, zoom, zoom_center, options, _zoom_x, _zoom_y, _rotation, _f27c3_, _f27c4_, color, _f20c7_, _line_thickness, style, _f2675_, _f2676_, dash_phase);
									return true;
								case _f27b7_.Rectangle:
									// Corner 0 is (x1, y1), corner 1 the opposite corner (x1+w,
									// y1+h), corner 2 (x1, y1+h) and corner 3 (x1+w, y1). All four
									// are tracked so that, after rotation, the outline can still
									// be drawn as a polygon.
									double pdx0 = x1;
									double pdy0 = y1;
									double pdx1 = x1 + w;
									double pdy1 = y1 + h;
									double pdx2 = x1;
									double pdy2 = y1 + h;
									double pdx3 = x1 + w;
									double pdy3 = y1;
									if ((int)(_zoom_x * _f271d_) != 100)
									{
										pdx0 = pdx0 * _zoom_x;
										pdx1 = pdx1 * _zoom_x;
										pdx2 = pdx2 * _zoom_x;
										pdx3 = pdx3 * _zoom_x;
									}
									if ((int)(_zoom_y * _f271d_) != 100)
									{
										pdy0 = pdy0 * _zoom_y;
										pdy1 = pdy1 * _zoom_y;
										pdy2 = pdy2 * _zoom_y;
										pdy3 = pdy3 * _zoom_y;
									}
									if ((int)(_rotation * _f271d_) != 0)
									{
										double tempx0 = pdx0;
										double tempy0 = pdy0;
										double tempx1 = pdx1;
										double tempy1 = pdy1;
										// Corners 2 and 3 are rebuilt from the scaled components
										// of corners 0 and 1. These are exactly the values their
										// own coordinates held after axis scaling.
										pdx0 = FTObject.RotateCoordinate(1, _rotation, tempx0, tempy0);
										pdy0 = FTObject.RotateCoordinate(0, _rotation, tempx0, tempy0);
										pdx1 = FTObject.RotateCoordinate(1, _rotation, tempx1, tempy1);
										pdy1 = FTObject.RotateCoordinate(0, _rotation, tempx1, tempy1);
										pdx2 = FTObject.RotateCoordinate(1, _rotation, tempx0, tempy1);
										pdy2 = FTObject.RotateCoordinate(0, _rotation, tempx0, tempy1);
										pdx3 = FTObject.RotateCoordinate(1, _rotation, tempx1, tempy0);
										pdy3 = FTObject.RotateCoordinate(0, _rotation, tempx1, tempy0);
									}

									if ((int)(d_zoom * _f271d_) != 100)
									{
										pdx0 = (pdx0 + shadow_offset.X) * d_zoom - shadow_offset.X;
										pdx1 = (pdx1 + shadow_offset.X) * d_zoom - shadow_offset.X;
										pdx2 = (pdx2 + shadow_offset.X) * d_zoom - shadow_offset.X;
										pdx3 = (pdx3 + shadow_offset.X) * d_zoom - shadow_offset.X;
									}

									if ((int)(v_zoom * _f271d_) != 100)
									{
										pdy0 = (pdy0 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
										pdy1 = (pdy1 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
										pdy2 = (pdy2 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
										pdy3 = (pdy3 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
									}

									if ((int)(c_rotation * _f271d_) != 0)
									{
										double tempx0 = pdx0;
										double tempy0 = pdy0;
										double tempx1 = pdx1;
										double tempy1 = pdy1;
										pdx0 = FTObject.RotateCoordinate(1, c_rotation, tempx0 + shadow_offset.X, tempy0 + shadow_offset.Y) - shadow_offset.X;
										pdy0 = FTObject.RotateCoordinate(0, c_rotation, tempx0 + shadow_offset.X, tempy0 + shadow_offset.Y) - shadow_offset.Y;
										pdx1 = FTObject.RotateCoordinate(1, c_rotation, tempx1 + shadow_offset.X, tempy1 + shadow_offset.Y) - shadow_offset.X;
										pdy1 = FTObject.RotateCoordinate(0, c_rotation, tempx1 + shadow_offset.X, tempy1 + shadow_offset.Y) - shadow_offset.Y;
										double tempx2 = pdx2;
										double tempy2 = pdy2;
										double tempx3 = pdx3;
										double tempy3 = pdy3;
										pdx2 = FTObject.RotateCoordinate(1, c_rotation, tempx2 + shadow_offset.X, tempy2 + shadow_offset.Y) - shadow_offset.X;
										pdy2 = FTObject.RotateCoordinate(0, c_rotation, tempx2 + shadow_offset.X, tempy2 + shadow_offset.Y) - shadow_offset.Y;
										pdx3 = FTObject.RotateCoordinate(1, c_rotation, tempx3 + shadow_offset.X, tempy3 + shadow_offset.Y) - shadow_offset.X;
										pdy3 = FTObject.RotateCoordinate(0, c_rotation, tempx3 + shadow_offset.X, tempy3 + shadow_offset.Y) - shadow_offset.Y;
									}
									// With no rotation at either stage, the rectangle stays
									// axis-aligned and is drawn from corner 0 with width and
									// height equal to corner 1 minus corner 0. Otherwise it
									// becomes a closed polygon.
									if (FTCompare._f2c54_(_rotation, 0) && FTCompare._f2c54_(c_rotation, 0))
									{
										if (this._f27bc_ != GratientDirection.None)
										{
											double px = (pdx0 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X;
											double py = (pdy0 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y;
											double pw = (pdx1 - pdx0) * zoom;
											double ph = (pdy1 - pdy0) * zoom;
											// A negative product of stage scale and object scale
											// mirrors that axis, so the colour order is swapped to
											// keep the named direction. Example: direction E with
											// a mirrored x takes the same call as W without
											// mirroring.
											bool _reverseX = d_zoom * _zoom_x < 0;
											bool _reverseY = v_zoom * _zoom_y < 0;

											// Each branch picks a LinearGradientMode and the order
											// of the two colours. The final else covers the
											// remaining combinations, marked SE.
											if (this._f27bc_ == GratientDirection.E && !_reverseX || this._f27bc_ == GratientDirection.W && _reverseX)
												_f27e6_(g, this._f20c7_, bg_color2, LinearGradientMode.Horizontal, px, py, pw, ph);
											else if (this._f27bc_ == GratientDirection.NE && !_reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.NW && _reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.SE && !_reverseX && _reverseY ||
													this._f27bc_ == GratientDirection.SW && _reverseX && _reverseY
													)
												_f27e6_(g, bg_color2, this._f20c7_, LinearGradientMode.BackwardDiagonal, px, py, pw, ph);
											else if (this._f27bc_ == GratientDirection.N && !_reverseY ||
													this._f27bc_ == GratientDirection.S && _reverseY)
												_f27e6_(g, bg_color2, this._f20c7_, LinearGradientMode.Vertical, px, py, pw, ph);
											else if (this._f27bc_ == GratientDirection.NW && !_reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.NE && _reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.SW && !_reverseX && _reverseY ||
													this._f27bc_ == GratientDirection.SE && _reverseX && _reverseY)
												_f27e6_(g, bg_color2, this._f20c7_, LinearGradientMode.ForwardDiagonal, px, py, pw, ph);
											else if (this._f27bc_ == GratientDirection.W && !_reverseX ||
													this._f27bc_ == GratientDirection.E && _reverseX)
												_f27e6_(g, bg_color2, this._f20c7_, LinearGradientMode.Horizontal, px, py, pw, ph);
											else if (this._f27bc_ == GratientDirection.SW && !_reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.SE && _reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.NW && !_reverseX && _reverseY ||
													this._f27bc_ == GratientDirection.NE && _reverseX && _reverseY)
												_f27e6_(g, this._f20c7_, bg_color2, LinearGradientMode.BackwardDiagonal, px, py, pw, ph);
											else if (this._f27bc_ == GratientDirection.S && !_reverseY ||
													this._f27bc_ == GratientDirection.N && _reverseY)
												_f27e6_(g, this._f20c7_, bg_color2, LinearGradientMode.Vertical, px, py, pw, ph);
											else // GratientDirection.SE
												_f27e6_(g, this._f20c7_, bg_color2, LinearGradientMode.ForwardDiagonal, px, py, pw, ph);

											// In the gradient case, the outline is drawn when
											// _f2fe4_ returns false for the outline colour or the
											// pen is wider than 1 pixel.
											if (!FTCompare._f2fe4_(this.color) || _line_thickness > 1)
											{
												Pen spen = SharedResources._f25d7_(zoom, this.color, _line_thickness, options._f2894_ ? this.style : LineStyle.STY_STDLINE);
												DrawRectangle(g, spen, (pdx0 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X, (pdy0 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y, (pdx1 - pdx0) * zoom, (pdy1 - pdy0) * zoom);
											}
										}
										else
										{
											// Without a gradient, the fill is painted unless it is
											// transparent. The outline follows only when its
											// colour differs from the fill or it is thicker than 1
											// pixel, since an equal-coloured 1-pixel edge would
											// not show.
											if (!FTCompare._f2fe3_(_f20c7_, Color.Transparent))
											{
												SolidBrush sbrush = SharedResources._f25d9_(_f20c7_);
												FillRectangle(g, sbrush, (pdx0 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X, (pdy0 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y, (pdx1 - pdx0) * zoom, (pdy1 - pdy0) * zoom);
											}

											if (!FTCompare._f2fe3_(_f20c7_, this.color) || _line_thickness > 1)
											{
												Pen spen = SharedResources._f25d7_(zoom, this.color, _line_thickness, options._f2894_ ? this.style : LineStyle.STY_STDLINE);
												DrawRectangle(g, spen, (pdx0 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X, (pdy0 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y, (pdx1 - pdx0) * zoom, (pdy1 - pdy0) * zoom);
											}
										}

									}
									else
									{
										// Vertices are listed as corners 0, 2, 1, 3, so the
										// polygon walks around the perimeter instead of crossing a
										// diagonal.
										float _px0 = (float)((pdx0 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
										float _py0 = (float)((pdy0 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
										float _px1 = (float)((pdx2 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
										float _py1 = (float)((pdy2 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
										float _px2 = (float)((pdx1 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
										float _py2 = (float)((pdy1 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
										float _px3 = (float)((pdx3 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
										float _py3 = (float)((pdy3 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);

										// The first vertex is repeated at the end so that
										// DrawLines closes the outline.
										PointF[] poly_vertexes = new PointF[5] { new PointF(_px0, _py0), new PointF(_px1, _py1), new PointF(_px2, _py2), new PointF(_px3, _py3), new PointF(_px0, _py0) }; ;

										if (this._f27bc_ != GratientDirection.None)
										{
											bool _reverseX = d_zoom * _zoom_x < 0;
											bool _reverseY = v_zoom * _zoom_y < 0;

											// The gradient angle passed to _f27e7_ is 0, -45, -90
											// or -125, chosen as in the axis-aligned branch. The
											// total rotation of both stages is passed with it.
											if (this._f27bc_ == GratientDirection.E && !_reverseX || this._f27bc_ == GratientDirection.W && _reverseX)
												_f27e7_(g, this._f20c7_, bg_color2, poly_vertexes, 0, _rotation + c_rotation);
											else if (this._f27bc_ == GratientDirection.NE && !_reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.NW && _reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.SE && !_reverseX && _reverseY ||
													this._f27bc_ == GratientDirection.SW && _reverseX && _reverseY
													)
												_f27e7_(g, bg_color2, this._f20c7_, poly_vertexes, -125, _rotation + c_rotation);
											else if (this._f27bc_ == GratientDirection.N && !_reverseY ||
													this._f27bc_ == GratientDirection.S && _reverseY)
												_f27e7_(g, bg_color2, this._f20c7_, poly_vertexes, -90, _rotation + c_rotation);
											else if (this._f27bc_ == GratientDirection.NW && !_reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.NE && _reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.SW && !_reverseX && _reverseY ||
													this._f27bc_ == GratientDirection.SE && _reverseX && _reverseY)
												_f27e7_(g, bg_color2, this._f20c7_, poly_vertexes, -45, _rotation + c_rotation);
											else if (this._f27bc_ == GratientDirection.W && !_reverseX ||
													this._f27bc_ == GratientDirection.E && _reverseX)
												_f27e7_(g, bg_color2, this._f20c7_, poly_vertexes, 0, _rotation + c_rotation);
											else if (this._f27bc_ == GratientDirection.SW && !_reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.SE && _reverseX && !_reverseY ||
													this._f27bc_ == GratientDirection.NW && !_reverseX && _reverseY ||
													this._f27bc_ == GratientDirection.NE && _reverseX && _reverseY)
												_f27e7_(g, this._f20c7_, bg_color2, poly_vertexes, -125, _rotation + c_rotation);
											else if (this._f27bc_ == GratientDirection.S && !_reverseY ||
													this._f27bc_ == GratientDirection.N && _reverseY)
												_f27e7_(g, this._f20c7_, bg_color2, poly_vertexes, -90, _rotation + c_rotation);
											else // GratientDirection.SE
												_f27e7_(g, this._f20c7_, bg_color2, poly_vertexes, -45, _rotation + c_rotation);

											if (!FTCompare._f2fe3_(this._f20c7_, this.color) || _line_thickness > 1)
											{
												Pen spen = SharedResources._f25d7_(zoom, this.color, _line_thickness, options._f2894_ ? this.style : LineStyle.STY_STDLINE);
												DrawLines(g, spen, poly_vertexes);
											}

										}
										else
										{
											if (!FTCompare._f2fe3_(this._f20c7_, Color.Transparent))
											{
												SolidBrush sbrush = SharedResources._f25d9_(this._f20c7_);
												FillPolygon(g, sbrush, poly_vertexes);
											}

											if (!FTCompare._f2fe3_(this._f20c7_, this.color) || _line_thickness > 1)
											{
												Pen spen = SharedResources._f25d7_(zoom, this.color, _line_thickness, options._f2894_ ? this.style : LineStyle.STY_STDLINE);
												DrawLines(g, spen, poly_vertexes);
											}
										}
									}

									// Dashed rectangles get DrawSegmentEnd on each of the four
									// edges in perimeter order, under the same outline condition
									// used above.
									if (style == LineStyle.STY_DASH)
									{
										if ((!FTCompare._f2fe3_(this._f20c7_, this.color) || _line_thickness > 1))
										{
											Pen spen = SharedResources._f25d7_(zoom, this.color, _line_thickness, options._f2894_ ? this.style : LineStyle.STY_STDLINE);
											DrawSegmentEnd(g, ref ori_point, ref ref_point, ref shadow_offset, zoom, ref zoom_center, spen, pdx0, pdy0, pdx2, pdy2);
											DrawSegmentEnd(g, ref ori_point, ref ref_point, ref shadow_offset, zoom, ref zoom_center, spen, pdx2, pdy2, pdx1, pdy1);
											DrawSegmentEnd(g, ref ori_point, ref ref_point, ref shadow_offset, zoom, ref zoom_center, spen, pdx1, pdy1, pdx3, pdy3);
											DrawSegmentEnd(g, ref ori_point, ref ref_point, ref shadow_offset, zoom, ref zoom_center, spen, pdx3, pdy3, pdx0, pdy0);
										}
									}
									return true;
								case _f27b7_._e15f_:
									double x10 = this.x1;
									double y10 = this.y1;
									double x11 = this.x1 + this.w;
									double y11 = this.y1 + this.h;
									double x12 = this.x1;
									double y12 = this.y1 + this.h;
									double x13 = this.x1 + this.w;
									double y13 = this.y1;

									if ((int)(_zoom_x * _f271d_) != 100)
									{
										x10 = x10 * _zoom_x;
										x11 = x11 * _zoom_x;
										x12 = x12 * _zoom_x;
										x13 = x13 * _zoom_x;
									}
									if ((int)(_zoom_y * _f271d_) != 100)
									{
										y10 = y10 * _zoom_y;
										y11 = y11 * _zoom_y;
										y12 = y12 * _zoom_y;
										y13 = y13 * _zoom_y;
									}

									if ((int)(_rotation * _f271d_) != 0)
									{
										double tempx0 = x10;
										double tempy0 = y10;
										double tempx1 = x11;
										double tempy1 = y11;
										x10 = FTObject.RotateCoordinate(1, _rotation, tempx0, tempy0);
										y10 = FTObject.RotateCoordinate(0, _rotation, tempx0, tempy0);
										x11 = FTObject.RotateCoordinate(1, _rotation, tempx1, tempy1);
										y11 = FTObject.RotateCoordinate(0, _rotation, tempx1, tempy1);
										x12 = FTObject.RotateCoordinate(1, _rotation, tempx0, tempy1);
										y12 = FTObject.RotateCoordinate(0, _rotation, tempx0, tempy1);
										x13 = FTObject.RotateCoordinate(1, _rotation, tempx1, tempy0);
										y13 = FTObject.RotateCoordinate(0, _rotation, tempx1, tempy0);
									}

									if ((int)(d_zoom * _f271d_) != 100)
									{
										x10 = (x10 + shadow_offset.X) * d_zoom - shadow_offset.X;
										x11 = (x11 + shadow_offset.X) * d_zoom - shadow_offset.X;
										x12 = (x12 + shadow_offset.X) * d_zoom - shadow_offset.X;
										x13 = (x13 + shadow_offset.X) * d_zoom - shadow_offset.X;
									}

									if ((int)(v_zoom * _f271d_) != 100)
									{
										y10 = (y10 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
										y11 = (y11 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
										y12 = (y12 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
										y13 = (y13 + shadow_offset.Y) * v_zoom - shadow_offset.Y;
									}

									if ((int)(c_rotation * _f271d_) != 0)
									{
										double tempx0 = x10;
										double tempy0 = y10;
										double tempx1 = x11;
										double tempy1 = y11;
										x10 = FTObject.RotateCoordinate(1, c_rotation, tempx0, tempy0);
										y10 = FTObject.RotateCoordinate(0, c_rotation, tempx0, tempy0);
										x11 = FTObject.RotateCoordinate(1, c_rotation, tempx1, tempy1);
										y11 = FTObject.RotateCoordinate(0, c_rotation, tempx1, tempy1);
										double tempx2 = x12;
										double tempy2 = y12;
										double tempx3 = x13;
										double tempy3 = y13;
										x12 = FTObject.RotateCoordinate(1, c_rotation, tempx2, tempy2);
										y12 = FTObject.RotateCoordinate(0, c_rotation, tempx2, tempy2);
										x13 = FTObject.RotateCoordinate(1, c_rotation, tempx3, tempy3);
										y13 = FTObject.RotateCoordinate(0, c_rotation, tempx3, tempy3);
									}


									double wx = x11 - x10;
									double wy = y11 - y10;

									double box_w = Math.Abs(wx);
									double box_h = Math.Abs(wy);

									System.Drawing.Drawing2D.GraphicsState gs_saved = null;
									System.Drawing.Drawing2D.Matrix mat = null;

									// The pixel corners, in perimeter order 0, 2, 1, 3, serve for
									// the bounding box and, when rotated, for the outline or the
									// error polygon.
									float x_px0 = (float)((x10 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
									float y_py0 = (float)((y10 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
									float x_px1 = (float)((x12 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
									float y_py1 = (float)((y12 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
									float x_px2 = (float)((x11 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
									float y_py2 = (float)((y11 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
									float x_px3 = (float)((x13 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
									float y_py3 = (float)((y13 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);

									// The temporary bitmap is sized to the pixel bounding box of
									// all four corners, so a rotated image fits. Example: corners
									// spanning x 10..110 and y 20..70 give a 100 by 50 box.
									double cx0 = Math.Min(Math.Min(x_px0, x_px1),Math.Min(x_px2,x_px3));
									double cx1 = Math.Max(Math.Max(x_px0, x_px1), Math.Max(x_px2, x_px3));
									box_w = Math.Abs(cx1 - cx0);
									double cy0 = Math.Min(Math.Min(y_py0, y_py1), Math.Min(y_py2, y_py3));
									double cy1 = Math.Max(Math.Max(y_py0, y_py1), Math.Max(y_py2, y_py3));
									box_h = Math.Abs(cy1 - cy0);

									// fm is true when SharedResources.PDF holds a non-zero handle.
									// In that mode the temporary bitmap is built in model units,
									// and the large-image shortcut is never taken.
									bool fm = SharedResources.PDF != IntPtr.Zero;

									// A box of a million pixels or more, such as 1000 by 1000, is
									// not copied through a temporary bitmap. Instead the image is
									// drawn straight onto g, and the method returns false.
									if (!fm && box_w * box_h >= 1000000)
									{
										// The combined scale per axis is object zoom times stage
										// zoom. It is later multiplied by w over the image width,
										// so the whole image spans the stored width.
										double large_wpx = m_zoom * d_zoom;
										double large_wpy = u_zoom * v_zoom;
										double large_w = Math.Abs(x2 - x1) * zoom;
										double large_h = Math.Abs(y2 - y1) * zoom;
										double large_x = (float)((x1 * Math.Abs(d_zoom) + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
										double large_y = (float)((y1 * Math.Abs(v_zoom) + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);
										double origin_x = (float)((x1 + ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X);
										double origin_y = (float)((y1 + ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y);

										// Totals comparing equal to 0, 90, 180 or 270 are handled
										// by RotateFlip on the bitmap. Any other angle rotates g
										// itself about the centre of the target rectangle, and the
										// saved state is restored after drawing.
										if (!FTCompare._f2c54_(_rotation + c_rotation, 0) && !FTCompare._f2c54_(_rotation + c_rotation, 90) && !FTCompare._f2c54_(_rotation + c_rotation, 180) && !FTCompare._f2c54_(_rotation + c_rotation, 270))
										{
											mat = new System.Drawing.Drawing2D.Matrix();
											mat.RotateAt((float)-(_rotation + c_rotation), new PointF((float)(origin_x + large_w / 2), (float)(origin_y + large_h / 2)), MatrixOrder.Append);
											gs_saved = g.Save();
											g.Transform = mat;
										}

										try
										{
											// A missing file raises FileLoadException, so the
											// empty catch below skips drawing.
											if (!File.Exists(this.image_link))
												throw new System.IO.FileLoadException();

											using (Bitmap large_image = new Bitmap(this.image_link))
											{
												float original_width = large_image.Width;
												float original_height = large_image.Height;
												large_wpx *= this.w / large_image.Width;
												large_wpy *= this.h / large_image.Height;

												if (FTCompare._f2c54_(_rotation + c_rotation, 90)) large_image.RotateFlip(RotateFlipType.Rotate270FlipNone);
												else if (FTCompare._f2c54_(_rotation + c_rotation, 180)) large_image.RotateFlip(RotateFlipType.Rotate180FlipNone);
												else if (FTCompare._f2c54_(_rotation + c_rotation, 270)) large_image.RotateFlip(RotateFlipType.Rotate90FlipNone);

												// A negative scale mirrors the bitmap, and the
												// factor is made positive so DrawImage always gets a
												// positive size. Rotate180FlipX amounts to a
												// vertical flip.
												if (large_wpx < 0)
												{
													large_image.RotateFlip(RotateFlipType.RotateNoneFlipX);
													large_wpx = -large_wpx;
												}
												if (large_wpy < 0)
												{
													large_image.RotateFlip(RotateFlipType.Rotate180FlipX);
													large_wpy = -large_wpy;
												}

												// A turned bitmap can swap width and height, so the
												// position is shifted by half the size change to
												// stay centred. Coordinates are truncated to whole
												// pixels.
												g.DrawImage(large_image, (float)(int)(large_x + (original_width - large_image.Width) / 2f * zoom * large_wpx), (float)(int)(large_y + (original_height - large_image.Height) / 2f * zoom * large_wpy), (float)Math.Abs(large_image.Width * zoom * large_wpx), (float)Math.Abs(large_image.Height * zoom * large_wpy));
											}
										}
										catch { }

										if (gs_saved != null)
											g.Restore(gs_saved);

										return false;
									}

									if (fm)
									{
										box_w /= zoom;
										box_h /= zoom;
									}

									// One extra pixel in each dimension keeps the truncated size
									// from cutting off the last row or column.
									Bitmap bmp_image = new Bitmap((int)box_w + 1, (int)box_h + 1);
									System.Drawing.Graphics g_temp = System.Drawing.Graphics.FromImage(bmp_image);
									// In PDF mode the bitmap starts near-white (254, 254, 254)
									// instead of transparent.
									if (fm) g_temp.Clear(Color.FromArgb(254, 254, 254));
									else g_temp.Clear(Color.Transparent);

									// A non-zero total rotation is applied inside the temporary
									// bitmap by rotating about its centre, so the bitmap contents
									// already match the rotated footprint.
									if (!FTCompare._f2c54_(_rotation + c_rotation, 0))
									{
										mat = new System.Drawing.Drawing2D.Matrix();
										mat.RotateAt((float)-(_rotation + c_rotation), new PointF((float)(box_w / 2), (float)(box_h / 2)), MatrixOrder.Append);
										gs_saved = g_temp.Save();
										g_temp.Transform = mat;

									}

									try
									{
										string _image_path = this.image_link;
										if (!File.Exists(_image_path))
											throw new System.IO.FileLoadException();

										using (Bitmap m_image = new Bitmap(_image_path))
										{
											double wpx = m_zoom * d_zoom;
											double wpy = u_zoom * v_zoom;
											bool reverseX = false;
											bool reverseY = false;
											// Negative combined scales become flags. The flip is
											// then done either on the source image or on the
											// finished bitmap.
											if (wpx < 0)
											{
												wpx = -wpx;
												reverseX = true;
											}
											if (wpy < 0)
											{
												wpy = -wpy;
												reverseY = true;
											}

											// When the source has fewer pixels than the box, or a
											// rotation matrix is in use, the source is flipped
											// first and the flags are cleared. Otherwise the
											// finished bitmap is flipped after drawing. With a
											// rotation, flipping afterwards would mirror the
											// rotated result and reverse its angle.
											if (m_image.Width * m_image.Height < box_w * box_h || mat != null)
											{
												if (reverseX) m_image.RotateFlip(RotateFlipType.RotateNoneFlipX);
												if (reverseY) m_image.RotateFlip(RotateFlipType.Rotate180FlipX);
												reverseX = reverseY = false;
											}

											wpx *= this.w / m_image.Width;
											wpy *= this.h / m_image.Height;

											// The image is centred in the bitmap. Example: box
											// width 200, a 100-pixel-wide image and all scales 1
											// give posx = 100 - 50 = 50. In PDF mode zoom is left
											// out, because the box was divided by zoom.
											double posx = fm ? box_w / 2 - m_image.Width / 2f * wpx : box_w / 2 - m_image.Width / 2f * zoom * wpx;
											double posy = fm ? box_h / 2 - m_image.Height / 2f * wpy : box_h / 2 - m_image.Height / 2f * zoom * wpy;
											g_temp.InterpolationMode = InterpolationMode.High;
											if (fm)
												g_temp.DrawImage(m_image, (float)posx, (float)posy, (float)(m_image.Width * wpx), (float)(m_image.Height * wpy));
											else
												g_temp.DrawImage(m_image, (float)posx, (float)posy, (float)(m_image.Width * zoom * wpx), (float)(m_image.Height * zoom * wpy));

											if (gs_saved != null)
												g_temp.Restore(gs_saved);

											// The temporary Graphics is released before the bitmap
											// is flipped or drawn. It is then set to null so the
											// dispose after the catch skips it.
											if (g_temp != null) g_temp.Dispose(); g_temp = null;

											if (reverseX) bmp_image.RotateFlip(RotateFlipType.RotateNoneFlipX);
											if (reverseY) bmp_image.RotateFlip(RotateFlipType.Rotate180FlipX);

											// When _f252d_ is present, the bitmap goes to it at
											// the box corner, with an explicit size of bitmap size
											// times zoom in PDF mode. Otherwise it is drawn on g
											// at g's resolution, so DrawImage does not rescale it
											// for DPI.
											if (SharedResources._f252d_ != null)
											{

												if (fm)
													SharedResources._f252d_._f2b98_(bmp_image, cx0, cy0, bmp_image.Width * zoom, bmp_image.Height * zoom);
												else
													SharedResources._f252d_._f2b98_(bmp_image, cx0, cy0);
											}
											else
											{
												bmp_image.SetResolution(g.DpiX, g.DpiY);
												g.DrawImage(bmp_image, (int)cx0, (int)cy0);
											}

											// An outline in the shape colour is added when the
											// fill colour is not transparent. It is an
											// axis-aligned rectangle when neither rotation is set,
											// and the closed corner polygon otherwise.
											if (!FTCompare._f2fe3_(_f20c7_, Color.Transparent))
											{
												Pen spen = SharedResources._f25d7_(zoom, this.color, _line_thickness, options._f2894_ ? this.style : LineStyle.STY_STDLINE);

												if (FTCompare._f2c54_(_rotation, 0) && FTCompare._f2c54_(c_rotation, 0))
													DrawRectangle(g, spen, cx0, cy0, Math.Abs(x11 - x10) * zoom, Math.Abs(y11 - y10) * zoom);
												else
												{
													PointF[] poly_vertexes = new PointF[5] { new PointF(x_px0, y_py0), new PointF(x_px1, y_py1), new PointF(x_px2, y_py2), new PointF(x_px3, y_py3), new PointF(x_px0, y_py0) };
													DrawLines(g, spen, poly_vertexes);
												}
											}

										}
									}
									catch (Exception)
									{
										// Any failure, including a missing or unreadable file,
										// draws a red box with both diagonals in place of the
										// image, using the same rotated or unrotated choice.
										Pen spen3 = Pens.Red;
										if (FTCompare._f2c54_(_rotation, 0) && FTCompare._f2c54_(c_rotation, 0))
										{
											DrawRectangle(g, spen3, cx0, cy0, Math.Abs(x11 - x10) * zoom, Math.Abs(y11 - y10) * zoom);
											DrawLine(g, spen3, cx0, cy0, cx0 + Math.Abs(x11 - x10) * zoom, cy0 + Math.Abs(y11 - y10) * zoom);
											DrawLine(g, spen3, cx0, cy0 + Math.Abs(y11 - y10) * zoom, cx0 + Math.Abs(x11 - x10) * zoom, cy0);
										}
										else
										{
											PointF[] poly_vertexes = new PointF[5] { new PointF(x_px0, y_py0), new PointF(x_px1, y_py1), new PointF(x_px2, y_py2), new PointF(x_px3, y_py3), new PointF(x_px0, y_py0) };
											DrawLines(g, spen3, poly_vertexes);
											DrawLine(g, spen3, poly_vertexes[0], poly_vertexes[2]);
											DrawLine(g, spen3, poly_vertexes[1], poly_vertexes[3]);

										};


									}
									if (g_temp != null) g_temp.Dispose();
									// A recorded picture keeps the bitmap and draws it later.
									if (SharedResources._f252d_ == null) bmp_image.Dispose();
									return true;

								// Ellipses and circles are sampled into CP points around (x1, y1)
								// with radii r1 and _f27b0_, then drawn as a closed polyline.
								case _f27b7_.Ellipse:
								case _f27b7_.Circle:
									// The point count grows with on-screen size and is at least
									// 16. Example: radius 50 with every zoom at 1 gives π*50/5 ≈
									// 31.4, so 31 points; radius 20 gives 12, which is raised to
									// 16.
									int CP = (int)(Math.PI * zoom * Math.Max(this.r1, this._f27b0_) / 5 * Math.Max(m_zoom, u_zoom) * Math.Max(_zoom_x, _zoom_y));
									if (CP < 16) CP = 16;
									double r_CP = 2 * Math.PI / CP;

									double[] ex_cord = new double[CP + 1];
									double[] ey_cord = new double[CP + 1];
									double _phi = 0;
									for (int i = 0; i < CP; i++)
									{
										ex_cord[i] = this.x1 + this.r1 * Math.Cos(_phi);
										// y uses minus sine, so with GDI+'s downward y axis,
										// increasing angles run counter-clockwise on screen.
										ey_cord[i] = this.y1 - this._f27b0_ * Math.Sin(_phi);
										_phi += r_CP;
									}

									// A non-zero _f27be_ rotates every sample about the centre by
									// translating to it, rotating, and translating back.
									if (!FTCompare._f2c54_(_f27be_, 0))
									{
										for (int i = 0; i < CP; i++)
										{
											double tempx0 = ex_cord[i];
											double tempy0 = ey_cord[i];
											ex_cord[i] = FTObject.RotateCoordinate(1, _f27be_, tempx0 - this.x1, tempy0 - this.y1) + this.x1;
											ey_cord[i] = FTObject.RotateCoordinate(0, _f27be_, tempx0 - this.x1, tempy0 - this.y1) + this.y1;
										}
									}

									// The extra slot repeats the first point, closing the curve.
									ex_cord[CP] = ex_cord[0];
									ey_cord[CP] = ey_cord[0];

									DrawPolyLine(g, ori_point, ref_point, shadow_offset, d_zoom, v_zoom, c_rotation, zoom, zoom_center, options, _zoom_x, _zoom_y, _rotation, ex_cord, ey_cord, color, _f20c7_, _line_thickness, style, _f2675_, _f2676_, dash_phase);
									return true;
								case _f27b7_.Arc:
								case _f27b7_._e160_:
									// A start angle equal to the end angle draws nothing and
									// returns false.
									if (FTCompare._f2c54_(this._f21bf_, end)) return false;
									double _start = _f21bf_;
									double _end = end;
									// A negative r1 mirrors the arc across the vertical axis: the
									// radius becomes positive, and each angle becomes 180 minus
									// the other end. Example: 30..60 becomes 120..150. These
									// values are written back into this struct's fields.
									if (this.r1 < 0)
									{
										this.r1 = -this.r1;

										_f21bf_ = 180 - _end;
										end = 180 - _start;
									}
									// A negative _f27b0_ mirrors across the horizontal axis, using
									// the angles left by the first step. Example: 30..60 becomes
									// 300..330.
									if (this._f27b0_ < 0)
									{
										_start = _f21bf_;
										_end = end;

										this._f27b0_ = -this._f27b0_;

										_f21bf_ = 360 - _end;
										end = 360 - _start;
									}

									// The sweep runs from start to end and wraps past 360.
									// Example: start 300 and end 60 give 120 degrees.
									double angle = _f21bf_ < end ? end - _f21bf_ : 360 + (end - _f21bf_);
									// Roughly one point per 10 pixels of arc length, with at least
									// 16. Example: radius 100, sweep 90 and zoom 1 give
									// π*90/360*2*100/10 ≈ 15.7, so 15, which is raised to 16.
									int BP = (int)(Math.PI * angle / 360.0 * 2.0 * zoom * Math.Max(this.r1, this._f27b0_) / 10.0 * Math.Max(Math.Abs(m_zoom), Math.Abs(u_zoom)) * Math.Max(Math.Abs(_zoom_x), Math.Abs(_zoom_y)));
									if (BP < 16) BP = 16;

									int added_point = 0;
									// When filled, or when option _f28a2_ is set, the outline is
									// closed. An arc gets one extra point back to the start (a
									// chord); a sector gets the centre and then the start.
									if (!FTCompare._f2fe3_(this._f20c7_, Color.Transparent) || options._f28a2_)
										if (this.is_arc)
											added_point = 1;
										else
											added_point = 2; // SECTOR

									double[] ex_cord2 = new double[BP + added_point];
									double[] ey_cord2 = new double[BP + added_point];
									double phi0, r_BP;
									// With equal radii, the step is the sweep over BP-1, so the
									// first and last samples fall exactly on the start and end
									// angles. For unequal radii, _f27c5_ returns start and end
									// parameters, and a negative span is wrapped by adding 2π.
									if (FTCompare._f2c54_(this.r1, this._f27b0_))
									{
										phi0 = _f21bf_ * Math.PI / 180.0;
										r_BP = angle * Math.PI / 180 / (BP - 1);
									}
									else
									{
										PointD P = _f27c5_(this.r1, this._f27b0_, _f21bf_, end);
										double e0 = P.X;
										double e1 = P.Y;
										phi0 = e0;
										r_BP = (e1 - e0) / (BP - 1);
										if (r_BP < 0) r_BP = (2 * Math.PI + (e1 - e0)) / (BP - 1);
									}
									for (int i = 0; i < BP; i++)
									{
										ex_cord2[i] = this.x1 + this.r1 * Math.Cos(phi0);
										ey_cord2[i] = this.y1 - this._f27b0_ * Math.Sin(phi0);
										phi0 += r_BP;
									}

									if (!FTCompare._f2c54_(_f27be_, 0))
									{
										for (int i = 0; i < BP; i++)
										{
											double tempx0 = ex_cord2[i];
											double tempy0 = ey_cord2[i];
											ex_cord2[i] = FTObject.RotateCoordinate(1, _f27be_, tempx0 - this.x1, tempy0 - this.y1) + this.x1;
											ey_cord2[i] = FTObject.RotateCoordinate(0, _f27be_, tempx0 - this.x1, tempy0 - this.y1) + this.y1;
										}
									}
									// For a sector, the centre goes at index BP, and the last slot
									// copies the first sample to close the shape.
									if (added_point > 0)
									{
										if (added_point > 1)
										{
											ex_cord2[BP] = this.x1;
											ey_cord2[BP] = this.y1;
										}
										ex_cord2[BP + added_point - 1] = ex_cord2[0];
										ey_cord2[BP + added_point - 1] = ey_cord2[0];
									}

									DrawPolyLine(g, ori_point, ref_point, shadow_offset, d_zoom, v_zoom, c_rotation, zoom, zoom_center, options, _zoom_x, _zoom_y, _rotation, ex_cord2, ey_cord2, color, _f20c7_, _line_thickness, style, _f2675_, _f2676_, dash_phase);
									return true;

								case _f27b7_.Text:
									// Text needs a non-empty line array and a width array of the
									// same length; otherwise nothing is drawn and false is
									// returned.
									if (this._f2230_ == null || this._f1034_ == null || this._f2230_.Length < 1 || this._f1034_.Length != this._f2230_.Length) return false;

									double __x = this._f5dc_;
									double __y = this._f5eb_;
									double __s = this._f97_;


									System.Drawing.Drawing2D.GraphicsState m_gs_saved = null;
									System.Drawing.Drawing2D.Matrix m_mat = null;

									float ml = zoom_center.X;
									float mt = zoom_center.Y;
									// wx0/wy0 is the pixel position of the shape's origin, and
									// wx1/wy1 that of the text anchor; the matrix below transforms
									// around these.
									double wx0 = (ori_point.X + ref_point.X + shadow_offset.X) * zoom + zoom_center.X;
									double wy0 = (ori_point.Y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y;

									double wx1 = (ori_point.X + __x + ref_point.X + shadow_offset.X) * zoom + zoom_center.X;
									double wy1 = (ori_point.Y + __y + ref_point.Y + shadow_offset.Y) * zoom + zoom_center.Y;


									// If any factor is not neutral, a matrix is built in this
									// order: _f27be_ rotation about the anchor, a shift putting
									// the origin at 0, object scale and rotation, the shadow
									// shift, stage scale and rotation, and a move back. The
									// strings are then drawn in plain pixel coordinates under this
									// matrix.
									if (_zoom_x != 1 || _zoom_y != 1 || _rotation != 0 || d_zoom != 1 || v_zoom != 1 || c_rotation != 0 || _f27be_ != 0)
									{
										m_mat = new System.Drawing.Drawing2D.Matrix();
										m_mat.RotateAt((float)-_f27be_, new PointF((float)wx1, (float)wy1), MatrixOrder.Append);
										m_mat.Translate((float)-wx0, (float)-wy0, MatrixOrder.Append);
										m_mat.Scale((float)_zoom_x, (float)_zoom_y, MatrixOrder.Append);
										m_mat.Rotate((float)-_rotation, MatrixOrder.Append);
										m_mat.Translate((float)(shadow_offset.X * zoom), (float)(shadow_offset.Y * zoom), MatrixOrder.Append);
										m_mat.Scale((float)d_zoom, (float)v_zoom, MatrixOrder.Append);
										m_mat.Rotate((float)-c_rotation, MatrixOrder.Append);
										m_mat.Translate((float)(wx0 - shadow_offset.X * zoom + zoom_center.X), (float)(wy0 - shadow_offset.Y * zoom + zoom_center.Y), MatrixOrder.Append);


										m_gs_saved = g.Save();
										g.Transform = m_mat;

										// The final translation adds zoom_center on top of wx0,
										// which already contains it. The inverse-transformed
										// zoom_center vector is therefore taken off ml and mt, the
										// base offsets used for every string.
										PointF[] xx = new PointF[1];
										xx[0] = zoom_center;
										System.Drawing.Drawing2D.Matrix m_mat_inv = m_mat.Clone();
										m_mat_inv.Invert();
										m_mat_inv.TransformVectors(xx);

										ml -= xx[0].X;
										mt -= xx[0].Y;
									}
									else
									{
										// Without transforms, g still gets an identity matrix
										// inside a saved state, so DrawString receives a matrix in
										// both cases.
										m_mat = new System.Drawing.Drawing2D.Matrix();
										m_gs_saved = g.Save();
										g.Transform = m_mat;
									}

									SolidBrush sb = SharedResources._f25d9_(this.color);
									int text_size_n = this._f1034_.Length;

									double dy = 0.0;

									// dy sets where the first line sits for the vertical
									// alignment. Example: h 30 with three lines gives 0 for Top,
									// (-30 + 10)/2 = -10 for Center and -20 for Bottom. Each line
									// then adds h/n.
									if (_f278d_ == _f273b_.Top)
										dy = 0.0;
									else if (_f278d_ == _f273b_.Center)
										dy = (-h + (h / text_size_n)) / 2.0;
									else if (_f278d_ == _f273b_.Bottom)
										dy = (-h + (h / text_size_n));

									// A non-negative size draws the lines first to last. A
									// negative size draws them last to first, after moving dy one
									// slot forward for Top or back for Bottom.
									if (__s >= 0)
									{
										for (int i = 0; i < text_size_n; i++)
										{
											string __text = this._f2230_[i];
											if (__text != null && __text.Length > 0)
											{
												string[] _text = new string[1];
												_text[0] = __text;
												double ww = this._f1034_[i];
												System.Drawing.Font ft = null;
												// A line whose text is a key in options._f2092_ is
												// replaced by the mapped string, and literal
												// backslash-n sequences become line breaks. Each
												// part is then measured with the font, and that
												// width replaces the stored one.
												if (options._f2092_ != null && options._f2092_.ContainsKey(__text))
												{
													__text = (string)options._f2092_[__text];
													__text = __text.Replace("\\n", "\n");
													_text = __text.Split('\n');
													ft = SharedResources._f25d3_(g, font_name, Math.Abs(__s), this._fae0_);
												}
												double line_extra_size = 0;

												// For centred text with several parts, the first
												// part starts (parts - 1) * size above the anchor.
												if (_f278d_ == _f273b_.Center)
													line_extra_size = -(_text.Length - 1) * __s;

												for (int k = 0; k < _text.Length; k++)
												{
													string __t = _text[k];
													if (ft != null)
														ww = g.MeasureString(__t, ft).Width;

													// The width carries the sign of _f279e_, so a
													// negative value passes a negative width to
													// DrawString.
													DrawString(g, m_mat, sb, (__x + ori_point.X + ref_point.X + shadow_offset.X) * zoom + ml, (__y + ori_point.Y + ref_point.Y + shadow_offset.Y + dy + line_extra_size) * zoom + mt, ww * zoom * Math.Sign(_f279e_), h * zoom, font_name, __s * zoom, _f278c_, _f278d_, _fae0_, __t, false, false);
													// Each further part moves by 1.7 times the size,
													// plus half the size per unit of _f27c2_ above 1. It
													// moves down, except for Bottom alignment, where it
													// moves up. Example: size 10 and _f27c2_ 1 give 17.
													if (_f278d_ == _f273b_.Bottom) line_extra_size -= __s * 1.7 + (_f27c2_ - 1) * __s * 0.5;
													else line_extra_size += __s * 1.7 + (_f27c2_ - 1) * __s * 0.5;
												}

											}
											// dy advances one slot even for an empty or null line,
											// so blank entries keep their space.
											dy += h / text_size_n;
										}
									}
									else
									{
										if (_f278d_ == _f273b_.Top) dy += h / text_size_n;
										if (_f278d_ == _f273b_.Bottom) dy -= (h / text_size_n);

										for (int i = text_size_n - 1; i >= 0; i--)
										{
											string __text = this._f2230_[i];
											if (__text != null && __text.Length > 0)
											{
												string[] _text = new string[1];
												_text[0] = __text;
												double ww = this._f1034_[i];
												System.Drawing.Font ft = null;
												if (options._f2092_ != null && options._f2092_.ContainsKey(__text))
												{
													__text = (string)options._f2092_[__text];
													__text = __text.Replace("\\n", "\n");
													_text = __text.Split('\n');
													ft = SharedResources._f25d3_(g, font_name, Math.Abs(__s), this._fae0_);
												}
												double line_extra_size = 0;

												if (_f278d_ == _f273b_.Center)
													line_extra_size = -(_text.Length - 1) * __s;

												for (int k = 0; k < _text.Length; k++)
												{
													String __t = _text[k];
													if (ft != null)
														ww = g.MeasureString(__t, ft).Width;

													DrawString(g, m_mat, sb, (__x + ori_point.X + ref_point.X + shadow_offset.X) * zoom + ml, (__y + ori_point.Y + ref_point.Y + shadow_offset.Y + dy + line_extra_size) * zoom + mt, ww * zoom * Math.Sign(_f279e_), h * zoom, font_name, __s * zoom, _f278c_, _f278d_, _fae0_, __t, false, false);
													if (_f278d_ == _f273b_.Bottom) line_extra_size -= __s * 1.7 + (_f27c2_ - 1) * __s * 0.5;
													else line_extra_size += __s * 1.7 + (_f27c2_ - 1) * __s * 0.5;
												}
											}
											dy += h / text_size_n;
										}
									}

									// The saved graphics state is restored so the transform set
									// above does not carry into later drawing.
									if (m_gs_saved != null)
										g.Restore(m_gs_saved);
									return true;

								default:
									break;
							}
						}
						catch { };
						// Reached for an unknown type or after any exception, and returns false.
						return false;
					}


				}
			}
		}
	}
}
