/*
 * Handles completion of a background worker that returns a _c8e_ result, adding its unused amount
 * (total minus used) to a per-domain counter in the shared _f12bd_ object. Each completion
 * decrements the outstanding-worker count _f12bc_. The dialog _f10d9_ is closed with OK once no
 * workers remain, or once every domain whose flag is set has a positive counter.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EvviVan
{
    public partial class _c86_ : System.Windows.Forms.Form
    {
        private void _f12c1_(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (_f12bd_ == null)
                return;
            
            // Locking _f12bd_ serialises overlapping completions, so the decrement and the
            // per-domain sums stay consistent.
            lock (_f12bd_)
            {
                _f12bd_._f12bc_--;
                
                // A cancelled worker only sets Cancel on the dialog; it does not close it here.
                if (e.Cancelled)
                {
                    if (_f10d9_ != null)
                        _f10d9_.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    if (_f10d9_ != null)
                    {
                        _c8e_ result = (_c8e_)e.Result;
                        
                        // Aggregate resource data
                        try
                        {
                            // Results with nonzero _f82f_, zero total, or used at or above total
                            // add nothing; for example total 10 and used 4 adds 6.
                            if (result != null && result._f82f_ == 0 && result.total > 0 && result.total > result.used)
                            {
                                int remaining = result.total - result.used;
                                
                                if (result.domain == "pneu")
                                {
                                    // A negative counter is reset to zero first, so the first
                                    // positive result replaces it rather than being reduced by it.
                                    if (_f12bd_._f12b4_ < 0)
                                        _f12bd_._f12b4_ = 0;
                                    _f12bd_._f12b4_ += remaining;
                                    // Each matching result overwrites the stored _f12be_, so the
                                    // last one received for a domain wins.
                                    _f12bd_._f12b8_ = result._f12be_;
                                }
                                if (result.domain == "hyd")
                                {
                                    if (_f12bd_._f12b5_ < 0)
                                        _f12bd_._f12b5_ = 0;
                                    _f12bd_._f12b5_ += remaining;
                                    _f12bd_._f12b9_ = result._f12be_;
                                }
                                if (result.domain == "et")
                                {
                                    if (_f12bd_._f12b6_ < 0)
                                        _f12bd_._f12b6_ = 0;
                                    _f12bd_._f12b6_ += remaining;
                                    _f12bd_._f12ba_ = result._f12be_;
                                }
                                if (result.domain == "auto")
                                {
                                    if (_f12bd_._f12b7_ < 0)
                                        _f12bd_._f12b7_ = 0;
                                    _f12bd_._f12b7_ += remaining;
                                    _f12bd_._f12bb_ = result._f12be_;
                                }
                            }
                        }
                        catch
                        { 
                        }
                        
                        // A false flag among _f12b0_ to _f12b3_ skips that domain's check. When
                        // _f12bc_ drops below 1, the dialog closes even if some flagged counters
                        // are still not positive.
                        if (_f12bd_._f12bc_ < 1 || ((_f12bd_._f12b0_ == false || _f12bd_._f12b4_ > 0) && (_f12bd_._f12b1_ == false || _f12bd_._f12b5_ > 0) && (_f12bd_._f12b2_ == false || _f12bd_._f12b6_ > 0) && (_f12bd_._f12b3_ == false || _f12bd_._f12b7_ > 0)))
                        {
                            _f10d9_.DialogResult = DialogResult.OK;
                            _f10d9_.Close();
                        }
                    }
                }
            }
        }
    }
}
