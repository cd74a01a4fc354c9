/*
 * Each geometric shape, held in GeomObjectStruct, does three jobs here: it finds a snap point on
 * its outline near a probe point, it draws itself through the shape-drawing calls, and it scales
 * or shifts its stored coordinates in place. GetNearestPoint places the stored coordinates in the
 * caller's space using a reference point, optional margins, per-axis scale factors and rotations.
 * It then builds candidate points from CenterPoint and ranks them by distance to the cursor point.
 * It appends every accepted candidate to the caller's list and returns the best through an out
 * parameter. DrawShape turns the same stored fields by a given angle and hands them, with the
 * style fields, to the drawing calls. Transform and Translate rewrite those fields, so a scale
 * with unequal factors can move a circle onto the ellipse drawing path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace GalriVia
{
    public partial class FTComponent : HelperFunctions, System.Collections.IEnumerable
    {
    public partial class Symbol
    {
    /// <summary>
    /// A basic geometric shape
    /// </summary>
    public partial class GeomObject
    {
        /// <summary>
        /// Structure for geometric object
        /// </summary>
        public partial struct GeomObjectStruct
        {
            #region Point access functions

            /// <summary>
            /// Returns true with DataPoint set to the accepted candidate nearest the cursor, or
            /// false with DataPoint set to a default PointD. CenterPoint is the point candidates
            /// are built from, and point, the cursor, is used to choose among them. Every accepted
            /// candidate is appended to data_points even when it does not win, so the caller's list
            /// grows across calls. index is read only for polylines. distance sets a 2*distance
            /// cut-off for the box and curved cases.
            /// </summary>
            public bool GetNearestPoint(PointD point, PointD CenterPoint, PointD pref, double rotation, double LeftMargin, double TopMargin, double ScalingFactor_x, double ScalingFactor_y, bool check_outside, out PointD DataPoint, List<PointD> data_points, int index, double distance, NearestPointOptions options)
            {
                // xtmp and ytmp start as the cursor and are replaced by turned copies where a
                // rotation applies. xref and yref form the reference point that every stored
                // coordinate is offset from.
                double xtmp = point.X, ytmp = point.Y;
                double xref = pref.X, yref = pref.Y;

                // Each option flag switches one transform off by replacing it with its identity:
                // rotation 0, scale 1, margin 0. With options.Scale false, a stored x1 of 3 lands
                // at xref + 3 + _m whatever ScalingFactor_x is.
                double _a = options.Rotation ? rotation : 0;
                double _SFx = options.Scale ? ScalingFactor_x : 1;
                double _SFy = options.Scale ? ScalingFactor_y : 1;
                double _m = options.Margins ? LeftMargin : 0;
                double _n = options.Margins ? TopMargin : 0;
                double xt, yt;

                // Types not named in the cases below, and any case that finds no candidate, fall
                // through to the default false result after the switch.
                switch (type)
                {
                case GeomType.Line:
                case GeomType.Polyline:
                {
                    // An angle counts as nonzero only when its value times 100 truncates to a
                    // nonzero integer, so its size must reach 0.01: 0.009 gives 0.9 and is
                    // skipped, while 0.02 gives 2 and is applied. XRotTransform is called with 1
                    // for the x result and 0 for the y result, the pairing used throughout. The
                    // pivot is the reference point plus the margins.
                    if ((int)(_a * 100) != 0)
                    {
                        xt = HelperFunctions.XRotTransform(1, -_a, xtmp - xref - _m, ytmp - yref - _n) + xref + _m;
                        yt = HelperFunctions.XRotTransform(0, -_a, xtmp - xref - _m, ytmp - yref - _n) + yref + _n;
                        xtmp = xt;
                        ytmp = yt;
                    }

                    // A polyline is tested one segment at a time: the segment from vertex index -
                    // 1 to vertex index is copied into the endpoint fields. index must therefore
                    // be at least 1 and below the vertex count, and the caller chooses which
                    // segment is tested.
                    if (type == GeomType.Polyline)
                    {
                        this.x1 = _f1458_[index - 1];
                        this.y1 = _f1459_[index - 1];
                        this.x2 = _f1458_[index];
                        this.y2 = _f1459_[index];
                    }

                    // Endpoints are placed by scaling the stored coordinates per axis, then adding
                    // the reference point and the margins. For example, x1 = 2 with xref 10, _SFx
                    // 3 and _m 1 gives 17.
                    double x1 = xref + this.x1 * _SFx + _m;
                    double y1 = yref + this.y1 * _SFy + _n;
                    double x2 = xref + this.x2 * _SFx + _m;
                    double y2 = yref + this.y2 * _SFy + _n;

                    // The foot of the perpendicular is dropped from CenterPoint, not from the
                    // cursor point.
                    PointD p = new PointD(CenterPoint.X, CenterPoint.Y);
                    double xp = p.X, yp = p.Y;

	                if (type == GeomType.Polyline)
    	            {
            	        this.y1 = this.y2 = 0;
                	    this.x2 = this.x1 = this.y1 = this.y2;
	                }

                    double xpt, ypt;

                    // Check for line with undenfined slope
                    if (Helper.DoubleEquals(x1, x2))
                    {
                        // Vertical segment: the foot keeps the segment's x and takes CenterPoint's
                        // y.
                        xpt = x1;
                        ypt = yp;
                    }
                    // Check for line with 0 slope
                    else if (Helper.DoubleEquals(y1, y2))
                    {
                        // Horizontal segment: the foot keeps CenterPoint's x and takes the
                        // segment's y.
                        xpt = xp;
                        ypt = y1;
                    }
                    // Everything else
                    else
                    {
                        // Intersects the segment's line y = m1*x + c1 with the perpendicular
                        // through CenterPoint, whose slope is -1/m1. The two earlier branches keep
                        // m1 away from zero and infinity here. Example: segment (0,0)-(4,4) and
                        // CenterPoint (4,0) give m1 1, c1 0, m2 -1 and c2 4, so xpt = 4/2 = 2 and
                        // ypt = 2.
                        double m1 = (y2 - y1) / (x2 - x1);
                        double c1 = y1 - m1 * x1;
                        double m2 = -1 / m1;
                        double c2 = yp - m2 * xp;

                        xpt = (c2 - c1) / (m1 - m2);
                        ypt = c1 + m1 * xpt;
                    }

                        // If there is a nearest point
                        if ((xpt >= Math.Min(x1, x2)) && (xpt <= Math.Max(x1, x2))
                            && (ypt >= Math.Min(y1, y2)) && (ypt <= Math.Max(y1, y2)))
                        {
                            // The foot is accepted only when it falls inside the segment's
                            // bounding box, so a perpendicular landing beyond either end gives no
                            // result instead of snapping to that end. In the example above, (2,2)
                            // lies within 0..4 on both axes. No distance cut-off applies to lines.
                            DataPoint = new PointD(xpt, ypt);
                            data_points.Add(DataPoint);
                            return true;
                        }

                        break;
                    }
                    // Boxes are tested in their own unturned frame. The candidates are the points
                    // where the horizontal and vertical lines through CenterPoint cross the box's
                    // four sides, each kept only if it lies on the box. The one nearest the cursor
                    // wins.
                    case GeomType.Rectangle:
                    case GeomType.Square:
                    case GeomType.Text:
                        {
                            // CenterPoint is copied into _xp and _yp so this case can turn its own
                            // copy.
                            PointD p = new PointD(CenterPoint.X, CenterPoint.Y);
                            double _xp = p.X, _yp = p.Y;

                            double _x, _y;
                            // A rectangle or text box has its own rotation about the point
                            // (_f31f_, _f32e_). The overall rotation _a is undone on the cursor
                            // first. The cursor and the target are then both turned back by the
                            // own angle, so the box can be tested as axis-aligned.
                            if ((int)(_a * 100) != 0)
                            {
                                xt = HelperFunctions.XRotTransform(1, -_a, xtmp - xref - _m, ytmp - yref - _n) + xref + _m;
                                yt = HelperFunctions.XRotTransform(0, -_a, xtmp - xref - _m, ytmp - yref - _n) + yref + _n;
                                xtmp = xt;
                                ytmp = yt;
                            }

                            if ((int)(_f1457_ * 100) != 0)
                            {
                                _x = HelperFunctions.XRotTransform(1, -_f1457_, xtmp - xref - _f31f_ - _m, ytmp - yref - _f32e_ - _n) + xref + _f31f_ + _m;
                                _y = HelperFunctions.XRotTransform(0, -_f1457_, xtmp - xref - _f31f_ - _m, ytmp - yref - _f32e_ - _n) + yref + _f32e_ + _n;
                                xtmp = _x;
                                ytmp = _y;
                                // CenterPoint's copy is turned by the same angle about the same
                                // pivot as the cursor, so both share the box's frame before the
                                // side tests.
                                _x = HelperFunctions.XRotTransform(1, -_f1457_, _xp - xref - _f31f_ - _m, _yp - yref - _f32e_ - _n) + xref + _f31f_ + _m;
                                _y = HelperFunctions.XRotTransform(0, -_f1457_, _xp - xref - _f31f_ - _m, _yp - yref - _f32e_ - _n) + yref + _f32e_ + _n;
                                _xp = _x;
                                _yp = _y;
                            }

                            // Corners come from x1, y1 and the scaled w and h. A negative w or h
                            // puts x2 or y2 before x1 or y1, and the Min and Max bounds below
                            // still accept that order.
                            double x1 = xref + this.x1 * _SFx + _m;
                            double y1 = yref + this.y1 * _SFy + _n;

                            double x2 = x1 + this.w * _SFx;
                            double y2 = y1 + this.h * _SFy;

                            // (x3, y3) is the scaled pivot that accepted candidates are turned
                            // back about, into the caller's frame.
                            double x3 = xref + this._f31f_ * _SFx + _m;
                            double y3 = yref + this._f32e_ * _SFy + _n;

                            DataPoint = new PointD();
                            double x = 0, y = 0;
                            double xbest = 0, ybest = 0;
                            // Only candidates closer to the cursor than twice distance can win.
                            // With distance 5, a side hit 11 away is still appended to data_points
                            // but cannot become the result.
                            double mindist = 2 * distance;
                            bool found = false;

                            // Side x = x1, met by the horizontal through CenterPoint and accepted
                            // if CenterPoint's y lies within the box's vertical span. Example: a
                            // box spanning x 0..10 and y 0..4 with CenterPoint (3,2) gives the
                            // four hits (0,2), (10,2), (3,0) and (3,4).
                            x = x1;
                            y = _yp;
                            if ((x >= Math.Min(x1, x2)) && (x <= Math.Max(x1, x2))
                                && (y >= Math.Min(y1, y2)) && (y <= Math.Max(y1, y2)))
                            {
                                // The copy appended to data_points is turned back by +_f1457_
                                // about (x3, y3). The distance test below uses the unturned
                                // candidate.
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _x = HelperFunctions.XRotTransform(1, _f1457_, x - x3, y - y3);
                                    _y = HelperFunctions.XRotTransform(0, _f1457_, x - x3, y - y3);
                                    data_points.Add(new PointD(_x + x3, _y + y3));
                                }
                                else
                                    data_points.Add(new PointD(x, y));
                                // The cursor copy and the candidate are both in the unturned
                                // frame, so the turn does not change the ranking.
                                double d = Helper.Distance(new PointD(xtmp, ytmp), new PointD(x, y));
                                if (d < mindist)
                                {
                                    xbest = x; ybest = y; mindist = d; found = true;
                                }
                            }

                            // Side x = x2, same test as above.
                            x = x2;
                            y = _yp;
                            if ((x >= Math.Min(x1, x2)) && (x <= Math.Max(x1, x2))
                                && (y >= Math.Min(y1, y2)) && (y <= Math.Max(y1, y2)))
                            {
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _x = HelperFunctions.XRotTransform(1, _f1457_, x - x3, y - y3);
                                    _y = HelperFunctions.XRotTransform(0, _f1457_, x - x3, y - y3);
                                    data_points.Add(new PointD(_x + x3, _y + y3));
                                }
                                else
                                    data_points.Add(new PointD(x, y));
                                double d = Helper.Distance(new PointD(xtmp, ytmp), new PointD(x, y));
                                if (d < mindist)
                                {
                                    xbest = x; ybest = y; mindist = d; found = true;
                                }
                            }

                            // Side y = y1, met by the vertical through CenterPoint and accepted if
                            // CenterPoint's x lies within the box's horizontal span.
                            x = _xp;
                            y = y1;
                            if ((x >= Math.Min(x1, x2)) && (x <= Math.Max(x1, x2))
                                && (y >= Math.Min(y1, y2)) && (y <= Math.Max(y1, y2)))
                            {
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _x = HelperFunctions.XRotTransform(1, _f1457_, x - x3, y - y3);
                                    _y = HelperFunctions.XRotTransform(0, _f1457_, x - x3, y - y3);
                                    data_points.Add(new PointD(_x + x3, _y + y3));
                                }
                                else
                                    data_points.Add(new PointD(x, y));
                                double d = Helper.Distance(new PointD(xtmp, ytmp), new PointD(x, y));
                                if (d < mindist)
                                {
                                    xbest = x; ybest = y; mindist = d; found = true;
                                }
                            }

                            // Side y = y2, same test.
                            x = _xp;
                            y = y2;
                            if ((x >= Math.Min(x1, x2)) && (x <= Math.Max(x1, x2))
                                && (y >= Math.Min(y1, y2)) && (y <= Math.Max(y1, y2)))
                            {
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _x = HelperFunctions.XRotTransform(1, _f1457_, x - x3, y - y3);
                                    _y = HelperFunctions.XRotTransform(0, _f1457_, x - x3, y - y3);
                                    data_points.Add(new PointD(_x + x3, _y + y3));
                                }
                                else
                                    data_points.Add(new PointD(x, y));
                                double d = Helper.Distance(new PointD(xtmp, ytmp), new PointD(x, y));
                                if (d < mindist)
                                {
                                    xbest = x; ybest = y; mindist = d; found = true;
                                }
                            }

                            // The winner is turned back in the same way as the appended
                            // candidates, so DataPoint equals one of the points just added to
                            // data_points.
                            if (found)
                            {
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    _x = HelperFunctions.XRotTransform(1, _f1457_, xbest - x3, ybest - y3);
                                    _y = HelperFunctions.XRotTransform(0, _f1457_, xbest - x3, ybest - y3);
                                    DataPoint = new PointD(_x + x3, _y + y3);
                                }
                                else
                                    DataPoint = new PointD(xbest, ybest);
                                return true;
                            }

                            // No side was met or none was close enough, so this falls through to
                            // the false result.
                            break;
                        }
                    // Circles and arcs build candidates relative to the centre (xc, yc). Each
                    // candidate counts only if GetClosestPointOn returns true and hands back a
                    // point equal to it. Accepted candidates are ranked by their distance from
                    // point as given, not from the turned cursor copy.
                    case GeomType.Circle:
                    case GeomType.Arc:
                        {
                            if ((int)(_a * 100) != 0)
                            {
                                xt = HelperFunctions.XRotTransform(1, -_a, xtmp - xref - _m, ytmp - yref - _n) + xref + _m;
                                yt = HelperFunctions.XRotTransform(0, -_a, xtmp - xref - _m, ytmp - yref - _n) + yref + _n;
                                xtmp = xt;
                                ytmp = yt;
                            }

                            // The centre is x1, y1 placed like any stored point: scaled, then
                            // offset by the reference point and the margins.
                            double xc = xref + x1 * _SFx + _m;
                            double yc = yref + y1 * _SFy + _n;
                            // r scales with the horizontal factor and r_v with the vertical one.
                            // The axis cases use r_v above and below the centre and r to either
                            // side, while the general case uses r only.
                            double r = r1 * _SFx;
                            double r_v = _f1456_ * _SFy;

                            // p is CenterPoint relative to the centre, so its signs tell which
                            // side of the centre CenterPoint lies on.
                            PointD p = new PointD(CenterPoint.X - xc, CenterPoint.Y - yc);
                            double xp = p.X, yp = p.Y;

                            double mindist = 2 * distance;
                            PointD nearest = new PointD();
                            bool found = false;
                            double x, y;

                            // When CenterPoint lies on the vertical through the centre, the
                            // candidates are the two points at distance r_v above and below the
                            // centre. The first is taken on the cursor's side.
                            if (Helper.DoubleEquals(xp, 0))
                            {
                                // Radii
                                x = 0;
                                y = ytmp < yc ? -r_v : r_v;

                                // Each candidate goes back through GetClosestPointOn with the same
                                // placement arguments. DataPoint is overwritten by every call and
                                // is set to the winner only at the end.
                                PointD dp = new PointD(x + xc, y + yc);
                                bool flag;
                                int quadrant;

                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options) && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);

                                    // The cut-off is 2*distance, as for boxes.
                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }

                                // The mirror point across the centre is also tried, so the far
                                // side can still win if only it passes the check.
                                dp = new PointD(x + xc, -y + yc);
                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options) && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);

                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }
                            }
                            // The same test runs for CenterPoint level with the centre, using
                            // candidates at ±r on the horizontal. If CenterPoint is the centre
                            // itself, both axis tests run and give four candidates.
                            if (Helper.DoubleEquals(yp, 0))
                            {
                                // Radii
                                x = xtmp < xc ? -r : r;
                                y = 0;

                                PointD dp = new PointD(x + xc, y + yc);
                                bool flag;
                                int quadrant;

                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options) && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);

                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }

                                dp = new PointD(-x + xc, y + yc);
                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options) && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);

                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }
                            }

                            // An axis hit ends the search here. The general case below runs only
                            // when CenterPoint is off both axes, as its own guard repeats.
                            if (found)
                            {
                                DataPoint = nearest;
                                return true;
                            }

                            if (!Helper.DoubleEquals(xp, 0) && !Helper.DoubleEquals(yp, 0))
                            {
                                // The candidate lies on the line from the centre through
                                // CenterPoint. The first factor times the root reduces to
                                // r/sqrt(1+m1²) for r ≥ 0, and y = m1*x. Example: r 5 and offset
                                // (3,4) give m1 4/3 and 1+m1² = 25/9, so x = 9/25 · 25/3 = 3 and y
                                // = 4, which is on the circle.
                                double m1 = yp / xp;
                                x = (1 / (1 + m1 * m1)) * Math.Sqrt(r * r * (1 + m1 * m1));
                                y = (m1 / (1 + m1 * m1)) * Math.Sqrt(r * r * (1 + m1 * m1));

                                // x from the formula is never negative for r ≥ 0, so the sign is
                                // flipped when the cursor is left of the centre. The opposite
                                // point is tried next in either case.
                                if (xtmp < xc)
                                {
                                    x = -x; y = -y;
                                }
                                PointD dp = new PointD(x + xc, y + yc);
                                bool flag;
                                int quadrant;

                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options) && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);

                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }

                                dp = new PointD(-x + xc, -y + yc);
                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options) && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);

                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }

                                if (found)
                                {
                                    DataPoint = nearest;
                                    return true;
                                }
                            }
                            break;
                        }
                    case GeomType.Ellipse:
                    case GeomType.Ellipse_alt:
                        {
                            // Ellipses are solved in their own unturned frame. The cursor is
                            // turned by -_a about the reference point plus margins, then the
                            // cursor and CenterPoint are turned by -_f1457_ about (xref + x1 + _m,
                            // yref + y1 + _n). Every candidate is turned by +_f1457_ before it is
                            // offset by the centre and checked.
                            if ((int)(_a * 100) != 0)
                            {
                                xt = HelperFunctions.XRotTransform(1, -_a, xtmp - xref - _m, ytmp - yref - _n) + xref + _m;
                                yt = HelperFunctions.XRotTransform(0, -_a, xtmp - xref - _m, ytmp - yref - _n) + yref + _n;
                                xtmp = xt;
                                ytmp = yt;
                            }
                            if ((int)(_f1457_ * 100) != 0)
                            {
                                xt = HelperFunctions.XRotTransform(1, -_f1457_, xtmp - xref - x1 - _m, ytmp - yref - y1 - _n) + xref + x1 + _m;
                                yt = HelperFunctions.XRotTransform(0, -_f1457_, xtmp - xref - x1 - _m, ytmp - yref - y1 - _n) + yref + y1 + _n;
                                xtmp = xt;
                                ytmp = yt;
                                double _x2 = HelperFunctions.XRotTransform(1, -_f1457_, CenterPoint.X - xref - x1 - _m, CenterPoint.Y - yref - y1 - _n) + xref + x1 + _m;
                                double _y2 = HelperFunctions.XRotTransform(0, -_f1457_, CenterPoint.X - xref - x1 - _m, CenterPoint.Y - yref - y1 - _n) + yref + y1 + _n;
                                CenterPoint.X = _x2;
                                CenterPoint.Y = _y2;
                            }

                            // Centre and radii are placed as for circles, with r_h on the x factor
                            // and r_v on the y factor.
                            double xc = xref + this.x1 * _SFx + _m;
                            double yc = yref + this.y1 * _SFy + _n;
                            double r_h = this.r1 * _SFx;
                            double r_v = this._f1456_ * _SFy;

                            // (_xp, _yp) is the turned CenterPoint relative to the centre; the
                            // normals to the ellipse are dropped from this point.
                            PointD p = new PointD(CenterPoint.X - xc, CenterPoint.Y - yc);
                            double _xp = p.X, _yp = p.Y;

                            double mindist = 2 * distance;
                            PointD nearest = new PointD();
                            bool found = false;
                            double x, y;

                            // When CenterPoint lies on the vertical through the centre, the
                            // candidates are the ends of the vertical radius, (0, -r_v) and (0,
                            // r_v), before the turn by _f1457_.
                            if (Helper.DoubleEquals(_xp, 0))
                            {
                                x = 0;
                                y = -r_v;
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    xt = HelperFunctions.XRotTransform(1, _f1457_, x, y);
                                    yt = HelperFunctions.XRotTransform(0, _f1457_, x, y);
                                    x = xt;
                                    y = yt;
                                }
                                PointD dp = new PointD(x + xc, y + yc);
                                bool flag;
                                int quadrant;
                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options)
                                    && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);
                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }

                                x = 0;
                                y = r_v;
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    xt = HelperFunctions.XRotTransform(1, _f1457_, x, y);
                                    yt = HelperFunctions.XRotTransform(0, _f1457_, x, y);
                                    x = xt;
                                    y = yt;
                                }
                                dp = new PointD(x + xc, y + yc);
                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options)
                                    && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);
                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }
                            }
                            // When CenterPoint lies on the horizontal through the centre, the
                            // candidates are the ends of the horizontal radius, at -r_h and r_h.
                            if (Helper.DoubleEquals(_yp, 0))
                            {
                                x = -r_h;
                                y = 0;
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    xt = HelperFunctions.XRotTransform(1, _f1457_, x, y);
                                    yt = HelperFunctions.XRotTransform(0, _f1457_, x, y);
                                    x = xt;
                                    y = yt;
                                }
                                PointD dp = new PointD(x + xc, y + yc);
                                bool flag;
                                int quadrant;
                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options)
                                    && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);
                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }

                                x = r_h;
                                y = 0;
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    xt = HelperFunctions.XRotTransform(1, _f1457_, x, y);
                                    yt = HelperFunctions.XRotTransform(0, _f1457_, x, y);
                                    x = xt;
                                    y = yt;
                                }
                                dp = new PointD(x + xc, y + yc);
                                if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                    out DataPoint, out flag, out quadrant, distance, options)
                                    && Helper.DoubleEquals(DataPoint, dp))
                                {
                                    data_points.Add(dp);
                                    double d = Helper.Distance(point, dp);
                                    if (d < mindist)
                                    {
                                        mindist = d;
                                        nearest = dp;
                                        found = true;
                                    }
                                }
                            }

                            // Axis hits end the search before the quartic is solved.
                            if (found)
                            {
                                DataPoint = nearest;
                                return true;
                            }

                            // Finds the feet of the normals from (_xp, _yp) to the ellipse x²/r_h²
                            // + y²/r_v² = 1. Write the foot as x = r_h*t and take y from the
                            // normal relation used below. The ellipse equation then becomes (t² -
                            // 1)(r_h*_xp - (r_h² - r_v²)t)² + _yp²*r_v²*t² = 0, and its expansion
                            // gives coefficients[i] as the factor of t^i.
                            if (!Helper.DoubleEquals(_xp, 0) && !Helper.DoubleEquals(_yp, 0))
                            {
                                int q = 0;
                                double[] z = new double[4];
                                // curr_x starts at -2*r_h, outside the range -r_h..r_h that a foot
                                // on the ellipse can take, so the first root is never mistaken for
                                // a repeat.
                                double curr_x = -2 * r_h;

                                int degree = 4;
                                // coeff and roots are filled by MathHelper.Quartic. The code below
                                // relies only on the pairing of their entries by index.
                                double[] coeff = new double[4], roots = new double[4];
                                try
                                {
                                    double[] coefficients = new double[degree + 1];
                                    // When r_h equals r_v, this leading factor and the t³ and t
                                    // terms are all zero. The equation then reduces to (r_h²*_xp²
                                    // + _yp²*r_v²)t² = r_h²*_xp².
                                    coefficients[4] = r_v * r_v * r_v * r_v - 2 * r_v * r_v * r_h * r_h + r_h * r_h * r_h * r_h;
                                    coefficients[3] = -2 * _xp * r_h * r_h * r_h + 2 * r_v * r_v * _xp * r_h;
                                    coefficients[2] = 2 * r_v * r_v * r_h * r_h - r_h * r_h * r_h * r_h + _yp * _yp * r_v * r_v + r_h * r_h * _xp * _xp - r_v * r_v * r_v * r_v;
                                    coefficients[1] = 2 * _xp * r_h * r_h * r_h - 2 * r_v * r_v * _xp * r_h;
                                    coefficients[0] = -r_h * r_h * _xp * _xp;
                                    MathHelper.Quartic(degree, coefficients, ref coeff, ref roots);
                                }
                                catch
                                {
                                    // Any exception while forming or solving the quartic ends the
                                    // search with false and a default DataPoint, skipping the
                                    // shared fall-through.
                                    DataPoint = new PointD();
                                    return false;
                                }

                                // Only entries whose roots value equals zero are used, each giving
                                // x = r_h*coeff[k]. At most four distinct x values are kept in z,
                                // and repeats of earlier ones are skipped.
                                for (int k = 0; k < 4; k++)
                                {
                                    if (Helper.DoubleEquals(roots[k], 0))
                                    {
                                        x = r_h * coeff[k];

                                        // A value equal to the last accepted x is skipped at once;
                                        // any other value is checked against all of z.
                                        if (!Helper.DoubleEquals(curr_x, x))
                                        {
                                            bool duplicate = false;
                                            for (int i = 0; i < q; i++)
                                            {
                                                if (Helper.DoubleEquals(x, z[i]))
                                                {
                                                    duplicate = true;
                                                    break;
                                                }
                                            }
                                            if (duplicate)
                                                continue;

                                            curr_x = x;
                                            z[q++] = x;

                                            // y follows from the normal condition y = _yp*r_v²*x /
                                            // (r_h²*_xp - (r_h² - r_v²)x), written here divided
                                            // through by r_v²*x. On a circle with r_h = r_v = 5
                                            // and offset (3,4), t² = 225/625 = 9/25. That gives x
                                            // = ±3 and y = 4x/3 = ±4.
                                            y = _yp / (1 + r_h * r_h * (_xp - x) / (r_v * r_v * x));

                                            double _x = x, _y = y;
                                            if ((int)(_f1457_ * 100) != 0)
                                            {
                                                xt = HelperFunctions.XRotTransform(1, _f1457_, _x, _y);
                                                yt = HelperFunctions.XRotTransform(0, _f1457_, _x, _y);
                                                _x = xt;
                                                _y = yt;
                                            }
                                            // The foot is turned by +_f1457_ and offset by the
                                            // centre, then accepted only if GetClosestPointOn
                                            // confirms it, as for the axis candidates.
                                            PointD dp = new PointD(_x + xc, _y + yc);
                                            bool flag;
                                            int quadrant;
                                            if (GetClosestPointOn(dp, pref, rotation, LeftMargin, TopMargin, ScalingFactor_x, ScalingFactor_y, check_outside,
                                                out DataPoint, out flag, out quadrant, distance, options)
                                                && Helper.DoubleEquals(DataPoint, dp))
                                            {
                                                data_points.Add(dp);
                                                double d = Helper.Distance(point, dp);
                                                if (d < mindist)
                                                {
                                                    mindist = d;
                                                    nearest = dp;
                                                    found = true;
                                                }
                                            }
                                            // Stops once four distinct roots have been taken.
                                            if (q >= degree) break;
                                        }
                                    }
                                }

                                if (found)
                                {
                                    DataPoint = nearest;
                                    return true;
                                }
                            }
                            if (found)
                            {
                                DataPoint = nearest;
                                return true;
                            }
                            break;
                        }
                }

                // Default result: DataPoint is an empty PointD, and false tells the caller that
                // nothing was found.
                DataPoint = new PointD();
                return false;
            }

            #endregion

            #region Draw a graphic shape

            /// <summary>
            /// Draw this shape on a graphical context
            /// </summary>
            /// <param name="rotation">Coordinate system rotation</param>
            public bool DrawShape(double rotation)
            {
                // Circle-like types are drawn around (x1, y1) turned by the coordinate-system
                // rotation. When r1 and _f1456_ are equal, the circle or arc call is used.
                // Otherwise the ellipse forms are used, and they also take _f1457_ + rotation as
                // their turn angle.
                if (type == GeomType.Circle || type == GeomType.Arc ||
                    type == GeomType.Ellipse || type == GeomType.Ellipse_alt)
                {
                    double _x1 = HelperFunctions.XRotTransform(1, rotation, x1, y1);
                    double _y1 = HelperFunctions.XRotTransform(0, rotation, x1, y1);

                    if (type == GeomType.Circle || type == GeomType.Ellipse)
                    {
                        if (Helper.DoubleEquals(r1, _f1456_))
                            DrawCircle(new PointD(_x1, _y1), r1, thickness, _f101c_, bg_color, style);
                        else
                        {
                            // The angle is brought below 360 by subtracting whole turns: _f1457_
                            // 350 with rotation 30 gives 380, then 20. A negative sum is passed on
                            // unchanged.
                            double _end = _f1457_ + rotation;
                            while (_end >= 360.0f) _end -= 360.0f;
                            DrawEllipse(new PointD(_x1, _y1), r1, _f1456_, _end, thickness, _f101c_, bg_color, style);
                        }
                    }

                    if (type == GeomType.Arc || type == GeomType.Ellipse_alt)
                    {
                        if (Helper.DoubleEquals(r1, _f1456_))
                        {
                            // The arc's start and end angles are both offset by rotation before
                            // drawing.
                            double _start = _ffef_ + rotation, _end = end + rotation;
                            while (_ffef_ >= 360.0f) _ffef_ -= 360.0f;
                            while (end >= 360.0f) end -= 360.0f;
                            DrawArc(new PointD(_x1, _y1), r1, _start, _end, thickness, _f101c_, bg_color, style, _f1452_, _f21bf_);
                        }
                        else
                        {
                            double _end = _f1457_ + rotation;
                            while (_end >= 360.0f) _end -= 360.0f;
                            // The elliptical arc gets its stored start and end angles without the
                            // rotation offset. The rotation reaches it through the turn angle
                            // _end.
                            DrawEllipseArc(new PointD(_x1, _y1), r1, _f1456_, this._ffef_, this.end, _end, thickness, _f101c_, bg_color, style, _f1452_, _f21bf_);
                        }
                    }
                }

                // A marker is drawn only at its turned anchor point, using color and comment
                // rather than the line style fields.
                if (type == GeomType.Marker)
                {
                    double _x1 = HelperFunctions.XRotTransform(1, rotation, x1, y1);
                    double _y1 = HelperFunctions.XRotTransform(0, rotation, x1, y1);
                    DrawMarker(new PointD(_x1, _y1), color, comment);
                }

                // Both ends of the line are turned by rotation before AddLine, which also receives
                // the cap styles _f1452_ and _f21bf_.
                if (type == GeomType.Line)
                {
                    double _x1 = HelperFunctions.XRotTransform(1, rotation, x1, y1);
                    double _y1 = HelperFunctions.XRotTransform(0, rotation, x1, y1);
                    double _x2 = HelperFunctions.XRotTransform(1, rotation, x2, y2);
                    double _y2 = HelperFunctions.XRotTransform(0, rotation, x2, y2);

                    AddLine(new PointD(_x1, _y1), new PointD(_x2, _y2),
                                        thickness, _f101c_, style, _f1452_, _f21bf_);
                }

                // Every vertex is turned separately, and the turned copies go into a new array, so
                // the stored vertices stay unchanged.
                if (type == GeomType.Polyline)
                {
                    int n = _f1458_.Length;
                    PointD[] Points = new PointD[n];
                    for (int i = 0; i < n; i++)
                    {
                        double _x1 = this._f1458_[i];
                        double _y1 = this._f1459_[i];

                        Points[i].X = HelperFunctions.XRotTransform(1, rotation, _x1, _y1);
                        Points[i].Y = HelperFunctions.XRotTransform(0, rotation, _x1, _y1);
                    }

                    DrawPolyline(Points, thickness, _f101c_, bg_color, style, _f1452_, _f21bf_);
                }

                // The outline runs through (x1,y1), (x1,y2), (x2,y2) and (x2,y1) and is closed by
                // repeating the first corner, five points in all, with CAP_NONE at both ends. It
                // reads x2 and y2, not w and h.
                if (type == GeomType.Rectangle)
                {
                    PointD[] Points = new PointD[5];

                    double _x1 = HelperFunctions.XRotTransform(1, rotation, x1, y1);
                    double _y1 = HelperFunctions.XRotTransform(0, rotation, x1, y1);
                    double _x2 = HelperFunctions.XRotTransform(1, rotation, x1, y2);
                    double _y2 = HelperFunctions.XRotTransform(0, rotation, x1, y2);
                    double _x3 = HelperFunctions.XRotTransform(1, rotation, x2, y2);
                    double _y3 = HelperFunctions.XRotTransform(0, rotation, x2, y2);
                    double _x4 = HelperFunctions.XRotTransform(1, rotation, x2, y1);
                    double _y4 = HelperFunctions.XRotTransform(0, rotation, x2, y1);

                    Points[0].X = _x1; Points[0].Y = _y1;
                    Points[1].X = _x2; Points[1].Y = _y2;
                    Points[2].X = _x3; Points[2].Y = _y3;
                    Points[3].X = _x4; Points[3].Y = _y4;
                    Points[4].X = Points[0].X; Points[4].Y = Points[0].Y;

                    DrawPolyline(Points, thickness, _f101c_, bg_color, style, LineCapStyle.CAP_NONE, LineCapStyle.CAP_NONE);
                }

                // Text is placed at (_f31f_, _f32e_), not at x1 and y1, turned by rotation. Its
                // angle is reduced below 360 as for ellipses.
                if (type == GeomType.Text)
                {
                    double xcoord = this._f31f_, ycoord = this._f32e_;
                    double xcoord1 = HelperFunctions.XRotTransform(1, rotation, xcoord, ycoord);
                    double ycoord1 = HelperFunctions.XRotTransform(0, rotation, xcoord, ycoord);
                    double _end = _f1457_ + rotation;
                    while (_end >= 360.0f) _end -= 360.0f;

                    AddText(new PointD(xcoord1, ycoord1), font_name, _f67a_, _f81_,
                        _f1431_, _f1432_, _end, _f1440_,
                         _f101c_, bg_color, _f1232_, _f661_);
                }

                // The result is true for every type, whether or not anything was drawn.
                return true;
            }

            #endregion

            #region Transform a symbol

            /// <summary>
            /// Transform the shape and size of a symbol
            /// </summary>
            /// <param name="ScalingFactor_x">Horizontal resizing factor</param>
            /// <param name="ScalingFactor_y">Vertical resizing factor</param>
            /// <returns></returns>
            public bool Transform(double ScalingFactor_x, double ScalingFactor_y)
            {
                // Factors both equal to 1 (within DoubleEquals) return false with no field
                // changed, as does any type not listed below. True means fields were rewritten.
                if (Helper.DoubleEquals(ScalingFactor_x, 1) && Helper.DoubleEquals(ScalingFactor_y, 1))
                    return false;

                switch (type)
                {
                    // Points scale per axis, so they also move relative to the origin of the
                    // stored coordinates: x1 = 4 with factor 2 becomes 8.
                    case GeomType.Marker:
                        x1 *= ScalingFactor_x;
                        y1 *= ScalingFactor_y;

                        return true;
                    case GeomType.Line:
                        x1 *= ScalingFactor_x;
                        y1 *= ScalingFactor_y;

                        x2 *= ScalingFactor_x;
                        y2 *= ScalingFactor_y;

                        return true;
                    // Every polyline vertex is scaled; GetNearestPoint later copies these vertices
                    // into the segment fields.
                    case GeomType.Polyline:
                        {
                            for (int i = 0; i < _f1458_.Length; i++)
                            {
                                _f1458_[i] *= ScalingFactor_x;
                                _f1459_[i] *= ScalingFactor_y;
                            }

                            return true;
                        }
                    case GeomType.Rectangle:
                    case GeomType.Square:
                        {
                            // The corner scales as a point and w and h scale as lengths, so the
                            // far corner x1 + w scales by the same factor.
                            x1 *= ScalingFactor_x;
                            y1 *= ScalingFactor_y;

                            w *= ScalingFactor_x;
                            h *= ScalingFactor_y;

                            return true;
                        }
                    case GeomType.Circle:
                    case GeomType.Arc:
                    case GeomType.Ellipse:
                    case GeomType.Ellipse_alt:
                        {
                            // r1 follows the x factor and _f1456_ the y factor, so unequal factors
                            // make a circle's radii differ. For example, r1 = _f1456_ = 2 scaled
                            // by (2, 1) becomes 4 and 2, and DrawShape then takes its ellipse
                            // path.
                            x1 *= ScalingFactor_x;
                            y1 *= ScalingFactor_y;

                            r1 *= ScalingFactor_x;
                            _f1456_ *= ScalingFactor_y;

                            return true;
                        }
                    case GeomType.Text:
                        {
                            x1 *= ScalingFactor_x;
                            y1 *= ScalingFactor_y;

                            w *= ScalingFactor_x;
                            h *= ScalingFactor_y;

                            // _f81_ follows only the vertical factor. (_f31f_, _f32e_) is passed
                            // to _updateTextPositionPoint after the other fields have been scaled.
                            _f81_ *= ScalingFactor_y;

                            _updateTextPositionPoint(new PointD(_f31f_, _f32e_));

                            return true;
                        }
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Transform the shape and size of a symbol
            /// </summary>
            /// <param name="scale">Resizing factor for both directions</param>
            /// <returns></returns>
            public bool Transform(double scale)
            {
                // Uniform scaling; a factor of 1 returns false, as the two-factor form does.
                return Transform(scale, scale);
            }

            /// <summary>
            /// Translate the symbol
            /// </summary>
            /// <param name="xT"></param>
            /// <param name="yT"></param>
            /// <returns></returns>
            public bool Translate(double xT, double yT)
            {
                // A zero shift on both axes returns false without touching any field.
                if (Helper.DoubleEquals(xT, 0) && Helper.DoubleEquals(yT, 0))
                    return false;

                switch (type)
                {
                    case GeomType.Marker:
                        x1 += xT;
                        y1 += yT;
                        return true;
                    case GeomType.Line:
                        x1 += xT;
                        y1 += yT;
                        x2 += xT;
                        y2 += yT;
                        return true;
                    case GeomType.Polyline:
                        {
                            // Every vertex shifts by the same amount.
                            for (int i = 0; i < _f1458_.Length; i++)
                            {
                                _f1458_[i] += xT;
                                _f1459_[i] += yT;
                            }
                            return true;
                        }
                    // Boxes and round shapes move only their anchor x1, y1; sizes, radii and
                    // angles stay as they are.
                    case GeomType.Rectangle:
                    case GeomType.Square:
                    case GeomType.Circle:
                    case GeomType.Arc:
                    case GeomType.Ellipse:
                    case GeomType.Ellipse_alt:
                        x1 += xT;
                        y1 += yT;
                        return true;
                    case GeomType.Text:
                        x1 += xT;
                        y1 += yT;
                        return true;
                    default:
                        return false;
                }
            }

            #endregion
        }
    }
    }
    }
}
