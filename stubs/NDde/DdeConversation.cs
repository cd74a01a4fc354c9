// Stand-in for NDde's DdeConversation: the server's side of one client's conversation on a topic,
// with the advise links the client holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

namespace NDde.Server
{
public sealed class DdeConversation
{
	private readonly TcpClient client;
	private readonly BinaryReader reader;
	private readonly BinaryWriter writer;
	// Item name as the client gave it, and the format of the link.
	private readonly Dictionary<string, KeyValuePair<string, int>> links =
		new Dictionary<string, KeyValuePair<string, int>>(StringComparer.OrdinalIgnoreCase);

	internal DdeConversation(TcpClient client)
	{
	this.client = client;
	reader = new BinaryReader(client.GetStream());
	writer = new BinaryWriter(client.GetStream());
	}

	public string Topic { get; internal set; }

	internal byte Receive(out string name, out int format, out byte[] data)
	{
	return NDde.DdeWire.Receive(reader, out name, out format, out data);
	}

	internal void Send(byte kind, string name, int format, byte[] data)
	{
	try { NDde.DdeWire.Send(writer, kind, name, format, data); }
	catch (Exception e) when (e is IOException || e is ObjectDisposedException) { Close(); }
	}

	internal void AddLink(string item, int format)
	{
	lock (links)
		links[item] = new KeyValuePair<string, int>(item, format);
	}

	internal void RemoveLink(string item)
	{
	lock (links)
		links.Remove(item);
	}

	internal bool TryGetLink(string item, out string linkItem, out int format)
	{
	KeyValuePair<string, int> link;
	bool found;
	lock (links)
		found = links.TryGetValue(item, out link);
	linkItem = link.Key;
	format = link.Value;
	return found;
	}

	internal void Close()
	{
	client.Close();
	}
}
}
