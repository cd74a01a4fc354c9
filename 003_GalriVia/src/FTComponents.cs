using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Media;
using System.Runtime.InteropServices;
using System.Drawing.Text;

namespace GalriVia
{
	#region --- Components ---

	#region FTComponent
	/// <summary>
	/// Defines a symbol, a printed circuit or a 3D board.
	/// </summary>
	public partial class FTComponent : _c84_, IEnumerable
	{
		#region class _c87_

		public partial class _c87_
		{
			/// <summary>
			/// Text box (or table) of a component.
			/// </summary>
			public partial class _c88_
			{
				/// <summary>
				/// Draws the text box, or a placeholder when it holds a table, on a device context.
				/// </summary>
				/// <param name="g">Device context</param>
				/// <param name="ori_point">Position of the box</param>
				/// <param name="box_size">Size of the box</param>
				/// <param name="scale_x">Horizontal scale</param>
				/// <param name="scale_y">Vertical scale</param>
				/// <param name="rotation">Rotation, in degrees</param>
				/// <param name="zoom">Current zoom</param>
				/// <param name="offset">Offset of the drawing area</param>
				/// <param name="force_color">Color that replaces the own one, Transparent to keep it</param>
				/// <param name="use_cache">True to draw through the cached image when possible</param>
				public void Draw(Graphics g, PointD ori_point, _sd_ box_size, double scale_x, double scale_y, double rotation,
					double zoom, System.Drawing.PointF offset, Color force_color, bool use_cache)
				{
					double x1 = ori_point.X;
					double y1 = ori_point.Y;
					double x2 = ori_point.X + box_size.Width;
					double y2 = ori_point.Y + box_size.Height;
					double text_height = height;

					//with high resolution devices or huge boxes the text is drawn directly
					bool direct = !use_cache || g.DpiX >= 200f && g.DpiY >= 200f;
					// Area in world units times zoom, e.g. 500 x 300 at zoom 1 gives 150000, over
					// 100000, so the text is drawn directly instead of into a large bitmap.
					if (!direct && box_size.Width * box_size.Height * zoom > 100000d)
						direct = true;

					// The box is laid out again when drawing directly or when the cached image no
					// longer matches zoom, scales, rotation and colour.
					if (direct || !_f1427_(zoom, scale_x, scale_y, rotation, color))
					{
						// The stale cached image is cleared before the box is laid out again.
						if (_f1423_ != null) _f1423_.Clear(true);

						// Scales are compared in hundredths, so 1.004 counts as 1 and the box is
						// not resized.
						if ((int)(scale_x * 100d) != 100)
						{
							double mid_x = (x1 + x2) / 2d;
							// Scaling is about the midpoint: x1 = 0, x2 = 100, scale 0.5 gives x1
							// = 25, x2 = 75.
							x1 = mid_x - (mid_x - x1) * scale_x;
							x2 = mid_x - (mid_x - x2) * scale_x;
						}
						if ((int)(scale_y * 100d) != 100)
						{
							double mid_y = (y1 + y2) / 2d;
							y1 = mid_y - (mid_y - y1) * scale_y;
							y2 = mid_y - (mid_y - y2) * scale_y;
							// Only the vertical scale changes the text height; the horizontal
							// scale changes the box width alone.
							text_height *= scale_y;
						}

						SolidBrush brush = _c5b_._f1078_(!_cc1_._f1857_(force_color, Color.Transparent) ? force_color : color);
						double w = x2 - x1;
						double h = y2 - y1;
						// Without rotation the bounding size is the box size; a rotation replaces
						// it with the extent of the rotated corners.
						double bound_w = Math.Abs(w);
						double bound_h = Math.Abs(h);
						bool flip_x = false;
						bool flip_y = false;
						GraphicsState state = null;
						Matrix matrix = null;

						// Rotated or mirrored boxes go through a transform matrix; the text
						// routine mirrors a negative width or height itself.
						if (!_cc1_._f1854_(rotation, 0f) || w < 0d || h < 0d)
						{
							matrix = new Matrix();
							PointD[] corners = _c84_._f13d7_(new _se_(x1, y1, w, h), rotation);
							double min_x = Math.Min(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[2].X, corners[3].X));
							double max_x = Math.Max(Math.Max(corners[0].X, corners[1].X), Math.Max(corners[2].X, corners[3].X));
							bound_w = Math.Abs(max_x - min_x);
							double min_y = Math.Min(Math.Min(corners[0].Y, corners[1].Y), Math.Min(corners[2].Y, corners[3].Y));
							double max_y = Math.Max(Math.Max(corners[0].Y, corners[1].Y), Math.Max(corners[2].Y, corners[3].Y));
							bound_h = Math.Abs(max_y - min_y);
						}
						else
						{
							if (w < 0d)
							{
								w = -w;
								// A negative width means the box was mirrored, so the left edge
								// moves to x2 and the finished bitmap is flipped back.
								x1 = x2;
								flip_x = true;
							}
							if (h < 0d)
							{
								h = -h;
								y1 = y2;
								// A negative text height tells the text routine the box is upside
								// down.
								text_height = -text_height;
								flip_y = true;
							}
						}

						double format_value1 = 0d;
						double format_value2 = 0d;
						// Formatting values stay zero unless the extra format data is enabled.
						if (_f1436_)
						{
							format_value1 = _f118e_._fd79_;
							format_value2 = _f118e_._fd78_;
						}

						if (_f1434_ == _f1433_._f142e_ || _f1434_ == _f1433_._f142f_ ||
							_f1434_ == _f1433_._f1430_ || _f1434_ == _f1433_.SwitchingElementsTable)
						{
							//tables are only marked with a crossed box
							if (_f1232_ != null && _f1232_.Length > 0)
							{
								Pen pen = Pens.Red;
								double left = Math.Min(x1, x2) * zoom + offset.X;
								double top = Math.Min(y1, y2) * zoom + offset.Y;
								double width = Math.Abs(w) * zoom;
								double box_height = Math.Abs(h) * zoom;

								// The unrotated case draws the rectangle and both diagonals
								// straight in screen coordinates.
								if (_cc1_._f1855_(rotation))
								{
									_c89_._s1f_.DrawRectangle(g, pen, left, top, width, box_height);
									_c89_._s1f_.DrawLine(g, pen, left, top, left + width, top + box_height);
									_c89_._s1f_.DrawLine(g, pen, left, top + box_height, left + width, top);
								}
								else
								{
									// Corners are rotated about the centre of the box in screen
									// space.
									double cx = left + width / 2d;
									double cy = top + box_height / 2d;
									double tl_x = _c84_._f13d4_(1, rotation, left - cx, top - cy) + cx;
									double tl_y = _c84_._f13d4_(0, rotation, left - cx, top - cy) + cy;
									double tr_x = _c84_._f13d4_(1, rotation, left + width - cx, top - cy) + cx;
									double tr_y = _c84_._f13d4_(0, rotation, left + width - cx, top - cy) + cy;
									double bl_x = _c84_._f13d4_(1, rotation, left - cx, top + box_height - cy) + cx;
									double bl_y = _c84_._f13d4_(0, rotation, left - cx, top + box_height - cy) + cy;
									double br_x = _c84_._f13d4_(1, rotation, left + width - cx, top + box_height - cy) + cx;
									double br_y = _c84_._f13d4_(0, rotation, left + width - cx, top + box_height - cy) + cy;

									// The order tl, tr, bl, br, tl draws two sides and a diagonal;
									// the two lines after it close the remaining diagonal and side
									// pair.
									PointD[] points = new PointD[]
									{
										new PointD(tl_x, tl_y),
										new PointD(tr_x, tr_y),
										new PointD(bl_x, bl_y),
										new PointD(br_x, br_y),
										new PointD(tl_x, tl_y)
									};
									_c89_._s1f_.DrawLines(g, pen, points);
									_c89_._s1f_.DrawLine(g, pen, points[0], points[2]);
									_c89_._s1f_.DrawLine(g, pen, points[1], points[3]);
								}
							}
						}
						else
						{
							if (direct)
							{
								if (matrix != null)
								{
									if (!_cc1_._f1855_(rotation))
										matrix.RotateAt((float)(-rotation),
											new PointF((float)((x1 + w / 2d) * zoom + offset.X), (float)((y1 + h / 2d) * zoom + offset.Y)),
											MatrixOrder.Append);
									// The matrix translation is undone against the stored origin
									// so the text lands where the untransformed call expects it.
									matrix.Translate((float)(-_c5b_._f1022_.X), (float)(-_c5b_._f1022_.Y), MatrixOrder.Append);
									// The graphics state is saved so the matrix does not leak into
									// later drawing on the same context.
									state = g.Save();
									g.Transform = matrix;
								}

								double text_x = bound_w / 2d;
								// Text is placed within the bounding box, centred by default; Left
								// and Right shift it by half the difference between bounding and
								// box width.
								double text_y = bound_h / 2d - h / 2d;
								if (_f1431_ == _c87_._f13ee_.Left)
									text_x = bound_w / 2d - w / 2d;
								else if (_f1431_ == _c87_._f13ee_.Right)
									text_x = w + (bound_w / 2d - w / 2d);

								_c89_._s1f_._f1487_(g, matrix, brush,
									(x1 + w / 2d - bound_w / 2d + text_x) * zoom + offset.X,
									(y1 + h / 2d - bound_h / 2d + text_y) * zoom + offset.Y,
									w * zoom, h * zoom, font_name, text_height * zoom, _f1431_, _f1432_, _f67a_, _f1232_,
									ref _f143b_, false, false, _f1425_, format_value1, format_value2,
									_f1436_ ? _f118e_._fd7a_ : Color.Transparent,
									_f1436_ ? _f118e_._fef0_ : Color.Transparent);

								if (state != null) g.Restore(state);
							}
							else
							{
								//the text is drawn into a bitmap that is kept as cache
								_c5b_._f1020_ = null;
								// One pixel is added on each side because the cast truncates, e.g.
								// 12.7 becomes 12 + 1 = 13.
								Bitmap bmp = new Bitmap((int)(bound_w * zoom) + 1, (int)(bound_h * zoom) + 1);
								using (Graphics bmp_g = Graphics.FromImage(bmp))
								{
									// The bitmap starts transparent so only the text covers what
									// lies beneath it.
									bmp_g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
									bmp_g.Clear(Color.Transparent);

									if (matrix != null)
									{
										// Rotation is about the bitmap centre, which is the centre
										// of the bounding box at the current zoom.
										matrix.RotateAt((float)(-rotation),
											new PointF((float)(bound_w / 2d * zoom), (float)(bound_h / 2d * zoom)),
											MatrixOrder.Append);
										state = bmp_g.Save();
										bmp_g.Transform = matrix;
									}

									double text_x = bound_w / 2d;
									double text_y = bound_h / 2d - h / 2d;
									if (_f1431_ == _c87_._f13ee_.Left)
										text_x = bound_w / 2d - w / 2d;
									else if (_f1431_ == _c87_._f13ee_.Right)
										text_x = w + (bound_w / 2d - w / 2d);

									_c89_._s1f_._f1487_(bmp_g, matrix, brush, text_x * zoom, text_y * zoom,
										w * zoom, h * zoom, font_name, text_height * zoom, _f1431_, _f1432_, _f67a_, _f1232_,
										ref _f143b_, false, false, _f1425_, format_value1, format_value2,
										_f1436_ ? _f118e_._fd7a_ : Color.Transparent,
										_f1436_ ? _f118e_._fef0_ : Color.Transparent);

									if (state != null) bmp_g.Restore(state);

									if (flip_x) bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
									// Rotate180FlipX amounts to a vertical flip.
									if (flip_y) bmp.RotateFlip(RotateFlipType.Rotate180FlipX);

									if (_f1423_ != null)
									{
										// With a cache the bitmap is stored together with the
										// values that decide, at the next call, whether it can
										// still be used.
										_f1423_._f16a0_(bmp,
											(int)((x1 + w / 2d - bound_w / 2d) * zoom + offset.X),
											(int)((y1 + h / 2d - bound_h / 2d) * zoom + offset.Y));
										_f1423_._f9f_ = zoom;
										_f1423_.color = color;
										_f1423_._f4c6_ = rotation;
										_f1423_._f4c7_ = scale_x;
										_f1423_._f4c8_ = scale_y;
										_f1423_.reference_x = (int)(ori_point.X * zoom + offset.X);
										_f1423_.reference_y = (int)(ori_point.Y * zoom + offset.Y);
									}
									else
									{
										// The bitmap takes the target resolution so DrawImage does
										// not rescale it by a dpi mismatch.
										bmp.SetResolution(g.DpiX, g.DpiY);
										g.DrawImage(bmp,
											(int)((x1 + w / 2d - bound_w / 2d) * zoom + offset.X),
											(int)((y1 + h / 2d - bound_h / 2d) * zoom + offset.Y));
									}
								}
								if (_f1423_ == null) bmp.Dispose();
							}

							//frame of the box
							if (_f34f_ || _f1436_ && !_cc1_._f1857_(_f118e_._fd7a_, Color.Transparent))
							{
								double pen_width = _c5b_._f102f_ * zoom;
								Pen frame_pen;
								if (_f1436_)
									frame_pen = _c5b_._f1075_(zoom, !_cc1_._f1857_(force_color, Color.Transparent) ? force_color : _f118e_._fd7a_,
										pen_width, LineStyle.STY_STDLINE);
								else
									frame_pen = _c5b_._f1075_(zoom, !_cc1_._f1857_(force_color, Color.Transparent) ? force_color : color,
										pen_width, LineStyle.STY_STDLINE);

								// In cached mode the frame is drawn into the cache image while
								// caching is enabled.
								if (!direct) _c5b_._f1020_ = _c5b_._f101e_ ? _f1423_ : null;

								// The frame uses the original box scaled about its centre, so it
								// stays centred even when the text box was mirrored.
								double frame_w = box_size.Width * scale_x;
								double frame_h = box_size.Height * scale_y;
								_se_ frame = new _se_((ori_point.X + box_size.Width / 2d - frame_w / 2d) * zoom + offset.X,
									(ori_point.Y + box_size.Height / 2d - frame_h / 2d) * zoom + offset.Y,
									frame_w * zoom, frame_h * zoom);

								if (_cc1_._f1854_(rotation, 0f))
									_c89_._s1f_.DrawRectangle(g, frame_pen, frame);
								else
								{
									PointD[] frame_corners = _c84_._f13d7_(frame, rotation);
									PointF[] frame_points = new PointF[]
									{
										frame_corners[0]._fff4_(),
										frame_corners[1]._fff4_(),
										frame_corners[2]._fff4_(),
										frame_corners[3]._fff4_(),
										frame_corners[0]._fff4_()
									};
									_c89_._s1f_.DrawLines(g, frame_pen, frame_points);
								}

								// Outside PDF output the shared target is reset so later drawing
								// does not go into this cache.
								if (_c5b_.PDF.ToInt32() == 0) _c5b_._f1020_ = null;
							}
						}
					}

