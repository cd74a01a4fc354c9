/*
 * Finds points on an element's elliptical outline for a given angle, and tests whether a line
 * segment meets a graphics element placed on a sheet. _f2827_ and _f2830_ give a point relative to
 * the element centre from the radii r1 and _f27b0_ and a scale. _f2831_ maps the element onto the
 * sheet through the placement point, scale and offset, each switched by an options flag. It does
 * not rotate the element. It turns the test segment backwards through the component rotation and
 * the element tilt _f27be_, then compares it against the unrotated shape. For circle and ellipse
 * types, crossings found that way are turned forward again and passed to _f2841_, and for the
 * _e15e_ type the struct's x1, y1, x2, y2 fields are overwritten during the walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
namespace GalriVia
{
    public partial class FTComponent : FTObject, System.Collections.IEnumerable
    {

        #region COMPONENT_GRAPHICS
        public partial class ComponentGraphics
        {
            public partial class _c12c_
            {

                #region COMPONENT_GRAPHICS_STRUCTURE
                public partial struct _s23_
                {
                    #region TRUE_LOCATION
                    /// <summary>
                    /// position of element on sheet, given the placement point
                    /// </summary>
                    /// <param name="angle">rotation</param>
                    public PointD _f2827_(double angle, double scaleX, double scaleY) { return _f2827_(angle, scaleX, scaleY, true); }
                    /// <summary>
                    /// Returns where a ray from the centre at the given angle in degrees meets the
                    /// ellipse with semi-axes r1*scaleX and _f27b0_*scaleY. The result is relative
                    /// to the centre, and the y it returns runs opposite to the sine of the angle.
                    /// When consider_axis_rot is true, the result is then turned by the tilt
                    /// _f27be_.
                    /// </summary>
                    public PointD _f2827_(double angle, double scaleX, double scaleY, bool consider_axis_rot)
                    {
                        // These radii keep the sign of the scale, so in the four axis branches a
                        // negative scaleX or scaleY mirrors the returned point directly.
                        double radiusX = r1 * scaleX;
                        double radiusY = _f27b0_ * scaleY;
                        // The general formula works on magnitudes only; the mirroring from a
                        // negative scale is put back after it from the signs of scaleX and scaleY.
                        double absRadiusX = Math.Abs(radiusX);
                        double absRadiusY = Math.Abs(radiusY);
                        double pointX;
                        double pointY;
                        // The four axis angles, as judged by FTCompare._f2c54_, get exact values
                        // because tan is unbounded at 90 and 270. Every other value, including
                        // ones outside 0..360, takes the general branch.
                        if (FTCompare._f2c54_(angle, 0.0f))
                        {
                            pointX = radiusX;
                            pointY = 0;
                        }
                        else
                            if (FTCompare._f2c54_(angle, 90.0f))
                        {
                            // At 90 the point sits at -radiusY and at 270 at +radiusY, which
                            // matches the negated tangent used for the slope below.
                            pointX = 0;
                            pointY = -radiusY;
                        }
                        else
                                if (FTCompare._f2c54_(angle, 180.0f))
                        {
                            pointX = -radiusX;
                            pointY = 0;
                        }
                        else
                                    if (FTCompare._f2c54_(angle, 270.0f))
                        {
                            pointX = 0;
                            pointY = radiusY;
                        }
                        else
                        {
                            // The line y = slope*x meets x²/a² + y²/b² = 1 at x = a·b/√(b² +
                            // a²·slope²) and y = slope·x. The code writes this as a·b/D·√D with D
                            // = b² + a²·slope². Example: a=2, b=1, angle 45 gives slope -1 and
                            // D=5, so x ≈ 0.894 and y ≈ -0.894.
                            double slope = -Math.Tan(angle * Math.PI / 180.0);
                            pointX = absRadiusX * absRadiusY / (absRadiusY * absRadiusY + absRadiusX * absRadiusX * slope * slope) * Math.Sqrt(absRadiusX * absRadiusX * slope * slope + absRadiusY * absRadiusY);
                            pointY = absRadiusX * absRadiusY * slope / (absRadiusY * absRadiusY + absRadiusX * absRadiusX * slope * slope) * Math.Sqrt(absRadiusX * absRadiusX * slope * slope + absRadiusY * absRadiusY);
                            // The root always yields a positive x, so the quadrant is lost through
                            // tan and is restored here. Example: at 135 the slope is 1, which
                            // gives (0.894, 0.894) before the flip and (-0.894, -0.894) after it,
                            // on the same side as cos 135 and -sin 135.
                            if ((angle > 90) && (angle < 270))
                            {
                                pointX = -pointX;
                                pointY = -pointY;
                            }
                            // A negative scale flips its coordinate here, since the formula above
                            // used the absolute radii.
                            if (scaleX < 0) pointX = -pointX;
                            if (scaleY < 0) pointY = -pointY;
                        }
                        // The tilt is applied about the centre only when asked for and when
                        // _f27be_ does not compare equal to 0. FTObject._f26ca_ is called with 1
                        // for the new x and 0 for the new y.
                        if (consider_axis_rot && !FTCompare._f2c54_(_f27be_, 0.0f))
                        {
                            // Both new coordinates must be computed from the old pair before
                            // either is stored; writing pointX first would feed the turned x into
                            // the y calculation.
                            double new_x = FTObject._f26ca_(1, _f27be_, pointX, pointY);
                            double new_y = FTObject._f26ca_(0, _f27be_, pointX, pointY);
                            pointX = new_x;
                            pointY = new_y;
                        }
                        return new PointD(pointX, pointY);
                    }
                    /// <summary>
                    /// position of element on sheet, given the placement point
                    /// </summary>
                    /// <param name="angle">rotation</param>
                    public PointD _f2830_(double angle, double scaleX, double scaleY)
                    {
                        // Returns the parametric point (cos·radiusX, -sin·radiusY) rather than the
                        // ray crossing that _f2827_ finds, and it applies no tilt. Example with
                        // a=2, b=1, angle 45: this gives (1.414, -0.707), while _f2827_ gives
                        // (0.894, -0.894). Signed radii mean a negative scale mirrors the result
                        // directly.
                        double radiusX = r1 * scaleX;
                        double radiusY = _f27b0_ * scaleY;
                        double rx_predeform;
                        double ry_predeform;
                        // At the axis angles the exact values avoid rounding in cos and sin, such
                        // as cos 90° coming out as about 6e-17 instead of 0.
                        if (FTCompare._f2c54_(angle, 0.0f))
                        {
                            rx_predeform = radiusX;
                            ry_predeform = 0;
                        }
                        else
                            if (FTCompare._f2c54_(angle, 90.0f))
                        {
                            rx_predeform = 0;
                            ry_predeform = -radiusY;
                        }
                        else
                                if (FTCompare._f2c54_(angle, 180.0f))
                        {
                            rx_predeform = -radiusX;
                            ry_predeform = 0;
                        }
                        else
                                    if (FTCompare._f2c54_(angle, 270.0f))
                        {
                            rx_predeform = 0;
                            ry_predeform = radiusY;
                        }
                        else
                        {
                            // The y is negated, as in _f2827_, so both methods agree at the four
                            // axis angles.
                            rx_predeform = Math.Cos(angle * Math.PI / 180.0) * radiusX;
                            ry_predeform = -Math.Sin(angle * Math.PI / 180.0) * radiusY;
                        }
                        // The point is relative to the element centre; the caller adds the
                        // placement point.
                        return new PointD(rx_predeform, ry_predeform);
                    }
                    #endregion

                    #region HITTIN'_BOXES



                    /// <summary>
                    /// finds whether it's near... what it's near, and at what index (for polygons)
                    /// </summary>
                    public bool _f2831_(_s17_ line, PointD pref, double rotation,
                       double offsetX, double offsetY, double scaleX, double scaleY,
                       out PointD hit_point, out int index, bool allow_line_crossing,
                       int max_allowed_poly_intersections, double tolerance, _c12f_ options)
                    {
                        #region LOCAL_DEFINES
                        // These are working copies of the test segment's ends; the rotation steps
                        // below overwrite these locals and leave the line argument as it was.
                        double x = line.p1.X, y = line.p1.Y, x2 = line.p2.X, y2 = line.p2.Y;
                        double refX = pref.X, refY = pref.Y;
                        // The index is set first so that every return path has a value. Cases that
                        // never touch it return 0.
                        index = 0;
                        #endregion

                        #region TRANSLATE_IN
                        //translate estimating coordinates into 'relative with respect to placement point'
                        #region CHANGE_SCALE
                        double rot = (options._f2897_) ? rotation : 0;
                        // Each transform is used only when its options flag is set: _f2897_ for
                        // rotation, _f2896_ for scale and _f2898_ for offset. Otherwise the
                        // identity value applies, so with _f2896_ clear a scaleX of 3 acts as 1.
                        double scale_x = options._f2896_ ? scaleX : 1;
                        double scale_y = options._f2896_ ? scaleY : 1;
                        double shift_x = options._f2898_ ? offsetX : 0;
                        double shift_y = options._f2898_ ? offsetY : 0;
                        #endregion
                        #region DEFINE_POINT_BY_TYPE


                        //graphics element position, and in CartesianC coordinates( +y up), with
                        //placement point as 0,0

                        double s_element_x = refX + x1 * scale_x + shift_x;
                        // The element point on the sheet is the placement point plus the scaled
                        // x1, y1 plus the shift. Example: refX=100, x1=10, scale_x=2 and shift_x=5
                        // give 125.
                        double s_element_y = refY + y1 * scale_y + shift_y;
                        #endregion
                        #endregion
                        // A default hit point gives the out parameter a value on every early false
                        // return.
                        hit_point = new PointD();

                        // Dispatches on the element type; any type without a case here falls
                        // through to the reset and false at the end.
                        switch (type)
                        {

                            #region CASE_MARKER
                            case _f27b7_.Marker:
                                {
                                    #region ROTATE
                                    // The test segment is turned back by the component rotation
                                    // about the shifted placement point, so it can be compared
                                    // with the unrotated element. The cast truncates
                                    // rot·FTObject._f271d_, so a rotation whose product is below 1
                                    // in magnitude counts as none.
                                    if ((int)(rot * FTObject._f271d_) != 0)
                                    {
                                        //reverse transformation 
                                        double nx = FTObject._f26ca_(1, -rot, x - refX - shift_x,
                                           y - refY - shift_y) + refX + shift_x;
                                        double ny = FTObject._f26ca_(0, -rot, x - refX - shift_x,
                                           y - refY - shift_y) + refY + shift_y;

                                        double nx2 = FTObject._f26ca_(1, -rot, x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refX + shift_x;
                                        double ny2 = FTObject._f26ca_(0, -rot, x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refY + shift_y;
                                        x = nx;
                                        y = ny;
                                        x2 = nx2;
                                        y2 = ny2;
                                    }
                                    #endregion
                                    #region IF_USER_LOCATION
                                    //is clicking on the marker
                                    _s17_ marker_line = new _s17_(x, y, x2, y2);
                                    // A marker is hit when its point lies on the segment within
                                    // the tolerance; hit_point is then the marker point itself,
                                    // not a point projected onto the line.
                                    if (marker_line.Contains(new PointD(s_element_x,
                                        s_element_y), tolerance))
                                    {
                                        hit_point = new PointD(s_element_x, s_element_y);
                                        return true;
                                    }

                                    else return false;
                                    #endregion
                                }

                            #endregion

                            #region CASE_LINE
                            case _f27b7_.Line:
                            case _f27b7_._e15e_:
                                {
                                    #region ROTATE
                                    // This turns the segment back by the component rotation, in
                                    // the same way as for the marker.
                                    if ((int)(rot * FTObject._f271d_) != 0)
                                    {
                                        //reverse transformation 
                                        double nx = FTObject._f26ca_(1, -rot, x - refX - shift_x,
                                           y - refY - shift_y) + refX + shift_x;
                                        double ny = FTObject._f26ca_(0, -rot, x - refX - shift_x,
                                           y - refY - shift_y) + refY + shift_y;

                                        double nx2 = FTObject._f26ca_(1, -rot, x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refX + shift_x;
                                        double ny2 = FTObject._f26ca_(0, -rot, x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refY + shift_y;
                                        x = nx;
                                        y = ny;
                                        x2 = nx2;
                                        y2 = ny2;
                                    }
                                    #endregion
                                    #region IF_USER_LOCATION
                                    //line_p1 and 2 :points of graphics line
                                    index = 1;
                                    // Crossings are counted only for the _e15e_ type, against
                                    // max_allowed_poly_intersections.
                                    int counter = 0;
                                    while (true)
                                    {
                                        // For _e15e_, each pass copies the vertex pair (index-1,
                                        // index) from _f27c3_ and _f27c4_ into this.x1..y2 so the
                                        // shared code below can build the segment. This needs at
                                        // least two vertices, and _f27c4_ must be at least as long
                                        // as _f27c3_.
                                        if (type == _f27b7_._e15e_)
                                        {
                                            this.x1 = _f27c3_[index - 1];
                                            this.y1 = _f27c4_[index - 1];
                                            this.x2 = _f27c3_[index];
                                            this.y2 = _f27c4_[index];
                                        }
                                        // The graphics segment ends on the sheet are built from
                                        // the fields. No rotation is needed here because the test
                                        // segment was turned back instead.
                                        double line_p1_x = refX + (this.x1) * scale_x + shift_x, line_p1_y = refY + (this.y1) * scale_y + shift_y;
                                        double line_p2_x = refX + (this.x2) * scale_x + shift_x, line_p2_y = refY + (this.y2) * scale_y + shift_y;

                                        if (type == _f27b7_._e15e_)
                                        {
                                            // The fields are cleared straight after they are read,
                                            // before any return. After a call on an _e15e_
                                            // element, x1, y1, x2 and y2 are therefore left at 0
                                            // whatever the outcome.
                                            this.x1 = 0;
                                            this.y1 = 0;
                                            this.x2 = 0;
                                            this.y2 = 0;
                                        }

                                        //graphics line intersects with value line
                                        _s17_ value_line =
                                        new _s17_(x, y, x2, y2);
                                        _s17_ graphics_line =
                                        new _s17_(line_p1_x, line_p1_y, line_p2_x, line_p2_y);
                                        // When the segments cross, hit_point is set to their
                                        // crossing through the two-segment _c1b1_._f30fa_
                                        // overload, before deciding whether the crossing counts.
                                        if (value_line.IntersectsWith(graphics_line))
                                        {
                                            _s17_ gline = new _s17_(line_p1_x, line_p1_y, line_p2_x, line_p2_y);
                                            hit_point = _c1b1_._f30fa_(value_line, gline);
                                            // Two horizontal or two vertical segments report a hit
                                            // at once, whatever allow_line_crossing says. Any
                                            // other crossing is an immediate hit only when
                                            // crossing is not allowed.
                                            if (value_line.IsHorizontal && gline.IsHorizontal ||
                                                value_line.IsVertical && gline.IsVertical)
                                                return true;
                                            else
                                                if (!allow_line_crossing) return true;
                                            // With crossing allowed, _e15e_ returns true once the
                                            // count exceeds the limit. Example with limit 1: the
                                            // first crossing makes counter 1 and the walk goes on;
                                            // the second makes it 2, which returns true. For the
                                            // Line type an allowed crossing breaks out and returns
                                            // false, while hit_point still holds that crossing.
                                            if (type == _f27b7_._e15e_)
                                            {
                                                if (++counter > max_allowed_poly_intersections) return true;
                                            }
                                        }
                                        // A Line is tested as a single segment, so there is only
                                        // one pass.
                                        if (type == _f27b7_.Line) break;
                                        if (type == _f27b7_._e15e_)
                                        {
                                            // The walk moves to the next pair and stops after the
                                            // last one. Example: four vertices give the pairs
                                            // (0,1), (1,2) and (2,3). On a true return, index is
                                            // the end vertex of the segment that stopped the walk.
                                            if (++index >= _f27c3_.Length) break;
                                        }

                                    }
                                    #endregion
                                    return false;
                                }

                            #endregion

                            #region CASE_RECTANGLE

                            // The line is undone first by the component rotation, then by the
                            // element's own tilt _f27be_ about refX+_f5dc_, refY+_f5eb_ (plus
                            // offset). Swapping the two steps changes the result when the pivots
                            // differ.
                            case _f27b7_.Rectangle:
                            case _f27b7_._e15f_:
                            case _f27b7_.Text:
                                {
                                    #region TRANSLATE_REFORMING
                                    // The rotation is undone about the shifted placement point.
                                    // The tilt step that follows adds its pivot offsets _f5dc_ and
                                    // _f5eb_ without scale_x or scale_y.
                                    if ((int)(rot * FTObject._f271d_) != 0)
                                    {
                                        double nx = FTObject._f26ca_(1, -rot, x - refX -
                                           shift_x, y - refY - shift_y) + refX + shift_x;
                                        double ny = FTObject._f26ca_(0, -rot, x - refX - shift_x,
                                           y - refY - shift_y) + refY + shift_y;

                                        double nx2 = FTObject._f26ca_(1, -rot, x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refX + shift_x;
                                        double ny2 = FTObject._f26ca_(0, -rot, x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refY + shift_y;
                                        x = nx;
                                        y = ny;
                                        x2 = nx2;
                                        y2 = ny2;

                                    }
                                    if ((int)(_f27be_ * FTObject._f271d_) != 0)
                                    {
                                        double nx = FTObject._f26ca_(1, -_f27be_, x - refX -
                                           _f5dc_ - shift_x, y - refY - _f5eb_ - shift_y) + refX + _f5dc_ + shift_x;
                                        double ny = FTObject._f26ca_(0, -_f27be_,
                                           x - refX - _f5dc_ - shift_x,
                                           y - refY - _f5eb_ - shift_y) + refY + _f5eb_ + shift_y;

                                        double nx2 = FTObject._f26ca_(1, -_f27be_,
                                           x2 - refX - _f5dc_ - shift_x,
                                           y2 - refY - _f5eb_ - shift_y) + refX + _f5dc_ + shift_x;
                                        double ny2 = FTObject._f26ca_(0, -_f27be_,
                                           x2 - refX - _f5dc_ - shift_x,
                                           y2 - refY - _f5eb_ - shift_y) + refY + _f5eb_ + shift_y;
                                        x = nx;
                                        y = ny;
                                        x2 = nx2;
                                        y2 = ny2;

                                    }

                                    // The opposite corner is the element point plus the scaled w
                                    // and h. Example: an element x of 125 with w=20 and scale_x=2
                                    // gives 165, and a negative scale puts the corner on the other
                                    // side.
                                    double rectangle_opposite_x = s_element_x + w * scale_x;
                                    double rectangle_opposite_y = s_element_y + h * scale_y;
                                    #endregion


                                    #region IF_USER_LOCATION
                                    //is hit by any of the segments in the rectangle

                                    //line
                                    _s17_ test_line = new _s17_(x, y, x2, y2);
                                    //recta
                                    _s17_ the_recta = new _s17_(s_element_x, s_element_y,
                                       s_element_x, rectangle_opposite_y);

                                    // Only the four edges are tested, in this order: the edge at
                                    // s_element_x, the edge at the opposite y, the edge at the
                                    // opposite x, then the edge at s_element_y. The first edge
                                    // crossed wins and supplies hit_point, so a segment lying
                                    // wholly inside without touching an edge returns false.
                                    if (test_line.IntersectsWith(the_recta))
                                    {
                                        hit_point = _c1b1_._f30fa_(test_line, the_recta);
                                        return true;

                                    }
                                    //----
                                    _s17_ the_recta2 = new _s17_(s_element_x, rectangle_opposite_y,
                                       rectangle_opposite_x, rectangle_opposite_y);

                                    if (test_line.IntersectsWith(the_recta2))
                                    {
                                        hit_point = _c1b1_._f30fa_(test_line, the_recta2);
                                        return true;

                                    }

                                    //---------
                                    _s17_ the_recta3 = new _s17_(rectangle_opposite_x, rectangle_opposite_y,
                                       rectangle_opposite_x, s_element_y);
                                    if (test_line.IntersectsWith(the_recta3))
                                    {
                                        hit_point = _c1b1_._f30fa_(test_line, the_recta3);
                                        return true;

                                    }
                                    //-----------
                                    _s17_ the_recta4 = new _s17_(rectangle_opposite_x, s_element_y,
                                       s_element_x, s_element_y);
                                    if (test_line.IntersectsWith(the_recta4))
                                    {
                                        hit_point = _c1b1_._f30fa_(test_line, the_recta4);
                                        return true;

                                    }
                                    #endregion
                                    // The segment crosses none of the four edges.
                                    return false;
                                }
                            #endregion


                            #region CASE_CIRCLE_OR_ARC

                            // The component rotation, then the tilt, is undone on the input line. Circle and
                            // Arc are both intersected as the full closed curve here. Each
                            // candidate is then passed to _f2841_, which decides the result.
                            case _f27b7_.Circle:
                            case _f27b7_.Arc:
                                {
                                    #region TRANSLATE_REFORMING
                                    //placement of object is translated by rotation after all those operations are done
                                    if ((int)(rot * FTObject._f271d_) != 0)
                                    {
                                        // The component rotation is undone about the shifted
                                        // placement point first, so the tilt step below works in
                                        // the element's own frame.
                                        double nx = FTObject._f26ca_(1, -rot, x - refX -
                                           shift_x, y - refY - shift_y) + refX + shift_x;
                                        double ny = FTObject._f26ca_(0, -rot, x - refX - shift_x,
                                           y - refY - shift_y) + refY + shift_y;

                                        double nx2 = FTObject._f26ca_(1, -rot, x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refX + shift_x;
                                        double ny2 = FTObject._f26ca_(0, -rot, x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refY + shift_y;
                                        x = nx;
                                        y = ny;
                                        x2 = nx2;
                                        y2 = ny2;
                                    }
                                    // The tilt pivot is refX + x1 + shift_x with x1 unscaled,
                                    // while the centre used for the crossing below scales x1. The
                                    // two coincide only when the scale is 1.
                                    if ((int)(_f27be_ * FTObject._f271d_) != 0)
                                    {
                                        double nx = FTObject._f26ca_(1, -_f27be_, x - refX - x1 -
                                           shift_x, y - refY - y1 - shift_y) + refX + x1 + shift_x;
                                        double ny = FTObject._f26ca_(0, -_f27be_, x - refX - x1 -
                                           shift_x, y - refY - y1 - shift_y) + refY + y1 + shift_y;

                                        double nx2 = FTObject._f26ca_(1, -_f27be_, x2 - refX -
                                           x1 - shift_x, y2 - refY - y1 - shift_y) + refX + x1 + shift_x;
                                        double ny2 = FTObject._f26ca_(0, -_f27be_, x2 - refX -
                                           x1 - shift_x, y2 - refY - y1 - shift_y) + refY + y1 + shift_y;
                                        x = nx;
                                        y = ny;
                                        x2 = nx2;
                                        y2 = ny2;
                                    }
                                    #endregion


                                    #region IF_USER_LOCATION

                                    // The element point is computed with the same formula as at
                                    // the top, so its value is unchanged.
                                    s_element_x = refX + x1 * scale_x + shift_x;
                                    s_element_y = refY + y1 * scale_y + shift_y;

                                    // Both radii come from r1, so unequal scale_x and scale_y turn
                                    // the circle into an axis-aligned ellipse. Example: r1=5 with
                                    // scales 2 and 1 gives rx=10 and ry=5.
                                    double rx = r1 * scale_x;
                                    double ry = r1 * scale_y;
                                    //circle inter with value line
                                    _s17_ value_line =
                                                                              new _s17_(x, y, x2, y2);

                                    PointD firstHit; PointD secondHit;
                                    // This overload of _c1b1_._f30fa_ returns how many crossings
                                    // it wrote, checked here as 0, 1 or 2, into firstHit and
                                    // secondHit.
                                    int inter = _c1b1_._f30fa_
                                        (value_line, new PointD(s_element_x, s_element_y), rx, ry, out
                                        firstHit, out secondHit);
                                    if (inter > 0)
                                    {
                                        //reform point of intersection
                                        if ((int)(_f27be_ * FTObject._f271d_) != 0)
                                        {
                                            // The crossing is carried back to the sheet by the
                                            // positive tilt, then the positive rotation, which is
                                            // the reverse of the undo order. Each step then turns
                                            // about the same pivot it was undone about.
                                            double nx = FTObject._f26ca_(1, _f27be_,
                                               firstHit.X - refX - x1 - shift_x, firstHit.Y - refY - y1 -
                                               shift_y) + refX + x1 + shift_x;
                                            double ny = FTObject._f26ca_(0, _f27be_,
                                               firstHit.X - refX - x1 - shift_x, firstHit.Y - refY - y1 -
                                               shift_y) + refY + y1 + shift_y;
                                            firstHit.X = nx; firstHit.Y = ny;
                                        }
                                        if ((int)(rot * FTObject._f271d_) != 0)
                                        {
                                            double nx = FTObject._f26ca_(1, rot,
                                               firstHit.X - refX - shift_x, firstHit.Y - refY - shift_y) +
                                               refX + shift_x;
                                            double ny = FTObject._f26ca_(0, rot,
                                               firstHit.X - refX - shift_x, firstHit.Y - refY - shift_y) +
                                               refY + shift_y;
                                            firstHit.X = nx; firstHit.Y = ny;
                                        }
                                        bool hitFlag;

                                        // _f2841_, called with the false flag, decides whether
                                        // this crossing is a hit and writes hit_point and index.
                                        // If it says no, the second crossing is tried.
                                        if (_f2841_(firstHit, pref, rotation, offsetX, offsetY, scaleX, scaleY, false, out
                                            hit_point, out hitFlag, out index, tolerance, options)) return true;
                                        // A second crossing exists only when two were reported.
                                        if (inter > 1)
                                        {
                                            if ((int)(_f27be_ * FTObject._f271d_) != 0)
                                            {

                                                // The second crossing goes back to the sheet with
                                                // the same forward tilt and rotation, in the same
                                                // order.
                                                double nx = FTObject._f26ca_(1, _f27be_,
                                                    secondHit.X - refX - x1 - shift_x, secondHit.Y - refY - y1 -
                                                    shift_y) + refX + x1 + shift_x;
                                                double ny = FTObject._f26ca_(0, _f27be_,
                                                   secondHit.X - refX - x1 - shift_x, secondHit.Y - refY - y1 -
                                                   shift_y) + refY + y1 + shift_y;
                                                secondHit.X = nx; secondHit.Y = ny;
                                            }
                                            if ((int)(rot * FTObject._f271d_) != 0)
                                            {

                                                double nx = FTObject._f26ca_(1, rot,
                                                    secondHit.X - refX - shift_x, secondHit.Y - refY - shift_y) +
                                                    refX + shift_x;
                                                double ny = FTObject._f26ca_(0, rot,
                                                   secondHit.X - refX - shift_x, secondHit.Y - refY - shift_y) +
                                                   refY + shift_y;
                                                secondHit.X = nx; secondHit.Y = ny;
                                            }

                                            // The outputs of this call replace the ones written by
                                            // the first _f2841_ call.
                                            if (_f2841_(secondHit, pref, rotation, offsetX, offsetY, scaleX, scaleY, false,
                                                out hit_point, out hitFlag, out index, tolerance, options)) return true;
                                        }
                                    }

                                    #endregion
                                    // This return skips the reset at the end, so hit_point and
                                    // index keep whatever the last _f2841_ call wrote.
                                    return false;
                                }

                            #endregion

                            #region CASE_ELLIPSE
                            // Input is undone first by the component rotation, then by the tilt
                            // about the element point. Crossings are later sent forward in the
                            // reverse order.
                            case _f27b7_.Ellipse:
                            case _f27b7_._e160_:
                                {
                                    #region TRANSLATE_IN
                                    if ((int)(rot * FTObject._f271d_) != 0)
                                    {
                                        double nx = FTObject._f26ca_(1, -rot, x - refX -
                                           shift_x, y - refY - shift_y) + refX + shift_x;
                                        double ny = FTObject._f26ca_(0, -rot,
                                           x - refX - shift_x,
                                           y - refY - shift_y) + refY + shift_y;

                                        double nx2 = FTObject._f26ca_(1, -rot,
                                           x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refX + shift_x;
                                        double ny2 = FTObject._f26ca_(0, -rot,
                                           x2 - refX - shift_x,
                                           y2 - refY - shift_y) + refY + shift_y;
                                        x = nx;
                                        y = ny;
                                        x2 = nx2;
                                        y2 = ny2;

                                    }
                                    // The tilt is undone about the unscaled element point, as in
                                    // the circle case.
                                    if ((int)(_f27be_ * FTObject._f271d_) != 0)
                                    {
                                        double nx = FTObject._f26ca_(1, -_f27be_, x - refX - x1 -
                                           shift_x, y - refY - y1 - shift_y) + refX + x1 + shift_x;
                                        double ny = FTObject._f26ca_(0, -_f27be_, x - refX - x1 -
                                           shift_x, y - refY - y1 - shift_y) + refY + y1 + shift_y;

                                        double nx2 = FTObject._f26ca_(1, -_f27be_, x2 - refX -
                                           x1 - shift_x, y2 - refY - y1 - shift_y) + refX + x1 + shift_x;
                                        double ny2 = FTObject._f26ca_(0, -_f27be_, x2 - refX -
                                           x1 - shift_x, y2 - refY - y1 - shift_y) + refY + y1 + shift_y;
                                        x = nx;
                                        y = ny;
                                        x2 = nx2;
                                        y2 = ny2;
                                    }
                                    #endregion
                                    #region IF_USER_LOCATION
                                    // As in the circle case, this gives the same element point as
                                    // computed at the top.
                                    s_element_x = refX + x1 * scale_x + shift_x;
                                    s_element_y = refY + y1 * scale_y + shift_y;

                                    double rx = r1 * scale_x;
                                    // Unlike the circle case, the vertical radius comes from
                                    // _f27b0_. Example: r1=4, _f27b0_=2 and a scale of 1 gives a 4
                                    // by 2 ellipse.
                                    double ry = _f27b0_ * scale_y;
                                    //circle inter with value line
                                    _s17_ value_line =
                                                                              new _s17_(x, y, x2, y2);
                                    PointD firstHit; PointD secondHit;
                                    // This gets up to two crossings of the segment with the
                                    // axis-aligned ellipse around the element point.
                                    int inter = _c1b1_._f30fa_
                                        (value_line, new PointD(s_element_x, s_element_y), rx, ry, out
                                        firstHit, out secondHit);
                                    if (inter > 0)
                                    {
                                        // The first crossing goes back to the sheet: tilt first,
                                        // then component rotation, each with a positive angle.
                                        if ((int)(_f27be_ * FTObject._f271d_) != 0)
                                        {

                                            double nx = FTObject._f26ca_(1, _f27be_,
                                                firstHit.X - refX - x1 - shift_x, firstHit.Y - refY - y1 -
                                                shift_y) + refX + x1 + shift_x;
                                            double ny = FTObject._f26ca_(0, _f27be_,
                                               firstHit.X - refX - x1 - shift_x, firstHit.Y - refY - y1 -
                                               shift_y) + refY + y1 + shift_y;
                                            firstHit.X = nx; firstHit.Y = ny;
                                        }
                                        if ((int)(rot * FTObject._f271d_) != 0)
                                        {

                                            double nx = FTObject._f26ca_(1, rot,
                                                firstHit.X - refX - shift_x, firstHit.Y - refY - shift_y) +
                                                refX + shift_x;
                                            double ny = FTObject._f26ca_(0, rot,
                                               firstHit.X - refX - shift_x, firstHit.Y - refY - shift_y) +
                                               refY + shift_y;
                                            firstHit.X = nx; firstHit.Y = ny;
                                        }
                                        bool hitFlag;
                                        // A hit accepted by _f2841_ ends the test; otherwise the
                                        // second crossing, if there is one, is tried.
                                        if (_f2841_(firstHit, pref, rotation, offsetX, offsetY, scaleX, scaleY, false, out
                                            hit_point, out hitFlag, out index, tolerance, options)) return true;
                                        if (inter > 1)
                                        {
                                            // The second crossing is mapped forward in the same
                                            // order as the first.
                                            if ((int)(_f27be_ * FTObject._f271d_) != 0)
                                            {

                                                double nx = FTObject._f26ca_(1, _f27be_,
                                                    secondHit.X - refX - x1 - shift_x, secondHit.Y - refY - y1 -
                                                    shift_y) + refX + x1 + shift_x;
                                                double ny = FTObject._f26ca_(0, _f27be_,
                                                   secondHit.X - refX - x1 - shift_x, secondHit.Y - refY - y1 -
                                                   shift_y) + refY + y1 + shift_y;
                                                secondHit.X = nx; secondHit.Y = ny;
                                            }
                                            if ((int)(rot * FTObject._f271d_) != 0)
                                            {

                                                double nx = FTObject._f26ca_(1, rot,
                                                    secondHit.X - refX - shift_x, secondHit.Y - refY - shift_y) +
                                                    refX + shift_x;
                                                double ny = FTObject._f26ca_(0, rot,
                                                   secondHit.X - refX - shift_x, secondHit.Y - refY - shift_y) +
                                                   refY + shift_y;
                                                secondHit.X = nx; secondHit.Y = ny;
                                            }

                                            // This is the last chance for an ellipse hit; its
                                            // outputs replace those of the first call.
                                            if (_f2841_(secondHit, pref, rotation, offsetX, offsetY, scaleX, scaleY, false,
                                                out hit_point, out hitFlag, out index, tolerance, options)) return true;
                                        }
                                    }
                                    #endregion
                                }
                                #endregion
                                // An ellipse with no accepted crossing leaves the switch here,
                                // unlike the circle case, which returns inside its own case.
                                break;
                        }
                        // Ellipse misses and types without a case reach here. Resetting clears any
                        // point _f2841_ wrote through hit_point, while index keeps its last value.
                        hit_point = new PointD();
                        // No hit was found for this element.
                        return false;
                    }
                    #endregion
                }
                #endregion
            }
        }
        #endregion
    }
}
