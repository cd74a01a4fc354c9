/*
 * Draws and measures text for component graphics, both on a GDI+ Graphics and into a PDF writer.
 * Two routines take text marked up for parse_grafcet_text and draw the glyphs plus line
 * decorations: overlines, up and down arrows, and red underlines. Each decoration is placed by
 * measuring its character range with _f2801_, which resets the transform and corrects for
 * alignment. _f2806_ lays out multi-line, tab-separated text inside a w×h box, with optional
 * wrapping, ellipsis truncation, mirroring and grid lines, and writes its sizes and per-character
 * offsets into a cache struct owned by the caller. _f280f_ computes the bounding rectangle of the
 * instance's lines around an anchor point and stores the results in the instance's fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GalriVia
{
	public partial class FTComponent : FTObject
	{
		public partial class ComponentGraphics
		{
			public partial class _c12c_
			{
				public partial struct _s23_
				{
					/// <summary>
					/// Draws text with decoration marks parsed out of it. Ranges in list1/list2 get
					/// an overline whose height grows with list2ast. Positions in list1ast get an
					/// upward arrow, list1dag positions a downward arrow and list2dag positions a
					/// red underline. Any list2dag entry also turns the text and every mark red.
					/// All exceptions are swallowed, so bad input draws partially or not at all.
					/// </summary>
					public static void _f27f5_(Graphics e, string text,
						Font font, SolidBrush _f3a0_, int x, int y, StringFormat _f2b83_)
					{
						try
						{
							double h = font.Height;
							List<int> list1 = new List<int>();
							List<int> list2 = new List<int>();
							List<int> list1ast = new List<int>();
							List<int> list2ast = new List<int>();
							List<int> list1dag = new List<int>();
							List<int> list2dag = new List<int>();
							// If parsing throws, the exception is ignored and the unparsed text is
							// drawn, along with whatever entries the lists already hold.
							try { text = FTComponent.parse_grafcet_text(text, list1, list2, list2ast, list1ast, list1dag, list2dag); }
							catch { }

							// Without any of these marks the string is drawn in one call. With any
							// of them, each character is drawn at its own measured position, so
							// the glyphs line up with marks computed from the same measurements.
							if (list1.Count < 1 && list1ast.Count < 1 && list1dag.Count < 1 && list2dag.Count < 1)
								e.DrawString(text, font, ((list2dag.Count < 1) ? _f3a0_ : SharedResources._f25d9_(Color.Red)), x, y, _f2b83_);
							else
							{
								StringFormat sf = new StringFormat(_f2b83_);
								// Each one-character string is placed by its measured left edge,
								// so it is drawn near-aligned whatever alignment the caller asked
								// for.
								sf.Alignment = StringAlignment.Near;
								for (int i = 0; i < text.Length; i++)
								{
									string g = text.Substring(i, 1);
									System.Drawing.RectangleF r = _f2801_(e, text, font, x, y, _f2b83_, h, i, i);
									// The x position is the measured box's left edge minus an
									// eighth of the font height. The y position stays at the
									// caller's y, and the caller's line alignment is kept in sf.
									e.DrawString(g, font, ((list2dag.Count < 1) ? _f3a0_ : SharedResources._f25d9_(Color.Red)), (int)(r.X - h / 8), y, sf);
								}
							}
							// The pen width is one twelfth of the font height, scaled by DpiX /
							// _f271d_. The pen is red whenever any list2dag entry exists.
							System.Drawing.Pen pen = SharedResources._f25d7_(((list2dag.Count < 1) ? _f3a0_.Color : Color.Red), h / 12 * e.DpiX / _f271d_);
							if (list1.Count > 0)
							{
								for (int j = 0; j < list1.Count; j++)
								{
									int start_pos = list1[j];
									// list2 holds exclusive end positions, so one is subtracted.
									// Ranges that are empty or reach past the parsed text are
									// skipped.
									int end_pos = list2[j] - 1;
									if (start_pos <= end_pos && text.Length > start_pos && text.Length > end_pos)
									{
										System.Drawing.RectangleF r = _f2801_(e, text, font, x, y, _f2b83_, h, start_pos, end_pos);
										double hL = r.Height * (1.3 + 0.333 * list2ast[j]);
										e.DrawLine(pen, new PointD(r.X, r.Y - hL / 2).ToInt(), new PointD(r.X + r.Width, r.Y - hL / 2).ToInt());
									}
								}
							}
							if (list1ast.Count > 0)
							{
								for (int j = 0; j < list1ast.Count; j++)
								{
									int pos = list1ast[j];
									if (text.Length > pos)
									{
										System.Drawing.RectangleF r = _f2801_(e, text, font, x, y, _f2b83_, h, pos, pos);
										double cx = r.X + r.Width / 2;
										// The shaft spans 0.8 of the character height, centred on
										// r.Y. The two head strokes start 0.8 character widths to
										// each side, a sixth of hL above centre, and meet at the
										// shaft's top end.
										double hL = r.Height * 0.8;
										double wL = r.Width * 1.6;
										e.DrawLine(pen, new PointD(cx, r.Y - hL / 2).ToInt(), new PointD(cx, r.Y + hL / 2).ToInt());
										e.DrawLine(pen, new PointD(cx - wL / 2, r.Y - hL / 6).ToInt(), new PointD(cx, r.Y - hL / 2).ToInt());
										e.DrawLine(pen, new PointD(cx + wL / 2, r.Y - hL / 6).ToInt(), new PointD(cx, r.Y - hL / 2).ToInt());
									}
								}
							}
							if (list1dag.Count > 0)
							{
								for (int j = 0; j < list1dag.Count; j++)
								{
									int pos = list1dag[j];
									if (text.Length > pos)
									{
										System.Drawing.RectangleF r = _f2801_(e, text, font, x, y, _f2b83_, h, pos, pos);
										double cx = r.X + r.Width / 2;
										// Mirror of the upward arrow: the head strokes start a
										// sixth of hL below centre and meet at the shaft's bottom
										// end.
										double hL = r.Height * 0.8;
										double wL = r.Width * 1.6;
										e.DrawLine(pen, new PointD(cx, r.Y - hL / 2).ToInt(), new PointD(cx, r.Y + hL / 2).ToInt());
										e.DrawLine(pen, new PointD(cx - wL / 2, r.Y + hL / 6).ToInt(), new PointD(cx, r.Y + hL / 2).ToInt());
										e.DrawLine(pen, new PointD(cx + wL / 2, r.Y + hL / 6).ToInt(), new PointD(cx, r.Y + hL / 2).ToInt());
									}
								}
							}
							if (list2dag.Count > 0)
							{
								for (int i = 0; i < list2dag.Count; i++)
								{
									int pos = list2dag[i];
									if (text.Length > pos)
									{
										System.Drawing.RectangleF r = _f2801_(e, text, font, x, y, _f2b83_, h, pos, pos);
										// The underline sits 0.65 of the character height below
										// r.Y. It uses its own red pen of width h/12 + 1, which is
										// not scaled by DPI.
										double hL = r.Height * 1.3;
										e.DrawLine(SharedResources._f25d7_(Color.Red, h / 12 + 1), new PointD(r.X, r.Y + hL / 2).ToInt(), new PointD(r.X + r.Width, r.Y + hL / 2).ToInt());
									}
								}
							}
						}
						catch { }
					}

					/// <summary>
					/// Returns the box of characters _f39b_ through end_pos inclusive, in the
					/// coordinates DrawString would use for point (x, y) with format _f2b83_. It
					/// measures inside a large layout rectangle, then corrects the offsets that
					/// rectangle adds under Far and Center alignment. Any failure returns an empty
					/// rectangle, and the Graphics state is restored either way.
					/// </summary>
					private static System.Drawing.RectangleF _f2801_(Graphics e, string text,
						Font font, int x, int y, StringFormat _f2b83_, double zoom, int _f39b_, int end_pos)
					{
						// The transform is replaced below so measuring happens in untransformed
						// units, so the state is saved here and restored before returning.
						System.Drawing.Drawing2D.GraphicsState gs = e.Save();

						System.Drawing.RectangleF r;
						try
						{
							StringFormat sf = new StringFormat(_f2b83_);
							// Range 0 is the requested span. Range 1 covers the whole text and
							// supplies the line height used for vertical centring.
							System.Drawing.CharacterRange[] ranges = new System.Drawing.CharacterRange[]
							{
								new System.Drawing.CharacterRange(_f39b_,end_pos - _f39b_ + 1),
								new System.Drawing.CharacterRange(0,text.Length)
							};
							sf.SetMeasurableCharacterRanges(ranges);
							sf.Alignment = _f2b83_.Alignment;
							sf.LineAlignment = _f2b83_.LineAlignment;
							e.Transform = new Matrix();
							// The layout box is zoom*20 per character on each side, large enough
							// that the text does not wrap. For example, zoom 15 with 4 characters
							// gives a 1200×1200 box.
							RectangleD drawing_rectangle = new RectangleD(x, y, zoom * 20 * text.Length, zoom * 20 * text.Length);
							var drawing_rectangle_tmp = drawing_rectangle._f24e6_();
							Region[] regions = e.MeasureCharacterRanges(text,
								font, drawing_rectangle_tmp, sf);
							r = regions[0].GetBounds(e);
							System.Drawing.RectangleF r_totallayout = regions[1].GetBounds(e);
							// Measuring in a rectangle puts Far-aligned text at the rectangle's
							// right edge, while drawing at a point ends it at x, so the full width
							// is subtracted. Center alignment needs half of it.
							if (_f2b83_.Alignment == StringAlignment.Far)
								r.Offset(-drawing_rectangle_tmp.Width, 0);
							if (_f2b83_.Alignment == StringAlignment.Center)
								r.Offset(-drawing_rectangle_tmp.Width / 2, 0);
							// Moving down by half the whole text's height makes r.Y the vertical
							// middle of the line rather than its top; the overline and arrow
							// geometry is measured from there.
							r.Offset(0, r_totallayout.Height / 2);
							// The same correction as for horizontal alignment, applied to the line
							// alignment against the layout height.
							if (_f2b83_.LineAlignment == StringAlignment.Far)
								r.Offset(0, -drawing_rectangle_tmp.Height);
							if (_f2b83_.LineAlignment == StringAlignment.Center)
								r.Offset(0, -drawing_rectangle_tmp.Height / 2);
						}
						catch
						{
							r = new System.Drawing.RectangleF();
						}
						e.Restore(gs);
						return r;
					}


					/// <summary>
					/// PDF counterpart of _f27f5_: writes the parsed text through pdf, then emits
					/// overlines and up and down arrows as line segments. Geometry is measured with
					/// GDI+ on a 1×1 bitmap and mapped through o_matrix into PDF coordinates.
					/// Positions in list2dag produce no marks here, and a parse exception ends the
					/// call before anything is written.
					/// </summary>
					public static void _f2802_(FTPDFlib._c294_ pdf, string text,
						Font font, Color col, double x, double y, int _f2b9f_, int _f2b9d_, StringFormat _f2b83_, double _f37e_, System.Drawing.Drawing2D.Matrix o_matrix)
					{
						try
						{
							double h = font.Height;
							List<int> list1 = new List<int>();
							List<int> list2 = new List<int>();
							List<int> list1ast = new List<int>();
							List<int> list2ast = new List<int>();
							List<int> list1dag = new List<int>();
							List<int> list2dag = new List<int>();
							text = FTComponent.parse_grafcet_text(text, list1, list2, list2ast, list1ast, list1dag, list2dag);

							// Colour components are passed as fractions from 0 to 1; for example,
							// R 255 becomes 1.0.
							pdf._f462e_(col.R / 255d, col.G / 255d, col.B / 255d, col.A / 255d);
							pdf._f4440_(x, y, text, _f2b9f_, _f2b9d_);
							pdf._f464f_();

							pdf._f462e_(col.R / 255d, col.G / 255d, col.B / 255d, col.A / 255d);
							// 0.6 × _f37e_ is passed to _f463a_ before the segments are emitted.
							pdf._f463a_(0.6 * _f37e_);
							using (Bitmap c = new Bitmap(1, 1))
							{
								double StretchING = 6;
								// The measuring bitmap's resolution is raised six-fold, so GDI+
								// measures at finer granularity. Results are scaled back by
								// StretchING relative to (x_int, y_int).
								double zoom = c.VerticalResolution * StretchING;
								c.SetResolution((int)zoom, (int)zoom);
								using (Graphics e = Graphics.FromImage(c))
								{
									int x_int = (int)System.Math.Round(x);
									int y_int = (int)System.Math.Round(y);
									if (list1.Count > 0)
									{
										for (int i = 0; i < list1.Count; i++)
										{
											int start_pos = list1[i];
											int end_pos = list2[i] - 1;
											if (start_pos <= end_pos
												&& text.Length > start_pos
												&& text.Length > end_pos)
											{
												System.Drawing.RectangleF r1 = _f2801_(e, text,
													font, x_int, y_int, _f2b83_, h, start_pos, end_pos);
												// Example: with x_int 100 and a measured left of
												// 160, the left becomes 100 + 60/6 = 110. Width and
												// height are likewise divided by 6.
												r1 = new RectangleD(x_int + (r1.Left - x_int) / StretchING,
																			y_int + (r1.Top - y_int) / StretchING,
																			r1.Width / StretchING,
																			r1.Height / StretchING)._f24e6_();
												double hL = r1.Height * (1.3 + 0.333 * list2ast[i]);

												PointF[] points = new PointF[2];
												points[0] = new PointD(r1.X, r1.Y - hL / 2)._f24e2_();
												points[1] = new PointD(r1.X + r1.Width, r1.Y - hL / 2)._f24e2_();
												// Segment ends are computed in text space and only
												// then mapped through o_matrix, so any rotation or
												// scaling of the text carries over to the marks.
												o_matrix.TransformPoints(points);
												pdf._f3164_(points[0].X, points[0].Y,
														  points[1].X, points[1].Y);
											}
										}
									}
									if (list1ast.Count > 0)
									{
										for (int i = 0; i < list1ast.Count; i++)
										{
											int pos = list1ast[i];
											if (text.Length > pos)
											{
												System.Drawing.RectangleF r1 = _f2801_(e, text,
													font, x_int, y_int, _f2b83_, h, pos, pos);
												r1 = new RectangleD(x_int + (r1.Left - x_int) / StretchING,
																			y_int + (r1.Top - y_int) / StretchING,
																			r1.Width / StretchING,
																			r1.Height / StretchING)._f24e6_();
												double cx = r1.X + r1.Width / 2;
												double hL = r1.Height * 0.8;
												double wL = r1.Width * 1.6;

												// The points form three pairs, each passed to
												// _f3164_ as one segment: the shaft, the left head
												// stroke and the right head stroke.
												PointF[] points = new PointF[6];
												points[0] = new PointD(cx, r1.Y - hL / 2)._f24e2_();
												points[1] = new PointD(cx, r1.Y + hL / 2)._f24e2_();
												points[2] = new PointD(cx - wL / 2, r1.Y - hL / 6)._f24e2_();
												points[3] = new PointD(cx, r1.Y - hL / 2)._f24e2_();
												points[4] = new PointD(cx + wL / 2, r1.Y - hL / 6)._f24e2_();
												points[5] = new PointD(cx, r1.Y - hL / 2)._f24e2_();

												o_matrix.TransformPoints(points);
												pdf._f3164_(points[0].X, points[0].Y,
														  points[1].X, points[1].Y);
												pdf._f3164_(points[2].X, points[2].Y,
														  points[3].X, points[3].Y);
												pdf._f3164_(points[4].X, points[4].Y,
														  points[5].X, points[5].Y);
											}
										}
									}
									if (list1dag.Count > 0)
									{
										for (int i = 0; i < list1dag.Count; i++)
										{
											int pos = list1dag[i];
											if (text.Length > pos)
											{
												System.Drawing.RectangleF r1 = _f2801_(e, text,
													font, x_int, y_int, _f2b83_, h, pos, pos);
												r1 = new RectangleD(x_int + (r1.Left - x_int) / StretchING,
																			y_int + (r1.Top - y_int) / StretchING,
																			r1.Width / StretchING,
																			r1.Height / StretchING)._f24e6_();
												double cx = r1.X + r1.Width / 2;
												double hL = r1.Height * 0.8;
												double wL = r1.Width * 1.6;

												PointF[] points = new PointF[6];
												points[0] = new PointD(cx, r1.Y - hL / 2)._f24e2_();
												points[1] = new PointD(cx, r1.Y + hL / 2)._f24e2_();
												points[2] = new PointD(cx - wL / 2, r1.Y + hL / 6)._f24e2_();
												points[3] = new PointD(cx, r1.Y + hL / 2)._f24e2_();
												points[4] = new PointD(cx + wL / 2, r1.Y + hL / 6)._f24e2_();
												points[5] = new PointD(cx, r1.Y + hL / 2)._f24e2_();

												o_matrix.TransformPoints(points);
												pdf._f3164_(points[0].X, points[0].Y,
														  points[1].X, points[1].Y);
												pdf._f3164_(points[2].X, points[2].Y,
														  points[3].X, points[3].Y);
												pdf._f3164_(points[4].X, points[4].Y,
														  points[5].X, points[5].Y);
											}
										}
									}
								}
							}
							pdf._f464f_();

						}
						catch { }
					}

					/// <summary>
					/// True when str contains at least one character other than a space or tab.
					/// False for null, empty or blank strings.
					/// </summary>
					private static bool _f2804_(string str)
					{
						try
						{
							if (!string.IsNullOrEmpty(str))
							{
								string r = str.Replace(" ", "").Replace("\t", "");
								return (r.Length > 0);
							}
						}
						catch { }
						return false;
					}

					/// <summary>
					/// Lays out rows of text, each split at tabs into columns, inside a box of
					/// width w and height h at (x1, y1); each row gets h divided by the row count.
					/// Column widths follow the measured natural widths, scaled to share w. Each
					/// cell is fitted by _f27e8_ and drawn by _f27ee_. A negative w or height
					/// mirrors the drawing about (x1, y1). Sizes, offsets and scales are written
					/// into draw_cache, which the caller owns and passes by ref.
					/// </summary>
					public static void _f2806_(Graphics e, System.Drawing.Drawing2D.Matrix myMatrix, SolidBrush _f3a0_,
						double x1, double y1, double w, double h, string font_name,
						double height, _f273a_ _f278c_, _f273b_ _f278d_, FontStyle attribs, string[] text,
						ref ComponentGraphics.FTTextBox._s21_ draw_cache, bool do_stretch, bool ldots, bool do_wrap, double _f27a2_, double _f2c89_, Color _f1b2b_, Color _f1b2c_, int[] _f279d_)
					{
						if (text == null || text.Length < 1) return;
						// A zero font height, width or box height returns before anything is
						// drawn.
						if (FTCompare._f2c54_(height, 0)
							|| FTCompare._f2c54_(w, 0)
							|| FTCompare._f2c54_(h, 0)) return;

						// Wrapping rebuilds the text array so that any line measuring at least |w|
						// wide becomes several lines.
						if (do_wrap)
						{
							try
							{
								StringFormat format = new StringFormat();
								Font ef = null;

								format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

								SizeF layoutSize = new SizeF((float)(Math.Abs(w) * 10), (float)(Math.Abs(h) * 10));

								ef = SharedResources._f25d3_(e, font_name, Math.Abs(height), attribs);
								List<string> li = new List<string>();
								foreach (string s in text)
								{
									if (_c1ac_.IsAnyCharacterRightToLeft(s)) format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
									else format.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft;
									if (e.MeasureString(s, ef).Width < Math.Abs(w))
										li.Add(s);
									else
									{
										string r = s;
										// Greedy break: characters are added to the slice until
										// its width reaches |w| or the line runs out. If a space
										// was added after the first character and text remains,
										// the slice is cut at that last space and the rest goes
										// back into r.
										while (r.Length > 0)
										{
											string sslice = r.Substring(0, 1);
											r = r.Substring(1);
											// last_space_index is the space's index inside sslice,
											// because sslice starts with one character and nchars
											// counts the ones added after it. Example: "ab cd"
											// overflowing at "ab c" has its space at index 2,
											// giving the line "ab" and leaving "cd".
											int last_space_index = -1;
											int nchars = 0;
											while (true)
											{
												if (e.MeasureString(sslice, ef).Width >= Math.Abs(w) || r.Length < 1)
												{
													if (last_space_index > 0 && r.Length > 0)
													{
														r = sslice.Substring(last_space_index + 1) + r;
														sslice = sslice.Substring(0, last_space_index);
														last_space_index = -1;
													}
													// Without a usable space the slice is kept whole,
													// including the character that made it reach |w|.
													li.Add(sslice);
													break;
												}
												else
												{
													string g = r.Substring(0, 1);
													sslice += g;
													r = r.Substring(1);
													nchars++;
													if (g.Equals(" "))
														last_space_index = nchars;
												}
											}
										}
									}
								}
								text = li.ToArray();
							}
							catch { }
						}

						// A negative height means a vertically mirrored drawing: the font uses the
						// magnitude, and sign_h flips both the row stepping and the transform.
						float sign_h = 1;
						if (height < 0)
						{
							height = -height;
							sign_h = -1;
						}

						// The cache counts as matching only when the box size and font height
						// equal those last stored. Otherwise the cached object in _f277b_ is
						// disposed and cleared.
						draw_cache._f209d_ = draw_cache._f209d_
							&& draw_cache.w == w
							&& draw_cache.h == h
							&& draw_cache.height == height;
						if (!draw_cache._f209d_
							&& draw_cache._f277b_ != null)
						{
							draw_cache._f277b_.Dispose();
							draw_cache._f277b_ = null;
						}
						draw_cache._f209d_ = false;

						try
						{
							StringFormat fmt_txt = new StringFormat();
							Font ef_drawString = null;

							if (_f278c_ == _f273a_.Left)
								fmt_txt.Alignment = StringAlignment.Near;
							else if (_f278c_ == _f273a_.Right)
								fmt_txt.Alignment = StringAlignment.Far;
							else
								fmt_txt.Alignment = StringAlignment.Center;

							int num_lines = text.Length;

							// Vertical alignment goes into the format only for a single row. With
							// several rows, each row is positioned by explicit steps instead.
							if (num_lines == 1)
							{
								if (_f278d_ == _f273b_.Top)
									fmt_txt.LineAlignment = StringAlignment.Near;
								else if (_f278d_ == _f273b_.Bottom)
									fmt_txt.LineAlignment = StringAlignment.Far;
								else
									fmt_txt.LineAlignment = StringAlignment.Center;
							}

							int num_cols = 0;
							List<string[]> text_usv = new List<string[]>(num_lines);
							// A null line becomes one empty cell. num_cols is the largest cell
							// count of any row, so shorter rows leave their later columns empty.
							for (int i = 0; i < num_lines; i++)
							{
								string[] ss;
								if (text[i] == null) ss = new string[] { "" };
								else ss = text[i].Split(new char[] { '\t' });
								text_usv.Add(ss);
								if (ss.Length > num_cols) num_cols = ss.Length;
							}
							float[] col_widths = new float[num_cols];

							fmt_txt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

							SizeF layoutSize = new SizeF((float)(Math.Abs(w) * 10), (float)(Math.Abs(h) * 10));
							SizeF strBounds;

							if (draw_cache._f209d_)
							{
								strBounds = draw_cache._f2111_;
							}
							else
							{
								ef_drawString = SharedResources._f25d3_(e, font_name, height, attribs);

								for (int j = 0; j < num_lines; j++)
								{
									string[] ss = text_usv[j];
									for (int col_i = 0; col_i < ss.Length; col_i++)
									{
										// Each column's width is the widest measured cell in that
										// column.
										SizeF size = e.MeasureString(ss[col_i], ef_drawString);
										if (size.Width > col_widths[col_i]) col_widths[col_i] = size.Width;
									}
								}

								try
								{
									// With ldots set and a width array of exactly num_cols
									// entries, its positive entries replace the measured column
									// widths.
									if (ldots && _f279d_ != null && _f279d_.Length == num_cols)
										for (int col_i = 0; col_i < num_cols; col_i++)
											if (_f279d_[col_i] > 0) col_widths[col_i] = _f279d_[col_i];
								}
								catch { }
								// Only the width of strBounds is filled in, as the sum of the
								// column widths; its height stays zero.
								strBounds = new SizeF();
								for (int j = 0; j < num_cols; j++) strBounds.Width += col_widths[j];
								draw_cache._f2111_ = strBounds;
							}

							System.Drawing.Drawing2D.GraphicsState gs1 = null;
							bool local_matrix_created = false;
							// sX is -1 when w is negative, which gives a horizontal mirror.
							double sX = Math.Sign(w / strBounds.Width);
							if (!FTCompare._f2c54_(sX, 1) || !FTCompare._f2c54_(sign_h, 1))
							{
								System.Drawing.Drawing2D.Matrix m;
								if (myMatrix == null)
								{
									m = new Matrix();
									local_matrix_created = true;
								}
								else m = myMatrix.Clone();
								// Prepended operations apply to points in reverse order: (x1, y1)
								// moves to the origin, is scaled by sX and sign_h, moves back, and
								// then the caller's matrix applies. The mirror therefore pivots on
								// the box corner.
								m.Translate((float)x1, (float)y1, MatrixOrder.Prepend);
								m.Scale((float)sX, sign_h, MatrixOrder.Prepend);
								m.Translate((float)(-x1), (float)(-y1), MatrixOrder.Prepend);
								// The Graphics state is saved only when there is no caller matrix.
								// Otherwise the finally block simply puts myMatrix back.
								if (local_matrix_created) gs1 = e.Save();
								e.Transform = m;
							}

							try
							{
								// The background fills only the first row's rectangle, and only
								// when that row is less than four font heights tall.
								if (!FTCompare._f2fe3_(_f1b2c_, Color.Transparent)
									&& (Math.Abs(h / num_lines) < height * 4))
								{
									SolidBrush br = SharedResources._f25d9_(_f1b2c_);
									FillRectangle(e, br, (float)x1, (float)y1,
												(float)Math.Abs(w),
												(float)Math.Abs(h / num_lines));
								}

								if (!FTCompare._f2fe3_(_f1b2b_, Color.Transparent))
								{
									System.Drawing.Pen grid_pen = SharedResources._f25d7_(_f1b2b_);
									double hs = y1 + sign_h * (h / num_lines);
									for (int j = 1; j < num_lines; j++)
									{
										// A horizontal grid line is drawn above each row after the
										// first, except rows that begin with "¶". Column
										// separators are then placed at the cumulative
										// proportional column widths.
										if (!text[j].StartsWith("¶"))
											DrawLine(e, grid_pen, (float)x1, (float)hs, (float)(x1 + Math.Abs(w)), (float)hs);
										hs += sign_h * (h / num_lines);
									}

									double col_x = x1 + col_widths[0] / strBounds.Width * Math.Abs(w);
									for (int j = 1; j < num_cols; j++)
									{
										DrawLine(e, grid_pen, (float)col_x, (float)y1, (float)col_x, (float)(y1 + Math.Abs(h)));
										col_x += col_widths[j] / strBounds.Width * Math.Abs(w);
									}
								}

								SizeF MxBds_szF = new SizeF();
								// Unless both offsets pass _f2fe1_, they are multiplied by half
								// the width and half the height of a measured "Wg", so they count
								// in half-character units.
								if (!FTCompare._f2fe1_(_f27a2_)
									|| !FTCompare._f2fe1_(_f2c89_))
								{
									MxBds_szF = e.MeasureString("Wg", ef_drawString);
									_f27a2_ *= MxBds_szF.Width / 2;
									_f2c89_ *= MxBds_szF.Height / 2;
								}

								double wj = 0;
								for (int j = 0; j < num_cols; j++)
								{
									// Each column gets a share of w in proportion to its natural
									// width. For example, widths 40 and 80 in a box 300 wide give
									// 100 and 200. sx keeps the sign of w.
									double sx = col_widths[j] / strBounds.Width * w;
									double[] scale;
									double[][] offsets;
									if (draw_cache._f209d_)
									{
										offsets = draw_cache._f277a_;
										scale = draw_cache.scale;
									}
									else
									{
										if (ef_drawString == null)
											ef_drawString = SharedResources._f25d3_(e, font_name, height, attribs);

										// get scales in colonne
										offsets = new double[num_lines][];
										scale = new double[num_lines];
										for (int i = 0; i < num_lines; i++)
											if (text_usv[i].Length > j && text_usv[i][j].Length > 0)
											{
												double[] offs;
												scale[i] = _f27e8_(
													e, sx, _f278c_, text_usv[i][j],
													ef_drawString, fmt_txt, layoutSize, sX, out offs);

												// Without do_stretch, a cell may shrink to fit but
												// never grows past its natural size.
												if (!do_stretch && (scale[i] > 1))
													scale[i] = 1;

												offsets[i] = offs;
											}

										draw_cache._f277a_ = offsets;
										draw_cache.scale = scale;
									}

									if (!draw_cache._f209d_ || draw_cache._f277b_ == null)
									{
										if (ef_drawString == null)
											ef_drawString = SharedResources._f25d3_(e, font_name, height, attribs);

										double hs = y1;
										// A single row is anchored at the top, middle or bottom of
										// the box by its vertical alignment. The column's x anchor
										// then moves by the full or half column width for Right or
										// Center.
										if (num_lines == 1)
										{
											if (_f278d_ == _f273b_.Bottom)
												hs += sign_h * h;
											else if (_f278d_ == _f273b_.Center)
												hs += sign_h * h / 2;
										}

										double col_x1 = x1 + wj;
										if (_f278c_ == _f273a_.Right)
											col_x1 += Math.Abs(sx);
										else if (_f278c_ == _f273a_.Center)
											col_x1 += Math.Abs(sx) / 2;
										for (int i = 0; i < num_lines; i++)
										{
											if (text_usv[i].Length > j && text_usv[i][j].Length > 0)
											{
												string s = text_usv[i][j];

												// A cell holding only "¶" is drawn as a blank.
												if (s.Length == 1) s = s.Replace("¶", " ");

												// sls sums the per-character offsets from _f27e8_,
												// giving the cell's unscaled drawn width.
												double sls = offsets[i][0];
												for (int k = 1; k < s.Length; k++)
													sls += offsets[i][k];
												if (ldots)
												{
													try
													{
														// Truncation starts only when the text is more than
														// 10% wider than the column. Offsets are summed
														// until the column width is passed at index k. The
														// text then keeps k-2 characters plus "..." when k >
														// 2 and it is not blank, otherwise k characters, and
														// is fitted again.
														if (s.Length > 1 && sls > sx * 1.1)
														{
															sls = offsets[i][0];
															for (int k = 1; k < s.Length; k++)
															{
																if (sls > Math.Abs(sx))
																{
																	if (k > 2 && _f2804_(s))
																		s = s.Substring(0, k - 2) + "...";
																	else
																		s = s.Substring(0, k);
																	double[] offs;
																	scale[i] = _f27e8_(
																		e, sx, _f278c_, s,
																		ef_drawString, fmt_txt, layoutSize, sX, out offs);
																	offsets[i] = offs;
																	break;
																}
																sls += offsets[i][k];
															}
														}
													}
													catch { }
												}

												// With right-to-left text GDI+ swaps the meaning of
												// Near and Far, so the alignment is swapped to keep
												// the cell anchored on the same side as
												// left-to-right text.
												if (_c1ac_.IsAnyCharacterRightToLeft(s))
												{
													fmt_txt.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
													if (_f278c_ == _f273a_.Left)
														fmt_txt.Alignment = StringAlignment.Far;
													else if (_f278c_ == _f273a_.Right)
														fmt_txt.Alignment = StringAlignment.Near;
													else
														fmt_txt.Alignment = StringAlignment.Center;
												}
												else
												{
													fmt_txt.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft;
													if (_f278c_ == _f273a_.Left)
														fmt_txt.Alignment = StringAlignment.Near;
													else if (_f278c_ == _f273a_.Right)
														fmt_txt.Alignment = StringAlignment.Far;
													else
														fmt_txt.Alignment = StringAlignment.Center;
												}
												// The drawn width is the cell's natural width times
												// its fitted scale.
												_f27ee_(e, _f3a0_,
														col_x1 + _f27a2_, hs + _f2c89_,
														sls * scale[i],
														_f278c_,
														s, ef_drawString,
														fmt_txt, offsets[i], scale[i]);
											}
											// Rows advance by h/num_lines in the direction given
											// by sign_h. After each column, wj advances by that
											// column's width.
											hs += sign_h * (h / num_lines);
										}
										wj += Math.Abs(sx);
									}
								}
							}
							finally
							{
								// Undoes the mirroring transform, either by restoring the saved
								// state or by reinstating the caller's matrix.
								if (gs1 != null) e.Restore(gs1);
								else if (myMatrix != null) e.Transform = myMatrix;
							}

							// Records the current box size and font height with the cache, so a
							// later call with the same values keeps _f277b_.
							draw_cache._f209d_ = true;
							draw_cache.w = w;
							draw_cache.h = h;
							draw_cache.height = height;
						}
						catch { }

					}

					/// <summary>
					/// Draws one string at (x, y). _f278c_ and _f278d_ are mapped to the format's
					/// alignment and line alignment, with any other value mapped to Center. Nothing
					/// is drawn while _f2524_ is set, and errors are ignored.
					/// </summary>
					public static void DrawString(Graphics e, Brush _f3a0_,
						double x, double y, string font_name, double height, _f273a_ _f278c_, _f273b_ _f278d_, FontStyle attribs, string text)
					{
						if (_f2524_) return;

						try
						{
							Font ef = SharedResources._f25d3_(e, font_name, height, attribs);
							StringFormat f = new StringFormat();

							if (_f278c_ == _f273a_.Left)
								f.Alignment = StringAlignment.Near;
							else if (_f278c_ == _f273a_.Right)
								f.Alignment = StringAlignment.Far;
							else
								f.Alignment = StringAlignment.Center;
							if (_f278d_ == _f273b_.Top) f.LineAlignment = StringAlignment.Near;
							else if (_f278d_ == _f273b_.Bottom) f.LineAlignment = StringAlignment.Far;
							else f.LineAlignment = StringAlignment.Center;
							e.DrawString(text, ef, _f3a0_, (float)x, (float)y, f);
						}
						catch { }
					}

					/// <summary>
					/// Measures the instance's lines in _f2230_ and returns their bounding
					/// rectangle, anchored at point according to the alignments. It also stores the
					/// width, height, corner and per-line widths in instance fields. Returns an
					/// empty rectangle when there are no lines or measuring throws.
					/// </summary>
					public RectangleD _f280f_(PointD point)
					{
						if (_f2230_ == null) return new RectangleD();
						try
						{
							// Measuring uses a Graphics created from the shared reference device;
							// when no reference device exists, e is null.
							using (Graphics e = (SharedResources.reference_device == null) ? null : SharedResources.reference_device.CreateGraphics())
							{
								Font ef = SharedResources._f25d3_(e, font_name, Math.Abs(_f97_), _fae0_);
								w = 0;
								h = 0;
								// If no font is obtained, w and h stay zero and the returned
								// rectangle uses the x1 and y1 already stored.
								if (ef != null)
								{
									StringFormat f = new StringFormat();

									if (_f278c_ == _f273a_.Left)
										f.Alignment = StringAlignment.Near;
									else if (_f278c_ == _f273a_.Right)
										f.Alignment = StringAlignment.Far;
									else
										f.Alignment = StringAlignment.Center;
									if (_f278d_ == _f273b_.Top)
										f.LineAlignment = StringAlignment.Near;
									else if (_f278d_ == _f273b_.Center)
										f.LineAlignment = StringAlignment.Center;
									else if (_f278d_ == _f273b_.Bottom)
										f.LineAlignment = StringAlignment.Far;

									int nL = _f2230_.Length;
									_f1034_ = new double[nL];
									for (int i = 0; i < nL; i++)
									{
										SizeF layoutSize = new SizeF((float)(Math.Abs(x2 - x1) * 10), (float)(Math.Abs(y2 - y1) * 10));
										SizeF size = e.MeasureString(_f2230_[i], ef);
										// Each line's width is scaled by |_f279e_|, and w becomes
										// the widest line.
										_f1034_[i] = size.Width * Math.Abs(_f279e_);

										if (_f1034_[i] > w) w = _f1034_[i];

										// The height sums the line heights plus, between lines,
										// (_f27c2_ - 1) times 0.4 of a line height. For example,
										// three 10-unit lines with _f27c2_ of 2 give 30 + 2×4 =
										// 38.
										h += size.Height;
										if (i < nL - 1) h += (_f27c2_ - 1) * (size.Height * 0.4);
									}

									double cx = point.X;
									double cy = point.Y;

									// A negative _f279e_ mirrors the text horizontally, so the
									// Left and Right anchors swap. The sign of _f97_ swaps Top and
									// Bottom the same way.
									if ((_f279e_ >= 0 && _f278c_ == _f273a_.Left) || (_f279e_ < 0 && _f278c_ == _f273a_.Right))
										x1 = cx;
									else if ((_f279e_ >= 0 && _f278c_ == _f273a_.Right) || (_f279e_ < 0 && _f278c_ == _f273a_.Left))
										x1 = cx - w;
									else
										x1 = cx - (w / 2);

									if ((_f97_ >= 0 && _f278d_ == _f273b_.Top) || (_f97_ < 0 && _f278d_ == _f273b_.Bottom))
										y1 = cy;
									else if ((_f97_ >= 0 && _f278d_ == _f273b_.Bottom) || (_f97_ < 0 && _f278d_ == _f273b_.Top))
										y1 = cy - h;
									else
										y1 = cy - h / 2;
								}
								return new RectangleD(x1, y1, w, h);
							}
						}
						catch { }
						return new RectangleD();
					}
				}
			}
		}
	}
}
