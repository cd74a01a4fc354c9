/*
 * Event data for a DDEML string activity: the string value and its DdemlStringActivityType action.
 * The Create default is always overwritten by the constructor.
 */
namespace NDde.Foundation.Advanced.Monitor
{
internal sealed class DdemlStringActivityEventArgs : DdemlActivityEventArgs
{
	private string _Value = "";
	private DdemlStringActivityType _Action = DdemlStringActivityType.Create;

	public DdemlStringActivityEventArgs(string value, DdemlStringActivityType action, System.IntPtr taskHandle) : base(taskHandle)
	{
	_Value = value;
	_Action = action;
	}

	public string Value
	{
	get{return _Value;}
	}

	public DdemlStringActivityType Action
	{
	get{return _Action;}
	}		
}

}
