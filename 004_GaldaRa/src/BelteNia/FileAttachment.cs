namespace BelteNia
{
	/// <summary>
	/// A file attached to a chat message; it is fetched from Server by its ID.
	/// </summary>
	public class FileAttachment
	{
		public string ID { get; private set; }
		public string Server { get; private set; }
		public string Name { get; private set; }
		public long Size { get; private set; }

		public FileAttachment(string id, string server, string name, long size)
		{
			ID = id;
			Server = server;
			Name = name;
			Size = size;
		}
	}
}
