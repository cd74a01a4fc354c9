/*
 * Fits an equivalent-circuit parameter set for a capacitor motor (stator and rotor resistance R_s
 * and R_r, inductances L_ms, L_ls and L_lr, and friction terms B_m and C_m) so that the native
 * model's speed, current and power factor match rated values. The constructor turns the rating
 * into a pole count, a rated torque and starting guesses. Two optimisers then lower the loss
 * computed by d, which runs the model through dn and _f23a0_. _f2350_ takes adaptive coordinate
 * steps; getASIM3PhaseValues takes finite-difference gradient steps with a line search. Accepted
 * points are committed to the native session on handle through BackupSolution, and rejected ones
 * are rolled back through RestoreSolution.
 */
using System;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// an SAM (Small Asynchronous Motor) is added
        /// and calculated by yanos.dll
        /// </summary>
        public partial class _c10b_
        {
            /// <summary>
            /// Signatures for a one-argument function and for a load-x function with five
            /// parameters, the same shape as the public wrappers around f.
            /// </summary>
            public delegate double f1_delegate(double x);
            public delegate double f_delegate(double x, double a, double b, double c, double d, double e);

            /// <summary>
            /// Starting values only; the constructor overwrites all three from rated power.
            /// </summary>
            public double L_ms = 0.5; /* mutual inductance */
            public double L_ls = 0.01; /* stator inductance */
            public double L_lr = 0.01; /* rotor inductance */
            public double _f239e_ = 1.0;
            /// <summary>
            /// Perturbation width for the central differences in EvaluateAlongDirection and
            /// getASIM3PhaseValues; it is also passed as the last argument of d.
            /// </summary>
            double hi = 0.0001;

            /// <summary>
            /// Takes the drawing target, four width/height pairs, a timeout in seconds and the
            /// rating plate values, and derives pole count, rated torque and first circuit guesses.
            /// _f22ea_ is raised when pole count or speed had to be corrected, and _f22eb_ when the
            /// given current is more than three times off the estimate.
            /// </summary>
            public _c10b_(
                object DrawLoc_,
                int w1_, int h1_,int w2_,int h2_,int w3_,int h3_,int w4_,int h4_,
                double timeout_,
                double powerOut, double rpm, double cosPhi, double voltage,
                double frequency, double current, double startCapacitance, bool checkConstraints
                ) // check solution constrains or not?
            {
                DrawLoc = DrawLoc_;
                _f22ed_ = w1_; _f12a6_ = h1_;
                _f3b6_ = w2_; _f3b7_ = h2_;
                _f22ee_ = w3_;_f22ef_ = h3_;
                _f3b4_ = w4_; _f3b5_ = h4_;
                // The native session is opened with the field values as they stand at this point,
                // before the rating-derived values below are assigned; later commits go through
                // BackupSolution.
                handle = _f2315_(N2, _f239f_, I2, _f22e8_, R_s, R_r, L_ms, L_ls, L_lr);
                _f22e4_ = timeout_;
                P_out_ref = powerOut;
                rpm_ref = rpm;
                cos_phi_ref = cosPhi;
                U_ref = voltage;
                freq = frequency;
                i_ref = current;
                // Friction terms grow with the square root of power: for 1100 W, C_m =
                // sqrt(1200)/100000 ≈ 3.46e-4 and B_m = sqrt(1100/300)·0.00019 ≈ 3.64e-4.
                C_m = Math.Sqrt(P_out_ref + 100) / 100000;
                B_m = Math.Sqrt(P_out_ref / 300) * 0.00019;
                C_B = startCapacitance;
                N2 = rpm_ref;
                I2 = i_ref;
                _f22e8_ = cos_phi_ref;
                double power = P_out_ref;
                // Pole count is twice the rounded ratio of 60·f to speed: at 50 Hz and 1400 rpm,
                // 3000/1400 ≈ 2.14 rounds to 2, giving P = 4. It is then clamped to 2..64.
                P = 2 * (int)Math.Round(freq * 60 / N2);
                if (P < 2)
                {
                    P = 2;
                    _f22ea_ = true;
                }
                if (P > 64)
                {
                    P = 64;
                    _f22ea_ = true;
                }
                J = EstimateMomentOfInertia(P_out_ref, P);
                // Synchronous speed is 120·f/P, for example 1500 rpm at 50 Hz with P = 4.
                double synchronousSpeed = freq * 60 / P * 2;
                // An induction motor must run below synchronous speed. A rated speed above it, or
                // below 80 % of it, is replaced by 90 %: with 1500 rpm synchronous, a given 1600
                // becomes 1350.
                if (N2 > synchronousSpeed || N2 < synchronousSpeed * 0.8)
                {
                    N2 = synchronousSpeed * 0.9;
                    rpm_ref = N2;
                    _f22ea_ = true;
                }
                // Rated torque from power and rpm, T = P/(2πN/60): 1100 W at 1400 rpm gives
                // 33000/(π·1400) ≈ 7.50 N·m. _f38a_ keeps a copy as the torque goal handed to d.
                _f239f_ = 30 * power / (Math.PI * N2);
                _f38a_ = _f239f_;
                // The current estimate scales by 1 + (f − 50)/100, so 60 Hz gives a factor of 1.1.
                // At 50 Hz, 1100 W and 230 V it is 1100/230·1.8 ≈ 8.61 A.
                double freqFactor = 1.0 + (freq - 50) / 100;
                double estimatedCurrent = power / U_ref * 1.8 * freqFactor; // correction for non-linear load dependence on freq.
                // A current of zero or below means none was supplied. i_ref then takes the
                // estimate, but I2 is only filled when checkConstraints is set; otherwise I2 stays
                // at or below zero and dn leaves out its current term.
                if (I2 <= 0)
                {
                    i_ref = estimatedCurrent;
                    if (checkConstraints) I2 = i_ref; // check whether it is the provided value!
                }
                else if (estimatedCurrent / I2 > 3 || I2 / estimatedCurrent > 3)
                    _f22eb_ = true;
                // Resistances start from the impedance U/i: 230 V / 8.61 A ≈ 26.7 Ω gives R_s =
                // 26.7/6 ≈ 4.45 Ω and R_r ≈ 2.23 Ω.
                double impedance = U_ref / i_ref;
                R_s = impedance * 2.0 / 3.0 / 4.0;
                R_r = R_s / 2;
                // Inductances start from rated power: 1100 W gives L_lr = 1/1100 ≈ 9.1e-4 and L_ls
                // ten times that, while L_ms is fixed at 50.
                L_ms = 50.0;
                L_lr = 1 / P_out_ref;
                L_ls = L_lr * 10;
            }

            /// <summary>
            /// Runs one native calculation with the given parameter set and load x and returns one
            /// output: 2 selects current, 3 power factor, 4 S, and any other code speed.
            /// </summary>
            private double f(
                int out_param,
                double x,
                double a, double b, double c, double d, double e
                )
            {
                double N, I, Cos, S;
                // _f22e5_ and P go first, then supply voltage, frequency, the friction terms, the
                // five circuit values a–e and the load x.
                _f23a0_(_f22e5_, P, U_ref, freq, B_m, C_m, a, b, c, d, e, x, out N, out I, out Cos, out S);
                if (out_param == 2) return I;
                else if (out_param == 3) return Cos;
                else if (out_param == 4) return S;

                return N;
            }
            /// <summary>
            /// Speed at load x; code 0 falls through to N in f.
            /// </summary>
            public double _f230a_(double x,
                double a, double b, double c, double d, double e
                )
            {
                return f(0, x, a, b, c, d, e);
            }
            /// <summary>
            /// Current at load x.
            /// </summary>
            public double _f230b_(double x,
                double a, double b, double c, double d, double e
                )
            {
                return f(2, x, a, b, c, d, e);
            }
            /// <summary>
            /// Power factor at load x.
            /// </summary>
            public double _f230c_(double x,
                double a, double b, double c, double d, double e
                )
            {
                return f(3, x, a, b, c, d, e);
            }
            /// <summary>
            /// Loss is the root of a weighted mean. When all seven parameters a–g are positive, dn
            /// adds weighted squared relative errors and raises n by their weights, giving at most
            /// 5 + 2 + 10 + 5 = 22. A parameter below zero instead adds 10000 to l; with one such
            /// parameter and dn skipped, the result is sqrt(10000/5) ≈ 44.7.
            /// </summary>
            private double d(double lossGoal, double torqueGoal,
                double a, double b, double c, double d, double e,
                double f, double g, double h
                )
            {
                double n = 0;
                double l = 0;
                if (a > 0 && b > 0 && c > 0 && d > 0 && e > 0 && f > 0 && g > 0)
                    l += dn(N2, _f239f_, I2, _f22e8_, a, b, c, d, e, f, g, ref n);
                // different limits for restricted param range
                l += Math.Sign(-1 * a + Math.Abs(a)) * 10000;
                l += Math.Sign(-1 * b + Math.Abs(b)) * 10000;
                l += Math.Sign(-1 * c + Math.Abs(c)) * 10000;
                l += Math.Sign(-1 * d + Math.Abs(d)) * 10000;
                l += Math.Sign(-1 * e + Math.Abs(e)) * 10000;
                l += Math.Sign(-1 * f + Math.Abs(f)) * 10000;
                l += Math.Sign(-1 * g + Math.Abs(g)) * 10000;
                // The constant 5 keeps the divisor above zero when dn was skipped or left n
                // unchanged.
                n += 5;
                return Math.Sqrt(l / n);
            }
            /// <summary>
            /// Commits the current point: _f2311_ is copied into _f2310_ and the native simulator
            /// is called with command 3 on handle; its outputs are discarded.
            /// </summary>
            private void BackupSolution(double N, double T, double I, double Cos,
                double a, double b, double c, double d, double e) // backup handle to _f2310_
            {
                // A fixed inertia of 0.01 and factor 1 are used here, not J.
                double inertia = 0.01, factor = 1;
                _f2310_ = _f2311_;
                // The circuit values go to the native call in the order a, d, b, e, c, that is
                // R_s, L_ls, R_r, L_lr, L_ms, with stator values before rotor values.
                simCapacitorMotor(handle, 3, U_ref, freq, T,
                                  P, B_m, C_m, inertia, factor, C_B,
                                  a, d, b, e, c/* stator & rotor impedance */,
                                  out double time, out double rpm, out double torque, out double power, out double I_rms, out double S, out double cos_phi);
            }
            /// <summary>
            /// Undoes a rejected trial: _f2310_ is copied back into _f2311_ and command 4 is sent
            /// for handle.
            /// </summary>
            private void RestoreSolution(double N, double T, double I, double Cos,
                double a, double b, double c, double d, double e) // reset to with old _f2310_ result
            {
                double inertia = 0.01, factor = 1;
                _f2311_ = _f2310_;
                simCapacitorMotor(handle, 4, U_ref, freq, T,
                                  P, B_m, C_m, inertia, factor, C_B,
                    a, d, b, e, c/* stator & rotor impedance */,
                                  out double time, out double rpm, out double torque, out double power, out double I_rms, out double S, out double cos_phi);
            }
            /// <summary>
            /// Sends command -2 for handle, the same code the synchronous-machine class sends to
            /// delete its handle.
            /// </summary>
            public void _f2314_(double N, double T, double I, double Cos,
                double a, double b, double c, double d, double e)
            {
                double inertia = 0.01, factor = 1;
                simCapacitorMotor(handle, -2, U_ref, freq, T,
                                                  P, B_m, C_m, inertia, factor, C_B,
                                                  a, d, b, e, c/* stator & rotor impedance */,
                                                  out double time, out double rpm, out double torque, out double power, out double I_rms, out double S, out double cos_phi);
            }
            /// <summary>
            /// Calls the native simulator with handle 0 and command -1; the constructor keeps the
            /// return value as handle.
            /// </summary>
            public int _f2315_(double N, double T, double I, double Cos,
                double a, double b, double c, double d, double e) // handle = yanos.dll.Create()
            {
                double inertia = 0.01, factor = 1;
                return simCapacitorMotor(0, -1, U_ref, freq, T,
                                                  P, B_m, C_m, inertia, factor, C_B,
                                                  a, d, b, e, c/* stator & rotor impedance */,
                                                  out double time, out double rpm, out double torque, out double power, out double I_rms, out double S, out double cos_phi);
            }
            /// <summary>
            /// Runs the model at 1.1 times rated torque with f and g as the friction terms.
            /// Relative errors against rated speed, given current and given power factor are added
            /// with weights 5, 2 and 10, and n grows by the same weights. Example: N2 = 1400 and a
            /// model speed of 1330 give x = 0.05 and a loss of 0.0125.
            /// </summary>
            private double dn(double N, double T, double I, double Cos,
                double a, double b, double c, double d, double e, double f, double g,
                ref double n)
            {
                // A negative N returns zero without running the model and without raising n.
                if (N < 0) return 0;
                double loss = 0;
                int k;
                k = _f23a0_(_f22e5_, P, U_ref, freq, f, g,
                    a, b, c, d, e, /* stator & rotor impedance */
                    _f239f_ * 1.1, /* load torque */
                    out double N_test, out double I_test, out double cos_phi_test, out double extra_test);
                // The latest model outputs are cached; getASIM3PhaseValues copies them into N2, I2
                // and _f22e8_ when it finishes.
                _f23a3_ = N_test; _f23a4_ = I_test; _f23a5_ = cos_phi_test;
                // A negative native return gives sqrt of the returned speed as loss and leaves n
                // untouched.
                if (k < 0) return Math.Sqrt(N_test);

                if (N >= 0)
                {
                    double x = Math.Abs(N2 - N_test) / N2;
                    loss += x * x * 5;
                    n = n + 5;
                }
                // The current term counts only when a positive current is known.
                if (N >= 0 && I > 0)
                {
                    double x = Math.Abs(I - I_test) / I;
                    loss += x * x * 2;
                    n = n + 2;
                }
                if (N >= 0 && Cos > 0)
                {
                    double x = Math.Abs(Cos - cos_phi_test) / Cos;
                    loss += x * x * 10;
                    n = n + 10;
                }
                return loss;
            }
            /// <summary>
            /// Evaluates d at the point base + alpha·direction shifted by +hi in all seven
            /// coordinates, and again shifted by −hi. loss is the +hi value. slope is (f(−hi) −
            /// f(+hi))/(2·hi), which is positive when the loss falls along the all-ones diagonal.
            /// update is cleared so the caller skips re-evaluating this end until it sets the flag
            /// again.
            /// </summary>
            private void EvaluateAlongDirection(double dRs, double dRr, double dLms, double dLls, double dLlr,
                double dBm, double dCm, double alpha, out double loss, out double slope,
                ref bool update)
            {
                double a_start = R_s + alpha * dRs;
                double b_start = R_r + alpha * dRr;
                double c_start = L_ms + alpha * dLms;
                double d_start = L_ls + alpha * dLls;
                double e_start = L_lr + alpha * dLlr;
                double f_start = B_m + alpha * dBm;
                double g_start = C_m + alpha * dCm;
                loss = d(_f502_, _f38a_,
                    a_start + hi, b_start + hi, c_start + hi, d_start + hi, e_start + hi, f_start + hi, g_start + hi,
                    hi);
                double t1 = d(_f502_, _f38a_,
                    a_start - hi, b_start - hi, c_start - hi, d_start - hi, e_start - hi, f_start - hi, g_start - hi,
                    hi);
                slope = (t1 - loss) / hi / 2;
                update = false;
            }
            /// <summary>
            /// Accepts a one-parameter trial when its loss beats best and param + step lies
            /// strictly inside (minValue, maxValue). ok counts successes in a row, and ok++ &gt; 1
            /// fires on the third one, doubling step and restarting the count. A rejection rolls
            /// the native state back, adds one failure and shrinks step by 1.5. Once |step| is
            /// below minStep it flips sign instead: 0.1 with minStep 0.1 becomes 0.0667, then
            /// −0.0667.
            /// </summary>
            private bool TryStep(double l,
                ref double best, ref double param, double minValue, double maxValue,
                ref double step, ref int ok, ref int failures, double minStep)
            {
                if (l < best && param + step > minValue && param + step < maxValue)
                {
                    failures = 0;
                    param = param + step;
                    _f22e9_ = l;
                    if (ok++ > 1)
                    {
                        ok = 0;
                        step *= 2;
                    }
                    // param is one of these fields passed by reference, so it already holds the
                    // new value here.
                    BackupSolution(N2, _f239f_, I2, _f22e8_, R_s, R_r, L_ms, L_ls, L_lr); // backup success solution
                    best = l;
                    return true;
                }
                else // reset to last solution
                {
                    RestoreSolution(N2, _f239f_, I2, _f22e8_, R_s, R_r, L_ms, L_ls, L_lr); // recover old backup results
                    ok = 0;
                    failures = failures + 1;
                    if (Math.Abs(step) < minStep) step = -step;
                    else step = step / 1.5;
                }
                return false;
            }
            /// <summary>
            /// Returns 0 on success, -1 on cancel, breakpoint or terminate_flag above term_level,
            /// -2 on timeout, -3 when no fit passes the final checks, and -4 on any exception. The
            /// first loop lowers both resistances; the second loop steps the parameters, one at a
            /// time or in groups.
            /// </summary>
            public int _f2350_(ref int breakpoint,
                    ref int terminate_flag,
                    int term_level,
                    System.ComponentModel.BackgroundWorker
                    worker)
            {
                // try to meet the torque and speed target
                // find a local minimum for the loss
                try
                {
                    DateTime start = DateTime.Now;
                    double speed, current, cosPhi, extra;
                    // Loss at the constructor's starting point.
                    double best = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi);
                    // best is not recomputed inside this loop, so it ends through the speed check
                    // or a return. Each pass divides both resistances by 1.2 until the model at
                    // rated torque runs between 0.8 and 1.5 times rated speed.
                    while (best > 1)
                    {
                        R_s /= 1.2;
                        R_r /= 1.2;
                        mode = 0; // to get the N2
                        _f23a0_(_f22e5_, P, U_ref, freq, B_m, C_m,
                                 R_s, R_r, L_ms, L_ls, L_lr,
                                 _f239f_,
                                 out speed, out current, out cosPhi, out extra);
                        if (speed < N2 * 1.5 && speed > N2 * 0.8)
                        {
                            break;
                        }
                        // Cancellation is reported back through breakpoint before returning.
                        if (worker != null)
                            if (worker.CancellationPending) breakpoint = (1);
                        if (breakpoint != 0 || terminate_flag > term_level)
                            return -1;
                        // _f22e4_ is a limit in seconds from entry; zero or below disables it.
                        if (_f22e4_ > 0) if (DateTime.Now.Subtract(start).TotalSeconds > _f22e4_) return -2;
                    }
                    BackupSolution(N2, _f239f_, I2, _f22e8_, R_s, R_r, L_ms, L_ls, L_lr); // backup success solution
                    // Box limits for B_m, C_m and L_ls are fixed around their values on entry to
                    // this loop, for example B_m may range from a tenth to ten times that value.
                    double bmMin = B_m / 10;
                    double bmMax = B_m * 10;
                    double cmMin = C_m / 5;
                    double cmMax = C_m * 5;
                    double llsMin = L_ls / 5;
                    double llsMax = L_ls * 5;
                    // Each parameter keeps its own signed step. Resistance and mutual-inductance
                    // steps start larger than the leakage and friction ones.
                    double stepRs = 0.1, stepRr = 0.1, stepLms = 0.1, stepLls = 0.001, stepLlr = 0.001, stepBm = 0.001, stepCm = 0.001;
                    int okRs = 0, okRr = 0, okLms = 0, okLeak = 0, okBm = 0, okCm = 0, failures = 0;
                    // Once set, tuneAll stays on, adding friction and leakage tuning to every
                    // later pass.
                    bool tuneAll = false;
                    double minStep = 0.1;
                    double loss;
                    do
                    {
                        if (worker != null)
                            if (worker.CancellationPending) breakpoint = (1);
                        if (breakpoint != 0 || terminate_flag > term_level)
                            return -1;
                        if (_f22e4_ > 0) if (DateTime.Now.Subtract(start).TotalSeconds > _f22e4_) return -2;
                        // First a joint trial moves all seven values by their steps. It is tried
                        // only while B_m and C_m stay inside their boxes, and it leaves the step
                        // sizes unchanged.
                        if (B_m + stepBm > bmMin && B_m + stepBm < bmMax && C_m + stepCm > cmMin && C_m + stepCm < cmMax)
                        {
                            loss = d(_f502_, _f38a_,
                                R_s + stepRs, R_r + stepRr, L_ms + stepLms, L_ls + stepLls, L_lr + stepLlr, B_m + stepBm, C_m + stepCm,
                                hi);
                            if (loss < best)
                            {
                                failures = 0;
                                R_s = R_s + stepRs;
                                R_r = R_r + stepRr;
                                L_ms = L_ms + stepLms;
                                L_ls = L_ls + stepLls;
                                L_lr = L_lr + stepLlr;
                                B_m = B_m + stepBm;
                                C_m = C_m + stepCm;
                                _f22e9_ = loss;
                                BackupSolution(N2, _f239f_, I2, _f22e8_, R_s, R_r, L_ms, L_ls, L_lr); // backup success solution
                                best = loss;
                            }
                            else
                                RestoreSolution(N2, _f239f_, I2, _f22e8_, R_s, R_r, L_ms, L_ls, L_lr); // recover old backup results
                        }
                        // Coordinate trials follow for R_s, R_r and L_ms, each checked against the
                        // loss as updated by the trials before it.
                        loss = d(_f502_, _f38a_, R_s + stepRs, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi);
                        TryStep(loss, ref best, ref R_s, 0.00001, 1000, ref stepRs, ref okRs, ref failures, minStep);
                        loss = d(_f502_, _f38a_, R_s, R_r + stepRr, L_ms, L_ls, L_lr, B_m, C_m, hi);
                        TryStep(loss, ref best, ref R_r, 0.00001, 1000, ref stepRr, ref okRr, ref failures, minStep);
                        loss = d(_f502_, _f38a_, R_s, R_r, L_ms + stepLms, L_ls, L_lr, B_m, C_m, hi);
                        TryStep(loss, ref best, ref L_ms, 0.00001, 1000, ref stepLms, ref okLms, ref failures, minStep);
                        // Friction and leakage tuning starts after 64 failures in a row or once
                        // the loss is below 0.1.
                        if (failures > 64 || best < 0.1)
                            tuneAll = true;
                        if (tuneAll)
                        {
                            loss = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m + stepBm, C_m, hi);
                            TryStep(loss, ref best, ref B_m, bmMin, bmMax, ref stepBm, ref okBm, ref failures, minStep);
                            loss = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m + stepCm, hi);
                            TryStep(loss, ref best, ref C_m, cmMin, cmMax, ref stepCm, ref okCm, ref failures, minStep);
                        }
                        if (tuneAll)
                        {
                            // L_ls and L_lr move together with one shared step. Only L_ls is
                            // checked against its box, and the step is doubled on every third
                            // success in a row.
                            loss = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls + stepLls, L_lr + stepLlr, B_m, C_m, hi);
                            if (loss < best && L_ls + stepLls > llsMin && L_ls + stepLls < llsMax)
                            {
                                failures = 0;
                                L_ls = L_ls + stepLls;
                                L_lr = L_lr + stepLlr;
                                _f22e9_ = loss;
                                BackupSolution(N2, _f239f_, I2, _f22e8_, R_s, R_r, L_ms, L_ls, L_lr); // backup success solution
                                best = loss;
                                if (okLeak++ > 1)
                                {
                                    okLeak = 0;
                                    stepLls *= 2;
                                    stepLlr = stepLls;
                                }
                            }
                            else
                            {
                                RestoreSolution(N2, _f239f_, I2, _f22e8_, R_s, R_r, L_ms, L_ls, L_lr); // recover old backup results
                                if (Math.Abs(stepLls) < minStep) stepLls = -stepLls;
                                else stepLls = stepLls / 1.5;
                                stepLlr = stepLls; okLeak = 0;
                            }
                        }
                        // The loop stops after 128 failures in a row or below a loss of 0.01. The
                        // while condition of 0.005 is reached only through that break.
                        if (failures > 128 || best < 0.01)
                        {
                            break;
                        }
                        // minStep follows the loss: a best of 0.5 gives 0.0005. Steps are
                        // therefore allowed to get much smaller before their sign flips.
                        minStep = Math.Min(0.1, Math.Abs(best / 1000));
                    }
                    while (best > 0.005);
                    // The fitted loss is kept in _f22e9_; above 0.5 the fit counts as failed.
                    _f22e9_ = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi);
                    if (_f22e9_ > 0.5) return -3; // did not find solution
                    mode = 0; // to get the N2, _f2350_ and I2
                    // At zero load the model must run at or above rated speed with a zero return
                    // code.
                    int k = _f23a0_(_f22e5_, P, U_ref, freq, B_m, C_m,
                                 R_s, R_r, L_ms, L_ls, L_lr,
                                 0,
                                 out speed, out current, out cosPhi, out extra
                                 );

                    if (k != 0 || speed < N2) return -3; // did not find solution
                    // At rated torque the speed must reach at least 80 % of rated.
                    k = _f23a0_(_f22e5_, P, U_ref, freq, B_m, C_m,
                                 R_s, R_r, L_ms, L_ls, L_lr,
                                 _f239f_,
                                 out speed, out current, out cosPhi, out extra
                                 );
                    if (k != 0 || speed < N2 * 0.8) return -3; // did not find solution
                    // The model current at rated torque becomes the reference current.
                    i_ref = current;
                }
                catch
                {
                    return -4; // fatal error
                }
                return 0; // result are stored in the context 
            }

            /// <summary>
            /// get simulation results for speed, torque, I and cos_phi
            /// </summary>
            public int getASIM3PhaseValues(ref int breakpoint,
                    ref int terminate_flag,
                    int term_level,
                    System.ComponentModel.BackgroundWorker
                    worker)
            {
                // Gradient descent on R_s, R_r and L_ms, with B_m and C_m joining in the second
                // pass; the L_ls and L_lr gradient terms are zero, so the leakage values stay as
                // they are. Only breakpoint and the timeout are checked here. The return value is
                // 0 on finishing and -1, -2 or -4 otherwise.
                try
                {
                    // Overall multiplier on every parameter update.
                    double scale = 1.0;
                    DateTime start = DateTime.Now;
                    int itr = 0;
                    // Best point seen so far. B_m_good and C_m_good keep their entry values, since
                    // only the five circuit values are updated when a better loss appears.
                    double R_s_good = R_s, R_r_good = R_r, L_ms_good = L_ms, L_ls_good = L_ls, L_lr_good = L_lr, B_m_good = B_m, C_m_good = C_m;
                    double bestLoss = Double.MaxValue;
                    // Pass 0 holds the friction terms still until the loss is reached; pass 1
                    // repeats with them free.
                    for (int go_back = 0; go_back < 2; go_back++)
                    {
                        // Acceptance threshold. It is reset to 0.01 at the start of each pass, but
                        // it grows with itr, which counts across both passes.
                        double delta_test = 0.01;
                        while (true)
                        {
                            if (breakpoint != 0) return -1;
                            if (_f22e4_ > 0) if (DateTime.Now.Subtract(start).TotalSeconds > _f22e4_) return -2;
                            double loss = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi);
                            // Commits the current point to the native session before probing
                            // around it.
                            BackupSolution(N2, _f239f_, I2, _f22e8_, R_s + hi, R_r, L_ms, L_ls, L_lr); // backup success solution
                            _f22e9_ = loss;
                            double _jac00 = d(_f502_, _f38a_,
                                                 R_s + hi, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi);
                            double _jac01 = d(_f502_, _f38a_,
                                                 R_s, R_r + hi, L_ms, L_ls, L_lr, B_m, C_m, hi);
                            double _jac02 = d(_f502_, _f38a_,
                                                 R_s, R_r, L_ms + hi, L_ls, L_lr, B_m, C_m, hi);

                            double _jac03 = d(_f502_, _f38a_,
                                                 R_s, R_r, L_ms, L_ls, L_lr, B_m + hi, C_m, hi);
                            double _jac04 = d(_f502_, _f38a_,
                                                 R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m + hi, hi);

                            double x1 = d(_f502_, _f38a_,
                                                 R_s - hi, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi);
                            double x2 = d(_f502_, _f38a_,
                                                 R_s, R_r - hi, L_ms, L_ls, L_lr, B_m, C_m, hi);
                            double x3 = d(_f502_, _f38a_,
                                                 R_s, R_r, L_ms - hi, L_ls, L_lr, B_m, C_m, hi);

                            double _jac10 = d(_f502_, _f38a_,
                                                 R_s, R_r, L_ms, L_ls, L_lr, B_m - hi, C_m, hi);
                            double _jac11 = d(_f502_, _f38a_,
                                                 R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m - hi, hi);
                            // Each derivative is (f(x − hi) − f(x + hi))/(2·hi), the negative
                            // gradient, so adding it to a parameter moves downhill.
                            double df_dR_s = (x1 - _jac00) / hi / 2;
                            double df_dR_r = (x2 - _jac01) / hi / 2;
                            double df_dL_ms = (x3 - _jac02) / hi / 2;
                            double df_dB_m = (_jac10 - _jac03) / hi / 2;
                            double df_dC_m = (_jac11 - _jac04) / hi / 2;
                            double df_dL_ls = 0;
                            double df_dL_lr = 0;
                            if (_f22e6_) df_dL_ls = df_dL_lr = 0.0;
                            itr++;
                            // Every 500 iterations the threshold is relaxed by 1.2: after 1000
                            // iterations it is 0.0144.
                            if (itr % 500 == 0) delta_test *= 1.2;
                            // While both the current and the best loss are above the threshold,
                            // the best point is recorded and descent goes on. Otherwise the pass
                            // ends, after restoring the best point if the current one is worse.
                            if (loss > delta_test && bestLoss > delta_test) // did not find solution yet weight by dl/dR_s = 0
                            {
                                if (loss < bestLoss)
                                {
                                    R_s_good = R_s;
                                    R_r_good = R_r;
                                    L_ms_good = L_ms;
                                    L_ls_good = L_ls;
                                    L_lr_good = L_lr;
                                    bestLoss = loss;
                                }
                                if (go_back == 0) df_dB_m = df_dC_m = 0.0;
                            }
                            else if (loss > bestLoss)
                            {
                                R_s = R_s_good; R_r = R_r_good; L_ms = L_ms_good; L_ls = L_ls_good; L_lr = L_lr_good;
                                B_m = B_m_good; C_m = C_m_good;
                                break;
                            }
                            else
                                break; // found a solution
                            // m is half the gradient norm. Dividing by it makes the default update
                            // a vector of length 2·rate, that is 1.8 with rate 0.9. The line
                            // search sets m to 1 when it finds a step.
                            double m = Math.Sqrt(df_dR_s * df_dR_s + df_dR_r * df_dR_r + df_dL_ms * df_dL_ms +
                                            df_dL_ls * df_dL_ls + df_dL_lr * df_dL_lr +
                                            df_dB_m * df_dB_m + df_dC_m * df_dC_m) / 2;
                            double rate = 0.9; // Goldstein parameters
                            double c1 = 0.1;
                            double c2 = 0.9;
                            double alpha_ = 10;
                            double alpha_test, slope;
                            bool stepFound = false;
                            // Backtracking from alpha 10, halved before each test, so the first
                            // trial is 5 and at most 24 trials run before alpha drops below 1e-6.
                            // A step is accepted between the Goldstein bounds loss + c2·α·slope
                            // and loss + c1·α·slope. Here slope is minus the squared gradient over
                            // the five circuit terms and leaves out B_m and C_m.
                            do
                            {
                                alpha_ *= 0.5;
                                alpha_test = d(_f502_, _f38a_,
                                    R_s + alpha_ * df_dR_s, R_r + alpha_ * df_dR_r, L_ms + alpha_ * df_dL_ms,
                                    L_ls + alpha_ * df_dL_ls,
                                    L_lr + alpha_ * df_dL_lr,
                                    B_m + alpha_ * df_dB_m, C_m + alpha_ * df_dC_m,
                                    hi);
                                slope = -1 * (df_dR_s * df_dR_s + df_dR_r * df_dR_r + df_dL_ms * df_dL_ms
                                            + df_dL_ls * df_dL_ls + df_dL_lr * df_dL_lr);
                                if (alpha_test <= loss + c1 * alpha_ * slope && alpha_test >= loss + c2 * alpha_ * slope) // first attempt was good enough
                                {
                                    m = 1;
                                    rate = alpha_;
                                    stepFound = true;
                                    break;
                                }
                            } while (!(alpha_ < 1.0E-06));
                            // Bracketing fallback on alpha in [1e-8, 1], using the slope from
                            // EvaluateAlongDirection. If the mid slope has the same sign as both
                            // ends, or the opposite sign to both, alpha_high is doubled until it
                            // passes 100, which takes at most 7 doublings up to 128. Otherwise the
                            // end whose slope shares the mid sign is moved to the midpoint and
                            // expansion is switched off. The search stops once the losses, the
                            // alphas or the mid slope fall below tolerance.
                            if (!stepFound)
                            {
                                double alpha_low = 1e-08, alpha_high = 1; // learning parameter
                                bool updateLow = true, updateHigh = true, canExpand = true, updateMid = true;
                                bool bracketed = true;
                                double lowLoss = 0, highLoss = 0, midLoss = 0;
                                double lowSlope = 0, highSlope = 0, midSlope = 0;
                                double alphaMid;
                                while (true)
                                {
                                    if (updateLow) EvaluateAlongDirection(df_dR_s, df_dR_r, df_dL_ms, df_dL_ls, df_dL_lr, df_dB_m, df_dC_m, alpha_low, out lowLoss, out lowSlope, ref updateLow);
                                    if (updateHigh) EvaluateAlongDirection(df_dR_s, df_dR_r, df_dL_ms, df_dL_ls, df_dL_lr, df_dB_m, df_dC_m, alpha_high, out highLoss, out highSlope, ref updateHigh);
                                    alphaMid = (alpha_low + alpha_high) / 2;
                                    EvaluateAlongDirection(df_dR_s, df_dR_r, df_dL_ms, df_dL_ls, df_dL_lr, df_dB_m, df_dC_m, alphaMid, out midLoss, out midSlope, ref updateMid);
                                    if (midSlope == 0)
                                    {
                                        bracketed = false;
                                        break;
                                    }
                                    else if (lowSlope * midSlope > 0 && highSlope * midSlope > 0)
                                    {
                                        if (!canExpand || alpha_high > 100)
                                        {
                                            bracketed = false;
                                            break;
                                        }
                                        alpha_high *= 2;
                                        updateHigh = true;
                                    }
                                    else if (lowSlope * midSlope < 0 && highSlope * midSlope < 0)
                                    {
                                        if (!canExpand || alpha_high > 100)
                                        {
                                            bracketed = false;
                                            break;
                                        }
                                        alpha_high *= 2;
                                        updateHigh = true;
                                    }
                                    else
                                    {
                                        if (lowSlope * midSlope > 0)
                                        {
                                            canExpand = false;
                                            alpha_low = alphaMid;
                                            lowLoss = midLoss;
                                            lowSlope = midSlope;
                                        }
                                        else if (highSlope * midSlope > 0)
                                        {
                                            canExpand = false;
                                            alpha_high = alphaMid;
                                            highLoss = midLoss;
                                            highSlope = midSlope;
                                        }
                                        if (Math.Abs(lowLoss - highLoss) < 0.000001 || Math.Abs(alpha_low - alpha_high) < 0.000001 || Math.Abs(midSlope) < 1.0E-08)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // A bracketed result is used only if one of its ends beats the
                                // current loss; then the better end becomes an absolute step with
                                // m = 1.
                                if (bracketed && Math.Min(lowLoss, highLoss) < loss)
                                {
                                    m = 1;
                                    if (lowLoss < highLoss) rate = alpha_low;
                                    else rate = alpha_high;
                                }
                            }
                            // Resistances are updated without a bound, and d penalises negative
                            // values.
                            R_s = R_s + df_dR_s / m * rate * scale;
                            R_r = R_r + df_dR_r / m * rate * scale;
                            // if all are positive 
                            double l1 = L_ms + df_dL_ms / m * rate * scale;
                            double l2 = L_ls + df_dL_ls / m * rate * scale;
                            double l3 = L_lr + df_dL_lr / m * rate * scale;
                            // The three inductances are taken only if all stay positive, and B_m
                            // and C_m only if both do; otherwise the old values are kept.
                            if (l1 > 0 && l2 > 0 && l3 > 0)
                            {
                                L_ms = l1; L_ls = l2; L_lr = l3;
                            }
                            double r1 = B_m + df_dB_m / m * rate * scale;
                            double r2 = C_m + df_dC_m / m * rate * scale;
                            if (r1 > 0) if (r2 > 0)
                                {
                                    B_m = r1; C_m = r2;
                                }
                        }
                    }

                    // The reported speed, current and power factor come from the most recent model
                    // run made through dn.
                    I2 = _f23a4_; _f22e8_ = _f23a5_; N2 = _f23a3_;
                    return 0;
                }
                catch
                {
                    return -4;
                }
            }
        }
    }
}
