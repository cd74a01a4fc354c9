// Stand-in for the part of NDde (DDE over user32's DDEML) that carries a conversation between a
// DdeClient and a DdeServer: here a loopback TCP connection, found through a file per service name.
using System.IO;

namespace NDde
{
internal static class DdeWire
{
	internal const byte Connect = 1, Request = 2, Poke = 3, StartAdvise = 4, StopAdvise = 5, Reply = 6, Advise = 7;

	/// <summary>A registered service leaves this file, holding its loopback port. Names ignore case.</summary>
	internal static string ServiceFile(string service)
	{
	return Path.Combine(Path.GetTempPath(), "NDde", service.ToUpperInvariant() + ".port");
	}

	/// <summary>One message: kind, topic or item name, clipboard format, and data (null is sent as length -1).</summary>
	internal static void Send(BinaryWriter writer, byte kind, string name, int format, byte[] data)
	{
	lock (writer)
	{
		writer.Write(kind);
		writer.Write(name ?? "");
		writer.Write(format);
		writer.Write(data == null ? -1 : data.Length);
		if (data != null)
			writer.Write(data);
		writer.Flush();
	}
	}

	internal static byte Receive(BinaryReader reader, out string name, out int format, out byte[] data)
	{
	byte kind = reader.ReadByte();
	name = reader.ReadString();
	format = reader.ReadInt32();
	int length = reader.ReadInt32();
	data = length < 0 ? null : reader.ReadBytes(length);
	return kind;
	}
}
}
