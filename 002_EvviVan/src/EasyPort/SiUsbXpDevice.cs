/*
 * Wraps the native SiUSBXp.dll USB-to-UART library. Static extern declarations expose its entry
 * points, and byte constants name its status codes and option values. Instance methods keep one
 * device handle and turn each native status into a Boolean that is true only for 0 (SI_SUCCESS).
 * Open stores the handle the library writes back, the I/O and configuration methods pass it on,
 * and a successful Close clears it. Some setters refuse a zero handle and return false, while
 * Read, Write, FlushBuffers, SetBreak and WriteLatch pass it through unchecked.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EasyPort
{
	public class USBXP
	{
		/// <summary>
		/// Status codes returned by the native calls; every wrapper here compares only against 0
		/// and discards which specific code came back.
		/// </summary>
		public const byte SI_SUCCESS = 0;
		public const byte SI_DEVICE_NOT_FOUND = 255;
		public const byte SI_INVALID_HANDLE = 1;
		public const byte SI_READ_ERROR = 2;
		public const byte SI_RX_QUEUE_NOT_READY = 3;
		public const byte SI_WRITE_ERROR = 4;
		public const byte SI_RESET_ERROR = 5;
		public const byte SI_INVALID_PARAMETER = 6;
		public const byte SI_INVALID_REQUEST_LENGTH = 7;
		public const byte SI_DEVICE_IO_FAILED = 8;
		public const byte SI_INVALID_BAUDRATE = 9;
		public const byte SI_FUNCTION_NOT_SUPPORTED = 10;
		public const byte SI_GLOBAL_DATA_ERROR = 11;
		public const byte SI_SYSTEM_ERROR_CODE = 12;
		public const byte SI_READ_TIMED_OUT = 13;
		public const byte SI_WRITE_TIMED_OUT = 14;
		public const byte SI_IO_PENDING = 15;
		/// <summary>
		/// Values for the options argument of SI_GetProductString, which select the device string
		/// it fills.
		/// </summary>
		public const byte SI_RETURN_SERIAL_NUMBER = 0;
		public const byte SI_RETURN_DESCRIPTION = 1;
		public const byte SI_RETURN_LINK_NAME = 2;
		public const byte SI_RETURN_VID = 3;
		public const byte SI_RETURN_PID = 4;
		/// <summary>
		/// Queue status values that can be compared with what GetStatus writes to lpdwQueueStatus;
		/// NO_OVERRUN and EMPTY share the value 0.
		/// </summary>
		public const byte SI_RX_NO_OVERRUN = 0;
		public const byte SI_RX_EMPTY = 0;
		public const byte SI_RX_OVERRUN = 1;
		public const byte SI_RX_READY = 2;
		/// <summary>
		/// Size limits declared for callers; none of the wrappers in this class checks a buffer or
		/// count against them.
		/// </summary>
		public const Int32 SI_MAX_DEVICE_STRLEN = 256;
		public const Int32 SI_MAX_READ_SIZE = 65536;
		public const Int32 SI_MAX_WRITE_SIZE = 4096;
		/// <summary>
		/// Mask codes for the line arguments of SI_SetFlowControl; values overlap across lines, so
		/// 2 means FIRMWARE_CONTROLLED or RECEIVE_FLOW_CONTROL depending on which argument carries
		/// it.
		/// </summary>
		public const byte SI_HELD_INACTIVE = 0;
		public const byte SI_HELD_ACTIVE = 1;
		public const byte SI_FIRMWARE_CONTROLLED = 2;
		public const byte SI_RECEIVE_FLOW_CONTROL = 2;
		public const byte SI_TRANSMIT_ACTIVE_SIGNAL = 3;
		public const byte SI_STATUS_INPUT = 0;
		public const byte SI_HANDSHAKE_LINE = 1;
		/// <summary>
		/// Single-bit masks that can be ORed for WriteLatch, e.g. SI_GPIO_0 | SI_GPIO_2 is 5,
		/// selecting pins 0 and 2.
		/// </summary>
		public const byte SI_GPIO_0 = 1;
		public const byte SI_GPIO_1 = 2;
		public const byte SI_GPIO_2 = 4;
		public const byte SI_GPIO_3 = 8;
		/// <summary>
		/// Values to compare with the part number returned by GetSI_PartNumber.
		/// </summary>
		public const byte SI_CP2101_VERSION = 1;
		public const byte SI_CP2102_VERSION = 2;
		public const byte SI_CP2103_VERSION = 3;
		public const byte SI_CP2104_VERSION = 4;

		/// <summary>
		/// Each import resolves SiUSBXp.dll on its first call; if the library cannot be loaded the
		/// call throws DllNotFoundException, which only the GetSI_ methods catch.
		/// </summary>
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_GetNumDevices")]
		public static extern int SI_GetNumDevices(ref UInt32 numDevices);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_GetProductString")]
		public static extern int SI_GetProductString(UInt32 deviceNum, StringBuilder lpvDeviceString, UInt32 options);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_Open")]
		public static extern int SI_Open(UInt32 deviceNum, ref IntPtr handle);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_Close")]
		public static extern int SI_Close(IntPtr handle);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_Read")]
		public static extern int SI_Read(IntPtr handle, Byte[] buffer, UInt32 bytesToRead, ref UInt32 lpdwBytesReturned, IntPtr o);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_Write")]
		public static extern int SI_Write(IntPtr handle, Byte[] buffer, UInt32 bytesToWrite, ref UInt32 lpdwBytesWritten, IntPtr o);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_DeviceIOControl")]
		public static extern int SI_DeviceIOControl(IntPtr handle, UInt32 ioControlCode, Byte[] inBuffer, UInt32 bytesToRead, Byte[] outBuffer, UInt32 bytesToWrite, ref UInt32 lpdwBytesSucceeded);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_FlushBuffers")]
		public static extern int SI_FlushBuffers(IntPtr handle, Byte flushTransmit, Byte flushReceive);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_SetTimeouts")]
		public static extern int SI_SetTimeouts(UInt32 readTimeout, UInt32 writeTimeout);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_GetTimeouts")]
		public static extern int SI_GetTimeouts(ref UInt32 lpdwReadTimeout, ref UInt32 lpdwWriteTimeout);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_CheckRXQueue")]
		public static extern int SI_CheckRXQueue(IntPtr handle, ref UInt32 lpdwNumBytesInQueue, ref UInt32 lpdwQueueStatus);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_SetBaudRate")]
		public static extern int SI_SetBaudRate(IntPtr handle, UInt32 baudRate);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_SetBaudDivisor")]
		public static extern int SI_SetBaudDivisor(IntPtr handle, ushort baudDivisor);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_SetLineControl")]
		public static extern int SI_SetLineControl(IntPtr handle, ushort lineControl);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_SetFlowControl")]
		public static extern int SI_SetFlowControl(IntPtr handle, Byte ctsMaskCode, Byte rtsMaskCode, Byte dtrMaskCode, Byte dsrMaskCode, Byte dcdMaskCode, bool flowXonXoff);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_GetModemStatus")]
		public static extern int SI_GetModemStatus(IntPtr handle, ref Byte ModemStatus);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_SetBreak")]
		public static extern int SI_SetBreak(IntPtr handle, ushort breakState);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_ReadLatch")]
		public static extern int SI_ReadLatch(IntPtr handle, ref Byte lpbLatch);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_WriteLatch")]
		public static extern int SI_WriteLatch(IntPtr handle, Byte mask, Byte latch);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_GetPartNumber")]
		public static extern int SI_GetPartNumber(IntPtr handle, ref Byte lpbPartNum);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_GetDeviceProductString")]
		public static extern int SI_GetDeviceProductString(IntPtr handle, Byte[] productString, ref Byte lpbLength, bool convertToAscii);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_GetDLLVersion")]
		public static extern int SI_GetDLLVersion(ref UInt32 highVersion, ref UInt32 lowVersion);
		[DllImport("SiUSBXp.dll", EntryPoint = "SI_GetDriverVersion")]
		public static extern int SI_GetDriverVersion(ref UInt32 highVersion, ref UInt32 lowVersion);

		public Boolean Open(UInt32 deviceNum)
		{
			// SI_Open writes the new handle straight into the field; success needs both a zero
			// status and a non-zero handle.
			if (SI_Open(deviceNum, ref handle) == 0)
				return handle != IntPtr.Zero;
			return false;
		}

		public Boolean Close()
		{
			// With no handle there is nothing to close, so this reports false rather than success.
			// The field is reset after a successful close, so IsOpen then reports false.
			if (this.handle != IntPtr.Zero)
			{
				Boolean closed = SI_Close(this.handle) == 0;
				if (closed)
					this.handle = IntPtr.Zero;
				return closed;
			}
			return false;
		}

		public Boolean Read(Byte[] buffer, UInt32 bytesToRead, ref UInt32 lpdwBytesReturned)
		{
			// No handle check here; the caller sizes the buffer and bytesToRead is passed on
			// unchecked, while lpdwBytesReturned receives the count the library reports.
			return SI_Read(this.handle, buffer, bytesToRead, ref lpdwBytesReturned, IntPtr.Zero) == 0;
		}

		public Boolean Write(string dataBuffer, int numBytesToWrite, ref UInt32 numBytesWritten)
		{
			// Encoding.ASCII gives one byte per char and turns non-ASCII chars into '?', so a
			// 5-char string gives 5 bytes; numBytesToWrite is not checked against that length.
			byte[] buffer = Encoding.ASCII.GetBytes(dataBuffer);
			return SI_Write(this.handle, buffer, (UInt32)numBytesToWrite, ref numBytesWritten, IntPtr.Zero) == 0;
		}

		public Boolean FlushBuffers(byte flushTransmit, byte flushReceive)
		{
			return SI_FlushBuffers(this.handle, flushTransmit, flushReceive) == 0;
		}

		public Boolean GetStatus(ref UInt32 lpdwNumBytesInQueue, ref UInt32 lpdwQueueStatus)
		{
			// Fills the number of bytes waiting and a queue status matching the SI_RX_ constants;
			// with no handle both refs are left as the caller passed them.
			if (this.handle != IntPtr.Zero)
				return SI_CheckRXQueue(this.handle, ref lpdwNumBytesInQueue, ref lpdwQueueStatus) == 0;
			return false;
		}

		public Boolean SetBaudRate(UInt32 baudRate)
		{
			if (this.handle != IntPtr.Zero)
				return SI_SetBaudRate(this.handle, baudRate) == 0;
			return false;
		}

		/// <summary>
		/// The driver's read and write timeouts in milliseconds; they apply to every device.
		/// </summary>
		public Boolean SetTimeouts(UInt32 readTimeout, UInt32 writeTimeout)
		{
			// Needs no handle, so it can be called before Open.
			return SI_SetTimeouts(readTimeout, writeTimeout) == 0;
		}

		public Boolean SetBaudDivisor(ushort baudDivisor)
		{
			if (this.handle != IntPtr.Zero)
				return SI_SetBaudDivisor(this.handle, baudDivisor) == 0;
			return false;
		}

		/// <summary>
		/// Sets the CTS and RTS mask codes; DTR is held inactive, DSR and DCD are status inputs and
		/// XON/XOFF is off.
		/// </summary>
		public Boolean SetFlowControl(byte ctsMaskCode, byte rtsMaskCode)
		{
			if (this.handle != IntPtr.Zero)
				return SI_SetFlowControl(this.handle, ctsMaskCode, rtsMaskCode, SI_HELD_INACTIVE, SI_STATUS_INPUT, SI_STATUS_INPUT, false) == 0;
			return false;
		}

		public Boolean SetLineControl(UInt16 lineControl)
		{
			if (this.handle != IntPtr.Zero)
				return SI_SetLineControl(this.handle, lineControl) == 0;
			return false;
		}

		public Boolean SetBreak(UInt16 breakState)
		{
			// Like WriteLatch below, this skips the zero-handle check that the other setters make.
			return SI_SetBreak(this.handle, breakState) == 0;
		}

		public Boolean WriteLatch(byte mask, byte latch)
		{
			return SI_WriteLatch(this.handle, mask, latch) == 0;
		}

		public Boolean GetSI_PartNumber(out byte lpbPartNum)
		{
			// The out value starts at 0, so callers see 0 whenever the call fails or throws.
			lpbPartNum = 0;
			try
			{
				// Any exception, including a library that cannot be loaded, is swallowed and
				// reported as false.
				if (SI_GetPartNumber(this.handle, ref lpbPartNum) == 0)
					return true;
			}
			catch
			{ }
			return false;
		}

		public Boolean GetSI_DeviceProductString(out string ProductStr)
		{
			ProductStr = string.Empty;
			try
			{
				Byte[] o = new Byte[1024];
				// i starts at 255, the largest byte value, and the library replaces it with the
				// string length; the decode then takes i + 1 bytes, computed as int, so 255 gives
				// 256 rather than wrapping to 0.
				byte i = 255;
				if (SI_GetDeviceProductString(this.handle, o, ref i, true) == 0)
				{
					ProductStr = Encoding.Default.GetString(o, 0, i + 1);
					// An empty decoded string counts as failure even when the native call
					// succeeded.
					return ProductStr.Length > 0;
				}
			}
			catch
			{ }
			return false;
		}

		public Boolean GetSI_DLLVersion(out string version)
		{
			version = string.Empty;
			try
			{
				UInt32 highVersion = 0;
				UInt32 lowVersion = 0;
				if (SI_GetDLLVersion(ref highVersion, ref lowVersion) == 0)
				{
					// Joins the two raw numbers in decimal, e.g. high 3 and low 7 give "3.7".
					version = highVersion.ToString() + "." + lowVersion.ToString();
					return true;
				}
			}
			catch
			{ }
			return false;
		}

		public Boolean GetSI_DriverVersion(out string version)
		{
			version = string.Empty;
			try
			{
				UInt32 highVersion = 0;
				UInt32 lowVersion = 0;
				if (SI_GetDriverVersion(ref highVersion, ref lowVersion) == 0)
				{
					// Same format as the DLL version, built from the driver's two numbers.
					version = highVersion.ToString() + "." + lowVersion.ToString();
					return true;
				}
			}
			catch
			{ }
			return false;
		}

		public Boolean IsOpen
		{
			// Reflects only the stored handle, without asking the library whether the device is
			// still attached.
			get { return this.handle != IntPtr.Zero; }
		}

		/// <summary>
		/// Shared by every handle-based method; set by Open through the ref argument and reset to
		/// zero by a successful Close.
		/// </summary>
		private IntPtr handle = IntPtr.Zero;
	}
}