					// In cached mode the stored image is always what is shown, whether it was just
					// made or reused.
					if (!direct && _f1423_ != null)
					{
						_f1423_.Draw(g, (int)(ori_point.X * zoom + offset.X), (int)(ori_point.Y * zoom + offset.Y));
						return;
					}

					// Anything gathered in the shared target is drawn and then emptied.
					if (_c5b_._f1020_ != null)
					{
						_c5b_._f1020_.Draw(g, 0, 0);
						_c5b_._f1020_.Clear(false);
					}
				}

				/// <summary>
				/// Kind of content of the box.
				/// </summary>
				public enum _f1433_
				{
					Normal = 0,
					_e81_ = 1,
					_e5f_ = 2,
					_f142e_ = 3,
					_f142f_ = 4,
					_f1430_ = 5,
					SwitchingElementsTable = 6,
				}

				/// <summary>
				/// Layout data kept between text drawings.
				/// </summary>
				public struct _s1e_
				{
					public bool _f1146_;
					public SizeF _f1182_;
					public double[][] _f1421_;
					public double[] scale;
					public double w;
					public double h;
					public double height;
					public Bitmap _f1422_;
				}
			}

			/// <summary>
			/// A Component contains graphic entities (primitives), connection
			/// points or other renderable entities grouped in "layers".
			/// Usually, the number of graphic layers in a symbol or footprint is
			/// two or more. In other words, there are at least one layer for the
			/// main graphical information and one as a "container" for connection
			/// points. Some more layers can be used for secondary information
			/// (the negative of the footprint, the top view in a 3D transitor...)
			/// </summary>
			public partial class _c89_
			{
				/// <summary>
				/// Name of the layer. Examples : "Main", "Negative", "3D Top"...
				/// </summary>
				public string name;

