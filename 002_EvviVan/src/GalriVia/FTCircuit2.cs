/*
 * Models a three-phase synchronous machine through native entry points in yanos.dll. The
 * constructor derives pole count, synchronous speed, rated torque and size-scaled circuit values
 * from the rating, and opens a native session whose handle later calls reuse. _f23b8_ steps the
 * native simulation until the machine settles at rated speed, then raises the load in stages up to
 * 1.1 times rated torque. It returns the relative power-factor error, or a negative code on
 * cancel, timeout or failure.
 */
using System;
using System.Runtime.InteropServices;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// a three phase synchronous machine is added
        /// and calculated by yanos.dll
        /// </summary>
        public partial class _c10d_
        {
            /// <summary>
            /// One entry point for session control and simulation steps, chosen by command. -1
            /// creates and -2 deletes; _f23b8_ uses 0 to start, 1 to continue and 2 after a load
            /// change. The seven out values give the state after the call.
            /// </summary>
            [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "simSM3Phase")]
            static extern int simSM3Phase(int handle, int command,
                int machineType,
                double U_a_ref,
                double freq,
                double U_f_max,
                double i_f_max,
                double IfN_Ifmax,              /* part of Ifmax for measurements */
                double fieldVoltage,
                double loadTorque,
                double P,
                double B_m, /* friction coefficient */
                double C_m, /* constant static friction coefficient */
                double J,
                double R_s, double L_ls,
                /* stator impedance */
                double L_lfd, /* stator field impedance */
                double R_kd, double L_lkd, /* damper coil impedance */
                double R_kq1, double L_lkq1, double R_kq2, double L_lkq2,
                double L_mq, double L_md,
                out double time,
                out double rpm,
                out double torque,
                out double power,
                out double I_rms,
                out double S,
                out double cos_phi
                );
            /// <summary>
            /// Takes no handle; for a given speed, field current and load it returns power,
            /// current, power factor and S.
            /// </summary>
            [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "getSM3PhaseValues")]
            static extern int getSM3PhaseValues(
                int machineType, /* motor = 1, generator = 2 */
                double U_a_ref, double freq,
                double U_f_max,
                double i_f_max,
                double IfN_Ifmax, /* part of Ifmax for measurements */
                double rpm_ref, double fieldCurrent, double loadTorque,
                double B_m, /* friction coefficient */
                double C_m, /* constant static friction coefficient */
                double R_s, /* stator impedance */
                double L_ls, /* stator leakage impedance */
                double L_mq, double L_md, /* reaction reactance */
                out double P,
                out double I_rms,
                out double cos_phi,
                out double S
                );
            /// <summary>
            /// Passes handle -1 with command -1; the return value is kept as handle.
            /// </summary>
            public int _f2315_() // handle = yanos.dll.Create()
            {
                double torque = 0, power = 0;
                return simSM3Phase(-1, /* handle = yanos.dll.Create() */
                                 -1,
                                 _f22e5_,
                                 U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax,
                                 _f23b5_, _f233c_, P, B_m, C_m, J, R_s, L_ls,
                                 L_lfd,
                                 R_kd, L_lkd,
                                 R_kq1, L_lkq1, R_kq2, L_lkq2, L_mq, L_md,
                                 out double time, out double rpm, out torque, out power, out double I_rms, out double S, out double cos_phi);
            }
            /// <summary>
            /// Sends command -2 for the current handle; the result code is returned unchanged.
            /// </summary>
            public int _f2316_() // delete handle
            {
                double torque = 0, power = 0;
                return simSM3Phase(handle,
                                 -2,
                                 _f22e5_,
                                 U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax,
                                 _f23b5_, _f233c_, P, B_m, C_m, J, R_s, L_ls,
                                 L_lfd,
                                 R_kd, L_lkd,
                                 R_kq1, L_lkq1, R_kq2, L_lkq2, L_mq, L_md,
                                 out double time, out double rpm, out torque, out power, out double I_rms, out double S, out double cos_phi);
            }

            int _f22e5_ = 1; /* motor = 1, generator = 2 */
            double IfN_Ifmax = 0.5; /* part of Ifmax for measurements */
            double hi = 0.000001;
            public double U_a_ref = Math.Sqrt(3) * 230, freq = 50;
            public double B_m = 0.0019, C_m = 0.1;
            public double _f233c_ = 1.9;
            public double _f23b5_ = 118;
            public double J = 0.001, P = 4;
            public double R_s = 1, L_ls = 10.0E-3;
            public double R_fd = 150, L_lfd = 10.0E-4;
            /// <summary>
            /// The negative damper resistances are defaults only; the constructor replaces them
            /// with positive values scaled to rated power.
            /// </summary>
            public double R_kd = -0.6, L_lkd = 10.0E-4;
            public double R_kq1 = -0.6, L_lkq1 = 10.0E-4, R_kq2 = -0.6, L_lkq2 = 10.0E-4;
            public double L_mq = 1.77, L_md = 1.77;

            object DrawLoc;
            double _f22e4_;
            double U_f_max, i_f_max;

            public double rpm_ref;
            public double _f23b1_;
            double P_out_ref;
            double _f23b2_;
            double cos_phi_ref;

            public double i_a_ref;
            public bool _f22e6_;
            public double _f22e7_;

            public double I1;
            public double Cos1;

            public double _f502_; /* the goal loss to achieve */
            public double _f38a_;
            public double _f22e9_;
            public bool _f22ea_;
            public bool _f22eb_;
            public bool _f23b3_;

            public int _f22ed_, _f12a6_;
            public int _f3b6_, _f3b7_;
            public int _f22ee_, _f22ef_;
            public int _f3b4_, _f3b5_;
            int _f22f0_;
            public double _f23b4_;

            int handle = 0;
            double _f23ce_;

            /// <summary>
            /// Unlike the capacitor motor, the speed here is snapped to synchronous speed. Flags
            /// _f22ea_ and _f22eb_ mark a corrected pole count or speed and an implausible current.
            /// </summary>
            public _c10d_(
                object DrawLoc_,
                int w1_, int h1_, int w2_, int h2_, int w3_, int h3_, int w4_, int h4_,
                double timeout_,
                int machineType,
                double powerOut,
                double rpm, double cosPhi, double voltage,
                double current, double frequency, double fieldVoltageMax, double fieldCurrentMax, double fieldCurrentRatio, bool checkConstraints
                ) // check solution constrains or not?
            {
                DrawLoc = DrawLoc_;
                _f22ed_ = w1_; _f12a6_ = h1_;
                _f3b6_ = w2_; _f3b7_ = h2_;
                _f22ee_ = w3_; _f22ef_ = h3_;
                _f3b4_ = w4_; _f3b5_ = h4_;

                // The session is opened with the field initialiser values, before the
                // rating-derived values below are assigned.
                handle = _f2315_();
                _f22e4_ = timeout_;
                _f22e5_ = machineType;
                U_a_ref = voltage;
                freq = frequency;
                U_f_max = fieldVoltageMax;
                i_f_max = fieldCurrentMax;

                rpm_ref = rpm;
                _f23b1_ = fieldCurrentMax * fieldCurrentRatio;
                P_out_ref = powerOut;
                cos_phi_ref = cosPhi;
                i_a_ref = current;
                I1 = i_a_ref;
                // At 50 Hz and 1500 rpm, 3000/1500 = 2 gives P = 4. The result is clamped to
                // 2..64.
                P = 2 * (int)Math.Round(freq * 60 / rpm_ref);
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
                double synchronousSpeed = freq * 60 / P * 2;
                // Any speed more than 1 rpm from synchronous is replaced by it: 1480 rpm with P =
                // 4 becomes 1500.
                if (Math.Abs(rpm_ref - synchronousSpeed) > 1)
                {
                    rpm_ref = synchronousSpeed;  /* let the speed be the next best */
                    _f22ea_ = true;
                }
                // Rated torque 30·P/(π·n): 3000 W at 1500 rpm gives about 19.1 N·m. It also
                // becomes the load torque reference _f233c_.
                _f23b2_ = 30 * P_out_ref / (Math.PI * rpm_ref);
                _f22e7_ = _f23b2_;
                Cos1 = cos_phi_ref;

                _f233c_ = _f22e7_;
                _f38a_ = P_out_ref / (60 * 2);
                // For 3000 W at 400 V the estimate is 3000/400/1.5 = 5 A.
                double estimatedCurrent = P_out_ref / U_a_ref / 1.5;

                // Only a negative current counts as missing. A current of zero takes the ratio
                // branch, where the division gives infinity and _f22eb_ is raised.
                if (I1 < 0)
                {
                    i_a_ref = estimatedCurrent;
                    if (checkConstraints) I1 = i_a_ref; // check whether it is the provided value!
                }
                else if (estimatedCurrent / I1 > 3 || I1 / estimatedCurrent > 3)
                    _f22eb_ = true;
                // nn is rated power in units of 300 W. For 3000 W, nn = 10 gives R_s = 1 Ω, damper
                // resistances of 300000, L_ls = 1e-3 and L_mq = L_md = 0.1.
                double nn = P_out_ref / 300;
                R_s = 1 * 10 / nn;
                R_kd = 30.0 * 100 * nn * nn;
                R_kq1 = 30.0 * 100 * nn * nn;
                R_kq2 = 30.0 * 100 * nn * nn;
                // Field resistance from the maximum field voltage and current.
                R_fd = U_f_max / i_f_max;

                // For 3000 W, B_m = sqrt(10)·0.0019 ≈ 0.0060 and C_m = sqrt(3100)/100000 ≈ 5.6e-4.
                B_m = Math.Sqrt(P_out_ref / 300) * 0.0019;
                J = FTCircuit.EstimateMomentOfInertia(P_out_ref, P);
                C_m = Math.Sqrt(P_out_ref + 100) / 100000;
                L_ls = 1.0E-2 / nn;
                L_mq = L_md = 1 / nn;
            }


            /// <summary>
            /// Returns -1 on cancel, breakpoint or terminate_flag above term_level, -2 on timeout,
            /// a negative native code on failure, and -4 when the final speed is off by more than 1
            /// %. Otherwise it returns |cos φ − Cos1|/Cos1, for example 0.0625 for 0.85 against
            /// 0.8. The stator inductance reached is written back through statorInductance.
            /// </summary>
            public double _f23b8_(ref int breakpoint,
                    ref int terminate_flag,
                    int term_level,
                    double statorResistance,
                    ref double statorInductance,
                    System.ComponentModel.BackgroundWorker worker)
            {
                int command = 0;
                double torque = 0, power = 0;
                int m = 0;
                int count = 0;
                double lastCos = 0;
                double loadTorque = 0;
                // The target field voltage is field resistance times the target field current; the
                // run starts at 30 % of it with no load.
                _f23b5_ = R_fd * _f23b1_;
                double fieldVoltage = _f23b5_ * 0.3;
                double targetTorque = _f233c_ * 1.1;
                double inductance = statorInductance;
                DateTime start = DateTime.Now;
                double time, speed, current, slip, cosPhi;
                while (true)
                {
                    if (worker != null)
                        if (worker.CancellationPending) breakpoint = (1);
                    if (breakpoint != 0 || terminate_flag > term_level)
                        return -1;
                    if (_f22e4_ > 0) if (DateTime.Now.Subtract(start).TotalSeconds > _f22e4_) return -2;

                    // A return of -10 changes nothing and the same command is sent again.
                    m = simSM3Phase(handle, command,
                                    _f22e5_,
                                    U_a_ref, freq, U_f_max, i_f_max, IfN_Ifmax,
                                    fieldVoltage, loadTorque, P, B_m, C_m, J, statorResistance, inductance,
                                    L_lfd,
                                    R_kd, L_lkd,
                                    R_kq1, L_lkq1, R_kq2, L_lkq2, L_mq, L_md,
                                    out time, out speed, out torque, out power, out current, out slip, out cosPhi);
                    if (m != -10)
                    {
                        command = 1;

                        // Settled means more than 100 steps since the last change, power/ω
                        // matching torque within 0.1 N·m, power factor steady within 0.01 and
                        // speed within 1 rpm of rated.
                        if (count > 100
                            && Math.Abs(power * 30 / (Math.PI * speed) - torque) < 0.1
                            && Math.Abs(lastCos - cosPhi) < 0.01
                            && Math.Abs(speed - rpm_ref) < 1)
                        {
                            // The run ends once the load has reached the target.
                            if (!(loadTorque < targetTorque))
                                break;
                            // The first load step also applies the full field voltage. The load
                            // starts at 1 % of target and is then multiplied by 1.5 each time, so
                            // 1.5 % rises to the cap in 11 more stages.
                            if (loadTorque < 1.0E-08)
                            {
                                loadTorque = targetTorque / 100;
                                fieldVoltage = _f23b5_;
                            }
                            loadTorque *= 1.5;
                            if (loadTorque > targetTorque) loadTorque = targetTorque;
                            count = 0;
                            command = 2;
                        }
                        else if (loadTorque < 0.0001 && count % _f2113_ == 999)
                        {
                            inductance *= 1.1;
                            _f23b5_ *= 1.01;
                            if ((inductance > statorInductance * 100) || _f23b5_ > U_f_max)
                                break;
                            command = 0;
                        }
                        lastCos = cosPhi;
                        // More than 100000 steps since the last reset, or any nonzero native
                        // return, ends the run.
                        if (count++ > 100000 || m != 0)
                            break;
                    }
                }

                if (m < 0) return m;
                statorInductance = inductance;
                if (worker != null)
                    if (worker.CancellationPending) breakpoint = (1);
                if (breakpoint != 0)
                    return -1;
                i_a_ref = current;
                // The machine must end within 1 % of rated speed.
                if (Math.Abs(speed - rpm_ref) / rpm_ref > 0.01)
                    return -4;
                return Math.Abs(cosPhi - Cos1) / Cos1;
            }
        }
    }
}
