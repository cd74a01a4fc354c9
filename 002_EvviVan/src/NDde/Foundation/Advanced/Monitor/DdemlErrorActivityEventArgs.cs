/*
 * Event data that holds one integer DDEML error code together with the base task handle.
 */
namespace NDde.Foundation.Advanced.Monitor
{
internal sealed class DdemlErrorActivityEventArgs : DdemlActivityEventArgs
{
	private int _Code;

	public DdemlErrorActivityEventArgs(int code, System.IntPtr taskHandle) : base(taskHandle)
	{
	_Code = code;
	}

	public int Code
	{
	get{return _Code;}
	}			
}

}