				#region --- Graphics ---

				/// <summary>
				/// Collection of graphic primities.
				/// </summary>
				private _s1f_[] _f1508_;

				/// <summary>
				/// Collection of connection points.
				/// </summary>
				public _c9c_[] _f150a_
				{
					// Setting the collection makes every point in it refer to this layer.
					get { return _f1509_; }
					set
					{
						_f1509_ = value;
						if (_f1509_ != null)
							foreach (_c9c_ con in _f1509_)
								if (con != null) con.layer = this;
					}
				}

				/// <summary>
				/// Returns true if the connection point given is inside this graphic layer.
				/// </summary>
				public bool _f150b_(_c9c_ con)
				{
					if (_f1509_ != null)
						foreach (_c9c_ con2 in _f150a_)
							if (con2 == con) return true;
					return false;
				}
				/// <summary>
				/// Connection points collection.
				/// </summary>
				public _c9c_[] _f1509_;

				#endregion

				#region Position

				/// <summary>
				/// X coordinate of the reference point used to draw the primitives.
				/// </summary>
				public double reference_x;

				/// <summary>
				/// See reference_x.
				/// </summary>
				public double reference_y;

				public double _f150c_;

				public double reference_y_before_move;

				/// <summary>
				/// Rotation applied to the layer, in degrees.
				/// </summary>
				private double _f150e_;

