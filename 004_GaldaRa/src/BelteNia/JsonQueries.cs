using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelteNia
{
	/// <summary>
	/// Base of every query sent to the RENVEVIA server; Event names what the server is asked to do.
	/// </summary>
	public class JsonEventQuery
	{
		public string Event { get; private set; }

		public JsonEventQuery(string event_)
		{
			Event = event_;
		}
	}

	public static class ServerStatus
	{
		public const int OK = 0;
	}

	/// <summary>
	/// Base of every server reply. A StatusMessage is shown to the user with StatusIcon ("Info",
	/// "Warning" or "Error").
	/// </summary>
	public class JsonReply
	{
		public int Status { get; set; }
		public string StatusMessage { get; set; }
		public string StatusIcon { get; set; }
	}

	public class JsonInitTokenReply : JsonReply
	{
		public string Token { get; set; }
		public string Secret { get; set; }
	}

	/// <summary>
	/// Reply of getservers.pl: the licence and chat servers of one technology, the polling times and
	/// the upload limit.
	/// </summary>
	public class JsonServerListReply
	{
		public TimerFields Timers { get; set; }
		public UploadFields Upload { get; set; }
		public ServerFields ServerList { get; set; }

		public class TimerFields
		{
			public int InactiveChat { get; set; }
			public int ActiveChat { get; set; }
			public int TimeOut { get; set; }
			public int Update { get; set; }
			public int GetActiveUsers { get; set; }
			public int GetAllUsers { get; set; }
		}

		public class UploadFields
		{
			public long MaxFileSize { get; set; }
		}

		public class ServerFields
		{
			public List<string> License { get; set; }
			public List<string> Chat { get; set; }
		}

		public static JsonServerListReply CreateWithDefaultValues()
		{
			return new JsonServerListReply
			{
				Timers = new TimerFields { InactiveChat = 60000, ActiveChat = 5000, TimeOut = 16000, Update = 60000, GetActiveUsers = 60000, GetAllUsers = 300000 },
				Upload = new UploadFields { MaxFileSize = 10 * 1024 * 1024 },
				ServerList = new ServerFields { License = new List<string>(), Chat = new List<string>() }
			};
		}
	}

	public static class JsonServerListReplyExtensions
	{
		/// <summary>
		/// Copies through JSON; a null list gives null.
		/// </summary>
		public static JsonServerListReply DeepCopy(this JsonServerListReply o)
		{
			return o == null ? null : JsonConvert.DeserializeObject<JsonServerListReply>(JsonConvert.SerializeObject(o));
		}
	}
}
