/*
 * Finds the points where lines drawn from a given point (the cursor, per the comments) touch a
 * circle, arc, ellipse or elliptical arc, after applying whichever rotation, scale and offset the
 * options enable. _f285a_ moves the node point into the shape's frame and solves the tangency
 * equations around the shape's centre. It hands each tangent point to _f2841_ and keeps, in the
 * caller's list, only those that _f2841_ returns unchanged. It then reports the tangent nearer the
 * node point. _f285b_ is a separate relaxed Newton iteration that refines a root of a quartic
 * polynomial and reports how many steps it took.
 */
using System;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class FTComponent : FTObject
    {
        public partial class ComponentGraphics
        {
            #region Implementation
            public partial class _c12c_
            {
                #region Instancing for Subsystem
                public partial struct _s23_
                {
                    #region IsPointInsideGraphics
                    /// <summary>
                    /// Returns true with hit_point set to the tangent point nearer to point. Up to
                    /// two accepted tangent points are appended to _f21c6_. It returns false,
                    /// leaving the list untouched, when the shape type is not one of the four
                    /// handled, when _f1861_ sits at the centre, or when _f1861_ lies inside the
                    /// shape.
                    /// </summary>
                    public bool _f285a_(PointD point, PointD _f1861_, PointD pref, double rotation, double _f3dc_, double _f3dd_, double _f0_, double _f1_, bool check_outside, out PointD hit_point, List<PointD> _f21c6_, int index, double _f21ae_, _c12f_ options)
                    {
                        double x = point.X, y = point.Y;
                        double x2 = pref.X, y2 = pref.Y;
                        // Each option flag switches one transform on or off: _f2897_ rotation,
                        // _f2896_ scale, _f2898_ offset. A disabled transform falls back to its
                        // identity value of 0 or 1.
                        double appliedRotation = options._f2897_ ? rotation : 0;
                        double scaleX = options._f2896_ ? _f0_ : 1;
                        double scaleY = options._f2896_ ? _f1_ : 1;
                        double offsetX = options._f2898_ ? _f3dc_ : 0;
                        double offsetY = options._f2898_ ? _f3dd_ : 0;

                        // Types other than the four listed leave the switch and reach the false
                        // return at the end.
                        switch (type)
                        {
                            // circle and arc
                            case _f27b7_.Circle:
                            case _f27b7_.Arc:
                                {
                                    //  1. ノードの座標を回転させる(pre-rotation)
                                    if ((int)(appliedRotation * _f271d_) != 0)
                                    {
                                        // Only the node point is rotated, by the negative applied
                                        // rotation about pref plus offset. The step is skipped
                                        // when appliedRotation times _f271d_ truncates to zero as
                                        // an int. As used here, _f26ca_ with 1 yields the new X
                                        // and with 0 the new Y.
                                        var prex = _f26ca_(1, -appliedRotation, x - x2 - offsetX, y - y2 - offsetY) + x2 + offsetX;
                                        var prey = _f26ca_(0, -appliedRotation, x - x2 - offsetX, y - y2 - offsetY) + y2 + offsetY;
                                        x = prex;
                                        y = prey;
                                    }

                                    // 2. 円または円弧の式
                                    // 円: (x - a)^2 + (y - b)^2 = c^2
                                    // 円弧: (x - a)^2 + (y - b)^2 = c^2 (d <= ang <= e)
                                    // a = center X, b = center Y, c = r
                                    // みたいな。

                                    double a = x2 + x1 * scaleX + offsetX;
                                    // The centre is pref plus the scaled local centre (x1, y1)
                                    // plus the offset.
                                    double b = y2 + y1 * scaleY + offsetY;
                                    // The radius uses scaleX alone, so unequal X and Y scales
                                    // still give a circle here.
                                    double c = r1 * scaleX;

                                    // 3. マウスカーソルの座標をオフセットする
                                    PointD off_point = new PointD(_f1861_.X - a, _f1861_.Y - b);

                                    // 4. 原点へ移動させた座標の値をそれぞれ別の変数へ格納
                                    // これと比較していく。
                                    var px = off_point.X;
                                    // px and py are the cursor relative to the centre, so the
                                    // tangent equations below assume a circle at the origin.
                                    var py = off_point.Y;

                                    // 5. 解くッ！ (c^2 = x^2 + y^2)
                                    if (FTCompare._f2c54_(py, 0f))
                                    {
                                        // A tangent point T satisfies T·P = c² and |T| = c. With
                                        // py zero this gives Tx = c²/px directly. A cursor at the
                                        // centre has no tangents and ends in false.
                                        if (FTCompare._f2c54_(px, 0f)) break;
                                        // Example: c = 1, px = 2 gives tangentX = 0.5 and
                                        // tangentYSquared = 0.75, so the tangents are (0.5,
                                        // ±0.866) relative to the centre.
                                        double tangentX = c * c / px;
                                        double tangentYSquared = c * c - tangentX * tangentX;

                                        // The value is negative when |px| < c, meaning the cursor
                                        // is inside the circle. Written as a negated >= test, it
                                        // also rejects NaN.
                                        if (!(tangentYSquared >= 0)) break;

                                        // A value that compares equal to zero means the cursor is
                                        // on the circle, and both tangents collapse to one point.
                                        double tangentY = FTCompare._f2c54_(tangentYSquared, 0f) ? 0 : Math.Sqrt(tangentYSquared);
                                        double t1 = tangentY, t2 = -tangentY;

                                        PointD temp_point = new PointD(tangentX + a, t1 + b);
                                        PointD temp_point2;

                                        bool hitFlag;
                                        int hitIndex;

                                        // Each candidate goes through _f2841_ with the full
                                        // transform. It is added only when the returned point
                                        // compares equal to the candidate. hitFlag and hitIndex
                                        // are discarded. The list can therefore grow by zero, one
                                        // or two points.
                                        if (_f2841_(temp_point, pref, rotation, _f3dc_, _f3dd_, _f0_, _f1_, check_outside, out temp_point2, out hitFlag, out hitIndex, _f21ae_, options))
                                        {
                                            if (FTCompare._f2c54_(temp_point2, temp_point)) _f21c6_.Add(temp_point);
                                        }


                                        temp_point = new PointD(tangentX + a, t2 + b);
                                        if (_f2841_(temp_point, pref, rotation, _f3dc_, _f3dd_, _f0_, _f1_, check_outside, out temp_point2, out hitFlag, out hitIndex, _f21ae_, options))
                                        {
                                            if (FTCompare._f2c54_(temp_point2, temp_point)) _f21c6_.Add(temp_point);
                                        }

                                        // The candidate whose _f2fec_ value against (x, y) is
                                        // smaller wins. The comparison is strict, so on a tie t1
                                        // is kept.
                                        if (FTCompare._f2fec_(new PointD(x, y), new PointD(tangentX + a, t2 + b)) < FTCompare._f2fec_(new PointD(x, y), new PointD(tangentX + a, t1 + b))) t1 = t2;
                                        hit_point = new PointD(tangentX + a, t1 + b);
                                        // True is returned even if neither candidate was added to
                                        // the list.
                                        return true;
                                    }
                                    else
                                    {
                                        // x & y
                                        double D = -c * c * py * py + py * py * py * py + px * px * py * py;
                                        // D equals py²(px² + py² − c²), so it is non-negative
                                        // exactly when the cursor is on or outside the circle.
                                        // Example: c = 1, P = (0, 2) gives D = 4·3 = 12.
                                        if (D >= 0)
                                        {
                                            var d2 = FTCompare._f2c54_(D, 0f) ? 0 : 2 * Math.Sqrt(D);
                                            // Substituting Ty = (c² − Tx·px)/py into Tx² + Ty² =
                                            // c² gives a quadratic in Tx whose discriminant
                                            // reduces to c²D. Hence the roots are c(2·px·c ∓ d2) /
                                            // (2(px² + py²)). For the example, firstX = −6.93/8 ≈
                                            // −0.866, and the next line gives firstY = 0.5.
                                            var firstX = c * (2 * px * c - d2) / (2 * (py * py + px * px));
                                            // Each Y comes from the polar line T·P = c², which is
                                            // why the py-zero case needed its own branch.
                                            var firstY = (c * c - firstX * px) / py;
                                            var secondX = c * (2 * px * c + d2) / (2 * (py * py + px * px));
                                            var secondY = (c * c - secondX * px) / py;

                                            PointD temp_point = new PointD(firstX + a, firstY + b);
                                            PointD temp_point2;

                                            bool hitFlag;
                                            int hitIndex;

                                            if (_f2841_(temp_point, pref, rotation, _f3dc_, _f3dd_, _f0_, _f1_, check_outside, out temp_point2, out hitFlag, out hitIndex, _f21ae_, options))
                                            {
                                                if (FTCompare._f2c54_(temp_point2, temp_point)) _f21c6_.Add(temp_point);
                                            }

                                            temp_point = new PointD(secondX + a, secondY + b);
                                            if (_f2841_(temp_point, pref, rotation, _f3dc_, _f3dd_, _f0_, _f1_, check_outside, out temp_point2, out hitFlag, out hitIndex, _f21ae_, options))
                                            {
                                                if (FTCompare._f2c54_(temp_point2, temp_point)) _f21c6_.Add(temp_point);
                                            }


                                            // Same strict nearest-point choice as above: the
                                            // second pair replaces the first only if it is
                                            // strictly closer.
                                            if (FTCompare._f2fec_(new PointD(x, y), new PointD(secondX + a, secondY + b)) < FTCompare._f2fec_(new PointD(x, y), new PointD(firstX + a, firstY + b)))
                                            {
                                                firstX = secondX;
                                                firstY = secondY;
                                            }

                                            hit_point = new PointD(firstX + a, firstY + b);
                                            return true;
                                        }
                                    }
                                    // Reached only when D is negative (cursor inside), so the
                                    // method returns false.
                                    break;
                                }

                            // ellipse and elliptical arc
                            case _f27b7_.Ellipse:
                            // Handles the ellipse types. The same pre-rotation and centre follow,
                            // plus the element's own rotation _f27be_.
                            case _f27b7_._e160_:
                                //  1. ノードの座標を回転させる(pre-rotation)
                                if ((int)(appliedRotation * _f271d_) != 0)
                                {
                                    // Same truncation test and rotation about pref plus offset as
                                    // in the circle case. Again only the node point moves.
                                    var prex = _f26ca_(1, -appliedRotation, x - x2 - offsetX, y - y2 - offsetY) + x2 + offsetX;
                                    var prey = _f26ca_(0, -appliedRotation, x - x2 - offsetX, y - y2 - offsetY) + y2 + offsetY;
                                    x = prex;
                                    y = prey;
                                }

                                //  2. 要素の回転を考慮
                                if ((int)(_f27be_ * _f271d_) != 0)
                                {
                                    // The node point and cursor are rotated by −_f27be_ about the
                                    // ellipse centre. This puts them in the ellipse's axis-aligned
                                    // frame, so the equations below can use plain radii.
                                    var xc = x2 + x1 * scaleX + offsetX;
                                    var yc = y2 + y1 * scaleY + offsetY;
                                    // (x, y) から (xc, yc) へのオフセットを再度回転
                                    var prex = _f26ca_(1, -_f27be_, x - xc, y - yc) + xc;
                                    var prey = _f26ca_(0, -_f27be_, x - xc, y - yc) + yc;
                                    x = prex;
                                    y = prey;

                                    var cursorX = _f26ca_(1, -_f27be_, _f1861_.X - xc, _f1861_.Y - yc) + xc;
                                    var cursorY = _f26ca_(0, -_f27be_, _f1861_.X - xc, _f1861_.Y - yc) + yc;
                                    // The rotated cursor is written back into _f1861_, and the
                                    // offset point below reads these new values. Removing this
                                    // would mix frames.
                                    _f1861_.X = cursorX;
                                    _f1861_.Y = cursorY;
                                }

                                // 3. 楕円および楕円弧の式（角度考慮）
                                // 楕円: (x - a)^2 / c^2 + (y - b)^2 / d^2 = 1
                                // a = center X, b = center Y, c, d = radii
                                {
                                    var a = x2 + x1 * scaleX + offsetX;
                                    var b = y2 + y1 * scaleY + offsetY;
                                    // c is the X radius scaled by scaleX, and d is _f27b0_ scaled
                                    // by scaleY.
                                    var c = r1 * scaleX;
                                    var d = _f27b0_ * scaleY;

                                    var off_point = new PointD(_f1861_.X - a, _f1861_.Y - b);

                                    var px = off_point.X;
                                    var py = off_point.Y;

                                    double firstX, firstY, secondX, secondY;

                                    if (FTCompare._f2c54_(py, 0f))
                                    {
                                        if (FTCompare._f2c54_(px, 0f)) break;
                                        // The polar line x·px/c² + y·py/d² = 1 with py zero gives
                                        // x = c²/px and y = ±d·√(px² − c²)/px. Example: c = 2, d =
                                        // 1, px = 4 gives x = 1 and y ≈ ±0.866, and 1/4 + 0.75 = 1
                                        // checks out.
                                        double tangentX = c * c / px;
                                        double radicand = -c * c + px * px;

                                        // A negative radicand means |px| < c, so the cursor lies
                                        // inside along this axis. NaN is also rejected, and the
                                        // method returns false.
                                        if (!(radicand >= 0)) break;

                                        double tangentY = FTCompare._f2c54_(radicand, 0f) ? 0 : d * Math.Sqrt(radicand) / px;
                                        double t1 = tangentY, t2 = -tangentY;

                                        firstX = tangentX;
                                        firstY = t1;
                                        secondX = tangentX;
                                        secondY = t2;

                                        bool hitFlag; int hitIndex;

                                        if ((int)(_f27be_ * _f271d_) != 0)
                                        {
                                            // Each candidate is rotated back by +_f27be_ while
                                            // still relative to the centre. Adding a and b
                                            // afterwards puts it in the frame the cursor had
                                            // before step 2.
                                            var prex = _f26ca_(1, _f27be_, firstX, firstY);
                                            var prey = _f26ca_(0, _f27be_, firstX, firstY);
                                            firstX = prex;
                                            firstY = prey;
                                        }


                                        PointD temp_point = new PointD(firstX + a, firstY + b);
                                        PointD temp_point2;
                                        if (_f2841_(temp_point, pref, rotation, _f3dc_, _f3dd_, _f0_, _f1_, check_outside, out temp_point2, out hitFlag, out hitIndex, _f21ae_, options))
                                        {
                                            if (FTCompare._f2c54_(temp_point2, temp_point)) _f21c6_.Add(temp_point);
                                        }

                                        if ((int)(_f27be_ * _f271d_) != 0)
                                        {
                                            var prex = _f26ca_(1, _f27be_, secondX, secondY);
                                            var prey = _f26ca_(0, _f27be_, secondX, secondY);
                                            secondX = prex;
                                            secondY = prey;
                                        }
                                        temp_point = new PointD(secondX + a, secondY + b);
                                        if (_f2841_(temp_point, pref, rotation, _f3dc_, _f3dd_, _f0_, _f1_, check_outside, out temp_point2, out hitFlag, out hitIndex, _f21ae_, options))
                                        {
                                            if (FTCompare._f2c54_(temp_point2, temp_point)) _f21c6_.Add(temp_point);
                                        }


                                        // This comparison uses the unrotated tangent values, which
                                        // matches (x, y) having been moved into the element frame
                                        // earlier.
                                        if (FTCompare._f2fec_(new PointD(x, y), new PointD(tangentX + a, t2 + b)) < FTCompare._f2fec_(new PointD(x, y), new PointD(tangentX + a, t1 + b))) t1 = t2;

                                        if ((int)(_f27be_ * _f271d_) != 0)
                                        {
                                            // Only the chosen tangent is rotated back before
                                            // hit_point is built from it.
                                            var prex = _f26ca_(1, _f27be_, tangentX, t1);
                                            var prey = _f26ca_(0, _f27be_, tangentX, t1);
                                            tangentX = prex;
                                            t1 = prey;
                                        }

                                        hit_point = new PointD(tangentX + a, t1 + b);
                                        return true;
                                    }
                                    else
                                    {
                                        // D equals py²(c²py² + d²px² − c²d²). It is non-negative
                                        // exactly when px²/c² + py²/d² ≥ 1, that is, when the
                                        // cursor is on or outside the ellipse.
                                        var D = -c * c * d * d * py * py + c * c * py * py * py * py + d * d * px * px * py * py;
                                        if (D >= 0)
                                        {
                                            var d2 = FTCompare._f2c54_(D, 0f) ? 0 : 2 * Math.Sqrt(D);
                                            // These come from substituting the polar-line Y into
                                            // the ellipse equation. With c = d they reduce to the
                                            // circle formulas above.
                                            var firstTangentX = c * c * (2 * d * d * px - d2) / (2 * (c * c * py * py + d * d * px * px));
                                            var firstTangentY = d * d * (1 - firstTangentX * px / (c * c)) / py;
                                            var secondTangentX = c * c * (2 * d * d * px + d2) / (2 * (c * c * py * py + d * d * px * px));
                                            // Same polar-line relation as the first Y, solved for
                                            // the second root.
                                            var secondTangentY = (d * d * (1 - secondTangentX * px / (c * c))) / py;

                                            firstX = firstTangentX;
                                            firstY = firstTangentY;
                                            secondX = secondTangentX;
                                            secondY = secondTangentY;

                                            bool hitFlag; int hitIndex;

                                            // Rotation back to the outer frame happens per
                                            // candidate and only after both tangents were computed
                                            // unrotated.
                                            if ((int)(_f27be_ * _f271d_) != 0)
                                            {
                                                var prex = _f26ca_(1, _f27be_, firstX, firstY);
                                                var prey = _f26ca_(0, _f27be_, firstX, firstY);
                                                firstX = prex;
                                                firstY = prey;
                                            }

                                            PointD temp_point = new PointD(firstX + a, firstY + b);
                                            PointD temp_point2;

                                            if (_f2841_(temp_point, pref, rotation, _f3dc_, _f3dd_, _f0_, _f1_, check_outside, out temp_point2, out hitFlag, out hitIndex, _f21ae_, options))
                                            {
                                                if (FTCompare._f2c54_(temp_point2, temp_point)) _f21c6_.Add(temp_point);
                                            }

                                            if ((int)(_f27be_ * _f271d_) != 0)
                                            {
                                                var prex = _f26ca_(1, _f27be_, secondX, secondY);
                                                var prey = _f26ca_(0, _f27be_, secondX, secondY);
                                                secondX = prex;
                                                secondY = prey;
                                            }
                                            temp_point = new PointD(secondX + a, secondY + b);
                                            if (_f2841_(temp_point, pref, rotation, _f3dc_, _f3dd_, _f0_, _f1_, check_outside, out temp_point2, out hitFlag, out hitIndex, _f21ae_, options))
                                            {
                                                if (FTCompare._f2c54_(temp_point2, temp_point)) _f21c6_.Add(temp_point);
                                            }



                                            // The nearest choice is made in the element frame,
                                            // before the winner is rotated back.
                                            if (FTCompare._f2fec_(new PointD(x, y), new PointD(secondTangentX + a, secondTangentY + b)) < FTCompare._f2fec_(new PointD(x, y), new PointD(firstTangentX + a, firstTangentY + b)))
                                            {
                                                firstTangentX = secondTangentX;
                                                firstTangentY = secondTangentY;
                                            }

                                            // This rotation reuses the firstTangent variables, so
                                            // they no longer match firstX and firstY, which were
                                            // rotated separately above.
                                            if ((int)(_f27be_ * _f271d_) != 0)
                                            {
                                                var prex = _f26ca_(1, _f27be_, firstTangentX, firstTangentY);
                                                var prey = _f26ca_(0, _f27be_, firstTangentX, firstTangentY);
                                                firstTangentX = prex;
                                                firstTangentY = prey;
                                            }



                                            hit_point = new PointD(firstTangentX + a, firstTangentY + b);
                                            return true;
                                        }
                                    }
                                }
                                // Reached when D is negative, and the method falls through to the
                                // false return.
                                break;
                        }

                        // Every failure path returns a default point with false, so callers should
                        // check the result before using hit_point.
                        hit_point = default(PointD);
                        return false;
                    }

                    /// <summary>
                    /// Refines x toward a root of a·x⁴ + b·x³ + c·x² + d·x + e by Newton steps
                    /// scaled by relax. On input, iterations caps the step count. On convergence it
                    /// is set to the number of updates performed; otherwise it keeps the cap and x
                    /// after the last step is returned.
                    /// </summary>
                    private double _f285b_(double x, double a, double b, double c, double d, double e, double relax, ref int iterations, double tolerance)
                    {
                        // These are the coefficients of the derivative 4a·x³ + 3b·x² + 2c·x + d,
                        // precomputed once outside the loop.
                        double a4 = 4 * a, b3 = 3 * b, c2 = 2 * c;
                        for (int i = 0; i < iterations; i++)
                        {
                            // The polynomial is evaluated in Horner form. Convergence is tested on
                            // the residual |value| rather than on the step size.
                            double value = x * (x * (x * (a * x + b) + c) + d) + e;
                            if (Math.Abs(value) < tolerance)
                            {
                                // If the starting x already satisfies the tolerance, iterations
                                // becomes 0 and x is returned unchanged.
                                iterations = i;
                                break;
                            }
                            // relax = 1 is plain Newton. Example with a = b = d = 0, c = 1, e =
                            // −4, x = 1: the value is −3 and the derivative 2, so x becomes 2.5,
                            // then 2.05, approaching 2. The derivative is not checked, so a zero
                            // divisor yields infinity or NaN under double arithmetic.
                            x -= (relax * value) / (x * (x * (a4 * x + b3) + c2) + d);
                        }
                        return x;
                    }
                    #endregion

                }
                #endregion
            }
            #endregion
        }
    }
}