				/// <summary>
				/// Horizontal offset of the primitives of this layer.
				/// </summary>
				public double _f1bd_;

				/// <summary>
				/// Vertical offset of the primitives of this layer.
				/// </summary>
				public double _f1c5_;

				#endregion

				#region Extent

				/// <summary>
				/// Last extent calculated
				/// </summary>
				private _se_ extent;

				/// <summary>
				/// Flag that says if the last extent calculated is still valid
				/// </summary>
				private bool _f150f_;

				#endregion

				private double _f1510_;

				#region Cache

				/// <summary>
				/// Indica si la cache de este objeto esta rellenada con datos actuales,
				/// o por el contrario hay que pintar el objeto manualmente
				/// </summary>
				/// <param name="zoom">Factor de aumento actual</param>
				/// <param name="comp_scale_x">Factor de aumento X actual</param>
				/// <param name="comp_scale_y">Factor de aumento Y actual</param>
				/// <param name="comp_rotation">Rotación de la imagen</param>
				public bool _f1427_(double zoom, double comp_scale_x, double comp_scale_y, double comp_rotation)
				{
					// The cache holds only while zoom, layer scale and rotation and component
					// scale and rotation all equal the stored values, and caching is switched on.
					return _f1423_ != null &&
						_c5b_._f101e_ && _cc1_._f1854_(_f1423_._f9f_, zoom) &&
						_cc1_._f1854_(_f1423_._f1699_, _f18f_) &&
						_cc1_._f1854_(_f1423_.l_scale_y, _f190_) &&
						_cc1_._f1854_(_f1423_._f4c7_, comp_scale_x) &&
						_cc1_._f1854_(_f1423_._f4c8_, comp_scale_y) &&
						_cc1_._f1854_(_f1423_.l_rot, rotation) &&
						_cc1_._f1854_(_f1423_._f4c6_, comp_rotation);
				}

