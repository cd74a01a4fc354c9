/*
 * Implements a DDE server on NDde's DdeServer that keeps per-topic, per-item string buffers.
 * fServerData is filled by the owning wrapper and read by client requests and advise links, and
 * fClientData is filled by client pokes. Topic and item names are upper-cased with the invariant
 * culture before lookup, so matching ignores case. The SYSTEM topic and the reserved items are
 * answered from built-in lists rather than buffers. fRegisteredItems is always locked before
 * fConversations, fClientData or fServerData, and that order must be kept to avoid deadlock.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using NDde;
using NDde.Server;

namespace DDEManager
{
internal sealed class DDEService_private : DdeServer
{
	/// <summary>
	/// fTopicIsRegistered treats this topic as registered, but it never appears in
	/// fRegisteredItems.
	/// </summary>
	internal const string SYSTEM_TOPIC = "SYSTEM";

	/// <summary>
	/// Reserved item names: they cannot be registered, poked or advised, and OnRequest answers them
	/// itself.
	/// </summary>
	internal const string SZDDESYS_ITEM_TOPICS = "TOPICS";
	internal const string SZDDESYS_ITEM_SYSITEMS = "SYSITEMS";
	internal const string SZDDESYS_ITEM_FORMATS = "FORMATS";
	internal const string SZDDE_ITEM_ITEMLIST = "TOPICITEMLIST";

	/// <summary>
	/// The only two data formats accepted. The first is decoded with Encoding.Default and the
	/// second with Encoding.Unicode.
	/// </summary>
	private const int CF_TEXT = 1;
	private const int CF_UNICODETEXT = 13;

	/// <summary>
	/// Topic to item to queue of values, keyed by upper-case names, with an entry for every
	/// registered item.
	/// </summary>
	internal Dictionary<string, Dictionary<string, CappedQueue<string>>> fServerData
		= new Dictionary<string, Dictionary<string, CappedQueue<string>>>();
	/// <summary>
	/// Same shape as fServerData, but it holds values poked by clients.
	/// </summary>
	internal Dictionary<string, Dictionary<string, CappedQueue<string>>> fClientData
		= new Dictionary<string, Dictionary<string, CappedQueue<string>>>();
	/// <summary>
	/// Registered topics and their items. Its monitor is also the outer lock for the other
	/// dictionaries.
	/// </summary>
	internal Dictionary<string, List<string>> fRegisteredItems
		= new Dictionary<string, List<string>>();
	/// <summary>
	/// Open conversations per upper-case topic, so that deregistering an item can drop its clients.
	/// </summary>
	internal Dictionary<string, List<DdeConversation>> fConversations
		= new Dictionary<string, List<DdeConversation>>();

	public DDEService_private(string serviceName) : base (serviceName)
	{
	}
	public DDEService_private(string serviceName, ISynchronizeInvoke synchronizingObject)
		: base (serviceName, synchronizingObject)
	{
	}

	/// <summary>
	/// Refuses connections to topics that are not registered, while SYSTEM is always accepted.
	/// </summary>
	protected override bool OnBeforeConnect(string topic)
	{
	lock (fRegisteredItems)
	{
		if (!fTopicIsRegistered(topic))
			return false;
	}

	return true;
	}

	protected override void OnAfterConnect(DdeConversation conversation)
	{
	bool success = true;
	lock (fRegisteredItems)
	{
		// The topic may have been deregistered since OnBeforeConnect, so it is checked again
		// before the conversation is recorded.
		if (!fTopicIsRegistered(conversation.Topic))
			success = false;
		else
		{
			string topic = conversation.Topic.ToUpperInvariant();
			lock (fConversations)
			{
				if (!fConversations.ContainsKey(topic))
					fConversations.Add(topic, new List<DdeConversation>());

				fConversations[topic].Add(conversation);
			}
		}
	}

	// A rejected conversation is disconnected only after the locks are released, and any failure
	// is ignored.
	if (!success)
	{
		try { Disconnect(conversation); }
		catch (Exception) {}
	}
	}

	protected override void OnDisconnect(DdeConversation conversation)
	{
	string topic = conversation.Topic.ToUpperInvariant();
	lock (fConversations)
	{
		// A conversation that was never recorded, such as one rejected in OnAfterConnect, has no
		// entry to remove.
		if (!fConversations.ContainsKey(topic))
			return;

		List<DdeConversation> conversations = fConversations[topic];
		conversations.Remove(conversation);
		if (conversations.Count == 0)
			fConversations.Remove(topic);
	}
	}

	/// <summary>
	/// Advise links are allowed only in the two text formats, for registered non-reserved items
	/// under a non-SYSTEM topic.
	/// </summary>
	protected override bool OnStartAdvise(DdeConversation conversation, string item, int format)
	{
	if (conversation.Topic.ToUpperInvariant() == SYSTEM_TOPIC
		|| fIsReservedItem(item))
		return false;

	lock (fRegisteredItems)
	{
		if (format != CF_TEXT && format != CF_UNICODETEXT)
			return false;

		if (!fItemIsRegistered(conversation.Topic, item))
			return false;
	}

	return true;
	}

	protected override PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format)
	{
	string topic = conversation.Topic.ToUpperInvariant();
	if (topic == SYSTEM_TOPIC
		|| fIsReservedItem(item))
		return PokeResult.NotProcessed;

	// Any other format leaves val null, which fAppendToBuffer rejects, so the poke is
	// NotProcessed.
	string val = null;
	if (format == CF_TEXT)
	{
		string ansiStr = Encoding.Default.GetString(data);
		val = ansiStr.TrimEnd("\0".ToCharArray());
	}
	else if (format == CF_UNICODETEXT)
	{
		string uniStr = Encoding.Unicode.GetString(data);
		val = uniStr.TrimEnd("\0".ToCharArray());
	}

	// Duplicates are refused, so poking "A" twice in a row stores one "A" but still reports
	// Processed both times.
	if (fAppendToBuffer(fClientData, topic, item, val, /*allowDuplicate*/false))
		return PokeResult.Processed;
	return PokeResult.NotProcessed;
	}

	protected override RequestResult OnRequest(DdeConversation conversation, string item, int format)
	{
	switch (format)
	{
	case CF_TEXT:
	case CF_UNICODETEXT:
	{
		string topic = conversation.Topic.ToUpperInvariant();
		item = item.ToUpperInvariant();

		string ret;
		switch (topic)
		{
			case SYSTEM_TOPIC:
				switch (item)
				{
					case SZDDESYS_ITEM_TOPICS:
						ret = fGetTopicNames();
						break;
					case SZDDESYS_ITEM_SYSITEMS:
					case SZDDE_ITEM_ITEMLIST:
						// SYSITEMS and TOPICITEMLIST return the same tab-separated list of the
						// four reserved names.
						ret = SZDDESYS_ITEM_TOPICS
							+ '\t'
							+ SZDDESYS_ITEM_SYSITEMS
							+ '\t'
							+ SZDDE_ITEM_ITEMLIST
							+ '\t'
							+ SZDDESYS_ITEM_FORMATS;
						break;
					case SZDDESYS_ITEM_FORMATS:
						ret = "TEXT\tUNICODETEXT";
						break;
					default:
						ret = null;
						break;
				}

				break;

			default:
				switch (item)
				{
					case SZDDE_ITEM_ITEMLIST:
						ret = fGetItemNames(topic);
						break;
					case SZDDESYS_ITEM_FORMATS:
						ret = "TEXT\tUNICODETEXT";
						break;
					default:
						// keepLastData peeks at the final value instead of removing it. A queue
						// [a, b] answers a, then b, then b again on every later request.
						ret = fIsReservedItem(item)
							? null
							: fGetNextData(fServerData, topic, item, /*keepLastData*/true);
						break;
				}

				break;
		}

		if (ret == null)
			return RequestResult.NotProcessed;

		// A trailing NUL is appended and then encoded in the requested format.
		byte[] retBytes;
		if (format == CF_UNICODETEXT)
			retBytes = Encoding.Unicode.GetBytes(ret + '\0');
		else
			retBytes = Encoding.Default.GetBytes(ret + '\0');
		return new RequestResult(retBytes);
	}

	default:
		return RequestResult.NotProcessed;
	}
	}

	/// <summary>
	/// Sends the newest server value (the tail) without removing it, or null for unregistered items
	/// and other formats.
	/// </summary>
	protected override byte[] OnAdvise(string topic, string item, int format)
	{
	topic = topic.ToUpperInvariant();
	item = item.ToUpperInvariant();
	string data;
	lock (fRegisteredItems)
	{
		if ((format != CF_TEXT && format != CF_UNICODETEXT)
			|| !fItemIsRegistered(topic, item))
			return null;

		lock (fServerData)
			data = fServerData[topic][item].PeekTail();
	}

	if (data == null)
		return null;

	if (format == CF_UNICODETEXT)
		return Encoding.Unicode.GetBytes(data + '\0');
	return Encoding.Default.GetBytes(data + '\0');
	}

	internal static bool fIsReservedItem(string item)
	{
	item = item.ToUpperInvariant();
	return item == SZDDESYS_ITEM_TOPICS
		|| item == SZDDESYS_ITEM_SYSITEMS
		|| item == SZDDESYS_ITEM_FORMATS
		|| item == SZDDE_ITEM_ITEMLIST;
	}

	/// <summary>
	/// SYSTEM comes first and is followed by every registered topic, for example "SYSTEM\tPRICES".
	/// </summary>
	internal string fGetTopicNames()
	{
	string ret = SYSTEM_TOPIC;
	lock (fRegisteredItems)
	{
		foreach (string topic in fRegisteredItems.Keys)
			ret += '\t' + topic;
	}
	return ret;
	}

	/// <summary>
	/// Lists the two reserved names ahead of the topic's items, for example
	/// "TOPICITEMLIST\tFORMATS\tBID". Returns null if the topic is not registered.
	/// </summary>
	internal string fGetItemNames(string topic)
	{
	string ret = SZDDE_ITEM_ITEMLIST + '\t' + SZDDESYS_ITEM_FORMATS;
	topic = topic.ToUpperInvariant();

	lock (fRegisteredItems)
	{
		if (!fTopicIsRegistered(topic))
			return null;

		foreach (string item in fRegisteredItems[topic])
			ret += '\t' + item;
	}

	return ret;
	}

	/// <summary>
	/// Returns null for an unregistered item or an empty buffer. Otherwise it dequeues the oldest
	/// value, except that keepLastData keeps a single remaining value.
	/// </summary>
	internal string fGetNextData(
		Dictionary<string, Dictionary<string, CappedQueue<string>>> src,
		string topic, string item, bool keepLastData)
	{
	topic = topic.ToUpperInvariant();
	item = item.ToUpperInvariant();
	lock (fRegisteredItems)
	{
		if (!fItemIsRegistered(topic, item))
			return null;

		lock (src)
		{
			CappedQueue<string> buff = src[topic][item];

			if (buff.Count == 0)
				return null;

			if (keepLastData && buff.Count == 1)
				return buff.Peek();
			else
				return buff.Dequeue();
		}
	}
	}

	/// <summary>
	/// Null data or an unregistered item returns false. When allowDuplicate is false, data equal to
	/// the newest value is not queued, yet the call still returns true.
	/// </summary>
	internal bool fAppendToBuffer(
		Dictionary<string, Dictionary<string, CappedQueue<string>>> dst,
		string topic, string item, string data, bool allowDuplicate)
	{
	lock (fRegisteredItems)
	{
		if (data == null || !fItemIsRegistered(topic, item))
			return false;

		topic = topic.ToUpperInvariant();
		item = item.ToUpperInvariant();
		lock (dst)
		{
			if (dst[topic][item].Count > 0 && !allowDuplicate && dst[topic][item].PeekTail() == data)
				return true;

			dst[topic][item].Enqueue(data);
		}
	}

	return true;
	}

	/// <summary>
	/// Every caller holds the fRegisteredItems lock, since this reads the dictionary without taking
	/// it.
	/// </summary>
	internal bool fTopicIsRegistered(string topic)
	{
	if (string.IsNullOrEmpty(topic))
		return false;

	topic = topic.ToUpperInvariant();
	if (!fRegisteredItems.ContainsKey(topic) && topic != SYSTEM_TOPIC)
		return false;

	return true;
	}

	/// <summary>
	/// Returns true for reserved items and for any item under SYSTEM, in addition to items that are
	/// actually registered.
	/// </summary>
	internal bool fItemIsRegistered(string topic, string item)
	{
	if (string.IsNullOrEmpty(item) || !fTopicIsRegistered(topic))
		return false;

	topic = topic.ToUpperInvariant();
	item = item.ToUpperInvariant();
	if (!fIsReservedItem(item)
		&& topic != SYSTEM_TOPIC
		&& !fRegisteredItems[topic].Contains(item))
		return false;

	return true;
	}
}
}
