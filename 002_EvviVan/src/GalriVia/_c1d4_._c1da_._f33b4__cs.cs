/*
 * Reacts to input from an EasyPort device: when a device in parameter_easyport_inputs has
 * _com_port equal to id, it estimates the current simulation time and requests an update if
 * _f3450_ reports one is needed.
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
            public bool HandleEasyPortInput( long id )
            {
                try
                {
                    double previous_time = _f203b_;

                    DateTime end_time = DateTime.Now;
                    TimeSpan elapsed = end_time.Subtract( _f3388_ );
                    // Elapsed wall time since _f3388_ is added to the last time _f203b_: 2.0 s
                    // plus 1500 ms gives 3.5.
                    double time = previous_time + elapsed.TotalMilliseconds / 1000;

                    foreach( EasyPort.EPInterface.EasyPortDevice device in parameter_easyport_inputs.Values )
                        if( device._com_port == id )
                        {
                            if( _f3450_( id, null ) )
                                RequestUpdate( time );
                            // True means a device matched, even if no update was requested; false
                            // means no match or an exception.
                            return true;
                        }
                }
                catch
                {
                }
                return false;
            }
        }
    }

}