				/// <summary>
				/// Limpia todos los datos de cache sobre esta capa
				/// </summary>
				public void _f1426_()
				{
					// A new empty cache is made only where one already existed, so layers without
					// a cache stay without one.
					if (_f1423_ != null) _f1423_ = new _ca4_();
					_f150f_ = false;
				}

				#endregion

				#region Properties

				/// <summary>
				/// Devuelve el número de primitivas contenidas en esta layer.
				/// </summary>
				public int _f1523_
				{
					get
					{
						if (_f1508_ != null)
							return _f1508_.Length;
						else
							return 0;
					}
				}

				/// <summary>
				/// Cantidad de puntos de conexión en esta capa
				/// </summary>
				public int _f1524_
				{
					get
					{
						if (_f150a_ != null)
							return _f150a_.Length;
						else
							return 0;
					}
				}


				/// <summary>
				/// Rotation de esta capa, en grados.
				/// </summary>
				public double rotation
				{
					get { return _f150e_; }
					set
					{
						_f150e_ = value;
						while (_f150e_ < 0d) _f150e_ = 360d + _f150e_;
						while (_f150e_ > 360d) _f150e_ -= 360d;
						// Any change of rotation or scale marks the stored extent as invalid.
						_f150f_ = false;
					}
				}

				/// <summary>
				/// Escalado horizontal de esta layer
				/// </summary>
				public double _f18f_
				{
					get
					{
						return _f150d_;
					}
					set
					{
						_f150d_ = value;
						_f150f_ = false;
					}
				}

				/// <summary>
				/// Escalado vertical de esta layer
				/// </summary>
				public double _f190_
				{
					get { return my_scale_y; }
					set
					{
						my_scale_y = value;
						_f150f_ = false;
					}
				}

				/// <summary>
				/// Devuelve la colección de primitivas que contiene esta capa
				/// </summary>
				public _s1f_[] _f1525_
				{
					get { return _f1508_; }
				}

				/// <summary>
				/// Elimina todas las primivitas contenidas en esta layer
				/// </summary>
				public void _f1526_()
				{
					_f1508_ = null;
					_f150f_ = false;
				}

				#endregion

				#region Clone

				/// <summary>
				/// Crea una copia exacta de esta capa.
				/// </summary>
				/// <param name="copy_primitives">True para que la nueva capa contenga una copia de las
				/// primitivas, false en el caso contrario</param>
				public _c89_ Clone(bool copy_primitives, bool new_id)
				{
					// A shallow copy first; the primitives, connection points and cache are then
					// replaced so the copy shares none of them with this layer.
					_c89_ layer = (_c89_)MemberwiseClone();

					Hashtable my_ht = null;

					if (copy_primitives)
					{
						// The copy starts with an empty cache, or none when caching is off,
						// because images are not shared between layers.
						layer._f1423_ = _c5b_._f101e_ ? new _ca4_() : null;

						if (_f1508_ != null)
						{
							// With new ids a table maps each primitive's linked id to its index so
							// links can be moved to the new point ids.
							if (new_id) my_ht = new Hashtable(_f1508_.Length);

							layer._f1508_ = new _s1f_[_f1508_.Length];
							for (int n = 0; n < _f1508_.Length; n++)
							{
								ref _s1f_ pr = ref layer._f1508_[n];
								pr = _f1508_[n].Clone();

								// Only positive ids are linked; a duplicate id throws from
								// Hashtable.Add.
								if (my_ht != null && layer._f1508_[n]._f661_ > 0)
									my_ht.Add(layer._f1508_[n]._f661_, n);
							}
						}
					}
					//---
					if (_f150a_ != null && _f150a_.Length > 0)
					{
						_c9c_[] cons = new _c9c_[_f150a_.Length];
						layer._f150a_ = cons;

						int n = 0;
						foreach (_c9c_ con in _f150a_)
						{
							_c9c_ new_con = con.Clone(new_id);
							cons[n++] = new_con;

							new_con.layer = layer;

							if (my_ht != null && my_ht.ContainsKey(con.ID))
							{
								int a = (int)my_ht[con.ID];
								// The primitive is linked again to the new id of its cloned
								// connection point.
								layer._f1508_[a]._f661_ = new_con.ID;
							}
						}
					}

					return layer;
				}

				#endregion

				#region Primitives

				/// <summary>
				/// Add a set of primitives to this layer
				/// </summary>
				/// <param name="prims">Array that contains the primitives to add. This
				/// array must have set prims.Length otherwise this method will fail.</param>
				/// <param name="add_count">Total number of primitives to add.
				/// This value must be &lt;= prims.Length. Values &lt; prims.Length
				/// allow the method to add only a portion of the given item</param>
				public bool _f1529_(_s1f_[] prims, int add_count)
				{
					//originall this method recreates the array each time a new prim is added
					//so, when adding many prims, the time needed rises exponentially
					//thats why this method was created
					if (_f1508_ == null || _f1508_.Length != add_count)
						_f1508_ = new _s1f_[add_count];
					for (int n = 0; n < add_count; n++)
					{
						ref _s1f_ my_prim = ref _f1508_[n];
						my_prim = prims[n];
					}
					_f150f_ = false;
					return true;
				}

