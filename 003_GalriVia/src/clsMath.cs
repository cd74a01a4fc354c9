/*
 * Numeric helpers: a root finder for real polynomials that uses Muller's method with deflation,
 * public through _f30f9_, plus a line intersection and degree-based angle helpers. FindRoots
 * drives EvalPoly and MullerStep and uses tolerances derived from the cached machine epsilon. The
 * remaining methods work on plain doubles and keep no state.
 */
using System;

namespace GalriVia
{
    /// <summary>
    /// Summary description for clsMath.
    /// </summary>
    public partial class _c1b1_
    {
        public _c1b1_()
        {
        }

        private static double machineEps;
        private static bool epsNotComputed = true;

        /// <summary>
        /// Static initializers run in text order and these call MachineEpsilon, so they must stay
        /// below epsNotComputed; otherwise the flag would still be false and both tolerances would
        /// be 0.
        /// </summary>
        private static double epsSquared = MachineEpsilon() * MachineEpsilon();
        private static double sqrtEps = Sqrt(MachineEpsilon());

        private static double MachineEpsilon()
        {
            if (epsNotComputed)
            {
                // Halves until 1 + eps rounds to 1, then doubles back once, giving 2^-52 for an
                // IEEE double; the result is cached.
                machineEps = 1;
                while ((1 + machineEps) > 1) machineEps *= 0.5;
                machineEps *= 2;
                epsNotComputed = false;
            }
            return machineEps;
        }
        private static double Sqrt(double x)
        {
            return Math.Sqrt(x);
        }
        /// <summary>
        /// The sum |re| + |im| stands in for the complex modulus in all of FindRoots' size and
        /// convergence tests.
        /// </summary>
        private static double AbsSum(double A, double B)
        {
            return Abs(A) + Abs(B);
        }
        private static double Abs(double x)
        {
            return Math.Abs(x);
        }
        private static double min(double x, double y)
        {
            return Math.Min(x, y);
        }
        private static double max(double x, double y)
        {
            return Math.Max(x, y);
        }
        private static double Pow(double a, double b)
        {
            return Math.Pow(a, b);
        }

        /// <summary>
        /// Horner evaluation of zren·x^(n−iu) + zre[n−1]·x^(n−iu−1) + … + zre[iu] at x = xre +
        /// i·xim. For zre = {−4, 0}, zren = 1, x = 3, fre goes 1 → 3 → 5.
        /// </summary>
        private static void EvalPoly(int n, int iu, double[] zre, double zren, double xre, double xim, ref double fre, ref double fim)
        {
            fre = zren;
            fim = 0;
            if (xim == 0)
            {
                for (int i = n; i > iu;) fre = fre * xre + zre[--i];
                return;
            }
            for (int i = n; i > iu;)
            {
                double t = fre;
                fre = fre * xre - fim * xim + zre[--i];
                fim = t * xim + xre * fim;
            }
            return;
        }

        /// <summary>
        /// Returns the Muller step 2c / (−b ∓ √(b² − 4ac)) for complex a, b, c. The square root's
        /// sign is flipped when it points along b, so the denominator is the larger choice; a zero
        /// denominator gives a zero step.
        /// </summary>
        private static void MullerStep(double ar, double ai, double br, double bi, double cr, double ci, ref double tr, ref double ti)
        {
            double a = br * br - bi * bi;
            double b = 2 * br * bi;
            double c = ar * cr - ai * ci;
            double d = ar * ci + ai * cr;
            a -= 4 * c;
            b -= 4 * d;
            double e = Sqrt(a * a + b * b);
            c = e + a;
            if (c > 0) c = Sqrt(c * 0.5); else c = 0;
            d = e - a;
            if (d > 0) d = Sqrt(d * 0.5); else d = 0;
            if (b < 0) d = -d;
            e = c * br + d * bi;
            if (e > 0) { c = -c; d = -d; }
            a = c - br;
            b = d - bi;
            e = a * a + b * b;
            if (e == 0) { tr = 0; ti = 0; return; }
            tr = 2 * (cr * a + ci * b) / e;
            ti = 2 * (ci * a - cr * b) / e;
            return;
        }

