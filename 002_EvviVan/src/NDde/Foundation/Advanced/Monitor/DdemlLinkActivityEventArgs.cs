/*
 * Immutable event data describing a DDEML link on a service, topic and item. It records the link's
 * format number, three flags and the client and server handles, and the task handle is kept by the
 * base class.
 */
namespace NDde.Foundation.Advanced.Monitor
{
internal sealed class DdemlLinkActivityEventArgs : DdemlActivityEventArgs
{
    private int _Format;
    private bool _Hot;
    private bool _Established;
    private bool _ServerInitiated;
    private string _Service = "";
    private string _Topic = "";
    private string _Item = "";
    private System.IntPtr _ClientHandle = System.IntPtr.Zero;
    private System.IntPtr _ServerHandle = System.IntPtr.Zero;

    /// <summary>
    /// All nine values are stored unchanged. IsHot, IsEstablished and IsServerInitiated return the
    /// hot, established and serverInitiated arguments respectively, so swapping those boolean
    /// arguments silently swaps the flags.
    /// </summary>
    public DdemlLinkActivityEventArgs(string service, string topic, string item, int format, bool hot, bool established, bool serverInitiated, System.IntPtr clientHandle, System.IntPtr serverHandle, System.IntPtr taskHandle) : base(taskHandle)
    {
	_Service = service;
	_Topic = topic;
	_Item = item;
	_Format = format;
	_Hot = hot;
	_Established = established;
	_ServerInitiated = serverInitiated;
	_ClientHandle = clientHandle;
	_ServerHandle = serverHandle;
    }

    public string Service
    {
	get{return _Service;}
    }

    public string Topic
    {
	get{return _Topic;}
    }

    public string Item
    {
	get{return _Item;}
    }

    public int Format
    {
	get{return _Format;}
    }

    public bool IsHot
    {
	get{return _Hot;}
    }

    public bool IsEstablished
    {
	get{return _Established;}
    }

    public bool IsServerInitiated
    {
	get{return _ServerInitiated;}
    }

    public System.IntPtr ClientHandle
    {
	get{return _ClientHandle;}
    }

    public System.IntPtr ServerHandle
    {
	get{return _ServerHandle;}
    }			
}
}
