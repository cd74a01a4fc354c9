/*
 * Fills one drawing-primitive record (circle, ellipse, arc, elliptic arc, text or marker) by
 * normalising signed radii and angles into positive radii and matching angle ranges, and draws
 * line-end caps (arrowheads and blind-plug bars) plus basic lines and polygons. The cap routine
 * builds a small shape in local coordinates around the cap point and moves it through three
 * stages: arrow rotation with l_scale, then l_rot with scale, then rot with a shift to the cap
 * point. It then fills or strokes the result through the static helpers at the end. Each helper
 * sends its geometry to the SharedResources._f252d_ recorder when that is set, and otherwise draws
 * on the Graphics with coordinates rounded to whole pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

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
                    /// Stores a circle centred on p. The radius is kept as its absolute value, so
                    /// -5 and 5 give the same circle. Always returns true.
                    /// </summary>
                    public bool _f27cb_(
                        PointD p, double rad,
                        double line_thickness, Color line_color, Color fill_color,
                        LineStyle sty, bool enabled = true)
                    {
                        type = _c12c_._s23_._f27b7_.Circle;
                        x1 = p.X;
                        y1 = p.Y;
                        r1 = Math.Abs(rad);
                        // The second radius is set equal to the first, so code that reads both
                        // radius fields sees a circle as an ellipse with equal axes.
                        _f27b0_ = r1;
                        thickness = line_thickness;
                        _f2503_ = line_color;
                        // The fill colour goes through SharedResources._f25d4_ before it is
                        // stored, while the line colour is stored exactly as passed in.
                        _f20c7_ = SharedResources._f25d4_(fill_color);
                        style = sty;
                        // Closed shapes take round caps at both ends, whatever caps the record
                        // held before.
                        _f2675_ = _f2e9c_.CAP_ROUND;
                        _f2676_ = _f2e9c_.CAP_ROUND;
                        // The record stores the inverse of the enabled flag, so the default
                        // enabled = true leaves this field false.
                        _f27bf_ = !enabled;

                        return true;
                    }

                    /// <summary>
                    /// Stores an ellipse with both radii made non-negative and the rotation angle
                    /// kept as given. Always returns true.
                    /// </summary>
                    public bool _f27cc_(
                        PointD p, double rad1, double rad2,
                        double rot_ang, double line_thickness,
                        Color line_color, Color fill_color,
                        LineStyle sty, bool enabled = true)
                    {
                        type = _c12c_._s23_._f27b7_.Ellipse;
                        x1 = p.X;
                        y1 = p.Y;
                        r1 = Math.Abs(rad1);
                        _f27b0_ = Math.Abs(rad2);
                        // When FTCompare._f2fe0_ accepts the two radii, the type is changed to
                        // Circle. The rotation is still written below, so the record keeps rot_ang
                        // even though it is now a circle.
                        if (FTCompare._f2fe0_(r1, _f27b0_))
                        {
                            type = _c12c_._s23_._f27b7_.Circle;
                        }
                        _f27be_ = rot_ang;
                        thickness = line_thickness;
                        _f2503_ = line_color;
                        _f20c7_ = SharedResources._f25d4_(fill_color);
                        style = sty;
                        _f2675_ = _f2e9c_.CAP_ROUND;
                        _f2676_ = _f2e9c_.CAP_ROUND;
                        _f27bf_ = !enabled;

                        return true;
                    }

                    /// <summary>
                    /// Stores a circular arc from start_ang to end_ang, with the end caps chosen by
                    /// the caller. A negative radius means the arc is drawn on the opposite side of
                    /// the centre.
                    /// </summary>
                    public bool _f27cd_(
                        PointD p, double rad, double start_ang, double end_ang,
                        double line_thickness, Color line_color, Color fill_color,
                        LineStyle sty,
                        _f2e9c_ start, _f2e9c_ end_c, bool enabled = true)
                    {
                        type = _c12c_._s23_._f27b7_.Arc;
                        x1 = p.X;
                        y1 = p.Y;
                        r1 = rad;
                        _f27b0_ = rad;
                        _f21bf_ = start_ang;
                        end = end_ang;
                        // A negative radius is turned positive, and both angles are moved by 360 -
                        // (180 - a), which is a + 180. For example, rad -4 with angles 30 and 90
                        // is stored as radius 4 with angles 210 and 270. The result is not
                        // wrapped, so a start of 300 becomes 480.
                        if (rad < 0.0)
                        {
                            r1 = -r1;
                            _f27b0_ = -_f27b0_;
                            _f21bf_ = 360.0 - (180.0 - start_ang);
                            end = 360.0 - (180.0 - end_ang);
                        }
                        thickness = line_thickness;
                        _f2503_ = line_color;
                        _f20c7_ = SharedResources._f25d4_(fill_color);
                        style = sty;
                        // Unlike circle and ellipse, the caller's caps are kept because an arc has
                        // two open ends.
                        _f2675_ = start;
                        _f2676_ = end_c;
                        _f27bf_ = !enabled;

                        return true;
                    }

                    /// <summary>
                    /// Stores an elliptical arc. Negative radii mirror the angle range, and the
                    /// record drops to a plain Arc when the radii match. Always returns true.
                    /// </summary>
                    public bool _f27ce_(
                        PointD p, double rad1, double rad2,
                        double start_ang, double end_ang, double rot_ang,
                        double line_thickness, Color line_color, Color fill_color,
                        LineStyle sty, _f2e9c_ start, _f2e9c_ end_c, bool enabled = true)
                    {
                        type = _c12c_._s23_._f27b7_._e160_;
                        x1 = p.X;
                        y1 = p.Y;
                        r1 = rad1;
                        _f27b0_ = rad2;
                        _f21bf_ = start_ang;
                        end = end_ang;
                        // A negative first radius mirrors the range about the vertical axis and
                        // swaps its ends: start becomes 180 - end and end becomes 180 - start. For
                        // example, 30..90 becomes 90..150.
                        if (r1 < 0)
                        {
                            r1 = -r1;
                            _f21bf_ = 180 - end_ang;
                            end = 180 - start_ang;
                        }
                        // A negative second radius mirrors the current range about the horizontal
                        // axis. The copies st and en are needed because both new values depend on
                        // the old pair. For example, 90..150 becomes 210..270. When both radii are
                        // negative, this runs on the result of the step above.
                        if (_f27b0_ < 0)
                        {
                            double st = _f21bf_;
                            double en = end;
                            _f27b0_ = -_f27b0_;
                            _f21bf_ = 360 - en;
                            end = 360 - st;
                        }
                        // When FTCompare._f2c54_ accepts the two radii, the shape is stored as a
                        // circular Arc. Any rotation is folded into the angles first, because a
                        // circular arc has no rotation of its own.
                        if (FTCompare._f2c54_(r1, _f27b0_))
                        {
                            if (!FTCompare._f2fe1_(rot_ang))
                            {
                                // Rotation is added to each angle, and values at or above 360 are
                                // brought down by steps of 360. For example, start 350 plus rot 20
                                // gives 370, stored as 10. A negative sum is left as it is.
                                _f21bf_ += rot_ang;
                                while (_f21bf_ >= 360.0) _f21bf_ -= 360.0;

                                end += rot_ang;
                                while (end >= 360.0) end -= 360.0;
                                // The rotation is zeroed so it is not applied a second time
                                // through the rotation field after it has been folded into the
                                // angles.
                                rot_ang = 0.0;
                            }
                            type = _c12c_._s23_._f27b7_.Arc;
                        }
                        _f27be_ = rot_ang;
                        thickness = line_thickness;
                        _f2503_ = line_color;
                        _f20c7_ = SharedResources._f25d4_(fill_color);
                        style = sty;
                        _f2675_ = start;
                        _f2676_ = end_c;
                        _f27bf_ = !enabled;

                        return true;
                    }

                    /// <summary>
                    /// Stores a text record: font, style, height, alignment, rotation, the two
                    /// stretch factors, the colours and a tag. Both colours pass through
                    /// SharedResources._f25d4_. Always returns true.
                    /// </summary>
                    public bool AddText(PointD p,
                                       string font,
                                       FontStyle f_attribs,
                                       double height,
                                       FTComponent.ComponentGraphics._f273a_ hadj,
                                       FTComponent.ComponentGraphics._f273b_ vadj,
                                       double rot_ang, double t_stretch, double l_stretch,
                                       Color line_color, Color fill_color,
                                       string[] txt,
                                       long tag)
                    {
                        type = FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text;
                        font_name = font;
                        _fae0_ = f_attribs;
                        _f97_ = height;
                        _f278c_ = hadj;
                        _f278d_ = vadj;
                        _f2230_ = txt;
                        _f27be_ = rot_ang;
                        _f279e_ = t_stretch;
                        _f27c2_ = l_stretch;
                        _f2503_ = SharedResources._f25d4_(line_color);
                        _f20c7_ = SharedResources._f25d4_(fill_color);
                        _fac6_ = tag;
                        // The anchor point is stored through _f280f_, not by assigning x1 and y1
                        // directly as the shape methods do.
                        _f280f_(p);
                        return true;
                    }

                    /// <summary>
                    /// Shorter overload. It converts the ADJUSTMENTTYPE alignments with _f274d_ and
                    /// _f274e_, uses stretch factors of 1.0 and tag 0, and returns the full
                    /// overload's result.
                    /// </summary>
                    public bool AddText(PointD p,
                                        string font,
                                        FontStyle attribs,
                                        double height,
                                        ADJUSTMENTTYPE hadj,
                                        ADJUSTMENTTYPE vadj,
                                        double rot_ang,
                                        Color line_color, Color fill_color,
                                        string[] txt)
                    {
                        return (AddText(p, font, attribs, height,
                                        _f274d_(hadj), _f274e_(vadj),
                                        rot_ang, 1.0, 1.0, line_color, fill_color, txt, 0));
                    }

                    /// <summary>
                    /// Stores a marker: only the type, position, colour and comment string are
                    /// written. Because this is a struct, every other field keeps the value it
                    /// already had. Always returns true.
                    /// </summary>
                    public bool _f27cf_(PointD p, Color col, string str)
                    {
                        type = FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Marker;
                        x1 = p.X;
                        y1 = p.Y;
                        color = col;
                        comment = str;
                        return true;
                    }

                    /// <summary>
                    /// Draws one line-end cap at point. Arrow caps are filled polygons and
                    /// blind-plug caps are a single bar stroked with the pen. Scales, rotations,
                    /// zoom and cap_scale control the cap's size and direction. Any cap value not
                    /// handled in the switch below draws nothing.
                    /// </summary>
                    public static void _f15c5_(Graphics e, Pen ori_pen,
                        Color color,
                        PointD point,
                        _f2e9c_ cap,
                        double scale_x, double scale_y,
                        double l_scale_x, double l_scale_y,
                        double thickness, double zoom,
                        double arrow_rot, double rot, double l_rot,
                        bool reverse, bool free_scale, double cap_scale)
                    {
                        // Unless free_scale is set, the arrow angle is adjusted by _c1b1_._f310c_
                        // for the two scale magnitudes, and both scales are set to the larger
                        // magnitude while each keeps its own sign. For example, -2 and 0.5 become
                        // -2 and 2. A scale of exactly 0 stays 0, because Math.Sign(0) is 0.
                        if (!free_scale)
                        {
                            arrow_rot = _c1b1_._f310c_(arrow_rot, Math.Abs(scale_x), Math.Abs(scale_y));
                            double max = Math.Max(Math.Abs(scale_x), Math.Abs(scale_y));
                            scale_x = Math.Sign(scale_x) * max;
                            scale_y = Math.Sign(scale_y) * max;
                        }
                        double x = point.X;
                        double y = point.Y;
                        double abs_scale_x = Math.Abs(scale_x);
                        double abs_scale_y = Math.Abs(scale_y);
                        // A dashed pen is swapped for one from SharedResources._f25d7_ with the
                        // same colour and width, which is the pen the blind-plug bar is drawn
                        // with. The caller's pen object itself is not changed.
                        Pen pen = ori_pen;
                        if (pen.DashStyle != DashStyle.Solid)
                            pen = SharedResources._f25d7_(ori_pen.Color, ori_pen.Width);

                        thickness = Math.Max(1, thickness);
                        // The thickness used for all sizing below is the pen width divided by
                        // zoom. For example, width 3 at zoom 1.5 gives 2.
                        thickness = pen.Width / zoom;

                        bool tip_first = false;
                        // Only when the FluidDrawV6 option is on, the reversed arrow caps are
                        // drawn as their plain shapes with tip_first set. With the option off,
                        // those caps match no case and nothing is drawn.
                        if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
                        {
                            if (cap == _f2e9c_.CAP_ARROW1R) { cap = _f2e9c_.CAP_ARROW1; tip_first = true; }
                            if (cap == _f2e9c_.CAP_ARROW2R) { cap = _f2e9c_.CAP_ARROW2; tip_first = true; }
                            if (cap == _f2e9c_.CAP_ARROW3R) { cap = _f2e9c_.CAP_ARROW3; tip_first = true; }
                        }

                        // Cases not listed here, such as CAP_ROUND, fall through the switch and
                        // draw nothing.
                        switch (cap)
                        {
                            case _f2e9c_.CAP_ARROW1:
                            case _f2e9c_.CAP_ARROW2:
                            case _f2e9c_.CAP_ARROW3:
                                {
                                    double zoom_x = zoom;
                                    double zoom_y = zoom;
                                    // Reversing negates both zoom factors. This flips every local
                                    // offset through the origin, so the arrowhead points the other
                                    // way.
                                    if (reverse) { zoom_x = -zoom_x; zoom_y = -zoom_y; }

                                    double rad1 = _f27d0_, rad2 = _f27d0_;
                                    // If the shared default size _f27d0_ is larger than 10 in
                                    // magnitude, no arrow is drawn at all.
                                    if (Math.Abs(_f27d0_) > 10.0) return;
                                    if (cap == _f2e9c_.CAP_ARROW1)
                                    {
                                        rad1 = _f27d1_;
                                        rad2 = _f27d2_;
                                        // At zoom below 2, ARROW1 gets 0.2 extra half-width.
                                        if (zoom < 2.0) rad2 += 0.2;
                                    }
                                    if (cap == _f2e9c_.CAP_ARROW2) rad1 = _f27d3_;
                                    if (cap == _f2e9c_.CAP_ARROW3)
                                    {
                                        rad1 = _f27d4_;
                                        rad2 = _f27d5_;
                                    }
                                    // The length rad1 and half-width rad2 are scaled by cap_scale,
                                    // then grow by the line thickness divided by the scale. For
                                    // example, rad1 1.0, cap_scale 2, thickness 2 and scale 1 give
                                    // 4.
                                    rad1 *= cap_scale;
                                    rad2 *= cap_scale;
                                    rad1 += thickness / abs_scale_x;
                                    rad2 += thickness / abs_scale_y;

                                    // When the line is at most one unit wide on both axes after
                                    // zoom and scale, a three-point triangle with a sharp tip is
                                    // drawn. Otherwise a five-point shape with a flat tip as wide
                                    // as the line is used.
                                    if (((thickness * Math.Abs(zoom_x)) / abs_scale_x <= 1) &&
                                        ((thickness * Math.Abs(zoom_y)) / abs_scale_y <= 1))
                                    {
                                        // Four slots hold three points and the copy of the first
                                        // point that closes the polygon. PointD elements start at
                                        // (0,0), and the code relies on that for any slot it does
                                        // not assign.
                                        PointD[] p1 = new PointD[4];
                                        // A rotation stage is skipped, and the plain offsets are
                                        // used, whenever the angle times _f271d_ truncates to 0.
                                        // Each point is passed through _f26ca_ with selector 1 for
                                        // its X result and 0 for its Y result.
                                        if ((int)(arrow_rot * _f271d_) != 0)
                                            if (tip_first)
                                            {
                                                p1[0].X = _f26ca_(1, arrow_rot, 0, -rad2 * zoom_y) * l_scale_x;
                                                p1[0].Y = _f26ca_(0, arrow_rot, 0, -rad2 * zoom_y) * l_scale_y;
                                                p1[1].X = _f26ca_(1, arrow_rot, -rad1 * zoom_x, 0) * l_scale_x;
                                                p1[1].Y = _f26ca_(0, arrow_rot, -rad1 * zoom_x, 0) * l_scale_y;
                                                p1[2].X = _f26ca_(1, arrow_rot, 0, rad2 * zoom_y) * l_scale_x;
                                                p1[2].Y = _f26ca_(0, arrow_rot, 0, rad2 * zoom_y) * l_scale_y;
                                            }
                                            else
                                            {
                                                // Default layout: the tip is p1[1], left at the
                                                // origin on the cap point, and the base corners lie
                                                // rad1 behind at plus and minus rad2.
                                                p1[0].X = _f26ca_(1, arrow_rot, -rad1 * zoom_x, -rad2 * zoom_y) * l_scale_x;
                                                p1[0].Y = _f26ca_(0, arrow_rot, -rad1 * zoom_x, -rad2 * zoom_y) * l_scale_y;
                                                p1[2].X = _f26ca_(1, arrow_rot, -rad1 * zoom_x, rad2 * zoom_y) * l_scale_x;
                                                p1[2].Y = _f26ca_(0, arrow_rot, -rad1 * zoom_x, rad2 * zoom_y) * l_scale_y;
                                            }
                                        else
                                            if (tip_first)
                                        {
                                            // These are the same tip-first offsets without arrow
                                            // rotation. Unset coordinates stay 0.
                                            p1[0].Y = -rad2 * zoom_y * l_scale_y;
                                            p1[1].X = -rad1 * zoom_x * l_scale_x;
                                            p1[2].Y = rad2 * zoom_y * l_scale_y;
                                        }
                                        else
                                        {
                                            // These are the default-layout offsets without arrow
                                            // rotation. p1[1] stays at (0,0) as the tip.
                                            p1[0].X = -rad1 * zoom_x * l_scale_x;
                                            p1[0].Y = -rad2 * zoom_y * l_scale_y;
                                            p1[2].X = -rad1 * zoom_x * l_scale_x;
                                            p1[2].Y = rad2 * zoom_y * l_scale_y;
                                        }
                                        PointD[] p2 = new PointD[4];
                                        // Second stage: rotate by l_rot, then multiply by the
                                        // signed scale. A negative scale mirrors the cap along
                                        // that axis.
                                        if ((int)(l_rot * _f271d_) != 0)
                                        {
                                            p2[0].X = _f26ca_(1, l_rot, p1[0].X, p1[0].Y) * scale_x;
                                            p2[0].Y = _f26ca_(0, l_rot, p1[0].X, p1[0].Y) * scale_y;
                                            p2[1].X = _f26ca_(1, l_rot, p1[1].X, p1[1].Y) * scale_x;
                                            p2[1].Y = _f26ca_(0, l_rot, p1[1].X, p1[1].Y) * scale_y;
                                            p2[2].X = _f26ca_(1, l_rot, p1[2].X, p1[2].Y) * scale_x;
                                            p2[2].Y = _f26ca_(0, l_rot, p1[2].X, p1[2].Y) * scale_y;
                                        }
                                        else
                                        {
                                            p2[0].X = p1[0].X * scale_x;
                                            p2[0].Y = p1[0].Y * scale_y;
                                            p2[1].X = p1[1].X * scale_x;
                                            p2[1].Y = p1[1].Y * scale_y;
                                            p2[2].X = p1[2].X * scale_x;
                                            p2[2].Y = p1[2].Y * scale_y;
                                        }
                                        PointF[] res = new PointF[4];
                                        // Last stage: rotate by rot, add the cap point, and
                                        // convert to float for GDI+.
                                        if ((int)(rot * _f271d_) != 0)
                                        {
                                            res[0].X = (float)(x + _f26ca_(1, rot, p2[0].X, p2[0].Y));
                                            res[0].Y = (float)(y + _f26ca_(0, rot, p2[0].X, p2[0].Y));
                                            res[1].X = (float)(x + _f26ca_(1, rot, p2[1].X, p2[1].Y));
                                            res[1].Y = (float)(y + _f26ca_(0, rot, p2[1].X, p2[1].Y));
                                            res[2].X = (float)(x + _f26ca_(1, rot, p2[2].X, p2[2].Y));
                                            res[2].Y = (float)(y + _f26ca_(0, rot, p2[2].X, p2[2].Y));
                                        }
                                        else
                                        {
                                            res[0].X = (float)(x + p2[0].X);
                                            res[0].Y = (float)(y + p2[0].Y);
                                            res[1].X = (float)(x + p2[1].X);
                                            res[1].Y = (float)(y + p2[1].Y);
                                            res[2].X = (float)(x + p2[2].X);
                                            res[2].Y = (float)(y + p2[2].Y);
                                        }
                                        // Copying the first point into the last slot closes the
                                        // outline.
                                        res[3] = res[0];

                                        // The triangle is filled with a brush of the cap colour
                                        // from SharedResources._f25d9_. The pen is not used for
                                        // arrows.
                                        FillPolygon(e, SharedResources._f25d9_(color), res);
                                    }
                                    else
                                    {
                                        // Thick-line arrow: five slots hold four corners plus the
                                        // closing copy. The tip is replaced by a flat edge so the
                                        // arrowhead is as wide as the line where they meet.
                                        PointD[] p1 = new PointD[5];
                                        if ((int)(arrow_rot * _f271d_) != 0)
                                            if (tip_first)
                                            {
                                                p1[0].X = _f26ca_(1, arrow_rot, 0,
                                                    -rad2 * zoom_y) * l_scale_x;
                                                p1[0].Y = _f26ca_(0, arrow_rot, 0,
                                                    -rad2 * zoom_y) * l_scale_y;
                                                // In tip-first form, the flat edge sits rad1 behind
                                                // the cap point and spans half the thickness each
                                                // side of the axis. The wide base stays at the cap
                                                // point.
                                                p1[1].X = _f26ca_(1, arrow_rot, -rad1 * zoom_x,
                                                                  -(thickness / scale_x / 2) * zoom_y) * l_scale_x;
                                                p1[1].Y = _f26ca_(0, arrow_rot, -rad1 * zoom_x,
                                                    -(thickness / scale_x / 2) * zoom_y) * l_scale_y;
                                                p1[2].X = _f26ca_(1, arrow_rot, -rad1 * zoom_x,
                                                    (thickness / scale_x / 2) * zoom_y) * l_scale_x;
                                                p1[2].Y = _f26ca_(0, arrow_rot, -rad1 * zoom_x,
                                                                  (thickness / scale_x / 2) * zoom_y) *
                                                          l_scale_y;
                                                p1[3].X = _f26ca_(1, arrow_rot, 0, rad2 * zoom_y) * l_scale_x;
                                                p1[3].Y = _f26ca_(0, arrow_rot, 0, rad2 * zoom_y) * l_scale_y;

                                            }
                                            else
                                            {
                                                // In the default form, the flat edge sits on the cap
                                                // point itself, and the wide corners lie rad1 behind
                                                // it.
                                                p1[0].X = _f26ca_(1, arrow_rot, -rad1 * zoom_x,
                                                    -rad2 * zoom_y) * l_scale_x;
                                                p1[0].Y = _f26ca_(0, arrow_rot, -rad1 * zoom_x,
                                                    -rad2 * zoom_y) * l_scale_y;
                                                p1[1].X = _f26ca_(1, arrow_rot, 0,
                                                    -(thickness / scale_x / 2) * zoom_y) * l_scale_x;
                                                p1[1].Y = _f26ca_(0, arrow_rot, 0,
                                                    -(thickness / scale_x / 2) * zoom_y) * l_scale_y;
                                                p1[2].X = _f26ca_(1, arrow_rot, 0,
                                                    (thickness / scale_x / 2) * zoom_y) * l_scale_x;
                                                p1[2].Y = _f26ca_(0, arrow_rot, 0,
                                                    (thickness / scale_x / 2) * zoom_y) * l_scale_y;
                                                p1[3].X = _f26ca_(1, arrow_rot, -rad1 * zoom_x,
                                                    rad2 * zoom_y) * l_scale_x;
                                                p1[3].Y = _f26ca_(0, arrow_rot, -rad1 * zoom_x,
                                                    rad2 * zoom_y) * l_scale_y;
                                            }
                                        else
                                        {
                                            if (tip_first)
                                            {
                                                p1[0].Y = -rad2 * zoom_y * l_scale_y;
                                                p1[1].X = -rad1 * zoom_x * l_scale_x;
                                                // Without arrow rotation the half-width is thickness
                                                // / scale_x / 1.98, slightly over half, while the
                                                // rotated branch above divides by 2.
                                                p1[1].Y = -thickness / scale_x / 1.98 * zoom_y * l_scale_y;
                                                p1[2].X = -rad1 * zoom_x * l_scale_x;
                                                p1[2].Y = thickness / scale_x / 1.98 * zoom_y * l_scale_y;
                                                p1[3].Y = rad2 * zoom_y * l_scale_y;
                                            }
                                            else
                                            {
                                                // Non-rotated default form: the flat tip at X 0 lies
                                                // between the two wide corners at -rad1.
                                                p1[0].X = -rad1 * zoom_x * l_scale_x;
                                                p1[0].Y = -rad2 * zoom_y * l_scale_y;
                                                p1[1].X = 0;
                                                p1[1].Y = -thickness / scale_x / 1.98 * zoom_y * l_scale_y;
                                                p1[2].X = 0;
                                                p1[2].Y = thickness / scale_x / 1.98 * zoom_y * l_scale_y;
                                                p1[3].X = -rad1 * zoom_x * l_scale_x;
                                                p1[3].Y = rad2 * zoom_y * l_scale_y;
                                            }
                                        }
                                        // The same l_rot and scale stage as the thin arrow,
                                        // applied to four points.
                                        PointD[] p2 = new PointD[5];
                                        if ((int)(l_rot * _f271d_) != 0)
                                        {
                                            p2[0].X = _f26ca_(1, l_rot, p1[0].X, p1[0].Y) * scale_x;
                                            p2[0].Y = _f26ca_(0, l_rot, p1[0].X, p1[0].Y) * scale_y;
                                            p2[1].X = _f26ca_(1, l_rot, p1[1].X, p1[1].Y) * scale_x;
                                            p2[1].Y = _f26ca_(0, l_rot, p1[1].X, p1[1].Y) * scale_y;
                                            p2[2].X = _f26ca_(1, l_rot, p1[2].X, p1[2].Y) * scale_x;
                                            p2[2].Y = _f26ca_(0, l_rot, p1[2].X, p1[2].Y) * scale_y;
                                            p2[3].X = _f26ca_(1, l_rot, p1[3].X, p1[3].Y) * scale_x;
                                            p2[3].Y = _f26ca_(0, l_rot, p1[3].X, p1[3].Y) * scale_y;
                                        }
                                        else
                                        {
                                            p2[0].X = p1[0].X * scale_x;
                                            p2[0].Y = p1[0].Y * scale_y;
                                            p2[1].X = p1[1].X * scale_x;
                                            p2[1].Y = p1[1].Y * scale_y;
                                            p2[2].X = p1[2].X * scale_x;
                                            p2[2].Y = p1[2].Y * scale_y;
                                            p2[3].X = p1[3].X * scale_x;
                                            p2[3].Y = p1[3].Y * scale_y;
                                        }

                                        // The same rot and shift-to-point stage as the thin arrow,
                                        // applied to four points.
                                        PointF[] res = new PointF[5];
                                        if ((int)(rot * _f271d_) != 0)
                                        {
                                            res[0].X = (float)(x + _f26ca_(1, rot, p2[0].X, p2[0].Y));
                                            res[0].Y = (float)(y + _f26ca_(0, rot, p2[0].X, p2[0].Y));
                                            res[1].X = (float)(x + _f26ca_(1, rot, p2[1].X, p2[1].Y));
                                            res[1].Y = (float)(y + _f26ca_(0, rot, p2[1].X, p2[1].Y));
                                            res[2].X = (float)(x + _f26ca_(1, rot, p2[2].X, p2[2].Y));
                                            res[2].Y = (float)(y + _f26ca_(0, rot, p2[2].X, p2[2].Y));
                                            res[3].X = (float)(x + _f26ca_(1, rot, p2[3].X, p2[3].Y));
                                            res[3].Y = (float)(y + _f26ca_(0, rot, p2[3].X, p2[3].Y));
                                        }
                                        else
                                        {
                                            res[0].X = (float)(x + p2[0].X);
                                            res[0].Y = (float)(y + p2[0].Y);
                                            res[1].X = (float)(x + p2[1].X);
                                            res[1].Y = (float)(y + p2[1].Y);
                                            res[2].X = (float)(x + p2[2].X);
                                            res[2].Y = (float)(y + p2[2].Y);
                                            res[3].X = (float)(x + p2[3].X);
                                            res[3].Y = (float)(y + p2[3].Y);
                                        }
                                        // Close the four-corner outline before filling.
                                        res[4] = res[0];

                                        FillPolygon(e, SharedResources._f25d9_(color), res);
                                    }
                                }
                                break;

                            // A blind plug is a single bar across the line end at the cap point,
                            // stroked with the pen.
                            case _f2e9c_.CAP_BLIND_PLUG0:
                            case _f2e9c_.CAP_BLIND_PLUG1:
                            case _f2e9c_.CAP_BLIND_PLUG2:
                                {
                                    // Half-lengths before cap_scale: PLUG0 is 1.875, PLUG2 is
                                    // 3.75, and PLUG1 keeps 2.5.
                                    double rad = 2.5;
                                    if (cap == _f2e9c_.CAP_BLIND_PLUG0) rad = 1.875;
                                    else if (cap == _f2e9c_.CAP_BLIND_PLUG2) rad = 3.75;
                                    rad *= cap_scale;
                                    // The bar grows by half the line thickness only when
                                    // FTCompare._f2c54_ accepts SharedResources._f253f_ against 1.
                                    if (FTCompare._f2c54_(SharedResources._f253f_, 1f))
                                        rad += thickness / abs_scale_x / 2;

                                    PointD[] p1 = new PointD[2];
                                    // The bar runs along the local Y axis from -rad*zoom to
                                    // +rad*zoom, crossing the line direction. It uses zoom rather
                                    // than the reversed zoom_x and zoom_y, because a symmetric bar
                                    // looks the same either way.
                                    if ((int)(arrow_rot * _f271d_) != 0)
                                    {
                                        p1[0].X = _f26ca_(1, arrow_rot, 0, -rad * zoom) * l_scale_x;
                                        p1[0].Y = _f26ca_(0, arrow_rot, 0, -rad * zoom) * l_scale_y;
                                        p1[1].X = _f26ca_(1, arrow_rot, 0, rad * zoom) * l_scale_x;
                                        p1[1].Y = _f26ca_(0, arrow_rot, 0, rad * zoom) * l_scale_y;
                                    }
                                    else
                                    {
                                        p1[0].X = 0;
                                        p1[0].Y = -rad * zoom * l_scale_y;
                                        p1[1].X = 0;
                                        p1[1].Y = rad * zoom * l_scale_y;
                                    }
                                    PointD[] p2 = new PointD[2];
                                    if ((int)(l_rot * _f271d_) != 0)
                                    {
                                        p2[0].X = _f26ca_(1, l_rot, p1[0].X, p1[0].Y) * scale_x;
                                        p2[0].Y = _f26ca_(0, l_rot, p1[0].X, p1[0].Y) * scale_y;
                                        p2[1].X = _f26ca_(1, l_rot, p1[1].X, p1[1].Y) * scale_x;
                                        p2[1].Y = _f26ca_(0, l_rot, p1[1].X, p1[1].Y) * scale_y;
                                    }
                                    else
                                    {
                                        p2[0].X = p1[0].X * scale_x;
                                        p2[0].Y = p1[0].Y * scale_y;
                                        p2[1].X = p1[1].X * scale_x;
                                        p2[1].Y = p1[1].Y * scale_y;
                                    }

                                    PointF[] res = new PointF[2];
                                    if ((int)(rot * _f271d_) != 0)
                                    {
                                        res[0].X = (float)(x + _f26ca_(1, rot, p2[0].X, p2[0].Y));
                                        res[0].Y = (float)(y + _f26ca_(0, rot, p2[0].X, p2[0].Y));
                                        res[1].X = (float)(x + _f26ca_(1, rot, p2[1].X, p2[1].Y));
                                        res[1].Y = (float)(y + _f26ca_(0, rot, p2[1].X, p2[1].Y));
                                    }
                                    else
                                    {
                                        res[0].X = (float)(x + p2[0].X);
                                        res[0].Y = (float)(y + p2[0].Y);
                                        res[1].X = (float)(x + p2[1].X);
                                        res[1].Y = (float)(y + p2[1].Y);
                                    }
                                    // This goes through the static DrawLine overload, so a
                                    // recorder receives the bar when one is set.
                                    DrawLine(e, pen, res[0], res[1]);
                                }
                                break;
                        }
                    }

                    /// <summary>
                    /// Shorthand overload: all scales and rotations are neutral, thickness is 1,
                    /// zoom is 1.5 and cap_scale is 1. The thickness used for sizing therefore
                    /// becomes pen width / 1.5.
                    /// </summary>
                    public static void _f15c5_(Graphics e, Pen pen,
                        Color color, PointD point, _f2e9c_ cap, bool reverse, bool free_scale)
                    {
                        _f15c5_(e, pen, color, point, cap,
                                1.0, 1.0, 1.0, 1.0, 1.0, 1.5,
                                0.0, 0.0, 0.0, reverse, free_scale, 1.0);
                    }

                    /// <summary>
                    /// With a recorder, the endpoints are rounded to int and sent together with the
                    /// Graphics' current transform. Without one, the endpoints are rounded and
                    /// drawn directly.
                    /// </summary>
                    public static void DrawLine(Graphics e, Pen pen, double x1, double y1, double x2, double y2)
                    {
                        if (SharedResources._f252d_ != null)
                        {
                            SharedResources._f252d_.AddLine(pen, (int)Math.Round(x1), (int)Math.Round(y1), (int)Math.Round(x2), (int)Math.Round(y2), e.Transform);
                        }
                        else
                        {
                            e.DrawLine(pen, (float)Math.Round(x1), (float)Math.Round(y1), (float)Math.Round(x2), (float)Math.Round(y2));
                        }
                    }

                    /// <summary>
                    /// The recorder receives the PointF coordinates unrounded and without the
                    /// transform. Rounding happens only on the direct Graphics path.
                    /// </summary>
                    public static void DrawLine(Graphics e, Pen pen, PointF p1, PointF p2)
                    {
                        if (SharedResources._f252d_ != null)
                        {
                            SharedResources._f252d_.AddLine(pen, p1.X, p1.Y, p2.X, p2.Y);
                        }
                        else
                        {
                            e.DrawLine(pen, new PointF((float)Math.Round(p1.X), (float)Math.Round(p1.Y)),
                                            new PointF((float)Math.Round(p2.X), (float)Math.Round(p2.Y)));
                        }
                    }

                    /// <summary>
                    /// Same routing as the PointF overload, with double coordinates passed to the
                    /// recorder as they are.
                    /// </summary>
                    public static void DrawLine(Graphics e, Pen pen, PointD p1, PointD p2)
                    {
                        if (SharedResources._f252d_ != null)
                        {
                            SharedResources._f252d_.AddLine(pen, p1.X, p1.Y, p2.X, p2.Y);
                        }
                        else
                        {
                            e.DrawLine(pen, new PointF((float)Math.Round(p1.X), (float)Math.Round(p1.Y)),
                                            new PointF((float)Math.Round(p2.X), (float)Math.Round(p2.Y)));
                        }
                    }

                    /// <summary>
                    /// Draws a polyline through all points, either by recording it through _f2b86_
                    /// or by drawing it directly.
                    /// </summary>
                    public static void DrawLines(Graphics e, Pen pen, PointF[] points)
                    {
                        if (SharedResources._f252d_ != null)
                        {
                            SharedResources._f252d_._f2b86_(pen, points);
                        }
                        else
                        {
                            // The direct path rounds in place, so the caller's array holds the
                            // rounded coordinates after this call.
                            for (int i = 0; i < points.Length; i++)
                                points[i] = new PointF((int)Math.Round(points[i].X), (int)Math.Round(points[i].Y));
                            e.DrawLines(pen, points);
                        }
                    }

                    /// <summary>
                    /// Converts to float without rounding, then hands off to the PointF overload,
                    /// which does any rounding. The copy keeps the caller's PointD array unchanged.
                    /// </summary>
                    public static void DrawLines(Graphics e, Pen pen, PointD[] pointsd)
                    {
                        PointF[] points = new PointF[pointsd.Length];
                        for (int i = 0; i < pointsd.Length; i++)
                        {
                            points[i].X = (float)pointsd[i].X;
                            points[i].Y = (float)pointsd[i].Y;
                        }
                        DrawLines(e, pen, points);
                    }

                    /// <summary>
                    /// The coordinates come as parallel X and Y arrays, and the X array's length
                    /// sets the point count.
                    /// </summary>
                    public static void DrawLines(Graphics e, Pen pen, double[] x_points, double[] y_points)
                    {
                        if (SharedResources._f252d_ != null)
                        {
                            SharedResources._f252d_._f2b86_(pen, x_points, y_points);
                        }
                        else
                        {
                            // y_points must have at least as many entries as x_points, or indexing
                            // it throws IndexOutOfRangeException. Extra Y values are ignored.
                            PointF[] points = new PointF[x_points.Length];
                            for (int i = 0; i < x_points.Length; i++)
                            {
                                points[i].X = (float)Math.Round(x_points[i]);
                                points[i].Y = (float)Math.Round(y_points[i]);
                            }
                            e.DrawLines(pen, points);
                        }
                    }

                    /// <summary>
                    /// Fills the polygon through the recorder's _f2b92_ or directly with the brush.
                    /// </summary>
                    public static void FillPolygon(Graphics e, SolidBrush brush, PointF[] points)
                    {
                        if (SharedResources._f252d_ != null)
                        {
                            SharedResources._f252d_._f2b92_(brush, points);
                        }
                        else
                        {
                            // As in DrawLines, the direct path overwrites the caller's array with
                            // rounded values.
                            for (int i = 0; i < points.Length; i++)
                            {
                                points[i].X = (float)Math.Round(points[i].X);
                                points[i].Y = (float)Math.Round(points[i].Y);
                            }
                            e.FillPolygon(brush, points);
                        }
                    }

                    /// <summary>
                    /// The PointD overload copies into a new rounded PointF array, so the caller's
                    /// points stay as they are.
                    /// </summary>
                    public static void FillPolygon(Graphics e, SolidBrush brush, PointD[] points_d)
                    {
                        if (SharedResources._f252d_ != null)
                        {
                            SharedResources._f252d_._f2b92_(brush, points_d);
                        }
                        else
                        {
                            PointF[] points = new PointF[points_d.Length];
                            for (int i = 0; i < points_d.Length; i++)
                            {
                                points[i].X = (float)Math.Round(points_d[i].X);
                                points[i].Y = (float)Math.Round(points_d[i].Y);
                            }
                            e.FillPolygon(brush, points);
                        }
                    }

                    /// <summary>
                    /// The parallel-array form follows the same routing as the other FillPolygon
                    /// overloads.
                    /// </summary>
                    public static void FillPolygon(Graphics e, SolidBrush brush, double[] x_points, double[] y_points)
                    {
                        if (SharedResources._f252d_ != null)
                        {
                            SharedResources._f252d_._f2b92_(brush, x_points, y_points);
                        }
                        else
                        {
                            // The point count comes from x_points, and y_points must be at least
                            // as long.
                            PointF[] points = new PointF[x_points.Length];
                            for (int i = 0; i < x_points.Length; i++)
                            {
                                points[i].X = (float)Math.Round(x_points[i]);
                                points[i].Y = (float)Math.Round(y_points[i]);
                            }
                            e.FillPolygon(brush, points);
                        }
                    }
                }
            }
        }
    }
}