        /// <summary>
        /// Needs a of length n + 1 (lowest order first) and zreal, zimag of length at least n.
        /// Slots below j hold the roots found so far, while slots j..n−1 plus the leading
        /// coefficient m hold the deflated polynomial. Returns 0 with the roots in the order found,
        /// 1 for null arrays, n ≤ 0 or a zero a[n], and 2 after ITERMAX steps.
        /// </summary>
        private static int FindRoots(int n, double[] a, int scaleit, ref double[] zreal, ref double[] zimag, double START, int ITERMAX)
        {
            int i, j, iter;
            double scale, th, thi, denom, s, m, radius, mag,
                x0r, x0i, x1r, x1i, x2r, x2i,
                f0r, f0i, f1r, f1i, f2r, f2i,
                h1r, h1i, h2r, h2i, h12r, h12i,
                d1r, d1i, d2r, d2i, dr, di,
                ddr, ddi, qbr, qbi;

            double TOL9 = MachineEpsilon();
            double TOL10 = epsSquared;
            double TOL11 = sqrtEps;

            if ((zreal == null) || (zimag == null) || (a == null))
                return (1);

            for (i = 0; i < n; ++i)
            {
                zreal[i] = a[i];
                zimag[i] = 0;
            }

            if ((n <= 0) || (Abs(a[n]) <= 0))
                return (1);

            s = 0;

            // Scaling divides by |a[n]| and substitutes x = s·y, where s is the largest
            // |a[i]/a[n]|^(1/(n−i)); roots are multiplied back by s when stored.
            if (scaleit != 0)
            {
                scale = Abs(a[n]);
                for (i = 0; i < n; ++i)
                {
                    if (zreal[i] != 0)
                    {
                        zreal[i] = zreal[i] / scale;
                        mag = Pow(Abs(zreal[i]), 1.0 / (n - i));
                        s = max(s, mag);
                    }
                }
                m = a[n] / scale;

                if ((s != 1) && (s != 0))
                {
                    scale = 1;
                    for (i = n - 1; i >= 0; --i)
                    {
                        scale *= s;
                        zreal[i] = zreal[i] / scale;
                    }
                }
            }
            else
            {
                s = 1;
                m = a[n];
            }

            j = 0;
            while (true)
            {
                // A near-zero constant term means x = 0 is a root; storing it and advancing j
                // divides the polynomial by x.
                while (Abs(zreal[j]) < TOL10)
                {
                    zreal[j] = 0;
                    zimag[j] = 0;
                    ++j;
                    if (j == (n - 1)) break;
                }
                // A linear remainder m·x + zreal[n−1] has the root −zreal[n−1]/m; for a = {−6, 2}
                // this gives 3.
                if (j >= (n - 1))
                {
                    zreal[n - 1] *= -s / m;
                    zimag[n - 1] = 0;
                    return (0);
                }

                if (scaleit != 0)
                {
                    radius = 0;
                    for (i = n - 1; i >= j; --i)
                    {
                        radius = max(radius, Abs(zreal[i]));
                    }
                    radius = radius / 128;
                }
                else
                    radius = START;

                // Starts at −radius, +radius and 0, where f(0) is simply zreal[j].
                iter = 0;
                x0r = -radius;
                x0i = 0;
                x1r = radius;
                x1i = 0;
                x2r = 0;
                x2i = 0;
                h1r = x1r - x0r;
                h1i = 0;
                h2r = x2r - x1r;
                h2i = 0;
                f0r = m;
                f0i = 0;
                f1r = f0r;
                f1i = 0;
                for (i = n; i > j;)
                {
                    f0r = f0r * x0r + zreal[--i];
                    f1r = f1r * x1r + zreal[i];
                }
                f2r = zreal[j];
                f2i = 0;
                d1r = (f1r - f0r) / h1r;
                d1i = 0;

                do
                {
                    if ((AbsSum(f0r, f0i) < TOL10) || (AbsSum(f1r, f1i) < TOL10))
                    {
                        if (AbsSum(f0r, f0i) < AbsSum(f1r, f1i))
                        {
                            x1r = x0r;
                            x1i = x0i;
                            f1r = f0r;
                            f1i = f0i;
                        }
                        x2r = x1r;
                        x2i = x1i;
                        f2r = f1r;
                        f2i = f1i;
                        break;
                    }

                    // Divided differences d2 and dd give qb, the slope of the interpolating
                    // quadratic at x2; if dd and qb are both zero, a fixed step of 0.5 is used.
                    denom = h2r * h2r + h2i * h2i;
                    dr = f2r - f1r;
                    di = f2i - f1i;
                    d2r = (dr * h2r + di * h2i) / denom;
                    d2i = (di * h2r - dr * h2i) / denom;

                    dr = d2r - d1r;
                    di = d2i - d1i;

                    h12r = h1r + h2r;
                    h12i = h1i + h2i;

                    denom = h12r * h12r + h12i * h12i;
                    ddr = (dr * h12r + di * h12i) / denom;
                    ddi = (di * h12r - dr * h12i) / denom;

                    qbr = h2r * ddr - h2i * ddi + d2r;
                    qbi = h2r * ddi + h2i * ddr + d2i;

                    h1r = h2r;
                    h1i = h2i;
                    if ((ddr != 0) || (ddi != 0) || (qbr != 0) || (qbi != 0)) MullerStep(ddr, ddi, qbr, qbi, f2r, f2i, ref h2r, ref h2i);
                    else { h2r = 0.5; h2i = 0; }

                    x1r = x2r;
                    x1i = x2i;
                    x2r += h2r;
                    x2i += h2i;
                    f1r = f2r;
                    f1i = f2i;

                    d1r = d2r;
                    d1i = d2i;

                    EvalPoly(n, j, zreal, m, x2r, x2i, ref f2r, ref f2i);
                    // A new value more than n times the previous one halves the step and pulls
                    // back, at most 11 times.
                    for (i = 0; AbsSum(f2r, f2i) > n * AbsSum(f1r, f1i);)
                    {
                        if (i > 10) break;
                        ++i;
                        h2r = h2r * 0.5;
                        h2i = h2i * 0.5;
                        x2r -= h2r;
                        x2i -= h2i;
                        EvalPoly(n, j, zreal, m, x2r, x2i, ref f2r, ref f2i);
                    }
                    ++iter;
                    if (iter > ITERMAX)
                        return (2);
                }
                while ((AbsSum(f2r, f2i) > TOL10) && (AbsSum(h2r, h2i) > TOL9 * AbsSum(x2r, x2i)));

                // The loop stopped at |f2| ≤ epsSquared or at a step within machine epsilon of
                // |x2|; if x1 evaluates smaller, it is kept instead.
                if (AbsSum(f1r, f1i) < AbsSum(f2r, f2i))
                {
                    x2r = x1r;
                    x2i = x1i;
                }
                // An imaginary part above sqrtEps·|xr| marks a conjugate pair; dividing by x² −
                // th·x − thi removes both roots, which fill slots j and j + 1.
                if (Abs(x2i) > (TOL11 * Abs(x2r)))
                {
                    th = x2r + x2r;
                    thi = -x2r * x2r - x2i * x2i;

                    zreal[n - 1] += th * m;
                    zreal[n - 2] += th * zreal[n - 1] + thi * m;
                    for (i = n - 3; i > (j + 1); --i) zreal[i] += th * zreal[i + 1] + thi * zreal[i + 2];

                    x2r = x2r * s;
                    x2i = x2i * s;

                    zreal[j + 1] = x2r;
                    zimag[j + 1] = x2i;
                    zreal[j] = x2r;
                    zimag[j] = -x2i;
                    j = j + 2;
                }
                else
                {
                    // Synthetic division by (x − xr): x² − 4 with xr = 2 leaves x + 2.
                    zreal[n - 1] += m * x2r;
                    for (i = n - 2; i > j; --i)
                    {
                        zreal[i] += zreal[i + 1] * x2r;
                    }

                    zreal[j] = x2r * s;
                    zimag[j] = 0;
                    j = j + 1;
                }
                if (j >= n) return (0);
            }
        }

