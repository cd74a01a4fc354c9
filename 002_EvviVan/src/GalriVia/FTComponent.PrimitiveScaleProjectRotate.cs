/*
 * Scales, hit-tests and rotates a single drawable shape held in the _s23_ struct, and each method
 * switches on the shape's type field. _f286c_ multiplies the stored coordinates and radii in
 * place. It can also switch a shape between Circle and Ellipse, or between Arc and _e160_, when
 * the two radii start or stop matching. _f285f_ maps the shape into image coordinates using the
 * plot's reference point, scale and offset. It then projects a target point onto the shape's edges
 * or outline, collects the candidates in hitPoints and returns the one nearest the cursor within
 * twice the tolerance, and curved shapes confirm each candidate through _f2841_. _f2868_ turns the
 * stored geometry about the origin of the shape's coordinates and passes the results to the
 * shape-adding calls instead of assigning its own fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;

namespace GalriVia
{
    /// <summary>
    /// Represents a package of FTObjects. Can also be treated as an FTObject.
    /// </summary>
    public partial class FTComponent : FTObject, IEnumerable
    {
        /// <summary>
        /// Helps draw onto a bitmap and receive information on the hit point.
        /// </summary>
        public partial class ComponentGraphics
        {
            public partial class _c12c_
            {
                /// <summary>
                /// Wraps all of the information of a geometrical shape that will be drawn.
                /// </summary>
                public partial struct _s23_
                {
                    /// <summary>
                    /// Scales the shape by the value given.
                    /// </summary>
                    /// <param name="scale">Scale that all coordinates will be multiplied by.</param>
                    /// <returns>Returns true, if the shape was scaled.</returns>
                    public bool _f286c_(double scale) { return _f286c_(scale, scale); }
                    /// <summary>
                    /// Scales the shape by the values given.
                    /// </summary>
                    /// <param name="scaleX">Value that all x-coordinates will be multiplied by.</param>
                    /// <param name="scaleY">Value that all y-coordinates will be multiplied by.</param>
                    /// <returns>Returns true, if the shape was scaled.</returns>
                    public bool _f286c_(double scaleX, double scaleY)
                    {
                        // A scale of 1 on both axes, as judged by FTCompare._f2c54_, counts as no
                        // change, so the call reports false and every field stays untouched, even
                        // though later branches would have multiplied by 1.
                        if (FTCompare._f2c54_(scaleX, 1f) && FTCompare._f2c54_(scaleY, 1f)) return false;

                        // Each branch scales only the fields its type uses. The return value tells
                        // the caller whether anything was multiplied, and types without a branch
                        // fall to the default and report false.
                        switch (type)
                        {
                            // A marker has only an anchor, so just x1 and y1 move and nothing else
                            // is scaled.
                            case _f27b7_.Marker:
                                x1 *= scaleX;
                                y1 *= scaleY;
                                return true;
                            // Both end points scale about the origin of the stored coordinates, so
                            // a line from (1,2) to (3,4) scaled by (2,3) becomes (2,6) to (6,12).
                            case _f27b7_.Line:
                                x1 *= scaleX; y1 *= scaleY;
                                x2 *= scaleX; y2 *= scaleY;
                                return true;
                            // _e15e_ keeps its vertices in the parallel arrays _f27c3_ for x and
                            // _f27c4_ for y. The loop runs over the length of _f27c3_, so _f27c4_
                            // must be at least that long.
                            case _f27b7_._e15e_:
                                for (int i = 0; i < _f27c3_.Length; i++)
                                {
                                    _f27c3_[i] *= scaleX; _f27c4_[i] *= scaleY;
                                }
                                return true;
                            // Rectangle and _e15f_ share the layout of corner plus width and
                            // height. A negative scale leaves w or h negative, which the hit test
                            // accepts because it compares against Math.Min and Math.Max of the
                            // edges.
                            case _f27b7_.Rectangle:
                            case _f27b7_._e15f_:
                                x1 *= scaleX; y1 *= scaleY;
                                w *= scaleX; h *= scaleY;
                                return true;
                            // Radii are kept non-negative with Math.Abs, so a mirroring scale does
                            // not flip their sign. r1 follows the x scale and _f27b0_ follows the
                            // y scale. A circle of radius 4 scaled by (2, 1) therefore gets radii
                            // 8 and 4, and once FTCompare._f2fe0_ no longer holds for the pair,
                            // the type becomes Ellipse.
                            case _f27b7_.Circle:
                                x1 *= scaleX; y1 *= scaleY;
                                r1 = Math.Abs(r1 * scaleX);
                                _f27b0_ = Math.Abs(_f27b0_ * scaleY);
                                if (!FTCompare._f2fe0_(r1, _f27b0_)) type = _f27b7_.Ellipse;
                                return true;
                            // This is the reverse of the circle branch. If uneven scaling brings
                            // both radii back into agreement under _f2fe0_, the shape is stored as
                            // a Circle again, so the type always reflects the current pair of
                            // radii.
                            case _f27b7_.Ellipse:
                                x1 *= scaleX; y1 *= scaleY;
                                r1 = Math.Abs(r1 * scaleX);
                                _f27b0_ = Math.Abs(_f27b0_ * scaleY);
                                if (FTCompare._f2fe0_(r1, _f27b0_)) type = _f27b7_.Circle;

                                return true;
                            // Arc is scaled like Circle but uses FTCompare._f2c54_ for the radius
                            // check. Unequal radii turn it into _e160_, which carries its own
                            // rotation _f27be_.
                            case _f27b7_.Arc:
                                x1 *= scaleX;
                                y1 *= scaleY;
                                r1 = Math.Abs(r1 * scaleX);
                                _f27b0_ = Math.Abs(_f27b0_ * scaleY);
                                if (!FTCompare._f2c54_(r1, _f27b0_)) type = _f27b7_._e160_;
                                return true;
                            // When the radii agree again the shape reverts to Arc. The Arc
                            // branches in this file do not read _f27be_, so any rotation held
                            // there is first folded into the start angle _f21bf_ and into end, and
                            // then cleared.
                            case _f27b7_._e160_:
                                x1 *= scaleX;
                                y1 *= scaleY;
                                r1 = Math.Abs(r1 * scaleX);
                                _f27b0_ = Math.Abs(_f27b0_ * scaleY);
                                if (FTCompare._f2c54_(r1, _f27b0_))
                                {
                                    if (!FTCompare._f2fe1_(_f27be_))
                                    {
                                        // For example, start 350, end 80 and rotation 30 give 380
                                        // and 110, and the loop brings the start down to 20. Only
                                        // values of 360 or more are wrapped, so negative sums stay
                                        // negative.
                                        _f21bf_ += _f27be_;
                                        while (_f21bf_ >= 360) _f21bf_ -= 360;
                                        end += _f27be_;
                                        while (end >= 360) end -= 360;
                                        _f27be_ = 0;
                                    }
                                    type = _f27b7_.Arc;
                                }

                                return true;
                            // Text scales its box like a rectangle, but _f97_ follows the y scale
                            // alone, so a (2, 3) scale multiplies _f97_ by 3 whatever the x scale
                            // is.
                            case _f27b7_.Text:
                                x1 *= scaleX; y1 *= scaleY;
                                w *= scaleX; h *= scaleY;

                                _f97_ *= scaleY;
                                // _f280f_ receives the current _f5dc_ and _f5eb_, which this
                                // branch has not scaled.
                                _f280f_(new PointD(_f5dc_, _f5eb_));
                                return true;
                            default:
                                return false;
                        }

                    }

                    /// <summary>
                    /// Searches the points of the shape that belong to the given target point.
                    /// Returns the one nearest to the given point.
                    /// </summary>
                    /// <param name="point">The point of the curser.</param>
                    /// <param name="target">The point that is projected onto the shape.</param>
                    /// <param name="pref">The reference point of the shape.</param>
                    /// <param name="rotation">Rotation of the plot.</param>
                    /// <param name="offsetX">Distance of the plotting area in x-direction from the top-left corner of the image.</param>
                    /// <param name="offsetY">Distance of the plotting area in y-direction from the top-left corner of the image.</param>
                    /// <param name="scaleX">Scale value in x-direction.</param>
                    /// <param name="scaleY">Scale value in y-direction.</param>
                    /// <param name="check_outside">Yields, whether the shape shoud also be checked, if it's outside of the plotting area.</param>
                    /// <param name="hit_point">Returns the found point nearest to the given point.</param>
                    /// <param name="hitPoints">Receives all found points.</param>
                    /// <param name="index">Index of the end point of the polyline segment.</param>
                    /// <param name="tolerance">Half of the largest distance a found point may have from the given point.</param>
                    /// <param name="options">Decides whether rotation, scale and offset are applied.</param>
                    /// <returns>Returns true, if one or more points of the shape were found.</returns>
                    public bool _f285f_(PointD point, PointD target, PointD pref, double rotation, double offsetX, double offsetY, double scaleX, double scaleY, bool check_outside, out PointD hit_point, List<PointD> hitPoints, int index, double tolerance, _c12f_ options)
                    {
                        // Local copies let the cursor be turned back below while point itself is
                        // still used later, in the curved branches, to measure distances.
                        double point_x = point.X;
                        double point_y = point.Y;
                        double pref_x = pref.X;
                        double pref_y = pref.Y;
                        // Each option flag switches one transform on, and when a flag is off the
                        // neutral value is used instead. With all three off, a shape point maps to
                        // pref plus its stored coordinate: x1 = 5 with pref.X = 100 gives 105,
                        // whatever scaleX or offsetX are.
                        double rot = options._f2897_ ? rotation : 0;
                        double sx = options._f2896_ ? scaleX : 1;
                        double sy = options._f2896_ ? scaleY : 1;
                        double dx = options._f2898_ ? offsetX : 0;
                        double dy = options._f2898_ ? offsetY : 0;
                        // Every branch maps the shape into image coordinates as pref + stored
                        // value × scale + offset and compares the result with target. Branches
                        // that find nothing break out to the shared exit at the end, which resets
                        // hit_point and returns false.
                        switch (type)
                        {
                            // Lines and polyline segments use the foot of the perpendicular from
                            // target onto the segment's line.
                            case _f27b7_.Line:
                            case _f27b7_._e15e_:
                                #region Code for lines
                                double x, y;
                                // A plot rotation counts only when rot times _f271d_ truncates to
                                // a nonzero integer, so very small angles are treated as none. The
                                // same test on _f27be_ guards every frame rotation further down.
                                if ((int)(rot * _f271d_) != 0)
                                {
                                    // With 1 as first argument FTObject._f26ca_ yields the x and
                                    // with 0 the y of the turned point. The cursor is taken
                                    // relative to pref plus offset, turned by -rot and shifted
                                    // back.
                                    x = FTObject._f26ca_(1, -rot, point_x - pref_x - dx, point_y - pref_y - dy) + pref_x + dx;
                                    y = FTObject._f26ca_(0, -rot, point_x - pref_x - dx, point_y - pref_y - dy) + pref_y + dy;
                                    point_x = x;
                                    point_y = y;
                                }
                                // For a polyline, index names the end vertex of the segment, so it
                                // must be at least 1 and below the array lengths. The segment's
                                // two ends are loaded into x1, y1, x2 and y2 so the line code can
                                // be shared.
                                if (type == _f27b7_._e15e_)
                                {
                                    x1 = _f27c3_[index - 1];
                                    y1 = _f27c4_[index - 1];
                                    x2 = _f27c3_[index];
                                    y2 = _f27c4_[index];
                                }
                                // The segment ends are expressed in image coordinates as pref plus
                                // stored coordinate times scale plus offset.
                                double calc_x = pref_x + x1 * sx + dx;
                                double calc_y = pref_y + y1 * sy + dy;
                                double calc_2_x = pref_x + x2 * sx + dx;
                                double calc_2_y = pref_y + y2 * sy + dy;
                                // hit_point2 copies target, so target itself is not changed in
                                // this branch.
                                PointD hit_point2 = new PointD(target.X, target.Y);
                                double hp_x = hit_point2.X;
                                double hp_y = hit_point2.Y;
                                // The borrowed fields are reset to zero once the image coordinates
                                // exist, so after the call a polyline's x1, y1, x2 and y2 are
                                // zero.
                                if (type == _f27b7_._e15e_)
                                {
                                    double zero = 0;
                                    x2 = y2 = x1 = y1 = zero;
                                }
                                double xs, ys;
                                // A vertical segment (equal x under _f2c54_) has no finite slope,
                                // so the foot lies straight across at target's y. A horizontal
                                // segment takes target's x instead. Both cases keep the general
                                // formula below from dividing by zero or by a zero slope.
                                if (FTCompare._f2c54_(calc_x, calc_2_x))
                                {
                                    xs = calc_x;
                                    ys = hp_y;
                                }
                                else if (FTCompare._f2c54_(calc_y, calc_2_y))
                                {
                                    xs = hp_x;
                                    ys = calc_y;
                                }
                                else
                                {
                                    // In the general case the segment's line is y = m·x + n and
                                    // the perpendicular through target is y = -x/m + b. Setting
                                    // them equal gives xs = (b - n)/(m + 1/m). For a segment (0,0)
                                    // to (2,2) and target (2,0): m = 1, n = 0 and b = 2, so xs = 1
                                    // and ys = 1.
                                    double m = (calc_2_y - calc_y) / (calc_2_x - calc_x);
                                    double n = calc_y - m * calc_x;
                                    double b = hp_y + 1 / m * hp_x;
                                    xs = (b - n) / (m + 1 / m);
                                    ys = n + m * xs;
                                }
                                // The foot counts only if it lies inside the bounding box of the
                                // two ends, that is, on the segment itself. No tolerance or cursor
                                // distance is checked for lines, and a hit adds exactly one point
                                // to hitPoints.
                                if (xs >= Math.Min(calc_x, calc_2_x) && xs <= Math.Max(calc_x, calc_2_x)
                                    && ys >= Math.Min(calc_y, calc_2_y) && ys <= Math.Max(calc_y, calc_2_y))
                                {
                                    hit_point = new PointD(xs, ys);
                                    hitPoints.Add(hit_point);
                                    return true;
                                }
                                #endregion
                                break;
                            // Rectangles, _e15f_ and texts test four candidates. Target is moved
                            // straight across onto the left and right edges, and straight up or
                            // down onto the top and bottom edges.
                            case _f27b7_.Rectangle:
                            case _f27b7_._e15f_:
                            case _f27b7_.Text:
                                #region Code for Rectangles and Texts
                                PointD hit_point2_ = new PointD(target.X, target.Y); // clone
                                double hp2_x = hit_point2_.X;
                                double hp2_y = hit_point2_.Y;
                                // The cursor is first turned back by −rot. With a rotated frame,
                                // both the cursor and the target are then turned back by −_f27be_
                                // about the anchor, so the edges can be treated as axis-aligned.
                                if ((int)(rot * _f271d_) != 0)
                                {
                                    x = FTObject._f26ca_(1, -rot, point_x - pref_x - dx, point_y - pref_y - dy) + pref_x + dx;
                                    y = FTObject._f26ca_(0, -rot, point_x - pref_x - dx, point_y - pref_y - dy) + pref_y + dy;
                                    point_x = x;
                                    point_y = y;
                                }
                                if ((int)(_f27be_ * _f271d_) != 0)
                                {
                                    // Both turns pivot on pref plus the unscaled anchor _f5dc_,
                                    // _f5eb_ plus offset, and target is turned with the same pivot
                                    // so that cursor and target share one frame.
                                    double tx = FTObject._f26ca_(1, -_f27be_, point_x - pref_x - _f5dc_ - dx, point_y - pref_y - _f5eb_ - dy) + pref_x + _f5dc_ + dx;
                                    double ty = FTObject._f26ca_(0, -_f27be_, point_x - pref_x - _f5dc_ - dx, point_y - pref_y - _f5eb_ - dy) + pref_y + _f5eb_ + dy;
                                    point_x = tx;
                                    point_y = ty;
                                    double tx2 = FTObject._f26ca_(1, -_f27be_, hp2_x - pref_x - _f5dc_ - dx, hp2_y - pref_y - _f5eb_ - dy) + pref_x + _f5dc_ + dx;
                                    double ty2 = FTObject._f26ca_(0, -_f27be_, hp2_x - pref_x - _f5dc_ - dx, hp2_y - pref_y - _f5eb_ - dy) + pref_y + _f5eb_ + dy;
                                    hp2_x = tx2;
                                    hp2_y = ty2;
                                }
                                // These are the box edges in image coordinates. x1_old and y1_old
                                // form the scaled corner, and x2_old and y2_old add the scaled
                                // width and height. calc_6 is the scaled anchor about which
                                // accepted points are turned back when the frame is rotated.
                                double x1_old = pref_x + x1 * sx + dx;
                                double y1_old = pref_y + y1 * sy + dy;
                                double x2_old = x1_old + w * sx;
                                double y2_old = y1_old + h * sy;
                                double calc_6_x = pref_x + _f5dc_ * sx + dx;
                                double calc_6_y = pref_y + _f5eb_ * sy + dy;
                                hit_point = new PointD();
                                double hp_xn = 0;
                                double hp_yn = 0;
                                // mindis starts at twice the tolerance, so a candidate becomes
                                // hit_point only if it is closer to the cursor than that. With
                                // tolerance 3, a candidate 6 or more away still goes into
                                // hitPoints but is never chosen.
                                double mindis = 2 * tolerance;
                                bool hit = false;

                                // This candidate sits on the left edge at target's height, and it
                                // is kept only while it stays within the box, so a target above or
                                // below the box gives no left-edge point. For example, a box
                                // spanning x 10..30 and y 0..10 with target (15, 5) yields (10,5),
                                // (30,5), (15,0) and (15,10), all inside.
                                double _xn = x1_old;
                                double _yn = hp2_y;
                                if (_xn >= Math.Min(x1_old, x2_old)
                                    && _xn <= Math.Max(x1_old, x2_old)
                                    && _yn >= Math.Min(y1_old, y2_old)
                                    && _yn <= Math.Max(y1_old, y2_old))
                                {
                                    // Points handed to hitPoints are turned back by +_f27be_ about
                                    // calc_6 so that they lie on the drawn, rotated frame. The
                                    // distance test that follows still uses the unturned point and
                                    // the unturned cursor, which share one frame.
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, _xn - calc_6_x, _yn - calc_6_y);
                                        double ty = FTObject._f26ca_(0, _f27be_, _xn - calc_6_x, _yn - calc_6_y);
                                        hitPoints.Add(new PointD(tx + calc_6_x, ty + calc_6_y));
                                    }
                                    else hitPoints.Add(new PointD(_xn, _yn));
                                    // The value from FTCompare._f2fec_ is treated as the distance
                                    // and compared with mindis. Only a strictly smaller value
                                    // replaces the best so far, so when two distances tie the
                                    // earlier edge wins.
                                    double d = FTCompare._f2fec_(new PointD(point_x, point_y), new PointD(_xn, _yn));
                                    if (d < mindis)
                                    {
                                        hp_xn = _xn;
                                        hp_yn = _yn;
                                        mindis = d;
                                        hit = true;
                                    }
                                }
                                // This is the right-edge candidate at target's height, tested and
                                // recorded the same way as the left edge.
                                _xn = x2_old;
                                _yn = hp2_y;
                                if (_xn >= Math.Min(x1_old, x2_old)
                                    && _xn <= Math.Max(x1_old, x2_old)
                                    && _yn >= Math.Min(y1_old, y2_old)
                                    && _yn <= Math.Max(y1_old, y2_old))
                                {
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, _xn - calc_6_x, _yn - calc_6_y);
                                        double ty = FTObject._f26ca_(0, _f27be_, _xn - calc_6_x, _yn - calc_6_y);
                                        hitPoints.Add(new PointD(tx + calc_6_x, ty + calc_6_y));
                                    }
                                    else hitPoints.Add(new PointD(_xn, _yn));
                                    double d = FTCompare._f2fec_(new PointD(point_x, point_y), new PointD(_xn, _yn));
                                    if (d < mindis)
                                    {
                                        hp_xn = _xn;
                                        hp_yn = _yn;
                                        mindis = d;
                                        hit = true;
                                    }
                                }
                                // This is the top or bottom edge at y1_old, taking target's x.
                                _xn = hp2_x;
                                _yn = y1_old;
                                if (_xn >= Math.Min(x1_old, x2_old)
                                    && _xn <= Math.Max(x1_old, x2_old)
                                    && _yn >= Math.Min(y1_old, y2_old)
                                    && _yn <= Math.Max(y1_old, y2_old))
                                {
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, _xn - calc_6_x, _yn - calc_6_y);
                                        double ty = FTObject._f26ca_(0, _f27be_, _xn - calc_6_x, _yn - calc_6_y);
                                        hitPoints.Add(new PointD(tx + calc_6_x, ty + calc_6_y));
                                    }
                                    else hitPoints.Add(new PointD(_xn, _yn));
                                    double d = FTCompare._f2fec_(new PointD(point_x, point_y), new PointD(_xn, _yn));
                                    if (d < mindis)
                                    {
                                        hp_xn = _xn;
                                        hp_yn = _yn;
                                        mindis = d;
                                        hit = true;
                                    }
                                }
                                // This is the opposite horizontal edge at y2_old, again taking
                                // target's x.
                                _xn = hp2_x;
                                _yn = y2_old;
                                if (_xn >= Math.Min(x1_old, x2_old)
                                    && _xn <= Math.Max(x1_old, x2_old)
                                    && _yn >= Math.Min(y1_old, y2_old)
                                    && _yn <= Math.Max(y1_old, y2_old))
                                {
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, _xn - calc_6_x, _yn - calc_6_y);
                                        double ty = FTObject._f26ca_(0, _f27be_, _xn - calc_6_x, _yn - calc_6_y);
                                        hitPoints.Add(new PointD(tx + calc_6_x, ty + calc_6_y));
                                    }
                                    else hitPoints.Add(new PointD(_xn, _yn));
                                    double d = FTCompare._f2fec_(new PointD(point_x, point_y), new PointD(_xn, _yn));
                                    if (d < mindis)
                                    {
                                        hp_xn = _xn;
                                        hp_yn = _yn;
                                        mindis = d;
                                        hit = true;
                                    }
                                }
                                // Only the nearest accepted candidate becomes hit_point, turned
                                // back onto the rotated frame the same way as the entries in
                                // hitPoints.
                                if (hit)
                                {
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, hp_xn - calc_6_x, hp_yn - calc_6_y);
                                        double ty = FTObject._f26ca_(0, _f27be_, hp_xn - calc_6_x, hp_yn - calc_6_y);
                                        hit_point = new PointD(tx + calc_6_x, ty + calc_6_y);
                                    }
                                    else hit_point = new PointD(hp_xn, hp_yn);
                                    return true;
                                }
                                #endregion
                                break;
                            // Circles and arcs try the axis points first, then the two points
                            // along the line through the centre and target. Each candidate counts
                            // only when _f2841_ returns true and reports the candidate itself back
                            // as hit_point under _f2c54_.
                            case _f27b7_.Circle:
                            case _f27b7_.Arc:
                                #region Code for circles and arcs
                                if ((int)(rot * _f271d_) != 0)
                                {
                                    x = FTObject._f26ca_(1, -rot, point_x - pref_x - dx, point_y - pref_y - dy) + pref_x + dx;
                                    y = FTObject._f26ca_(0, -rot, point_x - pref_x - dx, point_y - pref_y - dy) + pref_y + dy;
                                    point_x = x;
                                    point_y = y;
                                }
                                // These are the centre and radii in image coordinates. dif is
                                // target relative to the centre, and its components select which
                                // of the cases below run.
                                double xkreis = pref_x + x1 * sx + dx;
                                double ykreis = pref_y + y1 * sy + dy;
                                double rx = r1 * sx;
                                double ry = _f27b0_ * sy;

                                PointD dif = new PointD(target.X - xkreis, target.Y - ykreis);

                                double difx = dif.X;
                                double dify = dif.Y;
                                double mindis_ = 2 * tolerance;
                                PointD hp;
                                hp = new PointD();
                                bool hit_ = false;//hit found flag
                                double ox, oy;
                                // When target lies straight above or below the centre, the top and
                                // bottom points (0, ±ry) are tried, the one on the cursor's side
                                // first. Both go through the same acceptance test and
                                // nearest-distance test.
                                if (FTCompare._f2c54_(difx, 0f))
                                {
                                    ox = 0;
                                    oy = point_y < ykreis ? -ry : ry;

                                    PointD hptemp = new PointD(ox + xkreis, oy + ykreis);
                                    bool ishit_;
                                    int index_;
                                    // _f2841_ overwrites hit_point on every call. Its final value
                                    // is set from hp or reset at the shared exit.
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        // The distance is measured from the original point
                                        // argument, not from the turned point_x and point_y.
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis_)
                                        {
                                            mindis_ = dis;
                                            hp = hptemp;
                                            hit_ = true;
                                        }
                                    }
                                    hptemp = new PointD(ox + xkreis, -oy + ykreis);
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis_)
                                        {
                                            mindis_ = dis;
                                            hp = hptemp;
                                            hit_ = true;
                                        }
                                    }
                                }
                                // When target is level with the centre, the left and right points
                                // (±rx, 0) are tried. If target is the centre itself, both this
                                // case and the previous one run, giving up to four candidates.
                                if (FTCompare._f2c54_(dify, 0f))
                                {
                                    ox = point_x < xkreis ? -rx : rx;
                                    oy = 0;

                                    PointD hptemp = new PointD(ox + xkreis, oy + ykreis);
                                    bool ishit_;
                                    int index_;
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis_)
                                        {
                                            mindis_ = dis;
                                            hp = hptemp;
                                            hit_ = true;
                                        }
                                    }
                                    hptemp = new PointD(-ox + xkreis, oy + ykreis);
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis_)
                                        {
                                            mindis_ = dis;
                                            hp = hptemp;
                                            hit_ = true;
                                        }
                                    }
                                }

                                // An axis hit ends the search. The direction case below runs only
                                // when target is off both axes through the centre.
                                if (hit_)
                                {
                                    hit_point = hp;
                                    return true;
                                }

                                // For direction t = dify/difx, the two expressions reduce to ox =
                                // |rx|/√(1+t²) and oy = t·|rx|/√(1+t²), the point at distance |rx|
                                // from the centre along target's direction. For example, rx = 5
                                // and dif = (3, 4) give t = 4/3 and √(1+t²) = 5/3, so (ox, oy) =
                                // (3, 4). Only rx enters, so ry plays no part here.
                                if (!FTCompare._f2c54_(difx, 0f) && !FTCompare._f2c54_(dify, 0f))
                                {
                                    double t = dify / difx;
                                    ox = 1 / (1 + t * t) * Math.Sqrt(rx * rx * (1 + t * t));
                                    oy = t / (1 + t * t) * Math.Sqrt(rx * rx * (1 + t * t));
                                    // The sign is chosen from the cursor's side of the centre, and
                                    // the opposite point through the centre is tried next.
                                    // Together they cover both crossings of the line through
                                    // centre and target.
                                    if (point_x < xkreis)
                                    {
                                        ox = -ox;
                                        oy = -oy;
                                    }
                                    PointD hptemp = new PointD(ox + xkreis, oy + ykreis);
                                    bool ishit_;
                                    int index_;
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis_)
                                        {
                                            mindis_ = dis;
                                            hp = hptemp;
                                            hit_ = true;
                                        }
                                    }
                                    hptemp = new PointD(-ox + xkreis, -oy + ykreis);
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis_)
                                        {
                                            mindis_ = dis;
                                            hp = hptemp;
                                            hit_ = true;
                                        }
                                    }
                                    if (hit_)
                                    {
                                        hit_point = hp;
                                        return true;
                                    }
                                }

                                #endregion
                                break;
                            // Ellipses and _e160_ look for the feet of normals, meaning points on
                            // the outline whose normal line passes through target. The two axis
                            // cases are handled directly, and the general case solves a
                            // degree-four equation.
                            case _f27b7_.Ellipse:
                            case _f27b7_._e160_:
                                #region Code for Ellipses & EllipticalArcs
                                if ((int)(rot * _f271d_) != 0)
                                {
                                    x = FTObject._f26ca_(1, -rot, point_x - pref_x - dx, point_y - pref_y - dy) + pref_x + dx;
                                    y = FTObject._f26ca_(0, -rot, point_x - pref_x - dx, point_y - pref_y - dy) + pref_y + dy;
                                    point_x = x;
                                    point_y = y;
                                }
                                // A rotated ellipse is handled in its own unrotated frame. Cursor
                                // and target are turned back by -_f27be_ about pref + x1 + offset,
                                // and every candidate is turned forward again before it is
                                // checked, so the stored points match the drawn outline.
                                if ((int)(_f27be_ * _f271d_) != 0)
                                {
                                    double tx = FTObject._f26ca_(1, -_f27be_, point_x - pref_x - x1 - dx, point_y - pref_y - y1 - dy) + pref_x + x1 + dx;
                                    double ty = FTObject._f26ca_(0, -_f27be_, point_x - pref_x - x1 - dx, point_y - pref_y - y1 - dy) + pref_y + y1 + dy;
                                    point_x = tx; point_y = ty;
                                    double tx2 = FTObject._f26ca_(1, -_f27be_, target.X - pref_x - x1 - dx, target.Y - pref_y - y1 - dy) + pref_x + x1 + dx;
                                    double ty2 = FTObject._f26ca_(0, -_f27be_, target.X - pref_x - x1 - dx, target.Y - pref_y - y1 - dy) + pref_y + y1 + dy;
                                    target.X = tx2; target.Y = ty2;
                                }
                                double xkreis_ = pref_x + x1 * sx + dx;
                                double ykreis_ = pref_y + y1 * sy + dy;
                                double rx_ = r1 * sx;
                                double ry_ = _f27b0_ * sy;

                                PointD dif_ = new PointD(target.X - xkreis_, target.Y - ykreis_);

                                double difx_ = dif_.X;
                                double dify_ = dif_.Y;
                                double mindis__ = 2 * tolerance;
                                PointD hp_;
                                hp_ = new PointD();
                                bool hit__ = false;
                                // When target is on the ellipse's vertical axis, the candidates
                                // are the ends of that axis, (0, -ry_) then (0, ry_). Each is
                                // turned by _f27be_ into the drawn frame before the centre is
                                // added.
                                if (FTCompare._f2c54_(difx_, 0f))
                                {
                                    double ex = 0;
                                    double ey = -ry_;
                                    double ey2 = ry_;
                                    double _xs = ex;
                                    double _ys = ey;
                                    double _xs2 = ex;
                                    double _ys2 = ey2;
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, _xs, _ys);
                                        double ty = FTObject._f26ca_(0, _f27be_, _xs, _ys);
                                        _xs = tx; _ys = ty;
                                    }
                                    PointD hptemp = new PointD(_xs + xkreis_, _ys + ykreis_);
                                    bool ishit_;
                                    int index_;
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis__)
                                        {
                                            mindis__ = dis;
                                            hp_ = hptemp;
                                            hit__ = true;
                                        }
                                    }
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, _xs2, _ys2);
                                        double ty = FTObject._f26ca_(0, _f27be_, _xs2, _ys2);
                                        _xs2 = tx; _ys2 = ty;
                                    }
                                    hptemp = new PointD(_xs2 + xkreis_, _ys2 + ykreis_);
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis__)
                                        {
                                            mindis__ = dis;
                                            hp_ = hptemp;
                                            hit__ = true;
                                        }
                                    }
                                }
                                // When target is on the horizontal axis, the candidates are (-rx_,
                                // 0) then (rx_, 0), turned and checked the same way.
                                if (FTCompare._f2c54_(dify_, 0f))
                                {
                                    double ex = -rx_;
                                    double ex2 = rx_;
                                    double ey = 0;
                                    double _xs = ex;
                                    double _ys = ey;
                                    double _xs2 = ex2;
                                    double _ys2 = ey;
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, _xs, _ys);
                                        double ty = FTObject._f26ca_(0, _f27be_, _xs, _ys);
                                        _xs = tx; _ys = ty;
                                    }
                                    PointD hptemp = new PointD(_xs + xkreis_, _ys + ykreis_);
                                    bool ishit_;
                                    int index_;
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis__)
                                        {
                                            mindis__ = dis;
                                            hp_ = hptemp;
                                            hit__ = true;
                                        }
                                    }
                                    if ((int)(_f27be_ * _f271d_) != 0)
                                    {
                                        double tx = FTObject._f26ca_(1, _f27be_, _xs2, _ys2);
                                        double ty = FTObject._f26ca_(0, _f27be_, _xs2, _ys2);
                                        _xs2 = tx; _ys2 = ty;
                                    }
                                    hptemp = new PointD(_xs2 + xkreis_, _ys2 + ykreis_);
                                    if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                        out hit_point, out ishit_, out index_, tolerance, options)
                                        && FTCompare._f2c54_(hit_point, hptemp))
                                    {
                                        hitPoints.Add(hptemp);
                                        double dis = FTCompare._f2fec_(point, hptemp);
                                        if (dis < mindis__)
                                        {
                                            mindis__ = dis;
                                            hp_ = hptemp;
                                            hit__ = true;
                                        }
                                    }
                                }

                                // As with circles, an axis hit ends the search and the quartic
                                // below is not solved.
                                if (hit__)
                                {
                                    hit_point = hp_;
                                    return true;
                                }
                                // For a point (x, y) on the ellipse, the normal passes through
                                // target when dify = y·(1 + rx²(difx − x)/(ry²·x)). Eliminating y
                                // with the ellipse equation gives a quartic in u = x/rx_. p2
                                // further down recovers y from each root.
                                if (!FTCompare._f2c54_(difx_, 0f) && !FTCompare._f2c54_(dify_, 0f))
                                {
                                    int soln = 0;
                                    double[] xn = new double[4];
                                    // dr starts at -2·rx_ and then holds the last accepted root,
                                    // so a root equal to dr is skipped. xn keeps every accepted
                                    // root, which lets any later repeat be dropped as well.
                                    double dr = (-2) * rx_;
                                    int num = 4;
                                    double[] returnvalue = new double[4];
                                    double[] yvalues = new double[4];
                                    try
                                    {
                                        double[] Coeff_num;
                                        // From the constant term upward, these are the
                                        // coefficients of (u² − 1)·(rx_·difx_ + (ry_² − rx_²)·u)²
                                        // + dify_²·ry_²·u² = 0. For example, the constant is
                                        // −rx_²·difx_² and the u⁴ term is (ry_² − rx_²)².
                                        Coeff_num = new double[]{-rx_ * rx_ * difx_ * difx_,
                                        2 * difx_ * rx_ * rx_ * rx_ - 2 * ry_ * ry_ * difx_ * rx_,
                                        2 * ry_ * ry_ * rx_ * rx_ - rx_ * rx_ * rx_ * rx_ + dify_ * dify_ * ry_ * ry_ + rx_ * rx_ * difx_ * difx_ - ry_ * ry_ * ry_ * ry_,
                                        -2 * difx_ * rx_ * rx_ * rx_ + 2 * ry_ * ry_ * difx_ * rx_,
                                        ry_ * ry_ * ry_ * ry_ - 2 * ry_ * ry_ * rx_ * rx_ + rx_ * rx_ * rx_ * rx_};
                                        // _c1b1_._f30f9_ is given the degree num and fills
                                        // returnvalue and yvalues. Any exception from it ends the
                                        // test with a default hit_point and false.
                                        _c1b1_._f30f9_(num, Coeff_num, ref returnvalue, ref yvalues);
                                    }
                                    catch
                                    {
                                        hit_point = new PointD();
                                        return false;
                                    }
                                    // Only entries whose yvalues slot matches zero under _f2c54_
                                    // are used. Each is multiplied by rx_ to give an x offset from
                                    // the centre.
                                    for (int j = 0; j < 4; j++)
                                    {
                                        if (FTCompare._f2c54_(yvalues[j], 0f))
                                        {
                                            double root = rx_ * returnvalue[j];
                                            // A root equal to the previous accepted root is
                                            // skipped here without further checks.
                                            if (!FTCompare._f2c54_(dr, root))
                                            {
                                                bool known = false;
                                                for (int k = 0; k < soln; k++)
                                                    if (FTCompare._f2c54_(root, xn[k]))
                                                    {
                                                        known = true;
                                                        break;
                                                    }
                                                if (known)
                                                    continue;
                                                dr = root;
                                                xn[soln++] = root;
                                                // p2 is the y that puts the normal at (root, p2)
                                                // through target. For example, rx_ = ry_ = 5 with
                                                // target (3, 4) makes the middle term zero for root
                                                // 3, so p2 = dify_ = 4, and (3, 4) lies on the
                                                // outline.
                                                double p2 = dify_ / (1 + (rx_ * rx_ * (difx_ - root)) / (ry_ * ry_ * root));
                                                double l = root;
                                                double n = p2;
                                                if ((int)(_f27be_ * _f271d_) != 0)
                                                {
                                                    double tx = FTObject._f26ca_(1, _f27be_, l, n);
                                                    double ty = FTObject._f26ca_(0, _f27be_, l, n);
                                                    l = tx; n = ty;
                                                }
                                                PointD hptemp = new PointD(l + xkreis_, n + ykreis_);
                                                bool ishit_;
                                                int index_;
                                                if (_f2841_(hptemp, pref, rotation, offsetX, offsetY, scaleX, scaleY, check_outside,
                                                    out hit_point, out ishit_, out index_, tolerance, options)
                                                    && FTCompare._f2c54_(hit_point, hptemp))
                                                {
                                                    hitPoints.Add(hptemp);
                                                    double dis = FTCompare._f2fec_(point, hptemp);
                                                    if (dis < mindis__)
                                                    {
                                                        mindis__ = dis;
                                                        hp_ = hptemp;
                                                        hit__ = true;
                                                    }
                                                }
                                                // xn has four slots, so the loop stops once four
                                                // distinct roots have been used.
                                                if (soln >= 4)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (hit__)
                                    {
                                        hit_point = hp_;
                                        return true;
                                    }
                                }
                                #endregion
                                break;
                        }
                        // This is the shared failure exit. hit_point is reset to a default PointD,
                        // which also discards any value _f2841_ left in it.
                        hit_point = new PointD();
                        return false;
                    }
                    /// <summary>
                    /// Rotates a shape around the reference point with a given rotation.
                    /// </summary>
                    /// <param name="angle">Rotation angle</param>
                    /// <returns>Returns true.</returns>
                    public bool _f2868_(double angle)
                    {
                        // Curved shapes turn their centre x1, y1 about the origin of the stored
                        // coordinates. The radii stay as they are, and the angle goes into the
                        // start and end angles or into the ellipse rotation.
                        if (type == _f27b7_.Circle
                            || type == _f27b7_.Arc
                            || type == _f27b7_.Ellipse
                            || type == _f27b7_._e160_)
                        {
                            double tx = FTObject._f26ca_(1, angle, x1, y1);
                            double ty = FTObject._f26ca_(0, angle, x1, y1);

                            // The else pairs with the radius check, not with the type check. Equal
                            // radii produce a circle call, and unequal ones produce an ellipse
                            // call carrying _f27be_ + angle.
                            if (type == _f27b7_.Circle || type == _f27b7_.Ellipse)
                                if (FTCompare._f2c54_(r1, _f27b0_))
                                    _f27cb_(new PointD(tx, ty), r1, thickness, _f2503_, _f20c7_,
                                        style, true);
                                else
                                {
                                    // Only sums of 360 or more are wrapped, so 300 + 90 = 390
                                    // becomes 30, while a negative sum is passed on unchanged.
                                    double angle2 = _f27be_ + angle;
                                    for (; angle2 >= 360; angle2 -= 360) { }
                                    _f27cc_(new PointD(tx, ty),
                                        r1, _f27b0_, angle2,
                                        thickness, _f2503_, _f20c7_,
                                        style, true);
                                }
                            // Arcs with equal radii shift both the start _f21bf_ and end by the
                            // angle. Elliptical arcs keep start and end and add the angle to
                            // _f27be_ instead.
                            if (type == _f27b7_.Arc || type == _f27b7_._e160_)
                                if (FTCompare._f2c54_(r1, _f27b0_))
                                {
                                    double angle2 = _f21bf_ + angle,
                                        angle3 = end + angle;
                                    while (angle2 >= 360) angle2 -= 360;
                                    while (angle3 >= 360) angle3 -= 360;
                                    _f27cd_(new PointD(tx, ty), r1,
                                        angle2, angle3,
                                        thickness, _f2503_, _f20c7_,
                                        style, _f2675_, _f2676_, true);
                                }
                                else
                                {
                                    double angle2 = _f27be_ + angle;
                                    for (; angle2 >= 360; angle2 -= 360) { }
                                    _f27ce_(new PointD(tx, ty), r1, _f27b0_,
                                        _f21bf_, end, angle2,
                                        thickness, _f2503_, _f20c7_,
                                        style, _f2675_, _f2676_, true);
                                }
                        }
                        // A marker only moves its anchor and keeps its color and comment.
                        if (type == _f27b7_.Marker)
                        {
                            double tx = FTObject._f26ca_(1, angle, x1, y1);
                            double ty = FTObject._f26ca_(0, angle, x1, y1);
                            _f27cf_(new PointD(tx, ty), color, comment);
                        }
                        if (type == _f27b7_.Line)
                        {
                            double tx = FTObject._f26ca_(1, angle, x1, y1);
                            double ty = FTObject._f26ca_(0, angle, x1, y1);
                            double tx2 = FTObject._f26ca_(1, angle, x2, y2);
                            double ty2 = FTObject._f26ca_(0, angle, x2, y2);

                            AddLine(new PointD(tx, ty), new PointD(tx2, ty2),
                                thickness, _f2503_,
                                style, _f2675_, _f2676_);
                        }
                        // Every polyline vertex is turned, and the whole array goes to _f27c8_
                        // with the existing caps.
                        if (type == _f27b7_._e15e_)
                        {
                            int length = _f27c3_.Length;
                            PointD[] pts = new PointD[length];
                            for (int i = 0; i < length; i++)
                            {
                                double t = _f27c3_[i]; double t2 = _f27c4_[i];
                                pts[i].X = FTObject._f26ca_(1, angle, t, t2);
                                pts[i].Y = FTObject._f26ca_(0, angle, t, t2);
                            }
                            _f27c8_(pts, thickness, _f2503_,
                                _f20c7_, style, _f2675_, _f2676_);
                        }
                        // The rectangle is built from its corners x1, y1, x2 and y2 into a closed
                        // five-point outline whose last point repeats the first. It is passed to
                        // the same _f27c8_ call used for polylines, with no caps, and w and h are
                        // not read here.
                        if (type == _f27b7_.Rectangle)
                        {
                            PointD[] circum = new PointD[5];
                            circum[0].X = FTObject._f26ca_(1, angle, x1, y1);
                            circum[0].Y = FTObject._f26ca_(0, angle, x1, y1);
                            circum[1].X = FTObject._f26ca_(1, angle, x1, y2);
                            circum[1].Y = FTObject._f26ca_(0, angle, x1, y2);
                            circum[2].X = FTObject._f26ca_(1, angle, x2, y2);
                            circum[2].Y = FTObject._f26ca_(0, angle, x2, y2);
                            circum[3].X = FTObject._f26ca_(1, angle, x2, y1);
                            circum[3].Y = FTObject._f26ca_(0, angle, x2, y1);
                            circum[4].X = circum[0].X;
                            circum[4].Y = circum[0].Y;

                            _f27c8_(circum, thickness, _f2503_, _f20c7_,
                                style, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                        }
                        // Text turns its anchor _f5dc_, _f5eb_ and adds the angle to _f27be_,
                        // wrapping sums of 360 or more, before the AddText call.
                        if (type == _f27b7_.Text)
                        {
                            double t = _f5dc_;
                            double t2 = _f5eb_;
                            double px = FTObject._f26ca_(1, angle, t, t2);
                            double py = FTObject._f26ca_(0, angle, t, t2);
                            double angle2 = _f27be_ + angle;
                            for (; angle2 >= 360; angle2 -= 360) { }
                            AddText(new PointD(px, py),
                                font_name, _fae0_, _f97_, _f278c_, _f278d_, angle2, _f279e_, _f27c2_, _f2503_, _f20c7_,
                                _f2230_, _fac6_);
                        }
                        // The result is true in every case, including types that have no branch
                        // above, such as _e15f_.
                        return true;
                    }
                }
            }
        }
    }
}
