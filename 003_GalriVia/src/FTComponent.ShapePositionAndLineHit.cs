/*
 * Hit-tests a canvas point against one shape and returns the nearest point on that shape's
 * outline. Two helpers turn a start angle into an offset on the shape's ellipse: _f14ab_ finds
 * where a ray at that angle meets the ellipse, and _f14b4_ uses the parametric cos/sin form.
 * _f14b5_ takes the point out of the canvas rotation, and for some types out of the shape's own
 * tilt _f1457_. It then branches on type and compares the point with the struct's fields (x1, y1,
 * x2, y2, w, h, r1, _f1456_, _ffef_, end and the vertex arrays) within the tolerance _f11db_. The
 * ellipse-arc branch calls _f14ab_ with axis rotation off and applies the tilt itself. The
 * polyline branch writes into the struct's own x1..y2 fields.
 */
using System;
using System.Collections;

namespace GalriVia
{
    public partial class FTComponent : _c84_, IEnumerable
    {
        public partial class _c87_
        {
            public partial class _c89_
            {
#region キャンバス－座標変換

                public partial struct _s1f_
                {
                    /// <summary>描画用座標系からVC用座標系に変換します。</summary>
                    /// <param name="_f16b_">Arc図形に対する拡大縮小を加える前の始点角度</param>
                    /// <param name="_f18f_">x方向拡大率</param>
                    /// <param name="_f190_">y方向拡大率</param>
                    /// <returns>(x, y)での座標値</returns>
                    public PointD _f14ab_(double _f16b_, double _f18f_, double _f190_)
                    {
                        // Passes true, so the returned offset includes the _f1457_ turn unless
                        // _cc1_._f1854_ matches _f1457_ to 0.
                        return _f14ab_(_f16b_, _f18f_, _f190_, true);
                    }
                    /// <summary>描画用座標系からVC用座標系に変換します。</summary>
                    /// <param name="_f16b_">Arc図形に対する拡大縮小を加える前の始点角度</param>
                    /// <param name="_f18f_">x方向拡大率</param>
                    /// <param name="_f190_">y方向拡大率</param>
                    /// <param name="consider_axis_rot">軸回転角度を考慮に入れるか</param>
                    /// <returns>(x, y)での座標値</returns>
                    public PointD _f14ab_(double _f16b_, double _f18f_, double _f190_, bool consider_axis_rot)
                    {
                        // Returns the offset, from the ellipse centre, of the point where a ray at
                        // angle _f16b_ (degrees) meets the ellipse with radii r1 * _f18f_ and
                        // _f1456_ * _f190_. Canvas y grows downward, so 90 degrees gives a
                        // negative y.
                        double x, y;
                        double rx = r1 * _f18f_;
                        double ry = _f1456_ * _f190_;
                        double absx = Math.Abs(rx), absy = Math.Abs(ry);

                        // The four axis angles are handled directly because tan has no finite
                        // value at 90 and 270. Here the signs of rx and ry carry any negative
                        // scale: angle 0 with _f18f_ = -1 gives x = -r1.
                        if (_cc1_._f1854_(_f16b_, 0))
                        {
                            x = rx; y = 0;
                        }
                        else if (_cc1_._f1854_(_f16b_, 90))
                        {
                            x = 0; y = -ry;
                        }
                        else if (_cc1_._f1854_(_f16b_, 180))
                        {
                            x = -rx; y = 0;
                        }
                        else if (_cc1_._f1854_(_f16b_, 270))
                        {
                            x = 0; y = ry;
                        }
                        else
                        {
                            // m is the slope of the ray in canvas coordinates. It is negated
                            // because y points down, so a 45 degree ray runs up and to the right
                            // with slope -1.
                            double m = -Math.Tan(_f16b_ * Math.PI / 180f);
                            // This intersects y = m·x with the ellipse, giving x = a·b/√(b² +
                            // a²m²) and y = m·x. For example, a = 2, b = 1 and 45° give m = -1 and
                            // x = 2/5·√5 ≈ 0.894, y ≈ -0.894, and 0.894²/4 + 0.894²/1 = 1.
                            x = absx * absy / (absy * absy + absx * absx * m * m) * Math.Sqrt(absx * absx * m * m + absy * absy);
                            y = absx * absy * m / (absy * absy + absx * absx * m * m) * Math.Sqrt(absx * absx * m * m + absy * absy);
                            // The formula always gives x ≥ 0 because tan repeats every 180
                            // degrees, so rays pointing into the left half are flipped here.
                            if (_f16b_ > 90 && _f16b_ < 270)
                            {
                                x = -x; y = -y;
                            }
                            // Mirrors the result for negative scales, which the absolute radii
                            // above dropped.
                            if (_f18f_ < 0) x = -x;
                            if (_f190_ < 0) y = -y;
                        }
                        // The selector-1 result of _c84_._f13d4_ becomes x and the selector-0
                        // result becomes y. Callers that apply _f1457_ themselves pass false to
                        // skip this step.
                        if (consider_axis_rot && (!_cc1_._f1854_(_f1457_, 0)))
                        {
                            double tx = _c84_._f13d4_(1, _f1457_, x, y);
                            double ty = _c84_._f13d4_(0, _f1457_, x, y);
                            x = tx; y = ty;
                        }
                        return new PointD(x, y);
                    }
                    /// <summary>描画用座標系からキャンバス用座標系に変換します。</summary>
                    /// <param name="_f16b_">Arc図形に対する拡大縮小を加える前の始点角度</param>
                    /// <param name="_f18f_">x方向拡大率</param>
                    /// <param name="_f190_">y方向拡大率</param>
                    /// <returns>(x, y)での座標値</returns>
                    public PointD _f14b4_(double _f16b_, double _f18f_, double _f190_)
                    {
                        // Unlike _f14ab_, this uses the parametric angle, not the ray direction,
                        // and never applies _f1457_. Negative scales act through the signs of rx
                        // and ry.
                        double cvx, cvy;
                        double rx = r1 * _f18f_;
                        double ry = _f1456_ * _f190_;

                        // The axis angles give the same points cos/sin would, but without the
                        // rounding residue such as cos(90°) ≈ 6e-17.
                        if (_cc1_._f1854_(_f16b_, 0))
                        {
                            cvx = rx; cvy = 0;
                        }
                        else if (_cc1_._f1854_(_f16b_, 90))
                        {
                            cvx = 0; cvy = -ry;
                        }
                        else if (_cc1_._f1854_(_f16b_, 180))
                        {
                            cvx = -rx; cvy = 0;
                        }
                        else if (_cc1_._f1854_(_f16b_, 270))
                        {
                            cvx = 0; cvy = ry;
                        }
                        else
                        {
                            // For example, 45° with rx = 2 and ry = 1 gives (1.414, -0.707). That
                            // point is not on the 45° ray, where _f14ab_ returns (0.894, -0.894).
                            cvx = Math.Cos(_f16b_ * Math.PI / 180f) * rx;
                            cvy = -Math.Sin(_f16b_ * Math.PI / 180f) * ry;
                        }
                        return new PointD(cvx, cvy);
                    }
#endregion
#region キャンバス－座標 当たり判定

