/*
 * Fits motor model parameters held in instance fields (R_s, R_r, L_ms, L_ls, L_lr and, in one
 * routine, B_m and C_m) by repeatedly evaluating d2 or d. A fit is accepted only if model values
 * from _f230a_, _f230b_ and _f230c_ lie near stored references, and if the native yanos.dll
 * simulation starts at zero load and then carries load _f239f_. _c107_ offers two fitting
 * routines, a coordinate pattern search and a staged gradient descent, and both finish through
 * _f233e_, which drives simASIM3Phase call by call, ramping load and averaging a sliding buffer
 * until the output settles. The fields mode, _f2311_ and _f233d_ carry simulation state between
 * calls, so mode is reset to 0 before each check's first simulation. _c10b_ repeats the simulation
 * loop around simCapacitorMotor, and _c108_, _c109_ and _c10a_ are plain field holders.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalriVia
{
  public partial class FTCircuit
  {
    public partial class _c107_
    {
      /// <summary>
      /// Native yanos.dll export called with the Cdecl convention; its four results come back
      /// through out parameters and the int return carries the native status.
      /// </summary>
      [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
      public static extern int getASIM3PhaseValues(int _f22e5_, int P, double U_ref, double freq,
        double B_m, double C_m, double R_s, double R_r, double L_ms, double L_ls, double L_lr, double rpm,
        out double T, out double I_rms, out double cos_phi, out double S);

      /// <summary>
      /// Fits R_s, R_r, L_ms, L_ls, L_lr, B_m and C_m in place by a coordinate-wise pattern search
      /// on the value returned by d2, then checks the result by simulation. Returns 0 on success,
      /// -1 on cancellation or any exception, -2 when the _f22e4_ time limit passes, and -3 when
      /// the fit stays above 0.5 or a check fails. On success i_ref, _f22e7_ and _f239f_ are
      /// overwritten with model values, so later calls check against the updated references.
      /// </summary>
      public int getASIM3PhaseValues(ref int _f124f_, ref int terminate_flag, int term_level, System.ComponentModel.BackgroundWorker _f2398_)
      {
        DateTime startTime;
        double err, bestErr, bMin, bMax, cMin, cMax, lsMin, lsMax;
        double stepRs, stepRr, stepLms, stepLls, stepLlr, stepBm, stepCm;
        int cntRs, cntRr, cntLms, cntLls, cntBm, cntCm, stall;
        bool boxWise;
        double accuracy;
        try
        {
          startTime = DateTime.Now;
          err = 1;
          // Starting error, evaluated with 100 as the last argument; the trials below pass the
          // current bestErr there instead.
          bestErr = this.d2(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi, 100);
          // _f2312_ is called after every accepted move in this method and _f2313_ after rejected
          // ones.
          this._f2312_();
          //
          //Box-wise loop variables
          bMin = B_m / 5;
          // Box for B_m and C_m is one fifth to five times the starting values, e.g. B_m = 0.01
          // gives bounds 0.002 and 0.05; it is fixed at entry and does not follow later changes.
          bMax = B_m * 5;
          cMin = C_m / 5;
          cMax = C_m * 5;
          // L_ls may shrink to 1/50 of its start but only grow fivefold.
          lsMin = L_ls / 50;
          lsMax = L_ls * 5;
          // Resistances and L_ms start with steps of 0.1, the other four with 0.001; each step and
          // its counter is adapted separately across passes.
          stepRs = 0.1;
          stepRr = 0.1;
          stepLms = 0.1;
          stepLls = 0.001;
          stepLlr = 0.001;
          stepBm = 0.001;
          stepCm = 0.001;
          cntRs = 0;
          cntRr = 0;
          cntLms = 0;
          cntLls = 0;
          cntBm = 0;
          cntCm = 0;
          // stall is reset to 0 on every accepted move here and is passed by ref to _f231f_; above
          // 128 it switches on the B_m, C_m and leakage moves, above _f2096_ it ends the first
          // stage.
          stall = 0;
          boxWise = false;
          // Threshold passed to _f231f_ and used for the leakage step: a failed step smaller than
          // this in magnitude reverses direction instead of shrinking.
          accuracy = 0.1;
          //
          //First stage
          do
          {
            // A pending BackgroundWorker cancellation is written into the ref flag _f124f_, so the
            // caller sees it too; that flag or terminate_flag above term_level ends the search
            // with -1.
            if (_f2398_ != null && _f2398_.CancellationPending) _f124f_ = 1;
            //
            if (_f124f_ != 0 || terminate_flag > term_level)
              return -1;
            //
            if (_f22e4_ > 0 && DateTime.Now.Subtract(startTime).TotalSeconds > _f22e4_)
              return -2;//Evaluation timeout
            //
            if (B_m + stepBm > bMin && B_m + stepBm < bMax && C_m + stepCm > cMin && C_m + stepCm < cMax && L_ls + stepLls > lsMin
              && L_ls + stepLls < lsMax)
            {
              err = this.d2(_f502_, _f38a_, R_s + stepRs, R_r + stepRr, L_ms + stepLms, L_ls + stepLls, L_lr + stepLlr, B_m + stepBm, C_m + stepCm, hi, bestErr);
              // Accepted only on strict improvement; the whole point moves and _f22e9_ records the
              // new error.
              if (err < bestErr)
              {
                stall = 0;
                R_s += stepRs;
                R_r += stepRr;
                L_ms += stepLms;
                L_ls += stepLls;
                L_lr += stepLlr;
                B_m += stepBm;
                C_m += stepCm;
                _f22e9_ = err;
                this._f2312_();
                bestErr = err;
              }
              else this._f2313_();
            }
            //
            err = this.d2(_f502_, _f38a_, R_s + stepRs, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi, bestErr);
            // Single-coordinate trials for R_s, R_r and L_ms, each with its own step and counter,
            // bounded by 0.001..1000 for resistances and 0.0001..1000 for L_ms. _f231f_ receives
            // bestErr, the parameter, step, counter and stall by ref, so each trial starts from
            // whatever the previous one left.
            _f231f_(err, ref bestErr, ref R_s, 0.001, 1000, ref stepRs, ref cntRs, ref stall, accuracy);
            //
            err = this.d2(_f502_, _f38a_, R_s, R_r + stepRr, L_ms, L_ls, L_lr, B_m, C_m, hi, bestErr);
            _f231f_(err, ref bestErr, ref R_r, 0.001, 1000, ref stepRr, ref cntRr, ref stall, accuracy);
            //
            err = this.d2(_f502_, _f38a_, R_s, R_r, L_ms + stepLms, L_ls, L_lr, B_m, C_m, hi, bestErr);
            _f231f_(err, ref bestErr, ref L_ms, 0.0001, 1000, ref stepLms, ref cntLms, ref stall, accuracy);
            //
            if (stall > 128) boxWise = true;
            //
            if (boxWise)
            {
              err = this.d2(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m + stepBm, C_m, hi, bestErr);
              // B_m and C_m trials use the fixed box bounds from entry instead of the wide
              // 0.001..1000 range.
              _f231f_(err, ref bestErr, ref B_m, bMin, bMax, ref stepBm, ref cntBm, ref stall, accuracy);
              //
              err = this.d2(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m + stepCm, hi, bestErr);
              _f231f_(err, ref bestErr, ref C_m, cMin, cMax, ref stepCm, ref cntCm, ref stall, accuracy);
            }
            //
            if (boxWise)
            {
              // L_ls and L_lr move together on one shared step (stepLlr is kept equal to stepLls);
              // the box check on L_ls comes after d2 has been evaluated.
              err = this.d2(_f502_, _f38a_, R_s, R_r, L_ms, L_ls + stepLls, L_lr + stepLlr, B_m, C_m, hi, bestErr);
              if (err < bestErr && L_ls + stepLls > lsMin && L_ls + stepLls < lsMax)
              {
                stall = 0;
                L_ls += stepLls;
                L_lr += stepLlr;
                _f22e9_ = err;
                this._f2312_();
                bestErr = err;
                // Post-increment makes the step double on every third straight success: cntLls 0
                // and 1 fail the test, 2 passes, resets to 0 and 0.001 becomes 0.002.
                if (cntLls++ > 1)
                {
                  cntLls = 0;
                  stepLls *= 2;
                  stepLlr = stepLls;
                }
              }
              else
              {
                this._f2313_();
                // On failure a step smaller in magnitude than accuracy reverses (0.001 with
                // accuracy 0.1 becomes -0.001); a larger one shrinks by 1.5, e.g. 0.3 to 0.2. The
                // success counter restarts either way.
                if (Math.Abs(stepLls) < accuracy) stepLls = -stepLls;
                else stepLls /= 1.5;
                stepLlr = stepLls;
                cntLls = 0;
              }
            }
            //
            if (stall > _f2096_)
            {
              // Exceeding _f2096_ ends the first stage even if bestErr is still above the 0.005
              // loop target.
              break;
            }
            //
            accuracy = Math.Min(0.1, Math.Abs(bestErr / 100));
            //
          } while (bestErr > 0.005);
          //
          _f22e9_ = this.d2(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi, 100);
          // Fresh evaluation with 100 as last argument; above 0.5 the fit is rejected before any
          // simulation runs.
          if (_f22e9_ > 0.5)
            return -3;
          //
          //Second stage
          mode = 0;
          double rpm, current, cosPhi, slip;
          // mode was just set to 0, so this simulation starts from zero load with _f233e_'s
          // restart path available; target load 0 means no ramp. It must succeed and reach N2.
          int error = this._f233e_(_f22e5_, P, U_ref, freq,
            B_m, C_m, R_s, R_r, L_ms, L_ls, L_lr, 0, out rpm, out current, out cosPhi, out slip);
          if (error != 0 || rpm < N2)
            return -3;
          // Zero-load current, kept to require that loading raises the current.
          double startCurrent = current;
          //
          error = this._f233e_(_f22e5_, P, U_ref, freq,
            B_m, C_m, R_s, R_r, L_ms, L_ls, L_lr, _f239f_, out rpm, out current, out cosPhi, out slip);
          // Second simulation at load _f239f_ must succeed, keep at least 80% of N2 and draw no
          // less current than at zero load.
          if (error != 0 || rpm < N2 * 0.8 || startCurrent > current)
            return -3;
          //
          if (_f22e7_ > 0 && Math.Abs(this._f230a_(N1, R_s, R_r, L_ms, L_ls, L_lr) - _f22e7_) > _f22e7_)
            return -3;
          if (Math.Abs(this._f230a_(N2, R_s, R_r, L_ms, L_ls, L_lr) - _f239f_) > _f239f_)
            return -3;
          if (T3 > 0 && Math.Abs(this._f230a_(N3, R_s, R_r, L_ms, L_ls, L_lr) - T3) > T3)
            return -3;
          if (i_ref > 0 && Math.Abs(this._f230b_(N2, R_s, R_r, L_ms, L_ls, L_lr) - i_ref) > i_ref)
            return -3;
          if (cos_phi_ref > 0 && Math.Abs(this._f230c_(N2, R_s, R_r, L_ms, L_ls, L_lr) - cos_phi_ref) > (cos_phi_ref / 2))
            return -3;
          //
          i_ref = current;
          // After all checks pass, i_ref takes the loaded current and _f22e7_ and _f239f_ take the
          // model's _f230a_ values at N1 and N2.
          _f22e7_ = this._f230a_(N1, R_s, R_r, L_ms, L_ls, L_lr);
          _f239f_ = this._f230a_(N2, R_s, R_r, L_ms, L_ls, L_lr);
          //
          return 0;
        }
        catch
        {
          // Any exception is mapped to -1, the same code as cancellation.
          return -1;
        }
      }
      /// <summary>
      /// Runs simASIM3Phase call by call with the given parameters, raising the load in 1% steps of
      /// _f233c_ while speed stays above 90% of N2 and stopping once averaged rpm, current and
      /// cos_phi settle. Returns 0, -1 when the machine cannot start or the iteration cap is hit,
      /// or a nonzero native status. It reads and writes mode, _f2311_ and _f233d_, so results
      /// depend on the order of calls.
      /// </summary>
      private int _f233e_(int _f22e5_, double P, double U_ref, double freq,
        double bm, double cm, double rs, double rr, double lms, double lls, double llr, double _f233c_,
        out double rpm, out double _f2309_, out double cos_phi, out double S)
      {
        int result = 0;
        // minRpm is 90% of N2, e.g. N2 = 1400 gives 1260.
        double minRpm = N2 * 0.9;
        double rpmHigh = 0;
        double rpmLow = 0;
        _f2309_ = 0; S = 0; cos_phi = 0;
        double load = 0;
        bool fromZero = true;
        if (mode != 0) //Not first call after handle initialization
        {
          load = _f2311_;//Start at nominal U
          fromZero = false;
        }
        // mode becomes 1 after each native call and 2 on a load change or restart, so a new call
        // continuing from 1 is handled like a load change.
        if (mode == 1) mode = 2;
        bool restart;
        // Outer loop repeats only when a failed start from a nonzero load resets the load to 0.
        do
        {
          restart = false;
          int it_cnt = 0;
          // Five parallel 34-sample buffers; their older 17 and newer 17 entries are averaged
          // separately to judge settling.
          const int rarr_n = 34;
          double[] rpm_arr = new double[rarr_n];
          double[] low_arr = new double[rarr_n];
          double[] high_arr = new double[rarr_n];
          double[] current_arr = new double[rarr_n];
          double[] cos_phi_arr = new double[rarr_n];
          double prevCurrent = 0, prevCosPhi = 0, prevRpm = 0;
          int stableCnt = 0, callCnt = 0;
          // Load ramps in hundredths of the target, e.g. _f233c_ = 10 gives 0.1 per step; with
          // _f233c_ = 0 the ramp branch never runs.
          double loadStep = _f233c_ / 100;
          do
          {
            int retry = 0;
            double time;
            do
            {
              // A native return of -10 is retried, up to 11 calls in total, keeping the last
              // status.
              result = simASIM3Phase(handle, mode, _f22e5_, P, U_ref, freq, bm, cm, rs, rr, lls, llr, lms, J, load,
                out time, out rpm, out rpmHigh, out rpmLow, out _f2309_, out S, out cos_phi);
              if (result != -10) break;
            } while (retry++ < 10);
            //
            mode = 1;
            // it_cnt grows by 4 per call and is reset on each load step, so the 100 threshold
            // below means 25 calls at one load and 100000 means 25000.
            it_cnt += 4;
            if (it_cnt > 100000)
            {
              result = -1;
              break;
            }
            // Settling checks run on every fourth call, and only once the native time output has
            // reached 5.
            if ((callCnt++ % 4) == 0)
            {
              if (time >= 5)
              {
                // Restart only before the first successful settle (_f233d_) and only when not
                // already starting from zero: a stopped rotor, or speed below minRpm after 25
                // calls under load, clears the load and restarts with fresh buffers.
                if (!_f233d_)
                  if (rpm < 1 || (it_cnt > 100 && rpm < minRpm && load > 0))
                    if (!fromZero)
                    {
                      mode = 2;
                      load = 0;
                      it_cnt = 0;
                      stableCnt = 0;
                      fromZero = true;
                      this._f2313_();
                      restart = true;
                      break;
                    }
                //
                if (it_cnt > rpm_arr.Length)
                {
                  for (int i = 1; i < rpm_arr.Length; i++)
                  {
                    rpm_arr[i - 1] = rpm_arr[i];
                    low_arr[i - 1] = low_arr[i];
                    high_arr[i - 1] = high_arr[i];
                    current_arr[i - 1] = current_arr[i];
                    cos_phi_arr[i - 1] = cos_phi_arr[i];
                  }
                  rpm_arr[rpm_arr.Length - 1] = rpm;
                  low_arr[rpm_arr.Length - 1] = rpmLow;
                  high_arr[rpm_arr.Length - 1] = rpmHigh;
                  current_arr[current_arr.Length - 1] = _f2309_;
                  cos_phi_arr[cos_phi_arr.Length - 1] = cos_phi;
                }
                // Iteration cap sets -1 and leaves the inner loop.
                if (it_cnt > 100000)
                {
                  result = -1;
                  break;
                }
                //
                if (rpm > minRpm && load < _f233c_) //Low Nn
                {
                  _f2311_ = load;
                  load = load + loadStep;
                  if (load > _f233c_) load = _f233c_;
                  mode = 2;
                  stableCnt = 0;
                  it_cnt = 0;
                }
                else
                {
                  // After 25 calls at one load, the older half of the buffer becomes the prev*
                  // reference and the newer half the current rpm, band, current and cos_phi, each
                  // sum divided by 17.
                  if (it_cnt > 100)
                  {
                    rpm = 0;
                    rpmLow = 0;
                    rpmHigh = 0;
                    rpm = 0; _f2309_ = 0; cos_phi = 0;
                    for (int i = 0; i < (rpm_arr.Length / 2); i++)
                    {
                      rpm += rpm_arr[i];
                      rpmLow += low_arr[i];
                      rpmHigh += high_arr[i];
                      _f2309_ += current_arr[i];
                      cos_phi += cos_phi_arr[i];
                    }
                    rpm /= (rpm_arr.Length / 2);
                    rpmLow /= (rpm_arr.Length / 2);
                    rpmHigh /= (rpm_arr.Length / 2);
                    _f2309_ /= (rpm_arr.Length / 2);
                    cos_phi /= (rpm_arr.Length / 2);
                    prevCurrent = _f2309_; prevCosPhi = cos_phi; prevRpm = rpm;
                    rpm = 0;
                    rpmLow = 0;
                    rpmHigh = 0;
                    rpm = 0; _f2309_ = 0; cos_phi = 0;
                    for (int i = rpm_arr.Length / 2; i < rpm_arr.Length; i++)
                    {
                      rpm += rpm_arr[i];
                      rpmLow += low_arr[i];
                      rpmHigh += high_arr[i];
                      _f2309_ += current_arr[i];
                      cos_phi += cos_phi_arr[i];
                    }
                    rpm /= (rpm_arr.Length / 2);
                    rpmLow /= (rpm_arr.Length / 2);
                    rpmHigh /= (rpm_arr.Length / 2);
                    _f2309_ /= (rpm_arr.Length / 2);
                    cos_phi /= (rpm_arr.Length / 2);
                    // Both halves below minRpm with the newer one no higher means speed is not
                    // recovering, so -1 is returned at once.
                    if (it_cnt > 100 && rpm < minRpm && prevRpm < minRpm && rpm <= prevRpm)
                    {
                      rpmLow = rpmHigh = 100000 - _f2311_ * 10;
                      return -1;//Machine cannot start
                    }
                  }
                  // Settled when averaged rpm is above minRpm and within 1 of the averaged band
                  // and, after more than 10 such checks, current and cos_phi moved under 0.01
                  // between halves and rpm moved under 2 or rose.
                  if (it_cnt > 100 && rpm > minRpm
                    && rpm >= rpmLow - 1 && rpm <= rpmHigh + 1)
                  {
                    if ((stableCnt > 10 && Math.Abs(_f2309_ - prevCurrent) < 0.01 && Math.Abs(cos_phi - prevCosPhi) < 0.01
                      && Math.Abs(rpm - prevRpm) < 2) ||
                      (stableCnt > 10 && Math.Abs(_f2309_ - prevCurrent) < 0.01 && Math.Abs(cos_phi - prevCosPhi) < 0.01
                      && rpm > prevRpm))
                    {
                      break;
                    }
                    stableCnt++;
                  }
                }
              }
            }
          } while (result == 0 && (it_cnt < 100000 || (rpmLow < minRpm || rpmHigh - rpmLow > 10)));
        } while (restart);
        // Reported rpm is the midpoint of the last band, not the averaged rpm; above minRpm the
        // final load is stored in _f2311_ for the next call and _f233d_ turns off the restart path
        // from then on.
        rpm = (rpmLow + rpmHigh) / 2;
        if (rpm > minRpm)
        {
          _f2311_ = load;
          _f233d_ = true;
        }
        return result;
      }

      /// <summary>
      /// Fits R_s, R_r, L_ms, L_ls and L_lr in place by descent on the value returned by d, in
      /// three passes that change which parameters move, then checks the fit against references and
      /// two _f233e_ simulations. Returns 0 on success, -1 on cancellation, -2 on timeout, -3 on a
      /// failed check and -4 on an exception; B_m and C_m are passed along but not changed.
      /// </summary>
      public int _f2350_(ref int _f124f_, ref int terminate_flag, int term_level, System.ComponentModel.BackgroundWorker _f2398_)
      {
        try
        {
          // _f22f0_ selects which slopes are zeroed; it stays 0 through the first pass.
          _f22f0_ = 0;
          double factor = 1.0;
          DateTime t0 = DateTime.Now;
          int it_cnt = 0;

          var savedN1 = N1;
          // N1 and N3 are set to -1000 here, then reset before the first iteration, since levels
          // run 2, 3 and 4 and the level > 0 and level > 1 branches hold on every pass.
          N1 = (-1e3);
          N3 = (-1e3);

          double best_R_s, best_R_r, best_L_ms, best_L_ls, best_L_lr;

          best_R_s = R_s;
          best_R_r = R_r;
          best_L_ms = L_ms;
          best_L_ls = L_ls;
          best_L_lr = L_lr;

          // f_min and the best_* copies track the lowest d across all passes; once f_min is at or
          // below eps, each later pass stops at its first iteration.
          double f_min = Double.MaxValue;

          //Lotter stage loop
          for (int level = 2; level < 5; level++)
          {
            // eps restarts at 0.01 each pass but grows 1.2 times every 500 iterations of the
            // shared it_cnt, e.g. 0.01, 0.012, 0.0144.
            double eps = 0.01;
            if (level > 0)
              N1 = savedN1;
            if (level > 1)
              N3 = N2 * 0.9;
            // Pass 2 uses mode 0, pass 3 moves L_ms only, pass 4 moves L_ls and L_lr only.
            if (level > 2)
              _f22f0_ = 1;
            if (level > 3)
              _f22f0_ = 2;
            double f_local = Double.MaxValue;
            //Inner local search loop
            while (true)
            {
              if (_f2398_ != null && _f2398_.CancellationPending)
                _f124f_ = 1;

              if (_f124f_ != 0 || terminate_flag > term_level)
                return -1;
              if (_f22e4_ > 0 && DateTime.Now.Subtract(t0).TotalSeconds > _f22e4_)
                return -2;//time-out
              if (level > 1) //Synchronous speed constraint
              {
                // N3 is kept strictly between _f502_ and _f38a_, falling back to 90% of N2, then
                // passed through _f231c_ on each iteration.
                if (N3 <= _f502_ || N3 >= _f38a_)
                  N3 = N2 * 0.9;
                N3 = _f231c_(_f502_, _f38a_, N3, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi);
              }
              // gy is d at the current point and is published in _f22e9_.
              double gy = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr, hi);
              _f22e9_ = gy;
              double dp_R_s = d(_f502_, _f38a_, R_s + hi, R_r, L_ms, L_ls, L_lr, hi);
              double dp_R_r = d(_f502_, _f38a_, R_s, R_r + hi, L_ms, L_ls, L_lr, hi);
              double dp_L_ms = d(_f502_, _f38a_, R_s, R_r, L_ms + hi, L_ls, L_lr, hi);
              double dp_L_ls = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls + hi, L_lr, hi);
              double dp_L_lr = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr + hi, hi);

              double dm_R_s = d(_f502_, _f38a_, R_s - hi, R_r, L_ms, L_ls, L_lr, hi);
              double dm_R_r = d(_f502_, _f38a_, R_s, R_r - hi, L_ms, L_ls, L_lr, hi);
              double dm_L_ms = d(_f502_, _f38a_, R_s, R_r, L_ms - hi, L_ls, L_lr, hi);
              double dm_L_ls = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls - hi, L_lr, hi);
              double dm_L_lr = d(_f502_, _f38a_, R_s, R_r, L_ms, L_ls, L_lr - hi, hi);
              // Central difference as (d(x-hi) - d(x+hi)) / (2*hi), i.e. the negative slope, so
              // adding a positive multiple of these values moves toward lower d.
              double derivs_R_s = (dm_R_s - dp_R_s) / hi / 2.0;
              double derivs_R_r = (dm_R_r - dp_R_r) / hi / 2.0;
              double derivs_L_ms = (dm_L_ms - dp_L_ms) / hi / 2.0;
              double derivs_L_ls = (dm_L_ls - dp_L_ls) / hi / 2.0;
              double derivs_L_lr = (dm_L_lr - dp_L_lr) / hi / 2.0;

              // With _f22e6_ set, L_lr follows L_ls's slope.
              if (this._f22e6_)
                derivs_L_lr = derivs_L_ls;
              it_cnt++;
              if ((it_cnt % 500) == 0)
                eps = eps * 1.2;
              // The best point is recorded before slopes are masked, so it always reflects an
              // unmasked evaluation of d.
              if (gy > eps && f_min > eps) //Only proced if not in local minima
              {
                if (gy < f_min)
                {
                  best_R_s = R_s;
                  best_R_r = R_r;
                  best_L_ms = L_ms;
                  best_L_ls = L_ls;
                  best_L_lr = L_lr;
                  f_min = gy;
                }

                if (_f22f0_ == 0)
                {
                  // In pass 2 an iteration that beat the previous one by more than 1e-4 moves only
                  // the resistances; otherwise all five move.
                  if (gy < f_local - 1e-4)
                  {
                    derivs_L_lr = derivs_L_ls = derivs_L_ms = 0.0;
                  }
                }
                if (_f22f0_ == 1)//Only L_ms
                {
                  derivs_L_lr = derivs_L_ls = derivs_R_r = derivs_R_s = 0;
                }
                if (_f22f0_ == 2)
                {
                  derivs_L_ms = derivs_R_s = derivs_R_r = 0;
                }
                f_local = gy;
              }
              else
              {
                // On stopping, a current point worse than the best seen is replaced by the best
                // and N3 is recomputed for it.
                if (gy > f_min)
                {
                  R_s = best_R_s;
                  R_r = best_R_r;
                  L_ms = best_L_ms;
                  L_ls = best_L_ls;
                  L_lr = best_L_lr;
                  gy = f_min;
                  N3 = _f231c_(_f502_, _f38a_, N3, R_s, R_r, L_ms, L_ls, L_lr, B_m, C_m, hi);
                  break;//Finish the local search
                }
                else break;
              }
              // direction vector
              //
              double sqr = Math.Sqrt(derivs_R_s * derivs_R_s + derivs_R_r * derivs_R_r
                              + derivs_L_ms * derivs_L_ms + derivs_L_ls * derivs_L_ls + derivs_L_lr * derivs_L_lr) / 2;
              // Default move when no step is accepted: slope / (|slope| / 2) * 0.9, a length of
              // 1.8 along the slope direction. vi_0_2 and vi_0_3 are the 0.1 and 0.9 factors of
              // the acceptance band.
              double vi_0_1 = 0.90;
              double vi_0_2 = 0.10;
              double vi_0_3 = 0.9;
              double step = 100;
              bool done = false;
              // Backtracking from 50, halving until below 1e-6, at most 27 tries; a step is taken
              // when the drop in d lies between 10% and 90% of step times the squared slope norm
              // (search is its negative), and sqr = 1 then makes the move exactly step times the
              // slope.
              do
              {
                step *= 0.5;
                double g_try = d(_f502_, _f38a_, R_s + step * derivs_R_s, R_r + step * derivs_R_r, L_ms + step * derivs_L_ms, L_ls + step * derivs_L_ls, L_lr + step * derivs_L_lr, hi);
                double search = -(derivs_R_s * derivs_R_s + derivs_R_r * derivs_R_r
                              + derivs_L_ms * derivs_L_ms + derivs_L_ls * derivs_L_ls + derivs_L_lr * derivs_L_lr);
                if (g_try <= gy + vi_0_2 * step * search && g_try >= gy + vi_0_3 * step * search)
                {
                  sqr = 1;
                  vi_0_1 = step;
                  done = true;
                  break;
                }

              } while (step >= 1e-6);
              //
              if (!done)
              {
                //Bisection method for 1d search
                double step_1_r, step_2_r;
                // Fallback bracket on the step from 1e-8 to 1; _f231a_ fills a value and a df
                // value for a step and takes its eval flag by ref.
                step_1_r = 0.00000001;
                step_2_r = 1.0;
                bool expand = true;
                bool evalLeft = true;
                bool evalMid = true;
                bool evalRight = true;
                double d_i_r, d_0_r, d_2_r, df_i_r, df_0_r, df_2_r;
                d_i_r = d_0_r = d_2_r = df_i_r = df_0_r = df_2_r = 0;
                while (true)
                {
                  if (evalLeft)
                    this._f231a_(derivs_R_s, derivs_R_r, derivs_L_ms, derivs_L_ls, derivs_L_lr, step_1_r,
                      out d_i_r, out df_i_r, ref evalLeft);
                  if (evalRight)
                    this._f231a_(derivs_R_s, derivs_R_r, derivs_L_ms, derivs_L_ls, derivs_L_lr, step_2_r,
                      out d_2_r, out df_2_r, ref evalRight);
                  double mean = (step_1_r + step_2_r) / 2.0;
                  this._f231a_(derivs_R_s, derivs_R_r, derivs_L_ms, derivs_L_ls, derivs_L_lr, mean,
                    out d_0_r, out df_0_r, ref evalMid);
                  // If df at the middle matches both ends in sign, or opposes both, no single half
                  // is picked: the right end doubles (1, 2, 4, ...) while expansion is allowed and
                  // it is at most 100; otherwise done is set and the default move stands.
                  if (df_i_r * df_0_r > 0 && df_2_r * df_0_r > 0)
                  {
                    if (!expand || step_2_r > (100))
                    {
                      done = true;
                      break;
                    }
                    else
                    {
                      step_2_r *= 2;
                      evalRight = true;
                    }
                  }
                  else if (df_i_r * df_0_r < 0 && df_2_r * df_0_r < 0)
                  {
                    if (!expand || step_2_r > (100))
                    {
                      done = true;
                      break;
                    }
                    else
                    {
                      step_2_r *= 2;
                      evalRight = true;
                    }
                  }
                  else
                  {
                    // Otherwise the end whose df sign matches the middle is replaced by the
                    // middle, halving the bracket around the sign change; after the first shrink
                    // it is never expanded again.
                    if (df_i_r * df_0_r > 0)
                    {
                      expand = false;
                      step_1_r = mean;
                      d_i_r = d_0_r;
                      df_i_r = df_0_r;
                    }
                    else if (df_2_r * df_0_r > 0)
                    {
                      expand = false;
                      step_2_r = mean;
                      d_2_r = d_0_r;
                      df_2_r = df_0_r;
                    }
                    // Stops when end values differ by under 1e-6, the bracket is narrower than
                    // 1e-6, or |df| at the middle is under 1e-8.
                    if (Math.Abs(d_i_r - d_2_r) < 1e-6 || Math.Abs(step_1_r - step_2_r) < 1e-6
                      || Math.Abs(df_0_r) < 1e-8)
                      break;
                  }
                }
                // The better endpoint becomes the step only if it lowers d below gy; otherwise the
                // default move is used.
                if (!done && Math.Min(d_i_r, d_2_r) < gy)
                {
                  sqr = 1;
                  if (d_i_r < d_2_r) vi_0_1 = step_1_r;
                  else vi_0_1 = step_2_r;
                }
              }
              // Resistances always move; the three inductances change only together and only if
              // all stay positive.
              R_s += derivs_R_s / sqr * vi_0_1 * factor;
              R_r += derivs_R_r / sqr * vi_0_1 * factor;
              double new_L_ms, new_L_ls, new_L_lr;
              new_L_ms = L_ms + derivs_L_ms / sqr * vi_0_1 * factor;
              new_L_ls = L_ls + derivs_L_ls / sqr * vi_0_1 * factor;
              new_L_lr = L_lr + derivs_L_lr / sqr * vi_0_1 * factor;
              if (new_L_ms > 0)
                if (new_L_ls > 0)
                  if (new_L_lr > 0)
                  {
                    L_ms = new_L_ms;
                    L_ls = new_L_ls;
                    L_lr = new_L_lr;
                  }
            }
          }

          // Final values: I1, I2, I3 from _f230b_ at N1, N2 and N3, and _f22e8_ from _f230c_ at
          // N2.
          I1 = _f230b_(N1, R_s, R_r, L_ms, L_ls, L_lr);
          I2 = _f230b_(N2, R_s, R_r, L_ms, L_ls, L_lr);
          I3 = _f230b_(N3, R_s, R_r, L_ms, L_ls, L_lr);
          _f22e8_ = this._f230c_(N2, R_s, R_r, L_ms, L_ls, L_lr);
          // Tighter than in getASIM3PhaseValues: within a fifth of each positive reference and an
          // eighth of _f239f_, e.g. _f239f_ = 8 allows 7 to 9.
          if (_f22e7_ > 0 && Math.Abs(this._f230a_(N1, R_s, R_r, L_ms, L_ls, L_lr) - _f22e7_) > _f22e7_ / 5)
            return -3;
          if (Math.Abs(this._f230a_(N2, R_s, R_r, L_ms, L_ls, L_lr) - _f239f_) > _f239f_ / 8)
            return -3;
          if (T3 > 0 && Math.Abs(this._f230a_(N3, R_s, R_r, L_ms, L_ls, L_lr) - T3) > T3 / 5)
            return -3;
          if (i_ref > 0 && Math.Abs(this._f230b_(N2, R_s, R_r, L_ms, L_ls, L_lr) - i_ref) > i_ref / 5)
            return -3;
          if (cos_phi_ref > 0 && Math.Abs(this._f230c_(N2, R_s, R_r, L_ms, L_ls, L_lr) - cos_phi_ref) > cos_phi_ref / 5)
            return -3;
          //
          mode = 0;
          double x1, x2, x3, x4;
          // Zero-load simulation from mode 0 must succeed and reach rpm_ref; the one at load
          // _f239f_ must keep 80% of N2 and draw at least the zero-load current.
          int error = this._f233e_(_f22e5_, P, U_ref, freq,
            B_m, C_m, R_s, R_r, L_ms, L_ls, L_lr, 0, out x1, out x2, out x3, out x4);
          if (error != 0 || x1 < rpm_ref) return -3;
          double startCurrent = x2;
          error = this._f233e_(_f22e5_, P, U_ref, freq,
            B_m, C_m, R_s, R_r, L_ms, L_ls, L_lr, _f239f_, out x1, out x2, out x3, out x4);
          if (error != 0 || x1 < N2 * 0.8 || startCurrent > x2)
            return -3;
          //
          i_ref = x2;
          // On success the references are replaced by model values at N1 and N2, as in
          // getASIM3PhaseValues.
          _f22e7_ = this._f230a_(N1, R_s, R_r, L_ms, L_ls, L_lr);
          _f239f_ = this._f230a_(N2, R_s, R_r, L_ms, L_ls, L_lr);
          return 0;
        }
        catch
        {
          // -4 keeps exceptions apart from the -1 cancellation code.
          return -4;
        }
      }

      /// <summary>
      /// Delegate types for functions of one and of six doubles.
      /// </summary>
      public delegate double f1_delegate(double x);
      public delegate double f_delegate(double x, double a, double b, double c, double d, double e);
    }

    /// <summary>
    /// Record of a named result: a string, an int result, R_s, R_r, L_ls, L_lr, L_ms, B_m, C_m, J,
    /// three flags and three further doubles; the constructor assigns each argument to one field in
    /// exactly that positional order.
    /// </summary>
    public class _c108_
    {
      public string _f237b_;
      public int result;
      public double _f2379_;
      public double R_s;
      public double R_r;
      public double L_ls;
      public double L_lr;
      public double L_ms;
      public double B_m;
      public double C_m;
      public double J;
      public bool _f22ea_;
      public bool _f22eb_;
      public bool _f22ec_;
      public double _f237a_;
      public double _f237c_;
      public double _f237d_;
      public _c108_(string _f237e_, int _f237f_, double _f2380_,
                double _f2381_, double _f2382_, double _f2383_, double _f2384_, double _f2385_,
                double _f2386_, double _f2387_, double _f2388_, bool _f2389_, bool _f238a_,
                bool _f238b_, double _f238c_, double _f238d_, double _f238e_)
      {
        _f237b_ = _f237e_;
        result = _f237f_;
        _f2379_ = _f2380_;
        R_s = _f2381_;
        R_r = _f2382_;
        L_ls = _f2383_;
        L_lr = _f2384_;
        L_ms = _f2385_;
        B_m = _f2386_;
        C_m = _f2387_;
        J = _f2388_;
        _f22ea_ = _f2389_;
        _f22eb_ = _f238a_;
        _f22ec_ = _f238b_;
        _f237a_ = _f238c_;
        _f237c_ = _f238d_;
        _f237d_ = _f238e_;
      }
    }

    /// <summary>
    /// Bundles a _c107_ instance, two int pointers usable only in unsafe code, a BackgroundWorker
    /// and two ints; _f82f_ starts at -1, the rest at their defaults.
    /// </summary>
    public class _c109_
    {
      public _c107_ _f2371_;
      public unsafe int* _f1579_;
      public unsafe int* terminate;
      public System.ComponentModel.BackgroundWorker _f2398_;
      public int _f2399_;
      public int _f82f_ = -1;
    }

    /// <summary>
    /// Like _c108_ but with two flags and two extra doubles; its constructor takes L_ms before L_ls
    /// and L_lr, and J before B_m and C_m, so positional arguments must follow this order rather
    /// than _c108_'s.
    /// </summary>
    public class _c10a_
    {
      public string _f237b_;
      public int result;
      public double _f2379_;
      public double R_s;
      public double R_r;
      public double L_ms;
      public double L_ls;
      public double L_lr;
      public double J;
      public double B_m;
      public double C_m;
      public bool _f22ea_;
      public bool _f22eb_;
      public double _f237a_;
      public double _f237c_;
      public _c10a_(string _f237e_, int _f237f_, double _f2380_,
                double _f2381_, double _f2382_, double _f2385_, double _f2383_, double _f2384_,
                double _f2388_, double _f2386_, double _f2387_, bool _f2389_, bool _f238a_,
                double _f238c_, double _f238d_)
      {
        _f237b_ = _f237e_;
        result = _f237f_;
        _f2379_ = _f2380_;
        R_s = _f2381_;
        R_r = _f2382_;
        L_ms = _f2385_;
        L_ls = _f2383_;
        L_lr = _f2384_;
        J = _f2388_;
        B_m = _f2386_;
        C_m = _f2387_;
        _f22ea_ = _f2389_;
        _f22eb_ = _f238a_;
        _f237a_ = _f238c_;
        _f237c_ = _f238d_;
      }
    }

    public partial class _c10b_
    {
      //Parameters
      private Object DrawLoc = null;
      /// <summary>
      /// Native handle passed to simCapacitorMotor on every call.
      /// </summary>
      public int handle;
      private double _f22e4_;
      private int _f22e5_;
      private double P_out_ref;
      public double rpm_ref;
      private double cos_phi_ref;
      private double U_ref;
      private double freq;
      public double i_ref;
      private double C_B;
      public int P;
      public double R_s;
      public double R_r;
      public double J;
      public double B_m;
      public double C_m;
      public bool _f22e6_;

      /// <summary>
      /// Native Cdecl export; results return through out parameters and the int status, which
      /// _f23a0_ retries while it is -10.
      /// </summary>
      [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
      private static extern int simCapacitorMotor(int handle, int _f233b_, double U_ref, double freq,
        double _f233c_, double P, double B_m, double C_m, double J,
        double _f239e_, double C_B, double R_s, double L_ls, double R_r, double L_lr, double L_ms,
        out double time, out double rpm, out double _f23b6_, out double _f23b7_, out double I_rms,
        out double S, out double cos_phi);

      public double N2;
      public double _f239f_;
      public double I2;
      public double _f22e8_;
      public double _f502_;
      public double _f38a_;
      public double _f22e9_;
      public bool _f22ea_;
      public bool _f22eb_;
      public int _f22ed_;
      public int _f12a6_;
      public int _f3b6_;
      public int _f3b7_;
      public int _f22ee_;
      public int _f22ef_;
      public int _f3b4_;
      public int _f3b5_;
      //Internal data
      private int mode;
      /// <summary>
      /// Set once a simulation settles above minRpm; from then on it disables the restart path.
      /// </summary>
      private bool _f233d_;
      /// <summary>
      /// _f2311_ carries the last load reached from one call to the next.
      /// </summary>
      private double _f2310_, _f2311_;
      public double _f23a3_, _f23a4_, _f23a5_;

      /// <summary>
      /// Same ramp-and-settle procedure as _f233e_, driving simCapacitorMotor; lms is divided by
      /// 100 and J multiplied by 10 before the call, and the 100000 cap is checked only inside the
      /// periodic settling checks. Returns 0, -1 or a nonzero native status and updates mode,
      /// _f2311_ and _f233d_.
      /// </summary>
      private int _f23a0_(int _f22e5_, double P, double U_ref, double freq,
        double bm, double cm, double rs, double rr, double lms, double lls, double llr, double _f233c_,
        out double rpm, out double _f2309_, out double cos_phi, out double S)
      {
        int result = 0;
        double minRpm = N2 * 0.9;
        lms /= 100;
        double rpmHigh = 0;
        double rpmLow = 0;
        _f2309_ = 0; S = 0; cos_phi = 0;
        double load = 0;
        bool fromZero = true;
        if (mode != 0) //Not first call after handle initialization
        {
          load = _f2311_;//Start at nominal U
          fromZero = false;
        }
        if (mode == 1) mode = 2;
        bool restart;
        do
        {
          restart = false;
          int it_cnt = 0;
          const int rarr_n = 34;
          double[] rpm_arr = new double[rarr_n];
          double[] low_arr = new double[rarr_n];
          double[] high_arr = new double[rarr_n];
          double[] current_arr = new double[rarr_n];
          double[] cos_phi_arr = new double[rarr_n];
          double prevCurrent = 0, prevCosPhi = 0, prevRpm = 0;
          int stableCnt = 0, callCnt = 0;
          double loadStep = _f233c_ / 100;
          do
          {
            int retry = 0;
            double time;
            do
            {
              result = simCapacitorMotor(handle, mode, U_ref, freq, load, P, bm, cm, J * 10, _f239e_, C_B, rs, lls, rr, llr, lms,
                  out time, out rpm, out rpmHigh, out rpmLow, out _f2309_, out S, out cos_phi);
              if (result != -10) break;
            } while (retry++ < 10);
            //
            mode = 1;
            it_cnt += 4;
            if ((callCnt++ % 4) == 0)
            {
              if (time >= 5)
              {
                if (!_f233d_)
                  if (rpm < 1 || (it_cnt > 100 && rpm < minRpm && load > 0))
                    if (!fromZero)
                    {
                      mode = 2;
                      load = 0;
                      it_cnt = 0;
                      stableCnt = 0;
                      fromZero = true;
                      // Restart path here calls RestoreSolution before looping back with zero
                      // load.
                      this.RestoreSolution(N2, 2, I2, _f22e8_, R_s + hi, R_r, L_ms, L_ls, L_lr);
                      restart = true;
                      break;
                    }
                //
                if (it_cnt > rpm_arr.Length)
                {
                  for (int i = 1; i < rpm_arr.Length; i++)
                  {
                    rpm_arr[i - 1] = rpm_arr[i];
                    low_arr[i - 1] = low_arr[i];
                    high_arr[i - 1] = high_arr[i];
                    current_arr[i - 1] = current_arr[i];
                    cos_phi_arr[i - 1] = cos_phi_arr[i];
                  }
                  rpm_arr[rpm_arr.Length - 1] = rpm;
                  low_arr[rpm_arr.Length - 1] = rpmLow;
                  high_arr[rpm_arr.Length - 1] = rpmHigh;
                  current_arr[current_arr.Length - 1] = _f2309_;
                  cos_phi_arr[cos_phi_arr.Length - 1] = cos_phi;
                }
                if (it_cnt > 100000)
                {
                  result = -1;
                  break;
                }
                //
                if (rpm > minRpm && load < _f233c_) //Low Nn
                {
                  _f2311_ = load;
                  load = load + loadStep;
                  if (load > _f233c_) load = _f233c_;
                  mode = 2;
                  stableCnt = 0;
                  it_cnt = 0;
                }
                else
                {
                  if (it_cnt > 100)
                  {
                    rpm = 0;
                    rpmLow = 0;
                    rpmHigh = 0;
                    rpm = 0; _f2309_ = 0; cos_phi = 0;
                    for (int i = 0; i < (rpm_arr.Length / 2); i++)
                    {
                      rpm += rpm_arr[i];
                      rpmLow += low_arr[i];
                      rpmHigh += high_arr[i];
                      _f2309_ += current_arr[i];
                      cos_phi += cos_phi_arr[i];
                    }
                    rpm /= (rpm_arr.Length / 2);
                    rpmLow /= (rpm_arr.Length / 2);
                    rpmHigh /= (rpm_arr.Length / 2);
                    _f2309_ /= (rpm_arr.Length / 2);
                    cos_phi /= (rpm_arr.Length / 2);
                    prevCurrent = _f2309_; prevCosPhi = cos_phi; prevRpm = rpm;
                    rpm = 0;
                    rpmLow = 0;
                    rpmHigh = 0;
                    rpm = 0; _f2309_ = 0; cos_phi = 0;
                    for (int i = rpm_arr.Length / 2; i < rpm_arr.Length; i++)
                    {
                      rpm += rpm_arr[i];
                      rpmLow += low_arr[i];
                      rpmHigh += high_arr[i];
                      _f2309_ += current_arr[i];
                      cos_phi += cos_phi_arr[i];
                    }
                    rpm /= (rpm_arr.Length / 2);
                    rpmLow /= (rpm_arr.Length / 2);
                    rpmHigh /= (rpm_arr.Length / 2);
                    _f2309_ /= (rpm_arr.Length / 2);
                    cos_phi /= (rpm_arr.Length / 2);
                    if (it_cnt > 100 && rpm < minRpm && prevRpm < minRpm && rpm <= prevRpm)
                    {
                      rpmLow = rpmHigh = 100000 - _f2311_ * 10;
                      return -1;//Machine cannot start
                    }
                  }
                  // Here rpm must lie within the averaged band itself, with no margin of 1.
                  if (it_cnt > 100 && rpm > minRpm //Evaluation stop criterion
                    && rpm >= rpmLow && rpm <= rpmHigh)
                  {
                    if ((stableCnt > 10 && Math.Abs(_f2309_ - prevCurrent) < 0.01 && Math.Abs(cos_phi - prevCosPhi) < 0.01
                      && Math.Abs(rpm - prevRpm) < 2) ||
                      (stableCnt > 10 && Math.Abs(_f2309_ - prevCurrent) < 0.01 && Math.Abs(cos_phi - prevCosPhi) < 0.01
                      && rpm > prevRpm))
                    {
                      break;
                    }
                    stableCnt++;
                  }
                }
              }
            }
          } while (result == 0 && (it_cnt < 100000 || (rpmLow < minRpm || rpmHigh - rpmLow > 10)));
        } while (restart);
        // Band midpoint is the reported rpm; above minRpm the load is kept in _f2311_ and _f233d_
        // set.
        rpm = (rpmLow + rpmHigh) / 2;
        if (rpm > minRpm)
        {
          _f2311_ = load;
          _f233d_ = true;
        }
        return result;
      }
    }
  }
}
