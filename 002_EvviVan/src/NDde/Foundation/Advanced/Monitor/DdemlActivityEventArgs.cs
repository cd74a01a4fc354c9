/*
 * Abstract base for DDEML monitor event data that stores the task handle given by each subclass.
 */
namespace NDde.Foundation.Advanced.Monitor
{
internal abstract class DdemlActivityEventArgs : DdemlEventArgs
{
	private System.IntPtr _TaskHandle = System.IntPtr.Zero;

	public DdemlActivityEventArgs(System.IntPtr taskHandle)
	{
	_TaskHandle = taskHandle;
	}

	public System.IntPtr TaskHandle
	{
	get{return _TaskHandle;}
	}			
}

}
