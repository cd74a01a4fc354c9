using System;
using System.Collections.Generic;
using System.ComponentModel;
using NDde;
using NDde.Server;

namespace DDEManager
{
/// <summary>Provides a general wrapper for NDde library</summary>
public sealed class DDEService : IDisposable
{
	/// <summary>
	/// Holds the NDde server subclass and all topic, item and buffer state. Each dictionary there
	/// also serves as its own lock object.
	/// </summary>
	private DDEService_private d;

	/// <summary>Initializes DDEService class</summary>
	public DDEService(string serviceName, ISynchronizeInvoke synchronizingObject)
	{
	// A null name passes this check and goes on to the DdeServer constructor. Only the empty
	// string is rejected here.
	if (serviceName != null && serviceName.Length == 0)
		throw new ArgumentException("Service name cannot be empty.", "serviceName");

	try
	{
		if (synchronizingObject == null)
			d = new DDEService_private(serviceName);
		else
			d = new DDEService_private(serviceName, synchronizingObject);

		// A DdeException from construction or registration is rewrapped, so callers see
		// DDEServiceException instead.
		d.Register();
	}
	catch (DdeException exc)
	{
		throw new DDEServiceException(exc.Message, exc);
	}
	}

	/// <summary>For any function that returns false, this property contains the reason</summary>
	public string ErrorMsg { get; private set; }

	/// <summary>
	/// Attempts to register DDE item under specified DDE topic. If the item is already
	/// registered under the same topic, registering will fail and false will be
	/// returned.
	/// </summary>
	/// <param name="topic">
	/// DDE topic name. Topic names are NOT case-sensitive.
	/// </param>
	/// <param name="item">
	/// Name of DDE item to create. Item names are NOT case-sensitive.
	/// </param>
	/// <param name="value">Initial value of DDE item.</param>
	/// <param name="serverBufferSize">
	/// Server buffer size. Buffer is used when data is sent to server via
	/// <see cref="AppendServerData"/> method. Must not be a value less than 1.
	/// </param>
	/// <param name="clientBufferSize">
	/// Client buffer size. Buffer is used when data is written by client into item.
	/// Must not be a value less than 1.
	/// </param>
	/// <returns>True on success, otherwise false.</returns>
	public bool RegisterItem(
		string topic, string item, string value, int serverBufferSize, int clientBufferSize)
	{
	if (string.IsNullOrEmpty(topic)) { ErrorMsg = "Cannot register null/empty topic"; return false; }
	if (string.IsNullOrEmpty(item))  { ErrorMsg = "Cannot register null/empty item"; return false; }
	if (DDEService_private.fIsReservedItem(item))
		{ ErrorMsg = "The " + item + " item is reserved and cannot be registered"; return false; }
	if (serverBufferSize < 1) { ErrorMsg = "Server buffer size cannot be less than 1"; return false; }
	if (clientBufferSize < 1) { ErrorMsg = "Client buffer size cannot be less than 1"; return false; }

	// Names are stored upper-cased so lookups ignore case. The SYSTEM check comes after this, so
	// "system" is refused as well.
	topic = topic.ToUpperInvariant();
	if (topic == "SYSTEM") { ErrorMsg = "The system topic is reserved and cannot be registered"; return false; }

	item = item.ToUpperInvariant();

	// A null initial value is stored as an empty string, so the server buffer always starts with
	// one entry.
	if (value == null) value = string.Empty;

	// Every method takes fRegisteredItems before any data or conversation lock. Keep that order
	// when adding locks.
	lock (d.fRegisteredItems)
	{
		if (!d.fRegisteredItems.ContainsKey(topic))
			d.fRegisteredItems.Add(topic, new List<string>());

		// A duplicate returns false without setting ErrorMsg, so the previous message remains.
		if (d.fRegisteredItems[topic].Contains(item))
			return false;
		else
			d.fRegisteredItems[topic].Add(item);

		lock (d.fClientData)
		lock (d.fServerData)
		{
			Dictionary<string, Dictionary<string, CappedQueue<string>>>[] dicts =
				new Dictionary<string, Dictionary<string, CappedQueue<string>>>[]
					{d.fClientData, d.fServerData};

			foreach (var v in dicts)
			{
				if (!v.ContainsKey(topic))
					v.Add(topic, new Dictionary<string, CappedQueue<string>>());

				// Each item gets one queue per direction: serverBufferSize for fServerData and
				// clientBufferSize for fClientData.
				v[topic].Add(item,
					new CappedQueue<string>(v == d.fServerData ? serverBufferSize : clientBufferSize));
			}

			// The initial value is the first server entry, so a request or advise made right after
			// registering returns it.
			d.fServerData[topic][item].Enqueue(value);
		}
	}

	return true;
	}

