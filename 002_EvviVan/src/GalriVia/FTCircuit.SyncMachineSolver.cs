using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace GalriVia
    {
    public partial class FTCircuit
        {
        /// <summary>
        /// class solving ASIM3P Winding/Stator in FTCircuit
        /// </summary>
        public partial class _c10d_
            {
            /// <summary>
            /// Evaluates the machine model with the fixed rotating field current _f23b1_ and x in
            /// the speed/time-constant slot; out_param 2, 3 and 4 select I_rms, cos_phi and P, and
            /// any other value, including 0 and 1, yields S.
            /// </summary>
            private double f(int out_param, double x, double a, double b, double c, double d)
                {
                double P, I_rms, cos_phi, S;
                // The return code is not checked here, so an invalid parameter set still returns
                // whatever the out values hold.
                var res = getSM3PhaseValues(_f22e5_, U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax, rpm_ref, _f23b1_, x, B_m, C_m, a, b, c, d, out P, out I_rms, out cos_phi, out S);
                switch (out_param)
                    {
                    case 2: return I_rms;
                    case 3: return cos_phi;
                    case 4: return P;
                    default:
                        return S;
                    }
                }
            /// <summary>
            /// Same selection as f, but x is passed as the rotating field current while the _f22e7_
            /// slot stays fixed, so the solver can vary the field current instead.
            /// </summary>
            private double fi(int out_param, double x, double a, double b, double c, double d)
                {
                double P, I_rms, cos_phi, S;
                int res = getSM3PhaseValues(_f22e5_, U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax, rpm_ref, x, _f22e7_, B_m, C_m, a, b, c, d, out P, out I_rms, out cos_phi, out S);
                switch (out_param)
                    {
                    case 2: return I_rms;
                    case 3: return cos_phi;
                    case 4: return P;
                    default:
                        return S;
                    }
                }
            /// <summary>
            /// _f230a_ and _f23c9_ both resolve to S, because 0 and 1 fall to the default case.
            /// </summary>
            public double _f230a_(double x, double a, double b, double c, double d) => f(0, x, a, b, c, d);
            public double _f23c9_(double x, double a, double b, double c, double d) => f(1, x, a, b, c, d);
            public double _f23ca_(double x, double a, double b, double c, double d) => fi(2, x, a, b, c, d);
            public double _f230b_(double x, double a, double b, double c, double d) => f(2, x, a, b, c, d);
            public double _f230c_(double x, double a, double b, double c, double d) => f(3, x, a, b, c, d);
            public double _f23cb_(double x, double a, double b, double c, double d) => fi(3, x, a, b, c, d);

            /// <summary>
            /// calculate deviations between measured and calculated values
            /// </summary>
            /// <param name="rpm"> rpm</param>
            /// <param name="timeConstant">T rotating field time constant - unused</param>
            /// <param name="a"> R1 - Statorkreiswiderstand</param>
            /// <param name="b">L_ls Sättigungshauptinduktivität[H]</param>
            /// <param name="c">L_mq Statorstreuung [H]</param>
            /// <param name="d">L_md Magnetisierungsquerinduktivität[H]; L_mq</param>
            /// <param name="h">hi - Ableitung</param>
            /// <returns></returns>
            private double d(double rpm, double timeConstant, double a, double b, double c, double d, double h)
                {
                // n counts the error terms that were actually formed, so the result is a root mean
                // square over the terms used.
                double n = 0.0;
                double t = 0.0;

                // dn adds one term for current and one for cos phi, each only when its target
                // value is positive, and raises n for each.
                t += dn(_f22e7_, I1, Cos1, a, b, c, d, ref n);

                // Math.Sign(-a + |a|) is 1 only for negative a and 0 otherwise, so each negative
                // parameter adds a penalty of 10000 that pushes the fit away from it.
                t += Math.Sign(-a + Math.Abs(a)) * 10000;
                t += Math.Sign(-b + Math.Abs(b)) * 10000;
                t += Math.Sign(-c + Math.Abs(c)) * 10000;
                t += Math.Sign(-d + Math.Abs(d)) * 10000;

                // Adds 5 to the count regardless of how many terms dn formed; with two relative
                // errors of 0.1 and no penalties, t = 0.02, n = 7 and the result is sqrt(0.02/7) ≈
                // 0.053.
                n += 5.0;

                return Math.Sqrt(t / n);
                }

            /// <summary>
            /// Fehlerterm dn
            /// </summary>
            /// <param name="T"> rpm </param>
            /// <param name="I"> statorstrom </param>
            /// <param name="Cos"></param>
            /// <param name="a">Statorkreiswiderstand</param>
            /// <param name="b">Sättigungshauptinduktivität[H]</param>
            /// <param name="c">Statorstreuung [H]</param>
            /// <param name="d">Magnetisierungsquerinduktivität[H]; L_mq</param>
            /// <param name="n"> Wert für summen bildung</param>
            /// <returns></returns>
            private double dn(double T, double I, double Cos, double a, double b, double c, double d, ref double n)
                {
                double t = 0.0;

                double P, I_rms, cos_phi, S;
                var ret = getSM3PhaseValues(_f22e5_, U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax, rpm_ref, _f23b1_, T, B_m, C_m, a, b, c, d, out P, out I_rms, out cos_phi, out S);
                // The computed current is kept in _f23ce_ even when the call below reports an
                // invalid set.
                _f23ce_ = I_rms;

                // 100 is far above any relative error term, so an invalid set always ranks worst
                // in the caller's search.
                if(ret != 0) return 100;    // parameter set not valid -> return high error value

                // A target of zero or below is treated as not given and contributes nothing, which
                // also avoids division by zero.
                if(I > 0)
                    {
                    // Relative error squared, e.g. target 10 A and computed 9 A gives 0.1² = 0.01.
                    var di = Math.Abs((I - I_rms) / I);
                    t += di * di * 1.0;
                    n = n + 1;
                    }
                if(Cos > 0)
                    {
                    var dc = Math.Abs((Cos - cos_phi) / Cos);
                    t += dc * dc * 1.0;
                    n = n + 1;
                    }
                return t;
                }

            /// <summary>
            /// calculates correction terms a, b, c for all values (stator)
            ///
            /// Calculate correction terms dŕ, db, dc, dd. The parameters R1(= 1), L1(=L) 
            /// and L12 have been assumed known for the following calculation. The 
            /// correction terms must be added to the start values ŕ,b,c,d.
            ///
            /// Stator
            /// </summary>
            /// <param name="deltaR"> R_s</param>
            /// <param name="deltaLls"> L_ls</param>
            /// <param name="deltaLmq"> L_mq</param>
            /// <param name="deltaLmd"> L_md</param>
            /// <param name="factor">-1</param>
            /// <param name="value">d</param>
            /// <param name="derivative">d1</param>
            /// <param name="update"> false</param>
            private void _f231a_(double deltaR, double deltaLls, double deltaLmq, double deltaLmd, double factor, out double value, out double derivative, ref bool update)
                {
                // Every parameter is shifted by +hi for value and by -hi for t, so derivative is a
                // central difference along the diagonal direction rather than a partial derivative
                // per parameter.
                value = d(_f502_, _f38a_, R_s + factor * deltaR + hi, L_ls + factor * deltaLls + hi, L_mq + factor * deltaLmq + hi, L_md + factor * deltaLmd + hi, hi);
                double t = d(_f502_, _f38a_, R_s + factor * deltaR - hi, L_ls + factor * deltaLls - hi, L_mq + factor * deltaLmq - hi, L_md + factor * deltaLmd - hi, hi);
                // Note the order t - value, which is f(x-h) - f(x+h); the sign is the negative of
                // the usual slope.
                derivative = (t - value) / hi / 2.0;
                update = false;
                }

            /// <summary>
            /// Stator resistance estimation for AS/SM4P
            /// </summary>
            /// <param name="abort"></param>
            /// <param name="terminate_flag"></param>
            /// <param name="term_level"></param>
            /// <param name="rpm"></param>
            /// <param name="timeConstant"></param>
            /// <param name="a"></param>
            /// <param name="b"></param>
            /// <param name="c"></param>
            /// <param name="d"></param>
            /// <param name="h"></param>
            /// <param name="worker">backgroundworker for possible abort</param>
            /// <returns></returns>
            private double _f23cf_(ref int abort, ref int terminate_flag, int term_level, double rpm, double timeConstant, double a, ref double b, double c, double d, double h, BackgroundWorker worker)
                {
                double t = _f23b8_(ref abort, ref terminate_flag, term_level, a, ref b, worker);
                // Math.Sqrt(t * t) equals |t|, so the caller's check for a negative result can
                // never trigger.
                return Math.Sqrt(t * t);
                }

            /// <summary>
            /// estimation for AS/SM4P
            /// </summary>
            /// <param name="deltaR"></param>
            /// <param name="deltaLls"></param>
            /// <param name="deltaLmq"></param>
            /// <param name="deltaLkd"></param>
            /// <param name="factor"></param>
            /// <param name="value"></param>
            /// <param name="derivative"></param>
            /// <param name="update"></param>
            private void _f23d0_(double deltaR, double deltaLls, double deltaLmq, double deltaLkd, double factor, out double value, out double derivative, ref bool update)
                {
                // Same as _f231a_ but the fourth model slot takes L_lkd instead of L_md.
                value = d(_f502_, _f38a_, R_s + factor * deltaR + hi, L_ls + factor * deltaLls + hi, L_mq + factor * deltaLmq + hi, L_lkd + factor * deltaLkd + hi, hi);
                double t = d(_f502_, _f38a_, R_s + factor * deltaR - hi, L_ls + factor * deltaLls - hi, L_mq + factor * deltaLmq - hi, L_lkd + factor * deltaLkd - hi, hi);
                derivative = (t - value) / hi / 2.0;
                update = false;
                }

            /// <summary>
            /// estimation of rotating field current for SM3P
            /// it iteratively changes I and checks the stator current and goes back if it rises
            /// </summary>
            /// <param name="rpm">speed rpm</param>
            /// <param name="timeConstant">T field time constant</param>
            /// <param name="i">rotating field current</param>
            /// <param name="a">R_s</param>
            /// <param name="b">L_ls</param>
            /// <param name="c">L_mq</param>
            /// <param name="d">L_md</param>
            /// <param name="h">hi</param>
            /// <returns></returns>
            private double _f23d1_(double rpm, double timeConstant, double i, double a, double b, double c, double d, double h)
                {
                double P, I_rms, cos_phi, S;
                // The field time constant slot is fixed at 1.9 here, unlike the sibling search
                // that passes _f22e7_.
                int ret = getSM3PhaseValues(_f22e5_, U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax, rpm_ref, i, 1.9, B_m, C_m, a, b, c, d, out P, out I_rms, out cos_phi, out S);
                if(ret != 0) return i; // no valid parameter set

                // Only the start value is clamped; steps taken inside the loop below are not
                // compared to i_f_max.
                if(i > i_f_max)
                    {
                    return i_f_max;
                    }
                double n = I_rms;
                // Step search: a step that lowers the stator current is accepted, otherwise the
                // step is halved and reversed; this stops once |t| ≤ 1e-8, e.g. start 1.0 needs
                // about 27 halvings.
                double t = timeConstant / 10;
                while(Math.Abs(t) > 0.00000001)
                    {
                    ret = getSM3PhaseValues(_f22e5_, U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax, rpm_ref, i + t, 1.9, B_m, C_m, a, b, c, d, out P, out I_rms, out cos_phi, out S);
                    // An invalid point during the search returns the best field current found so
                    // far.
                    if(ret != 0) return i; // no valid parameter set
                    double I1new = I_rms;
                    if(n < I1new)
                        t = -t / 2.0;
                    else
                        {
                        i += t;
                        n = I1new;
                        }
                    }
                return i;
                }

            /// <summary>
            /// estimation of rotating field current for SM3P
            /// it iteratively increases I and checks cos1 and goes down if limit is crossed
            /// </summary>
            /// <param name="cos1">target cos1</param>
            /// <param name="rpm">speed rpm</param>
            /// <param name="timeConstant">T field time constant</param>
            /// <param name="i">rotating field current</param>
            /// <param name="a">R_s</param>
            /// <param name="b">L_ls</param>
            /// <param name="c">L_mq</param>
            /// <param name="d">L_md</param>
            /// <returns></returns>
            private double _f23d2_(double cos1, double rpm, double timeConstant, double i, double a, double b, double c, double d)
                {
                double P, I_rms, cos_phi, S;
                // check if parameters ar valid
                int ret = getSM3PhaseValues(_f22e5_, U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax, rpm_ref, i, _f22e7_, B_m, C_m, a, b, c, d, out P, out I_rms, out cos_phi, out S);
                if(ret != 0) return i; // parameter set not valid

                // check if i is above maximum
                if(i > i_f_max) return i_f_max;

                double n = cos_phi;
                // The initial step is a hundredth of timeConstant, smaller than the tenth used in
                // _f23d1_.
                double t = timeConstant / 100;
                while(Math.Abs(t) > 0.00000001)
                    {
                    ret = getSM3PhaseValues(_f22e5_, U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax, rpm_ref, i + t, _f22e7_, B_m, C_m, a, b, c, d, out P, out I_rms, out cos_phi, out S);
                    // Unlike the start check, an invalid point mid-search returns i_f_max rather
                    // than the current estimate.
                    if(ret != 0) return i_f_max; // parameter set not valid
                    // i is only changed by accepted steps, so this catches a field current that
                    // has walked past the maximum.
                    if(i > i_f_max) return i_f_max;// values not valid
                    double p1 = cos_phi;
                    // The step is accepted when it brings cos phi at least as close to cos1 as the
                    // previous point, so ties move forward.
                    if(Math.Abs(n - cos1) < Math.Abs(p1 - cos1))
                        t = -t / 2.0;
                    else
                        {
                        i += t;
                        n = p1;
                        }
                    }
                return i;
                }

            /// <summary>
            /// Saturation - only for stator current target function
            /// </summary>
            /// <param name="cm"></param>
            /// <param name="current"></param>
            /// <param name="a"></param>
            /// <param name="b"></param>
            /// <param name="c"></param>
            /// <param name="d"></param>
            /// <returns></returns>
            private double _f23d4_(double cm, double current, double a, double b, double c, double d)
                {
                double P, I_rms, cos_phi, S;
                // The return code is ignored; only I_rms is used as the current for the saturation
                // search, with cm in the C_m slot.
                int ret = getSM3PhaseValues(_f22e5_, U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax, rpm_ref, current, _f22e7_, B_m, cm, a, b, c, d, out P, out I_rms, out cos_phi, out S);
                return I_rms;
                }

            /// <summary>
            /// calculate asynchronothe model parameters for AS/SM3P
            /// </summary>
            /// <param name="abort">terminate var</param>
            /// <param name="worker">SynchronousVoltageOK backgroundworker</param>
            /// <returns></returns>
            public int getASIM3PhaseValues(ref int abort, BackgroundWorker worker)
                {
                double b17, b4, b11, b16;
                try
                    {
                    var startTime = DateTime.Now;
                    // C_m is later clamped to the range from a tenth to ten times its start value.
                    b16 = C_m * 0.1; // minimum C_m (Saturation)
                    b17 = C_m * 10.0; // maximum C_m (Saturation)
                    b4 = 0.01; // delta L_mq
                    b11 = 0.01; // delta C_m
                    // The result of this call is discarded; only its side effect on _f23ce_
                    // through dn remains.
                    d(_f502_, _f38a_, R_s, L_ls, L_mq, L_md, hi);
                    // The inductance search steers the field current needed for cos phi = 1 toward
                    // 75 % of i_f_max.
                    double i4 = i_f_max * 0.75;// rotating field current mid value
                    double cos1 = 1.0; // ASM cos1 target 
                    double i5 = i_f_max * 0.8; // starting point for estimation of rotating field current
                    // Called with a time constant of i_f_max, so the first step is i_f_max / 100.
                    double i1 = _f23d2_(cos1, 0, i_f_max, i5, R_s, L_ls, L_mq, L_md);
                    do // estimate i4 and thus find L_mq and L_md
                        {
                        if(worker != null && worker.CancellationPending) abort = 1;// User requested cancellation??
                        if(abort != 0) return -1;
                        // L_mq and L_md are probed together by b4, and after acceptance L_md is
                        // set equal to L_mq.
                        double i0 = _f23d2_(cos1, 0, i_f_max, i5, R_s, L_ls, L_mq + b4, L_md + b4);
                        if(Math.Abs(i0 - i4) < Math.Abs(i1 - i4))
                            {
                            i1 = i0;
                            // An accepted step grows by 1.5 before it is applied, so L_mq moves by
                            // the enlarged step, not the probed one.
                            b4 *= 1.5;
                            L_mq += b4;
                            L_md = L_mq;
                            }
                        else
                            b4 /= -2.0;
                        }
                    while(Math.Abs(i1 - i4) > 0.001 && Math.Abs(b4) > 0.00000001);
                    _f23b1_ = i1;
                    // The saturation fit runs only when a rated stator current I1 is given.
                    if(I1 > 0.0)
                        {
                        double curr = _f23d4_(C_m, _f23b1_, R_s, L_ls, L_mq, L_md);
                        do
                            {
                            if(worker != null && worker.CancellationPending)
                                abort = 1;
                            if(abort != 0) // User requested cancellation??
                                return -1;
                            double currChanged = _f23d4_(C_m + b11, _f23b1_, R_s, L_ls, L_mq, L_md);
                            if(Math.Abs(currChanged - I1) < Math.Abs(curr - I1))
                                {
                                curr = currChanged;
                                b11 *= 1.5;
                                C_m += b11;
                                }
                            else
                                b11 /= -2.0;
                            }
                        while(C_m < b17 && (C_m > b16 && Math.Abs(b11) > 0.00000001));
                        if(C_m > b17)C_m = b17;
                        if(C_m < b16)C_m = b16;
                        }

                    // The field current is recomputed with the fitted C_m for the rated Cos1
                    // instead of the helper target 1.0.
                    _f23b1_ = _f23d2_(Cos1, 0, i_f_max, _f23b1_, R_s, L_ls, L_mq, L_md);

                    if(I1 > 0.0)
                        {
                        double currChanged = _f23d4_(C_m, _f23b1_, R_s, L_ls, L_mq, L_md);
                        // Relative current deviation, e.g. computed 12 A against rated 10 A gives
                        // 0.2, which is still accepted.
                        double b12 = (currChanged - I1) / I1;
                        if(Math.Abs(b12) > 0.2) // too far off
                            {
                            // Flags the mismatch on _f22eb_ before returning -2, so callers can
                            // tell this case from a cancel.
                            _f22eb_ = true;
                            return -2;
                            }
                        }

                    if(worker != null && worker.CancellationPending) abort = 1;// User requested cancellation??
                    if(abort != 0) return -1;
                    return 0;
                    }
                catch
                    {
                    return -4;
                    }
                }

            /// <summary>
            /// Returns 0 on success, -1 on an error above 0.1 or on cancel, and -4 on any
            /// exception; L_ls may be changed through the ref argument.
            /// </summary>
            public int _f23df_(ref int abort, ref int terminate_flag, int term_level, BackgroundWorker worker)
                {
                try
                    {
                    double b31 = _f23cf_(ref abort, ref terminate_flag, term_level, _f502_, _f38a_, R_s, ref L_ls, L_mq, L_lkd, hi, worker);
                    if(b31 < 0 || b31 > 0.1)    // > 10% error ?
                        {
                        return -1;
                        }
                    // Result of Stator Resistance Estimation.
                    if(worker != null && worker.CancellationPending) abort = 1;// User requested cancellation??
                    if(abort != 0) return -1;
                    return 0;
                    }
                catch
                    {
                    return -4;
                    }
                }

            public delegate double f1_delegate(double x);
            public delegate double f_delegate(double x, double a, double b, double c, double d);
            public delegate double fi_delegate(double x, double T);
            }
        }
    }
