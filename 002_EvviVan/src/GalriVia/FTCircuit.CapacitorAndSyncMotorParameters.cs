/*
 * Computes capacitor-motor and synchronous-motor parameter sets and memoizes each result under a
 * string key in a shared static cache. getCapacitorMotorParams and getSyncMotorParams check that
 * cache under a lock. On a miss, they either start a lazily created BackgroundWorker and return
 * -10 at once, or compute in place and cache the result unless the cancel flag was raised. The
 * ...BG methods run several differently configured candidates on parallel threads that share a
 * pinned cancel flag and a stack-allocated terminate flag. They join every thread, then take the
 * first candidate, in a fixed order, whose data object left _f82f_ at zero.
 */
using System.IO;
using System.Threading;
using System.ComponentModel;

namespace GalriVia
{
    public partial class FTCircuit
    {
        /// <summary>
        /// Returns the cached result for _f2377_ if present. Otherwise it either queues background
        /// work (_f2397_ true, returns -10) or runs getCapacitorMotorParamsBG on the calling thread
        /// and caches the outcome. Any exception also yields -10 with zeroed outputs.
        /// </summary>
        public static int getCapacitorMotorParams(string _f2377_, ref int _f1579_, ref double timeout_, double _f238f_, double _f2390_, double _f2391_, double _f2392_, double _f2393_, double _f2394_, double _f239d_,
            out double _f2379_, out double R_s, out double R_r, out double L_ms, out double L_ls, out double L_lr, out double J, out double B_m, out double C_m, out bool _f22ea_, out bool _f22eb_, out double _f237a_, out double _f237c_, bool _f2397_, BackgroundWorker _f2398_)
        {
            // Outputs are zeroed first so the -10 paths hand back zeros instead of whatever the
            // cache or solver would have written.
            _f2379_ = R_s = R_r = L_ms = L_ls = L_lr = J = B_m = C_m = 0;
            _f22ea_ = _f22eb_ = false;
            _f237a_ = _f237c_ = 0;
            try
            {
                lock (CapacitorMotorCache)
                {
                    // Only the key is looked up; the numeric arguments are not part of it, so a
                    // later call with the same key but different numbers gets the first stored
                    // entry back, in either mode.
                    if (CapacitorMotorCache.ContainsKey(_f2377_))
                    {
                        _c10a_ entry = CapacitorMotorCache[_f2377_];
                        _f2379_ = entry._f2379_;
                        R_s = entry.R_s;
                        R_r = entry.R_r;
                        L_ms = entry.L_ms;
                        L_ls = entry.L_ls;
                        L_lr = entry.L_lr;
                        J = entry.J;
                        B_m = entry.B_m;
                        C_m = entry.C_m;
                        _f22ea_ = entry._f22ea_;
                        _f22eb_ = entry._f22eb_;
                        _f237a_ = entry._f237a_;
                        _f237c_ = entry._f237c_;
                        return entry.result;
                    }

                    // The worker is created once, inside the lock, so concurrent callers cannot
                    // both create and wire one.
                    if (_f239b_ == null)
                    {
                        _f239b_ = new BackgroundWorker();
                        _f239b_.DoWork += new DoWorkEventHandler(CapacitorMotorWorker_DoWork);
                    }
                    // If the worker is already busy, this request starts nothing and the call
                    // still returns -10. The array order is the contract with
                    // CapacitorMotorWorker_DoWork.
                    if (_f2397_ && !_f239b_.IsBusy)
                        _f239b_.RunWorkerAsync(new object[] { _f2377_, _f238f_, _f2390_, _f2391_, _f2392_, _f2393_, _f2394_, _f239d_ }); 
                }
                // The synchronous computation runs outside the lock, so other callers can still
                // read and fill the cache while it runs.
                if (!_f2397_)
                {
                    int result = getCapacitorMotorParamsBG(ref _f1579_, ref timeout_, _f238f_, _f2390_, _f2391_, _f2392_, _f2393_, _f2394_, _f239d_,
                        out _f2379_, out R_s, out R_r, out L_ms, out L_ls, out L_lr, out J, out B_m, out C_m, out _f22ea_, out _f22eb_, out _f237a_, out _f237c_, ThreadPriority.Normal, _f2398_);
                    // A cancelled run (flag nonzero, BG result -1) is returned but never cached,
                    // so a retry recomputes.
                    if (_f1579_ == 0)
                    {
                        _c10a_ entry = new _c10a_(_f2377_, result, _f2379_, R_s, R_r, L_ms, L_ls, L_lr, J, B_m, C_m, _f22ea_, _f22eb_, _f237a_, _f237c_);
                        lock (CapacitorMotorCache)
                        {
                            // The key is checked again because another thread, such as the
                            // background worker, may have stored it during the unlocked
                            // computation; the first stored entry is kept.
                            if (!CapacitorMotorCache.ContainsKey(_f2377_))
                                CapacitorMotorCache.Add(_f2377_, entry);
                        }
                    }
                    
                    return result;
                }
            }
            catch { }
            
            // Reached on a background-mode miss and after any exception.
            return -10;
            
        }
        /// <summary>
        /// Runs three candidate configurations in parallel and copies out the first acceptable one
        /// in the order res1, resExt, res2. Returns -1 if the cancel flag is set after the joins,
        /// otherwise the chosen candidate's _f82f_ count.
        /// </summary>
        public unsafe static int getCapacitorMotorParamsBG(ref int _f1579_, ref double timeout_, double P_out_ref, double _f2390_, double _f2391_, double _f2392_, double _f2393_, double _f2394_, double _f239d_,
            out double _f2379_, out double R_s, out double R_r, out double L_ms, out double L_ls, out double L_lr, out double J, out double B_m, out double C_m, out bool _f22ea_, out bool _f22eb_, out double _f237a_, out double _f237c_, ThreadPriority _f1bf9_, BackgroundWorker _f2398_)
        {
            // Shared by all three threads through a pointer. It lives on this stack frame, so it
            // is valid only until the threads are joined below.
            int terminate = 0;
            // Pins the caller's cancel flag so its address can be handed to the worker threads;
            // every thread is joined inside this block.
            fixed (int* pCancel = &_f1579_)
            {
                // The three candidates differ only in two arguments. res1 keeps _f2394_ with flag
                // false, resExt replaces _f2394_ with -1 and sets the flag true, and res2 uses -1
                // with flag false.
                _c10b_ res1 = new _c10b_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, P_out_ref, _f2390_, _f2391_, _f2392_, _f2393_, _f2394_, _f239d_, false);
                _c10b_ resExt = new _c10b_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, P_out_ref, _f2390_, _f2391_, _f2392_, _f2393_, -1    , _f239d_, true);
                _c10b_ res2 = new _c10b_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, P_out_ref, _f2390_, _f2391_, _f2392_, _f2393_, -1    , _f239d_, false);
                // These first copies come from the freshly constructed res1 and are all
                // overwritten from the selected candidate after the joins.
                _f2379_ = res1.P;
                R_s     = res1.R_s;
                R_r     = res1.R_r;
                L_ls    = res1.L_ls;
                L_lr    = res1.L_lr;
                // L_ms is reported as the candidate's value divided by 100, here and again below,
                // e.g. 250 becomes 2.5.
                L_ms    = res1.L_ms / 100;
                J       = res1.J;
                B_m     = res1.B_m;
                C_m     = res1.C_m;
                _c10c_ data1 = new _c10c_();
                data1.cm = res1;
                data1._f1579_ = pCancel;
                data1.terminate = &terminate;
                // _f2399_ is 3, 2, 1 for res1, resExt, res2, descending in the same order in which
                // the results are considered below.
                data1._f2399_ = 3;
                data1._f2398_ = _f2398_;
                _c10c_ dataExt = new _c10c_();
                dataExt.cm = resExt;
                dataExt._f1579_ = pCancel;
                dataExt.terminate = &terminate;
                dataExt._f2399_ = 2;
                dataExt._f2398_ = _f2398_;
                _c10c_ data2 = new _c10c_();
                data2.cm = res2;
                data2._f1579_ = pCancel;
                data2.terminate = &terminate;
                data2._f2399_ = 1;
                data2._f2398_ = _f2398_;
                Thread thread1 = new Thread(new ParameterizedThreadStart(test));
                thread1.Priority = _f1bf9_;
                Thread thread2 = new Thread(new ParameterizedThreadStart(test));
                thread2.Priority = _f1bf9_;
                Thread thread3 = new Thread(new ParameterizedThreadStart(test));
                thread3.Priority = _f1bf9_;
                thread1.Start(data1);
                thread2.Start(dataExt);
                thread3.Start(data2);
                // All joins must finish before the fixed block and this frame end, because the
                // threads hold pointers to pCancel and terminate.
                thread1.Join();
                thread2.Join();
                thread3.Join();
                // Selection trace: if data1._f82f_ is 0, res1 wins and 0 is returned. If it is 4
                // and dataExt's is 0, resExt wins with 0. If all three are nonzero, res2 is used
                // and its count is returned.
                _c10b_ best = res1;
                int iter = data1._f82f_;
                double error = best._f22e9_;
                // _f22ea_ always comes from res1. _f22eb_ starts from res1 but is forced true once
                // res1 is rejected, and stays true if res2 is chosen.
                _f22ea_ = best._f22ea_;
                _f22eb_ = best._f22eb_;
                if (iter != 0)
                {
                    _f22eb_ = true;
                    best = resExt;
                    iter = dataExt._f82f_;
                    error = best._f22e9_;
                }
                if (iter != 0)
                {
                    best = res2;
                    iter = data2._f82f_;
                    error = best._f22e9_;
                }
                _f2379_ = best.P;
                R_s = best.R_s;
                R_r = best.R_r;
                L_ls = best.L_ls;
                L_lr = best.L_lr;
                L_ms = best.L_ms / 100;
                B_m = best.B_m;
                C_m = best.C_m;
                J = best.J;
                _f237a_ = best.rpm_ref;
                _f237c_ = best.i_ref;
                // Called on every candidate only after their values have been copied into the
                // outputs, so this must stay after the copies.
                res1._f2314_(0,0,0,0,0,0,0,0,0);
                resExt._f2314_(0,0,0,0,0,0,0,0,0);
                res2._f2314_(0,0,0,0,0,0,0,0,0);
                // A nonzero cancel flag overrides any count with -1, which keeps the result out of
                // the cache.
                if (_f1579_ != 0) return -1;
                return iter;
            }
        }
        
        /// <summary>
        /// Background handler for getSyncMotorParams. It computes at BelowNormal priority with no
        /// progress worker and caches the result unless its own cancel flag is nonzero. Any
        /// exception leaves e.Result null and nothing cached.
        /// </summary>
        private static void SyncMotorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Indices and casts must match the 11-element array built in getSyncMotorParams;
                // index 1 is an int, the rest after the key are doubles.
                object[] args = (object[])e.Argument;
                string _f2377_ = (string)args[0];
                int _f2378_ = (int)args[1];
                double _f238f_ = (double)args[2];
                double _f2390_ = (double)args[3];
                double _f2391_ = (double)args[4];
                double _f23bc_ = (double)args[5];
                double _f23bd_ = (double)args[6];
                double _f2393_ = (double)args[7];
                double _f23be_ = (double)args[8];
                double _f23bf_ = (double)args[9];
                double _f23c0_ = (double)args[10];
                
                // The caller's cancel flag and timeout are not used here; this run has its own
                // flag starting at 0 and a fixed timeout of 100.
                int cancel = 0;
                double timeout = 100;
                // The current directory is process-wide, so other threads see
                // SharedResources._f2592_ as current until it is restored below.
                string previousDir = System.IO.Directory.GetCurrentDirectory();
                System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);
                    int iters = getSyncMotorParamsBG(ref cancel, ref timeout, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, _f23bd_, _f2393_, _f23be_, _f23bf_, _f23c0_, out double _f2379_,
                        out double R_s, out double L_ls, out double R_fd, out double L_lfd, out double R_kd, out double L_lkd, out double R_kq1, out double L_lkq1, out double R_kq2, out double L_lkq2, out double L_mq, out double L_md, out double B_m, out double C_m, out double J,
                        out bool _f22ea_, out bool _f22eb_, out bool _f23b3_, out double _f237a_, out double _f237c_, out double _f23e2_, ThreadPriority.BelowNormal, null);
                System.IO.Directory.SetCurrentDirectory(previousDir);
                // The entry is stored under its own _f237b_ property rather than the local key,
                // and an existing entry is never replaced.
                if (cancel == 0)
                {
                    _c10e_ entry = new _c10e_(_f2377_, iters, _f2379_, R_s, L_ls, R_fd, L_lfd, R_kd, L_lkd, R_kq1, L_lkq1, R_kq2, L_lkq2, L_mq, L_md, B_m, C_m, J, _f22ea_, _f22eb_, _f23b3_, _f237a_, _f237c_, _f23e2_);
                    lock (SyncMotorCache)
                    {
                        if (!SyncMotorCache.ContainsKey(entry._f237b_))
                            SyncMotorCache.Add(entry._f237b_, entry);
                    }
                }
            }
            catch { e.Result = null; }
        }

        /// <summary>
        /// Same cache-then-compute flow as getCapacitorMotorParams, for the synchronous-motor
        /// parameter set. It returns the cached or computed count, -1 when the synchronous run was
        /// cancelled, and -10 on a background-mode miss or an exception.
        /// </summary>
        public static int getSyncMotorParams(string _f2377_, ref int _f1579_, ref double timeout_, int _f2378_, double _f238f_, double _f2390_, double _f2391_, double _f23bc_, double _f23bd_, double _f2393_, double _f23be_, double _f23bf_, double _f23c0_,
            out double _f2379_, out double R_s, out double L_ls, out double R_fd, out double L_lfd, out double R_kd, out double L_lkd, out double R_kq1, out double L_lkq1, out double R_kq2, out double L_lkq2, out double L_mq, out double L_md, out double B_m, out double C_m, out double J,
            out bool _f22ea_, out bool _f22eb_, out bool _f23b3_, out double _f237a_, out double _f237c_, out double _f23e2_, bool _f2397_, BackgroundWorker _f2398_)
        {
            // All outputs start at zero so the -10 paths return defined values.
            _f2379_ = R_s = L_ls = R_fd = L_lfd = R_kd = L_lkd = R_kq1 = L_lkq1 = R_kq2 = L_lkq2 = L_mq = L_md = B_m = C_m = J = 0;
            _f22ea_ = _f22eb_ = _f23b3_ = false;
            _f237a_ = _f237c_ = _f23e2_ = 0;
            try
            {
                lock (SyncMotorCache)
                {
                    if (SyncMotorCache.ContainsKey(_f2377_))
                    {
                        _c10e_ entry = SyncMotorCache[_f2377_];
                        _f2379_ = entry._f2379_;
                        R_s = entry.R_s;
                        L_ls = entry.L_ls;
                        R_fd = entry.R_fd;
                        L_lfd = entry.L_lfd;
                        R_kd = entry.R_kd;
                        L_lkd = entry.L_lkd;
                        R_kq1 = entry.R_kq1;
                        L_lkq1 = entry.L_lkq1;
                        R_kq2 = entry.R_kq2;
                        L_lkq2 = entry.L_lkq2;
                        L_mq = entry.L_mq;
                        L_md = entry.L_md;
                        B_m = entry.B_m;
                        C_m = entry.C_m;
                        J = entry.J;
                        _f22ea_ = entry._f22ea_;
                        _f22eb_ = entry._f22eb_;
                        _f23b3_ = entry._f23b3_;
                        _f237a_ = entry._f237a_;
                        _f237c_ = entry._f237c_;
                        _f23e2_ = entry._f23e2_;
                        return entry.result;
                    }

                    // The worker is created lazily under the cache lock and wired to
                    // SyncMotorWorker_DoWork exactly once.
                    if (_f23e0_ == null)
                    {
                        _f23e0_ = new BackgroundWorker();
                        _f23e0_.DoWork += new DoWorkEventHandler(SyncMotorWorker_DoWork);
                    }

                    // A busy worker causes this request to be dropped rather than queued; the
                    // array layout must match SyncMotorWorker_DoWork.
                    if (_f2397_ && !_f23e0_.IsBusy)
                        _f23e0_.RunWorkerAsync(new object[] { _f2377_, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, _f23bd_, _f2393_, _f23be_, _f23bf_, _f23c0_ });
                }
                // Synchronous path, run outside the lock at Normal priority with the caller's
                // cancel flag and timeout.
                if (!_f2397_) {
                    int result = getSyncMotorParamsBG(ref _f1579_, ref timeout_, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, _f23bd_, _f2393_, _f23be_, _f23bf_, _f23c0_,
                        out _f2379_, out R_s, out L_ls, out R_fd, out L_lfd, out R_kd, out L_lkd, out R_kq1, out L_lkq1, out R_kq2, out L_lkq2, out L_mq, out L_md, out B_m, out C_m, out J, out _f22ea_, out _f22eb_, out _f23b3_,
                        out _f237a_, out _f237c_, out _f23e2_, ThreadPriority.Normal, _f2398_);
                    if (_f1579_ == 0)
                    {
                        _c10e_ entry = new _c10e_(_f2377_, result, _f2379_, R_s, L_ls, R_fd, L_lfd, R_kd, L_lkd, R_kq1, L_lkq1, R_kq2, L_lkq2, L_mq, L_md, B_m, C_m, J, _f22ea_, _f22eb_, _f23b3_, _f237a_, _f237c_, _f23e2_);
                        lock (SyncMotorCache)
                        {
                            // Re-checked because the background worker may have stored this key
                            // while the unlocked computation ran.
                            if (!SyncMotorCache.ContainsKey(_f2377_))
                                SyncMotorCache.Add(_f2377_, entry);
                        }
                    }
                    return result;
                }
            }
            catch { }
            return -10;

        }

        /// <summary>
        /// Runs six candidate configurations in parallel, then copies out the first with a zero
        /// _f82f_ in the order sm1, sm3, esm1, esm2, sm2, sm4, falling back to sm4 if none
        /// qualifies. Returns -1 if cancelled, otherwise the chosen count.
        /// </summary>
        public unsafe static int getSyncMotorParamsBG(ref int _f1579_, ref double timeout_, int _f2378_, double _f238f_, double _f2390_, double _f2391_, double _f23bc_, double _f23bd_, double _f2393_, double _f23be_, double _f23bf_, double _f23c0_, 
            out double _f2379_, out double R_s, out double L_ls, out double R_fd, out double L_lfd, out double R_kd, out double L_lkd, out double R_kq1, out double L_lkq1, out double R_kq2, out double L_lkq2, out double L_mq, out double L_md, out double B_m, out double C_m, out double J, 
            out bool _f22ea_, out bool _f22eb_, out bool _f23b3_, out double _f237a_, out double _f237c_, out double _f23e2_, ThreadPriority _f1bf9_, BackgroundWorker _f2398_)
        {
            int terminate = 0;
            fixed (int* pCancel = &_f1579_)
            {
                // Candidates vary on three axes: _f23bd_ kept or replaced by -1, _f23bf_ kept or
                // divided by 0.75 with _f23c0_ forced to 0.5, and the last flag.
                _c10d_ sm1 = new _c10d_(null, 0, 0, 0, 0, 0, 0, 0, 0, 0, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, _f23bd_, _f2393_, _f23be_, _f23bf_, _f23c0_, false);
                _c10d_ esm1 = new _c10d_(null, 0, 0, 0, 0, 0, 0, 0, 0, 0, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, -1, _f2393_, _f23be_, _f23bf_, _f23c0_, true);
                _c10d_ sm2 = new _c10d_(null, 0, 0, 0, 0, 0, 0, 0, 0, 0, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, -1, _f2393_, _f23be_, _f23bf_, _f23c0_, false);
                // Dividing by 0.75 raises the value by a third, e.g. _f23bf_ = 3 becomes 4.
                _c10d_ sm3 = new _c10d_(null, 0, 0, 0, 0, 0, 0, 0, 0, 0, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, _f23bd_, _f2393_, _f23be_, _f23bf_ / 0.75, 0.5, false);
                _c10d_ esm2 = new _c10d_(null, 0, 0, 0, 0, 0, 0, 0, 0, 0, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, -1, _f2393_, _f23be_, _f23bf_ / 0.75, 0.5, true);
                _c10d_ sm4 = new _c10d_(null, 0, 0, 0, 0, 0, 0, 0, 0, 0, _f2378_, _f238f_, _f2390_, _f2391_, _f23bc_, -1, _f2393_, _f23be_, _f23bf_ / 0.75, 0.5, false);
                // Provisional copies from the newly constructed sm1; they are replaced from the
                // selected candidate after the joins.
                _f2379_ = sm1.P;
                R_s     = sm1.R_s;
                L_ls    = sm1.L_ls;
                R_fd    = sm1.R_fd;
                L_lfd   = sm1.L_lfd;
                R_kd    = sm1.R_kd;
                L_lkd   = sm1.L_lkd;
                R_kq1   = sm1.R_kq1;
                L_lkq1  = sm1.L_lkq1;
                R_kq2   = sm1.R_kq2;
                L_lkq2  = sm1.L_lkq2;
                L_mq    = sm1.L_mq;
                L_md    = sm1.L_md;
                B_m     = sm1.B_m;
                C_m     = sm1.C_m;
                J       = sm1.J;
                _c10f_ data3 = new _c10f_();
                data3._f23ef_ = sm1;
                data3._f1579_ = pCancel;
                data3.terminate = &terminate;
                // _f2399_ runs 6 down to 1 across sm1, sm3, esm1, esm2, sm2, sm4, matching the
                // selection order below.
                data3._f2399_ = 6;
                data3._f2398_ = _f2398_;
                _c10f_ data3e = new _c10f_();
                data3e._f23ef_ = sm3;
                data3e._f1579_ = pCancel;
                data3e.terminate = &terminate;
                data3e._f2399_ = 5;
                data3e._f2398_ = _f2398_;
                _c10f_ data3f = new _c10f_();
                data3f._f23ef_ = esm1;
                data3f._f1579_ = pCancel;
                data3f.terminate = &terminate;
                data3f._f2399_ = 4;
                data3f._f2398_ = _f2398_;
                _c10f_ data3g = new _c10f_();
                data3g._f23ef_ = esm2;
                data3g._f1579_ = pCancel;
                data3g.terminate = &terminate;
                data3g._f2399_ = 3;
                data3g._f2398_ = _f2398_;
                _c10f_ data3h = new _c10f_();
                data3h._f23ef_ = sm2;
                data3h._f1579_ = pCancel;
                data3h.terminate = &terminate;
                data3h._f2399_ = 2;
                data3h._f2398_ = _f2398_;
                _c10f_ data3i = new _c10f_();
                data3i._f23ef_ = sm4;
                data3i._f1579_ = pCancel;
                data3i.terminate = &terminate;
                data3i._f2399_ = 1;
                data3i._f2398_ = _f2398_;
                Thread test_syncA = new Thread(new ParameterizedThreadStart(test_sync));
                test_syncA.Priority = _f1bf9_;
                Thread test_sync2 = new Thread(new ParameterizedThreadStart(test_sync));
                test_sync2.Priority = _f1bf9_;
                Thread test_sync3 = new Thread(new ParameterizedThreadStart(test_sync));
                test_sync3.Priority = _f1bf9_;
                Thread test_sync4 = new Thread(new ParameterizedThreadStart(test_sync));
                test_sync4.Priority = _f1bf9_;
                Thread test_sync5 = new Thread(new ParameterizedThreadStart(test_sync));
                test_sync5.Priority = _f1bf9_;
                Thread test_sync6 = new Thread(new ParameterizedThreadStart(test_sync));
                test_sync6.Priority = _f1bf9_;
                test_syncA.Start(data3);
                test_sync2.Start(data3f);
                test_sync3.Start(data3h);
                test_sync4.Start(data3e);
                test_sync5.Start(data3g);
                test_sync6.Start(data3i);
                // Every thread holds pointers to pCancel and terminate, so all six must be joined
                // before leaving the fixed block.
                test_syncA.Join();
                test_sync2.Join();
                test_sync3.Join();
                test_sync4.Join();
                test_sync5.Join();
                test_sync6.Join();
                _c10d_ best = sm1;
                int iter = data3._f82f_;
                // _f22ea_ always comes from sm1. After sm1 is rejected, _f22eb_ marks candidates
                // built with _f23bd_ = -1 and _f23b3_ marks those built with the 0.75/0.5 variant.
                _f22ea_ = best._f22ea_;
                _f22eb_ = best._f22eb_;
                _f23b3_ = best._f23b3_;
                // Trace: if sm1's count is 2 and sm3's is 0, sm3 is chosen with _f22eb_ false and
                // _f23b3_ true, and 0 is returned.
                if (iter != 0) { _f22eb_ = false; _f23b3_ = true; best = sm3; iter = data3e._f82f_; }
                if (iter != 0) { _f22eb_ = true; _f23b3_ = false; best = esm1; iter = data3f._f82f_; }
                if (iter != 0) { _f22eb_ = true; _f23b3_ = true; best = esm2; iter = data3g._f82f_; }
                if (iter != 0) { _f22eb_ = true; _f23b3_ = false; best = sm2; iter = data3h._f82f_; }
                if (iter != 0) { _f22eb_ = true; _f23b3_ = true; best = sm4; iter = data3i._f82f_; }
                _f2379_ = best.P;
                R_s = best.R_s;
                L_ls = best.L_ls;
                R_fd = best.R_fd;
                L_lfd = best.L_lfd;
                R_kd = best.R_kd;
                L_lkd = best.L_lkd;
                R_kq1 = best.R_kq1;
                L_lkq1 = best.L_lkq1;
                R_kq2 = best.R_kq2;
                L_lkq2 = best.L_lkq2;
                L_mq = best.L_mq;
                L_md = best.L_md;
                B_m = best.B_m;
                C_m = best.C_m;
                J = best.J;
                _f237a_ = best.rpm_ref;
                _f237c_ = best.i_a_ref;
                _f23e2_ = best._f23b1_;
                // Called on each candidate only after the outputs have been copied from the chosen
                // one.
                sm1._f2316_();
                esm1._f2316_();
                sm2._f2316_();
                sm3._f2316_();
                esm2._f2316_();
                sm4._f2316_();
                // Cancellation overrides the count with -1, so the caller does not cache this
                // result.
                if (_f1579_ != 0) return -1;
                return iter;
            }
            
            
        }
    }
}