				/// <summary>
				/// Store a copy of the given primitives in this layer
				/// </summary>
				public bool _f1529_(_s1f_[] prims)
				{
					if (prims != null && prims.Length >= 0)
					{
						// Only the array is copied; an empty array still succeeds, null returns
						// false.
						_f1508_ = (_s1f_[])prims.Clone();
						_f150f_ = false;
						return true;
					}
					return false;
				}

				/// <summary>
				/// Store a list of primitives in this layer
				/// </summary>
				public bool _f1529_(List<_s1f_> prim_list)
				{
					if (prim_list != null && prim_list.Count >= 0)
					{
						_f1508_ = prim_list.ToArray();
						_f150f_ = false;
						return true;
					}
					return false;
				}

				/// <summary>
				/// Add an arrays of primitives to this layer
				/// </summary>
				public bool _f152a_(_s1f_[] prims)
				{
					// An empty layer stores a copy of the given array instead of appending to it.
					if (_f1508_ == null || _f1508_.Length < 1) return _f1529_(prims);

					//must create a new array
					_s1f_[] new_arr = new _s1f_[_f1508_.Length + prims.Length];
					_f1508_.CopyTo(new_arr, 0);
					prims.CopyTo(new_arr, _f1508_.Length);
					_f1508_ = new_arr;
					_f150f_ = false;
					return true;
				}

				#region Point editing

				/// <summary>
				/// Insert a new point after the point with the specified index
				/// </summary>
				public void _f152b_(int index, PointD new_point)
				{
					try
					{
						if (_f1508_ != null)
							if (_f1508_.Length == 1)		//we can only handle lines or polylines
								if (_f1508_[0]._f1455_ == _s1f_._f144e_._e82_)
								{
									double[] xs = _f1508_[0]._f1458_;
									double[] ys = _f1508_[0]._f1459_;

									if (xs != null && ys != null)
										if (index >= 0 && index < xs.Length)
										{
											_f1508_[0]._f1458_ = new double[xs.Length + 1];
											_f1508_[0]._f1459_ = new double[ys.Length + 1];

											// The points up to index are copied, the new point
											// goes at index + 1 and the rest move up one place.
											for (int n = 0; n <= index; n++)
											{
												_f1508_[0]._f1458_[n] = xs[n];
												_f1508_[0]._f1459_[n] = ys[n];
											}

											_f1508_[0]._f1458_[index + 1] = new_point.X;
											_f1508_[0]._f1459_[index + 1] = new_point.Y;

											for (int n = index + 1; n < xs.Length; n++)
											{
												_f1508_[0]._f1458_[n + 1] = xs[n];
												_f1508_[0]._f1459_[n + 1] = ys[n];
											}

										}
								}
					}
					catch { }
				}

				/// <summary>
				/// Remove the point with the specified index from the primitive
				/// </summary>
				public bool _f152e_(int index)
				{
					try
					{
						if (_f1508_ != null)
							if (_f1508_.Length == 1)		//we can only handle lines or polylines
								if (_f1508_[0]._f1455_ == _s1f_._f144e_._e82_)
								{
									double[] xs = _f1508_[0]._f1458_;
									double[] ys = _f1508_[0]._f1459_;

									if (xs != null && ys != null)
										if (index >= 0 && index < xs.Length && xs.Length > 2)
										{
											_f1508_[0]._f1458_ = new double[xs.Length - 1];
											_f1508_[0]._f1459_ = new double[ys.Length - 1];

											for (int n = 0; n < index; n++)
											{
												_f1508_[0]._f1458_[n] = xs[n];
												_f1508_[0]._f1459_[n] = ys[n];
											}

											for (int n = index + 1; n < xs.Length; n++)
											{
												_f1508_[0]._f1458_[n - 1] = xs[n];
												_f1508_[0]._f1459_[n - 1] = ys[n];
											}

											return true;
										}
								}
					}
					catch { }
					return false;
				}
				#endregion

				#region Connections

				/// <summary>
				/// Add a single connection point
				/// </summary>
				public bool _f152f_(_c9c_ con)
				{
					try
					{
						// The point is linked to this layer before being stored; a null point
						// fails here and false is returned.
						con.layer = this;
						if (_f150a_ == null)
							_f150a_ = new _c9c_[1];
						else
						{
							_c9c_[] cons = new _c9c_[_f150a_.Length + 1];
							_f150a_.CopyTo(cons, 0);
							_f150a_ = cons;
							cons = null;
						}

						_f150a_[_f150a_.Length - 1] = con;
					}
					catch { return false; }
					_f150f_ = false;
					return true;
				}

