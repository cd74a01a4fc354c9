using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Thread body of one asynchronous motor variant: pattern search first, gradient descent when
        /// that finds no acceptable fit. A success stops all variants of lower rank.
        /// </summary>
        private static unsafe void test_async(object data)
        {
            _c109_ c = (_c109_)data;
            c._f82f_ = c._f2371_.getASIM3PhaseValues(ref *c._f1579_, ref *c.terminate, c._f2399_, c._f2398_);
            if (c._f82f_ == -3)
                c._f82f_ = c._f2371_._f2350_(ref *c._f1579_, ref *c.terminate, c._f2399_, c._f2398_);
            _f2317_(c._f82f_, c.terminate, c._f2399_);
        }

        /// <summary>Thread body of one capacitor motor variant.</summary>
        private static unsafe void test(object data)
        {
            _c10c_ c = (_c10c_)data;
            c._f82f_ = c.cm._f2350_(ref *c._f1579_, ref *c.terminate, c._f2399_, c._f2398_);
            _f2317_(c._f82f_, c.terminate, c._f2399_);
        }

        /// <summary>Thread body of one synchronous machine variant: inductances, then stator resistance.</summary>
        private static unsafe void test_sync(object data)
        {
            _c10f_ c = (_c10f_)data;
            c._f82f_ = c._f23ef_.getASIM3PhaseValues(ref *c._f1579_, c._f2398_);
            if (c._f82f_ == 0)
                c._f82f_ = c._f23ef_._f23df_(ref *c._f1579_, ref *c.terminate, c._f2399_, c._f2398_);
            _f2317_(c._f82f_, c.terminate, c._f2399_);
        }

        private static readonly object _f2318_ = new object();

        private static unsafe void _f2317_(int result, int* terminate, int level)
        {
            if (result != 0) return;
            lock (_f2318_)
                if (*terminate < level) *terminate = level;
        }

        /// <summary>
        /// Three phase asynchronous motor whose equivalent circuit is fitted to rated data and
        /// calculated by yanos.dll.
        /// </summary>
        public partial class _c107_
        {
            [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
            private static extern int simASIM3Phase(int handle, int _f233b_, int _f22e5_, double P, double U_ref, double freq,
              double B_m, double C_m, double R_s, double R_r, double L_ls, double L_lr, double L_ms, double J, double _f233c_,
              out double time, out double rpm, out double _f23b6_, out double _f23b7_, out double I_rms,
              out double S, out double cos_phi);

            private object DrawLoc = null;
            public int handle;
            public int _f22ed_, _f12a6_, _f3b6_, _f3b7_, _f22ee_, _f22ef_, _f3b4_, _f3b5_;
            private double _f22e4_;
            private int _f22e5_;
            private double P_out_ref;
            public double rpm_ref;
            private double cos_phi_ref;
            private double U_ref;
            private double freq;
            public double i_ref;
            private double eta_ref;
            public int P;
            public double R_s, R_r, L_ms, L_ls, L_lr, J, B_m, C_m;
            public bool _f22e6_;
            double hi = 0.0001;
            // Speeds with their torque targets: N1 start (_f22e7_), N2 rated (_f239f_), N3 pull-out (T3).
            public double N1, N2, N3;
            public double _f22e7_, _f239f_, T3;
            public double I1, I2, I3, _f22e8_;
            // Speed range in which N3 is searched: standstill to synchronous speed.
            public double _f502_, _f38a_;
            public double _f22e9_;
            public bool _f22ea_, _f22eb_, _f22ec_;
            private int _f22f0_;
            //Internal data
            private int mode;
            private bool _f233d_;
            private double _f2310_, _f2311_;

            public _c107_(object DrawLoc_,
                int w1_, int h1_, int w2_, int h2_, int w3_, int h3_, int w4_, int h4_,
                double timeout_, int connectionType, double powerOut, double voltage, double frequency,
                double rpm, double startTorqueRatio, double current, double cosPhi, double efficiency, bool sameLeakage)
            {
                DrawLoc = DrawLoc_;
                _f22ed_ = w1_; _f12a6_ = h1_;
                _f3b6_ = w2_; _f3b7_ = h2_;
                _f22ee_ = w3_; _f22ef_ = h3_;
                _f3b4_ = w4_; _f3b5_ = h4_;
                _f22e4_ = timeout_;
                _f22e5_ = connectionType;
                P_out_ref = powerOut;
                U_ref = voltage;
                freq = frequency;
                rpm_ref = rpm;
                i_ref = current;
                cos_phi_ref = cosPhi;
                eta_ref = efficiency;
                _f22e6_ = sameLeakage;
                // Pole count rounded to an even number from the rated speed and clamped to 2..64.
                P = 2 * (int)Math.Round(freq * 60 / rpm_ref);
                if (P < 2) { P = 2; _f22ea_ = true; }
                if (P > 64) { P = 64; _f22ea_ = true; }
                double synchronousSpeed = freq * 60 / P * 2;
                if (rpm_ref > synchronousSpeed || rpm_ref < synchronousSpeed * 0.8)
                {
                    rpm_ref = synchronousSpeed * 0.95;
                    _f22ea_ = true;
                }
                N1 = 0;
                N2 = rpm_ref;
                N3 = -1;
                _f502_ = 0;
                _f38a_ = synchronousSpeed;
                _f239f_ = 30 * P_out_ref / (Math.PI * N2);
                _f22e7_ = startTorqueRatio > 0 ? startTorqueRatio * _f239f_ : 0;
                // Electrical input power P/eta = sqrt(3) U I cos_phi gives the missing current or
                // cos_phi; a given value more than a factor of 2 off the estimate is flagged.
                double pIn = P_out_ref / (eta_ref > 0 && eta_ref <= 1 ? eta_ref : 0.8);
                double cosEst = cos_phi_ref > 0 && cos_phi_ref <= 1 ? cos_phi_ref : 0.8;
                double iEst = pIn / (Math.Sqrt(3) * U_ref * cosEst);
                if (i_ref > 0 && (iEst / i_ref > 2 || i_ref / iEst > 2)) _f22eb_ = true;
                if (cos_phi_ref > 1) _f22ec_ = true;
                I2 = i_ref > 0 ? i_ref : iEst;
                _f22e8_ = cosEst;
                J = EstimateMomentOfInertia(P_out_ref, P);
                C_m = Math.Sqrt(P_out_ref + 100) / 100000;
                B_m = Math.Sqrt(P_out_ref / 300) * 0.00019;
                // Start values in per unit of the phase impedance: R 0.04, leakage 0.1, magnetizing 3.
                double z = U_ref / Math.Sqrt(3) / I2;
                double w = 2 * Math.PI * freq;
                R_s = R_r = 0.04 * z;
                L_ls = L_lr = 0.1 * z / w;
                L_ms = 3 * z / w;
                handle = simASIM3Phase(0, -1, _f22e5_, P, U_ref, freq, B_m, C_m, R_s, R_r, L_ls, L_lr, L_ms, J, 0,
                    out _, out _, out _, out _, out _, out _, out _);
            }

            /// <summary>Deletes the native instance (command -2).</summary>
            public void _f2316_()
            {
                _f2319_(-2);
            }

            /// <summary>Saves the native state as the last accepted solution (command 3).</summary>
            private void _f2312_()
            {
                _f2310_ = _f2311_;
                _f2319_(3);
            }

            /// <summary>Puts back the native state saved by _f2312_ (command 4).</summary>
            private void _f2313_()
            {
                _f2311_ = _f2310_;
                _f2319_(4);
            }

            private void _f2319_(int command)
            {
                simASIM3Phase(handle, command, _f22e5_, P, U_ref, freq, B_m, C_m, R_s, R_r, L_ls, L_lr, L_ms, J, _f2311_,
                    out _, out _, out _, out _, out _, out _, out _);
            }

            /// <summary>
            /// Steady state at speed x: 0 selects torque, 2 current, 3 cos_phi. An invalid parameter
            /// set gives NaN.
            /// </summary>
            private double f(int out_param, double x, double a, double b, double c, double d, double e, double bm, double cm)
            {
                if (getASIM3PhaseValues(_f22e5_, P, U_ref, freq, bm, cm, a, b, c, d, e, x,
                    out double T, out double I_rms, out double cos_phi, out double S) != 0)
                    return double.NaN;
                if (out_param == 2) return I_rms;
                if (out_param == 3) return cos_phi;
                return T;
            }
            public double _f230a_(double x, double a, double b, double c, double d, double e) => f(0, x, a, b, c, d, e, B_m, C_m);
            public double _f230b_(double x, double a, double b, double c, double d, double e) => f(2, x, a, b, c, d, e, B_m, C_m);
            public double _f230c_(double x, double a, double b, double c, double d, double e) => f(3, x, a, b, c, d, e, B_m, C_m);

            /// <summary>Loss with the present friction values.</summary>
            private double d(double lossGoal, double torqueGoal, double a, double b, double c, double d, double e, double h)
            {
                return d2(lossGoal, torqueGoal, a, b, c, d, e, B_m, C_m, h, double.MaxValue);
            }

            /// <summary>
            /// Loss of one parameter set: root of the weighted mean squared relative errors of the
            /// torques at N1, N2 and N3 and of current and cos_phi at N2, plus 10000 for each
            /// negative parameter.
            /// </summary>
            private double d2(double lossGoal, double torqueGoal, double a, double b, double c, double d, double e,
                double bm, double cm, double h, double bound)
            {
                double n = 0;
                double l = 0;
                if (a > 0 && b > 0 && c > 0 && d > 0 && e > 0 && bm > 0 && cm > 0)
                {
                    l += dn(N1, _f22e7_, -1, -1, a, b, c, d, e, bm, cm, ref n);
                    l += dn(N2, _f239f_, i_ref, cos_phi_ref, a, b, c, d, e, bm, cm, ref n);
                    l += dn(N3, T3, -1, -1, a, b, c, d, e, bm, cm, ref n);
                }
                foreach (double p in new[] { a, b, c, d, e, bm, cm })
                    l += Math.Sign(-1 * p + Math.Abs(p)) * 10000;
                n += 5;
                return Math.Sqrt(l / n);
            }

            /// <summary>
            /// Squared relative errors at speed N of torque (weight 5), current (2) and cos_phi (10);
            /// targets of zero or less are left out. An invalid set counts 100.
            /// </summary>
            private double dn(double N, double T, double I, double Cos,
                double a, double b, double c, double d, double e, double bm, double cm, ref double n)
            {
                if (N < 0) return 0;
                double loss = 0;
                if (getASIM3PhaseValues(_f22e5_, P, U_ref, freq, bm, cm, a, b, c, d, e, N,
                    out double T_test, out double I_test, out double cos_phi_test, out double S) != 0)
                    return 100;
                if (T > 0)
                {
                    double x = (T - T_test) / T;
                    loss += x * x * 5;
                    n += 5;
                }
                if (I > 0)
                {
                    double x = (I - I_test) / I;
                    loss += x * x * 2;
                    n += 2;
                }
                if (Cos > 0)
                {
                    double x = (Cos - cos_phi_test) / Cos;
                    loss += x * x * 10;
                    n += 10;
                }
                return loss;
            }

            /// <summary>
            /// Accepts a move of one parameter by step when it lowers the loss and stays strictly
            /// inside (minValue, maxValue); a step that succeeds three times in a row is doubled.
            /// </summary>
            private bool _f231f_(double l, ref double best, ref double param, double minValue, double maxValue,
                ref double step, ref int ok, ref int failures, double minStep)
            {
                if (l < best && param + step > minValue && param + step < maxValue)
                {
                    failures = 0;
                    param += step;
                    _f22e9_ = l;
                    if (ok++ > 1)
                    {
                        ok = 0;
                        step *= 2;
                    }
                    _f2312_();
                    best = l;
                    return true;
                }
                _f2313_();
                ok = 0;
                failures++;
                if (Math.Abs(step) < minStep) step = -step;
                else step /= 1.5;
                return false;
            }

            /// <summary>
            /// Loss and negated slope along the search direction at step alpha (central difference
            /// with all parameters moved by +hi and -hi); resets update.
            /// </summary>
            private void _f231a_(double dRs, double dRr, double dLms, double dLls, double dLlr, double alpha,
                out double loss, out double slope, ref bool update)
            {
                double a = R_s + alpha * dRs, b = R_r + alpha * dRr, c = L_ms + alpha * dLms, e = L_ls + alpha * dLls, g = L_lr + alpha * dLlr;
                loss = d(_f502_, _f38a_, a + hi, b + hi, c + hi, e + hi, g + hi, hi);
                double t1 = d(_f502_, _f38a_, a - hi, b - hi, c - hi, e - hi, g - hi, hi);
                slope = (t1 - loss) / hi / 2;
                update = false;
            }

            /// <summary>
            /// Speed of the highest torque (pull-out) strictly between low and high, by golden
            /// section search; start is returned when no torque can be calculated.
            /// </summary>
            private double _f231c_(double low, double high, double start, double a, double b, double c, double d, double e,
                double bm, double cm, double h)
            {
                const double g = 0.6180339887498949;
                double x1 = high - g * (high - low), x2 = low + g * (high - low);
                double t1 = f(0, x1, a, b, c, d, e, bm, cm), t2 = f(0, x2, a, b, c, d, e, bm, cm);
                if (double.IsNaN(t1) || double.IsNaN(t2)) return start;
                while (high - low > h * 1000)
                {
                    if (t1 > t2)
                    {
                        high = x2; x2 = x1; t2 = t1;
                        x1 = high - g * (high - low);
                        t1 = f(0, x1, a, b, c, d, e, bm, cm);
                    }
                    else
                    {
                        low = x1; x1 = x2; t1 = t2;
                        x2 = low + g * (high - low);
                        t2 = f(0, x2, a, b, c, d, e, bm, cm);
                    }
                }
                return (low + high) / 2;
            }
        }
    }
}
