/*
 * Immutable event data describing a DDEML conversation on a service and topic between a client
 * handle and a server handle, with IsEstablished reporting the established flag.
 */
namespace NDde.Foundation.Advanced.Monitor
{
internal sealed class DdemlConversationActivityEventArgs : DdemlActivityEventArgs
{
	private bool _Established;
	private string _Service = "";
	private string _Topic = "";
	private System.IntPtr _ClientHandle = System.IntPtr.Zero;
	private System.IntPtr _ServerHandle = System.IntPtr.Zero;

	/// <summary>
	/// Values are stored as passed, so a null service or topic replaces the empty-string default
	/// and the property returns null.
	/// </summary>
	public DdemlConversationActivityEventArgs(string service, string topic, bool established, System.IntPtr clientHandle, System.IntPtr serverHandle, System.IntPtr taskHandle) : base(taskHandle)
	{
	_Service = service;
	_Topic = topic;
	_Established = established;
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

	public bool IsEstablished
	{
	get{return _Established;}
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
