// Stand-in for NDde's client event arguments: advised data and the end of a conversation.
using System;
using System.Text;

namespace NDde.Client
{
public class DdeAdviseEventArgs : EventArgs
{
	private readonly int format;
	private readonly byte[] data;

	internal DdeAdviseEventArgs(string item, int format, byte[] data, object state)
	{
	Item = item;
	this.format = format;
	this.data = data;
	State = state;
	}

	public string Item { get; private set; }
	public object State { get; private set; }

	/// <summary>The data as text: UTF-16 for CF_UNICODETEXT (13), the ANSI code page otherwise.</summary>
	public string Text
	{
	get { return data == null ? null : (format == 13 ? Encoding.Unicode : Encoding.Default).GetString(data); }
	}
}

/// <summary>The server ended the conversation.</summary>
public class DdeDisconnectedEventArgs : EventArgs
{
}
}