				/// <summary>
				/// Add an array of connection points
				/// </summary>
				/// <param name="cons">Constainer with the points to add</param>
				/// <param name="comp">Component</param>
				public bool _f1530_(_c9c_[] cons, FTComponent comp)
				{
					try
					{
						foreach (_c9c_ con in cons)
						{
							con.layer = this;
							con.component = comp;
						}

						if (_f150a_ == null)
							_f150a_ = (_c9c_[])cons.Clone();
						else
						{
							_c9c_[] new_arr = new _c9c_[_f150a_.Length + cons.Length];
							_f150a_.CopyTo(new_arr, 0);
							_f150a_ = new_arr;
							// The new points fill the tail past the old ones.
							cons.CopyTo(new_arr, _f150a_.Length - cons.Length);
							new_arr = null;
						}
					}
					catch { return false; }
					_f150f_ = false;
					return true;
				}

				/// <summary>
				/// Store a new collection of connections
				/// </summary>
				/// <param name="cons">Collection of connections.</param>
				/// <param name="comp">Component where this layer forms part</param>
				public bool _f1531_(_c9c_[] cons, FTComponent comp)
				{
					try
					{
						// The array is stored as given, not copied, and the layer links of its
						// points are left unchanged.
						_f150a_ = cons;
						if (_f150a_ != null)
						{
							foreach (_c9c_ con in _f150a_)
							{
								if (con != null)
									con.component = comp;
							}
						}
					}
					catch { return false; }
					_f150f_ = false;
					return true;
				}
				#endregion

				#endregion

				/// <summary>
				/// Draw all the primitives contained in this layer on a device context
				/// </summary>
				/// <param name="g">Device context where the primitives will be drawn</param>
				/// <param name="ori_point">Position of the component</param>
				/// <param name="ref_point">Reference point of the component</param>
				/// <param name="comp_scale_x">Horizontal scale of the component</param>
				/// <param name="comp_scale_y">Vertical scale of the component</param>
				/// <param name="c_rotation">Rotation of the component</param>
				/// <param name="hor_flipped">Horizontal mirror</param>
				/// <param name="ver_flipped">Vertical mirror</param>
				/// <param name="zoom">Current zoom</param>
				/// <param name="offset">Offset of the drawing area</param>
				/// <param name="options">Drawing options</param>
				/// <param name="force_color">Color that replaces the primitives' own, Transparent to keep it</param>
				/// <returns>True if it can be drawn</returns>
				public bool Draw(Graphics g, PointD ori_point, PointD ref_point, double comp_scale_x, double comp_scale_y,
					double c_rotation, bool hor_flipped, bool ver_flipped, double zoom, System.Drawing.PointF offset, FTComponent._c87_._c89_._c8a_ options, System.Drawing.Color force_color)
				{
					if (_f1508_ != null)
					{
						// Primitives are drawn again only when the cache no longer matches;
						// otherwise the stored image is shown.
						if (!_f1427_(zoom, comp_scale_x, comp_scale_y, c_rotation))
						{
							if (_f1423_ != null)
							{
								_f1423_.Clear(true);
								// The values that decide whether the cache is valid are written
								// before drawing.
								_f1423_.reference_x = (int)(ori_point.X * zoom + offset.X);
								_f1423_.reference_y = (int)(ori_point.Y * zoom + offset.Y);
								_f1423_._f1699_ = _f18f_;
								_f1423_.l_scale_y = _f190_;
								_f1423_._f4c7_ = comp_scale_x;
								_f1423_._f4c8_ = comp_scale_y;
								_f1423_.l_rot = rotation;
								_f1423_._f4c6_ = c_rotation;
								_f1423_.color = force_color;
								_f1423_._f9f_ = zoom;
							}
							//cuando imprimamos con GDI+ no podemos cachear un mapa de bits, porque hay que hacerlo teniendo en cuenta
							//la calidad de la impresora, y el mapa de bits se calcula al factor de zoom de la pantalla, lo que provocaría
							//problemas de calidad
							//cuando tengamos PDF así sí
							if (_c5b_.PDF.ToInt32() == 0) _c5b_._f1020_ = _c5b_._f101e_ ? _f1423_ : null;
							//primero calculamos todo el área, y luego vamos dibujando poco a poco
							bool all_drawn = true;

							double own_thick = options._f1520_;

							// A colour set in the options takes over from the colour argument.
							if (!_cc1_._f1857_(options._f897_, Color.Transparent))
								force_color = options._f897_;

							for (int n = 0; n < _f1508_.Length; n++)
							{
								bool drawn = false;
								//si queremos filtrar y es due?o o no es due?o...
								if (options._f151b_ || _f1508_[n]._f1455_ != _s1f_._f144e_.Marker)
								{
									//si tenemos que cambiar el color o el grosor
									if (!_cc1_._f1857_(force_color, Color.Transparent) || own_thick >= 0 || options._f148_)
									{
										Color col, bg_color;
										Color orig_col = col = _f1508_[n].color;
										Color orig_bgcol = bg_color = _f1508_[n].bg_color;

										//modo negativo
										if (options._f148_)
										{
											// In negative mode black turns white, for both
											// foreground and background.
											if (_cc1_._f1857_(col, Color.Black)) col = Color.White;
											if (_cc1_._f1857_(bg_color, Color.Black)) bg_color = Color.White;
										}

										//colores pasados como parámetro
										ref _s1f_ r1 = ref _f1508_[n];
										r1.color = !_cc1_._f1857_(force_color, Color.Transparent) ? force_color : col;
										ref _s1f_ r2 = ref _f1508_[n];
										// The background is forced only where it is not
										// transparent, so unfilled shapes stay unfilled.
										r2.bg_color = !_cc1_._f1857_(bg_color, Color.Transparent) &&
											!_cc1_._f1857_(force_color, Color.Transparent) ? force_color : bg_color;

										double orig_thick = _f1508_[n].thickness;
										ref _s1f_ r3 = ref _f1508_[n];
										r3.thickness = own_thick >= 0 ? own_thick : orig_thick;

										if (options._f151a_)
											drawn = _f1508_[n].Draw(g, new PointD(ori_point.X + _f1bd_ * comp_scale_x, ori_point.Y + _f1c5_ * comp_scale_y),
												ref_point, new PointD(reference_x, reference_y),
																	  comp_scale_x, _f18f_, comp_scale_y, _f190_, c_rotation, rotation,
																	  hor_flipped, ver_flipped, zoom, offset, options);
										else drawn = _f1508_[n].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point,
											new PointD(reference_x, reference_y),
																	   comp_scale_x, _f18f_, comp_scale_y, _f190_, c_rotation, rotation,
																	   hor_flipped, ver_flipped, zoom, offset, options);

										//restablecemos los colores
										_f1508_[n].color = orig_col;
										_f1508_[n].bg_color = orig_bgcol;
										_f1508_[n].thickness = orig_thick;
									}
									//si no, dibujamos tal como sea
									else
										if (options._f151a_) drawn = _f1508_[n].Draw(g, new PointD(ori_point.X + _f1bd_ * comp_scale_x, ori_point.Y + _f1c5_ * comp_scale_y),
										ref_point, new PointD(reference_x, reference_y),
																						   comp_scale_x, _f18f_, comp_scale_y, _f190_,
																						   c_rotation, rotation, hor_flipped,
																						   ver_flipped, zoom, offset, options);
									else drawn = _f1508_[n].Draw(g, new PointD(ori_point.X, ori_point.Y), ref_point,
											new PointD(reference_x, reference_y),
																   comp_scale_x, _f18f_, comp_scale_y, _f190_,
																   c_rotation, rotation, hor_flipped,
																   ver_flipped, zoom, offset, options);
								}

								if (!drawn) all_drawn = false;
							}

							if (_c5b_.PDF.ToInt32() == 0)
							{
								// A zero zoom spoils the cache when any primitive failed, so the
								// next call draws again.
								if (!all_drawn && _f1423_ != null) _f1423_._f9f_ = 0;

								_c5b_._f1020_ = null;
							}
							else if (_c5b_._f1020_ != null)
							{
								_c5b_._f1020_.Draw(g, 0, 0);
								_c5b_._f1020_.Clear(false);
							}
						}

						// On screen the cached image is shown after any redraw; with PDF output
						// the primitives were drawn directly.
						if (_f1423_ != null && _c5b_.PDF.ToInt32() == 0)
							_f1423_.Draw(g, (int)(ori_point.X * zoom + offset.X), (int)(ori_point.Y * zoom + offset.Y));
					}

