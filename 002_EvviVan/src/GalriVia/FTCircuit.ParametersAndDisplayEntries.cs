/*
 * Static FTCircuit routines that refresh derived data on a list of components and report through a
 * ref changed flag whether anything was altered. _f23f0_ fills in model parameters for motor
 * components whose state is still 0. It passes their rated data to per-motor estimation routines
 * and switches the working directory around each call. _f23f5_ re-links display entries to the
 * components they reference and copies designation, description, path and parameter scaling
 * through the UpdateEntryParameter overloads. _f23fb_ clears duplicate cable listings in tables,
 * gives each cable its table's designation and attributes through _f23fe_, and re-links cable maps
 * to tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text;

namespace GalriVia
{
    public partial class FTCircuit
    {
        #region Methods
        /// <summary>
        /// Walks comps and, for each motor kind flagged on a component's _f2633_, computes and
        /// stores model parameters. With only_check set it computes nothing and returns null as
        /// soon as one component needs work, leaving changed true. It also returns null when the
        /// worker asks to cancel. Otherwise it returns the same comps list, whose components were
        /// updated in place.
        /// </summary>
        public static FTCircuit._cee_<FTComponent> _f23f0_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, ref int status, double maxRuntime, bool break_on_invalid_param_set, ref bool changed, bool only_check, bool interactive, System.ComponentModel.BackgroundWorker worker)
        {
            // Holds the directory saved before each switch. It is set back to null right after
            // each restore, so it is non-null only if an exception struck between a switch and its
            // restore.
            string CurDir = null;
            try
            {
                // Sum of the runtime values returned by every estimation call in this pass, across
                // all components and motor kinds. It is compared with maxRuntime to decide whether
                // a failure should end the loop.
                double asynctime = 0;
                foreach (FTComponent comp in comps)
                {
                    // The motor blocks below run one after another, not as else-ifs, and each also
                    // requires _f2a1c_ == 0. When an earlier block stores 1 or -1 in _f2a1c_, the
                    // later blocks skip that component.
                    if (comp._f2633_._f29fb_ && comp._f2633_._f2a1c_ == 0)
                    {
                        // changed is raised before the rated data is read so that an only_check
                        // call reports work to do. changedBefore lets the flag be put back when no
                        // rated data is available.
                        bool changedBefore = changed;
                        changed = true;
                        if (only_check) return null;

                        double P, U, N, n_0, M_N, f;
                        // When _f29fd_ returns false, no estimate is made, _f2a1c_ stays 0 and
                        // changed is restored to its earlier value.
                        if (comp._f2633_._f29fd_(out P, out U, out N, out n_0, out M_N, out f))
                        {
                            CurDir = System.IO.Directory.GetCurrentDirectory();
                            // The estimation call runs with SharedResources._f2592_ as the current
                            // directory. The saved directory is restored right after the call, or
                            // in the finally block if the call throws.
                            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                            // runtime starts at maxRuntime and is passed by ref; whatever value
                            // comes back is added to asynctime.
                            double runtime = maxRuntime;
                            double P_out, R_s, R_r, L_ms, L_ls, L_lr, J_pm, B_m, C_m;
                            bool rpm_ref_given, i_ref_given;
                            double rpm_ref, i_ref;
                            int result = getCapacitorMotorParams(comp._f2633_._f2a1b_(), ref status, ref runtime, P, U, 0.99, N, n_0, M_N, f, out P_out, out R_s, out R_r, out L_ms, out L_ls, out L_lr, out J_pm, out B_m, out C_m, out rpm_ref_given, out i_ref_given, out rpm_ref, out i_ref, interactive, worker);
                            asynctime += runtime;

                            System.IO.Directory.SetCurrentDirectory(CurDir); CurDir = null;

                            // A result of -10 writes nothing to the component and leaves _f2a1c_
                            // at 0, so the component is picked up again on a later pass. Because
                            // -10 is negative, the break test below still applies to it.
                            if (result != -10)
                            {
                                if (result == 0)
                                {
                                    // Success (0) is stored as 1 and every other code as -1, so
                                    // _f2a1c_ ends up as 0 (not done), 1 (estimated) or -1
                                    // (failed).
                                    result = 1;
                                    comp._f2633_._f2a24_("P", P_out);
                                    comp._f2633_._f2a24_("R_s", R_s);
                                    comp._f2633_._f2a24_("R_r", R_r);
                                    comp._f2633_._f2a24_("L_ms", L_ms);
                                    comp._f2633_._f2a24_("L_ls", L_ls);
                                    comp._f2633_._f2a24_("L_lr", L_lr);
                                    comp._f2633_._f2a24_("J", J_pm);
                                    comp._f2633_._f2a24_("B_m", B_m);
                                    comp._f2633_._f2a24_("C_m", C_m);
                                }
                                else
                                    result = -1;
                                // The state and the reference values are stored only when status
                                // is still 0 after the call. With any other status the component
                                // keeps _f2a1c_ == 0 and stays eligible on a later pass.
                                if (status == 0)
                                {
                                    comp._f2633_._f2a1c_ = result;
                                    // _f2a23_ stores a reference value together with its given
                                    // flag, so values the estimator did not supply are recorded as
                                    // absent, not as zero.
                                    comp._f2633_._f2a23_("rpm_ref", rpm_ref_given, rpm_ref);
                                    comp._f2633_._f2a23_("i_ref", i_ref_given, i_ref);
                                }
                            }
                            // Ends the pass on a failed estimate only once the time budget is used
                            // up. Example: with maxRuntime 60, runtimes of 40 and then 30 give
                            // asynctime 70; if the second call failed, the loop stops and later
                            // components stay untouched.
                            if (break_on_invalid_param_set && result < 0 && asynctime > maxRuntime)
                                break;
                        }
                        else
                            changed = changedBefore;
                    }

                    // Block for components routed to GetUniversalMotorParameters. Unlike the first
                    // block, it passes no _f2a1b_ value, interactive flag or worker, and it has no
                    // -10 case: every nonzero result becomes -1.
                    if (comp._f2633_._f29ff_ && comp._f2633_._f2a1c_ == 0)
                    {
                        bool changedBefore = changed;
                        changed = true;
                        if (only_check) return null;

                        int p;
                        double P, U, I, N, n_0, T_N, f;
                        if (comp._f2633_._f2a01_(out p, out P, out U, out I, out N, out n_0, out T_N, out f))
                        {
                            CurDir = System.IO.Directory.GetCurrentDirectory();
                            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                            double runtime = maxRuntime;
                            double R, L_af, L, B_m, C_m, J;
                            bool _rpm_ref_given, _i_ref_given;
                            double _rpm_ref, _i_ref;
                            // This call and the next three take only the rated values. Their
                            // reference outputs are written below only on success, not after the
                            // status check as in the first block.
                            int result = GetUniversalMotorParameters(ref status, ref runtime, p, P, U, I, N, n_0, T_N, f, out R, out L_af, out L, out B_m, out C_m, out J, out _rpm_ref_given, out _i_ref_given, out _rpm_ref, out _i_ref);
                            asynctime += runtime;

                            System.IO.Directory.SetCurrentDirectory(CurDir); CurDir = null;

                            if (result == 0)
                            {
                                result = 1;
                                comp._f2633_._f2a24_("R", R);
                                comp._f2633_._f2a24_("L_af", L_af);
                                comp._f2633_._f2a24_("L", L);
                                comp._f2633_._f2a24_("B_m", B_m);
                                comp._f2633_._f2a24_("C_m", C_m);
                                comp._f2633_._f2a24_("J", J);
                                // The reference speed is stored under "n0_nN" here, while the
                                // capacitor, asynchronous and synchronous blocks store it under
                                // "rpm_ref".
                                comp._f2633_._f2a23_("n0_nN", _rpm_ref_given, _rpm_ref);
                                comp._f2633_._f2a23_("i_ref", _i_ref_given, _i_ref);
                            }
                            else
                                result = -1;
                            // As in the other blocks, _f2a1c_ is updated only when status is 0, so
                            // a nonzero status leaves the component pending.
                            if (status == 0) comp._f2633_._f2a1c_ = result;
                            if (break_on_invalid_param_set && result < 0 && asynctime > maxRuntime)
                                break;
                        }
                        else
                            changed = changedBefore;
                    }

                    // Block for GetPermanentMagnetMotorParameters. Its inputs are two resistances,
                    // two inductances and C1_initial, not the rated power and speed the other
                    // blocks read.
                    if (comp._f2633_._f2a03_ && comp._f2633_._f2a1c_ == 0)
                    {
                        bool changedBefore = changed;
                        changed = true;
                        if (only_check) return null;

                        double R_1, R_2, L_1, L_2, C1_initial;
                        if (comp._f2633_._f2a05_(out R_1, out R_2, out L_1, out L_2, out C1_initial))
                        {
                            CurDir = System.IO.Directory.GetCurrentDirectory();
                            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                            double runtime = maxRuntime;
                            double R_a, k, B_m, C_m, J;
                            bool i1_given, rpm_given;
                            double rpm_ref, i1_ref;
                            // The outputs are an armature resistance, k, friction terms and
                            // inertia. The given flags and values are written under "n0_nN" and
                            // "i_ref" on success.
                            int result = GetPermanentMagnetMotorParameters(ref status, ref runtime, R_1, R_2, L_1, L_2, C1_initial, out R_a, out k, out B_m, out C_m, out J, out rpm_given, out i1_given, out rpm_ref, out i1_ref);
                            asynctime += runtime;

                            System.IO.Directory.SetCurrentDirectory(CurDir); CurDir = null;

                            if (result == 0)
                            {
                                result = 1;
                                comp._f2633_._f2a24_("R_a", R_a);
                                comp._f2633_._f2a24_("k", k);
                                comp._f2633_._f2a24_("B_m", B_m);
                                comp._f2633_._f2a24_("C_m", C_m);
                                comp._f2633_._f2a24_("J", J);
                                comp._f2633_._f2a23_("n0_nN", rpm_given, rpm_ref);
                                comp._f2633_._f2a23_("i_ref", i1_given, i1_ref);
                            }
                            else
                                result = -1;
                            if (status == 0) comp._f2633_._f2a1c_ = result;
                            if (break_on_invalid_param_set && result < 0 && asynctime > maxRuntime)
                                break;
                        }
                        else
                            changed = changedBefore;
                    }

                    // Block for GetShuntMotorParameters, which returns a third reference value,
                    // i_f_ref, beside the speed and armature-current references.
                    if (comp._f2633_._f2a07_ && comp._f2633_._f2a1c_ == 0)
                    {
                        bool changedBefore = changed;
                        changed = true;
                        if (only_check) return null;

                        double P, U, I_a, N, n_0, T_N, f;
                        if (comp._f2633_._f2a09_(out P, out U, out I_a, out N, out n_0, out T_N, out f))
                        {
                            CurDir = System.IO.Directory.GetCurrentDirectory();
                            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                            double runtime = maxRuntime;
                            double R_f, R_a, L_af, B_m, C_m, J;
                            bool _rpm_ref_given, _i_ref_given, _i_f_ref_given;
                            double _rpm_ref, _i_ref, _i_f_ref;
                            // The out order here is rpm, armature-current and field-current flags,
                            // followed by the three values in the same order.
                            int result = GetShuntMotorParameters(ref status, ref runtime, P, U, I_a, N, n_0, T_N, f, out R_f, out R_a, out L_af, out B_m, out C_m, out J, out _rpm_ref_given, out _i_ref_given, out _i_f_ref_given, out _rpm_ref, out _i_ref, out _i_f_ref);
                            asynctime += runtime;

                            System.IO.Directory.SetCurrentDirectory(CurDir); CurDir = null;

                            if (result == 0)
                            {
                                result = 1;
                                comp._f2633_._f2a24_("R_f", R_f);
                                comp._f2633_._f2a24_("R_a", R_a);
                                comp._f2633_._f2a24_("L_af", L_af);
                                comp._f2633_._f2a24_("B_m", B_m);
                                comp._f2633_._f2a24_("C_m", C_m);
                                comp._f2633_._f2a24_("J", J);
                                comp._f2633_._f2a23_("n0_nN", _rpm_ref_given, _rpm_ref);
                                comp._f2633_._f2a23_("i_a_ref", _i_ref_given, _i_ref);
                                comp._f2633_._f2a23_("i_f_ref", _i_f_ref_given, _i_f_ref);
                            }
                            else
                                result = -1;
                            if (status == 0) comp._f2633_._f2a1c_ = result;
                            if (break_on_invalid_param_set && result < 0 && asynctime > maxRuntime)
                                break;
                        }
                        else
                            changed = changedBefore;
                    }

                    // Block for GetSeriesMotorParameters, read from five rated values with no T_N
                    // or f.
                    if (comp._f2633_._f2a0f_ && comp._f2633_._f2a1c_ == 0)
                    {
                        bool changedBefore = changed;
                        changed = true;
                        if (only_check) return null;

                        double P, U, I_a, N, n_0;
                        if (comp._f2633_._f2a11_(out P, out U, out I_a, out N, out n_0))
                        {
                            CurDir = System.IO.Directory.GetCurrentDirectory();
                            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                            double runtime = maxRuntime;
                            double R_f, R_a, L_af, B_m, C_m, J;
                            bool _rpm_ref_given, _i_ref_given;
                            double _rpm_ref, _i_ref;
                            // The series call yields only the speed and armature-current
                            // references, so no i_f_ref is written for this kind.
                            int result = GetSeriesMotorParameters(ref status, ref runtime, P, U, I_a, N, n_0, out R_f, out R_a, out L_af, out B_m, out C_m, out J, out _rpm_ref_given, out _i_ref_given, out _rpm_ref, out _i_ref);
                            asynctime += runtime;

                            System.IO.Directory.SetCurrentDirectory(CurDir); CurDir = null;

                            if (result == 0)
                            {
                                result = 1;
                                comp._f2633_._f2a24_("R_f", R_f);
                                comp._f2633_._f2a24_("R_a", R_a);
                                comp._f2633_._f2a24_("L_af", L_af);
                                comp._f2633_._f2a24_("B_m", B_m);
                                comp._f2633_._f2a24_("C_m", C_m);
                                comp._f2633_._f2a24_("J", J);
                                comp._f2633_._f2a23_("n0_nN", _rpm_ref_given, _rpm_ref);
                                comp._f2633_._f2a23_("i_a_ref", _i_ref_given, _i_ref);
                            }
                            else
                                result = -1;
                            if (status == 0) comp._f2633_._f2a1c_ = result;
                            if (break_on_invalid_param_set && result < 0 && asynctime > maxRuntime)
                                break;
                        }
                        else
                            changed = changedBefore;
                    }

                    // Block for components whose rated data carries a settingType: 1 selects the
                    // series estimator and any other value the shunt estimator.
                    if (comp._f2633_._f2a0b_ && comp._f2633_._f2a1c_ == 0)
                    {
                        bool changedBefore = changed;
                        changed = true;
                        if (only_check) return null;

                        double P, U, I_a, N, n_0, T_N, f;
                        int settingType;
                        if (comp._f2633_._f2a0d_(out P, out U, out I_a, out N, out n_0, out T_N, out f, out settingType))
                        {
                            CurDir = System.IO.Directory.GetCurrentDirectory();
                            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                            double runtime = maxRuntime;
                            // These two are initialised because the series call does not assign
                            // them. On a series success, "i_f_ref" is still written, with given
                            // false and value 0.
                            bool _i_f_ref_given = false;
                            double _i_f_ref = 0;
                            // The -1 start value is always overwritten by one of the two calls
                            // below.
                            int result = -1;
                            double R_f, R_a, L_af, B_m, C_m, J;
                            bool _rpm_ref_given, _i_ref_given;
                            double _rpm_ref, _i_ref;
                            // Both branches fill the same R_f, R_a, L_af, B_m, C_m and J outputs,
                            // so the storing code below serves either estimator.
                            if (settingType == 1) result = GetSeriesMotorParameters(ref status, ref runtime, P, U, I_a, N, n_0, out R_f, out R_a, out L_af, out B_m, out C_m, out J, out _rpm_ref_given, out _i_ref_given, out _rpm_ref, out _i_ref);
                            else result = GetShuntMotorParameters(ref status, ref runtime, P, U, I_a, N, n_0, T_N, f, out R_f, out R_a, out L_af, out B_m, out C_m, out J, out _rpm_ref_given, out _i_ref_given, out _i_f_ref_given, out _rpm_ref, out _i_ref, out _i_f_ref);
                            asynctime += runtime;

                            System.IO.Directory.SetCurrentDirectory(CurDir); CurDir = null;

                            if (result == 0)
                            {
                                result = 1;
                                comp._f2633_._f2a24_("R_f", R_f);
                                comp._f2633_._f2a24_("R_a", R_a);
                                comp._f2633_._f2a24_("L_af", L_af);
                                comp._f2633_._f2a24_("B_m", B_m);
                                comp._f2633_._f2a24_("C_m", C_m);
                                comp._f2633_._f2a24_("J", J);
                                comp._f2633_._f2a23_("n0_nN", _rpm_ref_given, _rpm_ref);
                                comp._f2633_._f2a23_("i_a_ref", _i_ref_given, _i_ref);
                                comp._f2633_._f2a23_("i_f_ref", _i_f_ref_given, _i_f_ref);
                            }
                            else
                            {
                                result = -1;
                            }

                            if (status == 0) comp._f2633_._f2a1c_ = result;
                            if (break_on_invalid_param_set && result < 0 && asynctime > maxRuntime)
                                break;
                        }
                        else
                            changed = changedBefore;
                    }

                    // asynchronous motor
                    if (comp._f2633_._f2a13_ && comp._f2633_._f2a1c_ == 0)
                    {
                        // The asynchronous estimator also receives cos_phi, eta and the pole count
                        // p. Like the first block, it takes _f2a1b_, interactive and worker and
                        // may return -10.
                        bool changedBefore = changed;
                        changed = true;
                        if (only_check) return null;

                        double P, U, N, n_0, M_N, cos_phi, eta, f;
                        int p;
                        if (comp._f2633_._f2a15_(out P, out U, out N, out n_0, out M_N, out cos_phi, out eta, out f, out p))
                        {
                            CurDir = System.IO.Directory.GetCurrentDirectory();
                            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                            double runtime = maxRuntime;
                            double P_out, R_s, R_r, L_ls, L_lr, L_ms, J_pm, B_m, C_m;
                            bool rpm_ref_given, i_ref_given, T0_TN_given;
                            double rpm_ref = 0, i_ref = 0, T0_TN = 0;
                            // Note that this call's out order is B_m, C_m, J_pm, while the
                            // capacitor call returns J_pm before B_m.
                            int result = getAsyncMotorParams(comp._f2633_._f2a1b_(), ref status, ref runtime, p, P, U, N, n_0, M_N, cos_phi, eta, f, out P_out, out R_s, out R_r, out L_ls, out L_lr, out L_ms, out B_m, out C_m, out J_pm, out rpm_ref_given, out i_ref_given, out T0_TN_given, out rpm_ref, out i_ref, out T0_TN, interactive, worker);
                            asynctime += runtime;

                            System.IO.Directory.SetCurrentDirectory(CurDir); CurDir = null;

                            if (result != -10)
                            {
                                if (result == 0)
                                {
                                    result = 1;
                                    comp._f2633_._f2a24_("P", P_out);
                                    comp._f2633_._f2a24_("R_s", R_s);
                                    comp._f2633_._f2a24_("R_r", R_r);
                                    comp._f2633_._f2a24_("L_ls", L_ls);
                                    comp._f2633_._f2a24_("L_lr", L_lr);
                                    comp._f2633_._f2a24_("L_ms", L_ms);
                                    comp._f2633_._f2a24_("B_m", B_m);
                                    comp._f2633_._f2a24_("C_m", C_m);
                                    comp._f2633_._f2a24_("J", J_pm);
                                }
                                else
                                    result = -1;
                                if (status == 0)
                                {
                                    comp._f2633_._f2a1c_ = result;
                                    comp._f2633_._f2a23_("rpm_ref", rpm_ref_given, rpm_ref);
                                    comp._f2633_._f2a23_("i_ref", i_ref_given, i_ref);
                                    // Beyond the speed and current references, this kind also
                                    // records T0_TN with its own given flag.
                                    comp._f2633_._f2a23_("T0_TN", T0_TN_given, T0_TN);
                                }
                            }
                            if (break_on_invalid_param_set && result < 0 && asynctime > maxRuntime)
                                break;
                        }
                        else
                            changed = changedBefore;
                    }

                    // synchronous motor
                    if (comp._f2633_._f2a17_ && comp._f2633_._f2a1c_ == 0)
                    {
                        // The synchronous estimator works from nominal values (Pn, Un, Ns, ns, Mn,
                        // etan, cos_phin) plus n_0, f and p, and returns sixteen model parameters.
                        bool changedBefore = changed;
                        changed = true;
                        if (only_check) return null;

                        double Pn, Un, Ns, ns, Mn, etan, cos_phin, n_0, f;
                        int p;
                        if (comp._f2633_._f2a19_(out Pn, out Un, out Ns, out ns, out Mn, out etan, out cos_phin, out n_0, out f, out p))
                        {
                            CurDir = System.IO.Directory.GetCurrentDirectory();
                            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);

                            double runtime = maxRuntime;
                            double P, R_s, L_ls, R_fd, L_lfd, R_kd, L_lkd, R_kq1, L_lkq1, R_kq2, L_lkq2, L_mq, L_md, B_m, C_m, J;
                            bool rpm_ref_given = false, i_a_ref_given = false, i_f_max_given = false;
                            double rpm_ref = 0, i_a_ref = 0, i_f_max = 0;
                            // As in the asynchronous block, -10 leaves the component pending. Any
                            // other nonzero result stores -1 when status is 0.
                            int result = getSyncMotorParams(comp._f2633_._f2a1b_(), ref status, ref runtime, p, Pn, Un, Ns, ns, Mn, etan, cos_phin, n_0, f, out P, out R_s, out L_ls, out R_fd, out L_lfd, out R_kd, out L_lkd, out R_kq1, out L_lkq1, out R_kq2, out L_lkq2, out L_mq, out L_md, out B_m, out C_m, out J, out rpm_ref_given, out i_a_ref_given, out i_f_max_given, out rpm_ref, out i_a_ref, out i_f_max, interactive, worker);
                            asynctime += runtime;

                            System.IO.Directory.SetCurrentDirectory(CurDir); CurDir = null;

                            if (result != -10)
                            {
                                if (result == 0)
                                {
                                    result = 1;
                                    comp._f2633_._f2a24_("P", P);
                                    comp._f2633_._f2a24_("R_s", R_s);
                                    comp._f2633_._f2a24_("L_ls", L_ls);
                                    comp._f2633_._f2a24_("R_fd", R_fd);
                                    comp._f2633_._f2a24_("L_lfd", L_lfd);
                                    comp._f2633_._f2a24_("R_kd", R_kd);
                                    comp._f2633_._f2a24_("L_lkd", L_lkd);
                                    comp._f2633_._f2a24_("R_kq1", R_kq1);
                                    comp._f2633_._f2a24_("L_lkq1", L_lkq1);
                                    comp._f2633_._f2a24_("R_kq2", R_kq2);
                                    comp._f2633_._f2a24_("L_lkq2", L_lkq2);
                                    comp._f2633_._f2a24_("L_mq", L_mq);
                                    comp._f2633_._f2a24_("L_md", L_md);
                                    comp._f2633_._f2a24_("B_m", B_m);
                                    comp._f2633_._f2a24_("C_m", C_m);
                                    comp._f2633_._f2a24_("J", J);
                                }
                                else
                                    result = -1;
                                if (status == 0)
                                {
                                    comp._f2633_._f2a1c_ = result;
                                    comp._f2633_._f2a23_("rpm_ref", rpm_ref_given, rpm_ref);
                                    comp._f2633_._f2a23_("i_a_ref", i_a_ref_given, i_a_ref);
                                    // The third reference is i_f_max here, not i_f_ref as in the
                                    // DC motor blocks.
                                    comp._f2633_._f2a23_("i_f_max", i_f_max_given, i_f_max);
                                }
                            }
                            if (break_on_invalid_param_set && result < 0 && asynctime > maxRuntime)
                                break;
                        }
                        else
                            changed = changedBefore;
                    }

                    // Cancellation is checked once per component, after all motor blocks. It
                    // returns null, the same value an only_check call returns.
                    if (worker != null && worker.CancellationPending) return null;
                }
            }
            catch
            {
            }
            finally
            {
                // Restores the working directory when an exception left it switched. On the normal
                // path CurDir is already null here.
                if (!string.IsNullOrEmpty(CurDir))
                    System.IO.Directory.SetCurrentDirectory(CurDir);
            }
            return comps;
        }

        /// <summary>
        /// For every component of type _e13b_, brings its list of display entries in line with the
        /// components they point at. It fills in designation, description, path and the parameter
        /// entries. An entry whose target cannot be found is cleared and its parameter entries are
        /// deactivated. Returns comps, updated in place.
        /// </summary>
        public static FTCircuit._cee_<FTComponent> _f23f5_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj, Hashtable objectTable, FTObject._c127_ references, ref bool changed, System.ComponentModel.BackgroundWorker worker = null)
        {
            try
            {
                FTProject._c1cd_ tree;
                // The project-wide lookup is used only when the project's circuit list contains
                // ref_circ. Otherwise references and the object table are built from ref_circ
                // alone.
                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                {
                    // If either lookup was not supplied, both are rebuilt, and a supplied one is
                    // replaced.
                    if (objectTable == null || references == null)
                    {
                        prj.CollectReferences(ref_circ, out tree, out references, true, false, false, false, false, false, false);
                        objectTable = prj._f2133_(ref_circ);
                    }
                }
                else
                {
                    // In this branch any objectTable or references passed in are ignored and built
                    // fresh from ref_circ.
                    references = new FTObject._c127_();
                    tree = new FTProject._c1cd_(SharedResources.TransProg("~AttributeTree"), 0, (string)null, (string)null);
                    tree = FTTreeNode.AddCircuitReferences(ref_circ, null, "", references, tree, true, true, true, true, true, true, false, false, null);
                    objectTable = ref_circ._f2133_();
                }

                foreach (FTComponent comp in comps)
                    if (comp._f26c6_ == FTObject.ObjectType._e13b_ &&
                        comp.GraphProps._e13b_ != null &&
                        comp.GraphProps._e13b_.components != null)
                    {
                        foreach (FTCircuit._cfa_._cfb_ entry in comp.GraphProps._e13b_.components)
                        {
                            // An entry whose ID is missing (<= 0) or unknown is re-resolved
                            // through its stored path, when it has one.
                            if (entry._f5a_ <= 0 || !objectTable.ContainsKey(entry._f5a_))
                                if (entry._fca9_ != null)
                                {
                                    // The references table is keyed by the path plus
                                    // FTConst._f2f9d_. The first object recorded for that key
                                    // supplies the new ID, and an empty or absent list leaves the
                                    // ID as it was.
                                    List<FTObject._c126_> found = (List<FTObject._c126_>)references[entry._fca9_ + FTConst._f2f9d_];
                                    if (found != null && found.Count > 0)
                                        entry._f5a_ = found[0]._f4fc_;
                                }

                            // Checked again because the path lookup above may have supplied a
                            // valid ID.
                            if (entry._f5a_ > 0 && objectTable.ContainsKey(entry._f5a_))
                            {
                                object obj = objectTable[entry._f5a_];
                                if (obj is FTComponent)
                                {
                                    FTComponent target = (FTComponent)obj;
                                    _ = (FTCircuit)objectTable[-entry._f5a_];
                                    if (entry.designation != target.designation)
                                    {
                                        entry.designation = target.designation;
                                        changed = true;
                                    }
                                    if (entry.description != target.DKI.description)
                                    {
                                        entry.description = target.DKI.description;
                                        changed = true;
                                    }
                                    // The object table stores a component's circuit under the
                                    // negated component ID. A missing key yields null.
                                    FTCircuit targetCircuit = (FTCircuit)objectTable[-target.ID];
                                    // The path is recomputed from the current project and circuit
                                    // structure, so it follows renames and moves of the target.
                                    string path = _f2437_(ref_circ, prj, target, targetCircuit, target.designation);
                                    if (entry._fca9_ != path)
                                    {
                                        entry._fca9_ = path;
                                        changed = true;
                                    }
                                    if (entry._f20c6_ != null)
                                    {
                                        // Each parameter entry is refreshed by the name it already
                                        // holds, with its position as the fallback when the name
                                        // is empty.
                                        for (int index = 0; index < entry._f20c6_.Length; index++)
                                            if (UpdateEntryParameter(entry._f20c6_[index], target, entry._f20c6_[index]._fe8d_, index))
                                                changed = true;
                                    }
                                }
                            }
                            else
                            {
                                // An unresolved entry loses its designation and description and
                                // its parameter entries are made inactive. This branch does not
                                // raise changed.
                                entry.designation = null;
                                entry.description = null;
                                if (entry._f20c6_ != null)
                                {
                                    foreach (FTCircuit._cfa_._cfb_._cfc_ ent in entry._f20c6_)
                                        if (ent != null)
                                            ent.active = false;
                                }
                            }
                            // changed is the caller's ref flag and is never reset here. Once it is
                            // true, even from before the call, _f20a1_ runs after every later
                            // entry.
                            if (changed)
                                comp._f20a1_();
                        }
                    }
            }
            catch
            {
            }
            return comps;
        }
       #endregion
    }
}

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Copies name, display name, unit and linear scaling from the component's parameter named
        /// paramName into the display entry. It returns true only if the offset or scale changed.
        /// Exceptions are swallowed and the result so far is returned.
        /// </summary>
        private static bool UpdateEntryParameter(FTCircuit._cfa_._cfb_._cfc_ ent,
           FTComponent comp, string paramName, int index)
        {
            bool retVal = false;
            try
            {
                // With no name the entry is matched by position instead, through the other
                // overload.
                if (string.IsNullOrEmpty(paramName))
                {
                    retVal = UpdateEntryParameter(ent, comp, index);
                    return retVal;
                }

                // True for a voltmeter whose CUSTOM_CONVERSION attribute contains a T in any case.
                // It makes the entry use the custom unit attributes below.
                bool vmetrCustomConv = comp._f2633_.MoName == "ET.Sensor.Voltmeter" && comp._f2adf_("CUSTOM_CONVERSION") != null && comp._f2adf_("CUSTOM_CONVERSION").ToUpper().Contains("T");
                // An unknown name leaves the entry untouched and the method returns false.
                _c166_._c167_._c194_ pi = comp._f2633_._f9bb_(paramName);
                if (pi != null)
                {
                    // For a custom-converting voltmeter whose ACCUMULATED_VALUE also contains a T,
                    // an entry for "vConv" is pointed at "vInt" instead.
                    if (vmetrCustomConv && pi.name == "vConv" &&
                        comp._f2633_.MoName == "ET.Sensor.Voltmeter" && comp._f2adf_("ACCUMULATED_VALUE") != null &&
                        comp._f2adf_("ACCUMULATED_VALUE").ToUpper().Contains("T"))
                        ent._fe8d_ = "vInt";
                    else
                        ent._fe8d_ = pi.name;
                    ent.display_name = pi.display_name;
                    ent._f1e00_ = pi._f2d80_;
                    ent._f20ba_ = pi.unit.GetUnitString();
                    // The conversion is sampled at 0 and 1 to get a linear offset and scale.
                    // Example: if 0 converts to 273.15 and 1 to 274.15, the offset is 273.15 and
                    // the scale 1.
                    double o = pi._f4f5_.Convert(0, pi.unit);
                    double m = pi._f4f5_.Convert(1, pi.unit);
                    // Only a change of offset or scale counts as a change. New names or unit
                    // strings alone leave retVal false.
                    if (!FTCompare._f2c54_(ent._f20bc_, o) ||
                        !FTCompare._f2c54_(ent._f20bb_, m - o))
                    {
                        ent._f20bc_ = o;
                        ent._f20bb_ = m - o;
                        retVal = true;
                    }
                    // Applied after the parameter's own unit fields, so the custom description and
                    // unit override them.
                    if (vmetrCustomConv)
                    {
                        ent._f1e00_ = comp._f2adf_("CUSTOM_UNIT_DESCR");
                        ent._f20ba_ = comp._f2adf_("CUSTOM_UNIT");
                    }
                }
            }
            catch
            {
            }
            return retVal;
        }

        /// <summary>
        /// Fills the entry from the first parameter, in the order of Parameter.Values, whose
        /// _f2d85_ equals index. This overload does not set display_name and has no exception
        /// handler. It returns false when there is no parameter table or no match.
        /// </summary>
        private static bool UpdateEntryParameter(FTCircuit._cfa_._cfb_._cfc_ ent,
            FTComponent comp, int index)
        {
            bool retVal = false;
            if (comp._f2633_.Parameter != null)
            {
                bool vmetrCustomConv = comp._f2633_.MoName == "ET.Sensor.Voltmeter" && comp._f2adf_("CUSTOM_CONVERSION") != null && comp._f2adf_("CUSTOM_CONVERSION").ToUpper().Contains("T");
                foreach (_c166_._c167_._c194_ pi in comp._f2633_.Parameter.Values)
                    if (pi._f2d85_ == index)
                    {
                        if (vmetrCustomConv && pi.name == "vConv" &&
                            comp._f2633_.MoName == "ET.Sensor.Voltmeter" && comp._f2adf_("ACCUMULATED_VALUE") != null &&
                            comp._f2adf_("ACCUMULATED_VALUE").ToUpper().Contains("T"))
                            ent._fe8d_ = "vInt";
                        else
                            ent._fe8d_ = pi.name;
                        ent._f1e00_ = pi._f2d80_;
                        ent._f20ba_ = pi.unit.GetUnitString();
                        double o = pi._f4f5_.Convert(0, pi.unit);
                        double m = pi._f4f5_.Convert(1, pi.unit);
                        if (!FTCompare._f2c54_(ent._f20bc_, o) ||
                            !FTCompare._f2c54_(ent._f20bb_, m - o))
                        {
                            ent._f20bc_ = o;
                            ent._f20bb_ = m - o;
                            retVal = true;
                        }
                        if (vmetrCustomConv)
                        {
                            ent._f1e00_ = comp._f2adf_("CUSTOM_UNIT_DESCR");
                            ent._f20ba_ = comp._f2adf_("CUSTOM_UNIT");
                        }
                        // Only the first parameter with this index is used.
                        break;
                    }
            }
            return retVal;
        }

        /// <summary>
        /// Makes the cable-to-table assignments consistent. It clears duplicate cable entries in
        /// tables, copies each listed cable's table designation and attributes onto the cable, and
        /// re-links text-box cable maps by ID or designation. Returns comps, with changes marked on
        /// each component and in changed.
        /// </summary>
        public static FTCircuit._cee_<FTComponent>
            _f23fb_(FTCircuit._cee_<FTComponent> comps,
            FTCircuit ref_circ, bool force, 
            FTProject prj, Hashtable objectTable, ref bool changed, SharedResources._c11f_ options,
            System.ComponentModel.BackgroundWorker worker = null)
        {
            try
            {
                // The object table is needed only for the cable-map step at the end.
                if (objectTable == null)
                {
                    if (prj != null && prj._f32a9_ != null)
                        objectTable = prj._f2133_(ref_circ);
                    else
                        objectTable = ref_circ._f2133_();
                }

                // Maps each table component to its circuit's designation format and three
                // designation parts, which the composed cable designation needs later.
                Dictionary<FTComponent, object[]> tablecomps = new Dictionary<FTComponent, object[]>();
                //get table components in this circuit and all other linked circuits
                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                {
                    // Circuits flagged _f2020_ are skipped, so tables in them neither claim cables
                    // nor count as duplicates.
                    foreach (FTCircuit circ in prj._f32a9_)
                        if (!circ._f2020_)
                        {
                            // Unlike _f23f0_, cancellation here returns comps, not null.
                            if (worker != null && worker.CancellationPending) return comps;
                            if (circ.Components != null)
                            {
                                object[] data = null;
                                foreach (FTComponent comp in circ.Components)
                                    if (comp._f26c6_ == FTObject.ObjectType._e139_)
                                    {
                                        // Built once per circuit, on its first table, and shared
                                        // by every table in that circuit.
                                        if (data == null)
                                        {
                                            DesignationFormat format = circ._f213d_(prj);
                                            string designationPart1 = circ._f2143_(prj);
                                            string designationPart2 = circ._f2144_(prj);
                                            string designationPart3 = circ._f2145_(prj);
                                            data = new object[] { format, designationPart1, designationPart2, designationPart3 };
                                        }
                                        tablecomps.Add(comp, data);
                                    }
                            }
                        }
                }
                else
                {
                    // Without a project-wide circuit list, only tables in comps take part, all
                    // using ref_circ's designation data.
                    DesignationFormat format = ref_circ._f213d_(prj);
                    string designationPart1 = ref_circ._f2143_(prj);
                    string designationPart2 = ref_circ._f2144_(prj);
                    string designationPart3 = ref_circ._f2145_(prj);
                    object[] data = new object[] { format, designationPart1, designationPart2, designationPart3 };

                    foreach (FTComponent comp in comps)
                        if (comp._f26c6_ == FTObject.ObjectType._e139_)
                            tablecomps.Add(comp, data);
                }

                // cableTableHashTable records the first table that lists each cable ID. duplicates
                // records, per later table ID, the cable IDs it lists that some earlier table
                // already claimed.
                Hashtable cableTableHashTable = new Hashtable();
                Hashtable duplicates = new Hashtable();
                foreach (FTComponent comp in tablecomps.Keys)
                    if (comp._e139_ != null && comp._e139_.cables != null)
                        foreach (FTComponent._c140_._c141_ ci in comp._e139_.cables)
                            if (ci._f7c_ > 0)
                                if (cableTableHashTable.ContainsKey(ci._f7c_))
                                {
                                    if (!duplicates.ContainsKey(comp.ID))
                                        duplicates.Add(comp.ID, new Hashtable());

                                    Hashtable hashTable = (Hashtable)duplicates[comp.ID];
                                    if (!hashTable.ContainsKey(ci._f7c_))
                                        hashTable.Add(ci._f7c_, true);
                                }
                                else
                                    cableTableHashTable[ci._f7c_] = comp;
                Dictionary<long, FTComponent> removedDuplicates = new Dictionary<long, FTComponent>();

                // Only tables in comps are edited; duplicate entries in tables from other circuits
                // stay as they are.
                foreach (FTComponent comp in comps)
                    if (comp._f26c6_ == FTObject.ObjectType._e139_ &&
                        comp._e139_ != null &&
                        comp._e139_.cables != null &&
                        duplicates.ContainsKey(comp.ID))
                    {
                        Hashtable hashTable = (Hashtable)duplicates[comp.ID];
                        foreach (FTComponent._c140_._c141_ ci in comp._e139_.cables)
                            if (hashTable.ContainsKey(ci._f7c_))
                            {
                                // A cleared entry keeps its slot in the table but no longer points
                                // at any cable.
                                ci._f7c_ = 0;
                                ci._f95_ = null;
                                // Marks both the table and the caller's flag, and records the
                                // table so the cable pass below reads the edited instance.
                                comp.changed = changed = true;
                                removedDuplicates[comp.ID] = comp;
                            }
                    }

                // Cables whose Cable data has _f2aa7_ set are left alone.
                foreach (FTComponent comp in comps)
                {
                    if (comp._f26c6_ == FTObject.ObjectType.Cable &&
                        (comp.Cable == null || !comp.Cable._f2aa7_))
                    {
                        bool found = false;

                        foreach (FTComponent table in tablecomps.Keys)
                        {
                            FTComponent orgTable = table;

                            // When a table with this ID had entries cleared, the instance from
                            // comps is used, so cleared entries no longer match any cable.
                            if (removedDuplicates.ContainsKey(orgTable.ID))
                                orgTable = removedDuplicates[orgTable.ID];

                            //mention that all wires may be refrenced as a duplicate in another table
                            if (orgTable._e139_ != null && orgTable._e139_.cables != null)
                                foreach (FTComponent._c140_._c141_ ci in orgTable._e139_.cables)
                                    if (ci._f7c_ == comp.ID)
                                    {
                                        // Created on demand so a cable with no Cable data can
                                        // still take its table's designation.
                                        if (comp.Cable == null)
                                            comp.Cable = new FTComponent._c13e_();
                                        // With _f2a7f_ set, the table designation is composed from
                                        // the circuit data gathered above; otherwise the table's
                                        // plain designation is used.
                                        if (orgTable._f2a86_._f2a7f_)
                                        {
                                            object[] data = tablecomps[table];
                                            DesignationFormat format = (DesignationFormat)data[0];
                                            string designationPart1 = (string)data[1];
                                            string designationPart2 = (string)data[2];
                                            string designationPart3 = (string)data[3];
                                            comp.Cable._f2aa8_ = orgTable._f2a8d_(format, designationPart1, designationPart2, designationPart3);
                                        }
                                        else
                                            comp.Cable._f2aa8_ = orgTable.designation;
                                        // The table designation is mirrored into the
                                        // FTConst._f2fa7_ attribute, and the write and the change
                                        // flag happen only when the value differs.
                                        string currentValue = comp.GetAttributeValue(FTConst._f2fa7_);
                                        if (currentValue == null || currentValue != comp.Cable._f2aa8_)
                                        {
                                            comp.SetAttribute(FTConst._f2fa7_, comp.Cable._f2aa8_, "");
                                            comp.changed = changed = true;
                                        }
                                        if (_f23fe_(comp, orgTable))
                                            comp.changed = changed = true;
                                        found = true;
                                        // This break leaves only the scan of this table's cable
                                        // list. The remaining tables are still checked, so a later
                                        // table that lists the same cable overwrites the values
                                        // set here.
                                        break;
                                    }
                        }

                        // A cable no table lists keeps only its FTConst._f2fa7_ attribute and
                        // loses its description.
                        if (!found)
                        {
                            if (_f23fe_(comp, null))
                                comp.changed = changed = true;
                        }
                    }
                }

                foreach (FTComponent comp in comps)
                {
                    try
                    {
                        // Each table's cable map is handled in its own try block, so one failure
                        // does not stop the rest.
                        if (comp._f26c6_ == FTObject.ObjectType.Table &&
                            comp.GraphProps.text_box != null &&
                            comp.GraphProps.text_box.CableMap != null)
                        {
                            FTCircuit._cf8_ cableMap = comp.GraphProps.text_box.CableMap;
                            // A valid ID refreshes the stored name from the current designation of
                            // that object.
                            if (cableMap._f20b1_ > 0 && objectTable.ContainsKey(cableMap._f20b1_))
                            {
                                FTObject tObj = (FTObject)objectTable[cableMap._f20b1_];
                                if (tObj is FTComponent)
                                {
                                    cableMap._f20b0_ = ((FTComponent)tObj).designation;
                                }
                            }
                            else
                            {
                                // Without a valid ID, the first table whose designation equals the
                                // stored name supplies the ID.
                                foreach (FTComponent table in tablecomps.Keys)
                                    if (table.designation == cableMap._f20b0_)
                                    {
                                        cableMap._f20b1_ = table.ID;
                                        break;
                                    }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            return comps;
        }

        /// <summary>
        /// Makes a cable's attributes mirror its table. It copies every table attribute and clears
        /// the cable description. It also removes any cable attribute that is neither
        /// FTConst._f2fa7_ nor a table attribute. A null table removes all but FTConst._f2fa7_. It
        /// returns whether anything changed and sets cable.changed when it does.
        /// </summary>
        public static bool _f23fe_(FTComponent cable, FTComponent table)
        {
            bool changed = false;
            // Names in this set survive the removal step. FTConst._f2fa7_ is always kept because
            // _f23fb_ stores the table designation there.
            Dictionary<string, bool> keptAttributes = new Dictionary<string, bool>();
            keptAttributes.Add(FTConst._f2fa7_, true);

            if (table != null)
            {
                foreach (FTComponent.ComponentAttribute co in table._f2a76_)
                {
                    // Values are compared as strings before the write, but SetAttribute runs for
                    // every table attribute, whether or not its value changed.
                    if (cable.GetAttributeValue(co.name) != co.value)
                        cable.changed = changed = true;
                    cable.SetAttribute(co.name, co.value, co.comment, co._f2a2d_);
                    if (!keptAttributes.ContainsKey(co.name))
                        keptAttributes.Add(co.name, true);
                }
            }
            List<FTComponent.ComponentAttribute> removedAttributes = new List<FTComponent.ComponentAttribute>();
            // The description is cleared whenever it is non-empty, with or without a table.
            if (!string.IsNullOrEmpty(cable.DKI.description))
            {
                cable.DKI.description = null;
                cable.changed = changed = true;
            }
            // Removals are collected first and applied afterwards, so _f2ae9_ is not modified
            // while it is being enumerated.
            foreach (FTComponent.ComponentAttribute co2 in cable._f2ae9_)
                if (!keptAttributes.ContainsKey(co2.name))
                    removedAttributes.Add(co2);
            if (removedAttributes.Count > 0)
            {
                cable.changed = changed = true;
                foreach (FTComponent.ComponentAttribute co in removedAttributes)
                {
                    // An attribute with a linked graphic object has that object hidden before the
                    // attribute is removed.
                    if (co._f2a30_ != null)
                        co._f2a30_.GraphProps.visible = false;
                    cable._f2ae9_.Remove(co);
                }
            }
            return changed;
        }
    }
}