                    /// <summary>キャンバスの任意の点が描画用の座標上のどの辺りに対応しているか調べます。</summary>
                    /// <param name="point">任意の点</param>
                    /// <param name="pref">トランスフォームCenter</param>
                    /// <param name="rotation">回転角度</param>
                    /// <param name="_f1bd_">位置合わせポイントの回転を行う時の回転中心点のx座標</param>
                    /// <param name="_f1c5_">位置合わせポイントの回転を行う時の回転中心点のy座標</param>
                    /// <param name="_f18f_">x方向拡大率</param>
                    /// <param name="_f190_">y方向拡大率</param>
                    /// <param name="check_outside">確認対象の図形の外側の面積も計算に含めるか</param>
                    /// <param name="_f11f7_">キャンバス上の値に変換した位置</param>
                    /// <param name="_f153c_">図形の内側か</param>
                    /// <param name="index">型がLineまたは折れ線のときは座標の配列の何番目に当たり判定されたのかを返します。それ以外の型では0を返します。</param>
                    /// <param name="_f11db_">誤差許容範囲（キャンバス）</param>
                    /// <param name="options">検索オプションを取得します</param>
                    /// <returns>当たり判定の結果を取得します</returns>
                    public bool _f14b5_(PointD point, PointD pref, double rotation,
                        double _f1bd_, double _f1c5_, double _f18f_, double _f190_, bool check_outside,
                        out PointD _f11f7_, out bool _f153c_, out int index, double _f11db_, _c8a_ options)
                    {
                        // These are working copies. The un-rotation steps below overwrite them, so
                        // every later test is made in the shape's unrotated frame.
                        double x = point.X, y = point.Y;
                        double xcenter = pref.X, ycenter = pref.Y;
                        // _f153c_ defaults to false and index to 0 for non-line types. _f11f7_ is
                        // assigned on each return path.
                        _f153c_ = false;
                        index = 0;

                        // Each option flag switches rotation, scaling or the extra pivot offset on
                        // or off. When off, the value is the identity: 0, 1 or 0.
                        double rot = options._f1519_ ? rotation : 0;
                        double scale_x = options._f1518_ ? _f18f_ : 1;
                        double scale_y = options._f1518_ ? _f190_ : 1;
                        double _xcenter = options._f151a_ ? _f1bd_ : 0;
                        double _ycenter = options._f151a_ ? _f1c5_ : 0;
                        // Each case either returns true with the snapped point in _f11f7_, or
                        // breaks to the no-hit result at the end. Types with no case go straight
                        // there.
                        switch (type)
                        {
                            case _f144e_.Marker:
                            {
                                // (int)(rot * 100) truncates toward zero, so any |rot| < 0.01
                                // counts as no rotation (0.005 → 0.5 → 0). The point is moved
                                // relative to the pivot (xcenter + _xcenter, ycenter + _ycenter),
                                // passed through _c84_._f13d4_ with -rot, and moved back. No case
                                // turns the returned point back by rot.
                                if (((int)(rot * 100) != 0))
                                {
                                    double a = _c84_._f13d4_(1, -rot, x - xcenter - _xcenter, y - ycenter - _ycenter) + xcenter + _xcenter;
                                    double b = _c84_._f13d4_(0, -rot, x - xcenter - _xcenter, y - ycenter - _ycenter) + ycenter + _ycenter;
                                    x = a; y = b;
                                }

                                // The marker sits at pref plus the scaled (x1, y1) plus the pivot
                                // offset. It is hit only when the _f185b_ value is strictly below
                                // the tolerance, and the result snaps to the marker itself.
                                double fpx = xcenter + x1 * scale_x + _xcenter, fpy = ycenter + y1 * scale_y + _ycenter;
                                if (_cc1_._f185b_(new PointD(x, y), new PointD(fpx, fpy)) < _f11db_)
                                {
                                    _f11f7_ = new PointD(fpx, fpy);
                                    return true;
                                }
                                else
                                    break;
                            }
                            case _f144e_.Line:
                            case _f144e_._e82_:
                            {
                                if (((int)(rot * 100) != 0))
                                {
                                    double xArm = x - xcenter - _xcenter;
                                    double yArm = y - ycenter - _ycenter;
                                    double a = _c84_._f13d4_(1, -rot, xArm, yArm) + xcenter + _xcenter;
                                    double b = _c84_._f13d4_(0, -rot, xArm, yArm) + ycenter + _ycenter;
                                    x = a; y = b;
                                }

                                // index names the later vertex of the segment under test, so the
                                // first pass covers vertices 0 and 1.
                                index = 1;

                                int nearestArrayIndex = 0;
                                PointD nearestPoint = new PointD();
                                double nearestLength = 2 * _f11db_;
                                while (true)
                                {
                                    // This is reset for every segment, so after the loop _f153c_
                                    // reflects the box test of the last segment examined.
                                    _f153c_ = false;
                                    if (type == _f144e_._e82_)
                                    {
                                        // The polyline copies the vertex pair into the struct's
                                        // own x1..y2 fields so the endpoint code below serves both
                                        // types. On the first pass this reads entries 0 and 1, so
                                        // both arrays need at least two entries.
                                        x1 = _f1458_[index - 1];
                                        y1 = _f1459_[index - 1];
                                        x2 = _f1458_[index];
                                        y2 = _f1459_[index];
                                    }
                                    double a = xcenter + x1 * scale_x + _xcenter;
                                    double b = ycenter + y1 * scale_y + _ycenter;
                                    double ai = xcenter + x2 * scale_x + _xcenter;
                                    double @as = ycenter + y2 * scale_y + _ycenter;
                                    if (type == _f144e_._e82_)
                                        x1 = y1 = x2 = y2 = 0;
                                    // The segment counts as inside when the point lies in its
                                    // bounding box widened by the tolerance on every side.
                                    if (x >= Math.Min(a, ai) - _f11db_ && x <= Math.Max(a, ai) + _f11db_
                                        && y >= Math.Min(b, @as) - _f11db_ && y <= Math.Max(b, @as) + _f11db_)
                                        _f153c_ = true;
                                    // With check_outside set, a point outside the box is still
                                    // measured against the line through the segment.
                                    if (_f153c_ || check_outside)
                                    {
                                        // A vertical segment is handled separately to avoid
                                        // dividing by ai - a. The method returns at once with (a,
                                        // y), with no y-range clamp and no comparison with later
                                        // segments, and index is the current segment.
                                        if (_cc1_._f1854_(a, ai))
                                        {
                                            if (_cc1_._f1856_(x, a, _f11db_))
                                            {
                                                _f11f7_ = new PointD(a, y);
                                                return true;
                                            }
                                        }
                                        else if (_cc1_._f1854_(b, @as))
                                        {
                                            // A horizontal segment likewise returns at once with
                                            // (x, b) and the current index.
                                            if (_cc1_._f1856_(y, b, _f11db_))
                                            {
                                                _f11f7_ = new PointD(x, b);
                                                return true;
                                            }
                                        }
                                        else if (_cc1_._f1856_(y, b + (x - a) * (@as - b) / (ai - a), _f11db_) || _cc1_._f1856_(x, a + (y - b) * (ai - a) / (@as - b), _f11db_))
                                        {
                                            // This finds the foot of the perpendicular. The
                                            // segment line is y = n·x + c, and the perpendicular
                                            // through (x, y) has slope -1/n and intercept m2, so
                                            // xp = (m2 - c)/(n + 1/n). For example, (0,0)–(10,10)
                                            // with point (6,4) gives n = 1, c = 0, m2 = 10, xp =
                                            // 5, yp = 5.
                                            double n = (@as - b) / (ai - a);
                                            double c = b - n * a;
                                            double m2 = y + 1f / n * x;
                                            double xp = (m2 - c) / (n + 1f / n);
                                            // Without check_outside, xp is clamped to the
                                            // segment's x-range, so a projection beyond an end
                                            // lands on that endpoint.
                                            if (!check_outside)
                                            {
                                                if (xp < Math.Min(a, ai))
                                                    xp = Math.Min(a, ai);
                                                if (xp > Math.Max(a, ai))
                                                    xp = Math.Max(a, ai);
                                            }
                                            double yp = c + n * xp;
                                            double l = _cc1_._f185b_(new PointD(x, y), new PointD(xp, yp));
                                            // The test is strict, so on equal distances the
                                            // earlier segment is kept.
                                            if (l < nearestLength)
                                            {
                                                nearestPoint = new PointD(xp, yp);
                                                nearestArrayIndex = index;
                                                nearestLength = l;
                                            }
                                        }
                                    }

                                    // Line tests its single segment. The polyline stops once index
                                    // reaches _f1458_.Length, which requires _f1459_ to be at
                                    // least that long.
                                    if (type == _f144e_.Line)
                                        break;
                                    else if (type == _f144e_._e82_)
                                    {
                                        if (++index >= _f1458_.Length)
                                            break;
                                    }
                                }
                                // On success, index is the later vertex of the nearest segment.
                                if (nearestLength < _f11db_)
                                {
                                    _f11f7_ = nearestPoint;
                                    index = nearestArrayIndex;
                                    return true;
                                }
                                else
                                    break;
                            }
                            case _f144e_.Rectangle:
                            case _f144e_._e83_:
                            case _f144e_.Text:
                            {
                                // This removes the canvas rotation first, and only then the
                                // shape's own tilt around its pivot (_f31f_, _f32e_). This undoes
                                // the two rotations in reverse order of how they are applied when
                                // drawing.
                                if (((int)(rot * 100) != 0))
                                {
                                    double _ax = x - xcenter - _xcenter;
                                    double _ay = y - ycenter - _ycenter;
                                    double _xlocal = _c84_._f13d4_(1, -rot, _ax, _ay) + xcenter + _xcenter;
                                    double _ylocal = _c84_._f13d4_(0, -rot, _ax, _ay) + ycenter + _ycenter;
                                    x = _xlocal; y = _ylocal;
                                }
                                // The shape's tilt is undone about pref + (_f31f_, _f32e_) + the
                                // pivot offset, and is skipped when |_f1457_| < 0.01 by the same
                                // truncation test.
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    double _ax = x - xcenter - _f31f_ - _xcenter;
                                    double _ay = y - ycenter - _f32e_ - _ycenter;
                                    double _xlocal = _c84_._f13d4_(1, -_f1457_, _ax, _ay) + xcenter + _f31f_ + _xcenter;
                                    double _ylocal = _c84_._f13d4_(0, -_f1457_, _ax, _ay) + ycenter + _f32e_ + _ycenter;
                                    x = _xlocal; y = _ylocal;
                                }

                                // The box spans n1..n2 across and h1..h2 down, from the scaled
                                // (x1, y1) plus the scaled w and h.
                                double n1 = xcenter + x1 * scale_x + _xcenter;
                                double h1 = ycenter + y1 * scale_y + _ycenter;
                                double n2 = n1 + w * scale_x;
                                double h2 = h1 + h * scale_y;
                                double vpx = xcenter + _f31f_ * scale_x + _xcenter;
                                double vpy = ycenter + _f32e_ * scale_y + _ycenter;

                                bool _contains = false;
                                PointD _nearestPoint = new PointD();
                                // The edges are tried in order, top (h1), bottom (h2), left (n1),
                                // right (n2), then the centre, and the first match wins. With n1 =
                                // 0, n2 = 10, h1 = 0, h2 = 5 and tolerance 1, the point (4, 0.5)
                                // matches the top edge and snaps to (4, 0).
                                if (_cc1_._f1856_(y, h1, _f11db_) && x >= n1 - _f11db_ && x <= n2 + _f11db_)
                                {
                                    // The point is kept as it is only when _f1854_ matches x to a
                                    // side edge and y lies within the height. Otherwise y snaps to
                                    // the nearer of h1 and h2, with ties going to h2.
                                    if (_cc1_._f1854_(x, n1) || _cc1_._f1854_(x, n2))
                                        if (y >= h1 && y <= h2)
                                            _nearestPoint = new PointD(x, y);
                                        else
                                            _nearestPoint = new PointD(x, Math.Abs(y - h1) < Math.Abs(y - h2) ? h1 : h2);
                                    else
                                        _nearestPoint = new PointD(x, Math.Abs(y - h1) < Math.Abs(y - h2) ? h1 : h2);
                                    _contains = true;
                                }
                                else if (_cc1_._f1856_(y, h2, _f11db_) && x >= n1 - _f11db_ && x <= n2 + _f11db_)
                                {
                                    // This mirrors the top-edge rule for the bottom edge h2.
                                    if (_cc1_._f1854_(x, n1) || _cc1_._f1854_(x, n2))
                                        if (y >= h1 && y <= h2)
                                            _nearestPoint = new PointD(x, y);
                                        else
                                            _nearestPoint = new PointD(x, Math.Abs(y - h1) < Math.Abs(y - h2) ? h1 : h2);
                                    else
                                        _nearestPoint = new PointD(x, Math.Abs(y - h1) < Math.Abs(y - h2) ? h1 : h2);
                                    _contains = true;
                                }
                                else if (_cc1_._f1856_(x, n1, _f11db_) && y >= h1 - _f11db_ && y <= h2 + _f11db_)
                                {
                                    // This is the same rule turned 90 degrees: x snaps to the
                                    // nearer of n1 and n2, with ties going to n2.
                                    if (_cc1_._f1854_(y, h1) || _cc1_._f1854_(y, h2))
                                        if (x >= n1 && x <= n2)
                                            _nearestPoint = new PointD(x, y);
                                        else
                                            _nearestPoint = new PointD(Math.Abs(x - n1) < Math.Abs(x - n2) ? n1 : n2, y);
                                    else
                                        _nearestPoint = new PointD(Math.Abs(x - n1) < Math.Abs(x - n2) ? n1 : n2, y);
                                    _contains = true;
                                }
                                else if (_cc1_._f1856_(x, n2, _f11db_) && y >= h1 - _f11db_ && y <= h2 + _f11db_)
                                {
                                    // This mirrors the left-edge rule for the right edge n2.
                                    if (_cc1_._f1854_(y, h1) || _cc1_._f1854_(y, h2))
                                        if (x >= n1 && x <= n2)
                                            _nearestPoint = new PointD(x, y);
                                        else
                                            _nearestPoint = new PointD(Math.Abs(x - n1) < Math.Abs(x - n2) ? n1 : n2, y);
                                    else
                                        _nearestPoint = new PointD(Math.Abs(x - n1) < Math.Abs(x - n2) ? n1 : n2, y);
                                    _contains = true;
                                }
                                else if (_cc1_._f1856_(x, (n1 + n2) / 2, _f11db_) && _cc1_._f1856_(y, (h1 + h2) / 2, _f11db_))
                                {
                                    // A point within the tolerance of the midpoint on both axes
                                    // snaps to the centre.
                                    _nearestPoint = new PointD((n1 + n2) / 2, (h1 + h2) / 2);
                                    _contains = true;
                                }

                                // For these types _f153c_ stays false and check_outside is never
                                // consulted.
                                if (_contains)
                                {
                                    double vx = _nearestPoint.X - vpx;
                                    double vy = _nearestPoint.Y - vpy;
                                    if (((int)(_f1457_ * 100) != 0))
                                    {
                                        double rx = _c84_._f13d4_(1, _f1457_, vx, vy);
                                        double ry = _c84_._f13d4_(0, _f1457_, vx, vy);
                                        vx = rx; vy = ry;
                                    }
                                    _f11f7_ = new PointD(vx + vpx, vy + vpy);
                                    return true;
                                }
                                else
                                    break;
                            }
                            case _f144e_.Circle:
                            case _f144e_.Arc:
                            {
                                if ((int)(rot * 100) != 0)
                                {
                                    double _ax = x - xcenter - _xcenter;
                                    double _ay = y - ycenter - _ycenter;
                                    double _xlocal = _c84_._f13d4_(1, -rot, _ax, _ay) + xcenter + _xcenter;
                                    double _ylocal = _c84_._f13d4_(0, -rot, _ax, _ay) + ycenter + _ycenter;
                                    x = _xlocal; y = _ylocal;
                                }

                                // The circle's radius uses only scale_x, and _f1457_ is not
                                // applied here.
                                double cpx = xcenter + x1 * scale_x + _xcenter;
                                double cpy = ycenter + y1 * scale_y + _ycenter;
                                double size = r1 * scale_x;

                                // The point is on the outline when the _f185b_ value from the
                                // centre is within the tolerance of the radius, tested by _f1856_.
                                if (_cc1_._f1856_(_cc1_._f185b_(new PointD(x, y), new PointD(cpx, cpy)), size, _f11db_))
                                {
                                    double a1 = _ffef_;
                                    double a2 = end;
                                    // atan2 is negated because canvas y grows downward, so angles
                                    // run counterclockwise on screen as in _f14b4_. A point
                                    // straight above the centre gives 90.
                                    double rad = -Math.Atan2(y - cpy, x - cpx);
                                    double ang = rad * 180 / Math.PI;
                                    if (type == _f144e_.Circle)
                                        _f153c_ = true;
                                    else
                                    {
                                        // Angles are folded into 0..360. An end of 0 becomes 360,
                                        // so an arc from 270 to 0 reads as 270..360.
                                        if (a1 < 0) a1 += 360;
                                        if (a2 <= 0) a2 += 360;
                                        if (ang < 0) ang += 360;
                                        // The tolerance is added straight onto the angles in
                                        // degrees. When a1 > a2 the arc wraps through 0: with 300
                                        // and 60, every angle is accepted except those between 60
                                        // + tol and 300 - tol.
                                        if ((ang >= a1 - _f11db_ && ang <= a2 + _f11db_)
                                            || ((a1 > a2) && !(ang < (a1 - _f11db_) && ang > (a2 + _f11db_))))
                                            _f153c_ = true;
                                    }

                                    if (_f153c_ || check_outside)
                                    {
                                        double nearestX, nearestY;
                                        // The nearest point is where the ray from the centre
                                        // through the point meets the circle, held as an offset
                                        // from the centre. The axis cases avoid an infinite or
                                        // zero slope.
                                        if (_cc1_._f1854_(x, cpx))
                                        {
                                            nearestX = 0;
                                            nearestY = (y < cpy) ? -size : size;
                                        }
                                        else if (_cc1_._f1854_(y, cpy))
                                        {
                                            nearestX = (x < cpx) ? -size : size;
                                            nearestY = 0;
                                        }
                                        else
                                        {
                                            // _x works out to size/√(1 + m²). For example, size 5
                                            // with offset (3, 4) gives m = 4/3 and (3, 4); offset
                                            // (6, 8) gives the same point.
                                            double m = (y - cpy) / (x - cpx);
                                            double _x = 1 / (1 + m * m) * Math.Sqrt(size * size * (1 + m * m));
                                            double _y = m / (1 + m * m) * Math.Sqrt(size * size * (1 + m * m));
                                            if (x < cpx)
                                                { _x = -_x; _y = -_y; }
                                                // The sign flip only moves the result to the left
                                                // half. The assignment runs in every case of this
                                                // branch.
                                                nearestX = _x; nearestY = _y;
                                        }

                                        // Reaching here without check_outside means _f153c_ was
                                        // true, so this catches points in the tolerance margin
                                        // past an arc end and snaps them to the nearer end,
                                        // computed as in _f14b4_.
                                        if (!check_outside && type != _f144e_.Circle)
                                        {
                                            if (!(ang >= a1 && ang <= a2) && (!(a1 > a2) || (ang < a1 && ang > a2)))
                                            {
                                                double start_x = Math.Cos(_ffef_ * Math.PI / 180) * size;
                                                double start_y = -Math.Sin(_ffef_ * Math.PI / 180) * size;
                                                double end_x = Math.Cos(end * Math.PI / 180) * size;
                                                double end_y = -Math.Sin(end * Math.PI / 180) * size;
                                                // On equal _f185b_ values the end point wins.
                                                if (_cc1_._f185b_(new PointD(start_x + cpx, start_y + cpy), new PointD(x, y))
                                                    < _cc1_._f185b_(new PointD(end_x + cpx, end_y + cpy), new PointD(x, y)))
                                                { nearestX = start_x; nearestY = start_y; }
                                                else
                                                { nearestX = end_x; nearestY = end_y; }
                                            }
                                        }

                                        _f11f7_ = new PointD(nearestX + cpx, nearestY + cpy);
                                        return true;
                                    }
                                }

                                // As a fallback, check_outside accepts the four corners of the
                                // circle's bounding square, tried in order, with the tolerance
                                // applied on each axis.
                                if (check_outside)
                                {
                                    if (_cc1_._f1856_(x, cpx + size, _f11db_) && _cc1_._f1856_(y, cpy + size, _f11db_))
                                    { _f11f7_ = new PointD(cpx + size, cpy + size); return true; }
                                    if (_cc1_._f1856_(x, cpx - size, _f11db_) && _cc1_._f1856_(y, cpy + size, _f11db_))
                                    { _f11f7_ = new PointD(cpx - size, cpy + size); return true; }
                                    if (_cc1_._f1856_(x, cpx + size, _f11db_) && _cc1_._f1856_(y, cpy - size, _f11db_))
                                    { _f11f7_ = new PointD(cpx + size, cpy - size); return true; }
                                    if (_cc1_._f1856_(x, cpx - size, _f11db_) && _cc1_._f1856_(y, cpy - size, _f11db_))
                                    { _f11f7_ = new PointD(cpx - size, cpy - size); return true; }
                                }
                                break;
                            }
                            case _f144e_.Ellipse:
                            case _f144e_._e84_:
                            {
                                // The canvas rotation is undone as in the other cases.
                                if ((int)(rot * 100) != 0)
                                {
                                    double _ax = x - xcenter - _xcenter;
                                    double _ay = y - ycenter - _ycenter;
                                    double _xlocal = _c84_._f13d4_(1, -rot, _ax, _ay) + xcenter + _xcenter;
                                    double _ylocal = _c84_._f13d4_(0, -rot, _ax, _ay) + ycenter + _ycenter;
                                    x = _xlocal; y = _ylocal;
                                }

                                // The tilt is undone about pref + the unscaled (this.x1, this.y1)
                                // + the pivot offset.
                                if ((int)(_f1457_ * 100) != 0)
                                {
                                    double _ax = x - xcenter - this.x1 - _xcenter;
                                    double _ay = y - ycenter - this.y1 - _ycenter;
                                    double _xlocal = _c84_._f13d4_(1, -_f1457_, _ax, _ay) + xcenter + this.x1 + _xcenter;
                                    double _ylocal = _c84_._f13d4_(0, -_f1457_, _ax, _ay) + ycenter + this.y1 + _ycenter;
                                    x = _xlocal; y = _ylocal;
                                }

                                double cpx = xcenter + x1 * scale_x + _xcenter;
                                double cpy = ycenter + y1 * scale_y + _ycenter;
                                double r1_x = r1 * scale_x;
                                double r1_y = _f1456_ * scale_y;
                                // a1_x is the focal distance √|rx² - ry²|. The foci lie on the
                                // longer axis, horizontal when r1_x ≥ r1_y.
                                double a1_x = r1_x >= r1_y ? Math.Sqrt(r1_x * r1_x - r1_y * r1_y) : Math.Sqrt(r1_y * r1_y - r1_x * r1_x);
                                double cp1x = r1_x >= r1_y ? (cpx - a1_x) : cpx;
                                double cp2x = r1_x >= r1_y ? (cpx + a1_x) : cpx;
                                double cp1y = r1_x >= r1_y ? cpy : (cpy - a1_x);
                                double cp2y = r1_x >= r1_y ? cpy : (cpy + a1_x);

                                // Uses the ellipse definition: twice the larger radius is compared
                                // with the sum of the _f185b_ values to the two foci. With rx = 5
                                // and ry = 3 the foci sit at cpx ± 4, and the vertex (cpx + 5,
                                // cpy) lies 9 and 1 from them, summing to 10.
                                if (_cc1_._f1856_(2 * Math.Max(r1_x, r1_y),
                                    _cc1_._f185b_(new PointD(x, y), new PointD(cp1x, cp1y)) + _cc1_._f185b_(new PointD(x, y), new PointD(cp2x, cp2y)), _f11db_))
                                {
                                    double a1 = _ffef_;
                                    double a2 = end;
                                    double rad = -Math.Atan2(y - cpy, x - cpx);
                                    double ang = rad * 180 / Math.PI;
                                    if (type == _f144e_.Ellipse)
                                        _f153c_ = true;
                                    else
                                    {
                                        // The arc-angle rules are the same as in the circle case,
                                        // including the wrap when a1 > a2.
                                        if (a1 < 0) a1 += 360;
                                        if (a2 <= 0) a2 += 360;
                                        if (ang < 0) ang += 360;
                                        if ((ang >= a1 - _f11db_ && ang <= a2 + _f11db_)
                                            || ((a1 > a2) && !(ang < (a1 - _f11db_) && ang > (a2 + _f11db_))))
                                            _f153c_ = true;
                                    }

                                    if (_f153c_ || check_outside)
                                    {
                                        double nearestX, nearestY;
                                        if (_cc1_._f1854_(x, cpx))
                                        {
                                            nearestX = 0;
                                            nearestY = (y < cpy) ? -r1_y : r1_y;
                                        }
                                        else if (_cc1_._f1854_(y, cpy))
                                        {
                                            nearestX = (x < cpx) ? -r1_x : r1_x;
                                            nearestY = 0;
                                        }
                                        else
                                        {
                                            // This is the ray-ellipse intersection of _f14ab_, but
                                            // m is the point's own slope and is not negated, since
                                            // both are in canvas coordinates. With rx = 5, ry = 3
                                            // and offset (5, 5) it gives (2.572, 2.572), and
                                            // 2.572²/25 + 2.572²/9 ≈ 1.
                                            double m = (y - cpy) / (x - cpx);
                                            nearestX = r1_x * r1_y / (r1_y * r1_y + r1_x * r1_x * m * m) * Math.Sqrt(r1_x * r1_x * m * m + r1_y * r1_y);
                                            nearestY = r1_x * r1_y * m / (r1_y * r1_y + r1_x * r1_x * m * m) * Math.Sqrt(r1_x * r1_x * m * m + r1_y * r1_y);
                                            if (x < cpx)
                                            { nearestX = -nearestX; nearestY = -nearestY; }
                                        }

                                        if (!check_outside && type != _f144e_.Ellipse)
                                        {
                                            if (!(ang >= a1 && ang <= a2) && (!(a1 > a2) || (ang < a1 && ang > a2)))
                                            {
                                                PointD __sep = _f14ab_(_ffef_, scale_x, scale_y, false);
                                                PointD __eep = _f14ab_(end, scale_x, scale_y, false);
                                                double start_x = __sep.X;
                                                double start_y = __sep.Y;
                                                double end_x = __eep.X;
                                                double end_y = __eep.Y;
                                                if (_cc1_._f185b_(new PointD(start_x + cpx, start_y + cpy), new PointD(x, y))
                                                    < _cc1_._f185b_(new PointD(end_x + cpx, end_y + cpy), new PointD(x, y)))
                                                { nearestX = start_x; nearestY = start_y; }
                                                else
                                                { nearestX = end_x; nearestY = end_y; }
                                            }
                                        }
                                        // Turns the chosen offset by +_f1457_ before adding the
                                        // centre (cpx, cpy).
                                        if ((int)(_f1457_ * 100) != 0)
                                        {
                                            double rx = _c84_._f13d4_(1, _f1457_, nearestX, nearestY);
                                            double ry = _c84_._f13d4_(0, _f1457_, nearestX, nearestY);
                                            nearestX = rx; nearestY = ry;
                                        }

                                        _f11f7_ = new PointD(nearestX + cpx, nearestY + cpy);
                                        return true;
                                    }
                                }

                                // The fallback corners are the axis-aligned box corners (cpx ±
                                // r1_x, cpy ± r1_y), not turned by _f1457_.
                                if (check_outside)
                                {
                                    if (_cc1_._f1856_(x, cpx + r1_x, _f11db_) && _cc1_._f1856_(y, cpy + r1_y, _f11db_))
                                    { _f11f7_ = new PointD(cpx + r1_x, cpy + r1_y); return true; }
                                    if (_cc1_._f1856_(x, cpx - r1_x, _f11db_) && _cc1_._f1856_(y, cpy + r1_y, _f11db_))
                                    { _f11f7_ = new PointD(cpx - r1_x, cpy + r1_y); return true; }
                                    if (_cc1_._f1856_(x, cpx + r1_x, _f11db_) && _cc1_._f1856_(y, cpy - r1_y, _f11db_))
                                    { _f11f7_ = new PointD(cpx + r1_x, cpy - r1_y); return true; }
                                    if (_cc1_._f1856_(x, cpx - r1_x, _f11db_) && _cc1_._f1856_(y, cpy - r1_y, _f11db_))
                                    { _f11f7_ = new PointD(cpx - r1_x, cpy - r1_y); return true; }
                                }
                                break;
                            }
                        }
                        // No hit: _f11f7_ is the default PointD. For Line and _e82_, index keeps
                        // its loop value: 1 for Line, or _f1458_.Length after a full polyline
                        // pass.
                        _f11f7_ = new PointD();
                        return false;
                    }
#endregion
                }
            }
        }
    }
}
