// Stand-in for FTD2XX_NET (FTDI's managed wrapper over ftd2xx.dll) on a machine with no FTDI chip:
// the device list is empty, so opening fails and every call on an unopened device is refused.
// (EasyPort reaches FTDI boxes only through "COMn" port names, which Linux does not have; the
// simulated EasyPort box is behind the SiUSBXp.dll stand-in.)
using System;
using System.Threading;

namespace FTD2XX_NET
{
public class FTDI
{
	public enum FT_STATUS
	{
		FT_OK = 0,
		FT_INVALID_HANDLE = 1,
		FT_DEVICE_NOT_FOUND = 2,
		FT_DEVICE_NOT_OPENED = 3
	}

	public enum FT_PURGE
	{
		FT_PURGE_RX = 1,
		FT_PURGE_TX = 2
	}

	public enum FT_EVENT
	{
		FT_EVENT_RXCHAR = 1
	}

	public class FT_DEVICE_INFO_NODE
	{
		public uint Flags;
		public uint Type;
		public uint ID;
		public uint LocId;
		public string SerialNumber;
		public string Description;
		public IntPtr ftHandle;
	}

	// No device is attached, so the list is empty and nothing can be opened.
	private static readonly FT_DEVICE_INFO_NODE[] devices = new FT_DEVICE_INFO_NODE[0];

	public bool IsOpen { get { return false; } }

	public FT_STATUS GetNumberOfDevices(ref uint devcount)
	{
		devcount = (uint)devices.Length;
		return FT_STATUS.FT_OK;
	}

	public FT_STATUS GetDeviceInformationList(FT_DEVICE_INFO_NODE[] devicelist)
	{
		if (devicelist.Length < devices.Length)
			return FT_STATUS.FT_DEVICE_NOT_FOUND;
		Array.Copy(devices, devicelist, devices.Length);
		return FT_STATUS.FT_OK;
	}

	public FT_STATUS OpenByIndex(uint index)
	{
		return index < devices.Length ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_DEVICE_NOT_FOUND;
	}

	public FT_STATUS Close() { return Refused(); }
	public FT_STATUS GetCOMPort(out int comPort) { comPort = -1; return Refused(); }
	public FT_STATUS GetDriverVersion(ref uint version) { return Refused(); }
	public FT_STATUS SetBaudRate(uint baudRate) { return Refused(); }
	public FT_STATUS Purge(uint purgemask) { return Refused(); }
	public FT_STATUS SetEventNotification(uint eventmask, EventWaitHandle eventhandle) { return Refused(); }
	public FT_STATUS GetRxBytesAvailable(ref uint rxQueue) { rxQueue = 0; return Refused(); }
	public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead) { numBytesRead = 0; return Refused(); }
	public FT_STATUS Write(string dataBuffer, int numBytesToWrite, ref uint numBytesWritten) { numBytesWritten = 0; return Refused(); }
	public FT_STATUS _set_read_buffer_size(uint inTransferSize, uint outTransferSize) { return Refused(); }
	public FT_STATUS _set_timeout_chars(uint readTimeout, uint writeTimeout) { return Refused(); }
	public FT_STATUS _set_latency_timer(byte latency) { return Refused(); }
	public FT_STATUS _set_data_characteristics(byte dataBits, byte stopBits, byte parity) { return Refused(); }
	public FT_STATUS _set_flow_control(ushort flowControl, byte xon, byte xoff) { return Refused(); }

	/// <summary>Every call on a device needs it open, and none can be.</summary>
	private FT_STATUS Refused()
	{
		return FT_STATUS.FT_INVALID_HANDLE;
	}
}
}
