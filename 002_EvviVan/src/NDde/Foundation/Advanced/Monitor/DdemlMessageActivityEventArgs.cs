/*
 * Event data pairing a DdemlMessageActivityKind with the Windows Forms Message it concerns.
 * Message is a struct, so the property returns a copy of it.
 */
namespace NDde.Foundation.Advanced.Monitor
{
internal sealed class DdemlMessageActivityEventArgs : DdemlActivityEventArgs
{
    private DdemlMessageActivityKind _Kind;
    private System.Windows.Forms.Message _Message = new System.Windows.Forms.Message();

    public DdemlMessageActivityEventArgs(DdemlMessageActivityKind kind, System.Windows.Forms.Message message, System.IntPtr taskHandle) : base(taskHandle)
    {
	_Kind = kind;
	_Message = message;
    }

    public DdemlMessageActivityKind Kind
    {
	get{return _Kind;}
    }

    public System.Windows.Forms.Message Message
    {
	get{return _Message;}
    }		
}

}