					return _f1508_ != null;
				}

				/// <summary>
				/// Draw the prim passed as a parameter relative to the setup of this
				/// layer
				/// </summary>
				/// <param name="prim">Primitive to draw</param>
				/// <param name="ori_point">Position of the component</param>
				/// <param name="ref_point">Reference point of the component</param>
				/// <param name="c_rotation">Rotation of the component</param>
				/// <param name="hor_flipped">Flip H</param>
				/// <param name="ver_flipped">Flip V</param>
				/// <param name="zoom">Scale</param>
				/// <param name="offset">Offset of the drawing area</param>
				public bool Draw(Graphics g, _s1f_ prim, PointD ori_point, PointD ref_point, double comp_scale_x, double comp_scale_y, double c_rotation,
					bool hor_flipped, bool ver_flipped, double zoom, System.Drawing.PointF offset, FTComponent._c87_._c89_._c8a_ options)
				{
					// With the offset option the layer offset moves the origin; here it is not
					// multiplied by the component scale, unlike the layer Draw.
					if (options._f151a_)
						prim.Draw(g, new PointD(ori_point.X + _f1bd_, ori_point.Y + _f1c5_),
							new PointD(ref_point.X + reference_x, ref_point.Y + reference_y),
							comp_scale_x * _f18f_, comp_scale_y * _f190_, c_rotation + rotation, hor_flipped,
							ver_flipped, zoom, offset, options);
					else prim.Draw(g, new PointD(ori_point.X, ori_point.Y),
						new PointD(ref_point.X + reference_x, ref_point.Y + reference_y),
						comp_scale_x * _f18f_, comp_scale_y * _f190_, c_rotation + rotation, hor_flipped,
						ver_flipped, zoom, offset, options);
					return true;
				}
			}
		}
		#endregion
	}
	#endregion

	#endregion
}