        /// <summary>
        /// Find the roots of the polynomial a[0] + a[1]x + ... + a[n]x^n.
        /// </summary>
        /// <param name="n">Degree of the polynomial.</param>
        /// <param name="a">Coefficients, lowest order first.</param>
        /// <param name="zreal">Receives the real parts of the roots.</param>
        /// <param name="zimag">Receives the imaginary parts of the roots.</param>
        /// <returns>0 on success, 1 on invalid input, 2 if the iteration did not converge.</returns>
        public static int _f30f9_(int n, double[] a, ref double[] zreal, ref double[] zimag)
        {
            // No scaling, a start radius of 0.125 and at most 500 steps per root.
            return FindRoots(n, a, 0, ref zreal, ref zimag, 0.125, 500);
        }

        /// <summary>
        /// Get intersection of given two lines.
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        /// <returns></returns>
        public static PointD _f30fa_(_s17_ l1, _s17_ l2)
        {
            // Intersects the infinite lines y = k·x + b. For (0,0)-(2,2) and (0,2)-(2,0) the
            // result is x = 2/2 = 1, so the point is (1, 1).
            PointD r = new PointD();
            try
            {
                // If FTCompare._f2c54_ holds for a line's x values, that x is used with the other
                // line's equation; if it holds for both lines, or any exception occurs, a default
                // PointD is returned.
                if (FTCompare._f2c54_(l1.p2.X, l1.p1.X))
                {
                    if (FTCompare._f2c54_(l2.p2.X, l2.p1.X)) { return new PointD(); }
                    double x11 = l1.p2.X;
                    double k22 = (l2.p2.Y - l2.p1.Y) / (l2.p2.X - l2.p1.X);
                    double b22 = l2.p1.Y - l2.p1.X * k22;
                    r = new PointD(x11, x11 * k22 + b22);
                }
                else if (FTCompare._f2c54_(l2.p2.X, l2.p1.X))
                {
                    double x21 = l2.p2.X;
                    double k12 = (l1.p2.Y - l1.p1.Y) / (l1.p2.X - l1.p1.X);
                    double b12 = l1.p1.Y - l1.p1.X * k12;
                    r = new PointD(x21, x21 * k12 + b12);
                }
                else
                {
                    double k1 = (l1.p2.Y - l1.p1.Y) / (l1.p2.X - l1.p1.X);
                    double k2 = (l2.p2.Y - l2.p1.Y) / (l2.p2.X - l2.p1.X);
                    double b1 = l1.p1.Y - l1.p1.X * k1;
                    double b2 = l2.p1.Y - l2.p1.X * k2;
                    double x = (b2 - b1) / (k1 - k2);
                    r = new PointD(x, x * k1 + b1);
                }
            }
            catch
            {
                return new PointD();
            }
            return r;
        }

