// Stand-in for the rest of the Windows Media Player type library interop (WMPLib): the
// regional-button event interface and the event delegates that IWMPRegionalButtonEvents_SinkHelper
// implements and calls. Plain managed declarations; no COM server stands behind them.
namespace WMPLib
{
	/// <summary>
	/// Events of a regional button of the media player's skin.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IWMPRegionalButtonEvents
	{
		void onblur();
		void onfocus();
		void onclick();
		void ondblclick();
		void onmousedown();
		void onmouseup();
		void onmousemove();
		void onmouseover();
		void onmouseout();
		void onkeypress();
		void onkeydown();
		void onkeyup();
	}

	public delegate void IWMPRegionalButtonEvents_onblurEventHandler();
	public delegate void IWMPRegionalButtonEvents_onfocusEventHandler();
	public delegate void IWMPRegionalButtonEvents_onclickEventHandler();
	public delegate void IWMPRegionalButtonEvents_ondblclickEventHandler();
	public delegate void IWMPRegionalButtonEvents_onmousedownEventHandler();
	public delegate void IWMPRegionalButtonEvents_onmouseupEventHandler();
	public delegate void IWMPRegionalButtonEvents_onmousemoveEventHandler();
	public delegate void IWMPRegionalButtonEvents_onmouseoverEventHandler();
	public delegate void IWMPRegionalButtonEvents_onmouseoutEventHandler();
	public delegate void IWMPRegionalButtonEvents_onkeypressEventHandler();
	public delegate void IWMPRegionalButtonEvents_onkeydownEventHandler();
	public delegate void IWMPRegionalButtonEvents_onkeyupEventHandler();
}
