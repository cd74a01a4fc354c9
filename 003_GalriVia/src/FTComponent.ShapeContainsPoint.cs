/*
 * Finds points on a shape that lie near a query point, given the component's reference point,
 * rotation, user offsets and x/y scale. ContainOptions decides which of these transforms apply; a
 * flag that is off turns its transform into a no-op, so the angle becomes 0, the scales 1 and the
 * offsets 0. Every case first undoes the drawing rotation on the query point and then builds the
 * shape's scaled geometry from fields such as x1, y1, w, h and r1. The first overload picks a
 * point on the outline, the second snaps to end points or corners and appends them to a caller's
 * list, and the third matches a marker position within a distance. Each overload reports its
 * result through nearpoint and returns false with (0,0) when no case gives one.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Schema;



namespace GalriVia
{
    public partial class FTComponent : FTComponentArea, IEnumerable
    {

        public partial class MyShapes
        {
            public partial class Shapes
            {
                public partial struct Shape
                {
                    /// <summary>
                    /// Picks a point on the shape's outline near point and returns it through
                    /// nearpoint. The work happens in the frame where the drawing rotation is
                    /// undone, and the result is not turned back by it. Line, Polygon, Rectangle,
                    /// Folder, Text, Circle, Arc, Ellipse and NoFillFigure have cases; any other
                    /// type, and any exception thrown inside, ends in (0,0) and false. For Polygon,
                    /// index selects the segment from vertex index-1 to vertex index.
                    /// </summary>
                    public bool ContainsPoint(PointD point, PointD pref, double rotation, double _ctx, double _cty, double xkoef, double ykoef, bool check_outside,
                        out PointD nearpoint, int index, ContainOptions options)
                    {
                        // The catch has no body, so an exception from any case falls through to
                        // the (0,0), false result after the try.
                        try
                        {
                            double x3 = point.X;
                            double y3 = point.Y;
                            double X = pref.X;
                            double Y = pref.Y;

                            // Each option flag that is off neutralises its transform (angle 0,
                            // scale 1, offsets 0), so the same formulas below serve every
                            // combination of flags.
                            double angle = options.useRotation ? rotation : 0;

                            double kfshx = options.useConsts ? xkoef : 1;
                            double kfshy = options.useConsts ? ykoef : 1;


                            double utx = options.userOffsets ? _ctx : 0;
                            double uty = options.userOffsets ? _cty : 0;




                            // Each case returns from inside; a type with no case leaves the switch
                            // and reaches the (0,0), false result at the end.
                            switch (type)
                            {
                                case SType.Line:
                                case SType.Polygon:
                                    if (type == SType.Polygon)
                                    {
                                        // Valid indexes run from 1 to Length-1 because both vertex
                                        // index-1 and vertex index are read. For example, with 4
                                        // vertices the indexes 1, 2 and 3 are accepted, naming
                                        // segments 0-1, 1-2 and 2-3. The bound comes from _f1458_
                                        // alone, and y values are read from _f1459_ at the same
                                        // positions.
                                        if (index < 1 || index >= _f1458_.Length)
                                        {
                                            TFunctionsV10.Error("index of range");
                                            nearpoint = new PointD(0, 0);
                                            return false;
                                        }
                                    }


                                    double ax, ay;
                                    // An angle whose value times 100 truncates to 0 skips the
                                    // rotation; for example 0.009 gives 0.9, which truncates to 0.
                                    // Otherwise MultMove is applied with -angle to the point's
                                    // offset from (X+utx, Y+uty), with component 1 giving x and 0
                                    // giving y, and the pivot is added back.
                                    if ((int)(angle * 100) != 0)
                                    {
                                        ax = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                        ay = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                        x3 = ax; y3 = ay;
                                    }


                                    if (type == SType.Polygon)
                                    {
                                        // The segment ends are written into the shape's own x1,
                                        // y1, x2, y2 fields so that the formulas shared with Line
                                        // can read them.
                                        x1 = _f1458_[index - 1];
                                        y1 = _f1459_[index - 1];
                                        x2 = _f1458_[index];
                                        y2 = _f1459_[index];
                                    }


                                    // Each end is placed by scaling its stored offset and adding
                                    // the reference point and the user offset; for example X=100,
                                    // x1=4, kfshx=2 and utx=3 give 111.
                                    double _x1 = X + x1 * kfshx + utx;
                                    double _y1 = Y + y1 * kfshy + uty;
                                    double _x2 = X + x2 * kfshx + utx;
                                    double _y2 = Y + y2 * kfshy + uty;

                                    double xt, yt, tf, x5, y5;

                                    if (type == SType.Polygon)
                                    {
                                        // The borrowed fields are cleared once the scaled ends are
                                        // taken, so after a Polygon call x1, y1, x2 and y2 hold
                                        // zero.
                                        x1 = y1 = x2 = y2 = 0;
                                    }


                                    // The ends are ordered so that _x1 <= _x2, which the clamp
                                    // below relies on. Each y value travels with its x, so both
                                    // ends stay intact.
                                    if (_x1 > _x2)
                                    {
                                        tf = _x1; _x1 = _x2; _x2 = tf;
                                        tf = _y1; _y1 = _y2; _y2 = tf;
                                    }


                                    // xt is x3 clamped into [_x1, _x2]. The result keeps this x,
                                    // so it is not a perpendicular foot.
                                    if (x3 <= _x1) xt = _x1;
                                    else if (x3 >= _x2) xt = _x2;
                                    else xt = x3;


                                    // For a vertical segment the slope cannot be used, so y is
                                    // clamped into the segment's y range instead. When y3 is below
                                    // both ends yt gets the lower end, and above both the upper
                                    // end.
                                    if (FunctionsBase._DL(_x1, _x2))
                                    {
                                        xt = _x1;
                                        if (y3 <= Math.Min(_y1, _y2))
                                            yt = Math.Min(_y1, _y2);
                                        else if (y3 >= Math.Max(_y1, _y2))
                                            yt = Math.Max(_y1, _y2);
                                        else
                                            yt = y3;
                                    }
                                    else
                                    {
                                        // yt is read off the segment's line at xt through slope
                                        // and intercept. For the segment (0,0)-(10,10) and the
                                        // point (2,8), the slope is 1, the intercept 0, xt is 2
                                        // and yt is 2. The result is therefore (2,2), while the
                                        // perpendicular foot would be (5,5).
                                        x5 = (_y2 - _y1) / (_x2 - _x1);
                                        y5 = _y1 - x5 * _x1;
                                        yt = y5 + x5 * xt;
                                    }


                                    nearpoint = new PointD(xt, yt);
                                    return true;



                                // The clamps below treat _x1,_y1 as the low corner, which holds
                                // when w*kfshx and h*kfshy are not negative.
                                case SType.Rectangle:
                                case SType.Folder:
                                case SType.Text:


                                    // The same small-angle rule applies as for lines. Only the
                                    // drawing rotation is undone here; the shape's own angle
                                    // _f1457_ is not read in this case.
                                    if ((int)(angle * 100) != 0)
                                    {
                                        ax = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                        ay = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                        x3 = ax; y3 = ay;
                                    }


                                    _x1 = X + x1 * kfshx + utx;
                                    _y1 = Y + y1 * kfshy + uty;
                                    _x2 = _x1 + w * kfshx;
                                    _y2 = _y1 + h * kfshy;


                                    if (x3 <= _x1) xt = _x1;
                                    else if (x3 >= _x2) xt = _x2;
                                    else xt = x3;


                                    // When xt sits on the left or right edge, meaning x3 is at or
                                    // beyond it, the result lies on that edge with y clamped into
                                    // [_y1, _y2]. For example, the rectangle 0..10 by 0..20 and
                                    // the point (-5, 30) give (0, 20).
                                    if (FunctionsBase._DL(xt, _x1))
                                    {
                                        xt = _x1;
                                        if (y3 <= _y1) yt = _y1;
                                        else if (y3 >= _y2) yt = _y2;
                                        else yt = y3;
                                    }
                                    else if (FunctionsBase._DL(xt, _x2))
                                    {
                                        xt = _x2;
                                        if (y3 <= _y1) yt = _y1;
                                        else if (y3 >= _y2) yt = _y2;
                                        else yt = y3;
                                    }
                                    else
                                    {
                                        // This distance is measured from x3,y3, the point with
                                        // the drawing rotation undone.
                                        if (FunctionsBase.llength(new PointD(x3, y3), new PointD(xt, _y1)) < FunctionsBase.llength(new PointD(x3, y3), new PointD(xt, _y2)))
                                            yt = _y1;
                                        else
                                            yt = _y2;
                                    }


                                    // For a point strictly between the side edges only the top and
                                    // bottom edges are candidates, and a tie goes to _y2. For
                                    // example, the rectangle 0..10 by 0..100 and the point (1,50)
                                    // give (1,100), although the left edge is only 1 away.
                                    nearpoint = new PointD(xt, yt);
                                    return true;


                                // Circle and Arc are both handled as a full circle around the
                                // scaled x1,y1 centre; this overload reads no arc limits.
                                case SType.Circle:
                                case SType.Arc:
                                    double a_sx, a_sy;



                                    if ((int)(angle * 100) != 0)
                                    {
                                        a_sx = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                        a_sy = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                        x3 = a_sx; y3 = a_sy;
                                    }


                                    _x1 = X + x1 * kfshx + utx;
                                    _y1 = Y + y1 * kfshy + uty;
                                    // The radius is r1 scaled by kfshx only, so the shape stays a
                                    // circle when the two scales differ.
                                    double bt_rad1 = r1 * kfshx;


                                    double _x5, _y5, _x3, _y3, _x4, _y4;

                                    // A point level with the centre in x gets the top or bottom
                                    // point. A point outside the horizontal extent gets the
                                    // leftmost or rightmost point whatever its y; for example r=5,
                                    // centre (0,0) and point (10,10) give (5,0).
                                    if (FunctionsBase._DL(x3, _x1))
                                    {
                                        _x5 = 0; _y5 = y3 < _y1 ? -bt_rad1 : bt_rad1;
                                    }
                                    else if (x3 <= _x1 - bt_rad1)
                                    {
                                        _x5 = -bt_rad1; _y5 = 0;
                                    }
                                    else if (x3 >= _x1 + bt_rad1)
                                    {
                                        _x5 = bt_rad1; _y5 = 0;
                                    }
                                    else
                                    {
                                        // Within the horizontal extent the point's x is kept, and
                                        // y is ±sqrt(r²-dx²). For example r=5 and dx=3 give y=±4.
                                        // The sign nearer the point x3,y3 is chosen.
                                        _x5 = x3 - _x1;
                                        // r²(1 - dx²/r²) reduces to r²-dx². It stays real because
                                        // the earlier branches leave only |dx| < r for this one.
                                        _y5 = Math.Sqrt(bt_rad1 * bt_rad1 * (1 - _x5 * _x5 / (bt_rad1 * bt_rad1)));
                                        _x3 = _x5 - x3 + _x1; _y3 = _y5 - y3 + _y1;
                                        _x4 = _x5 - x3 + _x1; _y4 = -_y5 - y3 + _y1;
                                        // Both candidates share the same x part, so only the sign
                                        // of y decides. Working the two distances through shows
                                        // that the negative root wins exactly when y3 < _y1, the
                                        // same rule the branch for x3 on the centre uses.
                                        if (FunctionsBase.llength(new PointD(_x4 + _x1, _y4 + _y1), new PointD(x3, y3)) <
                                            FunctionsBase.llength(new PointD(_x3 + _x1, _y3 + _y1), new PointD(x3, y3)))
                                        { _x3 = _x4; _y5 = -_y5; }
                                    }


                                    // The offset is added back to the centre. The drawing rotation
                                    // is not reapplied, so the point stays in the rotated-back
                                    // frame.
                                    nearpoint = new PointD(_x5 + _x1, _y5 + _y1);
                                    return true;


                                // Ellipse and NoFillFigure use an ellipse with semi-axis r1*kfshx
                                // along x and _f1456_*kfshy along y, around the scaled x1,y1
                                // centre and turned by the shape angle _f1457_.
                                case SType.Ellipse:
                                case SType.NoFillFigure:
                                    double ts_x, ts_y;



                                    // _f1457_ is used here as the shape's own rotation around its
                                    // scaled centre. It is undone after the drawing
                                    // rotation is undone.
                                    if ((int)(angle * 100) != 0)
                                    {
                                        a_sx = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                        a_sy = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                        x3 = a_sx; y3 = a_sy;
                                    }
                                    // p3x and p3y keep the point with only the drawing rotation
                                    // undone. The iteration below measures against this copy,
                                    // while x3 and y3 move on into the shape's own frame.
                                    double p3x = x3, p3y = y3;


                                    // The pivot is the scaled centre, the same point that becomes
                                    // _x1,_y1 just below.
                                    if ((int)(_f1457_ * 100) != 0)
                                    {
                                        ts_x = MultMove(1, -_f1457_, x3 - X - x1 * kfshx - utx, y3 - Y - y1 * kfshy - uty) + X + x1 * kfshx + utx;
                                        ts_y = MultMove(0, -_f1457_, x3 - X - x1 * kfshx - utx, y3 - Y - y1 * kfshy - uty) + Y + y1 * kfshy + uty;
                                        x3 = ts_x; y3 = ts_y;
                                    }



                                    _x1 = X + x1 * kfshx + utx;
                                    _y1 = Y + y1 * kfshy + uty;
                                    double bt_rad = r1 * kfshx;
                                    double ds_rad = _f1456_ * kfshy;




                                    int iter;
                                    double delta, csx, csy, fsx, fsy, _ssx, _ssy, _sfx, _sfy, fx, fy, dfdx;



                                    // These three branches test x3 in the shape's own frame and
                                    // give axis end points, as in the circle case but with ds_rad
                                    // for top and bottom.
                                    if (FunctionsBase._DL(x3, _x1))
                                    {
                                        csx = 0; csy = y3 < _y1 ? -ds_rad : ds_rad;
                                    }
                                    else if (x3 <= _x1 - bt_rad)
                                    {
                                        csx = -bt_rad; csy = 0;
                                    }
                                    else if (x3 >= _x1 + bt_rad)
                                    {
                                        csx = bt_rad; csy = 0;
                                    }
                                    else
                                    {
                                        // Between the axis ends, csx is found by iteration. For a
                                        // trial csx, the ellipse point is turned by _f1457_, and
                                        // fx is the x gap between it and p3x. A forward difference
                                        // with step delta estimates the slope, and each pass moves
                                        // csx by half a Newton step.
                                        delta = .001;


                                        // The search starts from the point's own x offset from the
                                        // centre in the shape frame.
                                        csx = x3 - _x1;


                                        // The do-while test compares iter before incrementing it.
                                        // The body therefore runs with iter 0 through 101, at most
                                        // 102 passes, and iter ends at 102 only if no break
                                        // happened.
                                        iter = 0;
                                        do
                                        {
                                            // This is the circle's r²-dx² form scaled to the y
                                            // semi-axis, giving the ellipse y at csx; at csx=0 it
                                            // equals ds_rad.
                                            csy = Math.Sqrt(ds_rad * ds_rad * (1 - csx * csx / (bt_rad * bt_rad)));
                                            _ssx = MultMove(1, _f1457_, csx, csy) - p3x + _x1;
                                            _ssy = MultMove(0, _f1457_, csx, csy) - p3y + _y1;
                                            _sfx = MultMove(1, _f1457_, csx, -csy) - p3x + _x1;
                                            _sfy = MultMove(0, _f1457_, csx, -csy) - p3y + _y1;
                                            // Of the upper and lower candidates, the one judged
                                            // nearer p3 is kept. csy takes its sign, so later
                                            // steps keep working on that half of the ellipse.
                                            if (FunctionsBase.llength(new PointD(_sfx + _x1, _sfy + _y1), new PointD(p3x, p3y)) <
                                                FunctionsBase.llength(new PointD(_ssx + _x1, _ssy + _y1), new PointD(p3x, p3y)))
                                            { _ssx = _sfx; csy = -csy; }


                                            fx = _ssx;


                                            // The search stops once the x gap is below 1e-8; csx
                                            // and csy then describe the current candidate.
                                            if (Math.Abs(fx) < 0.00000001)
                                                break;


                                            fsx = csx + delta;
                                            // A probe at or past the end of the x semi-axis cannot
                                            // give a real square root. The search therefore stops
                                            // at the axis end (±bt_rad, 0), taking the sign of
                                            // csx.
                                            if (Math.Abs(fsx) >= Math.Abs(bt_rad))
                                            {
                                                csx = Math.Sign(csx) * Math.Abs(bt_rad);
                                                csy = 0;
                                                break;
                                            }
                                            // The same side choice is made for the probe point, so
                                            // fx and fy come from the same half of the ellipse.
                                            fsy = Math.Sqrt(ds_rad * ds_rad * (1 - fsx * fsx / (bt_rad * bt_rad)));
                                            _ssx = MultMove(1, _f1457_, fsx, fsy) - p3x + _x1;
                                            _ssy = MultMove(0, _f1457_, fsx, fsy) - p3y + _y1;
                                            _sfx = MultMove(1, _f1457_, fsx, -fsy) - p3x + _x1;
                                            _sfy = MultMove(0, _f1457_, fsx, -fsy) - p3y + _y1;
                                            if (FunctionsBase.llength(new PointD(_sfx + _x1, _sfy + _y1), new PointD(p3x, p3y)) <
                                                FunctionsBase.llength(new PointD(_ssx + _x1, _ssy + _y1), new PointD(p3x, p3y)))
                                            { _ssx = _sfx; fsy = -fsy; }
                                            fy = _ssx;
                                            dfdx = (fy - fx) / delta;


                                            // Worked step: fx=0.4 and fy=0.3 give dfdx=-100, and
                                            // csx -= 0.4/-100/2 adds 0.002 to csx.
                                            csx -= fx / dfdx / 2;
                                            // An estimate that leaves the axis is pinned to its
                                            // end, as with the probe above.
                                            if (Math.Abs(csx) >= Math.Abs(bt_rad))
                                            {
                                                csx = Math.Sign(csx) * Math.Abs(bt_rad);
                                                csy = 0;
                                                break;
                                            }
                                        } while (iter++ <= 100);


                                        // Only an exhausted loop reaches 102, so the error is
                                        // reported when no break ended the search; the last
                                        // estimate is still returned.
                                        if (iter > 101)
                                            TFunctionsV10.Error(nameof(ContainsPoint));
                                    }

                                    // The offset found in the shape frame is turned forward by
                                    // _f1457_ about the centre. The drawing rotation is not
                                    // reapplied.
                                    if ((int)(_f1457_ * 100) != 0)
                                    {
                                        ts_x = MultMove(1, _f1457_, csx, csy);
                                        ts_y = MultMove(0, _f1457_, csx, csy);
                                        csx = ts_x;
                                        csy = ts_y;
                                    }

                                    nearpoint = new PointD(csx + _x1, csy + _y1);

                                    return true;
                            }
                        }
                        catch
                        {
                        }
                        // Reached after a caught exception or when type has no case above.
                        nearpoint = new PointD(0, 0);
                        return false;
                    }

                    /// <summary>
                    /// check this point
                    /// fill list with the end points of the checked element, nearpoint gets the nearest of them
                    /// </summary>
                    /// <param name="point">check this Point</param>
                    /// <param name="pref">offset</param>
                    /// <param name="rotation">angle</param>
                    /// <param name="_ctx">user x offset</param>
                    /// <param name="_cty">user y offset</param>
                    /// <param name="xkoef">X scale</param>
                    /// <param name="ykoef">Y scale</param>
                    /// <param name="nearpoint">out: point on segment near to check point</param>
                    /// <param name="list">receives the end points of the checked element</param>
                    /// <param name="index">for multi-element figures to determine element now checking</param>
                    /// <param name="maximum_dist">max value to check for range</param>
                    public bool ContainsPoint(PointD point, PointD pref, double rotation, double _ctx, double _cty, double xkoef, double ykoef,
                        bool check_outside, out PointD nearpoint, List<PointD> list, int index, double maximum_dist, ContainOptions options)
                    {
                        // Snaps point to a characteristic point of the shape: the nearer end of a
                        // line or polygon segment, the nearest rectangle corner, or the nearer end
                        // of an arc or NoFillFigure. Candidate points are appended to list, which
                        // must not be null and is not cleared first. This overload has no
                        // try/catch, so exceptions reach the caller.
                        double x3 = point.X;
                        double y3 = point.Y;
                        double X = pref.X;
                        double Y = pref.Y;
                        double angle = options.useRotation ? rotation : 0;

                        double kfshx = options.useConsts ? xkoef : 1;
                        double kfshy = options.useConsts ? ykoef : 1;

                        double utx = options.userOffsets ? _ctx : 0;
                        double uty = options.userOffsets ? _cty : 0;





                        // Line, Polygon and rectangle-like cases always return true. Arc and
                        // NoFillFigure can break out and end with (0,0) and false.
                        switch (type)
                        {
                            case SType.Line:
                            case SType.Polygon:
                                if (type == SType.Polygon)
                                {
                                    // The index is checked before list is touched, so a bad index
                                    // leaves list unchanged.
                                    if (index < 1 || index >= _f1458_.Length)
                                    {
                                        TFunctionsV10.Error("index of range");
                                        nearpoint = new PointD(0, 0);
                                        return false;
                                    }
                                }


                                double ax, ay;
                                if ((int)(angle * 100) != 0)
                                {
                                    ax = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                    ay = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                    x3 = ax; y3 = ay;
                                }


                                if (type == SType.Polygon)
                                {
                                    x1 = _f1458_[index - 1];
                                    y1 = _f1459_[index - 1];
                                    x2 = _f1458_[index];
                                    y2 = _f1459_[index];
                                }


                                double _x1 = X + x1 * kfshx + utx;
                                double _y1 = Y + y1 * kfshy + uty;
                                double _x2 = X + x2 * kfshx + utx;
                                double _y2 = Y + y2 * kfshy + uty;

                                if (type == SType.Polygon)
                                {
                                    // As in the outline search, the borrowed fields end up as
                                    // zero.
                                    x1 = y1 = x2 = y2 = 0;
                                }




                                double x6, y6, t6;


                                // After this swap, list receives the end with the smaller x first.
                                if (_x1 > _x2)
                                {
                                    t6 = _x1; _x1 = _x2; _x2 = t6;
                                    t6 = _y1; _y1 = _y2; _y2 = t6;
                                }


                                // The nearer end is taken, and a tie goes to the end with the
                                // larger x. This case returns true whatever the distance.
                                if (FunctionsBase.llength(new PointD(x3, y3), new PointD(_x1, _y1)) <
                                    FunctionsBase.llength(new PointD(x3, y3), new PointD(_x2, _y2)))
                                { x6 = _x1; y6 = _y1; }
                                else
                                { x6 = _x2; y6 = _y2; }



                                list.Add(new PointD(_x1, _y1));
                                list.Add(new PointD(_x2, _y2));
                                nearpoint = new PointD(x6, y6);
                                return true;




                            case SType.Rectangle:
                            case SType.Folder:
                            case SType.Text:
                                double _tx, _ty;
                                // The component rotation is undone first; the shape's own rotation
                                // then turns around (X+_f31f_, Y+_f32e_), which is not the point
                                // the ellipse code uses.
                                if ((int)(angle * 100) != 0)
                                {
                                    ax = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                    ay = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                    x3 = ax; y3 = ay;
                                }


                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _tx = MultMove(1, -_f1457_, x3 - X - _f31f_ - utx, y3 - Y - _f32e_ - uty) + X + _f31f_ + utx;
                                    _ty = MultMove(0, -_f1457_, x3 - X - _f31f_ - utx, y3 - Y - _f32e_ - uty) + Y + _f32e_ + uty;
                                    x3 = _tx; y3 = _ty;
                                }


                                // These are the unrotated corners: the scaled stored corner, and
                                // the opposite corner w*kfshx and h*kfshy away from it.
                                double _eff_vertz_x1 = X + x1 * kfshx + utx;
                                double _eff_vertz_y1 = Y + y1 * kfshy + uty;
                                double _eff_vertz_x2 = _eff_vertz_x1 + w * kfshx;
                                double _eff_vertz_y2 = _eff_vertz_y1 + h * kfshy;



                                // The pivot for turning the corners back is _f31f_,_f32e_, scaled
                                // like the corners, with the reference point and user offset
                                // added.
                                double _ctx_eff_vertz_x1 = X + _f31f_ * kfshx + utx;
                                double _ctx_eff_vertz_y1 = Y + _f32e_ * kfshy + uty;




                                // The nearest corner is found among the unrotated corners and
                                // recorded by number: 1 for the stored corner, 2 for the opposite
                                // one, 3 for (x1,y2) and 4 for (x2,y1). Strict comparisons keep
                                // the earlier corner on a tie, so a point at the rectangle's
                                // centre gets corner 1.
                                double xt1 = _eff_vertz_x1;
                                double yt1 = _eff_vertz_y1;
                                int side = 1;
                                if (FunctionsBase.llength(new PointD(x3, y3), new PointD(_eff_vertz_x2, _eff_vertz_y2)) <
                                    FunctionsBase.llength(new PointD(x3, y3), new PointD(xt1, yt1)))
                                { xt1 = _eff_vertz_x2; yt1 = _eff_vertz_y2; side = 2; }
                                if (FunctionsBase.llength(new PointD(x3, y3), new PointD(_eff_vertz_x1, _eff_vertz_y2)) <
                                    FunctionsBase.llength(new PointD(x3, y3), new PointD(xt1, yt1)))
                                { xt1 = _eff_vertz_x1; yt1 = _eff_vertz_y2; side = 3; }
                                if (FunctionsBase.llength(new PointD(x3, y3), new PointD(_eff_vertz_x2, _eff_vertz_y1)) <
                                    FunctionsBase.llength(new PointD(x3, y3), new PointD(xt1, yt1)))
                                { xt1 = _eff_vertz_x2; yt1 = _eff_vertz_y1; side = 4; }

                                // The two remaining corners are copied so that all four can be
                                // turned by the shape angle together.
                                double _txt1 = _eff_vertz_x1, _tyt1 = _eff_vertz_y2;
                                double _txt2 = _eff_vertz_x2, _tyt2 = _eff_vertz_y1;




                                double _tx1, _ty1, _tx2, _ty2, _tx3, _ty3, _tx4, _ty4;



                                // Each corner is turned by +_f1457_ about the scaled pivot. List
                                // and nearpoint therefore carry the shape rotation, while the
                                // drawing rotation stays undone.
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _tx1 = MultMove(1, _f1457_, _eff_vertz_x1 - _ctx_eff_vertz_x1, _eff_vertz_y1 - _ctx_eff_vertz_y1);
                                    _ty1 = MultMove(0, _f1457_, _eff_vertz_x1 - _ctx_eff_vertz_x1, _eff_vertz_y1 - _ctx_eff_vertz_y1);


                                    _eff_vertz_x1 = _tx1 + _ctx_eff_vertz_x1; _eff_vertz_y1 = _ty1 + _ctx_eff_vertz_y1;
                                    _tx2 = MultMove(1, _f1457_, _eff_vertz_x2 - _ctx_eff_vertz_x1, _eff_vertz_y2 - _ctx_eff_vertz_y1);
                                    _ty2 = MultMove(0, _f1457_, _eff_vertz_x2 - _ctx_eff_vertz_x1, _eff_vertz_y2 - _ctx_eff_vertz_y1);


                                    _eff_vertz_x2 = _tx2 + _ctx_eff_vertz_x1; _eff_vertz_y2 = _ty2 + _ctx_eff_vertz_y1;
                                    _tx3 = MultMove(1, _f1457_, _txt1 - _ctx_eff_vertz_x1, _tyt1 - _ctx_eff_vertz_y1);
                                    _ty3 = MultMove(0, _f1457_, _txt1 - _ctx_eff_vertz_x1, _tyt1 - _ctx_eff_vertz_y1);


                                    _txt1 = _tx3 + _ctx_eff_vertz_x1; _tyt1 = _ty3 + _ctx_eff_vertz_y1;
                                    _tx4 = MultMove(1, _f1457_, _txt2 - _ctx_eff_vertz_x1, _tyt2 - _ctx_eff_vertz_y1);
                                    _ty4 = MultMove(0, _f1457_, _txt2 - _ctx_eff_vertz_x1, _tyt2 - _ctx_eff_vertz_y1);


                                    _txt2 = _tx4 + _ctx_eff_vertz_x1; _tyt2 = _ty4 + _ctx_eff_vertz_y1;




                                }


                                // The corners go into list as the stored corner, its opposite,
                                // then (x1,y2) and (x2,y1), so the first two and the last two are
                                // diagonal pairs.
                                list.Add(new PointD(_eff_vertz_x1, _eff_vertz_y1));
                                list.Add(new PointD(_eff_vertz_x2, _eff_vertz_y2));
                                list.Add(new PointD(_txt1, _tyt1));
                                list.Add(new PointD(_txt2, _tyt2));


                                // side selects the turned version of the corner chosen earlier, so
                                // the choice made in the unrotated frame carries over to the
                                // result.
                                double xch = 0, ych = 0;
                                if (side == 1)
                                {
                                    xch = _eff_vertz_x1; ych = _eff_vertz_y1;
                                }
                                else if (side == 2)
                                {
                                    xch = _eff_vertz_x2; ych = _eff_vertz_y2;
                                }
                                else if (side == 3)
                                {
                                    xch = _txt1; ych = _tyt1;
                                }
                                else if (side == 4)
                                {
                                    xch = _txt2; ych = _tyt2;
                                }

                                nearpoint = new PointD(xch, ych);
                                return true;


                            // Only Arc is handled here; Circle, Ellipse and Marker have no case in
                            // this overload and end with (0,0) and false.
                            case SType.Arc:
                                double x48, y48;
                                if ((int)(angle * 100) != 0)
                                {
                                    x48 = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                    y48 = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                    x3 = x48; y3 = y48;
                                }


                                _x1 = X + x1 * kfshx + utx;
                                _y1 = Y + y1 * kfshy + uty;


                                // CalcPointArc is called with _ffef_ and with end. Its results are
                                // used as offsets from the centre and shifted by it.
                                PointD p1 = CalcPointArc(_ffef_, kfshx, kfshy);
                                p1.X += _x1; p1.Y += _y1;
                                PointD p2 = CalcPointArc(end, kfshx, kfshy);
                                p2.X += _x1; p2.Y += _y1;


                                // Both ends are appended before the distance test, so list grows
                                // even when the call returns false.
                                list.Add(p1);
                                list.Add(p2);


                                // On a tie the first end is kept.
                                if (FunctionsBase.llength(new PointD(x3, y3), p2) < FunctionsBase.llength(new PointD(x3, y3), p1))
                                {
                                    p1 = p2;
                                }


                                double _x6, _y6;
                                // Only a distance strictly below maximum_dist returns true;
                                // otherwise the case breaks to (0,0) and false. For example, with
                                // maximum_dist 5, an end exactly 5 away gives false.
                                if (FunctionsBase.llength(new PointD(x3, y3), p1) < maximum_dist)
                                {
                                    _x6 = p1.X; _y6 = p1.Y;
                                    nearpoint = new PointD(_x6, _y6);
                                    return true;
                                }
                                break;


                            case SType.NoFillFigure:
                                double _fxx, _fyy;
                                if ((int)(angle * 100) != 0)
                                {
                                    x48 = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                    y48 = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                    x3 = x48; y3 = y48;
                                }


                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _fxx = MultMove(1, -_f1457_, x3 - X - x1 - utx, y3 - Y - y1 - uty) + X + x1 + utx;
                                    _fyy = MultMove(0, -_f1457_, x3 - X - x1 - utx, y3 - Y - y1 - uty) + Y + y1 + uty;
                                    x3 = _fxx; y3 = _fyy;
                                }


                                // x,y is the scaled centre. CalcPointArcEllipse is called with
                                // _ffef_ and end, and its results are offsets from this centre.
                                double x = X + x1 * kfshx + utx;
                                double y = Y + y1 * kfshy + uty;

                                PointD p1t = CalcPointArcEllipse(_ffef_, kfshx, kfshy, false);
                                PointD p2t = CalcPointArcEllipse(end, kfshx, kfshy, false);
                                double _t1, _t2;

                                double p1x = p1t.X, p1y = p1t.Y, p2x = p2t.X, p2y = p2t.Y;
                                // The end offsets are turned by +_f1457_ for list and nearpoint.
                                // p1t and p2t keep the unturned values for the distance tests,
                                // which compare them with x3,y3 in the shape's own frame.
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _t1 = MultMove(1, _f1457_, p1x, p1y);
                                    _t2 = MultMove(0, _f1457_, p1x, p1y);
                                    p1x = _t1; p1y = _t2;
                                    _t1 = MultMove(1, _f1457_, p2x, p2y);
                                    _t2 = MultMove(0, _f1457_, p2x, p2y);
                                    p2x = _t1; p2y = _t2;
                                }


                                list.Add(new PointD(p1x + x, p1y + y));
                                list.Add(new PointD(p2x + x, p2y + y));


                                // The nearer end is chosen with unturned offsets, and p1x,p1y
                                // follow the same choice so that the returned point is its turned
                                // version. On a tie the first end is kept.
                                if (FunctionsBase.llength(new PointD(x3, y3), new PointD(p2t.X + x, p2t.Y + y)) <
                                    FunctionsBase.llength(new PointD(x3, y3), new PointD(p1t.X + x, p1t.Y + y)))
                                {
                                    p1t = p2t; p1x = p2x; p1y = p2y;
                                }


                                // This is the same strict maximum_dist test as for Arc.
                                if (FunctionsBase.llength(new PointD(x3, y3), new PointD(p1t.X + x, p1t.Y + y)) < maximum_dist)
                                {
                                    nearpoint = new PointD(p1x + x, p1y + y);
                                    return true;
                                }
                                break;
                        }
                        // Reached for types without a case here, and for Arc or NoFillFigure ends
                        // that are not within maximum_dist.
                        nearpoint = new PointD(0, 0);
                        return false;
                    }




                    /// <summary>
                    /// Matches the query point against a Marker's position. After the drawing
                    /// rotation is undone, the marker sits at the scaled x1,y1 plus the reference
                    /// point and user offset. A distance strictly below maximum_dist returns true
                    /// with that position; every other type, and a point too far away, gives (0,0)
                    /// and false.
                    /// </summary>
                    public bool ContainsPoint(PointD point, PointD pref, double rotation, double _ctx, double _cty,
                        double xkoef, double ykoef, out PointD nearpoint, double maximum_dist, ContainOptions options)
                    {
                        double x3 = point.X;
                        double y3 = point.Y;
                        double X = pref.X;
                        double Y = pref.Y;
                        // The same option rules apply as in the other overloads: a flag that is
                        // off turns its transform into a no-op.
                        double angle = options.useRotation ? rotation : 0;

                        double kfshx = options.useConsts ? xkoef : 1;
                        double kfshy = options.useConsts ? ykoef : 1;

                        double utx = options.userOffsets ? _ctx : 0;
                        double uty = options.userOffsets ? _cty : 0;

                        switch (type)
                        {
                            case SType.Marker:
                                double ax, ay;
                                if ((int)(angle * 100) != 0)
                                {
                                    ax = MultMove(1, -angle, x3 - X - utx, y3 - Y - uty) + X + utx;
                                    ay = MultMove(0, -angle, x3 - X - utx, y3 - Y - uty) + Y + uty;
                                    x3 = ax; y3 = ay;
                                }


                                double _x1 = X + x1 * kfshx + utx;
                                double _y1 = Y + y1 * kfshy + uty;


                                double xx = _x1;
                                double yy = _y1;




                                // The marker position itself is returned, not a point on any
                                // outline. For example, with maximum_dist 3, a query 2.5 away
                                // matches and one 3 away does not.
                                if (FunctionsBase.llength(new PointD(x3, y3), new PointD(xx, yy)) < maximum_dist)
                                {
                                    nearpoint = new PointD(xx, yy);
                                    return true;
                                }
                                break;
                        }
                        nearpoint = new PointD(0, 0);
                        return false;
                    }
                }
            }
        }
    }
}