        /// <summary>
        /// Folds the angle into 0..360 and returns 1–4 for open quadrants, so −30 → 330 → 4; exact
        /// axis angles give 0.
        /// </summary>
        static public int Quadrant(double angle)
        {
            while (angle < 0) angle = angle + 360;
            while (angle > 360) angle = angle - 360;

            if ((angle > 0) && (angle < 90))
                return 1;
            else if ((angle > 90) && (angle < 180))
                return 2;
            else if ((angle > 180) && (angle < 270))
                return 3;
            else if ((angle > 270) && (angle < 360))
                return 4;
            else
                return 0;
        }

        /// <summary>
        /// Measures upward with wraparound: 300 to 30 gives 90, and equal angles give 360.
        /// </summary>
        static public double SweepAngle(double start, double end)
        {
            double angle;
            if (end > start)
                angle = end - start;
            else
                angle = 360 - start + end;

            while (angle < 0)
            {
                angle = angle + 360;
            }
            while (angle > 360)
            {
                angle = angle - 360;
            }
            return angle;
        }

        /// <summary>
        /// Maps an angle to atan(tan·height/width) in the same quadrant, so 45 with width 2 and
        /// height 1 becomes about 26.57. Axis angles, angles of 360 or more, and any input for
        /// which _f2fe1_(width) holds are returned unchanged after negative inputs are raised.
        /// </summary>
        static public double EllipseAngle(double angle, double width, double height)
        {
            try
            {
                if (!FTCompare._f2fe1_(width))
                {
                    while (angle < 0) angle = angle + 360;

                    if ((angle > 0) && (angle < 90))
                    {
                        double tempAngle = Math.Tan(angle * Math.PI / 180);
                        tempAngle *= height / width;
                        angle = Math.Atan(tempAngle) * 180 / Math.PI;
                    }
                    else if (((angle > 90) && (angle < 180)) || ((angle > 180) && (angle < 270)))
                    {
                        double tempAngle = Math.Tan(angle * Math.PI / 180);
                        tempAngle *= height / width;
                        angle = Math.Atan(tempAngle) * 180 / Math.PI + 180;
                    }
                    else if ((angle > 270) && (angle < 360))
                    {
                        double tempAngle = Math.Tan(angle * Math.PI / 180);
                        tempAngle *= height / width;
                        angle = Math.Atan(tempAngle) * 180 / Math.PI + 360;
                    }
                }
            }
            catch
            {
            }
            return angle;
        }
    }
}