	/// <summary>Removes and deallocates previously registered DDE item</summary>
	/// <param name="topic">Topic name. Cannot be null or empty.</param>
	/// <param name="item">Item name. Cannot be null or empty.</param>
	/// <returns>True on success, otherwise false.</returns>
	public bool DeregisterItem(string topic, string item)
	{
	if (string.IsNullOrEmpty(topic)) { ErrorMsg = "Cannot register null/empty topic"; return false; }
	if (string.IsNullOrEmpty(item))  { ErrorMsg = "Cannot register null/empty item"; return false; }

	lock (d.fRegisteredItems)
	{
		// fItemIsRegistered folds case itself. The upper-casing below only matters for the
		// dictionary keys.
		if (!d.fItemIsRegistered(topic, item))
			return false;

		topic = topic.ToUpperInvariant();
		item = item.ToUpperInvariant();

		DdeConversation[] convs = null;
		lock (d.fConversations)
			if (d.fConversations.ContainsKey(topic))
				convs = d.fConversations[topic].ToArray();

		// Every conversation on the topic is dropped, not just those using this item. Disconnect
		// errors are ignored so the cleanup below still runs.
		if (convs != null)
		{
			// Drop clients connected to that topic
			foreach (var conv in convs)
			{
				try { d.Disconnect(conv); }
				catch (Exception) {}
			}
		}

		List<string> topicItems = d.fRegisteredItems[topic];
		topicItems.Remove(item);
		// An emptied topic is removed, so it stops accepting connections and drops out of the
		// TOPICS list.
		if (topicItems.Count == 0)
			d.fRegisteredItems.Remove(topic);
		
		var dicts = new Dictionary<string, Dictionary<string, CappedQueue<string>>>[]
					{d.fClientData, d.fServerData};
		foreach (var dict in dicts)
		{
			lock (dict)
			{
				var itemDict = dict[topic];
				itemDict.Remove(item);
				if (itemDict.Count == 0)
					dict.Remove(topic);
			}
		}
	}

	return true;
	}

	/// <summary>
	/// Retrieves DDE client data from a registered DDE item. Resulting data is
	/// removed from the buffer. If there are more data, buffer is shifted
	/// left. If the buffer is empty, null is returned.
	/// </summary>
	/// <param name="topic">Topic name. Cannot be null or empty.</param>
	/// <param name="item">Item name. Cannot be null or empty.</param>
	/// <returns>Retrieved data, or null if buffer is empty.</returns>
	public string GetNextClientData(string topic, string item)
	{
	return d.fGetNextData(d.fClientData, topic, item, false);
	}

	/// <summary>
	/// Gets and clears all of DDE client buffer data at once.
	/// </summary>
	/// <param name="topic">Topic name. Cannot be null or empty.</param>
	/// <param name="item">Item name. Cannot be null or empty.</param>
	/// <returns>
	/// Array of data in the buffer. If buffer is empty, null is returned.
	/// </returns>
	public string[] GetAllClientData(string topic, string item)
	{
	// Empty names are not rejected here, but they fail the registration check below and also give
	// null.
	if (topic == null || item == null) return null;

	topic = topic.ToUpperInvariant();
	item = item.ToUpperInvariant();
	lock (d.fRegisteredItems)
	{
		if (!d.fItemIsRegistered(topic, item))
			return null;

		lock (d.fClientData)
		{
			CappedQueue<string> buff = d.fClientData[topic][item];

			if (buff.Count == 0)
				return null;

			// The buffer is copied before clearing, so the returned array keeps the entries.
			string[] ret = buff.ToArray();
			buff.Clear();
			return ret;
		}
	}
	}

	/// <summary>Appends data to a DDE server buffer</summary>
	/// <param name="topic">Topic name. Cannot be null or empty.</param>
	/// <param name="item">Item name. Cannot be null or empty.</param>
	/// <param name="data">
	/// String data to append to server buffer. Cannot be null.
	/// </param>
	/// <returns>True on success, othervise false.</returns>
	public bool AppendServerData(string topic, string item, string data)
	{
	// Duplicates are kept for server data, so a repeated value still raises an advise.
	bool success = d.fAppendToBuffer(d.fServerData, topic, item, data, /*allowDuplicate*/true);
	// Advise is raised only after the value is stored, so OnAdvise, which peeks at the tail, sees
	// the new value.
	if (success)
		d.Advise(topic, item);
	return success;
	}

	/// <summary>
	/// Releases DDEService resources.
	/// </summary>
	public void Dispose() { d.Dispose(); }
}
}
