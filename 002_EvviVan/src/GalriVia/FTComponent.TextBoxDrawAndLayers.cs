/*
 * Draws a text box onto a Graphics target and manages the primitives and connectors of a drawing
 * layer. FTTextBox.Draw either renders straight to the target or renders into a bitmap that is
 * kept in the _f33e_ cache object and reused while zoom, scale, rotation and colour stay the same.
 * It also draws an optional rectangular or elliptical border. _c12c_ holds the primitive array,
 * the connector array, hatching settings and rotation and scale values. Most of its mutators clear
 * the _f2889_ flag, and the cache check in _f277f_ compares the stored values against the current
 * ones before a redraw is skipped.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Media;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace GalriVia
{
    public partial class FTComponent : FTObject,IEnumerable
    {
    #region public class ComponentGraphics
         public partial class ComponentGraphics 
            {
             #region public class FTTextBox
             public partial class FTTextBox  
                {
                /// <summary>
                /// Draw treats TerminalAssignmentDiagram, CableMap, CableList and
                /// SwitchingElementsTable specially: for these four values neither the text nor the
                /// border is drawn.
                /// </summary>
                public enum TextType
                    {
                    Normal=0,
                    _e15a_=1,
                    _ea6_=2,
                    TerminalAssignmentDiagram=3,
                    CableMap=4,
                    CableList=5,
                    _e15b_=6,
                    _e15c_=7,
                    SwitchingElementsTable=8,
                    FlexList=9,
                    _e15d_=10,
                    }
                public struct _s21_    // text box and rich text style data
                    {
                    public bool _f209d_;
                    public SizeF _f2111_;        // size of graphical representation (width to 100%)
                    public double[][] _f277a_;       // character and line placement layout (not text). character index of each line (first: number of lines).
                    public double[] scale;  // last used scalings: 0..3 scale x, scale y, zoom, height (changes lead to recalculation of the graphic)
                    public double w,h;       // box width/height at last use
                    public double height;     // calculated text height
                    public Bitmap _f277b_;
                    }

                /// <summary>
                /// The result goes either straight to g or into a bitmap owned by _f33e_. scale_x
                /// and scale_y shrink or grow the box about its centre, rotation turns it about its
                /// centre, and zoom plus screen_offset map model coordinates to device pixels. A
                /// non-transparent override_color replaces the box colour for both text and border.
                /// The static value SharedResources._f2527_ is set only while this call runs and is
                /// reset to 0 at the end.
                /// </summary>
                public void Draw(Graphics g, PointD ori_point, _s19_ box_size, double scale_x, double scale_y, double rotation, double zoom, PointF screen_offset, Color override_color, bool use_cache)
                    {
                    double left = ori_point.X;
                    double top = ori_point.Y;
                    double right = ori_point.X + box_size.Width;
                    double bottom = ori_point.Y + box_size.Height;
                    double text_height = height;
                    // Caching is bypassed when the caller disables it or when both axes of the
                    // target are at 200 dpi or more.
                    bool draw_direct = !use_cache || (g.DpiX >= 200f && g.DpiY >= 200f);     // high resolution output is drawn directly

                    // A bitmap grows with area times zoom. For example, 400 × 300 at zoom 1 gives
                    // 120000, which exceeds 100000, so the text is drawn directly instead.
                    if (!draw_direct && box_size.Width * box_size.Height * zoom > 100000.0)
                        draw_direct = true;         // cache bitmap would get too large
                    // _f2527_ is only set when _f278b_ is non-negative and differs from the
                    // current page count of _f2526_. The final line of the method resets it to 0.
                    if (_f278b_ >= 0 && SharedResources._f2526_ != null && _f278b_ != SharedResources._f2526_.PageCount)
                        SharedResources._f2527_ = _f278b_;

                    // A redraw happens when drawing directly or when the cache check reports that
                    // the stored bitmap no longer matches zoom, scales, rotation and colour.
                    // Otherwise the method jumps straight to drawing the cached image.
                    if (draw_direct || !_f277f_(zoom, scale_x, scale_y, rotation, color))
                        {
                        // The old cached bitmap is discarded before a new rendering can be stored.
                        if (_f33e_ != null)
                            _f33e_.Clear(true);

                        // Scales the horizontal edges about the box centre. For example, left 10,
                        // right 30 and scale_x 0.5 give centre 20, so left becomes 15 and right
                        // becomes 25. The step is skipped when the truncated product of scale_x
                        // and _f271d_ equals 100.
                        if ((int)(scale_x * _f271d_) != 100)
                            {
                            double center_x = (left + right) / 2.0;
                            left = center_x - (center_x - left) * scale_x;
                            right = center_x - (center_x - right) * scale_x;
                            }
                        // Same centre scaling vertically. The font height scales with the vertical
                        // factor only.
                        if ((int)(scale_y * _f271d_) != 100)
                            {
                            double center_y = (top + bottom) / 2.0;
                            top = center_y - (center_y - top) * scale_y;
                            bottom = center_y - (center_y - bottom) * scale_y;
                            text_height *= scale_y;
                            }

                        SolidBrush brush = SharedResources._f25d9_(!FTCompare._f2fe3_(override_color, Color.Transparent) ? override_color : color);
                        double box_width = right - left;
                        double box_height = bottom - top;
                        // These start as the plain box size and become the bounding box of the
                        // rotated box when a transform is needed.
                        double outer_width = Math.Abs(box_width);
                        double outer_height = Math.Abs(box_height);
                        bool flip_x = false;
                        bool flip_y = false;
                        GraphicsState state = null;
                        Matrix transform = null;

                        // A rotated box, or one with a negative width or height, uses a matrix.
                        // The four corners from _f26ce_ are reduced to their min/max extents to
                        // size the output area.
                        if (!FTCompare._f2c54_(rotation, 0f) || box_width < 0.0 || box_height < 0.0)
                            {
                            transform = new Matrix();
                            PointD[] corners = FTObject._f26ce_(new RectangleD(left, top, box_width, box_height), rotation);
                            double min_x = Math.Min(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[2].X, corners[3].X));
                            double max_x = Math.Max(Math.Max(corners[0].X, corners[1].X), Math.Max(corners[2].X, corners[3].X));
                            outer_width = Math.Abs(max_x - min_x);
                            double min_y = Math.Min(Math.Min(corners[0].Y, corners[1].Y), Math.Min(corners[2].Y, corners[3].Y));
                            double max_y = Math.Max(Math.Max(corners[0].Y, corners[1].Y), Math.Max(corners[2].Y, corners[3].Y));
                            outer_height = Math.Abs(max_y - min_y);
                            }
                        else
                            {
                            // With no rotation, a negative width is normalised by starting from
                            // the right edge and remembering a horizontal flip. Only the bitmap
                            // path applies that flip afterwards.
                            if (box_width < 0.0)
                                {
                                box_width = -box_width;
                                left = right;
                                flip_x = true;
                                }
                            if (box_height < 0.0)
                                {
                                box_height = -box_height;
                                top = bottom;
                                // The text height is negated together with the vertical flip, so
                                // its sign follows the direction of the box.
                                text_height = -text_height;
                                flip_y = true;
                                }
                            }

                        double table_x = 0.0;
                        double table_y = 0.0;
                        // Extra table offsets from PartsListSettings are passed to the text
                        // renderer only when _f278f_ is set. Otherwise they stay 0.
                        if (_f278f_)
                            {
                            table_x = PartsListSettings._f1b2a_;
                            table_y = PartsListSettings._f1b29_;
                            }

                        if (text_type != TextType.TerminalAssignmentDiagram && text_type != TextType.CableMap && text_type != TextType.CableList && text_type != TextType.SwitchingElementsTable)
                            {
                            if (draw_direct)
                                {
                                if (transform != null)
                                    {
                                    // The rotation is applied about the box centre in device
                                    // pixels, and the negated rotation value is used. The
                                    // translation by _f252e_ is appended after it.
                                    if (!FTCompare._f2fe1_(rotation))
                                        transform.RotateAt((float)-rotation, new PointF((float)((left + box_width / 2.0) * zoom + screen_offset.X), (float)((top + box_height / 2.0) * zoom + screen_offset.Y)), MatrixOrder.Append);
                                    transform.Translate((float)-SharedResources._f252e_.X, (float)-SharedResources._f252e_.Y, MatrixOrder.Append);
                                    state = g.Save();
                                    g.Transform = transform;
                                    }

                                // align_x and align_y place the text within the outer bounding
                                // box. For example, outer_width 100 and box_width 60 give 50 for
                                // centred text, 20 for left-aligned (50 − 30) and 80 for
                                // right-aligned (60 + 20). Vertically the box is centred in the
                                // outer height.
                                double align_x = outer_width / 2.0;
                                double align_y = outer_height / 2.0 - box_height / 2.0;
                                if (_f278c_ == _f273a_.Left)
                                    align_x = outer_width / 2.0 - box_width / 2.0;
                                else if (_f278c_ == _f273a_.Right)
                                    align_x = box_width + (outer_width / 2.0 - box_width / 2.0);

                                // Converts the aligned text origin to device coordinates. When no
                                // rotation widens the box, outer and box sizes are equal and this
                                // reduces to left*zoom + offset for left alignment.
                                double text_x = (left + box_width / 2.0 - outer_width / 2.0 + align_x) * zoom + screen_offset.X;
                                double text_y = (top + box_height / 2.0 - outer_height / 2.0 + align_y) * zoom + screen_offset.Y;

                                if (_f2786_)
                                    {
                                    // The _c1ce_ renderer is created once, from the first text
                                    // entry, and reused on later draws. Its has_table flag depends
                                    // on whether that entry contains the marker sequence tested
                                    // here.
                                    if (_f278a_ == null)
                                        {
                                        bool has_table = _f2230_[0].Contains("\\brdrs\\cellx");
                                        _f278a_ = new _c1ce_((int)box_width, (int)box_height, has_table);
                                        _f278a_._f32d9_(_f2230_[0]);
                                        }
                                    // Targets below 96 dpi print with the final flag set. Targets
                                    // above 299 dpi get the zoom reduced by 96/dpi; for example,
                                    // 600 dpi gives zoom × 0.16. All other targets use the plain
                                    // zoom.
                                    if (g.DpiY < 96f)
                                        {
                                        _f278a_.zoom(zoom, false);
                                        _f278a_.print(g, (int)text_x, (int)text_y, false, true);
                                        }
                                    else
                                        {
                                        if (g.DpiY > 299f)
                                            _f278a_.zoom(zoom * 96.0 / g.DpiY, true);
                                        else
                                            _f278a_.zoom(zoom, false);
                                        _f278a_.print(g, (int)text_x, (int)text_y, false, false);
                                        }
                                    }
                                else if (ellipsis)
                                    _c12c_._s23_._f2806_(g, transform, brush, text_x, text_y, box_width * zoom, box_height * zoom, font_name, text_height * zoom, _f278c_, _f278d_, _fae0_, _f2230_, ref _f2798_, false, true, _f277d_, table_x, table_y, _f278f_ ? PartsListSettings._f1b2b_ : Color.Transparent, _f278f_ ? PartsListSettings.header_bg_color : Color.Transparent, new int[] { (int)(box_width * zoom) });
                                else
                                    _c12c_._s23_._f2806_(g, transform, brush, text_x, text_y, box_width * zoom, box_height * zoom, font_name, text_height * zoom, _f278c_, _f278d_, _fae0_, _f2230_, ref _f2798_, false, _f278f_ && PartsListSettings._f20f4_, _f277d_, table_x, table_y, _f278f_ ? PartsListSettings._f1b2b_ : Color.Transparent, _f278f_ ? PartsListSettings.header_bg_color : Color.Transparent, _f278f_ ? PartsListSettings._f20f1_ : null);

                                // The saved state exists only when a transform was applied, so g
                                // gets its original transform back here.
                                if (state != null)
                                    g.Restore(state);
                                }
                            else
                                {
                                // _f252d_ is cleared so that the final block of the method does
                                // not redraw an older object over the new bitmap.
                                SharedResources._f252d_ = null;
                                // Adds one pixel so that truncation never cuts off the last row or
                                // column. For example, outer_width 50 at zoom 2 gives 101 pixels.
                                Bitmap bitmap = new Bitmap((int)(outer_width * zoom) + 1, (int)(outer_height * zoom) + 1);
                                using (Graphics bitmap_graphics = Graphics.FromImage(bitmap))
                                    {
                                    // The bitmap starts transparent, so only the glyphs cover what
                                    // lies beneath when it is composited.
                                    bitmap_graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                                    bitmap_graphics.Clear(Color.Transparent);
                                    if (transform != null)
                                        {
                                        // Inside the bitmap, the rotation pivots on the bitmap
                                        // centre instead of the screen position of the box.
                                        transform.RotateAt((float)-rotation, new PointF((float)(outer_width / 2.0 * zoom), (float)(outer_height / 2.0 * zoom)), MatrixOrder.Append);
                                        state = bitmap_graphics.Save();
                                        bitmap_graphics.Transform = transform;
                                        }

                                    double align_x = outer_width / 2.0;
                                    double align_y = outer_height / 2.0 - box_height / 2.0;
                                    if (_f278c_ == _f273a_.Left)
                                        align_x = outer_width / 2.0 - box_width / 2.0;
                                    else if (_f278c_ == _f273a_.Right)
                                        align_x = box_width + (outer_width / 2.0 - box_width / 2.0);

                                    if (_f2786_)
                                        {
                                        if (_f278a_ == null)
                                            {
                                            bool has_table = _f2230_[0].Contains("\\brdrs\\cellx");
                                            _f278a_ = new _c1ce_((int)box_width, (int)box_height, has_table);
                                            _f278a_._f32d9_(_f2230_[0]);
                                            }
                                        _f278a_.zoom(zoom, false);
                                        // A bitmap already rendered by _f278a_ is reused.
                                        // Otherwise it is rendered at the target's dpi, white is
                                        // turned transparent, and the result is stored in _f32cf_
                                        // for later draws.
                                        if (_f278a_._f32cf_ != null)
                                            bitmap_graphics.DrawImage(_f278a_._f32cf_, (int)(align_x * zoom), (int)(align_y * zoom));
                                        else
                                            {
                                            Bitmap rendered = _f278a_._f32e8_(g.DpiX, g.DpiY);
                                            rendered.MakeTransparent(Color.White);
                                            bitmap_graphics.DrawImage(rendered, (int)(align_x * zoom), (int)(align_y * zoom));
                                            _f278a_._f32cf_ = rendered;
                                            }
                                        }
                                    else if (ellipsis)
                                        _c12c_._s23_._f2806_(bitmap_graphics, transform, brush, align_x * zoom, align_y * zoom, box_width * zoom, box_height * zoom, font_name, text_height * zoom, _f278c_, _f278d_, _fae0_, _f2230_, ref _f2798_, false, true, _f277d_, table_x, table_y, _f278f_ ? PartsListSettings._f1b2b_ : Color.Transparent, _f278f_ ? PartsListSettings.header_bg_color : Color.Transparent, new int[] { (int)(box_width * zoom) });
                                    else
                                        _c12c_._s23_._f2806_(bitmap_graphics, transform, brush, align_x * zoom, align_y * zoom, box_width * zoom, box_height * zoom, font_name, text_height * zoom, _f278c_, _f278d_, _fae0_, _f2230_, ref _f2798_, false, _f278f_ && PartsListSettings._f20f4_, _f277d_, table_x, table_y, _f278f_ ? PartsListSettings._f1b2b_ : Color.Transparent, _f278f_ ? PartsListSettings.header_bg_color : Color.Transparent, _f278f_ ? PartsListSettings._f20f1_ : null);

                                    if (state != null)
                                        bitmap_graphics.Restore(state);
                                    // The mirror flags from the negative-size case are applied to
                                    // the finished bitmap. Rotate180FlipX amounts to a vertical
                                    // mirror.
                                    if (flip_x)
                                        bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                    if (flip_y)
                                        bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);

                                    // Places the bitmap so that its centre matches the centre of
                                    // the scaled box in device coordinates.
                                    int image_x = (int)((left + box_width / 2.0 - outer_width / 2.0) * zoom + screen_offset.X);
                                    int image_y = (int)((top + box_height / 2.0 - outer_height / 2.0) * zoom + screen_offset.Y);
                                    // When a cache object exists, it takes the bitmap and the
                                    // parameters used, and these are compared on the next call.
                                    // Without one, the bitmap is drawn at once and disposed below.
                                    if (_f33e_ != null)
                                        {
                                        // keep the rendered text for the next redraw
                                        _f33e_._f2b98_(bitmap, image_x, image_y);
                                        _f33e_.zoom = zoom;
                                        _f33e_.color = color;
                                        _f33e_._f860_ = rotation;
                                        _f33e_._f861_ = scale_x;
                                        _f33e_._f862_ = scale_y;
                                        _f33e_.reference_x = (int)(ori_point.X * zoom + screen_offset.X);
                                        _f33e_.reference_y = (int)(ori_point.Y * zoom + screen_offset.Y);
                                        }
                                    else
                                        {
                                        // Matching the bitmap resolution to the target stops
                                        // DrawImage from rescaling by dpi.
                                        bitmap.SetResolution(g.DpiX, g.DpiY);
                                        g.DrawImage(bitmap, image_x, image_y);
                                        }
                                    }
                                // A bitmap handed to _f33e_ stays alive for reuse, so only an
                                // uncached bitmap is disposed here.
                                if (_f33e_ == null) bitmap.Dispose();
                                }

                            // text box border (rectangle or ellipse)
                            if (_f652_ || (_f278f_ && !FTCompare._f2fe3_(PartsListSettings._f1b2b_, Color.Transparent)))
                                {
                                // The border pen width scales with zoom. It uses the
                                // PartsListSettings colour when _f278f_ is set, and in every case
                                // a non-transparent override_color takes precedence.
                                double pen_width = SharedResources._f2545_ * zoom;
                                Pen pen;
                                if (_f278f_)
                                    pen = SharedResources._f25d7_(zoom, !FTCompare._f2fe3_(override_color, Color.Transparent) ? override_color : PartsListSettings._f1b2b_, pen_width, LineStyle.STY_STDLINE);
                                else
                                    pen = SharedResources._f25d7_(zoom, !FTCompare._f2fe3_(override_color, Color.Transparent) ? override_color : color, pen_width, LineStyle.STY_STDLINE);
                                // In the cached path, _f252d_ is pointed at the cache object when
                                // the _f2525_ flag is on. The final block of the method then draws
                                // through it when no cache object exists.
                                if (!draw_direct)
                                    SharedResources._f252d_ = SharedResources._f2525_ ? _f33e_ : null;

                                // The frame is derived again from the unscaled box_size and
                                // ori_point. It is scaled about its centre, so it does not depend
                                // on the flips or the bitmap.
                                double frame_width = box_size.Width * scale_x;
                                double frame_height = box_size.Height * scale_y;
                                RectangleD frame = new RectangleD((ori_point.X + box_size.Width / 2.0 - frame_width / 2.0) * zoom + screen_offset.X, (ori_point.Y + box_size.Height / 2.0 - frame_height / 2.0) * zoom + screen_offset.Y, frame_width * zoom, frame_height * zoom);

                                // An elliptical border without rotation uses the ellipse
                                // primitive. A rotated one is built as a polygon, because the
                                // ellipse call has no rotation.
                                if (_f2797_)
                                    {
                                    if (FTCompare._f2c54_(rotation, 0f))
                                        _c12c_._s23_.DrawEllipse(g, pen, frame.X, frame.Y, frame.Width, frame.Height);
                                    else
                                        {
                                        double radius_x = frame.Width / 2.0;
                                        double radius_y = frame.Height / 2.0;
                                        double stretch_x = 1.0;
                                        double stretch_y = 1.0;
                                        double ellipse_center_x = frame.Center.X;
                                        double ellipse_center_y = frame.Center.Y;
                                        // The segment count grows with zoom, the larger radius and
                                        // the larger scale, and it is never below 16. With _f253c_
                                        // = 10, zoom 1, radius 40 and scale 1, this gives 80
                                        // segments.
                                        int segments = (int)(SharedResources._f253c_ * zoom * Math.Max(radius_x, radius_y) / 5.0 * Math.Max(scale_x, scale_y) * Math.Max(stretch_x, stretch_y));
                                        if (segments < 16)
                                            segments = 16;
                                        double step = 2.0 * Math.PI / segments;
                                        double[] xs = new double[segments + 1];
                                        double[] ys = new double[segments + 1];
                                        double angle = 0.0;
                                        for (int i = 0; i < segments; i++)
                                            {
                                            xs[i] = ellipse_center_x + radius_x * Math.Cos(angle);
                                            // Y is subtracted because screen y grows downward, so
                                            // increasing angles run counter-clockwise on screen.
                                            ys[i] = ellipse_center_y - radius_y * Math.Sin(angle);
                                            angle += step;
                                            }
                                        // The extra final point repeats the first one, which
                                        // closes the outline.
                                        xs[segments] = xs[0];
                                        ys[segments] = ys[0];

                                        PointD[] points = new PointD[segments + 1];
                                        for (int i = 0; i <= segments; i++)
                                            points[i] = new PointD(xs[i], ys[i]);
                                        // Rotates every point about the frame centre by the same
                                        // rotation used for the text.
                                        points = FTObject._f26cd_(points, frame.Center, rotation);
                                        _c12c_._s23_.DrawLines(g, pen, points);
                                        }
                                    }
                                else if (FTCompare._f2c54_(rotation, 0f))
                                    _c12c_._s23_.DrawRectangle(g, pen, frame);
                                else
                                    {
                                    // A rotated rectangle is drawn as a closed five-point polyline
                                    // through its turned corners.
                                    PointD[] frame_corners = FTObject._f26ce_(frame, rotation);
                                    PointF[] outline = new PointF[] { frame_corners[0]._f24e2_(), frame_corners[1]._f24e2_(), frame_corners[2]._f24e2_(), frame_corners[3]._f24e2_(), frame_corners[0]._f24e2_() };
                                    _c12c_._s23_.DrawLines(g, pen, outline);
                                    }

                                // _f252d_ is cleared here only when the PDF handle is zero.
                                // Otherwise it is left set for the final block.
                                if (((IntPtr)SharedResources.PDF).ToInt32() == 0)
                                    SharedResources._f252d_ = null;
                                }
                            }
                        }

                    // The cached image is drawn at the box origin whether or not it was
                    // re-rendered on this call. This step is what actually shows cached text.
                    if (!draw_direct && _f33e_ != null)
                        _f33e_.Draw(g, (int)(ori_point.X * zoom + screen_offset.X), (int)(ori_point.Y * zoom + screen_offset.Y), default(RectangleD));
                    else if (SharedResources._f252d_ != null)
                        {
                        // A pending object in _f252d_ is drawn at the origin and then emptied, so
                        // it is shown only once.
                        SharedResources._f252d_.Draw(g, 0, 0, default(RectangleD));
                        SharedResources._f252d_.Clear(false);
                        }
                    // Restores the shared value that was changed at the start.
                    SharedResources._f2527_ = 0;
                    }
                } 
            #endregion

             #region public class _c12c_
             public partial class _c12c_
                {
                public string name;

                #region Prims
                /// <summary>
                /// Order matters: _f28a8_ swaps neighbours to change it.
                /// </summary>
                private _s23_[] _f2882_;     // Zeichenelemente (individuelle Koordinaten)
                #endregion
                #region Hatching
                public _c12e_ Hatching;
                public _c12d_ Animations;
                #endregion
                #region Connectors
                // property und fields for connectors (inlets)
                public FTConnector[] _f2883_; // Konnektoren (individuelle Koordinaten)
                /// <summary>
                /// Setting the array links every non-null connector back to this layer. The array
                /// is stored as given and is not copied.
                /// </summary>
                public FTConnector[] _f2884_
                    {
                    get
                        {
                        return _f2883_;
                        }
                    set
                        {
                        _f2883_ = value;
                        if (_f2883_ != null)
                            {
                            foreach (FTConnector con in _f2883_)
                                if (con != null)
                                    con.layer = this;
                            }
                        }
                    }

                /// <summary>
                /// Membership is decided by reference identity, not by value equality.
                /// </summary>
                public bool _f2885_(FTConnector con)
                    {
                    if (_f2883_ != null)
                        {
                        foreach (FTConnector connector in this._f2884_)
                            if ((object)connector == (object)con) 
                                return true;
                        }
                    return false;
                    }
                /// <summary>
                /// Returns 0 when the connector array is null.
                /// </summary>
                public int _f28a6_                      // number of connectors
                    {
                    get
                        {
                        if (_f2884_ != null)
                            return _f2884_.Length;
                        else
                            return 0;
                        }
                    }
                #endregion
                #region Advanced
                // Rotation: 0..360°
                private double _f2888_;
                /// <summary>
                /// The value is kept within 0..360. For example, −30 becomes 330 and 725 becomes 5,
                /// while 360 itself stays 360. Setting it clears _f2889_.
                /// </summary>
                public double rotation
                        {
                        get
                            {
                            return _f2888_;
                            }
                        set
                            {
                            _f2888_ = value;
                            while (_f2888_ < 0)
                                _f2888_ = 360.0 + _f2888_;
                            while (_f2888_ > 360)
                                _f2888_ -= 360.0;
                            this._f2889_ = false;
                            }
                        }

                /// <summary>
                /// Returns _f2887_. The cache check compares it with the cached _f2b85_, and
                /// setting it clears _f2889_.
                /// </summary>
                public double _f0_
                    {
                    get {return _f2887_;}
                    set 
                        {
                        _f2887_ = value;
                        _f2889_ = false;
                        }
                    }
                /// <summary>
                /// The cache check compares this with the cached l_scale_y, and setting it clears
                /// _f2889_.
                /// </summary>
                public double _f1_
                    {
                    get{return my_scale_y;}
                    set 
                        {
                        my_scale_y = value;
                        _f2889_ = false;
                        }
                    }

                public double reference_x;
                public double reference_y;
                public double _f2886_;
                public double reference_y_before_move;
                public double _f3dc_;
                public double _f3dd_;

                // Prim block boundaries
                private RectangleD extent;
                /// <summary>
                /// Set to false by the rotation and scale setters and by most of the prim,
                /// connector and hatching mutators below.
                /// </summary>
                private bool _f2889_;

                private double _f288a_;

                public bool _f288d_;
                #endregion 
                #region Accessing
                #region get_prims
                public _s23_[] _f28a7_      // get graphic primitives
                    {
                    get {return _f2882_;}
                    }
                public int get_prim_count       // get count of graphic primitives
                    {
                    get
                        {
                        if (_f2882_ != null)
                            return _f2882_.Length;
                        else
                            return 0;
                        }
                    }
                /// <summary>
                /// A layer with exactly one primitive always counts as 1. Otherwise a primitive is
                /// left out only when it is a Line with _f27bb_ set.
                /// </summary>
                public int _f28a5_             // get count of active (non ignorable) graphic primitives
                    {
                    get
                        {
                        int count = 0;

                        if (_f2882_ == null)
                            return 0;
                        else
                            {
                            if (_f2882_.Length == 1)
                                return 1;
                            else
                                {
                                foreach (_s23_ prim in this._f28a7_)
                                    {
                                    if (prim._f27ba_ != _s23_._f27b7_.Line || !prim._f27bb_) 
                                        count++;
                                    }
                                }
                            }

                        return count;
                        }
                    }
                #endregion
                #region prim management
                /// <summary>
                /// The first matching primitive is swapped with its neighbour: a positive dir swaps
                /// it with the next one and a negative dir with the previous one. An element
                /// already at the end, a missing element or dir 0 changes nothing, and the method
                /// always returns true.
                /// </summary>
                public bool _f28a8_(_s23_ prim, int dir)  // move down or up = dir
                    {
                    // first find it in the array
                    if (dir > 0)
                        for (int i = 0; i < this.get_prim_count-1; i++)
                            {
                            if (prim.Equals(this._f2882_[i]))
                                {
                                this._f2882_[i] = this._f2882_[i+1];
                                this._f2882_[i+1] = prim;
                                break;
                                }
                            }
                    else if (dir < 0)
                        for (int i = 1; i < this.get_prim_count; i++)
                            {
                            if (prim.Equals(this._f2882_[i]))
                                {
                                this._f2882_[i] = this._f2882_[i-1];
                                this._f2882_[i-1] = prim;
                                break;
                                }
                            }

                    return true;
                    }
                /// <summary>
                /// The storage is reallocated only when it is null or too short. Otherwise the
                /// first add_count slots are overwritten and the rest are kept; for example, with 5
                /// existing and add_count 3, slots 3 and 4 remain. prims must hold at least
                /// add_count items.
                /// </summary>
                public bool _f28aa_(_s23_[] prims, int add_count)
                    {
                    if (this._f2882_ == null || this._f2882_.Length < add_count)
                        this._f2882_ = new _s23_[add_count];

                    for (int i = 0; i < add_count; i++)
                        this._f2882_[i] = prims[i];

                    _f2889_ = false;
                    return true;
                    }
                /// <summary>
                /// Stores a shallow copy of the array, made with Clone. It returns false only when
                /// prims is null.
                /// </summary>
                public bool _f28aa_(_s23_[] prims)
                    {
                    if (prims != null)
                        {
                        if (prims.Length >= 0)
                            {
                            _f2882_ = (_s23_[])prims.Clone();
                            _f2889_ = false;
                            return true;
                            }
                        }

                    return false;
                    }
                /// <summary>
                /// Stores a new array taken from the list. It returns false only when the list is
                /// null.
                /// </summary>
                public bool _f28aa_(List<_s23_> prim_list)
                    {
                    if (prim_list != null)
                        {
                        if (prim_list.Count >= 0)
                            {
                            _f2882_ = prim_list.ToArray();
                            _f2889_ = false;
                            return true;
                            }
                        }

                    return false;
                    }
                /// <summary>
                /// An empty or null layer simply takes a copy of prims. Otherwise a new array holds
                /// the old items followed by the new ones; for example, 3 existing plus 2 added
                /// gives 5. prims must not be null here.
                /// </summary>
                public bool _f28ab_(_s23_[] prims)    // concatenate
                    {
                    if(_f2882_ == null || _f2882_.Length < 1)
                        return this._f28aa_(prims);

                    _s23_[] combined = new _s23_[_f2882_.Length+prims.Length];
                    _f2882_.CopyTo(combined,0);
                    prims.CopyTo(combined,_f2882_.Length);
                    _f2882_ = combined;
                    _f2889_ = false;
                    return true;
                    }
                public bool _f28ac_(_s23_ prim)        // append a prim
                    {
                    return this._f28ab_(new _s23_[]{prim});
                    }
                // insert a point into a single line prim
                public void _f28ad_(int index, PointD new_point)
                    {
                    try
                        {
                        if (_f2882_ != null && _f2882_.Length == 1 && _f2882_[0]._f27ba_ == _s23_._f27b7_._e15e_)
                            {
                            double[] old_x = _f2882_[0]._f27c3_;
                            double[] old_y = _f2882_[0]._f27c4_;
                            if (old_x != null && old_y != null && index >= 0 && index < old_x.Length)
                                {
                                this._f2882_[0]._f27c3_ = new double[old_x.Length + 1];
                                this._f2882_[0]._f27c4_ = new double[old_y.Length + 1];
                                for (int i = 0; i <= index; i++)
                                    {
                                    this._f2882_[0]._f27c3_[i] = old_x[i];
                                    this._f2882_[0]._f27c4_[i] = old_y[i];
                                    }
                                this._f2882_[0]._f27c3_[index + 1] = new_point.X;
                                this._f2882_[0]._f27c4_[index + 1] = new_point.Y;
                                for (int i = index + 1; i < old_x.Length; i++)
                                    {
                                    this._f2882_[0]._f27c3_[i + 1] = old_x[i];
                                    this._f2882_[0]._f27c4_[i + 1] = old_y[i];
                                    }
                                }
                            }
                        }
                    catch { }
                    }
                // remove extraneous points from line prims
                public bool _f28ae_(int index)
                    {
                    try
                        {
                        if (_f2882_ != null && _f2882_.Length == 1 && _f2882_[0]._f27ba_ == _s23_._f27b7_._e15e_)
                            {
                            double[] old_x = _f2882_[0]._f27c3_;
                            double[] old_y = _f2882_[0]._f27c4_;
                            if (old_x != null && old_y != null && index >= 0 && index < old_x.Length && old_x.Length > 2)
                                {
                                this._f2882_[0]._f27c3_ = new double[old_x.Length - 1];
                                this._f2882_[0]._f27c4_ = new double[old_y.Length - 1];
                                for (int i = 0; i < index; i++)
                                    {
                                    this._f2882_[0]._f27c3_[i] = old_x[i];
                                    this._f2882_[0]._f27c4_[i] = old_y[i];
                                    }
                                for (int i = index + 1; i < old_x.Length; i++)
                                    {
                                    this._f2882_[0]._f27c3_[i - 1] = old_x[i];
                                    this._f2882_[0]._f27c4_[i - 1] = old_y[i];
                                    }
                                return true;
                                }
                            }
                        }
                    catch { }
                    return false;
                    }
                /// <summary>
                /// Drops all primitives and clears _f2889_. Connectors and hatching settings are
                /// left untouched.
                /// </summary>
                public void _f28a9_()
                    {
                    if (this._f2882_ != null)
                        {
                        this._f2882_ = null;
                        }
                    _f2889_ = false;
                    }
                #endregion
                #region connector management
                /// <summary>
                /// The first connector that is identical by reference is unlinked from this layer
                /// and removed. When none remain, the array becomes null. The method returns true
                /// whether or not a match was found, and false only when an exception occurs.
                /// </summary>
                public bool _f4d9_(FTConnector con)  // remove connector
                    {
                    try
                        {
                        if(this._f2884_ != null)
                            {
                            foreach(FTConnector connector in this._f2884_)
                                {
                                if((object)con == (object)connector)
                                    {
                                    con.layer = null;

                                    List<FTConnector> temp = new List<FTConnector>(this._f2884_.Length);
                                    temp.AddRange(this._f2884_);
                                    temp.Remove(con);
                                    if(temp.Count == 0)
                                        this._f2884_ = null;
                                    else
                                        {
                                        this._f2884_ = new FTConnector[temp.Count];
                                        temp.CopyTo(this._f2884_);
                                        }
                                    temp = null;
                                    return true;
                                    }
                                }
                            }
                        }
                    catch(Exception) { return false; }

                    _f2889_ = false;

                    return true;
                    }
                /// <summary>
                /// The connector is linked to this layer before the array grows by one and it is
                /// placed last. A null connector throws at the link step, so false is returned.
                /// </summary>
                public bool AddConnector(FTConnector con)  // add connector
                    {
                    try
                        {
                        con.layer = this;       // Link to me

                        if(this._f2884_ == null)
                            this._f2884_ = new FTConnector[1];
                        else
                            {
                            FTConnector[] enlarged = new FTConnector[this._f2884_.Length+1];
                            this._f2884_.CopyTo(enlarged,0);
                            this._f2884_ = enlarged;
                            enlarged = null;
                            }

                        this._f2884_[this._f2884_.Length-1] = con;
                        }
                    catch(Exception) { return false; }

                    _f2889_ = false;

                    return true;
                    }
                /// <summary>
                /// Every incoming connector is linked to this layer and to comp. The new ones are
                /// then appended after the existing ones; for example, 2 existing and 3 new give 5,
                /// with the new ones copied to index 5 − 3 = 2.
                /// </summary>
                public bool _f28b0_(FTConnector[] cons, FTComponent comp)              // concatenate
                    {
                    try
                        {
                        foreach (FTConnector con in cons)
                            {
                            con.layer = this;       // Link to me
                            con.component = comp;       // Link to the component
                            }

                        if (this._f2884_ == null)
                            this._f2884_ = (FTConnector[])cons.Clone();
                        else
                            {
                            FTConnector[] combined = new FTConnector[this._f2884_.Length + cons.Length];
                            this._f2884_.CopyTo(combined, 0);
                            this._f2884_ = combined;
                            cons.CopyTo(combined, this._f2884_.Length - cons.Length);
                            combined = null;
                            }
                        }
                    catch (Exception) { return false; }

                    _f2889_ = false;
                    return true;
                    }
                /// <summary>
                /// Stores cons as the connector array itself, not a copy, and links each non-null
                /// entry to comp. The layer links of the connectors are not changed.
                /// </summary>
                public bool _f28b1_(FTConnector[] cons, FTComponent comp)                     // relink
                    {
                    try
                        {
                        this._f2884_ = cons;

                        if (this._f2884_ != null)
                            {
                            foreach (FTConnector con in this._f2884_)
                                if (con != null)
                                    con.component = comp;       // Link to the component
                            }
                        }
                    catch (Exception) { return false; }

                    _f2889_ = false;
                    return true;
                    }
                #endregion
                #endregion
                #region private stuff
                public override string ToString()
                    {

                    if (name == null)
                        return "?";
                    else
                        return name;
                    }
                /// <summary>
                /// Returns true only when a cache object exists, _f2525_ is on, and the cached
                /// zoom, the two layer scales, the two component scales, the layer rotation and the
                /// component rotation all match.
                /// </summary>
                public bool _f277f_(double zoom, double comp_scale_x, double comp_scale_y, double comp_rotation)    // check if the cached drawing 
                    {                                                                    // is valid for the current zoom/scale/rotation:
                    // return true: redraw not necessary
                    if (_f33e_ != null && 
                        SharedResources._f2525_ && 
                        FTCompare._f2c54_(_f33e_.zoom, zoom) && 
                        FTCompare._f2c54_(_f33e_._f2b85_, _f0_) && 
                        FTCompare._f2c54_(_f33e_.l_scale_y, _f1_) &&
                        FTCompare._f2c54_(_f33e_._f861_, comp_scale_x) && 
                        FTCompare._f2c54_(_f33e_._f862_, comp_scale_y) && 
                        FTCompare._f2c54_(_f33e_.l_rot, rotation) && 
                        FTCompare._f2c54_(_f33e_._f860_, comp_rotation)) 
                        return true;
                    else
                        return false;
                    }
                /// <summary>
                /// Discards the cached bitmap and clears _f2889_, so the next draw renders again.
                /// </summary>
                public void _f277e_()
                    {
                    if (_f33e_ != null)
                        _f33e_.Clear(true);
                    _f2889_ = false;
                    }
                /// <summary>
                /// Calls _f28d7_ and then, when hatching settings exist, creates the hatch lines.
                /// To do so it wraps a clone of this layer, with primitives but no new ids, in a
                /// temporary circuit and component, writes that circuit to text, and passes the
                /// text to CreateHatching. Each returned segment becomes a Line primitive appended
                /// to this layer, and finally the cache is cleared.
                /// </summary>
                public void _f288e_(double scale, bool fill_pie)
                    {
                    _f28d7_();

                    if(this.Hatching != null)
                        {
                        // create hatching
                        Hatching hatch = new Hatching();
                        FTCircuit circuit = new FTCircuit((_c166_)null);
                        circuit.Components = new FTCircuit._cee_<FTComponent>();
                        FTComponent comp = new FTComponent(FTObject.ObjectType.Component);
                        comp.GraphProps.Layers = new _c12c_[1];
                        comp.GraphProps.Layers[0] = Clone(true,false);
                        circuit.Components.Add(comp);
                        ArrayList circuits = new ArrayList(1);
                        circuits.Add(circuit);
                        _c1eb_ writer = new _c1eb_(null);
                        string circuit_text = writer.WriteFTDataforClipboard(circuits, true);
                        _s17_[] lines = hatch.CreateHatching(circuit_text, this.Hatching.angle, this.Hatching.spacing * 4 * scale, fill_pie);
                        // hatch class already uses 4 * scale: why should hatching spacing scale reduce hatching spacing?
                        // needs to be compensated here; FS4 interpreter uses Spacing * Scale like this:
                        // " HATCH(ANGLE,SPACING,FLAG) approximately  HATCH ANGLE,(ANGLE)/(16*M),(SPACING)/(32*M),(FLAG);"

                        _s23_[] prims = new _s23_[lines.Length];

                        for (int i = 0; i < lines.Length; i++)
                            {
                            prims[i] = new _s23_();
                            prims[i].AddLine(lines[i].p1.X,lines[i].p1.Y,lines[i].p2.X,lines[i].p2.Y,this.Hatching.thickness,this.Hatching.col,this.Hatching.style,_f2e9c_.CAP_NONE,_f2e9c_.CAP_NONE,true);
                            }
                        this._f28ab_(prims);
                        }
                    // clear the cached drawing

                    _f277e_();
                    }

                /// <summary>
                /// Null settings remove the hatching and call _f28d7_, without building new lines.
                /// Otherwise the stored spacing is the converted length divided by scale, and the
                /// other overload multiplies it by 4 × scale again. For example, converted 2 with
                /// scale 0.5 stores 4 and passes 4 × 4 × 0.5 = 8.
                /// </summary>
                public void _f288e_(_c1a3_ new_hatching_settings, double scale, bool fill_pie)
                    {
                    if(new_hatching_settings == null)
                        {
                        this.Hatching = null;
                        _f28d7_();
                        }
                    else
                        {
                        if(this.Hatching == null)
                            this.Hatching = new _c12e_();
                        this.Hatching.angle = new_hatching_settings.Angle;
                        this.Hatching.spacing = FTConvert._f3000_(new_hatching_settings._f2e82_,FTConvert.GetFTUnitLength(new_hatching_settings._f2e84_))/scale;
                        this.Hatching.style = new_hatching_settings.LineStyle;
                        this.Hatching.thickness = new_hatching_settings._f2e7f_;
                        this.Hatching.col = new_hatching_settings._f2e7c_;
                        _f288e_(scale, fill_pie);
                        }
                    }

                /// <summary>
                /// MemberwiseClone makes a shallow copy. Without copy_primitives, the copy shares
                /// this layer's primitive array, hatching and cache object. With it, the copy gets
                /// cloned primitives, cloned hatching, and a fresh cache object when _f2525_ is on
                /// (null otherwise). Connectors are always cloned and linked to the copy.
                /// </summary>
                public _c12c_ Clone(bool copy_primitives, bool new_id)
                    {
                    _c12c_ copy = (_c12c_)this.MemberwiseClone();

                    Dictionary<long,int> org_ids = null;
                    if (copy_primitives)
                        {
                        copy._f33e_ = SharedResources._f2525_ ? new _c14b_() : null;
                        if(this._f2882_ != null)
                            {
                            if(new_id)
                                org_ids = new Dictionary<long,int>(this._f2882_.Length);
                            copy._f2882_ = new _s23_[this._f2882_.Length];
                            for(int i = 0; i < this._f2882_.Length; i++)
                                {
                                copy._f2882_[i] = this._f2882_[i].Clone();
                                // With new_id, the index of the first Text primitive for each
                                // positive _fac6_ value is recorded, so that the value can be
                                // rewritten once the connectors receive their new ids.
                                if (org_ids != null && copy._f2882_[i]._fac6_ > 0 && !org_ids.ContainsKey(copy._f2882_[i]._fac6_) && copy._f2882_[i]._f27ba_ == _s23_._f27b7_.Text)
                                    org_ids.Add(copy._f2882_[i]._fac6_, i);
                                }
                            }
                        if(this.Hatching != null)
                            copy.Hatching = this.Hatching.Clone();
                        }
                    if(_f2884_ != null && _f2884_.Length > 0)
                        {
                        FTConnector[] connectors = new FTConnector[_f2884_.Length];
                        copy._f2884_ = connectors;
                        int index = 0;
                        foreach(FTConnector connector in this._f2884_)
                            {
                            FTConnector connector_copy = connector.Clone(new_id);
                            connectors[index++] = connector_copy;
                            connector_copy.layer = copy;       // Link to the prim_list, who is taking the copy!
                            // When a Text primitive was tied to this connector's old ID, it is
                            // switched to the clone's ID, so the copy's markings point at its own
                            // connectors.
                            if(org_ids != null && org_ids.ContainsKey(connector.ID))
                                {
                                int prim_index = org_ids[connector.ID];        // and link graphic markings to the new box!
                                copy._f2882_[prim_index]._fac6_ = connector_copy.ID;
                                }
                            }
                        }
                    return copy;
                    }
                #endregion
                }
             #endregion
            } 
    #endregion
    }
}
