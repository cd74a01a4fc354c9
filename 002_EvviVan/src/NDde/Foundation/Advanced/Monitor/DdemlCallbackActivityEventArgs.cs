/*
 * Immutable event data that holds the raw values of one DDEML callback: two integers, uType and
 * uFmt, plus seven pointer-sized values, with the task handle kept by the base class. Each value
 * is set once in the constructor and exposed through a read-only property of the same name.
 */
using System;

namespace NDde.Foundation.Advanced.Monitor
{
internal sealed class DdemlCallbackActivityEventArgs : DdemlActivityEventArgs
{
    private int _uType;
    private int _uFmt;
    private IntPtr _hConv = IntPtr.Zero;
    private IntPtr _hsz1 = IntPtr.Zero;
    private IntPtr _hsz2 = IntPtr.Zero;
    private IntPtr _hData = IntPtr.Zero;
    private IntPtr _dwData1 = IntPtr.Zero;
    private IntPtr _dwData2 = IntPtr.Zero;
    private IntPtr _dwRet = IntPtr.Zero;

    /// <summary>
    /// taskHandle is passed to the base constructor. The other nine arguments are stored
    /// positionally, so callers must supply them in exactly this order.
    /// </summary>
    public DdemlCallbackActivityEventArgs(int uType, int uFmt, IntPtr hConv, IntPtr hsz1, IntPtr hsz2, IntPtr hData, IntPtr dwData1, IntPtr dwData2, IntPtr dwRet, IntPtr taskHandle) : base(taskHandle)
    {
	_uType = uType;
	_uFmt = uFmt;
	_hConv = hConv;
	_hsz1 = hsz1;
	_hsz2 = hsz2;
	_hData = hData;
	_dwData1 = dwData1;
	_dwData2 = dwData2;
	_dwRet = dwRet;
    }

    public int uType
    {
	get{ return _uType; }
    }

    public int uFmt
    { 
	get{return _uFmt;}
    }

    public IntPtr hConv
    {
	get{return _hConv;}
    }

    public IntPtr hsz1
    {
	get{return _hsz1;}
    }

    public IntPtr hsz2
    {
	get{return _hsz2;}
    }

    public IntPtr hData
    {
	get{return _hData;}
    }

    public IntPtr dwData1
    {
	get{return _dwData1;}
    }

    public IntPtr dwData2
    {
	get{return _dwData2;}
    }

    public IntPtr dwRet
    {
	get{return _dwRet;}
    }
}

}
