// Stand-in for NDde's DdeClient: one conversation with a service and topic on this machine, carried
// over a loopback connection to the DdeServer that registered the service.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NDde.Client
{
public class DdeClient : IDisposable
{
	private readonly ISynchronizeInvoke sync;
	private readonly object callLock = new object();
	private readonly object stateLock = new object();
	private TcpClient tcp;
	private BinaryWriter writer;
	private BlockingCollection<Tuple<byte[]>> replies;
	// Replies still owed to calls that timed out; they are dropped when they arrive.
	private int stale;
	// Advise links of this client: item name as the client gave it, and the state to hand back.
	private readonly Dictionary<string, KeyValuePair<string, object>> links =
		new Dictionary<string, KeyValuePair<string, object>>(StringComparer.OrdinalIgnoreCase);

	public DdeClient(string service, string topic) : this(service, topic, null) {}

	public DdeClient(string service, string topic, ISynchronizeInvoke synchronizingObject)
	{
	Service = service;
	Topic = topic;
	sync = synchronizingObject;
	}

	public string Service { get; private set; }
	public string Topic { get; private set; }
	public bool IsConnected { get; private set; }

	public event EventHandler<DdeAdviseEventArgs> Advise;
	public event EventHandler<DdeDisconnectedEventArgs> Disconnected;

	public void Connect()
	{
	lock (stateLock)
	{
		if (IsConnected)
			throw new DdeException("The client is already connected.");
		try
		{
			int port = int.Parse(File.ReadAllText(DdeWire.ServiceFile(Service)));
			tcp = new TcpClient();
			tcp.Connect(IPAddress.Loopback, port);
		}
		catch (Exception e) when (e is IOException || e is SocketException || e is FormatException || e is UnauthorizedAccessException)
		{
			if (tcp != null)
				tcp.Close();
			throw new DdeException("The client failed to initiate a conversation with " + Service + ".", e);
		}
		NetworkStream stream = tcp.GetStream();
		writer = new BinaryWriter(stream);
		replies = new BlockingCollection<Tuple<byte[]>>();
		stale = 0;
		IsConnected = true;
		BinaryReader reader = new BinaryReader(stream);
		new Thread(() => Listen(reader)) { IsBackground = true, Name = "DdeClient " + Service }.Start();
	}

	// The server refuses topics it does not serve; the client then hangs up.
	if (Call(DdeWire.Connect, Topic, 0, null, -1) == null)
	{
		Close();
		throw new DdeException("The server refused a conversation on topic " + Topic + ".");
	}
	}

	public byte[] Request(string item, int format, int timeout)
	{
	byte[] data = Call(DdeWire.Request, item, format, null, timeout);
	if (data == null)
		throw new DdeException("The server did not process the request for " + item + ".");
	return data;
	}

	public IAsyncResult BeginRequest(string item, int format, AsyncCallback callback, object state)
	{
	return new DdeAsyncResult(this, callback, state, () => Request(item, format, -1));
	}

	public byte[] EndRequest(IAsyncResult asyncResult)
	{
	return DdeAsyncResult.End(asyncResult);
	}

	public void Poke(string item, byte[] data, int format, int timeout)
	{
	if (Call(DdeWire.Poke, item, format, data, timeout) == null)
		throw new DdeException("The server did not process the poke of " + item + ".");
	}

	public IAsyncResult BeginPoke(string item, byte[] data, int format, AsyncCallback callback, object state)
	{
	return new DdeAsyncResult(this, callback, state, () => { Poke(item, data, format, -1); return null; });
	}

	public void EndPoke(IAsyncResult asyncResult)
	{
	DdeAsyncResult.End(asyncResult);
	}

	/// <summary>
	/// Starts an advise link on item; the server's later advises for it raise Advise with adviseState.
	/// </summary>
	public IAsyncResult BeginStartAdvise(string item, int format, bool hot, bool acknowledge, AsyncCallback callback, object asyncState, object adviseState)
	{
	return new DdeAsyncResult(this, callback, asyncState, delegate
	{
		lock (links)
			links[item] = new KeyValuePair<string, object>(item, adviseState);
		try
		{
			if (Call(DdeWire.StartAdvise, item, format, null, -1) == null)
				throw new DdeException("The server refused an advise link on " + item + ".");
		}
		catch (DdeException)
		{
			lock (links)
				links.Remove(item);
			throw;
		}
		return null;
	});
	}

	public void EndStartAdvise(IAsyncResult asyncResult)
	{
	DdeAsyncResult.End(asyncResult);
	}

	public IAsyncResult BeginStopAdvise(string item, AsyncCallback callback, object state)
	{
	return new DdeAsyncResult(this, callback, state, delegate
	{
		Call(DdeWire.StopAdvise, item, 0, null, -1);
		lock (links)
			links.Remove(item);
		return null;
	});
	}

	public void EndStopAdvise(IAsyncResult asyncResult)
	{
	DdeAsyncResult.End(asyncResult);
	}

	/// <summary>The operation still runs, but its callback is not called.</summary>
	public void Abandon(IAsyncResult asyncResult)
	{
	DdeAsyncResult ar = asyncResult as DdeAsyncResult;
	if (ar != null)
		ar.Abandoned = true;
	}

	public void Dispose()
	{
	Close();
	}

	private void Close()
	{
	lock (stateLock)
	{
		IsConnected = false;
		if (tcp != null)
			tcp.Close();
	}
	}

	/// <summary>Sends one message and waits for its reply; null means the server did not process it.</summary>
	private byte[] Call(byte kind, string name, int format, byte[] data, int timeout)
	{
	lock (callLock)
	{
		if (!IsConnected)
			throw new DdeException("The client is not connected.");
		try
		{
			DdeWire.Send(writer, kind, name, format, data);
		}
		catch (Exception e) when (e is IOException || e is ObjectDisposedException)
		{
			throw new DdeException("The conversation was lost.", e);
		}
		Tuple<byte[]> reply;
		if (!replies.TryTake(out reply, timeout))
		{
			if (replies.IsAddingCompleted)
				throw new DdeException("The conversation was lost.");
			lock (replies)
				stale++;
			throw new DdeException("The server did not answer within " + timeout + " ms.");
		}
		return reply.Item1;
	}
	}

	private void Listen(BinaryReader reader)
	{
	BlockingCollection<Tuple<byte[]>> queue = replies;
	try
	{
		while (true)
		{
			string name;
			int format;
			byte[] data;
			byte kind = DdeWire.Receive(reader, out name, out format, out data);
			if (kind == DdeWire.Advise)
			{
				KeyValuePair<string, object> link;
				lock (links)
					if (!links.TryGetValue(name, out link))
						continue;
				DdeAdviseEventArgs args = new DdeAdviseEventArgs(link.Key, format, data, link.Value);
				Raise(() => { EventHandler<DdeAdviseEventArgs> h = Advise; if (h != null) h(this, args); });
				continue;
			}
			lock (queue)
			{
				if (stale > 0) { stale--; continue; }
			}
			queue.Add(Tuple.Create(data));
		}
	}
	catch (Exception)
	{
		// End of stream or a closed socket ends the conversation.
	}
	queue.CompleteAdding();

	bool byServer;
	lock (stateLock)
	{
		byServer = IsConnected;
		IsConnected = false;
		tcp.Close();
	}
	if (byServer)
	{
		DdeDisconnectedEventArgs args = new DdeDisconnectedEventArgs();
		Raise(() => { EventHandler<DdeDisconnectedEventArgs> h = Disconnected; if (h != null) h(this, args); });
	}
	}

	/// <summary>Events and callbacks run on the synchronizing object's thread when one is given.</summary>
	internal void Raise(Action action)
	{
	if (sync != null && sync.InvokeRequired)
		sync.BeginInvoke(action, null);
	else
		action();
	}
}
}
