// Stand-in for NDde's DdeServer: registers a service on this machine (a loopback listener named by a
// file per service) and answers each client's conversation through the overridable callbacks.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NDde.Server
{
public abstract class DdeServer : IDisposable
{
	private readonly ISynchronizeInvoke sync;
	private TcpListener listener;
	private string serviceFile;
	private readonly List<DdeConversation> conversations = new List<DdeConversation>();

	public DdeServer(string service) : this(service, null) {}

	public DdeServer(string service, ISynchronizeInvoke synchronizingObject)
	{
	if (service == null)
		throw new ArgumentNullException("service");
	Service = service;
	sync = synchronizingObject;
	}

	/// <summary>
	/// NDde exposes the service name as a public Service property; here it is a private field that
	/// neither callers nor subclasses can read.
	/// </summary>
	private readonly string Service;

	/// <summary>
	/// NDde also has Unregister; this stub has none, and only Dispose stops the listener, deletes
	/// the service file and closes the open conversations.
	/// </summary>
	public void Register()
	{
	if (listener != null)
		throw new DdeException("The service " + Service + " is already registered.");
	try
	{
		listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		serviceFile = DdeWire.ServiceFile(Service);
		Directory.CreateDirectory(Path.GetDirectoryName(serviceFile));
		File.WriteAllText(serviceFile, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
	}
	catch (Exception e) when (e is IOException || e is SocketException || e is UnauthorizedAccessException)
	{
		listener.Stop();
		listener = null;
		throw new DdeException("The service " + Service + " could not be registered.", e);
	}
	TcpListener l = listener;
	new Thread(() => Accept(l)) { IsBackground = true, Name = "DdeServer " + Service }.Start();
	}

	/// <summary>Ends a conversation; the client is told, and OnDisconnect follows.</summary>
	public void Disconnect(DdeConversation conversation)
	{
	conversation.Close();
	}

	/// <summary>Sends OnAdvise's data to every conversation on topic that holds an advise link on item.</summary>
	public void Advise(string topic, string item)
	{
	DdeConversation[] convs;
	lock (conversations)
		convs = conversations.ToArray();
	foreach (DdeConversation conv in convs)
	{
		string linkItem;
		int format;
		if (!string.Equals(conv.Topic, topic, StringComparison.OrdinalIgnoreCase) || !conv.TryGetLink(item, out linkItem, out format))
			continue;
		byte[] data = Run(() => OnAdvise(topic, item, format));
		if (data != null)
			conv.Send(DdeWire.Advise, linkItem, format, data);
	}
	}

	public void Dispose()
	{
	if (listener == null)
		return;
	listener.Stop();
	try
	{
		if (File.ReadAllText(serviceFile) == ((IPEndPoint)listener.LocalEndpoint).Port.ToString())
			File.Delete(serviceFile);
	}
	catch (IOException) {}
	listener = null;
	lock (conversations)
		foreach (DdeConversation conv in conversations.ToArray())
			conv.Close();
	}

	protected virtual bool OnBeforeConnect(string topic) { return true; }
	protected virtual void OnAfterConnect(DdeConversation conversation) {}
	protected virtual void OnDisconnect(DdeConversation conversation) {}
	protected virtual bool OnStartAdvise(DdeConversation conversation, string item, int format) { return true; }
	protected virtual PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format) { return PokeResult.NotProcessed; }
	protected virtual RequestResult OnRequest(DdeConversation conversation, string item, int format) { return RequestResult.NotProcessed; }
	protected virtual byte[] OnAdvise(string topic, string item, int format) { return null; }

	private void Accept(TcpListener l)
	{
	try
	{
		while (true)
		{
			TcpClient client = l.AcceptTcpClient();
			new Thread(() => Serve(new DdeConversation(client))) { IsBackground = true }.Start();
		}
	}
	catch (Exception)
	{
		// The listener was stopped.
	}
	}

	private void Serve(DdeConversation conv)
	{
	try
	{
		while (true)
		{
			string name;
			int format;
			byte[] data;
			byte kind = conv.Receive(out name, out format, out data);
			if (kind == DdeWire.Connect)
			{
				bool accepted = conv.Topic == null && Run(() => OnBeforeConnect(name));
				if (accepted)
				{
					conv.Topic = name;
					lock (conversations)
						conversations.Add(conv);
				}
				conv.Send(DdeWire.Reply, name, 0, accepted ? new byte[0] : null);
				if (accepted)
					Run(() => { OnAfterConnect(conv); return true; });
				continue;
			}

			byte[] reply = null;
			if (conv.Topic != null)
			{
				if (kind == DdeWire.Request)
					reply = Run(() => OnRequest(conv, name, format)).Data;
				else if (kind == DdeWire.Poke)
					reply = Run(() => OnPoke(conv, name, data, format)).IsProcessed ? new byte[0] : null;
				else if (kind == DdeWire.StartAdvise && Run(() => OnStartAdvise(conv, name, format)))
				{
					conv.AddLink(name, format);
					reply = new byte[0];
				}
				else if (kind == DdeWire.StopAdvise)
				{
					conv.RemoveLink(name);
					reply = new byte[0];
				}
			}
			conv.Send(DdeWire.Reply, name, format, reply);
		}
	}
	catch (Exception e) when (e is IOException || e is ObjectDisposedException)
	{
		// The client hung up, or the conversation was closed here.
	}
	conv.Close();
	if (conv.Topic == null)
		return;
	bool known;
	lock (conversations)
		known = conversations.Remove(conv);
	if (known)
		Run(() => { OnDisconnect(conv); return true; });
	}

	/// <summary>Callbacks run on the synchronizing object's thread when one is given.</summary>
	private T Run<T>(Func<T> callback)
	{
	if (sync != null && sync.InvokeRequired)
		return (T)sync.Invoke(callback, null);
	return callback();
	}

	/// <summary>
	/// NDde also offers PauseConversation in this struct and in RequestResult; here a poke or
	/// request can only be processed or refused.
	/// </summary>
	public struct PokeResult
	{
	public static readonly PokeResult Processed = new PokeResult(true);
	public static readonly PokeResult NotProcessed = new PokeResult(false);

	private PokeResult(bool processed) { IsProcessed = processed; }

	internal bool IsProcessed { get; private set; }
	}

	public struct RequestResult
	{
	public static readonly RequestResult NotProcessed = new RequestResult(null);

	public RequestResult(byte[] data) : this() { Data = data; }

	internal byte[] Data { get; private set; }
	}
}
}
