/*
 * Stores the requested time in _f338b_ under a lock on the worker _f3390_. If that worker is busy,
 * it only marks an update pending through _f338e_; otherwise it starts one immediately through
 * _f345a_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using EasyPort;

namespace GalriVia
{
    public partial class _c1d4_
    {
        public partial class _c1da_ : IEnumerable, IDisposable
        {
            public void RequestUpdate( double time )
            {
                lock( _f3390_ )
                {
                    _f338b_ = time;
                    if( _f3390_.IsBusy )
                        _f338e_ = true;
                    else
                        _f345a_();
                }
            }
        }
    }

}
